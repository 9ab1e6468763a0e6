/*
 * Prints a date-by-date summary table of purchase and sales amounts on A4 paper. Print stores the
 * date range and record list in fields, shows a print dialog and, only on OK, hands this report to
 * the print document. BeginPrint works out how many detail rows fit on a page. PrintPage then
 * draws one page per call: title, period, page number, a two-level column header, that page's
 * slice of the records and the grid lines. It sets HasMorePages from how many records remain. The
 * fields must be filled by Print before any page is drawn, because PrintPage reads them.
 */
using FenviVan;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Fine
{
    class Prg522Report : Report
    {
        /// <summary>
        /// Range shown in the period line of every page header; set only by Print.
        /// </summary>
        DateTime bgnday, endday;
        /// <summary>
        /// Records in print order, which PrintPage slices by page; entries whose recdid is nonzero
        /// are printed as total rows.
        /// </summary>
        List<Prg522Form.SYUKEIREC> syukeiRecList;

        TorisakiMst torisakiMst = new TorisakiMst();
        /// <summary>
        /// Created once per report instance; after the dialog closes, its DefaultPageSettings
        /// become the report's page settings.
        /// </summary>
        PrintDocumentEx printDocument = new PrintDocumentEx();

        public Prg522Report()
        {
            documentName = "日付別集計表";

        }

        public void Print(DateTime bgnday, DateTime endday, List<Prg522Form.SYUKEIREC> syukeiRecList)
        {
            this.bgnday = bgnday;
            this.endday = endday;
            this.syukeiRecList = syukeiRecList;

            // The dialog is built around the shared printDocument, so the choices made in it end
            // up in printDocument's settings.
            PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);

            // On cancel the fields stay set but nothing is printed.
            if (printDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Copies the page setup chosen in the dialog so the layout units below are measured
            // against the chosen paper.
            PageSettings = printDocument.DefaultPageSettings;

            printDocument.Print(this);
        }

        /// <summary>
        /// Empty overrides of the base print hooks; no work is needed before or after the job here.
        /// </summary>
        public override void PreparePrint(PrintEventArgs e)
        {
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            // Rows 0 to 4 are taken by the title, the period line and two header rows, so the rest
            // of the page height, in row units, holds detail lines; for example a height of 45
            // units gives 40 detail lines.
            SetPrintUnitSize(1.0 / 14.0, 1.0 / 6.0);

            maxDetailLines = printUnitSize.Height - 5;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            // The layout is rebuilt on every page. The order of FieldInfoes fixes the column
            // indexes used below: 0 is the date, 1 to 6 are purchase columns and 7 to 14 are sales
            // columns.
            PrintFields printFields = new PrintFields();

            printFields.AddField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "日付", true);

            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "仕入額", true);
            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "返品額", true);
            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "値引額", true);
            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "純仕入額", true);
            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "内税仕入", true);
            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "非課税仕入", true);

            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "売上額", true);
            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "返品額", true);
            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "値引額", true);
            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "純売上額", true);
            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "粗利益額", true);
            printFields.AddField("H", 0, 0, 7, 1, 0.1, 0, 0.1, 0, "粗利率", true);
            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "内税売上", true);
            printFields.AddField("H", 0, 0, 12, 1, 0.1, 0, 0.1, 0, "非課税売上", true);

            printFields.RecalcLayout();

            // Total table width, used as the right edge for the title, the page number, the
            // hatching and the horizontal lines.
            float rightX = printFields.TotalWidth;

            PrintText("日付別集計表", fontMG16, blackBrush, 0, 0, rightX, 2.0, centerTopAlign);

            string strBuf = string.Format("売上期間:自{0}～至{1}", MyApplication.GetDateString(bgnday), MyApplication.GetDateString(endday));
            PrintText(strBuf, fontMG10, blackBrush, 0.5, 2.0, rightX, 1.0, leftMidAlign);
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2.0, rightX - 1.0f, 1.0, rightMidAlign);

            for (int hwI = 0; hwI < printFields.FieldInfoes.Count; hwI++)
            {
                PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[hwI];

                if (!fieldInfo.Visible)
                {
                    continue;
                }

                RectangleF textRect = fieldInfo.TextRect;

                // The header block starts at row 3, below the title and period lines.
                textRect.Y += 3;

                // The first column of each group (index 1 for purchases, 7 for sales) also prints
                // a group label on row 3, widened so it spans across the following columns of that
                // group.
                if (hwI == 1 || hwI == 7)
                {
                    RectangleF shiireRect = textRect;
                    shiireRect.X += 2;
                    shiireRect.Width += (hwI == 1) ? 2 * 28 : 3 * 25;
                    PrintText((hwI == 1) ? "仕入" : "売上", fontMG10, blackBrush, shiireRect, evenMidAlign);
                }

                // The date label drops half a row so it sits centred across both header rows; the
                // other labels go on the second header row, under their group label.
                textRect.Y += ((hwI < 1) ? 0.5f : 1.0f);

                PrintText(fieldInfo.Text, fontMG10, blackBrush, textRect, evenMidAlign);
            }

            // Detail rows start at row 5, directly under the header.
            double y = 5;

            for (int krI = 0; krI < maxDetailLines; krI++)
            {
                // Absolute record index for this row; with 40 lines per page, row 0 of page 2
                // reads record 40.
                int hyI = maxDetailLines * (e.CurrentPage - 1) + krI;
                if (hyI >= syukeiRecList.Count)
                {
                    break;
                }

                Prg522Form.SYUKEIREC syukeiRec = syukeiRecList[hyI];
                TORISAKIREC torisakiRec = new TORISAKIREC();

                // Total rows get a hatched background across the full table width.
                if (syukeiRec.recdid != 0)
                {
                    PrintFillRect(0, y, rightX, 1, MyApplication.PrintHatchingBrush);
                }

                for (int hwI = 0; hwI < printFields.FieldInfoes.Count; hwI++)
                {
                    PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[hwI];

                    if (!fieldInfo.Visible)
                    {
                        continue;
                    }

                    RectangleF textRect = fieldInfo.TextRect;

                    textRect.Y += (float)y;
                    switch (hwI)
                    {
                        case 0:
                            if (syukeiRec.recdid == 0)
                            {
                                // Indexed by DayOfWeek, where Sunday is 0; day 5 falling on a
                                // Monday prints as "5日(月)".
                                string[] dayOfWeek = { "(日)", "(月)", "(火)", "(水)", "(木)", "(金)", "(土)"};
                                string dayStr = $"{syukeiRec.hizuke.Day.ToString()}日{dayOfWeek[(int)(syukeiRec.hizuke.DayOfWeek)]}";
                                PrintText(dayStr, fontM10, blackBrush, textRect, rightMidAlign);
                            }
                            else
                            {
                                PrintText("※合計※", fontM10, blackBrush, textRect, evenMidAlign);
                            }
                            break;
                        case 1:
                            // With this custom format a zero value prints as an empty string, so
                            // empty amount cells mean zero.
                            PrintText(syukeiRec.skingak.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 2:
                            PrintText(syukeiRec.shenpin.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 3:
                            PrintText(syukeiRec.snebiki.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 4:
                            PrintText(syukeiRec.sgoukei.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 5:
                            PrintText(syukeiRec.suchize.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 6:
                            PrintText(syukeiRec.shikaze.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 7:
                            PrintText(syukeiRec.ukingak.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 8:
                            PrintText(syukeiRec.uhenpin.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 9:
                            PrintText(syukeiRec.unebiki.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 10:
                            PrintText(syukeiRec.ugoukei.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 11:
                            PrintText(syukeiRec.araeki.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 12:
                            // The gross margin rate is gross profit times 100 divided by net
                            // sales, using decimal arithmetic; for example 2500 and 10000 print
                            // "25.00". The cell is left blank when net sales is zero, which also
                            // avoids dividing by zero.
                            if (syukeiRec.ugoukei != 0)
                            {
                                Decimal araritsu = ((Decimal)syukeiRec.araeki) * 100 / syukeiRec.ugoukei;
                                PrintText((araritsu).ToString("0.00"), fontM10, blackBrush, textRect, rightMidAlign);
                            }
                            break;
                        case 13:
                            PrintText(syukeiRec.uuchize.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                        case 14:
                            PrintText(syukeiRec.uhikaze.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
                            break;
                    }
                }
                // Advances one row per printed record, so after the loop y equals 5 plus the
                // number of rows printed.
                y += 1;
            }

            // Left edge of the purchase group; the thin inner box from row 4 marks the boundary
            // under the group labels, while the bold outer box starts at row 3.
            float sakiVisibleX = printFields.FieldInfoes[1].FrameRect.X;
            PrintRect(0, 3, rightX, y - 3, boldPen);
            PrintRect(sakiVisibleX, 4, rightX - sakiVisibleX, y - 4, thinPen);
            // A bold line separates the header from the details, and thin lines separate every
            // later detail row down to the last one printed.
            PrintLine(0, 5, rightX, 0, boldPen);
            for (int hyI = 6; hyI < y; hyI++) {
                PrintLine(0, hyI, rightX, 0, thinPen);
            }
            for (int hwI = 1; hwI < printFields.FieldInfoes.Count; hwI++)
            {
                PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[hwI];
                // Vertical lines at the start of each group (columns 1 and 7) run from row 3; the
                // others start at row 4, so the group label row stays unbroken.
                if (hwI > 1 && hwI != 7)
                {
                    PrintLine(fieldInfo.FrameRect.X, 4, 0, y - 4, thinPen);
                }
                else
                {
                    PrintLine(fieldInfo.FrameRect.X, 3, 0, y - 3, thinPen);
                }
            }

            // With 40 lines per page and 85 records, pages 1 and 2 report more pages (40 and 80
            // are less than 85), and page 3 prints the last 5 records and stops.
            e.HasMorePages = maxDetailLines * (e.CurrentPage) < syukeiRecList.Count;
        }

        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
