/*
 * Shows a ledger of sales and purchase slip lines for one identification number, or for all
 * nonzero ones, within a date period, in a scrollable grid that can then be printed. When the form
 * is shown it opens the condition dialog, which sets the period and clears the grid. Entering or
 * picking an identification number runs CreateSyukeiRecList, which fills hanbaiRecList from the
 * Hanbai table. The scrollWnd draw events then read that same list row by row to paint each cell.
 * The print menu passes the period and either the current list or only the period to Prg046Report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	public class Prg046Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared by recalculation, the DrawData handler (row index maps straight to list index)
		/// and the print-this menu item, so it must stay in the order the query returned.
		/// </summary>
		List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();	// 集計型販売伝票
		Font drawFont;					// 描画用フォント
		DateTime bgnday;				// 開始日
		DateTime endday;				// 終了日
		/// <summary>
		/// Stops a second recalculation from starting while one is still running.
		/// </summary>
		bool syukeiNow = false;			// 集計中判定
		TorisakiMst torisakiMst = new TorisakiMst();
		/// <summary>
		/// A second HanbaiDat is used for the lookup inside the loop because hanbaiDat's reader is
		/// still open over the main query at that point.
		/// </summary>
		HanbaiDat hanbaiDat = new HanbaiDat();
		HanbaiDat hanbaiDat2 = new HanbaiDat();
		ScrollWndField scrollWndField;	// スクロール枠オブジェクト

		private IContainer components;
		private Button printButton;
        private Button conditionButton;
		private ScrollWnd scrollWnd;
		private Button closeButton;
		private Panel topPanel;
		private Panel bottomPanel;
		private Label conditionLabel;
		private Button recalcButton;
		private Button idnumButton;
		private Label idnumLabel;
		private ContextMenuStrip printMenu;
		private ToolStripMenuItem printThisMenuItem;
		private ToolStripMenuItem printbatchMenuItem;
		private NumericTextBox idnumTextBox;




	public Prg046Form(string[] args)
		{
			// この呼び出しは Windows フォーム デザイナで必要です。
			InitializeComponent();

			// フォントを固定ピッチ(MS ゴシック11)に変更する
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック",11));

			// スクロール枠を初期化する
			Graphics g = scrollWnd.CreateGraphics();
			// Takes the width of "MM" minus "M" so that fixed padding added by MeasureString
			// cancels out and one character's advance width is left, used as the grid's column
			// unit.
			int dw = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			// Integer row height of 1.4 times the text height plus one; for example a height of 15
			// gives 15*14/10 = 21, plus 1 = 22 pixels.
			int dh = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;	// 解説用に余計に作っておく
			scrollWndField = new ScrollWndField(dw, dh);
			// Field widths here are in character units of dw; the name column is one unit wide and
			// has no title.
			scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0, 0, 0, 0, "", true);
			scrollWndField.AddDataTitleField("H", 0, 0,  9, 1,	.2, 0, .2, 0, "日付", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 10, 1,	.3, 0, .3, 0, "伝票番号", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 25, 1,	.5, 0, .5, 0, "取引先名", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 33, 1,	.5, 0, .5, 0, "商品名", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 15, 1,	.5, 0, .5, 0, "仕入数量", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 15, 1,	.5, 0, .5, 0, "売上数量", true);
			// A zero-width last field is stretched at draw time to fill the remaining window
			// width, as the draw handlers do.
			scrollWndField.AddDataTitleField("H", 0, 0,  0, 1,	.5, 0, .5, 0, "", true);
			scrollWndField.AddNameField("H", 0, 0, 1, 1,	.3, 0, .3, 0, "", true);
			scrollWndField.AddDataField("H", 0, 0,  9, 1,	.3, 0, .3, 0, "日付", true);
			scrollWndField.AddDataField("H", 0, 0, 10, 1,	.3, 0, .3, 0, "伝票番号", true);
			scrollWndField.AddDataField("H", 0, 0, 25, 1,	.3, 0, .3, 0, "取引先名", true);
			scrollWndField.AddDataField("H", 0, 0, 33, 1,	.3, 0, .3, 0, "商品名", true);
			scrollWndField.AddDataField("H", 0, 0, 15, 1,	.3, 0, .3, 0, "仕入数量", true);
			scrollWndField.AddDataField("H", 0, 0, 15, 1,	.3, 0, .3, 0, "売上数量", true);
			scrollWndField.AddDataField("H", 0, 0,  0, 1,	.3, 0, .3, 0, "", true);
			scrollWndField.RecalcLayout();

			scrollWnd.HeaderHeight = dh;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = dw;
			scrollWnd.DataUnitHeight = dh;
			// Rounds the data width up to whole dw units; for example DataWidth 1000 and dw 9 give
			// 999/9+1 = 112.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
		}

		/// <summary>
		/// フォーム オーバーライド・ベースクラスが「Shown」イベント
		/// </summary>
		/// <param name="sender">送り主</param>
		/// <param name="e">イベント情報</param>
		private void Prg046Form_Shown(object sender, EventArgs e)
		{
			// Passes this as sender so that cancelling the dialog on first display closes the form
			// instead of leaving it open with no period set.
			conditionButton_Click(this, null);
		}

		private void conditionButton_Click(object sender, EventArgs e)
		{
			// 集計条件をデータベースから読み出す
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			// The period is read back from index 1 of bgnday2 and endday2 after saving, matching
			// the arguments given to this pane.
			conditionWnd.AddPane(new ConditionPaneKikan(2,1));
			ConditionDialog conditionDialog = new ConditionDialog("個体管理台帳の条件設定",conditionWnd);
			if(conditionDialog.ShowDialog() == DialogResult.OK) {
				conditionWnd.SaveConditions();	// 集計条件を保持する
				bgnday = MyApplication.Conditions.bgnday2[1];
				endday = MyApplication.Conditions.endday2[1];
				conditionLabel.Text = string.Format("期間:自{0}～至{1}",MyApplication.GetDateString(bgnday,null),MyApplication.GetDateString(endday,null));

				// 販売伝票記録のリストをクリアする
				ClearScreen();
			}
			else {
				// When opened from the condition button the sender is the button, so cancelling
				// only closes the dialog and keeps the current period and rows.
				if(sender == this) {
					Close();
				}
			}
		}

		private void Prg046Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPreview is on, so Enter in the number box is seen here first; moving focus fires
			// the box's Leave event, which starts recalculation.
			if(e.KeyChar == '\r' && idnumTextBox.Focused) {
				this.SelectNextControl(this.ActiveControl,true,true,true,true);
				e.Handled = true;
			}
		}

		private void idnumTextBox_Leave(object sender, EventArgs e)
		{
			// Tag holds the value last used for recalculation, so leaving the box without changing
			// the number does not query again; a null Tag, set by ClearScreen, makes the next
			// leave always recalculate, even for 0.
			if(idnumTextBox.Tag != null && (decimal)idnumTextBox.Tag == idnumTextBox.Value) {
				return;
			}
			idnumTextBox.Tag = idnumTextBox.Value;

			recalcButton_Click(this,EventArgs.Empty);
		}

		private void idnumButton_Click(object sender, EventArgs e)
		{
			IdNumberSelectDialog idNumberSelectDialog = new IdNumberSelectDialog();
			if(idNumberSelectDialog.ShowDialog() == DialogResult.OK) {
				// Tag is set before Value so the Leave that may follow sees an unchanged number
				// and does not run the query a second time.
				idnumTextBox.Tag = (decimal)idNumberSelectDialog.SelectedIdNumber;
				idnumTextBox.Value = (decimal)idNumberSelectDialog.SelectedIdNumber;
				recalcButton_Click(this,EventArgs.Empty);
			}
		}

		private void recalcButton_Click(object sender, EventArgs e)
		{
			// The false result of a cancelled run is not checked, so rows read before cancelling
			// stay in the list and are shown.
			if(syukeiNow) return;
			syukeiNow = true;

			// Passes the same number as both bounds; 0 removes the number filter, giving every
			// nonzero number in the period.
			CreateSyukeiRecList((long)idnumTextBox.Value,(long)idnumTextBox.Value,hanbaiRecList,true);

			syukeiNow = false;

			// Resets selection and scroll to the top and sets the row count to the list length so
			// scrollWnd asks DrawData only for rows that exist.
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, hanbaiRecList.Count);
			scrollWnd.Invalidate();
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			// The single-ledger item is offered only when a specific number is entered; with 0 the
			// list may mix many numbers.
			printThisMenuItem.Visible = ((long)idnumTextBox.Value != 0L);
			printMenu.Show(bottomPanel,printButton.Location,ToolStripDropDownDirection.AboveRight);
		}

		private void printThisMenuItem_Click(object sender, EventArgs e)
		{
			Prg046Report prg046Report = new Prg046Report(this);
			// Prints the rows currently held, so it reflects the last recalculation, not a fresh
			// query.
			prg046Report.Print(bgnday,endday,hanbaiRecList);
		}


		private void printbatchMenuItem_Click(object sender, EventArgs e)
		{
			Prg046Report prg046Report = new Prg046Report(this);
			// Passes only the period; what gets printed is decided inside Prg046Report.
			prg046Report.PrintBatch(bgnday,endday);
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}
		#region	表計算型スクロールウインドウのイベント処理
		/// <summary>
		/// スクロールウィンドウ用オブジェクトの「DrawHeaderName(見出し名の描画)」イベント
		/// </summary>
		/// <param name="sender">送り主</param>
		/// <param name="e">イベント情報</param>
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			// 見出し枠を描く
			foreach(ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields) {
				if(fieldInfo.Visible) {
					scrollWnd.DrawFrame(e.Graphics,fieldInfo.FrameRect,MyApplication.TitleBackBrush,null,default(DrawFrameStyle));
					scrollWnd.DrawText(e.Graphics,fieldInfo.Text,drawFont,MyApplication.TitleTextBrush,fieldInfo.TextRect,
						StringAlignment.Center,StringAlignment.Center,true);
				}
			}
		}

		/// <summary>
		/// スクロールウィンドウ用オブジェクトの「DrawHeader(見出し行の描画)」イベント
		/// </summary>
		/// <param name="sender">送り主</param>
		/// <param name="e">イベント情報</param>
		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			// 見出し枠を描く
			foreach(ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields) {
				if(fieldInfo.Visible) {
					Rectangle frameRect = fieldInfo.FrameRect;
					Rectangle textRect = fieldInfo.TextRect;
					frameRect.X += e.Offset.X;
					textRect.X += e.Offset.X;
					// Header frames are shifted by the horizontal scroll offset, and the
					// zero-width filler column is widened to the window's right edge only while
					// its left edge is still inside the window.
					if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					}
					scrollWnd.DrawFrame(e.Graphics,frameRect,MyApplication.TitleBackBrush,null,default(DrawFrameStyle));
					scrollWnd.DrawText(e.Graphics,fieldInfo.Text,drawFont,MyApplication.TitleTextBrush,textRect,
						StringAlignment.Center,StringAlignment.Center,true);
				}
			}
		}

		/// <summary>
		/// スクロールウィンドウ用オブジェクトの「DrawDataName(データ名の描画)」イベント
		/// </summary>
		/// <param name="sender">送り主</param>
		/// <param name="e">イベント情報</param>
		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			int y = e.DrawRect.Y;
			// Draws only the name column frames for each visible row, using the cursor colour for
			// the selected row; no text is drawn here.
			for(int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++,y+=e.DrawRect.Height) {
				Brush fillBrush = ((rowIndex == scrollWnd.SelectedRowIndex) ?	// 選択行
					MyApplication.CursorBackBrush : MyApplication.NameBackBrush);
				
				// 枠だけを描く
				for(int columnIndex = 0; columnIndex < scrollWndField.NameFields.Count; columnIndex++) {
					ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[columnIndex];
					if(fieldInfo.Visible) {
						Rectangle frameRect = fieldInfo.FrameRect;
						Rectangle textRect = fieldInfo.TextRect;
						frameRect.Y += y;
						textRect.Y += y;
						scrollWnd.DrawFrame(e.Graphics,frameRect,fillBrush,null,default(DrawFrameStyle));
					}
				}
			}
		}

		/// <summary>
		/// スクロールウィンドウ用オブジェクトの「DrawData(データ行の描画)」イベント
		/// </summary>
		/// <param name="sender">送り主</param>
		/// <param name="e">イベント情報</param>
		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int y = e.DrawRect.Y;
			for(int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++,y+=e.DrawRect.Height) {
				// Rows past the end of the list get empty frames so the visible area is filled
				// without reading past hanbaiRecList.
				HANBAIREC hanbaiRec = ((rowIndex < hanbaiRecList.Count) ? hanbaiRecList[rowIndex] : null);
				Brush fillBrush = ((rowIndex == scrollWnd.SelectedRowIndex) ?	// 選択行
					MyApplication.CursorBackBrush : MyApplication.DataBackBrush);
				Brush textBrush = ((rowIndex == scrollWnd.SelectedRowIndex) ?	// 選択行
					MyApplication.CursorTextBrush : MyApplication.DataTextBrush);
				// A nonzero meikbn replaces the text colour even on the selected row: 1 draws
				// blue, any other nonzero value green.
				if(hanbaiRec != null && hanbaiRec.meikbn != 0) textBrush = ((hanbaiRec.meikbn == 1) ? Brushes.Blue : Brushes.Green);

				// 枠だけを描く
				for(int columnIndex = 0; columnIndex < scrollWndField.DataFields.Count; columnIndex++) {
					ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[columnIndex];
					if(fieldInfo.Visible) {
						Rectangle frameRect = fieldInfo.FrameRect;
						Rectangle textRect = fieldInfo.TextRect;
						frameRect.X += e.Offset.X;
						frameRect.Y += y;
						textRect.X += e.Offset.X;
						textRect.Y += y;
						if(frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
							frameRect.Width = scrollWnd.Width - frameRect.Left;
						}
						scrollWnd.DrawFrame(e.Graphics,frameRect,fillBrush,null,default(DrawFrameStyle));

						if(hanbaiRec == null) continue;

						// 文字列を描く
						switch(columnIndex) {
							case 0:		// 計上日
								// The date is printed only when it differs from the row above, so
								// consecutive rows with the same date show it once; row 0 always
								// shows it, and comparing against the list keeps this right when
								// painting starts mid-list.
								if(rowIndex == 0 || hanbaiRec.nouhzk != hanbaiRecList[rowIndex - 1].nouhzk) {
									string dataString = MyApplication.GetDateString(hanbaiRec.nouhzk,"yy/MM/dd");
									scrollWnd.DrawText(e.Graphics,dataString,drawFont,textBrush,textRect,
										StringAlignment.Near,StringAlignment.Center,true);
								}
								break;

							case 1:		// 伝票番号
								// The "#" custom format prints nothing for a slip number of 0.
								scrollWnd.DrawText(e.Graphics,hanbaiRec.denpno.ToString("#"),drawFont,textBrush,textRect,
									StringAlignment.Far,StringAlignment.Center,false);
								break;

							case 2:	// 取引先名
								// Rows with trdkbn 2 show the short partner name looked up by
								// tskkbn and tskcod; other rows show one of two fixed labels
								// chosen by whether linnum is 0.
								if(hanbaiRec.trdkbn == 2) {	// 仕入伝票のとき
									scrollWnd.DrawText(e.Graphics,torisakiMst.GetShortName(hanbaiRec.tskkbn,hanbaiRec.tskcod),drawFont,textBrush,textRect,StringAlignment.Near,StringAlignment.Center,false);
								}
								else if(hanbaiRec.linnum == 0) {	// 加工伝票の完成品のとき
									scrollWnd.DrawText(e.Graphics,"( 加 工 商 品 )",drawFont,textBrush,textRect,StringAlignment.Near,StringAlignment.Center,false);
								}
								else {	// 加工伝票の原料のとき
									scrollWnd.DrawText(e.Graphics,"( 加 工 原 料 )",drawFont,textBrush,textRect,StringAlignment.Near,StringAlignment.Center,false);
								}
								break;

							case 3:		// 名称
								scrollWnd.DrawText(e.Graphics,hanbaiRec.shnnam,drawFont,textBrush,textRect,
									StringAlignment.Near,StringAlignment.Center,false);
								break;

							case 4:		// 仕入数量
								// This condition and the one in case 5 are exact negations of each
								// other, so each row's quantity lands in exactly one of the two
								// quantity columns; for example tskkbn 0, trdkbn 5, linnum 3 goes
								// to case 5.
								if(hanbaiRec.tskkbn == 0 && (hanbaiRec.trdkbn == 2 || hanbaiRec.linnum == 0)) {
									scrollWnd.DrawText(e.Graphics,MyApplication.SuryoString(hanbaiRec.suryo),drawFont,textBrush,textRect,
										StringAlignment.Far,StringAlignment.Center,false);
								}
								break;

							case 5:		// 売上数量
								if(hanbaiRec.tskkbn != 0 || (hanbaiRec.trdkbn != 2 && hanbaiRec.linnum != 0)) {
									scrollWnd.DrawText(e.Graphics,MyApplication.SuryoString(hanbaiRec.suryo),drawFont,textBrush,textRect,
										StringAlignment.Far,StringAlignment.Center,false);
								}
								break;
						}
					}
				}
			}
		}
		#endregion	// 表計算型スクロールウインドウのイベント処理

		/// <summary>
		/// 画面に表示していたものをすべてクリアする
		/// </summary>
		private void ClearScreen()
		{
			// Nulling Tag makes the next Leave of the number box recalculate even if the value
			// stays 0.
			hanbaiRecList.Clear();
			idnumTextBox.Tag = null;
			idnumTextBox.Value = 0;
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
			scrollWnd.Invalidate();
		}

		/// <summary>
		/// リストを作る
		/// </summary>
		/// <param name="bgnidn">開始対象品識別番号</param>
		/// <param name="endidn">終了対象品識別番号</param>
		/// <param name="hanbaiRecList">集計型販売伝票が入る</param>
		/// <returns>取り消したときｆａｌｓｅ、指定されたとき「true」が戻る</returns>
		public bool CreateSyukeiRecList(long bgnidn, long endidn, List<HANBAIREC> hanbaiRecList, bool showProgress)
		{
			// The parameter hides the field of the same name, so callers may fill their own list;
			// it is emptied first.
			hanbaiRecList.Clear();
			string sql = string.Format("select * from Hanbai where (idnum <> 0 and nouhzk >= '{0}' and nouhzk <= '{1}') and (trdkbn = 2 or trdkbn = 5) and (noukbn = 0 or noukbn = 2 or noukbn = 3) and meikbn <= 2",bgnday.ToShortDateString(),endday.ToShortDateString());
			// Equal nonzero bounds give an exact match; otherwise each nonzero bound adds its own
			// limit, so (100, 0) means idnum >= 100 and (0, 0) adds no limit.
			if(bgnidn != 0 && bgnidn == endidn) {
				sql += string.Format(" and idnum = {0}",bgnidn);
			}
			else {
				if(bgnidn != 0) {
					sql += string.Format(" and idnum >= {0}",bgnidn);
				}
				if(endidn != 0) {
					sql += string.Format(" and idnum <= {0}",endidn);
				}
			}
			// Sorting by number, then date, partner kind, slip number and line keeps rows of one
			// slip together, which the previous-row check in the loop relies on, and matches the
			// date grouping in DrawData.
			sql += " order by idnum, nouhzk, tskkbn, denpno, linnum";

			ProgressDialog progressDialog = null;
			if(showProgress) {
				// The progress maximum is the row count of the main query only; records added by
				// the inner lookup are not counted.
				progressDialog = new ProgressDialog(Text,0,MdoTable.GetSelRecordCount(sql));
				progressDialog.UpperMessage = "表示するデータを集計中です...";
				progressDialog.CancelButtonEnabled = true;
				progressDialog.Start();
			}
			// hanbaiRec is refilled by every read, so a clone is stored; hanbaiRecPrev holds the
			// last stored row for the slip comparison.
			HANBAIREC hanbaiRec = new HANBAIREC();
			HANBAIREC hanbaiRecPrev = new HANBAIREC();
			hanbaiDat.OpenSqlDataReader(sql);
			while(hanbaiDat.ReadSqlDataReader(hanbaiRec)) {
				// 加工伝票の原料部分のとき、原料部分より前で製品部分がまだ読み込まれていないとき
				if(hanbaiRec.meikbn == 2 && (!SameDenpyo(hanbaiRec,hanbaiRecPrev)
					|| hanbaiRec.uwknum != hanbaiRecPrev.uwknum)) {
					// For a row with meikbn 2 that starts a new slip or a new uwknum group,
					// fetches the row with meikbn 1 of the same slip and uwknum so it is listed
					// directly before it.
					sql = string.Format("select * from Hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {2} and inphzk = '{3}' and grpnum = {4} and inpnum = {5} and meikbn = 1 and uwknum = {6}",
						hanbaiRec.tskkbn,hanbaiRec.trdkbn,hanbaiRec.trdtyp,hanbaiRec.inphzk.ToShortDateString(),
						hanbaiRec.grpnum,hanbaiRec.inpnum,hanbaiRec.uwknum);
					hanbaiDat2.OpenSqlDataReader(sql);
					if(hanbaiDat2.SqlDataReaderHasRows) {
						HANBAIREC hanbaiRec2 = new HANBAIREC();
						hanbaiDat2.ReadSqlDataReader(hanbaiRec2);
						// Only the first matching row is read, and it takes the current row's
						// idnum so it sorts and prints with that number's rows.
						hanbaiRec2.idnum = hanbaiRec.idnum;
						hanbaiRecList.Add(hanbaiRec2);
					}
					hanbaiDat2.CloseSqlDataReader();
				}
				// Adds the current row after any fetched row and records it as the previous row
				// for the next comparison.
				hanbaiRecList.Add(hanbaiRecPrev = (HANBAIREC)hanbaiRec.Clone());
				if(showProgress) {
					++progressDialog.Value;
					// On cancel both the reader and the dialog are closed before returning false,
					// leaving the rows added so far in the list.
					if(progressDialog.CancelButtonClicked) {
						hanbaiDat.CloseSqlDataReader();
						progressDialog.Close();
						return false;
					}
				}
			}
				
			hanbaiDat.CloseSqlDataReader();
			if(showProgress) {
				progressDialog.Close();
			}
			return true;
		}
		/// <summary>
		/// Treats two rows as one slip when trdkbn, trdtyp, inphzk, grpnum and inpnum all match;
		/// tskkbn and uwknum are not compared here.
		/// </summary>
		private bool SameDenpyo(HANBAIREC hanbaiRec1, HANBAIREC hanbaiRec2)
		{
			// 取引区分が異なるとき
			if(hanbaiRec1.trdkbn != hanbaiRec2.trdkbn || hanbaiRec1.trdtyp != hanbaiRec2.trdtyp) {
				return false;
			}

			// 取引日が異なるとき
			if(hanbaiRec1.inphzk != hanbaiRec2.inphzk) {
				return false;
			}

			// グループ番号が異なるとき
			if(hanbaiRec1.grpnum != hanbaiRec2.grpnum) {
				return false;
			}

			// 入力番号が異なるとき
			if(hanbaiRec1.inpnum != hanbaiRec2.inpnum) {
				return false;
			}

			return true;
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.printButton = new System.Windows.Forms.Button();
			this.conditionButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.topPanel = new System.Windows.Forms.Panel();
			this.idnumTextBox = new FenviVan.NumericTextBox();
			this.idnumButton = new System.Windows.Forms.Button();
			this.idnumLabel = new System.Windows.Forms.Label();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.recalcButton = new System.Windows.Forms.Button();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.printThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printbatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.printMenu.SuspendLayout();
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
			this.conditionButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
			this.topPanel.Controls.Add(this.idnumTextBox);
			this.topPanel.Controls.Add(this.idnumButton);
			this.topPanel.Controls.Add(this.idnumLabel);
			this.topPanel.Controls.Add(this.conditionLabel);
			this.topPanel.Controls.Add(this.conditionButton);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1016, 30);
			this.topPanel.TabIndex = 0;
			// 
			// idnumTextBox
			// 
			this.idnumTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.idnumTextBox.Format = "##########";
			this.idnumTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.idnumTextBox.Location = new System.Drawing.Point(899, 4);
			this.idnumTextBox.MaxLength = 10;
			this.idnumTextBox.Name = "idnumTextBox";
			this.idnumTextBox.Sign = false;
			this.idnumTextBox.Size = new System.Drawing.Size(87, 22);
			this.idnumTextBox.TabIndex = 3;
			this.idnumTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.idnumTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.idnumTextBox.DoubleClick += new System.EventHandler(this.idnumButton_Click);
			this.idnumTextBox.Leave += new System.EventHandler(this.idnumTextBox_Leave);
			// 
			// idnumButton
			// 
			this.idnumButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.idnumButton.Location = new System.Drawing.Point(988, 4);
			this.idnumButton.Name = "idnumButton";
			this.idnumButton.Size = new System.Drawing.Size(22, 22);
			this.idnumButton.TabIndex = 4;
			this.idnumButton.TabStop = false;
			this.idnumButton.Text = "...";
			this.idnumButton.UseVisualStyleBackColor = true;
			this.idnumButton.Click += new System.EventHandler(this.idnumButton_Click);
			// 
			// idnumLabel
			// 
			this.idnumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.idnumLabel.AutoSize = true;
			this.idnumLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.idnumLabel.Location = new System.Drawing.Point(800, 7);
			this.idnumLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.idnumLabel.Name = "idnumLabel";
			this.idnumLabel.Size = new System.Drawing.Size(97, 15);
			this.idnumLabel.TabIndex = 2;
			this.idnumLabel.Text = "個体識別番号";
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
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
			this.scrollWnd.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
			this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			// 
			// printMenu
			// 
			this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printThisMenuItem,
            this.printbatchMenuItem});
			this.printMenu.Name = "printMenu";
			this.printMenu.Size = new System.Drawing.Size(245, 48);
			// 
			// printThisMenuItem
			// 
			this.printThisMenuItem.Name = "printThisMenuItem";
			this.printThisMenuItem.Size = new System.Drawing.Size(244, 22);
			this.printThisMenuItem.Text = "この個体管理台帳を印刷";
			this.printThisMenuItem.Click += new System.EventHandler(this.printThisMenuItem_Click);
			// 
			// printbatchMenuItem
			// 
			this.printbatchMenuItem.Name = "printbatchMenuItem";
			this.printbatchMenuItem.Size = new System.Drawing.Size(244, 22);
			this.printbatchMenuItem.Text = "条件指定で個体管理台帳を印刷";
			this.printbatchMenuItem.Click += new System.EventHandler(this.printbatchMenuItem_Click);
			// 
			// Prg046Form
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
			this.Name = "Prg046Form";
			this.Text = "個体管理台帳";
			this.Shown += new System.EventHandler(this.Prg046Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg046Form_KeyPress);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.printMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
