/*
 * Shows one trading partner's ledger for a chosen period in a scrolling grid, and prints it. The
 * constructor reads command-line switches and builds the grid layout. Shown then either takes the
 * period straight from the application-wide conditions (dialog mode) or opens the condition
 * dialog. Every change of partner code, whether typed, picked from the list or stepped with the
 * arrow buttons, ends in recalcButton_Click, which has hanbaiMeisai.Syukei aggregate the details
 * and resizes the grid. The draw handlers then read hanbaiMeisai.SubdocRecList[0] row by row, and
 * the busy flag keeps recalculation and stepping from re-entering.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using FenviVan;
using MapleReport;

namespace Fine {
	public partial class Prg026Form : Form {
		/// <summary>
		/// Display switches from the command line. The first three choose which total rows Syukei
		/// produces, and all four are passed to Prg026Report when printing.
		/// </summary>
		bool denpyoTotalDisp;
		bool monthTotalDisp;
		bool kikanTotalDisp;
		bool uchizeiDisp;

		/// <summary>
		/// Opens in normal mode with no preset partner, so Shown starts with the condition dialog.
		/// </summary>
		public Prg026Form(string[] args)
			: this(args, false, "") {
		}

		/// <summary>
		/// Partner kind, 0 or 1. It indexes the conditions arrays, the CompanySetting arrays and
		/// the kind-name lookups.
		/// </summary>
		byte tskkbn;
		/// <summary>
		/// When true, Shown skips the condition dialog and the constructor sizes the window to the
		/// grid.
		/// </summary>
		bool dialog;
		/// <summary>
		/// Preset partner code. Shown reads it only in dialog mode.
		/// </summary>
		string tskcod = "";
		HanbaiMeisai hanbaiMeisai = new HanbaiMeisai();
		TorisakiMst torisakiMst = new TorisakiMst();
		SitenMst sitenMst = new SitenMst();
		SyohinMst syohinMst = new SyohinMst();
		HanbaiDat hanbaiDat = new HanbaiDat();
		/// <summary>
		/// Snapshot cloned from MyApplication.Conditions after the dialog's OK, or on Shown in
		/// dialog mode. The prev and next buttons read its simkbn2 filter.
		/// </summary>
		Conditions conditions;
		/// <summary>
		/// Period taken from slot 8 of the conditions arrays, the same slot given to
		/// ConditionPaneKikan.
		/// </summary>
		DateTime bgnday, endday;
		Font drawFont;
		/// <summary>
		/// Field rectangles relative to one row. The draw handlers shift them by the scroll offset
		/// and the row position.
		/// </summary>
		ScrollWndField scrollWndField;
		/// <summary>
		/// Re-entry guard for recalculation and for prev/next stepping.
		/// </summary>
		bool busy = false;

		public Prg026Form(string[] args, bool dialog, string tskcod) {
			InitializeComponent();

			// 得意先／仕入先区分を得る
			if(args.Length == 0 || !byte.TryParse(args[0], out tskkbn) || tskkbn < 0 || tskkbn > 1)
				tskkbn = 0;
			// tskkbn now holds 0 or 1: a missing, non-numeric or larger first argument falls back
			// to 0, so "2" gives 0. The flags start off and are turned on only by a matching
			// switch.
			denpyoTotalDisp = false;
			monthTotalDisp = false;
			kikanTotalDisp = false;
			uchizeiDisp = false;
			// Every argument is checked, args[0] included, case-insensitively and in any order, so
			// "/dt" also turns on voucher totals.
			foreach(string arg in args) {
				if(String.Compare(arg, "/DT", true) == 0) {
					denpyoTotalDisp = true;
				}
				if(String.Compare(arg, "/MT", true) == 0) {
					monthTotalDisp = true;
				}
				if(String.Compare(arg, "/KT", true) == 0) {
					kikanTotalDisp = true;
				}
				if(String.Compare(arg, "/UZ", true) == 0) {
					uchizeiDisp = true;
				}
			}
			this.dialog = dialog;
			this.tskcod = tskcod;

			// タイトル文字列の表示
			this.Text = MyApplication.GetTorisakiKindName(tskkbn) + "元帳";
			// The title built above is reused for the menu texts and passed to Syukei.
			torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);

			// 取引先コード入力欄の入力モードを設定
			tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];

			// データ欄の書式パラメータを設定
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11.0f, GraphicsUnit.Point));
			Graphics g = scrollWnd.CreateGraphics();
			// The width of "MM" minus the width of "M" cancels MeasureString's padding and leaves
			// one character's advance. If "MM" measures 20 and "M" measures 12, one unit is 8
			// pixels.
			int dataUnitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			// Row height is 1.4 times the text height plus one, using integer maths. A height of
			// 15 gives 15*14/10+1 = 22.
			int dataUnitHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
			scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
			// Widths are in character units. The last title and data fields have width 0, and the
			// draw handlers stretch them to the window's right edge.
			scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0, 0, 0, 0, "", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "日付", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "商品コード", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 0.5, 0, 0.5, 0, "商品名", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "数量", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "単価", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, MyApplication.GetHasseiKindName(tskkbn) + "額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, MyApplication.GetKessaiKindName(tskkbn) + "額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0,
				(tskkbn == 0 ? "買掛金残高" : "売掛金残高"), true);
			scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);
			// The data fields are added in the same order as the switch cases in
			// scrollWnd_DrawData (0 date … 8 balance). Reordering them moves values into the wrong
			// columns. The tenth field is filler and gets no text.
			scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "日付", true);
			scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
			scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "商品コード", true);
			scrollWndField.AddDataField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "数量", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "単価", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "金額", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "決済額", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "残高", true);
			scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
			// Computes the rectangles and NameWidth/DataWidth, which the next lines read, so it
			// must come first.
			scrollWndField.RecalcLayout();

			// スクロールウィンドの書式パラメータを設定
			scrollWnd.HeaderHeight = dataUnitHeight;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = dataUnitWidth;
			scrollWnd.DataUnitHeight = dataUnitHeight;
			// Width in units is rounded up. With DataWidth 1000 and a unit of 8, (999)/8+1 = 125.
			// The row count stays 0 until a recalculation.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);

			// ダイアログモードならウィンドの高さを調整する
			if(dialog) {
				// Room the grid asks for, plus a vertical scroll bar and both panels, becomes the
				// client size.
				Size sz = scrollWnd.GetNeedSize(0, 16);
				sz.Width += SystemInformation.VerticalScrollBarWidth;
				sz.Height += topPanel.Height + bottomPanel.Height;
				ClientSize = sz;
			}

			// メニューの設定
			printThisMenuItem.Text = "この" + this.Text + "を印刷 ";
			// Both menu texts are built from the kind-specific title and replace the designer
			// texts.
			printbatchMenuItem.Text = " 条件指定で" + this.Text + "を印刷";
		}

		/// <summary>
		/// Lets a caller switch partner; the name is looked up and the ledger recalculated at once.
		/// </summary>
		public void SetTorisakiCode(string tskcod) {
			this.tskcod = tskcod;
			tskcodTextBox.Text = tskcod;
			tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, tskcod);
			recalcButton_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Normal mode calls the condition handler with this form as sender, so cancelling the
		/// first dialog closes the form.
		/// </summary>
		private void Prg026Form_Shown(object sender, EventArgs e) {
			if(dialog) {
				conditions = MyApplication.Conditions.Clone();
				bgnday = conditions.bgnday[tskkbn, 8];
				endday = conditions.endday[tskkbn, 8];
				conditionLabel.Text = string.Format("期間:自{0}～至{1} 締日区分:{2:00}",
					MyApplication.GetDateString(bgnday), MyApplication.GetDateString(endday), conditions.simkbn2[tskkbn]);
				tskcodTextBox.Text = tskcod;
				tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, tskcod);
				recalcButton_Click(this, EventArgs.Empty);
			}
			else
				conditionButton_Click(this, null);
		}

		/// <summary>
		/// Edits the period (slot 8) and the closing-day division. On OK the choices are saved to
		/// the shared conditions, then cloned locally and shown in the label. Cancel closes the
		/// form only when it came from Shown, not from the button.
		/// </summary>
		private void conditionButton_Click(object sender, EventArgs e) {

			// 明細書の条件設定ダイアログを得る
			ConditionWnd cndWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			cndWnd.AddPane(new ConditionPaneKikan(tskkbn, 8));
			cndWnd.AddPane(new ConditionPaneSimeKubun(tskkbn, 2));
			ConditionDialog cndDlg = new ConditionDialog(this.Text + "の条件設定", cndWnd);

			// ダイアログのＯＫボタンがクリックされたならば
			if(cndDlg.ShowDialog() == DialogResult.OK) {
				cndWnd.SaveConditions();
				conditions = MyApplication.Conditions.Clone();
				bgnday = conditions.bgnday[tskkbn, 8];
				endday = conditions.endday[tskkbn, 8];
				conditionLabel.Text = string.Format("期間:自{0}～至{1} 締日区分:{2:00}",
					MyApplication.GetDateString(bgnday), MyApplication.GetDateString(endday),
					conditions.simkbn2[tskkbn]);
				// With no partner code there is nothing to aggregate, so the grid is emptied
				// instead.
				if(tskcodTextBox.Text.Trim() == string.Empty)
					ClearScreen();
				else
					recalcButton_Click(this, EventArgs.Empty);
			}
			else {
				if(sender == this)
					Close();
			}
		}

		/// <summary>
		/// Only Enter in the code box is acted on. Moving focus forward raises Leave, which does
		/// the lookup and the recalculation, and Handled drops the key.
		/// </summary>
		private void Prg026Form_KeyPress(object sender, KeyPressEventArgs e) {
			if(e.KeyChar == '\r' && tskcodTextBox.Focused) {
				SelectNextControl(ActiveControl, true, true, true, true);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Tag keeps the code last loaded, so leaving the box unchanged (Tag "A001", Text "A001")
		/// skips a repeat aggregation. The compare is untrimmed, while the lookup trims.
		/// </summary>
		private void tskcodTextBox_Leave(object sender, EventArgs e) {
			if(tskcodTextBox.Tag != null && (string)tskcodTextBox.Tag == tskcodTextBox.Text)
				return;
			tskcodTextBox.Tag = tskcodTextBox.Text;
			tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, tskcodTextBox.Text.Trim());
			recalcButton_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Tag is set along with Text so the later Leave sees no change and does not recalculate
		/// twice.
		/// </summary>
		private void torisakiButton_Click(object sender, EventArgs e) {
			TorisakiForm dlg = new TorisakiForm(tskkbn, true);
			if(dlg.ShowDialog() == DialogResult.OK) {
				tskcodTextBox.Tag = dlg.SelectedRecord.tskcod;
				tskcodTextBox.Text = dlg.SelectedRecord.tskcod;
				tsknamTextBox.Text = torisakiMst.GetShortName(dlg.SelectedRecord);
				recalcButton_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Fetches the partner with the largest code below the current one, of the same kind and,
		/// when simkbn2 is non-zero, the same closing division. A blank box gives the last code.
		/// Quotes are doubled for the SQL literal, and when no row is found nothing changes.
		/// </summary>
		private void prevButton_Click(object sender, EventArgs e) {
			if(busy)
				return;
			string sql = string.Format("select top 1 * from torisaki where tskkbn = {0}", tskkbn);
			if(tskcodTextBox.Text.Trim() != string.Empty)
				sql +=  string.Format(" and tskcod < '{0}'", tskcodTextBox.Text.Trim().Replace("'", "''"));
			if(conditions.simkbn2[tskkbn] != 0)
				sql +=  string.Format(" and simkbn = {0}", conditions.simkbn2[tskkbn]);
			sql += " order by tskcod desc";
			torisakiMst.OpenSqlDataReader(sql);
			TORISAKIREC torisakiRec = new TORISAKIREC();
			bool rc = torisakiMst.ReadSqlDataReader(torisakiRec);
			torisakiMst.CloseSqlDataReader();
			if(rc) {
				tskcodTextBox.Text = torisakiRec.tskcod;
				tsknamTextBox.Text = torisakiMst.GetShortName(torisakiRec);
				recalcButton_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Fetches the smallest code above the current one. A blank box compares against '' and so
		/// yields the first code, with the same kind and closing filters as the previous-partner
		/// search.
		/// </summary>
		private void nextButton_Click(object sender, EventArgs e) {
			if(busy)
				return;
			string sql = string.Format("select top 1 * from torisaki where tskkbn = {0} and tskcod > '{1}'",
				tskkbn, tskcodTextBox.Text.Trim().Replace("'", "''"));
			if(conditions.simkbn2[tskkbn] != 0)
				sql +=  string.Format(" and simkbn = {0}", conditions.simkbn2[tskkbn]);
			sql += " order by tskcod";
			torisakiMst.OpenSqlDataReader(sql);
			TORISAKIREC torisakiRec = new TORISAKIREC();
			bool rc = torisakiMst.ReadSqlDataReader(torisakiRec);
			torisakiMst.CloseSqlDataReader();
			if(rc) {
				tskcodTextBox.Text = torisakiRec.tskcod;
				tsknamTextBox.Text = torisakiMst.GetShortName(torisakiRec);
				recalcButton_Click(this, EventArgs.Empty);
			}
		}

		private void recalcButton_Click(object sender, EventArgs e) {
			if(busy)
				return;
			busy = true;

			// 明細の集計をする
			bool[] subdocDisplayFlags = new bool[34];
			subdocDisplayFlags[0 ] = true; // 請求
			subdocDisplayFlags[1 ] = true; // 返品
			subdocDisplayFlags[3 ] = true; // 入金
			subdocDisplayFlags[4 ] = true; // 手形
			subdocDisplayFlags[15] = true; // 仕入
			subdocDisplayFlags[16] = true; // 返品
			subdocDisplayFlags[20] = true; // 支払
			subdocDisplayFlags[21] = denpyoTotalDisp; // 正味計、書作計
			subdocDisplayFlags[33] = monthTotalDisp; // 月計
			subdocDisplayFlags[24] = kikanTotalDisp; // 期間計
			subdocDisplayFlags[32] = true; // 過残
			// A failed aggregation clears the whole screen, including the code box.
			if(!hanbaiMeisai.Syukei(this.Text, bgnday, endday, tskkbn, tskcodTextBox.Text.Trim(), 0,
				false, false, subdocDisplayFlags, true, false, true)) {
				ClearScreen();
			}
			else {
				// スクロールウインドウの表示データを更新する
				scrollWnd.SelectedRowIndex = -1;
				scrollWnd.DataPos = new Point(0, 0);
				scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, hanbaiMeisai.SubdocRecList[0].MeisaiRecList.Count);
				scrollWnd.EnsureVisible(0, hanbaiMeisai.SubdocRecList[0].MeisaiRecList.Count - 1);
				scrollWnd.Invalidate();
			}

			busy = false;
		}

		/// <summary>
		/// "Print this" is hidden while no partner is entered. The menu opens upward from the print
		/// button.
		/// </summary>
		private void printButton_Click(object sender, EventArgs e) {
			printThisMenuItem.Visible = tskcodTextBox.Text.Trim() != string.Empty;
			printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
		}
		
		/// <summary>
		/// A blank motfrm setting uses the built-in Prg026Report with the display switches;
		/// otherwise SeikyusyoPrint is used. Both get the trimmed code and the current period.
		/// </summary>
		private void printThisMenuItem_Click(object sender, EventArgs e) {
			if(CompanySetting.motfrm[tskkbn] == string.Empty) {
				Prg026Report printDoc = new Prg026Report(tskkbn, denpyoTotalDisp, monthTotalDisp, kikanTotalDisp, uchizeiDisp);
				printDoc.Print(tskcodTextBox.Text.Trim(), bgnday, endday);
			}
			else {
				SeikyusyoPrint printDoc = new SeikyusyoPrint(tskkbn, 1);
				printDoc.Print(tskcodTextBox.Text.Trim(), bgnday, endday);
			}
		}
		
		/// <summary>
		/// Batch printing takes only the period and no partner code, with the same choice of report
		/// class.
		/// </summary>
		private void printbatchMenuItem_Click(object sender, EventArgs e) {
			if(CompanySetting.motfrm[tskkbn] == string.Empty) {
				Prg026Report printDoc = new Prg026Report(tskkbn, denpyoTotalDisp, monthTotalDisp, kikanTotalDisp, uchizeiDisp);
				printDoc.PrintBatch(bgnday, endday);
			}
			else {
				SeikyusyoPrint printDoc = new SeikyusyoPrint(tskkbn, 1);
				printDoc.PrintBatch(bgnday, endday);
			}
		}

		private void closeButton_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// Name title cells are not shifted by the scroll offset, so they stay fixed at the left.
		/// </summary>
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e) {
			foreach(ScrollWndField.FIELDINFO fldInfo in scrollWndField.NameTitleFields) {
				if(!fldInfo.Visible)
					continue;
				scrollWnd.DrawFrame(e.Graphics, fldInfo.FrameRect, MyApplication.TitleBackBrush, null, 0);
				scrollWnd.DrawText(e.Graphics, fldInfo.Text, drawFont, MyApplication.TitleTextBrush,
					fldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		/// <summary>
		/// Titles are shifted by the horizontal scroll. A zero-width last field starting inside the
		/// window is widened to the edge: Left 900 in a 1016-wide window gives 116.
		/// </summary>
		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e) {
			foreach(ScrollWndField.FIELDINFO fldInfo in scrollWndField.DataTitleFields) {
				if(!fldInfo.Visible)
					continue;
				Rectangle frmRect = fldInfo.FrameRect;
				Rectangle txtRect = fldInfo.TextRect;
				frmRect.X += e.Offset.X;
				txtRect.X += e.Offset.X;
				if(frmRect.Width == 0 && frmRect.Left < scrollWnd.Width)
					frmRect.Width = scrollWnd.Width - frmRect.Left;
				scrollWnd.DrawFrame(e.Graphics, frmRect, MyApplication.TitleBackBrush, null, 0);
				scrollWnd.DrawText(e.Graphics, fldInfo.Text, drawFont, MyApplication.TitleTextBrush,
					txtRect, StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		/// <summary>
		/// The name column draws only frame backgrounds, in cursor colour for the selected row, and
		/// moves down one row height per row.
		/// </summary>
		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e) {
			int offsetY = e.DrawRect.Y;
			for(int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++) {
				Brush cBrush = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
				for(int j = 0; j <scrollWndField.NameFields.Count; j++) {
					ScrollWndField.FIELDINFO fldInfo = scrollWndField.NameFields[j];
					if(!fldInfo.Visible)
						continue;
					Rectangle frmRect = fldInfo.FrameRect;
					Rectangle txtRect = fldInfo.TextRect;
					frmRect.Y += offsetY;
					txtRect.Y += offsetY;
					scrollWnd.DrawFrame(e.Graphics, frmRect, cBrush, null, 0);
				}
				offsetY += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// Rows past the end of the list, or every row when there is no subdocument, are drawn as
		/// empty frames.
		/// </summary>
		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e) {
			int offsetY = e.DrawRect.Y;
			List<HanbaiMeisai.MEISAIREC> meisaiRecList
				= hanbaiMeisai.SubdocRecList.Count > 0 ? hanbaiMeisai.SubdocRecList[0].MeisaiRecList : null;
			for(int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++) {
				HanbaiMeisai.MEISAIREC meisaiRec
					= meisaiRecList != null && i < meisaiRecList.Count ? meisaiRecList[i] : null;
				HANBAIREC hanbaiRec = meisaiRec != null ? meisaiRec.hanbaiRec : null;
				// Colour priority is the selected row first, then total rows (meikbn 33 or 24),
				// then normal data.
				Brush cBrush = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush
					: hanbaiRec == null ? MyApplication.DataBackBrush 
					: hanbaiRec.meikbn == 33 || hanbaiRec.meikbn == 24 ? MyApplication.DataTotalBackBrush
					: MyApplication.DataBackBrush;
				Brush tBrush = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush
					: hanbaiRec == null ? MyApplication.DataTextBrush
					: hanbaiRec.meikbn == 33 || hanbaiRec.meikbn == 24 ? MyApplication.DataTotalTextBrush
					: MyApplication.DataTextBrush;
				for(int j = 0; j <scrollWndField.DataFields.Count; j++) {
					ScrollWndField.FIELDINFO fldInfo = scrollWndField.DataFields[j];
					if(!fldInfo.Visible)
						continue;
					Rectangle frmRect = fldInfo.FrameRect;
					Rectangle txtRect = fldInfo.TextRect;
					frmRect.X += e.Offset.X;
					frmRect.Y += offsetY;
					txtRect.X += e.Offset.X;
					txtRect.Y += offsetY;
					if(frmRect.Width == 0 && frmRect.Left < scrollWnd.Width)
						frmRect.Width = scrollWnd.Width - frmRect.Left;
					scrollWnd.DrawFrame(e.Graphics, frmRect, cBrush, null, 0);
					if(meisaiRec != null) {
						switch(j) {
							// The date appears only on the first line of a date, so repeated dates
							// stay blank.
							case  0: // 日付
								if(meisaiRec.hizukeTop) {
									string hizukeStr = MyApplication.GetDateString(hanbaiRec.hizuke, "yy/MM/dd");
									scrollWnd.DrawText(e.Graphics, hizukeStr, drawFont, tBrush, txtRect,
										StringAlignment.Near, StringAlignment.Center, true);
								}
								break;
							case  1: // 伝票番号
								// The voucher number appears only on a voucher's first line and
								// only for trdkbn 2. Product code, quantity and price also need
								// trdkbn 2.
								if(meisaiRec.denpyoTop && hanbaiRec.trdkbn == 2) {
									scrollWnd.DrawText(e.Graphics, hanbaiRec.denpno.ToString(), drawFont, tBrush, txtRect,
										StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
							case  2: // 商品コード
								if(hanbaiRec.trdkbn == 2) {
									scrollWnd.DrawText(e.Graphics, hanbaiRec.shncod, drawFont, tBrush, txtRect,
										StringAlignment.Near, StringAlignment.Center, false);
								}
								break;
							case  3: // 商品名
								scrollWnd.DrawText(e.Graphics, hanbaiMeisai.GetMeisaiName(hanbaiRec), drawFont, tBrush, txtRect,
									hanbaiRec.meikbn == 33 || hanbaiRec.meikbn == 24 ? StringAlignment.Center : StringAlignment.Near,
									StringAlignment.Center, false);
								break;
							case  4: // 数量
								if(hanbaiRec.trdkbn == 2) {
									scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(hanbaiRec.suryo), drawFont, tBrush, txtRect,
										StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
							case  5: // 単価
								if(hanbaiRec.trdkbn == 2) {
									scrollWnd.DrawText(e.Graphics, MyApplication.TankaString(hanbaiRec.tanka), drawFont, tBrush, txtRect,
										StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
							// Every kind except trdkbn 3 shows its amount here; trdkbn 3 goes to
							// the settlement column instead. "#,###,###" prints 0 as an empty
							// string and 1234567 as "1,234,567".
							case  6: // 金額
								if(hanbaiRec.trdkbn != 3) {
									scrollWnd.DrawText(e.Graphics, hanbaiRec.kingak.ToString("#,###,###"), drawFont, tBrush, txtRect,
										StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
							case  7: // 決済額
								if(hanbaiRec.trdkbn == 3) {
									scrollWnd.DrawText(e.Graphics, hanbaiRec.kingak.ToString("#,###,###"), drawFont, tBrush, txtRect,
										StringAlignment.Far, StringAlignment.Center, false);
								}
								// Total rows also show their accumulated settlement amount in this
								// column.
								if(hanbaiRec.meikbn == 33 || hanbaiRec.meikbn == 24) {
									scrollWnd.DrawText(e.Graphics, meisaiRec.kessai.ToString("#,###,###"), drawFont, tBrush, txtRect,
										StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
							case  8: // 残高
								// The balance appears only on the last line of a date. "#,###,##0"
								// prints a zero balance as "0".
								if(meisaiRec.hizukeBottom) {
									scrollWnd.DrawText(e.Graphics, meisaiRec.zandak.ToString("#,###,##0"), drawFont, tBrush, txtRect,
										StringAlignment.Far, StringAlignment.Center, false);
								}
								break;
						}
					}
				}
				offsetY += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// Empties the aggregation, the code and name boxes and the row count; the grid width is
		/// kept. A null Tag makes the next Leave recalculate whatever code is typed.
		/// </summary>
		private void ClearScreen() {
			hanbaiMeisai.Clear();
			tskcodTextBox.Tag = null;
			tskcodTextBox.Text = "";
			tsknamTextBox.Text = "";
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
			scrollWnd.Invalidate();
		}
	}
}
