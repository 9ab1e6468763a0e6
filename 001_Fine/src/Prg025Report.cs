/*
 * Prints a payables or receivables summary table, choosing the title and column captions from
 * tskkbn, from a list of summary records built elsewhere. Print copies the options and records
 * into fields, shows a print dialog and passes this report to printDocument. PreparePrint cancels
 * the job when there are no records. BeginPrint must run before PrintPage because it sets
 * lineExist, lineHeight and maxDetailLines. PrintPage lays out fifteen fixed columns, then draws
 * the title, captions, one slice of records per page and the grid, paging by maxDetailLines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	class Prg025Report : Report
	{
		/// <summary>
		/// Replaced wholesale by Print; the empty initial list only matters if PreparePrint runs
		/// before Print.
		/// </summary>
		private List<Prg025Form.SYUKEIREC> syukeiRecList = new List<Prg025Form.SYUKEIREC>();
        private byte tskkbn, kubunID;
        private bool shosel;
        private bool kurikosiDisp, henpinDisp, szeUchiwakeDisp;
        private Conditions conditions;
        private DateTime bgnday, endday;
        /// <summary>
        /// Five flags, in the same order as the szeRitu labels in PrintPage: two tax-exclusive
        /// rates, two tax-inclusive rates, then non-taxable.
        /// </summary>
        private bool[] lineExist;
        /// <summary>
        /// Number of grid units each record occupies, one per tax sub-row that exists, at least 1.
        /// </summary>
        private int lineHeight;

        private KubunMst kubunMst = new KubunMst();
        private TorisakiMst torisakiMst = new TorisakiMst();
		private PrintDocumentEx printDocument = new PrintDocumentEx();

		public void Print(byte tskkbn, byte kubunID, bool shosel, bool kurikosiDisp, bool henpinDisp, bool szeUchiwakeDisp, bool szeAdjust, Conditions conditions, DateTime bgnday, DateTime endday, List<Prg025Form.SYUKEIREC> syukeiRecList)
        {
            // tskkbn 0 selects one title and any other value the other; the tax-adjusted variant
            // only appends a suffix.
            this.documentName = tskkbn == 0 ? "買掛金管理表" : "売掛金管理表";
            if ( szeAdjust )
            {
                this.documentName += "(税調整)";
            }
            this.tskkbn         = tskkbn;
            this.kubunID        = kubunID;
            this.shosel         = shosel;
            this.kurikosiDisp   = kurikosiDisp;
            this.henpinDisp     = henpinDisp;
            this.szeUchiwakeDisp= szeUchiwakeDisp;
            this.conditions     = conditions;
            this.bgnday         = bgnday;
            this.endday         = endday;
            this.syukeiRecList  = syukeiRecList;

            PrintDialogEx dlg = new PrintDialogEx(printDocument, this.documentName, PaperKind.A4, true, null);
            // On cancel the fields above have already been overwritten, but nothing is printed.
            if ( dlg.ShowDialog() != DialogResult.OK )
            {
                return;
            }
            // The page settings chosen in the dialog must be copied before Print so layout uses
            // them.
            this.PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
		}

		public override void PreparePrint(PrintEventArgs e)
		{
			// Cancelling on an empty list also keeps BeginPrint from indexing Count - 1 on an
			// empty list.
			e.Cancel = syukeiRecList.Count == 0;
		}

		public override void BeginPrint(PrintEventArgs e)
		{
			// Only the last record decides which tax sub-rows exist, and that choice applies to
			// every record on every page.
			Prg025Form.SYUKEIREC r = syukeiRecList[syukeiRecList.Count - 1];
			lineExist = new bool[] 
			{ 
				r.kaztai1 != 0 || r.szegak1 != 0, 
				r.kaztai2 != 0 || r.szegak2 != 0, 
				r.uzeshn1 != 0 || r.uzegak1 != 0, 
				r.uzeshn2 != 0 || r.uzegak2 != 0, 
				r.hikazei != 0
			};

			// Example: kaztai1 nonzero and hikazei nonzero, all others zero, gives lineHeight 2.
			lineHeight = 0;
			foreach ( bool e1 in lineExist )
			{
				if ( e1 )
				{
					lineHeight++;
				}
			}
			// Kept at least 1 so the division below and row heights never become zero.
			if ( lineHeight == 0 )
			{
				lineHeight = 1;
			}

			SetPrintUnitSize(0.07058823529411765, 0.16666666666666666);

			// Five units are reserved for the title, period line and two caption rows. Example:
			// Height 45 and lineHeight 2 give (45 - 5) / 2 = 20 records per page, using integer
			// division.
			maxDetailLines = (printUnitSize.Height - 5) / lineHeight;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);
			PrintFields fields = new PrintFields();
			// Field order is significant: the switch statements and grid code below refer to
			// columns by index 0 to 14, and hidden columns keep their index.
			fields.AddField("H", 0, 0, 10, 1, 0.5, 0, 0.5, 0, "コード", true);
			fields.AddField("H", 0, 0, 25, 1, 0.5, 0, 0.5, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            fields.AddField("H", 0, 0, 14,  1, 0.1, 0, 0.1, 0, "前月残高", true);
            fields.AddField("H", 0, 0, 14,  1, 0.1, 0, 0.1, 0, MyApplication.GetKessaiKindName(tskkbn) + "額", true);
            fields.AddField("H", 0, 0, 13,  1, 0.1, 0, 0.1, 0, "調整額", true);
            fields.AddField("H", 0, 0, 14,  1, 0.1, 0, 0.1, 0, "繰越額", kurikosiDisp);
            fields.AddField("H", 0, 0, 14,  1, 0.1, 0, 0.1, 0, MyApplication.GetHasseiKindName(tskkbn) + "額", true);
            fields.AddField("H", 0, 0, 13,  1, 0.1, 0, 0.1, 0, "返品", henpinDisp);
            fields.AddField("H", 0, 0, 13,  1, 0.1, 0, 0.1, 0, "値引き", henpinDisp);
            fields.AddField("H", 0, 0, 14,  1, 0.1, 0, 0.1, 0, "純"+ MyApplication.GetHasseiKindName(tskkbn) + "額", henpinDisp);
            fields.AddField("H", 0, 0, 6,   1, 0.1, 0, 0.1, 0, "区分", true);
            fields.AddField("H", 0, 0, 14,  1, 0.1, 0, 0.1, 0, "課税対象額", true);
            fields.AddField("H", 0, 0, 13,  1, 0.1, 0, 0.1, 0, "税額", true);
            fields.AddField("H", 0, 0, 13,  1, 0.1, 0, 0.1, 0, "軽油税額", CompanySetting.kzbcod != string.Empty);
            fields.AddField("H", 0, 0, 14,  1, 0.1, 0, 0.1, 0, "当月残高", true);

			// Must run before TotalWidth, TextRect and FrameRect are read.
			fields.RecalcLayout();
			float tableWidth = fields.TotalWidth;

			PrintText(documentName, fontMG20, blackBrush, 0, 0, tableWidth, 2, centerTopAlign);
			string pageInfo = string.Format("期間:自{0}～至{1} 締日区分:{2:00}", MyApplication.GetDateString(bgnday), MyApplication.GetDateString(endday), conditions.simkbn2[tskkbn]);
			if ( shosel )
			{
				// A sknhou value of 0 means all; otherwise it is a 1-based index into shonam.
				pageInfo += " 集金方法:" + ( conditions.sknhou[tskkbn] == 0 ? "全部" : CompanySetting.shonam[conditions.sknhou[tskkbn]-1]);
			}
            PrintText(pageInfo, fontMG10, blackBrush, 0.5, 2, tableWidth, 1, leftMidAlign);
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, tableWidth - 1, 1, rightMidAlign);
			// fields
			for (int i = 0; i < fields.FieldInfoes.Count; i++)
			{
				PrintFields.FIELDINFO fi = (PrintFields.FIELDINFO)fields.FieldInfoes[i];
				if (!fi.Visible)
					continue;
                // Captions sit in the band starting at unit 3, inset half a unit on each side.
                RectangleF r1 = fi.TextRect;
                r1.X += 0.5f;
                r1.Width -= 1;
                r1.Y += 3;
                if (i == 10)
                {
                    RectangleF r2 = r1;
                    // Adds 27 units, the widths of columns 11 and 12 (14 + 13), so one shared
                    // caption spans all three tax columns.
                    r2.Width += 27;
                    PrintText("消費税額", fontMG10, blackBrush, r2, evenMidAlign);
                }
                // Tax columns put their own caption in the lower header unit under the shared
                // caption; all other captions are doubled to fill both units.
                if (10 <= i && i <= 12)
                {
                    r1.Y = r1.Y + 1;
                }
                else
                {
                    r1.Height *= 2;
                }
				PrintText(fi.Text, fontMG10, blackBrush, r1, evenMidAlign);
			}
			// detail
            string[] szeRitu = new string[] { (MyApplication.GetSyohizeiRitu(0, endday) * 100).ToString("0") + "%外", (MyApplication.GetSyohizeiRitu(2, endday) * 100).ToString("0") + "%外", (MyApplication.GetSyohizeiRitu(0, endday) * 100).ToString("0") + "%内", (MyApplication.GetSyohizeiRitu(2, endday) * 100).ToString("0") + "%内", "非課税額" };
			// Detail rows start at unit 5, directly below the header.
			double y = 5;
			for (int n = 0; n < maxDetailLines; n++)
			{
                // Example: 20 lines per page on page 2 with n = 0 gives index 20.
                int idx = maxDetailLines * (e.CurrentPage - 1) + n;
                if (idx >= syukeiRecList.Count)
				{
					break;
				}

                Prg025Form.SYUKEIREC rec = syukeiRecList[idx];
				// Records with a nonzero recdid are total rows; they are hatched, and their code
				// column is left blank.
				if (rec.recdid != 0)
				{
					PrintFillRect(0, y, tableWidth, lineHeight, MyApplication.PrintHatchingBrush);
				}
				for (int i = 0; i < fields.FieldInfoes.Count; i++)
				{
					PrintFields.FIELDINFO fi = (PrintFields.FIELDINFO)fields.FieldInfoes[i];
					if (!fi.Visible)
						continue;
					RectangleF rc = fi.TextRect;
					rc.Y += (float)y;
					if (10 <= i && i <= 12)
					{
						// 税関係は行の高さは 1 行分とする
					}
					else
					{
						// Non-tax columns stretch over all sub-rows of the record, while tax
						// columns stay one unit high and step down per sub-row.
						rc.Height *= lineHeight;
					}
					switch (i)
					{
						case 0:
							if (rec.recdid != 0)
							{
								break;
							}
							PrintText(rec.tskcod, fontM10, blackBrush, rc, leftMidAlign);
							break;
						case 1:
							if (rec.recdid == 0)
							{
								PrintText(torisakiMst.GetShortName(tskkbn, rec.tskcod), fontM10, blackBrush, rc, leftMidAlign);
							}
							else
							{
                                string info  = "";
								// Total kinds 96 to 99 get labels; any other nonzero recdid prints
								// an empty label.
								switch (rec.recdid)
								{
									case 96:
										info = kubunMst.GetName(kubunID, rec.kbncod) + "計";
										break;
									case 97:
										info = "掛" + MyApplication.GetHasseiKindName(tskkbn) + "計";
										break;
									case 98:
										info = "現金" + MyApplication.GetHasseiKindName(tskkbn) + "計";
										break;
									case 99:
										info = "※合\u3000\u3000\u3000計※";
										break;
								}
								PrintText(info, fontM10, blackBrush, rc, evenMidAlign);
							}
							if (szeUchiwakeDisp && rec.recdid == 99)
							{
								string info = string.Format("(伝票消費税 {0:#,##0})  (期間消費税 {1:#,##0})", rec.densze1 + rec.densze2, rec.kknsze1 + rec.kknsze2);
								// Placed one lineHeight below the record's top, across the full
								// table width.
								PrintText(info, fontM10, blackBrush, new RectangleF(0.5f, (float)rc.Y + lineHeight, tableWidth - 1, 1), rightMidAlign);
							}
							break;
						case 2:
							PrintText(rec.zenzan.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 3:
							PrintText(rec.kessai.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 4:
							PrintText(rec.chosei.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 5:
							PrintText(rec.krikos.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 6:
							// With returns shown, column 6 prints the gross amount and column 9
							// the net syohin; otherwise column 6 prints syohin directly, and
							// column 9 is hidden and skipped.
							if (henpinDisp)
							{
								PrintText(rec.plsgak.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							}
							else
							{
								PrintText(rec.syohin.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							}
							break;
						case 7:
							PrintText(rec.henpin.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 8:
							PrintText(rec.nebiki.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 9:
							PrintText(rec.syohin.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 10:
							// Only existing sub-rows are printed and advance the position, so rows
							// stay packed and line up with the other tax columns.
							for (int j = 0; j < 5; j++)
							{
								if (lineExist[j])
								{
									PrintText(szeRitu[j], fontM10, blackBrush, rc, rightMidAlign);
									rc.Y = rc.Y + 1;
								}
							}
							break;
						case 11:
                            // Tax-inclusive rows show the amount minus its tax. Example: uzeshn1
                            // 1100 and uzegak1 100 print 1000.
                            long[] kazei = new long[] { rec.kaztai1, rec.kaztai2, rec.uzeshn1 - rec.uzegak1, rec.uzeshn2 - rec.uzegak2, rec.hikazei };
                            for (int j = 0; j < 5; j++)
							{
								if (lineExist[j])
								{
                                    PrintText(kazei[j].ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
									rc.Y = rc.Y + 1;
								}
							}
							break;
						case 12:
                            long[] syozei = new long[] { rec.szegak1, rec.szegak2, rec.uzegak1, rec.uzegak2 };
                            // Only four entries because the non-taxable sub-row has no tax amount.
                            for (int j = 0; j < 4; j++)
							{
								if (lineExist[j])
								{
                                    PrintText(syozei[j].ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
								    rc.Y = rc.Y + 1;
								}
							}
							break;
						case 13:
							PrintText(rec.kzegak.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							break;
						case 14:
							PrintText(rec.touzan.ToString("#,###,##0"), fontM10, blackBrush, rc, rightMidAlign);
							break;
						default:
							break;
					}
				}
				y += lineHeight;
			}
            // Horizontal bounds of the three tax columns, used for the short lines between
            // sub-rows.
            float szeLeft = fields.FieldInfoes[10].FrameRect.X;
            float szeRight = fields.FieldInfoes[12].FrameRect.Right;
            PrintRect(0, 3, tableWidth, y - 3, boldPen);
            // Separates the shared tax caption from the per-column captions, only across the tax
            // columns.
            PrintLine(szeLeft, 4, szeRight - szeLeft, 0, thinPen);
			PrintLine(0, 5, tableWidth, 0, boldPen);
			// 横線
			for (int i = 6; i < y; i++)
			{
				if ((i - 5) % lineHeight == 0)
				{
                    PrintLine(0, i, tableWidth, 0, thinPen);
				}
				else
				{
					PrintLine(szeLeft, i, szeRight - szeLeft, 0, thinPen);
				}
			}
			// 縦線
			for (int i = 1; i < fields.FieldInfoes.Count; i++)
			{
				PrintFields.FIELDINFO fi = (PrintFields.FIELDINFO)fields.FieldInfoes[i];
				if (!fi.Visible)
					continue;
				if (i == 11 || i == 12)
				{
                    PrintLine(fi.FrameRect.X, 4, 0, y - 4, thinPen);
                }
				else
				{
					PrintLine(fi.FrameRect.X, 3, 0, y - 3, thinPen);
				}
			}

            // Example: 20 lines per page and 45 records gives 40 < 45 on page 2, so page 3
            // follows.
            e.HasMorePages = ( maxDetailLines * e.CurrentPage < syukeiRecList.Count );
        }
		public override void EndPrint(PrintEventArgs e)
		{
		}
	}
}
