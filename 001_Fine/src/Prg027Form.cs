/*
 * A Windows Forms screen that reads a 0/1 mode from its first argument and lays out a ScrollWnd
 * grid of partner code, name, an amount, a date, eight CompanySetting.kamoku amounts and a carried
 * amount. When the form is shown it opens a condition dialog. On OK it stores conditions, bgnday
 * and endday, and CreateSyukeiRecList rebuilds syukeiRecList. It does this by reading each
 * selected TorisakiMst record, summing its hanbai rows through TorisakiSum, and appending a total
 * row. The four scrollWnd draw handlers paint only from syukeiRecList. The print button hands that
 * same list and the stored conditions to Prg027Report, which lays out its own columns and pages
 * the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;
using System.Drawing.Imaging;
using MapleReport;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Data.OleDb;
using MailKit.Net.Smtp;
using MailKit;
using MimeKit;

namespace Fine
{
	public class Prg027Form : Form
	{
		/// <summary>
		/// One grid or report row. recdid 0 marks a per-partner row, and any other value marks the
		/// total row, which CreateSyukeiRecList creates with 99. The drawing and printing code
		/// switches brushes, hatching and the name cell text on that test.
		/// </summary>
		public class SYUKEIREC
		{
			public byte recdid;
			public string tskcod = "";
			public long zenzan;
			public DateTime nkinbi = MyApplication.NullDate;
			/// <summary>
			/// Eight amounts, one per CompanySetting.kamoku column. The grid reads them as data
			/// column j-2 and the report as field j-4.
			/// </summary>
			public long[] kesuch = new long[8];
			public long krikos;
		};

		/// <summary>
		/// Always 0 or 1 after the constructor. It picks the window and report title and indexes
		/// the conditions arrays.
		/// </summary>
		private byte tskkbn;
		private Conditions conditions;
		private DateTime bgnday;
		private DateTime endday;
		private System.Drawing.Font drawFont;
		private ScrollWndField scrollWndField;
		/// <summary>
		/// Rebuilt in place by CreateSyukeiRecList. The same list instance is passed to
		/// Prg027Report, so printing shows exactly what the grid holds.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();

		private TorisakiMst torisakiMst = new TorisakiMst();
		/// <summary>
		/// Used only for short-name lookups while painting. torisakiMst runs the reader loop in
		/// CreateSyukeiRecList.
		/// </summary>
		private TorisakiMst torisakiMst2 = new TorisakiMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		public Prg027Form(string[] args)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			
			// A missing, non-numeric or out-of-range argument falls back to 0. For example, "1"
			// gives 1, while "2" or "x" gives 0.
			if (args.Length == 0 || !Byte.TryParse(args[0], out tskkbn) || tskkbn < 0 || tskkbn > 1) {
				tskkbn = (byte)(0);
			}

			// Overrides the designer's Text. The value is also reused as the condition dialog
			// caption prefix and the progress dialog title.
			Text = (tskkbn == (0) ? "支払管理表" : "入金管理表");

			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11.0f, GraphicsUnit.Point));

			Graphics g = scrollWnd.CreateGraphics();
			// Measures one character cell of the fixed-pitch font as the width of "MM" minus the
			// width of "M". Taking the difference cancels the padding MeasureString adds to every
			// measured string.
			int columnWidth = (int)(g.MeasureString("MM", drawFont).Width) - ((int)(g.MeasureString("M", drawFont).Width));
			// Integer arithmetic gives 1.4 times the glyph height plus one pixel. For example, a
			// height of 15 gives 15*14/10+1 = 22.
			int rowHeight = (int)(g.MeasureString("M", drawFont).Height) * (14) / (10) + (1);

			
			// The order of additions fixes the indexes the draw handlers switch on. NameFields are
			// 0 code and 1 name. DataFields are 0 amount, 1 date, 2-9 kamoku, 10 carried amount
			// and 11 a zero-width filler. Reordering these calls misplaces the drawn values.
			scrollWndField = new ScrollWndField(columnWidth, rowHeight);
			scrollWndField.AddNameTitleField("H", (0), (0), (9), (1), (0.5), (0), (0.5), (0), "コード");
			scrollWndField.AddNameTitleField("H", (0), (0), (25), (1), (0.5), (0), (0.5), (0), MyApplication.GetTorisakiKindName(tskkbn) + ("名"));
			scrollWndField.AddDataTitleField("H", (0), (0), (15), (1), (0.5), (0), (0.5), (0), "請求金額");
			scrollWndField.AddDataTitleField("H", (0), (0), (10), (1), (0.5), (0), (0.5), (0), MyApplication.GetKessaiKindName(tskkbn) + ("日"));
			for (int kmkcd = 0; kmkcd < 8; kmkcd++) {
				scrollWndField.AddDataTitleField("H", (0), (0), (15), (1), (0.5), (0), (0.5), (0), CompanySetting.kamoku[kmkcd]);
			}
			scrollWndField.AddDataTitleField("H", (0), (0), (15), (1), (0.5), (0), (0.5), (0), "繰越額");
			// A zero-width title column. DrawHeader stretches any zero-width frame to the right
			// edge of scrollWnd, so this fills the leftover space.
			scrollWndField.AddDataTitleField("H", (0), (0), (0), (1), (0.5), (0), (0.5), (0), "");

			// The draw handlers use only the rectangles of these row fields and never draw their
			// Text strings.
			scrollWndField.AddNameField("H", (0), (0), (9), (1), (0.3), (0), (0.3), (0), "コード");
			scrollWndField.AddNameField("H", (0), (0), (25), (1), (0.3), (0), (0.3), (0), "取引先名");
			scrollWndField.AddDataField("H", (0), (0), (15), (1), (0.3), (0), (0.3), (0), "請求金額");
			scrollWndField.AddDataField("H", (0), (0), (10), (1), (0.3), (0), (0.3), (0), "決済日");
			for (int kmkcd = 0; kmkcd < 8; kmkcd++) {
				scrollWndField.AddDataField("H", (0), (0), (15), (1), (0.3), (0), (0.3), (0), "");
			}
			scrollWndField.AddDataField("H", (0), (0), (15), (1), (0.3), (0), (0.3), (0), "繰越額");
			scrollWndField.AddDataField("H", (0), (0), (0), (1), (0.3), (0), (0.3), (0), "");

			// Must run after every field is added and before NameWidth and DataWidth are read
			// below.
			scrollWndField.RecalcLayout();

			scrollWnd.HeaderHeight = rowHeight;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = columnWidth;
			scrollWnd.DataUnitHeight = rowHeight;
			// Converts the width in pixels to column units by rounding up. For example, DataWidth
			// 1500 with a unit of 16 gives 1499/16+1 = 94. The height stays 0 until rows exist.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
		}

		private void Prg027Form_Shown(object sender, EventArgs e)
		{
			// Passing the form as sender lets conditionButton_Click close the form when this first
			// dialog is cancelled.
			this.conditionButton_Click(this, null);
		}

		private void conditionButton_Click(object sender, EventArgs e)
		{
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			// Slot 3 here is the same index later used to read bgnday and endday from conditions.
			conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, 3));
			conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, (0), (1)));

			ConditionDialog conditionDialog = new ConditionDialog(Text + ("の条件設定"), conditionWnd);
			// A cancel from the button keeps the previous conditions, dates and rows untouched.
			if (conditionDialog.ShowDialog() == DialogResult.OK)
			{
				conditionWnd.SaveConditions();
				conditions = MyApplication.Conditions.Clone();
				bgnday = conditions.bgnday[tskkbn, (int)(3)];
				endday = conditions.endday[tskkbn, (int)(3)];

				conditionLabel.Text = String.Format("期間:自{0}～至{1} 締日区分:{2:00}"
					, MyApplication.GetDateString(bgnday)
					, MyApplication.GetDateString(endday)
					, conditions.simkbn[tskkbn]);
				CreateSyukeiRecList();
			} else {
				if (sender == this)
				{
					Close();
				}
			}
		}

		private void recalcButton_Click(object sender, EventArgs e)
		{
			CreateSyukeiRecList();
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			Prg027Report report = new Prg027Report();
			// Passes the live list, so the report prints the rows of the last calculation.
			report.Print(tskkbn, conditions, bgnday, endday, this.syukeiRecList);
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields)
			{
				if (field.Visible)
				{
					scrollWnd.DrawFrame(e.Graphics
						, field.FrameRect
						, MyApplication.TitleBackBrush);
					scrollWnd.DrawText(e.Graphics
						, field.Text
						, drawFont
						, MyApplication.TitleTextBrush
						, field.TextRect
						, StringAlignment.Center
						, StringAlignment.Center
						, (true));
				}
			}
		}

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO field in scrollWndField.DataTitleFields)
			{
				if (field.Visible)
				{
					Rectangle frameRect = field.FrameRect;
					Rectangle textRect = field.TextRect;
					// Only the data headers add the horizontal scroll offset. The name headers
					// stay fixed, like the name column.
					frameRect.X += e.Offset.X;
					textRect.X += e.Offset.X;
					// Stretches the zero-width filler to the control's right edge. If the column
					// already starts past the visible width, it stays zero width.
					if (frameRect.Width == (0) && frameRect.Left < this.scrollWnd.Width)
					{
						frameRect.Width = this.scrollWnd.Width - frameRect.Left;
					}
					scrollWnd.DrawFrame(e.Graphics
						, frameRect
						, MyApplication.TitleBackBrush);
					scrollWnd.DrawText(e.Graphics
						, field.Text
						, drawFont
						, MyApplication.TitleTextBrush
						, textRect
						, StringAlignment.Center
						, StringAlignment.Center
						, (true));
				}
			}
		}

		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			// DrawRange Top..Bottom are row indexes. Each row moves down by DrawRect.Height
			// starting from DrawRect.Y.
			int top = e.DrawRect.Y;
			for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++)
			{
				// Rows past the end of the list are drawn as empty frames with the normal brushes.
				SYUKEIREC syukeiRec = (i < this.syukeiRecList.Count) ? this.syukeiRecList[i] : null;
				// Priority is the selected row first, then the total row (recdid not 0), then a
				// normal row.
				Brush backBrush = ((i == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : ((syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.NameBackBrush : MyApplication.NameTotalBackBrush));
				Brush textBrush = ((i == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : ((syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.NameTextBrush : MyApplication.NameTotalTextBrush));
				for (int j = 0; j < this.scrollWndField.NameFields.Count; j++)
				{
					ScrollWndField.FIELDINFO field = this.scrollWndField.NameFields[j];
					if (field.Visible)
					{
						Rectangle frameRect = field.FrameRect;
						Rectangle textRect = field.TextRect;
						frameRect.Y += top;
						textRect.Y += top;
						scrollWnd.DrawFrame(e.Graphics
							, frameRect
							, backBrush);
						if (syukeiRec != null)
						{
							switch (j)
							{
							// The total row leaves the code cell blank and puts its label in the
							// name cell instead.
							case (0):
								if (syukeiRec.recdid == 0)
								{
									scrollWnd.DrawText(e.Graphics, syukeiRec.tskcod, drawFont, textBrush, textRect);
								}
								break;
							case (1):
								if (syukeiRec.recdid != 0)
								{
									scrollWnd.DrawText(e.Graphics
										, "※合　　　計※"
										, drawFont
										, textBrush
										, textRect
										, StringAlignment.Center
										, StringAlignment.Center
										, (true));
								} else {
									scrollWnd.DrawText(e.Graphics
										, this.torisakiMst2.GetShortName(tskkbn, syukeiRec.tskcod)
										, drawFont
										, textBrush
										, textRect);
								}
								break;
							}
						}
					}
				}
				top += e.DrawRect.Height;
			}
		}

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int top = e.DrawRect.Y;
			for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++)
			{
				SYUKEIREC syukeiRec = (i < this.syukeiRecList.Count) ? this.syukeiRecList[i] : null;
				Brush backBrush = ((i == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : ((syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush));
				Brush textBrush = ((i == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : ((syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush));
				for (int j = 0; j < this.scrollWndField.DataFields.Count; j++)
				{
					ScrollWndField.FIELDINFO field = this.scrollWndField.DataFields[j];
					if (field.Visible)
					{
						Rectangle frameRect = field.FrameRect;
						Rectangle textRect = field.TextRect;
						frameRect.X += e.Offset.X;
						frameRect.Y += top;
						textRect.X += e.Offset.X;
						textRect.Y += top;
						if (frameRect.Width == (0) && frameRect.Left < this.scrollWnd.Width)
						{
							frameRect.Width = this.scrollWnd.Width - frameRect.Left;
						}
						scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush);
						// The last data field, the filler, gets a frame but never any text.
						if (syukeiRec != null && j < this.scrollWndField.DataFields.Count - (1))
						{
							switch (j)
							{
							case (0):
								// "#,###,##0" shows zero as "0". The kamoku and carried columns
								// use "#,###,###", which renders zero as an empty cell.
								scrollWnd.DrawText(e.Graphics
									, syukeiRec.zenzan.ToString("#,###,##0")
									, drawFont
									, textBrush
									, textRect
									, StringAlignment.Far
									, StringAlignment.Center
									, (false));
								break;
							case (1):
								// NullDate means no date. A blank month/day placeholder keeps the
								// column aligned.
								if (syukeiRec.nkinbi != MyApplication.NullDate)
								{
									scrollWnd.DrawText(e.Graphics
										, MyApplication.GetDateString(syukeiRec.nkinbi, "#M月#d日")
										, drawFont
										, textBrush
										, textRect
										, StringAlignment.Center
										, StringAlignment.Center
										, (true));
								} else {
									scrollWnd.DrawText(e.Graphics
										, "  月  日"
										, drawFont
										, textBrush
										, textRect
										, StringAlignment.Center
										, StringAlignment.Center
										, (true));
								}
								break;
							case (2):
							case (3):
							case (4):
							case (5):
							case (6):
							case (7):
							case (8):
							case (9):
								// Data column j maps to kesuch[j-2]. For example, column 2 shows
								// kesuch[0] and column 9 shows kesuch[7].
								scrollWnd.DrawText(e.Graphics
									, syukeiRec.kesuch[j - 2].ToString("#,###,###")
									, drawFont, textBrush
									, textRect
									, StringAlignment.Far
									, StringAlignment.Center
									, (false));
								break;
							case (10):
								scrollWnd.DrawText(e.Graphics
									, syukeiRec.krikos.ToString("#,###,###")
									, drawFont
									, textBrush
									, textRect
									, StringAlignment.Far
									, StringAlignment.Center
									, (false));
								break;
							}
						}
					}
				}
				top += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// Clears and rebuilds syukeiRecList. For every partner matched by the current conditions,
		/// it runs one hanbai query, feeds the rows into TorisakiSum, calls Calc, and copies the
		/// results into a new row. It then appends the running total and resizes and repaints the
		/// grid.
		/// </summary>
		private void CreateSyukeiRecList()
		{
			syukeiRecList.Clear();
			string selectStr = MyApplication.GetTorisakiSelectStr(tskkbn, conditions, (0), (1));
			// The progress maximum is the count of partner records selected. Value goes up once
			// per partner, whether or not that partner's row is kept.
			ProgressDialog progressDialog = new ProgressDialog(Text
				, (0)
				, MdoTable.GetSelRecordCount(selectStr));
			progressDialog.UpperMessage = "表示するデータを集計中です...";
			progressDialog.CancelButtonEnabled = true;

			progressDialog.Start();

			TORISAKIREC tskrec = new TORISAKIREC();
			HANBAIREC hansrec = new HANBAIREC();
			TorisakiSum syukeiInfo = new TorisakiSum();

			// A running total row that gets only kept rows added to it. Its nkinbi stays NullDate,
			// so the total shows a blank date.
			SYUKEIREC syukeiRec = new SYUKEIREC();
			syukeiRec.recdid = (99);

			torisakiMst.OpenSqlDataReader(selectStr);
			while (torisakiMst.ReadSqlDataReader(tskrec))
			{
				syukeiInfo.Clear();
				syukeiInfo.bgnday = bgnday;
				syukeiInfo.endday = endday;
				syukeiInfo.zenzan = tskrec.zandak;
				// Matches rows dated after the partner's krdate up to and including endday. Quotes
				// in the code are doubled to keep it inside the SQL literal. Dates are formatted
				// with ToShortDateString, which follows the current culture.
				selectStr = String.Format("select * from hanbai"
					+ " where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and hizuke <= '{3}'"
					+ " and trdkbn >= 2 and trdkbn <= 4 and keskbn = 0 and noukbn <> 2"
					+ " and meikbn <= 4 and meikbn <> 2"
					, tskkbn, (tskrec.tskcod ?? "").Replace("'", "''")
					, tskrec.krdate.ToShortDateString()
					, endday.ToShortDateString());
				hanbaiDat.OpenSqlDataReader(selectStr);
				while (hanbaiDat.ReadSqlDataReader(hansrec))
				{
					syukeiInfo.Add(hansrec);
				}
				hanbaiDat.CloseSqlDataReader();
				// Must follow all Add calls and come before zenzan, nkinbi, kesuch and krikos are
				// read back.
				syukeiInfo.Calc();
				SYUKEIREC tmpRec = new SYUKEIREC();
				tmpRec.tskcod = tskrec.tskcod;
				tmpRec.zenzan = syukeiInfo.zenzan;
				tmpRec.nkinbi = syukeiInfo.nkinbi;
				for (int i = 0; i < 8; i++)
				{
					tmpRec.kesuch[i] = syukeiInfo.kesuch[i];
				}
				tmpRec.krikos = syukeiInfo.krikos;
				// A partner is kept only if its zenzan or krikos is nonzero. For example, zenzan
				// 0, kesuch[0] 5000 and krikos 0 drops the partner and leaves its 5000 out of the
				// total.
				if (tmpRec.zenzan != (0) || tmpRec.krikos != (0))
				{
					syukeiRecList.Add(tmpRec);
					syukeiRec.zenzan += tmpRec.zenzan;
					for (int i = 0; i < 8; i++)
					{
						syukeiRec.kesuch[i] += tmpRec.kesuch[i];
					}
					syukeiRec.krikos += tmpRec.krikos;
				}
				progressDialog.Value++;
				// On cancel the reader and dialog are closed and the method returns at once. The
				// list keeps the rows added so far with no total row, and scrollWnd is not resized
				// or repainted.
				if (progressDialog.CancelButtonClicked)
				{
					this.torisakiMst.CloseSqlDataReader();
					progressDialog.Close();
					return;
				}
			}
			this.torisakiMst.CloseSqlDataReader();
			// The total row is added only when at least one partner row was kept. An empty list
			// makes PreparePrint cancel printing.
			if (syukeiRecList.Count > 0)
			{
				this.syukeiRecList.Add(syukeiRec);
			}
			progressDialog.Close();

			// Clears the selection and scrolls to the top. The row count becomes the grid height
			// so the scrollbars match the new list.
			scrollWnd.SelectedRowIndex = (-1);
			scrollWnd.DataPos = new Point((0), (0));
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
			scrollWnd.Invalidate();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を、コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.printButton = new System.Windows.Forms.Button();
			this.conditionButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.topPanel = new System.Windows.Forms.Panel();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.recalcButton = new System.Windows.Forms.Button();
			this.scrollWnd = new FenviVan.ScrollWnd();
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
			this.printButton.TabIndex = 0;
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
			this.topPanel.Controls.Add(this.conditionLabel);
			this.topPanel.Controls.Add(this.conditionButton);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1016, 30);
			this.topPanel.TabIndex = 3;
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
			this.bottomPanel.TabIndex = 5;
			// 
			// recalcButton
			// 
			this.recalcButton.Location = new System.Drawing.Point(8, 3);
			this.recalcButton.Margin = new System.Windows.Forms.Padding(4);
			this.recalcButton.Name = "recalcButton";
			this.recalcButton.Size = new System.Drawing.Size(80, 24);
			this.recalcButton.TabIndex = 3;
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
			this.scrollWnd.TabIndex = 4;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			// 
			// Prg027Form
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
			this.Name = "Prg027Form";
			this.Text = "請求一覧表";
			this.Shown += new System.EventHandler(this.Prg027Form_Shown);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button conditionButton;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Button recalcButton;
	}

	/// <summary>
	/// Prints the form's rows. Print stores the form's data and, once the dialog returns OK, hands
	/// itself to printDocument.Print. The overrides below work only from those stored fields.
	/// </summary>
	class Prg027Report : FenviVan.Report
	{
		private byte tskkbn;
		private Conditions conditions;
		private DateTime bgnday;
		private DateTime endday;
		/// <summary>
		/// Replaced by the form's list in Print. This initial empty list stays only if Print is
		/// never called.
		/// </summary>
		private List<Prg027Form.SYUKEIREC> syukeiRecList = new List<Prg027Form.SYUKEIREC>();

		private TorisakiMst torisakiMst = new TorisakiMst();

		private PrintDocumentEx printDocument = new PrintDocumentEx();

		public void Print(byte tskkbn, Conditions conditions, DateTime bgnday, DateTime endday, List<Prg027Form.SYUKEIREC> syukeiRecList)
		{
			// Also printed as the title at the top of every page.
			documentName = (tskkbn == 0) ? "支払管理表" : "入金管理表";
			this.tskkbn = tskkbn;
			this.conditions = conditions;
			this.bgnday = bgnday;
			this.endday = endday;
			this.syukeiRecList = syukeiRecList;

			PrintDialogEx dlgPrint = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
			// A cancelled dialog returns before PageSettings is set, and nothing is printed.
			if (dlgPrint.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			this.PageSettings = printDocument.DefaultPageSettings;
			printDocument.Print(this);
		}

		public override void PreparePrint(PrintEventArgs e)
		{
			// Cancels printing when there are no rows, which includes every case where
			// CreateSyukeiRecList kept no partner.
			e.Cancel = (syukeiRecList.Count == 0);
		}

		public override void BeginPrint(PrintEventArgs e)
		{
			SetPrintUnitSize(0.06666666666666667, 0.16666666666666666);
			// Details start at row 4. Rows 0-1 hold the title, row 2 the condition and page line,
			// and row 3 the column headings, so four rows are taken from the page height.
			maxDetailLines = printUnitSize.Height - 4;
		}

		public override void PrintPage(PrintPageEventArgsEx e)
		{
			SetGraphics(e.Graphics);

			// Same column order as the grid but with the code and name columns included, so
			// indexes shift by 2. They are 0 code, 1 name, 2 amount, 3 date, 4-11 kamoku and 12
			// carried amount, with no filler column. The layout is rebuilt on every page.
			PrintFields fields = new PrintFields();
			fields.AddField("H", (0), (0), (10), (1), (0.3), (0), (0.3), (0), "コード");
			fields.AddField("H", (0), (0), (25), (1), (0.5), (0), (0.5), (0), MyApplication.GetTorisakiKindName(tskkbn) + ("名"));
			fields.AddField("H", (0), (0), (12), (1), (0.5), (0), (0.5), (0), "請求金額");
			fields.AddField("H", (0), (0), (10), (1), (0.5), (0), (0.5), (0), MyApplication.GetKessaiKindName(tskkbn) + ("日"));
			for (int kmkcd = 0; kmkcd < 8; kmkcd++) {
				fields.AddField("H", (0), (0), (12), (1), (0.5), (0), (0.5), (0), CompanySetting.kamoku[kmkcd]);
			}
			fields.AddField("H", (0), (0), (12), (1), (0.5), (0), (0.5), (0), "繰越額");
			fields.RecalcLayout();
			Single totalWidth = fields.TotalWidth;

			PrintText(documentName, fontMG20, blackBrush, (0), (0), totalWidth, 2, centerTopAlign);
			String dispargos = String.Format("期間:自{0}～至{1} 締日区分:{2:00}"
					, MyApplication.GetDateString(bgnday)
					, MyApplication.GetDateString(endday)
					, conditions.simkbn[tskkbn]);
			PrintText(dispargos, fontMG10, blackBrush, 0.5, 2, totalWidth, 1, leftMidAlign);
			PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, (0), 2, totalWidth - 1, 1, rightMidAlign);

			foreach (PrintFields.FIELDINFO field in fields.FieldInfoes)
			{
				if (field.Visible)
				{
					RectangleF textRect = field.TextRect;
					textRect.Y += 3;
					PrintText(field.Text, fontMG10, blackBrush, textRect, evenMidAlign);
				}
			}
			double lineTop = 4;
			for (int i = 0; i < maxDetailLines; i++)
			{
				int index = maxDetailLines * (e.CurrentPage - 1) + i;
				if (index >= syukeiRecList.Count)
				{
					break;
				}
				Prg027Form.SYUKEIREC rec = this.syukeiRecList[index];
				// The total row gets a hatched background under its text.
				if (rec.recdid != (0))
				{
					PrintFillRect(0, lineTop, totalWidth, 1, MyApplication.PrintHatchingBrush);
				}
				for (int j = 0; j < fields.FieldInfoes.Count; j++)
				{
					PrintFields.FIELDINFO field = fields.FieldInfoes[j];
					if (field.Visible)
					{
						RectangleF textRect = field.TextRect;
						textRect.Y += (Single)lineTop;
						switch (j)
						{
						case (0):
							if (rec.recdid == (0))
							{
								PrintText(rec.tskcod, fontM10, blackBrush, textRect, leftMidAlign);
							}
							break;
						case (1):
							if (rec.recdid == (0))
							{
								PrintText(torisakiMst.GetShortName(tskkbn, rec.tskcod), fontM10, blackBrush, textRect, leftMidAlign);
							} else {
								PrintText("※合　　　計※", fontM10, blackBrush, textRect, evenMidAlign);
							}
							break;
						case (2):
							PrintText(rec.zenzan.ToString("#,###,##0"), fontM10, blackBrush, textRect, rightMidAlign);
							break;
						case (3):
							if (rec.nkinbi != MyApplication.NullDate)
							{
								PrintText(MyApplication.GetDateString(rec.nkinbi, "#M月#d日"), fontM10, blackBrush, textRect, evenMidAlign);
							} else {
								PrintText("  月  日", fontM10, blackBrush, textRect, evenMidAlign);
							}
							break;
						case (4):
						case (5):
						case (6):
						case (7):
						case (8):
						case (9):
						case (10):
						case (11):
							// Field j maps to kesuch[j-4]. For example, field 4 prints kesuch[0].
							PrintText(rec.kesuch[j - 4].ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
							break;
						case (12):
							PrintText(rec.krikos.ToString("#,###,###"), fontM10, blackBrush, textRect, rightMidAlign);
							break;
						}
					}
				}
				lineTop += 1;
			}
			// Draws a bold frame from the heading row down to the last printed line, with a bold
			// rule under the headings at row 4.
			PrintRect(0, 3, totalWidth, lineTop - (3), boldPen);
			PrintLine(0, 4, totalWidth, (0), boldPen);
			// Adds one thin rule between each pair of detail lines.
			for (int line = 5; line < lineTop; line++)
			{
				PrintLine(0, line, totalWidth, (0), thinPen);
			}
			// Starts at 1 because the frame already draws the left edge of the first column.
			for (int j = 1; j < fields.FieldInfoes.Count; j++)
			{
				PrintFields.FIELDINFO field = fields.FieldInfoes[j];
				PrintLine(field.FrameRect.X, 3, (0), lineTop - (3), thinPen);
			}

			// More pages follow while the rows printed so far are fewer than the list count. For
			// example, 120 rows at 50 per page gives true after pages 1 and 2 and false after page
			// 3.
			e.HasMorePages = ((maxDetailLines * e.CurrentPage) < syukeiRecList.Count);
		}

		public override void EndPrint(PrintEventArgs e)
		{
		}
	}
}
