/*
 * Windows Forms screen for entering and editing hanbai slip rows in bulk. It works either for one
 * tskcod over a date period (mode 0) or for one date over a tskcod range (mode 1), chosen by the
 * first command-line argument. The condition dialog feeds LoadData, which reads the matching
 * hanbai rows into meisaiRecList grouped by the inphzk/grpnum/inpnum key and records each loaded
 * slip in oldDenpyoList. The grid reads cell text through CellValueNeeded; CellEntering,
 * CellValidating and CellValueChanged fill header defaults, check codes against the masters and
 * recompute quantity, price and amount. SaveData regroups the rows into slips, saves the changed
 * ones through HasseiDenpyo and deletes loaded slips that no longer have rows; the selector,
 * previous/next and close paths call it first, and the modified flag decides whether anything is
 * written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
	/// <summary>
	/// Form that keeps one flat list of detail rows, in which consecutive rows with the same
	/// inphzk/grpnum/inpnum form one slip. Header fields (grid fields below SHNCOD_ITEM) are kept
	/// equal across a slip's rows by copying them down whenever the first row changes. Rows whose
	/// inphzk is MyApplication.NullDate have not been saved yet and get temporary inpnum values
	/// above 1000000.
	/// </summary>
	public class Prg003Form : Form
	{
		//伝票種類
		byte tskkbn = 1;
		/// <summary>
		/// Fixed at 2 for this screen; together with tskkbn it forms hdenKind and appears in every
		/// hanbai query filter.
		/// </summary>
		byte trdkbn = 2;
		/// <summary>
		/// Never assigned in this class, so it holds 0, matching the trdtyp = 0 filter in the
		/// queries; it is passed to slip numbering, new headers and the delete command.
		/// </summary>
		byte trdtyp;

		//起動モード
		byte mode;				//0 = 取引先別 1 = 日付別
		/// <summary>
		/// Set only by the /h option in mode 1; it shows the second date column (data field 4),
		/// where a row can carry a date other than curHizuke.
		/// </summary>
		bool hzkinp;			//発生日入力		
		/// <summary>
		/// Index into CompanySetting.hden computed as trdkbn * 2 + tskkbn, so with trdkbn 2 it is 4
		/// when tskkbn is 0 and 5 when tskkbn is 1.
		/// </summary>
		int hdenKind;
		byte kubunId1;			//区分ID１
		byte kubunId2;			//区分ID2
		/// <summary>
		/// Filter applied in mode 1 against each tskcod's own simkbn; 0 means no filter and is
		/// shown as 全部 in the condition label.
		/// </summary>
		byte simkbn;			//締日区分

		//関数キーの動作
		char nextDateOp = '+';
		/// <summary>
		/// Characters typed at the start of a date cell to step from a base date; each repetition
		/// moves one more day, so with the defaults "--" means two days back.
		/// </summary>
		char prevDateOp = '-';
		/// <summary>
		/// Typed at the start of a tskcod or product code cell to copy from a row above; the number
		/// of leading repetitions is how many rows up GetCopyRecord looks.
		/// </summary>
		char prevItemOp = '*';

		//明細項目幅
		int tsknamLen = 30;
		/// <summary>
		/// Column widths in half-width characters; the constructor overrides them from /TSK, /STN,
		/// /DK1, /DK2, /SCD, /SUR, /TNK and /KNG options and uses them for both header and data
		/// field sizes.
		/// </summary>
		int stnnamLen = 20;
		int dkbnamLen1 = 20;
		int dkbnamLen2 = 20;
		int shncodLen = 16;
		int suryoLen = 12;
		int tankaLen = 12;
		int kingakLen = 12;

		//起動時ＤＢ参照用
		DateTime bgnday = DateTime.Today;
		/// <summary>
		/// Period used by mode 0 queries and tskcod range used by mode 1 queries, filled from the
		/// condition dialog; an empty bgntsk or endtsk leaves that end of the range open.
		/// </summary>
		DateTime endday = DateTime.Today;
		string bgntsk = "";
		string endtsk = "";

		//現在参照取引先
		TORISAKIREC curTorisakiRec = new TORISAKIREC();

		//現在参照日付
		DateTime curHizuke = DateTime.Today;

		//参照用マスタ
		KubunMst kubunMst = new KubunMst();
		/// <summary>
		/// Master readers reused for lookups throughout the form; no record is cached here, each
		/// lookup goes through the reader at the time it is needed.
		/// </summary>
		TorisakiMst torisakiMst = new TorisakiMst();
		SitenMst sitenMst = new SitenMst();
		HassosakiMst hassosakiMst = new HassosakiMst();
		SyohinMst syohinMst = new SyohinMst();
		TokusyoMst tokusyoMst = new TokusyoMst();
		KikanDat kikanDat = new KikanDat();
		/// <summary>
		/// Shared hanbai reader; navigation, LoadData, the repeat menu and GetGenkaTanka each open
		/// and close it in turn around their own query.
		/// </summary>
		HanbaiDat hanbaiDat = new HanbaiDat();

		//明細項目データ
		List<HANBAIREC> meisaiRecList = new List<HANBAIREC>();
		/// <summary>
		/// Header copies of the slips that LoadData read; SaveData removes each one it saves again,
		/// and whatever remains is deleted from hanbai as slips the user removed.
		/// </summary>
		List<HANBAIREC> oldDenpyoList = new List<HANBAIREC>();

		//発生伝票登録用
		HasseiDenpyo hasseiDenpyo = new HasseiDenpyo();

		//表示用フォント
		Font drawFont;

		//和暦変換用
		CultureInfo culture;

		//各種フラグ
		bool modified = false;
		/// <summary>
		/// Guard that stops the previous/next buttons from starting a second lookup while one is
		/// still running.
		/// </summary>
		bool busy = false;
		
		//新規伝票番号
		int newInputNum;

		//商品コード項目番号
		const int SHNCOD_ITEM = 14;

		//デザイナ変数
		private System.ComponentModel.IContainer components;
		private FenviVan.HyperGrid meisaiGrid;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Button conditionButton;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Label torisakiLabel;
		private System.Windows.Forms.TextBox tskcodTextBox;
		private FenviVan.MultiByteTextBox tsknamTextBox;
		private System.Windows.Forms.Button torisakiButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button previousButton;
		private System.Windows.Forms.Label hizukeLabel;
		private System.Windows.Forms.DateTimePicker hizukeDateTimePicker;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.ContextMenuStrip meisaiContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem insertLineMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteLineMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyLineMenuItem;
		private System.Windows.Forms.ToolStripSeparator meisaiContextMenuSeparator;
		private System.Windows.Forms.ToolStripMenuItem denpyoListMenuItem;
		private System.Windows.Forms.ToolStripMenuItem prevRepeatMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tankaInfoMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tokusyoTankaRegMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tankaModeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tankaChangeMenuItem;
		private System.Windows.Forms.CheckBox dummyCheckBox;
		private System.Windows.Forms.Label guidanceLabel;
		private System.Windows.Forms.ToolStripMenuItem syohizeKubunMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hikazeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsujyokazeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem keigenkazeMenuItem;
		private System.Windows.Forms.ToolStripSeparator tankaContextMenuSeparator;

		/// <summary>
		/// Reads the launch mode and options, then builds the grid columns from company settings.
		/// The first argument picks one of four launch kinds: kind 0 gives mode 0 with tskkbn 0, 1
		/// gives mode 0 with tskkbn 1, 2 gives mode 1 with tskkbn 0 and 3 gives mode 1 with tskkbn
		/// 1. A missing, non-numeric or larger value falls back to kind 1.
		/// </summary>
		public Prg003Form(string[] args)
		{
			this.InitializeComponent();

			//起動モード
			byte kind;
			// byte.TryParse rejects negatives and values over 255, and the kind > 3 check covers
			// the rest, so kind is always 0 to 3 after this line.
			if (args.Length == 0 || !byte.TryParse(args[0], out kind) || kind > 3)
				kind = 1;
			// Example: kind 3 gives mode 1 and tskkbn 3 % 2 = 1; kind 0 gives mode 0 and tskkbn 0.
			this.mode = (byte)(kind >= 2 ? 1 : 0);
			tskkbn = (byte)(kind % 2);

			//追加起動オプション指定
			foreach (string arg in args)
			{
				//発生日入力
				if (this.mode == 1 && string.Compare(arg, "/h", true) == 0)
					hzkinp = true;

				//次日演算子指定
				if (arg.StartsWith("/NHOP", StringComparison.CurrentCultureIgnoreCase) && arg.Length > 5)
					nextDateOp = arg[5];

				//前日演算子指定
				if (arg.StartsWith("/PHOP", StringComparison.CurrentCultureIgnoreCase) && arg.Length > 5)
					prevDateOp = arg[5];

				//コピー演算子指定
				if (arg.StartsWith("/PSOP", StringComparison.CurrentCultureIgnoreCase) && arg.Length > 5)
					prevItemOp = arg[5];

				//項目幅指定
				if (arg.StartsWith("/TSK", StringComparison.CurrentCultureIgnoreCase) && arg.Length > 4)
					tsknamLen = int.Parse(arg.Substring(4));
				// Each width option takes the text after its four-character prefix as the new
				// width, so /TSK40 sets tsknamLen to 40; the rest of the argument must parse as an
				// int.
				if (arg.StartsWith("/STN", StringComparison.CurrentCultureIgnoreCase) && arg.Length > 4)
					stnnamLen = int.Parse(arg.Substring(4));
				if (arg.StartsWith("/DK1", StringComparison.CurrentCultureIgnoreCase) && arg.Length > 4)
					dkbnamLen1 = int.Parse(arg.Substring(4));
				if (arg.StartsWith("/DK2", StringComparison.CurrentCultureIgnoreCase) && arg.Length > 4)
					dkbnamLen2 = int.Parse(arg.Substring(4));
				if (arg.StartsWith("/SCD", StringComparison.CurrentCultureIgnoreCase) && arg.Length > 4)
					shncodLen = int.Parse(arg.Substring(4));
				if (arg.StartsWith("/SUR", StringComparison.CurrentCultureIgnoreCase) && arg.Length > 4)
					suryoLen = int.Parse(arg.Substring(4));
				if (arg.StartsWith("/TNK", StringComparison.CurrentCultureIgnoreCase) && arg.Length > 4)
					tankaLen = int.Parse(arg.Substring(4));
				if (arg.StartsWith("/KNG", StringComparison.CurrentCultureIgnoreCase) && arg.Length > 4)
					kingakLen = int.Parse(arg.Substring(4));
			}

			//発生伝票種類
			hdenKind = (int)trdkbn * 2 + tskkbn;

			//区分ID
			kubunId1 = MyApplication.GetRealKubunId((byte)(tskkbn == 0 ? 6 : 8));
			// Both section ids go through MyApplication.GetRealKubunId, with the raw ids 6 and 7
			// used when tskkbn is 0 and 8 and 9 otherwise.
			kubunId2 = MyApplication.GetRealKubunId((byte)(tskkbn == 0 ? 7 : 9));

			//画面モード調整
			if (this.mode == 0)
			{
				// Mode 0 works on one tskcod, so the title and label name the tskcod kind and the
				// date picker is hidden.
				this.Text = $"{MyApplication.GetTorisakiKindName(tskkbn)}別{MyApplication.GetTradeName(tskkbn, trdkbn)}入力";
				torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);
				hizukeLabel.Visible = false;
				hizukeDateTimePicker.Visible = false;
			}
			else
			{
				// Mode 1 works on one date, so the tskcod controls are hidden and the date picker
				// and its label are moved right, next to the previous button.
				this.Text = $"日付別{MyApplication.GetTradeName(tskkbn, trdkbn)}入力";
				//
				torisakiLabel.Visible = false;
				tskcodTextBox.Visible = false;
				tsknamTextBox.Visible = false;
				torisakiButton.Visible = false;
				//
				hizukeLabel.Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "日";
				// Positions are computed right to left: the picker ends 2 pixels left of
				// previousButton and the label ends 2 pixels left of the picker.
				hizukeDateTimePicker.Location = new Point(previousButton.Left - hizukeDateTimePicker.Width - 2, hizukeDateTimePicker.Location.Y);
				hizukeLabel.Location = new Point(hizukeDateTimePicker.Left - hizukeLabel.Width - 2, hizukeLabel.Location.Y);
			}

			//表示用フォントを調整
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));

			//ハイパーグリッドを初期化
			Graphics g = meisaiGrid.CreateGraphics();
			// Width of "MM" minus width of "M" leaves the advance of one half-width character
			// without the padding that MeasureString adds to a single measurement.
			int adWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;	// 半角文字の幅を考慮
			// Row spacing is the character height times 14 / 10, using SHNCOD_ITEM (14) as the
			// multiplier; a height of 15 gives 15 * 14 / 10 = 21.
			int lnMargin = (int)g.MeasureString("M", drawFont).Height * SHNCOD_ITEM / 10;						    // 行間余白
			// Each flag is 1 in the slip settings when that optional column is wanted; it is
			// passed as the second argument of the matching header and data fields, where the
			// fixed columns pass true and the mode-dependent ones pass mode == 0 or mode == 1.
			bool stninp = CompanySetting.hden[hdenKind].stninp == 1;
			bool kkbinp = CompanySetting.hden[hdenKind].kkbinp == 1;
			bool dkbinp0 = CompanySetting.hden[hdenKind].dkbinp[0] == 1;
			bool dkbinp1 = CompanySetting.hden[hdenKind].dkbinp[1] == 1;
			bool nouinp = CompanySetting.hden[hdenKind].nouinp == 1;
			bool kkkinp = CompanySetting.hden[hdenKind].kkkinp == 1;
			bool irsinp = CompanySetting.hden[hdenKind].irsinp == 1;
			bool hksinp = CompanySetting.hden[hdenKind].hksinp == 1;
			bool skbinp = CompanySetting.hden[hdenKind].skbinp == 1;
			bool tmdinp = CompanySetting.hden[hdenKind].tmdinp == 1;
			bool gtkinp = CompanySetting.hden[hdenKind].gtkinp == 1;
			bool btkinp = CompanySetting.hden[hdenKind].btkinp == 1;
			bool tekinp = CompanySetting.hden[hdenKind].tekinp == 1;
			String hasseiText = MyApplication.GetTradeName(tskkbn, trdkbn) + "日";
			String tskkbnText = MyApplication.GetTorisakiKindName(tskkbn);
			String kubunIdText1 = MyApplication.GetKubunIdName(kubunId1);
			String kubunIdText2 = MyApplication.GetKubunIdName(kubunId2);

			// Initialize must run before any field is added, and RecalcLayout below after the last
			// one.
			meisaiGrid.Initialize(adWidth, lnMargin);

			//項目見出し
			meisaiGrid.AddHeaderNameField("№", true, "H", 0, 0, 4, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "№", 0.5, 0, 3, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("発生日", mode == 0, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, hasseiText, 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			// The tskcod header covers the 9-wide code field plus the tsknamLen + 1 name field, so
			// the default tsknamLen of 30 gives 40.
			meisaiGrid.AddHeaderField("取引先", mode == 1, "H", 0, 0, tsknamLen + 10, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, tskkbnText, 0.5, 0, tsknamLen + 9, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("伝票番号", true, "H", 0, 0, 10, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "伝票番号", 0.5, 0, 9, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("発生日", hzkinp, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, hasseiText, 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("支店", stninp, "H", 0, 0, stnnamLen + 6, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "支店", 0.5, 0, stnnamLen + 5, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("決済区分", kkbinp, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "決済区分", 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("伝票区分１", dkbinp0, "H", 0, 0, dkbnamLen1 + 6, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, kubunIdText1, 0.5, 0, dkbnamLen1 + 5, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("伝票区分２", dkbinp1, "H", 0, 0, dkbnamLen2 + 6, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, kubunIdText2, 0.5, 0, dkbnamLen2 + 5, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("納品日", nouinp, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "納品日", 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			// The product header spans the shncodLen + 1 code field and the 33-wide name field, so
			// the default shncodLen of 16 gives 50.
			meisaiGrid.AddHeaderField("商品", true, "H", 0, 0, shncodLen + 34, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "商品", 0.5, 0, shncodLen + 33, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("規格", kkkinp, "H", 0, 0, 17, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "規格", 0.5, 0, 16, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("入数", irsinp, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "入数", 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("箱数", hksinp, "H", 0, 0, 7, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "箱数", 0.5, 0, 6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("数量", true, "H", 0, 0, suryoLen + 1, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "数量", 0.5, 0, suryoLen, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("単位", true, "H", 0, 0, 5, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "単位", 0.5, 0, 4, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("単価", true, "H", 0, 0, tankaLen + 1, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "単価", 0.5, 0, tankaLen, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("金額", true, "H", 0, 0, kingakLen + 1, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "金額", 0.5, 0, kingakLen, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("消費税区分", skbinp, "H", 0, 0, 3, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "税", 0.5, 0, 2, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("単価表示区分", tmdinp, "H", 0, 0, 3, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "込", 0.5, 0, 2, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("摘要", tekinp, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "摘要", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("原価単価", gtkinp, "H", 0, 0, tankaLen + 1, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "原価単価", 0.5, 0, tankaLen, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("売価単価", btkinp, "H", 0, 0, tankaLen + 1, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "売価単価", 0.5, 0, tankaLen, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);

			//データ項目
			meisaiGrid.AddDataNameField("№", true, "H", 0, 0, 4, 2, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, typeof(int), 0.5, 0, 3, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 0, 0, "", ImeMode.NoControl, 0);
			// Data fields are numbered from 0 in the order they are added here; those positions
			// are the FieldIndex values handled by the grid events, so the field list and the
			// switch cases must stay in step.
			meisaiGrid.AddDataField("発生日", mode == 0, "H", 0, 0, 9, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 8.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeSign, 8, 0, "", ImeMode.Off, 0);
			// The IME mode for code entry comes from company settings per tskkbn, cast directly to
			// ImeMode.
			meisaiGrid.AddDataField("取引先コード", mode == 1, "H", 0, 0, 9, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 8.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeSign, 8, 0, "", (ImeMode)CompanySetting.tcdime[tskkbn], 0);
			meisaiGrid.AddDataField("取引先名", mode == 1, "H", 0, 0, tsknamLen + 1, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, tsknamLen + 0.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeText, tsknamLen, 0, "", ImeMode.NoControl, 0);
			// Numeric fields are typed as int, short, byte or decimal here, but the edit events
			// receive their values as decimal and cast them down.
			meisaiGrid.AddDataField("伝票番号", true, "H", 0, 0, 10, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(int), 0.2, 0, 9.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.CodeNumber, 9, 0, "#########", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("発生日", hzkinp, "H", 0, 0, 9, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 8.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeSign, 8, 0, "", ImeMode.Off, 0);
			meisaiGrid.AddDataField("支店コード", stninp, "H", 0, 0, 5, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(short), 0.2, 0, 4.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.CodeNumber, 4, 0, "####", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("支店名", stninp, "H", 0, 0, stnnamLen + 1, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, stnnamLen + 0.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeText, stnnamLen, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("決済区分コード", kkbinp, "H", 0, 0, 2, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(byte), 0.2, 0, 1.6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, false, InputType.CodeNumber, 1, 0, "#", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("決済区分名", kkbinp, "H", 0, 0, 7, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 6.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeText, 6, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("伝票区分１コード", dkbinp0, "H", 0, 0, 5, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(short), 0.2, 0, 4.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.CodeNumber, 4, 0, "####", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("伝票区分１名", dkbinp0, "H", 0, 0, dkbnamLen1 + 1, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, dkbnamLen1 + 0.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeText, dkbnamLen1, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("伝票区分２コード", dkbinp1, "H", 0, 0, 5, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(short), 0.2, 0, 4.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.CodeNumber, 4, 0, "####", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("伝票区分２名", dkbinp1, "H", 0, 0, dkbnamLen2 + 1, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, dkbnamLen2 + 0.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeText, dkbnamLen2, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("納品日", nouinp, "H", 0, 0, 9, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 8.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeSign, 8, 0, "", ImeMode.Off, 0);
			meisaiGrid.AddDataField("商品コード", true, "H", 0, 0, shncodLen + 1, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, shncodLen + 0.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeSign, shncodLen, 0, "", (ImeMode)CompanySetting.scdime, 0);
			meisaiGrid.AddDataField("商品名", true, "H", 0, 0, 33, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 32.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeSign, 40, 0, "", (ImeMode)CompanySetting.snmime[0], 0);
			meisaiGrid.AddDataField("規格", kkkinp, "H", 0, 0, 17, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 16.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeSign, 16, 0, "", (ImeMode)CompanySetting.kkkime, 0);
			meisaiGrid.AddDataField("入数", irsinp, "H", 0, 0, 9, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(decimal), 0.2, 0, 8.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.CodeNumber, 8, CompanySetting.ipoint, MyApplication.IrisuFormat, ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("箱数", hksinp, "H", 0, 0, 7, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(int), 0.2, 0, 6.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.CodeNumber, 6, 0, "##,###", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("数量", true, "H", 0, 0, suryoLen + 1, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(decimal), 0.2, 0, suryoLen + 0.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.CodeNumber, suryoLen, CompanySetting.qpoint, MyApplication.SuryoFormat, ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("単位", true, "H", 0, 0, 5, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 4.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeSign, 4, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("単価", true, "H", 0, 0, tankaLen + 1, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(decimal), 0.2, 0, tankaLen + 0.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.CodeNumber, tankaLen, CompanySetting.ppoint, MyApplication.TankaFormat, ImeMode.NoControl, 0);
			// The three format sections give positive, negative and zero; the negative section has
			// no minus sign, so negatives show as their absolute value, and the "#" zero section
			// leaves a zero amount blank.
			meisaiGrid.AddDataField("金額", true, "H", 0, 0, kingakLen + 1, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(int), 0.2, 0, kingakLen + 0.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.CodeNumber, kingakLen, 0, "##,###,##0; ##,###,##0; #", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("消費税区分", skbinp, "H", 0, 0, 3, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 2.6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 2, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("単価表示区分", tmdinp, "H", 0, 0, 3, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 2.6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.CodeText, 2, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("摘要", tekinp, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.CodeSign, 12, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("原価単価", gtkinp, "H", 0, 0, tankaLen + 1, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(decimal), 0.2, 0, tankaLen + 0.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.CodeNumber, tankaLen, CompanySetting.ppoint, MyApplication.TankaFormat, ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("売価単価", btkinp, "H", 0, 0, tankaLen + 1, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(decimal), 0.2, 0, tankaLen + 0.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.CodeNumber, tankaLen, CompanySetting.ppoint, MyApplication.TankaFormat, ImeMode.NoControl, 0);

			// RecalcLayout runs once after all header and data fields exist so the grid can lay
			// out their widths.
			meisaiGrid.RecalcLayout();

			// The slip-list insert and bulk price menu items are offered only in mode 0, and the
			// repeat-previous item only in mode 1.
			denpyoListMenuItem.Text = $"{MyApplication.GetTradeName(tskkbn, trdkbn)}伝票一覧より選択して挿入";
			denpyoListMenuItem.Visible = mode == 0;
			prevRepeatMenuItem.Text = $"前回{MyApplication.GetTradeName(tskkbn, trdkbn)}のリピート";
			prevRepeatMenuItem.Visible = mode == 1;
			tankaChangeMenuItem.Text = $"一括{MyApplication.GetTradeName(tskkbn, trdkbn)}単価修正";
			tankaChangeMenuItem.Visible = mode == 0;
			tankaContextMenuSeparator.Visible = mode == 0;

			// Japanese culture with the Japanese calendar is used by GetDate when
			// CompanySetting.nenmod is not 0, so dates can be parsed with an era.
			this.culture = new CultureInfo("ja-JP", false);
			this.culture.DateTimeFormat.Calendar = new JapaneseCalendar();
		}

		/// <summary>
		/// Opens the condition dialog as soon as the form appears; passing this as sender makes a
		/// cancelled dialog close the form.
		/// </summary>
		private void Prg003Form_Shown(object sender, EventArgs e)
		{
			conditionButton_Click(this, null);
		}

		private void Prg003Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			// If the user answers Cancel, SaveData returns false and the close is cancelled.
			if (!SaveData(true))
				e.Cancel = true;
		}

		/// <summary>
		/// Runs before child controls because KeyPreview is set. Keys are left alone while the grid
		/// or its editor has focus, so Enter inside the grid keeps the grid's own behaviour.
		/// </summary>
		private void Prg003Form_KeyDown(object sender, KeyEventArgs e)
		{
			if (ActiveControl == meisaiGrid || ActiveControl.Parent == meisaiGrid)
				return;
			if (e.KeyCode == Keys.Return)
			{
				// Enter moves focus forward and Shift+Enter backward through the tab order.
				bool forward = e.Modifiers != Keys.Shift;
				SelectNextControl(this.ActiveControl, forward, true, true, true);
				e.Handled = true;
				return;
			}
			else if (e.KeyCode == Keys.End && tskcodTextBox.Focused)
			{
				// End in the tskcod box opens the tskcod picker, the same path as the "..."
				// button.
				torisakiButton_Click(this, EventArgs.Empty);
				e.Handled = true;
				return;
			}
		}

		private void Prg003Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only the carriage return produced by Enter is swallowed, since KeyDown has already
			// moved focus for it.
			if (e.KeyChar != '\r')
				return;
			e.Handled = true;
		}

		private void bottomPanel_Resize(object sender, EventArgs e)
		{
			// Keeps the dummy check box 10 pixels beyond the panel's right edge, outside the
			// visible area, whatever the panel's width.
			dummyCheckBox.Left = this.bottomPanel.Width + 10;
		}

		private void dummyCheckBox_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Shows the condition dialog for the current mode and, on OK, saves the conditions, copies
		/// them into the form's period or range fields, updates the label and reloads. It does not
		/// call SaveData before reloading.
		/// </summary>
		private void conditionButton_Click(object sender, EventArgs e)
		{
			//条件設定
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			// Mode 0 asks for a date period; mode 1 asks for a tskcod range, whose condition set
			// also holds simkbn2.
			if (mode == 0)
				conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, 2));
			else
				conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 2));
			ConditionDialog dlg = new ConditionDialog(this.Text + "の条件設定", conditionWnd);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// DBに保存 
				conditionWnd.SaveConditions();

				// A clone is taken so later changes to MyApplication.Conditions do not alter the
				// values read here.
				Conditions conditions = MyApplication.Conditions.Clone();

				if (mode == 0)
				{
					//伝票参照条件表示
					bgnday = conditions.bgnday[tskkbn, 2];
					// The period is taken from slot [tskkbn, 2] of the condition arrays, the same
					// slot the repeat menu reads.
					endday = conditions.endday[tskkbn, 2];
					conditionLabel.Text = string.Format("期間:自{0}～至{1}", MyApplication.GetDateString(bgnday, null), MyApplication.GetDateString(endday, null));
				}
				else
				{
					//日付別条件表示
					bgntsk = conditions.bgntsk[tskkbn];
					endtsk = conditions.endtsk[tskkbn];
					simkbn = conditions.simkbn2[tskkbn];
					// An empty end of the range is shown as 最初から or 最後まで, and simkbn is shown as
					// two digits, so 5 appears as 05 and 0 as 全部.
					conditionLabel.Text = string.Format("{0}:{1}～{2} 締日区分:{3}", MyApplication.GetTorisakiKindName(tskkbn), bgntsk == string.Empty ? "最初から" : torisakiMst.GetShortName(tskkbn, bgntsk), endtsk == string.Empty ? "最後まで" : torisakiMst.GetShortName(tskkbn, endtsk), simkbn == 0 ? "全部" : simkbn.ToString("00"));
				}

				//データロード
				LoadData();
			}
			else{
				// Only the automatic call from Shown passes the form as sender, so cancelling the
				// first dialog closes the screen while cancelling a later one keeps it open.
				if (sender == this)
					Close();
				return;
			}
		}

		/// <summary>
		/// Entering the tskcod box means the user is about to switch tskcod, so pending edits are
		/// offered for saving first; on Cancel focus returns to the grid and the current rows stay.
		/// </summary>
		private void tskcodTextBox_Enter(object sender, EventArgs e)
		{
			//明細保存
			if (!SaveData(true)){
				meisaiGrid.Focus();
				return;
			}
			ClearData();
		}

		/// <summary>
		/// Looks up the typed code, shows its name and reloads. An unknown non-empty code keeps
		/// focus in the box; an empty code leaves the name blank and LoadData sends focus back
		/// here.
		/// </summary>
		private void tskcodTextBox_Leave(object sender, EventArgs e)
		{
			// TrimEnd with an empty character array trims trailing white space.
			string tskcod = tskcodTextBox.Text.TrimEnd(new char[] { });
			TORISAKIREC torisakiRec = new TORISAKIREC();
			if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod) && tskcod != string.Empty)
			{
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "コードは登録されていません");
				tskcodTextBox.Focus();
				return;
			}
			tsknamTextBox.Text = torisakiRec.tsknam;
			LoadData();
		}

		/// <summary>
		/// Same save-then-clear step as entering the tskcod box, then a picker dialog; a chosen
		/// tskcod fills both boxes and loads its rows.
		/// </summary>
		private void torisakiButton_Click(object sender, EventArgs e)
		{
			//明細保存
			if (!SaveData(true)){
				meisaiGrid.Focus();
				return;
			}
			ClearData();
			//
			TorisakiForm frm = new TorisakiForm(tskkbn, true);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				tskcodTextBox.Text = frm.SelectedRecord.tskcod;
				tsknamTextBox.Text = frm.SelectedRecord.tsknam;
				LoadData();
			}
		}

		/// <summary>
		/// Entering the date picker is the mode 1 equivalent of entering the tskcod box: save or
		/// cancel, then clear the rows.
		/// </summary>
		private void hizukeDateTimePicker_Enter(object sender, EventArgs e)
		{
			//明細保存
			if (!SaveData(true)){
				meisaiGrid.Focus();
				return;
			}
			ClearData();
		}

		private void hizukeDateTimePicker_CloseUp(object sender, EventArgs e)
		{
			// Closing the drop-down calendar moves focus on, which fires Leave and loads the
			// chosen date.
			SelectNextControl(this.ActiveControl, true, true, true, true);
		}

		private void hizukeDateTimePicker_Leave(object sender, EventArgs e)
		{
			// A disabled picker does not load; otherwise every departure from the picker reloads
			// the date shown in it.
			if (!hizukeDateTimePicker.Enabled)
				return;
			LoadData();
		}

		/// <summary>
		/// Moves to the previous tskcod (mode 0) or the previous date (mode 1) that has hanbai
		/// rows, after saving. If no such row exists, the selector and grid stay as they are.
		/// </summary>
		private void previousButton_Click(object sender, EventArgs e)
		{
			if (busy)
				return;

			//明細保存
			if (!SaveData(true))
				return;

			// busy is set only after SaveData so that a cancelled save does not leave the guard
			// set.
			busy = true;

			string sqlText;

			switch (this.mode)
			{
				case 0:
					//取引先別
					sqlText = $"select top 1 * from hanbai where tskkbn = { tskkbn } and trdkbn = { trdkbn } and trdtyp = 0 and hizuke >= '{bgnday.ToShortDateString()}' and hizuke <= '{endday.ToShortDateString()}' and meikbn < 3";
					// In mode 0 the query asks for the highest tskcod below the current one within
					// the period; with an empty box there is no upper bound, so it returns the
					// highest tskcod in the period.
					if (tskcodTextBox.Text.Trim() != string.Empty)
						sqlText += $" and tskcod < '{SqlEscape(tskcodTextBox.Text.Trim())}'";
					sqlText += " order by tskcod desc";
					break;
				case 1:
				default:
					//日付別
					sqlText = $"select top 1 * from hanbai where tskkbn = { tskkbn } and trdkbn = { trdkbn } and trdtyp = 0 and hizuke < '{hizukeDateTimePicker.Value.Date.ToShortDateString()}' and meikbn < 3";
					// In mode 1 the query asks for the latest date before the picker date among
					// rows inside the tskcod range; simkbn is not part of this query.
					if (bgntsk != string.Empty)
						sqlText += $" and tskcod >= '{SqlEscape(bgntsk)}'";
					if (endtsk != string.Empty)
						sqlText += $" and tskcod <= '{SqlEscape(endtsk)}'";
					// Descending order plus top 1 picks the nearest earlier value.
					sqlText += " order by hizuke desc";
					break;
			}
			//
			hanbaiDat.OpenSqlDataReader(sqlText);
			// Only the first row is read; just its tskcod or date is used to move the selector
			// before LoadData reads the full set.
			if (hanbaiDat.SqlDataReaderHasRows)
			{
				HANBAIREC hanbaiRec = new HANBAIREC();
				hanbaiDat.ReadSqlDataReader(hanbaiRec);
				//
				switch (this.mode)
				{
					case 0:
						tskcodTextBox.Text = hanbaiRec.tskcod;
						tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, hanbaiRec.tskcod);
						break;
					case 1:
					default:
						// Setting the picker value here does not reload by itself, so LoadData is
						// called explicitly below.
						hizukeDateTimePicker.Value = hanbaiRec.hizuke;
						break;
				}
				LoadData();
			}
			// The reader is closed on both paths, after LoadData has finished with its own query.
			hanbaiDat.CloseSqlDataReader();
			busy = false;
		}

		/// <summary>
		/// Mirror of previousButton_Click that finds the next higher tskcod or the next later date.
		/// </summary>
		private void nextButton_Click(object sender, EventArgs e)
		{
			if (busy)
				return;

			//明細保存
			if (!SaveData(true))
				return;

			busy = true;

			string sqlText;

			switch (this.mode)
			{
				case 0:
					//取引先別
					sqlText = $"select top 1 * from hanbai where tskkbn = { tskkbn } and trdkbn = { trdkbn } and trdtyp = 0 and hizuke >= '{bgnday.ToShortDateString()}' and hizuke <= '{endday.ToShortDateString()}' and meikbn < 3";
					// With an empty tskcod box there is no lower bound, so ascending order returns
					// the lowest tskcod in the period.
					if (tskcodTextBox.Text.Trim() != string.Empty)
						sqlText += $" and tskcod > '{SqlEscape(tskcodTextBox.Text.Trim())}'";
					sqlText += " order by tskcod";
					break;
				case 1:
				default:
					//日付別
					sqlText = $"select top 1 * from hanbai where tskkbn = { tskkbn } and trdkbn = { trdkbn } and trdtyp = 0  and hizuke > '{hizukeDateTimePicker.Value.Date.ToShortDateString()}' and meikbn < 3";
					if (bgntsk != string.Empty)
						sqlText += $" and tskcod >= '{SqlEscape(bgntsk)}'";
					if (endtsk != string.Empty)
						sqlText += $" and tskcod <= '{SqlEscape(endtsk)}'";
					// Ascending order plus top 1 picks the nearest later date.
					sqlText += " order by hizuke";
					break;
			}
			//
			hanbaiDat.OpenSqlDataReader(sqlText);
			if (hanbaiDat.SqlDataReaderHasRows)
			{
				HANBAIREC hanbaiRec = new HANBAIREC();
				hanbaiDat.ReadSqlDataReader(hanbaiRec);
				//
				switch (this.mode)
				{
					case 0:
						tskcodTextBox.Text = hanbaiRec.tskcod;
						tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, hanbaiRec.tskcod);
						break;
					case 1:
					default:
						hizukeDateTimePicker.Value = hanbaiRec.hizuke;
						break;
				}
				LoadData();
			}
			hanbaiDat.CloseSqlDataReader();
			busy = false;
		}

		/// <summary>
		/// Focuses the grid first so the menu's Opening handler sees a current row, then shows the
		/// menu opening upward from the edit button.
		/// </summary>
		private void editButton_Click(object sender, EventArgs e)
		{
			this.meisaiGrid.Focus();
			meisaiContextMenuStrip.Show(bottomPanel, this.editButton.Location, ToolStripDropDownDirection.AboveRight);
		}

		private void printButton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Saves without asking, then moves focus to the selector; entering it calls SaveData
		/// again, which returns at once because modified is now false, and then clears the grid.
		/// </summary>
		private void saveButton_Click(object sender, EventArgs e)
		{
			//明細保存
			if (!SaveData(false))
				return;
			//
			if (mode == 0)
				tskcodTextBox.Focus();
			else
				hizukeDateTimePicker.Focus();
		}

		/// <summary>
		/// After this save, Close triggers FormClosing, whose own SaveData call finds nothing
		/// modified and returns true without asking again.
		/// </summary>
		private void closeButton_Click(object sender, EventArgs e)
		{
			//明細保存
			if (!SaveData(true))
				return;
			Close();
		}

		/// <summary>
		/// Supplies the text for each cell on demand from meisaiRecList; nothing is stored in the
		/// grid.
		/// </summary>
		private void meisaiGrid_CellValueNeeded(object sender, HyperGridEventArgs e)
		{
			// Pane 2 is the row-number column; numbers start at 1.
			if (e.PaneKind == 2)
			{
				e.Value = e.RowIndex + 1;
				return;
			}
			// Pane 3 holds the data fields, with FieldIndex following the order in which the
			// constructor added them.
			if (e.PaneKind == 3)
			{
				HANBAIREC hanbaiRec = meisaiRecList[e.RowIndex];
				// On rows that continue the slip of the row above, header fields (index below
				// SHNCOD_ITEM) are drawn in the background brush, so only the slip's first row
				// shows its header values.
				Brush textBrush = IsSameDenpyo(e.RowIndex) && e.FieldIndex < SHNCOD_ITEM ? MyApplication.DataBackBrush : MyApplication.DataTextBrush;

				switch (e.FieldIndex)
				{
					case 0: //発生日
						e.Value = hanbaiRec.hizuke != MyApplication.NullDate ? MyApplication.GetDateString(hanbaiRec.hizuke, "yy/MM/dd") : "";
						// Weekend colours apply only when the date is visible: Sunday red,
						// Saturday green.
						if (hanbaiRec.hizuke != MyApplication.NullDate && textBrush == (Brush)MyApplication.DataTextBrush)
						{
							if ((int)hanbaiRec.hizuke.DayOfWeek == (int)DayOfWeek.Sunday)
								textBrush = Brushes.Red;
							if (hanbaiRec.hizuke.DayOfWeek == DayOfWeek.Saturday)
								textBrush = Brushes.Green;
						}
						break;
					case 1: //取引先コード
						e.Value = hanbaiRec.tskcod;
						break;
					case 2: //取引先名
						e.Value = torisakiMst.GetShortName(tskkbn, hanbaiRec.tskcod);
						break;
					case 3: //伝票番号
						e.Value = hanbaiRec.denpno;
						break;
					case 4: //発生日
						// The second date column is blank when the row's date equals curHizuke, so
						// only dates that differ from the screen's date appear.
						e.Value = hanbaiRec.hizuke != curHizuke ? MyApplication.GetDateString(hanbaiRec.hizuke, "yy/MM/dd") : "";
						break;
					case 5: //支店コード
						e.Value = hanbaiRec.stncod;
						break;
					case 6: //支店名
						e.Value = sitenMst.GetShortName(tskkbn, hanbaiRec.tskcod, hanbaiRec.stncod);
						break;
					case 7: //決済区分コード
						// Rows with inpnum 0 have not had a header assigned yet, so the payment
						// code shows 0 and its name blank.
						e.Value = hanbaiRec.inpnum != 0 ? hanbaiRec.keskbn : 0;
						break;
					case 8: //決済区分名
						// keskbn indexes a two-entry array, so only 0 and 1 are expected;
						// validation allows no other value.
						e.Value = hanbaiRec.inpnum == 0 ? "" : new string[] { "掛け", "現金" }[hanbaiRec.keskbn];
						break;
					case 9: //伝票区分１コード
						e.Value = hanbaiRec.kbncod1;
						break;
					case 10: //伝票区分１名
						e.Value = kubunMst.GetName(kubunId1, hanbaiRec.kbncod1);
						break;
					case 11: //伝票区分２コード
						e.Value = hanbaiRec.kbncod2;
						break;
					case 12: //伝票区分２名
						e.Value = kubunMst.GetName(kubunId2, hanbaiRec.kbncod2);
						break;
					case 13: //納品日
						// A delivery date equal to the row's own date is shown blank, matching
						// LoadData, which stores such dates as NullDate.
						e.Value = hanbaiRec.nouhzk != MyApplication.NullDate && hanbaiRec.nouhzk != hanbaiRec.hizuke ? MyApplication.GetDateString(hanbaiRec.nouhzk, "yy/MM/dd") : "";
						break;
					case 14: //商品コード
						e.Value = hanbaiRec.shncod;
						break;
					case 15: //商品名
						e.Value = hanbaiRec.shnnam;
						break;
					case 16: //規格
						e.Value = hanbaiRec.kikaku;
						break;
					case 17: //入数
						e.Value = hanbaiRec.irisu;
						break;
					case 18: //箱数
						e.Value = hanbaiRec.hakosu;
						break;
					case 19: //数量
						e.Value = hanbaiRec.suryo;
						break;
					case 20: //単位
						e.Value = hanbaiRec.tninam;
						break;
					case 21: //単価
						e.Value = hanbaiRec.tanka;
						break;
					case 22: //金額
						e.Value = hanbaiRec.kingak;
						break;
					case 23: //消費税区分
						// szekbn 0, 1 and 2 show 課, 非 and 軽; a zero amount shows a full-width
						// space instead.
						e.Value = hanbaiRec.kingak == 0 ? "　" : new string[] { "課", "非", "軽" }[hanbaiRec.szekbn];
						break;
					case 24: //単価表示区分
						// Tax-exempt rows (szekbn 1) and zero-amount rows show no price mode;
						// otherwise tnkmod 0 and 1 show 抜 and 込.
						e.Value = hanbaiRec.kingak == 0 || (int)hanbaiRec.szekbn == 1 ? "" : (new string[] { "抜", "込" })[hanbaiRec.tnkmod];
						break;
					case 25: //摘要
						e.Value = hanbaiRec.tekiyo;
						break;
					case 26: //原価単価
						e.Value = hanbaiRec.gtanka;
						break;
					case 27: //売価単価
						e.Value = hanbaiRec.btanka;
						break;

				}
				// The brush is stored on the field definition shared by all rows, so it is
				// reassigned on every call to match the cell being drawn.
				meisaiGrid.DataFields[e.FieldIndex].TextBrush = textBrush;
			}
		}

		/// <summary>
		/// Rejects bad entries before CellValueChanged stores them by setting e.Cancel after
		/// showing a message. Fields not handled here accept any value.
		/// </summary>
		private void meisaiGrid_CellValidating(object sender, HyperGridEventArgs e)
		{
			if (e.PaneKind == 3)
			{
				switch (e.FieldIndex)
				{
					case 0: //発生日
						// The first row resolves relative dates against today and later rows
						// against the row above; only the DateTime.MaxValue parse-failure result
						// from GetDate is rejected.
						if (GetDate((string)e.Value, e.RowIndex == 0 ? DateTime.Today : meisaiRecList[e.RowIndex - 1].hizuke) == DateTime.MaxValue)
						{
							ApplicationMessage.ShowErrorMessage(MyApplication.GetTradeName(tskkbn, trdkbn) + "日に誤りがあります");
							e.Cancel = true;
						}
						break;
					case 1: //取引先コード
						{
							// An empty tskcod is accepted.
							string tskcod = ((string)e.Value).Trim();
							if (tskcod == string.Empty)
								break;
							// A copy reference is valid only when there are at least that many
							// rows above; "**" on row 1 asks for row -1, and GetCopyRecord returns
							// null.
							if (tskcod[0] == prevItemOp)
							{
								if (GetCopyRecord(tskcod, e.RowIndex) == null)
								{
									ApplicationMessage.ShowErrorMessage("コピー行指定に誤りがあります");
									e.Cancel = true;
									break;
								}
							}
							else
							{
								TORISAKIREC wrkTorisakiRec = new TORISAKIREC();
								// Any other tskcod must exist in the tskcod master for the current
								// tskkbn.
								if (!torisakiMst.GetRecord(wrkTorisakiRec, tskkbn, tskcod))
								{
									ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "コードは登録されていません");
									e.Cancel = true;
									break;
								}
							}
							break;
						}
					case 3: //伝票番号
						break;
					case 4: //発生日
						if (GetDate((string)e.Value, curHizuke) == DateTime.MaxValue)
						{
							ApplicationMessage.ShowErrorMessage(MyApplication.GetTradeName(tskkbn, trdkbn) + "日に誤りがあります");
							e.Cancel = true;
						}
						break;
					case 5: //支店コード
						{
							// Branch code 0 means none and is accepted; any other code must exist
							// for this row's tskcod.
							short stncod = (short)(decimal)e.Value;
							if (stncod == 0)
								break;
							SITENREC sitenRec = new SITENREC();
							if (!sitenMst.GetRecord(sitenRec, tskkbn, meisaiRecList[e.RowIndex].tskcod, stncod))
							{
								ApplicationMessage.ShowErrorMessage("この支店コードは登録されていません");
								e.Cancel = true;
								break;
							}
							break;
						}
					case 6: //支店名
						break;
					case 7: //決済区分コード
						{
							byte keskbn = (byte)(decimal)e.Value;
							// Payment code accepts only 0 or 1, the two entries shown by
							// CellValueNeeded.
							if (keskbn == 0 || keskbn == 1)
								break;
							ApplicationMessage.ShowErrorMessage("決済区分コードが違います");
							e.Cancel = true;
							break;
						}
					case 8: //決済区分名
						break;
					case 9: //伝票区分１コード
						{
							short kbncod1 = (short)(decimal)e.Value;
							if (kbncod1 == 0)
								break;
							KUBUNREC kubunRec1 = new KUBUNREC();
							if (!kubunMst.GetRecord(kubunRec1, kubunId1, kbncod1))
							{
								ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetKubunIdName(kubunId1) + "コードは登録されていません");
								e.Cancel = true;
								break;
							}
							break;
						}
					case 10: //伝票区分１名
						break;
					case 11: //伝票区分２コード
						{
							short kbncod2 = (short)(decimal)e.Value;
							if (kbncod2 == 0)
								break;
							KUBUNREC kubunRec2 = new KUBUNREC();
							if (!kubunMst.GetRecord(kubunRec2, kubunId2, kbncod2))
							{
								ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetKubunIdName(kubunId2) + "コードは登録されていません");
								e.Cancel = true;
								break;
							}
							break;
						}
					case 12: //伝票区分２名
						break;
					case 13: //納品日
						// The delivery date's relative input is resolved against the row's own
						// date.
						if (GetDate((string)e.Value, meisaiRecList[e.RowIndex].hizuke) == DateTime.MaxValue)
						{
							ApplicationMessage.ShowErrorMessage(MyApplication.GetTradeName(tskkbn, trdkbn) + "日に誤りがあります");
							e.Cancel = true;
						}
						break;
					case 14: //商品コード
						{
							// An empty product code is accepted here; CellValueChanged then stores
							// the empty code without clearing the row.
							string shncod = ((string)e.Value).Trim();
							if (shncod == string.Empty)
								break;
							// A copy reference follows the same row-count rule as the tskcod
							// field.
							if (shncod[0] == prevItemOp)
							{
								if (GetCopyRecord(shncod, e.RowIndex) == null)
								{
									ApplicationMessage.ShowErrorMessage("コピー行指定に誤りがあります");
									e.Cancel = true;
									break;
								}
							}
							else
							{
								// Mode 0 uses the screen's tskcod; mode 1 uses the row's tskcod.
								string tskcod = mode == 0 ? curTorisakiRec.tskcod : meisaiRecList[e.RowIndex].tskcod;
								// Holding Shift treats the typed text as the tskcod's own product
								// code and translates it through the special-price master; the
								// translated code is not checked against the product master here.
								if ((ModifierKeys & Keys.Shift) == Keys.Shift && tskcod != string.Empty)
								{
									shncod = GetShyohinCodeFromAiteCode(tskcod, shncod);
									if (shncod == string.Empty)
									{
										ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(tskkbn) + "別商品マスタにはこの商品コードは登録されていません");
										e.Cancel = true;
										break;
									}
								}
								else
								{
									// Without Shift, or when the row has no tskcod, the code must
									// exist in the product master.
									SYOHINREC wrkSyohinRec = new SYOHINREC();
									if (!syohinMst.GetRecord(wrkSyohinRec, shncod))
									{
										ApplicationMessage.ShowErrorMessage("この商品コードは登録されていません");
										e.Cancel = true;
									}
								}
							}
							break;
						}
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Stores an accepted edit in the row, derives dependent values and keeps the slip
		/// consistent. A header edit on a row whose inpnum equals the latest temporary number
		/// resets inpnum to 0, so CellEntering decides again whether the row joins the slip above
		/// or starts a new one. Header edits are then copied to the rest of the slip, and modified
		/// is set even for non-data panes.
		/// </summary>
		private void meisaiGrid_CellValueChanged(object sender, HyperGridEventArgs e)
		{
			if (e.PaneKind == 3)
			{
				//編集対象伝票レコード取得
				HANBAIREC hanbaiRec = meisaiRecList[e.RowIndex];
				// In mode 0 this is the shared curTorisakiRec; in mode 1 it is looked up from the
				// row's tskcod.
				TORISAKIREC torisakiRec = GetTorisakiRec(e.RowIndex);

				//同一伝票の次フィールドレコード取得
				int j = e.RowIndex + 1;
				// j ends one past the last row of the edited row's slip: if rows 3, 4 and 5 share
				// a key and row 3's field 1 is edited, j becomes 6 and the header is later copied
				// to rows 4 and 5.
				if (e.FieldIndex < SHNCOD_ITEM)
					while (j < meisaiRecList.Count && IsSameDenpyo(j))
						j++;

				//日付取得
				DateTime hizuke = mode == 0 ? hanbaiRec.hizuke : curHizuke;

				// Field cases without a branch (names and other display-only fields) change
				// nothing in the row.
				switch (e.FieldIndex)
				{
					case 0: //発生日
						// Resolved against the same base dates as validation, so the value stored
						// matches the value checked.
						hanbaiRec.hizuke = GetDate((string)e.Value, e.RowIndex == 0 ? DateTime.Today : meisaiRecList[e.RowIndex - 1].hizuke);
						break;
					case 1: //取引先コード
						{
							string tskcod = ((string)e.Value).Trim();
							// Validation has already rejected a copy reference out of range; an
							// empty code is accepted.
							if (tskcod != string.Empty && tskcod[0] == prevItemOp)
							{
								// Validation has already confirmed that the referenced row exists,
								// so the result of GetCopyRecord is not null here.
								hanbaiRec.tskcod = GetCopyRecord(tskcod, e.RowIndex).tskcod;
								meisaiGrid.RedrawCell(3, e.RowIndex, 1);
							}
							else
								hanbaiRec.tskcod = tskcod;
							break;
						}
					case 3: //伝票番号
						// Numeric grid values arrive as decimal and are narrowed to the record's
						// type.
						hanbaiRec.denpno = (int)(decimal)e.Value;
						break;
					case 4: //発生日
						hanbaiRec.hizuke = GetDate((string)e.Value, curHizuke);
						break;
					case 5: //支店コード
						hanbaiRec.stncod = (short)(decimal)e.Value;
						break;
					case 7: //決済区分コード
						hanbaiRec.keskbn = (byte)(decimal)e.Value;
						break;
					case 9: //伝票区分１コード
						hanbaiRec.kbncod1 = (short)(decimal)e.Value;
						break;
					case 11: //伝票区分２コード
						hanbaiRec.kbncod2 = (short)(decimal)e.Value;
						break;
					case 13: //納品日
						// Stored as typed; LoadData and CellValueNeeded treat a delivery date
						// equal to the row date as blank.
						hanbaiRec.nouhzk = GetDate((string)e.Value, hanbaiRec.hizuke);
						break;
					case 14: //商品コード
						string shncod = ((string)e.Value).Trim();
						// A copy reference takes every product, quantity and price field from the
						// referenced row, but not its header fields.
						if (shncod != string.Empty && shncod[0] == prevItemOp)
						{
							HANBAIREC tmpRec = GetCopyRecord(shncod, e.RowIndex);
							hanbaiRec.shncod = tmpRec.shncod;
							hanbaiRec.shnnam = tmpRec.shnnam;
							hanbaiRec.kikaku = tmpRec.kikaku;
							hanbaiRec.irisu = tmpRec.irisu;
							hanbaiRec.hakosu = tmpRec.hakosu;
							hanbaiRec.barasu = tmpRec.barasu;
							hanbaiRec.jsuryo = tmpRec.jsuryo;
							hanbaiRec.suryo = tmpRec.suryo;
							hanbaiRec.tninam = tmpRec.tninam;
							hanbaiRec.tanka = tmpRec.tanka;
							hanbaiRec.kingak = tmpRec.kingak;
							hanbaiRec.szekbn = tmpRec.szekbn;
							hanbaiRec.tnkmod = tmpRec.tnkmod;
							hanbaiRec.szegak = tmpRec.szegak;
							hanbaiRec.netgak = tmpRec.netgak;
							hanbaiRec.gtanka = tmpRec.gtanka;
							hanbaiRec.gkngak = tmpRec.gkngak;
							hanbaiRec.btanka = tmpRec.btanka;
							hanbaiRec.btkmod = tmpRec.btkmod;
							hanbaiRec.tekiyo = tmpRec.tekiyo;
							hanbaiRec.kpncod = tmpRec.kpncod;
							hanbaiRec.idnum = tmpRec.idnum;
							hanbaiRec.extra = tmpRec.extra;
							// The whole row is redrawn because many columns change at once.
							meisaiGrid.RedrawRow(e.RowIndex);
						}
						else
						{
							hanbaiRec.shncod = shncod;
							if (hanbaiRec.shncod != string.Empty)
							{
								//データをクリア
								HANBAIREC orgHanbaiRec = (HANBAIREC)hanbaiRec.Clone();
								hanbaiRec.Clear();
								MyApplication.CopyHanbaiHeader(hanbaiRec, orgHanbaiRec);

								//商品コードをセットしなおす
								hanbaiRec.shncod = (string)e.Value;

								// With Shift held the typed text is translated through the
								// special-price master, as in validation.
								if ((ModifierKeys & Keys.Shift) == Keys.Shift && torisakiRec.tskcod != string.Empty)
									hanbaiRec.shncod = GetShyohinCodeFromAiteCode(torisakiRec.tskcod, hanbaiRec.shncod);

								//商品マスタ値取得
								SYOHINREC syohinRec = new SYOHINREC();
								// Neither lookup's result is checked; a missing record leaves the
								// new record's default values.
								syohinMst.GetRecord(syohinRec, hanbaiRec.shncod);

								//得意先マスタ値取得
								TOKUSYOREC tokusyoRec = new TOKUSYOREC();
								// The special-price record is keyed by tskkbn, tskcod and product
								// code.
								tokusyoMst.GetRecord(tokusyoRec, tskkbn, torisakiRec.tskcod, hanbaiRec.shncod);

								//明細レコードの商品名以下を初期化
								hanbaiRec.shnnam = syohinRec.shnnam;
								hanbaiRec.kikaku = syohinRec.kikaku;
								hanbaiRec.irisu = syohinRec.irisu;
								hanbaiRec.tninam = syohinRec.tninam;
								hanbaiRec.szekbn = syohinRec.szekbn;
								// A non-zero special price wins and keeps its own price mode.
								if (tokusyoRec.tanka != decimal.Zero)
								{
									hanbaiRec.tanka = tokusyoRec.tanka;
									hanbaiRec.tnkmod = tokusyoRec.tnkmod;
								}
								else
								{
									// Otherwise the master price is converted from the product's
									// price mode to the mode wanted by the tskcod.
									decimal tanka = GetTanka(torisakiRec, syohinRec);
									byte TSUTanka = tskkbn == 0 ? syohinRec.stkmod : syohinRec.utkmod;
									// A tskcod price mode of 2 defers to the product's mode, so no
									// conversion happens; 0 or 1 overrides it.
									byte ATEtanka = torisakiRec.tnkmod != 2 ? torisakiRec.tnkmod : tskkbn == 0 ? syohinRec.stkmod : syohinRec.utkmod;
									// Conversion uses the row's tax class, the date and the
									// tskcod's rounding setting.
									hanbaiRec.tanka = MyApplication.GetAdjustedTanka(tanka, TSUTanka, ATEtanka, hanbaiRec.szekbn, hizuke, torisakiRec.szehas);
									hanbaiRec.tnkmod = ATEtanka;
								}
								// Cost price is filled only when tskkbn is 1 and is 0 otherwise.
								hanbaiRec.gtanka = tskkbn == 0 ? (decimal)0 : GetGenkaTanka(syohinRec, hizuke);
								// The selling price follows the same rule as the main price: a
								// special price wins, otherwise the master price is converted
								// using btkmod and bzehas.
								if (tokusyoRec.btanka != decimal.Zero)
								{
									hanbaiRec.btanka = tokusyoRec.btanka;
									hanbaiRec.btkmod = tokusyoRec.btkmod;
								}
								else
								{
									decimal btanka = GetBaikaTanka(syohinRec);
									byte TSUTanka = syohinRec.btkmod;
									byte ATEtanka = torisakiRec.btkmod != 2 ? torisakiRec.btkmod : syohinRec.btkmod;
									hanbaiRec.btanka = MyApplication.GetAdjustedTanka(btanka, TSUTanka, ATEtanka, hanbaiRec.szekbn, hizuke, torisakiRec.bzehas);
									hanbaiRec.btkmod = ATEtanka;
								}

								//グリッド再描画
								meisaiGrid.RedrawRow(e.RowIndex);
							}
						}
						break;
					case 15: //商品名
						hanbaiRec.shnnam = (string)e.Value;
						break;
					case 16: //規格
						hanbaiRec.kikaku = (string)e.Value;
						break;
					case 17: //入数
						hanbaiRec.irisu = (decimal)e.Value;
						break;
					case 18: //箱数
						hanbaiRec.hakosu = (int)(decimal)e.Value;
						break;
					case 19: //数量
						hanbaiRec.suryo = (decimal)e.Value;
						break;
					case 20: //単位
						hanbaiRec.tninam = (string)e.Value;
						break;
					case 21: //単価
						hanbaiRec.tanka = (decimal)e.Value;
						// Without a product code there is no master mode, so tnkmod becomes 1 only
						// if the tskcod's mode is 1, otherwise 0.
						if (hanbaiRec.shncod == string.Empty)
						{
							hanbaiRec.tnkmod = (byte)(torisakiRec.tnkmod == 1 ? 1 : 0);
							meisaiGrid.RedrawCell(3, 23, 0);
						}
						break;
					case 22: //金額
						hanbaiRec.kingak = (int)(decimal)e.Value;
						break;
					case 23: //消費税区分
						{
							string szekbn = (string)e.Value;
							// Accepts the label or a leading digit: 非 or "1..." gives 1, 軽 or
							// "2..." gives 2, and anything else gives 0.
							byte wrkSzekbn = (byte)(szekbn == "非" || szekbn.StartsWith("1") ? 1 : (szekbn == "軽" || szekbn.StartsWith("2") ? 2 : 0));
							//
							if (wrkSzekbn != hanbaiRec.szekbn)
							{
								// A tax-included price is first converted to tax-excluded under
								// the old class and then back to tax-included under the new class,
								// so the pre-tax price stays the same while the displayed price
								// follows the new rate.
								if (hanbaiRec.tnkmod == 1)
								{
									decimal wrkTanka1 = MyApplication.GetAdjustedTanka(hanbaiRec.tanka, 1, 0, hanbaiRec.szekbn, hizuke, torisakiRec.szehas);
									hanbaiRec.tanka = MyApplication.GetAdjustedTanka(wrkTanka1, 0, 1, wrkSzekbn, hizuke, torisakiRec.szehas);
								}
								hanbaiRec.szekbn = wrkSzekbn;
							}
							break;
						}
					case 24: //単価表示区分
						{
							string tnkmod = (string)e.Value;
							// 込 or a leading "1" selects tax-included (1); anything else selects
							// tax-excluded (0).
							byte wrkTnkmod = (byte)(tnkmod == "込" || tnkmod.StartsWith("1") ? 1 : 0);
							if (wrkTnkmod != hanbaiRec.tnkmod)
							{
								// Changing the mode converts the current price rather than
								// relabelling it.
								hanbaiRec.tanka = MyApplication.GetAdjustedTanka(hanbaiRec.tanka, hanbaiRec.tnkmod, wrkTnkmod, hanbaiRec.szekbn, hizuke, torisakiRec.szehas);
								hanbaiRec.tnkmod = wrkTnkmod;
							}
							break;
						}
					case 25: //摘要
						hanbaiRec.tekiyo = (string)e.Value;
						break;
					case 26: //原価単価
						hanbaiRec.gtanka = (decimal)e.Value;
						break;
					case 27: //売価単価
						{
							hanbaiRec.btanka = (decimal)e.Value;
							if (hanbaiRec.shncod == string.Empty)
								hanbaiRec.btkmod = (byte)(torisakiRec.btkmod == 1 ? 1 : 0);
							break;
						}
				}

				// 数量、金額と単価からどちらかを再計算
				bool done = false;
				// Editing pieces per case or case count sets quantity to their product when it is
				// not zero: 12 pieces times 3 cases gives 36.
				if ((int)e.FieldIndex == 17 || (int)e.FieldIndex == 18)
				{
					decimal wrkSuryo = hanbaiRec.irisu * hanbaiRec.hakosu;
					if (wrkSuryo != decimal.Zero)
					{
						hanbaiRec.suryo = wrkSuryo;
						meisaiGrid.RedrawCell(3, e.RowIndex, 19);
						done = true;
					}
				}
				// Amount is recomputed after quantity, price, tax class or price mode change, or
				// after the case calculation above.
				if (done || e.FieldIndex == 19 || e.FieldIndex == 21 || e.FieldIndex == 23 || e.FieldIndex == 24)
				{
					int wrkKingak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.tanka, torisakiRec.knghas);
					// The result is stored only when it is non-zero or the price is non-zero, so
					// an amount typed on a row with no price is not wiped to 0: quantity 36 at
					// price 0 keeps the typed amount.
					if (wrkKingak != 0 || hanbaiRec.tanka != decimal.Zero)
					{
						hanbaiRec.kingak = wrkKingak;
						meisaiGrid.RedrawCell(3, e.RowIndex, 22);
					}
				}
				// Cost amount follows quantity or cost price, rounded with mode 0.
				if (done || e.FieldIndex == 19 || e.FieldIndex == 26)
				{
					hanbaiRec.gkngak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.gtanka, 0);
				}
				//新規伝票番号書き換え
				if (e.FieldIndex <= 3 && hanbaiRec.inpnum == newInputNum)
					hanbaiRec.inpnum = 0;

				//同一伝票にヘッダ項目をセット
				if (e.FieldIndex < SHNCOD_ITEM)
					for (int i = e.RowIndex + 1; i < j; i++)
						MyApplication.CopyHanbaiHeader(meisaiRecList[i], hanbaiRec);
			}
			// Any edit marks the screen modified and re-evaluates the save button.
			modified = true;
			SetSaveButtonEnabled();
		}

		/// <summary>
		/// Handles the lookup key (End, or the XButton2 code) per field. A confirmed dialog puts
		/// its value into the cell and turns the key into Return so the grid takes the value as if
		/// it had been typed; a cancelled dialog sets e.Cancel.
		/// </summary>
		private void meisaiGrid_CellFunctionKeyDown(object sender, HyperGridEventArgs e)
		{
			if (e.PaneKind != 3)
				return;
			// tankaInfoMenuItem sends End through this same path, so on the price field it opens
			// the price dialog.
			if (e.KeyCode == Keys.End || e.KeyCode == Keys.XButton2)
			{
				if (e.FieldIndex == 1)
				{
					TorisakiForm frm = new TorisakiForm(tskkbn, true);
					if (frm.ShowDialog() == DialogResult.OK)
					{
						e.Value = frm.SelectedRecord.tskcod;
						// The chosen value then goes through CellValidating and CellValueChanged
						// like typed input.
						e.KeyCode = Keys.Return;
					}
					else
						e.Cancel = true;
				}
				else if (e.FieldIndex == 5)
				{
					// The branch picker lists the branches of this row's tskcod.
					SitenSelectDialog dlg = new SitenSelectDialog(tskkbn, meisaiRecList[e.RowIndex].tskcod);
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						e.Value = (decimal)dlg.SelectedRecord.stncod;
						e.KeyCode = Keys.Return;
					}
					else
						e.Cancel = true;
				}
				else if (e.FieldIndex == 9)
				{
					KubunForm frm = new KubunForm(kubunId1, true);
					if (frm.ShowDialog() == DialogResult.OK)
					{
						e.Value = (decimal)frm.SelectedRecord.kbncod;
						e.KeyCode = Keys.Return;
					}
					else
						e.Cancel = true;
				}
				else if (e.FieldIndex == 11)
				{
					KubunForm frm = new KubunForm(kubunId2, true);
					if (frm.ShowDialog() == DialogResult.OK)
					{
						e.Value = (decimal)frm.SelectedRecord.kbncod;
						e.KeyCode = Keys.Return;
					}
					else
						e.Cancel = true;
				}
				else if (e.FieldIndex == SHNCOD_ITEM)
				{
					//商品コード
					TORISAKIREC wrkTorisakiRec = GetTorisakiRec(e.RowIndex);
					// With Shift the list shows the tskcod's special-price products; otherwise it
					// shows the full product master, matching the Shift rule of validation.
					if ((ModifierKeys & Keys.Shift) == Keys.Shift && wrkTorisakiRec.tskcod != string.Empty)
					{
						TokusyoSelectDialog dlg = new TokusyoSelectDialog(tskkbn, wrkTorisakiRec.tskcod);
						if (dlg.ShowDialog() == DialogResult.OK)
						{
							e.Value = dlg.SelectedRecord.shncod;
							e.KeyCode = Keys.Return;
						}
						else
							e.Cancel = true;
					}
					else
					{
						SyohinForm frm = new SyohinForm(true);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							e.Value = frm.SelectedRecord.shncod;
							e.KeyCode = Keys.Return;
						}
						else
							e.Cancel = true;
					}
				}
				else if (e.FieldIndex == 20)
				{
					TaniSelectDialog dlg = new TaniSelectDialog();
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						e.Value = dlg.SelectedString;
						e.KeyCode = Keys.Return;
					}
					else
						e.Cancel = true;
				}
				else if (e.FieldIndex == 21)
				{
					HANBAIREC hanbaiRec = meisaiRecList[e.RowIndex];
					// The dialog starts from the row's tskcod, the row, the price being edited and
					// the row's date.
					TankaSelectDialog dlg = new TankaSelectDialog(GetTorisakiRec(e.RowIndex), hanbaiRec, ((decimal)e.Value), meisaiRecList[e.RowIndex].hizuke);
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						e.Value = dlg.Tanka;
						e.KeyCode = Keys.Return;
						// The cost price is written straight into the record without going through
						// CellValueChanged, and its cell is redrawn only when that column is
						// enabled.
						hanbaiRec.gtanka = dlg.GTanka;
						if (CompanySetting.hden[hdenKind].gtkinp == 1)
							meisaiGrid.RedrawCell(3, e.RowIndex, 26);
					}
					else
						e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Decides whether a cell may be entered and prepares new rows before editing starts: it
		/// fills missing slip keys from the row above, assigns a slip number and header, blocks
		/// header fields on continuation rows and computed fields, and sets the guidance text.
		/// </summary>
		private void meisaiGrid_CellEntering(object sender, HyperGridEventArgs e)
		{
			guidanceLabel.Text = "";

			// A negative row index is refused.
			if (e.RowIndex < 0)
			{
				e.Cancel = true;
				return;
			}
			// Only the data pane gets this treatment.
			if (e.PaneKind != 3)
				return;

			//フィールド取得
			HyperGridField hyperGridField = meisaiGrid.DataFields[e.FieldIndex];
			HANBAIREC hanbaiRec = meisaiRecList[e.RowIndex];
			HANBAIREC prevRec = e.RowIndex == 0 ? null : meisaiRecList[e.RowIndex - 1];
			TORISAKIREC torisakiRec = GetTorisakiRec(e.RowIndex);

			//新規伝票
			if (e.FieldIndex > 3)
			{
				// In mode 1 the first row needs a tskcod before any field past 3 can be entered,
				// since there is no row above to borrow one from.
				if (mode == 1 && (hanbaiRec.tskcod == string.Empty) && prevRec == null)
				{
					e.Cancel = true;
					return;
				}

				// Missing keys come from the row above: the date in mode 0 (today on the first
				// row) and the tskcod in mode 1; the check above guarantees a row above exists
				// whenever the mode 1 tskcod is empty.
				if ((mode == 0 && hanbaiRec.hizuke == MyApplication.NullDate) || (mode == 1 && hanbaiRec.tskcod == "") || hanbaiRec.denpno == 0)
				{
					if (mode == 0 && hanbaiRec.hizuke == MyApplication.NullDate)
						hanbaiRec.hizuke = prevRec == null ? DateTime.Today : prevRec.hizuke;
					if (mode == 1 && hanbaiRec.tskcod == "")
						hanbaiRec.tskcod = prevRec.tskcod;
					// A new slip number is drawn when this is the first row or its date (mode 0)
					// or tskcod (mode 1) differs from the row above; otherwise the row takes the
					// slip number above, so a row under an unchanged key joins the same slip.
					if (hanbaiRec.denpno == 0)
						hanbaiRec.denpno = prevRec == null || (mode == 0 && hanbaiRec.hizuke != prevRec.hizuke) || (mode == 1 && hanbaiRec.tskcod != prevRec.tskcod) ? GetNewDenpyoNum(tskkbn, trdkbn, trdtyp, torisakiRec.tskcod) : prevRec.denpno;
					meisaiGrid.RedrawRow(e.RowIndex);
				}
				if (hanbaiRec.inpnum == 0)
				{
					// A row with the same key and slip number as the row above takes that row's
					// header fields; any other row starts a new header.
					if (prevRec != null && ((mode == 0 && hanbaiRec.hizuke == prevRec.hizuke) || (mode == 1 && hanbaiRec.tskcod == prevRec.tskcod)) && hanbaiRec.denpno == prevRec.denpno)
						MyApplication.CopyHanbaiHeader(meisaiRecList[e.RowIndex], meisaiRecList[e.RowIndex - 1]);
					else
					{
						// The date and slip number are kept aside because the header is about to
						// be reset from an empty record.
						DateTime wrkHizuke = hanbaiRec.hizuke;
						int wrkDenpno = hanbaiRec.denpno;
						MyApplication.CopyHanbaiHeader(hanbaiRec, new HANBAIREC());
						hanbaiRec.tskkbn = tskkbn;
						hanbaiRec.trdkbn = trdkbn;
						hanbaiRec.trdtyp = trdtyp;
						hanbaiRec.inphzk = MyApplication.NullDate;
						hanbaiRec.grpnum = UserSetting.WorkGroup;
						// Temporary input numbers continue from the base 1000000 set by LoadData,
						// so the first new slip after a load gets 1000001.
						hanbaiRec.inpnum = ++newInputNum;
						hanbaiRec.linnum = 0;
						// In mode 1 a new slip is always dated curHizuke.
						hanbaiRec.hizuke = mode == 0 ? wrkHizuke : curHizuke;
						hanbaiRec.denpno = wrkDenpno;
						hanbaiRec.tskcod = torisakiRec.tskcod;
					}
					meisaiGrid.RedrawRow(e.RowIndex);
				}
			}
			//同伝票ロック
			if (e.RowIndex < meisaiRecList.Count - 1 && IsSameDenpyo(e.RowIndex))
			{
				// Header fields belong to the slip's first row; continuation rows may be entered
				// only from the product code onward, except on the last row.
				if (e.FieldIndex < SHNCOD_ITEM)
				{
					e.Cancel = true;
					return;
				}
			}
			//自動代入可能な個所は使用不可とする
			if (hyperGridField.Notes == "数量")
			{
				// Quantity is locked when pieces per case and case count are both set, or when
				// loose units are used and set, since it is computed from them.
				if (hanbaiRec.irisu != decimal.Zero && hanbaiRec.hakosu != 0 || (CompanySetting.hden[hdenKind].brsinp == 1 && hanbaiRec.barasu != decimal.Zero))
					e.Cancel = true;
			}
			if (hyperGridField.Notes == "金額")
			{
				// Amount is locked when quantity and price are both set, since CellValueChanged
				// computes it.
				if (hanbaiRec.suryo != decimal.Zero && hanbaiRec.tanka != decimal.Zero)
					e.Cancel = true;
			}
			// When arriving by Enter, name, pieces per case and unit are skipped if the product
			// master already filled them; clicking into them is still allowed.
			if (e.KeyCode == Keys.Return)
			{
				// The product name is skipped only when both the code and the name are present.
				if (hyperGridField.Notes == "商品名" && hanbaiRec.shncod != string.Empty && hanbaiRec.shnnam != string.Empty)
					e.Cancel = true;
				if (hyperGridField.Notes == "入数" && hanbaiRec.irisu != decimal.Zero)
					e.Cancel = true;
				if (hyperGridField.Notes == "単位" && hanbaiRec.tninam != string.Empty)
					e.Cancel = true;
			}
			if (!e.Cancel)
			{
				//ガイダンス表示
				switch (e.FieldIndex)
				{
					case 0:
						guidanceLabel.Text = $"{prevDateOp.ToString()}:上の日の前日 {prevDateOp.ToString()}{prevDateOp.ToString()}:上の日の前々日 {nextDateOp.ToString()}:上の日の翌日 {nextDateOp.ToString()}{nextDateOp.ToString()}:上の日の翌々日";
						break;
					case 1:
						guidanceLabel.Text = $"{prevItemOp.ToString()}:1つ上の行の{MyApplication.GetTorisakiKindName(tskkbn)} {prevItemOp.ToString()}{prevItemOp.ToString()}:二つ上の行の{MyApplication.GetTorisakiKindName(tskkbn)}";
						// The tskcod cell's editor starts with the row's current tskcod.
						e.Value = hanbaiRec.tskcod;
						break;
					case 4:
						guidanceLabel.Text = $"空白:変更なし {prevDateOp.ToString()}:前日に変更 {prevDateOp.ToString()}{prevDateOp.ToString()}:前々日に変更 {nextDateOp.ToString()}:翌日に変更 {nextDateOp.ToString()}{nextDateOp.ToString()}:翌々日に変更";
						break;
					case 7:
						guidanceLabel.Text = "0:掛け 1:現金";
						break;
					case 13:
						guidanceLabel.Text = $"空白:売上日と同じ {prevDateOp.ToString()}:売上日の前日 {prevDateOp.ToString()}{prevDateOp.ToString()}:売上日の前々日 {nextDateOp.ToString()}:売上日の翌日 {nextDateOp.ToString()}{nextDateOp.ToString()}:売上日の翌々日";
						break;
					case 14:
						guidanceLabel.Text = $"{prevItemOp.ToString()}:1つ上の行の商品 {prevItemOp.ToString()}{prevItemOp.ToString()}:二つ上の行の商品";
						break;
					case 23:
						guidanceLabel.Text = "0:通常課税 1:非課税 2:軽減課税";
						break;
					case 24:
						guidanceLabel.Text = "0:税抜 1:税込";
						break;
				}
			}
		}

		/// <summary>
		/// Adds a blank row at the end only when the last row is not already blank, so at most one
		/// trailing blank row exists.
		/// </summary>
		private void meisaiGrid_NewRowNeeded(object sender, HyperGridEventArgs e)
		{
			if (IsMeisaiEmpty(-1))
				return;
			meisaiRecList.Add(new HANBAIREC());
			meisaiGrid.RowCount = meisaiRecList.Count;
		}

		/// <summary>
		/// A right click opens the row menu at the mouse position.
		/// </summary>
		private void meisaiGrid_CellClick(object sender, HyperGridEventArgs e)
		{
			if (e.KeyCode == Keys.RButton)
				meisaiContextMenuStrip.Show(meisaiGrid, meisaiGrid.PointToClient(Cursor.Position));
		}

		/// <summary>
		/// The menu is refused when there is no current row; otherwise SetEditMenu adjusts it to
		/// the current cell.
		/// </summary>
		private void meisaiContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			if (meisaiGrid.CurrentRowIndex == -1)
			{
				e.Cancel = true;
				return;
			}
			SetEditMenu();
		}

		/// <summary>
		/// Inserts a blank row above the current row, commits the current edit first and restarts
		/// editing on the new row.
		/// </summary>
		private void insertLineMenuItem_Click(object sender, EventArgs e)
		{
			if (!meisaiGrid.EndEdit())
				return;
			HANBAIREC hanbaiRec = new HANBAIREC();
			// If the current row continues a slip, the new row takes the header of the row above
			// and so joins that slip; editing then starts at the product code instead of field 0.
			if (IsSameDenpyo(meisaiGrid.CurrentRowIndex))
				MyApplication.CopyHanbaiHeader(hanbaiRec, meisaiRecList[meisaiGrid.CurrentRowIndex - 1]);
			meisaiRecList.Insert(meisaiGrid.CurrentRowIndex, hanbaiRec);
			meisaiGrid.RowCount = meisaiRecList.Count;
			meisaiGrid.Invalidate();
			// After the insert the new row occupies the current index, so IsSameDenpyo now tests
			// the new row against the one above.
			meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, IsSameDenpyo(meisaiGrid.CurrentRowIndex) ? SHNCOD_ITEM : 0);
			meisaiGrid.BeginEdit();
		}

		/// <summary>
		/// Deletes the current row; if that leaves the cursor past the end, a blank row is added so
		/// the grid always has a row under the cursor.
		/// </summary>
		private void deleteLineMenuItem_Click(object sender, EventArgs e)
		{
			if (!meisaiGrid.EndEdit())
				return;
			MeisaiDelete(meisaiGrid.CurrentRowIndex);
			// Removing the slip's last row leaves its header in oldDenpyoList, which is how
			// SaveData later deletes it from hanbai.
			if (meisaiGrid.CurrentRowIndex >= meisaiRecList.Count)
				meisaiRecList.Add(new HANBAIREC());
			meisaiGrid.RowCount = meisaiRecList.Count;
			meisaiGrid.Invalidate();
			meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, IsSameDenpyo(meisaiGrid.CurrentRowIndex) ? SHNCOD_ITEM : 0);
			meisaiGrid.BeginEdit();
			modified = true;
			SetSaveButtonEnabled();
		}

		/// <summary>
		/// Inserts a copy of the row above at the current position; it does nothing on the first
		/// row.
		/// </summary>
		private void copyLineMenuItem_Click(object sender, EventArgs e)
		{
			if (meisaiGrid.CurrentRowIndex == 0)
				return;
			if (!meisaiGrid.EndEdit())
				return;
			HANBAIREC hanbaiRec = (HANBAIREC)meisaiRecList[meisaiGrid.CurrentRowIndex - 1].Clone();
			// The copy keeps its header only when the current row already continues the row
			// above's slip; otherwise the header is reset and CellEntering later assigns one.
			if (!IsSameDenpyo(meisaiGrid.CurrentRowIndex))
				MyApplication.CopyHanbaiHeader(hanbaiRec, new HANBAIREC());
			meisaiRecList.Insert(meisaiGrid.CurrentRowIndex, hanbaiRec);
			meisaiGrid.RowCount = meisaiRecList.Count;
			meisaiGrid.Invalidate();
			meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, IsSameDenpyo(meisaiGrid.CurrentRowIndex) ? SHNCOD_ITEM : 0);
			meisaiGrid.BeginEdit();
			modified = true;
		}

		/// <summary>
		/// Inserts a detail line picked from the slip list of the current tskcod (mode 0); only
		/// lines with meikbn below 2 are accepted.
		/// </summary>
		private void denpyoListMenuItem_Click(object sender, EventArgs e)
		{
			if (!meisaiGrid.EndEdit())
				return;
			Prg001Form frm = new Prg001Form(tskkbn, trdkbn, true, curTorisakiRec.tskcod);
			if (frm.ShowDialog() == DialogResult.OK && frm.SelectedRecord.meikbn < 2)
			{
				HANBAIREC hanbaiRec = (HANBAIREC)frm.SelectedRecord.Clone();
				// The picked line is moved into the slip at the cursor or given an empty header,
				// so its original slip key is not kept.
				if (IsSameDenpyo(meisaiGrid.CurrentRowIndex))
					MyApplication.CopyHanbaiHeader(hanbaiRec, meisaiRecList[meisaiGrid.CurrentRowIndex - 1]);
				else
					MyApplication.CopyHanbaiHeader(hanbaiRec, new HANBAIREC());
				meisaiRecList.Insert(meisaiGrid.CurrentRowIndex, hanbaiRec);
				meisaiGrid.RowCount = meisaiRecList.Count;
				meisaiGrid.Invalidate();
				meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, SHNCOD_ITEM);
				modified = true;
			}
			meisaiGrid.BeginEdit();
		}

		/// <summary>
		/// Mode 1 repeat: copies slips from a chosen period and section range as new slips dated
		/// curHizuke, after a separate condition dialog.
		/// </summary>
		private void prevRepeatMenuItem_Click(object sender, EventArgs e)
		{
			if (!meisaiGrid.EndEdit())
				return;

			//条件設定
			byte kbncod1 = tskkbn == 0 ? (byte)6 : (byte)8;
			// The section pane uses raw id 6 or 8, the same raw ids the constructor passes to
			// GetRealKubunId for the first section.
			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
			conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, 2));
			conditionWnd.AddPane(new ConditionPaneKubun(kbncod1));
			ConditionDialog dlg2 = new ConditionDialog(((ToolStripMenuItem)sender).Text + "の条件設定", conditionWnd);

			if (dlg2.ShowDialog() == DialogResult.OK) {
				// DBに保存
				conditionWnd.SaveConditions();

				Conditions conditions = MyApplication.Conditions.Clone();
				// These locals shadow the period fields; the form's own period is not changed.
				DateTime bgnday = conditions.bgnday[(int)tskkbn, 2];
				DateTime endday = conditions.endday[(int)tskkbn, 2];
				// A section bound of 0 leaves that end of the section range open, as an empty
				// tskcod bound does.
				short bgnkbn = conditions.bgnkbn[kbncod1];
				short endkbn = conditions.endkbn[kbncod1];
				// The tskcod range comes from the form's main conditions, not from this dialog.
				string sqlText = $"select * from Hanbai where tskkbn = { tskkbn } and trdkbn = { trdkbn } and trdtyp = 0 and hizuke >= '{bgnday.ToShortDateString()}' and hizuke <= '{endday.ToShortDateString()}' and  meikbn < 3";
				if (bgntsk != string.Empty)
					sqlText += $" and tskcod >= '{SqlEscape(bgntsk)}'";
				if (endtsk != string.Empty)
					sqlText += $" and tskcod <= '{SqlEscape(endtsk)}'";
				if (bgnkbn != 0)
					sqlText += $" and kbncod1 >= { bgnkbn }";
				if (endkbn != 0)
					sqlText += $" and kbncod1 <= { endkbn }";
				// Ordering puts each source slip's lines next to each other so the loop can group
				// them.
				sqlText += " order by tskcod, denpno, hizuke, inphzk, grpnum, inpnum, linnum";

				// A trailing blank row is removed so the copied rows follow the last real row; a
				// list emptied this way gets a blank row again below.
				if (meisaiRecList.Count > 0 && IsMeisaiEmpty(-1))
					meisaiRecList.RemoveAt(meisaiRecList.Count - 1);
				hanbaiDat.OpenSqlDataReader(sqlText);
				HANBAIREC tmpRec = new HANBAIREC();
				// Each pass of the outer loop takes one source slip, identified by inphzk, grpnum
				// and inpnum, and builds one new header for it.
				bool readFlag = hanbaiDat.ReadSqlDataReader(tmpRec);
				while (readFlag) {
					//伝票参照
					HANBAIREC headerRec = (HANBAIREC)tmpRec.Clone();
					HANBAIREC newRec = (HANBAIREC)tmpRec.Clone();
					//
					newRec.inphzk = MyApplication.NullDate;
					newRec.grpnum = UserSetting.WorkGroup;
					// A fresh temporary input number and NullDate inphzk mark the copy as unsaved.
					newRec.inpnum = ++newInputNum;
					newRec.linnum = 0;
					newRec.hizuke = curHizuke;
					// The number is drawn before this slip's lines are added, so GetNewDenpyoNum
					// sees only earlier slips: if the first copy gets N, the next one with the
					// same tskcod gets N + 1.
					newRec.denpno = GetNewDenpyoNum(tskkbn, trdkbn, trdtyp, newRec.tskcod);
					//
					TORISAKIREC torisakiRec = new TORISAKIREC();
					torisakiMst.GetRecord(torisakiRec, tskkbn, newRec.tskcod);

					while (readFlag && tmpRec.inphzk == headerRec.inphzk && tmpRec.grpnum == headerRec.grpnum && tmpRec.inpnum == headerRec.inpnum) {
						//明細取り込み
						if (simkbn == 0 || torisakiRec.simkbn == simkbn) {
							// Lines pass the simkbn filter per tskcod; each accepted line takes
							// the new header and is added as a clone, since tmpRec is reused for
							// the next read.
							MyApplication.CopyHanbaiHeader(tmpRec, newRec);
							meisaiRecList.Add((HANBAIREC)tmpRec.Clone());
							modified = true;
						}
						readFlag = hanbaiDat.ReadSqlDataReader(tmpRec);
					}
				}
				hanbaiDat.CloseSqlDataReader();

				// An empty result still leaves one blank row for the grid.
				if (meisaiRecList.Count == 0)
					meisaiRecList.Add(new HANBAIREC());

				//明細参照結果反映
				meisaiGrid.RowCount = meisaiRecList.Count;
				meisaiGrid.Invalidate();
				// The cursor stays on the current row index and moves to the product code.
				meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, SHNCOD_ITEM);
			}
			meisaiGrid.BeginEdit();
		}

		/// <summary>
		/// Sends End to the grid so the function-key handler opens the lookup for the current
		/// field.
		/// </summary>
		private void tankaInfoMenuItem_Click(object sender, EventArgs e)
		{
			meisaiGrid.SendFunctionKey(Keys.End);
		}

		/// <summary>
		/// Saves the current row's price and, when btkreg is 1, its selling price as special prices
		/// for the row's tskcod and product, after confirmation.
		/// </summary>
		private void tokusyoTankaRegMenuItem_Click(object sender, EventArgs e)
		{
			if (!meisaiGrid.EndEdit())
				return;

			HANBAIREC hanbaiRec = meisaiRecList[meisaiGrid.CurrentRowIndex];
			TORISAKIREC torisakiRec = GetTorisakiRec(meisaiGrid.CurrentRowIndex);
			// Nothing happens without a tskcod, without a product code, or when there is no
			// non-zero price that may be registered.
			if (torisakiRec.tskcod == string.Empty || hanbaiRec.shncod == string.Empty || (hanbaiRec.tanka == decimal.Zero && (CompanySetting.hden[hdenKind].btkreg != 1 || hanbaiRec.btanka == decimal.Zero)))
				return;

			// The confirmation lists the tskcod name, the product name and each price that will be
			// written.
			string msg = string.Format("{0}\r\n{1}\r\n", torisakiRec.tsknam, syohinMst.GetName(hanbaiRec.shncod));
			if (hanbaiRec.tanka != decimal.Zero)
				msg += string.Format("{0}単価：{1:###,##0}円\r\n", MyApplication.GetHasseiKindName(tskkbn), MyApplication.TankaString(hanbaiRec.tanka));
			if (CompanySetting.hden[hdenKind].btkreg == 1 && hanbaiRec.btanka != decimal.Zero)
				msg += string.Format("売価単価：{0:###,##0}円\r\n", MyApplication.TankaString(hanbaiRec.btanka));
			msg += string.Format("単価を{0}に登録しますか？", MyApplication.GetTorisakiKindName(tskkbn));

			if (ApplicationMessage.ConfirmExecution(msg, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;

			TOKUSYOREC tokusyoRec = new TOKUSYOREC();
			// An existing special-price record is updated, and a new one is inserted otherwise; in
			// both cases only non-zero prices, with their modes, are written.
			if (tokusyoMst.GetRecord(tokusyoRec, tskkbn, torisakiRec.tskcod, hanbaiRec.shncod))
			{
				if (hanbaiRec.tanka != decimal.Zero){
					tokusyoRec.tanka = hanbaiRec.tanka;
					tokusyoRec.tnkmod = hanbaiRec.tnkmod;
				}
				if (CompanySetting.hden[hdenKind].btkreg == 1 && hanbaiRec.btanka != decimal.Zero){
					tokusyoRec.btanka = hanbaiRec.btanka;
					tokusyoRec.btkmod = hanbaiRec.btkmod;
				}
				tokusyoMst.UpdateRecord(tokusyoRec);
			}
			else
			{
				// The key fields are set only for a new record; an existing record keeps its key.
				tokusyoRec.tskkbn = tskkbn;
				tokusyoRec.tskcod = torisakiRec.tskcod;
				tokusyoRec.shncod = hanbaiRec.shncod;
				if (hanbaiRec.tanka != decimal.Zero){
					tokusyoRec.tanka = hanbaiRec.tanka;
					tokusyoRec.tnkmod = hanbaiRec.tnkmod;
				}
				if (CompanySetting.hden[hdenKind].btkreg == 1 && hanbaiRec.btanka != decimal.Zero)
				{
					tokusyoRec.btanka = hanbaiRec.btanka;
					tokusyoRec.btkmod = hanbaiRec.btkmod;
				}
				tokusyoMst.InsertRecord(tokusyoRec);
			}
		}

		/// <summary>
		/// Shared click handler of the three tax-class items; the sender decides the new class, and
		/// choosing the current class does nothing.
		/// </summary>
		private void syohizeKubunMenuItem_Click(object sender, EventArgs e)
		{
			if (!meisaiGrid.EndEdit())
				return;

			HANBAIREC hanbaiRec = meisaiRecList[meisaiGrid.CurrentRowIndex];
			TORISAKIREC torisakiRec = GetTorisakiRec(meisaiGrid.CurrentRowIndex);
			if (torisakiRec.tskcod == string.Empty)
				return;

			//区分名より消費税区分値取得
			byte szekbn = 0;
			// Each item maps to its class: normal 0, exempt 1, reduced 2.
			if (sender == tsujyokazeMenuItem)
				szekbn = 0;
			if (sender == hikazeMenuItem)
				szekbn = 1;
			if (sender == keigenkazeMenuItem)
				szekbn = 2;
			// Choosing the class the row already has returns without touching the row.
			if (szekbn == hanbaiRec.szekbn)
				return;
			
			//日付取得
			DateTime hizuke = mode == 0 ? hanbaiRec.hizuke : curHizuke;
			
			//消費税が変更されたら表示単価を変更
			if (hanbaiRec.tnkmod == 1){
				// As in grid field 23, a tax-included price is converted through tax-excluded so
				// the pre-tax price stays the same.
				decimal wrkTanka = MyApplication.GetAdjustedTanka(hanbaiRec.tanka, 1, 0, hanbaiRec.szekbn, hizuke, torisakiRec.szehas);
				hanbaiRec.tanka = MyApplication.GetAdjustedTanka(wrkTanka, 0, 1, szekbn, hizuke, torisakiRec.szehas);
			}
			hanbaiRec.szekbn = szekbn;
			// Amount is recomputed only when there is a price, then tax is recomputed for the row.
			if (hanbaiRec.tanka != decimal.Zero)
				hanbaiRec.kingak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.tanka, torisakiRec.knghas);
			// SetSyohizei is called with the row's date (mode 0) or curHizuke (mode 1) and the
			// tskcod's rounding setting.
			MyApplication.SetSyohizei(hanbaiRec, hizuke, torisakiRec.szehas);

			//グリッド再描画と編集再開
			meisaiGrid.RedrawRow(meisaiGrid.CurrentRowIndex);
			meisaiGrid.BeginEdit();
			modified = true;
		}

		/// <summary>
		/// Switches the current row between tax-excluded and tax-included price, converting the
		/// price, amount and tax; the menu text set in SetEditMenu names the target mode.
		/// </summary>
		private void tankaModeMenuItem_Click(object sender, EventArgs e)
		{
			if (!meisaiGrid.EndEdit())
				return;

			HANBAIREC hanbaiRec = meisaiRecList[meisaiGrid.CurrentRowIndex];
			TORISAKIREC torisakiRec = GetTorisakiRec(meisaiGrid.CurrentRowIndex);
			if (torisakiRec.tskcod == string.Empty)
				return;
			//
			byte tnkmod = (byte)(hanbaiRec.tnkmod == 0 ? 1 : 0);
			if (tnkmod == hanbaiRec.tnkmod)
				return;
			// 日付取得
			DateTime hizuke = mode == 0 ? hanbaiRec.hizuke : curHizuke;	
			//
			hanbaiRec.tanka = MyApplication.GetAdjustedTanka(hanbaiRec.tanka, hanbaiRec.tnkmod, tnkmod, hanbaiRec.szekbn, hizuke, torisakiRec.szehas);
			// The new mode is stored only after the price has been converted from the old one.
			hanbaiRec.tnkmod = tnkmod;
			if (hanbaiRec.tanka != decimal.Zero)
				hanbaiRec.kingak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.tanka, torisakiRec.knghas);
			MyApplication.SetSyohizei(hanbaiRec, hizuke, torisakiRec.szehas);

			//グリッド再描画と編集再開
			meisaiGrid.RedrawRow(meisaiGrid.CurrentRowIndex);
			meisaiGrid.BeginEdit();
			modified = true;
		}

		private void tankaChangeMenuItem_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Empties the grid and both row lists; in mode 0 it also clears the tskcod boxes and the
		/// current tskcod record, so SetSaveButtonEnabled sees no tskcod.
		/// </summary>
		private void ClearData()
		{
			// In mode 1 the date picker is left as it is.
			if (mode == 0)
			{
				tskcodTextBox.Text = "";
				tsknamTextBox.Text = "";
				curTorisakiRec.Clear();
			}
			meisaiRecList.Clear();
			oldDenpyoList.Clear();
			meisaiGrid.RowCount = meisaiRecList.Count;
			meisaiGrid.Invalidate();
			guidanceLabel.Text = "";
		}

		/// <summary>
		/// Reads the rows for the current tskcod and period (mode 0) or the current date and tskcod
		/// range (mode 1) into meisaiRecList. It returns false without reading when the mode 0
		/// tskcod is missing or unknown.
		/// </summary>
		private bool LoadData()
		{
			//明細取り込みワーク初期化
			meisaiRecList.Clear();
			oldDenpyoList.Clear();
			// Resets the temporary input numbers, so new slips in this load number from 1000001.
			newInputNum = 1000000;

			//取引先レコード取得
			if (mode == 0)
			{
				// An empty code only moves focus back to the box, with no message.
				string tskcod = tskcodTextBox.Text.Trim();
				if (tskcod == string.Empty)
				{
					tskcodTextBox.Focus();
					return false;
				}
				TORISAKIREC torisakiRec = new TORISAKIREC();
				if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))
				{
					ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(tskkbn) + "コードが正しくありません");
					tskcodTextBox.Focus();
					return false;
				}
				// The looked-up record becomes the shared current tskcod used by GetTorisakiRec in
				// mode 0.
				curTorisakiRec = torisakiRec;
			}else
				curHizuke = hizukeDateTimePicker.Value.Date;

			//伝票取り込みループ
			Cursor currentCursor = Cursor.Current;
			// The wait cursor is restored at the end of the method; the early returns above happen
			// before it is set.
			Cursor.Current = Cursors.WaitCursor;
			
			//sqltext作成
			string sqlText;
			// Mode 0 orders by date then slip number and mode 1 by tskcod then slip number; both
			// end with the full key and line number, so a slip's lines are adjacent and in line
			// order.
			if (mode == 0)
			{
				sqlText = $"select * from hanbai where tskkbn = { tskkbn } and trdkbn = { trdkbn } and trdtyp = 0 and meikbn < 3 and hizuke >= '{bgnday.ToShortDateString()}' and hizuke <= '{endday.ToShortDateString()}' and tskcod = '{SqlEscape(curTorisakiRec.tskcod)}'";
				sqlText += " order by hizuke, denpno, inphzk, grpnum, inpnum, linnum";
			}else
			{
				sqlText = $"select * from hanbai where tskkbn = { tskkbn } and trdkbn = { trdkbn } and trdtyp = 0 and meikbn < 3 and hizuke = '{curHizuke.ToShortDateString()}'";
				if (bgntsk != string.Empty)
					sqlText += $" and tskcod >= '{SqlEscape(bgntsk)}'";
				if (endtsk != string.Empty)
					sqlText += $" and tskcod <= '{SqlEscape(endtsk)}'";
				sqlText += " order by tskcod, denpno, inphzk, grpnum, inpnum, linnum";
			}
			//
			hanbaiDat.OpenSqlDataReader(sqlText);
			HANBAIREC tmpRec = new HANBAIREC();
			// The first read primes tmpRec; each later read overwrites the same object, which is
			// why rows are cloned before being kept.
			bool readFlag = hanbaiDat.ReadSqlDataReader(tmpRec);
			while (readFlag)
			{
				// headerRec keeps the slip's key while tmpRec moves through the slip's lines.
				HANBAIREC headerRec = (HANBAIREC)tmpRec.Clone();
				bool skipFlag = false;
				// In mode 1 with a simkbn filter, a whole slip is skipped when its tskcod's simkbn
				// differs; an unknown tskcod keeps the default simkbn and is compared the same
				// way.
				if (mode == 1 && simkbn != 0)
				{
					//締日区分指定あり
					TORISAKIREC torisakiRec = new TORISAKIREC();
					torisakiMst.GetRecord(torisakiRec, tskkbn, tmpRec.tskcod);
					if (torisakiRec.simkbn != simkbn)
						skipFlag = true;
				}
				int count = 0;
				// The inner loop consumes every line with the same key, including the lines of
				// skipped slips.
				while(readFlag && tmpRec.inphzk == headerRec.inphzk && tmpRec.grpnum == headerRec.grpnum && tmpRec.inpnum == headerRec.inpnum)
				{
					//明細取り込み
					if (!skipFlag)
					{
						// A delivery date equal to the slip date is stored as NullDate so it shows
						// blank; SaveData puts the date back before writing.
						if (tmpRec.nouhzk == tmpRec.hizuke)
							tmpRec.nouhzk = MyApplication.NullDate;
						meisaiRecList.Add((HANBAIREC)tmpRec.Clone());
						count++;
					}
					readFlag = hanbaiDat.ReadSqlDataReader(tmpRec);
				}
				// Only slips that contributed lines are remembered, so skipped slips are never
				// deleted by SaveData.
				if (count > 0)
					oldDenpyoList.Add(headerRec);
			}
			hanbaiDat.CloseSqlDataReader();
			// An empty result still gets one blank row so the grid has something to edit.
			if (meisaiRecList.Count == 0)
				MeisaiInsert(0);

			//明細参照結果反映
			modified = false;
			// modified is cleared just before this, so a fresh load needs no save; the cursor
			// starts on the date (mode 0) or the tskcod (mode 1).
			meisaiGrid.RowCount = meisaiRecList.Count;
			meisaiGrid.Invalidate();
			meisaiGrid.SetCurrentPosition(3, 0, mode == 0 ? 0 : 1);
			meisaiGrid.Focus();

			Cursor.Current = currentCursor;
			return true;
		}

		/// <summary>
		/// Writes the screen back to hanbai and returns false when the grid edit cannot be
		/// committed or the user cancels. When confirm is true the user is asked first; No discards
		/// the modified flag without reloading, so the rows stay on screen unsaved.
		/// </summary>
		private bool SaveData(bool confirm)
		{
			//ハイパーグリッドの編集を確定
			if (!meisaiGrid.EndEdit())
				return false;

			//変更がなければそのまま
			if (!modified)
				return true;

			//変更を保存しますか？
			if (confirm){
				// Yes falls through to saving; Cancel returns false so callers keep focus and data
				// where they are.
				DialogResult dialogResult = ApplicationMessage.ConfirmExecution("変更を保存しますか？", MessageBoxButtons.YesNoCancel);
				if (dialogResult == DialogResult.Cancel)
					return false;
				if (dialogResult == DialogResult.No){
					modified = false;
					return true;
				}
			}

			//処理中はカーソルを変更
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			//伝票取り込みループ
			for (int i = 0; i < meisaiRecList.Count;)
			{
				//空白行ならばパス
				if (IsMeisaiEmpty(i)){
					// Blank rows are skipped wherever they are, so a row with only header values
					// is never saved.
					++i;
					continue;
				}
				// 日付取得
				DateTime hizuke = mode == 0 ? meisaiRecList[i].hizuke : curHizuke;
				//編集対象伝票レコード取得
				TORISAKIREC torisakiRec = GetTorisakiRec(i);
				// The first non-blank row of a run supplies the slip header; the inner loop below
				// consumes the rest of that slip.
				HANBAIREC headerRec = (HANBAIREC)meisaiRecList[i].Clone();
				//伝票取得
				if (headerRec.inphzk == MyApplication.NullDate)
				{
					// A new slip starts an empty HasseiDenpyo; a loaded slip is reloaded and
					// removed from oldDenpyoList so it is not deleted later.
					hasseiDenpyo.Clear(tskkbn, trdkbn, trdtyp, DateTime.Today, UserSetting.WorkGroup, hizuke);
				}
				else
				{
					// Matching uses the same three-part key as grouping everywhere else in this
					// form.
					int index = oldDenpyoList.FindIndex(delegate (HANBAIREC x) {
						return x.inphzk == headerRec.inphzk && x.grpnum == headerRec.grpnum && x.inpnum == headerRec.inpnum;
					});
					if (index >= 0)
						oldDenpyoList.RemoveAt(index);
					// The stored version is loaded so its header and lines can be compared with
					// the screen.
					hasseiDenpyo.Load(headerRec, false, tskkbn, trdkbn, trdtyp, DateTime.Today, UserSetting.WorkGroup, hizuke);
				}
				//伝票データアップデート
				MyApplication.CopyHanbaiHeader(hasseiDenpyo.HeaderRec, headerRec);
				// A new slip takes today as its inphzk; a loaded one keeps its own.
				if (hasseiDenpyo.HeaderRec.inphzk == MyApplication.NullDate)
					hasseiDenpyo.HeaderRec.inphzk = DateTime.Today;
				hasseiDenpyo.HeaderRec.hizuke = hizuke;
				hasseiDenpyo.HeaderRec.tskcod = torisakiRec.tskcod;
				// With trdkbn 2 (the only value here), a delivery date equal to the slip date is
				// stored as NullDate; other trdkbn values store the slip date instead.
				if (trdkbn == 2)
				{
					if (hasseiDenpyo.HeaderRec.nouhzk == hasseiDenpyo.HeaderRec.hizuke)
						hasseiDenpyo.HeaderRec.nouhzk = MyApplication.NullDate;
				}
				else
				{
					if (hasseiDenpyo.HeaderRec.nouhzk == MyApplication.NullDate)
						hasseiDenpyo.HeaderRec.nouhzk = hasseiDenpyo.HeaderRec.hizuke;
				}
				//
				bool isModified = hasseiDenpyo.IsHeaderModified();
				// Collects the slip's lines as they will be saved; the inner loop stops at the
				// first non-blank row with a different key, and blank rows inside the run are
				// skipped without ending it.
				List<HANBAIREC> newHanbaiRecList = new List<HANBAIREC>();
				// The i counter is shared with the outer loop, so the next outer pass starts at
				// the row that ended this slip.
				while (i < meisaiRecList.Count)
				{
					if (!IsMeisaiEmpty(i))
					{
						// 明細データアップデート
						HANBAIREC hanbaiRec = (HANBAIREC)meisaiRecList[i].Clone();
						//同一伝票が終了したら明細保存処理
						if (hanbaiRec.inphzk != headerRec.inphzk || hanbaiRec.grpnum != headerRec.grpnum || hanbaiRec.inpnum != headerRec.inpnum)
							break;
						//
						if (hanbaiRec.nouhzk == MyApplication.NullDate)
							hanbaiRec.nouhzk = hanbaiRec.hizuke;
						// Each line gets back its delivery date when blank and has its tax
						// recomputed before comparison, so a stored line that differs only in tax
						// counts as changed.
						MyApplication.SetSyohizei(hanbaiRec, hanbaiRec.hizuke, torisakiRec.szehas);
						//
						if (newHanbaiRecList.Count >= hasseiDenpyo.MeisaiRecList.Count || !hanbaiRec.Eqauls(hasseiDenpyo.MeisaiRecList[newHanbaiRecList.Count]))
							isModified = true;
						// The line-by-line check above compares each new line with the stored line
						// at the same position, so reordering lines also counts as a change.
						newHanbaiRecList.Add(hanbaiRec);
					}
					i++;
				}
				// A different line count always counts as a change, including lines that were
				// removed.
				if (newHanbaiRecList.Count != hasseiDenpyo.MeisaiRecList.Count)
					isModified = true;
				// Unchanged slips are not rewritten.
				if (isModified)
				{
					// 明細置換え、合計計算
					hasseiDenpyo.MeisaiRecList.Clear();
					hasseiDenpyo.MeisaiRecList.AddRange(newHanbaiRecList);
					// 入力モードと合計モードの判定（計算の都合上、原則として包括計算とし和包、切捨の場合は個別計算）
					byte szecal = (torisakiRec.szecal == 0 || torisakiRec.szecal == 3 || torisakiRec.szecal == 4) && (trdkbn == 0 || headerRec.keskbn == 1) ? (byte)1 : torisakiRec.szecal; // 税計算区分（0:原則、1:個別、2:包括）
					// The company setting behaves the same way: kzecal 0 becomes 1 on a cash slip,
					// and with trdkbn 2 nothing else triggers it.
					byte kzecal = CompanySetting.kzecal == 0 && (trdkbn == 0 || trdkbn == 1 || headerRec.keskbn == 1) ? (byte)1 : CompanySetting.kzecal; // 税計算区分（0:原則、1:個別、2:包括）
					// Totals are calculated on the replaced lines before Save writes the slip.
					hasseiDenpyo.CalcTotal(szecal, kzecal, torisakiRec.szehas, true, false);
					// SQL保存処理
					hasseiDenpyo.Save();
				}
			}

			//残った伝票は削除
			for (int i = 0; i < oldDenpyoList.Count; ++i)
			{
				// Slips still in oldDenpyoList were loaded but matched no rows on screen during
				// this save, so all their hanbai rows are deleted by key.
				SqlCommand cmd = new SqlCommand("delete hanbai where tskkbn= @tskkbn and trdkbn = @trdkbn and trdtyp = @trdtyp and inphzk = @inphzk and grpnum = @grpnum and inpnum = @inpnum", MdoConnection.GetOpenedConnection());
				cmd.Parameters.AddWithValue("@tskkbn", tskkbn);
				cmd.Parameters.AddWithValue("@trdkbn", trdkbn);
				cmd.Parameters.AddWithValue("@trdtyp", trdtyp);
				cmd.Parameters.AddWithValue("@inphzk", oldDenpyoList[i].inphzk);
				cmd.Parameters.AddWithValue("@grpnum", oldDenpyoList[i].grpnum);
				cmd.Parameters.AddWithValue("@inpnum", oldDenpyoList[i].inpnum);
				cmd.ExecuteNonQuery();
			}

			//デフォルトカーソルに戻す
			Cursor.Current = currentCursor;
			// modified is cleared only after every slip and deletion has been processed.
			modified = false;
			return true;
		}

		/// <summary>
		/// Saving needs a tskcod in mode 0 and at least one non-blank row in either mode.
		/// </summary>
		private void SetSaveButtonEnabled()
		{
			if ((mode == 0 && curTorisakiRec.tskcod == string.Empty) || IsDenpyoEmpty())
				saveButton.Enabled = false;
			else
				saveButton.Enabled = true;
		}

		/// <summary>
		/// Translates a code used by the tskcod (ashcod) into the product code via the
		/// special-price master; it returns an empty string when there is no match.
		/// </summary>
		private string GetShyohinCodeFromAiteCode(string tskcod, string ashcod)
		{
			TOKUSYOREC tokusyoRec = new TOKUSYOREC();
			// SqlEscape doubles single quotes so the codes stay inside their quoted literals.
			tokusyoMst.OpenSqlDataReader($"select * from tokusyo where tskkbn = {tskkbn} and tskcod = '{SqlEscape(tskcod)}' and ashcod = '{SqlEscape(ashcod)}'");
			if (tokusyoMst.ReadSqlDataReader(tokusyoRec)){
				tokusyoMst.CloseSqlDataReader();
				return tokusyoRec.shncod;
			}
			tokusyoMst.CloseSqlDataReader();
			return string.Empty;
		}

		/// <summary>
		/// Base price for a new row before mode conversion: 0 when keioly is 1, the purchase price
		/// for tskkbn 0, and otherwise a rank-based selling price.
		/// </summary>
		private decimal GetTanka(TORISAKIREC torisakiRec, SYOHINREC syohinRec)
		{
			// keioly 1 leaves the price for the user to enter.
			if ((int)CompanySetting.hden[hdenKind].keioly == 1)
				return (decimal)0;

			if (tskkbn == 0)
			{
				return MyApplication.GetSiireTanka(syohinRec, torisakiRec);
			}
			else{
				//売上単価計算
				int wrktnk = (new byte[] { torisakiRec.tnkrnk1, torisakiRec.tnkrnk2, torisakiRec.tnkrnk3, torisakiRec.tnkrnk4 })[syohinRec.sbucod];
				// The tskcod's rank is chosen by the product's sbucod (0 to 3); ranks 1 to 3
				// select utanka2 to utanka4.
				if (wrktnk >= 1 && wrktnk <= 3)
				{
					// With utkkbn 1 the selected master price is used as is.
					decimal tanka = (new decimal[] { syohinRec.utanka1, syohinRec.utanka2, syohinRec.utanka3, syohinRec.utanka4 })[wrktnk];
					if ((int)syohinRec.utkkbn == 1)
						return tanka;
					// With utkkbn 2 the selected value is a percentage of utanka1: utanka1 1000
					// and a value of 80 give 800 before RoundTanka.
					if ((int)syohinRec.utkkbn == 2)
						return MyApplication.RoundTanka(syohinRec.utanka1 * tanka / (decimal)100, torisakiRec.tnkunt, torisakiRec.tnkhas);
				}
				// Rank 4 with any non-zero utkkbn, or utkkbn 3 at any rank, uses the tskcod's rate
				// for the product's sbucod.
				if ((syohinRec.utkkbn != 0 && wrktnk == 4) || (int)syohinRec.utkkbn == 3)
				{
					//掛け率を求める
					decimal rate = (new decimal[] { torisakiRec.tnkrit1, torisakiRec.tnkrit2, torisakiRec.tnkrit3, torisakiRec.tnkrit4 })[syohinRec.sbucod];
					// A rate of 75 on utanka1 1000 gives 750; a zero rate falls through to
					// utanka1.
					if (rate != decimal.Zero)
						return MyApplication.RoundTanka(syohinRec.utanka1 * rate / (decimal)100, torisakiRec.tnkunt, torisakiRec.tnkhas);
				}
				// Every case not handled above uses utanka1.
				return syohinRec.utanka1;
			}
		}

		/// <summary>
		/// Cost price for a new row: with tskkbn 1 and gnktnk 1 it is the latest purchase price of
		/// the product from hanbai; otherwise, or when there is no purchase, it comes from the
		/// product master.
		/// </summary>
		private decimal GetGenkaTanka(SYOHINREC syohinRec, DateTime hizuke)
		{
			//仕入伝票から最新原単価を参照（指定の場合）
			if (tskkbn == 1 && CompanySetting.gnktnk == 1)
			{
				// The latest purchase line is selected by descending date among tskkbn 0, trdkbn 2
				// rows, excluding noukbn 2 and meikbn 2.
				string sqlText = string.Format("select top 1 * from hanbai where tskkbn = 0 and trdkbn = 2 and noukbn <> 2 and meikbn <> 2 and shncod = '{0}' order by hizuke desc", SqlEscape(syohinRec.shncod));
				hanbaiDat.OpenSqlDataReader(sqlText);
				if (hanbaiDat.SqlDataReaderHasRows)
				{
					HANBAIREC hanbaiRec = new HANBAIREC();
					hanbaiDat.ReadSqlDataReader(hanbaiRec);
					hanbaiDat.CloseSqlDataReader();
					// The purchase price is converted to tax-excluded (mode 0) using the product's
					// tax class and the row date.
					return MyApplication.GetAdjustedTanka(hanbaiRec.tanka, hanbaiRec.tnkmod, (byte)0, syohinRec.szekbn, hizuke, 0);
				}
				hanbaiDat.CloseSqlDataReader();
			}
			//商品マスタから仕入原単価を参照
			return MyApplication.GetGenkaTanka(syohinRec, hizuke);
		}

		/// <summary>
		/// Selling price source: btanka for tskkbn 1 and utanka1 for tskkbn 0.
		/// </summary>
		private decimal GetBaikaTanka(SYOHINREC syohinRec)
		{
			if (tskkbn == 1)
				return syohinRec.btanka;
			else
				return syohinRec.utanka1;
		}

		/// <summary>
		/// Turns date text into a date relative to baseDate. Empty text returns baseDate, a wrong
		/// number of parts returns NullDate, and an unparsable date returns DateTime.MaxValue, the
		/// only value callers reject.
		/// </summary>
		private DateTime GetDate(string dateText, DateTime baseDate)
		{
			dateText = dateText.Trim();
			if (dateText == string.Empty)
				return baseDate;
			// Relative form: each leading operator moves one day, so "++" gives baseDate plus 2
			// days and "+-" gives baseDate itself.
			if (dateText[0] == nextDateOp || dateText[0] == prevDateOp)
			{
				int i = 0;
				DateTime ret = baseDate;
				while (i < dateText.Length)
				{
					char c = dateText[i++];
					if (c != nextDateOp && c != prevDateOp)
						break;
					// The loop stops at the first other character, and anything after it is
					// ignored.
					ret = ret.AddDays(c == prevDateOp ? -1 : 1);
				}
				return ret;
			}

			// Missing year or month parts are taken from the base date's text.
			string baseDateText = MyApplication.GetDateString(baseDate, "yyyy/MM/dd");
			// Slash and dot both separate parts, and empty parts are dropped, so "3", "7/3" and
			// "24.7.3" give 1, 2 and 3 parts.
			string[] s = dateText.Split(new char[] { '/', '.' }, StringSplitOptions.RemoveEmptyEntries);
			if (s.Length < 1 || s.Length > 3)
				return MyApplication.NullDate;

			// One part is a day only and two parts are month and day; the year, when taken from
			// the base, is its two-digit form.
			string y = s.Length == 3 ? s[0].Trim() : baseDateText.Substring(2, 2);
			string m = s.Length >= 2 ? s[s.Length - 2].Trim() : baseDateText.Substring(5, 2);
			string d = s[s.Length - 1].Trim();

			try
			{
				DateTime ret;
				// With nenmod 0 the text is parsed with the invariant culture as y/M/d; otherwise
				// the first two characters of the base date text are prefixed and parsed as era
				// year/month/day under the Japanese calendar.
				if (CompanySetting.nenmod == 0)
					ret = DateTime.ParseExact(y + "/" + m + "/" + d, "y/M/d", CultureInfo.InvariantCulture);
				else
					ret = DateTime.ParseExact(baseDateText.Substring(0, 2) + y + "/" + m + "/" + d, "gy/M/d", culture);
				return ret;
			}
			catch
			{
				// Any parse failure, such as day 32, ends here.
				return DateTime.MaxValue;
			}
		}

		/// <summary>
		/// Resolves a copy reference from the row at index: the count of leading prevItemOp
		/// characters is how many rows up to look, and null is returned when that goes above row 0.
		/// </summary>
		private HANBAIREC GetCopyRecord(string text, int index)
		{
			int num;
			// Counting stops at the first other character, so "**x" still counts 2.
			for (num = 0; num < text.Length && text[num] == prevItemOp; ++num)
				;

			// Row 2 with "**" returns row 0, while row 1 with "**" returns null.
			if (num > index)
				return null;

			return meisaiRecList[index - num];
		}

		/// <summary>
		/// True when every row is blank by IsMeisaiEmpty, which includes an empty list.
		/// </summary>
		private bool IsDenpyoEmpty()
		{
			for (int index = 0; index < meisaiRecList.Count; ++index)
				if (!IsMeisaiEmpty(index))
					return false;
			return true;
		}

		/// <summary>
		/// An index of -1 means the last row, and any index out of range counts as blank.
		/// </summary>
		private bool IsMeisaiEmpty(int index)
		{
			if (index == -1)
				index = meisaiRecList.Count - 1;
			if (index < 0 || index >= meisaiRecList.Count)
				return true;
			HANBAIREC hanbaiRec = meisaiRecList[index];
			// Only product, quantity, price and remark fields count; a row with only header values
			// such as a date or tskcod is blank.
			if (hanbaiRec.shncod == string.Empty && hanbaiRec.shnnam == string.Empty && hanbaiRec.irisu == decimal.Zero && hanbaiRec.hakosu == 0 && hanbaiRec.barasu == decimal.Zero && hanbaiRec.jsuryo == decimal.Zero && hanbaiRec.suryo == decimal.Zero && hanbaiRec.tninam == string.Empty && hanbaiRec.tanka == decimal.Zero && hanbaiRec.kingak == 0 && hanbaiRec.gtanka == decimal.Zero && hanbaiRec.btanka == decimal.Zero && hanbaiRec.tekiyo == string.Empty)
				return true;
			return false;
		}

		/// <summary>
		/// Enables and shows menu items for the current row and field; it runs each time the menu
		/// opens.
		/// </summary>
		private void SetEditMenu()
		{
			// 挿入
			if (meisaiGrid.CurrentRowIndex == meisaiRecList.Count - 1 && IsMeisaiEmpty(-1))
				insertLineMenuItem.Enabled = false;
			else
				insertLineMenuItem.Enabled = true;
			// 削除
			deleteLineMenuItem.Enabled = true;
			//複写
			copyLineMenuItem.Enabled = meisaiGrid.CurrentRowIndex > 0;
			//各種メニュー表示個所
			HyperGridField hyperGridField = meisaiGrid.DataFields[meisaiGrid.CurrentFieldIndex];
			// Price-related items are matched by the Notes text of the current data field.
			tankaInfoMenuItem.Visible = hyperGridField.Notes == "単価";
			tokusyoTankaRegMenuItem.Visible = hyperGridField.Notes == "単価" || hyperGridField.Notes == "売価単価";
			syohizeKubunMenuItem.Visible = hyperGridField.Notes == "消費税区分";
			tankaModeMenuItem.Visible = hyperGridField.Notes == "単価表示区分";
			// The label names the mode the toggle will switch to: tax-included when the row is
			// tax-excluded.
			tankaModeMenuItem.Text = meisaiRecList[meisaiGrid.CurrentRowIndex].tnkmod == 0 ? "税込単価" : "税抜単価";
			// The separator is shown when anything below it is shown: in mode 0 the bulk price
			// item, otherwise one of the price items.
			meisaiContextMenuSeparator.Visible = mode == 0 || hyperGridField.Notes == "単価" || hyperGridField.Notes == "売価単価" || hyperGridField.Notes == "消費税区分" || hyperGridField.Notes == "単価表示区分";
		}

		/// <summary>
		/// Inserts an empty record at index without touching the grid; callers set RowCount
		/// afterwards.
		/// </summary>
		public bool MeisaiInsert(int index)
		{
			//指定行明細を挿入
			HANBAIREC hanbaiRec = new HANBAIREC();
			meisaiRecList.Insert(index, hanbaiRec);
			return true;
		}

		/// <summary>
		/// Removes the record at index without touching the grid; callers set RowCount afterwards.
		/// </summary>
		public bool MeisaiDelete(int index)
		{
			//指定行明細を削除
			meisaiRecList.RemoveAt(index);
			return true;
		}

		/// <summary>
		/// True when the row has the same inphzk, grpnum and inpnum as the row above, meaning it is
		/// a continuation line of that slip; row 0 is never a continuation.
		/// </summary>
		private bool IsSameDenpyo(int index)
		{
			if (index <= 0)
				return false;
			HANBAIREC hanbaiRec = meisaiRecList[index];
			HANBAIREC prevRec = meisaiRecList[index - 1];
			// Slip numbers are not compared; only the three-part input key decides.
			if (hanbaiRec.inphzk != prevRec.inphzk || hanbaiRec.grpnum != prevRec.grpnum || hanbaiRec.inpnum != prevRec.inpnum)
				return false;
			return true;
		}

		/// <summary>
		/// Next slip number for a new slip: one more than the highest number already used by
		/// unsaved rows on screen, or a newly allocated number when there are none.
		/// </summary>
		private int GetNewDenpyoNum(byte tskkbn, byte trdkbn, byte trdtyp, string tskcod)
		{
			//新規入力分で伝票番号最大値を取得
			int num = 0;
			foreach (HANBAIREC hanbaiRec in meisaiRecList)
			{
				if (hanbaiRec.inphzk == MyApplication.NullDate)
				{
					// Unsaved rows count when trdkbn is 3, when the slip setting's dnogen is not
					// 1, or when the row has the same tskcod; with dnogen 1 each tskcod therefore
					// has its own sequence.
					if (trdkbn == 3 || CompanySetting.hden[trdkbn * 2 + tskkbn].dnogen != 1 || hanbaiRec.tskcod == tskcod)
					{
						if (hanbaiRec.denpno > num)
							num = hanbaiRec.denpno;
					}
				}
			}
			// Unsaved slips numbered 101 and 102 give 103.
			if (num != 0)
				return num + 1;

			//明細がなければ新規採番処理で伝票番号を取得
			return MyApplication.GetNewDenpyoNum(tskkbn, trdkbn, trdtyp, tskcod);
		}

		/// <summary>
		/// Mode 0 returns the shared curTorisakiRec itself, so callers work on the same object.
		/// Mode 1 looks up the row's tskcod; an unknown or empty code gives a record holding only
		/// that tskcod, so the tskcod-empty checks in callers still behave.
		/// </summary>
		private TORISAKIREC GetTorisakiRec(int index)
		{
			if (mode == 0)
				return curTorisakiRec;
			TORISAKIREC torisakiRec = new TORISAKIREC();
			if (!torisakiMst.GetRecord(torisakiRec, tskkbn, meisaiRecList[index].tskcod))
				torisakiRec.tskcod = meisaiRecList[index].tskcod;
			return torisakiRec;
		}

		/// <summary>
		/// Doubles each single quote for use inside a quoted SQL literal; null is returned as null.
		/// </summary>
		private static string SqlEscape(string text)
		{
			return text == null ? text : text.Replace("'", "''");
		}

		/// <summary>
		/// Disposes the designer components container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls and wires every event handler used above. The tskcod box's double
		/// click shares the picker button's handler, the three tax-class items share one click
		/// handler, and KeyPreview is turned on so the form's key handlers see keys before child
		/// controls.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.meisaiContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.insertLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.denpyoListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.prevRepeatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.meisaiContextMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.tankaInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tokusyoTankaRegMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.syohizeKubunMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hikazeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsujyokazeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.keigenkazeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tankaModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tankaContextMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.tankaChangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.meisaiGrid = new FenviVan.HyperGrid();
			this.topPanel = new System.Windows.Forms.Panel();
			this.hizukeDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.hizukeLabel = new System.Windows.Forms.Label();
			this.nextButton = new System.Windows.Forms.Button();
			this.previousButton = new System.Windows.Forms.Button();
			this.torisakiButton = new System.Windows.Forms.Button();
			this.torisakiLabel = new System.Windows.Forms.Label();
			this.tsknamTextBox = new FenviVan.MultiByteTextBox();
			this.tskcodTextBox = new System.Windows.Forms.TextBox();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.conditionButton = new System.Windows.Forms.Button();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.guidanceLabel = new System.Windows.Forms.Label();
			this.dummyCheckBox = new System.Windows.Forms.CheckBox();
			this.saveButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.printButton = new System.Windows.Forms.Button();
			this.meisaiContextMenuStrip.SuspendLayout();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// meisaiContextMenuStrip
			// 
			this.meisaiContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.insertLineMenuItem,
			this.deleteLineMenuItem,
			this.copyLineMenuItem,
			this.denpyoListMenuItem,
			this.prevRepeatMenuItem,
			this.meisaiContextMenuSeparator,
			this.tankaInfoMenuItem,
			this.tokusyoTankaRegMenuItem,
			this.syohizeKubunMenuItem,
			this.tankaModeMenuItem,
			this.tankaContextMenuSeparator,
			this.tankaChangeMenuItem});
			this.meisaiContextMenuStrip.Name = "meisaiContextMenuStrip";
			this.meisaiContextMenuStrip.Size = new System.Drawing.Size(205, 258);
			this.meisaiContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.meisaiContextMenuStrip_Opening);
			// 
			// insertLineMenuItem
			// 
			this.insertLineMenuItem.Name = "insertLineMenuItem";
			this.insertLineMenuItem.Size = new System.Drawing.Size(204, 22);
			this.insertLineMenuItem.Text = "行挿入";
			this.insertLineMenuItem.Click += new System.EventHandler(this.insertLineMenuItem_Click);
			// 
			// deleteLineMenuItem
			// 
			this.deleteLineMenuItem.Name = "deleteLineMenuItem";
			this.deleteLineMenuItem.Size = new System.Drawing.Size(204, 22);
			this.deleteLineMenuItem.Text = "行削除";
			this.deleteLineMenuItem.Click += new System.EventHandler(this.deleteLineMenuItem_Click);
			// 
			// copyLineMenuItem
			// 
			this.copyLineMenuItem.Name = "copyLineMenuItem";
			this.copyLineMenuItem.Size = new System.Drawing.Size(204, 22);
			this.copyLineMenuItem.Text = "上の行を複写して挿入";
			this.copyLineMenuItem.Click += new System.EventHandler(this.copyLineMenuItem_Click);
			// 
			// denpyoListMenuItem
			// 
			this.denpyoListMenuItem.Name = "denpyoListMenuItem";
			this.denpyoListMenuItem.Size = new System.Drawing.Size(204, 22);
			this.denpyoListMenuItem.Text = "伝票一覧より選択して挿入";
			this.denpyoListMenuItem.Click += new System.EventHandler(this.denpyoListMenuItem_Click);
			// 
			// prevRepeatMenuItem
			// 
			this.prevRepeatMenuItem.Name = "prevRepeatMenuItem";
			this.prevRepeatMenuItem.Size = new System.Drawing.Size(204, 22);
			this.prevRepeatMenuItem.Text = "前回リピート";
			this.prevRepeatMenuItem.Click += new System.EventHandler(this.prevRepeatMenuItem_Click);
			// 
			// meisaiContextMenuSeparator
			// 
			this.meisaiContextMenuSeparator.Name = "meisaiContextMenuSeparator";
			this.meisaiContextMenuSeparator.Size = new System.Drawing.Size(201, 6);
			// 
			// tankaInfoMenuItem
			// 
			this.tankaInfoMenuItem.Name = "tankaInfoMenuItem";
			this.tankaInfoMenuItem.Size = new System.Drawing.Size(204, 22);
			this.tankaInfoMenuItem.Text = "単価情報表示";
			this.tankaInfoMenuItem.Click += new System.EventHandler(this.tankaInfoMenuItem_Click);
			// 
			// tokusyoTankaRegMenuItem
			// 
			this.tokusyoTankaRegMenuItem.Name = "tokusyoTankaRegMenuItem";
			this.tokusyoTankaRegMenuItem.Size = new System.Drawing.Size(204, 22);
			this.tokusyoTankaRegMenuItem.Text = "単価を得意先に保存";
			this.tokusyoTankaRegMenuItem.Click += new System.EventHandler(this.tokusyoTankaRegMenuItem_Click);
			// 
			// syohizeKubunMenuItem
			// 
			this.syohizeKubunMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.hikazeMenuItem,
			this.tsujyokazeMenuItem,
			this.keigenkazeMenuItem});
			this.syohizeKubunMenuItem.Name = "syohizeKubunMenuItem";
			this.syohizeKubunMenuItem.Size = new System.Drawing.Size(204, 22);
			this.syohizeKubunMenuItem.Text = "消費税区分";
			// 
			// hikazeMenuItem
			// 
			this.hikazeMenuItem.Name = "hikazeMenuItem";
			this.hikazeMenuItem.Size = new System.Drawing.Size(122, 22);
			this.hikazeMenuItem.Text = "非課税";
			this.hikazeMenuItem.Click += new System.EventHandler(this.syohizeKubunMenuItem_Click);
			// 
			// tsujyokazeMenuItem
			// 
			this.tsujyokazeMenuItem.Name = "tsujyokazeMenuItem";
			this.tsujyokazeMenuItem.Size = new System.Drawing.Size(122, 22);
			this.tsujyokazeMenuItem.Text = "通常課税";
			this.tsujyokazeMenuItem.Click += new System.EventHandler(this.syohizeKubunMenuItem_Click);
			// 
			// keigenkazeMenuItem
			// 
			this.keigenkazeMenuItem.Name = "keigenkazeMenuItem";
			this.keigenkazeMenuItem.Size = new System.Drawing.Size(122, 22);
			this.keigenkazeMenuItem.Text = "軽減課税";
			this.keigenkazeMenuItem.Click += new System.EventHandler(this.syohizeKubunMenuItem_Click);
			// 
			// tankaModeMenuItem
			// 
			this.tankaModeMenuItem.Name = "tankaModeMenuItem";
			this.tankaModeMenuItem.Size = new System.Drawing.Size(204, 22);
			this.tankaModeMenuItem.Text = "単価表示区分";
			this.tankaModeMenuItem.Click += new System.EventHandler(this.tankaModeMenuItem_Click);
			// 
			// tankaContextMenuSeparator
			// 
			this.tankaContextMenuSeparator.Name = "tankaContextMenuSeparator";
			this.tankaContextMenuSeparator.Size = new System.Drawing.Size(201, 6);
			// 
			// tankaChangeMenuItem
			// 
			this.tankaChangeMenuItem.Name = "tankaChangeMenuItem";
			this.tankaChangeMenuItem.Size = new System.Drawing.Size(204, 22);
			this.tankaChangeMenuItem.Text = "一括単価修正";
			this.tankaChangeMenuItem.Click += new System.EventHandler(this.tankaChangeMenuItem_Click);
			// 
			// meisaiGrid
			// 
			this.meisaiGrid.DataPos = new System.Drawing.Point(0, 0);
			this.meisaiGrid.DataSize = new System.Drawing.Size(100, 100);
			this.meisaiGrid.DataUnitHeight = 15;
			this.meisaiGrid.DataUnitWidth = 100;
			this.meisaiGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.meisaiGrid.FooterHeight = 0;
			this.meisaiGrid.HeaderHeight = 20;
			this.meisaiGrid.Location = new System.Drawing.Point(0, 30);
			this.meisaiGrid.Name = "meisaiGrid";
			this.meisaiGrid.NameWidth = 200;
			this.meisaiGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.meisaiGrid.SelectedColumnIndex = -1;
			this.meisaiGrid.SelectedColumnRecord = null;
			this.meisaiGrid.SelectedRowIndex = -1;
			this.meisaiGrid.SelectedRowRecord = null;
			this.meisaiGrid.Size = new System.Drawing.Size(1146, 468);
			this.meisaiGrid.TabIndex = 1;
			this.meisaiGrid.Text = "hyperGrid1";
			this.meisaiGrid.CellValueNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueNeeded);
			this.meisaiGrid.CellFunctionKeyDown += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellFunctionKeyDown);
			this.meisaiGrid.CellValidating += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValidating);
			this.meisaiGrid.CellValueChanged += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueChanged);
			this.meisaiGrid.CellClick += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellClick);
			this.meisaiGrid.CellEntering += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellEntering);
			this.meisaiGrid.NewRowNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_NewRowNeeded);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.hizukeDateTimePicker);
			this.topPanel.Controls.Add(this.hizukeLabel);
			this.topPanel.Controls.Add(this.nextButton);
			this.topPanel.Controls.Add(this.previousButton);
			this.topPanel.Controls.Add(this.torisakiButton);
			this.topPanel.Controls.Add(this.torisakiLabel);
			this.topPanel.Controls.Add(this.tsknamTextBox);
			this.topPanel.Controls.Add(this.tskcodTextBox);
			this.topPanel.Controls.Add(this.conditionLabel);
			this.topPanel.Controls.Add(this.conditionButton);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1146, 30);
			this.topPanel.TabIndex = 0;
			// 
			// hizukeDateTimePicker
			// 
			this.hizukeDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.hizukeDateTimePicker.Location = new System.Drawing.Point(465, 4);
			this.hizukeDateTimePicker.Name = "hizukeDateTimePicker";
			this.hizukeDateTimePicker.Size = new System.Drawing.Size(146, 22);
			this.hizukeDateTimePicker.TabIndex = 3;
			this.hizukeDateTimePicker.CloseUp += new System.EventHandler(this.hizukeDateTimePicker_CloseUp);
			this.hizukeDateTimePicker.Enter += new System.EventHandler(this.hizukeDateTimePicker_Enter);
			this.hizukeDateTimePicker.Leave += new System.EventHandler(this.hizukeDateTimePicker_Leave);
			// 
			// hizukeLabel
			// 
			this.hizukeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.hizukeLabel.AutoSize = true;
			this.hizukeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.hizukeLabel.Location = new System.Drawing.Point(411, 8);
			this.hizukeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.hizukeLabel.Name = "hizukeLabel";
			this.hizukeLabel.Size = new System.Drawing.Size(52, 15);
			this.hizukeLabel.TabIndex = 2;
			this.hizukeLabel.Text = "売上日";
			// 
			// nextButton
			// 
			this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.nextButton.Location = new System.Drawing.Point(1119, 4);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(22, 22);
			this.nextButton.TabIndex = 9;
			this.nextButton.TabStop = false;
			this.nextButton.Text = "▼";
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// previousButton
			// 
			this.previousButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.previousButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.previousButton.Location = new System.Drawing.Point(1097, 4);
			this.previousButton.Name = "previousButton";
			this.previousButton.Size = new System.Drawing.Size(22, 22);
			this.previousButton.TabIndex = 8;
			this.previousButton.TabStop = false;
			this.previousButton.Text = "▲";
			this.previousButton.UseVisualStyleBackColor = true;
			this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
			// 
			// torisakiButton
			// 
			this.torisakiButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.torisakiButton.Location = new System.Drawing.Point(1075, 4);
			this.torisakiButton.Name = "torisakiButton";
			this.torisakiButton.Size = new System.Drawing.Size(22, 22);
			this.torisakiButton.TabIndex = 7;
			this.torisakiButton.TabStop = false;
			this.torisakiButton.Text = "...";
			this.torisakiButton.UseVisualStyleBackColor = true;
			this.torisakiButton.Click += new System.EventHandler(this.torisakiButton_Click);
			// 
			// torisakiLabel
			// 
			this.torisakiLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.torisakiLabel.AutoSize = true;
			this.torisakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.torisakiLabel.Location = new System.Drawing.Point(624, 8);
			this.torisakiLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.torisakiLabel.Name = "torisakiLabel";
			this.torisakiLabel.Size = new System.Drawing.Size(52, 15);
			this.torisakiLabel.TabIndex = 4;
			this.torisakiLabel.Text = "取引先";
			// 
			// tsknamTextBox
			// 
			this.tsknamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.tsknamTextBox.Location = new System.Drawing.Point(747, 4);
			this.tsknamTextBox.MaxLength = 40;
			this.tsknamTextBox.Name = "tsknamTextBox";
			this.tsknamTextBox.ReadOnly = true;
			this.tsknamTextBox.Size = new System.Drawing.Size(328, 22);
			this.tsknamTextBox.TabIndex = 6;
			this.tsknamTextBox.TabStop = false;
			// 
			// tskcodTextBox
			// 
			this.tskcodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tskcodTextBox.Location = new System.Drawing.Point(678, 4);
			this.tskcodTextBox.MaxLength = 8;
			this.tskcodTextBox.Name = "tskcodTextBox";
			this.tskcodTextBox.Size = new System.Drawing.Size(69, 22);
			this.tskcodTextBox.TabIndex = 5;
			this.tskcodTextBox.DoubleClick += new System.EventHandler(this.torisakiButton_Click);
			this.tskcodTextBox.Enter += new System.EventHandler(this.tskcodTextBox_Enter);
			this.tskcodTextBox.Leave += new System.EventHandler(this.tskcodTextBox_Leave);
			// 
			// conditionLabel
			// 
			this.conditionLabel.AutoSize = true;
			this.conditionLabel.Location = new System.Drawing.Point(56, 7);
			this.conditionLabel.Name = "conditionLabel";
			this.conditionLabel.Size = new System.Drawing.Size(0, 15);
			this.conditionLabel.TabIndex = 1;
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
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.guidanceLabel);
			this.bottomPanel.Controls.Add(this.dummyCheckBox);
			this.bottomPanel.Controls.Add(this.saveButton);
			this.bottomPanel.Controls.Add(this.editButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 498);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1146, 30);
			this.bottomPanel.TabIndex = 2;
			this.bottomPanel.Resize += new System.EventHandler(this.bottomPanel_Resize);
			// 
			// guidanceLabel
			// 
			this.guidanceLabel.AutoSize = true;
			this.guidanceLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.guidanceLabel.Location = new System.Drawing.Point(379, 8);
			this.guidanceLabel.Name = "guidanceLabel";
			this.guidanceLabel.Size = new System.Drawing.Size(79, 15);
			this.guidanceLabel.TabIndex = 5;
			this.guidanceLabel.Text = "guidance";
			// 
			// dummyCheckBox
			// 
			this.dummyCheckBox.AutoSize = true;
			this.dummyCheckBox.Location = new System.Drawing.Point(1043, 6);
			this.dummyCheckBox.Name = "dummyCheckBox";
			this.dummyCheckBox.Size = new System.Drawing.Size(70, 19);
			this.dummyCheckBox.TabIndex = 0;
			this.dummyCheckBox.Text = "dummy";
			this.dummyCheckBox.UseVisualStyleBackColor = true;
			this.dummyCheckBox.Enter += new System.EventHandler(this.dummyCheckBox_Enter);
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(184, 3);
			this.saveButton.Margin = new System.Windows.Forms.Padding(4);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(80, 24);
			this.saveButton.TabIndex = 3;
			this.saveButton.Text = "保存";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// editButton
			// 
			this.editButton.Location = new System.Drawing.Point(8, 3);
			this.editButton.Margin = new System.Windows.Forms.Padding(4);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(80, 24);
			this.editButton.TabIndex = 1;
			this.editButton.Text = "編集";
			this.editButton.UseVisualStyleBackColor = true;
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(272, 3);
			this.closeButton.Margin = new System.Windows.Forms.Padding(4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(80, 24);
			this.closeButton.TabIndex = 4;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(96, 3);
			this.printButton.Margin = new System.Windows.Forms.Padding(4);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(80, 24);
			this.printButton.TabIndex = 2;
			this.printButton.Text = "印刷";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// Prg003Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1146, 528);
			this.Controls.Add(this.meisaiGrid);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.topPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "Prg003Form";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "一括入力";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Prg003Form_FormClosing);
			this.Shown += new System.EventHandler(this.Prg003Form_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Prg003Form_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg003Form_KeyPress);
			this.meisaiContextMenuStrip.ResumeLayout(false);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
