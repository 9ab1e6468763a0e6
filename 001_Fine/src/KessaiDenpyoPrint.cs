/*
 * Prints KessaiDenpyo slips on a report form, either one slip supplied by the caller or a batch
 * read from the hanbai table. Print and PrintBatch load the form, set up the print document
 * (through a dialog where needed), fix startPieceIndex and then call printDocument.Print. From
 * there the drawing engine drives the job through BeginPrint and PrintPage and pulls its data back
 * through the ...Needed events. Those handlers read the shared batch flag, denpyo and
 * printDenpyoList, so all three must be set before Print is called.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using FenviVan;
using MapleReport;

namespace Fine
{
    class KessaiDenpyoPrint
    {
        /// <summary>
        /// Both print paths end by calling Print on this document, whose BeginPrint and PrintPage
        /// handlers are attached in the constructor.
        /// </summary>
        PrintDocumentEx printDocument = new PrintDocumentEx();
        ReportForm reportForm = new ReportForm();
        ReportFormSetting reportFormSetting;
        ReportFormDrawing reportFormDrawing = new ReportFormDrawing();

        TorisakiMst torisakiMst = new TorisakiMst();
        HanbaiDat hanbaiDat = new HanbaiDat();                  // 伝票印字用
        /// <summary>
        /// Filled by PrintBatch in inpnum order, and indexed by subdocument index in
        /// DetailCountNeeded.
        /// </summary>
        List<HANBAIREC> printDenpyoList = new List<HANBAIREC>(); // 一括印刷リスト

        /// <summary>
        /// In single mode this is the caller's slip; in batch mode it is reloaded for each
        /// subdocument, so value handlers always see the slip last loaded.
        /// </summary>
        KessaiDenpyo denpyo = new KessaiDenpyo();
        bool batch;                             // 一括印刷フラグ
        /// <summary>
        /// Reset to 0 on every print so that a start piece chosen for an earlier job does not carry
        /// over into BeginPrint.
        /// </summary>
        int startPieceIndex;                    // 開始ページ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KessaiDenpyoPrint()
        {
            // The drawing and setting objects both hold this one reportForm instance, so loading a
            // form later through LoadRegacyForm affects both.
            reportFormDrawing.SetForm(reportForm);                // 帳票フォーム描画クラスに帳票フォームをセット
            reportFormSetting = new ReportFormSetting(reportForm);

            // 印刷ドキュメントイベント
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.PrintPage += new PrintDocumentEx.PrintPageEventHandlerEx(printDocument_PrintPage);

            // 帳票フォーム描画イベント ※印刷のときしか発生しない
            reportFormDrawing.DetailCountNeeded +=
                new ReportFormDrawing.DetailCountNeededEventHandler(reportFormDrawing_DetailCountNeeded);
            // During printing the drawing engine asks for counts and values through these events
            // rather than receiving them up front.
            reportFormDrawing.SubdocValuesNeeded +=
                new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_SubdocValuesNeeded);
            reportFormDrawing.PieceValuesNeeded +=
                new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_PieceValuesNeeded);
            reportFormDrawing.DetailValuesNeeded +=
                new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_DetailValuesNeeded);
        }

        /// <summary>
        /// 決済伝票印字メソッド
        /// </summary>
        public void Print(KessaiDenpyo denpyo, string formName, bool setting)
        {
            // With batch false, DetailCountNeeded accepts only subdocument 0, so exactly one slip
            // is drawn.
            batch = false;
            this.denpyo = denpyo;

            // 帳票フォーム読込み
            try
            {
                // If loading fails, the error is shown and nothing prints, although batch and
                // denpyo have already been overwritten.
                reportForm.LoadRegacyForm(MyApplication.GetFormFileFullName(formName, true));
            }
            catch (Exception ex)
            {
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return;
            }

            // 印刷ドキュメント設定
            reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, true);// 帳票フォームの画像フォルダ
            printDocument.DocumentName = formName;
            startPieceIndex = 0;
            // The dialog appears when setting is true or saved settings cannot be restored;
            // otherwise printing starts directly with startPieceIndex left at 0.
            if (setting || !MyApplication.RestoreDocumentSettings(printDocument))
            {
                // 印刷ダイアログ
                PrintDialogEx printDialog
                    = new PrintDialogEx(printDocument, printDocument.DocumentName, PaperKind.A4, true, null);
                if (reportForm.AllowStartPiece)
                {
                    printDialog.AllowStartPiece = true;
                    printDialog.MaximumTopPiece = reportForm.VerticalPieceCount;
                    printDialog.MaximumLeftPiece = reportForm.HorizontalPieceCount;
                }
                // Cancelling returns before Print, so no print events fire.
                if (printDialog.ShowDialog() != DialogResult.OK)
                    return;

                if (reportForm.AllowStartPiece)
                    startPieceIndex = reportForm.GetStartPieceIndex(printDialog.StartPiece);
            }
            // Margins are copied after the dialog, so any changes made there take effect.
            reportForm.Margins = printDocument.DefaultPageSettings.Margins;

            // 印刷
            printDocument.Print();
        }

        /// <summary>
        /// 一括印刷メソッド
        /// </summary>
        public void PrintBatch(byte tskkbn, byte trdkbn, byte trdtyp)
        {
            batch = true;

            // The form name is chosen by tskkbn from the company settings.
            string formName = CompanySetting.kesfrm[tskkbn];

            // 帳票フォーム読込み
            try
            {
                reportForm.LoadRegacyForm(MyApplication.GetFormFileFullName(formName, true));
            }
            catch (Exception ex)
            {
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return;
            }

            reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, true);// 帳票フォームの画像フォルダ

            // 条件ウィンドウ
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
            conditionWnd.AddPane(new ConditionPaneInputNum(tskkbn, trdkbn));
            conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
            // The hden entry is indexed as trdkbn*2 + tskkbn, so trdkbn 1 with tskkbn 0 reads
            // entry 2; the same test later decides whether the hatkbn filter is added.
            if (CompanySetting.hden[(int)trdkbn * 2 + tskkbn].hkbinp == 1)
                conditionWnd.AddPane(new ConditionPaneHachuKubun());
            conditionWnd.AddPane(new ConditionPaneReprint());

            printDocument.DocumentName = formName;
            PrintDialogEx printDialog = new PrintDialogEx(printDocument, printDocument.DocumentName, PaperKind.A4, false, conditionWnd);
            if (reportForm.AllowStartPiece)
            {
                printDialog.AllowStartPiece = true;
                printDialog.MaximumTopPiece = reportForm.VerticalPieceCount;
                printDialog.MaximumLeftPiece = reportForm.HorizontalPieceCount;
            }
            // The query runs only after OK and is built from MyApplication.Conditions, read after
            // SaveConditions.
            if (printDialog.ShowDialog() != DialogResult.OK)
                return;

            // 条件保存
            conditionWnd.SaveConditions();

            // 送るデータの準備
            Conditions conditions = MyApplication.Conditions;

            // The date literal is the current culture's short date format of hizuke2[0], and only
            // rows with linnum 0 are selected.
            string sql = string.Format(
                "select * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {2}"
                + " and inphzk = '{3}' and linnum = 0",
                tskkbn, trdkbn, trdtyp, conditions.hizuke2[0].ToShortDateString());

            // 入力番号
            if (conditions.bgnino[(int)tskkbn, (int)trdkbn] != 0 || conditions.endino[(int)tskkbn, (int)trdkbn] != 0)
            {
                sql += string.Format(" and grpnum = {0}", UserSetting.WorkGroup);
                if (conditions.bgnino[(int)tskkbn, (int)trdkbn] != 0)
                    sql += string.Format(" and inpnum >= {0}", conditions.bgnino[(int)tskkbn, (int)trdkbn]);
                if (conditions.endino[(int)tskkbn, (int)trdkbn] != 0)
                    sql += string.Format(" and inpnum <= {0}", conditions.endino[(int)tskkbn, (int)trdkbn]);
            }
            // 集計先
            if (conditions.bgntsk[(int)tskkbn] != string.Empty)
                sql += string.Format(" and tskcod >= '{0}'", EscapeSqlString(conditions.bgntsk[(int)tskkbn]));
            if (conditions.endtsk[(int)tskkbn] != string.Empty)
                sql += string.Format(" and tskcod <= '{0}'", EscapeSqlString(conditions.endtsk[(int)tskkbn]));
            // 発注区分
            if (CompanySetting.hden[(int)trdkbn * 2 + tskkbn].hkbinp == 1 && conditions.hcukbn != 3)
                sql += string.Format(" and hatkbn = {0}", conditions.hcukbn);
            // 入力番号順
            sql += " order by inphzk, grpnum, inpnum";

            hanbaiDat.OpenSqlDataReader(sql);

            // 印刷リスト作成
            printDenpyoList.Clear();
            // One record buffer is reused for every read, so each row is cloned before it is
            // stored; otherwise all list entries would share the same object.
            HANBAIREC printDenpyoRec = new HANBAIREC();
            while (hanbaiDat.ReadSqlDataReader(printDenpyoRec))
                printDenpyoList.Add((HANBAIREC)printDenpyoRec.Clone());

            hanbaiDat.CloseSqlDataReader();

            // When no rows match, the method returns silently without printing or showing a
            // message.
            if (printDenpyoList.Count == 0)
                return;

            // 帳票フォーム設定
            startPieceIndex = 0;
            // The start piece comes from the dialog shown before the query ran.
            if (reportForm.AllowStartPiece)
                startPieceIndex = reportForm.GetStartPieceIndex(printDialog.StartPiece);
            reportForm.Margins = printDocument.DefaultPageSettings.Margins;

            // 印刷
            printDocument.Print();
        }

        /// <summary>
        /// SQL文字列リテラル用のエスケープ
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            // Doubling single quotes keeps the value inside its SQL literal, so ab'c becomes
            // ab''c; null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        #region イベントハンドラ

        /// <summary>
        /// 初めてページが描画される前に発生するイベント
        /// </summary>
        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Tells the form whether this run is a preview; if reportFormDrawing.BeginPrint then
            // returns false, the whole print job is cancelled.
            reportForm.Preview = e.PrintAction == PrintAction.PrintToPreview;

            // 帳票フォーム描画開始
            e.Cancel = !reportFormDrawing.BeginPrint(startPieceIndex);
        }

        /// <summary>
        /// PSPrintDocument.PrintPage発生時
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgsEx e)
        {
            // 帳票フォーム描画
            e.HasMorePages = reportFormDrawing.PrintPage(e.Graphics, e.CurrentPage);
        }

        /// <summary>
        /// 【印刷時イベント】
        /// 帳票子書きクラスのPrintPageメソッド内で発生
        /// </summary>
        private void reportFormDrawing_DetailCountNeeded(
            object sender, DetailCountNeededEventArgs e)
        {
            // In batch mode, setting Cancel at the first index past the list ends the job, so
            // three slips load at indexes 0 to 2 and index 3 stops. Each load is followed by
            // CalcTotal so that later value events see fresh totals.
            if (batch)
            {
                if (e.SubdocIndex >= printDenpyoList.Count)
                {
                    e.Cancel = true;
                }
                else
                {
                    denpyo.Load(printDenpyoList[e.SubdocIndex], false,
                        printDenpyoList[e.SubdocIndex].tskkbn, DateTime.Today, 0, DateTime.Today);
                    denpyo.CalcTotal();
                }
            }
            else if (e.SubdocIndex != 0)
            {
                e.Cancel = true;
                return;
            }

            // When IsMeisaiEmpty(-1) is true the count drops by one, so 5 detail rows are reported
            // as 4.
            int detailCount = denpyo.MeisaiCount;

            // 明細行が空の状態であれば、１行減らす
            if (denpyo.IsMeisaiEmpty(-1))
                detailCount--;

            e.DetailCount = detailCount;

        }

        /// <summary>
        /// 【印刷時イベント】
        /// 帳票子書きクラスのPrintPageメソッド内で
        /// キャレットまたは子書きのページの先頭で発生
        /// </summary>
        private void reportFormDrawing_SubdocValuesNeeded(object sender, ValuesNeededEventArgs e)
        {
            // Header values come from denpyo as it was last loaded by DetailCountNeeded, so in
            // batch mode they follow the current slip.
            reportFormSetting.SetTotalPage(e, e.PieceIndex, e.DetailIndex);

            reportFormSetting.SetSystem(e);

            reportFormSetting.SetTorisaki(e, denpyo.HeaderRec.tskkbn, denpyo.HeaderRec.tskcod);

            reportFormSetting.SetSiten(e, denpyo.HeaderRec.tskkbn, denpyo.HeaderRec.tskcod, denpyo.HeaderRec.stncod);

            reportFormSetting.SetKessaiDenpyo(e, denpyo);
        }

        /// <summary>
        /// 【印刷時イベント】
        /// 帳票子書きクラスのPrintPageメソッド内で発生
        /// </summary>
        private void reportFormDrawing_PieceValuesNeeded(object sender, ValuesNeededEventArgs e)
        {
            int total = 0;
            // Sums kingak over DetailPosition rows starting at DetailIndex, stopping at the end of
            // the list; with DetailIndex 10, DetailPosition 5 and 12 rows, only rows 10 and 11 are
            // added.
            for (int i = 0; i < e.DetailPosition && e.DetailIndex + i < denpyo.MeisaiRecList.Count; i++)
                total += denpyo.MeisaiRecList[e.DetailIndex + i].kingak;

            // Piece and copy indexes are zero-based in the event, so they are passed on as
            // one-based numbers.
            reportFormSetting.SetCurPage(e, e.PieceIndex + 1, e.CopyIndex + 1, 0, total, 0, null, 0);

        }

        /// <summary>
        /// Detail値を子書きクラスが必要とするとき
        /// </summary>
        private void reportFormDrawing_DetailValuesNeeded(object sender, ValuesNeededEventArgs e)
        {
            // Line number and position are passed as one-based values, while MeisaiRecList is
            // indexed directly by the zero-based DetailIndex.
            reportFormSetting.SetCurLine(e, e.DetailIndex + 1, e.DetailPosition + 1);
            reportFormSetting.SetMeisai(e, denpyo.MeisaiRecList[e.DetailIndex]);
        }

        #endregion
    }
}
