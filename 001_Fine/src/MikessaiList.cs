/*
 * Shows a list of slips for one partner whose amount is not yet fully covered, and lets the user
 * pick one. The constructor lays out the grid columns, and the Shown event then calls
 * CreateSyukeiRecList, which reads two queries. The first query sums amounts per key into
 * kessaiRecList. The second builds detail rows plus one total row per slip into syukeiRecList. The
 * draw handlers paint syukeiRecList by row index, and Enter or a double-click sets DialogResult so
 * the caller can read SelectedRecord.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	public class MikessaiList : Form
	{
		/// <summary>
		/// One summed amount per (inphzk, grpnum, inpnum) key, built from the trdkbn 3 query, where
		/// the key is taken from each row's jchhzk, hatkbn and jchuno.
		/// </summary>
		public class KESSAIREC
		{
			public DateTime inphzk = MyApplication.NullDate;
			public byte grpnum = 0;
			public int inpnum = 0;
			public int kingak = 0;
		}

		/// <summary>
		/// One grid row. recdid is 0 for the first line of a slip, 1 for each later line and 99 for
		/// the slip's total row, which carries kingak as the slip sum and kesgak as the matched
		/// amount from kessaiRecList.
		/// </summary>
		public class SYUKEIREC
		{
			public byte recdid = 0;
			public DateTime inphzk = MyApplication.NullDate;
			public byte grpnum = 0;
			public int inpnum = 0;
			public DateTime hizuke = MyApplication.NullDate;
			public int denpno = 0;
			public byte meikbn = 0;
			public string shnnam = "";
			public string kikaku = "";
			public decimal irisu = 0;
			public decimal suryo = 0;
			public decimal tanka = 0;
			public int kingak = 0;
			public string tekiyo = "";
			public int kesgak = 0;
		}
		
		private byte tskkbn = 1;
		private string tskcod = "";
		/// <summary>
		/// Key of the record being edited by the caller; when not null, its rows are left out of
		/// the first query so they do not count toward the matched amounts.
		/// </summary>
		private HANBAIREC currentRec = null;
		private List<KESSAIREC> kessaiRecList = new List<KESSAIREC>();
		/// <summary>
		/// Grid rows in display order, indexed directly by ScrollWnd row numbers; every slip's rows
		/// are followed by its recdid 99 total row.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
		private Font drawFont = null;
		private ScrollWndField scrollWndField = null;
		private IContainer components;
		private ScrollWnd scrollWnd;
		private Panel bottomPanel;
		private Button selectButton;
		private Button cancelButton;
		KubunMst kubunMst = new KubunMst();
		TorisakiMst torisakiMst = new TorisakiMst();
		HanbaiDat hanbaiDat = new HanbaiDat();
		
		public MikessaiList(byte tskkbn, string tskcod, HANBAIREC currentRec)
		{
			InitializeComponent();

			this.tskkbn = tskkbn;
			this.tskcod = tskcod;
			this.currentRec = currentRec;
			// Replaces the fixed title set in InitializeComponent, so this line must come after
			// it.
			this.Text = "未" + MyApplication.GetTradeName(tskkbn, 3) + "一覧";

			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));

			Graphics sg = this.scrollWnd.CreateGraphics();
			// Width of "MM" minus width of "M" gives the per-character advance without the
			// string's side padding, which is used as one grid column unit.
			int unitWidth = (int)sg.MeasureString("MM", drawFont).Width - (int)sg.MeasureString("M", drawFont).Width;
			// Row height is 1.4 times the text height plus one pixel, e.g. a height of 15 gives
			// 15*14/10+1 = 22.
			int unitHeight = (int)sg.MeasureString("M", drawFont).Height * 14 / 10 + 1;
			// Index into CompanySetting.hden that decides whether the optional columns are
			// visible; e.g. tskkbn 1 reads entry 5.
			int i = 4 + tskkbn;

			this.scrollWndField = new ScrollWndField(unitWidth, unitHeight);
			this.scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.3, 0.0, 0.3, 0.0, "", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "売上日", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.3, 0.0, 0.3, 0.0, "伝票番号", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 0.3, 0.0, 0.3, 0.0, "商品名", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.3, 0.0, 0.3, 0.0, "規格", CompanySetting.hden[i].kkkinp == 1);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "入数", CompanySetting.hden[i].irsinp == 1);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "数量", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "単価", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "金額", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "摘要", CompanySetting.hden[i].tekinp == 1);

			// Title fields and data fields must be added in the same order, since DrawData picks
			// what to draw by data field index (0 date through 9 matched amount).
			this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "入金済額", true);
			
			// A zero-width last field is stretched at draw time to fill the rest of the window
			// width.
			this.scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0.0, 0.3, 0.0, "", true);

			this.scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0.0, 0.3, 0.0, "", true);
			this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "売上日", true);
			this.scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.3, 0.0, 0.3, 0.0, "伝票番号", true);
			this.scrollWndField.AddDataField("H", 0, 0, 33, 1, 0.3, 0.0, 0.3, 0.0, "商品名", true);
			this.scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0.0, 0.3, 0.0, "規格", CompanySetting.hden[i].kkkinp == 1);
			this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "入数", CompanySetting.hden[i].irsinp == 1);
			this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "数量", true);
			this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "単価", true);
			this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "金額", true);
			this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "摘要", CompanySetting.hden[i].tekinp == 1);

			this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "入金済額", true);
			
			this.scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0.0, 0.3, 0.0, "", true);

			this.scrollWndField.RecalcLayout();
			this.scrollWnd.HeaderHeight = unitHeight;
			this.scrollWnd.NameWidth = this.scrollWndField.NameWidth;
			this.scrollWnd.DataUnitWidth = unitWidth;
			this.scrollWnd.DataUnitHeight = unitHeight;
			// Width in units rounded up, e.g. DataWidth 1000 with unit 8 gives 999/8+1 = 125; the
			// row count stays 0 until CreateSyukeiRecList sets it.
			this.scrollWnd.DataSize = new Size((this.scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, 0);
			Size initSize = this.scrollWnd.GetNeedSize(0, 16, true, false);
			// The bottom panel is docked under the grid, so its height is added to the client
			// height.
			initSize.Height += bottomPanel.Height;
			this.ClientSize = initSize;
		}

		/// <summary>
		/// Returns the total row of the slip that contains the selected row, walking forward from
		/// the selection; e.g. with detail rows 4 and 5 and the total at 6, selecting row 4 returns
		/// row 6. The walk ends because every slip's rows are followed by a recdid 99 row. Returns
		/// null when nothing is selected.
		/// </summary>
		public SYUKEIREC SelectedRecord
		{
			get{
				if(scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= syukeiRecList.Count){
					return null;
				}
				int index = scrollWnd.SelectedRowIndex;
				while(syukeiRecList[index].recdid != 99){
					index++;
				}
				return syukeiRecList[index];
			}
		}

		private void MikessaiList_Shown(object sender, EventArgs e)
		{
			// On cancel in the progress dialog the form closes without showing data.
			if(!CreateSyukeiRecList()){
				this.Close();
			}
		}

		private void selectButton_Click(object sender, EventArgs e)
		{
			// With no valid selection the result stays None, so a modal dialog remains open.
			if(scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= syukeiRecList.Count){
				this.DialogResult = DialogResult.None;
				return;
			}

			// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
			// caller.
			this.DialogResult = DialogResult.OK;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			foreach(ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields){
				if(field.Visible){
					scrollWnd.DrawFrame(e.Graphics, field.FrameRect, MyApplication.TitleBackBrush, null, 0);
					scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			for(int column=0; column<scrollWndField.DataTitleFields.Count; column++){
				ScrollWndField.FIELDINFO field = scrollWndField.DataTitleFields[column];
				if(field.Visible){
					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					frameRect.X += e.Offset.X;
					textRect.X += e.Offset.X;
					if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width){
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					}
					scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
					scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			int y = e.DrawRect.Y;
			int row = e.DrawRange.Top;
			while(row < e.DrawRange.Bottom){
				SYUKEIREC rec = ((row < syukeiRecList.Count)? syukeiRecList[row]: null);
				// Selected row uses the cursor colours, total rows get light cyan, and detail rows
				// or rows past the data use the normal name colours.
				Brush backBrush = ((row == scrollWnd.SelectedRowIndex)? MyApplication.CursorBackBrush: ((rec == null || rec.recdid != 99)? MyApplication.NameBackBrush: Brushes.LightCyan));
				Brush textBrush = ((row == scrollWnd.SelectedRowIndex)? MyApplication.CursorTextBrush: MyApplication.NameTextBrush);
				
				// Only frames are drawn here; the name column holds no text.
				for(int column=0; column<scrollWndField.NameFields.Count; column++){
					ScrollWndField.FIELDINFO field = scrollWndField.NameFields[column];
					if(field.Visible){
						Rectangle frameRect = field.FrameRect;
						Rectangle textRect = field.TextRect;
						frameRect.Y += y;
						textRect.Y += y;
						scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
					}
				}

				row++;
				y += e.DrawRect.Height;
			}
		}

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int y = e.DrawRect.Y;
			int row = e.DrawRange.Top;
			while(row < e.DrawRange.Bottom){
				SYUKEIREC rec = ((row < syukeiRecList.Count)? syukeiRecList[row]: null);
				// Same colour rule as the name column, applied to the data cells.
				Brush backBrush = ((row == scrollWnd.SelectedRowIndex)? MyApplication.CursorBackBrush: ((rec == null || rec.recdid != 99)? MyApplication.DataBackBrush: Brushes.LightCyan));
				Brush textBrush = ((row == scrollWnd.SelectedRowIndex)? MyApplication.CursorTextBrush: MyApplication.DataTextBrush);
				
				for(int column=0; column<scrollWndField.DataFields.Count; column++){
					ScrollWndField.FIELDINFO field = scrollWndField.DataFields[column];
					// Hidden fields are skipped, but the index keeps counting, so the switch cases
					// below keep fixed meanings whatever the company settings are.
					if(!field.Visible){
						continue;
					}
					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					frameRect.X += e.Offset.X;
					frameRect.Y += y;
					textRect.X += e.Offset.X;
					textRect.Y += y;
					if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width){
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					}
					scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
					if(rec != null){
						switch(column){
							case 0:
								// Date and slip number appear only on a slip's first line (recdid
								// 0), not on later lines or the total.
								if(rec.recdid == 0){
									string dateStr = MyApplication.GetDateString(rec.hizuke, "yy/MM/dd");
									scrollWnd.DrawText(e.Graphics, dateStr, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
								}
								break;
							case 1:
								if(rec.recdid == 0){
									scrollWnd.DrawText(e.Graphics, rec.denpno + "", drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
							case 2:
								if(rec.recdid == 99){
									scrollWnd.DrawText(e.Graphics, "※合        計※", drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
								}else{
									// Rows with meikbn 3 or 4 get a fixed label written into the
									// record itself, so the change stays in syukeiRecList after
									// painting.
									if(rec.meikbn == 3){
										rec.shnnam = "(消費税)";
									}
									if(rec.meikbn == 4){
										rec.shnnam = "(軽油税)";
									}
									scrollWnd.DrawText(e.Graphics, rec.shnnam, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								}
								break;
							case 3:
								// Detail columns are drawn only for product lines (meikbn below
								// 3), never for total rows.
								if(rec.recdid != 99 && rec.meikbn < 3){
									scrollWnd.DrawText(e.Graphics, rec.kikaku, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								}
								break;
							case 4:
								if(rec.recdid != 99 && rec.meikbn < 3){
									scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(rec.irisu), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
							case 5:
								if(rec.recdid != 99 && rec.meikbn < 3){
									scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(rec.suryo), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
							case 6:
								if(rec.recdid != 99 && rec.meikbn < 3){
									scrollWnd.DrawText(e.Graphics, MyApplication.TankaString(rec.tanka), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
							case 7:
								// The "#,###,###" format prints nothing for zero and a leading
								// minus for negative amounts.
								scrollWnd.DrawText(e.Graphics, rec.kingak.ToString("#,###,###"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 8:
								scrollWnd.DrawText(e.Graphics, rec.tekiyo, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 9:
								// The matched amount is shown only on total rows, which are the
								// only rows where kesgak is set.
								if(rec.recdid == 99){
									scrollWnd.DrawText(e.Graphics, rec.kesgak.ToString("#,###,###"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
						}
					}
				}

				row++;
				y += e.DrawRect.Height;
			}
		}

		private void scrollWnd_KeyDown(object sender, KeyEventArgs e)
		{
			// The buttons are hidden, so Enter and double-click are the ways to confirm a
			// selection.
			if(e.KeyCode == Keys.Enter){
				selectButton_Click(sender, null);
			}
		}

		private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left){
				int row = 0, column = 0;
				Rectangle drawRect = new Rectangle();
				int area = scrollWnd.GetPointDataInfo(e.Location, ref row, ref column, ref drawRect);
				// Only hits whose area code is 2 or 3 confirm; other areas returned by
				// GetPointDataInfo are ignored.
				if(area == 2 || area == 3){
					selectButton_Click(sender, null);
				}
			}
		}

		/// <summary>
		/// Fills kessaiRecList and then syukeiRecList from the last two years of this partner's
		/// rows. It returns false when the user cancels, after closing the reader and the dialog.
		/// </summary>
		private bool CreateSyukeiRecList()
		{
			string sql1, sql2;
			string safeTskcod = (tskcod ?? "").Replace("'", "''");
			// Ordered by jchhzk, hatkbn and jchuno so that rows with the same key are adjacent;
			// the loop below only groups consecutive rows.
			sql1 = string.Format("select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke >= '{2}' and trdkbn = 3 and jchhzk <> '1900/01/01'", tskkbn, safeTskcod, DateTime.Today.AddYears(-2).ToShortDateString());
			if(currentRec != null){
				sql1 += string.Format(" and (inphzk <> '{0}' or grpnum <> {1} or inpnum <> {2})", currentRec.inphzk.ToShortDateString(), currentRec.grpnum, currentRec.inpnum);
			}
			sql1 += " order by jchhzk, hatkbn, jchuno";
			// Slip lines are grouped by runs of consecutive rows sharing inphzk, grpnum and inpnum
			// in this order.
			sql2 = string.Format("select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke >= '{2}' and trdkbn = 2 and keskbn = 0 and noukbn <> 2 and meikbn <= 4 and meikbn <> 2 order by trdkbn desc, hizuke, trdtyp, denpno, inphzk, grpnum, inpnum, linnum", tskkbn, safeTskcod, DateTime.Today.AddYears(-2).ToShortDateString());
		
			ProgressDialog dialog = null;
		
			// The progress maximum is the sum of both queries' row counts, and each row read adds
			// one.
			dialog = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sql1) + MdoTable.GetSelRecordCount(sql2));
			dialog.UpperMessage = "表示するデータを集計中です...";
			dialog.CancelButtonEnabled = true;
			dialog.Start();

			kessaiRecList.Clear();

			HANBAIREC rec = new HANBAIREC();
			hanbaiDat.OpenSqlDataReader(sql1);
			// The same HANBAIREC instance is refilled on every read, so values are copied into new
			// objects before the next read.
			bool haveNext = hanbaiDat.ReadSqlDataReader(rec);
			while(haveNext){
				KESSAIREC tmp = new KESSAIREC();
				tmp.inphzk = rec.jchhzk;
				tmp.grpnum = rec.hatkbn;
				tmp.inpnum = rec.jchuno;

				// The first pass always matches, since tmp was just built from rec, so every group
				// has at least one row. On a key change rec already holds the next group's first
				// row, which the outer loop starts from.
				while(haveNext){
					if(rec.jchhzk != tmp.inphzk || rec.hatkbn != tmp.grpnum || rec.jchuno != tmp.inpnum){
						break;
					}
					tmp.kingak += rec.kingak;
					dialog.Value++;
					if(dialog.CancelButtonClicked){
						hanbaiDat.CloseSqlDataReader();
						dialog.Close();
						return false;
					}
					haveNext = hanbaiDat.ReadSqlDataReader(rec);
				}

				kessaiRecList.Add(tmp);
			}
			hanbaiDat.CloseSqlDataReader();

			syukeiRecList.Clear();
			List<SYUKEIREC> tmpList = new List<SYUKEIREC>();

			hanbaiDat.OpenSqlDataReader(sql2);
			haveNext = hanbaiDat.ReadSqlDataReader(rec);
			while(haveNext){
				SYUKEIREC denpyoTotal = new SYUKEIREC();
				denpyoTotal.recdid = 99;
				denpyoTotal.inphzk = rec.inphzk;
				denpyoTotal.grpnum = rec.grpnum;
				denpyoTotal.inpnum = rec.inpnum;
				denpyoTotal.hizuke = rec.hizuke;
				denpyoTotal.denpno = rec.denpno;
				tmpList.Clear();
				
				while(haveNext){
					if(rec.inphzk != denpyoTotal.inphzk || rec.grpnum != denpyoTotal.grpnum || rec.inpnum != denpyoTotal.inpnum){
						break;
					}
					SYUKEIREC syukei = new SYUKEIREC();
					// Only the first line of each slip gets recdid 0; later lines get 1.
					syukei.recdid = ((tmpList.Count == 0)? (byte)0: (byte)1);
					syukei.inphzk = rec.inphzk;
					syukei.grpnum = rec.grpnum;
					syukei.inpnum = rec.inpnum;
					syukei.hizuke = rec.hizuke;
					syukei.denpno = rec.denpno;
					syukei.meikbn = rec.meikbn;
					syukei.shnnam = rec.shnnam;
					syukei.kikaku = rec.kikaku;
					syukei.irisu = rec.irisu;
					syukei.suryo = rec.suryo;
					syukei.tanka = rec.tanka;
					syukei.kingak = rec.kingak;
					syukei.tekiyo = rec.tekiyo;
					tmpList.Add(syukei);
					denpyoTotal.kingak += rec.kingak;
					dialog.Value++;
					if(dialog.CancelButtonClicked){
						hanbaiDat.CloseSqlDataReader();
						dialog.Close();
						return false;
					}
					haveNext = hanbaiDat.ReadSqlDataReader(rec);
				}
				
				// A slip with no matching key counts as zero matched.
				KESSAIREC kessaiRec = kessaiRecList.Find(x => (denpyoTotal.inphzk == x.inphzk && denpyoTotal.grpnum == x.grpnum && denpyoTotal.inpnum == x.inpnum));
				denpyoTotal.kesgak = (kessaiRec == null)? 0: kessaiRec.kingak;
				
				// Only slips whose total exceeds the matched amount are listed; e.g. total 10,000
				// with 4,000 matched is kept, while 10,000 matched drops the slip and all of its
				// lines.
				if(denpyoTotal.kingak > denpyoTotal.kesgak){
					syukeiRecList.AddRange(tmpList);
					syukeiRecList.Add(denpyoTotal);
				}
			}
			hanbaiDat.CloseSqlDataReader();
			dialog.Close();

			// Clears the selection, scrolls to the top and sets the row count to the new list size
			// before repainting.
			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.DataPos = new Point(0, 0);
			this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, syukeiRecList.Count);
			this.scrollWnd.Invalidate();
			return true;
		}
		
		protected override void Dispose(bool disposing){
			if(disposing && this.components != null){
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The constructor calls this first and then overrides the title, the grid unit sizes and
		/// the data size set here. Both buttons start hidden, KeyPreview is on, and Shown starts
		/// the data load.
		/// </summary>
		private void InitializeComponent(){
			this.bottomPanel = new Panel();
			this.cancelButton = new Button();
			this.selectButton = new Button();
			this.scrollWnd = new ScrollWnd();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.selectButton);
			this.bottomPanel.Dock = DockStyle.Bottom;
			this.bottomPanel.Location = new Point(0, 444);
			this.bottomPanel.Margin = new Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new Size(1016, 30);
			this.bottomPanel.TabIndex = 2;
			this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cancelButton.Location = new Point(931, 3);
			this.cancelButton.Margin = new Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(80, 24);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Visible = false;
			this.cancelButton.Click += new EventHandler(cancelButton_Click);
			this.selectButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.selectButton.Location = new Point(843, 3);
			this.selectButton.Margin = new Padding(4);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new Size(80, 24);
			this.selectButton.TabIndex = 5;
			this.selectButton.Text = "選択";
			this.selectButton.UseVisualStyleBackColor = true;
			this.selectButton.Visible = false;
			this.selectButton.Click += new EventHandler(selectButton_Click);
			this.scrollWnd.DataPos = new Point(0, 0);
			this.scrollWnd.DataSize = new Size(100, 100);
			this.scrollWnd.DataUnitHeight = 16;
			this.scrollWnd.DataUnitWidth = 100;
			this.scrollWnd.Dock = DockStyle.Fill;
			this.scrollWnd.FooterHeight = 0;
			this.scrollWnd.HeaderHeight = 20;
			this.scrollWnd.Location = new Point(0, 0);
			this.scrollWnd.Margin = new Padding(5);
			this.scrollWnd.Name = "scrollWnd";
			this.scrollWnd.NameWidth = 200;
			this.scrollWnd.ScrollBars = ScrollBars.Both;
			this.scrollWnd.SelectedColumnIndex = -1;
			this.scrollWnd.SelectedColumnRecord = null;
			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.SelectedRowRecord = null;
			this.scrollWnd.Size = new Size(1016, 444);
			this.scrollWnd.TabIndex = 1;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.DrawHeaderName += new ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawHeader += new ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			this.scrollWnd.DrawDataName += new ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawData += new ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			this.scrollWnd.KeyDown += new KeyEventHandler(this.scrollWnd_KeyDown);
			this.scrollWnd.MouseDoubleClick += new MouseEventHandler(this.scrollWnd_MouseDoubleClick);
			this.AutoScaleDimensions = new SizeF(8F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1016, 474);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.bottomPanel);
			this.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.KeyPreview = true;
			this.Margin = new Padding(4);
			this.Name = "MikessaiList";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "未決済一覧";
			this.Shown += new EventHandler(this.MikessaiList_Shown);
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
