/*
 * Prints a one-table report of per-product order and delivery quantities for one trade partner and
 * delivery date. Print stores the inputs and starts printing only if the A4 print dialog returns
 * OK. PreparePrint cancels when there are no records, BeginPrint sizes the page grid, and
 * PrintPage draws one page from the shared record list and signals whether more pages follow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	class Prg502Report : Report
	{
		/// <summary>
		/// Passed with tskcod to TorisakiMst.GetName for the page heading; nothing here changes it.
		/// </summary>
		private byte tskkbn = 1;
		private string tskcod = "";
		private DateTime nouhzk;

		private List<Prg502Form.SYUKEIREC> syukeiRecList = new List<Prg502Form.SYUKEIREC>();

		private TorisakiMst torisakiMst = new TorisakiMst();
		private SyohinMst syohinMst = new SyohinMst();
		PrintDocumentEx printDocument = new PrintDocumentEx();


		public void Print(string tskcod, DateTime nouhzk, List<Prg502Form.SYUKEIREC> syukeiRecList)
		{
			documentName = "ウェルシア送信明細表";
			this.tskcod = tskcod;
			this.nouhzk = nouhzk;
			this.syukeiRecList = syukeiRecList;

			PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
			if (printDialog.ShowDialog() != DialogResult.OK)
				return;

			// Copies the page settings chosen in the dialog into the report before printing.
			PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		public override void PreparePrint(PrintEventArgs e)
		{
			e.Cancel = (syukeiRecList.Count == 0);
		}

		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(1.0 / 15.0, 1.0 / 6.0);
			// Grid rows 0–3 hold the title, the date and partner line, and the column headings, so
			// details start at row 4 and the rest of the page height is left for them.
			maxDetailLines = printUnitSize.Height - 4;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			PrintFields printFields = new PrintFields();
			// The switch in the detail loop selects columns by position, so these calls must stay
			// in this order. The last argument sets visibility, which is why the spec and
			// pack-size columns depend on company settings.
			printFields.AddField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "商品コード", true);
			printFields.AddField("H", 0, 0, 33, 1, 0.5, 0, 0.5, 0, "商品名", true);
			printFields.AddField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "規格", CompanySetting.kkkkbn == 1);
			printFields.AddField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "入り数", CompanySetting.irskbn == 1);
			printFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "受注数量", true);
			printFields.AddField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "納入数量", true);
			printFields.RecalcLayout();

			float totalWidth = printFields.TotalWidth;
			PrintText(documentName, fontMG20, blackBrush, 0, 0, totalWidth, 2, centerTopAlign);

			string text = string.Format("納品日:{0} 取引先:{1}", MyApplication.GetDateString(nouhzk, null), torisakiMst.GetName(tskkbn, tskcod));
			PrintText(text, fontMG10, blackBrush, 1, 2, totalWidth - 1, 1, leftMidAlign);
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, totalWidth - 1, 1, rightMidAlign);

			foreach (PrintFields.FIELDINFO fi in printFields.FieldInfoes)
			{
				if (fi.Visible)
				{
					RectangleF r = fi.TextRect;
					// Moves the column headings onto grid row 3.
					r.Y += 3;
					PrintText(fi.Text, fontMG10, blackBrush, r, evenMidAlign);
				}
			}

			double lineNo = 4;
			for (int row = 0; row < maxDetailLines; ++row)
			{
				// Maps the page and row to a record index; with 60 detail lines, page 2 row 0
				// reads record 60.
				int recno = maxDetailLines * (e.CurrentPage - 1) + row;
				if (recno >= syukeiRecList.Count)
					break;
				Prg502Form.SYUKEIREC syukeiRec = syukeiRecList[recno];
				SYOHINREC syohin = new SYOHINREC();
				syohinMst.GetRecord(syohin, syukeiRec.shncod);

				// A nonzero recdid marks a total row, which is hatched and shows only the total
				// label and the two quantities.
				if (syukeiRec.recdid != 0)
					PrintFillRect(0, lineNo, totalWidth, 1, MyApplication.PrintHatchingBrush);

				for (int col = 0; col < printFields.FieldInfoes.Count; ++col)
				{
					PrintFields.FIELDINFO fi = printFields.FieldInfoes[col];
					if (!fi.Visible) continue;
					RectangleF r = fi.TextRect;
					r.Y += (float)(lineNo);
					switch (col)
					{
						case 0:		// 商品コード
							if (syukeiRec.recdid == 0)
								PrintText(syukeiRec.shncod, fontM10, blackBrush, r, leftMidAlign);
							break;
						case 1:		// 商品名
							if (syukeiRec.recdid == 0)
								PrintText(syohin.shnnam, fontM10, blackBrush, r, leftMidAlign);
							else
								PrintText("※合　　　計※", fontM10, blackBrush, r, evenMidAlign);
							break;
						case 2:		// 規格
							if (syukeiRec.recdid == 0)
								PrintText(syohin.kikaku, fontM10, blackBrush, r, leftMidAlign);
							break;
						case 3:		// 入り数
							if (syukeiRec.recdid == 0)
								PrintText(MyApplication.IrisuString(syohin.irisu), fontM10, blackBrush, r, rightMidAlign);
							break;
						case 4:		// 受注数量
							PrintText(MyApplication.SuryoString(syukeiRec.jsuryo), fontM10, blackBrush, r, rightMidAlign);
							break;
						case 5:		// 納入数量
							PrintText(MyApplication.SuryoString(syukeiRec.nsuryo), fontM10, blackBrush, r, rightMidAlign);
							break;
					}
				}
				++lineNo;
			}
			// Frames the table from the heading row down to the last printed row. A bold rule goes
			// under the headings, and thin rules go between detail rows.
			PrintRect(0, 3, totalWidth, lineNo - 3, boldPen);
			PrintLine(0, 4, totalWidth, 0, boldPen);
			for (int row = 5; row < lineNo; ++row)
				PrintLine(0, row, totalWidth, 0, thinPen);

			// Starts at column 1 because the frame already draws the left edge.
			for (int col = 1; col < printFields.FieldInfoes.Count; ++col)
			{
				PrintFields.FIELDINFO fi = printFields.FieldInfoes[col];
				PrintLine(fi.FrameRect.X, 3, 0, lineNo - 3, thinPen);
			}

			// With 60 lines per page and 120 records, page 2 gives 120 < 120, which is false, so
			// printing stops.
			e.HasMorePages = (maxDetailLines * e.CurrentPage < syukeiRecList.Count);
		}

		public override void EndPrint(PrintEventArgs e)
		{

		}
	}
}
