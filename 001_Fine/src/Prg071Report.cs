/*
 * Prints a list of customer records as a paged table whose columns follow the user's saved column
 * list for the record kind. Print shows a dialog with a column pane, saves the chosen conditions
 * and starts the job. PreparePrint cancels an empty list, BeginPrint sets the grid and rows per
 * page, and PrintPage draws each page from the shared record list.
 */
using System;
using FenviVan;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;

namespace Fine
{
	class Prg071Report : Report
	{
		private byte tskkbn;
		private int dataKind;
		private List<TORISAKIREC> torisakiRecList = new List<TORISAKIREC>();
		private PrintDocumentEx printDocument = new PrintDocumentEx();

		public void Print(byte tskkbn, List<TORISAKIREC> torisakiRecList)
		{
			documentName = "顧客リスト";
			this.tskkbn = tskkbn;
			this.torisakiRecList = torisakiRecList;

			// dataKind selects both the column list and the schema for every column lookup in
			// PrintPage.
			dataKind = tskkbn;

			ConditionWnd columnListWindow = new ConditionWnd(ConditionWnd.Usage.Print);
			columnListWindow.AddPane(new ConditionPaneColumn(tskkbn, 0));

			PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, false, columnListWindow);
			// Cancelling the dialog returns before the conditions are saved or anything prints.
			if (printDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

			columnListWindow.SaveConditions();

			PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		public override void PreparePrint(PrintEventArgs e)
		{
			e.Cancel = torisakiRecList.Count == 0;
		}

		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(1.0 / 12, 2.0 / 12);

			// Four grid rows sit above the details: title in rows 0-1, page number in row 2 and
			// headers in row 3, so details start at row 4.
			maxDetailLines = printUnitSize.Height - 4;	// 最大行数
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			// ページ幅
			int pageWidth = 0;
			foreach (int columnId in UserSetting.ColumnIdList[dataKind])
			{
				DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
				if (column != null)
				{
					// Each column takes its width plus one unit of gap, and unknown ids add
					// nothing; widths 10 and 6 give 18.
					pageWidth += column.Width + 1;
				}
			}

			// ページ見出し
			PrintText(documentName, fontMG20, blackBrush, 0, 0, pageWidth, 2, centerTopAlign);

			// ページ番号
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, pageWidth - 1, 1, rightMidAlign);

			double x = 0;

			// 各列の見出し
			foreach (int columnId in UserSetting.ColumnIdList[dataKind])
			{
				DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
				if (column != null)
				{
					PrintText(column.ShortName, fontMG10, blackBrush, x + 0.5, 3, column.Width, 1, evenMidAlign);
					x += column.Width + 1;
				}
			}

			// 明細
			// 横罫線を引くために行番号を残しておく。
			int lineNum, maxNum = 4;
			StringFormatEx[] alignments = new StringFormatEx[] { leftMidAlign, rightMidAlign, centerMidAlign, evenMidAlign };
			for (lineNum = 0; lineNum < maxDetailLines; lineNum++)
			{
				// With 40 lines per page, row 0 of page 2 reads record 40.
				int n = maxDetailLines * (e.CurrentPage - 1) + lineNum;
				if (n >= torisakiRecList.Count) break;

				TORISAKIREC torisakiRec = torisakiRecList[n];
	
				x = 0;
				foreach (int columnId in UserSetting.ColumnIdList[dataKind])
				{
					DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
					if (column != null)
					{
						PrintText(DataSchema.GetTorisakiFieldString(torisakiRec, columnId, true),
							fontM10, blackBrush, x + 0.5, maxNum, column.Width, 1, alignments[column.Align]);
						x += column.Width + 1;
					}
				}
				// maxNum ends one past the last filled row, so the frame and rules cover only
				// printed rows.
				maxNum++;
			}

			// 表太枠
			PrintRect(0, 3, pageWidth, maxNum - 3, boldPen);
			PrintLine(0, 4, pageWidth, 0, boldPen);

			// 横罫線	
			for (int k = 5; k < maxNum; k++)
			{
				// Rules start at row 5 because row 4 already has the bold header line.
				PrintLine(0, k, pageWidth, 0, thinPen);
			}

			// 縦罫線
			x = 0;
			foreach (int columnId in UserSetting.ColumnIdList[dataKind])
			{
				DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
				if (column != null)
				{
					// The first column is skipped because the frame already draws the left edge.
					if (x > 0)
						PrintLine(x, 3, 0, maxNum - 3, thinPen);
					x += column.Width + 1;
				}
			}

			// With 40 lines and 85 records, page 2 gives 80 < 85 and continues, while page 3 gives
			// 120 and stops.
			e.HasMorePages = maxDetailLines * e.CurrentPage < torisakiRecList.Count;
		}

		public override void EndPrint(PrintEventArgs e)
		{

		}
	}
}
