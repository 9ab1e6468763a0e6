/*
 * Prints a list of TORISAKIREC records through a saved layout. Print loads the layout by name,
 * forces a one-by-one detail grid, shows the print dialog and starts the print job.
 * ReportFormDrawing then drives each page through events. DetailCountNeeded picks the record for
 * the current subdoc index, or cancels once the index passes the end of the list. The ValuesNeeded
 * handlers fill the variables through ReportFormSetting, reading the record last picked by
 * DetailCountNeeded and the startPieceIndex set by Print.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using FenviVan;
using MapleReport;

namespace Fine
{
	class KokyakuKanriPrint
	{
		PrintDocumentEx printDocument = new PrintDocumentEx();
		ReportForm reportForm = new ReportForm();
		ReportFormDrawing reportFormDrawing = new ReportFormDrawing();
		ReportFormSetting reportFormSetting;
		int startPieceIndex;
		TorisakiMst torisakiMst = new TorisakiMst();
		List<TORISAKIREC> torisakiRecList = new List<TORISAKIREC>();
		TORISAKIREC printTorisakiRec = new TORISAKIREC();

		public KokyakuKanriPrint()
		{
			// reportFormSetting wraps the same reportForm that the drawing draws. The handlers are
			// wired once here, and each Print call reloads the layout.
			reportFormDrawing.SetForm(reportForm);
			this.reportFormSetting = new ReportFormSetting(this.reportForm);

			this.printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
			this.printDocument.PrintPage += new PrintDocumentEx.PrintPageEventHandlerEx(printDocument_PrintPage);
			this.reportFormDrawing.DetailCountNeeded += new ReportFormDrawing.DetailCountNeededEventHandler(reportFormDrawing_DetailCountNeeded);
			this.reportFormDrawing.SubdocValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_SubdocValuesNeeded);
			this.reportFormDrawing.PieceValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_PieceValuesNeeded);
			this.reportFormDrawing.DetailValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_DetailValuesNeeded);
		}

		public void Print(List<TORISAKIREC> torisakiRecList, string formName)
		{
			// The list is kept as given and is read by index in DetailCountNeeded while pages are
			// drawn.
			this.torisakiRecList = torisakiRecList;

			//レポートフォーム読み込み
			try
			{
				this.reportForm.Load(MyApplication.GetFormFileFullName(formName, false));
				// Overrides whatever detail counts the loaded layout holds, so the grid is always
				// one detail by one detail.
				this.reportForm.HorizontalDetailCount = 1;
				this.reportForm.VerticalDetailCount = 1;
			}
			catch (Exception ex)
			{
				// If the layout cannot be loaded, the error is shown and neither the dialog nor
				// printing happens.
				ApplicationMessage.ShowErrorMessage(ex.Message);
				return;
			}
			this.reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, false);

			this.printDocument.DocumentName = formName;
			// Reset before the dialog so a value from an earlier run is not reused when the start
			// piece cannot be chosen.
			this.startPieceIndex = 0;

			//指定窓表示
			ConditionWnd cond = new ConditionWnd(ConditionWnd.Usage.Print);
			cond.AddPane(new ConditionPaneAddition());
			PrintDialogEx dlg = new PrintDialogEx(this.printDocument, this.printDocument.DocumentName, PaperKind.A4, true, cond);
			// The start piece choice is offered only when the layout allows it, bounded by the
			// layout's vertical and horizontal piece counts.
			if (this.reportForm.AllowStartPiece)
			{
				dlg.AllowStartPiece = true;
				dlg.MaximumTopPiece = this.reportForm.VerticalPieceCount;
				dlg.MaximumLeftPiece = this.reportForm.HorizontalPieceCount;
			}

			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// Conditions are saved only when the dialog is confirmed with OK.
			cond.SaveConditions();

			//開始部位置指定
			this.startPieceIndex = this.reportForm.AllowStartPiece ? this.reportForm.GetStartPieceIndex(dlg.StartPiece) : 0;

			//余白指定解除（指定窓で指定した場合でも、常に印刷面に指定する）
			this.reportForm.Margins = this.printDocument.DefaultPageSettings.Margins;

			//印刷開始
			this.printDocument.Print();
		}

		#region イベントハンドラ
		private void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			//印刷出力先設定
			this.reportForm.Preview = (e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview);
			// A false return from BeginPrint cancels the whole job; startPieceIndex is 0 unless
			// the dialog chose a start piece.
			e.Cancel = !this.reportFormDrawing.BeginPrint(this.startPieceIndex);
		}

		private void printDocument_PrintPage(object sender, PrintPageEventArgsEx e)
		{
			// Pages continue for as long as the drawing reports that more remain.
			e.HasMorePages = this.reportFormDrawing.PrintPage(e.Graphics, e.CurrentPage);
		}

		private void reportFormDrawing_DetailCountNeeded(object sender, DetailCountNeededEventArgs e)
		{
			// With 3 records, subdoc indexes 0 to 2 each select a record and index 3 sets Cancel.
			if (e.SubdocIndex >= this.torisakiRecList.Count)
			{
				e.Cancel = true;
				return;
			}
			else
			{
				// Stored for SubdocValuesNeeded, which passes it to SetTorisaki.
				this.printTorisakiRec = this.torisakiRecList[e.SubdocIndex];
			}
		}

		private void reportFormDrawing_SubdocValuesNeeded(object sender, ValuesNeededEventArgs e)
		{
			//変数ファイル値設定
			this.reportFormSetting.SetTotalPage(e, e.PieceIndex, e.DetailIndex);
			this.reportFormSetting.SetSystem(e);
			this.reportFormSetting.SetTorisaki(e, this.printTorisakiRec);
			this.reportFormSetting.SetAddition(e, MyApplication.Conditions.addinf);
		}

		private void reportFormDrawing_PieceValuesNeeded(object sender, ValuesNeededEventArgs e)
		{
			//現在ページ情報
			this.reportFormSetting.SetCurPage(e, e.PieceIndex + 1, e.CopyIndex + 1, 0, 0, 0, null, 0);
		}

		private void reportFormDrawing_DetailValuesNeeded(object sender, ValuesNeededEventArgs e)
		{
			//現在行情報
			this.reportFormSetting.SetCurLine(e, e.DetailIndex + 1, e.DetailPosition + 1);
		}
		#endregion
	}
}
