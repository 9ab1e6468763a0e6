/*
 * Prints a paginated listing of Hanbai rows for one tskkbn/trdkbn pair, with slip totals,
 * per-tskcod subtotals and a grand total. Print shows a condition pane and print dialog, saves the
 * chosen conditions and hands the report to printDocument. PreparePrint reads the date and tskcod
 * range from MyApplication.Conditions, queries matching rows in sorted order and flattens them
 * into hanbaiRecList, adding summary rows tagged with meikbn 97, 98 and 99. BeginPrint fixes the
 * grid and the detail rows per page, and PrintPage draws one fixed slice of that list per page.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
    /// <summary>
    /// Report subclass whose overrides supply data preparation, layout sizing and per-page drawing
    /// for the print run started from Print.
    /// </summary>
    class Prg001Report3 : Report
    {
        /// <summary>
        /// Rows in final print order, detail clones interleaved with summary rows; PrintPage
        /// indexes it by page and row, so its order is exactly the printed order.
        /// </summary>
        List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();  //[集計対象リスト]
        /// <summary>
        /// Master lookups used only in PrintPage to turn codes into printed names.
        /// </summary>
        KubunMst kubunMst = new KubunMst();
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        HanbaiDat hanbaiDat = new HanbaiDat();
        PrintDocumentEx printDocument = new PrintDocumentEx();
        /// <summary>
        /// Stored by Print and read by PreparePrint and PrintPage as indexes into the saved
        /// conditions and CompanySetting.
        /// </summary>
        byte tskkbn = 0;  //[取引先区分]
        byte trdkbn = 0;  //[取引区分]
        /// <summary>
        /// When false, slip total rows are not added to the list, but their amounts still roll into
        /// the subtotals.
        /// </summary>
        bool denpyoTotalPrint = false;  //[伝票合計印刷]
        /// <summary>
        /// Filled in PreparePrint and reused in the period line printed at the top of each page.
        /// </summary>
        DateTime bgnday;
        DateTime endday;

        //=====================================================================
        //【印刷開始】
        //=====================================================================
        public void Print(byte tskkbn, byte trdkbn, bool denpyoTotalPrint)
        {
            // Used as the dialog title, the progress dialog title and the printed page heading.
            documentName = string.Format("{0}別{1}明細", MyApplication.GetTorisakiKindName(tskkbn),
                MyApplication.GetTradeName(tskkbn, trdkbn));
            // Stored before the dialog because PreparePrint and PrintPage run later and read these
            // fields rather than parameters.
            this.tskkbn = tskkbn;
            this.trdkbn = trdkbn;
            this.denpyoTotalPrint = denpyoTotalPrint;

            {//[条件画面表示] {印刷範囲}
                ConditionWnd wnd = new ConditionWnd(ConditionWnd.Usage.Print);
                wnd.AddPane(new ConditionPaneKikan(tskkbn, trdkbn));
                wnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
                PrintDialogEx dlg = new PrintDialogEx(printDocument, documentName, System.Drawing.Printing.PaperKind.A4, true, wnd);
                // Returning here leaves the conditions unsaved and nothing is printed.
                if (dlg.ShowDialog() != DialogResult.OK) return;  //[印刷キャンセル]
                wnd.SaveConditions();  //[条件保存] {印刷条件}
                // The page setup chosen in the dialog becomes this report's page settings before
                // printing starts.
                PageSettings = printDocument.DefaultPageSettings;
            }

            printDocument.Print(this);
        }

        //=====================================================================
        //【印刷準備】
        //=====================================================================
        public override void PreparePrint(PrintEventArgs e)
        {
            Conditions cond = MyApplication.Conditions;
            // Both dates are looked up by the same tskkbn/trdkbn pair that selects the rows.
            bgnday = cond.bgnday[tskkbn, trdkbn];
            endday = cond.endday[tskkbn, trdkbn];

            {//[表示条件作成] {取引先コード範囲}
                // Only trdtyp 0 rows in the inclusive date range are read; the sort by tskcod and
                // then the slip keys is required, because the nested loops below detect groups by
                // comparing with the previous row only.
                string sqlWhere = string.Format("select * from Hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = 0 and hizuke >= '{2}' and hizuke <= '{3}'", 
                    tskkbn, trdkbn, bgnday.ToShortDateString(), endday.ToShortDateString());
                // An empty bound means no limit on that side; single quotes in the codes are
                // doubled before being placed in the SQL text.
                if (cond.bgntsk[tskkbn] != string.Empty) sqlWhere += string.Format(" and tskcod >= '{0}'", cond.bgntsk[tskkbn].Replace("'", "''"));
                if (cond.endtsk[tskkbn] != string.Empty) sqlWhere += string.Format(" and tskcod <= '{0}'", cond.endtsk[tskkbn].Replace("'", "''"));
                sqlWhere += " order by tskcod, hizuke, inphzk, grpnum, inpnum, linnum";

                // The progress maximum is the row count of the same query, and Value is advanced
                // once per row read below.
                ProgressDialog dlg = new ProgressDialog(documentName, 0, MdoTable.GetSelRecordCount(sqlWhere));
                dlg.UpperMessage = "印刷するデータを検索中です...";
                dlg.CancelButtonEnabled = true;
                dlg.Start();

                // Cleared so a second preparation does not append to an earlier result.
                hanbaiRecList.Clear();

                // Grand total row, tagged 99, summed from every subtotal.
                HANBAIREC recTorisakiTotal = new HANBAIREC();  //[取引先総合計]
                recTorisakiTotal.meikbn = 99;

                // recHanbai is a single reused buffer that each read overwrites; a false read
                // result ends every loop.
                hanbaiDat.OpenSqlDataReader(sqlWhere);
                HANBAIREC recHanbai = new HANBAIREC();
                bool bSuccess = hanbaiDat.ReadSqlDataReader(recHanbai);
                // Three nested loops share bSuccess and recHanbai: outer per tskcod, middle per
                // slip, inner per row. A row that breaks an inner loop stays in the buffer and
                // opens the next group without another read.
                while (bSuccess)
                {
                    // Subtotal row tagged 98; tskcod is copied so the break test below has a value
                    // to compare against.
                    HANBAIREC recTorisakiSubTotal = new HANBAIREC();  //[取引先小計]
                    recTorisakiSubTotal.meikbn = 98;
                    recTorisakiSubTotal.tskcod = recHanbai.tskcod;
                    while (bSuccess)
                    {
                        if (recHanbai.tskcod != recTorisakiSubTotal.tskcod) break;  //[取引先ブレーク]

                        // The slip total copies its header from the slip's first row, which gives
                        // the break test its slip keys and gives the cash test below its keskbn.
                        HANBAIREC recDenpyoTotal = new HANBAIREC();  //[伝票合計]
                        MyApplication.CopyHanbaiHeader(recDenpyoTotal, recHanbai);
                        recDenpyoTotal.meikbn = 97;
                        while (bSuccess)
                        {
                            // A slip is identified by inphzk, grpnum and inpnum together; a change
                            // in any of them closes the current slip.
                            if (recHanbai.inphzk != recDenpyoTotal.inphzk || recHanbai.grpnum != recDenpyoTotal.grpnum 
                                || recHanbai.inpnum != recDenpyoTotal.inpnum) break;  //[伝票ブレーク]

                            dlg.Value++;  //[経過状況表示] {検索}
                            // Cancelling closes the reader and the dialog and sets e.Cancel,
                            // leaving the partially built list in place.
                            if (dlg.CancelButtonClicked)
                            {
                                hanbaiDat.CloseSqlDataReader();
                                dlg.Close();
                                e.Cancel = true;
                                return;  //[印刷キャンセル]
                            }

                            // Rows with noukbn 2 are still stored and printed but add nothing to
                            // any total.
                            if (recHanbai.noukbn != 2)
                            {//[金額加算] {納品書は除く}
                                // gtanka collects kingak of rows with meikbn 1 or below and tnkmod
                                // 0; szegak collects kingak of meikbn 3 rows. Example: a meikbn 1
                                // row of 1000 and a meikbn 3 row of 100 give gtanka 1000, szegak
                                // 100 and kingak 1100.
                                if (recHanbai.meikbn <= 1 && recHanbai.tnkmod == 0) recDenpyoTotal.gtanka += recHanbai.kingak;
                                if (recHanbai.meikbn == 3) recDenpyoTotal.szegak += recHanbai.kingak;
                                // Only when tskkbn is 1, rows below meikbn 3 add suryo × gtanka to
                                // bango and suryo × szegak to extra, each rounded to 0 decimals by
                                // MyApplication.Round; for example suryo 3 × 12.5 adds the rounded
                                // value of 37.5.
                                if (tskkbn == 1 && recHanbai.meikbn < 3)  //[粗利算出] {得意先}
                                {
                                    recDenpyoTotal.bango += MyApplication.Round(recHanbai.suryo * recHanbai.gtanka, 0);
                                    recDenpyoTotal.extra += MyApplication.Round(recHanbai.suryo * recHanbai.szegak, 0);
                                }
                                recDenpyoTotal.kingak += recHanbai.kingak;
                            }

                            // Cloned because the next read overwrites recHanbai.
                            hanbaiRecList.Add((HANBAIREC)recHanbai.Clone());  //[データ保管]
                            bSuccess = hanbaiDat.ReadSqlDataReader(recHanbai);
                        }
                        // A slip with no meikbn 3 amount ends with gtanka 0; in the example above
                        // without the 100 row, gtanka 1000 becomes 0, and that 0 is what rolls up.
                        if (recDenpyoTotal.szegak == 0) recDenpyoTotal.gtanka = 0;
                        // The slip total is added after its detail rows, so it prints directly
                        // beneath them.
                        if (denpyoTotalPrint) hanbaiRecList.Add(recDenpyoTotal);  //[合計印刷可能時，伝票合計保管]

                        // Slip figures roll into the subtotal only after the slip's last row has
                        // been read.
                        recTorisakiSubTotal.suryo += recDenpyoTotal.suryo;  //[合計加算]
                        recTorisakiSubTotal.kingak += recDenpyoTotal.kingak;
                        recTorisakiSubTotal.gtanka += recDenpyoTotal.gtanka;
                        recTorisakiSubTotal.szegak += recDenpyoTotal.szegak;
                        recTorisakiSubTotal.bango += recDenpyoTotal.bango;
                        recTorisakiSubTotal.extra += recDenpyoTotal.extra;
                        // For slips with keskbn 1 the subtotal's irisu and barasu fields
                        // accumulate kingak and szegak; the grand total then sums them the same
                        // way.
                        if (recDenpyoTotal.keskbn == 1)  //[合計加算] {現金のみ}
                        {
                            recTorisakiSubTotal.irisu += recDenpyoTotal.kingak;
                            recTorisakiSubTotal.barasu += recDenpyoTotal.szegak;
                        }
                    }
                    // A subtotal is added for each tskcod group whatever denpyoTotalPrint is set
                    // to.
                    hanbaiRecList.Add(recTorisakiSubTotal);  //[取引先小計保管]

                    recTorisakiTotal.suryo += recTorisakiSubTotal.suryo;  //[合計加算]
                    recTorisakiTotal.kingak += recTorisakiSubTotal.kingak;
                    recTorisakiTotal.gtanka += recTorisakiSubTotal.gtanka;
                    recTorisakiTotal.szegak += recTorisakiSubTotal.szegak;
                    recTorisakiTotal.bango += recTorisakiSubTotal.bango;
                    recTorisakiTotal.extra += recTorisakiSubTotal.extra;
                    recTorisakiTotal.irisu += recTorisakiSubTotal.irisu;
                    recTorisakiTotal.barasu += recTorisakiSubTotal.barasu;
                }
                hanbaiDat.CloseSqlDataReader();
                // The grand total is added only when at least one row was read.
                if (hanbaiRecList.Count > 0) hanbaiRecList.Add(recTorisakiTotal);  //[取引先総合計保管]

                dlg.Close();
                // An empty result cancels the print job.
                e.Cancel = hanbaiRecList.Count == 0;  //[印刷キャンセル]
            }
        }

        //=====================================================================
        //【印刷開始処理】
        //=====================================================================
        public override void BeginPrint(PrintEventArgs e)
        {
            // After this, printUnitSize holds the page size in grid units; PrintPage places text
            // by these row and column units.
            SetPrintUnitSize(0.075, 0.16666666666666666);  //[印刷単位サイズ変更]
            // Four rows are reserved for the title (rows 0 and 1), the period line (row 2) and the
            // field header (row 3); for example a height of 60 leaves 56 detail rows.
            maxDetailLines = printUnitSize.Height - 4;  //[１ページに印刷できる明細行数]
        }

        //=====================================================================
        //【印刷】
        //=====================================================================
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);  //[出力先設定]
            // Index into the CompanySetting arrays; for example trdkbn 1 and tskkbn 0 give 2.
            int ctn = trdkbn * 2 + tskkbn;  //[会社貸仕切番号]
            // The two kubun ids come from different source ids depending on whether tskkbn is 0,
            // and are used both for the column headings and the name lookups in cases 7 and 8.
            byte dkbTokui = MyApplication.GetRealKubunId(tskkbn == 0 ? (byte)6 : (byte)8);
            byte dkbShiire = MyApplication.GetRealKubunId(tskkbn == 0 ? (byte)7 : (byte)9);

            // The AddField order defines the column index used by the switch below (0 code through
            // 15 摘要); the final argument sets visibility, so hidden columns keep their index.
            PrintFields fields = new PrintFields();
            fields.AddField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "コード", CompanySetting.nip[ctn].tcdprt == 1);
            fields.AddField("H", 0, 0, 25, 1, 0.3, 0.0, 0.3, 0.0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            fields.AddField("H", 0, 0, 15, 1, 0.3, 0.0, 0.3, 0.0, "入力番号", false);
            fields.AddField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, MyApplication.GetTradeName(tskkbn, trdkbn) + "日", true);
            fields.AddField("H", 0, 0, 10, 1, 0.3, 0.0, 0.3, 0.0, "伝票番号", true);
            fields.AddField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "支店名", CompanySetting.hden[ctn].stninp == 1);
            fields.AddField("H", 0, 0, 5, 1, 0.3, 0.0, 0.3, 0.0, "決済", CompanySetting.hden[ctn].kkbinp == 1);
            fields.AddField("H", 0, 0, 11, 1, 0.3, 0.0, 0.3, 0.0, MyApplication.GetKubunIdName(dkbTokui), 
                CompanySetting.hden[ctn].dkbinp[0] == 1 && CompanySetting.nip[ctn].dkbprt[0] == 1);
            fields.AddField("H", 0, 0, 11, 1, 0.3, 0.0, 0.3, 0.0, MyApplication.GetKubunIdName(dkbShiire), 
                CompanySetting.hden[ctn].dkbinp[1] == 1 && CompanySetting.nip[ctn].dkbprt[1] == 1);
            fields.AddField("H", 0, 0, 33, 1, 0.3, 0.0, 0.3, 0.0, "商品名", true);
            fields.AddField("H", 0, 0, 17, 1, 0.3, 0.0, 0.3, 0.0, "規格", CompanySetting.hden[ctn].kkkinp == 1);
            fields.AddField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "入数", CompanySetting.hden[ctn].irsinp == 1);
            fields.AddField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "数量", true);
            fields.AddField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "単価", true);
            fields.AddField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "金額", true);
            fields.AddField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "摘要", CompanySetting.hden[ctn].tekinp == 1);
            // The computed layout gives each field its rectangles, and TotalWidth is used as the
            // width of every full-row element.
            fields.RecalcLayout();
            float printAreaWidth = fields.TotalWidth;

            // ドキュメントタイトル印刷
            PrintText(documentName, fontMG20, blackBrush, 0, 0, printAreaWidth, 2, centerTopAlign);
            string teckey = string.Format("{0}期間：{1}～{2}", MyApplication.GetTradeName(tskkbn, trdkbn), 
                MyApplication.GetDateString(bgnday, null), MyApplication.GetDateString(endday, null));
            PrintText(teckey, fontMG10, blackBrush, 0.5, 2, printAreaWidth, 1, leftMidAlign);
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, printAreaWidth - 1, 1, rightMidAlign);

            // フィールド名印刷
            foreach (PrintFields.FIELDINFO fi in fields.FieldInfoes)
            {
                // Field names print on row 3 by shifting each TextRect down by 3 units.
                if (fi.Visible)
                {
                    RectangleF fieldRect = fi.TextRect;
                    fieldRect.Y += 3;
                    PrintText(fi.Text, fontMG10, blackBrush, fieldRect, evenMidAlign);
                }
            }

            // 明細部印刷
            double displayRow = 4;
            // recordNo continues across pages: with 56 rows per page, page 2 row 0 is list index
            // 56.
            for (int currentRow = 0; currentRow < maxDetailLines; currentRow++)
            {
                int recordNo = maxDetailLines * (e.CurrentPage - 1) + currentRow;
                if (recordNo >= hanbaiRecList.Count) break;

                HANBAIREC recHanbai = hanbaiRecList[recordNo];
                // Summary rows (97 and above) get a hatched background across the full width.
                if (recHanbai.meikbn >= 97) PrintFillRect(0, displayRow, printAreaWidth, 1, MyApplication.PrintHatchingBrush);  //ハッチング印刷

                // A row starts a new slip block at the list start, when its slip keys differ from
                // the previous row, or when it is a 98 or 99 row whose meikbn differs from the
                // previous row's; a 97 row shares its slip's keys, so it is not a break.
                bool bDenpyoBreak = recordNo == 0 || recHanbai.inphzk != hanbaiRecList[recordNo - 1].inphzk 
                    || recHanbai.grpnum != hanbaiRecList[recordNo - 1].grpnum || recHanbai.inpnum != hanbaiRecList[recordNo - 1].inpnum 
                    || recHanbai.meikbn >= 98 && recHanbai.meikbn != hanbaiRecList[recordNo-1].meikbn;
                // The comparison is with the previous list row even across a page boundary, so a
                // page that begins mid-slip prints no code, name or slip columns on its first row.
                bool bTorisakiBreak = bDenpyoBreak && (recordNo == 0 || recHanbai.tskcod != hanbaiRecList[recordNo - 1].tskcod);
                for (int i = 0; i < fields.FieldInfoes.Count; i++) //[値印刷] {各フィールドループ}
                {
                    // Columns 0 to 8 print only on the first row of a slip block; columns 9 and
                    // beyond print on every row.
                    if (bDenpyoBreak || i >= 9)  //[各伝票の先頭行] または [常時]
                    {
                        // Summary rows print only the name column (9) and the amount column (14).
                        if (recHanbai.meikbn < 97 || i == 9 || i == 14)  //[集計行は商品名と金額のみ出力]
                        {
                            PrintFields.FIELDINFO fi = (PrintFields.FIELDINFO)fields.FieldInfoes[i];
                            // continue moves to the next field, so hidden columns draw nothing.
                            if (!fi.Visible) continue;

                            RectangleF valueRect = fi.TextRect;
                            valueRect.Y += (float)displayRow;
                            switch (i)
                            {
                                case 0:  //[取引先コード]
                                    // Code and name print only when the tskcod changes at a slip
                                    // break.
                                    if (!bTorisakiBreak) continue;
                                    PrintText(recHanbai.tskcod, fontM10, blackBrush, valueRect, leftMidAlign);
                                    break;
                                case 1:  //[取引先名]
                                    if (!bTorisakiBreak) continue;
                                    PrintText(torisakiMst.GetShortName(tskkbn, recHanbai.tskcod), fontM10, blackBrush, valueRect, leftMidAlign);
                                    break;
                                case 2:  //[入力番号] {YYMMDD-G-N}
                                    // Example: grpnum 3 and inpnum 12 print as the yyMMdd date of
                                    // inphzk followed by -03-0012.
                                    string slipno = string.Format("{0}-{1:00}-{2:0000}", MyApplication.GetDateString(recHanbai.inphzk, "yyMMdd"), 
                                        recHanbai.grpnum, recHanbai.inpnum);
                                    PrintText(slipno, fontM10, blackBrush, valueRect, evenMidAlign);
                                    break;
                                case 3:  //[取引日]
                                    string tradeday = MyApplication.GetDateString(recHanbai.hizuke, "yy/MM/dd");
                                    PrintText(tradeday, fontM10, blackBrush, valueRect, evenMidAlign);
                                    break;
                                case 4:  //[伝票番号]
                                    PrintText(recHanbai.denpno.ToString(), fontM10, blackBrush, valueRect, rightMidAlign);
                                    break;
                                case 5:  //[支店名]
                                    PrintText(sitenMst.GetShortName(tskkbn, recHanbai.tskcod, recHanbai.stncod), fontM10, blackBrush, valueRect, leftMidAlign);
                                    break;
                                case 6:  //[決済]
                                    // keskbn 0 prints 掛け; any other value prints 現金.
                                    PrintText(recHanbai.keskbn == 0 ? "掛け" : "現金", fontM10, blackBrush, valueRect, evenMidAlign);
                                    break;
                                case 7:  //[得意先区分名]
                                    PrintText(kubunMst.GetName(dkbTokui, recHanbai.kbncod1), fontM10, blackBrush, valueRect, leftMidAlign);
                                    break;
                                case 8:  //[仕入先区分名]
                                    PrintText(kubunMst.GetName(dkbShiire, recHanbai.kbncod2), fontM10, blackBrush, valueRect, leftMidAlign);
                                    break;
                                case 9:  //[商品名]
                                    if (recHanbai.meikbn < 97)
                                    {
                                        // meikbn 3 and 4 rows overwrite shnnam in the stored list
                                        // item itself before printing.
                                        if (recHanbai.meikbn == 3) recHanbai.shnnam = "(消費税)";
                                        if (recHanbai.meikbn == 4) recHanbai.shnnam = "(軽油税)";
                                        PrintText(recHanbai.shnnam, fontM10, blackBrush, valueRect, leftMidAlign);
                                    }
                                    else
                                    {
                                        PrintText("※※", fontM10, blackBrush, valueRect, evenMidAlign);
                                        // Inflate with -4 narrows the rectangle by 4 units on both
                                        // left and right before the total label is centred.
                                        valueRect.Inflate(new Size(-4, 0));  //※を最後にもつ文字列が"計"とあわない → ※分を狭めて調整
                                        string[] totalName = { "伝票計", MyApplication.GetTorisakiKindName(tskkbn) + "計", "期間計" };
                                        // meikbn 97, 98 and 99 select indexes 0, 1 and 2 of
                                        // totalName.
                                        PrintText(totalName[recHanbai.meikbn - 97], fontM10, blackBrush, valueRect, evenMidAlign);
                                    }
                                    break;
                                case 10:  //[規格]
                                    PrintText(recHanbai.kikaku, fontM10, blackBrush, valueRect, leftMidAlign);
                                    break;
                                case 11:  //[入数]
                                    PrintText(MyApplication.IrisuString(recHanbai.irisu), fontM10, blackBrush, valueRect, rightMidAlign);
                                    break;
                                case 12:  //[数量]
                                    RectangleF rectNum;
                                    // The quantity column is split: the rightmost 4 units hold
                                    // tninam and the rest holds the right-aligned quantity.
                                    rectNum = new RectangleF(valueRect.Location, new SizeF(valueRect.Width - 4, valueRect.Height));
                                    PrintText(MyApplication.SuryoString(recHanbai.suryo), fontM10, blackBrush, rectNum, rightMidAlign);
                                    rectNum = new RectangleF(new PointF(valueRect.Location.X + valueRect.Width - 4, valueRect.Location.Y),
                                        new SizeF(4, valueRect.Height));
                                    PrintText(recHanbai.tninam, fontM10, blackBrush, rectNum, leftMidAlign);
                                    break;
                                case 13:  //[単価]
                                    if (recHanbai.noukbn == 2) continue;  //[納品書の場合は出力しない]
                                    PrintText(MyApplication.TankaString(recHanbai.tanka), fontM10, blackBrush, valueRect, rightMidAlign);
                                    break;
                                case 14:  //[金額]
                                    if (recHanbai.noukbn == 2) continue;  //[納品書の場合は出力しない]
                                    // With this format an amount of 0 prints as an empty string.
                                    PrintText(recHanbai.kingak.ToString("#,###,###"), fontM10, blackBrush, valueRect, rightMidAlign);
                                    break;
                                case 15:  //[摘要]
                                    PrintText(recHanbai.tekiyo, fontM10, blackBrush, valueRect, leftMidAlign);
                                    break;
                            }
                        }
                    }
                }
                // Advances only for rows actually drawn, so after the loop it equals 4 plus the
                // number of rows on this page.
                displayRow++;
            }

            // 罫線印刷
            PrintRect(0, 3, printAreaWidth, displayRow - 3, boldPen);
            PrintLine(0, 4, printAreaWidth, 0, boldPen);
            for (int i = 5; i < displayRow; i++)
            {
                PrintLine(0, i, printAreaWidth, 0, thinPen);
            }
            // Column separators start at index 1 because field 0 begins at the frame's left edge.
            for (int i = 1; i < fields.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO fi = (PrintFields.FIELDINFO)fields.FieldInfoes[i];
                PrintLine(fi.FrameRect.X, 3, 0, displayRow - 3, thinPen);
            }

            // Example: 120 list rows at 56 per page gives more pages after pages 1 and 2 and stops
            // after page 3.
            e.HasMorePages = (maxDetailLines * e.CurrentPage < hanbaiRecList.Count);
        }

        //=====================================================================
        //【印刷終了処理】
        //=====================================================================
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
