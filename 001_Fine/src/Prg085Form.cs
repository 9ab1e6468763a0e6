/*
 * Lists, for one business partner, the products whose summed ordered quantity in a chosen delivery
 * period differs from the summed delivered quantity, with a total row, on screen and for printing.
 * On Shown the condition dialog opens, and cancelling it at startup closes the form. Choosing a
 * partner by typing, the picker or the ▲/▼ buttons fills the code and name boxes and then calls
 * recalcButton_Click. That call rebuilds syukeiRecList from the Hanbai table through
 * CreateSyukeiRecList and resizes scrollWnd. The scrollWnd draw handlers then render that list,
 * looking up product details row by row, and printing passes the same list to the report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// Prg085Form の概要の説明です。
	/// </summary>
	public class Prg085Form : Form
	{
		/// <summary>
		/// Copy taken when the condition dialog closes with OK; CreateSyukeiRecList reads its
		/// product code range from here.
		/// </summary>
		private Conditions conditions;							// 条件
		/// <summary>
		/// Delivery period bounds, both read from the conditions at index [tskkbn, 2] and used
		/// inclusively in the query.
		/// </summary>
		private DateTime bgnday;
		private DateTime endday;
		/// <summary>
		/// Partner kind passed to every torisaki lookup, query and dialog on this form.
		/// </summary>
		private byte tskkbn = 1;
		/// <summary>
		/// Guard that stops recalcButton_Click from re-entering while a recalculation is still
		/// running.
		/// </summary>
		private bool syukeiNow = false;
		private Font drawFont;									// フォント
		private FenviVan.ScrollWndField scrollWndField;		// スクロールウインドウのフィールド定義
		/// <summary>
		/// Product rows in shncod order, followed by one total row (recdid 99) only when at least
		/// one product row exists.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();		// 集計レコード
		private TorisakiMst torisakiMst = new TorisakiMst();		// 取引先マスタ
		private SyohinMst syohinMst = new SyohinMst();				// 商品マスタ
		private HanbaiDat hanbaiDat = new HanbaiDat();				// 販売売上データ
		private System.ComponentModel.IContainer components;
		private Button printButton;
		private Button conditionButton;
		private ScrollWnd scrollWnd;
		private Button closeButton;
		private Panel topPanel;
		private Panel bottomPanel;
		private Label conditionLabel;
		private Button recalcButton;
		private Button nextButton;
		private Button prevButton;
		private Button torisakiButton;
		private Label torisakiLabel;
		private MultiByteTextBox tsknamTextBox;
		private TextBox tskcodTextBox;

		/// <summary>
		/// One display row: recdid 0 is a product, 99 the total; jsuryo and nsuryo are sums, and
		/// the outstanding quantity is computed at draw time as jsuryo - nsuryo.
		/// </summary>
		public class SYUKEIREC
		{
			public byte recdid = 0;
			public string shncod = "";
			public decimal jsuryo = 0;
			public decimal nsuryo = 0;
		}

		public Prg085Form(string[] args)
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

			// その他の初期化
			this.tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[this.tskkbn];
			this.torisakiLabel.Text = MyApplication.GetTorisakiKindName(this.tskkbn);
			this.drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));
			Graphics graphics = this.scrollWnd.CreateGraphics();
			// Width of "MM" minus "M" gives one character's advance without the padding
			// MeasureString adds, so column widths below are counted in characters.
			int unitWidth = (int)graphics.MeasureString("MM", this.drawFont).Width - (int)graphics.MeasureString("M", this.drawFont).Width;
			// Row height is 1.4 times the text height plus one; a text height of 15 gives
			// 15*14/10+1 = 22.
			int unitHeight = (int)graphics.MeasureString("M", this.drawFont).Height * 14 / 10 + 1;
			this.scrollWndField = new ScrollWndField(unitWidth, unitHeight);

			// Widths are in character units; a width of 0 marks a filler column that the draw
			// handlers stretch to the window's right edge.
			this.scrollWndField.AddNameTitleField("H", 0, 0,  1, 1, 0, 0, 0, 0, "", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "商品コード", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 32, 1, 0.5, 0, 0.5, 0, "商品名", true);
			// The 規格 and 入り数 columns show only when the company setting flags equal 1.
			this.scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "規格", CompanySetting.kkkkbn == 1);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "入り数", CompanySetting.irskbn == 1);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "受注数量", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "納入数量", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "未納数量", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);

			this.scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
			// The order of these data fields fixes the case numbers in scrollWnd_DrawData: 0 code,
			// 1 name, 2 規格, 3 入り数, 4–6 quantities, 7 filler.
			this.scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "商品コード", true);
			this.scrollWndField.AddDataField("H", 0, 0, 32, 1, 0.3, 0, 0.3, 0, "商品名", true);
			this.scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
			this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
			this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "受注数量", true);
			this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "納入数量", true);
			this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "未納数量", true);
			this.scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
			
			this.scrollWndField.RecalcLayout();

			// スクロールウインドウ
			this.scrollWnd.HeaderHeight = unitHeight;
			this.scrollWnd.NameWidth = this.scrollWndField.NameWidth;
			this.scrollWnd.DataUnitWidth = unitWidth;
			this.scrollWnd.DataUnitHeight = unitHeight;
			// Column count is the ceiling of DataWidth over the unit width; DataWidth 1000 with
			// unit 8 gives 999/8+1 = 125. There are no rows until a recalculation.
			this.scrollWnd.DataSize = new Size((this.scrollWndField.DataWidth-1)/this.scrollWnd.DataUnitWidth+1, 0);
		}

		private void Prg085Form_Shown(object sender, EventArgs e)
		{
			// Passing the form itself as sender tells conditionButton_Click this is startup, so a
			// cancel closes the form.
			this.conditionButton_Click(this, null);
		}

		private void conditionButton_Click(object sender, EventArgs e)
		{
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			conditionWnd.AddPane(new ConditionPaneKikan(this.tskkbn, 2));
			conditionWnd.AddPane(new ConditionPaneSyohin(0));
			ConditionDialog conditionDialog = new ConditionDialog(this.Text+"の条件設定", conditionWnd);
			// On OK the saved conditions are cloned, and the screen is cleared because any shown
			// list was built under the old conditions.
			if (conditionDialog.ShowDialog() == DialogResult.OK)
			{
				conditionWnd.SaveConditions();
				this.conditions = MyApplication.Conditions.Clone();

				this.bgnday = conditions.bgnday[this.tskkbn, 2];
				this.endday = conditions.endday[this.tskkbn, 2];

				conditionLabel.Text = string.Format("納品期間:自{0}～至{1}",
					MyApplication.GetDateString(this.bgnday, null),
					MyApplication.GetDateString(this.endday, null));
				this.ClearScreen();
				this.tskcodTextBox.Focus();
				return;
			}
			// A cancel from the button keeps the current conditions and list; only a startup
			// cancel closes the form.
			if (sender == this)
			{
				// 起動時の場合
				this.Close();
			}
		}

		private void Prg085Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 取引先コードでEnterキーを押した場合は次のコントロールへ移動する
			if (e.KeyChar == '\r' && this.tskcodTextBox.Focused)
			{
				// KeyPreview lets the form see Enter first; moving focus fires
				// tskcodTextBox_Leave, which recalculates.
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Tag holds the code last looked up, so leaving the box with unchanged text skips the
		/// lookup and recalculation.
		/// </summary>
		private void tskcodTextBox_Leave(object sender, EventArgs e)
		{
			// 変わっていない場合は何もしない
			if (this.tskcodTextBox.Tag != null && (string)this.tskcodTextBox.Tag == this.tskcodTextBox.Text) return;

			// 変わっている場合
			this.tskcodTextBox.Tag = this.tskcodTextBox.Text;
			// An unknown code leaves the name empty, and recalcButton_Click then clears the list
			// instead of querying.
			this.tsknamTextBox.Text = this.torisakiMst.GetShortName(this.tskkbn, this.tskcodTextBox.Text.Trim());
			this.recalcButton_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Also wired to double-clicking the code box. Tag is set to the chosen code so the next
		/// Leave sees no change and does not recalculate twice.
		/// </summary>
		private void torisakiButton_Click(object sender, EventArgs e)
		{
			TorisakiForm form = new TorisakiForm(this.tskkbn, true);
			if (form.ShowDialog() == DialogResult.OK)
			{
				this.tskcodTextBox.Tag = form.SelectedRecord.tskcod;
				this.tskcodTextBox.Text = form.SelectedRecord.tskcod;
				this.tsknamTextBox.Text = this.torisakiMst.GetShortName(form.SelectedRecord);
				this.recalcButton_Click(this, EventArgs.Empty);
			}
		}

		private void prevButton_Click(object sender, EventArgs e)
		{
			string cmd;
			TORISAKIREC rec = new TORISAKIREC();

			// With an empty box this picks the highest code of the kind; otherwise it picks the
			// nearest code below the typed one. Quotes are doubled to fit the SQL literal.
			if (this.tskcodTextBox.Text.Trim() == string.Empty)
			{
				cmd = string.Format("select top 1 * from torisaki where tskkbn = {0} order by tskcod desc", this.tskkbn);
			}
			else
			{
				cmd = string.Format(
					"select top 1 * from torisaki where tskkbn = {0} and tskcod < '{1}' order by tskcod desc",
					this.tskkbn, this.tskcodTextBox.Text.Trim().Replace("'", "''"));
			}
			this.torisakiMst.OpenSqlDataReader(cmd);
			bool found = this.torisakiMst.ReadSqlDataReader(rec);
			// The reader is closed before the result is used; when nothing is found the screen
			// stays as it was.
			this.torisakiMst.CloseSqlDataReader();
			if (found == true)
			{
				this.tskcodTextBox.Tag = rec.tskcod;
				this.tskcodTextBox.Text = rec.tskcod;
				this.tsknamTextBox.Text = this.torisakiMst.GetShortName(rec);
				this.recalcButton_Click(this, EventArgs.Empty);
			}
		}

		private void nextButton_Click(object sender, EventArgs e)
		{
			// Takes the first code above the typed text, so an empty box yields the lowest code.
			string cmd = string.Format(
				"select top 1 * from torisaki where tskkbn = {0} and tskcod > '{1}' order by tskcod",
				this.tskkbn, this.tskcodTextBox.Text.Trim().Replace("'", "''"));
			TORISAKIREC rec = new TORISAKIREC();
			this.torisakiMst.OpenSqlDataReader(cmd);
			bool found = this.torisakiMst.ReadSqlDataReader(rec);
			this.torisakiMst.CloseSqlDataReader();
			if (found == true)
			{
				this.tskcodTextBox.Tag = rec.tskcod;
				this.tskcodTextBox.Text = rec.tskcod;
				this.tsknamTextBox.Text = this.torisakiMst.GetShortName(rec);
				this.recalcButton_Click(this, EventArgs.Empty);
			}
		}

		private void recalcButton_Click(object sender, EventArgs e)
		{
			// 二重に動かないようにする
			if (this.syukeiNow == true) return;
			this.syukeiNow = true;

			// 集計の再計算
			if (this.tsknamTextBox.Text == string.Empty)
			{
				this.syukeiRecList.Clear();
			}
			else
			{
				// The return value is ignored; a cancelled run leaves the list empty, and the
				// screen then shows zero rows.
				this.CreateSyukeiRecList(true);
			}
			// Selection and scroll position reset because row indexes from the old list no longer
			// apply.
			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.DataPos = new Point(0, 0);
			this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, this.syukeiRecList.Count);
			this.scrollWnd.Invalidate();

			// 集計中フラグをクリアする
			this.syukeiNow = false;
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			Prg085Report rpt = new Prg085Report();
			// Prints exactly the list on screen, including the total row.
			rpt.Print(this.tskcodTextBox.Text.Trim(), bgnday, endday, this.syukeiRecList);
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO field in this.scrollWndField.NameTitleFields)
			{
				if (field.Visible == false) continue;

				// The name-column title is drawn at a fixed place, with no scroll offset.
				this.scrollWnd.DrawFrame(e.Graphics, field.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
				this.scrollWnd.DrawText(e.Graphics, field.Text, this.drawFont, MyApplication.TitleTextBrush,
					field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO field in this.scrollWndField.DataTitleFields)
			{
				if (field.Visible == false) continue;

				Rectangle frameRect = field.FrameRect;
				Rectangle textRect = field.TextRect;
				// Shifting by the horizontal scroll offset keeps the titles aligned with the data
				// columns below.
				frameRect.X += e.Offset.X;
				textRect.X += e.Offset.X;
				// The zero-width filler title is widened to reach the window edge, but only while
				// it starts inside the window.
				if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width)
				{
					frameRect.Width = this.scrollWnd.Width - frameRect.Left;
				}
				this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
				this.scrollWnd.DrawText(e.Graphics, field.Text, this.drawFont, MyApplication.TitleTextBrush,
					textRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			for (int rn = e.DrawRange.Top, y = e.DrawRect.Y; rn < e.DrawRange.Bottom; rn++, y += e.DrawRect.Height)
			{
				// Name cells carry no text; only their background shows which row is selected.
				Brush backBrush = (rn == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
				for (int fn = 0; fn < this.scrollWndField.NameFields.Count; fn++)
				{
					ScrollWndField.FIELDINFO field = this.scrollWndField.NameFields[fn];
					if (field.Visible == false) continue;

					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					frameRect.Y += y;
					textRect.Y += y;
					this.scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.Normal);
				}
			}
		}

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int y = e.DrawRect.Y;
			SYOHINREC shnrec = new SYOHINREC();

			for (int n = e.DrawRange.Top; n < e.DrawRange.Bottom; n++, y += e.DrawRect.Height)
			{
				// DrawRange can go past the end of the list, and such rows are drawn as empty
				// cells.
				SYUKEIREC rec = n < this.syukeiRecList.Count ? this.syukeiRecList[n] : null;
				// One product master lookup per row fills shnrec for the name, 規格 and 入り数 columns.
				if (rec != null) this.syohinMst.GetRecord(shnrec, rec.shncod);
				// Selection colour wins, then product rows and empty rows use the data colours,
				// and the total row uses the total colours.
				Brush valueBackBrush =
					(n == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
					(rec == null || rec.recdid == 0) ? MyApplication.DataBackBrush :
					MyApplication.DataTotalBackBrush;
				Brush valueTextBrush =
					(n == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush :
					(rec == null || rec.recdid == 0) ? MyApplication.DataTextBrush :
					MyApplication.DataTotalTextBrush;

				for (int fn = 0; fn < this.scrollWndField.DataFields.Count; fn++)
				{
					ScrollWndField.FIELDINFO field = this.scrollWndField.DataFields[fn];
					if (field.Visible == false) continue;

					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					frameRect.X += e.Offset.X;
					frameRect.Y += y;
					textRect.X += e.Offset.X;
					textRect.Y += y;
					if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width)
					{
						frameRect.Width = this.scrollWnd.Width - frameRect.Left;
					}
					this.scrollWnd.DrawFrame(e.Graphics, frameRect, valueBackBrush, null, DrawFrameStyle.Normal);

					// fn counts hidden fields too, so case numbers stay fixed whatever is visible;
					// the last field, the filler, never gets text.
					if (rec != null && fn < scrollWndField.DataFields.Count - 1)
					{
						switch (fn)
						{
							case 0:		// コード
								this.scrollWnd.DrawText(e.Graphics, rec.shncod, this.drawFont, valueTextBrush,
									textRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 1:		// 商品名
								if (rec.recdid == 0)
								{
									this.scrollWnd.DrawText(e.Graphics, shnrec.shnnam, this.drawFont, valueTextBrush,
										textRect, StringAlignment.Near, StringAlignment.Center, false);
								}
								else
								{
									this.scrollWnd.DrawText(e.Graphics, "※  合    　　　　計  ※", this.drawFont, valueTextBrush,
										textRect, StringAlignment.Center, StringAlignment.Center, true);
								}
								break;
							case 2:		// 規格
								if (rec.recdid == 0)
								{
									this.scrollWnd.DrawText(e.Graphics, shnrec.kikaku, this.drawFont, valueTextBrush,
										textRect, StringAlignment.Near, StringAlignment.Center, false);
								}
								break;
							case 3:		// 入り数
								if (rec.recdid == 0)
								{
									this.scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(shnrec.irisu), this.drawFont,
										valueTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
							case 4:		// 受注数量
								this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(rec.jsuryo), this.drawFont, valueTextBrush,
									textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 5:		// 納入数量
								this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(rec.nsuryo), this.drawFont, valueTextBrush,
									textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 6:		// 未納数量
								// Outstanding quantity: 10 ordered and 7 delivered shows 3.
								this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(rec.jsuryo-rec.nsuryo), this.drawFont, valueTextBrush,
									textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
						}
					}
				}
			}
		}

		private void ClearScreen()
		{
			// Clearing Tag forces the next Leave of the code box to look up and recalculate, even
			// for an empty code.
			this.tskcodTextBox.Tag = null;
			this.tskcodTextBox.Text = "";
			this.tsknamTextBox.Text = "";
			this.syukeiRecList.Clear();
			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.DataPos = new Point(0, 0);
			this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, 0);
			this.scrollWnd.Invalidate();
		}

		private bool CreateSyukeiRecList(bool showProgress)
		{
			this.syukeiRecList.Clear();

			// Dates become short-date string literals, so rows dated on both bound days are
			// included.
			string cmd = string.Format(
				"select * from Hanbai where tskkbn = 1 and trdkbn = 2 and noukbn <> 2 and meikbn = 0 and tskcod = '{0}' and hizuke >= '{1}' and hizuke <= '{2}'",
				this.tskcodTextBox.Text.Trim().Replace("'", "''"), this.bgnday.ToShortDateString(), this.endday.ToShortDateString());
			// Without a start product code, rows with an empty shncod are excluded; the end bound
			// is optional.
			if (this.conditions.bgnshn != string.Empty)
			{
				cmd += string.Format(" and shncod >= '{0}'", this.conditions.bgnshn.Replace("'", "''"));
			}
			else
			{
				cmd += string.Format(" and shncod != ''");
			}
			if (this.conditions.endshn != string.Empty)
			{
				cmd += string.Format(" and shncod <= '{0}'", this.conditions.endshn.Replace("'", "''"));
			}
			// Sorting by shncod keeps each product's rows together, which the grouping loop below
			// relies on.
			cmd += " order by shncod";

			ProgressDialog progressDialog = null;
			if (showProgress == true)
			{
				// The progress maximum is the number of rows the same query returns, and each row
				// read advances it by one.
				progressDialog = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(cmd));
				progressDialog.UpperMessage = "表示するデータを集計中です...";
				progressDialog.CancelButtonEnabled = true;
				progressDialog.Start();
			}

			this.hanbaiDat.OpenSqlDataReader(cmd);
			HANBAIREC rec = new HANBAIREC();
			bool readFlag = this.hanbaiDat.ReadSqlDataReader(rec);

			SYUKEIREC totalRec = new SYUKEIREC();
			totalRec.recdid = 99;

			while (readFlag == true)
			{
				SYUKEIREC shnRec = new SYUKEIREC();
				shnRec.shncod = rec.shncod;

				// Groups consecutive rows with the same shncod; the inner read moves to the next
				// group's first row, which the outer loop then reuses.
				while (readFlag == true && rec.shncod == shnRec.shncod)
				{
					// Only rows with a positive ordered quantity add to either sum.
					if (rec.jsuryo > 0)
					{
						shnRec.jsuryo += rec.jsuryo;
						shnRec.nsuryo += rec.suryo;
					}
					readFlag = this.hanbaiDat.ReadSqlDataReader(rec);
					if (showProgress == true)
					{
						progressDialog.Value += 1;
						// Cancel empties the list, closes the reader and the dialog, and returns
						// false.
						if (progressDialog.CancelButtonClicked == true)
						{
							this.syukeiRecList.Clear();
							this.hanbaiDat.CloseSqlDataReader();
							progressDialog.Close();
							return false;
						}
					}
				}
				// Products whose sums are equal are dropped. Rows A(5,5), A(3,0), B(4,4) keep A
				// with 8 ordered and 5 delivered, drop B, and give a total of 8/5.
				if (shnRec.jsuryo != shnRec.nsuryo)
				{
					this.syukeiRecList.Add(shnRec);
					totalRec.jsuryo += shnRec.jsuryo;
					totalRec.nsuryo += shnRec.nsuryo;
				}
			}
			this.hanbaiDat.CloseSqlDataReader();
			if (showProgress == true) progressDialog.Close();
			// The total row is added only when some product row exists, so an empty result shows
			// no rows at all.
			if (syukeiRecList.Count > 0)
			{
				this.syukeiRecList.Add(totalRec);
			}
			return true;
		}
		
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose call, not during finalization.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.printButton = new System.Windows.Forms.Button();
			this.conditionButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.topPanel = new System.Windows.Forms.Panel();
			this.torisakiLabel = new System.Windows.Forms.Label();
			this.tsknamTextBox = new FenviVan.MultiByteTextBox();
			this.tskcodTextBox = new System.Windows.Forms.TextBox();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.recalcButton = new System.Windows.Forms.Button();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.nextButton = new System.Windows.Forms.Button();
			this.prevButton = new System.Windows.Forms.Button();
			this.torisakiButton = new System.Windows.Forms.Button();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(96, 3);
			this.printButton.Margin = new System.Windows.Forms.Padding(4);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(80, 24);
			this.printButton.TabIndex = 1;
			this.printButton.Text = "印刷";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// conditionButton
			// 
			this.conditionButton.Location = new System.Drawing.Point(4, 3);
			this.conditionButton.Margin = new System.Windows.Forms.Padding(5);
			this.conditionButton.Name = "conditionButton";
			this.conditionButton.Size = new System.Drawing.Size(50, 24);
			this.conditionButton.TabIndex = 0;
			this.conditionButton.Text = "条件";
			this.conditionButton.UseVisualStyleBackColor = true;
			this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(184, 3);
			this.closeButton.Margin = new System.Windows.Forms.Padding(4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(80, 24);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.nextButton);
			this.topPanel.Controls.Add(this.prevButton);
			this.topPanel.Controls.Add(this.torisakiButton);
			this.topPanel.Controls.Add(this.torisakiLabel);
			this.topPanel.Controls.Add(this.tsknamTextBox);
			this.topPanel.Controls.Add(this.tskcodTextBox);
			this.topPanel.Controls.Add(this.conditionLabel);
			this.topPanel.Controls.Add(this.conditionButton);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1016, 30);
			this.topPanel.TabIndex = 0;
			// 
			// torisakiLabel
			// 
			this.torisakiLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.torisakiLabel.AutoSize = true;
			this.torisakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.torisakiLabel.Location = new System.Drawing.Point(621, 8);
			this.torisakiLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.torisakiLabel.Name = "torisakiLabel";
			this.torisakiLabel.Size = new System.Drawing.Size(52, 15);
			this.torisakiLabel.TabIndex = 2;
			this.torisakiLabel.Text = "取引先";
			// 
			// tsknamTextBox
			// 
			this.tsknamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.tsknamTextBox.Location = new System.Drawing.Point(746, 4);
			this.tsknamTextBox.MaxLength = 40;
			this.tsknamTextBox.Name = "tsknamTextBox";
			this.tsknamTextBox.ReadOnly = true;
			this.tsknamTextBox.Size = new System.Drawing.Size(200, 22);
			this.tsknamTextBox.TabIndex = 4;
			this.tsknamTextBox.TabStop = false;
			// 
			// tskcodTextBox
			// 
			this.tskcodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tskcodTextBox.Location = new System.Drawing.Point(677, 4);
			this.tskcodTextBox.MaxLength = 8;
			this.tskcodTextBox.Name = "tskcodTextBox";
			this.tskcodTextBox.Size = new System.Drawing.Size(69, 22);
			this.tskcodTextBox.TabIndex = 3;
			this.tskcodTextBox.DoubleClick += new System.EventHandler(this.torisakiButton_Click);
			this.tskcodTextBox.Leave += new System.EventHandler(this.tskcodTextBox_Leave);
			// 
			// conditionLabel
			// 
			this.conditionLabel.AutoSize = true;
			this.conditionLabel.Location = new System.Drawing.Point(56, 7);
			this.conditionLabel.Name = "conditionLabel";
			this.conditionLabel.Size = new System.Drawing.Size(0, 15);
			this.conditionLabel.TabIndex = 1;
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.recalcButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 444);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
			this.bottomPanel.TabIndex = 2;
			// 
			// recalcButton
			// 
			this.recalcButton.Location = new System.Drawing.Point(8, 3);
			this.recalcButton.Margin = new System.Windows.Forms.Padding(4);
			this.recalcButton.Name = "recalcButton";
			this.recalcButton.Size = new System.Drawing.Size(80, 24);
			this.recalcButton.TabIndex = 0;
			this.recalcButton.Text = "再計算";
			this.recalcButton.UseVisualStyleBackColor = true;
			this.recalcButton.Click += new System.EventHandler(this.recalcButton_Click);
			// 
			// scrollWnd
			// 
			this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
			this.scrollWnd.DataSize = new System.Drawing.Size(100, 100);
			this.scrollWnd.DataUnitHeight = 16;
			this.scrollWnd.DataUnitWidth = 100;
			this.scrollWnd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollWnd.FooterHeight = 0;
			this.scrollWnd.HeaderHeight = 20;
			this.scrollWnd.Location = new System.Drawing.Point(0, 30);
			this.scrollWnd.Margin = new System.Windows.Forms.Padding(5);
			this.scrollWnd.Name = "scrollWnd";
			this.scrollWnd.NameWidth = 200;
			this.scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.scrollWnd.SelectedColumnIndex = -1;
			this.scrollWnd.SelectedColumnRecord = null;
			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.SelectedRowRecord = null;
			this.scrollWnd.Size = new System.Drawing.Size(1016, 414);
			this.scrollWnd.TabIndex = 1;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			// 
			// nextButton
			// 
			this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.nextButton.Location = new System.Drawing.Point(990, 4);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(22, 22);
			this.nextButton.TabIndex = 7;
			this.nextButton.TabStop = false;
			this.nextButton.Text = "▼";
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// prevButton
			// 
			this.prevButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.prevButton.Font = new System.Drawing.Font("MS UI Gothic", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.prevButton.Location = new System.Drawing.Point(968, 4);
			this.prevButton.Name = "prevButton";
			this.prevButton.Size = new System.Drawing.Size(22, 22);
			this.prevButton.TabIndex = 6;
			this.prevButton.TabStop = false;
			this.prevButton.Text = "▲";
			this.prevButton.UseVisualStyleBackColor = true;
			this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
			// 
			// torisakiButton
			// 
			this.torisakiButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.torisakiButton.Location = new System.Drawing.Point(946, 4);
			this.torisakiButton.Name = "torisakiButton";
			this.torisakiButton.Size = new System.Drawing.Size(22, 22);
			this.torisakiButton.TabIndex = 5;
			this.torisakiButton.TabStop = false;
			this.torisakiButton.Text = "...";
			this.torisakiButton.UseVisualStyleBackColor = true;
			this.torisakiButton.Click += new System.EventHandler(this.torisakiButton_Click);
			// 
			// Prg085Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 474);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "Prg085Form";
			this.Text = "未納品報告書";
			this.Shown += new System.EventHandler(this.Prg085Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg085Form_KeyPress);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
