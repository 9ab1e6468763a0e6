/*
 * Shows a per-party summary grid with a condition dialog, a recalculate button and a print button,
 * for one of two modes chosen by the first command-line argument. After the form is shown, the
 * condition dialog runs, and on OK the chosen period is stored and CreateSyukeiRecList rebuilds
 * syukeiRecList from the database. The ScrollWnd paint events then draw header and row cells from
 * that list, using the column layout built once in the constructor. Print hands the same list and
 * period to Prg508Report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
	public class Prg508Form : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button conditionButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label conditionLabel;
        private System.Windows.Forms.Button recalcButton;
        /// <summary>
        /// One grid row; recdid is 0 for a party row and 99 for the appended total row, and the
        /// paint handlers pick brushes and name text by that value.
        /// </summary>
        public class SYUKEIREC
		{
			public byte recdid;
			public String tskcod = "";
			public long krikos;
			public long syohin;
			public long szegak;
			public long touzan;
		}
		/// <summary>
		/// Detail rows in reader order, followed by one total row when at least one party row was
		/// kept; the row index in the paint events is the index into this list.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
		/// <summary>
		/// Mode value, either 0 or 1 after the constructor; it picks the window title, column
		/// captions, condition panes and the SQL filters.
		/// </summary>
		private byte tskkbn;
		/// <summary>
		/// Clone of the application conditions taken when the dialog closes with OK; stays null
		/// until then.
		/// </summary>
		private Conditions conditions;
		private DateTime bgnday;
		private DateTime endday;
		/// <summary>
		/// torisakiMst drives the party reader loop during aggregation, while torisakiMst2 only
		/// serves short-name lookups while rows are painted.
		/// </summary>
		private TorisakiMst torisakiMst = new TorisakiMst();
		private TorisakiMst torisakiMst2 = new TorisakiMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();
		private Font drawFont;
		private FenviVan.ScrollWndField scrollWndField;
		public Prg508Form(string[] args)
		{
			InitializeComponent();
            // Any missing, non-numeric or out-of-range argument falls back to mode 0; for example
            // "1" gives 1, while "2" or no argument gives 0.
            if (args.Length == 0 || !Byte.TryParse(args[0], out tskkbn) || tskkbn < 0 ||
				(tskkbn > 1))
            {
				tskkbn = 0;
			}
			this.Text = tskkbn == 0 ? "支払管理表" : "入金管理表";
			drawFont = FenviVan.ApplicationFont.CreateFixedPitchFont(
				new Font("MS ゴシック", 11, GraphicsUnit.Point));
			Graphics g = scrollWnd.CreateGraphics();
			// Taking the width of "MM" minus the width of "M" cancels the padding that
			// MeasureString adds, leaving one character's advance; for example 24 − 15 gives a
			// unit of 9.
			int unitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			// Row height is 1.4 times the text height plus one; a height of 15 gives 15*14/10+1 =
			// 22.
			int unitHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
			scrollWndField = new FenviVan.ScrollWndField(unitWidth, unitHeight);
			// Title fields and data fields are added in the same order and widths, so each header
			// cell lines up with its column. The last field of each kind has width 0 and is
			// stretched to the window edge when drawn.
			scrollWndField.AddNameTitleField("H", 0, 0, 7, 1, 0.5, 0, 0.5, 0, "コード", true);
			scrollWndField.AddNameTitleField("H", 0, 0, 25, 1, 0.5, 0, 0.5, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "前月繰越額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, MyApplication.GetHasseiKindName(tskkbn) + "額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "消費税額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "当月請求額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "メーカ請求額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "歩引き", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "実質支払額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "振込料", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "備考", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);
			scrollWndField.AddNameField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "コード", true);
			scrollWndField.AddNameField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
			scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "前月繰越額", true);
			scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, MyApplication.GetHasseiKindName(tskkbn) + "額", true);
			scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "消費税額", true);
			scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "当月請求額", true);
			scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "メーカ請求額", true);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "歩引き", true);
			scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "実質支払額", true);
			scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "振込料", true);
			scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "備考", true);
			scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.RecalcLayout();
			scrollWnd.HeaderHeight = unitHeight;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = unitWidth;
			scrollWnd.DataUnitHeight = unitHeight;
			// Integer ceiling of DataWidth over the unit width, so a partial unit still gets a
			// column; for example DataWidth 1000 with unit 9 gives 999/9+1 = 112. The row count
			// starts at 0 until data is loaded.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
		}
		private void Prg508Form_Shown(object sender, System.EventArgs e)
		{
			// Passing this as sender makes a cancelled dialog close the whole form, because no
			// data was ever loaded.
			this.conditionButton_Click(this, null);
		}
		private void conditionButton_Click(object sender, EventArgs e)
		{
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			conditionWnd.AddPane(new ConditionPaneSeikyuKikan(tskkbn));
			conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
			ConditionDialog conditionDialog = new ConditionDialog(this.Text + "の条件設定", conditionWnd);
			// When the dialog is cancelled from the condition button, sender is the button, so the
			// form and its current data stay as they were.
			if (conditionDialog.ShowDialog() == DialogResult.OK)
			{
				conditionWnd.SaveConditions();
				conditions = MyApplication.Conditions.Clone();
				// The period is read from slot 5 of the per-mode date arrays; both dates feed the
				// label, the SQL range and printing.
				bgnday = conditions.bgnday[tskkbn, 5] ;
				endday = conditions.endday[tskkbn, 5];
				conditionLabel.Text = String.Format("期間:自{0}～至{1} 締日区分:{2:00}", MyApplication.GetDateString(bgnday, null), MyApplication.GetDateString(endday, null), conditions.simkbn[tskkbn]);
				CreateSyukeiRecList();
			}
			else if (sender == this)
			{
				this.Close();
			}
		}
        private void recalcButton_Click(object sender, System.EventArgs e)
        {
			// Runs the aggregation again with the stored conditions and period, without opening
			// the dialog.
			CreateSyukeiRecList();
        }
        private void printButton_Click(object sender, EventArgs e)
		{
			Prg508Report prg508Report = new Prg508Report();
			// The printed list includes the total row when one was appended.
			prg508Report.Print(tskkbn, conditions, bgnday, endday, syukeiRecList);
		}
		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private void scrollWnd_DrawHeaderName(object sender, FenviVan.ScrollWndEventArgs e)
		{
			// Name columns stay fixed, so no horizontal scroll offset is applied here, unlike
			// DrawHeader.
			foreach (FenviVan.ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
			{
				if (fieldInfo.Visible)
				{
					scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null,
						FenviVan.DrawFrameStyle.None);
					scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect,
						StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}
		private void scrollWnd_DrawHeader(object sender, FenviVan.ScrollWndEventArgs e)
		{
			foreach (FenviVan.ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
			{
				if (fieldInfo.Visible)
				{
					Rectangle frameRect = fieldInfo.FrameRect;
					Rectangle textRect = fieldInfo.TextRect;
					frameRect.X += e.Offset.X;
					textRect.X += e.Offset.X;
					// A zero-width field that starts inside the window is widened to reach its
					// right edge; for example Left 900 in a window 1016 wide gives a width of 116.
					if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
					{
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					}
					scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null,
						FenviVan.DrawFrameStyle.None);
					scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect,
						StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}
		private void scrollWnd_DrawDataName(object sender, FenviVan.ScrollWndEventArgs e)
		{
			int rectY = e.DrawRect.Y;
			// DrawRange gives the row indices to paint; rows past the end of the list still get an
			// empty cell frame so the area is filled.
			for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++)
			{
				SYUKEIREC syukeiRec = i < syukeiRecList.Count ? syukeiRecList[i] : null;
				// The selected row takes the cursor colours first; other rows use the total
				// colours when recdid is not 0.
				Brush backBrush = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
					syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.NameBackBrush : MyApplication.NameTotalBackBrush;
				Brush textBrush = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
					syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.NameTextBrush : MyApplication.NameTotalTextBrush;
				for (int fieldIndex = 0; fieldIndex < scrollWndField.NameFields.Count; fieldIndex++)
				{
					FenviVan.ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[fieldIndex];
					if (fieldInfo.Visible)
					{
						Rectangle frameRect = fieldInfo.FrameRect;
						Rectangle textRect = fieldInfo.TextRect;
						frameRect.Y += rectY;
						textRect.Y += rectY;
						scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, FenviVan.DrawFrameStyle.None);
						if (syukeiRec != null)
						{
							switch (fieldIndex)
							{
								case 0:
									// The total row leaves the code cell blank and shows its
									// caption in the name cell instead.
									if (syukeiRec.recdid == 0)
									{
										scrollWnd.DrawText(e.Graphics, syukeiRec.tskcod, drawFont, textBrush, textRect,
											StringAlignment.Near, StringAlignment.Center, false);
									}
									break;
								case 1:
									if (syukeiRec.recdid == 0)
									{
										scrollWnd.DrawText(e.Graphics, torisakiMst2.GetShortName(tskkbn, syukeiRec.tskcod), drawFont, textBrush, textRect,
											StringAlignment.Near, StringAlignment.Center, false);
									}
									else
									{
										scrollWnd.DrawText(e.Graphics, "※合　　　計※", drawFont, textBrush, textRect,
											StringAlignment.Center, StringAlignment.Center, true);
                                            }
									break;
							}
						}
					}
				}
				// Each row is drawn one DrawRect height below the previous one, starting at
				// DrawRect.Y.
				rectY += e.DrawRect.Height;
			}
		}
		private void scrollWnd_DrawData(object sender, FenviVan.ScrollWndEventArgs e)
		{
			int rectY = e.DrawRect.Y;
			for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++)
			{
				SYUKEIREC syukeiRec = i < syukeiRecList.Count ? syukeiRecList[i] : null;
				Brush backBrush = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
					syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
				Brush textBrush = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
					syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
				for (int fieldIndex = 0; fieldIndex < scrollWndField.DataFields.Count; fieldIndex++)
				{
					FenviVan.ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[fieldIndex];
					if (fieldInfo.Visible)
					{
						Rectangle frameRect = fieldInfo.FrameRect;
						Rectangle textRect = fieldInfo.TextRect;
						// Data cells move with horizontal scrolling as well as with the row
						// position.
						frameRect.X += e.Offset.X;
						frameRect.Y += rectY;
						textRect.X += e.Offset.X;
						textRect.Y += rectY;
						if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
						{
							frameRect.Width = scrollWnd.Width - frameRect.Left;
						}
						scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, FenviVan.DrawFrameStyle.None);
						// Text is written only in the first four data columns (krikos, syohin,
						// szegak, touzan); the remaining columns are drawn as empty frames.
						if (syukeiRec != null && fieldIndex < 4)
						{
							switch (fieldIndex)
							{
								case 0:
									// The format adds thousands separators and prints 0 for zero;
									// negative values keep their minus sign.
									scrollWnd.DrawText(e.Graphics, syukeiRec.krikos.ToString("#,###,##0"), drawFont, textBrush,
										textRect, StringAlignment.Far, StringAlignment.Center, false);
									break;
								case 1:
									scrollWnd.DrawText(e.Graphics, syukeiRec.syohin.ToString("#,###,##0"), drawFont, textBrush,
										textRect, StringAlignment.Far, StringAlignment.Center, false);
									break;
								case 2:
									scrollWnd.DrawText(e.Graphics, syukeiRec.szegak.ToString("#,###,##0"), drawFont, textBrush,
										textRect, StringAlignment.Far, StringAlignment.Center, false);
									break;
								case 3:
									scrollWnd.DrawText(e.Graphics, syukeiRec.touzan.ToString("#,###,##0"), drawFont, textBrush,
										textRect, StringAlignment.Far, StringAlignment.Center, false);
									break;
							}
						}
					}
				}
				rectY += e.DrawRect.Height;
			}
		}
		private void CreateSyukeiRecList()
		{
			syukeiRecList.Clear();
			// The same selection string is used first to count records for the progress bar and
			// then to open the party reader.
			string selectSql = MyApplication.GetTorisakiSelectStr(tskkbn, conditions, 0, 1, null);
			FenviVan.ProgressDialog progressDlg = new FenviVan.ProgressDialog(
				this.Text, 0, FenviVan.MdoTable.GetSelRecordCount(selectSql));
			progressDlg.UpperMessage = "表示するデータを集計中です...";
			progressDlg.CancelButtonEnabled = true;
			progressDlg.Start();
			TORISAKIREC torisakiRec = new TORISAKIREC();
			HANBAIREC hanbaiRec = new HANBAIREC();
			TorisakiSum torisakiSum = new TorisakiSum();
			SYUKEIREC syukeiRec, syukeiTotalRec = new SYUKEIREC();
			// Marks the running total as the total row for the paint handlers.
			syukeiTotalRec.recdid = (byte)99;
			torisakiMst.OpenSqlDataReader(selectSql);
			while (torisakiMst.ReadSqlDataReader(torisakiRec))
			{
				// The accumulator is reused for every party, so it is cleared and given the period
				// and the party's stored balance before sales records are added.
				torisakiSum.Clear();
				torisakiSum.bgnday = bgnday;
				torisakiSum.endday = endday;
				torisakiSum.zenzan = torisakiRec.zandak;
				// Sales are taken after the party's krdate and up to endday inclusive; single
				// quotes in the code are doubled so they stay inside the SQL literal.
				selectSql = String.Format("select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and hizuke <= '{3}' and trdkbn >= 2 and trdkbn <= 4 and keskbn = 0 and noukbn <> 2 and meikbn <= 4 and meikbn <> 2",
					new object[] { tskkbn, (torisakiRec.tskcod ?? "").Replace("'", "''"), torisakiRec.krdate.ToShortDateString(), endday.ToShortDateString() });
				hanbaiDat.OpenSqlDataReader(selectSql);
				while (hanbaiDat.ReadSqlDataReader(hanbaiRec))
				{
					torisakiSum.Add(hanbaiRec);
				}
				hanbaiDat.CloseSqlDataReader();
				torisakiSum.Calc();
				syukeiRec = new SYUKEIREC();
				syukeiRec.tskcod = torisakiRec.tskcod;
				syukeiRec.krikos = torisakiSum.krikos;
				syukeiRec.syohin = torisakiSum.shngak[0];
				// Tax is the sum of the two tax arrays at slot 0.
				syukeiRec.szegak = torisakiSum.szegak1[0] + torisakiSum.szegak2[0];
				syukeiRec.touzan = torisakiSum.touzan;
				// A party is kept when its carry-over, sales or tax is non-zero; a party whose
				// only non-zero value is touzan is dropped and left out of the total.
				if (syukeiRec.krikos != 0 || syukeiRec.syohin != 0 || syukeiRec.szegak != 0)
				{
					syukeiRecList.Add(syukeiRec);
					syukeiTotalRec.krikos += syukeiRec.krikos;
					syukeiTotalRec.syohin += syukeiRec.syohin;
					syukeiTotalRec.szegak += syukeiRec.szegak;
					syukeiTotalRec.touzan += syukeiRec.touzan;
				}
				progressDlg.Value++;
				// On cancel the reader and dialog are closed and the method returns at once, so no
				// total row is added and the grid's size and position are left unchanged.
				if (progressDlg.CancelButtonClicked)
				{
					torisakiMst.CloseSqlDataReader();
					progressDlg.Close();
					return;
				}
			}
			torisakiMst.CloseSqlDataReader();
			// An empty result gets no total row, so the grid shows zero rows.
			if (syukeiRecList.Count > 0)
			{
				syukeiRecList.Add(syukeiTotalRec);
			}
			progressDlg.Close();
			// Clears the selection and scrolls back to the top, because old indices may point past
			// the new list; the row count then matches the list.
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
			scrollWnd.Invalidate();
		}
		#region Windows Form デザイナで生成されたコード 
		/// <summary>
		/// Disposes designer-created components before the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
        /// Wires the four ScrollWnd paint events and the Shown event; the caption set here is
        /// replaced by the constructor.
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
			this.closeButton.TabIndex = 3;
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
			this.scrollWnd.TabIndex = 4;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			// 
			// Prg508Form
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
			this.Name = "Prg508Form";
			this.Text = "請求一覧表";
			this.Shown += new System.EventHandler(this.Prg508Form_Shown);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
    }
}
