using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using FenviVan;


namespace Fine
{
	public class SyohinForm : Form
	{
		/// <summary>
		/// Optional record whose key positions the list when the form loads; it is only read in
		/// ShohinForm_Load, so it must be set before the form is shown.
		/// </summary>
		private SYOHINREC initialRec = null;

		public SYOHINREC InitialRec { set { initialRec = value; } }

		/// <summary>
		/// Fixed-pitch font used for every header and cell, so the character-unit widths measured
		/// in the constructor match the drawn text.
		/// </summary>
		private Font drawFont;
		/// <summary>
		/// Column geometry in character units: name fields make the left gutter, data fields the
		/// scrolling columns, and each has a matching title field in the header.
		/// </summary>
		private ScrollWndField scrollWndField;

		/// <summary>
		/// Index of the current sort order: 0 is code, 1 and 2 are the alternate keys named by
		/// CompanySetting.shsnam and shanam. The getter clamps to 0 because SelectedIndex is -1
		/// before any item is chosen, so readers always get a usable order.
		/// </summary>
		private int dispOrder
		{
			get { return Math.Max(0, orderComboBox.SelectedIndex); }
			set { orderComboBox.SelectedIndex = value; }
		}

		/// <summary>
		/// Row record highlighted in scrollWnd, read by the caller after the selection dialog
		/// closes with OK; it is null when no row is selected.
		/// </summary>
		public SYOHINREC SelectedRecord { get { return (SYOHINREC)scrollWnd.SelectedRowRecord; } }

		/// <summary>
		/// The parameterless form opens in browse mode, not as a selection dialog.
		/// </summary>
		public SyohinForm() : this(false)
		{
		}

		/// <summary>
		/// When true, Enter and double-click on a row select it and close the dialog instead of
		/// opening the edit dialog.
		/// </summary>
		private bool isSelectDialog = true;
		private KubunMst kubunMst = new KubunMst();
		private SyohinMst syohinMst = new SyohinMst();
		private TokusyoMst tokusyoMst = new TokusyoMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();
		/// <summary>
		/// Data kind passed to the import wizard and export panes and used to index
		/// UserSetting.ExportFile and ColumnIdList; each file menu handler sets it before the
		/// export writers read it.
		/// </summary>
		private int dataKind = 2;
		/// <summary>
		/// Kubun id used for the category filter, or 0 when the category controls stay hidden.
		/// </summary>
		private byte selKubunId;

		/// <summary>
		/// Control positions are set here at run time because the category and name-search controls
		/// appear only when CompanySetting enables them; the font must be measured before the
		/// scrollWnd sizes are set, since all of them are in units derived from that measurement.
		/// </summary>
		public SyohinForm(bool isSelectDialog)
		{
			InitializeComponent();

			this.isSelectDialog = isSelectDialog;

			//
			// 区分の情報
			//
			selKubunId = (CompanySetting.shnsel % 4 == 1) ? (byte)4 :
				(CompanySetting.shnsel % 4 == 2) ? (byte)5 : (byte)0;
			// The value just computed comes from shnsel modulo 4: remainder 1 gives kubun 4,
			// remainder 2 gives kubun 5, and anything else gives 0. For example, shnsel 6 gives 6
			// % 4 = 2, so kubun 5. The visible controls are chained left to right from the label's
			// right edge because the label text length varies.
			if(selKubunId != 0) {
				kubunLabel.Visible = true;
				kbncodTextBox.Visible = true;
				kbnnamTextBox.Visible = true;
				kubunButton.Visible = true;
				kubunLabel.Text = MyApplication.GetKubunIdName(selKubunId);
				kbncodTextBox.Left = kubunLabel.Right + 4;
				kbnnamTextBox.Left = kbncodTextBox.Right;
				kubunButton.Left = kbnnamTextBox.Right;
			}
			//
			// よみ名の情報
			//
			if(CompanySetting.shnsel >= 4) {
				// An shnsel of 4 or more turns on the name search. For example, shnsel 5 shows
				// both kubun 4 and the search box. The checkbox takes the category label's slot
				// when the category controls are hidden; otherwise it sits 8 pixels after the
				// category button.
				shnnamCheckBox.Visible = true;
				shnnamCheckBox.Left = (selKubunId == 0) ? kubunLabel.Left : kubunButton.Right + 8;
				shnnamTextBox.Left = shnnamCheckBox.Right;
			}
			//
			// 表示順の情報
			//
			orderComboBox.Items.Clear();
			// The item order must match the dispOrder values 0, 1 and 2 tested in ShohinForm_Load
			// and showButton_Click.
			orderComboBox.Items.Add("コード順");
			orderComboBox.Items.Add(CompanySetting.shsnam + "順");
			orderComboBox.Items.Add(CompanySetting.shanam + "順");
			//
			// 入力IMEの状態
			//
			shnnamTextBox.ImeMode = (ImeMode)CompanySetting.snmime[0];
			// scdime is the IME mode for code order; orderComboBox_SelectedIndexChanged switches
			// it when the order changes.
			beginCodeTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
			//
			// フォントに関する情報
			//
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
			// Character width is the width of "MM" minus the width of "M", which cancels the fixed
			// padding that MeasureString adds; row height is 1.4 times the glyph height plus one.
			// For example, widths of 24 and 15 give a 9-pixel unit, and a 15-pixel height gives
			// 15*14/10+1 = 22.
			Graphics g = scrollWnd.CreateGraphics();
			int charWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			int charHeight = ((int)g.MeasureString("M", drawFont).Height * 14) / 10 + 1;
			scrollWndField = new ScrollWndField(charWidth, charHeight);
			// Data fields line up with the titles in widths 17, 17, 17, 41, 17, 9, 0 after a
			// 1-wide name field, and scrollWnd_DrawData's switch uses data field positions 0 to 5,
			// so this order fixes which value each column shows. Width 0 marks the trailing filler
			// that the draw handlers stretch to the window edge, and the last argument hides the
			// 規格 and 入り数 columns unless kkkkbn or irskbn is 1.
			scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, "", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "コード", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, CompanySetting.shsnam, true);
			scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, CompanySetting.shanam, true);
			scrollWndField.AddDataTitleField("H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, "商品名", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "規格", CompanySetting.kkkkbn == 1);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "入り数", CompanySetting.irskbn == 1);
			scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);
			scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.AddDataField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "", CompanySetting.kkkkbn == 1);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "", CompanySetting.irskbn == 1);
			scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
			// RecalcLayout must come after the last Add so that NameWidth and DataWidth count
			// every visible field.
			scrollWndField.RecalcLayout();
			//
			// 商品リストの情報
			//
			scrollWnd.HeaderHeight = charHeight;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = charWidth;
			scrollWnd.DataUnitHeight = charHeight;
			// Width is DataWidth rounded up to whole character units: DataWidth 1000 with a unit
			// of 9 gives 999/9+1 = 112. Height is int.MaxValue because rows are fetched on demand
			// and the total is never counted.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, int.MaxValue);

			//
			// フォームの表示形態
			//
			if(isSelectDialog) {
				this.Text = "商品選択";
				//
				// ダイアログの表示サイズ
				//
				Size size = scrollWnd.GetNeedSize(0, 16);
				size.Height += topPanel.Height + bottomPanel.Height;
				ClientSize = size;
				//
				// フォームの表示形態
				//
				FormBorderStyle = FormBorderStyle.FixedDialog;
				MaximizeBox = false;
				MinimizeBox = false;
				ShowInTaskbar = false;
				//
				// ボタンの設定
				//
				selectButton.Location = printButton.Location;
				cancelButton.Location = fileButton.Location;
				printButton.Visible = false;
				fileButton.Visible = false;
				closeButton.Visible = false;
				selectButton.Visible = true;
				cancelButton.Visible = true;
				//
				// 「商品名選択」チェックボックスのサイズ調整
				//
				if(shnnamCheckBox.Visible && shnnamTextBox.Right + 8 > orderLabel.Left) {
					ClientSize = new Size(
						ClientSize.Width + (shnnamTextBox.Right + 8) - orderLabel.Left,
						ClientSize.Height
						);
				}
			}
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal built with
		/// string.Format; null gives an empty string.
		/// </summary>
		private static string SqlQuote(string value)
		{
			return (value == null) ? string.Empty : value.Replace("'", "''");
		}

		/// <summary>
		/// The saved order is restored first. When this changes the combo index it raises
		/// orderComboBox_SelectedIndexChanged, which clears the start box and reloads. Only after
		/// that is the start box filled with initialRec's key for that order and the list reloaded
		/// again.
		/// </summary>
		private void ShohinForm_Load(object sender, EventArgs e)
		{
			dispOrder = UserSetting.SyohinDispOrder;
			// When a starting record is given, the list opens positioned at its key for the current order.
			if(initialRec != null) {
				beginCodeTextBox.Text = (dispOrder == 1) ? initialRec.shscod :
					(dispOrder == 2) ? initialRec.shacod : initialRec.shncod;
				showButton_Click(this, null);
			}
			ActiveControl = scrollWnd;
		}

		/// <summary>
		/// Once the window is visible, focus moves to the first visible filter box, overriding the
		/// ActiveControl set during Load.
		/// </summary>
		private void ShohinForm_Shown(object sender, EventArgs e)
		{
			if(kbncodTextBox.Visible)
				kbncodTextBox.Focus();
			else
				beginCodeTextBox.Focus();
		}

		/// <summary>
		/// KeyPreview sends keys here first; Enter or Down while a filter box has focus reloads the
		/// list, and the reload moves focus to scrollWnd.
		/// </summary>
		private void SyohinForm_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Down) {
				if(kbncodTextBox.Focused || shnnamTextBox.Focused || beginCodeTextBox.Focused) {
					showButton_Click(this, null);
				}
			}
		}

		/// <summary>
		/// If a filter box still has focus when Enter arrives, the key is marked handled and focus
		/// moves to the next tab stop.
		/// </summary>
		private void SyohinForm_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r') {
				if(kbncodTextBox.Focused || shnnamTextBox.Focused || beginCodeTextBox.Focused) {
					SelectNextControl(ActiveControl, true, true, true, true);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Tag holds the last applied category code, so leaving the box without a change does not
		/// reload. Code 0 means no category filter and shows 全て as the name.
		/// </summary>
		private void kbncodTextBox_Leave(object sender, EventArgs e)
		{
			if(kbncodTextBox.Tag != null && (short)kbncodTextBox.Tag == (short)kbncodTextBox.Value) {
				return;
			}
			kbncodTextBox.Tag = (short)kbncodTextBox.Value;

			kbnnamTextBox.Text = (kbncodTextBox.Value == 0) ?
				"全て" : kubunMst.GetName(selKubunId, (short)kbncodTextBox.Value);
			showButton_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Also wired to a double-click on the code box. Tag is set together with Value so that a
		/// later Leave sees no change and skips a second reload.
		/// </summary>
		private void kubunButton_Click(object sender, EventArgs e)
		{
			KubunForm kubunForm = new KubunForm(selKubunId, true);
			if(kubunForm.ShowDialog() == DialogResult.OK) {
				kbncodTextBox.Tag = kubunForm.SelectedRecord.kbncod;
				kbncodTextBox.Value = kubunForm.SelectedRecord.kbncod;
				kbnnamTextBox.Text = kubunForm.SelectedRecord.kbnnam;
				showButton_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Hiding the box keeps its text, but showButton_Click ignores that text while the checkbox
		/// is unchecked.
		/// </summary>
		private void shnnamCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			shnnamTextBox.Visible = shnnamCheckBox.Checked;
			showButton_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Saves the choice to UserSetting and clears the start key, because a key typed for one
		/// order does not match another. The IME mode follows the key type of the new order.
		/// </summary>
		private void orderComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			//
			// ユーザ設定の保存(商品の表示順)
			//
			UserSetting.SyohinDispOrder = dispOrder;
			UserSetting.Modified = true;
			//
			// 入力欄のクリア
			//
			beginCodeTextBox.Text = "";
			switch(dispOrder) {
			case 0:
				beginCodeTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
				break;
			case 1:
				beginCodeTextBox.ImeMode = (ImeMode)CompanySetting.shsime;
				break;
			case 2:
				beginCodeTextBox.ImeMode = (ImeMode)CompanySetting.shaime;
				break;
			}
			showButton_Click(this, null);
			beginCodeTextBox.Focus();
		}

		/// <summary>
		/// Builds the where clause from the category code and, when the name search is on, one like
		/// term per word, all joined with and. For example, category 3 under kubun 4 with the words
		/// A and B gives kbncod1 = 3 and shnnam like '%A%' and shnnam like '%B%'. It then looks for
		/// a record in GreaterEqual mode from the start key in the current order, tries LessEqual
		/// if none is found, and hands the result, or null, to scrollWnd as the anchor row.
		/// </summary>
		private void showButton_Click(object sender, EventArgs e)
		{
			string wheStr = "";
			int indexCtrl;
			//
			// 区分の条件
			//
			if(kbncodTextBox.Value != 0) {
				wheStr += string.Format("{0} = {1}",
					(selKubunId == 4) ? "kbncod1" : "kbncod2", kbncodTextBox.Value);
			}
			//
			// 商品名の条件
			//
			if(shnnamCheckBox.Checked && shnnamTextBox.Text.Trim() != string.Empty) {
				// Splits on both the ASCII space and the full-width space and drops empty pieces,
				// so runs of spaces add no empty terms. When kkkkbn is not 0, each word may match
				// either the name or kikaku.
				foreach(string name in shnnamTextBox.Text.Trim().Split(
					new char[] {' ', '　'}, StringSplitOptions.RemoveEmptyEntries)) {
					if(wheStr != string.Empty) {
						wheStr += " and ";
					}
					if(CompanySetting.kkkkbn == 0) {
						wheStr += string.Format("shnnam like '%{0}%'", SqlQuote(name));
					} else {
						wheStr += string.Format("(shnnam like '%{0}%' or kikaku like '%{0}%')", SqlQuote(name));
					}
				}
			}
			//
			// レコードが取得できるかどうかを調べる
			//
			syohinMst.CreateSelectCommandStringWithOption(wheStr);
			SYOHINREC syohinRec = new SYOHINREC();
			{
				// Only the key field of the current order is filled, so the search key matches the
				// order the reader sorts by; an empty start box gives an empty key.
				indexCtrl = dispOrder;
				if(indexCtrl == 0) syohinRec.shncod = beginCodeTextBox.Text;
				else if(indexCtrl == 1) syohinRec.shscod = beginCodeTextBox.Text;
				else if(indexCtrl == 2) syohinRec.shacod = beginCodeTextBox.Text;
				syohinMst.OpenSqlDataReader(OpenSqlDataReaderMode.GreaterEqual, dispOrder, syohinRec, 1);
				if(syohinMst.SqlDataReaderHasRows) {
					syohinMst.ReadSqlDataReader(syohinRec);
				} else {
					syohinMst.CloseSqlDataReader();
					syohinMst.OpenSqlDataReader(OpenSqlDataReaderMode.LessEqual, dispOrder, syohinRec, 1);
					if(syohinMst.SqlDataReaderHasRows) {
						syohinMst.ReadSqlDataReader(syohinRec);
					} else {
						syohinRec = null;
					}
				}
				syohinMst.CloseSqlDataReader();
				//
				// 初期レコードのセット
				//
				scrollWnd.SelectedRowRecord = syohinRec;
				scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.Current);
				scrollWnd.Focus();
			}
		}

		/// <summary>
		/// Enter on the list selects in dialog mode. Otherwise it opens a modify edit by passing
		/// modifyCommand as the sender, which editCommand_Click maps to EditMode 1.
		/// </summary>
		private void scrollWnd_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return) {
				if(isSelectDialog) {
					selectButton_Click(sender, null);
				} else {
					editCommand_Click(modifyCommand, null);
				}
			}
		}

		/// <summary>
		/// The menu opens only for the position codes 2 and 3 returned by GetPointDataInfo. Modify,
		/// delete and duplicate are enabled only when the selected row can still be read from the
		/// master through GetRecord.
		/// </summary>
		private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right) {
				//
				// 編集メニューの表示
				//
				int rowIndex = 0, colIndex = 0;
				Rectangle rect = new Rectangle();
				int pos = scrollWnd.GetPointDataInfo(e.Location, ref rowIndex, ref colIndex, ref rect);
				if((pos == 2 || pos == 3)) {
					//
					// 編集コマンドの有無
					//
					SYOHINREC syohinRec = new SYOHINREC();
					bool existRecord = (scrollWnd.SelectedRowRecord != null &&
						syohinMst.GetRecord(syohinRec, (SYOHINREC)scrollWnd.SelectedRowRecord));
					modifyCommand.Enabled = existRecord;
					deleteCommand.Enabled = existRecord;
					duplicateCommand.Enabled = existRecord;
					//
					// コンテキストメニューの表示
					//
					editMenu.Show(scrollWnd, e.Location);
				}
			}
		}

		/// <summary>
		/// Uses the same position test as the right-click menu: a left double-click on a row
		/// selects it in dialog mode, or opens a modify edit otherwise.
		/// </summary>
		private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left) {
				int rowIndex = 0, colIndex = 0;
				Rectangle rect = new Rectangle();
				int pos = scrollWnd.GetPointDataInfo(e.Location, ref rowIndex, ref colIndex, ref rect);
				if((pos == 2 || pos == 3)) {
					if(isSelectDialog) {
						selectButton_Click(sender, null);
					} else {
						editCommand_Click(modifyCommand, null);
					}
				}
			}
		}

		/// <summary>
		/// Enables the row commands the same way the right-click menu does, then opens the menu
		/// above the Edit button; New stays enabled, so it also works on an empty list.
		/// </summary>
		private void editButton_Click(object sender, EventArgs e)
		{
			//
			// 編集コマンドの有無
			//
			SYOHINREC syohinRec = new SYOHINREC();
			bool existRecord = (scrollWnd.SelectedRowRecord != null &&
				syohinMst.GetRecord(syohinRec, (SYOHINREC)scrollWnd.SelectedRowRecord));
			modifyCommand.Enabled = existRecord;
			deleteCommand.Enabled = existRecord;
			duplicateCommand.Enabled = existRecord;
			//
			// コンテキストメニューの表示
			//
			editMenu.Show(bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		/// <summary>
		/// Rebuilds the print menu on each click: the list report is always offered. When the
		/// selected row exists, one label item is added for each non-empty entry of
		/// CompanySetting.prcfrm, and its text is the form name that printLabelMenuItem_Click
		/// prints with.
		/// </summary>
		private void printButton_Click(object sender, EventArgs e)
		{
			//
			// 編集コマンドの有無
			//
			SYOHINREC syohinRec = new SYOHINREC();
			bool existRecord = (scrollWnd.SelectedRowRecord != null &&
				syohinMst.GetRecord(syohinRec, (SYOHINREC)scrollWnd.SelectedRowRecord));
			//
			// 商品一覧表の印刷メニュー
			//
			printMenu.Items.Clear();
			printMenu.Items.Add("商品一覧表", null, new EventHandler(printListMenuItem_Click));
			//
			// ラベル表示メニューの作成
			//
			if(existRecord) {
				foreach(string prcfrmName in CompanySetting.prcfrm) {
					if(prcfrmName != string.Empty) {
						printMenu.Items.Add(prcfrmName, null, new EventHandler(printLabelMenuItem_Click));
					}
				}
			}
			//
			// コンテキストメニューの表示
			//
			printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void fileButton_Click(object sender, EventArgs e)
		{
			fileMenu.Show(bottomPanel, fileButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Setting DialogResult to None keeps the dialog open when no existing record is selected;
		/// setting OK closes the modal dialog, and the caller then reads SelectedRecord.
		/// </summary>
		private void selectButton_Click(object sender, EventArgs e)
		{
			//
			// 編集コマンドの有無
			//
			SYOHINREC syohinRec = new SYOHINREC();
			bool existRecord = (scrollWnd.SelectedRowRecord != null &&
				syohinMst.GetRecord(syohinRec, (SYOHINREC)scrollWnd.SelectedRowRecord));
			//
			// ダイアログを閉じる
			//
			if(!existRecord) {
				DialogResult = DialogResult.None;
				return;
			}
			DialogResult = DialogResult.OK;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Paints the top-left header corner from the name title fields; the corner does not
		/// scroll, so no offset is added.
		/// </summary>
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			foreach(ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields) {
				if(fieldInfo.Visible) {
					scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect,
						MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
					scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush,
						fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		/// <summary>
		/// Shifts each title by the horizontal scroll offset. A zero-width filler is stretched from
		/// its left edge to the window's right edge, unless it already starts at or past that edge.
		/// </summary>
		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			foreach(ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields) {
				if(fieldInfo.Visible) {
					Rectangle frameRect = fieldInfo.FrameRect;
					Rectangle textRect = fieldInfo.TextRect;
					frameRect.X += e.Offset.X;
					textRect.X += e.Offset.X;
					if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					}
					scrollWnd.DrawFrame(e.Graphics, frameRect,
						MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
					scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush,
						textRect, StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		/// <summary>
		/// Paints gutter frames for rows DrawRange.Top up to, but not including, Bottom, and steps
		/// down one DrawRect.Height per record. Only frames are drawn, since the name fields carry
		/// no text.
		/// </summary>
		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			int drawTop = e.DrawRect.Y;
			for(int recordIndex = e.DrawRange.Top; recordIndex < e.DrawRange.Bottom; recordIndex++) {
				for(int fieldIndex = 0; fieldIndex < scrollWndField.NameFields.Count; fieldIndex++) {
					ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[fieldIndex];
					if(fieldInfo.Visible) {
						Rectangle frameRect = fieldInfo.FrameRect;
						Rectangle textRect = fieldInfo.TextRect;
						frameRect.Y += drawTop;
						textRect.Y += drawTop;
						scrollWnd.DrawFrame(e.Graphics, frameRect,
							MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
					}
				}
				drawTop += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// A row that compares equal to the selection under the current order gets the cursor
		/// colours, a record with syubai 1 gets sky-blue text, and other rows get the normal
		/// colours. A null record gets frames but no text. colIndex counts hidden fields too, so
		/// each switch case stays tied to its column whether or not 規格 and 入り数 are shown.
		/// </summary>
		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int drawTop = e.DrawRect.Y;
			for(int recordIndex = e.DrawRange.Top; recordIndex < e.DrawRange.Bottom; recordIndex++) {
				SYOHINREC syohinRec = (SYOHINREC)scrollWnd.GetRowRecord(recordIndex);
				//
				// 指定商品を反転するための情報
				//
				Brush dataBackBrush = (SyohinMst.Compare(dispOrder, syohinRec,
					(SYOHINREC)scrollWnd.SelectedRowRecord) == 0) ?
					MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
				Brush dataTextBrush = (SyohinMst.Compare(dispOrder, syohinRec,
					(SYOHINREC)scrollWnd.SelectedRowRecord) == 0) ?
					MyApplication.CursorTextBrush : (syohinRec != null && syohinRec.syubai == 1) ?
						Brushes.SkyBlue : MyApplication.DataTextBrush;
				for(int colIndex = 0; colIndex < scrollWndField.DataFields.Count; colIndex++) {
					ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[colIndex];
					if(fieldInfo.Visible) {
						Rectangle frameRect = fieldInfo.FrameRect;
						Rectangle textRect = fieldInfo.TextRect;
						frameRect.X += e.Offset.X;
						frameRect.Y += drawTop;
						textRect.X += e.Offset.X;
						textRect.Y += drawTop;
						if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
							frameRect.Width = scrollWnd.Width - frameRect.Left;
						}
						scrollWnd.DrawFrame(e.Graphics, frameRect,
							dataBackBrush, null, DrawFrameStyle.Normal);
						if(syohinRec != null) {
							switch(colIndex) {
							case 0:
								scrollWnd.DrawText(e.Graphics, syohinRec.shncod, drawFont, dataTextBrush,
									textRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 1:
								scrollWnd.DrawText(e.Graphics, syohinRec.shscod, drawFont, dataTextBrush,
									textRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 2:
								scrollWnd.DrawText(e.Graphics, syohinRec.shacod, drawFont, dataTextBrush,
									textRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 3:
								scrollWnd.DrawText(e.Graphics, syohinRec.shnnam, drawFont, dataTextBrush,
									textRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 4:
								scrollWnd.DrawText(e.Graphics, syohinRec.kikaku, drawFont, dataTextBrush,
									textRect, StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 5:
								scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(syohinRec.irisu), drawFont, dataTextBrush,
									textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							}
						}
					}
				}
				drawTop += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// Gives scrollWnd up to RecordCount records read in e.openMode from e.Record under the
		/// current order; when no key is given, a new empty SYOHINREC is used as the key. The list
		/// can be shorter if the reader runs out, and the reader is closed before returning.
		/// </summary>
		private List<object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e)
		{
			List<object> rowRecordSet = new List<object>();
			if(e.Record == null) {
				SYOHINREC record = new SYOHINREC();
				e.Record = record;
			}
			syohinMst.OpenSqlDataReader(e.openMode,
				dispOrder, (SYOHINREC)e.Record, e.RecordCount);
			for(int index = 0; index < e.RecordCount; index++) {
				// A fresh record is made for each row because every one is kept in the returned
				// list.
				SYOHINREC syohinRec = new SYOHINREC();
				if(!syohinMst.ReadSqlDataReader(syohinRec)) break;
				rowRecordSet.Add(syohinRec);
			}
			syohinMst.CloseSqlDataReader();
			return rowRecordSet;
		}

		/// <summary>
		/// Compares by the keys of the current dispOrder, the same order the reader is opened with
		/// in scrollWnd_GetRowRecordSet.
		/// </summary>
		private int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e)
		{
			return SyohinMst.Compare(dispOrder, (SYOHINREC)e.Record, (SYOHINREC)e.Record2);
		}

		/// <summary>
		/// Maps the sender to EditMode: modifyCommand gives 1, duplicateCommand gives 2, and
		/// anything else, including addNewCommand, gives 0. The dialog gets this form and is shown
		/// modally.
		/// </summary>
		private void editCommand_Click(object sender, EventArgs e)
		{
			SyohinDialog dialog = new SyohinDialog();
			{
				dialog.EditMode = (sender == modifyCommand) ? 1 :
					(sender == duplicateCommand) ? 2 : 0;
				dialog.SyohinForm = this;
				//
				// 編集ダイアログの表示
				//
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Re-reads the selected row from the master first, so DeleteRecord checks the stored
		/// values such as zikosu2.
		/// </summary>
		private void deleteCommand_Click(object sender, EventArgs e)
		{
			SYOHINREC syohinRec = new SYOHINREC();
			if(scrollWnd.SelectedRowRecord != null &&
				syohinMst.GetRecord(syohinRec, (SYOHINREC)scrollWnd.SelectedRowRecord)) {
				DeleteRecord(syohinRec);
			}
		}

		private void printListMenuItem_Click(object sender, EventArgs e)
		{
			SyohinReport syohinReport = new SyohinReport();
			//
			// 帳票の印刷
			//
			syohinReport.Print();
		}

		/// <summary>
		/// The clicked item's text is the form name, as added in printButton_Click.
		/// </summary>
		private void printLabelMenuItem_Click(object sender, EventArgs e)
		{
			SYOHINREC syohinRec = new SYOHINREC();
			if(scrollWnd.SelectedRowRecord != null &&
				syohinMst.GetRecord(syohinRec, (SYOHINREC)scrollWnd.SelectedRowRecord)) {
				string prcFormName = ((ToolStripMenuItem)sender).Text;
				SyohinLabelPrint syohinLabelPrint = new SyohinLabelPrint();
				syohinLabelPrint.Print(syohinRec, prcFormName);
			}
		}

		/// <summary>
		/// Reloads the list after a successful import so the imported records show.
		/// </summary>
		private void syohinImportMenuItem_Click(object sender, EventArgs e)
		{
			dataKind = 2;
			FileImportWizard fileImportWizard = new FileImportWizard(dataKind);
			if(fileImportWizard.ShowDialog() == DialogResult.OK) {
				showButton_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// tokusyoImportMenuItem2 gives kind 8 and the other item gives 9.
		/// </summary>
		private void tokusyoImportMenuItem_Click(object sender, EventArgs e)
		{
			dataKind = 8 + ((sender == tokusyoImportMenuItem2) ? 0 : 1);
			FileImportWizard fileImportWizard = new FileImportWizard(dataKind);
			if(fileImportWizard.ShowDialog() == DialogResult.OK) {
				showButton_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The conditions are saved before SyohinExportFile, which builds its query from
		/// MyApplication.Conditions.
		/// </summary>
		private void syohinExportMenuItem_Click(object sender, EventArgs e)
		{
			dataKind = 2;
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
			conditionWnd.AddPane(new ConditionPaneColumn(dataKind, 1));
			conditionWnd.AddPane(new ConditionPaneExport(dataKind));
			conditionWnd.AddPane(new ConditionPaneSyohin(-1));
			ConditionDialog conditionDialog = new ConditionDialog("商品マスタのエクスポート", conditionWnd);
			if(conditionDialog.ShowDialog() == DialogResult.OK) {
				conditionWnd.SaveConditions();
				SyohinExportFile();
			}
		}

		/// <summary>
		/// tskkbn is 0 for tokusyoExportMenuItem2 and 1 otherwise. It picks the condition pane, the
		/// title and the bgntsk/endtsk slots read in TokusyoExportFile, and dataKind is 8 plus
		/// tskkbn.
		/// </summary>
		private void tokusyoExportMenuItem_Click(object sender, EventArgs e)
		{
			byte tskkbn = (byte)((sender == tokusyoExportMenuItem2) ? 0 : 1);
			dataKind = 8 + tskkbn;
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
			conditionWnd.AddPane(new ConditionPaneColumn(dataKind, 1));
			conditionWnd.AddPane(new ConditionPaneExport(dataKind));
			conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
			conditionWnd.AddPane(new ConditionPaneSyohin(0));
			ConditionDialog conditionDialog =
				new ConditionDialog(MyApplication.GetTorisakiKindName(tskkbn) + "商品マスタのエクスポート", conditionWnd);
			if(conditionDialog.ShowDialog() == DialogResult.OK) {
				conditionWnd.SaveConditions();
				TokusyoExportFile(tskkbn);
			}
		}

		/// <summary>
		/// Opens a one-record reader in Previous mode from keyRecord under the current order and
		/// reports only whether a row exists; the reader is closed before returning.
		/// </summary>
		public bool HasPreviousRecord(SYOHINREC keyRecord)
		{
			syohinMst.OpenSqlDataReader(OpenSqlDataReaderMode.Previous,
				dispOrder, keyRecord, 1);
			bool result = syohinMst.SqlDataReaderHasRows;
			syohinMst.CloseSqlDataReader();
			return result;
		}

		/// <summary>
		/// Same as HasPreviousRecord but in Next mode.
		/// </summary>
		public bool HasNextRecord(SYOHINREC keyRecord)
		{
			syohinMst.OpenSqlDataReader(OpenSqlDataReaderMode.Next,
				dispOrder, keyRecord, 1);
			bool result = syohinMst.SqlDataReaderHasRows;
			syohinMst.CloseSqlDataReader();
			return result;
		}

		public bool MoveSelectedRecord(SetViewRecordMode setMode)
		{
			return scrollWnd.MoveSelectedRowRecord(setMode);
		}

		/// <summary>
		/// Inserts when exist is false and updates otherwise; on failure it shows a message and
		/// returns false with the list untouched. On success the record becomes the selection: if
		/// scrollWnd reports index -1, the view moves with Last mode, otherwise the cached row is
		/// replaced in place.
		/// </summary>
		public bool UpdateRecord(SYOHINREC syohinRec, bool exist)
		{
			if(!exist) {
				if(!syohinMst.InsertRecord(syohinRec)) {
					ApplicationMessage.ShowErrorMessage("商品レコードの追加ができません");
					return false;
				}
			} else {
				if(!syohinMst.UpdateRecord(syohinRec)) {
					ApplicationMessage.ShowErrorMessage("商品レコードの更新ができません");
					return false;
				}
			}
			//
			// リストビューの更新
			//
			scrollWnd.SelectedRowRecord = syohinRec;
			int selRowIndex = scrollWnd.SelectedRowIndex;
			if(selRowIndex == -1) {
				MoveSelectedRecord(SetViewRecordMode.Last);
			} else {
				scrollWnd.SetRowRecord(selRowIndex, syohinRec);
			}
			return true;
		}

		/// <summary>
		/// Refuses when zikosu2 is not zero or when a hanbai row for the product is dated after
		/// tndate1, then asks for confirmation; only a Yes answer reaches the delete. After a
		/// delete the view moves with Last mode.
		/// </summary>
		public bool DeleteRecord(SYOHINREC syohinRec)
		{
			//
			// 削除の可否の条件
			//
			bool canNotDelete = (syohinRec.zikosu2 != 0M);
			if(!canNotDelete) {
				string selectCmd = string.Format(
					"select top 1 * from hanbai where shncod = '{0}' and hizuke > '{1}'",
					SqlQuote(syohinRec.shncod), MyApplication.SystemRec.tndate1.ToShortDateString());
				hanbaiDat.OpenSqlDataReader(selectCmd);
				canNotDelete = hanbaiDat.SqlDataReaderHasRows;
				hanbaiDat.CloseSqlDataReader();
			}
			if(canNotDelete) {
				ApplicationMessage.ShowErrorMessage("この商品は使用中ですので削除ができません");
				return false;
			}
			if(ApplicationMessage.ConfirmExecution(
				string.Format("「{0} {1}」を削除しますか？", syohinRec.shncod, syohinRec.shnnam),
					MessageBoxButtons.YesNo) != DialogResult.Yes) {
				return false;
			}
			//
			// データの削除
			//
			if(!syohinMst.DeleteRecord(syohinRec)) {
				ApplicationMessage.ShowErrorMessage("商品レコードが削除ができません");
				return false;
			}
			//
			// リストビューの更新
			//
			MoveSelectedRecord(SetViewRecordMode.Last);
			return true;
		}

		/// <summary>
		/// Writes the products matching MyApplication.Conditions to
		/// UserSetting.ExportFile[dataKind] in code page 932, one line per record. Each line holds
		/// the ColumnIdList[dataKind] columns joined by the separator that UserSetting.Separator
		/// picks (0 tab, 1 semicolon, 2 comma), with a header of short names first when AddHeader
		/// is set. Column ids that DataSchema does not know are skipped in both the header and the
		/// rows, so the two stay aligned.
		/// </summary>
		private void SyohinExportFile()
		{
			string selectCmd = MyApplication.GetSyohinSelectStr(MyApplication.Conditions, -1, null);
			syohinMst.OpenSqlDataReader(selectCmd);
			if(!syohinMst.SqlDataReaderHasRows) {
				syohinMst.CloseSqlDataReader();
				ApplicationMessage.ShowErrorMessage("該当するレコードがありません");
				return;
			}
			// The progress total comes from a separate count of the same query, while Value counts
			// the records actually read and is reported at the end.
			ProgressDialog progressDialog = new ProgressDialog("商品マスタのエキスポート",
				0, MdoTable.GetSelRecordCount(selectCmd));
			progressDialog.UpperMessage = "商品マスタをファイルに出力中です...";
			progressDialog.CancelButtonEnabled = true;
			progressDialog.Start();

			string delimStr = new string[] { "\t", ";", "," }[UserSetting.Separator];
			try {
				using(StreamWriter sw = new StreamWriter(UserSetting.ExportFile[dataKind], false, Encoding.GetEncoding(932))) {
					if(UserSetting.AddHeader) {
						{
							bool first = true;
							foreach(int columnId in UserSetting.ColumnIdList[dataKind]) {
								DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
								if(column != null) {
									if(!first) sw.Write(delimStr);
									sw.Write(column.ShortName);
									first = false;
								}
							}
							sw.WriteLine();
						}
					}
					{
						SYOHINREC syohinRec = new SYOHINREC();
						while(syohinMst.ReadSqlDataReader(syohinRec)) {
							progressDialog.Value++;
							// Cancel closes the reader and the progress dialog and returns;
							// leaving the using block still closes the file with the lines written
							// so far, and no count message is shown.
							if(progressDialog.CancelButtonClicked) {
								syohinMst.CloseSqlDataReader();
								progressDialog.Close();
								return;
							}
							{
								bool first = true;
								foreach(int columnId in UserSetting.ColumnIdList[dataKind]) {
									if(DataSchema.GetColumnById(dataKind, columnId) != null) {
										if(!first) sw.Write(delimStr);
										sw.Write(DataSchema.GetSyohinFieldString(syohinRec, columnId, false));
										first = false;
									}
								}
								sw.WriteLine();
							}
						}
					}
				}
			} catch(Exception e) {
				ApplicationMessage.ShowErrorMessage(e.Message);
			}
			syohinMst.CloseSqlDataReader();

			progressDialog.LowerMessage = string.Format(
				"商品マスタをファイルに {0} 件出力しました", progressDialog.Value);
			progressDialog.WaitClose();
		}

		/// <summary>
		/// Writes the same file layout as SyohinExportFile, but builds its own query: tokusyo rows
		/// of the given tskkbn, narrowed by each non-empty begin or end code in
		/// MyApplication.Conditions and ordered by tskcod, then shncod. For example, tskkbn 1 with
		/// bgnshn A gives select * from Tokusyo where tskkbn = 1 and shncod &gt;= 'A' order by
		/// tskcod, shncod.
		/// </summary>
		private void TokusyoExportFile(byte tskkbn)
		{
			string selectCmd =
				string.Format("select * from Tokusyo where tskkbn = {0}", tskkbn);
			if(MyApplication.Conditions.bgntsk[tskkbn] != string.Empty) {
				selectCmd += string.Format(" and tskcod >= '{0}'", SqlQuote(MyApplication.Conditions.bgntsk[tskkbn]));
			}
			if(MyApplication.Conditions.endtsk[tskkbn] != string.Empty) {
				selectCmd += string.Format(" and tskcod <= '{0}'", SqlQuote(MyApplication.Conditions.endtsk[tskkbn]));
			}
			if(MyApplication.Conditions.bgnshn != string.Empty) {
				selectCmd += string.Format(" and shncod >= '{0}'", SqlQuote(MyApplication.Conditions.bgnshn));
			}
			if(MyApplication.Conditions.endshn != string.Empty) {
				selectCmd += string.Format(" and shncod <= '{0}'", SqlQuote(MyApplication.Conditions.endshn));
			}
			selectCmd += " order by tskcod, shncod";
			tokusyoMst.OpenSqlDataReader(selectCmd);
			if(!tokusyoMst.SqlDataReaderHasRows) {
				tokusyoMst.CloseSqlDataReader();
				ApplicationMessage.ShowErrorMessage("該当するレコードがありません");
				return;
			}
			ProgressDialog progressDialog = new ProgressDialog(MyApplication.GetTorisakiKindName(tskkbn) + "商品マスタのエキスポート",
				0, MdoTable.GetSelRecordCount(selectCmd));
			progressDialog.UpperMessage = MyApplication.GetTorisakiKindName(tskkbn) + "商品マスタをファイルに出力中です...";
			progressDialog.CancelButtonEnabled = true;
			progressDialog.Start();

			string delimStr = new string[] { "\t", ";", "," }[UserSetting.Separator];
			try {
				using(StreamWriter sw = new StreamWriter(UserSetting.ExportFile[dataKind], false, Encoding.GetEncoding(932))) {
					if(UserSetting.AddHeader) {
						{
							bool first = true;
							foreach(int columnId in UserSetting.ColumnIdList[dataKind]) {
								DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
								if(column != null) {
									if(!first) sw.Write(delimStr);
									sw.Write(column.ShortName);
									first = false;
								}
							}
							sw.WriteLine();
						}
					}
					{
						TOKUSYOREC tokusyoRec = new TOKUSYOREC();
						while(tokusyoMst.ReadSqlDataReader(tokusyoRec)) {
							progressDialog.Value++;
							if(progressDialog.CancelButtonClicked) {
								tokusyoMst.CloseSqlDataReader();
								progressDialog.Close();
								return;
							}
							{
								bool first = true;
								foreach(int columnId in UserSetting.ColumnIdList[dataKind]) {
									if(DataSchema.GetColumnById(dataKind, columnId) != null) {
										if(!first) sw.Write(delimStr);
										sw.Write(DataSchema.GetTokusyoFieldString(tokusyoRec, columnId, false));
										first = false;
									}
								}
								sw.WriteLine();
							}
						}
					}
				}
			} catch(Exception e) {
				ApplicationMessage.ShowErrorMessage(e.Message);
			}
			tokusyoMst.CloseSqlDataReader();

			progressDialog.LowerMessage = string.Format(
				MyApplication.GetTorisakiKindName(tskkbn) + "商品マスタをファイルに {0} 件出力しました", progressDialog.Value);
			progressDialog.WaitClose();
		}

		/// <summary>
		/// Owns the three context menus, which are created with it, so Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ComboBox orderComboBox;
		private Button printButton;
		private Button editButton;
		private Label beginCodeLabel;
		private Button showButton;
		private ScrollWnd scrollWnd;
		private TextBox beginCodeTextBox;
		private Button closeButton;
		private Panel topPanel;
		private Label orderLabel;
		private Panel bottomPanel;
		private ContextMenuStrip editMenu;
		private ToolStripMenuItem addNewCommand;
		private ToolStripMenuItem modifyCommand;
		private ToolStripMenuItem deleteCommand;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem duplicateCommand;
		private Button cancelButton;
		private Button selectButton;
		private Button fileButton;
		private ContextMenuStrip fileMenu;
		private ToolStripMenuItem importMenuItem;
		private ToolStripMenuItem exportMenuItem;
		private ContextMenuStrip printMenu;
		private ToolStripMenuItem printListMenuItem;
		private ToolStripMenuItem syohinImportMenuItem;
		private ToolStripMenuItem tokusyoImportMenuItem1;
		private ToolStripMenuItem syohinExportMenuItem;
		private ToolStripMenuItem tokusyoExportMenuItem1;
		private ToolStripMenuItem tokusyoImportMenuItem2;
		private ToolStripMenuItem tokusyoExportMenuItem2;
		private Button kubunButton;
		private Label kubunLabel;
		private MultiByteTextBox kbnnamTextBox;
		private NumericTextBox kbncodTextBox;
		private TextBox shnnamTextBox;
		private CheckBox shnnamCheckBox;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and wires the controls. The scrollWnd sizes set here are replaced in the
		/// constructor once the font is measured, and the print menu's item is replaced by
		/// printButton_Click before each showing. KeyPreview lets the form's key handlers see keys
		/// typed in the filter boxes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.orderComboBox = new ComboBox();
			this.printButton = new Button();
			this.editButton = new Button();
			this.beginCodeLabel = new Label();
			this.showButton = new Button();
			this.beginCodeTextBox = new TextBox();
			this.closeButton = new Button();
			this.topPanel = new Panel();
			this.kubunButton = new Button();
			this.kubunLabel = new Label();
			this.kbnnamTextBox = new MultiByteTextBox();
			this.kbncodTextBox = new NumericTextBox();
			this.orderLabel = new Label();
			this.bottomPanel = new Panel();
			this.fileButton = new Button();
			this.cancelButton = new Button();
			this.selectButton = new Button();
			this.editMenu = new ContextMenuStrip(this.components);
			this.addNewCommand = new ToolStripMenuItem();
			this.modifyCommand = new ToolStripMenuItem();
			this.deleteCommand = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.duplicateCommand = new ToolStripMenuItem();
			this.scrollWnd = new ScrollWnd();
			this.fileMenu = new ContextMenuStrip(this.components);
			this.importMenuItem = new ToolStripMenuItem();
			this.syohinImportMenuItem = new ToolStripMenuItem();
			this.tokusyoImportMenuItem1 = new ToolStripMenuItem();
			this.tokusyoImportMenuItem2 = new ToolStripMenuItem();
			this.exportMenuItem = new ToolStripMenuItem();
			this.syohinExportMenuItem = new ToolStripMenuItem();
			this.tokusyoExportMenuItem1 = new ToolStripMenuItem();
			this.tokusyoExportMenuItem2 = new ToolStripMenuItem();
			this.printMenu = new ContextMenuStrip(this.components);
			this.printListMenuItem = new ToolStripMenuItem();
			this.shnnamCheckBox = new CheckBox();
			this.shnnamTextBox = new TextBox();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.editMenu.SuspendLayout();
			this.fileMenu.SuspendLayout();
			this.printMenu.SuspendLayout();
			this.SuspendLayout();
			//
			// orderComboBox
			//
			this.orderComboBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.orderComboBox.DisplayMember = "1";
			this.orderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.orderComboBox.FormattingEnabled = true;
			this.orderComboBox.Location = new Point(730, 4);
			this.orderComboBox.Margin = new Padding(5);
			this.orderComboBox.Name = "orderComboBox";
			this.orderComboBox.Size = new Size(83, 23);
			this.orderComboBox.TabIndex = 7;
			this.orderComboBox.SelectedIndexChanged += new EventHandler(this.orderComboBox_SelectedIndexChanged);
			//
			// printButton
			//
			this.printButton.Location = new Point(96, 3);
			this.printButton.Margin = new Padding(4);
			this.printButton.Name = "printButton";
			this.printButton.Size = new Size(80, 24);
			this.printButton.TabIndex = 1;
			this.printButton.Text = "印刷";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new EventHandler(this.printButton_Click);
			//
			// editButton
			//
			this.editButton.Location = new Point(8, 3);
			this.editButton.Margin = new Padding(4);
			this.editButton.Name = "editButton";
			this.editButton.Size = new Size(80, 24);
			this.editButton.TabIndex = 0;
			this.editButton.Text = "編集";
			this.editButton.UseVisualStyleBackColor = true;
			this.editButton.Click += new EventHandler(this.editButton_Click);
			//
			// beginCodeLabel
			//
			this.beginCodeLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.beginCodeLabel.AutoSize = true;
			this.beginCodeLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.beginCodeLabel.Location = new Point(821, 8);
			this.beginCodeLabel.Margin = new Padding(5, 0, 5, 0);
			this.beginCodeLabel.Name = "beginCodeLabel";
			this.beginCodeLabel.Size = new Size(67, 15);
			this.beginCodeLabel.TabIndex = 8;
			this.beginCodeLabel.Text = "表示開始";
			//
			// showButton
			//
			this.showButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.showButton.Location = new Point(1021, 3);
			this.showButton.Margin = new Padding(5);
			this.showButton.Name = "showButton";
			this.showButton.Size = new Size(50, 24);
			this.showButton.TabIndex = 10;
			this.showButton.Text = "表示";
			this.showButton.UseVisualStyleBackColor = true;
			this.showButton.Click += new EventHandler(this.showButton_Click);
			//
			// beginCodeTextBox
			//
			this.beginCodeTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.beginCodeTextBox.Location = new Point(892, 4);
			this.beginCodeTextBox.Margin = new Padding(5);
			this.beginCodeTextBox.MaxLength = 16;
			this.beginCodeTextBox.Name = "beginCodeTextBox";
			this.beginCodeTextBox.Size = new Size(125, 22);
			this.beginCodeTextBox.TabIndex = 9;
			//
			// closeButton
			//
			this.closeButton.Location = new Point(272, 3);
			this.closeButton.Margin = new Padding(4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(80, 24);
			this.closeButton.TabIndex = 3;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new EventHandler(this.closeButton_Click);
			//
			// topPanel
			//
			this.topPanel.Controls.Add(this.shnnamTextBox);
			this.topPanel.Controls.Add(this.shnnamCheckBox);
			this.topPanel.Controls.Add(this.kubunButton);
			this.topPanel.Controls.Add(this.kubunLabel);
			this.topPanel.Controls.Add(this.kbnnamTextBox);
			this.topPanel.Controls.Add(this.kbncodTextBox);
			this.topPanel.Controls.Add(this.showButton);
			this.topPanel.Controls.Add(this.beginCodeTextBox);
			this.topPanel.Controls.Add(this.beginCodeLabel);
			this.topPanel.Controls.Add(this.orderComboBox);
			this.topPanel.Controls.Add(this.orderLabel);
			this.topPanel.Dock = DockStyle.Top;
			this.topPanel.Location = new Point(0, 0);
			this.topPanel.Margin = new Padding(5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new Size(1075, 30);
			this.topPanel.TabIndex = 3;
			//
			// kubunButton
			//
			this.kubunButton.Location = new Point(268, 4);
			this.kubunButton.Name = "kubunButton";
			this.kubunButton.Size = new Size(22, 22);
			this.kubunButton.TabIndex = 3;
			this.kubunButton.TabStop = false;
			this.kubunButton.Text = "...";
			this.kubunButton.UseVisualStyleBackColor = true;
			this.kubunButton.Visible = false;
			this.kubunButton.Click += new EventHandler(this.kubunButton_Click);
			//
			// kubunLabel
			//
			this.kubunLabel.AutoSize = true;
			this.kubunLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.kubunLabel.Location = new Point(7, 8);
			this.kubunLabel.Margin = new Padding(5, 0, 5, 0);
			this.kubunLabel.Name = "kubunLabel";
			this.kubunLabel.Size = new Size(37, 15);
			this.kubunLabel.TabIndex = 0;
			this.kubunLabel.Text = "区分";
			this.kubunLabel.Visible = false;
			//
			// kbnnamTextBox
			//
			this.kbnnamTextBox.ImeMode = ImeMode.On;
			this.kbnnamTextBox.Location = new Point(92, 4);
			this.kbnnamTextBox.MaxLength = 24;
			this.kbnnamTextBox.Name = "kbnnamTextBox";
			this.kbnnamTextBox.ReadOnly = true;
			this.kbnnamTextBox.Size = new Size(176, 22);
			this.kbnnamTextBox.TabIndex = 2;
			this.kbnnamTextBox.TabStop = false;
			this.kbnnamTextBox.Text = "全て";
			this.kbnnamTextBox.Visible = false;
			//
			// kbncodTextBox
			//
			this.kbncodTextBox.Format = "####";
			this.kbncodTextBox.ImeMode = ImeMode.Off;
			this.kbncodTextBox.Location = new Point(48, 4);
			this.kbncodTextBox.MaxLength = 4;
			this.kbncodTextBox.Name = "kbncodTextBox";
			this.kbncodTextBox.Sign = true;
			this.kbncodTextBox.Size = new Size(44, 22);
			this.kbncodTextBox.TabIndex = 1;
			this.kbncodTextBox.TextAlign = HorizontalAlignment.Right;
			this.kbncodTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.kbncodTextBox.Visible = false;
			this.kbncodTextBox.DoubleClick += new EventHandler(this.kubunButton_Click);
			this.kbncodTextBox.Leave += new EventHandler(this.kbncodTextBox_Leave);
			//
			// orderLabel
			//
			this.orderLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.orderLabel.AutoSize = true;
			this.orderLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.orderLabel.Location = new Point(674, 8);
			this.orderLabel.Margin = new Padding(5, 0, 5, 0);
			this.orderLabel.Name = "orderLabel";
			this.orderLabel.Size = new Size(52, 15);
			this.orderLabel.TabIndex = 6;
			this.orderLabel.Text = "表示順";
			//
			// bottomPanel
			//
			this.bottomPanel.Controls.Add(this.fileButton);
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.selectButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Controls.Add(this.editButton);
			this.bottomPanel.Dock = DockStyle.Bottom;
			this.bottomPanel.Location = new Point(0, 444);
			this.bottomPanel.Margin = new Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new Size(1075, 30);
			this.bottomPanel.TabIndex = 5;
			//
			// fileButton
			//
			this.fileButton.Location = new Point(184, 3);
			this.fileButton.Margin = new Padding(4);
			this.fileButton.Name = "fileButton";
			this.fileButton.Size = new Size(80, 24);
			this.fileButton.TabIndex = 2;
			this.fileButton.Text = "ファイル";
			this.fileButton.UseVisualStyleBackColor = true;
			this.fileButton.Click += new EventHandler(this.fileButton_Click);
			//
			// cancelButton
			//
			this.cancelButton.Location = new Point(448, 3);
			this.cancelButton.Margin = new Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(80, 24);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Visible = false;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			//
			// selectButton
			//
			this.selectButton.Location = new Point(360, 3);
			this.selectButton.Margin = new Padding(4);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new Size(80, 24);
			this.selectButton.TabIndex = 4;
			this.selectButton.Text = "選択";
			this.selectButton.UseVisualStyleBackColor = true;
			this.selectButton.Visible = false;
			this.selectButton.Click += new EventHandler(this.selectButton_Click);
			//
			// editMenu
			//
			this.editMenu.Items.AddRange(new ToolStripItem[] {
				this.addNewCommand,
				this.modifyCommand,
				this.deleteCommand,
				this.toolStripSeparator1,
				this.duplicateCommand});
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new Size(157, 98);
			//
			// addNewCommand
			//
			this.addNewCommand.Name = "addNewCommand";
			this.addNewCommand.Size = new Size(156, 22);
			this.addNewCommand.Text = "新規商品";
			this.addNewCommand.Click += new EventHandler(this.editCommand_Click);
			//
			// modifyCommand
			//
			this.modifyCommand.Name = "modifyCommand";
			this.modifyCommand.Size = new Size(156, 22);
			this.modifyCommand.Text = "商品変更";
			this.modifyCommand.Click += new EventHandler(this.editCommand_Click);
			//
			// deleteCommand
			//
			this.deleteCommand.Name = "deleteCommand";
			this.deleteCommand.Size = new Size(156, 22);
			this.deleteCommand.Text = "商品削除";
			this.deleteCommand.Click += new EventHandler(this.deleteCommand_Click);
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(153, 6);
			//
			// duplicateCommand
			//
			this.duplicateCommand.Name = "duplicateCommand";
			this.duplicateCommand.Size = new Size(156, 22);
			this.duplicateCommand.Text = "新規商品へ複写";
			this.duplicateCommand.Click += new EventHandler(this.editCommand_Click);
			//
			// scrollWnd
			//
			this.scrollWnd.DataPos = new Point(0, 0);
			this.scrollWnd.DataSize = new Size(100, 0);
			this.scrollWnd.DataUnitHeight = 16;
			this.scrollWnd.DataUnitWidth = 100;
			this.scrollWnd.Dock = DockStyle.Fill;
			this.scrollWnd.FooterHeight = 0;
			this.scrollWnd.HeaderHeight = 20;
			this.scrollWnd.Location = new Point(0, 30);
			this.scrollWnd.Margin = new Padding(5);
			this.scrollWnd.Name = "scrollWnd";
			this.scrollWnd.NameWidth = 200;
			this.scrollWnd.ScrollBars = ScrollBars.Both;
			this.scrollWnd.SelectedColumnIndex = -1;
			this.scrollWnd.SelectedColumnRecord = null;
			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.SelectedRowRecord = null;
			this.scrollWnd.Size = new Size(1075, 414);
			this.scrollWnd.TabIndex = 4;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.DrawHeaderName += new ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawHeader += new ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			this.scrollWnd.DrawDataName += new ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawData += new ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			this.scrollWnd.GetRowRecordSet += new ScrollWnd.GetRowRecordSetEventHandler(this.scrollWnd_GetRowRecordSet);
			this.scrollWnd.CompareRowRecord += new ScrollWnd.CompareRowRecordEventHandler(this.scrollWnd_CompareRowRecord);
			this.scrollWnd.KeyDown += new KeyEventHandler(this.scrollWnd_KeyDown);
			this.scrollWnd.MouseClick += new MouseEventHandler(this.scrollWnd_MouseClick);
			this.scrollWnd.MouseDoubleClick += new MouseEventHandler(this.scrollWnd_MouseDoubleClick);
			//
			// fileMenu
			//
			this.fileMenu.Items.AddRange(new ToolStripItem[] {
				this.importMenuItem,
				this.exportMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new Size(128, 48);
			//
			// importMenuItem
			//
			this.importMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.syohinImportMenuItem,
				this.tokusyoImportMenuItem1,
				this.tokusyoImportMenuItem2});
			this.importMenuItem.Name = "importMenuItem";
			this.importMenuItem.Size = new Size(127, 22);
			this.importMenuItem.Text = "インポート";
			//
			// syohinImportMenuItem
			//
			this.syohinImportMenuItem.Name = "syohinImportMenuItem";
			this.syohinImportMenuItem.Size = new Size(146, 22);
			this.syohinImportMenuItem.Text = "商品";
			this.syohinImportMenuItem.Click += new EventHandler(this.syohinImportMenuItem_Click);
			//
			// tokusyoImportMenuItem1
			//
			this.tokusyoImportMenuItem1.Name = "tokusyoImportMenuItem1";
			this.tokusyoImportMenuItem1.Size = new Size(146, 22);
			this.tokusyoImportMenuItem1.Text = "得意先別商品";
			this.tokusyoImportMenuItem1.Click += new EventHandler(this.tokusyoImportMenuItem_Click);
			//
			// tokusyoImportMenuItem2
			//
			this.tokusyoImportMenuItem2.Name = "tokusyoImportMenuItem2";
			this.tokusyoImportMenuItem2.Size = new Size(146, 22);
			this.tokusyoImportMenuItem2.Text = "仕入先別商品";
			this.tokusyoImportMenuItem2.Click += new EventHandler(this.tokusyoImportMenuItem_Click);
			//
			// exportMenuItem
			//
			this.exportMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.syohinExportMenuItem,
				this.tokusyoExportMenuItem1,
				this.tokusyoExportMenuItem2});
			this.exportMenuItem.Name = "exportMenuItem";
			this.exportMenuItem.Size = new Size(127, 22);
			this.exportMenuItem.Text = "エクスポート";
			//
			// syohinExportMenuItem
			//
			this.syohinExportMenuItem.Name = "syohinExportMenuItem";
			this.syohinExportMenuItem.Size = new Size(146, 22);
			this.syohinExportMenuItem.Text = "商品";
			this.syohinExportMenuItem.Click += new EventHandler(this.syohinExportMenuItem_Click);
			//
			// tokusyoExportMenuItem1
			//
			this.tokusyoExportMenuItem1.Name = "tokusyoExportMenuItem1";
			this.tokusyoExportMenuItem1.Size = new Size(146, 22);
			this.tokusyoExportMenuItem1.Text = "得意先別商品";
			this.tokusyoExportMenuItem1.Click += new EventHandler(this.tokusyoExportMenuItem_Click);
			//
			// tokusyoExportMenuItem2
			//
			this.tokusyoExportMenuItem2.Name = "tokusyoExportMenuItem2";
			this.tokusyoExportMenuItem2.Size = new Size(146, 22);
			this.tokusyoExportMenuItem2.Text = "仕入先別商品";
			this.tokusyoExportMenuItem2.Click += new EventHandler(this.tokusyoExportMenuItem_Click);
			//
			// printMenu
			//
			this.printMenu.Items.AddRange(new ToolStripItem[] {
				this.printListMenuItem});
			this.printMenu.Name = "editMenu";
			this.printMenu.Size = new Size(135, 26);
			//
			// printListMenuItem
			//
			this.printListMenuItem.Name = "printListMenuItem";
			this.printListMenuItem.Size = new Size(134, 22);
			this.printListMenuItem.Text = "商品一覧表";
			//
			// shnnamCheckBox
			//
			this.shnnamCheckBox.AutoSize = true;
			this.shnnamCheckBox.Location = new Point(298, 6);
			this.shnnamCheckBox.Name = "shnnamCheckBox";
			this.shnnamCheckBox.Size = new Size(101, 19);
			this.shnnamCheckBox.TabIndex = 4;
			this.shnnamCheckBox.Text = "商品名選択";
			this.shnnamCheckBox.UseVisualStyleBackColor = true;
			this.shnnamCheckBox.Visible = false;
			this.shnnamCheckBox.CheckedChanged += new EventHandler(this.shnnamCheckBox_CheckedChanged);
			//
			// shnnamTextBox
			//
			this.shnnamTextBox.Location = new Point(399, 4);
			this.shnnamTextBox.Margin = new Padding(5);
			this.shnnamTextBox.MaxLength = 16;
			this.shnnamTextBox.Name = "shnnamTextBox";
			this.shnnamTextBox.Size = new Size(125, 22);
			this.shnnamTextBox.TabIndex = 5;
			this.shnnamTextBox.Visible = false;
			//
			// SyohinForm
			//
			this.AutoScaleDimensions = new SizeF(8F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1075, 474);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Location = new Point(16, 128);
			this.Margin = new Padding(4);
			this.Name = "SyohinForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "商品一覧";
			this.Load += new EventHandler(this.ShohinForm_Load);
			this.Shown += new EventHandler(this.ShohinForm_Shown);
			this.KeyDown += new KeyEventHandler(this.SyohinForm_KeyDown);
			this.KeyPress += new KeyPressEventHandler(this.SyohinForm_KeyPress);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.editMenu.ResumeLayout(false);
			this.fileMenu.ResumeLayout(false);
			this.printMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
