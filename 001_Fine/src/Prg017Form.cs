/*
 * Builds a grid of the slip PDFs in one date folder, matching each PDF's file name to a sales
 * record and tracking two flags per row: a planned-mail check and a sent mark. Showing the form
 * calls the condition handler with today's date, which sets folderName and calls
 * CreateSyukeiRecList. That method rescans the folder into syukeiRecList, sorts it and calls
 * CreateViewRecList, which copies the rows that pass the filter checkboxes into viewRecList and
 * resets the grid. Both lists hold the same record instances, so menu and double-click toggles
 * survive a refilter but are rebuilt from defaults on a rescan. The sent state lives on disk as a
 * "※" prefix on the file name, which the send-completion handler adds or removes by renaming the
 * file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FenviVan;
namespace Fine
{
	/// <summary>
	/// PDF一覧画面
	/// </summary>
	public partial class Prg017Form : Form
	{
		//--- 集計レコードクラス ---
		public class SYUKEIREC
		{
			/// <summary>
			/// Every record that reaches either list has this set, because CreateSyukeiRecList
			/// skips files with no matching sales record.
			/// </summary>
			public HANBAIREC hanbaiRec = null;
			/// <summary>
			/// Planned-mail flag. On load it is IsMasterSend and not already sent; the menus and
			/// double-click toggle it, and a successful send clears it. It drives the check-mark
			/// column and what sendCheckedMenuItem_Click sends.
			/// </summary>
			public bool yotei = false;
			/// <summary>
			/// True when the file name starts with "※"; kept in step with the renames in
			/// sendMailDialog_OnSendCompleted and reset by remakePDFMenuItem_Click.
			/// </summary>
			public bool send = false;
			/// <summary>
			/// Set to the opposite of the send result by sendMailDialog_OnSendCompleted.
			/// </summary>
			public bool error = false;
			/// <summary>
			/// Bare file name with no folder; it is always combined with folderName before the file
			/// is opened, deleted or moved.
			/// </summary>
			public string fileName = "";
		}
		/// <summary>
		/// Derived from the start argument by the constructor and passed to every master and sales
		/// lookup.
		/// </summary>
		private byte tskkbn;
		private byte trdkbn;
		/// <summary>
		/// Empty until a date is chosen; after that it is the application folder, denpyoName +
		/// "PDF", then the date as yyMMdd.
		/// </summary>
		private string folderName = "";
		private string denpyoName = "";
		/// <summary>
		/// Date chosen by the condition handler; also passed twice to SendMailDialog.
		/// </summary>
		private DateTime makhzk;
		/// <summary>
		/// Every parsed PDF in folderName, sorted by tskcod; rebuilt only by CreateSyukeiRecList.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
		/// <summary>
		/// Filtered subset of syukeiRecList holding the same instances; grid row indexes and
		/// SelectedRowIndex index into this list.
		/// </summary>
		private List<SYUKEIREC> viewRecList = new List<SYUKEIREC>();
		private Font drawFont;
		/// <summary>
		/// Cell layout shared by the constructor and all four draw handlers.
		/// </summary>
		private ScrollWndField scrollWndField;
		private TorisakiMst torisakiMst = new TorisakiMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Prg017Form(string[] args)
		{
			// Must run first, because scrollWnd and both menus are used below.
			InitializeComponent();
			byte kbn;
			// A missing argument, a non-numeric argument or a value above 7 falls back to 5.
			if (args.Length == 0 || !byte.TryParse(args[0], out kbn) || kbn < 0 || kbn > 7)
			{
				kbn = 5;
			}
			// Splits the value into two parts: for example 5 gives tskkbn 1 and trdkbn 2, and 0 to
			// 7 gives tskkbn 0 or 1 and trdkbn 0 to 3.
			this.tskkbn = (byte)(kbn % 2);
			this.trdkbn = (byte)(kbn / 2);
			// denpyoName appears in the title, the menu texts, the folder name and the file-name
			// regex, so it decides which files are found.
			this.denpyoName = MyApplication.GetDenpyoName(this.tskkbn, this.trdkbn);
			this.Text = denpyoName + "PDF一覧";
			// 描画用フォントを準備
			this.drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
			// スクロールウィンドウのデータユニットサイズを算出
			int dataUnitWidth;
			int dataUnitHeight;
			Graphics gra = scrollWnd.CreateGraphics();
			// Subtracting the width of "M" from the width of "MM" cancels the padding
			// MeasureString adds, leaving one character of the fixed-pitch font as the width unit.
			dataUnitWidth = (int)gra.MeasureString("MM", this.drawFont).Width - (int)gra.MeasureString("M", this.drawFont).Width;
			// A row is 1.4 times the text height plus 1; for example a height of 15 gives 15 * 14
			// / 10 + 1 = 22.
			dataUnitHeight = (int)gra.MeasureString("M", this.drawFont).Height * 14 / 10 + 1;
			// フィールド情報を準備
			this.scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
			// Name column header: 1 unit wide and 2 rows tall, matching the 2-unit header height
			// set below.
			this.scrollWndField.AddNameTitleField("H", 0, 0, 1, 2, 0.5, 0, 0.5, 0, "", true);
			// The first header row has "メール送付" spanning 11 units, which sits over the two 5.5-unit
			// titles "予定" and "済".
			this.scrollWndField.AddDataTitleField("H", 0, 0, 11, 1, 0.5, 0, 0.5, 0, "メール送付", true);
			this.scrollWndField.AddDataTitleField("V", 0, 0, 5.5, 1, 0.5, 0, 0.5, 0, "予定", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 5.5, 1, 0.5, 0, 0.5, 0, "済", true);
			this.scrollWndField.AddDataTitleField("H", 0, -1, 9, 2, 0.5, 0, 0.5, 0, "コード", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 41, 2, 0.5, 0, 0.5, 0, MyApplication.GetTorisakiKindName(this.tskkbn) + "名", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 2, 0.3, 0, 0.3, 0, MyApplication.GetTradeName(this.tskkbn, this.trdkbn) + "日", true);
			this.scrollWndField.AddDataTitleField("H", 0, 0, 10, 2, 0.3, 0, 0.3, 0, "伝票番号", true);
			// The last title field has zero width; the draw handlers stretch it to the window
			// edge.
			this.scrollWndField.AddDataTitleField("H", 0, 0, 0, 2, 0.5, 0, 0.5, 0, "", true);
			// The data fields repeat the title widths (5.5, 5.5, 9, 41, 9, 10, 0) so the columns
			// line up. Their order gives the col values 0 to 6 that scrollWnd_DrawData switches
			// on.
			this.scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, "", true);
			this.scrollWndField.AddDataField("H", 0, 0, 5.5, 1, 0.5, 0, 0.5, 0, "予定", true);
			this.scrollWndField.AddDataField("H", 0, 0, 5.5, 1, 0.5, 0, 0.5, 0, "済", true);
			this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
			this.scrollWndField.AddDataField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "取引先名", true);
			this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "日付", true);
			this.scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
			this.scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
			// Must run after every Add call and before NameWidth and DataWidth are read.
			this.scrollWndField.RecalcLayout();
			this.scrollWnd.HeaderHeight = dataUnitHeight * 2;
			this.scrollWnd.NameWidth = this.scrollWndField.NameWidth;
			this.scrollWnd.DataUnitWidth = dataUnitWidth;
			this.scrollWnd.DataUnitHeight = dataUnitHeight;
			// Width in units, rounded up: a DataWidth of 1000 with a unit of 9 gives 999 / 9 + 1 =
			// 112. The row count stays 0 until CreateViewRecList runs.
			this.scrollWnd.DataSize = new Size((this.scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
			//--- 項目名称置換 ---
			foreach (ToolStripItem item in editMenu.Items)
			{
				// Separators are skipped; only menu items have the literal replaced with the
				// current slip name.
				if (item is ToolStripMenuItem)
				{
					item.Text = item.Text.Replace("売上伝票", denpyoName);
				}
			}
			foreach (ToolStripItem item in mailMenu.Items)
			{
				if (item is ToolStripMenuItem)
				{
					item.Text = item.Text.Replace("売上伝票", denpyoName);
				}
			}
		}
		/// <summary>
		/// 画面を再表示
		/// </summary>
		public void Recalc()
		{
			// Rescans the folder, so any yotei toggles are replaced by the values computed on
			// load.
			CreateSyukeiRecList();
		}
		/// <summary>
		/// フォーム表示開始直後
		/// </summary>
		private void Prg017Form_Shown(object sender, EventArgs e)
		{
			// 条件入力ダイアログを表示
			conditionButton_Click(this, null);
		}
		/// <summary>
		/// 条件指定ボタン押下
		/// </summary>
		private void conditionButton_Click(object sender, EventArgs e)
		{
			// Only Prg017Form_Shown passes the form itself, so the first showing skips the dialog
			// and uses today.
			if (sender == this)
			{
				// 操作を伴わない呼び出しの場合
				MyApplication.Conditions.hizuke2[3] = DateTime.Today;
			}
			else
			{
				// If the dialog is cancelled, the date, folder and list stay as they were.
				ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
				conditionWnd.AddPane(new ConditionPaneHizuke(2, 3));
				ConditionDialog dialog = new ConditionDialog(this.Text + "の条件設定", conditionWnd);
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				conditionWnd.SaveConditions();
			}
			// The date is read from index 3 of hizuke2 after the dialog saves, and the initial
			// call writes index 3 as well.
			this.makhzk = MyApplication.Conditions.hizuke2[3];
			// The label is AutoSize, so its Right depends on this text; it must be set before the
			// checkboxes are chained 8 px apart after it.
			this.conditionLabel.Text = string.Format("作成日:{0}", MyApplication.GetDateString(this.makhzk));
			this.yoteiCheckBox.Left = this.conditionLabel.Right + 8;
			this.sendCheckBox.Left = this.yoteiCheckBox.Right + 8;
			this.yetCheckBox.Left = this.sendCheckBox.Right + 8;
			// The designer hides the filter boxes until a date has been chosen.
			this.yoteiCheckBox.Visible = true;
			this.sendCheckBox.Visible = true;
			this.yetCheckBox.Visible = true;
			// 伝票一覧を更新
			this.folderName = Path.Combine(UserSetting.ApplicationFolder, denpyoName + "PDF", makhzk.ToString("yyMMdd"));
			// Runs after folderName is rebuilt, so the scan reads the new date's folder.
			CreateSyukeiRecList();
		}
		/// <summary>
		/// メール送付予定のみチェックボックス変更済
		/// </summary>
		private void yoteiCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Refilters only, without a rescan, so the yotei toggles are kept.
			CreateViewRecList();
		}
		/// <summary>
		/// メール送付済のみ/メール未送付のみチェックボックス変更済
		/// </summary>
		private void sendCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Makes the sent-only and unsent-only filters mutually exclusive. yetCheckBox is wired
			// through Click, so clearing it here does not re-enter this handler. Clearing
			// sendCheckBox raises CheckedChanged once, and that nested call rebuilds the list
			// before this outer call rebuilds it again.
			if (sender == sendCheckBox && sendCheckBox.Checked)
			{
				yetCheckBox.Checked = false;
			}
			if (sender == yetCheckBox && yetCheckBox.Checked)
			{
				sendCheckBox.Checked = false;
			}
			CreateViewRecList();
		}
		/// <summary>
		/// 編集メニューボタン押下
		/// </summary>
		private void editButton_Click(object sender, EventArgs e)
		{
			// Because && short-circuits, the two lines that index viewRecList below are read only
			// when the selection is in range.
			bool valid = scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < viewRecList.Count;
			remakePDFMenuItem.Enabled = valid;
			deletePDFMenuItem.Enabled = valid;
			viewPDFMenuItem.Enabled = valid;
			// This item and uncheckThisMenuItem are enabled the opposite way round, depending on
			// the current flag.
			checkThisMenuItem.Enabled = valid && !viewRecList[scrollWnd.SelectedRowIndex].yotei;
			checkAllMenuItem.Enabled = viewRecList.Count > 0;
			checkSendMenuItem.Enabled = viewRecList.Count > 0;
			uncheckThisMenuItem.Enabled = valid && viewRecList[scrollWnd.SelectedRowIndex].yotei;
			uncheckAllMenuItem.Enabled = viewRecList.Count > 0;
			// Opens above the button, because the panel is docked at the bottom of the form.
			editMenu.Show(bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight);
		}
		/// <summary>
		/// 再計算ボタン押下
		/// </summary>
		private void recalcButton_Click(object sender, EventArgs e)
		{
			// Same rescan as Recalc.
			CreateSyukeiRecList();
		}
		/// <summary>
		/// メールメニューボタン押下
		/// </summary>
		private void mailButton_Click(object sender, EventArgs e)
		{
			bool valid = scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < viewRecList.Count;
			sendThisMenuItem.Enabled = valid;
			// Enabled when any visible row is planned, which matches the only rows
			// sendCheckedMenuItem_Click sends.
			sendCheckedMenuItem.Enabled = viewRecList.Find(x => x.yotei) != null;
			mailMenu.Show(bottomPanel, mailButton.Location, ToolStripDropDownDirection.AboveRight);
		}
		/// <summary>
		/// 閉じるボタン押下
		/// </summary>
		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// 見出し行名称部の描画要求
		/// </summary>
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			// 見出し行名称部の全フィールドを描画
			foreach (var fieldInfo in this.scrollWndField.NameTitleFields)
			{
				// フィールドが非表示の場合、描画しない
				if (!fieldInfo.Visible)
				{
					continue;
				}
				// フィールドの描画
				scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Default);
				// Title text is centred both ways inside the field's text rectangle.
				scrollWnd.DrawText(e.Graphics, fieldInfo.Text, this.drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect,
					StringAlignment.Center, StringAlignment.Center, true);
			}
		}
		/// <summary>
		/// 見出し行データ部の描画要求
		/// </summary>
		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			foreach (var fieldInfo in this.scrollWndField.DataTitleFields)
			{
				// フィールドが非表示の場合、描画しない
				if (!fieldInfo.Visible)
				{
					continue;
				}
				// 水平オフセットを考慮した描画フィールドを取得
				Rectangle frameRect = fieldInfo.FrameRect;
				Rectangle textRect = fieldInfo.TextRect;
				// Only X takes the scroll offset; the header row does not scroll vertically.
				frameRect.X += e.Offset.X;
				textRect.X += e.Offset.X;
				// データ幅が狭い場合、最終フィールドの横幅を画面の終端まで広げる（ツールチップ部分の塗り潰し）
				if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
				{
					frameRect.Width = scrollWnd.Width - frameRect.Left;
				}
				// フィールドの描画
				scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Default);
				scrollWnd.DrawText(e.Graphics, fieldInfo.Text, this.drawFont, MyApplication.TitleTextBrush, textRect,
					StringAlignment.Center, StringAlignment.Center, true);
			}
		}
		/// <summary>
		/// 行データ名称部の描画要求
		/// </summary>
		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			//--- 垂直方向の配置を取得 ---
			int y = e.DrawRect.Y;
			//--- 各行の描画情報を設定 ---
			for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
			{
				//--- 背景色/文字色を取得 ---
				Brush back = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
				// The selected row uses the cursor colours in the name column as well, so it is
				// highlighted across the whole grid.
				Brush fore = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : MyApplication.NameTextBrush;
				for (int col = 0; col < this.scrollWndField.NameFields.Count; col++)
				{
					ScrollWndField.FIELDINFO fieldInfo = this.scrollWndField.NameFields[col];
					//--- フィールドが非表示の場合は処理済 ---
					if (!fieldInfo.Visible)
					{
						continue;
					}
					//--- 垂直オフセットを考慮した描画フィールドを取得 ---
					Rectangle frameRect = fieldInfo.FrameRect;
					Rectangle textRect = fieldInfo.TextRect;
					// Name cells only move vertically; this column does not scroll horizontally.
					frameRect.Y += y;
					textRect.Y += y;
					//--- フィールドの描画 ---
					scrollWnd.DrawFrame(e.Graphics, frameRect, back, null, DrawFrameStyle.Default);
				}
				//--- 垂直方向の座標を更新 ---
				y += e.DrawRect.Height;
			}
		}
		/// <summary>
		/// 行データ部の描画要求
		/// </summary>
		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			//--- 垂直方向の配置を取得 ---
			int y = e.DrawRect.Y;
			//--- 各行の描画情報を設定 ---
			for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
			{
				// Rows past the end of the list still get empty frames, which fills the area below
				// the data.
				SYUKEIREC viewRec = (row < viewRecList.Count) ? viewRecList[row] : null;
				//--- 背景色/文字色を取得 ---
				Brush back = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
				Brush fore = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
				//--- 行内の各フィールドを描画 ---
				for (int col = 0; col < scrollWndField.DataFields.Count; col++)
				{
					ScrollWndField.FIELDINFO fieldInfo = this.scrollWndField.DataFields[col];
					//--- フィールドが非表示の場合は処理済 ---
					if (!fieldInfo.Visible)
					{
						continue;
					}
					//--- 水平/垂直オフセットを考慮した描画フィールドを取得 ---
					Rectangle frameRect = fieldInfo.FrameRect;
					Rectangle textRect = fieldInfo.TextRect;
					frameRect.X += e.Offset.X;
					frameRect.Y += y;
					textRect.X += e.Offset.X;
					textRect.Y += y;
					//--- データ幅が狭い場合、最終フィールドの横幅を画面の終端まで広げる（ツールチップ部分の塗り潰し） ---
					if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
					{
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					}
					//--- フィールドの描画 ---
					scrollWnd.DrawFrame(e.Graphics, frameRect, back, null, DrawFrameStyle.Default);
					// col follows the AddDataField order, so 6, the zero-width filler, falls to
					// default and draws no text.
					if (viewRec != null && col < scrollWndField.DataFields.Count)
					{
						switch (col)
						{
							case 0 /* メール送付予定 */:
								if (!viewRec.yotei)
								{
									break;
								}
								scrollWnd.DrawText(e.Graphics, "✔", this.drawFont, fore, textRect,
									StringAlignment.Center, StringAlignment.Center, false);
								break;
							case 1 /* メール送信済 */:
								if (!viewRec.send)
								{
									break;
								}
								scrollWnd.DrawText(e.Graphics, "○", this.drawFont, fore, textRect,
									StringAlignment.Center, StringAlignment.Center, false);
								break;
							case 2 /* 取引先コード */:
								scrollWnd.DrawText(e.Graphics, viewRec.hanbaiRec.tskcod, this.drawFont, fore, textRect,
									StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 3 /* 取引先名称 */:
								// The short name is looked up from the master on every repaint.
								scrollWnd.DrawText(e.Graphics, torisakiMst.GetShortName(tskkbn, viewRec.hanbaiRec.tskcod), this.drawFont, fore, textRect,
									StringAlignment.Near, StringAlignment.Center, false);
								break;
							case 4 /* 伝票日付 */:
								scrollWnd.DrawText(e.Graphics, viewRec.hanbaiRec.hizuke.ToString("yy/MM/dd"), this.drawFont, fore, textRect,
									StringAlignment.Center, StringAlignment.Center, true);
								break;
							case 5 /* 伝票番号 */:
								// The slip number is right-aligned.
								scrollWnd.DrawText(e.Graphics, viewRec.hanbaiRec.denpno.ToString(), this.drawFont, fore, textRect,
									StringAlignment.Far, StringAlignment.Center, false);
								break;
							default:
								break;
						}
					}
				}
				//--- 垂直方向の座標を更新 ---
				y += e.DrawRect.Height;
			}
		}
		/// <summary>
		/// マウスクリック
		/// </summary>
		private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				int rowIndex = 0;
				int colIndex = 0;
				Rectangle cellRect = default(Rectangle);
				// Fills colIndex, rowIndex and cellRect through ref and returns the area type; 3
				// is the data area, as the double-click handler notes.
				int type = scrollWnd.GetPointDataInfo(e.Location, ref colIndex, ref rowIndex, ref cellRect);
				if (type == 2 || type == 3)
				{
					// The menu acts on SelectedRowIndex, not on the hit-tested rowIndex.
					bool valid = scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < viewRecList.Count;
					remakePDFMenuItem.Enabled = valid;
					deletePDFMenuItem.Enabled = valid;
					viewPDFMenuItem.Enabled = valid;
					checkThisMenuItem.Enabled = valid && !viewRecList[scrollWnd.SelectedRowIndex].yotei;
					checkAllMenuItem.Enabled = viewRecList.Count > 0;
					checkSendMenuItem.Enabled = viewRecList.Count > 0;
					uncheckThisMenuItem.Enabled = valid && viewRecList[scrollWnd.SelectedRowIndex].yotei;
					uncheckAllMenuItem.Enabled = viewRecList.Count > 0;
					editMenu.Show(scrollWnd, e.Location);
				}
			}
		}
		/// <summary>
		/// マウスダブルクリック
		/// </summary>
		private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				int rowIndex = 0;
				int colIndex = 0;
				Rectangle cellRect = default(Rectangle);
				int type = scrollWnd.GetPointDataInfo(e.Location, ref colIndex, ref rowIndex, ref cellRect);
				// Checks SelectedRowIndex rather than rowIndex, and it must be in range before the
				// list is indexed.
				if (type == 3 /* データ部 */ && scrollWnd.SelectedRowIndex >= 0 && scrollWnd.SelectedRowIndex < viewRecList.Count)
				{
					SYUKEIREC viewRec = viewRecList[scrollWnd.SelectedRowIndex];
					// A colIndex below 5 toggles the planned flag; any other value opens the PDF.
					if (colIndex < 5 /* メール送付予定チェック */)
					{
						// Turning the flag on must pass VerifyMail, which shows the error itself;
						// turning it off needs no check.
						if (!viewRec.yotei && !VerifyMail(viewRec))
						{
							return;
						}
						viewRec.yotei = !viewRec.yotei;
						scrollWnd.RedrawRow(scrollWnd.SelectedRowIndex);
					}
					else /* PDFファイル参照 */
					{
						// Process.Start with a file path opens the PDF in the program the shell
						// associates with it.
						System.Diagnostics.Process.Start(Path.Combine(folderName, viewRec.fileName));
					}
				}
			}
		}
		/// <summary>
		/// 編集メニューPDF作成
		/// </summary>
		private void createPDFMenuItem_Click(object sender, EventArgs e)
		{
			HasseiDenpyoPDFCreate hasseiDenpyoPDFCreate = new HasseiDenpyoPDFCreate();
			// Writes PDFs into the current folder and then rescans, which resets every yotei flag.
			hasseiDenpyoPDFCreate.PrintBatch(tskkbn, trdkbn, folderName);
			CreateSyukeiRecList();
		}
		/// <summary>
		/// 編集メニューPDF再作成
		/// </summary>
		private void remakePDFMenuItem_Click(object sender, EventArgs e)
		{
			if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
			{
				return;
			}
			SYUKEIREC viewRec = viewRecList[scrollWnd.SelectedRowIndex];
			HANBAIREC hanbaiRec = new HANBAIREC();
			// Fetches the record again by its input date, group number and input number with a
			// correction count of 0; if none is found, nothing happens.
			if (hanbaiDat.GetRecord(hanbaiRec, tskkbn, trdkbn, 0 /* 見積区分=本伝 */, viewRec.hanbaiRec.inphzk, viewRec.hanbaiRec.grpnum, viewRec.hanbaiRec.inpnum, 0 /*訂正回数*/))
			{
				HasseiDenpyoPDFCreate hasseiDenpyoPDFCreate = new HasseiDenpyoPDFCreate();
				hasseiDenpyoPDFCreate.Print(hanbaiRec, folderName, false);
				// Afterwards the row counts as unsent: yotei goes back to its load default and the
				// "※" prefix is dropped from the stored name.
				viewRec.yotei = IsMasterSend(viewRec);
				viewRec.send = false;
				// TrimStart removes every leading "※", not just one.
				viewRec.fileName = viewRec.fileName.TrimStart('※');
				scrollWnd.RedrawRow(scrollWnd.SelectedRowIndex);
			}
		}
		/// <summary>
		/// 編集メニューPDF削除
		/// </summary>
		private void deletePDFMenuItem_Click(object sender, EventArgs e)
		{
			if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
			{
				return;
			}
			SYUKEIREC viewRec = viewRecList[scrollWnd.SelectedRowIndex];
			//--- 削除を確認 ---
			if (ApplicationMessage.ConfirmExecution(string.Format("「{0}」の{1}を削除します。いいですか？", torisakiMst.GetName(tskkbn, viewRec.hanbaiRec.tskcod), this.denpyoName), MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			// The file is removed first, then the record is removed from both lists. The selection
			// is not reset, so it may now equal the list count, which every valid check treats as
			// no selection.
			File.Delete(Path.Combine(folderName, viewRec.fileName));
			// Removes the record by reference; it is the same instance that viewRecList holds.
			syukeiRecList.Remove(viewRec);
			viewRecList.RemoveAt(scrollWnd.SelectedRowIndex);
			scrollWnd.Invalidate();
		}
		/// <summary>
		/// 編集メニューPDF参照
		/// </summary>
		private void viewPDFMenuItem_Click(object sender, EventArgs e)
		{
			if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
			{
				return;
			}
			System.Diagnostics.Process.Start(Path.Combine(folderName, viewRecList[scrollWnd.SelectedRowIndex].fileName));
		}
		/// <summary>
		/// 編集メニュー当該PDF送付予定チェック済
		/// </summary>
		private void checkThisMenuItem_Click(object sender, EventArgs e)
		{
			if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
			{
				return;
			}
			// Shows its own error message and leaves the flag unchanged.
			if (!VerifyMail(viewRecList[scrollWnd.SelectedRowIndex]))
			{
				return;
			}
			viewRecList[scrollWnd.SelectedRowIndex].yotei = true;
			scrollWnd.RedrawRow(scrollWnd.SelectedRowIndex);
		}
		/// <summary>
		/// 編集メニュー全PDF送付予定チェック済
		/// </summary>
		private void checkAllMenuItem_Click(object sender, EventArgs e)
		{
			// Each visible row that fails VerifyMail shows its own error dialog; rows that pass
			// are set.
			foreach (var viewRec in viewRecList)
			{
				if (VerifyMail(viewRec))
				{
					viewRec.yotei = true;
				}
			}
			scrollWnd.Invalidate();
		}
		/// <summary>
		/// 編集メニュー送付設定済PDF送付予定チェック済
		/// </summary>
		private void checkSendMenuItem_Click(object sender, EventArgs e)
		{
			foreach (var viewRec in viewRecList)
			{
				// Uses the silent IsMasterSend check and skips sent rows; rows that are already
				// set are never cleared.
				if (IsMasterSend(viewRec) && !viewRec.send)
				{
					viewRec.yotei = true;
				}
			}
			scrollWnd.Invalidate();
		}
		/// <summary>
		/// 編集メニュー当該PDF送付チェック抹消
		/// </summary>
		private void uncheckThisMenuItem_Click(object sender, EventArgs e)
		{
			if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
			{
				return;
			}
			viewRecList[scrollWnd.SelectedRowIndex].yotei = false;
			scrollWnd.RedrawRow(scrollWnd.SelectedRowIndex);
		}
		/// <summary>
		/// 編集メニュー全PDF送付予定チェック抹消
		/// </summary>
		private void uncheckAllMenuItem_Click(object sender, EventArgs e)
		{
			// Only visible rows are cleared; rows hidden by a filter keep their flags.
			foreach (var viewRec in viewRecList)
			{
				viewRec.yotei = false;
			}
			scrollWnd.Invalidate();
		}
		/// <summary>
		/// メニュー当該PDF送付予定送信
		/// </summary>
		private void sendThisMenuItem_Click(object sender, EventArgs e)
		{
			if (scrollWnd.SelectedRowIndex < 0 || scrollWnd.SelectedRowIndex >= viewRecList.Count)
			{
				return;
			}
			// The sender address is checked before the recipient.
			if (!this.VerifySystem())
			{
				return;
			}
			SYUKEIREC viewRec = viewRecList[scrollWnd.SelectedRowIndex];
			if (!VerifyMail(viewRec))
			{
				return;
			}
			// The first argument is 2 when trdkbn is 0 and 1 otherwise; makhzk is passed for both
			// dates.
			SendMailDialog dialog = new SendMailDialog(trdkbn == 0 ? 2 : 1, makhzk, makhzk);
			dialog.OnSendCompleted += new SendMailDialog.SendMailEventHandler(sendMailDialog_OnSendCompleted);
			// Passes the same hanbaiRec instance that sendMailDialog_OnSendCompleted later matches
			// by reference.
			dialog.AddMail(viewRec.hanbaiRec, Path.Combine(folderName, viewRec.fileName));
			dialog.ShowDialog();
		}
		/// <summary>
		/// メニュー送付予定PDF送付予定送信
		/// </summary>
		private void sendCheckedMenuItem_Click(object sender, EventArgs e)
		{
			if (!this.VerifySystem())
			{
				return;
			}
			// メール送付ダイアログ作成
			SendMailDialog dialog = new SendMailDialog(trdkbn == 0 ? 2 : 1, makhzk, makhzk);
			dialog.OnSendCompleted += new SendMailDialog.SendMailEventHandler(sendMailDialog_OnSendCompleted);
			//--- 送付予定チェックのPDFを対象とする ---
			foreach (var viewRec in viewRecList)
			{
				// Only planned rows that are visible are sent; no recipient check is made here.
				if (!viewRec.yotei)
				{
					continue;
				}
				dialog.AddMail(viewRec.hanbaiRec, Path.Combine(folderName, viewRec.fileName));
			}
			dialog.ShowDialog();
		}
		/// <summary>
		/// メール送付ダイアログ処理後
		/// </summary>
		private void sendMailDialog_OnSendCompleted(object sender, SendMailDialog.SendMailEventArgs e)
		{
			// Finds the row by reference to the record passed to AddMail; a record not in the
			// visible list is ignored.
			SYUKEIREC viewRec = viewRecList.Find(x => x.hanbaiRec == e.hanbaiRec);
			if (viewRec == null)
			{
				return;
			}
			viewRec.send = e.success;
			viewRec.error = !e.success;
			if (viewRec.send) /* メール送信済 */
			{
				// The file is renamed with a "※" prefix so the next scan marks it as sent; the
				// check prevents a double prefix.
				if (!viewRec.fileName.StartsWith("※"))
				{
					File.Move(Path.Combine(folderName, viewRec.fileName), Path.Combine(folderName, "※" + viewRec.fileName));
					viewRec.fileName = "※" + viewRec.fileName;
				}
				viewRec.yotei = false;
			}
			else /* メール未送付 */
			{
				// A failed send removes any prefix, so a file that was sent before now reads as
				// unsent both on disk and in send.
				if (viewRec.fileName.StartsWith("※"))
				{
					File.Move(Path.Combine(folderName, viewRec.fileName), Path.Combine(folderName, viewRec.fileName.Substring(1)));
					viewRec.fileName = viewRec.fileName.Substring(1);
				}
			}
			scrollWnd.RedrawRow(viewRecList.IndexOf(viewRec));
		}
		/// <summary>
		/// 集計レコードリストを作成
		/// </summary>
		private void CreateSyukeiRecList()
		{
			//--- 集計レコードリストを作成 ---
			this.syukeiRecList.Clear();
			// A missing folder leaves the list empty and the grid cleared.
			if (Directory.Exists(this.folderName))
			{
				foreach (var filePath in Directory.GetFiles(this.folderName, "*.pdf", SearchOption.TopDirectoryOnly))
				{
					// Matched on the full path, unanchored: denpyoName, "[", any text, "-", then 6
					// date digits, 3 group digits and 4 input digits, then "]". For example
					// "0120045" after the date gives grpnum 12 and inpnum 45. A "※" prefix still
					// matches.
					Match match = Regex.Match(filePath, this.denpyoName + @"\[(.+)-(\d{6})(\d{3})(\d{4})\]");
					if (!match.Success)
					{
						continue;
					}
					DateTime hizuke;
					// The two-digit year gets a "20" prefix; a file whose digits are not a valid
					// date is skipped.
					if (!DateTime.TryParseExact("20" + match.Groups[2].Value, "yyyyMMdd", new CultureInfo("ja-JP"), System.Globalization.DateTimeStyles.None, out hizuke))
					{
						continue;
					}
					SYUKEIREC syukeiRec = new SYUKEIREC();
					syukeiRec.fileName = Path.GetFileName(filePath);
					byte grpnum = byte.Parse(match.Groups[3].Value);
					int inpnum = int.Parse(match.Groups[4].Value);
					//--- グループ番号・入力番号から伝票レコードを取得を取得 ---
					HANBAIREC hanbaiRec = new HANBAIREC();
					// A file with no matching sales record is skipped without a message.
					if (!hanbaiDat.GetRecord(hanbaiRec, tskkbn, trdkbn, 0 /* 見積区分=本伝 */, hizuke, grpnum, inpnum, 0 /*訂正回数*/))
					{
						continue;
					}
					syukeiRec.hanbaiRec = hanbaiRec;
					//--- 送付済を判定 ---
					syukeiRec.send = syukeiRec.fileName.StartsWith("※");
					//--- メール送付予定が未送付の場合のみ、送付予定をオンする ---
					syukeiRec.yotei = IsMasterSend(syukeiRec) && !syukeiRec.send;
					// The list is sorted by tskcod after the loop, so the order in the folder does
					// not matter.
					syukeiRecList.Add(syukeiRec);
				}
			}
			//--- 集計レコードリストを並び替え ---
			syukeiRecList.Sort((x, y) => { return string.Compare(x.hanbaiRec.tskcod, y.hanbaiRec.tskcod); });
			//--- 表示対象レコードに複写 ---
			CreateViewRecList();
		}
		/// <summary>
		/// 表示対象レコードリストを作成
		/// </summary>
		private void CreateViewRecList()
		{
			//--- 集計レコードリストを作成 ---
			viewRecList.Clear();
			// The three filters combine with AND; with none checked, every record is shown.
			foreach (var syukeiRec in syukeiRecList)
			{
				//--- 送付予定が対象でないレコードを除外 ---
				if (yoteiCheckBox.Checked && !syukeiRec.yotei)
				{
					continue;
				}
				//--- 送付済が抽出条件でないレコードを除外 ---
				if (sendCheckBox.Checked && !syukeiRec.send)
				{
					continue;
				}
				//--- 送付未が抽出条件でないレコードを除外 ---
				if (yetCheckBox.Checked && syukeiRec.send)
				{
					continue;
				}
				viewRecList.Add(syukeiRec);
			}
			// Every rebuild resets the selection and the scroll position, and the row count
			// becomes the number of visible records.
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, viewRecList.Count);
			scrollWnd.Invalidate();
		}
		/// <summary>
		/// PDFに対応するレコードが自動メール配信対象かどうか
		/// </summary>
		private bool IsMasterSend(SYUKEIREC viewRec)
		{
			//--- 取引先レコード取得 ---
			TORISAKIREC torisakiRec = new TORISAKIREC();
			torisakiMst.GetRecord(torisakiRec, tskkbn, viewRec.hanbaiRec.tskcod);
			//--- メールアドレスが設定されていなかったり、メールアドレスの形式に問題がある場合、送付不可 ---
			if (torisakiRec.email == string.Empty)
			{
				return false;
			}
			// Addresses are separated by ";" and empty pieces are ignored, so two addresses with a
			// trailing ";" check two entries. Any bad address makes the row ineligible.
			foreach (string email in torisakiRec.email.Split(';').Where(x => x != string.Empty))
			{
				if (!SendMail.CheckAddress(email))
				{
					return false;
				}
			}
			//--- オプション文字列から自動配信かどうかを判定 ---
			var option = new TorisakiOption(torisakiRec.optstr);
			// && binds tighter than ||: trdkbn 2 checks nouhinsyoSend and trdkbn 0 checks
			// mitsumoriSend. Any other trdkbn returns true once the addresses pass.
			if (trdkbn == 2 && option.nouhinsyoSend == 0
				|| trdkbn == 0 && option.mitsumoriSend == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// 個別メール送付の検証
		/// </summary>
		private bool VerifyMail(SYUKEIREC viewRec)
		{
			//--- 取引先レコード取得 ---
			TORISAKIREC torisakiRec = new TORISAKIREC();
			// Runs the same address checks as IsMasterSend but shows a message on failure and
			// skips the option check, so a manual check is allowed even when the option is off.
			torisakiMst.GetRecord(torisakiRec, tskkbn, viewRec.hanbaiRec.tskcod);
			//--- メールアドレスが設定されていなかったり、メールアドレスの形式に問題がある場合、送付不可 ---
			if (torisakiRec.email == string.Empty)
			{
				ApplicationMessage.ShowErrorMessage(torisakiMst.GetShortName(torisakiRec) + "のメールアドレスが設定されていません");
				return false;
			}
			foreach (string email in torisakiRec.email.Split(';').Where(x => x != string.Empty))
			{
				if (!SendMail.CheckAddress(email))
				{
					ApplicationMessage.ShowErrorMessage(torisakiMst.GetShortName(torisakiRec) + "のメールアドレスに間違いがあります");
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// 全体メール送付の検証
		/// </summary>
		private bool VerifySystem()
		{
			// The sender address is shared by every send, so it is checked once per send command.
			if (CompanySetting.MailAddress == string.Empty)
			{
				ApplicationMessage.ShowErrorMessage("送信者のメールアドレスが設定されていません");
				return false;
			}
			if (!SendMail.CheckAddress(CompanySetting.MailAddress))
			{
				ApplicationMessage.ShowErrorMessage("送信者のメールアドレスに間違いがあります");
				return false;
			}
			return true;
		}
	}
}
