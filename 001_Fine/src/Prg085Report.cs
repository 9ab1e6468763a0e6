/*
 * Prints an outstanding-delivery report for one trading partner over a period, as a paged grid of
 * summary rows. Print stores the partner code, period and row list in fields, checks that the
 * partner exists, shows a print dialog and then hands this report to the print document.
 * PreparePrint, BeginPrint and PrintPage read those stored fields, so Print must set them first.
 * Each page works out which rows it holds from its page number and maxDetailLines, and draws rows
 * with a nonzero recdid as shaded total rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;

namespace Fine
{
	internal class Prg085Report : Report
	{
		//パラメタ
		byte tskkbn = 1;
		string tskcod = "";
		private DateTime bgnday;
		private DateTime endday;
		List<Prg085Form.SYUKEIREC> syukeiRecList = new List<Prg085Form.SYUKEIREC>();

		//データベース
		TorisakiMst torisakiMst = new TorisakiMst();
		SyohinMst syohinMst = new SyohinMst();

		public void Print(string tskcod, DateTime bgnday, DateTime endday, List<Prg085Form.SYUKEIREC> syukeiRecList)
		{
			documentName = "未納品報告書";
			this.tskcod = tskcod;
			this.bgnday = bgnday;
			this.endday = endday;
			this.syukeiRecList = syukeiRecList;
			TORISAKIREC torisakiRec = new TORISAKIREC();
			// If the partner is not registered, an error is shown and the method returns before
			// any dialog opens.
			if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))
			{
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "は登録されていません");
				return;
			}
			PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, System.Drawing.Printing.PaperKind.A4, true, null);
			if (printDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return;
			PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		PrintDocumentEx printDocument = new PrintDocumentEx();

		public override void PreparePrint(PrintEventArgs e)
		{
			// An empty row list cancels the job, so no page is printed that holds only headings.
			e.Cancel = syukeiRecList.Count == 0;
		}

		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(0.06666666666666667, 0.16666666666666666);
			// The first four unit rows are reserved: the title on rows 0–1, the partner and period
			// line on row 2, and the column headings on row 3.
			maxDetailLines = printUnitSize.Height - 4;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			PrintFields printFields = new PrintFields();
			// The order in which fields are added matters. The detail switch picks each column by
			// its index J (0–6), so a field that is added or moved must also be changed there.
			// Columns 2 and 3 are shown only when the company settings enable them.
			printFields.AddField("H", 0, 0, 17, 1, 0.5, 0.0, 0.5, 0.0, "商品コード", true);
			printFields.AddField("H", 0, 0, 33, 1, 0.5, 0.0, 0.5, 0.0, "商品名", true);
			printFields.AddField("H", 0, 0, 17, 1, 0.5, 0.0, 0.5, 0.0, "規格", CompanySetting.kkkkbn == 1);
			printFields.AddField("H", 0, 0, 9, 1, 0.5, 0.0, 0.5, 0.0, "入り数", CompanySetting.irskbn == 1);
			printFields.AddField("H", 0, 0, 13, 1, 0.5, 0.0, 0.5, 0.0, "受注数量", true);
			printFields.AddField("H", 0, 0, 13, 1, 0.5, 0.0, 0.5, 0.0, "納入数量", true);
			printFields.AddField("H", 0, 0, 13, 1, 0.5, 0.0, 0.5, 0.0, "未納数量", true);
			printFields.RecalcLayout();
			float titleWidth = printFields.TotalWidth;

			PrintText(documentName, fontMG20, blackBrush, 0, 0, titleWidth, 2, centerTopAlign);
			PrintText(torisakiMst.GetName(tskkbn, tskcod) + " 御中", fontMG10, blackBrush, 1, 2, titleWidth - 1, 1, leftMidAlign);
			string text1 = string.Format("期間:自{0}～至{1}", MyApplication.GetDateString(bgnday), MyApplication.GetDateString(endday));
			string text2 = string.Format("PAGE {0}", e.CurrentPage);
			PrintText(text1 + "  " + text2, fontMG10, blackBrush, 0, 2, titleWidth - 1, 1, rightMidAlign);

			foreach (var fieldInfo in printFields.FieldInfoes)
			{
				if (fieldInfo.Visible)
				{
					RectangleF rect = fieldInfo.TextRect;
					rect.Y += 3;
					PrintText(fieldInfo.Text, fontMG10, blackBrush, rect, evenMidAlign);
				}
			}

			// delta is the current unit row. It starts just below the headings and ends one past
			// the last printed row.
			double delta = 4;
			for (int I = 0; I < maxDetailLines; I++)
			{
				// For example, with 40 lines per page, row 0 of page 2 maps to index 40.
				int index = maxDetailLines * (e.CurrentPage - 1) + I;
				if (index >= syukeiRecList.Count)
					break;

				var syukeiRec = syukeiRecList[index];
				SYOHINREC syohinRec = new SYOHINREC();
				syohinMst.GetRecord(syohinRec, syukeiRec.shncod);

				// A nonzero recdid marks a total row. It is hatched, shows a label in place of the
				// product name, and leaves spec and pack quantity blank.
				if (syukeiRec.recdid != 0)
					PrintFillRect(0, delta, titleWidth, 1, MyApplication.PrintHatchingBrush);

				for (int J = 0; J < printFields.FieldInfoes.Count; J++)
				{
					var fieldInfo = printFields.FieldInfoes[J];
					if (fieldInfo.Visible)
					{
						RectangleF rect = fieldInfo.TextRect;
						rect.Y += (float)delta;
						switch (J)
						{
							case 0:
								PrintText(syukeiRec.shncod, fontM10, blackBrush, rect, leftMidAlign);
								break;
							case 1:
								if (syukeiRec.recdid == 0)
									PrintText(syohinRec.shnnam, fontM10, blackBrush, rect, leftMidAlign);
								else
									PrintText("※合　　　計※", fontM10, blackBrush, rect, evenMidAlign);
								break;
							case 2:
								if (syukeiRec.recdid == 0)
									PrintText(syohinRec.kikaku, fontM10, blackBrush, rect, leftMidAlign);
								break;
							case 3:
								if (syukeiRec.recdid == 0)
									PrintText(MyApplication.IrisuString(syohinRec.irisu), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 4:
								PrintText(MyApplication.SuryoString(syukeiRec.jsuryo), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 5:
								PrintText(MyApplication.SuryoString(syukeiRec.nsuryo), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 6:
								// The outstanding quantity is ordered minus delivered. For
								// example, 10 ordered and 7 delivered prints 3.
								PrintText(MyApplication.SuryoString(syukeiRec.jsuryo - syukeiRec.nsuryo), fontM10, blackBrush, rect, rightMidAlign);
								break;
						}
					}
				}

				delta++;
			}

			// The frame spans the heading row plus every printed detail row. The lines below split
			// the heading off in bold and separate detail rows thinly.
			PrintRect(0, 3, titleWidth, delta - 3, boldPen);
			PrintLine(0, 4, titleWidth, 0, boldPen);
			for (int I = 5; I < delta; I++)
				PrintLine(0, I, titleWidth, 0, thinPen);
			// Starts at 1 because the outer frame already draws the left edge.
			for (int I = 1; I < printFields.FieldInfoes.Count; I++)
			{
				var fieldInfo = printFields.FieldInfoes[I];
				PrintLine(fieldInfo.FrameRect.X, 3, 0, delta - 3, thinPen);
			}

			// For example, with 40 lines per page and 85 rows, page 2 gives 80 < 85 and requests a
			// third page, and page 3 gives 120 and stops.
			e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
		}

		public override void EndPrint(PrintEventArgs e)
		{
		}
	}
}
