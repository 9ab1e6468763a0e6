/*
 * Prints a daily delivery listing of sales records for one partner side and trade kind, over a
 * chosen due-date period and partner-code range. Print gathers the conditions through a dialog and
 * starts the print document. PreparePrint reads the matching rows into hanbaiRecList, inserting a
 * subtotal after each due date and a grand total at the end, and BeginPrint works out how many
 * detail rows fit on a page. PrintPage then slices hanbaiRecList page by page, so it depends on
 * the list and on maxDetailLines being filled first. The tskkbn and trdkbn values stored by Print
 * index every condition array and setting used by the later steps.
 */
using FenviVan;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Fine;

namespace Fine
{
    class Prg001Report2 : Report
    {
        /// <summary>
        /// The two bytes are kept in fields because the later steps use them as array indexes;
        /// returning before the dialog confirms leaves the conditions unsaved and prints nothing.
        /// </summary>
        public void Print(byte tskkbn, byte trdkbn)
        {
            this.documentName = "納品日報";
            this.tskkbn = tskkbn;
            this.trdkbn = trdkbn;

            // Period slot 4 of the date conditions is the one PreparePrint and the page header
            // read back, so this pane and those reads must agree on it.
            ConditionWnd cdw = new ConditionWnd(ConditionWnd.Usage.Print);
            cdw.AddPane(new ConditionPaneKikan(tskkbn, 4));
            cdw.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));

            PrintDialogEx pdg = new PrintDialogEx(this.printDocument, this.documentName, PaperKind.A4, true, cdw);
            if (pdg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            // Saved before printing because PreparePrint and PrintPage take their ranges from
            // MyApplication.Conditions, not from the dialog.
            cdw.SaveConditions();

            this.PageSettings = this.printDocument.DefaultPageSettings;
            this.printDocument.Print(this);
        }

        public override void PreparePrint(PrintEventArgs e)
        {
            Conditions con = MyApplication.Conditions;
            // Sorting by kijitu first lets the grouping loop below close a date block as soon as
            // the date changes. Single quotes in the code bounds are doubled so they stay inside
            // the SQL literal, and an empty bound adds no filter.
            string sql = string.Format("select * from Hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = 0", tskkbn, trdkbn);
            sql += string.Format(" and kijitu >= '{0}' and kijitu <= '{1}'",
                con.bgnday[tskkbn, 4].ToShortDateString(), con.endday[tskkbn, 4].ToShortDateString());
            if (con.bgntsk[tskkbn] != string.Empty)
                sql += string.Format(" and tskcod >= '{0}'", con.bgntsk[tskkbn].Replace("'", "''"));
            if (con.endtsk[tskkbn] != string.Empty)
                sql += string.Format(" and tskcod <= '{0}'", con.endtsk[tskkbn].Replace("'", "''"));
            sql += " order by kijitu, tskcod, hizuke, inphzk, grpnum, inpnum, linnum";

            // The progress maximum is the number of rows the same query selects, so each row read
            // advances the bar by one.
            ProgressDialog pgd = new ProgressDialog(this.documentName, 0, MdoTable.GetSelRecordCount(sql));
            pgd.UpperMessage = "印刷するデータを検索中です...";
            pgd.CancelButtonEnabled = true;
            pgd.Start();

            // 販売データから印刷するレコードを集める
            this.hanbaiRecList.Clear();
            // The grand total is marked with meikbn 99 and daily totals with 98; PrintPage tests
            // meikbn >= 98 to shade these rows and print only their label and amount.
            HANBAIREC sumsub = new HANBAIREC();
            sumsub.meikbn = 99;
            this.hanbaiDat.OpenSqlDataReader(sql);
            // rec is one buffer that every read refills, which is why each row is cloned before it
            // goes into the list.
            HANBAIREC rec = new HANBAIREC();
            bool next = this.hanbaiDat.ReadSqlDataReader(rec);
            while (next)
            {
                // Each pass of the outer loop builds one date block. Example: rows dated 4/1, 4/1
                // and 4/2 produce row, row, total for 4/1, row, total for 4/2, then the grand
                // total, six entries in all.
                HANBAIREC sum = new HANBAIREC();
                sum.meikbn = 98;
                sum.kijitu = rec.kijitu;
                while (next)
                {
                    if (rec.kijitu != sum.kijitu)
                        break;

                    // Cancelling closes the reader and the dialog before returning, and e.Cancel
                    // stops the print from going on.
                    pgd.Value++;
                    if (pgd.CancelButtonClicked)
                    {
                        this.hanbaiDat.CloseSqlDataReader();
                        pgd.Close();
                        e.Cancel = true;   // 中止
                        return;
                    }

                    this.hanbaiRecList.Add((HANBAIREC)rec.Clone());
                    sum.suryo += rec.suryo;
                    sum.kingak += rec.kingak;

                    next = this.hanbaiDat.ReadSqlDataReader(rec);
                }
                // The daily total is appended whether the inner loop ended on a date change or at
                // the end of the data, so the last date also gets its total.
                this.hanbaiRecList.Add(sum);
                sumsub.suryo += sum.suryo;
                sumsub.kingak += sum.kingak;
            }
            this.hanbaiDat.CloseSqlDataReader();

            // With no rows the grand total is skipped, so the list stays empty and the check below
            // cancels printing.
            if (this.hanbaiRecList.Count > 0)
                this.hanbaiRecList.Add(sumsub);

            pgd.Close();
            e.Cancel = this.hanbaiRecList.Count == 0;
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            // Rows 0 to 3 of the unit grid hold the title, the period and page line, and the
            // column headings, so only the rest is left for detail rows.
            this.SetPrintUnitSize(0.075, 0.25);

            // 明細欄に印刷できる最大行数
            this.maxDetailLines = printUnitSize.Height - 4;
        }

        /// <summary>
        /// Draws page e.CurrentPage, counted from 1, from the slice of hanbaiRecList that starts at
        /// maxDetailLines times the number of earlier pages. More pages are requested while the
        /// rows covered so far are fewer than the list. Example: with 40 lines per page and 45
        /// entries, page 1 prints entries 0 to 39 (40 &lt; 45, so another page) and page 2 prints
        /// 40 to 44 (80 is not below 45, so the print ends).
        /// </summary>
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            this.SetGraphics(e.Graphics);

            // Combines trade kind and partner side into one index into CompanySetting.hden. For
            // example, trdkbn 1 and tskkbn 0 give 2, and trdkbn 1 and tskkbn 1 give 3; the entry
            // decides which optional columns are shown.
            int index = trdkbn * 2 + tskkbn;

            // フィールド列のタイトルと幅を設定
            PrintFields pfd = new PrintFields();
            // The column order defined here fixes the indexes used by the switch and the skip
            // tests below (7 is the product name, 12 the amount), so inserting or reordering
            // fields means updating those numbers as well.
            pfd.AddField("H",  0, 0,  9, 1, 0.3, 0, 0.3, 0, "納品日", true);
            pfd.AddField("H",  0, 0,  9, 1, 0.3, 0, 0.3, 0, MyApplication.GetTradeName(tskkbn, trdkbn) + "日", false);
            pfd.AddField("H",  0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", false);
            pfd.AddField("H",  0, 0,  9, 1, 0.3, 0, 0.3, 0, "コード", true);
            pfd.AddField("H",  0, 0, 32, 1, 0.3, 0, 0.3, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            pfd.AddField("H",  0, 0,  9, 1, 0.3, 0, 0.3, 0, "支店名",   CompanySetting.hden[index].stninp == 1);
            pfd.AddField("H",  0, 0,  5, 1, 0.3, 0, 0.3, 0, "決済",     CompanySetting.hden[index].kkbinp == 1);
            pfd.AddField("H",  0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            pfd.AddField("H",  0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格",     CompanySetting.hden[index].kkkinp == 1);
            pfd.AddField("H",  0, 0,  9, 1, 0.3, 0, 0.3, 0, "入数",     CompanySetting.hden[index].irsinp == 1);
            pfd.AddField("H",  0, 0, 13, 1, 0.3, 0, 0.3, 0, "数量", true);
            pfd.AddField("H",  0, 0, 13, 1, 0.3, 0, 0.3, 0, "単価", true);
            pfd.AddField("H",  0, 0, 13, 1, 0.3, 0, 0.3, 0, "金額", true);
            pfd.AddField("H",  0, 0, 13, 1, 0.3, 0, 0.3, 0, "摘要",     CompanySetting.hden[index].tekinp == 1);
            pfd.RecalcLayout();

            // The title, the frame and the rules all use this width, so they follow whichever
            // optional columns are visible.
            float pwd = pfd.TotalWidth;   // 印刷幅

            // タイトル行を印刷
            this.PrintText(this.documentName, fontMG20, blackBrush, 0, 0,         pwd, 2, centerTopAlign);
            DateTime bday = MyApplication.Conditions.bgnday[tskkbn, 4];
            DateTime eday = MyApplication.Conditions.endday[tskkbn, 4];
            string kiknam = string.Format("{0}期間：{1}～{2}",
                MyApplication.GetTradeName(tskkbn, trdkbn), MyApplication.GetDateString(bday, null), MyApplication.GetDateString(eday, null));
            this.PrintText(kiknam, fontMG10, blackBrush, 0.5, 2, pwd, 1, leftMidAlign);
            // The page number is right-aligned one unit short of the right edge, on the same row
            // as the period text.
            this.PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, pwd - 1, 1, rightMidAlign);

            // フィールド列のタイトル行を印刷
            foreach (PrintFields.FIELDINFO fld in pfd.FieldInfoes)
            {
                if (fld.Visible == false)
                    continue;
                RectangleF rect = fld.TextRect;
                // Headings go on row 3, directly above the first detail row at 4.
                rect.Y += 3;
                this.PrintText(fld.Text, fontMG10, blackBrush, rect, evenMidAlign);
            }

            // 明細欄の印刷
            double y = 4;   // 現在の印刷位置
            for (int lno = 0; lno < maxDetailLines; ++lno)
            {
                // Example: with 40 rows per page, page 3 starts at list entry 80.
                int index4 = maxDetailLines * (e.CurrentPage - 1) + lno;
                if (index4 >= this.hanbaiRecList.Count)
                    break;
                HANBAIREC rec = this.hanbaiRecList[index4];
                // Total rows get a hatched background across the full width.
                if (rec.meikbn >= 98)
                    this.PrintFillRect(0, y, pwd, 1, MyApplication.PrintHatchingBrush);

                // Header columns are printed only on the first row of a slip or of a total block,
                // and always at the top of each page (lno == 0).
                bool dupHizuke = lno == 0 || rec.inphzk != this.hanbaiRecList[index4 - 1].inphzk
                    || rec.grpnum != this.hanbaiRecList[index4 - 1].grpnum || rec.inpnum != this.hanbaiRecList[index4 - 1].inpnum
                    || rec.meikbn >= 98 && rec.meikbn != this.hanbaiRecList[index4 - 1].meikbn;

                // １行毎にフィールド列を印刷
                for (int col = 0; col < pfd.FieldInfoes.Count; ++col)
                {
                    // When a row continues the same slip as the row above, the seven leading
                    // columns from the delivery date to settlement are left blank, so each slip
                    // shows its header once.
                    if (!dupHizuke && col < 7)    // 日付、伝票番号、コード、取先、支店、決済
                        continue;

                    // Total rows show only the label in the product column and the summed amount;
                    // their summed quantity is not printed.
                    if (rec.meikbn >= 98 && col != 7 && col != 12)  // 商品名、金額
                        continue;

                    PrintFields.FIELDINFO fld = pfd.FieldInfoes[col];
                    if (fld.Visible == false)
                        continue;
                    RectangleF rect = fld.TextRect;
                    rect.Y += (float)y;
                    switch (col)
                    {
                        case 0:   // 納品日
                            string hizukes2 = MyApplication.GetDateString(rec.kijitu, "yy/MM/dd");
                            this.PrintText(hizukes2, fontM10, blackBrush, rect, evenMidAlign);
                            break;
                        case 1:   // 取引日
                            string hizukes1 = MyApplication.GetDateString(rec.hizuke, "yy/MM/dd");
                            this.PrintText(hizukes1, fontM10, blackBrush, rect, evenMidAlign);
                            break;
                        case 2:   // 伝票番号
                            this.PrintText(rec.denpno.ToString(), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 3:   // コード
                            this.PrintText(rec.tskcod, fontM10, blackBrush, rect, leftMidAlign);
                            break;
                        case 4:   // 取引先名
                            this.PrintText(this.torisakiMst.GetShortName(tskkbn, rec.tskcod), fontM10, blackBrush, rect, leftMidAlign);
                            break;
                        case 5:   // 支店名
                            this.PrintText(this.sitenMst.GetShortName(tskkbn, rec.tskcod, rec.stncod), fontM10, blackBrush, rect, leftMidAlign);
                            break;
                        case 6:   // 決済
                            this.PrintText(rec.keskbn == 0 ? "掛け" : "現金", fontM10, blackBrush, rect, evenMidAlign);
                            break;
                        case 7:   // 商品名
                            if (rec.meikbn < 98)
                            {
                                // Tax lines get a fixed label, which is written into the list
                                // entry itself, so the stored product name stays replaced for the
                                // rest of the print.
                                if (rec.meikbn == 3) rec.shnnam = "(消費税)";
                                if (rec.meikbn == 4) rec.shnnam = "(軽油税)";
                                this.PrintText(rec.shnnam, fontM10, blackBrush, rect, leftMidAlign);
                            }
                            else
                            {
                                this.PrintText("※※", fontM10, blackBrush, rect, evenMidAlign);
                                // The label is centred inside a rectangle narrowed by four units
                                // on each side, between the marks printed across the full width.
                                rect.Inflate(new Size(-4, 0));
                                // meikbn 98 selects the daily total label and 99 the period total
                                // label, as set in PreparePrint.
                                this.PrintText(new string[]{ "日計", "期間計" }[rec.meikbn - 98], fontM10, blackBrush, rect, evenMidAlign);
                            }
                            break;
                        case 8:   // 規格
                            this.PrintText(rec.kikaku, fontM10, blackBrush, rect, leftMidAlign);
                            break;
                        case 9:   // 入数
                            this.PrintText(MyApplication.IrisuString(rec.irisu), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 10:   // 数量
                            this.PrintText(MyApplication.SuryoString(rec.suryo), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 11:   // 単価
                            // With noukbn 2, both the unit price and the amount cells are left
                            // empty.
                            if (rec.noukbn == 2)
                                break;
                            this.PrintText(MyApplication.TankaString(rec.tanka), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 12:   // 金額
                            if (rec.noukbn == 2)
                                break;
                            // The all-# format prints a zero amount as an empty cell and groups
                            // thousands with commas; for example, 1234567 becomes 1,234,567.
                            this.PrintText(rec.kingak.ToString("#,###,###"), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 13:   // 摘要
                            this.PrintText(rec.tekiyo, fontM10, blackBrush, rect, rightMidAlign);
                            break;
                    }
                }
                // y ends one past the last printed row, and the frame and rules below are sized
                // from it, so a short last page gets a shorter grid.
                y += 1;
            }

            // フレームを印刷
            this.PrintRect(0, 3, pwd, y - 3, boldPen);

            // 横罫線を印刷
            this.PrintLine(0, 4, pwd, 0, boldPen);
            // A bold rule separates the headings from the details, and a thin rule is drawn
            // between each pair of detail rows.
            for (int lno = 5; lno < y; ++lno)
                this.PrintLine(0, lno, pwd, 0, thinPen);

            // 縦罫線を印刷
            for (int col = 1; col < pfd.FieldInfoes.Count; ++col)
            {
                PrintFields.FIELDINFO fld = pfd.FieldInfoes[col];
                // Each vertical rule sits at the left edge of a column's frame, so the first
                // column, which starts at the frame edge, needs none.
                this.PrintLine(fld.FrameRect.X, 3, 0, y - 3, thinPen);
            }

            // 次ページの有無を設定
            e.HasMorePages = maxDetailLines * e.CurrentPage < this.hanbaiRecList.Count;
        }

        public override void EndPrint(PrintEventArgs e)
        {
        }

        // テーブル
        List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        /// <summary>
        /// Reader over the sales table; it stays open for the whole grouping loop and is closed on
        /// both the normal path and the cancel path.
        /// </summary>
        HanbaiDat hanbaiDat = new HanbaiDat();

        // 印刷データ
        PrintDocumentEx printDocument = new PrintDocumentEx();

        /// <summary>
        /// Set by Print and used by the later steps as indexes into the condition arrays and
        /// settings.
        /// </summary>
        byte tskkbn, trdkbn;
    }
}
