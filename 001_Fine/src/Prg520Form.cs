/*
 * Shows a per-customer sales report in a scrolling grid. A condition dialog supplies a date range
 * and a customer code range. CreateSyukeiRecList reads the matching hanbai rows and folds them
 * into one SYUKEIREC per customer, plus two total rows, and the ScrollWnd draw handlers paint
 * syukeiRecList row by row. The constructor builds the field layout once, and the order of the
 * data fields it adds must match the column indexes in scrollWnd_DrawData's switch. bgnday,
 * endday, conditions and syukeiRecList are set by the condition step and read by recalculation,
 * drawing and printing, so a dialog must have been accepted once before recalculating.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	public partial class Prg520Form : Form
	{
		/// <summary>
		/// One grid row, holding either a customer's figures or one of the two total rows. The
		/// d-prefixed amounts cover bgnday to endday, and the m-prefixed ones cover the
		/// month-to-date range computed in CreateSyukeiRecList.
		/// </summary>
		public class SYUKEIREC
		{
			public byte recdid = 0;										// 合計レコード識別(０：明細、９８：合計、９９：全得意先計)
			public string tskcod = "";									// 得意先コード

			public long duriage = 0;									// 当日売上
			public long dhenpin = 0;									// 当日返品
			public long dnebiki = 0;									// 当日値引
			public long daraeki = 0;									// 当日粗利益

			public long muriage = 0;									// 当月売上
			public long mhenpin = 0;									// 当月返品
			public long mnebiki = 0;									// 当月値引
			public long maraeki = 0;									// 当月粗利益
		}

		private Conditions conditions;
		/// <summary>
		/// Chooses which row of the condition arrays and which master records are used; only 0 or 1
		/// is kept, with 1 as the default.
		/// </summary>
		private byte tskkbn = 1;
		private DateTime bgnday;
		private DateTime endday;

		private Font drawFont;
		/// <summary>
		/// Holds customer rows in code order, followed by the 98 and 99 total rows when any
		/// customer row exists; a list index is the grid row index used by the draw handlers.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
		private ScrollWndField scrollWndField;

		private KubunMst kubunMst = new KubunMst();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();

		public Prg520Form(string[] args)
		{
			InitializeComponent();
			// A missing or unparsable argument, or a value above 1, falls back to 1; TryParse
			// writes 0 on failure, so the reset is needed.
			if (args.Length == 0 || !byte.TryParse(args[0], out tskkbn) || tskkbn < 0 || tskkbn > 1) tskkbn = 1;

			// 描画用フォントを作成する
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));

			// 描画フィールド情報を作成する
			Graphics grp = scrollWnd.CreateGraphics();
			// Subtracting the width of "M" from that of "MM" leaves one character's advance
			// without the padding MeasureString adds, and that becomes the grid's column unit. The
			// row height is 1.4 times the text height plus one, so a 15-pixel height gives
			// 15*14/10+1 = 22.
			int width = (int)grp.MeasureString("MM", drawFont).Width - (int)grp.MeasureString("M", drawFont).Width;
			int height = (int)grp.MeasureString("M", drawFont).Height * 14 / 10 + 1;
			scrollWndField = new ScrollWndField(width, height);
			scrollWndField.AddNameTitleField("H", 0, 0, 1, 2, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 2, 0.3, 0, 0.3, 0, "コード", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 31, 2, 0.3, 0, 0.3, 0, "得意先名", true);
			// Group headings span their columns: 52 is four 13-wide amount columns, and 59 for the
			// month group is those four plus the 7-wide rate column.
			scrollWndField.AddDataTitleField("H", 0, 0, 52, 1, 2.5, 0, 2.5, 0, "当日", true);
			scrollWndField.AddDataTitleField("V", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "売上", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "返品", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "値引", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "粗利額", true);

			scrollWndField.AddDataTitleField("H", 0, -1, 59, 1, 2.5, 0, 2.5, 0, "当月", true);
			scrollWndField.AddDataTitleField("V", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "売上", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "返品", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "値引", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "粗利額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "粗利率", true);

			// A zero-width field is stretched at draw time to the right edge of the grid, filling
			// the space past the last column.
			scrollWndField.AddDataTitleField("H", 0, -1, 0, 2, 0.3, 0, 0.3, 0, "", true);

			scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.1, 0, 0.1, 0, "", true);
			// Data fields are drawn by index, so this order (code, name, four daily amounts, four
			// monthly amounts, rate, filler) must match the case numbers in scrollWnd_DrawData.
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.1, 0, 0.1, 0, "コード", true);
			scrollWndField.AddDataField("H", 0, 0, 31, 1, 0.1, 0, 0.1, 0, "得意先名", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "売上", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "返品", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "値引", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "粗利額", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "売上", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "返品", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "値引", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.1, 0, 0.1, 0, "粗利額", true);
			scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.1, 0, 0.1, 0, "粗利率", true);

			scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.1, 0, 0.1, 0, "", true);

			scrollWndField.RecalcLayout();

			// The header is two units tall, matching the height-2 title fields.
			scrollWnd.HeaderHeight = height * 2;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = width;
			scrollWnd.DataUnitHeight = height;
			// Rounds the data width up to whole column units: a DataWidth of 1000 with a unit of 8
			// gives 999/8+1 = 125. The row count stays 0 until data is loaded.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
		}

		/// <summary>
		/// Passing the form itself as sender makes a cancelled first dialog close the form.
		/// </summary>
		private void Prg520Form_Shown(object sender, EventArgs e)
		{
			// 条件ダイアログを表示する
			conditionButton_Click(this, null);
		}

		private void conditionButton_Click(object sender, EventArgs e)
		{
			// 条件ダイアログを開いて、条件を取得する
			ConditionWnd condWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			condWnd.AddPane(new ConditionPaneKikan(tskkbn, ConditionPaneKikan.ConditionTypes.HanbaiKikanYmd));
			condWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
			ConditionDialog dlg = new ConditionDialog("得意先別売上日報の条件設定", condWnd);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// On OK the shared conditions are saved and then cloned, so this form keeps its
				// own copy. The date range comes from slot 2 of the tskkbn row.
				condWnd.SaveConditions();
				this.conditions = MyApplication.Conditions.Clone();
				this.bgnday = conditions.bgnday[tskkbn, 2];
				this.endday = conditions.endday[tskkbn, 2];
				this.conditionLabel.Text = string.Format("売上期間:自{0}～至{1}",
					MyApplication.GetDateString(bgnday, null),
					MyApplication.GetDateString(endday, null));
				CreateSyukeiRecList();
			}
			else if (sender == this)
			{
				// A cancel from the button instead leaves the previous conditions and rows
				// untouched.
				this.Close();
			}
		}

		private void recalcButton_Click(object sender, EventArgs e)
		{
			// Reruns the query with the conditions from the last accepted dialog, so rows changed
			// since then are picked up.
			CreateSyukeiRecList();
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			// 得意先別売上日報を印刷する
			Prg520Report report = new Prg520Report();
			// Prints the rows and dates last computed, without querying again.
			report.Print(bgnday, endday, syukeiRecList);
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO fld in scrollWndField.NameTitleFields)
			{
				if (!fld.Visible) continue;
				scrollWnd.DrawFrame(e.Graphics, fld.FrameRect, MyApplication.TitleBackBrush, null, 0);
				scrollWnd.DrawText(e.Graphics, fld.Text, drawFont, MyApplication.TitleTextBrush, fld.TextRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			for (int i = 0; i < scrollWndField.DataTitleFields.Count; i++)
			{
				ScrollWndField.FIELDINFO fld = scrollWndField.DataTitleFields[i];
				if (!fld.Visible) continue;

				// Rectangle is a struct, so these copies can be shifted for horizontal scrolling
				// without changing the stored field layout.
				Rectangle frmRect = fld.FrameRect;
				Rectangle txtRect = fld.TextRect;
				frmRect.X += e.Offset.X;									//★★ここが重要ポイント	※スクロール量分だけオフセットするんやで
				txtRect.X += e.Offset.X;									//★★ここが重要ポイント	※スクロール量分だけオフセットするんやで
				// The zero-width filler field is widened to reach the grid's right edge.
				if (frmRect.Width == 0 && frmRect.Left < scrollWnd.Width)
				{
					frmRect.Width = scrollWnd.Width - frmRect.Left;
				}
				scrollWnd.DrawFrame(e.Graphics, frmRect, MyApplication.TitleBackBrush, null, 0);
				scrollWnd.DrawText(e.Graphics, fld.Text, drawFont, MyApplication.TitleTextBrush, txtRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			int drwy = e.DrawRect.Y;
			for (int iy = e.DrawRange.Top; iy < e.DrawRange.Bottom; iy++)
			{
				SYUKEIREC syukeiRec = (iy < syukeiRecList.Count) ? syukeiRecList[iy] : null;
				// Background precedence is the selected row first, then total rows in light cyan,
				// then the normal name color; rows past the end of the list get the normal color.
				Brush rowBackBrush = (iy == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
									 (syukeiRec != null && syukeiRec.recdid != 0) ? Brushes.LightCyan : MyApplication.NameBackBrush;
				Brush rowTextBrush = (iy == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : MyApplication.NameTextBrush;
				// Only frames are painted here; the name column carries no text.
				for (int ix = 0; ix < scrollWndField.NameFields.Count; ix++)					//左端項目領域
				{
					ScrollWndField.FIELDINFO fld = scrollWndField.NameFields[ix];
					if (!fld.Visible) continue;

					Rectangle frmRect = fld.FrameRect;
					Rectangle txtRect = fld.TextRect;
					frmRect.Y += drwy;
					txtRect.Y += drwy;
					scrollWnd.DrawFrame(e.Graphics, frmRect, rowBackBrush, null, 0);
				}
				// Each row is placed one row height below the previous one, starting from the
				// first visible row's top.
				drwy += e.DrawRect.Height;
			}
		}

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int drwy = e.DrawRect.Y;
			for (int iy = e.DrawRange.Top; iy < e.DrawRange.Bottom; iy++)
			{
				SYUKEIREC syukeiRec = (iy < syukeiRecList.Count) ? syukeiRecList[iy] : null;
				Brush rowBackBrush = (iy == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
									 (syukeiRec != null && syukeiRec.recdid != 0) ? Brushes.LightCyan : MyApplication.DataBackBrush;
				Brush rowTextBrush = (iy == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
				for (int ix = 0; ix < scrollWndField.DataFields.Count; ix++)					//明細領域
				{
					ScrollWndField.FIELDINFO fld = scrollWndField.DataFields[ix];
					if (!fld.Visible) continue;

					Rectangle frmRect = fld.FrameRect;
					Rectangle txtRect = fld.TextRect;
					frmRect.X += e.Offset.X;									//★★ここが重要ポイント	※スクロール量分だけオフセットするんやで
					frmRect.Y += drwy;
					txtRect.X += e.Offset.X;									//★★ここが重要ポイント	※スクロール量分だけオフセットするんやで
					txtRect.Y += drwy;
					if (frmRect.Width == 0 && frmRect.Left < scrollWnd.Width)
					{
						frmRect.Width = scrollWnd.Width - frmRect.Left;
					}
					scrollWnd.DrawFrame(e.Graphics, frmRect, rowBackBrush, null, 0);
					// Rows beyond the list still get their frames, so the visible grid area is
					// filled.
					if (syukeiRec != null)
					{
						switch (ix)
						{
							case 0:															// 得意先コード
								// Total rows leave the code cell blank.
								if (syukeiRec.recdid != 0) break;
								scrollWnd.DrawText(e.Graphics, syukeiRec.tskcod, drawFont, rowTextBrush, txtRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 1:															// 得意先名
								if (syukeiRec.recdid == 0)
								{
									scrollWnd.DrawText(e.Graphics, torisakiMst.GetShortName(tskkbn, syukeiRec.tskcod), drawFont, rowTextBrush, txtRect, StringAlignment.Near, StringAlignment.Center, false);
								}
								else
								{
									string wrk = (syukeiRec.recdid == 98 ? "合計" : "全得意先計");
									// The marker is centered in the full cell, and the label is
									// centered in a copy narrowed by 30 pixels on each side.
									scrollWnd.DrawText(e.Graphics, "※※", drawFont, rowTextBrush, txtRect, StringAlignment.Center, StringAlignment.Center, true);
									txtRect.X += 30;
									txtRect.Width -= 60;
									scrollWnd.DrawText(e.Graphics, wrk, drawFont, rowTextBrush, txtRect, StringAlignment.Center, StringAlignment.Center, true);
								}
								break;
							case 2:
								// The # format groups thousands and prints nothing for zero, so
								// 1234567 shows as 1,234,567 and 0 leaves the cell empty; the 99
								// row's daily cells stay empty this way.
								scrollWnd.DrawText(e.Graphics, syukeiRec.duriage.ToString("#,###,###"), drawFont, rowTextBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 3:
								scrollWnd.DrawText(e.Graphics, syukeiRec.dhenpin.ToString("#,###,###"), drawFont, rowTextBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 4:
								scrollWnd.DrawText(e.Graphics, syukeiRec.dnebiki.ToString("#,###,###"), drawFont, rowTextBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 5:
								scrollWnd.DrawText(e.Graphics, syukeiRec.daraeki.ToString("#,###,###"), drawFont, rowTextBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 6:
								scrollWnd.DrawText(e.Graphics, syukeiRec.muriage.ToString("#,###,###"), drawFont, rowTextBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 7:
								scrollWnd.DrawText(e.Graphics, syukeiRec.mhenpin.ToString("#,###,###"), drawFont, rowTextBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 8:
								scrollWnd.DrawText(e.Graphics, syukeiRec.mnebiki.ToString("#,###,###"), drawFont, rowTextBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 9:
								scrollWnd.DrawText(e.Graphics, syukeiRec.maraeki.ToString("#,###,###"), drawFont, rowTextBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 10:
								// The rate is monthly gross profit over net monthly sales (sales
								// minus returns minus discounts), and it is skipped when the net
								// is zero to avoid dividing by zero. For example, a profit of
								// 2,000 on 12,000 sales, 1,000 returns and 1,000 discounts gives
								// 2000*100/10000 = 20.00.
								if (syukeiRec.muriage - syukeiRec.mhenpin - syukeiRec.mnebiki != 0)
								{
									decimal wk = syukeiRec.maraeki * 100m / (syukeiRec.muriage - syukeiRec.mhenpin - syukeiRec.mnebiki);
									scrollWnd.DrawText(e.Graphics, wk.ToString("0.00"), drawFont, rowTextBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
						}
					}
				}
				drwy += e.DrawRect.Height;
			}
		}

		public void CreateSyukeiRecList()
		{
			this.syukeiRecList.Clear();

			// 売上データを集計する
			// The month-to-date range starts on the day of the month given by kisgap % 100. If
			// that day comes after bgnday, the start moves back one month. For example, with a
			// start day of 21 and bgnday on the 10th, totals begin on the 21st of the previous
			// month. A day past the end of bgnday's month becomes its last day.
			DateTime wkday = new DateTime(bgnday.Year, bgnday.Month, Math.Min(MyApplication.SystemRec.kisgap % 100, DateTime.DaysInMonth(bgnday.Year, bgnday.Month)));
			if (wkday > bgnday) wkday = wkday.AddMonths(-1);
			// The query runs from wkday to endday, so one pass yields both the monthly and the
			// daily figures; rows dated on or after bgnday also count toward the daily figures.
			string sqlstr = string.Format("select * from hanbai where tskkbn = {0} and hizuke >= '{1}' and hizuke <= '{2}' and trdkbn = 2 and noukbn <> 2 and meikbn < 2",
				tskkbn, wkday.ToShortDateString(), endday.ToShortDateString());
			// An empty code bound means no bound. Quotes are doubled so that a code cannot end the
			// SQL literal.
			if (conditions.bgntsk[tskkbn] != "") sqlstr += string.Format(" and tskcod >= '{0}'", (conditions.bgntsk[tskkbn] ?? "").Replace("'", "''"));
			if (conditions.endtsk[tskkbn] != "") sqlstr += string.Format(" and tskcod <= '{0}'", (conditions.endtsk[tskkbn] ?? "").Replace("'", "''"));
			// Ordering by customer code is required, because the loop below groups consecutive
			// rows with the same code into one record.
			sqlstr += " order by tskcod";

			ProgressDialog dlg = null;
			// The progress maximum is the row count of the same query, and Value rises by one for
			// each row read.
			dlg = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sqlstr));
			dlg.UpperMessage = "表示するデータを集計中です...";
			dlg.CancelButtonEnabled = true;
			dlg.Start();

			// yoko (98) sums every figure of the customers that get a row. tate (99) sums only
			// monthly figures, but over every customer, including those dropped for having no
			// daily activity.
			SYUKEIREC yoko = new SYUKEIREC();
			yoko.recdid = 98;
			SYUKEIREC tate = new SYUKEIREC();
			tate.recdid = 99;

			HANBAIREC HANBAI_rec = new HANBAIREC();
			hanbaiDat.OpenSqlDataReader(sqlstr);
			bool flag = hanbaiDat.ReadSqlDataReader(HANBAI_rec);
			while (flag)
			{
				SYUKEIREC syukeiRec = new SYUKEIREC();
				syukeiRec.tskcod = HANBAI_rec.tskcod;

				// Reads rows until the code changes or the reader is exhausted; the last read
				// leaves the next customer's first row in HANBAI_rec for the outer loop.
				while (flag && HANBAI_rec.tskcod == syukeiRec.tskcod)
				{
					// Together the two comparisons mean the product code equals nbbcod, and those
					// rows are discounts with their amount negated. Other rows with a positive
					// amount are sales. The rest, zero or negative, are returns with their amount
					// negated, so -500 adds 500.
					if (string.Compare(HANBAI_rec.shncod, CompanySetting.nbbcod) >= 0 && string.Compare(HANBAI_rec.shncod, CompanySetting.nbbcod) <= 0)
					{
						if (HANBAI_rec.hizuke >= bgnday)
						{
							syukeiRec.dnebiki -= HANBAI_rec.kingak;
						}
						syukeiRec.mnebiki -= HANBAI_rec.kingak;
					}
					else if (HANBAI_rec.kingak > 0)
					{
						if (HANBAI_rec.hizuke >= bgnday)
						{
							syukeiRec.duriage += HANBAI_rec.kingak;
						}
						syukeiRec.muriage += HANBAI_rec.kingak;
					}
					else
					{
						if (HANBAI_rec.hizuke >= bgnday)
						{
							syukeiRec.dhenpin -= HANBAI_rec.kingak;
						}
						syukeiRec.mhenpin -= HANBAI_rec.kingak;
					}
					// Gross profit is the amount minus quantity times gtanka, rounded to a whole
					// number: an amount of 1000 with quantity 10 and gtanka 80 gives 200. It is
					// added for every row, discounts and returns included.
					int wkint = HANBAI_rec.kingak - MyApplication.Round(HANBAI_rec.suryo * HANBAI_rec.gtanka, 0);
					if (HANBAI_rec.hizuke >= bgnday)
					{
						syukeiRec.daraeki += wkint;
					}
					syukeiRec.maraeki += wkint;

					dlg.Value++;
					// A cancel leaves the customers added so far in the list and returns before
					// the totals are appended or the grid is refreshed.
					if (dlg.CancelButtonClicked)
					{
						hanbaiDat.CloseSqlDataReader();
						dlg.Close();
						return;
					}
					flag = hanbaiDat.ReadSqlDataReader(HANBAI_rec);
				}

				// A customer gets its own row only when some daily figure is nonzero; its monthly
				// figures still reach tate below.
				if (syukeiRec.duriage != 0 || syukeiRec.dhenpin != 0 || syukeiRec.dnebiki != 0 || syukeiRec.daraeki != 0)
				{
					this.syukeiRecList.Add(syukeiRec);
					yoko.duriage += syukeiRec.duriage;
					yoko.dhenpin += syukeiRec.dhenpin;
					yoko.dnebiki += syukeiRec.dnebiki;
					yoko.daraeki += syukeiRec.daraeki;
					yoko.muriage += syukeiRec.muriage;
					yoko.mhenpin += syukeiRec.mhenpin;
					yoko.mnebiki += syukeiRec.mnebiki;
					yoko.maraeki += syukeiRec.maraeki;
				}
				tate.muriage += syukeiRec.muriage;
				tate.mhenpin += syukeiRec.mhenpin;
				tate.mnebiki += syukeiRec.mnebiki;
				tate.maraeki += syukeiRec.maraeki;
			}

			hanbaiDat.CloseSqlDataReader();

			// Total rows appear only when at least one customer row exists, so an empty result
			// shows an empty grid.
			if (syukeiRecList.Count > 0)
			{
				this.syukeiRecList.Add(yoko);
				this.syukeiRecList.Add(tate);
			}

			dlg.Close();

			// 表示エリアを再表示する
			scrollWnd.SelectedRowIndex = -1;
			// Resetting the selection and scroll position and setting the row count to the list
			// size lets the draw handlers index syukeiRecList by row; Invalidate triggers the
			// repaint.
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
			scrollWnd.Invalidate();
		}
	}
}
