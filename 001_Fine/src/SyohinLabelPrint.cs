/*
 * Prints product-code labels through a loaded report form. One Print overload takes a single
 * product record and uses the chosen copy count as its quantity. The other reads sales rows that
 * match the saved conditions and uses each row's quantity. Both load the form, show the print
 * dialog, fill printSyohinList and start the print document. The drawing object then raises the
 * events wired in the constructor: each product becomes one subdocument whose detail count is its
 * quantity, and the value events fill the form's fields from the current product.
 */
using System;
using MapleReport;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace Fine
{
	class SyohinLabelPrint
	{
		/// <summary>
		/// Index used with the form selection dialog and Conditions.formName when Print receives no
		/// form name.
		/// </summary>
		private const int formKind = 8;	// 商品コード・ラベル

		private ReportFormSetting reportFormSetting;

		private FenviVan.PrintDocumentEx printDocument = new FenviVan.PrintDocumentEx();
		private MapleReport.ReportForm reportForm = new MapleReport.ReportForm();
		private MapleReport.ReportFormDrawing reportFormDrawing = new MapleReport.ReportFormDrawing();

		/// <summary>
		/// The piece chosen in the dialog as the first label position, passed to the drawing object
		/// at BeginPrint. It is 0 when the form does not allow a start piece.
		/// </summary>
		private int startPieceIndex;

		SyohinMst syohinMst = new SyohinMst();
		HanbaiDat hanbaiDat = new HanbaiDat();

		List<SYOHINREC> printSyohinList = new List<SYOHINREC>();
		/// <summary>
		/// Product for the current subdocument. DetailCountNeeded sets it and SubdocValuesNeeded
		/// reads it.
		/// </summary>
		SYOHINREC printSyohinRec = new SYOHINREC();

		public SyohinLabelPrint()
		{
			reportForm.ImageFolder = UserSetting.ApplicationFolder;
			// The drawing object and the field setter are bound to this one form object, so each
			// Print loads into it rather than replacing it.
			reportFormDrawing.SetForm(reportForm);

			reportFormSetting = new ReportFormSetting(reportForm);

			printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
			printDocument.PrintPage += new FenviVan.PrintDocumentEx.PrintPageEventHandlerEx(printDocument_PrintPage);

			reportFormDrawing.DetailCountNeeded += new MapleReport.ReportFormDrawing.DetailCountNeededEventHandler(reportFormDrawing_DetailCountNeeded);
			reportFormDrawing.SubdocValuesNeeded += new MapleReport.ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_SubdocValuesNeeded);
			reportFormDrawing.PieceValuesNeeded += new MapleReport.ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_PieceValuesNeeded);
			reportFormDrawing.DetailValuesNeeded += new MapleReport.ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_DetailValuesNeeded);
		}

		public void Print(SYOHINREC syohinRec, string formName)
		{
			try
			{
				reportForm.Load(MyApplication.GetFormFileFullName(formName, false));
				// These detail counts override the ones stored in the loaded form file.
				reportForm.HorizontalDetailCount = 1;
				reportForm.VerticalDetailCount = 1;
			}
			catch (Exception ex)
			{
				FenviVan.ApplicationMessage.ShowErrorMessage(ex.Message);
				// If the form fails to load, the error is shown and nothing prints.
				return;
			}
			reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, false);

			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
			conditionWnd.AddPane(new ConditionPaneCopy());

			printDocument.DocumentName = formName;

			FenviVan.PrintDialogEx printDialog = new FenviVan.PrintDialogEx(printDocument, printDocument.DocumentName, PaperKind.A4, true, conditionWnd);

			if (reportForm.AllowStartPiece)
			{
				printDialog.AllowStartPiece = true;
				printDialog.MaximumTopPiece = reportForm.VerticalPieceCount;
				printDialog.MaximumLeftPiece = reportForm.HorizontalPieceCount;
			}

			if (printDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return;

			// The dialog's start piece is turned into a piece index only when the form allows it.
			startPieceIndex = (reportForm.AllowStartPiece) ? reportForm.GetStartPieceIndex(printDialog.StartPiece) : 0;
			conditionWnd.SaveConditions();

			reportForm.Margins = printDocument.DefaultPageSettings.Margins;

			printSyohinList.Clear();
			// The record is cloned so that setting hsuryo to the copy count leaves the caller's
			// record unchanged.
			printSyohinList.Add((SYOHINREC) syohinRec.Clone());
			for (int i = 0; i < printSyohinList.Count; i++)
			{
				printSyohinList[i].hsuryo = MyApplication.Conditions.copy;
			}

			printDocument.Print();
		}

		public void Print(byte tskkbn, byte trdkbn, byte trdtyp, string formName)
		{
			// With no form name, the user picks one in the selection dialog. After OK, the name is
			// read from MyApplication.Conditions.formName.
			if (formName == null)
			{
				// 印刷様式未設定
				PrintFormSelectDialog printFormSelectDialog = new PrintFormSelectDialog(formKind);
				if (printFormSelectDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
					return;

				formName = MyApplication.Conditions.formName[formKind];
			}

			try
			{
				reportForm.Load(MyApplication.GetFormFileFullName(formName, false));
				reportForm.HorizontalDetailCount = 1;
				reportForm.VerticalDetailCount = 1;
			}
			catch (Exception ex)
			{
				FenviVan.ApplicationMessage.ShowErrorMessage(ex.Message);
				return;
			}
			reportForm.ImageFolder = MyApplication.GetFormFileFolder(formName, false);

			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
			conditionWnd.AddPane(new ConditionPaneInputNum(tskkbn, trdkbn));
			conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));

			printDocument.DocumentName = formName;

			FenviVan.PrintDialogEx printDialog = new FenviVan.PrintDialogEx(printDocument, printDocument.DocumentName, PaperKind.A4, false, conditionWnd);

			if (reportForm.AllowStartPiece)
			{
				printDialog.AllowStartPiece = true;
				printDialog.MaximumTopPiece = reportForm.VerticalPieceCount;
				printDialog.MaximumLeftPiece = reportForm.HorizontalPieceCount;
			}

			if (printDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return;

			startPieceIndex = (reportForm.AllowStartPiece) ? reportForm.GetStartPieceIndex(printDialog.StartPiece) : 0;
			conditionWnd.SaveConditions();

			reportForm.Margins = printDocument.DefaultPageSettings.Margins;

			Conditions cond = MyApplication.Conditions;
			// Selects rows for the date in hizuke2[0] with meikbn below 2, a non-empty product
			// code and a non-zero quantity.
			string sqlWhere = string.Format("select * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {2} and inphzk = '{3}' and meikbn < 2 and shncod <> '' and suryo <> 0",
				tskkbn, trdkbn, trdtyp, cond.hizuke2[0].ToShortDateString());

			// A non-zero bound at either end limits rows to the current work group's input
			// numbers. A zero bound leaves that end open.
			if (cond.bgnino[tskkbn, trdkbn] != 0 || cond.endino[tskkbn, trdkbn] != 0)
			{
				// 入力者
				sqlWhere += string.Format(" and grpnum = {0}", UserSetting.WorkGroup);

				if (cond.bgnino[tskkbn, trdkbn] != 0)
				{
					sqlWhere += string.Format(" and inpnum >= {0}", cond.bgnino[tskkbn, trdkbn]);
				}
				if (cond.endino[tskkbn, trdkbn] != 0)
				{
					sqlWhere += string.Format(" and inpnum <= {0}", cond.endino[tskkbn, trdkbn]);
				}
			}

			// 集計伝票
			if (cond.bgntsk[tskkbn] != string.Empty)
			{
				// Single quotes are doubled so the code bound stays inside the SQL string literal.
				sqlWhere += string.Format(" and tskcod >= '{0}'", cond.bgntsk[tskkbn].Replace("'", "''"));
			}

			if (cond.endtsk[tskkbn] != string.Empty)
			{
				sqlWhere += string.Format(" and tskcod <= '{0}'", cond.endtsk[tskkbn].Replace("'", "''"));
			}

			sqlWhere += " order by inphzk, grpnum, inpnum";

			HANBAIREC hanbaiRec;
			hanbaiDat.OpenSqlDataReader(sqlWhere);

			printSyohinList.Clear();
			
			hanbaiRec = new HANBAIREC();
			// The same HANBAIREC is refilled on each read. Sales rows whose product code is not in
			// the product master are skipped.
			while (hanbaiDat.ReadSqlDataReader(hanbaiRec))
			{
				SYOHINREC syohinRec = new SYOHINREC();
				if (syohinMst.GetRecord(syohinRec, hanbaiRec.shncod))
				{
					syohinRec.hsuryo = hanbaiRec.suryo;
					printSyohinList.Add(syohinRec);
				}
			}
			hanbaiDat.CloseSqlDataReader();

			// If no rows match, no print job starts.
			if (printSyohinList.Count == 0)
				return;

			printDocument.Print();
		}

		private void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			reportForm.Preview = (e.PrintAction == PrintAction.PrintToPreview);
			// The job is cancelled when the drawing object's BeginPrint returns false.
			e.Cancel = !reportFormDrawing.BeginPrint(startPieceIndex);
		}

		private void printDocument_PrintPage(object sender, FenviVan.PrintPageEventArgsEx e)
		{
			e.HasMorePages = reportFormDrawing.PrintPage(e.Graphics, e.CurrentPage);
		}

		private void reportFormDrawing_DetailCountNeeded(object sender, DetailCountNeededEventArgs e)
		{
			// A subdocument index past the end of the list ends the document. Otherwise that
			// product becomes the current one for the value events.
			if (e.SubdocIndex >= printSyohinList.Count) e.Cancel = true;
			else
			{
				printSyohinRec = printSyohinList[e.SubdocIndex];
				// The label count is the quantity cast to int. Example: 2.7 gives 2 details and
				// 0.5 gives 0.
				e.DetailCount = (int)printSyohinRec.hsuryo;	// 数量が小数の場合は、小数点以下を切り捨て
			}
		}

		private void reportFormDrawing_SubdocValuesNeeded(object sender, MapleReport.ValuesNeededEventArgs e)
		{
			reportFormSetting.SetTotalPage(e, e.PieceIndex, e.DetailIndex);
			reportFormSetting.SetSystem(e);
			reportFormSetting.SetSyohin(e, printSyohinRec);
		}

		private void reportFormDrawing_PieceValuesNeeded(object sender, ValuesNeededEventArgs e)
		{
			// The event's piece and copy indexes are 0-based; they are passed on as 1-based
			// numbers.
			reportFormSetting.SetCurPage(e, e.PieceIndex+1, e.CopyIndex+1, 0, 0, 0, null, 0);
		}

		private void reportFormDrawing_DetailValuesNeeded(object sender, ValuesNeededEventArgs e)
		{
			// The detail index and position are likewise passed on 1-based.
			reportFormSetting.SetCurLine(e, e.DetailIndex+1, e.DetailPosition+1);
		}
	}
}
