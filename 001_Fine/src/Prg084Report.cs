/*
 * Prints a report titled 欠品一覧表 that lists, for one trading partner and delivery date, each
 * record's ordered quantity, delivered quantity and their difference. Print stores the caller's
 * data in fields, checks the partner code against the master, shows a print dialog and then hands
 * itself to the print document. The document then calls PreparePrint, BeginPrint, PrintPage once
 * per page and EndPrint. BeginPrint sets maxDetailLines, and PrintPage uses that value with the
 * stored record list to decide which rows go on each page.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    class Prg084Report : Report
    {
        /// <summary>
        /// Stays 1 because Print does not assign it, so every master lookup and partner-kind name
        /// uses kind 1.
        /// </summary>
        byte tskkbn = 1;
        byte trdkbn = 1;
        DateTime nouhzk;
        string tskcod = "";
        /// <summary>
        /// Holds the report rows, one per printed detail line; Print replaces this list with the
        /// caller's list.
        /// </summary>
        private List<HANBAIREC> syukeiRecList = new List<HANBAIREC>();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst =new SitenMst();
        /// <summary>
        /// Stores the arguments before the lookup so that PrintPage can read them later. Nothing is
        /// printed if the partner code is not in the master or if the dialog is not closed with OK.
        /// </summary>
        public void Print(Byte trdkbn, string tskcod, DateTime nouhzk, List<HANBAIREC> syukeiRecList)
        {
            documentName = "欠品一覧表";
            this.trdkbn = trdkbn;
            this.tskcod = tskcod;
            this.nouhzk = nouhzk;
            this.syukeiRecList = syukeiRecList;
            TORISAKIREC torisakiRec = new TORISAKIREC();
            if (!torisakiMst.GetRecord(torisakiRec,tskkbn,tskcod))
            {
                ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn)+"は登録されていません");
                return;
            }
            PrintDialogEx dialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true);
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            // Takes the document's default page settings as they stand after the dialog closes.
            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }
        PrintDocumentEx printDocument = new PrintDocumentEx();
        public override void PreparePrint(PrintEventArgs e)
        {
            // Cancels printing when there are no rows, so an empty list produces no page.
            e.Cancel = syukeiRecList.Count == 0;
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            SetPrintUnitSize(0.06666666666666667, 0.16666666666666666);
            // Rows 0 to 3 are used for the title (rows 0–1), the date and page line (row 2) and
            // the column headings (row 3), so details start at row 4.
            maxDetailLines = printUnitSize.Height - 4;
        }
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);
            var fields = new PrintFields();
            // Column order matters: the switch in the detail loop picks values by each field's
            // list index. Hidden fields still count in that index, so the case numbers stay tied
            // to this order.
            fields.AddField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "コード", true);
            fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "支店名", true);
            fields.AddField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
            fields.AddField("H", 0, 0, 3, 1, 0.3, 0, 0.3, 0, "行", true);
            fields.AddField("H", 0, 0, 16, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            fields.AddField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            fields.AddField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
            fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
            fields.AddField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "売価単価", true);
            fields.AddField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "受注数量", true);
            fields.AddField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "納品数量", true);
            fields.AddField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "欠品数量", true);
            fields.AddField("H", 0, 0, 6, 1, 0.3, 0, 0.3, 0, "理由", true);
            fields.RecalcLayout();
            // The total column width sets the width of the title, the frame and every horizontal
            // line.
            var pageWidth = fields.TotalWidth;

            PrintText(documentName, fontMG20, blackBrush, 0, 0, pageWidth, 2, centerTopAlign);
            var s = string.Format("納品日:{0} 取引先:{1}", MyApplication.GetDateString(nouhzk), torisakiMst.GetName(tskkbn, tskcod));
            PrintText(s, fontMG10, blackBrush, 1, 2, pageWidth - 1, 1, leftMidAlign);
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, pageWidth - 1, 1, rightMidAlign);
            foreach (var info in fields.FieldInfoes)
            {
                if (!info.Visible)
                    continue;
                var rt = info.TextRect;
                // Shifts each heading cell down to row 3, under the title block.
                rt.Y += 3;
                PrintText(info.Text, fontMG10, blackBrush, rt, evenMidAlign);
            }
            double top = 4;
            for (int i = 0; i < maxDetailLines; i++)
            {
                // Turns the page-relative row into a list index; with 40 lines per page, row 0 of
                // page 2 is index 40.
                int lineIndex = maxDetailLines * (e.CurrentPage - 1) + i;
                if (lineIndex >= syukeiRecList.Count)
                    break;
                // Shades every second row to make lines easier to follow.
                if (i % 2 != 0)
                    PrintFillRect(0, top, pageWidth, 1, MyApplication.PrintHatchingBrush);
                var rec = syukeiRecList[lineIndex];
                for (int j = 0; j < fields.FieldInfoes.Count; j++)
                {
                    var info = fields.FieldInfoes[j];
                    if (!info.Visible)
                        continue;
                    var rt = info.TextRect;
                    rt.Y += (float)top;
                    switch (j)
                    {
                        case 0:
                            PrintText(rec.stncod.ToString(), fontM10, blackBrush, rt, rightMidAlign);
                            break;
                        case 1:
                            PrintText(sitenMst.GetShortName(tskkbn, rec.tskcod, rec.stncod), fontM10, blackBrush, rt, leftMidAlign);
                            break;
                        case 2:
                            PrintText(rec.denpno.ToString(), fontM10, blackBrush, rt, rightMidAlign);
                            break;
                        case 3:
                            PrintText(rec.linnum.ToString(), fontM10, blackBrush, rt, rightMidAlign);
                            break;
                        case 4:
                            PrintText(rec.shncod, fontM10, blackBrush, rt, leftMidAlign);
                            break;
                        case 5:
                            PrintText(rec.shnnam, fontM10, blackBrush, rt, leftMidAlign);
                            break;
                        case 6:
                            PrintText(rec.kikaku, fontM10, blackBrush, rt, leftMidAlign);
                            break;
                        case 7:
                            PrintText(MyApplication.IrisuString(rec.irisu), fontM10, blackBrush, rt, rightMidAlign);
                            break;
                        case 8:
                            PrintText(MyApplication.TankaString(rec.btanka), fontM10, blackBrush, rt, rightMidAlign);
                            break;
                        case 9:
                            PrintText(MyApplication.SuryoString(rec.jsuryo), fontM10, blackBrush, rt, rightMidAlign);
                            break;
                        case 10:
                            PrintText(MyApplication.SuryoString(rec.suryo), fontM10, blackBrush, rt, rightMidAlign);
                            break;
                        case 11:
                            // The shortage is ordered minus delivered; 10 ordered and 7 delivered
                            // prints 3.
                            PrintText(MyApplication.SuryoString(rec.jsuryo - rec.suryo), fontM10, blackBrush, rt, rightMidAlign);
                            break;
                        case 12:
                            // The "#" format turns zero into an empty string, so a zero reason
                            // code leaves the cell blank.
                            PrintText(rec.kpncod.ToString("#"), fontM10, blackBrush, rt, rightMidAlign);
                            break;
                    }
                }
                // After the loop, top is 4 plus the number of rows printed.
                top++;
            }
            // Frames the headings and details from row 3 down to top; with 5 rows, top is 9 and
            // the frame is 6 rows tall.
            PrintRect(0, 3, pageWidth, top - 3, boldPen);
            PrintLine(0, 4, pageWidth, 0, boldPen);
            // Thin lines separate the detail rows; row 4 already has the bold line under the
            // headings.
            for (double i = 5; i < top; i++)
                PrintLine(0, i, pageWidth, 0, thinPen);
            for (int i = 1; i < fields.FieldInfoes.Count; i++)
            {
                var info = fields.FieldInfoes[i];
                // Draws a vertical separator at the left edge of each column after the first, from
                // the heading row to the last detail row.
                PrintLine(info.FrameRect.X, 3, 0, top - 3, thinPen);
            }
            // With 40 lines per page and 85 rows, page 2 asks for another page (80 < 85) and page
            // 3 stops (120 ≥ 85).
            e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
        }

        public override void EndPrint(PrintEventArgs e)
        {
        }
    }// End of Prg084Report class
}// End of Fine namespace
