/*
 * Prints a paginated A4 table with one row per entry of syukeiRecList, taking each tskcod's
 * balance from zandakRecList. Print stores the data, shows a print dialog and hands this report to
 * printDocument, which then calls the overrides below. BeginPrint fixes the unit grid and the
 * number of detail rows per page. PrintPage draws the title, date, page number, column header,
 * detail rows and grid lines, then uses the page number and row count to decide whether another
 * page follows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;

#pragma warning disable IDE1006

namespace Fine
{
    class Prg528Report : Report
    {
        /// <summary>
        /// Searched by GetZandaka; it must be set by Print before any page is drawn.
        /// </summary>
        private List<Prg528Form.ZANDAKREC> zandakRecList;
        private List<Prg528Form.SYUKEIREC> syukeiRecList;
        private string bnknam = "";
        private TorisakiMst torisakiMst = new TorisakiMst();
        private PrintDocumentEx printDocument = new PrintDocumentEx();

        public Prg528Report()
        {
        }

        public void Print(string bnknam, List<Prg528Form.ZANDAKREC> zandakRecList, List<Prg528Form.SYUKEIREC> syukeiRecList)
        {
            this.bnknam = bnknam;
            this.zandakRecList = zandakRecList;
            this.syukeiRecList = syukeiRecList;
            // documentName is also printed as the page title.
            this.documentName = printDocument.DocumentName = bnknam + "入金取込一覧表";
            PrintDialogEx dialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true);
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // The page settings chosen in the dialog are used for layout.
            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public override void PreparePrint(PrintEventArgs e)
        {
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            SetPrintUnitSize(3.0 / 43.0, 1.0 / 6.0);
            // Unit rows 0 to 3 hold the title (two rows), the date line and the column header, so
            // detail rows start at row 4 and four rows are taken from the page height.
            maxDetailLines = printUnitSize.Height - 4;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            // The header widths add up to 154 units, and the total width x is used to center the
            // title and to draw the grid.
            PrintFields fields = new PrintFields();
            fields.AddField("H", 0, 0, 9f, 1f, 0.1f, 0f, 0.1f, 0, "入金日");
            fields.AddField("H", 0, 0, 13f, 1f, 0.1f, 0f, 0.1f, 0, "入金額");
            fields.AddField("H", 0, 0, 51f, 1f, 0.1f, 0f, 0.1f, 0, "摘要");
            fields.AddField("H", 0, 0, 9f, 1f, 0.1f, 0f, 0.1f, 0, "コード");
            fields.AddField("H", 0, 0, 31f, 1f, 0.1f, 0f, 0.1f, 0, "得意先名");
            fields.AddField("H", 0, 0, 13f, 1f, 0.1f, 0f, 0.1f, 0, "請求金額");
            fields.AddField("H", 0, 0, 10f, 1f, 0.1f, 0f, 0.1f, 0, "手数料");
            fields.AddField("H", 0, 0, 13f, 1f, 0.1f, 0f, 0.1f, 0, "残高");
            fields.AddField("H", 0, 0, 5f, 1f, 0.1f, 0f, 0.1f, 0, "状態");
            fields.RecalcLayout();
            float x = fields.TotalWidth;

            PrintText(documentName, fontMG16, blackBrush, 0, 0, x, 2f, centerTopAlign);

            string okDateString = string.Format("日付:{0}", MyApplication.GetDateString(DateTime.Today));
            PrintText(okDateString, fontMG10, blackBrush, 0.5, 2, x, 1f, leftMidAlign);
            // The page number is right-aligned one unit in from the table's right edge.
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, x - 1, 1f, rightMidAlign);

            for (int i = 0; i < fields.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO field = fields.FieldInfoes[i];
                if (field.Visible)
                {
                    RectangleF rect = field.TextRect;
                    rect.Y += 3;
                    PrintText(field.Text, fontMG10, blackBrush, rect, evenMidAlign);
                }
            }

            double y = 4;
            for (int i = 0; i < maxDetailLines; i++)
            {
                // Row index across all pages: with 60 rows per page, row 0 on page 2 is list entry
                // 60.
                int lineno = maxDetailLines * (e.CurrentPage - 1) + i;
                if (lineno >= syukeiRecList.Count)
                {
                    break;
                }

                Prg528Form.SYUKEIREC rec = syukeiRecList[lineno];
                TORISAKIREC torisakiRec = new TORISAKIREC();

                for (int f = 0; f < fields.FieldInfoes.Count; f++)
                {
                    PrintFields.FIELDINFO field = fields.FieldInfoes[f];
                    if (field.Visible)
                    {
                        // When tskcod is empty, columns 3 to 7 stay blank and only date, amount,
                        // tekiyo and status are printed.
                        if (rec.tskcod != string.Empty || f < 3 || f > 7)
                        {
                            RectangleF rect = field.TextRect;
                            rect.Y += (float)y;
                            switch (f)
                            {
                                case 0:
                                    PrintText(rec.hizuke.ToString("yy/MM/dd"), fontM10, blackBrush, rect, evenMidAlign);
                                    break;
                                case 1:
                                    // The format groups digits with commas and still prints 0 for
                                    // zero.
                                    PrintText(rec.nyukin.ToString("##,###,###0"), fontM10, blackBrush, rect, rightMidAlign);
                                    break;
                                case 2:
                                    PrintText(rec.tekiyo, fontM10, blackBrush, rect, leftMidAlign);
                                    break;
                                case 3:
                                    PrintText(rec.tskcod, fontM10, blackBrush, rect, leftMidAlign);
                                    break;
                                case 4:
                                    PrintText(torisakiMst.GetShortName((byte)1, rec.tskcod), fontM10, blackBrush, rect, leftMidAlign);
                                    break;
                                case 5:
                                    // Shows the looked-up balance before this row is deducted.
                                    PrintText(GetZandaka(rec.tskcod).ToString("##,###,###0"), fontM10, blackBrush, rect, rightMidAlign);
                                    break;
                                case 6:
                                    PrintText(rec.tesryo.ToString("##,###,###0"), fontM10, blackBrush, rect, rightMidAlign);
                                    break;
                                case 7:
                                    // For example, 50000 - 30000 - 500 gives 19500. Each row
                                    // subtracts from the full looked-up balance, so rows that
                                    // share a tskcod do not accumulate.
                                    int zandaka = GetZandaka(rec.tskcod) - rec.nyukin - rec.tesryo;
                                    PrintText(zandaka.ToString("##,###,###0"), fontM10, blackBrush, rect, rightMidAlign);
                                    break;
                                case 8:
                                    // status is used as an index, so it must be 0 to 3.
                                    string status = new string[] { "未定", "確定", "除外", "完了" }[rec.status];
                                    PrintText(status, fontM10, blackBrush, rect, evenMidAlign);
                                    break;
                            }
                        }
                    }
                }

                // After the loop, y is 4 plus the number of rows printed on this page.
                y += 1;
            }

            // A bold frame runs from the header top to the last row, a bold line goes under the
            // header, and thin lines separate the detail rows.
            PrintRect(0, 3, x, (float)y - 3, boldPen);
            PrintLine(0, 4, x, 0, boldPen);
            for (int i = 5; i < y; i++)
            {
                PrintLine(0, i, x, 0, thinPen);
            }

            // Starts at column 1 because the frame already draws the first column's left edge.
            for (int i = 1; i < fields.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO field = fields.FieldInfoes[i];
                PrintLine(field.FrameRect.X, 3, 0, y - 3, thinPen);
            }

            // With 60 rows per page and 130 entries, page 2 gives 120 < 130, so another page
            // follows; page 3 gives 180, so printing stops.
            e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
        }

        public override void EndPrint(PrintEventArgs e)
        {
        }

        /// <summary>
        /// Returns the zandak of the first entry whose tskcod matches, or 0 when none matches,
        /// using a linear search on each call.
        /// </summary>
        private int GetZandaka(string tskcod)
        {
            Prg528Form.ZANDAKREC rec = zandakRecList.Find(new Predicate<Prg528Form.ZANDAKREC>(x => x.tskcod == tskcod));
            if (rec != null)
            {
                return rec.zandak;
            }
            return 0;
        }
    }
}
