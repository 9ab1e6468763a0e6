/*
 * Creates invoice PDFs by printing a loaded report form to a file through the installed PDF
 * printer, either for one partner (Print) or for every partner that a saved-condition query
 * selects (PrintBatch). Both paths load the form, copy its print settings and total the sales
 * details with hanbaiMeisai.Syukei before calling printDocument.Print. The document's BeginPrint
 * and PrintPage handlers hand the drawing to reportFormDrawing. That object raises events for the
 * detail count and for sub-document, page and detail values, which these handlers answer from
 * hanbaiMeisai. subdocIndex is set only in the detail-count handler and read by the three value
 * handlers, so the count must be asked for first for each sub-document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;
using MapleReport;

namespace Fine
{
    class SeikyusyoPDFCreate
    {
        /// <summary>
        /// Form kind used as the index into the saved formName and formIgnore entries and passed to
        /// the form selection dialog.
        /// </summary>
        const int formKind = 6;
        byte tskkbn;
        PrintDocumentEx printDocument = new PrintDocumentEx();
        ReportForm reportForm = new ReportForm();
        ReportFormDrawing reportFormDrawing = new ReportFormDrawing();
        /// <summary>
        /// Partners chosen by PrintBatch's query; filled and read only there.
        /// </summary>
        List<TORISAKIREC> torisakiRecList = new List<TORISAKIREC>();
        HanbaiMeisai hanbaiMeisai = new HanbaiMeisai();
        TorisakiMst torisakiMst = new TorisakiMst();
        string title;
        int meisaiOrder;
        bool sitenNewPage, bunruiNewPage;
        bool[] printSel;
        bool printGenkin, printBumonTotal;
        /// <summary>
        /// Settings object tied to reportForm. Print and PrintBatch read the print options from it,
        /// and the handlers write values through it.
        /// </summary>
        ReportFormSetting reportFormSetting;
        /// <summary>
        /// serialNo counts sub-documents across every print of this instance; subdocIndex is the
        /// sub-document that the drawing is currently asking about.
        /// </summary>
        int startPieceIndex, serialNo, subdocIndex;

        /// <summary>
        /// The handlers are wired once here, and Print and PrintBatch reuse them on every call.
        /// </summary>
        public SeikyusyoPDFCreate(byte tskkbn)
        {
            this.tskkbn = tskkbn;
            title = "請求書";
            reportFormDrawing.SetForm(reportForm);
            reportFormSetting = new ReportFormSetting(reportForm);
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.PrintPage += new PrintDocumentEx.PrintPageEventHandlerEx(printDocument_PrintPage);
            reportFormDrawing.DetailCountNeeded += new ReportFormDrawing.DetailCountNeededEventHandler(reportFormDrawing_DetailCountNeeded);
            reportFormDrawing.SubdocValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_SubdocValuesNeeded);
            reportFormDrawing.PieceValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_PieceValuesNeeded);
            reportFormDrawing.DetailValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_DetailValuesNeeded);
        }

        // 請求書で印刷
        public void Print(string tskcod, DateTime bgnday, DateTime endday, string folderName)
        {
            // 取引先情報取得（伝票名取得のため）
            TORISAKIREC tskrec = new TORISAKIREC();
            // An unknown partner shows an error and stops before any form is loaded.
            if (!torisakiMst.GetRecord(tskrec, tskkbn, tskcod))
            {
                ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "は登録されていません");
                return;
            }

            // フォーム設定
            string formName = MyApplication.GetReportFormName(1, tskrec);
            // A form that fails to load shows the exception message and ends the call before
            // anything is totalled or printed.
            try { reportForm.LoadRegacyForm(MyApplication.GetFormFileFullName(formName, true)); }
            catch (Exception ex) { ApplicationMessage.ShowErrorMessage(ex.Message); return; }
            reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, true);

            // 印刷条件取得
            meisaiOrder = reportFormSetting.MeisaiOrder;
            sitenNewPage = reportFormSetting.SitenNewPage;
            bunruiNewPage = reportFormSetting.BunruiNewPage;
            printSel = reportFormSetting.PrintSel;
            printGenkin = reportFormSetting.PrintGenkin;
            printBumonTotal = reportFormSetting.PrintBumonTotal;

            // 明細集計
            if (!hanbaiMeisai.Syukei(title, bgnday, endday, tskkbn, tskcod, meisaiOrder, sitenNewPage, bunruiNewPage, printSel, printGenkin, printBumonTotal, true))
                return;

            // 請求明細がなければ終了
            if (hanbaiMeisai.SubdocRecList.Count == 0)
                return;

            // 印刷開始
            printDocument.DocumentName = formName;
            // Cancelling the PDF dialog ends the call with nothing written.
            CreatePDFDialog dlg = new CreatePDFDialog(printDocument, printDocument.DocumentName, PaperKind.A4, true, null);
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            // Copies the margins chosen in the dialog into the form, so the drawing lays out pages
            // within them.
            reportForm.Margins = printDocument.DefaultPageSettings.Margins;

            // 印刷先
            foreach (string printer in PrinterSettings.InstalledPrinters) if (printer == "Microsoft Print to PDF") printDocument.PrinterSettings.PrinterName = printer;
            printDocument.PrinterSettings.PrintToFile = true;

            // 保存先フォルダを生成
            Directory.CreateDirectory(folderName);

            // 請求書ファイル名チェック
            string denpyonam2 = string.Format("請求書[{0}-{1:yyMMdd}].pdf", tskcod, endday);
            // The file name is the partner code and the end day as yyMMdd. Before printing, a file
            // of the same name with a leading "※" is deleted from the folder.
            if (File.Exists(Path.Combine(folderName, "※" + denpyonam2)))
                File.Delete(Path.Combine(folderName, "※" + denpyonam2));

            // プリント
            printDocument.PrinterSettings.PrintFileName = Path.Combine(folderName, denpyonam2);
            // Raises the BeginPrint and PrintPage handlers below, which draw from the details just
            // totalled.
            printDocument.Print();
        }

        // 請求書で印刷（一括印刷用）
        public void PrintBatch(DateTime bgnday, DateTime endday, byte simkbn, string folderName)
        {
            // 帳票の選択
            PrintFormSelectDialog dlgform = new PrintFormSelectDialog(formKind);
            // The chosen form is read back from MyApplication.Conditions by its formKind index.
            if (dlgform.ShowDialog() != DialogResult.OK)
                return;

            // フォーム設定
            string formName = MyApplication.Conditions.formName[formKind];
            try { reportForm.LoadRegacyForm(MyApplication.GetFormFileFullName(formName, true)); }
            catch (Exception ex) { ApplicationMessage.ShowErrorMessage(ex.Message); return; }
            reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, true);

            // 印刷条件取得
            meisaiOrder = reportFormSetting.MeisaiOrder;
            sitenNewPage = reportFormSetting.SitenNewPage;
            bunruiNewPage = reportFormSetting.BunruiNewPage;
            printSel = reportFormSetting.PrintSel;
            printGenkin = reportFormSetting.PrintGenkin;
            printBumonTotal = reportFormSetting.PrintBumonTotal;

            // 印刷開始
            printDocument.DocumentName = formName;
            // The query below reads partner range, mail flag and form-ignore settings from
            // MyApplication.Conditions after these panes are saved.
            ConditionWnd cond = new ConditionWnd(ConditionWnd.Usage.Print);
            cond.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
            cond.AddPane(new ConditionPaneAnnai());
            cond.AddPane(new ConditionPaneCreatePDF());
            CreatePDFDialog dlg = new CreatePDFDialog(printDocument, printDocument.DocumentName, PaperKind.A4, false, cond);
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            cond.SaveConditions();
            reportForm.Margins = printDocument.DefaultPageSettings.Margins;

            // 印刷先
            foreach (string printer in PrinterSettings.InstalledPrinters) if (printer == "Microsoft Print to PDF") printDocument.PrinterSettings.PrinterName = printer;
            printDocument.PrinterSettings.PrintToFile = true;
            // StandardPrintController shows no print status dialog, so the loop does not pop one
            // up for each partner.
            printDocument.PrintController = new StandardPrintController();

            // 保存先フォルダを生成
            Directory.CreateDirectory(folderName);

            // 取引先情報取得
            torisakiRecList.Clear();
            Conditions cond2 = MyApplication.Conditions;
            // The code bounds are added only when set, with single quotes doubled. simkbn is
            // always applied, and order by tskcod fixes the processing order.
            string sql = string.Format("select * from torisaki where tskkbn = {0}", tskkbn);
            if (cond2.bgntsk[tskkbn] != string.Empty)
                sql += string.Format(" and tskcod >= '{0}'" , cond2.bgntsk[tskkbn].Replace("'", "''"));
            if (cond2.endtsk[tskkbn] != string.Empty)
                sql += string.Format(" and tskcod <= '{0}'", cond2.endtsk[tskkbn].Replace("'", "''"));
            sql += string.Format(" and simkbn = {0}", simkbn);
            // Keeps partners whose optstr holds the entry 81:1 either first or after a comma.
            if (cond2.onlySetMail)
                sql += " and (optstr like '81:1%' or optstr like '%,81:1%')";
            sql += " order by tskcod";
            torisakiMst.OpenSqlDataReader(sql);
            TORISAKIREC tskrec = new TORISAKIREC();
            // The same tskrec is refilled on each read, so each selected partner is cloned;
            // without the clone the list would hold one object repeated.
            while (torisakiMst.ReadSqlDataReader(tskrec))
                if (cond2.formIgnore[formKind]  // 伝票設定を無視
                    || MyApplication.GetReportFormName(1, tskrec) == MyApplication.Conditions.formName[formKind])   // 伝票の設定が一致していたら
                    torisakiRecList.Add((TORISAKIREC)tskrec.Clone());
            torisakiMst.CloseSqlDataReader();
            if (torisakiRecList.Count == 0)
                return;

            // プログレスダイアログ
            ProgressDialog progressDlg = null;
            // The progress dialog is used only when not previewing; previews are paced by the
            // confirmation prompt instead.
            if (!printDocument.Preview)
            {
                progressDlg = new ProgressDialog("請求書PDF作成", 0, torisakiRecList.Count);
                progressDlg.UpperMessage = "請求書PDFを作成中です...";
                progressDlg.CancelButtonEnabled = true;
                progressDlg.Start();
            }

            // 取引先毎
            for (int i = 0; i < torisakiRecList.Count; i++)
            {
                string tskcod = torisakiRecList[i].tskcod;

                //プログレスダイアログ
                if (progressDlg != null)
                {
                    progressDlg.LowerMessage = torisakiMst.GetShortName(tskkbn, tskcod);
                    progressDlg.Value++;
                    // Cancel is checked before each partner is totalled, so PDFs already written
                    // stay in the folder.
                    if (progressDlg.CancelButtonClicked)
                    {
                        progressDlg.Close();
                        return;
                    }
                }

                // 明細集計
                if (!hanbaiMeisai.Syukei(title, bgnday, endday, tskkbn, tskcod, meisaiOrder, sitenNewPage, bunruiNewPage, printSel, printGenkin, printBumonTotal, false))
                    return;

                // 請求明細がなければ次へ
                if (hanbaiMeisai.SubdocRecList.Count == 0)
                    continue;

                // 請求書ファイル名チェック
                string denpyonam2 = string.Format("請求書[{0}-{1:yyMMdd}].pdf", tskcod, endday);
                // Same file naming and "※" deletion as in Print, done per partner.
                if (File.Exists(Path.Combine(folderName, "※" + denpyonam2)))
                    File.Delete(Path.Combine(folderName, "※" + denpyonam2));

                // プリント
                printDocument.PrinterSettings.PrintFileName = Path.Combine(folderName, denpyonam2);
                // Reuses printDocument and the event handlers; hanbaiMeisai now holds this
                // partner's totals.
                printDocument.Print();

                // プレビューして次がキャンセルなら終了
                if (printDocument.Preview)
                    if (ApplicationMessage.ConfirmExecution("次をプレビューしますか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        break;
            }

            // プログレスダイアログ
            if (progressDlg != null)
                progressDlg.Close();
        }

        // 印刷開始
        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Tells the form whether this run is a preview.
            reportForm.Preview = e.PrintAction == PrintAction.PrintToPreview;
            // The whole print is cancelled when the drawing's BeginPrint returns false.
            e.Cancel = !reportFormDrawing.BeginPrint(startPieceIndex);
        }

        // ページ印刷
        private void printDocument_PrintPage(object sender, PrintPageEventArgsEx e)
        {
            // The drawing decides whether another page follows.
            e.HasMorePages = reportFormDrawing.PrintPage(e.Graphics, e.CurrentPage);
        }

        // 明細数取得
        private void reportFormDrawing_DetailCountNeeded(object sender, DetailCountNeededEventArgs e)
        {
            // Stores the index for the value handlers. An index past the last sub-document
            // cancels, which ends the sub-document sequence.
            subdocIndex = e.SubdocIndex;
            if (subdocIndex >= hanbaiMeisai.SubdocRecList.Count)
            {
                e.Cancel = true;
                return;
            }
            e.DetailCount = hanbaiMeisai.SubdocRecList[subdocIndex].MeisaiRecList.Count;
        }

        // サブドキュメント単位取得
        private void reportFormDrawing_SubdocValuesNeeded(object sender, ValuesNeededEventArgs e)
        {
            // Sub-document values: totals, system, partner, branch and class, summary and notice
            // text, with serialNo advanced once per sub-document.
            reportFormSetting.SetTotalPage(e, e.PieceIndex, e.DetailIndex); // 全ページ情報
            reportFormSetting.SetSystem(e); // システム情報

            // 自社情報、取引先情報
            reportFormSetting.SetTorisaki(e, tskkbn, hanbaiMeisai.tskcod);

            // 支店情報
            if (reportFormSetting.SitenNewPage)
                reportFormSetting.SetSiten(e, tskkbn, hanbaiMeisai.tskcod, hanbaiMeisai.SubdocRecList[subdocIndex].stncod);

            // 分類情報
            if (reportFormSetting.BunruiNewPage)
                e.SetValue2("分類コード", hanbaiMeisai.SubdocRecList[subdocIndex].buncod);

            // 得意先別集計取得
            reportFormSetting.SetTorisakiSum(e, hanbaiMeisai.SubdocRecList[subdocIndex].TorisakiSum);

            // 商品別・部門別・場所別集計
            if (reportFormSetting.PrintBumonTotal)
                reportFormSetting.SetSyohinBumonGoukei(e, hanbaiMeisai.BumonTotal);

            // 案内文
            reportFormSetting.SetAnnai(e, MyApplication.Conditions.annai);

            // 連番
            serialNo++;
        }

        // ページ単位取得
        private void reportFormDrawing_PieceValuesNeeded(object sender, ValuesNeededEventArgs e)
        {
            // Opening balance: page 0 uses the partner total's zenzan; later pages use the balance
            // of the detail just before the page's first detail, clamped to the last detail. A
            // page starting at detail 12 takes detail 11's zandak.
            List<HanbaiMeisai.MEISAIREC> meisaiRecList = hanbaiMeisai.SubdocRecList[subdocIndex].MeisaiRecList;

            // 前残高（2ページ目以降は直前の明細の残高）
            int zenzan = e.PieceIndex > 0 ? meisaiRecList[(e.DetailIndex < meisaiRecList.Count ? e.DetailIndex : meisaiRecList.Count) - 1].zandak :
                hanbaiMeisai.SubdocRecList[subdocIndex].TorisakiSum.zenzan;
            if (e.PieceIndex > 0 && e.DetailIndex >= meisaiRecList.Count)
                zenzan = meisaiRecList[meisaiRecList.Count - 1].zandak;

            // このページの集計
            int sokake = 0, somekom = 0, sokoms = 0, sasgak = 0, sachzzk2 = 0, sachzzk3 = 0;
            // One total per column of details, for at most four columns.
            int[] sasrituk = new int[4];
            // DetailPosition is used here as the number of detail slots on the page; the loop
            // stops early at the end of the list.
            for (int d = 0; d < e.DetailPosition; d++)
            {
                if (e.DetailIndex + d >= meisaiRecList.Count)
                    break;
                HANBAIREC hanbaiRec = meisaiRecList[e.DetailIndex + d].hanbaiRec;
                if (hanbaiRec.trdkbn == 2)
                {
                    if (hanbaiRec.meikbn < 10)
                        sokake += hanbaiRec.kingak;
                    if (hanbaiRec.meikbn == 21)
                    {
                        sokoms += hanbaiRec.kingak;
                        if (reportForm.VerticalDetailCount > 0)
                        {
                            // Bucket by column: with 20 rows per column, d = 25 falls in bucket 1.
                            // Items past the fourth column are not bucketed.
                            int i = d / reportForm.VerticalDetailCount;
                            if (i < 4)
                                sasrituk[i] += hanbaiRec.kingak;
                        }
                    }
                }
                if (hanbaiRec.trdkbn == 0
                    && hanbaiRec.meikbn == 23)
                    sachzzk2 += hanbaiRec.kingak;
                if (hanbaiRec.trdkbn == 4)
                    somekom += hanbaiRec.kingak;
                if (hanbaiRec.trdkbn == 3)
                {
                    if (hanbaiRec.meikbn == 20)
                        sasgak += hanbaiRec.kingak;
                    if (hanbaiRec.meikbn == 22)
                        sachzzk3 += hanbaiRec.kingak;
                }
            }
            // Precedence: sachzzk2 replaces sokoms, which replaces the meikbn < 10 sum, and
            // somekom is then added. Example: 1000, 800, 0 and 50 give 850.
            if (sokoms != 0)
                sokake = sokoms;
            if (sachzzk2 != 0)
                sokake = sachzzk2;
            sokake += somekom;
            // A non-zero trdkbn 3 / meikbn 22 total replaces the meikbn 20 total.
            if (sachzzk3 != 0)
                sasgak = sachzzk3;

            // Page and copy numbers are passed 1-based.
            reportFormSetting.SetCurPage(e, e.PieceIndex + 1, e.CopyIndex + 1, zenzan, sokake, sasgak, sasrituk, serialNo); // ページ情報
        }

        // 明細単位取得
        private void reportFormDrawing_DetailValuesNeeded(object sender, ValuesNeededEventArgs e)
        {
            List<HanbaiMeisai.MEISAIREC> meisaiRecList = hanbaiMeisai.SubdocRecList[subdocIndex].MeisaiRecList;

            HANBAIREC hanbaiRec = meisaiRecList[e.DetailIndex].hanbaiRec;

            reportFormSetting.SetCurLine(e, e.DetailIndex + 1, e.DetailPosition + 1); // 現在行情報

            // ページ先頭・末尾
            meisaiRecList[e.DetailIndex].pageTop = e.DetailPosition == 0;
            // The page flags are set before SetMeisai receives the record. A row is the page
            // bottom when it is the last slot of a column or is already marked as the list bottom.
            meisaiRecList[e.DetailIndex].pageBottom = e.DetailPosition == reportForm.VerticalDetailCount - 1 || meisaiRecList[e.DetailIndex].listBottom;

            // 伝票ヘッダ情報
            reportFormSetting.SetDenpyoHeader(e, hanbaiRec);

            // 支店情報
            if (!sitenNewPage && !bunruiNewPage)
                reportFormSetting.SetSiten(e, tskkbn, hanbaiRec.tskcod, hanbaiRec.stncod);

            // 発送先情報
            reportFormSetting.SetHassosaki(e, tskkbn, hanbaiRec.tskcod, hanbaiRec.hskcod);

            // 明細情報
            reportFormSetting.SetMeisai(e, meisaiRecList[e.DetailIndex]);
        }
    }
}
