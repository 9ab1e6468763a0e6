/*
 * Prints a product-by-product order summary table, on A4, from a list of summary records passed in
 * by the caller. Print stores its arguments in fields, checks that the trading partner exists in
 * the master, shows a print dialog and then starts printing. PreparePrint, BeginPrint and
 * PrintPage read those fields, so Print must run first. PrintPage draws the title and column
 * headers, up to maxDetailLines rows taken from the shared list at this page's offset, and then
 * the grid lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.Data.SqlClient;

using FenviVan;

namespace Fine
{
	internal class Prg082Report : Report
	{
		//	入力パラメータ
		private byte tskkbn = 1;
		private DateTime inphzk;

		public void Print(byte trdkbn, string tskcod, DateTime inphzk, List<Prg082Form.SYUKEIREC> syukeiRecList)
		{
			documentName = "商品別受注集計表";

			this.trdkbn = trdkbn;
			this.tskcod = tskcod;
			this.inphzk = inphzk;
			this.syukeiRecList = syukeiRecList;

			//	マスターレコードの取得
			TORISAKIREC torisakiRec = new TORISAKIREC();
			// If the partner code is not in the master, an error is shown and nothing is printed.
			if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))
			{
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "は登録されていません");
				return;
			}

			//	印刷ダイアログ

			PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
			if (printDialog.ShowDialog() != DialogResult.OK)
				return;

			// Uses the page settings the user chose in the dialog.
			this.PageSettings = printDocument.DefaultPageSettings;

			//	印刷

			printDocument.Print(this);
		}

		public override void PreparePrint(PrintEventArgs e)
		{
			//	印刷するデータがない場合は，印刷キャンセル

			e.Cancel = (syukeiRecList.Count == 0);
		}

		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(0.06666666666666667, 0.16666666666666666);
			// Four units of height are reserved above the details: the title (rows 0–2), the date
			// and partner line (row 2) and the column headers (row 3). With a height of 40 units,
			// that leaves 36 detail rows per page.
			maxDetailLines = printUnitSize.Height - 4;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			//	ヘッダ

			PrintFields printFields = new PrintFields();

			// The order of the fields must match the switch cases below. Hidden columns keep their
			// index, so case 2 is always the spec column and case 3 is always the pack count.
			printFields.AddField("H", 0, 0, 17, 1.0, 0.5, 0.0, 0.5, 0.0, "商品コード", true);
			printFields.AddField("H", 0, 0, 33, 1.0, 0.5, 0.0, 0.5, 0.0, "商品名", true);
			printFields.AddField("H", 0, 0, 17, 1.0, 0.5, 0.0, 0.5, 0.0, "規格", CompanySetting.kkkkbn == 1);
			printFields.AddField("H", 0, 0,  9, 1.0, 0.5, 0.0, 0.5, 0.0, "入り数", CompanySetting.irskbn == 1);
			printFields.AddField("H", 0, 0, 13, 1.0, 0.5, 0.0, 0.5, 0.0, "受注数量", true);
			printFields.AddField("H", 0, 0, 13, 1.0, 0.5, 0.0, 0.5, 0.0, "納入数量", true);

			printFields.RecalcLayout();

			float  pageWidth = printFields.TotalWidth;

			PrintText(documentName, fontMG20, blackBrush, 0.0, 0.0, pageWidth, 2.0, centerTopAlign);

			string strHzkymd = MyApplication.GetDateString(inphzk, null);
			string strTskmei = torisakiMst.GetName(tskkbn, tskcod);
			PrintText(string.Format("入力日:{0} 取引先:{1}", strHzkymd, strTskmei),
				fontMG10, blackBrush, 1.0, 2.0, pageWidth - 1.0f, 1.0, leftMidAlign);

			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0.0, 2.0, pageWidth - 1.0f, 1.0, rightMidAlign);

			foreach (PrintFields.FIELDINFO field in printFields.FieldInfoes)
			{
				if (field.Visible)
				{
					RectangleF rect = field.TextRect;
					// Moves the header text down to row 3.
					rect.Y += 3.0f;
					PrintText(field.Text, fontMG10, blackBrush, rect, evenMidAlign);
				}
			}

			//	明細

			double y = 4.0;

			for (int i = 0; i < maxDetailLines; i++)
			{
				// Turns the row into an index in the whole list. With 36 rows per page, row 0 of
				// page 2 is index 36.
				int detailIndex = maxDetailLines * (e.CurrentPage - 1) + i;
				if (detailIndex >= syukeiRecList.Count)
					break;

				Prg082Form.SYUKEIREC syukeiRec = syukeiRecList[detailIndex];
				SYOHINREC syohinRec = new SYOHINREC();
				syohinMst.GetRecord(syohinRec, syukeiRec.shncod);
				// A nonzero recdid marks a total row. It gets a hatched background and a total
				// label in place of the name, and its spec and pack count are left blank.
				if (syukeiRec.recdid != 0)
					PrintFillRect(0.0, y, pageWidth, 1.0, MyApplication.PrintHatchingBrush);

				//	明細項目

				for (int j = 0; j < printFields.FieldInfoes.Count; j++)
				{
					PrintFields.FIELDINFO field = printFields.FieldInfoes[j];
					if (field.Visible)
					{
						RectangleF rect = field.TextRect;
						rect.Y += (float)y;

						switch (j)
						{
						case 0:
							PrintText(syukeiRec.shncod, fontM10, blackBrush, rect, leftMidAlign);		//	商品コード
							break;
						case 1:
							//	商品名
							if (syukeiRec.recdid == 0)
								PrintText(syohinRec.shnnam, fontM10, blackBrush, rect, leftMidAlign);
							else
								PrintText("※合　　　計※", fontM10, blackBrush, rect, evenMidAlign);
							break;
						case 2:
							//	規格
							if (syukeiRec.recdid == 0)
								PrintText(syohinRec.kikaku, fontM10, blackBrush, rect, leftMidAlign);
							break;
						case 3:
							//	入り数
							if (syukeiRec.recdid == 0)
								PrintText(MyApplication.IrisuString(syohinRec.irisu), fontM10, blackBrush, rect, rightMidAlign);		//	入り数								
							break;
						case 4:
							PrintText(MyApplication.SuryoString(syukeiRec.jsuryo), fontM10, blackBrush, rect, rightMidAlign);		//	受注数量				
							break;
						case 5:
							PrintText(MyApplication.SuryoString(syukeiRec.nsuryo), fontM10, blackBrush, rect, rightMidAlign);		//	納入数量								
							break;
						}
					}
				}

				y += 1.0;
			}

			//	枠

			PrintRect(0.0, 3.0, pageWidth, y - 3.0, boldPen);
			// Draws a bold rule under the header row (y = 4) and thin rules between the detail
			// rows from y = 5 onwards.
			PrintLine(0.0, 4.0, pageWidth, 0, boldPen);
			for (int i = 5; i < y; i++)
				PrintLine(0.0, i, pageWidth, 0, thinPen);

			// Starts at 1 because the left edge is already drawn by the frame rectangle. After the
			// grid, more pages follow while the rows printed so far are fewer than the list count.
			for (int i = 1; i < printFields.FieldInfoes.Count; i++)
			{
				PrintFields.FIELDINFO field = printFields.FieldInfoes[i];
				PrintLine((double)field.FrameRect.X, 3.0, 0, y - 3.0, thinPen);
			}

			//	次頁の有無

			e.HasMorePages = (maxDetailLines * e.CurrentPage < syukeiRecList.Count);
		}

		public override void EndPrint(PrintEventArgs e)
		{
		}

		private byte trdkbn = 1;
		private string tskcod = "";

		private List<Prg082Form.SYUKEIREC> syukeiRecList = new List<Prg082Form.SYUKEIREC>();

		//	マスター
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SyohinMst syohinMst = new SyohinMst();

		//	印刷関連
		PrintDocumentEx printDocument = new PrintDocumentEx();
	}
}
