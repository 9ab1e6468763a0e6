/*
 * Prints a product list on A4 paper through the Report base class. Print shows a print dialog with
 * condition panes, saves the chosen conditions and starts the job. PreparePrint then loads every
 * matching product into memory behind a cancellable progress dialog, and BeginPrint sizes the
 * grid. PrintPage lays out one page of rows per call, using the user's column list for the column
 * set chosen by dataKind.
 */
using FenviVan;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Fine
{
	class SyohinReport : Report
	{
		private int dataKind = 2;
		/// <summary>
		/// Filled by PreparePrint and read by PrintPage. Each element is its own clone, not the
		/// shared read buffer.
		/// </summary>
		private List<SYOHINREC> syohinRecList = new List<SYOHINREC>();

		KubunMst kubunMst = new KubunMst();
		SyohinMst syohinMst = new SyohinMst();

		PrintDocumentEx printDocument = new PrintDocumentEx();

		public void Print()
		{
			documentName = "商品一覧表";

			ConditionWnd conditions = new ConditionWnd(ConditionWnd.Usage.Print);
			conditions.AddPane(new ConditionPaneColumn(dataKind));
			conditions.AddPane(new ConditionPaneSyohin());

			PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, false, conditions);
			if (printDialog.ShowDialog() != DialogResult.OK)
				return;

			// Runs only after the dialog returns OK.
			conditions.SaveConditions();

			this.PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		public override void PreparePrint(PrintEventArgs e)
		{
			string selectStr = MyApplication.GetSyohinSelectStr(MyApplication.Conditions, -1);

			// The progress maximum is the row count of the same select, so the bar reaches its end
			// once every row has been read.
			ProgressDialog progressDialog = new ProgressDialog(documentName, 0, MdoTable.GetSelRecordCount(selectStr));
			progressDialog.UpperMessage = "印刷するデータを検索中です...";
			progressDialog.CancelButtonEnabled = true;
			progressDialog.Start();

			syohinRecList.Clear();

			SYOHINREC syohinRec = new SYOHINREC();

			syohinMst.OpenSqlDataReader(selectStr);
			while (syohinMst.ReadSqlDataReader(syohinRec))
			{
				progressDialog.Value++;

				if (progressDialog.CancelButtonClicked)
				{
					// On cancel, the reader and the dialog are closed before returning so that the
					// connection is not left open.
					syohinMst.CloseSqlDataReader();
					progressDialog.Close();
					e.Cancel = true;
					return;
				}

				// The clone is needed because syohinRec is refilled on every row. Adding it
				// directly would leave every list entry pointing at the last row read.
				syohinRecList.Add((SYOHINREC)syohinRec.Clone());
			}

			syohinMst.CloseSqlDataReader();

			progressDialog.Close();

			// An empty result cancels the job, so no page without rows is printed.
			e.Cancel = (syohinRecList.Count == 0 ? true : false);
		}

		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(1.0 / 12, 1.0 / 6);

			// Rows 0 to 3 hold the title, the page number and the column headings, so the rest of
			// the page height in print units is left for detail rows.
			maxDetailLines = printUnitSize.Height - 4;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			//ヘッダ ここから

			int tableSize = 0;
			// Each column takes its width plus one unit of gap. Column ids that the schema no
			// longer knows are skipped here and in every later loop, so widths and positions stay
			// in step.
			foreach (int columnId in UserSetting.ColumnIdList[dataKind])
			{
				DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
				if (column == null)
					continue;
				tableSize += column.Width + 1;
			}

			//タイトル
			PrintText(documentName, fontMG20, blackBrush, 0, 0, tableSize, 2, centerTopAlign);

			//ページ番号
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, tableSize - 1, 1, rightMidAlign);

			int x = 0;
			foreach (int columnId in UserSetting.ColumnIdList[dataKind])
			{
				DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
				if (column == null)
					continue;
				PrintText(column.ShortName, fontMG10, blackBrush, x + 0.5, 3, column.Width, 1, evenMidAlign);
				x += column.Width + 1;
			}

			//ヘッダ ここまで

			//明細 ここから

			int y1 = 4;
			// column.Align indexes this array: 0 is left, 1 right, 2 centre and 3 even.
			StringFormatEx[] alignList = { leftMidAlign, rightMidAlign, centerMidAlign, evenMidAlign };

			for (int i = 0; i < maxDetailLines; i++)
			{
				// Records are paged by index. With 60 lines per page, page 2 starts at record 60
				// and runs to record 119 or the end of the list, whichever comes first.
				int n = maxDetailLines * (e.CurrentPage - 1) + i;
				if (n >= syohinRecList.Count)
					break;

				SYOHINREC syohinRec = syohinRecList[n];

				x = 0;
				foreach (int columnId in UserSetting.ColumnIdList[dataKind])
				{
					DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
					if (column == null)
						continue;
					PrintText(DataSchema.GetSyohinFieldString(syohinRec, columnId, true), fontM10, blackBrush, x + 0.5, y1, column.Width, 1, alignList[column.Align]);
					x += column.Width + 1;
				}

				// y1 ends one row below the last detail printed, so the frame and grid lines below
				// cover only the rows actually used on this page.
				y1++;
			}

			//明細 ここまで

			int y2 = y1;

			//罫線 ここから

			//罫線（外枠）
			PrintRect(0, 3, tableSize, y2 - 3, boldPen);

			//罫線（ヘッダの区切り）
			PrintLine(0, 4, tableSize, 0, boldPen);

			//罫線（明細の区切り）
			for (int i = 5; i < y2; i++)
				PrintLine(0, i, tableSize, 0, thinPen);

			//罫線（縦）
			x = 0;
			foreach (int columnId in UserSetting.ColumnIdList[dataKind])
			{
				DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
				if (column == null)
					continue;
				// No line is drawn at x = 0, because the outer rectangle already draws the left
				// edge.
				if (x > 0)
					PrintLine(x, 3, 0, y2 - 3, thinPen);
				x += column.Width + 1;
			}

			//罫線 ここまで

			e.HasMorePages = (maxDetailLines * e.CurrentPage < syohinRecList.Count);
		}

		public override void EndPrint(PrintEventArgs e)
		{
		}
	}
}
