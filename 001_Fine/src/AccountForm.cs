/*
 * Shows account records in a ScrollWnd grid that pulls rows from AccountMst on demand, and can
 * also act as a modal picker. The constructor measures the drawing font to size grid units and
 * builds the column layout in scrollWndField, which every draw handler reads. GetRowRecordSet and
 * CompareRowRecord feed and order the grid, both using the same dispOrder, so row order and
 * highlight checks agree. Each handler that queries accountMst opens a reader, reads, and closes
 * it before opening another or returning. The public record methods let the edit dialog, which
 * receives this form, query neighbours and write changes back into both the database and the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using FenviVan;

namespace Fine
{
	/// <summary>
	/// 利用者一覧フォーム
	/// </summary>
	public partial class AccountForm : Form
	{
		// フォントリソース

		/// <summary>
		/// ScrollWndの描画に使用するフォント
		/// </summary>
		private Font drawFont = null;

		// 一覧のデータの並び順を決めるフィールド
		private int dispOrder = 0;

		//------------------------------

		// ScrollWnd関連

		/// <summary>
		/// ScrollWndの項目レコード配列
		/// </summary>
		private ScrollWndField scrollWndField = null;

		/// <summary>
		/// Single data-access object shared by every query on this form, so each open is paired
		/// with a close before the next open.
		/// </summary>
		private AccountMst accountMst = new AccountMst();

		/// <summary>
		/// isSelectDialogがトゥルーの場合、選択レコード
		/// </summary>
		public ACCOUNTREC SelectedRecord
		{
			// Null when nothing is selected or the selected row object is not an ACCOUNTREC.
			get { return scrollWnd.SelectedRowRecord as ACCOUNTREC; }
		}

		/// <summary>
		/// 選択ダイアログにするか
		/// </summary>
		private bool isSelectDialog = true;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="isSelectDialog">選択ダイアログを利用できるかどうか</param>
		public AccountForm(bool isSelectDialog)
		{
			InitializeForm(isSelectDialog);
		}

		/// <summary>
		/// The arguments are ignored, so this form is always the plain list with print and close
		/// buttons.
		/// </summary>
		public AccountForm(string[] args)
		{
			InitializeForm(false);
		}

		private void InitializeForm(bool isSelectDialog)
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

			// Stored for the Enter and double-click handlers, which choose between selecting and
			// editing from it.
			this.isSelectDialog = isSelectDialog;

			// ScrollWndの描画に使用するフォント
			drawFont = ApplicationFont.CreateFixedPitchFont(
				new Font("MS ゴシック", 11));
			// This Graphics is only used to measure the fixed-pitch font that sizes the grid
			// cells.
			Graphics g = this.scrollWnd.CreateGraphics();
			// Subtracting the width of "M" from the width of "MM" cancels the padding
			// MeasureString adds, leaving one character advance as the horizontal unit.
			int unitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			// Row height is 1.4 times the text height plus one. For a text height of 15 this is
			// 15*14/10 = 21, plus 1 = 22 pixels.
			int unitHeight = ((int)g.MeasureString("M", drawFont).Height * 14 / 10) + 1;

			scrollWndField = new ScrollWndField(unitWidth, unitHeight);

			scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 1.0 / 2, 0, 1.0 / 2, 0, "", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 1.0 / 2, 0, 1.0 / 2, 0, "コード", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 21, 1, 1.0 / 2, 0, 1.0 / 2, 0, "利用者名", true);
			// A zero-width trailing column, which the draw handlers stretch to the window's right
			// edge.
			scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 1.0 / 2, 0, 1.0 / 2, 0, "", true);

			// ScrollWndFieldのDataFieldsの並び順は0番目がコード、1番目が利用者名
			scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
			// Draw order matters: scrollWnd_DrawData treats DataFields index 0 as the code and
			// index 1 as the name.
			scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "コード", true);
			scrollWndField.AddDataField("H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, "利用者名", true);
			scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

			// Computes the field rectangles and the NameWidth and DataWidth values read below, so
			// it must run after all fields are added.
			scrollWndField.RecalcLayout();

			this.scrollWnd.HeaderHeight = unitHeight;
			this.scrollWnd.NameWidth = scrollWndField.NameWidth;
			this.scrollWnd.DataUnitWidth = unitWidth;
			this.scrollWnd.DataUnitHeight = unitHeight;
			// Rounds the pixel width up to whole units. For example, DataWidth 300 with unit 8
			// gives 299/8+1 = 38. The height of int.MaxValue leaves the row count unbounded,
			// because rows are fetched on demand.
			this.scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, int.MaxValue);

			if (isSelectDialog)
			{
				// ダイアログ用に変更
				this.Text = "利用者選択";
				// The client area is sized from what the grid needs plus both panels, then fixed
				// as a dialog.
				Size needSize = scrollWnd.GetNeedSize(0, 16);
				needSize.Height += this.topPanel.Height + this.bottomPanel.Height;
				this.ClientSize = needSize;
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.ShowInTaskbar = false;

				// The select and cancel buttons take the slots of the print and close buttons they
				// replace.
				selectButton.Location = printButton.Location;
				cancelButton.Location = closeButton.Location;

				this.printButton.Visible = false;
				this.closeButton.Visible = false;
				this.selectButton.Visible = true;
				this.cancelButton.Visible = true;
			}
		}

		/// <summary>
		/// 念のためActiveCrontrolにScrollWndをセットした後
		/// </summary>
		/// <remarks><see cref="System.Windows.Forms.Form.ActiveControl">ActiveControl</see>プロパティをセットするだけなら<see cref="System.Windows.Forms.Form.Load">Load</see>イベントで十分。
		/// </remarks>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AccountForm_Load(object sender, EventArgs e)
		{
			this.ActiveControl = this.scrollWnd;
		}

		/// <summary>
		/// フォームが最初に表示された直後
		/// </summary>
		/// <remarks><see cref="System.Windows.Forms.Control.Focus">Focus</see>メソッドはコントロールがフォームに表示される前に呼ばれてもOKボタンが押されたときに
		/// Focusを受け取れるタイミングの<see cref="System.Windows.Forms.Form.Shown">Shown</see>イベントでFocusを設定している。
		/// </remarks>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AccountForm_Shown(object sender, EventArgs e)
		{
			// Runs at Shown rather than Load so the focus lands on the start-code box once it is
			// visible.
			beginCodeTextBox.Focus();
		}

		/// <summary>
		///	「表示」ボタン
		///	</summary>
		///	<param name="sender"></param>
		///	<param name="e"></param>
		private void showButton_Click(object sender, EventArgs e)
		{
			ACCOUNTREC accountRec = new ACCOUNTREC();
			// The box allows four unsigned digits, so the value fits in a short.
			accountRec.actcod = (short)beginCodeTextBox.Value;

			// Looks for the first record whose key is at or after the entered code. If there is
			// none, it falls back to the last record. If the table is empty, accountRec becomes
			// null and the selection is cleared.
			this.accountMst.OpenSqlDataReader(OpenSqlDataReaderMode.OpenGteKey, this.dispOrder, accountRec, 1);
			if (this.accountMst.SqlDataReaderHasRows)
			{
				this.accountMst.ReadSqlDataReader(accountRec);
			}
			else
			{
				this.accountMst.CloseSqlDataReader();
				this.accountMst.OpenSqlDataReader(OpenSqlDataReaderMode.OpenLastRecord, this.dispOrder, accountRec, 1);
				if (this.accountMst.SqlDataReaderHasRows)
				{
					this.accountMst.ReadSqlDataReader(accountRec);
				}
				else
				{
					accountRec = null;
				}
			}

			// Closes whichever reader the branches above left open.
			this.accountMst.CloseSqlDataReader();
			this.scrollWnd.SelectedRowRecord = accountRec;
			this.scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.CenterOnRecord);
			this.scrollWnd.Focus();
		}

		private void AccountForm_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees Enter before the text box does. Enter in the
			// start-code box then acts like the show button.
			if (e.KeyCode == Keys.Enter)
			{
				if (this.beginCodeTextBox.Focused)
				{
					this.showButton_Click(this, null);
				}
			}
		}
		/// <summary>
		///	リストでキーが押された時
		///	</summary>
		///	<param name="sender"></param>
		///	<param name="e"></param>
		private void scrollWnd_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the list selects in picker mode and opens the modify dialog otherwise.
			if (e.KeyCode == Keys.Enter)
			{
				if (this.isSelectDialog)
				{
					selectButton_Click(sender, null);
				}
				else
				{
					editCommand_Click(this.modifyCommand, null);
				}
			}
		}

		/// <summary>
		///	リストが右クリック、ダブルクリックされた時
		///	</summary>
		///	<param name="sender"></param>
		///	<param name="e"></param>
		private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				int index = 0;
				int column = 0;
				Rectangle rowRect = new Rectangle();

				int hitTestMode = this.scrollWnd.GetPointDataInfo(e.Location, ref index, ref column, ref rowRect);

				if (hitTestMode == 2
						|| hitTestMode == 3)
				{
					ACCOUNTREC accountRec = new ACCOUNTREC();

					// The selected row is read again from the database. Modify, delete and
					// duplicate are enabled only if that record still exists. The data read here
					// is not used further.
					bool bSelected = this.scrollWnd.SelectedRowRecord != null
							&& this.accountMst.GetRecord(accountRec, (this.scrollWnd.SelectedRowRecord as ACCOUNTREC));

					this.modifyCommand.Enabled = bSelected;
					this.deleteCommand.Enabled = bSelected;
					this.duplicateCommand.Enabled = bSelected;

					// エディットメニューを表示
					this.editMenu.Show(this.scrollWnd, e.Location);
				}
			}
		}
		/// <summary>
		/// Double-clicking a row behaves like Enter in the list.
		/// </summary>
		private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				int index = 0;
				int column = 0;
				Rectangle rowRect = new Rectangle();

				int hitTestMode = this.scrollWnd.GetPointDataInfo(e.Location, ref index, ref column, ref rowRect);

				if (hitTestMode == 2
						|| hitTestMode == 3)
				{
					if (this.isSelectDialog)
					{
						selectButton_Click(sender, null);
					}
					else
					{
						editCommand_Click(this.modifyCommand, null);
					}
				}
			}
		}

		/// <summary>
		///	「編集」ボタン
		///	<para>編集メニューを表示する。</para>
		///	</summary>
		///	<param name="sender"></param>
		///	<param name="e"></param>
		private void editButton_Click(object sender, EventArgs e)
		{
			ACCOUNTREC accountRec = new ACCOUNTREC();

			// This is the same existence check as the right-click menu, so both menus enable the
			// same commands.
			bool bSelected = this.scrollWnd.SelectedRowRecord != null
					&& this.accountMst.GetRecord(accountRec, (this.scrollWnd.SelectedRowRecord as ACCOUNTREC));

			this.modifyCommand.Enabled = bSelected;
			this.deleteCommand.Enabled = bSelected;
			this.duplicateCommand.Enabled = bSelected;

			// エディットメニューを表示
			this.editMenu.Show(this.bottomPanel, this.editButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		/// <summary>
		/// 印刷ボタンが押された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void printButton_Click(object sender, EventArgs e)
		{
			AccountReport rep = new AccountReport();
			rep.Print();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// DialogResult None keeps the modal dialog open when no row is selected or the record has
		/// vanished. OK closes it, and the caller then reads SelectedRecord.
		/// </summary>
		private void selectButton_Click(object sender, EventArgs e)
		{
			ACCOUNTREC accountRec = new ACCOUNTREC();

			if (this.scrollWnd.SelectedRowRecord == null
					|| !this.accountMst.GetRecord(accountRec, (this.scrollWnd.SelectedRowRecord as ACCOUNTREC)))
			{
				this.DialogResult = DialogResult.None;
			}
			else
			{
				// ダイアログを示す値()
				this.DialogResult = DialogResult.OK;
			}
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// ダイアログを示す値()
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Headerが必要になるたびに呼ばれる。
		/// HeaderNameを描画します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			// Draws the fixed top-left header cell over the name column.
			foreach (ScrollWndField.FIELDINFO f in scrollWndField.NameTitleFields)
			{
				scrollWnd.DrawFrame(
					e.Graphics,
					f.FrameRect, MyApplication.TitleBackBrush, null,
					DrawFrameStyle.Flat);
				scrollWnd.DrawText(e.Graphics, f.Text, drawFont,
					MyApplication.TitleTextBrush, f.TextRect,
					StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		/// <summary>
		/// Headerが必要になるたびに呼ばれる。
		/// Headerを描画します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO f in scrollWndField.DataTitleFields)
			{
				Rectangle frameRect = f.FrameRect;
				Rectangle textRect = f.TextRect;

				// Shifts the title by the horizontal scroll offset so it stays aligned with the
				// data columns below.
				frameRect.X += (int)e.Offset.X;
				textRect.X += (int)e.Offset.X;

				// A zero-width column whose left edge is inside the window is widened to reach the
				// right edge.
				if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
				{
					frameRect.Width = scrollWnd.Width - frameRect.Left;
				}

				scrollWnd.DrawFrame(
					e.Graphics,
					frameRect, MyApplication.TitleBackBrush, null,
					DrawFrameStyle.Flat);
				scrollWnd.DrawText(e.Graphics, f.Text, drawFont,
					MyApplication.TitleTextBrush, textRect,
					StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		/// <summary>
		/// DataName用のイベントハンドラー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			// Row frames are stacked down from DrawRect.Y, one DrawRect.Height per row.
			int y = e.DrawRect.Y;
			for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++)
			{
				for (int j = 0; j < scrollWndField.NameFields.Count; j++)
				{
					ScrollWndField.FIELDINFO f = scrollWndField.NameFields[j];

					Rectangle frameRect = f.FrameRect;
					Rectangle textRect = f.TextRect;

					frameRect.Y += y;
					textRect.Y += y;

					scrollWnd.DrawFrame(
						e.Graphics,
						frameRect, MyApplication.TitleBackBrush, null,
						DrawFrameStyle.Flat);
				}
				y += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// ScrollWnd用のイベントハンドラー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			// DrawRangeには再描画が必要な最初の行位置と行数がセットされている。(1行目が0)
			int y = e.DrawRect.Y;
			for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++)
			{
				// recordにはレコードがセットされている
				ACCOUNTREC accountRec = scrollWnd.GetRowRecord(i) as ACCOUNTREC;

				// The row that compares equal to the selected record under the current order is
				// drawn with the cursor colours.
				Brush backBrush = (AccountMst.Compare(this.dispOrder, accountRec, (this.scrollWnd.SelectedRowRecord as ACCOUNTREC)) == 0? MyApplication.CursorBackBrush: MyApplication.DataBackBrush);
				Brush textBrush = (AccountMst.Compare(this.dispOrder, accountRec, (this.scrollWnd.SelectedRowRecord as ACCOUNTREC)) == 0? MyApplication.CursorTextBrush: MyApplication.DataTextBrush);

				for (int j = 0; j < scrollWndField.DataFields.Count; j++)
				{
					ScrollWndField.FIELDINFO f = scrollWndField.DataFields[j];

					Rectangle frameRect = f.FrameRect;
					Rectangle textRect = f.TextRect;

					frameRect.X += e.Offset.X;
					frameRect.Y += y;
					textRect.X += e.Offset.X;
					textRect.Y += y;

					if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
					{
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					}

					// The frame is drawn even for empty rows, so the area below the last record is
					// still painted.
					scrollWnd.DrawFrame(
						e.Graphics,
						frameRect, backBrush, null,
						DrawFrameStyle.Flat);

					// GetRowRecord can give null for rows past the data. Those rows get only the
					// background.
					if (accountRec != null)
					{
						switch (j)
						{
							case 0:
								scrollWnd.DrawText(e.Graphics, accountRec.actcod.ToString("0"), drawFont,
									textBrush, textRect,
									StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 1:
								scrollWnd.DrawText(e.Graphics, accountRec.actnam, drawFont,
									textBrush, textRect,
									StringAlignment.Near, StringAlignment.Center, false);
								break;
							// The stretched filler column carries no text.
							default:
								break;
						}
					}
				}

				y += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// Opens a reader in the mode and from the key record that the grid asks for, then returns
		/// up to RecordCount rows. The list is shorter, or empty, when the reader runs out.
		/// </summary>
		private List<object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e)
		{
			List<object> recordList = new List<object>();

			this.accountMst.OpenSqlDataReader(e.openMode, this.dispOrder, (e.Record as ACCOUNTREC), e.RecordCount);

			for (int i = 0; i < e.RecordCount; i++)
			{
				ACCOUNTREC accountRec = new ACCOUNTREC();
				if (this.accountMst.ReadSqlDataReader(accountRec))
				{
					// リストに加える。
					recordList.Add(accountRec);
				}
				else
				{
					break;
				}
			}

			this.accountMst.CloseSqlDataReader();

			return recordList;
		}

		/// <summary>
		/// Must use the same dispOrder as the fetch, or the grid would misplace rows.
		/// </summary>
		private int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e)
		{
			return AccountMst.Compare(this.dispOrder, (e.Record as ACCOUNTREC), (e.Record2 as ACCOUNTREC));
		}

		/// <summary>
		///	追加・変更のメニュー項目がクリックされた時
		///	<para>編集ダイアログを表示する。</para>
		///	</summary>
		///	<param name="sender"></param>
		///	<param name="e"></param>
		private void editCommand_Click(object sender, EventArgs e)
		{
			// 追加・変更ダイアログを表示する。
			AccoutDialog editDlg = new AccoutDialog();
			// Gives 1 for modify, 2 for duplicate, and 0 for anything else, which covers the add
			// command.
			editDlg.EditMode = (sender == this.modifyCommand ? 1 : sender == this.duplicateCommand ? 2 : 0);
			// Hands this form to the dialog so it can call the public record methods below.
			editDlg.AccountForm = this;
			editDlg.ShowDialog();
		}

		/// <summary>
		///	削除のメニュー項目がクリックされた時
		///	</summary>
		///	<param name="sender"></param>
		///	<param name="e"></param>
		private void deleteCommand_Click(object sender, EventArgs e)
		{
			ACCOUNTREC accountRec = new ACCOUNTREC();

			// Deletes the freshly read copy rather than the grid's cached row, and only if the
			// record still exists.
			if (this.scrollWnd.SelectedRowRecord != null
					&& this.accountMst.GetRecord(accountRec, (this.scrollWnd.SelectedRowRecord as ACCOUNTREC)))
			{
				DeleteRecord(accountRec);
			}
		}

		/// <summary>
		/// 指定されたキーと前後関係にあるレコードがレコード集合にあるかどうか調べる
		/// </summary>
		/// <param name="keyRecord">キーとなるレコード</param>
		/// <returns></returns>
		public bool HasPreviousRecord(ACCOUNTREC keyRecord)
		{
			// A one-row query is enough, since only whether a row exists before the key is needed.
			this.accountMst.OpenSqlDataReader(OpenSqlDataReaderMode.OpenPreviousLastRecord, this.dispOrder, keyRecord, 1);
			bool bHasRows = this.accountMst.SqlDataReaderHasRows;
			this.accountMst.CloseSqlDataReader();
			return bHasRows;
		}
		/// <summary>
		/// 指定されたキーと前後関係にあるレコードがレコード集合にあるかどうか調べる
		/// </summary>
		/// <param name="keyRecord">キーとなるレコード</param>
		/// <returns></returns>
		public bool HasNextRecord(ACCOUNTREC keyRecord)
		{
			// Works the same way as HasPreviousRecord, but looks after the key.
			this.accountMst.OpenSqlDataReader(OpenSqlDataReaderMode.OpenNextFirstRecord, this.dispOrder, keyRecord, 1);
			bool bHasRows = this.accountMst.SqlDataReaderHasRows;
			this.accountMst.CloseSqlDataReader();
			return bHasRows;
		}
		/// <summary>
		/// 選択レコードを移動させる
		/// </summary>
		/// <param name="setMode"></param>
		/// <returns></returns>
		public bool MoveSelectedRecord(SetViewRecordMode setMode)
		{
			return this.scrollWnd.MoveSelectedRowRecord(setMode);
		}
		/// <summary>
		/// 利用者レコードを更新する（追加もこれ）
		/// </summary>
		/// <param name="accountRec"></param>
		/// <param name="exist">存在フラグ</param>
		/// <returns>更新できた場合True</returns>
		public bool UpdateRecord(ACCOUNTREC accountRec, bool exist)
		{
			// データベースを更新する
			if (!exist)
			{
				// When exist is false the record is inserted. Otherwise the existing row is
				// updated.
				if (!this.accountMst.InsertRecord(accountRec))
				{
					ApplicationMessage.ShowErrorMessage("利用者レコードの追加ができません");
					return false;
				}
			}
			else
			{
				if (!this.accountMst.UpdateRecord(accountRec))
				{
					ApplicationMessage.ShowErrorMessage("利用者レコードの更新ができません");
					return false;
				}
			}

			// 画面レコードを更新する
			this.scrollWnd.SelectedRowRecord = accountRec;
			int index = this.scrollWnd.SelectedRowIndex;
			// When the grid reports -1 for the record, selection falls back to SelectMinRecord
			// instead of replacing a row in place.
			if (index == -1)
			{
				MoveSelectedRecord(SetViewRecordMode.SelectMinRecord);
			}
			else
			{
				// Replaces the cached row object so the grid shows the saved values without
				// refetching.
				this.scrollWnd.SetRowRecord(index, accountRec);
			}

			return true;
		}
		/// <summary>
		/// 利用者レコードを削除する
		/// </summary>
		/// <param name="accountRec">削除対象レコード<see cref="ACCOUNTREC">ACCOUNTREC</see></param>
		/// <returns>削除できた場合True</returns>
		public bool DeleteRecord(ACCOUNTREC accountRec)
		{
			// Nothing is deleted unless the user answers Yes.
			if (ApplicationMessage.ConfirmExecution(
				string.Format("「{0} {1}」を削除しますか？", accountRec.actcod, accountRec.actnam),
				System.Windows.Forms.MessageBoxButtons.YesNo)
				!= System.Windows.Forms.DialogResult.Yes)
			{
				return false;
			}

			// データベースを更新する
			if (!accountMst.DeleteRecord(accountRec))
			{
				ApplicationMessage.ShowErrorMessage("利用者レコードが削除ができません");
				return false;
			}

			// The deleted row can no longer stay selected, so selection moves using
			// SelectMinRecord.
			MoveSelectedRecord(SetViewRecordMode.SelectMinRecord);

			return true;
		}
	}
}
