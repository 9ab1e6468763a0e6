/*
 * Prints a per-specification, per-customer sales summary (quantity and amount) from a list of
 * summary records prepared elsewhere, split into pages of fixed-height detail rows. Print stores
 * the period and the records, shows an A4 print dialog and hands this report to the print
 * document. The Report base then drives PreparePrint, BeginPrint and PrintPage. PrintPage draws
 * the title, period, page number and column titles, then this page's slice of records and the grid
 * lines, and requests another page while records remain.
 */
using FenviVan;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static Fine.Prg525Form;

namespace Fine
{
    class Prg525Report : Report
    {
        private DateTime bgnday;
        private DateTime endday;
        /// <summary>
        /// Fixed at 1 and passed with each customer code to the master lookup for the printed short
        /// name.
        /// </summary>
        private byte tskkbn = 1;
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private PrintDocumentEx printDocument = new PrintDocumentEx();

        public void Print(DateTime bgnday, DateTime endday, List<SYUKEIREC> syukeiRecList)
        {
            this.documentName = "規格別得意先別売上集計";
            this.bgnday = bgnday;
            this.endday = endday;
            this.syukeiRecList = syukeiRecList;

            PrintDialogEx dlg = new PrintDialogEx(printDocument, this.documentName, System.Drawing.Printing.PaperKind.A4);
            // Cancelling the dialog returns before page settings are copied, so nothing is
            // printed.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Read after the dialog so the printer and paper chosen there take effect.
            this.PageSettings = printDocument.DefaultPageSettings;

            printDocument.Print(this);
        }

        public override void PreparePrint(System.Drawing.Printing.PrintEventArgs e)
        {
            // An empty record list cancels the job instead of producing a page with only headers.
            e.Cancel = (syukeiRecList.Count == 0);
        }

        public override void BeginPrint(System.Drawing.Printing.PrintEventArgs e)
        {
            this.SetPrintUnitSize(0.075, 1.0 / 6.0);

            // Rows 0 to 3 hold the title, period line and column titles, so details start at row
            // 4; a page 60 units high gets 56 detail rows.
            this.maxDetailLines = this.printUnitSize.Height - 4;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            this.SetGraphics(e.Graphics);

            PrintFields printFields = new PrintFields();
            // The detail switch selects columns by index, so these five fields must stay in this
            // order.
            printFields.AddField("H", 0, 0, 17, 1, 0.3, 0.0, 0.3, 0.0, "規格", true);
            printFields.AddField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "コード", true);
            printFields.AddField("H", 0, 0, 31, 1, 0.3, 0.0, 0.3, 0.0, "得意先名", true);
            printFields.AddField("H", 0, 0, 15, 1, 0.3, 0.0, 0.3, 0.0, "期間数量", true);
            printFields.AddField("H", 0, 0, 15, 1, 0.3, 0.0, 0.3, 0.0, "期間売上", true);

            printFields.RecalcLayout();

            float width = printFields.TotalWidth;

            this.PrintText(this.documentName, fontMG20, blackBrush, 0, 0, width, 2, centerTopAlign);

            string text = string.Format("期間:自{0}～至{1}", MyApplication.GetDateString(bgnday), MyApplication.GetDateString(endday));
            this.PrintText(text, fontMG10, blackBrush, 0.5, 2, width, 1, leftMidAlign);

            this.PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, width-1, 1, rightMidAlign);

            foreach (var field in printFields.FieldInfoes)
            {
                if (!field.Visible)
                {
                    continue;
                }
                RectangleF rt = field.TextRect;
                // Column titles go in row 3, directly below the period line.
                rt.Y += 3;
                this.PrintText(field.Text, fontMG10, blackBrush, rt, evenMidAlign);
            }

            double y = 4;
            for (int i = 0; i < maxDetailLines; i++)
            {
                // Maps the page row to a list index; with 56 rows per page, row 0 of page 2 reads
                // record 56.
                int n = maxDetailLines * (e.CurrentPage - 1) + i;

                if (n >= syukeiRecList.Count)
                {
                    break;
                }

                SYUKEIREC rec = syukeiRecList[n];

                // A nonzero recdid marks a subtotal or total row, which gets a hatched background.
                if (rec.recdid != 0)
                {
                    this.PrintFillRect(0, y, width, 1, MyApplication.PrintHatchingBrush);
                }

                for (int j = 0; j < printFields.FieldInfoes.Count; j++)
                {
                    PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[j];

                    if (!fieldInfo.Visible)
                    {
                        continue;
                    }

                    RectangleF rt = fieldInfo.TextRect;
                    rt.Y += (float)y;

                    switch (j)
                    {
                        case 0:
                            // Because && binds tighter than ||, the specification is skipped on
                            // every subtotal or total row and whenever it repeats the previous
                            // record, so it appears only once per run.
                            if (rec.recdid != 0 || n != 0 && rec.kikaku == syukeiRecList[n - 1].kikaku)
                            {
                                continue;
                            }

                            this.PrintText(rec.kikaku, fontM10, blackBrush, rt, leftMidAlign);
                            break;

                        case 1:
                            if (rec.recdid != 0)
                            {
                                continue;
                            }

                            this.PrintText(rec.tskcod, fontM10, blackBrush, rt, leftMidAlign);
                            break;

                        case 2:
                            if (rec.recdid != 0)
                            {
                                // recdid 98 is labelled as a subtotal; any other nonzero value is
                                // labelled as a total.
                                string text2 = rec.recdid == 98 ? "※小　　　計※" : "※合　　　計※";
                                this.PrintText(text2, fontM10, blackBrush, rt, evenMidAlign);
                                continue;
                            }

                            this.PrintText(torisakiMst.GetShortName(tskkbn, rec.tskcod), fontM10, blackBrush, rt, leftMidAlign);
                            break;

                        case 3:
                            this.PrintText(MyApplication.SuryoString(rec.suryo), fontM10, blackBrush, rt, rightMidAlign);
                            break;

                        case 4:
                            this.PrintText(rec.kingak.ToString("#,###,##0"), fontM10, blackBrush, rt, rightMidAlign);
                            break;
                    }
                }

                y++;
            }

            // The outer frame spans from the column-title row to the last printed row, and a bold
            // line separates the titles from the details.
            this.PrintRect(0, 3, width, y - 3, boldPen);
            this.PrintLine(0, 4, width, 0, boldPen);

            for (int i = 5; i < y; i++)
            {
                this.PrintLine(0, i, width, 0, thinPen);
            }

            // Starts at the second field, because the outer frame already draws the left edge of
            // the first column.
            for (int i = 1; i < printFields.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[i];
                this.PrintLine(fieldInfo.FrameRect.X, 3, 0, y - 3, thinPen);
            }

            // With 56 rows per page and 100 records, page 1 gives 56 < 100 and continues, while
            // page 2 gives 112, which is not less than 100, and stops.
            e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
        }

        public override void EndPrint(System.Drawing.Printing.PrintEventArgs e)
        {
        }
    }
}
