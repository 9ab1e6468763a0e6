/*
 * Prints the form named by a HaisoDialog. Print loads the form file and shows a print dialog only
 * when needed, then starts the print document. The document's BeginPrint and PrintPage events are
 * passed on to ReportFormDrawing. ReportFormDrawing in turn raises events here for detail counts
 * and values, which this class answers with one subdocument per copy, no detail rows, and system
 * plus dialog values.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;
using MapleReport;

namespace Fine
{
	internal class HaisoPrint
	{
		private PrintDocumentEx printDocument = new PrintDocumentEx();
		private ReportForm reportForm = new ReportForm();
		private ReportFormDrawing reportFormDrawing = new ReportFormDrawing();

        private ReportFormSetting reportFormSetting;

        /// <summary>
        /// Replaced by the dialog passed to Print; the drawing event handlers read Copy and the
        /// form values from it.
        /// </summary>
        private HaisoDialog okurijyoDialog = new HaisoDialog();
        /// <summary>
        /// Start position taken from the print dialog. It is reset to 0 on every Print and passed
        /// to BeginPrint.
        /// </summary>
        private int startPieceIndex;

		public HaisoPrint()
		{
			this.reportFormDrawing.SetForm(this.reportForm);
			this.reportFormSetting = new ReportFormSetting(this.reportForm);

			this.printDocument.BeginPrint += new PrintEventHandler(this.printDocument_BeginPrint);
			this.printDocument.PrintPage += new PrintDocumentEx.PrintPageEventHandlerEx(this.printDocument_PrintPage);

			this.reportFormDrawing.DetailCountNeeded += new ReportFormDrawing.DetailCountNeededEventHandler(this.reportFormDrawing_DetailCountNeeded);
			this.reportFormDrawing.SubdocValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(this.reportFormDrawing_SubdocValuesNeeded);
			this.reportFormDrawing.PieceValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(this.reportFormDrawing_PieceValuesNeeded);
			this.reportFormDrawing.DetailValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(this.reportFormDrawing_DetailValuesNeeded);
		}

		public bool Print(HaisoDialog okurijyoDialog)
		{
			this.okurijyoDialog = okurijyoDialog;
			string formName = okurijyoDialog.FormName;

			try
			{
				// A load failure is shown as an error message, and Print returns false without
				// printing.
				reportForm.LoadRegacyForm(MyApplication.GetFormFileFullName(formName, true));
			}
			catch (Exception ex)
			{
				ApplicationMessage.ShowErrorMessage(ex.Message);
				return false;
			}
			reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, true);
			this.printDocument.DocumentName = formName;

			this.startPieceIndex = 0;
			// The print dialog appears when the caller asks for settings or saved settings can't
			// be restored; otherwise printing starts at piece 0 with the restored settings.
			if (okurijyoDialog.NeedSetting || ! MyApplication.RestoreDocumentSettings(this.printDocument))
			{
				PrintDialogEx printDialog = new PrintDialogEx(printDocument, printDocument.DocumentName, PaperKind.A4, true, null);
                if (reportForm.AllowStartPiece)
                {
                    printDialog.AllowStartPiece = true;
                    printDialog.MaximumTopPiece = reportForm.VerticalPieceCount;
                    printDialog.MaximumLeftPiece = reportForm.HorizontalPieceCount;
                }

                if (printDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                this.startPieceIndex = (reportForm.AllowStartPiece) ? reportForm.GetStartPieceIndex(printDialog.StartPiece) : 0;
            }
            // Margins are copied after any dialog so the form uses the page settings actually in
            // effect.
            reportForm.Margins = printDocument.DefaultPageSettings.Margins;

            printDocument.Print();
            // Returns true only when the document was printed rather than previewed.
            return (!printDocument.Preview);
		}

		private void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
            reportForm.Preview = (e.PrintAction == PrintAction.PrintToPreview);
			// A false result from BeginPrint cancels the whole print job.
			e.Cancel = ! this.reportFormDrawing.BeginPrint(this.startPieceIndex);
		}

		private void printDocument_PrintPage(object sender, PrintPageEventArgsEx e)
		{
			// Pages keep coming while the drawing reports more.
			e.HasMorePages = reportFormDrawing.PrintPage(e.Graphics, e.CurrentPage);
		}

		private void reportFormDrawing_DetailCountNeeded(object sender, DetailCountNeededEventArgs e)
		{
			// Subdocs 0 to Copy-1 are drawn; e.g. Copy 2 draws subdocs 0 and 1 and cancels at
			// index 2. Each has no detail rows.
			if (e.SubdocIndex >= okurijyoDialog.Copy)
			{
				e.Cancel = true;
				return;
			}
			e.DetailCount = 0;
		}

		private void reportFormDrawing_SubdocValuesNeeded(object sender, ValuesNeededEventArgs e)
		{
			this.reportFormSetting.SetSystem(e);
			this.reportFormSetting.SetOkurijyo(e,okurijyoDialog);
		}

		/// <summary>
		/// No piece or detail values are supplied; only subdoc values are set.
		/// </summary>
		private void reportFormDrawing_PieceValuesNeeded(object sender, ValuesNeededEventArgs e)
		{
		}

		private void reportFormDrawing_DetailValuesNeeded(object sender, ValuesNeededEventArgs e)
		{
		 }
    }
}
