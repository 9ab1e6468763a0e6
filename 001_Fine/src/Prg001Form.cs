/*
 * Lists the record rows that hanbaiDat reads for one pair of tskkbn and trdkbn in the virtual grid
 * scrollWnd, and acts as the hub for editing, copying, deleting, printing, PDF output, import and
 * export of those rows. Filter controls in the top panel feed CreateSelectCommandString, which
 * showButton_Click calls before it places the selection at the date in beginDateTimePicker; almost
 * every filter change ends in showButton_Click. The grid then pulls rows through
 * scrollWnd_GetRowRecordSet and orders them with HanbaiDat.Compare, and both use keyKind, which
 * only showButton_Click and SearchDenpyo derive from dispOrder. Every method opens and closes the
 * shared hanbaiDat reader within its own body. With isSelectDialog set, the form becomes a fixed
 * row picker whose result is read through SelectedRecord.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using FenviVan;
using MapleReport;

namespace Fine
{
	public partial class Prg001Form : Form
	{
		/// <summary>
		/// With trdkbn, selects which rows the form lists. tskkbn is 0 or 1 and trdkbn is 0 to 2,
		/// matching the dimensions of dupinfo, and trdkbn * 2 + tskkbn indexes CompanySetting.hden
		/// and builds the "0 001 n" menu codes.
		/// </summary>
		private byte tskkbn;
		private byte trdkbn;
		/// <summary>
		/// Copied into every key record, filter and dialog. This class never assigns it, so it
		/// keeps the byte default 0.
		/// </summary>
		private byte trdtyp;
		/// <summary>
		/// Lookup helpers that turn codes into display names while the form draws rows and fills
		/// the filter boxes.
		/// </summary>
		private KubunMst kubunMst = new KubunMst();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SitenMst sitenMst = new SitenMst();
		private SyohinMst syohinMst = new SyohinMst();
		private KikanDat kikanDat = new KikanDat();
		/// <summary>
		/// Shared reader for the list, the positioning query, searches and single-record checks.
		/// Each caller opens it, reads, and closes it before returning, so two of these steps must
		/// never overlap.
		/// </summary>
		private HanbaiDat hanbaiDat = new HanbaiDat();
		private bool isSelectDialog;
		/// <summary>
		/// Supplied through InitialRec before the form loads. Prg001Form_Load copies its codes into
		/// the filter boxes and its date into the start picker.
		/// </summary>
		private HANBAIREC initialRec;
		/// <summary>
		/// Fixed-pitch font, so that one measured character width can size every grid column.
		/// </summary>
		private Font drawFont;
		/// <summary>
		/// Column layout in character units. Fields are added in the same order that
		/// scrollWnd_DrawData numbers its colNo cases.
		/// </summary>
		private ScrollWndField scrollWndField;
		/// <summary>
		/// Equals 3 + tskkbn, so 3 or 4. It indexes UserSetting.ExportFile,
		/// UserSetting.ColumnIdList and DataSchema in the text export.
		/// </summary>
		private int dataKind;
		/// <summary>
		/// Kubun ids used for the two category filters: 6 and 7 when tskkbn is 0, otherwise 8 and
		/// 9.
		/// </summary>
		private byte kubunId1;
		private byte kubunId2;
		/// <summary>
		/// Sort key that every reader call and comparison uses: 0 for display orders 0 to 2, which
		/// key on inphzk, and 1 for order 3, which keys on hizuke.
		/// </summary>
		private int keyKind;
		/// <summary>
		/// ID of the selected order item, from 0 to 3. Values 0 and 1 also add an account filter or
		/// a work-group filter.
		/// </summary>
		private int dispOrder;
		private bool batchOrder;
		/// <summary>
		/// Depth counter for the check box handlers, which set each other's Checked values. Only
		/// the outermost handler, when the counter is back to 0, lays out the header and refreshes.
		/// </summary>
		private int eventCall;
		/// <summary>
		/// Set by the /STNCD command-line switch. It shows a separate branch-code column and widens
		/// the branch title to cover it.
		/// </summary>
		private bool sitenCodeDisp;

		/// <summary>
		/// Criteria remembered between SearchDenpyo calls, so that F11 and F12 can repeat the last
		/// search without reopening the dialog. searchDirection is 0 for backward and 1 for
		/// forward.
		/// </summary>
		private bool kikanSearch = true;
		private DateTime searchBeginday = DateTime.Today.AddMonths(-3);
		private DateTime searchEndday = DateTime.Today;
		private bool denpyoTotalPrint;
		private bool denpnoSearch;
		private bool shncodSearch;
		private bool shnnamSearch;
		private string searchShncod = "";
		private string searchShnnam = "";
		private int searchDenpno;
		private int searchMode;
		private int searchDirection = 1;
		/// <summary>
		/// Set for the length of a search, so that a repeated key press cannot start a second
		/// search while one is running.
		/// </summary>
		private bool busy;

		/// <summary>
		/// Copy target of a slip, given as the tskkbn and trdkbn of the slip window to open.
		/// </summary>
		private class duplicate
		{
			public byte tskkbn;
			public byte trdkbn;

			public duplicate(byte tskkbn, byte trdkbn)
			{
				this.tskkbn = tskkbn;
				this.trdkbn = trdkbn;
			}
		}

		/// <summary>
		/// Indexed as [trdkbn][tskkbn][slot]. Slot 0 feeds duplicateMenuItem2, slot 1 feeds
		/// duplicateMenuItem3, and null means that slot has no target. For example, trdkbn 1 with
		/// tskkbn 1 offers (1,0) and (1,2), and InitializeForm can replace the second with (0,1).
		/// </summary>
		private duplicate[][][] dupinfo = new duplicate[][][] {
			new duplicate[][] {
				new duplicate[] {
					new duplicate(0, 2),
					null,
				},
				new duplicate[] {
					new duplicate(1, 1),
					new duplicate(1, 2),
				},
			},
			new duplicate[][] {
				new duplicate[] {
					new duplicate(0, 2),
					null,
				},
				new duplicate[] {
					new duplicate(1, 0),
					new duplicate(1, 2),
				},
			},
			new duplicate[][] {
				new duplicate[] {
					new duplicate(1, 2),
					null,
				},
				new duplicate[] {
					new duplicate(1, 0),
					new duplicate(0, 2),
				},
			},
		};

		/// <summary>
		/// Used when the form is opened from a menu item. The caller gives the kind, the mode, and
		/// for a picker the preset code.
		/// </summary>
		public Prg001Form(byte tskkbn, byte trdkbn, bool isSelectDialog, string tskcod)
		{
			// メニュー項目から起動した場合
			InitializeForm(tskkbn, trdkbn, isSelectDialog, tskcod);
		}

		/// <summary>
		/// Used when the form starts from the command line. It resets every search field and the
		/// copy table before it reads the arguments.
		/// </summary>
		public Prg001Form(string[] args)
		{
			// コマンドラインから起動した場合

			// グローバル変数初期化
			kubunMst = new KubunMst();
			torisakiMst = new TorisakiMst();
			sitenMst = new SitenMst();
			syohinMst = new SyohinMst();
			kikanDat = new KikanDat();
			hanbaiDat = new HanbaiDat();
		
			kikanSearch = true;
			searchBeginday = DateTime.Today.AddMonths(-3);
			searchEndday = DateTime.Today;
			searchShncod = "";
			searchShnnam = "";
			searchDirection = 1;

			dupinfo = new duplicate[][][] {
				new duplicate[][] {
					new duplicate[] {
						new duplicate(0, 2),
						null,
					},
					new duplicate[] {
						new duplicate(1, 1),
						new duplicate(1, 2),
					},
				},
				new duplicate[][] {
					new duplicate[] {
						new duplicate(0, 2),
						null,
					},
					new duplicate[] {
						new duplicate(1, 0),
						new duplicate(1, 2),
					},
				},
				new duplicate[][] {
					new duplicate[] {
						new duplicate(1, 2),
						null,
					},
					new duplicate[] {
						new duplicate(1, 0),
						new duplicate(0, 2),
					},
				},
			};

			// The first argument packs both kinds as kind = trdkbn * 2 + tskkbn. For example, "3"
			// gives tskkbn 1 and trdkbn 1. A missing or non-numeric value, or one above 5, falls
			// back to 5, which is tskkbn 1 and trdkbn 2.
			byte kind;
			// コマンドラインの引数を判定
			if (args.Length == 0 || !byte.TryParse(args[0], out kind) || kind < 0 || kind > 5) {
				// 引数がない
				// 引数が数値でない
				// 引数が範囲外
				kind = 5;
			}

			tskkbn = (byte)(kind % 2);
			trdkbn = (byte)(kind / 2);
			sitenCodeDisp = false;
			denpyoTotalPrint = false;

			// Switches can appear anywhere among the arguments. Each must match the whole
			// argument, ignoring case.
			foreach (string arg in args) {
				if (string.Compare(arg, "/STNCD", true) == 0) {
					sitenCodeDisp = true;
				}
				if (string.Compare(arg, "/ST", true) == 0) {
					denpyoTotalPrint = true;
				}
			}
			
			// A command-line start always opens the full list, never the picker, and starts with
			// no code filter.
			InitializeForm(tskkbn, trdkbn, false, "");
		}

		/// <summary>
		/// Has effect only when set before Load, because only Prg001Form_Load reads initialRec.
		/// </summary>
		public HANBAIREC InitialRec
		{
			set { initialRec = value; }
		}

		/// <summary>
		/// Gives the row record cached in the grid, not a fresh database read. It is null when no
		/// row is selected.
		/// </summary>
		public HANBAIREC SelectedRecord
		{
			get { return (HANBAIREC)scrollWnd.SelectedRowRecord; }
		}

		private void InitializeForm(byte tskkbn, byte trdkbn, bool isSelectDialog, string tskcod)
		{
			// Controls must exist before the kind-dependent texts, widths and visibility below are
			// applied to them.
			InitializeComponent();

			this.tskkbn = tskkbn;
			this.trdkbn = trdkbn;
			dataKind = 3 + tskkbn;

			this.isSelectDialog = isSelectDialog;

			// The batch-order layout applies only to tskkbn 1, trdkbn 1 in the BELTERIA edition. It
			// adds the delivery-date column and switches editing to HasseiDialog2.
			batchOrder = (tskkbn == 1 && trdkbn == 1 && MyApplication.SpecialEdition == SpecialEdition.BELTERIA);
	
			kubunId1 = (byte)((tskkbn == 0) ? 6 : 8);
			kubunId2 = (byte)((tskkbn == 0) ? 7 : 9);
			torisakiCheckBox.Text = MyApplication.GetTorisakiKindName(tskkbn) + "選択";
			tsknamTextBox.Width = 246;
			stnnamTextBox.Width = 164;
			kubunCheckBox1.Text = MyApplication.GetKubunIdName(kubunId1) + "選択";
			kubunCheckBox2.Text = MyApplication.GetKubunIdName(kubunId2) + "選択";
			kbnnamTextBox1.Width = 164;
			kbnnamTextBox2.Width = 164;
			// Per-kind settings are indexed by trdkbn * 2 + tskkbn. For example, trdkbn 2 with
			// tskkbn 1 reads entry 5. The nkbinp flag shows or hides the delivery-class filter.
			noukbnLabel.Visible = CompanySetting.hden[trdkbn * 2 + tskkbn].nkbinp == 1;
			noukbnComboBox.Visible = CompanySetting.hden[trdkbn * 2 + tskkbn].nkbinp == 1;

			noukbnComboBox.Items.Clear();
			// The "all" entry sits at index 0. CreateSelectCommandString reads SelectedIndex
			// rather than these IDs: index 0 adds no condition and index k adds noukbn = k - 1,
			// matching the tmode values 0 to 3 added next.
			noukbnComboBox.Items.Add(new IDValue(9, "全部"));
			for (int tmode = 0; tmode < 4; tmode++) {
				noukbnComboBox.Items.Add(new IDValue(tmode, EnumSelectBox.GetItemName(tskkbn + 2, tmode)));
			}
			noukbnComboBox.SelectedIndex = 0;

			orderComboBox.Items.Clear();
			// Which order items exist depends on the login account and on group mode. Each item
			// carries a fixed ID, so dispOrder does not depend on its position in the list.
			if (MyApplication.LoginAccount.actcod != 0) {
				orderComboBox.Items.Add(new IDValue(0, "利用者入力順"));
			}
			if (MyApplication.MultiGroupEnabled) {
				orderComboBox.Items.Add(new IDValue(1, "グループ入力順"));
			}
			if (MyApplication.LoginAccount.actcod != 0 || MyApplication.MultiGroupEnabled) {
				orderComboBox.Items.Add(new IDValue(2, "全データ入力順"));
			}
			else {
				orderComboBox.Items.Add(new IDValue(2, "入力順"));
			}
			orderComboBox.Items.Add(new IDValue(3, MyApplication.GetTradeName(tskkbn, trdkbn) + "日順"));

			// Count - 2 selects the item just before the date order, which is always the
			// input-order item with ID 2.
			orderComboBox.SelectedIndex = orderComboBox.Items.Count - 2;

			// Sizes the combo box to its longest entry, at about 14 pixels per character plus 25.
			// For example, 7 characters give 123 pixels. The order controls and the delivery-class
			// controls are then placed from right to left, starting at beginLabel.
			int maxLength = 0;
			foreach (IDValue item in orderComboBox.Items) {
				if (item.ToString().Length > maxLength) {
					maxLength = item.ToString().Length;
				}
			}
			orderComboBox.Width = maxLength * 14 + 25;
			orderComboBox.Left = beginLabel.Left - orderComboBox.Width - 8;
			orderLabel.Left = orderComboBox.Left - orderLabel.Width;

			noukbnComboBox.Left = orderLabel.Left - noukbnComboBox.Width - 8;
			noukbnLabel.Left = noukbnComboBox.Left - noukbnLabel.Width;

			this.tskcodTextBox.ImeMode = (System.Windows.Forms.ImeMode)CompanySetting.tcdime[(int)tskkbn];
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));

		    Graphics g = scrollWnd.CreateGraphics();
			// Subtracting the width of "M" from the width of "MM" cancels the fixed padding that
			// MeasureString adds, which leaves the advance of one character.
			int unitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			// The row height is 1.4 times the font height, plus 1. For example, a height of 15
			// gives 15 * 14 / 10 + 1 = 22 pixels.
			int unitHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;

			int tvkbn = trdkbn * 2 + tskkbn;
			// The tax column needs 9 units only when both the tax class and the price mode are
			// shown, as in a text like "標準(抜)". Otherwise 5 units are enough.
			int zeiwid = ((CompanySetting.hden[tvkbn].skbinp == 1 && CompanySetting.hden[tvkbn].tmdinp == 1) ? 9 : 5);

			scrollWndField = new ScrollWndField(unitWidth, unitHeight);
			// The title row has 16 data titles and the data row has 17 fields, because the branch
			// code and the branch name share one title. When sitenCodeDisp is set, that title is
			// 14 units wide, the 5 of the code plus the 9 of the name. The last field of each row
			// has width 0 and is stretched to the window edge when it is drawn.
			scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "入力番号", !isSelectDialog);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, MyApplication.GetTradeName(tskkbn, trdkbn) + "日", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", !isSelectDialog);
			scrollWndField.AddDataTitleField("H", 0, 0, sitenCodeDisp ? 14 : 9, 1, 0.3, 0, 0.3, 0, "支店名", CompanySetting.hden[tvkbn].stninp == 1);
			scrollWndField.AddDataTitleField("H", 0, 0, 5, 1, 0.3, 0, 0.3, 0, "決済", CompanySetting.hden[tvkbn].kkbinp == 1);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "納品日", batchOrder);
			scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.hden[tvkbn].kkkinp == 1);
			scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入数", CompanySetting.hden[tvkbn].irsinp == 1);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "数量", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "単価", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "金額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, zeiwid, 1, 0.3, 0, 0.3, 0, (zeiwid == 5) ? "税区" : "税区分", CompanySetting.hden[tvkbn].skbinp == 1 || CompanySetting.hden[tvkbn].tmdinp == 1);
			scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "摘要", CompanySetting.hden[tvkbn].tekinp == 1);
			scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

			scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
			// Visibility here must follow the title row, with the code column added, because the
			// draw handlers skip hidden fields but keep their colNo numbers.
			scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "入力番号", !isSelectDialog);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "日付", true);
			scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
			scrollWndField.AddDataField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "取引先名", !isSelectDialog);
			scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.2, 0, 0.2, 0, "コード", CompanySetting.hden[tvkbn].stninp == 1 && sitenCodeDisp);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "支店名", CompanySetting.hden[tvkbn].stninp == 1);
			scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.3, 0, 0.3, 0, "決済", CompanySetting.hden[tvkbn].kkbinp == 1);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "納品日", batchOrder);
			scrollWndField.AddDataField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
			scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.hden[tvkbn].kkkinp == 1);
			scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入数", CompanySetting.hden[tvkbn].irsinp == 1);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "数量", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "単価", true);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "金額", true);
			scrollWndField.AddDataField("H", 0, 0, zeiwid, 1, 0.3, 0, 0.3, 0, "税区分", CompanySetting.hden[tvkbn].skbinp == 1 || CompanySetting.hden[tvkbn].tmdinp == 1);
			scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "摘要", CompanySetting.hden[tvkbn].tekinp == 1);
			scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

			// NameWidth and DataWidth are valid only after this recalculation, so it must come
			// after the last Add call and before the grid sizes below.
			scrollWndField.RecalcLayout();

			scrollWnd.HeaderHeight = unitHeight;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = unitWidth;
			scrollWnd.DataUnitHeight = unitHeight;
			// The width in units is the ceiling of DataWidth / unitWidth. For example, 1500 pixels
			// with units of 8 give (1499) / 8 + 1 = 188. The height is Int32.MaxValue because rows
			// are fetched on demand rather than counted.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, Int32.MaxValue);

			// The picker keeps only the date order and hides the filter check boxes. Its customer
			// filter therefore stays fixed on the code passed in, and only the date and delivery
			// class can change.
			if (isSelectDialog) {
				// ダイアログのみ設定
				Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "レコード選択";
				orderComboBox.Items.Clear();
				orderComboBox.Items.Add(new IDValue(3, MyApplication.GetTradeName(tskkbn, trdkbn) + "日順"));
				orderComboBox.SelectedIndex = 0;

				torisakiCheckBox.Checked = true;
				tskcodTextBox.Text = tskcod;
				
				torisakiCheckBox.Visible = false;
				sitenCheckBox.Visible = false;
				kubunCheckBox1.Visible = false;
				kubunCheckBox2.Visible = false;
				orderLabel.Visible = false;
				orderComboBox.Visible = false;

				// Sizes the window to the grid's needed size plus both panels. The window then
				// becomes a fixed dialog outside the taskbar.
				Size sz = scrollWnd.GetNeedSize(0, 16);
				sz.Height += topPanel.Height + bottomPanel.Height;
				ClientSize = sz;

				FormBorderStyle = FormBorderStyle.FixedDialog;
				MaximizeBox = false;
				MinimizeBox = false;
				ShowInTaskbar = false;

				// Select and Cancel take the slots freed by the hidden Print and PDF buttons.
				selectButton.Location = printButton.Location;
				cancelButton.Location = pdfButton.Location;

				printButton.Visible = false;
				pdfButton.Visible = false;
				fileButton.Visible = false;
				closeButton.Visible = false;

				selectButton.Visible = true;
				cancelButton.Visible = true;

				addNewMenuItem.Visible = false;
				modifyMenuItem.Visible = false;
				deleteMenuItem.Visible = false;
				duplicateMenuItem.Visible = false;
				duplicateMenuItem2.Visible = false;
				duplicateMenuItem3.Visible = false;
				toolStripSeparator1.Visible = false;
				toolStripSeparator2.Visible = false;
			}
			else {
				// FORM本体のみ設定
				Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "一覧";
				// The PDF button is kept only when PDF mail attachment is enabled and tskkbn is 1
				// with trdkbn 0 or 2. Otherwise File and Close each move one slot left into the
				// gap.
				if (!(MyApplication.PDFAttachMailEnabled && tskkbn == 1 && (trdkbn == 0 || trdkbn == 2))) {
					closeButton.Location = fileButton.Location;
					fileButton.Location = pdfButton.Location;
					pdfButton.Visible = false;
				}
			}

			//編集メニューを設定
			addNewMenuItem.Text = "新規" + MyApplication.GetDenpyoName(tskkbn, trdkbn);
			modifyMenuItem.Text = MyApplication.GetDenpyoName(tskkbn, trdkbn) + "変更";
			deleteMenuItem.Text = MyApplication.GetDenpyoName(tskkbn, trdkbn) + "削除";

			duplicateMenuItem.Text = "この伝票を新規" + MyApplication.GetDenpyoName(tskkbn, trdkbn) + "へ複写";

			// 該当メニューがあれば複写先を変更
			if (MyApplication.UserMenu.SearchMenuItem("0 001 2", false) != null) {
				dupinfo[1][1][1] = new duplicate(0, 1);
			}

			// 複写先にメニューがなければ項目表示非表示
			duplicate dup1 = dupinfo[trdkbn][tskkbn][0];
			duplicate dup2 = dupinfo[trdkbn][tskkbn][1];
			if (dup1 != null && MyApplication.UserMenu.SearchMenuItem(String.Format("0 001 {0}", dup1.trdkbn * 2 + dup1.tskkbn), false) != null) {
				duplicateMenuItem2.Text = "この伝票を新規" + MyApplication.GetDenpyoName(dup1.tskkbn, dup1.trdkbn) + "へ複写";
			}
			else {
				duplicateMenuItem2.Visible = false;
			}

			if (dup2 != null && MyApplication.UserMenu.SearchMenuItem(String.Format("0 001 {0}", dup2.trdkbn * 2 + dup2.tskkbn), false) != null) {
				duplicateMenuItem3.Text = "この伝票を新規" + MyApplication.GetDenpyoName(dup2.tskkbn, dup2.trdkbn) + "へ複写";
			}
			else {
				duplicateMenuItem3.Visible = false;
			}

			if (tskkbn == 0 && trdkbn == 2) {
				printDenpyoMenuItem.Visible = false;
			}
			else {
				printDenpyoMenuItem.Text = MyApplication.GetDenpyoName(tskkbn, trdkbn);
			}

			// Each print item appears only for the kinds, forms or editions it supports. For
			// example, invoices require tskkbn 1, trdkbn 2 and a configured invoice form name.
			printInvoiceMenuItem.Visible = (tskkbn == 1 && trdkbn == 2 && CompanySetting.okrfrm[0] != String.Empty);
			printHaisoMenuItem.Visible = (tskkbn == 1 && CompanySetting.hsofrm[0] != String.Empty);
			printNifudaMenuItem.Visible = (tskkbn == 1 && MyApplication.SpecialEdition == SpecialEdition.NORDENO);
			printLabelMenuItem.Visible = (tskkbn == 0 && trdkbn == 2);
			printMeisaiNippoMenuItem.Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "明細日報";
			printDenpyoNippoMenuItem.Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "伝票日報";
			printNikkeihyoMenuItem.Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "日計表";
			printNouhinNippoMenuItem.Visible = batchOrder;

			printTorisakiMeisaiMenuItem.Text = string.Format("{0}別{1}明細", MyApplication.GetTorisakiKindName(tskkbn), MyApplication.GetTradeName(tskkbn, trdkbn));

			eosImportMenuItem.Visible = (MyApplication.EosEnabled && tskkbn == 1 && (trdkbn == 2 || trdkbn == 1));
			eosExportMenuItem.Visible = (MyApplication.EosEnabled && tskkbn == 1 && (trdkbn == 2 || trdkbn == 1));

			// Renames the PDF items from the default slip name to this kind's slip name.
			// Separators are skipped by the type test.
			foreach (ToolStripItem item in pdfMenu.Items) {
				if (item is ToolStripMenuItem) {
					item.Text = item.Text.Replace("売上伝票", MyApplication.GetDenpyoName(tskkbn, trdkbn));
				}
			}
		}

		private void Prg001Form_Load(object sender, EventArgs e)
		{
			// Fills the filter boxes from initialRec. The start date comes from the same field
			// that the current order keys on: inphzk for orders 0 to 2, hizuke for order 3.
			if (initialRec != null) {
				tskcodTextBox.Text = initialRec.tskcod;
				tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, initialRec.tskcod);
				stncodTextBox.Value = initialRec.stncod;
				stnnamTextBox.Text = sitenMst.GetShortName(tskkbn, initialRec.tskcod, initialRec.stncod);
				kbncodTextBox1.Value = initialRec.kbncod1;
				kbnnamTextBox1.Text = kubunMst.GetName(kubunId1, initialRec.kbncod1);
				kbncodTextBox2.Value = initialRec.kbncod2;
				kbnnamTextBox2.Text = kubunMst.GetName(kubunId2, initialRec.kbncod2);
				beginDateTimePicker.Value = (dispOrder < 3 ? initialRec.inphzk : initialRec.hizuke);
			}

			RecalcHeaderLayout();

			// The first load runs the same refresh as the Show button, then gives the keyboard to
			// the grid.
			this.showButton_Click(this, null);
			this.ActiveControl = this.scrollWnd;
		}

		private void Prg001Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter in a code box moves focus to the next control instead. The Leave handler of
			// the box then looks up the name and refreshes the list.
			if (e.KeyChar == 0x0D) {
				if (tskcodTextBox.Focused || stncodTextBox.Focused || kbncodTextBox1.Focused || kbncodTextBox2.Focused) {
					SelectNextControl(this.ActiveControl, true, true, true, true);
					e.Handled = true;
				}
			}
		}

		private void torisakiCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Setting Checked on the other boxes raises their handlers inside this one, and the
			// counter keeps them from refreshing on their own. Customer and branch filters exclude
			// both category filters. Clearing the customer filter also clears the branch filter,
			// because branches belong to a customer code.
			eventCall++;
			if (torisakiCheckBox.Checked) {
				kubunCheckBox1.Checked = false;
				kubunCheckBox2.Checked = false;
			}
			else {
				sitenCheckBox.Checked = false;
			}
			eventCall--;
			if (eventCall == 0) {
				RecalcHeaderLayout();
				this.showButton_Click(this, EventArgs.Empty);
			}
		}

		private void sitenCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			eventCall++;
			if (sitenCheckBox.Checked) {
				kubunCheckBox1.Checked = false;
				kubunCheckBox2.Checked = false;
			}
			eventCall--;
			if (eventCall == 0) {
				RecalcHeaderLayout();
				this.showButton_Click(this, EventArgs.Empty);
			}
		}

		private void kubunCheckBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Checking a category filter clears the customer, branch and other category filters,
			// so at most one category filter is active. For example, with the customer box
			// checked, this handler runs at depth 1, the nested customer handler runs at depth 2,
			// and only this one refreshes.
			eventCall++;
			if (kubunCheckBox1.Checked) {
				torisakiCheckBox.Checked = false;
				sitenCheckBox.Checked = false;
				kubunCheckBox2.Checked = false;
			}
			eventCall--;
			if (eventCall == 0) {
				RecalcHeaderLayout();
				this.showButton_Click(this, EventArgs.Empty);
			}
		}

		private void kubunCheckBox2_CheckedChanged(object sender, EventArgs e)
		{
			eventCall++;
			if (kubunCheckBox2.Checked) {
				torisakiCheckBox.Checked = false;
				sitenCheckBox.Checked = false;
				kubunCheckBox1.Checked = false;
			}
			eventCall--;
			if (eventCall == 0) {
				RecalcHeaderLayout();
				this.showButton_Click(this, EventArgs.Empty);
			}
		}

		private void tskcodTextBox_Leave(object sender, EventArgs e)
		{
			// Tag holds the last text that was processed. A Leave with no change therefore skips
			// the lookup and the query.
			if (tskcodTextBox.Tag != null && (string)tskcodTextBox.Tag == tskcodTextBox.Text) {
				return;
			}
			tskcodTextBox.Tag = tskcodTextBox.Text;
			tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, tskcodTextBox.Text.Trim());
			// A new customer code invalidates the branch. Clearing the branch Tag makes the next
			// branch Leave process even a code of 0.
			stncodTextBox.Tag = null;
			stncodTextBox.Value = decimal.Zero;
			stnnamTextBox.Text = "";
			this.showButton_Click(this, EventArgs.Empty);
		}

		private void torisakiButton_Click(object sender, EventArgs e)
		{
			// On OK, the chosen customer is treated like a typed code: the branch is reset and the
			// list is refreshed.
			TorisakiForm form = new TorisakiForm(tskkbn, true);
			if (form.ShowDialog() == DialogResult.OK) {
				tskcodTextBox.Tag = form.SelectedRecord.tskcod;
				tskcodTextBox.Text = form.SelectedRecord.tskcod;
				tsknamTextBox.Text = torisakiMst.GetShortName(form.SelectedRecord);
				stncodTextBox.Tag = null;
				stncodTextBox.Value = decimal.Zero;
				stnnamTextBox.Text = "";
				this.showButton_Click(this, EventArgs.Empty);
			}
		}

		private void stncodTextBox_Leave(object sender, EventArgs e)
		{
			// Tag holds the last processed code as a short. It starts null, so the first Leave
			// always looks up the name.
			if (stncodTextBox.Tag != null && (short)stncodTextBox.Tag == (short)stncodTextBox.Value) {
				return;
			}
			stncodTextBox.Tag = (short)stncodTextBox.Value;
			stnnamTextBox.Text = sitenMst.GetShortName(tskkbn, tskcodTextBox.Text.Trim(), (short)stncodTextBox.Value);
			this.showButton_Click(this, EventArgs.Empty);
		}

		private void sitenButton_Click(object sender, EventArgs e)
		{
			// The branch dialog is limited to the customer code currently typed.
			SitenSelectDialog form = new SitenSelectDialog(tskkbn, tskcodTextBox.Text.Trim());
			if (form.ShowDialog() == DialogResult.OK) {
				stncodTextBox.Tag = form.SelectedRecord.stncod;
				stncodTextBox.Value = form.SelectedRecord.stncod;
				stnnamTextBox.Text = sitenMst.GetShortName(form.SelectedRecord);
				this.showButton_Click(this, EventArgs.Empty);
			}
		}

		private void kbncodTextBox1_Leave(object sender, EventArgs e)
		{
			// Same Tag caching as the branch box, here for the first category code.
			if (kbncodTextBox1.Tag != null && (short)kbncodTextBox1.Tag == (short)kbncodTextBox1.Value) {
				return;
			}
			kbncodTextBox1.Tag = (short)kbncodTextBox1.Value;
			kbnnamTextBox1.Text = kubunMst.GetName(kubunId1, (short)kbncodTextBox1.Value);
			this.showButton_Click(this, EventArgs.Empty);
		}

		private void kubunButton1_Click(object sender, EventArgs e)
		{
			KubunForm form = new KubunForm(kubunId1, true);
			if (form.ShowDialog() == DialogResult.OK) {
				kbncodTextBox1.Tag = form.SelectedRecord.kbncod;
				kbncodTextBox1.Value = form.SelectedRecord.kbncod;
				kbnnamTextBox1.Text = form.SelectedRecord.kbnnam;
				this.showButton_Click(this, EventArgs.Empty);
			}
		}

		private void kbncodTextBox2_Leave(object sender, EventArgs e)
		{
			if (kbncodTextBox2.Tag != null && (short)kbncodTextBox2.Tag == (short)kbncodTextBox2.Value) {
				return;
			}
			kbncodTextBox2.Tag = (short)kbncodTextBox2.Value;
			kbnnamTextBox2.Text = kubunMst.GetName(kubunId2, (short)kbncodTextBox2.Value);
			this.showButton_Click(this, EventArgs.Empty);
		}

		private void kubunButton2_Click(object sender, EventArgs e)
		{
			KubunForm form = new KubunForm(kubunId2, true);
			if (form.ShowDialog() == DialogResult.OK) {
				kbncodTextBox2.Tag = form.SelectedRecord.kbncod;
				kbncodTextBox2.Value = form.SelectedRecord.kbncod;
				kbnnamTextBox2.Text = form.SelectedRecord.kbnnam;
				this.showButton_Click(this, EventArgs.Empty);
			}
		}

		private void noukbnComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.showButton_Click(this, EventArgs.Empty);
		}

		private void orderComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Falls back to order 2 while no item is selected.
			dispOrder = 2;
			if (orderComboBox.SelectedItem != null) {
				dispOrder = ((IDValue)orderComboBox.SelectedItem).ID;
			}
			RecalcHeaderLayout();
			this.showButton_Click(this, EventArgs.Empty);
		}

		private void showButton_Click(object sender, EventArgs e)
		{
			// The filter has to be rebuilt before opening the reader, because the query reads the
			// select command that this call leaves in hanbaiDat.
			CreateSelectCommandString();
			HANBAIREC rec = new HANBAIREC();
			rec.tskkbn = tskkbn;
			rec.trdkbn = trdkbn;
			rec.trdtyp = trdtyp;
			// The key record carries only the kind fields and the start date, in whichever date
			// field the current order sorts on.
			if (dispOrder < 3) {
				rec.inphzk = beginDateTimePicker.Value.Date;
			}
			else {
				rec.hizuke = beginDateTimePicker.Value.Date;
			}
			// Maps dispOrder to keyKind. For example, order 3 gives key 1, sorted on hizuke. Every
			// later reader call and comparison uses this value until it is next recomputed.
			keyKind = new int[] { 0, 0, 0, 1 }[dispOrder];
			// Looks first for a row at the start date, asking for one row.
			hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.CurrentIncludes, keyKind, rec, 1);
			if (hanbaiDat.SqlDataReaderHasRows) {
				hanbaiDat.ReadSqlDataReader(rec);
			}
			else {
				hanbaiDat.CloseSqlDataReader();
				// When no row is found at the start date, a second query reads up to half the
				// visible row count, at least 1. For example, 20 full rows read up to 10. Every
				// row goes into the same rec, so rec ends as the last row read.
				hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.EqualExcludesLt2, keyKind, rec, (scrollWnd.FullRowCount > 1 ? scrollWnd.FullRowCount / 2 : 1));
				if (hanbaiDat.SqlDataReaderHasRows) {
					do {
					}
					while (hanbaiDat.ReadSqlDataReader(rec));
				}
				else {
					// With no rows at all, the selection is cleared and the grid shows an empty
					// list.
					rec = null;
				}
			}
			hanbaiDat.CloseSqlDataReader();
			// The grid loads its rows around this record and selects it.
			scrollWnd.SelectedRowRecord = rec;
			scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.SelectRow);
			scrollWnd.Focus();
		}

		private void Prg001Form_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see keys before the focused control does. Enter in the date
			// picker refreshes, and F11 and F12 repeat the last search backward or forward,
			// matching the shortcut texts on the menu.
			if (e.KeyCode == Keys.Return && beginDateTimePicker.Focused) {
				this.showButton_Click(this, null);
			}

			if (e.KeyCode == Keys.F11) {
				SearchDenpyo(1);
			}

			if (e.KeyCode == Keys.F12) {
				SearchDenpyo(2);
			}
		}

		private void scrollWnd_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on the grid selects the row in picker mode, or otherwise opens it for editing.
			if (e.KeyCode == Keys.Return) {
				if (isSelectDialog) {
					selectButton_Click(sender, null);
				}
				else {
					editCommand_Click(modifyMenuItem, null);
				}
			}
		}

		private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) {
				int unitNo = 0;
				int colNo = 0;
				Rectangle unitRect = new Rectangle();
				// The menu opens only when GetPointDataInfo reports part 2 or 3 for the click
				// point.
				int pointPart = scrollWnd.GetPointDataInfo(e.Location, ref unitNo, ref colNo, ref unitRect);
				if (pointPart == 2 || pointPart == 3) {
					HANBAIREC rec = new HANBAIREC();
					// Re-reads the selected row from the database, so the edit items are enabled
					// only when the row still exists.
					bool selected = (scrollWnd.SelectedRowRecord != null && hanbaiDat.GetRecord(rec, (HANBAIREC)scrollWnd.SelectedRowRecord));
					modifyMenuItem.Enabled = selected;
					deleteMenuItem.Enabled = selected;
					duplicateMenuItem.Enabled = selected;
					editMenu.Show(scrollWnd, e.Location);
				}
			}
		}

		private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				int unitNo = 0;
				int colNo = 0;
				Rectangle unitRect = new Rectangle();
				int pointPart = scrollWnd.GetPointDataInfo(e.Location, ref unitNo, ref colNo, ref unitRect);
				if (pointPart == 2 || pointPart == 3) {
					if (isSelectDialog) {
						selectButton_Click(sender, null);
					}
					else {
						editCommand_Click(modifyMenuItem, null);
					}
				}
			}
		}

		private void editButton_Click(object sender, EventArgs e)
		{
			// Same check as the right-click menu. It also enables the two cross-kind copy items,
			// then opens the menu upward from the button.
			HANBAIREC rec = new HANBAIREC();
			bool selected = (scrollWnd.SelectedRowRecord != null && hanbaiDat.GetRecord(rec, (HANBAIREC)scrollWnd.SelectedRowRecord));
			modifyMenuItem.Enabled = selected;
			deleteMenuItem.Enabled = selected;
			duplicateMenuItem.Enabled = selected;
			duplicateMenuItem2.Enabled = selected;
			duplicateMenuItem3.Enabled = selected;
			editMenu.Show(bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			// The label submenu is rebuilt each time from the non-empty names in
			// CompanySetting.prcfrm. printLabelMenuItem_Click later uses the clicked item's text
			// as the file name.
			if (tskkbn == 0 && trdkbn == 2) {
				printLabelMenuItem.DropDownItems.Clear();
				foreach (string name in CompanySetting.prcfrm) {
					if (name != string.Empty) {
						printLabelMenuItem.DropDownItems.Add(name, null, printLabelMenuItem_Click);
					}
				}
			}
			printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void pdfButton_Click(object sender, EventArgs e)
		{
			HANBAIREC rec = new HANBAIREC();
			// Only the PDF for the selected row depends on a selection. The condition-based PDF
			// item stays enabled.
			bool selected = (scrollWnd.SelectedRowRecord != null && hanbaiDat.GetRecord(rec, (HANBAIREC)scrollWnd.SelectedRowRecord));
			createThisPDFMenuItem.Enabled = selected;
			pdfMenu.Show(bottomPanel, pdfButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void fileButton_Click(object sender, EventArgs e)
		{
			fileMenu.Show(bottomPanel, fileButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void selectButton_Click(object sender, EventArgs e)
		{
			HANBAIREC rec = new HANBAIREC();
			// Setting DialogResult on a modal form closes it. None keeps the picker open when
			// nothing is selected or the row is no longer in the database.
			if (scrollWnd.SelectedRowRecord == null || !hanbaiDat.GetRecord(rec, (HANBAIREC)scrollWnd.SelectedRowRecord)) {
				DialogResult = DialogResult.None;
			}
			else {
				DialogResult = DialogResult.OK;
			}
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
		{
			// The name column shows only the title frame and its text, centred.
			foreach (ScrollWndField.FIELDINFO item in scrollWndField.NameTitleFields) {
				if (item.Visible) {
					scrollWnd.DrawFrame(e.Graphics, item.FrameRect, MyApplication.TitleBackBrush, null, 0);
					scrollWnd.DrawText(e.Graphics, item.Text, drawFont, MyApplication.TitleTextBrush, item.TextRect, StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
		{
			foreach (ScrollWndField.FIELDINFO item in scrollWndField.DataTitleFields) {
				if (item.Visible) {
					Rectangle frameRect = item.FrameRect;
					Rectangle textRect = item.TextRect;
					frameRect.X += e.Offset.X;
					textRect.X += e.Offset.X;
					// A field of width 0 is stretched to the right edge of the grid, but only if
					// it starts inside the window after scrolling.
					if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
						frameRect.Width = scrollWnd.Width - frameRect.Left;
					}
					scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
					scrollWnd.DrawText(e.Graphics, item.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
				}
			}
		}

		private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
		{
			// The name column draws only empty title-colored frames, one per visible row, each
			// DrawRect.Height below the previous one.
			int y = e.DrawRect.Y;
			for (int unitNo = e.DrawRange.Top; unitNo < e.DrawRange.Bottom; unitNo++) {
				for (int colNo = 0; colNo < scrollWndField.NameFields.Count; colNo++) {
					ScrollWndField.FIELDINFO item = scrollWndField.NameFields[colNo];
					if (item.Visible) {
						Rectangle frameRect = item.FrameRect;		// 塗りつぶし矩形
						Rectangle textRect = item.TextRect;			// 文字列表示矩形
						frameRect.Y += y;
						textRect.Y += y;
						scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
					}
				}
				y += e.DrawRect.Height;
			}
		}

		private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
		{
			int y = e.DrawRect.Y;
			for (int unitNo = e.DrawRange.Top; unitNo < e.DrawRange.Bottom; unitNo++) {
				// Rows past the end of the data come back null. They still get their background
				// frames drawn and then skip all text.
				HANBAIREC rec = (HANBAIREC)scrollWnd.GetRowRecord(unitNo);
				// The selected row is the one that compares equal under the current keyKind, not
				// the same object.
				Brush fillBrush = (HanbaiDat.Compare(keyKind, rec, (HANBAIREC)scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush);
				Brush textBrush = (HanbaiDat.Compare(keyKind, rec, (HANBAIREC)scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush);
				for (int colNo = 0; colNo < scrollWndField.DataFields.Count; colNo++) {
					ScrollWndField.FIELDINFO item = scrollWndField.DataFields[colNo];
					if (item.Visible) {
						Rectangle frameRect = item.FrameRect;		// 塗りつぶし矩形
						Rectangle textRect = item.TextRect;			// 文字列表示矩形
						frameRect.X += e.Offset.X;
						frameRect.Y += y;
						textRect.X += e.Offset.X;
						textRect.Y += y;
						if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
							frameRect.Width = scrollWnd.Width - frameRect.Left;
						}
						// The first line of a slip, where linnum is 0, gets a pale green
						// background unless it is the selected row. This marks where each slip
						// starts.
						if (rec != null && rec.linnum == 0) {
							if (fillBrush == MyApplication.DataBackBrush) {
								fillBrush = Brushes.PaleGreen;
							}
						}
						scrollWnd.DrawFrame(e.Graphics, frameRect, fillBrush, null, 0);
						if (rec == null) {
							continue;
						}
						if (rec.linnum != 0 && colNo < 7) {
							continue;
						}
						switch (colNo) {
						case 0:		// 入力番号
							// Shows the input date as yyMMdd, then the group number modulo 100
							// with two digits, then the input number with four digits. For
							// example, grpnum 105 with inpnum 37 ends in "-05-0037".
							string inputNumber = string.Format("{0}-{1:00}-{2:0000}", MyApplication.GetDateString(rec.inphzk, "yyMMdd"), rec.grpnum % 100, rec.inpnum);
							scrollWnd.DrawText(e.Graphics, inputNumber, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
							break;
						case 1:		// 日付
							string hizukeText = MyApplication.GetDateString(rec.hizuke, "yy/MM/dd");
							scrollWnd.DrawText(e.Graphics, hizukeText, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
							break;
						case 2:		// 伝票番号
							scrollWnd.DrawText(e.Graphics, rec.denpno.ToString(), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
							break;
						case 3:		// 取引先名
							scrollWnd.DrawText(e.Graphics, torisakiMst.GetShortName(tskkbn, rec.tskcod), drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
							break;
						case 4:		// 支店コード
							// The "#" format leaves a branch code of 0 blank.
							scrollWnd.DrawText(e.Graphics, rec.stncod.ToString("#"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
							break;
						case 5:		// 支店名
							scrollWnd.DrawText(e.Graphics, sitenMst.GetShortName(tskkbn, rec.tskcod, rec.stncod), drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
							break;
						case 6:		// 決済
							// keskbn 0 shows 掛け, and any other value shows 現金.
							scrollWnd.DrawText(e.Graphics, (rec.keskbn == 0 ? "掛け" : "現金"), drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
							break;
						case 7:		// 納品日
							// A date equal to MyApplication.NullDate is treated as no date, and
							// the cell is left blank.
							if (rec.kijitu != MyApplication.NullDate) {
								string kijituText = MyApplication.GetDateString(rec.kijitu, "yy/MM/dd");
								scrollWnd.DrawText(e.Graphics, kijituText, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
							}
							break;
						case 8:		// 商品名
							// Detail classes 3 and 4 show a fixed label in place of the product
							// name. The label is written into rec.shnnam before drawing.
							if (rec.meikbn == 3) rec.shnnam = "(消費税)";
							if (rec.meikbn == 4) rec.shnnam = "(軽油税)";
							scrollWnd.DrawText(e.Graphics, rec.shnnam, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
							break;
						case 9:		// 規格
							scrollWnd.DrawText(e.Graphics, rec.kikaku, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
							break;
						case 10:	// 入数
							scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(rec.irisu), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
							break;
						case 11:	// 数量
							scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(rec.suryo), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
							break;
						case 12:	// 単価
							// Rows with delivery class 2 leave the price and the amount blank.
							if (rec.noukbn == 2) continue;
							scrollWnd.DrawText(e.Graphics, MyApplication.TankaString(rec.tanka), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
							break;
						case 13:	// 金額
							if (rec.noukbn == 2) continue;
							// The "#,###,###" format leaves an amount of 0 blank.
							scrollWnd.DrawText(e.Graphics, rec.kingak.ToString("#,###,###"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
							break;
						case 14:	// 金額の税区分
							// The tax cell is empty for zero amounts. The class comes from szekbn,
							// 0 to 2. The price mode from tnkmod is added unless szekbn is 1, in
							// short form when both parts appear. For example, szekbn 2 and tnkmod
							// 1 with both settings on give "軽減(込)".
							if (rec.kingak == 0) continue;

							int tvkbn = trdkbn * 2 + tskkbn;
							string zeiKubun = "";
							string tnzKubun = "";
							if (CompanySetting.hden[tvkbn].skbinp == 1) {
								zeiKubun = new string[] { "標準", "非課", "軽減" }[rec.szekbn];
							}
							if (CompanySetting.hden[tvkbn].tmdinp == 1 && rec.szekbn != 1) {
								tnzKubun = (CompanySetting.hden[tvkbn].skbinp == 1 ? new string[] { "(抜)", "(込)" } : new string[] { "税抜", "税込" })[rec.tnkmod];
							}
							scrollWnd.DrawText(e.Graphics, zeiKubun + tnzKubun, drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
							break;
						case 15:	// 摘要
							scrollWnd.DrawText(e.Graphics, rec.tekiyo, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
							break;
						}
					}
				}
				y += e.DrawRect.Height;
			}
		}

		private List<object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e)
		{
			List<object> recordSet = new List<object>();
			HANBAIREC keyRecord = null;
			// With no anchor record, the grid starts from the date in the picker, placed in the
			// date field that the current order sorts on.
			if (e.Record == null) {
				keyRecord = new HANBAIREC();
				keyRecord.tskkbn = tskkbn;
				keyRecord.trdkbn = trdkbn;
				keyRecord.trdtyp = trdtyp;
				if (dispOrder < 3) {
					keyRecord.inphzk = beginDateTimePicker.Value.Date;
				}
				else {
					keyRecord.hizuke = beginDateTimePicker.Value.Date;
				}
			}
			else {
				// Otherwise the anchor is cloned, so the reader works on its own copy and not on
				// the record cached in the grid.
				keyRecord = (HANBAIREC)((HANBAIREC)e.Record).Clone();
			}

			hanbaiDat.OpenSqlDataReader(e.openMode, keyKind, keyRecord, e.RecordCount);
			// Returns at most RecordCount rows, and fewer when the reader runs out.
			for (int i = 0; i < e.RecordCount; i++) {
				HANBAIREC rec = new HANBAIREC();
				if (!hanbaiDat.ReadSqlDataReader(rec)) {
					break;
				}
				recordSet.Add(rec);
			}
			hanbaiDat.CloseSqlDataReader();
			return recordSet;
		}

		private int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e)
		{
			return HanbaiDat.Compare(keyKind, (HANBAIREC)e.Record, (HANBAIREC)e.Record2);
		}

		private void editCommand_Click(object sender, EventArgs e)
		{
			// The batch-order layout edits through HasseiDialog2. EditMode is 1 from the modify
			// item and 2 from the copy item. Any other sender, including the new item, gives 0.
			// The dialog gets this form so that it can use the navigation and refresh methods
			// below.
			if (batchOrder) {
				new HasseiDialog2(tskkbn, trdkbn, trdtyp) {
					EditMode = (sender == modifyMenuItem ? 1 : (sender == duplicateMenuItem ? 2 : 0)),
					Prg001Form = this
				}.ShowDialog();
			}
			else {
				new HasseiDialog(tskkbn, trdkbn, trdtyp) {
					EditMode = (sender == modifyMenuItem ? 1 : (sender == duplicateMenuItem ? 2 : 0)),
					Prg001Form = this
				}.ShowDialog();
			}
		}

		/// <summary>
		/// 選択中の伝票を複写先(dupinfo)の種類の新規伝票へ複写します。
		/// </summary>
		private void duplicateMenuItem2_Click(object sender, EventArgs e)
		{
			// Slot 0 belongs to duplicateMenuItem2, and any other sender, which is
			// duplicateMenuItem3, takes slot 1. A clone of the cached row is put on
			// MyApplication.ClipHanbaiRec, and the target window is opened through the MDI parent,
			// so this form must be an MDI child of MainForm.
			duplicate dup = dupinfo[trdkbn][tskkbn][sender == duplicateMenuItem2 ? 0 : 1];
			if (dup == null || SelectedRecord == null)
				return;
			// The copy target's slip window loads the clip in EditMode 3 (Clip).
			MyApplication.ClipHanbaiRec = (HANBAIREC)SelectedRecord.Clone();
			((MainForm)this.MdiParent).ShowDenpyoForm(dup.tskkbn, dup.trdkbn);
		}

		private void searchMenuItem_Click( object sender, EventArgs e)
		{
			SearchDenpyo(0);
		}

		private void searchPrevMenuItem_Click(object sender, EventArgs e)
		{
			SearchDenpyo(1);
		}

		private void searchNextMenuItem_Click(object sender, EventArgs e)
		{
			SearchDenpyo(2);
		}

		private void deleteCommand_Click(object sender, EventArgs e)
		{
			HANBAIREC rec = new HANBAIREC();
			// Deletes only when the selected row still exists. rec then holds the fresh copy read
			// from the database.
			if (scrollWnd.SelectedRowRecord != null && hanbaiDat.GetRecord(rec, (HANBAIREC)scrollWnd.SelectedRowRecord)) {
				DeleteDenpyo(rec);
			}
		}

		private void printDenpyoMenuItem_Click(object sender, EventArgs e)
		{
			HasseiDenpyoPrint creator = new HasseiDenpyoPrint();
			creator.PrintBatch(tskkbn, trdkbn, trdtyp, 0);
		}

		private void printInvoiceMenuItem_Click(object sender, EventArgs e)
		{
			HasseiDenpyoPrint creator = new HasseiDenpyoPrint();
			creator.PrintBatch(tskkbn, trdkbn, trdtyp, 2);
		}

		private void printHaisoMenuItem_Click(object sender, EventArgs e)
		{
			// Fills the shipping dialog from the selected row. The quantity text is set only for a
			// positive quantity, and the dates default to today and tomorrow.
			HANBAIREC rec = new HANBAIREC();
			if (scrollWnd.SelectedRowRecord == null || !hanbaiDat.GetRecord(rec, (HANBAIREC)scrollWnd.SelectedRowRecord)) {
				return;
			}
			HaisoDialog form = new HaisoDialog();
			form.Hassobi = DateTime.Today;
			form.Todokebi = DateTime.Today.AddDays(1);
			form.TokuisakiCode = rec.tskcod;
			form.SitenCode = rec.stncod;
			form.HassosakiCode = rec.hskcod;
			form.SyohinCode = rec.shncod;
			form.SyohinName = rec.shnnam;
			if (rec.suryo > 0) {
				form.Kosu = (MyApplication.SuryoString(rec.suryo) + rec.tninam).Trim();
			}
			int kingaku = 0;
			// Sums the amounts of every row of the same slip, meaning the same six key columns,
			// whose meikbn is below 10. The read reuses rec, so the fields above had to be copied
			// out first.
			hanbaiDat.OpenSqlDataReader(string.Format("select * from hanbai where tskkbn= {0} and trdkbn = {1} and trdtyp = {2} and inphzk = '{3}' and grpnum = {4} and inpnum = {5} and meikbn < 10", rec.tskkbn, rec.trdkbn, rec.trdtyp, rec.inphzk, rec.grpnum, rec.inpnum));
			while (hanbaiDat.ReadSqlDataReader(rec)) {
				kingaku += rec.kingak;
			}
			hanbaiDat.CloseSqlDataReader();
			form.Kingaku = kingaku;
			form.ShowDialog();
		}

		private void printNifudaMenuItem_Click(object sender, EventArgs e)
		{
			HANBAIREC rec = new HANBAIREC();
			if (scrollWnd.SelectedRowRecord == null || !hanbaiDat.GetRecord(rec, (HANBAIREC)scrollWnd.SelectedRowRecord)) {
				return;
			}
			NifudaDialog nifudaDlg = new NifudaDialog();
			nifudaDlg.BinCode = rec.kbncod1;
			nifudaDlg.DestKubun = 0;
			nifudaDlg.DestCode = rec.tskcod;
			nifudaDlg.DestSubCode = rec.hskcod;
			nifudaDlg.SourceKubun = 2;
			nifudaDlg.SourceCode = "";
			nifudaDlg.SourceSubCode = 0;
			nifudaDlg.NifudaRecList.Clear();

			HanbaiDat tmpHanbaiDat = new HanbaiDat();
			TokusyoMst tokusyoMst = new TokusyoMst();
			// A separate HanbaiDat reads all lines of the slip keyed on its six columns, leaving
			// the shared list reader untouched.
			tmpHanbaiDat.CreateSelectCommandString("tskkbn", "trdkbn", "trdtyp", "inphzk", "grpnum", "inpnum");
			tmpHanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.CurrentExcludesGt2, 0, rec);
			SYOHINREC syohinRec = new SYOHINREC();
			TOKUSYOREC tokusyoRec = new TOKUSYOREC();
			while (tmpHanbaiDat.ReadSqlDataReader(rec)) {
				// Only detail classes 0 and 1 become tag rows. The part number comes from the
				// product master and the partner code from TokusyoMst with kind 1.
				if (rec.meikbn <= 1) {
					syohinMst.GetRecord(syohinRec, rec.shncod);
					tokusyoMst.GetRecord(tokusyoRec, (byte)1, rec.tskcod, rec.shncod);
					NifudaDialog.NIFUDAREC nifuda = new NifudaDialog.NIFUDAREC();
					nifuda.shncod = rec.shncod;
					nifuda.shnnam1 = rec.shnnam;
					nifuda.shnnam2 = "";
					nifuda.hinban = syohinRec.shacod;
					nifuda.aitecd = tokusyoRec.ashcod;
					nifuda.suryo = rec.suryo;
					nifudaDlg.NifudaRecList.Add(nifuda);
				}
			}
			nifudaDlg.ShowDialog();
		}

		private void printLabelMenuItem_Click(object sender, EventArgs e)
		{
			string filename = ((ToolStripMenuItem)sender).Text;
			SyohinLabelPrint labelPrint = new SyohinLabelPrint();
			labelPrint.Print(tskkbn, trdkbn, trdtyp, filename);
		}

		private void printMeisaiNippoMenuItem_Click(object sender, EventArgs e)
		{
			Prg001Report report = new Prg001Report();
			// Report kind 0. Slip totals in it follow the /ST switch, while the slip daily report
			// always prints them and the daily total never does.
			report.Print(0, tskkbn, trdkbn, batchOrder, denpyoTotalPrint);
		}

		private void printDenpyoNippoMenuItem_Click(object sender, EventArgs e)
		{
			Prg001Report report = new Prg001Report();
			report.Print(1, tskkbn, trdkbn, batchOrder, true);
		}

		private void printNikkeihyoMenuItem_Click(object sender, EventArgs e)
		{
			Prg001Report report = new Prg001Report();
			report.Print(2, tskkbn, trdkbn, batchOrder, false);
		}

		private void printNouhinNippoMenuItem_Click(object sender, EventArgs e)
		{
			Prg001Report2 report = new Prg001Report2();
			report.Print(tskkbn, trdkbn);
		}

		private void printTorisakiMeisaiMenuItem_Click(object sender, EventArgs e)
		{
			Prg001Report3 report = new Prg001Report3();
			report.Print(tskkbn, trdkbn, denpyoTotalPrint);
		}

		private void sendThisMenuItem_Click(object sender, EventArgs e)
		{
			HANBAIREC rec = new HANBAIREC();
			if (scrollWnd.SelectedRowRecord == null || !hanbaiDat.GetRecord(rec, (HANBAIREC)scrollWnd.SelectedRowRecord)) {
				return;
			}
			// PDFs go under the application folder, into a folder named after the slip plus "PDF",
			// with a subfolder for today in yyMMdd form.
			string folder = Path.Combine(UserSetting.ApplicationFolder, MyApplication.GetDenpyoName(tskkbn, trdkbn) + "PDF", DateTime.Today.ToString("yyMMdd"));
			HasseiDenpyoPDFCreate creator = new HasseiDenpyoPDFCreate();
			creator.Print(rec,folder,false);
		}

		private void sendCheckedMenuItem_Click(object sender, EventArgs e)
		{
			string folder = Path.Combine(UserSetting.ApplicationFolder, MyApplication.GetDenpyoName(tskkbn, trdkbn) + "PDF", DateTime.Today.ToString("yyMMdd"));
			HasseiDenpyoPDFCreate creator = new HasseiDenpyoPDFCreate();
            creator.PrintBatch(tskkbn, trdkbn, folder);
		}

		private void showPDFListMenuItem_Click(object sender, EventArgs e)
		{
			MainForm form1 = (MainForm)this.MdiParent;
			form1.ShowPDFForm(tskkbn, trdkbn);
		}

		private void ansImportMenuItem_Click(object sender, EventArgs e)
		{
			// Asks for a folder when none is stored. Answering No at the confirmation asks again,
			// Yes imports, and Cancel or a cancelled folder dialog aborts.
			bool needFolder = UserSetting.ASNReceiveFolder == string.Empty;
			while (true) {
				if (needFolder) {
					FolderBrowserDialog folderDlg = new FolderBrowserDialog();
					folderDlg.Description = "事前出荷データの場所を選択して下さい。";
					folderDlg.SelectedPath = UserSetting.ASNReceiveFolder;
					folderDlg.ShowNewFolderButton = true;
					if (folderDlg.ShowDialog() != DialogResult.OK) {
						return;
					}
					UserSetting.ASNReceiveFolder = folderDlg.SelectedPath;
					UserSetting.Modified = true;
				}
				DialogResult ret = FenviVan.ApplicationMessage.ConfirmExecution(string.Format("フォルダ({0})より事前出荷データをインポートしていいですか？", UserSetting.ASNReceiveFolder), MessageBoxButtons.YesNoCancel);
				if (ret == DialogResult.Cancel) {
					return;
				}
				if (ret == DialogResult.Yes) {
					break;
				}
				needFolder = true;
			}

			CultureInfo culture = new CultureInfo("ja-JP", false);
			// Each subfolder not starting with "." is treated as one customer code. Only .txt
			// files whose 12-character base name has a parseable yyyyMMdd in its last eight
			// characters are imported. A file is deleted once ASNImport returns true.
			foreach (string subFolder in Directory.GetDirectories(UserSetting.ASNReceiveFolder)) {
				if (!Path.GetFileName(subFolder).StartsWith(".")) {
					string tskcod = Path.GetFileName(subFolder);
					foreach (string fileName in Directory.GetFiles(subFolder, "*.txt")) {
						DateTime hsohzk;
						string baseName = Path.GetFileNameWithoutExtension(fileName);
						if (baseName.Length == 12 && DateTime.TryParseExact(baseName.Substring(4), "yyyyMMdd", culture, DateTimeStyles.None, out hsohzk) && ASNImport(fileName, tskcod, hsohzk)) {
							File.Delete(fileName);
						}
					}
				}
			}
			showButton_Click(this, null);
		}

		private bool ASNImport(string fileName, string tskcod, DateTime hsohzk)
		{
			DateTime nowDate = DateTime.Today;
			int nowInpnum = 0;
			// Finds today's highest input number for the work group among the shipment rows, so
			// that the new slips number on from it.
			string sql = string.Format("select top 1 * from hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and inphzk = '{0}' and grpnum = {1} order by inpnum desc", nowDate.ToShortDateString(), (UserSetting.WorkGroup));
			hanbaiDat.OpenSqlDataReader(sql);
			if (hanbaiDat.SqlDataReaderHasRows) {
				HANBAIREC rec = new HANBAIREC();
				hanbaiDat.ReadSqlDataReader(rec);
				nowInpnum = rec.inpnum;
			}
			hanbaiDat.CloseSqlDataReader();

			int maxRows = 0;
			// A first pass counts the lines to set the progress maximum. The second pass does the
			// import.
			using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("shift_jis"))) {
				while (sr.ReadLine() != null) {
					maxRows++;
				}
				sr.Close();
			}

			ProgressDialog progDlg = new ProgressDialog("事前出荷データ取込", 0, maxRows);
			progDlg.UpperMessage = "事前出荷データを取込中です...";
			progDlg.CancelButtonEnabled = false;
			progDlg.Start();

			CultureInfo culture = new CultureInfo("ja-JP", false);
			SYOHINREC syohinRec = new SYOHINREC();
			using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("shift_jis"))) {
				string line;
				while ((line = sr.ReadLine()) != null) {
					// Each line must have at least 20 tab-separated fields. The Parse calls throw
					// on malformed numbers, and nothing in this method or its caller catches the
					// exception.
					string[] items = line.Split('\t');
					HANBAIREC rec = new HANBAIREC();
					rec.inphzk = nowDate;
					rec.grpnum = UserSetting.WorkGroup;
					rec.inpnum = nowInpnum;
					rec.trdtyp = 0;
					rec.tskkbn = byte.Parse(items[0]);
					rec.trdkbn = byte.Parse(items[1]);
					// Reads the date from the fifth character on. On failure TryParseExact leaves
					// hizuke as DateTime.MinValue, which nouhzk then copies.
					DateTime.TryParseExact(items[2].Substring(4), "yyyyMMdd", culture, DateTimeStyles.None, out rec.hizuke);
					rec.nouhzk = rec.hizuke;
					rec.denpno = int.Parse(items[3]);
					rec.tskcod = items[4].Trim();
					rec.stncod = short.Parse(items[5]);
					rec.buncod = short.Parse(items[6]);
					rec.hatkbn = byte.Parse(items[7]);
					rec.linnum = short.Parse(items[8]);
					// A line with linnum 0 starts a new slip and takes the next input number, and
					// the following lines share it. For example, starting from 12, lines with
					// linnum 0, 1, 0, 1 get 13, 13, 14, 14.
					if (rec.linnum == 0) {
						rec.inpnum = ++nowInpnum;
					}
					rec.shncod = items[9].Trim();
					rec.shnnam = items[10].Trim();
					rec.kikaku = items[11].Trim();
					rec.irisu = decimal.Parse(items[12]);
					rec.hakosu = int.Parse(items[13]);
					rec.jsuryo = decimal.Parse(items[14]);
					rec.suryo = decimal.Parse(items[15]);
					rec.tninam = items[16].Trim();
					rec.tanka = decimal.Parse(items[17]);
					rec.kingak = int.Parse(items[18]);
					rec.btanka = decimal.Parse(items[19]);

					// Product codes missing from the master are added with only the code and name
					// from the file.
					if (rec.shncod != string.Empty && !syohinMst.GetRecord(syohinRec, rec.shncod)) {
						syohinRec.shncod = rec.shncod;
						syohinRec.shnnam = rec.shnnam;
						syohinMst.InsertRecord(syohinRec);
					}
					hanbaiDat.InsertRecord(rec);
					progDlg.Value++;
				}
			}
			progDlg.Close();
			// Returns true on every path that reaches the end, so the caller deletes the file.
			return true;
		}

		private void eosImportMenuItem_Click(object sender, EventArgs e)
		{
			EOSImportDialog dlg = new EOSImportDialog(trdkbn);
			dlg.ShowDialog();
			// Refreshes after the import dialog closes, so that imported rows show.
			this.showButton_Click(this, null);
		}

		private void eosExportMenuItem_Click(object sender, EventArgs e)
		{
			EOSExportDialog dlg = new EOSExportDialog(trdkbn);
			dlg.ShowDialog();
		}

		private void textExportMenuItem_Click(object sender, EventArgs e)
		{
			ConditionWnd conditions = new ConditionWnd(ConditionWnd.Usage.Export);
			conditions.AddPane(new ConditionPaneColumn(dataKind, 1));
			conditions.AddPane(new ConditionPaneNippo(tskkbn, trdkbn));
			conditions.AddPane(new ConditionPaneExport(dataKind));
			conditions.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));

			ConditionDialog condDlg = new ConditionDialog(MyApplication.GetTradeName(tskkbn, trdkbn) + "データのエクスポート", conditions);
			if (condDlg.ShowDialog() == DialogResult.OK) {
				// ExportFile reads MyApplication.Conditions, so the dialog choices must be saved
				// before it runs.
				conditions.SaveConditions();
				ExportFile();
			}
		}

		public void DuplicateClipedDenpyo()
		{
			// Opens the edit dialog in clip mode, so it takes its data from
			// MyApplication.ClipHanbaiRec.
			if (batchOrder) {
				new HasseiDialog2(tskkbn, trdkbn, trdtyp) {
					EditMode = 3, // Clip
					Prg001Form = this
				}.ShowDialog();
			}
			else {
				new HasseiDialog(tskkbn, trdkbn, trdtyp) {
					EditMode = 3, // Clip
					Prg001Form = this
				}.ShowDialog();
			}
		}

		public void EditNewDenpyo()
		{
			if (batchOrder) {
				new HasseiDialog2(tskkbn, trdkbn, trdtyp) {
					EditMode = 0,
					Prg001Form = this
				}.ShowDialog();
			}
			else {
				new HasseiDialog(tskkbn, trdkbn, trdtyp) {
					EditMode = 0,
					Prg001Form = this
				}.ShowDialog();
			}
		}

		public bool HasPreviousRecord(HANBAIREC keyRecord)
		{
			// Clones the key so the caller's record is not changed. It then asks for one row below
			// the key, under the current filter and keyKind.
			HANBAIREC rec = (HANBAIREC)keyRecord.Clone();
			hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.LtExcludes, keyKind, rec, 1);
			bool result = hanbaiDat.SqlDataReaderHasRows;
			hanbaiDat.CloseSqlDataReader();
			return result;
		}

		public bool HasNextRecord(HANBAIREC keyRecord)
		{
			HANBAIREC rec = (HANBAIREC)keyRecord.Clone();
			// Pushing linnum to Int16.MaxValue starts the search past every line of the current
			// slip, under a key that orders lines last. The search then finds a later slip rather
			// than the next line.
			rec.linnum = Int16.MaxValue;
			hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.GtExcludes, keyKind, rec, 1);
			bool result = hanbaiDat.SqlDataReaderHasRows;
			hanbaiDat.CloseSqlDataReader();
			return result;
		}

		public bool MoveSelectedRecord(SetViewRecordMode setMode)
		{
			return scrollWnd.MoveSelectedRowRecord(setMode);
		}

		public void UpdateList(HANBAIREC hanbaiRec)
		{
			// Selecting the edited record repaints only its row when that row is already loaded.
			// When it is not loaded, index -1, the grid reloads centred on it.
			scrollWnd.SelectedRowRecord = hanbaiRec;
			int row = scrollWnd.SelectedRowIndex;
			if (row == -1) {
				scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.StoreCenter);
			}
			else {
				scrollWnd.InvalidateRecordList(row);
			}
		}

		public bool DeleteDenpyo(HANBAIREC hanbaiRec)
		{
			// Refuses the delete when MyApplication.HanbaiModifiable rejects the slip, then asks
			// for confirmation.
			if (!MyApplication.HanbaiModifiable(hanbaiRec)) {
				ApplicationMessage.ShowErrorMessage("この伝票は削除できません");
				return false;
			}

			if (ApplicationMessage.ConfirmExecution("この" + MyApplication.GetDenpyoName(tskkbn, trdkbn) + "を削除しますか？", MessageBoxButtons.YesNo) != DialogResult.Yes) {
				return false;
			}

			// A separate HanbaiDat reads and deletes every line of the slip, so the shared reader
			// used by the grid is not disturbed.
			HanbaiDat tmpHanbaiDat = new HanbaiDat();
			tmpHanbaiDat.CreateSelectCommandString("tskkbn", "trdkbn", "trdtyp", "inphzk", "grpnum", "inpnum");
			tmpHanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.CurrentExcludesGt2, 0, hanbaiRec);
			if (tmpHanbaiDat.SqlDataReaderHasRows) {
				HANBAIREC rec = new HANBAIREC();
				while (tmpHanbaiDat.ReadSqlDataReader(rec)) {
					tmpHanbaiDat.DeleteRecord(rec);
					// For trdkbn 2, deleting a line of detail class 0 or 2 with a nonzero quantity
					// and delivery class 0 or 2 undoes its effect on zikosu4. A product with a
					// zkoshn has that code read into the same syohinRec, so its parent is the one
					// adjusted. For example, deleting a tskkbn 1 line of 5 adds 5, and a tskkbn 0
					// line of 5 subtracts 5.
					if (trdkbn == 2) {
						if (rec.meikbn == 0 || rec.meikbn == 2) {
							if (rec.suryo != decimal.Zero) {
								if (rec.noukbn == 0 || rec.noukbn == 2) {
									SYOHINREC syohinRec = new SYOHINREC();
									if (syohinMst.GetRecord(syohinRec, rec.shncod)) {
										if (syohinRec.zkoshn == string.Empty || syohinMst.GetRecord(syohinRec, syohinRec.zkoshn)) {
											if (rec.tskkbn == 0) {
												syohinRec.zikosu4 -= rec.suryo;
											}
											else {
												syohinRec.zikosu4 += rec.suryo;
											}
											syohinMst.UpdateRecord(syohinRec);
										}
									}
								}
							}
						}
					}
				}
			}
			tmpHanbaiDat.CloseSqlDataReader();
			// Reloads the list around the old selection, now that the slip is gone.
			scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.StoreCenter);

			return true;
		}

		// ヘッダ部のレイアウトを再計算
		private void RecalcHeaderLayout()
		{
			// The picker hides all filter controls, so there is nothing to lay out.
			if (isSelectDialog) {
				return;
			}

			// 伝票種別を数値化
			int trdtyp = trdkbn * 2 + tskkbn;

			// 表示・非表示
			tskcodTextBox.Visible = torisakiCheckBox.Checked;
			tsknamTextBox.Visible = torisakiCheckBox.Checked;
			torisakiButton.Visible = torisakiCheckBox.Checked;
			// The local trdtyp holds trdkbn * 2 + tskkbn, not the field of the same name. The
			// branch filter appears only when the customer filter is on and branch entry is
			// enabled for this kind.
			sitenCheckBox.Visible = (torisakiCheckBox.Checked && CompanySetting.hden[trdtyp].stninp == 1);
			stncodTextBox.Visible = (sitenCheckBox.Visible && sitenCheckBox.Checked);
			stnnamTextBox.Visible = (sitenCheckBox.Visible && sitenCheckBox.Checked);
			sitenButton.Visible = (sitenCheckBox.Visible && sitenCheckBox.Checked);
			kubunCheckBox1.Visible = (CompanySetting.hden[trdtyp].dkbinp[0] == 1);
			kbncodTextBox1.Visible = kubunCheckBox1.Checked;
			kbnnamTextBox1.Visible = kubunCheckBox1.Checked;
			kubunButton1.Visible = kubunCheckBox1.Checked;
			kubunCheckBox2.Visible = (CompanySetting.hden[trdtyp].dkbinp[1] == 1);
			kbncodTextBox2.Visible = kubunCheckBox2.Checked;
			kbnnamTextBox2.Visible = kubunCheckBox2.Checked;
			kubunButton2.Visible = kubunCheckBox2.Checked;

			// 座標計算
			if (torisakiCheckBox.Checked) {
				tskcodTextBox.Left = torisakiCheckBox.Right;
				tsknamTextBox.Left = tskcodTextBox.Right + 1;
				torisakiButton.Left = tsknamTextBox.Right;
			}
			// left tracks the right edge of the last placed group. Each visible group starts 8
			// pixels after it, and its boxes are chained only when it is checked.
			int left = (torisakiCheckBox.Checked ? torisakiButton.Right : torisakiCheckBox.Right);
			if (sitenCheckBox.Visible) {
				sitenCheckBox.Left = left + 8;
				if (sitenCheckBox.Checked) {
					stncodTextBox.Left = sitenCheckBox.Right;
					stnnamTextBox.Left = stncodTextBox.Right + 1;
					sitenButton.Left = stnnamTextBox.Right;
				}
				left = (sitenCheckBox.Checked ? sitenButton.Right : sitenCheckBox.Right);
			}
			if (kubunCheckBox1.Visible) {
				kubunCheckBox1.Left = left + 8;
				if (kubunCheckBox1.Checked) {
					kbncodTextBox1.Left = kubunCheckBox1.Right;
					kbnnamTextBox1.Left = kbncodTextBox1.Right + 1;
					kubunButton1.Left = kbnnamTextBox1.Right;
				}
				left = (kubunCheckBox1.Checked ? kubunButton1.Right : kubunCheckBox1.Right);
			}
			if (kubunCheckBox2.Visible) {
				kubunCheckBox2.Left = left + 8;
				if (kubunCheckBox2.Checked) {
					kbncodTextBox2.Left = kubunCheckBox2.Right;
					kbnnamTextBox2.Left = kbncodTextBox2.Right + 1;
					kubunButton2.Left = kbnnamTextBox2.Right;
				}
			}
		}

		// 検索コマンドを作成
		private void CreateSelectCommandString()
		{
			// Joins the conditions with "and" inside one pair of parentheses, for example "(tskkbn
			// = 1 and trdkbn = 2 and ...)". The list always has the five fixed entries. Detail
			// class 2 rows and class 3 rows with zero amount never appear.
			List<string> selects = new List<string>();
			selects.Add(string.Format("tskkbn = {0}", tskkbn));
			selects.Add(string.Format("trdkbn = {0}", trdkbn));
			selects.Add(string.Format("trdtyp = {0}", trdtyp));
			selects.Add("meikbn <> 2");
			selects.Add("(meikbn <> 3 or kingak<>0)");
			if (dispOrder == 0) {
				// Order 0 shows only the login account's rows, and order 1 only the work group's
				// rows.
				selects.Add(string.Format("antcod = {0}", MyApplication.LoginAccount.actcod));
			}
			if (dispOrder == 1) {
				selects.Add(string.Format("grpnum = {0}", UserSetting.WorkGroup));
			}
			if (torisakiCheckBox.Checked) {
				// Single quotes in the typed code are doubled, so the value stays inside the SQL
				// string literal.
				selects.Add(string.Format("tskcod = '{0}'", tskcodTextBox.Text.Trim().Replace("'", "''")));
			}
			// The branch condition applies only while its check box is visible, which needs the
			// customer filter to be on.
			if (sitenCheckBox.Visible && sitenCheckBox.Checked) {
				selects.Add(string.Format("stncod = {0}", stncodTextBox.Value));
			}
			if (kubunCheckBox1.Checked) {
				selects.Add(string.Format("kbncod1 = {0}", kbncodTextBox1.Value));
			}
			if (kubunCheckBox2.Checked) {
				selects.Add(string.Format("kbncod2 = {0}", kbncodTextBox2.Value));
			}
			if (noukbnComboBox.SelectedIndex > 0) {
				selects.Add(string.Format("noukbn = {0}", noukbnComboBox.SelectedIndex - 1));
			}
			string selectOption = "";
			if (selects.Count > 0) {
				for (int i = 0; i < selects.Count; i++) {
					selectOption += (i == 0 ? "(" : " and ");
					selectOption += selects[i];
				}
				selectOption += ")";
			}
			hanbaiDat.CreateSelectCommandStringWithOption(selectOption);
		}

		// Fileエキスポート
		private void ExportFile()
		{
			// Builds the export query from the saved conditions. nipodr below 3 filters on inphzk
			// using bgnday2[0] and endday2[0]. Otherwise it filters on hizuke using the per-kind
			// ranges, and the account, group and customer-range conditions work as they do in the
			// list.
			Conditions conditions = MyApplication.Conditions;
			string sql = String.Format("select * from Hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = 0", tskkbn, trdkbn);
			if (conditions.nipodr[tskkbn, trdkbn] < 3) {
				sql += String.Format(" and inphzk >= '{0}' and inphzk <= '{1}'", conditions.bgnday2[0].ToShortDateString(), conditions.endday2[0].ToShortDateString());
			}
			else {
				sql += String.Format(" and hizuke >= '{0}' and hizuke <= '{1}'", conditions.bgnday[tskkbn, trdkbn].ToShortDateString(), conditions.endday[tskkbn, trdkbn].ToShortDateString());
			}
			if (conditions.nipodr[tskkbn, trdkbn] == 0) {
				sql += String.Format(" and antcod = {0}", MyApplication.LoginAccount.actcod);
			}
			if (conditions.nipodr[tskkbn, trdkbn] == 1) {
				sql += String.Format(" and grpnum = {0}", UserSetting.WorkGroup);
			}
			if (conditions.bgntsk[tskkbn] != String.Empty) {
				sql += String.Format(" and tskcod >= '{0}'", conditions.bgntsk[tskkbn].Replace("'", "''"));
			}
			if (conditions.endtsk[tskkbn] != String.Empty) {
				sql += String.Format(" and tskcod <= '{0}'", conditions.endtsk[tskkbn].Replace("'", "''"));
			}
			if (conditions.nipodr[tskkbn, trdkbn] < 3) {
				sql += " order by inphzk, grpnum, inpnum, linnum";
			}
			else {
				sql += " order by hizuke, inphzk, grpnum, inpnum, linnum";
			}
			hanbaiDat.OpenSqlDataReader(sql);
			if (!hanbaiDat.SqlDataReaderHasRows) {
				hanbaiDat.CloseSqlDataReader();
				ApplicationMessage.ShowErrorMessage("該当するレコードがありません");
				return;
			}

			string title = MyApplication.GetTradeName(tskkbn, trdkbn) + "データ";
			// The progress maximum is the row count of the same query.
			ProgressDialog progDlg = new ProgressDialog(title + "のエキスポート", 0, MdoTable.GetSelRecordCount(sql));
			progDlg.UpperMessage = title + "をファイルに出力中です...";
			progDlg.CancelButtonEnabled = true;
			progDlg.Start();

			// UserSetting.Separator selects tab, semicolon or comma, indexed 0 to 2. The file is
			// written in code page 932, and the optional header holds the ShortName of each chosen
			// column.
			string[] seps = new string[] { "\t", ";", "," };
			try {
				using (StreamWriter sw = new StreamWriter(UserSetting.ExportFile[dataKind], false, Encoding.GetEncoding(932))) {
					if (UserSetting.AddHeader) {
						bool first = true;
						foreach (int columnId in UserSetting.ColumnIdList[dataKind]) {
							DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
							if (column != null) {
								if (!first) sw.Write(seps[UserSetting.Separator]);
								sw.Write(column.ShortName);
								first = false;
							}
						}
						sw.WriteLine();
					}

					HANBAIREC rec = new HANBAIREC();
					while (hanbaiDat.ReadSqlDataReader(rec)) {
						progDlg.Value++;
						// On cancel, the reader is closed and the method returns. The using block
						// still closes the partly written file.
						if (progDlg.CancelButtonClicked) {
							hanbaiDat.CloseSqlDataReader();
							progDlg.Close();
							return;
						}
						bool first = true;
						foreach (int columnId in UserSetting.ColumnIdList[dataKind]) {
							DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
							if (column != null) {
								if (!first) sw.Write(seps[UserSetting.Separator]);
								// In the batch-order layout, column 13 is written as the full
								// kijitu date instead of the schema's field text.
								if (batchOrder && columnId == 13) {
									sw.Write(MyApplication.GetDateString(rec.kijitu, "yyyy/MM/dd"));
								}
								else {
									sw.Write(DataSchema.GetHanbaiFieldString(rec, columnId, false));
								}
								first = false;
							}
						}
						sw.WriteLine();
					}
				}
			}
			catch (Exception e) {
				ApplicationMessage.ShowErrorMessage(e.Message);
			}
			hanbaiDat.CloseSqlDataReader();
			progDlg.LowerMessage = string.Format(title + "をファイルに {0} 件出力しました", progDlg.Value);
			progDlg.WaitClose();
		}

		private void SearchDenpyo(int kind)
		{
			// Kind 0 opens the dialog, and so do F11 and F12 when no criterion is set yet. The
			// dialog edits the remembered criteria. Kinds 1 and 2 change only the direction: 1
			// backward, 2 forward.
			if (kind == 0 || (!denpnoSearch && !shncodSearch && !shnnamSearch)) {
				DenpyoSearchDialog dlg = new DenpyoSearchDialog(tskkbn, trdkbn);
				dlg.KikanSearch = kikanSearch;
				dlg.DenpnoSearch = denpnoSearch;
				dlg.ShncodSearch = shncodSearch;
				dlg.ShnnamSearch = shnnamSearch;
				dlg.SearchBeginday = searchBeginday;
				dlg.SearchEndday = searchEndday;
				dlg.SearchDenpno = searchDenpno;
				dlg.SearchShncod = searchShncod;
				dlg.SearchMode = searchMode;
				dlg.SearchShnnam = searchShnnam;
				dlg.SearchDirection = searchDirection;
				if (dlg.ShowDialog() != DialogResult.OK) {
					return;
				}
				kikanSearch = dlg.KikanSearch;
				denpnoSearch = dlg.DenpnoSearch;
				shncodSearch = dlg.ShncodSearch;
				shnnamSearch = dlg.ShnnamSearch;
				searchBeginday = dlg.SearchBeginday;
				searchEndday = dlg.SearchEndday;
				searchDenpno = dlg.SearchDenpno;
				searchShncod = dlg.SearchShncod;
				searchMode = dlg.SearchMode;
				searchShnnam = dlg.SearchShnnam;
				searchDirection = dlg.SearchDirection;
			}
			else {
				searchDirection = (kind == 1) ? 0 : 1;
			}

			if (busy) {
				return;
			}
			busy = true;

			// The criteria become extra "and" conditions. The slip-number criterion also requires
			// linnum 0, so a match lands on the first line of the slip.
			string sql = "";
			if (kikanSearch) {
				sql += string.Format(" and hizuke >= '{0}' and hizuke <= '{1}'", searchBeginday.ToShortDateString(), searchEndday.ToShortDateString());
			}
			if (denpnoSearch) {
				sql += string.Format(" and denpno = '{0}' and linnum = 0", searchDenpno);
			}
			if (shncodSearch && searchMode == 0) {
				sql += string.Format(" and shncod like '{0}%'", searchShncod.Replace("'", "''"));
			}
			if (shncodSearch && searchMode == 1) {
				sql += string.Format(" and shncod = '{0}'", searchShncod.Replace("'", "''"));
			}
			if (shnnamSearch) {
				sql += string.Format(" and shnnam like '%{0}%'", searchShnnam.Replace("'", "''"));
			}

			keyKind = new int[] { 0, 0, 0, 1 }[dispOrder];
			// Splices the criteria just before " ORDER BY" in the stored previous or next command
			// for the current key. A command without that clause cancels the search.
			string orgCommand = (searchDirection == 0 ? hanbaiDat.LtCommandString[keyKind] : hanbaiDat.GtCommandString[keyKind]);
			int find = orgCommand.IndexOf(" ORDER BY", StringComparison.CurrentCultureIgnoreCase);

			if (find < 0) {
				busy = false;
				return;
			}
			string newCommand = orgCommand.Substring(0, find) + sql + orgCommand.Substring(find);

			// Searching needs a selected row, whose clone is the starting key.
			if (scrollWnd.SelectedRowRecord == null) {
				busy = false;
				return;
			}
			bool found = false;
			HANBAIREC rec = (HANBAIREC)((HANBAIREC)scrollWnd.SelectedRowRecord).Clone();
			if (searchDirection == 0) {
				// The modified command is swapped in only for this one-row read and then restored,
				// because the grid's own scrolling uses the same command strings.
				hanbaiDat.LtCommandString[keyKind] = newCommand;
				hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.LtExcludes, keyKind, rec, 1);
				if (hanbaiDat.ReadSqlDataReader(rec)) {
					scrollWnd.SelectedRowRecord = rec;
					found = true;
				}
				hanbaiDat.CloseSqlDataReader();
				hanbaiDat.LtCommandString[keyKind] = orgCommand;
			}
			else {
				hanbaiDat.GtCommandString[keyKind] = newCommand;
				hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.GtExcludes, keyKind, rec, 1);
				if (hanbaiDat.ReadSqlDataReader(rec)) {
					scrollWnd.SelectedRowRecord = rec;
					found = true;
				}
				hanbaiDat.CloseSqlDataReader();
				hanbaiDat.GtCommandString[keyKind] = orgCommand;
			}
			if (!found) {
				ApplicationMessage.ShowErrorMessage("該当する伝票はありません");
			}
			// ビューを再表示
			if (scrollWnd.SelectedRowIndex == -1) {
				MoveSelectedRecord(SetViewRecordMode.StoreCenter);
			}
			busy = false;
		}
	}
}
