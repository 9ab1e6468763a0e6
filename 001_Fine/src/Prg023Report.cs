/*
 * Prints the billing list report. Print stores the caller's choices and the summary records, shows
 * the print dialog and passes this report to the print document. The print document then calls
 * PreparePrint, BeginPrint and PrintPage. BeginPrint reads the last summary record to decide which
 * of five tax rows each entry shows, which sets how tall one entry is and how many entries fit on
 * a page. PrintPage draws the title, the conditions, the page number, a two-row column header and
 * one block per record, then draws the grid lines over all of it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using FenviVan;
using MapleReport;

namespace Fine
{
	// 請求一覧表
	class Prg023Report : FenviVan.Report
	{
		/// <summary>
		/// Summary rows in print order. Print replaces this list with the one it is given, and
		/// PrintPage pages through it by index.
		/// </summary>
		List<Prg023Form.SYUKEIREC> syukeiRecList = new List<Prg023Form.SYUKEIREC>();

		KubunMst kubunMst = new KubunMst();
		TorisakiMst torisakiMst = new TorisakiMst();

		FenviVan.PrintDocumentEx printDocument = new FenviVan.PrintDocumentEx();

		/// <summary>
		/// Copied from Print's arguments so the print callbacks, which receive no such arguments,
		/// can read them.
		/// </summary>
		byte tskkbn;
		byte kubunID;
		bool shosel;
		bool zeikomi;
		Conditions conditions;
		DateTime bgnday, endday;

		/// <summary>
		/// One flag per tax row, in the order: outside-tax rate 0, outside-tax rate 2, inside-tax
		/// rate 0, inside-tax rate 2, non-taxable. Columns 7 to 9 and the grid lines all use these
		/// flags.
		/// </summary>
		bool[] lineExist;
		/// <summary>
		/// Height of one record block in print units: the number of true flags in lineExist, and at
		/// least 1.
		/// </summary>
		int lineHeight;

		public void Print(byte tskkbn, byte kubunID, bool shosel, Conditions conditions, DateTime bgnday, DateTime endday, List<Prg023Form.SYUKEIREC> syukeiRecList, bool zeikomi)
		{
			documentName = "請求一覧表";

			this.tskkbn = tskkbn;
			this.kubunID = kubunID;
			this.shosel = shosel;
			this.zeikomi = zeikomi;
			this.conditions = conditions;
			this.bgnday = bgnday;
			this.endday = endday;
			this.syukeiRecList = syukeiRecList;

			PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
			// If the dialog is cancelled nothing prints, but the fields set above keep their new
			// values.
			if (printDialog.ShowDialog() != DialogResult.OK)
				return;

			// BeginPrint and PrintPage lay out against the page settings chosen in the dialog.
			PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		public override void PreparePrint(PrintEventArgs e)
		{
			// An empty list cancels the job, so BeginPrint never reads the last element of an
			// empty list.
			e.Cancel = (syukeiRecList.Count == 0);
		}

		public override void BeginPrint(PrintEventArgs e)
		{
			// The flags come from the final record only but apply to every record: a tax row is
			// printed for every entry whenever that row is non-zero in the final record.
			Prg023Form.SYUKEIREC syukei = syukeiRecList[syukeiRecList.Count - 1];
			lineExist = new bool[]{ 
				syukei.kaztai1 != 0 || syukei.szegak1 != 0,
				syukei.kaztai2 != 0 || syukei.szegak2 != 0,
				syukei.uzeshn1 != 0 || syukei.uzegak1 != 0,
				syukei.uzeshn2 != 0 || syukei.uzegak2 != 0,
				(syukei.hikazei) != 0 };

			lineHeight = 0;
			foreach (bool exist in lineExist) if (exist) lineHeight++;
			// If all five rows are zero, a block still takes one unit, so records do not overlap
			// and the division below never divides by zero.
			if (lineHeight == 0) lineHeight = 1;

			SetPrintUnitSize(0.07058823529411765, 0.16666666666666666);
			// The top 5 units hold the title, the conditions and the two header rows. Example: a
			// page 60 units high with three tax rows gives (60-5)/3 = 18 records per page.
			maxDetailLines = (printUnitSize.Height - 5) / lineHeight;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			FenviVan.PrintFields printFields = new FenviVan.PrintFields();
			printFields.AddField("H",  0, 0, 10, 1, 0.1, 0, 0.1, 0, "コード",  true);
			printFields.AddField("H",  0, 0, 25, 1, 0.1, 0, 0.1, 0, MyApplication.GetTorisakiKindName(tskkbn)+"名",  true);
			printFields.AddField("H",  0, 0, 14, 1, 0.1, 0, 0.1, 0, "前月残高",  true);
			printFields.AddField("H",  0, 0, 14, 1, 0.1, 0, 0.1, 0, MyApplication.GetKessaiKindName(tskkbn)+"額",  true);
			printFields.AddField("H",  0, 0, 13, 1, 0.1, 0, 0.1, 0, "調整額",  true);
			printFields.AddField("H",  0, 0, 14, 1, 0.1, 0, 0.1, 0, "繰越額",  true);
			printFields.AddField("H",  0, 0, 14, 1, 0.1, 0, 0.1, 0, MyApplication.GetHasseiKindName(tskkbn)+"額",  true);
			printFields.AddField("H",  0, 0,  6, 1, 0.1, 0, 0.1, 0, "区分",  true);
			printFields.AddField("H",  0, 0, 14, 1, 0.1, 0, 0.1, 0, "課税対象額",  true);
			printFields.AddField("H",  0, 0, 13, 1, 0.1, 0, 0.1, 0, "税額",  true);
			// This column is shown only when CompanySetting.kzbcod is not empty. Fields that are
			// not Visible are skipped when text is drawn, but their FrameRect still positions the
			// vertical lines.
			printFields.AddField("H",  0, 0, 13, 1, 0.1, 0, 0.1, 0, "軽油税額",  CompanySetting.kzbcod != string.Empty);
			printFields.AddField("H",  0, 0, 14, 1, 0.1, 0, 0.1, 0, "当月残高",  true);
			printFields.RecalcLayout();
			float width = printFields.TotalWidth;

			PrintText(documentName, fontMG20, blackBrush,
				0, 0, width, 2, centerTopAlign);

			// conditions.simkbn and conditions.sknhou are indexed by tskkbn. A sknhou of 0 prints
			// 全部; any other value n selects CompanySetting.shonam[n-1].
			string conditionsStr = string.Format("期間:自{0}～至{1} 締日区分:{2:00}",
				MyApplication.GetDateString(bgnday, null), MyApplication.GetDateString(endday, null), conditions.simkbn[tskkbn]);
			if (shosel)
				conditionsStr += " 集金方法:"+(conditions.sknhou[tskkbn] == 0 ? "全部" : CompanySetting.shonam[conditions.sknhou[tskkbn]-1]);

			PrintText(conditionsStr,
				fontMG10, blackBrush,
				0.5, 2, width, 1, leftMidAlign);

			PrintText(MyApplication.PageNumString(e.CurrentPage),
				fontMG10, blackBrush,
				0, 2, width-1, 1, rightMidAlign);

			for (int i = 0; i < printFields.FieldInfoes.Count; i++)
			{
				FenviVan.PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[i];

				if (fieldInfo.Visible)
				{
					RectangleF rect = fieldInfo.TextRect;
					rect.X += 0.5F;
					rect.Width -= 1;
					rect.Y += 3;
					// Column 7 also prints the shared heading 消費税額 across columns 7 to 9. The
					// extra 27 units are the widths of columns 8 and 9 (14+13).
					if (i == 7)
					{
						RectangleF rect2 = rect;
						rect2.Width += 27;
						PrintText("消費税額", fontMG10, blackBrush, rect2, evenMidAlign);
					}

					// Columns outside 7 to 9 span both header rows, 3 and 4. Columns 7 to 9 put
					// their own label in row 4, under the shared heading.
					if (i < 7 || i > 9)
						rect.Height *= 2;
					else
						rect.Y += 1;
					PrintText(fieldInfo.Text, fontMG10, blackBrush, rect, evenMidAlign);
				}
			}

			// Labels for the tax rows, in the same order as lineExist. Each rate comes from
			// GetSyohizeiRitu at the period end date and is multiplied by 100 to print as a
			// percentage.
			string[] taxItemText = new string[]{
				string.Format("{0:0}%外", MyApplication.GetSyohizeiRitu(0, endday)*100),
				string.Format("{0:0}%外", MyApplication.GetSyohizeiRitu(2, endday)*100),
				string.Format("{0:0}%内", MyApplication.GetSyohizeiRitu(0, endday)*100),
				string.Format("{0:0}%内", MyApplication.GetSyohizeiRitu(2, endday)*100),
				"非課税額"
			};

			// Detail blocks start at unit 5, below the header. When the loop ends, y is the bottom
			// of the last block, and the grid lines below use it.
			double y = 5;
			for (int i = 0; i < maxDetailLines; i++)
			{
				// Example: page 2 with 18 records per page starts at index 18.
				int index = maxDetailLines * (e.CurrentPage-1) + i;
				if (index >= syukeiRecList.Count) break;

				Prg023Form.SYUKEIREC syukei = syukeiRecList[index];

				// Rows with a non-zero recdid are summary rows and are shaded. A recdid of 96
				// marks a kubun subtotal; any other non-zero value marks the grand total.
				if (syukei.recdid != 0)
					PrintFillRect(0, y, width, lineHeight, MyApplication.PrintHatchingBrush);

				for(int j = 0; j < printFields.FieldInfoes.Count; j++)
				{
					FenviVan.PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[j];
					if (fieldInfo.Visible)
					{
						RectangleF rect = fieldInfo.TextRect;
						rect.Y += (float)y;
						// Columns 7 to 9 keep a one-unit rectangle and move down one unit for each
						// tax row that exists. The other columns fill the whole block.
						if (j < 7 || j > 9)
							rect.Height *= lineHeight;

						switch (j)
						{
							case 0:
								if (syukei.recdid == 0) PrintText(syukei.tskcod, fontM10, blackBrush, rect, leftMidAlign);
								break;
							case 1:
								if (syukei.recdid != 0)
								{
									string s = (syukei.recdid == 96) ? kubunMst.GetName(kubunID, syukei.kbncod)+"計" : "※合　　　計※";
									PrintText(s, fontM10, blackBrush, rect, evenMidAlign);
								}
								else
									PrintText(torisakiMst.GetShortName(tskkbn, syukei.tskcod), fontM10, blackBrush, rect, leftMidAlign);
								break;
							case 2:
								PrintText(syukei.zenzan.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 3:
								PrintText(syukei.kessai.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 4:
								PrintText(syukei.chosei.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 5:
								PrintText(syukei.krikos.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 6:
								// With zeikomi set, this column adds both outside-tax tax amounts
								// and kzegak to syohin.
								if (zeikomi)
									PrintText((syukei.syohin+syukei.szegak1+syukei.szegak2+syukei.kzegak).ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								else
									PrintText((syukei.syohin).ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 7:
								for(int k = 0; k < 5; k++)
								{
									if (lineExist[k])
									{
										PrintText(taxItemText[k], fontM10, blackBrush, rect, rightMidAlign);
										rect.Y += 1;
									}
								}
								break;
							case 8:
								for(int k = 0; k < 5; k++)
								{
									// For inside-tax rows, the taxable base is the tax-inclusive
									// amount minus its tax. Each value prints only when its tax
									// row exists.
									long[] kaztai = new long[]{ syukei.kaztai1, syukei.kaztai2, syukei.uzeshn1-syukei.uzegak1, syukei.uzeshn2-syukei.uzegak2, syukei.hikazei };
									if (lineExist[k])
									{
										PrintText(kaztai[k].ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
										rect.Y += 1;
									}
								}
								break;
							case 9:
								// The loop stops at four because the non-taxable row has no tax
								// amount, so its slot in this column is left blank.
								for(int k = 0; k < 4; k++)
								{
									long[] szegak = new long[]{ syukei.szegak1, syukei.szegak2, syukei.uzegak1, syukei.uzegak2 };
									if (lineExist[k])
									{
										PrintText(szegak[k].ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
										rect.Y += 1;
									}
								}
								break;
							case 10:
								PrintText(syukei.kzegak.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								break;
							case 11:
								PrintText(syukei.touzan.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								break;
						}
					}
				}

				y += lineHeight;
			}

			// x1 to x2 spans the three tax columns, where the header sub-line and the lines
			// between tax rows are drawn.
			float x1 = printFields.FieldInfoes[7].FrameRect.X;
			float x2 = printFields.FieldInfoes[9].FrameRect.Right;
			PrintRect(0, 3, width, y-3, boldPen);
			PrintLine(x1, 4, x2-x1, 0, thinPen);

			// 横線
			PrintLine(0, 5, width, 0, boldPen);
			// Every lineHeight units a full-width line separates records; the lines in between
			// cross only the tax columns. Example: with lineHeight 3, full lines fall at 8, 11 and
			// 14, and short ones at 6, 7, 9 and 10.
			for (int i = 6; i < y; i++)
			{
				if ((i-5) % lineHeight == 0)
					PrintLine(0, i, width, 0, thinPen);
				else
					PrintLine(x1, i, x2-x1, 0, thinPen);
			}

			// 縦線
			for (int i = 1; i < printFields.FieldInfoes.Count; i++)
			{
				FenviVan.PrintFields.FIELDINFO fieldInfo = printFields.FieldInfoes[i];
				// Columns 8 and 9 start at unit 4 so their lines do not cross the shared heading.
				// The loop starts at 1 because the outer rectangle already forms the left edge.
				if (i == 8 || i == 9)
					PrintLine(fieldInfo.FrameRect.X, 4, 0, y-4, thinPen);
				else
					PrintLine(fieldInfo.FrameRect.X, 3, 0, y-3, thinPen);
			}

			// More pages remain while the records already placed, maxDetailLines per page, are
			// fewer than the list holds.
			e.HasMorePages = (maxDetailLines*e.CurrentPage < syukeiRecList.Count);
		}

		public override void EndPrint(PrintEventArgs e)
		{
		}
	}
}
