/*
 * Prints a count-check sheet for one delivery date, with one row per branch showing cargo-cart
 * count, piece count and total purchase cost. Print stores the tskcod, the date and an already
 * aggregated record list, shows the print dialog, then passes itself to printDocument.Print; the
 * overrides below are the hooks of that run. The list's last record holds the totals shown in the
 * header box, and each earlier record becomes one detail row. PrintPage works out the current
 * page's rows from CurrentPage alone, so no paging state is kept between pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;

namespace Fine
{
    // --------------------------------------------------
    // 個数確認表レポートクラス
    // --------------------------------------------------
    class Prg503Report : Report
    {
        // --------------------------------------------------
        // インスタンスメンバ
        // --------------------------------------------------
        private byte tskkbn = 1;
        /// <summary>
        /// Used with tskkbn as the key for the branch lookup made for each detail row.
        /// </summary>
        private string tskcod = "";
        private DateTime nouhzk;
        private List<Prg503Form.SYUKEIREC> syukeiRecList = new List<Prg503Form.SYUKEIREC>();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private PrintDocumentEx printDocument = new PrintDocumentEx();

        // --------------------------------------------------
        // 印刷処理
        // --------------------------------------------------
        public void Print(string tskcod, DateTime nouhzk, List<Prg503Form.SYUKEIREC> syukeiRecList)
        {
            documentName = "個数確認表";

            this.tskcod = tskcod;
            this.nouhzk = nouhzk;
            // The caller's list is kept by reference, and PrintPage reads it on every page.
            this.syukeiRecList = syukeiRecList;

            PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
            // If the dialog is cancelled, nothing is printed, but the fields above keep the new
            // values.
            if (printDialog.ShowDialog() != DialogResult.OK)
                return;
            // Takes the page settings chosen in the dialog, so the page-size based row count in
            // BeginPrint follows the selected paper.
            PageSettings = printDocument.DefaultPageSettings;

            printDocument.Print(this);
        }

        // --------------------------------------------------
        // 印刷準備
        // --------------------------------------------------
        public override void PreparePrint(PrintEventArgs e)
        {
            // Cancels an empty run, because PrintPage always indexes the last record (Count - 1)
            // for the header totals.
            e.Cancel = (syukeiRecList.Count == 0);
        }

        // --------------------------------------------------
        // 印刷開始
        // --------------------------------------------------
        public override void BeginPrint(PrintEventArgs e)
        {
            SetPrintUnitSize(0.10, 0.16666666666666666); // 横1/10インチ、縦1/6インチ単位
            // The six units above the rows are reserved for the title and heading band. For
            // example, a page 70 units tall gives (70 - 6) / 2 = 32 detail rows.
            maxDetailLines = (printUnitSize.Height - 6) / 2; // 明細は2行で1行扱い
        }

        // --------------------------------------------------
        // 印刷
        // --------------------------------------------------
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            PrintFields printFields = new PrintFields();
            // The order of these fields matters, because the detail switch selects columns by
            // index. TotalWidth after RecalcLayout is the table width used for the frame lines.
            printFields.AddField("H", 0, 0, 10.00, 1, 0.3, 0, 0.3, 0, "店番", true);
            printFields.AddField("H", 0, 0, 12.00, 1, 0.3, 0, 0.3, 0, "店名", true);
            printFields.AddField("H", 0, 0,  8.00, 1, 0.5, 0, 0.5, 0, "カーゴ車数", true);
            printFields.AddField("H", 0, 0,  8.00, 1, 0.5, 0, 0.5, 0, "個数", true);
            printFields.AddField("H", 0, 0, 22.00, 1, 0.3, 0, 0.3, 0, "総仕入原価", true);
            printFields.AddField("H", 0, 0, 16.00, 1, 0.3, 0, 0.3, 0, "検品", true);
            printFields.RecalcLayout();
            float printWidth = printFields.TotalWidth;

            PrintText("DALVEFEN", fontMG20, blackBrush,  0.0, 0, 20, 2, evenTopAlign);

            PrintText("個数確認表", fontM14, blackBrush, 22.0, 0.5,  20, 2, leftTopAlign);
            PrintText(nouhzk.ToString("yyyy 年 MM 月 dd 日納品"), fontMG10, blackBrush, 10, 2, 20, 1, evenMidAlign);
            PrintLine(10, 3, 20, 0, thinPen);

            string s = string.Format("お取引先様名:{0}", MyApplication.SystemRec.syamei);
            PrintText(s, fontMG10, blackBrush, 1, 3.5, 30, 1, leftMidAlign);
            PrintLine(0, 4.5, 30, 0, thinPen);

            // Totals box: a bold two-row frame split at 47, 55 and 68 into four captioned cells,
            // with numbers under only the first two.
            PrintRect(   38, 1.5, 38, 3, boldPen);
            PrintLine(   38, 2.5, 38, 0, boldPen);
            PrintLine(   47, 1.5,  0, 3, thinPen);
            PrintLine(   55, 1.5,  0, 3, thinPen);
            PrintLine(   68, 1.5,  0, 3, thinPen);
            PrintText("総カーゴ車数", fontMG10, blackBrush,   38, 1.5, 9, 1, evenMidAlign);
            PrintText("総個数",       fontMG10, blackBrush,   47, 1.5, 8, 1, evenMidAlign);
            PrintText("検収者名",     fontMG10, blackBrush,   55, 1.5, 13, 1, evenMidAlign);
            PrintText("検収印",       fontMG10, blackBrush,   68, 1.5, 8, 1, evenMidAlign);

            // The last record carries the run totals and is never printed as a detail row.
            Prg503Form.SYUKEIREC syukeiRec = syukeiRecList[syukeiRecList.Count - 1];
            // The "#" format prints nothing for zero, so a zero total leaves the cell blank.
            PrintText(syukeiRec.cagosu.ToString("#"), fontM10, blackBrush, 38 + 1.0, 3.5, 7.0, 1, rightMidAlign);
            PrintText(syukeiRec.kosu.ToString("#"), fontM10, blackBrush, 46 + 1.0, 3.5, 6.0, 1, rightMidAlign);

            foreach (PrintFields.FIELDINFO fi in printFields.FieldInfoes)
            {
                if (fi.Visible == false)
                    continue;
                RectangleF tr = fi.TextRect;
                // Moves the column headings into the band from unit 5 to 6, just above the rows.
                tr.Y += 5;
                PrintText(fi.Text, fontMG10, blackBrush, tr, evenMidAlign);
            }

            // y is the top of the current two-unit row, and rows start right under the heading
            // band.
            double y = 6;
            for (int line = 0; line < maxDetailLines; line++)
            {
                int i = maxDetailLines * (e.CurrentPage - 1) + line;
                // Stops before the final totals record as well as at the end of the list.
                if (i >= syukeiRecList.Count - 1)
                    break;
                syukeiRec = syukeiRecList[i];

                SITENREC sitenRec = new SITENREC();
                // Each row looks up its branch to get the shop number and shop name.
                sitenMst.GetRecord(sitenRec, tskkbn, tskcod, syukeiRec.stncod);

                for (int j = 0; j < printFields.FieldInfoes.Count; j++)
                {
                    PrintFields.FIELDINFO fi = printFields.FieldInfoes[j];
                    if (fi.Visible == false)
                        continue;
                    RectangleF tr = fi.TextRect;
                    // Text goes into the lower unit of the two-unit row.
                    tr.Y += (float)y + 1;
                    // Cases follow the AddField order; the sixth field has no case and stays
                    // blank.
                    switch (j)
                    {
                        case 0: PrintText(sitenRec.msecod.ToString()   , fontM10, blackBrush,   tr, rightMidAlign);            break;
                        case 1: PrintText(sitenRec.stnnam              , fontM10, blackBrush,   tr, leftMidAlign);             break;
                        case 2: PrintText(syukeiRec.cagosu.ToString("#"), fontM10, blackBrush,   tr, rightMidAlign);            break;
                        case 3: PrintText(syukeiRec.kosu.ToString("#")  , fontM10, blackBrush,   tr, rightMidAlign);            break;
                        case 4: PrintText(syukeiRec.kingak.ToString("##,###,##0"), fontM10, blackBrush, tr, rightMidAlign);     break;
                    }
                }
                // After the loop, y is the bottom of the last printed row, and the frame is drawn
                // to it.
                y += 2;
            }

            PrintRect(0, 5, printWidth, y - 5, boldPen);
            PrintLine(0, 6, printWidth, 0, boldPen);
            // Example: three rows end at y = 12, so thin separators fall at 8 and 10.
            for (int i = 8; i < y; i += 2)
                PrintLine(0, i, printWidth, 0, thinPen);

            // Starts from the second field; the left edge is drawn by the outer frame.
            for (int i = 1; i < printFields.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO fi = printFields.FieldInfoes[i];
                PrintLine(fi.FrameRect.X, 5, 0, y - 5, thinPen);
            }

            // Example: 40 records (39 rows plus totals) with 32 rows per page: page 1 has 32 < 39,
            // so more pages follow; page 2 has 64 < 39 false, so it is the last.
            e.HasMorePages = (maxDetailLines * e.CurrentPage < syukeiRecList.Count - 1);
        }

        // --------------------------------------------------
        // 印刷終了
        // --------------------------------------------------
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
