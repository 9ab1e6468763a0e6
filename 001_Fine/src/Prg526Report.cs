/*
 * Prints a per-partner purchase or sales summary as a paged table on A4. Print stores the
 * aggregated records and shows a print dialog, then hands this report to the print document, which
 * calls PreparePrint, BeginPrint, PrintPage once per page, and EndPrint. BeginPrint derives the
 * unit grid and how many records fit on a page. PrintPage redraws the title and headers on every
 * page, prints that page's slice of the records as two-row blocks (amount over tax), and then
 * draws the grid lines over them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	class Prg526Report : Report
	{
		/// <summary>
		/// tskkbn picks between the two report kinds and is passed to every name lookup; kubunID
		/// selects the category whose names label the subtotal rows.
		/// </summary>
		byte tskkbn, kubunID;
		Conditions conditions;
		DateTime bgnday, endday;
		/// <summary>
		/// Replaced by the caller's list in Print; PrintPage reads records from it by index.
		/// </summary>
		List<Prg526Form.SYUKEIREC> syukeiRecList = new List<Prg526Form.SYUKEIREC>();
		KubunMst kubunMst = new KubunMst();
		TorisakiMst torisakiMst = new TorisakiMst();
		PrintDocumentEx printDocument = new PrintDocumentEx();

		/// <summary>
		/// Set in Print; both widens the grid and shows or hides the non-taxable column.
		/// </summary>
		bool hikazeiExist;

		public Prg526Report()
		{
		}

		public void Print(
			byte tskkbn,
			byte kubunID,
			Conditions conditions,
			DateTime bgnday, DateTime endday,
			List<Prg526Form.SYUKEIREC> syukeiRecList)
		{
			// A tskkbn of 0 selects the first title; any other value selects the second.
			this.documentName = tskkbn == 0 ? "仕入先別仕入一覧表" : "得意先別売上一覧表";
			this.tskkbn = tskkbn;
			this.kubunID = kubunID;
			this.conditions = conditions;
			this.bgnday = bgnday;
			this.endday = endday;
			this.syukeiRecList = syukeiRecList;

			// Only the last record is checked, so the column appears on every page whenever the
			// [0,1,*] and [1,1,*] amounts in that record add up to a nonzero value.
			Prg526Form.SYUKEIREC lastSyukeiRec = syukeiRecList[syukeiRecList.Count - 1];
			hikazeiExist = lastSyukeiRec.kingak[0, 1, 0] + lastSyukeiRec.kingak[1, 1, 0]
				+ lastSyukeiRec.kingak[0, 1, 1] + lastSyukeiRec.kingak[1, 1, 1] != 0;

			PrintDialogEx dialog = new PrintDialogEx(
				printDocument, this.documentName, PaperKind.A4, true, null);
			// A cancelled dialog returns here, before the page settings are copied or anything is
			// printed.
			if (dialog.ShowDialog() != DialogResult.OK)
				return;

			this.PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		public override void PreparePrint(PrintEventArgs e)
		{
			// An empty list cancels the job before BeginPrint runs.
			e.Cancel = syukeiRecList.Count == 0;
		}

		public override void BeginPrint(PrintEventArgs e)
		{
			// One more column needs a denominator of 44 instead of 41, so each horizontal unit
			// gets smaller and the wider table still fits the page.
			this.SetPrintUnitSize(3.0 / (hikazeiExist ? 44.0 : 41.0), 1 / 6.0);
			// Rows 0-4 hold the title, the period line and the two header rows; each record takes
			// two rows. For example, a height of 65 units gives (65 - 5) / 2 = 30 records per
			// page.
			maxDetailLines = (printUnitSize.Height - 5) / 2;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			// The order of the AddField calls fixes the field indices that the switch below and
			// the grid-line code rely on; a hidden field keeps its index.
			PrintFields fields = new PrintFields();
			fields.AddField("H", 0, 0, 9, 2, 0.3, 0, 0.3, 0, "コード", true);
			fields.AddField("H", 0, 0, 25, 2, 0.3, 0, 0.3, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
			fields.AddField("H", 0, 0, 5, 1, 0.2, 0, 0.2, 0, "種別", true);
			fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "掛" + MyApplication.GetTradeName(tskkbn, 2), true);
			fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "現金" + MyApplication.GetTradeName(tskkbn, 2), true);
			fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "通常外税分", true);
			fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "通常内税分", true);
			fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "軽減外税分", true);
			fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "軽減内税分", true);
			fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "非課税", hikazeiExist);
			fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, MyApplication.GetTradeName(tskkbn, 2) + "合計", true);
			fields.RecalcLayout();
			float fieldsWidth = fields.TotalWidth;

			PrintText(documentName, fontMG20, blackBrush, 0, 0, fieldsWidth, 2, centerTopAlign);

			string s = string.Format("期間:自{0}～至{1}", MyApplication.GetDateString(bgnday, null), MyApplication.GetDateString(endday, null));
			if (conditions.simkbn2[tskkbn] != 0) s += string.Format(" 締日区分:{0:00}", conditions.simkbn2[tskkbn]);
			PrintText(s, fontMG10, blackBrush, 0.5, 2, fieldsWidth, 1, leftMidAlign);

			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, fieldsWidth - 1, 1, rightMidAlign);

			// Headers start at row 3. The four tax-part columns show their own label on row 4,
			// under a group label drawn once, starting from each outer-tax column. All other
			// headers span rows 3-4.
			foreach (var fieldInfo in fields.FieldInfoes)
			{
				if (!fieldInfo.Visible) continue;
				RectangleF rect = fieldInfo.TextRect;
				rect.Y += 3;

				if (fieldInfo.Text.EndsWith("税分"))
				{
					if (fieldInfo.Text.EndsWith("外税分"))
					{
						RectangleF rect2 = rect;
						// Widening by one 15-unit column centres the group label across the pair
						// of columns.
						rect2.Width += 15;
						PrintText(fieldInfo.Text == "通常外税分" ? "通常課税" : "軽減課税", fontMG10, blackBrush, rect2, evenMidAlign);
					}
					rect.Y += 1;
				}
				else
				{
					rect.Height = 2;
				}
				PrintText(fieldInfo.Text, fontMG10, blackBrush, rect, evenMidAlign);
			}

			double y = 5;

			// Page n starts at record maxDetailLines * (n - 1). With 30 lines per page, page 2
			// starts at record 30 and stops early at the end of the list.
			for (int j = 0; j < maxDetailLines; j++)
			{
				int i = maxDetailLines * (e.CurrentPage - 1) + j;
				if (i >= syukeiRecList.Count) break;

				Prg526Form.SYUKEIREC curSyukeiRec = syukeiRecList[i];

				// A nonzero recdid marks a total row, which gets a hatched background and no code.
				if (curSyukeiRec.recdid != 0)
				{
					PrintFillRect(0, y, fieldsWidth, 2, MyApplication.PrintHatchingBrush);
				}

				for (int fieldIndex = 0; fieldIndex < fields.FieldInfoes.Count; fieldIndex++)
				{
					if (!fields.FieldInfoes[fieldIndex].Visible) continue;
					RectangleF rect = fields.FieldInfoes[fieldIndex].TextRect;
					rect.Y += (float)y;

					switch (fieldIndex)
					{
						case 0:
							if (curSyukeiRec.recdid != 0) break;
							PrintText(curSyukeiRec.tskcod, fontM10, blackBrush, rect, leftMidAlign);
							break;

						case 1:
							if (curSyukeiRec.recdid == 0)
								PrintText(torisakiMst.GetShortName(tskkbn, curSyukeiRec.tskcod), fontM10, blackBrush, rect, leftMidAlign);
							else
							{
								// A recdid of 96 prints the category name followed by a total
								// suffix; any other nonzero value prints the grand-total label.
								string name = curSyukeiRec.recdid == 96 ? kubunMst.GetName(kubunID, curSyukeiRec.kbncod) + "計" : "※合　　　計※";
								PrintText(name, fontM10, blackBrush, rect, evenMidAlign);
							}
							break;

						case 2:
							PrintText("金額", fontM10, blackBrush, rect, evenMidAlign);
							rect.Y += 1;
							PrintText("税額", fontM10, blackBrush, rect, evenMidAlign);
							break;

						case 3:
							{
								// Sums every [0,*,*] cell, which feeds the first amount column.
								long kin = curSyukeiRec.kingak[0, 0, 0] + curSyukeiRec.kingak[0, 0, 1]
									+ curSyukeiRec.kingak[0, 1, 0] + curSyukeiRec.kingak[0, 1, 1]
									+ curSyukeiRec.kingak[0, 2, 0] + curSyukeiRec.kingak[0, 2, 1];
								long sze = curSyukeiRec.szegak[0, 0, 0] + curSyukeiRec.szegak[0, 0, 1]
									+ curSyukeiRec.szegak[0, 1, 0] + curSyukeiRec.szegak[0, 1, 1]
									+ curSyukeiRec.szegak[0, 2, 0] + curSyukeiRec.szegak[0, 2, 1];
								PrintText(kin.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								rect.Y += 1;
								PrintText(sze.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
							}
							break;

						case 4:
							{
								long kin = curSyukeiRec.kingak[1, 0, 0] + curSyukeiRec.kingak[1, 0, 1]
									+ curSyukeiRec.kingak[1, 1, 0] + curSyukeiRec.kingak[1, 1, 1]
									+ curSyukeiRec.kingak[1, 2, 0] + curSyukeiRec.kingak[1, 2, 1];
								long sze = curSyukeiRec.szegak[1, 0, 0] + curSyukeiRec.szegak[1, 0, 1]
									+ curSyukeiRec.szegak[1, 1, 0] + curSyukeiRec.szegak[1, 1, 1]
									+ curSyukeiRec.szegak[1, 2, 0] + curSyukeiRec.szegak[1, 2, 1];
								PrintText(kin.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								rect.Y += 1;
								PrintText(sze.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
							}
							break;

						case 5:
							{
								// The tax-part columns add both first-index slots for one [*,b,c]
								// pair: cases 5 to 8 use (0,0), (0,1), (2,0) and (2,1).
								long kin = curSyukeiRec.kingak[0, 0, 0] + curSyukeiRec.kingak[1, 0, 0];
								long sze = curSyukeiRec.szegak[0, 0, 0] + curSyukeiRec.szegak[1, 0, 0];
								PrintText(kin.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								rect.Y += 1;
								PrintText(sze.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
							}
							break;

						case 6:
							{
								long kin = curSyukeiRec.kingak[0, 0, 1] + curSyukeiRec.kingak[1, 0, 1];
								long sze = curSyukeiRec.szegak[0, 0, 1] + curSyukeiRec.szegak[1, 0, 1];
								PrintText(kin.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								rect.Y += 1;
								PrintText(sze.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
							}
							break;

						case 7:
							{
								long kin = curSyukeiRec.kingak[0, 2, 0] + curSyukeiRec.kingak[1, 2, 0];
								long sze = curSyukeiRec.szegak[0, 2, 0] + curSyukeiRec.szegak[1, 2, 0];
								PrintText(kin.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								rect.Y += 1;
								PrintText(sze.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
							}
							break;

						case 8:
							{
								long kin = curSyukeiRec.kingak[0, 2, 1] + curSyukeiRec.kingak[1, 2, 1];
								long sze = curSyukeiRec.szegak[0, 2, 1] + curSyukeiRec.szegak[1, 2, 1];
								PrintText(kin.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								rect.Y += 1;
								PrintText(sze.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
							}
							break;

						case 9:
							{
								// The non-taxable column prints an amount only, so its lower row
								// stays empty.
								long kin = curSyukeiRec.kingak[0, 1, 0] + curSyukeiRec.kingak[1, 1, 0]
									+ curSyukeiRec.kingak[0, 1, 1] + curSyukeiRec.kingak[1, 1, 1];
								PrintText(kin.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
							}
							break;

						case 10:
							{
								// The total column is the sum of all twelve cells of each array,
								// which equals the sum of columns 3 and 4.
								long kin = curSyukeiRec.kingak[0, 0, 0] + curSyukeiRec.kingak[0, 0, 1]
									+ curSyukeiRec.kingak[0, 1, 0] + curSyukeiRec.kingak[0, 1, 1]
									+ curSyukeiRec.kingak[0, 2, 0] + curSyukeiRec.kingak[0, 2, 1]
									+ curSyukeiRec.kingak[1, 0, 0] + curSyukeiRec.kingak[1, 0, 1]
									+ curSyukeiRec.kingak[1, 1, 0] + curSyukeiRec.kingak[1, 1, 1]
									+ curSyukeiRec.kingak[1, 2, 0] + curSyukeiRec.kingak[1, 2, 1];
								long sze = curSyukeiRec.szegak[0, 0, 0] + curSyukeiRec.szegak[0, 0, 1]
									+ curSyukeiRec.szegak[0, 1, 0] + curSyukeiRec.szegak[0, 1, 1]
									+ curSyukeiRec.szegak[0, 2, 0] + curSyukeiRec.szegak[0, 2, 1]
									+ curSyukeiRec.szegak[1, 0, 0] + curSyukeiRec.szegak[1, 0, 1]
									+ curSyukeiRec.szegak[1, 1, 0] + curSyukeiRec.szegak[1, 1, 1]
									+ curSyukeiRec.szegak[1, 2, 0] + curSyukeiRec.szegak[1, 2, 1];
								PrintText(kin.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
								rect.Y += 1;
								PrintText(sze.ToString("#,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
							}
							break;
					}
				}

				y += 2;
			}

			// x1 is where the amount/tax split lines start, at the type column. x2 to x3 spans the
			// four grouped tax columns.
			float x1 = fields.FieldInfoes[2].FrameRect.X;
			float x2 = fields.FieldInfoes[5].FrameRect.X;
			float x3 = fields.FieldInfoes[8].FrameRect.Right;
			PrintRect(0, 3, fieldsWidth, y - 3, boldPen);
			PrintLine(x2, 4, x3 - x2, 0, thinPen);
			PrintLine(0, 5, fieldsWidth, 0, boldPen);
			// For each record block starting at row d - 1, a thin line at row d separates amount
			// from tax from the type column rightwards. The line at row d + 1 closes the block
			// across the whole width.
			for (int d = 6; d < y; d += 2)
			{
				PrintLine(x1, d, fieldsWidth - x1, 0, thinPen);
				PrintLine(0, d + 1, fieldsWidth, 0, thinPen);
			}

			// Index 0 is skipped because the outer box already draws the left edge. Columns 6 and
			// 8 start at row 4, so their lines do not cut through the group label above them.
			for (int fieldIndex = 1; fieldIndex < fields.FieldInfoes.Count; fieldIndex++)
			{
				if (!fields.FieldInfoes[fieldIndex].Visible) continue;
				int headerHeight = fieldIndex == 6 || fieldIndex == 8 ? 4 : 3;
				PrintLine(fields.FieldInfoes[fieldIndex].FrameRect.X, headerHeight, 0, y - headerHeight, thinPen);
			}

			// With 30 lines per page and 65 records, page 2 gives 60 < 65, so a third page
			// follows.
			e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
		}

		/// <summary>
		/// No end-of-job work is done.
		/// </summary>
		public override void EndPrint(PrintEventArgs e)
		{

		}
	}
}
