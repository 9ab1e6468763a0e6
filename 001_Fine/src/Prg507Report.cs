/*
 * Prints one line of amounts per store from a SYUKEIREC list built by the caller, with a heading
 * that shows the tskcod record's name, the period and the closing-day class. Print stores the
 * parameters and list, shows the print dialog without a condition pane and starts printing.
 * PreparePrint cancels when the list is empty, and BeginPrint sets the unit size and the number of
 * lines per page. Each PrintPage call works out its slice of the list from the current page
 * number, so no cursor is kept between pages. Records whose recdid is nonzero are total rows; they
 * are drawn hatched, with a total label in place of the store code and name.
 */
namespace Fine
{
    using System;
    using System.Windows.Forms;
    using FenviVan;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Collections.Generic;

    class Prg507Report : Report
    {
        byte tskkbn;
        string tskcod;
        /// <summary>
        /// Supplies simkbn, indexed by tskkbn, for the closing-day class in the heading.
        /// </summary>
        Conditions conditions;
        DateTime bgnday;
        DateTime endday;
        /// <summary>
        /// Replaced by the caller's list in Print. Records print in list order.
        /// </summary>
        List<Prg507Form.SYUKEIREC> syukeiRecList = new List<Prg507Form.SYUKEIREC>();
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        PrintDocumentEx printDocument = new PrintDocumentEx();

        public void Print(byte tskkbn, string tskcod, Conditions conditions, DateTime bgnday, DateTime endday, List<Prg507Form.SYUKEIREC> syukeiRecList)
        {
            this.documentName = "請求区分別内訳票";
            this.tskkbn = tskkbn;
            this.tskcod = tskcod;
            this.conditions = conditions;
            this.bgnday = bgnday;
            this.endday = endday;
            // Only the reference is kept, so the caller's list is what the pages read.
            this.syukeiRecList = syukeiRecList;

            PrintDialogEx printDlg = new PrintDialogEx(printDocument,
                this.documentName, PaperKind.A4, true, (UserControl)null);
            // Cancelling the dialog returns without printing.
            if (printDlg.ShowDialog() != DialogResult.OK)
                return;

            this.PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        // 印刷する前に印刷対象のページ数等を確認する場合に使用する。
        // 印刷を続ける場合は e.Cancel = false を、印刷を取りやめる場合は e.Cancel = true を設定する。
        public override void PreparePrint(PrintEventArgs e)
        {
            e.Cancel = syukeiRecList.Count == 0;
        }

        // 印刷開始時の処理（ページ印刷前）　ＰＤＦ生成でのみ使用
        public override void BeginPrint(PrintEventArgs e)
        {
            // 印刷単位のサイズを設定
            //       縦方向    横方向
            SetPrintUnitSize(1.8 / 27.0, 1.0 / 6.0);

            // Eight units above the details hold the title, name line, period line and column
            // headings, and each detail row takes one unit. A height of 27 units, for example,
            // leaves 19 rows per page.
            maxDetailLines = printUnitSize.Height - 8;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            PrintFields fields = new PrintFields();
            fields.RecalcLayout();
            fields.AddField("H", 0,0,  7,1, 0.5,0.0, 0.5,0.0, "コード", true);
            fields.AddField("H", 0,0, 25,1, 0.5,0.0, 0.5,0.0, "店舗名", true);
            fields.AddField("H", 0,0, 13,1, 0.5,0.0, 0.5,0.0, "ＡＳＮ分買上", true);
            fields.AddField("H", 0,0, 13,1, 0.5,0.0, 0.5,0.0, "伝票分買上", true);
            fields.AddField("H", 0,0, 13,1, 0.5,0.0, 0.5,0.0, "返品高", true);
            fields.AddField("H", 0,0, 13,1, 0.5,0.0, 0.5,0.0, "値引", true);
            fields.AddField("H", 0,0, 13,1, 0.5,0.0, 0.5,0.0, "税抜合計", true);
            fields.AddField("H", 0,0, 13,1, 0.5,0.0, 0.5,0.0, "消費税", true);
            fields.AddField("H", 0,0, 13,1, 0.5,0.0, 0.5,0.0, "税込合計", true);
            fields.RecalcLayout();
            float linelen = fields.TotalWidth;

            // 取引先情報
            TORISAKIREC tr = new TORISAKIREC();
            torisakiMst.GetRecord(tr, tskkbn, tskcod);

            PrintText("＊＊＊ "+documentName+" ＊＊＊", fontMG20, blackBrush, 0,0, linelen,2, centerTopAlign);

            PrintText("取引先名："+ tr.jcucod.ToString() + " " + tr.tsknam, fontMG10, blackBrush, 0.5,3, linelen,1, leftMidAlign);
            // The closing-day class is padded to two digits; for example, simkbn 5 prints as 05.
            string prtstr = string.Format(
                "期間:自{0}～至{1} 締日区分:{2:00}",
                MyApplication.GetDateString(bgnday, null),
                MyApplication.GetDateString(endday, null),
                conditions.simkbn[tskkbn]);
            PrintText(prtstr, fontMG10, blackBrush, 0.5,5, linelen,1, leftMidAlign);
            // The page number is right aligned one unit in from the right edge.
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0,5, linelen-1,1, rightMidAlign);

            foreach (PrintFields.FIELDINFO fi in fields.FieldInfoes)
            {
                if (fi.Visible)
                {
                    RectangleF textRect = fi.TextRect;
                    // Column headings go on row 7, directly above the first detail row at 8.
                    textRect.Y += 7f;
                    PrintText(fi.Text, fontMG10, blackBrush, textRect, evenMidAlign);
                }
            }

            double lineYpos = 8;
            for (int linenum=0;linenum<maxDetailLines;linenum++)
            {
                // The slice is derived from the page number. With 19 rows per page, for example,
                // page 2 prints indices 19 to 37.
                int index = maxDetailLines * (e.CurrentPage-1) + linenum;
                if (index >= syukeiRecList.Count)
                    break;
                Prg507Form.SYUKEIREC sy = syukeiRecList[index];

                // Total rows get a hatched background across the full width, drawn before their
                // text.
                if (sy.recdid != 0)
                    PrintFillRect(
                        0, lineYpos,
                        linelen,1,
                        MyApplication.PrintHatchingBrush);

                for (int findex=0;findex<fields.FieldInfoes.Count;findex++)
                {
                    PrintFields.FIELDINFO fi = fields.FieldInfoes[findex];
                    if (fi.Visible)
                    {
                        RectangleF textRect = fi.TextRect;
                        textRect.Y += (float)lineYpos;
                        switch (findex)
                        {
                        case 0:
                            // Store code and name appear only on store rows. Total rows leave the
                            // code empty and show a label in the name column.
                            if (sy.recdid == 0)
                                PrintText(
                                    sy.stncod.ToString(),
                                    fontM10, blackBrush,
                                    textRect, rightMidAlign);
                            break;
                        case 1:
                            if (sy.recdid == 0)
                                PrintText(
                                    sitenMst.GetName(tskkbn, tskcod, sy.stncod),
                                    fontM10, blackBrush,
                                    textRect, leftMidAlign);
                            else
                                PrintText(
                                    "※合　　　計※",
                                    fontM10, blackBrush,
                                    textRect, evenMidAlign);
                            break;
                        case 2:
                            PrintText(
                                sy.kngak1.ToString("#,###,##0"),
                                fontM10, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 3:
                            PrintText(
                                sy.kngak2.ToString("#,###,##0"),
                                fontM10, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 4:
                            PrintText(
                                sy.henpin.ToString("#,###,##0"),
                                fontM10, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 5:
                            PrintText(
                                sy.nebiki.ToString("#,###,##0"),
                                fontM10, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 6:
                            PrintText(
                                sy.zenuki.ToString("#,###,##0"),
                                fontM10, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 7:
                            PrintText(
                                sy.szegak.ToString("#,###,##0"),
                                fontM10, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 8:
                            PrintText(
                                sy.zekomi.ToString("#,###,##0"),
                                fontM10, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        }
                    }
                }
                // Each row advances one unit, so after the loop lineYpos is the bottom edge of the
                // last printed row.
                ++lineYpos;
            }

            // The grid is drawn after the text. It has a bold frame from the headings down to the
            // last row, a bold rule under the headings, thin rules between rows, and thin vertical
            // rules at each column's FrameRect.X from the second column on.
            PrintRect(0,7, linelen, lineYpos-7, boldPen);
            PrintLine(0,8, linelen,0, boldPen);
            for (int row=9; row<lineYpos; row++)
                PrintLine(0,row, linelen,0, thinPen);
            for (int col=1;col<fields.FieldInfoes.Count;col++)
            {
                PrintFields.FIELDINFO fi = fields.FieldInfoes[col];
                PrintLine(fi.FrameRect.X,7, 0,lineYpos-7, thinPen);
            }

            // More pages follow while the rows printed so far are fewer than the list. For
            // example, 40 records at 19 per page print 3 pages, since 38 < 40 after page 2 and 57
            // ≥ 40 after page 3.
            e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
        }

        // 印刷終了時の処理（ページ印刷後）　ＰＤＦ生成でのみ使用
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
