/*
 * Prints a delivery detail list of Hanbai rows for one tskcod and delivery date, with a store
 * range taken from the saved conditions. Print shows the print dialog with a store pane and starts
 * printing. PreparePrint reads the rows in a fixed sort order and fills syukeiRecList, placing one
 * summary record after each input group. BeginPrint sets the layout and resets the page cursor.
 * Each PrintPage call then draws records from startPrintIndex and advances it, ending a page
 * whenever the store or department changes and restarting the page number for each new store.
 */
namespace Fine
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using FenviVan;

    class Prg504Report2 : Report
    {
        /// <summary>
        /// Fixed at 1. It indexes the store range conditions and is passed to the master lookups,
        /// and the SQL also hard-codes tskkbn = 1.
        /// </summary>
        byte tskkbn = 1;
        string tskcod = "";
        DateTime nouhzk;
        /// <summary>
        /// Records in print order: each group's detail rows, followed by one summary record whose
        /// linnum is 99.
        /// </summary>
        List<HANBAIREC> syukeiRecList = new List<HANBAIREC>();
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        HanbaiDat hanbaiDat = new HanbaiDat();

        PrintDocumentEx printDocument = new PrintDocumentEx();
        Font fontG11 = new Font("ＭＳ ゴシック", 11, GraphicsUnit.Point);
        Font fontG9 = new Font("ＭＳ ゴシック",  9, GraphicsUnit.Point);
        /// <summary>
        /// startPrintIndex is the list index where the next page begins. pageNum is the number
        /// printed in the page header.
        /// </summary>
        int startPrintIndex, pageNum;
        
        public void Print(string tskcod, DateTime nouhzk)
        {
            this.documentName = "納品明細リスト";
            this.tskcod = tskcod;
            this.nouhzk = nouhzk;
            
            // 印刷の設定をする画面（設定項目追加可能）
            ConditionWnd cw = new ConditionWnd(ConditionWnd.Usage.Print);
            cw.AddPane(new ConditionPaneSiten(tskkbn, tskcod));
            PrintDialogEx printDlg = new PrintDialogEx(printDocument,
                this.documentName, PaperKind.A4, true, cw);
            if (printDlg.ShowDialog() != DialogResult.OK)
                return;
            // Conditions are saved only when the dialog is confirmed; cancelling returns before
            // anything is printed.
            cw.SaveConditions();

            // The page settings chosen in the dialog become the report's settings before printing
            // starts.
            this.PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        // 印刷する前に印刷対象のページ数等を確認する場合に使用する。
        // 印刷を続ける場合は e.Cancel = false を、印刷を取りやめる場合は e.Cancel = true を設定する。
        public override void PreparePrint(PrintEventArgs e)
        {
            syukeiRecList.Clear();

            Conditions cond = MyApplication.Conditions;
            // Single quotes in tskcod are doubled so the value fits inside the SQL literal. The
            // date is written in the current culture's short date format.
            string sqlcmd = string.Format(
                "select * from Hanbai where "+
                "tskkbn = 1 and tskcod = '{0}' and nouhzk = '{1}' "+
                "and trdkbn = 2 "+ // 納品
                "and trdtyp = 0 "+ // 商品
                "and noukbn <> 2 "+ // 欠品以外
                "and meikbn = 0 ", // 明細
                (tskcod ?? "").Replace("'", "''"), nouhzk.ToShortDateString());
            // A zero bound means no limit on that side. For example, bgnstn 10 with endstn 0
            // selects store codes 10 and up.
            if (cond.bgnstn[tskkbn] != 0)
                sqlcmd += string.Format(
                    "and stncod >= {0} ",
                    cond.bgnstn[tskkbn]);
            if (cond.endstn[tskkbn] != 0)
                sqlcmd += string.Format(
                    "and stncod <= {0} ",
                    cond.endstn[tskkbn]);
            // This order keeps each store and department together and each input group's rows
            // adjacent. Both the grouping loop below and the page breaks in PrintPage depend on
            // that.
            sqlcmd += "order by stncod, buncod, denpno, inphzk, grpnum, inpnum, linnum";

            hanbaiDat.OpenSqlDataReader(sqlcmd);
            // hb1 is a single buffer that every read refills, so each row is cloned before it is
            // stored.
            HANBAIREC hb1 = new HANBAIREC();
            bool ret = hanbaiDat.ReadSqlDataReader(hb1);
            while (ret)
            {
                // The summary starts as a copy of the group's first row, so it keeps that row's
                // store, department and slip fields; only the line number and the two totals are
                // reset.
                HANBAIREC hbsy = (HANBAIREC)hb1.Clone();

                // 集計行の情報を設定
                hbsy.linnum = 99;
                hbsy.kingak = 0;
                hbsy.bango = 0;

                // Rows are taken while inphzk, grpnum and inpnum match the group's first row. The
                // first row that differs stays in hb1 and opens the next group in the outer loop.
                while (ret)
                {
                    if (hb1.inphzk != hbsy.inphzk ||
                        hb1.grpnum != hbsy.grpnum ||
                        hb1.inpnum != hbsy.inpnum)
                        break;
                    // The selling amount is recomputed as quantity times selling unit price,
                    // rounded to 0 digits. For example, suryo 3 and btanka 120 give bango 360.
                    hb1.bango = MyApplication.Round(
                        hb1.suryo * hb1.btanka, 0);

                    syukeiRecList.Add((HANBAIREC)hb1.Clone());

                    // kingak is summed as read from the table. bango is summed from the recomputed
                    // values, so rows of 360 and 196 give a summary bango of 556.
                    hbsy.kingak += hb1.kingak;
                    hbsy.bango += hb1.bango;
                    ret = hanbaiDat.ReadSqlDataReader(hb1);
                }
                // The summary is appended after its group, so it prints directly under the group's
                // last line.
                syukeiRecList.Add(hbsy);
            }
            hanbaiDat.CloseSqlDataReader();
            
            // 印刷対象レコードが無い場合は印刷をキャンセル
            e.Cancel = syukeiRecList.Count == 0;
        }

        // 印刷開始時の処理（ページ印刷前）　ＰＤＦ生成でのみ使用
        public override void BeginPrint(PrintEventArgs e)
        {
            // 印刷単位のサイズを設定
            //       縦方向    横方向
            SetPrintUnitSize(  2.1 / 28.0, 1.0 / 7.0 );

            // The headings take 4 units and each detail line takes 2. A height of 28 units, for
            // example, gives (28 - 4) / 2 = 12 detail lines.
            maxDetailLines = (printUnitSize.Height - 4) / 2;
            // Resetting here lets a new print run start again from the first record and page 1.
            startPrintIndex = 0;
            pageNum = 0;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            PrintFields fields = new PrintFields();
            fields.AddField("H", 0,0, 10,1, 0,0, 0,0, "伝票№",       true);
            fields.AddField("H", 0,0,  3,1, 0,0, 0,0, "直",          true);
            fields.AddField("H", 0,0,  3,1, 0,0, 0,0, "行",          true);
            fields.AddField("H", 0,0, 33,1, 0,0, 0,0, "商品名",      true);
            fields.AddField("H", 0,0, 15,1, 0,0, 0,0, "ＪＡＮコード",true);
            fields.AddField("H", 0,0,  6,1, 0,0, 0,0, "入数",        true);
            fields.AddField("H", 0,0, 10,1, 0,0, 0,0, "発注数",      true);
            fields.AddField("H", 0,0, 10,1, 0,0, 0,0, "納品数",      true);
            fields.AddField("H", 0,0, 10,1, 0,0, 0,0, "原単価",      true);
            fields.AddField("H", 0,0, 10,1, 0,0, 0,0, "売単価",      true);
            fields.AddField("H", 0,0, 12,1, 0,0, 0,0, "原価金額",    true);
            fields.AddField("H", 0,0, 12,1, 0,0, 0,0, "売価金額",    true);
            fields.AddField("H", 0,0,  8,1, 0,0, 0,0, "欠品区分",    true);
            fields.RecalcLayout();
            // linelen, the combined width of all columns, is used as the width of the header
            // texts.
            float linelen = fields.TotalWidth;

            // The page's first record fixes the store and department shown in the header, and it
            // decides which records may share this page.
            HANBAIREC hb = syukeiRecList[startPrintIndex];

            // A zero msecod is filled from the store master. When the master also holds zero, the
            // store code itself is used.
            if (hb.msecod == 0) // 明細発注先
            {
                SITENREC st = new SITENREC();
                sitenMst.GetRecord(st, tskkbn, tskcod, hb.stncod);
                hb.msecod = st.msecod == 0 ? hb.stncod : st.msecod;
            }

            // ヘッダ行
            PrintText(
                "＊＊＊ 納品明細リスト ＊＊＊",
                fontG11, blackBrush,
                0,0, linelen,2, centerTopAlign);
            PrintText(
                DateTime.Today.ToString("作成日：yyyy年MM月dd日"),
                fontG9, blackBrush,
                110,0, linelen,1, leftMidAlign);
            // The count rises by one per page and is set back to 0 below when the next page begins
            // a new store.
            ++pageNum;
            PrintText(
                string.Format("PAGE.{0}", pageNum),
                fontG9, blackBrush,
                0,0, linelen,1, rightMidAlign);

            // 取引先情報
            TORISAKIREC tr = new TORISAKIREC();
            torisakiMst.GetRecord(tr, tskkbn, tskcod);
            TorisakiOption trop = new TorisakiOption(tr.optstr);

            // 店舗情報
            PrintText(
                string.Format("店舗：{0:000} {1}",
                    hb.msecod,
                    sitenMst.GetName(tskkbn, tskcod, hb.stncod)),
                fontG9, blackBrush,
                0,2, linelen,1, leftMidAlign);
            PrintText(
                hb.nouhzk.ToString("納品日：yyyy年MM月dd日"),
                fontG9, blackBrush,
                0,2, linelen,1, centerMidAlign);
            PrintText(
                string.Format("取引先：{0} {1}",
                    tr.jcucod, MyApplication.SystemRec.syamei),
                fontG9, blackBrush,
                0,2, linelen,1, rightMidAlign);

            // 項目名
            double lineYpos = 4;
            for (int findex=0;findex<fields.FieldInfoes.Count;findex++)
            {
                PrintFields.FIELDINFO fi = fields.FieldInfoes[findex];
                if (fi.Visible)
                {
                    RectangleF textRect = fi.TextRect;
                    textRect.Y += (float)lineYpos;
                    // The first five headings (slip number up to JAN code) are left aligned and
                    // the rest right aligned, matching the values printed under them.
                    StringFormatEx strfmt = findex < 5 ?
                        leftMidAlign : rightMidAlign;
                    PrintText(
                        fi.Text, fontG9, blackBrush,
                        textRect, strfmt);
                }
            }
            // Detail lines start 2 units below the column headings.
            lineYpos += 2;

            // 明細行
            int linenum;
            for (linenum=0;linenum<maxDetailLines;linenum++)
            {
                int index = startPrintIndex + linenum;
                if (index >= syukeiRecList.Count)
                    break;
                hb = syukeiRecList[index];
                string valstr;

                // A page holds one store and department only. The first record from another one
                // ends the page and becomes the first record of the next page.
                if (hb.stncod != syukeiRecList[startPrintIndex].stncod ||
                    hb.buncod != syukeiRecList[startPrintIndex].buncod)
                {
                    // A department change within the same store keeps the page count running. Only
                    // a new store resets it to 0, so that store's first page prints as PAGE.1.
                    if (hb.stncod == syukeiRecList[startPrintIndex].stncod) // 部門が異なる
                        break;
                    pageNum = 0;
                    break;
                }

                // linnum 0 marks the first line of a slip. That line is preceded by a heading line
                // with the order date, slip kind and department, which takes 2 extra units.
                if (hb.linnum == 0)
                {
                    // When only the last line slot is left, the slip moves to the next page, so
                    // its heading is not printed without any lines under it.
                    if (linenum == maxDetailLines - 1)
                        break;
                    valstr = string.Format(
                        "( 発注日 {0}   伝票区分 {1:00}   部門 {2:0000} )",
                        hb.jchhzk.ToString("yyyy/MM/dd"), hb.dnpkbn, hb.buncod);
                    PrintText(
                        valstr, fontG9, blackBrush,
                        16,lineYpos, 36,1, evenMidAlign);
                    // The two rules fill the width on either side of the heading text box, which
                    // spans x 16 to 52.
                    PrintLine(0,lineYpos+0.5, 16,0, thinPen);
                    PrintLine(52,lineYpos+0.5, linelen-52,0, thinPen);
                    lineYpos += 2;
                }

                for (int findex=0;findex<fields.FieldInfoes.Count;findex++)
                {
                    // Summary records print only the two amount columns, 10 and 11.
                    if (hb.linnum == 99 &&
                        (findex != 10 && findex != 11))
                        continue;
                    
                    PrintFields.FIELDINFO fi = fields.FieldInfoes[findex];
                    if (fi.Visible)
                    {
                        RectangleF textRect = fi.TextRect;
                        textRect.Y += (float)lineYpos;
                        RectangleF hanRect = new RectangleF(
                            textRect.Location, textRect.Size);
                        // hanRect lies one unit above the value. Summary records print their label
                        // there, over the total.
                        hanRect.Y -= 1; // 小計行

                        switch (findex)
                        {
                        case 0:
                            // The slip number appears on the slip's first line only, as nine
                            // zero-padded digits.
                            if (hb.linnum != 0)
                                continue;
                            valstr = hb.denpno.ToString("000000000");
                            PrintText(
                                valstr, fontG9, blackBrush,
                                textRect, leftMidAlign);
                            break;
                        case 2:
                            // linnum is zero based, so the printed line number is one higher.
                            valstr = (hb.linnum+1).ToString();
                            PrintText(
                                valstr, fontG9, blackBrush,
                                textRect, leftMidAlign);
                            break;
                        case 3:
                            PrintText(
                                hb.shnnam, fontG9, blackBrush,
                                textRect, leftMidAlign);
                            break;
                        case 4:
                            PrintText(
                                hb.shncod, fontG9, blackBrush,
                                textRect, leftMidAlign);
                            break;
                        case 5:
                            valstr = hb.irisu.ToString("#,##0");
                            PrintText(
                                valstr, fontG9, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 6:
                            valstr = hb.jsuryo.ToString("##,##0.#");
                            PrintText(
                                valstr, fontG9, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 7:
                            valstr = hb.suryo.ToString("##,##0.#");
                            PrintText(
                                valstr, fontG9, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 8:
                            valstr = hb.tanka.ToString("##,##0.##");
                            PrintText(
                                valstr, fontG9, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 9:
                            valstr = hb.btanka.ToString("###,##0");
                            PrintText(
                                valstr, fontG9, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 10:
                            if (hb.linnum == 99)
                                PrintText(
                                    "原価合計",
                                    fontG9, blackBrush,
                                    hanRect, rightMidAlign);
                            valstr = hb.kingak.ToString("###,##0");
                            PrintText(
                                valstr, fontG9, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 11:
                            if (hb.linnum == 99)
                                PrintText(
                                    "売価合計",
                                    fontG9, blackBrush,
                                    hanRect, rightMidAlign);
                            valstr = hb.bango.ToString("###,##0");
                            PrintText(
                                valstr, fontG9, blackBrush,
                                textRect, rightMidAlign);
                            break;
                        case 12:
                            // The shortage column is filled only when an ordered quantity exists
                            // and exceeds the delivered one. A zero kpncod is shown as 4; for
                            // example, jsuryo 10, suryo 8 and kpncod 0 print "4".
                            if (hb.jsuryo <= 0)
                                break;
                            if (hb.jsuryo > hb.suryo)
                            {
                                if (hb.kpncod == 0)
                                    hb.kpncod = 4;
                                PrintText(
                                    hb.kpncod.ToString("#"), fontG9, blackBrush,
                                    textRect, rightMidAlign);
                            }
                            break;
                        }
                    }
                }
                lineYpos += 2;
            }
            // linenum is the number of records placed on this page. After an early break it still
            // points at the record that did not fit, so that record starts the next page.
            startPrintIndex += linenum;

            // まだ印刷していない明細がある場合は次のページを印刷する
            e.HasMorePages = startPrintIndex < syukeiRecList.Count;
        }

        // 印刷終了時の処理（ページ印刷後）　ＰＤＦ生成でのみ使用
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
