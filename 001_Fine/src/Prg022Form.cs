/*
 * Shows one trading partner's invoice for a chosen billing period. When the form is first shown it
 * opens the condition dialog, which sets the period and the closing-day class that the rest of the
 * form reads. A partner can be picked by typing a code, from the list dialog, or with the
 * previous/next buttons, and every one of these paths ends in recalcButton_Click. That method
 * aggregates the partner's records into hanbaiMeisai, fills the total boxes and sets the grid's
 * row count. The scrollWnd paint events then draw the header and the rows from scrollWndField's
 * layout and from hanbaiMeisai.SubdocRecList[0].
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// Prg022Form の概要の説明です。
	/// </summary>
	public partial class Prg022Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Read from args[0]; it is 0 or 1, and anything else becomes 0. It indexes
		/// CompanySetting.tcdime and the conditions arrays, and it is passed to the masters, Syukei
		/// and printing.
		/// </summary>
		private byte tskkbn;
		/// <summary>
		/// Assigned only when the condition dialog returns OK; prev/next read simkbn from it.
		/// </summary>
		private Conditions conditions;
		/// <summary>
		/// Period bounds taken from conditions at index [tskkbn, 5]; passed to Syukei and to both
		/// print paths.
		/// </summary>
		private DateTime bgnday;
		private DateTime endday;
		/// <summary>
		/// The fixed-pitch font is used both to measure the grid's unit cell in the constructor and
		/// to draw every cell, so the column widths match the text.
		/// </summary>
		private Font drawFont;
		/// <summary>
		/// The order of DataFields here fixes the fno values tested in scrollWnd_DrawData's switch.
		/// </summary>
		private ScrollWndField scrollWndField;
		/// <summary>
		/// True while recalcButton_Click runs; recalc, prev and next return at once while it is
		/// set.
		/// </summary>
		private bool busy;

		/// <summary>
		/// Holds the last aggregation result; recalc, DrawData and ClearScreen all work on
		/// SubdocRecList[0].
		/// </summary>
		private HanbaiMeisai hanbaiMeisai = new HanbaiMeisai();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SitenMst sitenMst = new SitenMst();
		private SyohinMst syohinMst = new SyohinMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();
		private System.Windows.Forms.Button printButton;
		private ThreeDLabel zenzanLabel;
		private ThreeDLabel seikyusyoLabel;
		private System.Windows.Forms.Button conditionButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Button recalcButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button prevButton;
		private System.Windows.Forms.Button torisakiButton;
		private System.Windows.Forms.Label torisakiLabel;
		private FenviVan.MultiByteTextBox tsknamTextBox;
		private System.Windows.Forms.TextBox tskcodTextBox;
		private ThreeDLabel touzanLabel;
		private ThreeDLabel szegakLabel;
		private ThreeDLabel shngakLabel;
		private ThreeDLabel krikosLabel;
		private ThreeDLabel choseiLabel;
		private ThreeDLabel kessaiLabel;
		private FenviVan.NumericTextBox zenzanTextBox;
		private FenviVan.NumericTextBox touzanTextBox;
		private FenviVan.NumericTextBox szegakTextBox;
		private FenviVan.NumericTextBox shngakTextBox;
		private FenviVan.NumericTextBox krikosTextBox;
		private FenviVan.NumericTextBox choseiTextBox;
		private FenviVan.NumericTextBox kessaiTextBox;
		private System.Windows.Forms.ContextMenuStrip printMenu;
		private System.Windows.Forms.ToolStripMenuItem printThisMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printbatchMenuItem;
		/// <summary>
		/// InitializeComponent must run first, because every later step reads or sets controls it
		/// creates.
		/// </summary>
		public Prg022Form(string[] args)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// 引数の読み取り
			if (args.Length == 0 || !byte.TryParse(args[0], out tskkbn) 
											|| tskkbn < 0 || tskkbn > 1)
			{
				// A missing argument, an unparsable one, or any value above 1 falls back to 0.
				tskkbn = 0;
			}

			// フォーム
			Text = "請求書";
			torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);

			// IMEモード
			tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];

			// スクロール型ウィンドウの開始

			// 表示用固定ピッチフォント
			drawFont = ApplicationFont.CreateFixedPitchFont(
					new Font("MS ゴシック", 11.0F, GraphicsUnit.Point));

			// フィールド情報
			Graphics g = scrollWnd.CreateGraphics();
			// The width of "MM" minus the width of "M" gives one character's advance without the
			// fixed padding MeasureString adds; for example, if "M" measures 15 and "MM" measures
			// 24, the unit width is 9.
			int dataUnitWidth = (int)g.MeasureString("MM", drawFont).Width 
					- (int)g.MeasureString("M", drawFont).Width;
			// The row height is 1.4 times the character height plus 1, multiplied before dividing
			// so integer division keeps precision; a height of 15 gives 15*14/10+1 = 22.
			int dataUnitHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
			scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
			// Widths are in character units (9, 10, 17, 32 and four of 13). The last title has
			// width 0, and the draw handlers stretch it to the window's right edge.
			scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0, 0, 0, 0, "");
			scrollWndField.AddDataTitleField("H", 0, 0,  9, 1, 0.5, 0, 0.5, 0, "日付");
			scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.5, 0, 0.5, 0, "伝票番号");
			scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "商品コード");
			scrollWndField.AddDataTitleField("H", 0, 0, 32, 1, 0.5, 0, 0.5, 0, "商品名");
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "数量");
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "単価");
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "金額");
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, MyApplication.GetKessaiKindName(tskkbn) + "額");
			scrollWndField.AddDataTitleField("H", 0, 0,  0, 1, 0.5, 0, 0.5, 0, "");
			// The name field is in its own list, so data field 0 is the date, 7 is the settlement
			// amount and 8 is the zero-width filler, matching the cases in scrollWnd_DrawData.
			scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "");
			scrollWndField.AddDataField("H", 0, 0,  9, 1, 0.3, 0, 0.3, 0, "日付");
			scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号");
			scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "商品コード");
			scrollWndField.AddDataField("H", 0, 0, 32, 1, 0.3, 0, 0.3, 0, "商品名");
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "数量");
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "単価");
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "金額");
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "決済額");
			scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "");
			// The layout must be calculated before NameWidth and DataWidth are read below.
			scrollWndField.RecalcLayout();

			// スクロール型ウィンドウへの反映
			scrollWnd.HeaderHeight = dataUnitHeight;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = dataUnitWidth;
			scrollWnd.DataUnitHeight = dataUnitHeight;
			// Width in units is the ceiling of DataWidth / unit width; a DataWidth of 1000 with
			// unit 9 gives 999/9+1 = 112. The row count stays 0 until a recalculation.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) 
					/ scrollWnd.DataUnitWidth + 1, 0);
		}

		/// <summary>
		/// Passes this as sender so that cancelling the first dialog closes the form.
		/// </summary>
		private void Prg022Form_Shown(object sender, System.EventArgs e)
		{
			// 条件設定
			conditionButton_Click(this, null);
		}

		private void Prg022Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// テキストボックス相互の移動に Enter を使う
		
			if (e.KeyChar == '\r' && tskcodTextBox.Focused)
			{
				// Moving focus on Enter raises the code box's Leave, which looks up the name and
				// recalculates; setting Handled stops further handling of the key.
				SelectNextControl(ActiveControl, true, true, true, true);
 				e.Handled = true;
			}
		}
		private void conditionButton_Click(object sender, System.EventArgs e)
		{
			// 条件設定ダイアログ
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			// A single pane for the billing period of this partner kind.
			conditionWnd.AddPane(new ConditionPaneSeikyuKikan(tskkbn));
			ConditionDialog conditionDlg = new ConditionDialog("請求書の条件設定", conditionWnd);
			if (conditionDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Conditions are saved to the shared MyApplication.Conditions, and the form then
				// works from a Clone of them.
				conditionWnd.SaveConditions();
				conditions = (Conditions)MyApplication.Conditions.Clone();

				// 条件取得
				bgnday = conditions.bgnday[tskkbn, 5];
				// Both bounds use the fixed second index 5.
				endday = conditions.endday[tskkbn, 5];

				// ラベル
				conditionLabel.Text = string.Format(
						"期間:自{0}～至{1} 締日区分:{2:00}",
						MyApplication.GetDateString(bgnday, null),
						MyApplication.GetDateString(endday, null),
						conditions.simkbn[tskkbn]);

				// 画面のクリア
				ClearScreen();
			}
			else
			{
				// ダイアログのキャンセル
				if (sender == this)
				{
					// 初期表示
					Close();
				}
			}

		}

		/// <summary>
		/// Tag holds the code last looked up, so leaving the box without changing the code skips
		/// the lookup and aggregation. After ClearScreen, Tag is null and the next Leave always
		/// runs.
		/// </summary>
		private void tskcodTextBox_Leave(object sender, System.EventArgs e)
		{
			// 取引先略名の表示
			
			if (tskcodTextBox.Tag != null && (string)tskcodTextBox.Tag == tskcodTextBox.Text)
			{
				// 変更なし
				return;
			}
			// Tag is recorded before the lookup, so an unknown code is not looked up again on the
			// next Leave.
			tskcodTextBox.Tag = tskcodTextBox.Text;

			tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, 
					tskcodTextBox.Text.Trim());

			// 計算表示
			recalcButton_Click(this, System.EventArgs.Empty);
		}

		private void torisakiButton_Click(object sender, System.EventArgs e)
		{
			// 取引先一覧選択画面を開く
			TorisakiForm form = new TorisakiForm(tskkbn, true);
			if (form.ShowDialog() == DialogResult.OK)
			{
				// Tag is set along with the text, so the Leave that follows sees no change and
				// does not recalculate a second time.
				tskcodTextBox.Tag = form.SelectedRecord.tskcod;
				tskcodTextBox.Text = form.SelectedRecord.tskcod;
				tsknamTextBox.Text = torisakiMst.GetShortName(form.SelectedRecord);

				// 計算表示
				recalcButton_Click(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Steps to the previous code among partners of the same kind and closing-day class. With
		/// an empty box it takes the highest code; otherwise it takes the largest code below the
		/// current one. Quotes are doubled inside the SQL literal.
		/// </summary>
		private void prevButton_Click(object sender, System.EventArgs e)
		{
			if (busy)
			{
				// 計算中
				return;
			}
			// 前の取引先
			if (tskcodTextBox.Text.Trim() == String.Empty)
			{
				torisakiMst.OpenSqlDataReader(string.Format(
					"select top 1 * from torisaki"
					+ " where tskkbn = {0} and simkbn = {1}"
					+ " order by tskcod desc",
					tskkbn, conditions.simkbn[tskkbn]));
			}
			else
			{
				torisakiMst.OpenSqlDataReader(string.Format(
					"select top 1 * from torisaki"
					+ " where tskkbn = {0} and tskcod < '{1}' and simkbn = {2}"
					+ " order by tskcod desc",
					tskkbn, tskcodTextBox.Text.Trim().Replace("'", "''"), conditions.simkbn[tskkbn]));
			}

			// The reader is closed before the result is used, whatever the outcome. When no row
			// exists, the screen is left as it is.
			TORISAKIREC tskrec = new TORISAKIREC();
			bool ret = torisakiMst.ReadSqlDataReader(tskrec);
			torisakiMst.CloseSqlDataReader();
			if (ret)
			{
				tskcodTextBox.Text = tskrec.tskcod;
				tsknamTextBox.Text = torisakiMst.GetShortName(tskrec);

				// 計算表示
				recalcButton_Click(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Same as prevButton_Click, but takes the smallest code above the current one.
		/// </summary>
		private void nextButton_Click(object sender, System.EventArgs e)
		{
			if (busy)
			{
				// 計算中
				return;
			}
			// 次の取引先
			torisakiMst.OpenSqlDataReader(string.Format(
				"select top 1 * from torisaki"
				+ " where tskkbn = {0} and tskcod > '{1}' and simkbn = {2}"
				+ " order by tskcod",
				tskkbn, tskcodTextBox.Text.Trim().Replace("'", "''"), conditions.simkbn[tskkbn]));
			TORISAKIREC tskrec = new TORISAKIREC();
			bool ret = torisakiMst.ReadSqlDataReader(tskrec);
			torisakiMst.CloseSqlDataReader();
			if (ret)
			{
				tskcodTextBox.Text = tskrec.tskcod;
				tsknamTextBox.Text = torisakiMst.GetShortName(tskrec);

				// 計算表示
				recalcButton_Click(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Aggregates the current code over bgnday..endday and shows the result. The busy flag
		/// keeps prev/next and nested calls from re-entering.
		/// </summary>
		private void recalcButton_Click(object sender, System.EventArgs e)
		{
			if (busy)
			{
				// 計算中
				return;
			}
			busy = true;

			// 集計する
			bool[] opTrdkbn = new bool[34];
			// Only the marked slots of the 34 are switched on for this aggregation.
			opTrdkbn[0] = true;		// 返品
			opTrdkbn[1] = true;		// 売上
			opTrdkbn[3] = true;		// 値引
			opTrdkbn[4] = true;		// 仕入
			opTrdkbn[15] = true;	// 支払
			opTrdkbn[16] = true;	// 受取
			opTrdkbn[20] = true;	// 消費税
			// A false return clears the whole screen, including the code box.
			if (!hanbaiMeisai.Syukei("請求書", bgnday, endday, (byte)tskkbn,
					tskcodTextBox.Text.Trim(), 0, false, false, opTrdkbn, false,
					false, true))
			{
				// 画面クリア
				ClearScreen();
			}
			else
			{
				// 表示
				TorisakiSum tskSum = hanbaiMeisai.SubdocRecList[0].TorisakiSum;
				zenzanTextBox.Value = tskSum.zenzan;
				kessaiTextBox.Value = tskSum.kessai;
				choseiTextBox.Value = tskSum.chosei;
				krikosTextBox.Value = tskSum.krikos;
				shngakTextBox.Value = tskSum.shngak[0];
				// The tax box shows the sum of both tax arrays' first elements.
				szegakTextBox.Value = tskSum.szegak1[0] + tskSum.szegak2[0];
				touzanTextBox.Value = tskSum.touzan;

				// Resets the selection and scroll position, then sizes the grid to the number of
				// detail lines; Invalidate repaints it through the draw events.
				scrollWnd.SelectedRowIndex = -1;
				scrollWnd.DataPos = new Point(0, 0);
				scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width,
						hanbaiMeisai.SubdocRecList[0].MeisaiRecList.Count);
				scrollWnd.Invalidate();
			}
			busy = false;
		}

		/// <summary>
		/// The single-invoice item is offered only when a code is entered. The menu opens at the
		/// button's location in bottomPanel coordinates.
		/// </summary>
		private void printButton_Click(object sender, System.EventArgs e)
		{
			// 印刷
			printThisMenuItem.Visible = (tskcodTextBox.Text.Trim() != string.Empty);
			printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
		}

        private void printThisMenuItem_Click(object sender, System.EventArgs e)
		{
			// この請求書を印刷
			SeikyusyoPrint seikyusyoPrint = new SeikyusyoPrint(tskkbn, 0);
			// Prints the partner in the code box for the current period; the batch item prints by
			// period only.
			seikyusyoPrint.Print(tskcodTextBox.Text.Trim(), bgnday, endday);
		}

		private void printbatchMenuItem_Click(object sender, System.EventArgs e)
		{
			// 条件指定で請求書を印刷
			SeikyusyoPrint seikyusyoPrint = new SeikyusyoPrint(tskkbn, 0);
			seikyusyoPrint.PrintBatch(bgnday, endday);
		}

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			// 画面を閉じる
			Close();
		}

		/// <summary>
		/// The name column header does not scroll, so no offset is applied.
		/// </summary>
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			// ヘッダー名部の描画
			foreach (ScrollWndField.FIELDINFO info in
					scrollWndField.NameTitleFields)
			{
				if (!info.Visible) continue;
				scrollWnd.DrawFrame(e.Graphics, info.FrameRect,
						MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
				scrollWnd.DrawText(e.Graphics, info.Text, drawFont,
						MyApplication.TitleTextBrush, info.TextRect,
						StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			// ヘッダー部の描画
			foreach (ScrollWndField.FIELDINFO info in
					scrollWndField.DataTitleFields)
			{
				if (!info.Visible) continue;
				Rectangle frameRect = info.FrameRect;
				Rectangle textRect = info.TextRect;
				// The X offset shifts data headers with horizontal scrolling.
				frameRect.X += e.Offset.X;
				textRect.X += e.Offset.X;
				// The zero-width filler is widened to the window edge; with Left 900 and a window
				// width of 1016 it becomes 116 wide.
				if (frameRect.Width == 0
						&& frameRect.Left < scrollWnd.Width)
				{
					// 右端セルの右側も塗りつぶす
					frameRect.Width = scrollWnd.Width - frameRect.Left;
				}
				scrollWnd.DrawFrame(e.Graphics, frameRect,
						MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
				scrollWnd.DrawText(e.Graphics, info.Text, drawFont,
						MyApplication.TitleTextBrush, textRect,
						StringAlignment.Center, StringAlignment.Center, true);
			}
		}

		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			// データ名部の描画
			int y = e.DrawRect.Y;
			for (int dataRow = e.DrawRange.Top; dataRow < e.DrawRange.Bottom; dataRow++)
			{
				// Name cells are only filled with a background, highlighted on the selected row.
				Brush backBrush = (dataRow == scrollWnd.SelectedRowIndex)
						? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
				for (int fno = 0; fno < scrollWndField.NameFields.Count; fno++)
				{
					ScrollWndField.FIELDINFO info = scrollWndField.NameFields[fno];
					if (!info.Visible) continue;

					Rectangle frameRect = info.FrameRect;
					Rectangle textRect = info.TextRect;
					frameRect.Y += y;
					textRect.Y += y;
					scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.None);
				}
				y += e.DrawRect.Height;
			}
		}

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			// データ部の描画
			int y = e.DrawRect.Y;
			// Null when there is no result. Rows beyond the list or with no result still get a
			// background so the grid looks uniform.
			List<HanbaiMeisai.MEISAIREC> meisaiRecList =
					(hanbaiMeisai.SubdocRecList.Count > 0)
					? hanbaiMeisai.SubdocRecList[0].MeisaiRecList : null;
			for (int dataRow = e.DrawRange.Top; dataRow < e.DrawRange.Bottom; dataRow++)
			{
				HanbaiMeisai.MEISAIREC meisaiRec =
						(meisaiRecList != null && dataRow < meisaiRecList.Count)
						? meisaiRecList[dataRow] : null;
				HANBAIREC rec = (meisaiRec != null) ? meisaiRec.hanbaiRec : null;
				Brush backBrush = (dataRow == scrollWnd.SelectedRowIndex)
						? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
				Brush textBrush = (dataRow == scrollWnd.SelectedRowIndex)
						? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
				for (int fno = 0; fno < scrollWndField.DataFields.Count; fno++)
				{
					ScrollWndField.FIELDINFO info = scrollWndField.DataFields[fno];
					if (!info.Visible) continue;

					Rectangle frameRect = info.FrameRect;
					Rectangle textRect = info.TextRect;
					frameRect.X += e.Offset.X;
					frameRect.Y += y;
					textRect.X += e.Offset.X;
					textRect.Y += y;
					if (frameRect.Width == 0
							&& frameRect.Left < scrollWnd.Width)
					{
						// 右端セルの右側も塗りつぶす
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					}
					scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.None);
					// Empty rows get only their background.
					if (meisaiRec == null) continue;
					switch (fno)
					{
						case 0:		// 日付
							// The date is drawn only on the first line of its date group.
							if (!meisaiRec.hizukeTop)
							{
								break;
							}
							string dateString = MyApplication.GetDateString(rec.hizuke,
									"yy/MM/dd");
							scrollWnd.DrawText(e.Graphics, dateString, drawFont, textBrush,
									textRect, StringAlignment.Near, StringAlignment.Center,
									true);
							break;
						case 1:		// 伝票番号
							// The voucher number is drawn only on the first line of a voucher and
							// only for trdkbn 2; the code, quantity and unit price columns also
							// require trdkbn 2.
							if (!meisaiRec.denpyoTop || rec.trdkbn != 2)
							{
								break;
							}
							scrollWnd.DrawText(e.Graphics, rec.denpno.ToString(),
									drawFont, textBrush, textRect, StringAlignment.Far,
									StringAlignment.Center, false);
							break;
						case 2:		// 商品コード
							if (rec.trdkbn != 2)
							{
								break;
							}
							scrollWnd.DrawText(e.Graphics, rec.shncod,
									drawFont, textBrush, textRect, StringAlignment.Near,
									StringAlignment.Center, false);
							break;
						case 3:		// 商品名
							scrollWnd.DrawText(e.Graphics,
									hanbaiMeisai.GetMeisaiName(rec),
									drawFont, textBrush, textRect, StringAlignment.Near,
									StringAlignment.Center, false);
							break;
						case 4:		// 数量
							if (rec.trdkbn != 2)
							{
								break;
							}
							scrollWnd.DrawText(e.Graphics,
									MyApplication.SuryoString(rec.suryo),
									drawFont, textBrush, textRect, StringAlignment.Far,
									StringAlignment.Center, false);
							break;
						case 5:		// 単価
							if (rec.trdkbn != 2)
							{
								break;
							}
							scrollWnd.DrawText(e.Graphics,
									MyApplication.TankaString(rec.tanka),
									drawFont, textBrush, textRect, StringAlignment.Far,
									StringAlignment.Center, false);
							break;
						case 6:		// 金額
							// Rows with trdkbn 3 show kingak in column 7 instead, so each amount
							// appears in exactly one of the two columns.
							if (rec.trdkbn == 3)
							{
								break;
							}
							// With the all-# format, a zero amount renders as an empty string.
							scrollWnd.DrawText(e.Graphics,
									rec.kingak.ToString("#,###,###"),
									drawFont, textBrush, textRect, StringAlignment.Far,
									StringAlignment.Center, false);
							break;
						case 7:		// 決済額
							if (rec.trdkbn != 3)
							{
								break;
							}
							scrollWnd.DrawText(e.Graphics,
									rec.kingak.ToString("#,###,###"),
									drawFont, textBrush, textRect, StringAlignment.Far,
									StringAlignment.Center, false);
							break;
					}
				}
				y += e.DrawRect.Height;
			}
		}

		/// <summary>
		/// Resets the result, the partner and the totals. Clearing Tag makes the next Leave of the
		/// code box recalculate even if the same code is typed again.
		/// </summary>
		private void ClearScreen()
		{
			// 画面のクリア
			hanbaiMeisai.Clear();
			tskcodTextBox.Tag = null;
			tskcodTextBox.Text = "";
			tsknamTextBox.Text = "";
			zenzanTextBox.Text = "";
			kessaiTextBox.Text = "";
			choseiTextBox.Text = "";
			krikosTextBox.Text = "";
			shngakTextBox.Text = "";
			szegakTextBox.Text = "";
			touzanTextBox.Text = "";
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
			scrollWnd.Invalidate();
		}
	}
}
