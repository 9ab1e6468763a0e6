/*
 * Prints an order list for one trading partner from the records that Prg530Form hands over, one
 * slip number per page. Print looks up the partner, shows the print dialog and passes this report
 * to the document's Print. PreparePrint cancels an empty list and BeginPrint sets up the grid and
 * rewinds startIndex. Each PrintPage call then draws the headings, the rows of one slip and the
 * ruling, and moves startIndex past what it printed. startIndex is the only state carried from
 * page to page, and more pages are requested until it reaches the end of the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
    class Prg530Report : Report
    {
        /// <summary>
        /// Partner kind passed to the master lookup; it is fixed at 1, so tskcod is looked up only
        /// as that kind.
        /// </summary>
        byte tskkbn = 1;
        TorisakiMst torisakiMst = new TorisakiMst();
        /// <summary>
        /// Filled by Print and read by every PrintPage call for the partner name in the page
        /// header.
        /// </summary>
        TORISAKIREC torisakiRec = new TORISAKIREC();
        PrintDocumentEx printDocument = new PrintDocumentEx();

        private Prg530Form prg053Form;
        private List<Prg530Form.SYUKKAREC> syukkaRecList;
        /// <summary>
        /// Index of the first record for the next page: BeginPrint sets it to 0 and each PrintPage
        /// call leaves it just past its last printed row.
        /// </summary>
        private int startIndex;

        public void Print(Prg530Form prg053Form, string tskcod, List<Prg530Form.SYUKKAREC> syukkaRecList)
        {
            documentName = "受注一覧表";
            this.prg053Form = prg053Form;
            this.syukkaRecList = syukkaRecList;

            // Loads the partner before the dialog opens, so its name is ready for the page header.
            torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);

            ConditionWnd cond = new ConditionWnd(ConditionWnd.Usage.Print);
            PrintDialogEx dlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, cond);
            // On cancel nothing is printed and the dialog's conditions are not saved.
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            cond.SaveConditions();

            // Hands the page settings chosen in the dialog to the report before printing starts.
            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public override void PreparePrint(PrintEventArgs e)
        {
            // An empty list must be stopped here, because PrintPage reads
            // syukkaRecList[startIndex] without checking the count.
            e.Cancel = syukkaRecList.Count == 0;
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            // The page becomes a grid of print units. The detail limit leaves five rows for the
            // title (rows 0–1), the partner and page row (2) and the two heading rows (3–4).
            SetPrintUnitSize(1.0 / 14, 1.0 / 6);
            maxDetailLines = printUnitSize.Height - 5;
            startIndex = 0;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            // The column layout is rebuilt on every page. The code below addresses columns by
            // position 0–16 (the pairs 10–11 and 12–13, the switch, the rules from 10 to 14), so
            // adding or reordering AddField calls shifts all of it.
            PrintFields pf = new PrintFields();
            pf.AddField("H", 0, 0,  4, 1, 0.1, 0, 0.1, 0, "NOR", true);
            pf.AddField("H", 0, 0,  5, 1, 0.1, 0, 0.1, 0, "コード", true);
            pf.AddField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "店名", true);
            pf.AddField("H", 0, 0,  9, 1, 0.1, 0, 0.1, 0, "発注日", true);
            pf.AddField("H", 0, 0,  9, 1, 0.1, 0, 0.1, 0, "納品日", true);
            pf.AddField("H", 0, 0,  9, 1, 0.1, 0, 0.1, 0, "伝票番号", true);
            pf.AddField("H", 0, 0, 14, 1, 0.1, 0, 0.1, 0, "商品コード", true);
            pf.AddField("H", 0, 0, 21, 1, 0.1, 0, 0.1, 0, "商品名", true);
            pf.AddField("H", 0, 0, 21, 1, 0.1, 0, 0.1, 0, "商品規格", true);
            pf.AddField("H", 0, 0,  5, 1, 0.1, 0, 0.1, 0, "入数", true);
            pf.AddField("H", 0, 0,  5, 1, 0.1, 0, 0.1, 0, "箱数", true);
            pf.AddField("H", 0, 0,  6, 1, 0.1, 0, 0.1, 0, "数量", true);
            pf.AddField("H", 0, 0,  5, 1, 0.1, 0, 0.1, 0, "箱数", true);
            pf.AddField("H", 0, 0,  6, 1, 0.1, 0, 0.1, 0, "数量", true);
            pf.AddField("H", 0, 0, 10, 1, 0.1, 0, 0.1, 0, "原単価", true);
            pf.AddField("H", 0, 0, 10, 1, 0.1, 0, 0.1, 0, "売単価", false);
            pf.AddField("H", 0, 0,  7, 1, 0.1, 0, 0.1, 0, "梱包№", true);
            pf.RecalcLayout();
            float width = pf.TotalWidth;

            PrintText("受注一覧表", fontMG20, blackBrush, 0, 0, width, 2, centerTopAlign);
            PrintText(torisakiRec.tsknam, fontM10, blackBrush, 1, 2, width, 1, leftMidAlign);
            // The page number is right-aligned to end one unit short of the table's right edge,
            // while the partner name starts one unit in from the left.
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontM10, blackBrush, 0, 2, width - 1, 1, rightMidAlign);
            for (int i = 0; i < pf.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO fieldInfo = pf.FieldInfoes[i];
                if (fieldInfo.Visible)
                {
                    RectangleF rectTitle = fieldInfo.TextRect;
                    rectTitle.Y += 3;
                    // Columns 10–11 and 12–13 form two pairs. A shared caption goes on row 3 over
                    // each pair, widened by the first column's own frame width to reach across its
                    // neighbour.
                    if (i == 10 || i == 12)
                    {
                        RectangleF rect = rectTitle;
                        rect.Width += fieldInfo.FrameRect.Width;
                        PrintText(i == 10 ? "受注" : "納品", fontM10, blackBrush, rect, evenMidAlign);
                    }
                    // Sub-heads of the paired columns drop to row 4, under the shared caption;
                    // every other heading is made two rows tall so it fills rows 3–4.
                    if (i >= 10 && i <= 13) rectTitle.Y += 1; else rectTitle.Height += 1;
                    PrintText(fieldInfo.Text, fontM10, blackBrush, rectTitle, evenMidAlign);
                }
            }

            // Slip number (header item 6) of the page's first record. The loop stops at the first
            // record with another slip, so a page never mixes slips; a slip longer than
            // maxDetailLines continues on the next page.
            int denpyono = (int)prg053Form.GetItemValue(syukkaRecList[startIndex].headerRec.bytes, 6);
            // Detail rows start at row 5, right under the two heading rows.
            float y = 5;
            int index = startIndex;
            for (int j = 0; j < maxDetailLines; j++)
            {
                if (index >= syukkaRecList.Count) break;
                Prg530Form.SYUKKAREC syukkaRec = syukkaRecList[index];
                Prg530Form.SYUKKAREC syukkaRecHeader = syukkaRec.headerRec;
                // Each record's slip number comes from its header record, not from the detail
                // bytes.
                if ((int)prg053Form.GetItemValue(syukkaRecHeader.bytes, 6) != denpyono)
                    break;

                for (int i = 0; i < pf.FieldInfoes.Count; i++)
                {
                    PrintFields.FIELDINFO fieldInfo = pf.FieldInfoes[i];
                    if (fieldInfo.Visible)
                    {
                        RectangleF rectVal = fieldInfo.TextRect;
                        rectVal.Y += y;
                        switch (i)
                        {
                            case 0:
                                // Only records whose ID is "DD" get a mark in the first column.
                                if (prg053Form.GetRecordID(syukkaRec.bytes) == "DD")
                                    PrintText("非", fontM10, blackBrush, rectVal, centerMidAlign);
                                break;
                            case 1:
                                PrintText(((int)prg053Form.GetItemValue(syukkaRecHeader.bytes, 2)).ToString(), fontM10, blackBrush, rectVal, rightMidAlign);
                                break;
                            case 2:
                                PrintText((string)prg053Form.GetItemValue(syukkaRecHeader.bytes, 14), fontM10, blackBrush, rectVal, leftMidAlign);
                                break;
                            case 3:
                                PrintText(((DateTime)prg053Form.GetItemValue(syukkaRecHeader.bytes, 4)).ToString("yy/MM/dd"), fontM10, blackBrush, rectVal, evenMidAlign);
                                break;
                            case 4:
                                PrintText(((DateTime)prg053Form.GetItemValue(syukkaRecHeader.bytes, 5)).ToString("yy/MM/dd"), fontM10, blackBrush, rectVal, evenMidAlign);
                                break;
                            case 5:
                                PrintText(((int)prg053Form.GetItemValue(syukkaRecHeader.bytes, 6)).ToString(), fontM10, blackBrush, rectVal, rightMidAlign);
                                break;
                            case 6:
                                PrintText((string)prg053Form.GetItemValue(syukkaRec.bytes, 5), fontM10, blackBrush, rectVal, leftMidAlign);
                                break;
                            case 7:
                                PrintText((string)prg053Form.GetItemValue(syukkaRec.bytes, 2), fontM10, blackBrush, rectVal, leftMidAlign);
                                break;
                            case 8:
                                PrintText((string)prg053Form.GetItemValue(syukkaRec.bytes, 3), fontM10, blackBrush, rectVal, leftMidAlign);
                                break;
                            case 9:
                                PrintText(((int)prg053Form.GetItemValue(syukkaRec.bytes, 6)).ToString(), fontM10, blackBrush, rectVal, rightMidAlign);
                                break;
                            case 10:
                                PrintText(((int)prg053Form.GetItemValue(syukkaRec.bytes, 7)).ToString(), fontM10, blackBrush, rectVal, rightMidAlign);
                                break;
                            case 11:
                                PrintText(((int)prg053Form.GetItemValue(syukkaRec.bytes, 8)).ToString(), fontM10, blackBrush, rectVal, rightMidAlign);
                                break;
                            case 12:
                                // Columns 12 and 13 come from the record's hakosu and suryo
                                // fields, while columns 10 and 11 come from items 7 and 8 of its
                                // bytes.
                                PrintText(syukkaRec.hakosu.ToString(), fontM10, blackBrush, rectVal, rightMidAlign);
                                break;
                            case 13:
                                // Item 8 is compared with suryo to pick the colour: with 10 in
                                // item 8, a suryo of 10 prints black, 8 prints red and 12 prints
                                // green.
                                int order = (int)prg053Form.GetItemValue(syukkaRec.bytes, 8);
                                Brush brush = syukkaRec.suryo == order ? blackBrush : syukkaRec.suryo < order ? Brushes.Red : Brushes.Green;
                                PrintText(syukkaRec.suryo.ToString(), fontM10, brush, rectVal, rightMidAlign);
                                break;
                            case 14:
                                // "DD" records print item 9 as a whole number. The others treat it
                                // as hundredths, so 12345 prints as 123.45. With "#,###" a zero
                                // prints nothing.
                                if (prg053Form.GetRecordID(syukkaRec.bytes) == "DD")
                                    PrintText(((int)prg053Form.GetItemValue(syukkaRec.bytes, 9)).ToString("#,###"), fontM10, blackBrush, rectVal, rightMidAlign);
                                else
                                    PrintText(((decimal)(int)prg053Form.GetItemValue(syukkaRec.bytes, 9) / 100).ToString("#,##0.00"), fontM10, blackBrush, rectVal, rightMidAlign);
                                break;
                            case 15:
                                // Item 11 is used for "DD" records and item 10 for the others; a
                                // zero prints blank.
                                PrintText(((int)prg053Form.GetItemValue(syukkaRec.bytes, prg053Form.GetRecordID(syukkaRec.bytes) == "DD" ? 11 : 10)).ToString("#,###"), fontM10, blackBrush, rectVal, rightMidAlign);
                                break;
                            case 16:
                                // The "#" format leaves a case number of 0 blank.
                                PrintText(syukkaRec.caseno.ToString("#"), fontM10, blackBrush, rectVal, rightMidAlign);
                                break;
                        }
                    }
                }
                y++;
                index++;
            }
            // Start of the first paired column and of the column after the pairs; the short rule
            // at row 4 runs between them, under the shared captions.
            float x1 = pf.FieldInfoes[10].FrameRect.X;
            float x2 = pf.FieldInfoes[14].FrameRect.X;
            // y now stands one past the last detail row. With three rows y is 8, so the frame
            // covers rows 3 to 8 and thin rules go at rows 6 and 7.
            PrintRect(0, 3, width, y - 3, boldPen);
            PrintLine(x1, 4, x2 - x1, 0, thinPen);
            PrintLine(0, 5, width, 0, boldPen);
            for (int j = 6; j < y; j++)
                PrintLine(0, j, width, 0, thinPen);
            // Starts at 1 because column 0's left edge is the outer frame. Columns 11 and 13 start
            // their dividers at row 4, so the shared captions above them are not cut.
            for (int i = 1; i < pf.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO fieldInfo = pf.FieldInfoes[i];
                if (i == 11 || i == 13)
                    PrintLine(fieldInfo.FrameRect.X, 4, 0, y - 4, thinPen);
                else
                    PrintLine(fieldInfo.FrameRect.X, 3, 0, y - 3, thinPen);
            }

            // The next call resumes here; HasMorePages turns false once every record has been
            // printed.
            startIndex = index;
            e.HasMorePages = startIndex < syukkaRecList.Count;
        }

        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
