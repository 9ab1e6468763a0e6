/*
 * Shows the products registered for one trading partner in a scrolling grid, lets the user add,
 * change, copy and delete them, and can also act as a picker that reports the chosen row to its
 * host. The host sets tskkbn, tskcod, the two price modes and the option object through write-only
 * properties before the control loads, because every query and the edit dialog use them. The order
 * combo box sets dispOrder, and dispOrder drives both the TokusyoMst queries and the row
 * comparisons. The ScrollWnd fetches rows through GetRowRecordSet, orders them with
 * CompareRowRecord and paints them through the draw handlers, which join each row to SyohinMst for
 * name, spec and pack count. The edit dialog gets a reference to this list, so it can reach the
 * public methods UpdateRecord, DeleteRecord, HasPreviousRecord, HasNextRecord and
 * MoveSelectedRecord.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using FenviVan;

namespace Fine
{
	// 取引先別商品一覧コントロールクラス
	public class TokusyoList : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds editMenu; it is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The add, modify and duplicate items all run editCommand_Click, which tells them apart by
		/// comparing the sender reference. Modify, delete and duplicate are re-enabled or disabled
		/// each time the menu is shown.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem addNewCommand;
        private System.Windows.Forms.ToolStripMenuItem modifyCommand;
        private System.Windows.Forms.ToolStripMenuItem deleteCommand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem duplicateCommand;
        private System.Windows.Forms.ContextMenuStrip editMenu;

        /// <summary>
        /// When true, Return or a double-click on a row raises SelectButtonClick instead of opening
        /// the edit dialog.
        /// </summary>
        private bool isSelectDialog; 
        /// <summary>
        /// Set on every query key together with tskcod, so each query stays within one partner.
        /// </summary>
        private byte tskkbn;
        /// <summary>
        /// tnkmod and btkmod are only passed on to TokusyoDialog.
        /// </summary>
        private byte tnkmod;
        private byte btkmod;
        private TorisakiOption torisakiOption;
		/// <summary>
		/// Either 0 (own product code order) or 1 (partner code order). It is passed to both
		/// OpenSqlDataReader and TokusyoMst.Compare, so fetching and comparing use the same order.
		/// </summary>
		private int dispOrder;
		/// <summary>
		/// Fixed-pitch font; the unit width measured in the constructor treats every character as
		/// having this width.
		/// </summary>
		private Font drawFont;
        /// <summary>
        /// Built in the constructor; its field rectangles are reused by every draw handler.
        /// </summary>
        private ScrollWndField scrollWndField;

		/// <summary>
		/// Raised only after selectButton_Click confirms the selected row still exists in
		/// TokusyoMst.
		/// </summary>
		public event EventHandler SelectButtonClick;
        public event EventHandler CancelButtonClick;

		// 選択ダイアログ
		public bool IsSelectDialog
		{
			set
			{
                // The select and cancel buttons are shown only in picker mode.
                isSelectDialog = value;
                this.selectButton.Visible = this.cancelButton.Visible = value;
			}
		}
		// 取引先区分
		public byte TorisakiKubun
		{
			set
			{ tskkbn = value; }
		}
		// 単価方法
		public byte TankaMode
		{
			set
			{tnkmod = value;}
		}
        // 売価単価方法
        public byte BaikaTankaMode
        {
            set
            {btkmod = value;}
        }
		// 取引先コード
		public string TorisakiCode
		{
			// Stored in the tskcod field at the end of the class, which defaults to an empty
			// string.
			set
			{tskcod = value;}
		}
		// 取引先関連オプション情報
		public TorisakiOption TorisakiOption
		{
			set
			{ torisakiOption = value; }
		}
		// 選択中のレコードを取得する
		public TOKUSYOREC SelectedRecord
		{
			// Returns whatever row the scroll window holds as selected, or null when nothing is
			// selected.
			get
			{return (TOKUSYOREC)scrollWnd.SelectedRowRecord;}
		}

		// 取引先別商品一覧コントロールの作成
		public TokusyoList()
		{
            // Must run first, because it creates scrollWnd, which the code below measures and
            // configures.
            this.InitializeComponent();

            // tskkbn and tskcod are the two fields every key record in this control is given
            // before a query.
            tokusyoMst.CreateSelectCommandString(new string[] { "tskkbn", "tskcod" });

			// フォントの作成
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f));

            // デバイスコンテキストの作成
            Graphics graphics = this.scrollWnd.CreateGraphics();
            // Subtracting the width of "M" from that of "MM" cancels the padding MeasureString
            // adds, leaving one character's advance. If "M" measures 13 and "MM" 22, unitWidth is
            // 9.
            int unitWidth = (int)graphics.MeasureString("MM", drawFont).Width - (int)graphics.MeasureString("M", drawFont).Width;
            // Row height is 140% of the text height plus 1, using integer arithmetic; a height of
            // 15 gives 15*14/10 + 1 = 22.
            int unitHeight = (int)graphics.MeasureString("M", drawFont).Height * 14 / 10 + 1;
           
            // スクロールウインドウ定義の作成
            this.scrollWndField = new ScrollWndField(unitWidth, unitHeight);

            // Title fields are added in display order. Spec and pack count are visible only when
            // CompanySetting.kkkkbn or irskbn equals 1. The untitled last field passes 00.0 where
            // the others pass 17.0, 41.0 and so on; the draw handlers widen any zero-width frame
            // to the window's right edge.
            this.scrollWndField.AddNameTitleField("H", 0.0, 0.0, 1.0, 1.0, 0.5, 0.0, 0.5, 0.0, "", true);
            this.scrollWndField.AddDataTitleField("H", 0.0, 0.0, 17.0, 1.0, 0.5, 0.0, 0.5, 0.0, "商品コード", true);
            this.scrollWndField.AddDataTitleField("H", 0.0, 0.0, 17.0, 1.0, 0.5, 0.0, 0.5, 0.0, "相手先商品コード", true);
            this.scrollWndField.AddDataTitleField("H", 0.0, 0.0, 41.0, 1.0, 0.5, 0.0, 0.5, 0.0, "商品名", true);
			this.scrollWndField.AddDataTitleField("H", 0.0, 0.0, 17.0, 1.0, 0.5, 0.0, 0.5, 0.0, "規格", CompanySetting.kkkkbn == 1);
			this.scrollWndField.AddDataTitleField("H", 0.0, 0.0, 9.0, 1.0, 0.5, 0.0, 0.5, 0.0, "入り数", CompanySetting.irskbn == 1);
			this.scrollWndField.AddDataTitleField("H", 0.0, 0.0, 13.0, 1.0, 0.5, 0.0, 0.5, 0.0, "売上単価", true);
			this.scrollWndField.AddDataTitleField("H", 0.0, 0.0, 13.0, 1.0, 0.5, 0.0, 0.5, 0.0, "売価単価", true);
			this.scrollWndField.AddDataTitleField("H", 0.0, 0.0, 00.0, 1.0, 0.5, 0.0, 0.5, 0.0, "", true);

            // Data fields follow the same order as the titles, so DataFields index 0..6 matches
            // the switch in scrollWnd_DrawData, and index 7 draws only a frame. Hidden fields keep
            // their index, so adding or reordering a field means changing that switch too.
            this.scrollWndField.AddNameField("H", 0.0, 0.0, 1.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);
            this.scrollWndField.AddDataField("H", 0.0, 0.0, 17.0, 1.0, 0.3, 0.0, 0.3, 0.0, "商品コード", true);
            this.scrollWndField.AddDataField("H", 0.0, 0.0, 17.0, 1.0, 0.3, 0.0, 0.3, 0.0, "相手先商品コード", true);
            this.scrollWndField.AddDataField("H", 0.0, 0.0, 41.0, 1.0, 0.3, 0.0, 0.3, 0.0, "商品名", true);
			this.scrollWndField.AddDataField("H", 0.0, 0.0, 17.0, 1.0, 0.3, 0.0, 0.3, 0.0, "規格", CompanySetting.kkkkbn == 1);
			this.scrollWndField.AddDataField("H", 0.0, 0.0, 9.0, 1.0, 0.3, 0.0, 0.3, 0.0, "入り数", CompanySetting.irskbn == 1);
			this.scrollWndField.AddDataField("H", 0.0, 0.0, 13.0, 1.0, 0.3, 0.0, 0.3, 0.0, "売上単価", true);
			this.scrollWndField.AddDataField("H", 0.0, 0.0, 13.0, 1.0, 0.3, 0.0, 0.3, 0.0, "売価単価", true);
			this.scrollWndField.AddDataField("H", 0.0, 0.0, 00.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);

			// フレームのサイズを再計算する
			this.scrollWndField.RecalcLayout();

			// スクロールウインドウの表示パラメータを定める
			this.scrollWnd.HeaderHeight = unitHeight;
			this.scrollWnd.NameWidth = this.scrollWndField.NameWidth;
			this.scrollWnd.DataUnitWidth = unitWidth;
			this.scrollWnd.DataUnitHeight = unitHeight;
			// Width in units is a rounded-up division: DataWidth 1080 with unit 9 gives 1079/9 + 1
			// = 120. Height is int.MaxValue because the row count is unknown; rows are requested
			// through GetRowRecordSet as needed.
			this.scrollWnd.DataSize = new System.Drawing.Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, int.MaxValue);
		}

		/// <summary>
		/// Items.Clear resets SelectedIndex to -1, so setting it from UserSetting raises
		/// SelectedIndexChanged, which runs the first query. That is why tskkbn and tskcod must
		/// already be set when the control loads.
		/// </summary>
		private void TokusyoList_Load(object sender, EventArgs e)
		{
			// デザインモードのときには処理しない
			if (this.DesignMode)
				return;

			// ユーザ情報
			this.orderComboBox.Items.Clear();
			this.orderComboBox.Items.Add("自社コード順");
			this.orderComboBox.Items.Add("相手コード順");
			this.orderComboBox.SelectedIndex = UserSetting.TokusyoDispOrder;

			// コマンドメニュー
			this.addNewCommand.Text = "新規" + MyApplication.GetTorisakiKindName(tskkbn) + "商品";
			this.modifyCommand.Text = MyApplication.GetTorisakiKindName(tskkbn) + "商品変更";
			this.deleteCommand.Text = MyApplication.GetTorisakiKindName(tskkbn) + "商品削除";
			this.duplicateCommand.Text = "新規" + MyApplication.GetTorisakiKindName(tskkbn) + "商品へ複写";

            // Runs after the focus changes made during the SelectedIndex change, so the list ends
            // up active.
            this.ActiveControl = this.scrollWnd;
		}

		private void orderComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing the order clears the start code, because a code typed for one column means
			// nothing in the other.
			this.dispOrder = this.orderComboBox.SelectedIndex;
			this.beginCodeTextBox.Text = "";

			switch (this.dispOrder)
			{
				case 0:
					// Own product codes use the company's IME setting; partner codes always turn
					// IME off.
					this.beginCodeTextBox.ImeMode = (System.Windows.Forms.ImeMode)CompanySetting.scdime;
					break;
				case 1:
					this.beginCodeTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
					break;
			}

			// 先頭行を表示する
			this.showButton_Click(this, null);
			this.beginCodeTextBox.Focus();

			// ユーザ情報
			UserSetting.TokusyoDispOrder = this.dispOrder;
			// Saves the chosen order in UserSetting so the next load restores it.
			UserSetting.Modified = true;
		}
		
		private void beginCodeTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return or Down in the start-code box jumps the list to that code.
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
				this.showButton_Click(this, null);
		}

		/// <summary>
		/// Builds a key from the partner fields plus the start code, placed in shncod or ashcod
		/// depending on dispOrder. ReadSqlDataReader overwrites that key with the row it finds, and
		/// the result is shown as the top selected row.
		/// </summary>
		private void showButton_Click(object sender, System.EventArgs e)
		{
			TOKUSYOREC tokusyoKey = new TOKUSYOREC();

			tokusyoKey.tskkbn = this.tskkbn;
			tokusyoKey.tskcod = this.tskcod;
			if (this.dispOrder == 0)
				tokusyoKey.shncod = this.beginCodeTextBox.Text;
			else
				tokusyoKey.ashcod = this.beginCodeTextBox.Text;

			tokusyoMst.OpenSqlDataReader(OpenSqlDataReaderMode.Select, this.dispOrder, tokusyoKey , 1);
			if (tokusyoMst.SqlDataReaderHasRows)
				tokusyoMst.ReadSqlDataReader(tokusyoKey);
			else
			{
				// Each open here is paired with a close before the next open on the same
				// TokusyoMst.
				tokusyoMst.CloseSqlDataReader();
				// If the Select lookup finds no row, a Last lookup with the same key is tried; if
				// that also finds nothing, the key becomes null and nothing is selected.
				tokusyoMst.OpenSqlDataReader(OpenSqlDataReaderMode.Last, this.dispOrder, tokusyoKey, 1);
				if (tokusyoMst.SqlDataReaderHasRows)
					tokusyoMst.ReadSqlDataReader(tokusyoKey);
				else
					tokusyoKey = null;
			}
			tokusyoMst.CloseSqlDataReader();

			// A null value clears the selection.
			scrollWnd.SelectedRowRecord = tokusyoKey;
			scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.SelfOnTop);
			scrollWnd.Focus();
		}

		private void TokusyoList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return is handled here only while the start-code box has focus.
			if (e.KeyCode == Keys.Return && this.beginCodeTextBox.Focused)
				this.showButton_Click(this, null);
		}
		
		private void scrollWnd_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// edit
			if (e.KeyCode == Keys.Return)
			{
				// Passing modifyCommand as the sender makes editCommand_Click open in MODIFY mode.
				if (!this.isSelectDialog)
					this.editCommand_Click(this.modifyCommand, null);
				else
					this.selectButton_Click(sender, null);
			}
		}
        // [右クリック]
		private void scrollWnd_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Right)
            {
                int rowIndex = 0;
                int rowSelectedIndex = 0;
                Rectangle rowRange = new Rectangle();
                // The menu opens only when GetPointDataInfo returns 2 or 3; other results show
                // nothing.
                int ret = this.scrollWnd.GetPointDataInfo(e.Location, ref rowIndex, ref rowSelectedIndex, ref rowRange);
                if (ret == 2 || ret == 3)
                {
                    TOKUSYOREC tokusyoRec = new TOKUSYOREC();
                    // GetRecord reloads the selected row from TokusyoMst, so these items are
                    // enabled only if that row still exists. The add item is always enabled.
                    bool enable = this.scrollWnd.SelectedRowRecord != null && tokusyoMst.GetRecord(tokusyoRec, (TOKUSYOREC)this.scrollWnd.SelectedRowRecord);

                    this.modifyCommand.Enabled = enable;
                    this.deleteCommand.Enabled = enable;
                    this.duplicateCommand.Enabled = enable;

                    this.editMenu.Show(this.scrollWnd, e.Location);
                }
            }
		}
        // [ダブルクリック]
        private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Left)
            {
                int rowIndex = 0;
                int rowSelectedIndex = 0;
                Rectangle rowRange = new Rectangle();
                int ret = this.scrollWnd.GetPointDataInfo(e.Location, ref rowIndex, ref rowSelectedIndex, ref rowRange);
                // Uses the same hit test as the right-click handler before editing or selecting.
                if (ret == 2 || ret == 3)
                {
                    // edit
                    if (!isSelectDialog)
                        editCommand_Click(modifyCommand, null);
                    else
                        selectButton_Click(sender, null);
                }
            }
		}
        // [編集ボタンのクリック]
		private void editButton_Click(object sender, System.EventArgs e)
		{
			TOKUSYOREC tokusyoRec = new TOKUSYOREC();
			// Uses the same enablement rule as the right-click menu, but opens the menu above the
			// edit button.
			bool enable = this.scrollWnd.SelectedRowRecord != null && tokusyoMst.GetRecord(tokusyoRec, (TOKUSYOREC)this.scrollWnd.SelectedRowRecord);
			
			this.modifyCommand.Enabled = enable;
			this.deleteCommand.Enabled = enable;
			this.duplicateCommand.Enabled = enable;
			this.editMenu.Show(this.bottomPanel, this.editButton.Location, ToolStripDropDownDirection.AboveRight);
		}
        // [選択ボタンのクリック]
		private void selectButton_Click(object sender, System.EventArgs e)
		{
			TOKUSYOREC tokusyoRec = new TOKUSYOREC();
			// Silently does nothing if there is no selection or the row has been removed from
			// TokusyoMst.
			if (scrollWnd.SelectedRowRecord == null || !tokusyoMst.GetRecord(tokusyoRec, (TOKUSYOREC)scrollWnd.SelectedRowRecord))
				return;

			if (SelectButtonClick != null)
				SelectButtonClick(sender, e);
		}
        // [中止ボタンのクリック]
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
            if (CancelButtonClick != null)
                CancelButtonClick(sender, e);
		}
        // [ヘッダ名の表示]
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			// The name header gets only the untitled title field, drawn centered.
			foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
			{
				if (!fieldInfo.Visible)
					continue;

				this.scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, 0);
				this.scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}
        // [ヘッダの表示]
		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
			{
				if (!fieldInfo.Visible)
					continue;

				Rectangle frameRect = fieldInfo.FrameRect;
				Rectangle textRect = fieldInfo.TextRect;

				// Headers shift with the horizontal scroll offset, so columns line up with the
				// data below.
				frameRect.X += e.Offset.X;
				textRect.X += e.Offset.X;
				// Stretches the zero-width trailing field from its shifted left edge; a Left of
				// 900 in a 1000-pixel window gives a width of 100.
				if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width)
					frameRect.Width = this.scrollWnd.Width - frameRect.Left;

				this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
				this.scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}
        // [データ名の表示]
		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			// Draws only title-colored frames in the name column, one per visible row; y moves
			// down one row height per row.
			int y = e.DrawRect.Y;
			for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
			{
				for (int fieldIndex = 0; fieldIndex < scrollWndField.NameFields.Count; fieldIndex++)
				{
					ScrollWndField.FIELDINFO fieldInfo = (ScrollWndField.FIELDINFO)scrollWndField.NameFields[fieldIndex];
					if (!fieldInfo.Visible)
						continue;

					Rectangle frameRect = fieldInfo.FrameRect;
					Rectangle textRect = fieldInfo.TextRect;

					frameRect.Y += y;
					textRect.Y += y;
				
					this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
				}
				y += e.DrawRect.Height;
			}
		}
        // [データの表示]
		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			// A single product buffer is reused across rows and filled by looking up each row's
			// shncod.
			SYOHINREC syohinMst2 = new SYOHINREC();

			int y = e.DrawRect.Y;
			for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
			{
				TOKUSYOREC record = (TOKUSYOREC)this.scrollWnd.GetRowRecord(rowIndex);

                if (record != null)
                    this.syohinMst.GetRecord(syohinMst2, record.shncod);

				// The row that matches the selection under the current order is drawn in cursor
				// colors.
				Brush dataBackBrush = TokusyoMst.Compare(this.dispOrder, record, (TOKUSYOREC)this.scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
				Brush dataTextBrush = TokusyoMst.Compare(this.dispOrder, record, (TOKUSYOREC)this.scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;

				for (int fieldIndex = 0; fieldIndex < scrollWndField.DataFields.Count; fieldIndex++)
				{
					ScrollWndField.FIELDINFO fieldInfo = (ScrollWndField.FIELDINFO)scrollWndField.DataFields[fieldIndex];
					if (!fieldInfo.Visible)
						continue;

					Rectangle frameRect = fieldInfo.FrameRect;
					Rectangle textRect = fieldInfo.TextRect;

					frameRect.X += e.Offset.X;
					frameRect.Y += y;
					textRect.X += e.Offset.X;
					textRect.Y += y;
					if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width)
						frameRect.Width = this.scrollWnd.Width - frameRect.Left;

					this.scrollWnd.DrawFrame(e.Graphics, frameRect, dataBackBrush, null, 0);

					// Rows with no record get only empty frames.
					if (record != null)
					{
						// Cases follow the DataFields order set in the constructor. Codes and name
						// are left-aligned; pack count and the two prices are right-aligned.
						switch (fieldIndex)
						{
							case 0:
								this.scrollWnd.DrawText(e.Graphics, record.shncod, drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 1:
								this.scrollWnd.DrawText(e.Graphics, record.ashcod, drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 2:
								this.scrollWnd.DrawText(e.Graphics, syohinMst2.shnnam, drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 3:
								this.scrollWnd.DrawText(e.Graphics, syohinMst2.kikaku, drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 4:
								this.scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(syohinMst2.irisu), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 5:
								this.scrollWnd.DrawText(e.Graphics, MyApplication.TankaString(record.tanka), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 6:
								this.scrollWnd.DrawText(e.Graphics, MyApplication.TankaString(record.btanka), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
						}
					}
				}
				y += e.DrawRect.Height;
			}
		}
        // [レコードの取得]
		private System.Collections.Generic.List<object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e)
		{
            System.Collections.Generic.List<object> recordSet = new System.Collections.Generic.List<object>();

			// The partner fields are always overwritten, so whatever key the scroll window passes,
			// fetches stay within this partner.
			if (e.Record == null)
				e.Record = new TOKUSYOREC();
			((TOKUSYOREC)e.Record).tskkbn = this.tskkbn;
			((TOKUSYOREC)e.Record).tskcod = this.tskcod;

			// Reads at most RecordCount rows in the mode the scroll window asks for. It stops
			// early when the reader runs out, so the list may be shorter than requested or empty.
			this.tokusyoMst.OpenSqlDataReader(e.openMode, this.dispOrder, (TOKUSYOREC)e.Record, e.RecordCount);
			for (int rowIndex = 0; rowIndex < e.RecordCount; rowIndex++)
			{
				TOKUSYOREC tokusyoRec = new TOKUSYOREC();

				if (!this.tokusyoMst.ReadSqlDataReader(tokusyoRec))
					break;
                
                recordSet.Add(tokusyoRec);
			}
			this.tokusyoMst.CloseSqlDataReader();

            return recordSet;
		}
        // [レコードの比較]
		private int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e)
		{return TokusyoMst.Compare(this.dispOrder, (TOKUSYOREC)e.Record, (TOKUSYOREC)e.Record2);}

		// 編集ダイアログの表示
		private void editCommand_Click(object sender, System.EventArgs e)
		{
			// The sender decides the mode: modifyCommand gives MODIFY, duplicateCommand gives
			// DUPLICATE, and any other sender, including addNewCommand, gives NEW.
			TokusyoDialog dialog = new TokusyoDialog(this.tskkbn, this.tskcod, this.tnkmod, this.btkmod, torisakiOption);

			// 編集モード
			dialog.EditMode = (sender == this.modifyCommand ? EDITMODE.MODIFY : (sender == this.duplicateCommand ? EDITMODE.DUPLICATE : EDITMODE.NEW));

			// リストへの参照
			dialog.TokusyoList = this;

			// 編集ダイアログの表示
			dialog.ShowDialog();
		}

		// 選択中のレコードを削除する
		private void deleteCommand_Click(object sender, System.EventArgs e)
		{
			TOKUSYOREC tokusyoRec = new TOKUSYOREC();
			// Deletes the copy freshly read from TokusyoMst, and does nothing if the row has gone.
			if (scrollWnd.SelectedRowRecord != null && tokusyoMst.GetRecord(tokusyoRec, (TOKUSYOREC)scrollWnd.SelectedRowRecord))
				DeleteRecord(tokusyoRec);
		}

		// 選択ダイアログに適したコントロールのサイズ取得
		public Size GetSelectDialogClientSize()
		{
			// 行数が最大の場合のサイズ
            Size needSize = this.scrollWnd.GetNeedSize(0, 16);
            // GetNeedSize covers only the grid, so the heights of the top and bottom panels are
            // added.
            needSize.Height += this.topPanel.Height + this.bottomPanel.Height;
			return needSize;
		}

		// 画面を更新する
		public void ShowData()
		{
            // Clears the start code, reloads, then returns focus to the start-code box.
            this.beginCodeTextBox.Text = "";
			this.showButton_Click(null, EventArgs.Empty);
			this.beginCodeTextBox.Focus();
		}

		// 前レコードが存在するかどうかの調査
		public bool HasPreviousRecord(TOKUSYOREC keyRecord)
		{
			// Opens a one-row Previous reader only to test HasRows, using the current dispOrder;
			// no row is read.
			this.tokusyoMst.OpenSqlDataReader(OpenSqlDataReaderMode.Previous, this.dispOrder, keyRecord, 1);
			bool exist = this.tokusyoMst.SqlDataReaderHasRows;
			this.tokusyoMst.CloseSqlDataReader();

			return exist;
		}

		// 次レコードが存在するかどうかの調査
		public bool HasNextRecord(TOKUSYOREC keyRecord)
		{
			// Same test as HasPreviousRecord in the Next direction.
			this.tokusyoMst.OpenSqlDataReader(OpenSqlDataReaderMode.Next, this.dispOrder, keyRecord, 1);
			bool exist = this.tokusyoMst.SqlDataReaderHasRows;
			this.tokusyoMst.CloseSqlDataReader();

			return exist;
		}

		// 指定された移動先にもっとも近いレコードを表示する
		public bool MoveSelectedRecord(SetViewRecordMode setMode)
		{return this.scrollWnd.MoveSelectedRowRecord(setMode);}

		// レコードの更新
		public bool UpdateRecord(TOKUSYOREC tokusyoRec, bool exist)
		{
			// レコードの追加
			if (!exist)
			{
				// exist=false inserts and exist=true updates; on failure an error is shown, false
				// is returned and the list is left unchanged.
				if (!this.tokusyoMst.InsertRecord(tokusyoRec))
				{
					ApplicationMessage.ShowErrorMessage("取引先別商品レコードの追加ができません");
					return false;
				}
			}
			// レコードの更新
			else
			{
				if (!this.tokusyoMst.UpdateRecord(tokusyoRec))
				{
					ApplicationMessage.ShowErrorMessage("取引先別商品レコードの更新ができません");
					return false;
				}
			}

            // On success the saved record becomes the selection. If the scroll window reports
            // index -1, the view is rebuilt around it; otherwise that row is replaced in place.
            this.scrollWnd.SelectedRowRecord = tokusyoRec;
            int index = this.scrollWnd.SelectedRowIndex;
            if (index == -1)
                this.MoveSelectedRecord(SetViewRecordMode.Around);
            else
                this.scrollWnd.SetRowRecord(index, tokusyoRec);

			return true;
		}

		// レコードの削除
		public bool DeleteRecord(TOKUSYOREC tokusyoRec)
		{
			// 削除更新メッセージ
			if (ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」を削除しますか？", tokusyoRec.shncod, this.syohinMst.GetName(tokusyoRec.shncod)), MessageBoxButtons.YesNo) != DialogResult.Yes)
				return false;

			// レコードの削除
			if (!this.tokusyoMst.DeleteRecord(tokusyoRec))
			{
				ApplicationMessage.ShowErrorMessage("取引先別商品レコードが削除ができません");
				return false;
			}

			// Refreshes the rows around the still-set selection after the deletion.
			this.MoveSelectedRecord(SetViewRecordMode.Around);
			return true;
		}

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: grid in the middle, filter bar at the top, buttons at the bottom.
        /// Select and cancel start hidden until IsSelectDialog is set, and the scroll window events
        /// are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.topPanel = new System.Windows.Forms.Panel();
            this.beginCodeTextBox = new System.Windows.Forms.TextBox();
            this.beginCodeLabel = new System.Windows.Forms.Label();
            this.orderComboBox = new System.Windows.Forms.ComboBox();
            this.orderLabel = new System.Windows.Forms.Label();
            this.showButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.selectButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.addNewCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.duplicateCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.editMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollWnd
            // 
            this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
            this.scrollWnd.DataSize = new System.Drawing.Size(100, 0);
            this.scrollWnd.DataUnitHeight = 16;
            this.scrollWnd.DataUnitWidth = 100;
            this.scrollWnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollWnd.FooterHeight = 0;
            this.scrollWnd.HeaderHeight = 20;
            this.scrollWnd.Location = new System.Drawing.Point(0, 30);
            this.scrollWnd.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.scrollWnd.Name = "scrollWnd";
            this.scrollWnd.NameWidth = 200;
            this.scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.scrollWnd.SelectedColumnIndex = -1;
            this.scrollWnd.SelectedColumnRecord = null;
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.SelectedRowRecord = null;
            this.scrollWnd.Size = new System.Drawing.Size(636, 324);
            this.scrollWnd.TabIndex = 1;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.GetRowRecordSet += new FenviVan.ScrollWnd.GetRowRecordSetEventHandler(this.scrollWnd_GetRowRecordSet);
            this.scrollWnd.CompareRowRecord += new FenviVan.ScrollWnd.CompareRowRecordEventHandler(this.scrollWnd_CompareRowRecord);
            this.scrollWnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scrollWnd_KeyDown);
            this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
            this.scrollWnd.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseDoubleClick);
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.SystemColors.Control;
            this.topPanel.Controls.Add(this.beginCodeTextBox);
            this.topPanel.Controls.Add(this.beginCodeLabel);
            this.topPanel.Controls.Add(this.orderComboBox);
            this.topPanel.Controls.Add(this.orderLabel);
            this.topPanel.Controls.Add(this.showButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(636, 30);
            this.topPanel.TabIndex = 0;
            // 
            // beginCodeTextBox
            // 
            this.beginCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beginCodeTextBox.Location = new System.Drawing.Point(454, 4);
            this.beginCodeTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.beginCodeTextBox.MaxLength = 16;
            this.beginCodeTextBox.Name = "beginCodeTextBox";
            this.beginCodeTextBox.Size = new System.Drawing.Size(125, 22);
            this.beginCodeTextBox.TabIndex = 3;
            this.beginCodeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.beginCodeTextBox_KeyDown);
            // 
            // beginCodeLabel
            // 
            this.beginCodeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beginCodeLabel.AutoSize = true;
            this.beginCodeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.beginCodeLabel.Location = new System.Drawing.Point(387, 8);
            this.beginCodeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.beginCodeLabel.Name = "beginCodeLabel";
            this.beginCodeLabel.Size = new System.Drawing.Size(67, 15);
            this.beginCodeLabel.TabIndex = 2;
            this.beginCodeLabel.Text = "表示開始";
            // 
            // orderComboBox
            // 
            this.orderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.orderComboBox.DisplayMember = "1";
            this.orderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orderComboBox.FormattingEnabled = true;
            this.orderComboBox.Items.AddRange(new object[] {
            "自社コード順",
            "相手コード順"});
            this.orderComboBox.Location = new System.Drawing.Point(272, 4);
            this.orderComboBox.Margin = new System.Windows.Forms.Padding(5);
            this.orderComboBox.Name = "orderComboBox";
            this.orderComboBox.Size = new System.Drawing.Size(108, 23);
            this.orderComboBox.TabIndex = 1;
            this.orderComboBox.SelectedIndexChanged += new System.EventHandler(this.orderComboBox_SelectedIndexChanged);
            // 
            // orderLabel
            // 
            this.orderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.orderLabel.AutoSize = true;
            this.orderLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.orderLabel.Location = new System.Drawing.Point(217, 8);
            this.orderLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(52, 15);
            this.orderLabel.TabIndex = 0;
            this.orderLabel.Text = "表示順";
            // 
            // showButton
            // 
            this.showButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showButton.Location = new System.Drawing.Point(581, 3);
            this.showButton.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.showButton.Name = "showButton";
            this.showButton.Size = new System.Drawing.Size(50, 24);
            this.showButton.TabIndex = 4;
            this.showButton.Text = "表示";
            this.showButton.UseVisualStyleBackColor = true;
            this.showButton.Click += new System.EventHandler(this.showButton_Click);
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(8, 3);
            this.editButton.Margin = new System.Windows.Forms.Padding(4);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(80, 24);
            this.editButton.TabIndex = 0;
            this.editButton.Text = "編集";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // selectButton
            // 
            this.selectButton.Location = new System.Drawing.Point(96, 3);
            this.selectButton.Margin = new System.Windows.Forms.Padding(4);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(80, 24);
            this.selectButton.TabIndex = 1;
            this.selectButton.Text = "選択";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Visible = false;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(184, 3);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 24);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.SystemColors.Control;
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.selectButton);
            this.bottomPanel.Controls.Add(this.editButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 354);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(636, 30);
            this.bottomPanel.TabIndex = 2;
            // 
            // addNewCommand
            // 
            this.addNewCommand.Name = "addNewCommand";
            this.addNewCommand.Size = new System.Drawing.Size(192, 22);
            this.addNewCommand.Text = "新規取引先商品";
            this.addNewCommand.Click += new System.EventHandler(this.editCommand_Click);
            // 
            // modifyCommand
            // 
            this.modifyCommand.Name = "modifyCommand";
            this.modifyCommand.Size = new System.Drawing.Size(192, 22);
            this.modifyCommand.Text = "取引先商品変更";
            this.modifyCommand.Click += new System.EventHandler(this.editCommand_Click);
            // 
            // deleteCommand
            // 
            this.deleteCommand.Name = "deleteCommand";
            this.deleteCommand.Size = new System.Drawing.Size(192, 22);
            this.deleteCommand.Text = "取引先商品削除";
            this.deleteCommand.Click += new System.EventHandler(this.deleteCommand_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
            // 
            // duplicateCommand
            // 
            this.duplicateCommand.Name = "duplicateCommand";
            this.duplicateCommand.Size = new System.Drawing.Size(192, 22);
            this.duplicateCommand.Text = "新規取引先商品へ複写";
            this.duplicateCommand.Click += new System.EventHandler(this.editCommand_Click);
            // 
            // editMenu
            // 
            this.editMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewCommand,
            this.modifyCommand,
            this.deleteCommand,
            this.toolStripSeparator1,
            this.duplicateCommand});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new System.Drawing.Size(193, 98);
            // 
            // TokusyoList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TokusyoList";
            this.Size = new System.Drawing.Size(636, 384);
            this.Load += new System.EventHandler(this.TokusyoList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TokusyoList_KeyDown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.editMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ScrollWnd scrollWnd;
        private Panel topPanel;
        private Button showButton;
        private TextBox beginCodeTextBox;
        private Label beginCodeLabel;
        private ComboBox orderComboBox;
        private Label orderLabel;
        private Button editButton;
        private Button selectButton;
        private Button cancelButton;
        private Panel bottomPanel;
        /// <summary>
        /// Product lookups used for drawing and for the delete prompt.
        /// </summary>
        private SyohinMst syohinMst = new SyohinMst();

        /// <summary>
        /// Shared reader; every method opens and closes it within a single call.
        /// </summary>
        private TokusyoMst tokusyoMst = new TokusyoMst();
        /// <summary>
        /// Stays empty until the host sets TorisakiCode.
        /// </summary>
        private string tskcod = "";
    }
}
