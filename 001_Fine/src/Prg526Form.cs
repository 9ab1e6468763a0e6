/*
 * Shows a scrollable table of period totals for each trading partner, split by credit or cash, by
 * tax kind and by tax-inclusive or outside-tax pricing, and hands the same rows to a report for
 * printing. The constructor reads the command-line flags and lays out the grid columns. When the
 * form is first shown the condition dialog opens, and each accepted dialog or recalculation
 * rebuilds syukeiRecList from the partner master and the hanbai table. The paint handlers then
 * read that list row by row, so the list, tskkbn, kubunKind and the saved period are the state
 * that building, drawing and printing share.
 */
using FenviVan;
using MapleReport;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
	public partial class Prg526Form : Form
	{
		/// <summary>
		/// One row of the list: a partner's detail row (recdid 0), a category subtotal (96) or the
		/// grand total (99); the draw handlers pick brushes and labels from recdid.
		/// </summary>
		public class SYUKEIREC
		{
			/// <summary>
			/// 0 for a partner row, 96 for a category subtotal, 99 for the grand total; any nonzero
			/// value is drawn with the total brushes.
			/// </summary>
			public byte recdid = 0;					// レコード識別子
			public short kbncod = 0;				// 分類コード
			public string tskcod = "";				// 取引先コード
			/// <summary>
			/// Amounts accumulated from hanbai detail rows; when printZeinuki is set, the inclusive
			/// cells [*,*,1] hold the amount with its inclusive tax already subtracted.
			/// </summary>
			public long[ , , ] kingak = new long[2,3,2];	// [掛/現金][通常/非課税/軽減(消費税区分)][外税/内税(単価区分)]
			/// <summary>
			/// Taxes: [*,*,0] comes from tax-detail rows (meikbn 3) and [*,*,1] from the tax on
			/// inclusive-price rows; CreateSyukeiRecList never adds to middle index 1 (exempt), so
			/// it stays zero.
			/// </summary>
			public long[ , , ] szegak = new long[2,3,2];	// [掛/現金][通常/非課税/軽減(消費税区分)][外税/内税(単価区分)]
		}

		/// <summary>
		/// 0 or 1 taken from args[0], with anything else falling back to 0; it picks the window
		/// title, the header names, the hanbai rows queried and the index into the condition
		/// arrays.
		/// </summary>
		private byte tskkbn;
		/// <summary>
		/// -1 for no category grouping, 0 after /K1, 1 after /K2; it decides whether subtotals are
		/// built and which partner category code groups them.
		/// </summary>
		private int kubunKind = -1;
		/// <summary>
		/// Set to tskkbn * 2 + kubunKind and passed to kubunMst.GetName and to the report; for
		/// example, tskkbn 1 with /K2 gives 3.
		/// </summary>
		private byte kubunID;
		/// <summary>
		/// When true, partners whose every amount and tax is zero still get a row.
		/// </summary>
		private bool printZero;
		/// <summary>
		/// When true, CreateSyukeiRecList subtracts inclusive tax from inclusive amounts before
		/// rows are stored and added to totals.
		/// </summary>
		private bool printZeinuki;

		/// <summary>
		/// Rows in display order, rebuilt by CreateSyukeiRecList, indexed directly by row number in
		/// both paint handlers and passed whole to the report.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();

		/// <summary>
		/// Copy taken with Clone after the dialog is accepted; used for partner selection and
		/// passed to the report.
		/// </summary>
		private Conditions conditions;
		private DateTime bgnday;
		private DateTime endday;

		/// <summary>
		/// Supplies the category name shown on subtotal rows.
		/// </summary>
		private KubunMst kubunMst = new KubunMst();
		/// <summary>
		/// Reader over the selected partners while the list is built; torisakiMst2 is a separate
		/// instance used to look up short names while painting.
		/// </summary>
		private TorisakiMst torisakiMst = new TorisakiMst();
		private TorisakiMst torisakiMst2 = new TorisakiMst();

		/// <summary>
		/// Reader over the hanbai rows of one partner at a time.
		/// </summary>
		private HanbaiDat hanbaiDat = new HanbaiDat();

		/// <summary>
		/// Fixed-pitch font, used both for drawing and for measuring the grid unit in the
		/// constructor.
		/// </summary>
		private Font drawFont;
		
		/// <summary>
		/// Holds the column geometry for the name area, the header and the data area; paint
		/// handlers take each field's frame and text rectangles from it.
		/// </summary>
		private ScrollWndField scrollWndField;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button conditionButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Button recalcButton;
	
		/// <summary>
		/// Reads the flags, sets the title and builds the grid geometry; InitializeComponent runs
		/// first so scrollWnd exists before CreateGraphics is called on it, and the title set here
		/// replaces the one set there.
		/// </summary>
		public Prg526Form(string[] args)
		{
			InitializeComponent();

			///
			/// パラメタの処理
			///	
			///		/K1		科目別
			///		/K2		製品別
			///		/PZ		零の行を印刷する
			///		/PN		税抜きで印刷
			///

			if (args.Length < 1 || byte.TryParse(args[0], out tskkbn) == false || tskkbn < 0 || tskkbn > 1) {
				tskkbn = 0;
			}

			kubunKind = -1;
			printZero = false;
			printZeinuki = false;
			printZeinuki = true;

			// Flags are matched case-insensitively and in order, so with both /K1 and /K2 the
			// later one wins; args[0] is also scanned, but a flag there makes the numeric parse
			// fail and tskkbn becomes 0.
			foreach (string arg in args) {
				if (String.Compare(arg, "/K1", true) == 0) {
					kubunKind = 0;
				}
				if (String.Compare(arg, "/K2", true) == 0) {
					kubunKind = 1;
				}
				if (String.Compare(arg, "/PZ", true) == 0) {
					printZero = true;
				}
				if (String.Compare(arg, "/PN", true) == 0) {
					printZeinuki = true;
				}
			}

			///
			/// 科目・製品
			///

			kubunID = (byte)(tskkbn * 2 + kubunKind);
		
			// tskkbn 0 gives the purchase-list-by-supplier title, 1 the sales-list-by-customer
			// title.
			this.Text = tskkbn == 0 ? "仕入先別仕入一覧表" : "得意先別売上一覧表";
			
			///
			/// ScrollWndFieldの設定
			///
			
			// DrawFont
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
		
			// DataUnitSize
			Graphics g = scrollWnd.CreateGraphics();
			// The difference of two widths gives one character's advance without the padding
			// MeasureString adds around a string; it is the horizontal grid unit.
			int unitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			// The row unit is 1.4 times the character height plus one pixel, using integer
			// division; for example, a height of 15 gives 15 * 14 / 10 + 1 = 22.
			int unitHight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
			
			// ScrollWndField
			scrollWndField = new ScrollWndField(unitWidth, unitHight);
			// ヘッダー名称
			scrollWndField.AddNameTitleField("H",   0,   0,  9, 2, 0.5, 0, 0.5, 0, "コード");
			// The title for the partner name column is built from the partner kind name for
			// tskkbn.
			scrollWndField.AddNameTitleField("H",   0,   0,  25, 2, 0.5, 0, 0.5, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名");
			scrollWndField.AddNameTitleField("H",   0,   0,  5, 2, 0.3, 0, 0.3, 0, "種別");
			// ヘッダー
			scrollWndField.AddDataTitleField("H",   0,   0, 15, 2, 0.5, 0, 0.5, 0, "掛"+MyApplication.GetTradeName(tskkbn, 2));
			scrollWndField.AddDataTitleField("H",   0,   0, 15, 2, 0.5, 0, 0.5, 0, "現金"+MyApplication.GetTradeName(tskkbn, 2));
			// The group titles for normal and reduced rates span 30 units, the width of their two
			// 15-unit outside-tax and inside-tax sub-titles.
			scrollWndField.AddDataTitleField("H",   0,   0, 30, 1, 0.5, 0, 0.5, 0, "通常課税");
			scrollWndField.AddDataTitleField("V",   0,   0, 15, 1, 0.5, 0, 0.5, 0, "外税分");
			scrollWndField.AddDataTitleField("H",   0,   0, 15, 1, 0.5, 0, 0.5, 0, "内税分");
			scrollWndField.AddDataTitleField("H",   0,  -1, 30, 1, 0.5, 0, 0.5, 0, "軽減課税");
			scrollWndField.AddDataTitleField("V",   0,   0, 15, 1, 0.5, 0, 0.5, 0, "外税分");
			scrollWndField.AddDataTitleField("H",   0,   0, 15, 1, 0.5, 0, 0.5, 0, "内税分");
			scrollWndField.AddDataTitleField("H",   0,  -1, 15, 2, 0.5, 0, 0.5, 0, "非課税");
			scrollWndField.AddDataTitleField("H",   0,   0, 15, 2, 0.5, 0, 0.5, 0, MyApplication.GetTradeName(tskkbn, 2)+"合計");
			// Zero-width trailing title; DrawHeader stretches it to the window's right edge.
			scrollWndField.AddDataTitleField("H",   0,   0,  0, 2, 0.5, 0, 0.5, 0, "");
			// 明細名称
			scrollWndField.AddNameField("H",  0,   0,  9, 2, 0.3, 0, 0.3, 0, "コード");
			scrollWndField.AddNameField("H",  0,   0, 25, 2, 0.3, 0, 0.3, 0, "取引先名");
			scrollWndField.AddNameField("H",  0,   0,  5, 1, 0.3, 0, 0.3, 0, "金額");
			scrollWndField.AddNameField("V",  0,   0,  5, 1, 0.3, 0, 0.3, 0, "税額");
			// 明細金額
			scrollWndField.AddDataField("H",  0,   0, 15, 1, 0.3, 0, 0.3, 0, "掛売上額");
			// Data fields come in amount/tax pairs, and their positions are the fieldIndex values
			// DrawData switches on: 0-1 credit, 2-3 cash, 4-7 normal rate outside/inside, 8-11
			// reduced rate outside/inside, 12 exempt, 13 blank, 14-15 grand total.
			scrollWndField.AddDataField("V",  0,   0, 15, 1, 0.3, 0, 0.3, 0, "掛消費税");
			scrollWndField.AddDataField("H",  0,  -1, 15, 1, 0.3, 0, 0.3, 0, "現金売上額");
			scrollWndField.AddDataField("V",  0,   0, 15, 1, 0.3, 0, 0.3, 0, "現金消費税");
			scrollWndField.AddDataField("H",  0,  -1, 15, 1, 0.3, 0, 0.3, 0, "通常外税売");
			scrollWndField.AddDataField("V",  0,   0, 15, 1, 0.3, 0, 0.3, 0, "通常外税税");
			scrollWndField.AddDataField("H",  0,  -1, 15, 1, 0.3, 0, 0.3, 0, "通常内税売");
			scrollWndField.AddDataField("V",  0,   0, 15, 1, 0.3, 0, 0.3, 0, "通常内税税");
			scrollWndField.AddDataField("H",  0,  -1, 15, 1, 0.3, 0, 0.3, 0, "軽減外税売");
			scrollWndField.AddDataField("V",  0,   0, 15, 1, 0.3, 0, 0.3, 0, "軽減外税税");
			scrollWndField.AddDataField("H",  0,  -1, 15, 1, 0.3, 0, 0.3, 0, "軽減内税売");
			scrollWndField.AddDataField("V",  0,   0, 15, 1, 0.3, 0, 0.3, 0, "軽減内税税");
			scrollWndField.AddDataField("H",  0,  -1, 15, 1, 0.3, 0, 0.3, 0, "非課税売上");
			scrollWndField.AddDataField("V",  0,   0, 15, 1, 0.3, 0, 0.3, 0, "空白");
			scrollWndField.AddDataField("H",  0,  -1, 15, 1, 0.3, 0, 0.3, 0, "合計売上額");
			scrollWndField.AddDataField("V",  0,   0, 15, 1, 0.3, 0, 0.3, 0, "合計消費税");
			// Because it is the last field, DrawData draws its frame, stretched like the header
			// filler, but never any text.
			scrollWndField.AddDataField("H",  0,  -1,  0, 2, 0.3, 0, 0.3, 0, "");			// 最後の右に不要な部分
			// Must run after all fields are added and before NameWidth and DataWidth are read
			// below.
			scrollWndField.RecalcLayout();

			scrollWnd.HeaderHeight = unitHight * 2;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = unitWidth;
			// Each data row is two units tall, holding the amount line and the tax line.
			scrollWnd.DataUnitHeight = unitHight * 2;
			// The width is DataWidth in grid units rounded up; for example, 251 pixels at a unit
			// of 10 gives 250 / 10 + 1 = 26, and the row count stays 0 until the list is built.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
		}

		/// <summary>
		/// Opens the condition dialog as soon as the form appears, passing the form itself as
		/// sender so that cancelling closes the form.
		/// </summary>
		private void Prg526Form_Shown(object sender, EventArgs e)
		{
			this.conditionButton_Click(this, null);
		}

		/// <summary>
		/// Builds a dialog with a period pane and a partner pane; on OK it saves the conditions,
		/// copies the period, sets the label text and rebuilds the list.
		/// </summary>
		private void conditionButton_Click(object sender, EventArgs e)
		{
			// 条件の設定
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);

			// 対象期間
			ConditionPaneKikan conditionPane1 = new ConditionPaneKikan(tskkbn, 2);
			
			// 対象取引先
			ConditionPaneTorisaki conditionPane2 = new ConditionPaneTorisaki(tskkbn, 0, 2);
			
			conditionWnd.AddPane(conditionPane1);
			conditionWnd.AddPane(conditionPane2);
			
			// ダイアログの実行
			ConditionDialog conditionDialog = new ConditionDialog(this.Text+"の条件設定", conditionWnd);
		
			// Cancel from the button keeps the previous list and conditions; only the call from
			// Shown closes the form.
			if (conditionDialog.ShowDialog() != DialogResult.OK) {
				if (sender == this) {
					Close();
				}
				return;
			}

			// 条件の保存
			conditionWnd.SaveConditions();
			// SaveConditions must come first so that the copy includes what was just entered.
			conditions = MyApplication.Conditions.Clone();
			
			// 期間（開始日←終了日）
			bgnday = conditions.bgnday[tskkbn, 2];
			// Both dates come from the slot for this partner kind at index 2, the same index the
			// panes were created with.
			endday = conditions.endday[tskkbn, 2];
			// 条件を表示
			conditionLabel.Text = String.Format("期間:自{0}～至{1}", MyApplication.GetDateString(bgnday), MyApplication.GetDateString(endday));
			// The closing-day class is shown only when nonzero, padded to two digits; for example,
			// 5 shows as 05.
			if (conditions.simkbn2[tskkbn] != 0) {
				conditionLabel.Text += String.Format(" 締日区分:{0:00}", conditions.simkbn2[tskkbn]);
			}
			
			CreateSyukeiRecList();
		}

		/// <summary>
		/// Rebuilds the list with the conditions and period saved by the last accepted dialog,
		/// picking up data changed since then.
		/// </summary>
		private void recalcButton_Click(object sender, EventArgs e)
		{
			CreateSyukeiRecList();
		}

		/// <summary>
		/// Prints the rows currently in syukeiRecList, including subtotal and total rows, without
		/// re-reading the data.
		/// </summary>
		private void printButton_Click(object sender, EventArgs e)
		{
			Prg526Report report = new Prg526Report();
			report.Print(tskkbn, kubunID, conditions, bgnday, endday, syukeiRecList);
		}

		///
		/// 終了操作
		///
		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();		
		}

		///
		/// ScrollWndイベント
		///
		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			// Draws the fixed column titles above the name area; they do not move with scrolling.
			foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields) {
				if (fieldInfo.Visible == true) {
					scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, 0);
					scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}
		
		/// <summary>
		/// Draws the data column titles shifted by the horizontal scroll offset only, because the
		/// header does not scroll vertically.
		/// </summary>
		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields) {
				if (fieldInfo.Visible == true) {
					Rectangle frameRect = fieldInfo.FrameRect;
					Rectangle textRect = fieldInfo.TextRect;
				
					frameRect.X += e.Offset.X;
					textRect.X += e.Offset.X;
					// A zero-width field is the trailing filler; it is widened to reach the
					// window's right edge whenever it starts inside the window.
					if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					}

					scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
					scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		/// <summary>
		/// Paints the fixed name columns for the visible rows: code and short name for partner
		/// rows, a centred label for subtotal and total rows, and the amount/tax captions on every
		/// row that has data.
		/// </summary>
		void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			int y = e.DrawRect.Y;
			for (int index = e.DrawRange.Top; index < e.DrawRange.Bottom; index++) {
				// Rows past the end of the list are still framed, with the detail brushes and no
				// text.
				SYUKEIREC rowRec = (index < syukeiRecList.Count) ? syukeiRecList[index] : null;
				// Selection takes precedence over the total colouring; any nonzero recdid counts
				// as a total row.
				Brush nameBackBrush = (index == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : (((rowRec == null) || (rowRec.recdid == 0)) ? MyApplication.NameBackBrush : MyApplication.NameTotalBackBrush);
				Brush nameTextBrush = (index == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : (((rowRec == null) || (rowRec.recdid == 0)) ? MyApplication.NameTextBrush : MyApplication.NameTotalTextBrush);
				for (int fieldIndex = 0; fieldIndex < scrollWndField.NameFields.Count; fieldIndex++) {
					ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[fieldIndex];
					if (fieldInfo.Visible == true) {
						Rectangle frameRect = fieldInfo.FrameRect;
						Rectangle textRect = fieldInfo.TextRect;

						frameRect.Y += y;
						textRect.Y += y;

						scrollWnd.DrawFrame(e.Graphics, frameRect, nameBackBrush, null, 0);

						if (rowRec != null) {
							switch (fieldIndex) {
							case 0:
								if (rowRec.recdid == 0) {
									scrollWnd.DrawText(e.Graphics, rowRec.tskcod, drawFont, nameTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								}
								break;
							case 1:
								if (rowRec.recdid == 0) {
									scrollWnd.DrawText(e.Graphics, torisakiMst2.GetShortName(tskkbn, rowRec.tskcod), drawFont, nameTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
								}
								else {
									// recdid 96 shows the category name followed by the total
									// suffix; any other nonzero value shows the grand total label.
									string buffer = ((rowRec.recdid == 96) ? kubunMst.GetName(kubunID, rowRec.kbncod)+"計" : "※合　　　計※");
									scrollWnd.DrawText(e.Graphics, buffer, drawFont, nameTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
								}
								break;
							case 2:
								scrollWnd.DrawText(e.Graphics, "金額", drawFont, nameTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
								break;
							case 3:
								scrollWnd.DrawText(e.Graphics, "税額", drawFont, nameTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
								break;
							default:
								break;
							}
						}
					}
				}
				
				y += e.DrawRect.Height;
			}
		}
		
		/// <summary>
		/// Paints the amount and tax cells of the visible rows by summing cells of the row's arrays
		/// according to the field index order set in the constructor.
		/// </summary>
		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int y = e.DrawRect.Y;
			for (int index = e.DrawRange.Top; index < e.DrawRange.Bottom; index++) {
				SYUKEIREC rowRec = (index < syukeiRecList.Count) ? syukeiRecList[index] : null;
				Brush dataBackBrush = (index == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : (((rowRec == null) || (rowRec.recdid == 0)) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush);
				Brush dataTextBrush = (index == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : (((rowRec == null) || (rowRec.recdid == 0)) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush);
				for (int fieldIndex = 0; fieldIndex < scrollWndField.DataFields.Count; fieldIndex++) {
					ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[fieldIndex];
					if (fieldInfo.Visible == true) {
						Rectangle frameRect = fieldInfo.FrameRect;
						Rectangle textRect = fieldInfo.TextRect;
					
						frameRect.X += e.Offset.X;
						frameRect.Y += y;
						textRect.X += e.Offset.X;
						textRect.Y += y;
						
						if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
							frameRect.Width = scrollWnd.Width - frameRect.Left;
						}
				
						scrollWnd.DrawFrame(e.Graphics, frameRect, dataBackBrush, null, 0);

						// The trailing filler field is framed but gets no text; field 13 has no
						// case and stays blank.
						if (rowRec != null && fieldIndex < scrollWndField.DataFields.Count - 1) {
							switch (fieldIndex) {
							case 0:
								// Credit total across every tax kind and price mode; for example,
								// 1000 outside-tax normal plus 300 exempt gives 1,300. The format
								// prints zero as 0 and keeps thousands separators.
								long kingak = rowRec.kingak[0, 0, 0] + rowRec.kingak[0, 0, 1] + rowRec.kingak[0, 1, 0] + rowRec.kingak[0, 1, 1] + rowRec.kingak[0, 2, 0] + rowRec.kingak[0, 2, 1];
								scrollWnd.DrawText(e.Graphics, kingak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 1:
								long szegak = rowRec.szegak[0, 0, 0] + rowRec.szegak[0, 0, 1] + rowRec.szegak[0, 1, 0] + rowRec.szegak[0, 1, 1] + rowRec.szegak[0, 2, 0] + rowRec.szegak[0, 2, 1];
								scrollWnd.DrawText(e.Graphics, szegak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 2:
								kingak = rowRec.kingak[1, 0, 0] + rowRec.kingak[1, 0, 1] + rowRec.kingak[1, 1, 0] + rowRec.kingak[1, 1, 1] + rowRec.kingak[1, 2, 0] + rowRec.kingak[1, 2, 1];
								scrollWnd.DrawText(e.Graphics, kingak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 3:
								szegak = rowRec.szegak[1, 0, 0] + rowRec.szegak[1, 0, 1] + rowRec.szegak[1, 1, 0] + rowRec.szegak[1, 1, 1] + rowRec.szegak[1, 2, 0] + rowRec.szegak[1, 2, 1];
								scrollWnd.DrawText(e.Graphics, szegak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 4:
								// The per-tax-kind columns combine credit and cash; for example,
								// credit 1000 and cash 500, both at normal rate outside-tax, show
								// 1,500.
								kingak = rowRec.kingak[0, 0, 0] + rowRec.kingak[1, 0, 0];
								scrollWnd.DrawText(e.Graphics, kingak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 5:
								szegak = rowRec.szegak[0, 0, 0] + rowRec.szegak[1, 0, 0];
								scrollWnd.DrawText(e.Graphics, szegak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 6:
								kingak = rowRec.kingak[0, 0, 1] + rowRec.kingak[1, 0, 1];
								scrollWnd.DrawText(e.Graphics, kingak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 7:
								szegak = rowRec.szegak[0, 0, 1] + rowRec.szegak[1, 0, 1];
								scrollWnd.DrawText(e.Graphics, szegak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 8:
								kingak = rowRec.kingak[0, 2, 0] + rowRec.kingak[1, 2, 0];
								scrollWnd.DrawText(e.Graphics, kingak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 9:
								szegak = rowRec.szegak[0, 2, 0] + rowRec.szegak[1, 2, 0];
								scrollWnd.DrawText(e.Graphics, szegak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 10:
								kingak = rowRec.kingak[0, 2, 1] + rowRec.kingak[1, 2, 1];
								scrollWnd.DrawText(e.Graphics, kingak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 11:
								szegak = rowRec.szegak[0, 2, 1] + rowRec.szegak[1, 2, 1];
								scrollWnd.DrawText(e.Graphics, szegak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 12:
								// Exempt amounts merge both price modes and both settlements; no
								// tax is shown under them.
								kingak = rowRec.kingak[0, 1, 0] + rowRec.kingak[1, 1, 0] + rowRec.kingak[0, 1, 1] + rowRec.kingak[1, 1, 1];
								scrollWnd.DrawText(e.Graphics, kingak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 14:
								// The grand totals add all twelve cells, so they equal field 0
								// plus field 2, and field 1 plus field 3.
								kingak = rowRec.kingak[0, 0, 0] + rowRec.kingak[0, 0, 1] + rowRec.kingak[0, 1, 0] + rowRec.kingak[0, 1, 1] + rowRec.kingak[0, 2, 0] + rowRec.kingak[0, 2, 1] + rowRec.kingak[1, 0, 0] + rowRec.kingak[1, 0, 1] + rowRec.kingak[1, 1, 0] + rowRec.kingak[1, 1, 1] + rowRec.kingak[1, 2, 0] + rowRec.kingak[1, 2, 1];
								scrollWnd.DrawText(e.Graphics, kingak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							case 15:
								szegak = rowRec.szegak[0, 0, 0] + rowRec.szegak[0, 0, 1] + rowRec.szegak[0, 1, 0] + rowRec.szegak[0, 1, 1] + rowRec.szegak[0, 2, 0] + rowRec.szegak[0, 2, 1] + rowRec.szegak[1, 0, 0] + rowRec.szegak[1, 0, 1] + rowRec.szegak[1, 1, 0] + rowRec.szegak[1, 1, 1] + rowRec.szegak[1, 2, 0] + rowRec.szegak[1, 2, 1];
								scrollWnd.DrawText(e.Graphics, szegak.ToString("#,###,##0"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
								break;
							default:
								break;
							}
						}
					}
				}
				
				y += e.DrawRect.Height;
			}
		}
		
		/// <summary>
		/// 取引先毎に期間内の発生(trdkbn 2)と期間消費税(trdkbn 4)を集計して一覧の行を作ります。
		/// 金額は明細の [決済区分][消費税区分][単価区分] に、外税の税額は消費税明細(meikbn 3)の
		/// 内訳から、内税の税額は内税明細の税額から加えます。区分別なら区分が変わる毎に小計(96)を、
		/// 最後に合計(99)を加えます。
		/// </summary>
		private void CreateSyukeiRecList()
		{
			// Clears first so that a cancelled or empty run leaves no old rows behind.
			syukeiRecList.Clear();

			// kubunKind values -1, 0 and 1 are passed on as 0, 2 and 4 to build the partner
			// selection.
			string condition = MyApplication.GetTorisakiSelectStr(tskkbn, conditions, kubunKind == -1 ? 0 : kubunKind == 0 ? 2 : 4, 2);
			// The progress maximum is the number of selected partners; Value advances once per
			// partner read.
			ProgressDialog progressDialog = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(condition));
			progressDialog.UpperMessage = "表示するデータを集計中です...";
			progressDialog.CancelButtonEnabled = true;
			progressDialog.Start();

			TORISAKIREC torisakiRec = new TORISAKIREC();
			HANBAIREC hanbaiRec = new HANBAIREC();
			SYUKEIREC subRec = null;
			SYUKEIREC totalRec = new SYUKEIREC();
			// The grand total is created up front but only appended if at least one row was kept.
			totalRec.recdid = 99;
			torisakiMst.OpenSqlDataReader(condition);
			while (torisakiMst.ReadSqlDataReader(torisakiRec)) {
				// 区分別のとき、区分が変わったら小計を加える
				short kbncod = kubunKind == 0 ? torisakiRec.kbncod1 : torisakiRec.kbncod2;
				// Subtotals assume the partner reader returns each category's partners together; a
				// category that appears twice in the sequence would get two subtotal rows.
				if (kubunKind != -1 && subRec != null && kbncod != subRec.kbncod) {
					syukeiRecList.Add(subRec);
					subRec = null;
				}

				SYUKEIREC rec = new SYUKEIREC();
				rec.tskcod = torisakiRec.tskcod;

				// One parameterised query per partner over the period, taking only trdkbn 2 and 4
				// rows and excluding noukbn 2 and meikbn 4 or above.
				SqlCommand command = new SqlCommand("select * from hanbai where tskkbn = @tskkbn and tskcod = @tskcod and hizuke >= @bgnday and hizuke <= @endday and (trdkbn = 2 or trdkbn = 4) and noukbn <> 2 and meikbn < 4", MdoConnection.GetOpenedConnection());
				command.Parameters.AddWithValue("@tskkbn", tskkbn);
				command.Parameters.AddWithValue("@tskcod", torisakiRec.tskcod);
				command.Parameters.AddWithValue("@bgnday", bgnday);
				command.Parameters.AddWithValue("@endday", endday);
				hanbaiDat.OpenSqlDataReader(command);
				while (hanbaiDat.ReadSqlDataReader(hanbaiRec)) {
					// keskbn 0 goes to the credit slot; every other value goes to the cash slot.
					int kes = hanbaiRec.keskbn == 0 ? 0 : 1;
					if (hanbaiRec.meikbn == 3) {
						// 消費税明細は外税の税額(通常・軽減)
						Tax tax = Tax.GetTaxFromSyohizeiRec(hanbaiRec);
						rec.szegak[kes, 0, 0] += tax.szegak1;
						rec.szegak[kes, 2, 0] += tax.szegak2;
					}
					else {
						// 軽減税率の適用日より前の軽減は通常、0・2 以外の消費税区分は非課税として扱う
						int sze = hanbaiRec.szekbn == 2 && hanbaiRec.hizuke < MyApplication.DateKeigen ? 0 : hanbaiRec.szekbn == 0 || hanbaiRec.szekbn == 2 ? hanbaiRec.szekbn : 1;
						// tnkmod 1 is the inclusive price mode; every other value counts as
						// outside-tax.
						int uchi = hanbaiRec.tnkmod == 1 ? 1 : 0;
						rec.kingak[kes, sze, uchi] += hanbaiRec.kingak;
						// Outside-tax amounts get their tax only from the meikbn 3 rows, so only
						// the tax of inclusive rows is added here; exempt rows add no tax.
						if (uchi == 1 && sze != 1) {
							rec.szegak[kes, sze, 1] += hanbaiRec.szegak;
						}
					}
				}
				hanbaiDat.CloseSqlDataReader();

				// The zero test runs on the raw figures, before any tax is subtracted.
				bool zero = true;
				foreach (long value in rec.kingak) if (value != 0) zero = false;
				foreach (long value in rec.szegak) if (value != 0) zero = false;
				if (printZero || !zero) {
					// 税抜きで印刷するときは内税の税額を金額から除く
					if (printZeinuki) {
						for (int kes = 0; kes < 2; kes++) {
							for (int sze = 0; sze < 3; sze++) {
								// For example, an inclusive amount of 1100 with tax 100 becomes
								// 1000; doing this before AddSyukeiRec keeps the subtotals and the
								// total on the same basis.
								rec.kingak[kes, sze, 1] -= rec.szegak[kes, sze, 1];
							}
						}
					}
					syukeiRecList.Add(rec);

					// A subtotal is opened only when a row is kept, so a category whose partners
					// are all skipped gets no subtotal.
					if (kubunKind != -1) {
						if (subRec == null) {
							subRec = new SYUKEIREC();
							subRec.recdid = 96;
							subRec.kbncod = kbncod;
						}
						AddSyukeiRec(subRec, rec);
					}
					AddSyukeiRec(totalRec, rec);
				}

				progressDialog.Value++;
				// Cancel stops reading partners; the rows gathered so far still get their pending
				// subtotal and the total.
				if (progressDialog.CancelButtonClicked) {
					break;
				}
			}
			torisakiMst.CloseSqlDataReader();

			// With no rows, neither a subtotal nor the total is added, so the grid is empty.
			if (syukeiRecList.Count > 0) {
				if (subRec != null) {
					syukeiRecList.Add(subRec);
				}
				syukeiRecList.Add(totalRec);
			}

			progressDialog.Close();

			// Selection and scroll position are reset because row indexes from the old list no
			// longer apply; the row count comes from the new list.
			scrollWnd.SelectedRowIndex = -1;
			scrollWnd.DataPos = new Point(0, 0);
			scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
			scrollWnd.Invalidate();
		}

		/// <summary>
		/// 集計行の金額と税額を別の集計行(小計・合計)へ加えます。
		/// </summary>
		private static void AddSyukeiRec(SYUKEIREC dst, SYUKEIREC src)
		{
			// Adds every one of the twelve amount cells and twelve tax cells; recdid, kbncod and
			// tskcod of dst are left unchanged.
			for (int kes = 0; kes < 2; kes++) {
				for (int sze = 0; sze < 3; sze++) {
					for (int uchi = 0; uchi < 2; uchi++) {
						dst.kingak[kes, sze, uchi] += src.kingak[kes, sze, uchi];
						dst.szegak[kes, sze, uchi] += src.szegak[kes, sze, uchi];
					}
				}
			}
		}

        /// <summary>
        /// Returns true when both records have the same trdkbn, trdtyp, inphzk, grpnum and inpnum,
        /// and false if any of the five differ.
        /// </summary>
        private bool  SameDenpyo(HANBAIREC hanbaiRec1, HANBAIREC hanbaiRec2)
		{
			if (hanbaiRec1.trdkbn == hanbaiRec2.trdkbn && hanbaiRec1.trdtyp == hanbaiRec2.trdtyp && 
				hanbaiRec1.inphzk == hanbaiRec2.inphzk && hanbaiRec1.grpnum == hanbaiRec2.grpnum && hanbaiRec1.inpnum == hanbaiRec2.inpnum) {
				return true;
			}
			
			return false;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only when called with disposing true, not from a finalizer.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the buttons, panels and grid, docks the grid between the top and bottom panels,
		/// and wires the click, paint and Shown handlers; the Text set here is overwritten by the
		/// constructor.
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
			this.printButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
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
			this.closeButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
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
			this.topPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
			this.bottomPanel.TabIndex = 5;
			// 
			// recalcButton
			// 
			this.recalcButton.Location = new System.Drawing.Point(8, 3);
			this.recalcButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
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
			this.scrollWnd.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
			// Prg526Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8.0F, 15.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 474);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "Prg526Form";
			this.Text = "得意先別売上一覧表";
			this.Shown += new System.EventHandler(this.Prg526Form_Shown);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
