/*
 * Writes sales slips to PDF files, either one slip given by the caller or a batch picked through
 * condition panes, and marks each written slip as printed. Both entry points load a report form,
 * load a slip into the shared denpyo, compute its totals, point the print document at a file and
 * call Print. The print document then raises BeginPrint and PrintPage, which drive
 * reportFormDrawing, and that raises the DetailCount and Values events answered below from denpyo.
 * Because those handlers read denpyo while Print runs, each slip must be loaded and totalled
 * before its own Print call, so slips are printed one at a time.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using FenviVan;
using MapleReport;

namespace Fine
{
    class HasseiDenpyoPDFCreate {

        private ReportFormSetting reportFormSetting;
        private PrintDocumentEx printDocument = new PrintDocumentEx();
        private ReportForm reportForm = new ReportForm();
        private ReportFormDrawing reportFormDrawing = new ReportFormDrawing();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();
        /// <summary>
        /// Clones of the rows a batch query selected; the batch prints from this list and later
        /// sets prtflg on the same objects.
        /// </summary>
        private List<HANBAIREC> printDenpyoList = new List<HANBAIREC>();
        /// <summary>
        /// The slip being printed; every drawing handler reads it, so it must hold the current slip
        /// whenever Print is called.
        /// </summary>
        private HasseiDenpyo denpyo = new HasseiDenpyo();

        /// <summary>
        /// SetForm is called before the ReportFormSetting is built on the same form, and the
        /// handlers are attached once here, so they feed the drawing on every later Print call.
        /// </summary>
        public HasseiDenpyoPDFCreate()
		{
            this.reportFormDrawing.SetForm(this.reportForm);
            this.reportFormSetting = new ReportFormSetting(this.reportForm);
            this.printDocument.BeginPrint += new PrintEventHandler(this.printDocument_BeginPrint);
            this.printDocument.PrintPage += new PrintDocumentEx.PrintPageEventHandlerEx(printDocument_PrintPage);
            this.reportFormDrawing.DetailCountNeeded += new ReportFormDrawing.DetailCountNeededEventHandler(this.reportFormDrawing_DetailCountNeeded);
            this.reportFormDrawing.SubdocValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(this.reportFormDrawing_SubdocValuesNeeded);
            this.reportFormDrawing.PieceValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(this.reportFormDrawing_PieceValuesNeeded);
            this.reportFormDrawing.DetailValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(this.reportFormDrawing_DetailValuesNeeded);
		}

        /// <summary>
        /// Returns after an error message when the trading partner is not registered or the form
        /// file fails to load, and returns without printing if the dialog is cancelled. When
        /// setting is true the dialog always appears; otherwise it appears only when saved settings
        /// for this form cannot be restored.
        /// </summary>
        public void Print(HANBAIREC hanbaiRec, string folderName, bool setting)
        {
            TORISAKIREC torisakiRec = new TORISAKIREC();
            if (!torisakiMst.GetRecord(torisakiRec, hanbaiRec.tskkbn, hanbaiRec.tskcod)) {
                ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(hanbaiRec.tskkbn) + "は登録されていません");
                return;
            }
            // A single slip takes its form from the partner record, while the batch uses the form
            // chosen in its dialog.
            string formName = MyApplication.GetReportFormName(0, torisakiRec);
            try {
                this.reportForm.LoadRegacyForm(MyApplication.GetFormFileFullName(formName, true));
            }
            catch (Exception ex) {
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return;
            }
            this.reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, true);
            this.denpyo.Load(hanbaiRec, false, hanbaiRec.tskkbn, hanbaiRec.trdkbn, hanbaiRec.trdtyp, DateTime.Today, 0, DateTime.Today);
            // A partner value of 0, 3 or 4 becomes 1 when trdkbn is 0 or the header's keskbn is 1;
            // other values pass through. For example, 3 with trdkbn 0 gives 1, and 2 always stays
            // 2.
            byte szecal = (torisakiRec.szecal == 0 || torisakiRec.szecal == 3 || torisakiRec.szecal == 4) && (hanbaiRec.trdkbn == 0 || this.denpyo.HeaderRec.keskbn == 1) ? (byte)1 : torisakiRec.szecal;
            // The company value 0 becomes 1 for trdkbn 0 or 1 or a header keskbn of 1; with trdkbn
            // 2 and keskbn 0 it stays 0.
            byte kzecal = CompanySetting.kzecal == 0 && (hanbaiRec.trdkbn == 0 || hanbaiRec.trdkbn == 1 || this.denpyo.HeaderRec.keskbn == 1) ? (byte)1 : CompanySetting.kzecal;
            this.denpyo.CalcTotal(szecal, kzecal, torisakiRec.szehas, true, true);
            this.printDocument.DocumentName = formName;
            if (setting || !MyApplication.RestoreDocumentSettings(this.printDocument)) {
                CreatePDFDialog dialog = new CreatePDFDialog(this.printDocument, this.printDocument.DocumentName, PaperKind.A4, true, null);
                if (dialog.ShowDialog() != DialogResult.OK) {
                    return;
                }
            }
            // Margins are copied after the dialog so the form is laid out with the margins chosen
            // there.
            this.reportForm.Margins = this.printDocument.DefaultPageSettings.Margins;
            // Output always goes into a file, through the "Microsoft Print to PDF" printer where it
            // is installed, else through the printer the dialog selected (the host's PDF printer).
            foreach (string printer in PrinterSettings.InstalledPrinters) if (printer == "Microsoft Print to PDF") this.printDocument.PrinterSettings.PrinterName = printer;
            this.printDocument.PrinterSettings.PrintToFile = true;
            Directory.CreateDirectory(folderName);
            string denpyoName = MyApplication.GetDenpyoName(hanbaiRec.tskkbn, hanbaiRec.trdkbn);
            // The date is written as yyMMdd, grpnum keeps its last two digits padded to three and
            // inpnum is padded to four; grpnum 123 and inpnum 45 give "023" and "0045" after the
            // date.
            string fileName = string.Format("{0}[{1}-{2:yyMMdd}{3:000}{4:0000}].pdf", new object[] { denpyoName, hanbaiRec.tskcod, hanbaiRec.inphzk, hanbaiRec.grpnum % 100, hanbaiRec.inpnum });
            // A file with the same name prefixed by ※ is removed before the new PDF is written.
            if (File.Exists(Path.Combine(folderName, "※" + fileName))) {
                File.Delete(Path.Combine(folderName, "※" + fileName));
            }
            this.printDocument.PrinterSettings.PrintFileName = Path.Combine(folderName, fileName);
            this.printDocument.Print();
            // Nothing is marked in preview. Otherwise the record for the loaded header is read
            // back into hanbaiRec and, only if found, saved with prtflg 1.
            if (!this.printDocument.Preview && this.hanbaiDat.GetRecord(hanbaiRec, this.denpyo.HeaderRec)) {
                hanbaiRec.prtflg = 1;
                this.hanbaiDat.UpdateRecord(hanbaiRec);
            }
        }

        /// <summary>
        /// Lets the user pick a form and conditions, collects the matching rows, writes one PDF per
        /// row into folderName, and marks all of them printed unless previewing or cancelled.
        /// </summary>
        public void PrintBatch(byte tskkbn, byte trdkbn, string folderName)
        {
            // One slot per tskkbn and trdkbn pair; tskkbn 1 with trdkbn 2 gives slot 5, used for
            // the form dialog and the per-slot Conditions arrays.
            int index = trdkbn * 2 + tskkbn;
            PrintFormSelectDialog dialog1 = new PrintFormSelectDialog(index);
            if (dialog1.ShowDialog() != DialogResult.OK) {
                return;
            }
            // Read after the form dialog returns OK, so it holds the form chosen there.
            string formName = MyApplication.Conditions.formName[index];
            try {
                this.reportForm.LoadRegacyForm(MyApplication.GetFormFileFullName(formName, true));
            }
            catch (Exception ex) {
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return;
            }
            this.reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, true);
            ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Print);
            condWnd.AddPane(new ConditionPaneInputNum(tskkbn, trdkbn));
            condWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
            condWnd.AddPane(new ConditionPaneReprint());
            condWnd.AddPane(new ConditionPaneCreatePDF());
            this.printDocument.DocumentName = formName;
            CreatePDFDialog dialog2 = new CreatePDFDialog(this.printDocument, this.printDocument.DocumentName, PaperKind.A4, false, condWnd);
            if (dialog2.ShowDialog() != DialogResult.OK) {
                return;
            }
            // Conditions are saved before the query below reads them from
            // MyApplication.Conditions.
            condWnd.SaveConditions();
            this.reportForm.Margins = this.printDocument.DefaultPageSettings.Margins;
            foreach (string printer in PrinterSettings.InstalledPrinters) if (printer == "Microsoft Print to PDF") this.printDocument.PrinterSettings.PrinterName = printer;
            this.printDocument.PrinterSettings.PrintToFile = true;
            // With a StandardPrintController the document prints without a status dialog of its
            // own; the progress dialog below reports progress instead.
            this.printDocument.PrintController = new StandardPrintController();

            Directory.CreateDirectory(folderName);
            Conditions conditions = MyApplication.Conditions;
            // Only rows with trdtyp 0 and linnum 0 on the date in hizuke2[0] are taken.
            string selectString = string.Format("select * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = 0 and inphzk = '{2}' and linnum = 0", tskkbn, trdkbn, conditions.hizuke2[0].ToShortDateString());
            // The number range is applied only when at least one bound is non-zero, and then also
            // narrows to the user's work group; a zero bound leaves that side open.
            if (conditions.bgnino[tskkbn, trdkbn] != 0 || conditions.endino[tskkbn, trdkbn] != 0) {
                selectString += string.Format(" and grpnum = {0}", UserSetting.WorkGroup);
                if (conditions.bgnino[tskkbn, trdkbn] != 0) {
                    selectString += string.Format(" and inpnum >= {0}", conditions.bgnino[tskkbn, trdkbn]);
                }
                if (conditions.endino[tskkbn, trdkbn] != 0) {
                    selectString += string.Format(" and inpnum <= {0}", conditions.endino[tskkbn, trdkbn]);
                }
            }
            // Partner code bounds have single quotes doubled so they stay inside the quoted
            // literal; an empty bound adds no filter.
            if (conditions.bgntsk[tskkbn] != string.Empty) {
                selectString += string.Format(" and tskcod >= '{0}'", conditions.bgntsk[tskkbn].Replace("'", "''"));
            }
            if (conditions.endtsk[tskkbn] != string.Empty) {
                selectString += string.Format(" and tskcod <= '{0}'", conditions.endtsk[tskkbn].Replace("'", "''"));
            }
            // Unless reprinting is requested, rows already marked printed are left out.
            if (!conditions.nreprint) {
                selectString += " and prtflg = 0";
            }
            selectString += " order by inphzk, grpnum, inpnum";
            this.hanbaiDat.OpenSqlDataReader(selectString);
            this.printDenpyoList.Clear();
            HANBAIREC hanbaiRec = new HANBAIREC();
            // Every row is read into the same hanbaiRec object, so a clone is stored for each.
            while (this.hanbaiDat.ReadSqlDataReader(hanbaiRec)) {
                // The partner is looked up only when one of the two filters is active; otherwise
                // every row is kept.
                if ((!conditions.formIgnore[index] || conditions.onlySetMail)) {
                    TORISAKIREC torisakiRec = new TORISAKIREC();
                    torisakiMst.GetRecord(torisakiRec, tskkbn, hanbaiRec.tskcod);
                    // Rows whose partner uses a different form than the one chosen are skipped,
                    // unless form checking is turned off.
                    if (!conditions.formIgnore[index] && MyApplication.GetReportFormName(0, torisakiRec) != MyApplication.Conditions.formName[index]) {
                        continue;
                    }
                    if (conditions.onlySetMail) {
                        TorisakiOption option = new TorisakiOption(torisakiRec.optstr);
                        // The mail filter only drops rows for trdkbn 0 and 2 whose partner has the
                        // matching send option at 0; rows of any other trdkbn are kept.
                        if ((trdkbn == 0 && option.mitsumoriSend == 0) || (trdkbn == 2 && option.nouhinsyoSend == 0)) {
                            continue;
                        }
                    }
                }
                this.printDenpyoList.Add((HANBAIREC)hanbaiRec.Clone());
            }
            this.hanbaiDat.CloseSqlDataReader();
            // With no matching rows nothing is printed and no progress dialog is shown.
            if (this.printDenpyoList.Count == 0) {
                return;
            }
            ProgressDialog progressDialog = null;
            string denpyoName = MyApplication.GetDenpyoName(tskkbn, trdkbn);
            // The progress dialog exists only when writing files; preview asks after each slip
            // instead.
            if (!this.printDocument.Preview) {
                progressDialog = new ProgressDialog(denpyoName + "PDF作成", 0, this.printDenpyoList.Count);
                progressDialog.UpperMessage = denpyoName + "PDFを作成中です...";
                progressDialog.CancelButtonEnabled = true;
                progressDialog.Start();
            }
            for (int i = 0; i < this.printDenpyoList.Count; i++) {
                hanbaiRec = this.printDenpyoList[i];
                string tskcod = hanbaiRec.tskcod;
                if (progressDialog != null) {
                    progressDialog.LowerMessage = torisakiMst.GetShortName(tskkbn, tskcod);
                    progressDialog.Value += 1;
                    // Cancelling returns before the prtflg update, so no row is marked, not even
                    // those already written.
                    if (progressDialog.CancelButtonClicked) {
                        progressDialog.Close();
                        return;
                    }
                }
                this.denpyo.Load(hanbaiRec, false, hanbaiRec.tskkbn, hanbaiRec.trdkbn, hanbaiRec.trdtyp, DateTime.Today, 0, DateTime.Today);
                TORISAKIREC torisakiRec = new TORISAKIREC();
                // The partner is read with the batch's tskkbn and the header's code, and the tax
                // settings are recomputed for each slip.
                torisakiMst.GetRecord(torisakiRec, tskkbn, this.denpyo.HeaderRec.tskcod);
                byte szecal = (torisakiRec.szecal == 0 || torisakiRec.szecal == 3 || torisakiRec.szecal == 4) && (trdkbn == 0 || this.denpyo.HeaderRec.keskbn == 1) ? (byte)1 : torisakiRec.szecal;
                byte kzecal = CompanySetting.kzecal == 0 && (trdkbn == 0 || trdkbn == 1 || this.denpyo.HeaderRec.keskbn == 1)  ? (byte)1 : CompanySetting.kzecal;
                this.denpyo.CalcTotal(szecal, kzecal, torisakiRec.szehas, true, true);
                string fileName = string.Format("{0}[{1}-{2:yyMMdd}{3:000}{4:0000}].pdf", new object[] { denpyoName, hanbaiRec.tskcod, hanbaiRec.inphzk, hanbaiRec.grpnum % 100, hanbaiRec.inpnum });
                if (File.Exists(Path.Combine(folderName, "※" + fileName))) {
                    File.Delete(Path.Combine(folderName, "※" + fileName));
                }
                this.printDocument.PrinterSettings.PrintFileName = Path.Combine(folderName, fileName);
                this.printDocument.Print();
                // Answering No in preview stops the loop; since preview never reaches the update
                // below, no row is marked.
                if (this.printDocument.Preview) {
                    if (ApplicationMessage.ConfirmExecution("次をプレビューしますか？", MessageBoxButtons.YesNo) != DialogResult.Yes) {
                        break;
                    }
                }
            }
            if (progressDialog != null) {
                progressDialog.Close();
            }
            // When not previewing, every listed row is marked printed after the loop finishes.
            if (!this.printDocument.Preview) {
                for (int i = 0; i < this.printDenpyoList.Count; i++) {
                    this.printDenpyoList[i].prtflg = 1;
                    this.hanbaiDat.UpdateRecord(this.printDenpyoList[i]);
                }
            }
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // The form is told whether this run is a preview; a false result from the drawing's
            // BeginPrint cancels the whole print.
            this.reportForm.Preview = e.PrintAction == PrintAction.PrintToPreview;
            e.Cancel = !this.reportFormDrawing.BeginPrint(0);
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgsEx e)
        {
            // The drawing returns whether more pages follow, which keeps the print document asking
            // for pages.
            e.HasMorePages = this.reportFormDrawing.PrintPage(e.Graphics, e.CurrentPage);
        }

        private void reportFormDrawing_DetailCountNeeded(object sender, DetailCountNeededEventArgs e)
        {
            // Only the first subdocument has detail lines; any other cancels the detail count.
            if (e.SubdocIndex != 0) {
                e.Cancel = true;
                return;
            }
            int index = this.denpyo.MeisaiCount;
            // Trailing empty lines are dropped, while empty lines between filled ones still count;
            // 10 lines with the last three empty give 7.
            while (index > 0 && this.denpyo.IsMeisaiEmpty(index - 1)) {
                index--;
            }
            e.DetailCount = index;
        }

        private void reportFormDrawing_SubdocValuesNeeded(object sender, ValuesNeededEventArgs e)
        {
            // Header values for the page come from the system, the partner, branch, ship-to and
            // slip records tied to the loaded header.
            this.reportFormSetting.SetTotalPage(e, e.PieceIndex, e.DetailIndex);
            this.reportFormSetting.SetSystem(e);
            this.reportFormSetting.SetTorisaki(e, this.denpyo.HeaderRec.tskkbn, this.denpyo.HeaderRec.tskcod);
            this.reportFormSetting.SetSiten(e, this.denpyo.HeaderRec.tskkbn, this.denpyo.HeaderRec.tskcod, this.denpyo.HeaderRec.stncod);
            this.reportFormSetting.SetHassosaki(e, this.denpyo.HeaderRec.tskkbn, this.denpyo.HeaderRec.tskcod, this.denpyo.HeaderRec.hskcod);
            this.reportFormSetting.SetHasseiDenpyo(e, this.denpyo);
        }

        private void reportFormDrawing_PieceValuesNeeded(object sender, ValuesNeededEventArgs e)
        {
            int kingak = 0;
            for (int i = 0; i < e.DetailPosition && e.DetailIndex + i < this.denpyo.MeisaiRecList.Count; ++i) {
                kingak += this.denpyo.MeisaiRecList[e.DetailIndex + i].kingak;
            }
            // Piece and copy indices are passed one-based, with the summed amount as the page
            // total.
            this.reportFormSetting.SetCurPage(e, e.PieceIndex + 1, e.CopyIndex + 1, 0, kingak, 0, null, 0);
        }

        private void reportFormDrawing_DetailValuesNeeded(object sender, ValuesNeededEventArgs e)
        {
            // Line numbers are passed one-based, and the line's values come from the detail record
            // at DetailIndex.
            this.reportFormSetting.SetCurLine(e, e.DetailIndex + 1, e.DetailPosition + 1);
            this.reportFormSetting.SetMeisai(e, this.denpyo.MeisaiRecList[e.DetailIndex]);
        }
    }
}
