/*
 * Builds a payables or receivables management table with one row per trading partner for a chosen
 * period, with optional category subtotals, and shows, prints or exports it to a delimited file.
 * The constructor turns command-line flags into fields and lays out the scroll window's title and
 * data cells. When the form is shown, the condition dialog opens; on OK the period and filters are
 * stored and CreateSyukeiRecList runs. That method reads the partner master, totals each partner's
 * sales rows through TorisakiSum, can add period tax from CalcZei, and fills syukeiRecList with
 * detail and total rows. The draw handlers, print and export all read syukeiRecList and the field
 * layout, so they show only what the last calculation produced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
  public partial class Prg025Form : Form
  {
    // -------------------------------------------------------------------------
    byte tskkbn;                                // 取引先区分
    /// <summary>
    /// -1 means no category grouping. /K1 sets 0 and groups partners on kbncod1; /K2 sets 1 and
    /// groups on kbncod2. The value also picks the grouping argument passed to
    /// GetTorisakiSelectStr: -1 gives 0, 0 gives 2, and 1 gives 4.
    /// </summary>
    int kubunKind = -1;                         // 区分の種類
    /// <summary>
    /// Computed in the constructor as tskkbn * 2 + kubunKind, so tskkbn 1 with /K2 gives 1*2+1 = 3.
    /// Here it names categories for type-96 subtotal rows and the export title, and both of those
    /// appear only when kubunKind is 0 or 1.
    /// </summary>
    byte kubunID;                               // 区分のID
    /// <summary>
    /// Set by /SH. It adds the collection-method pane to the condition dialog, a sknhou filter to
    /// the partner query and the method name to the condition label.
    /// </summary>
    bool shosel;                                // 集金方法対応
    /// <summary>
    /// Set by /KR. It controls the carry-over column on screen and the carry-over column in both
    /// the export header and the export rows.
    /// </summary>
    bool kurikosiDisp;                          // 繰越額表示
    /// <summary>
    /// Turned on only for the DORNEVIA special edition. It shows the returns, discounts and net
    /// columns, and column 4 then shows gross sales instead of syohin.
    /// </summary>
    bool henpinDisp;                            // 返品と値引きを表示
    /// <summary>
    /// Set by /ZU. Within this form it is only passed on to the report.
    /// </summary>
    bool szeUchiwakeDisp;                       // 消費税の内訳を表示
    /// <summary>
    /// Set by /ZA. It adds (税調整) to the title and makes CreateSyukeiRecList recompute period
    /// consumption tax through CalcZei for qualifying partners.
    /// </summary>
    bool szeAdjust;                             // 税調整を行う
    bool oldReport;
    /// <summary>
    /// Rebuilt from empty on each CreateSyukeiRecList call. A row index in the scroll window is an
    /// index into this list. After a completed calculation that found any partner, the last element
    /// is the type-99 grand total.
    /// </summary>
    List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
                                                // 集計結果
    Conditions conditions;                      // 出力条件
    /// <summary>
    /// Both dates are read from the stored conditions on each OK of the condition dialog. They then
    /// feed the sales query, the tax recalculation, the tax-rate lookups, the label, the report and
    /// the export.
    /// </summary>
    DateTime bgnday;                            // 開始日付
    DateTime endday;                            // 終了日付
    KubunMst kubunMst = new KubunMst();         // 区分マスタ
    /// <summary>
    /// Reads the partner master during calculation; the export also uses it for full partner names.
    /// </summary>
    TorisakiMst torisakiMst = new TorisakiMst();// 取引先マスタ
    /// <summary>
    /// Separate instance used only by DrawDataName for short partner names, so painting does not
    /// use the torisakiMst instance that holds the partner reader during calculation.
    /// </summary>
    TorisakiMst torisakiMst2 = new TorisakiMst();// 取引先マスタ
    HanbaiDat hanbaiDat = new HanbaiDat();      // 販売データ
    /// <summary>
    /// Fixed-pitch font for all grid text; the constructor measures its glyph size to set the cell
    /// unit.
    /// </summary>
    Font drawFont;                              // 画面表示に使うフォント
    /// <summary>
    /// Holds every title and data rectangle. The draw handlers and CreateSyukeiRecList address
    /// fields by position, so the order of the Add calls in the constructor fixes those indices.
    /// </summary>
    ScrollWndField scrollWndField;              // スクロールウィンドウに関する情報
    // -------------------------------------------------------------------------
    // 集計結果格納クラス
    // -------------------------------------------------------------------------
    public class SYUKEIREC
    {
      /// <summary>
      /// 0 marks a partner detail row, 96 a category subtotal, 97 and 98 the two totals labeled 掛…計
      /// and 現金…計, and 99 the grand total. The draw and export code choose labels and brushes by
      /// this value.
      /// </summary>
      public byte recdid;                       // レコードの種類
      /// <summary>
      /// Filled only on detail rows; total rows leave it empty and show a label instead.
      /// </summary>
      public string tskcod = "";                // 取引先コード
      /// <summary>
      /// Set only on type-96 subtotals. It names the category, and the next partner's code is
      /// compared with it to detect a category change.
      /// </summary>
      public short kbncod;                      // 区分コード
      public long zenzan;                       // 前月残高
      /// <summary>
      /// Eight slots, matching the eight CompanySetting.kamoku headings written in the export
      /// header.
      /// </summary>
      public long[] kesuch = new long[8];       // 科目毎の決済額
      public long kessai;                       // 決済額
      public long chosei;                       // 調整額
      public long krikos;                       // 繰越額
      /// <summary>
      /// Shown in column 4 only when henpinDisp is on; the export does not write it.
      /// </summary>
      public int plsgak;                        // 総売上額
      public int henpin;                        // 総返品額
      public int nebiki;                        // 総値引額
      public long syohin;                       // 商品額
      public long kaztai1;                      // 外税標準課税対象額
      public long kaztai2;                      // 外税軽減課税対象額
      /// <summary>
      /// On detail rows this holds TorisakiSum.densze1 minus the [1] part of szegak1. The type-98
      /// row collects that [1] part, so the grand total adds it back.
      /// </summary>
      public long densze1;                      // 外税標準の下表に載っていない分
      public long densze2;                      // 外税軽減の下表に載っていない分
      /// <summary>
      /// Increased by the tax recalculation for the period's part of the recomputed tax.
      /// </summary>
      public long kknsze1;                      // 繰越額に含まれる外税標準の下表に載っていない分
      public long kknsze2;                      // 繰越額に含まれる外税軽減の下表に載っていない分
      public long szegak1;                      // 外税標準消費税額
      public long szegak2;                      // 外税軽減消費税額
      public long uzeshn1;                      // 内税課税対象額(税抜き額)
      public long uzeshn2;                      // 内税課税対象額(税抜き額)
      public long uzegak1;                      // 内税標準消費税額
      public long uzegak2;                      // 内税軽減消費税額
      public long hikazei;                      // 非課税額
      public long kzegak;                       // 軽油税額
      /// <summary>
      /// On detail rows this comes from TorisakiSum.touzan, and with tax adjustment the recomputed
      /// tax up to endday is added to it.
      /// </summary>
      public long touzan;                       // 当月残高
    }
    // -------------------------------------------------------------------------
    // コンストラクタ
    // -------------------------------------------------------------------------
    public Prg025Form(string[] args)
    {
      // Must run first, because the layout code below uses scrollWnd, which InitializeComponent
      // creates.
      InitializeComponent();
      // args[0] must parse as 0 or 1. Anything else, including no arguments or a flag such as /K1
      // in first place, falls back to 0, which selects the 買掛金 title.
      if (args.Length == 0 || 
          !byte.TryParse(args[0], out tskkbn) || tskkbn < 0 || tskkbn > 1)
          tskkbn = 0;
      kubunKind = -1;
      shosel = false;
      kurikosiDisp = false;
      henpinDisp = false;
      szeUchiwakeDisp = false;
      szeAdjust = false;
      // Flags are matched case-insensitively anywhere in args. If both /K1 and /K2 appear, the
      // later one wins because each match overwrites kubunKind.
      foreach (string Arg in args)
      {
        if (string.Compare(Arg, "/K1", true) == 0) kubunKind = 0;
        if (string.Compare(Arg, "/K2", true) == 0) kubunKind = 1;
        if (string.Compare(Arg, "/SH", true) == 0) shosel = true;
        if (string.Compare(Arg, "/KR", true) == 0) kurikosiDisp = true;
        if (string.Compare(Arg, "/ZU", true) == 0) szeUchiwakeDisp = true;
        if (string.Compare(Arg, "/ZA", true) == 0) szeAdjust = true;
      }
      // ---------------------------------
      kubunID = (byte)(tskkbn * 2 + kubunKind);
      if (MyApplication.SpecialEdition == SpecialEdition.DORNEVIA) henpinDisp = true;
      // ---------------------------------
      Text = tskkbn == 0 ? "買掛金管理表" : "売掛金管理表";
      // The suffix also reaches the condition dialog caption, the progress dialogs and the export
      // title, since they all reuse Text.
      if (szeAdjust) Text += "(税調整)";
      // ---------------------------------
      // スクロールウィンドウに関する情報を初期化
      // ---------------------------------
      drawFont = ApplicationFont.CreateFixedPitchFont(
                 new Font("MS ゴシック", 11f, GraphicsUnit.Point));
      // One glyph's width is measured as the difference between two characters and one character.
      // This cancels the fixed padding MeasureString adds to each result.
      Graphics g = scrollWnd.CreateGraphics();
      int cellWidth = (int)g.MeasureString("MM", drawFont).Width
                                - (int)g.MeasureString("M", drawFont).Width;
      // Row height is 1.4 times the glyph height plus one, using integer math: a 15-pixel glyph
      // gives 15*14/10+1 = 22.
      int cellHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
      // ---------------------------------
      scrollWndField = new ScrollWndField(cellWidth, cellHeight);
      // Title fields are two cells high, so the data cells below can carry one-row titles under a
      // shared group title.
      scrollWndField.AddNameTitleField("H", 00, 0, 09, 2, 0.5, 0.0, 0.5, 0.0, "コード", true);
      scrollWndField.AddNameTitleField("H", 00, 0, 25, 2, 0.5, 0.0, 0.5, 0.0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
      scrollWndField.AddDataTitleField("H", 00, 0, 15, 2, 0.5, 0.0, 0.5, 0.0, "前月残高", true);
      scrollWndField.AddDataTitleField("H", 00, 0, 15, 2, 0.5, 0.0, 0.5, 0.0, MyApplication.GetKessaiKindName(tskkbn) + "額", true);
      scrollWndField.AddDataTitleField("H", 00, 0, 15, 2, 0.5, 0.0, 0.5, 0.0, "調整額", true);
      scrollWndField.AddDataTitleField("H", 00, 0, 15, 2, 0.5, 0.0, 0.5, 0.0, "繰越額", kurikosiDisp);
      scrollWndField.AddDataTitleField("H", 00, 0, 15, 2, 0.5, 0.0, 0.5, 0.0, MyApplication.GetHasseiKindName(tskkbn) + "額", true);
      scrollWndField.AddDataTitleField("H", 00, 0, 14, 2, 0.5, 0.0, 0.5, 0.0, "返品", henpinDisp);
      scrollWndField.AddDataTitleField("H", 00, 0, 14, 2, 0.5, 0.0, 0.5, 0.0, "値引き", henpinDisp);
      scrollWndField.AddDataTitleField("H", 00, 0, 15, 2, 0.5, 0.0, 0.5, 0.0, "純" + MyApplication.GetHasseiKindName(tskkbn) + "額", henpinDisp);
      // Each tax group is a 29-wide one-row title followed by two one-row sub-titles, 15 and 14
      // wide, which together match the group width. The -1 third argument appears on the field
      // that comes right after a finished group.
      scrollWndField.AddDataTitleField("H", 00, 0, 29, 1, 0.5, 0.0, 0.5, 0.0, "標準課税(外税)", true);
      scrollWndField.AddDataTitleField("V", 00, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "課税対象額", true);
      scrollWndField.AddDataTitleField("H", 00, 0, 14, 1, 0.5, 0.0, 0.5, 0.0, "消費税額", true);
      scrollWndField.AddDataTitleField("H", 00, -1, 29, 1, 0.5, 0.0, 0.5, 0.0, "軽減課税(外税)", true);
      scrollWndField.AddDataTitleField("V", 00, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "課税対象額", true);
      scrollWndField.AddDataTitleField("H", 00, 0, 14, 1, 0.5, 0.0, 0.5, 0.0, "消費税額", true);
      // The inclusive-tax groups start hidden. CreateSyukeiRecList shows them when the grand total
      // holds amounts for them.
      scrollWndField.AddDataTitleField("H", 00, -1, 29, 1, 0.5, 0.0, 0.5, 0.0, "標準課税(内税)", false);
      scrollWndField.AddDataTitleField("V", 00, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "課税対象額", false);
      scrollWndField.AddDataTitleField("H", 00, 0, 14, 1, 0.5, 0.0, 0.5, 0.0, "消費税額", false);
      scrollWndField.AddDataTitleField("H", 00, -1, 29, 1, 0.5, 0.0, 0.5, 0.0, "軽減課税(内税)", false);
      scrollWndField.AddDataTitleField("V", 00, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "課税対象額", false);
      scrollWndField.AddDataTitleField("H", 00, 0, 14, 1, 0.5, 0.0, 0.5, 0.0, "消費税額", false);
      scrollWndField.AddDataTitleField("H", 00, -1, 14, 2, 0.5, 0.0, 0.5, 0.0, "非課税額", true);
      // The light-oil tax column appears only when CompanySetting.kzbcod is non-empty. The export
      // tests the same condition for its header and its rows.
      scrollWndField.AddDataTitleField("H", 00, 0, 14, 2, 0.5, 0.0, 0.5, 0.0, "軽油税額", CompanySetting.kzbcod != string.Empty);
      scrollWndField.AddDataTitleField("H", 00, 0, 15, 2, 0.5, 0.0, 0.5, 0.0, "当月残高", true);
      // Zero-width trailing title; DrawHeader stretches it to the window's right edge.
      scrollWndField.AddDataTitleField("H", 00, 0, 00, 2, 0.5, 0.0, 0.5, 0.0, "", true);
      // Data cells follow the title order, so DrawData's cases 0 to 18 map to the fields from 前月残高
      // onward. The empty filler ends up at data index 19 and never gets text.
      scrollWndField.AddNameField("H", 00, 0, 09, 1, 0.3, 0.0, 0.3, 0.0, "コード", true);
      scrollWndField.AddNameField("H", 00, 0, 25, 1, 0.3, 0.0, 0.3, 0.0, "取引先名", true);
      scrollWndField.AddDataField("H", 00, 0, 15, 1, 0.3, 0.0, 0.3, 0.0, "前月残高", true);
      scrollWndField.AddDataField("H", 00, 0, 15, 1, 0.3, 0.0, 0.3, 0.0, "決済額", true);
      scrollWndField.AddDataField("H", 00, 0, 15, 1, 0.3, 0.0, 0.3, 0.0, "調整額", true);
      scrollWndField.AddDataField("H", 00, 0, 15, 1, 0.3, 0.0, 0.3, 0.0, "繰越額", kurikosiDisp);
      scrollWndField.AddDataField("H", 00, 0, 15, 1, 0.3, 0.0, 0.3, 0.0, "売上額", true);
      scrollWndField.AddDataField("H", 00, 0, 14, 1, 0.3, 0.0, 0.3, 0.0, "返品", henpinDisp);
      scrollWndField.AddDataField("H", 00, 0, 14, 1, 0.3, 0.0, 0.3, 0.0, "値引き", henpinDisp);
      scrollWndField.AddDataField("H", 00, 0, 15, 1, 0.3, 0.0, 0.3, 0.0, "純売上額", henpinDisp);
      scrollWndField.AddDataField("H", 00, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "課税対象額", true);
      scrollWndField.AddDataField("H", 00, 0, 14, 1, 0.5, 0.0, 0.5, 0.0, "消費税額", true);
      scrollWndField.AddDataField("H", 00, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "課税対象額", true);
      scrollWndField.AddDataField("H", 00, 0, 14, 1, 0.5, 0.0, 0.5, 0.0, "消費税額", true);
      scrollWndField.AddDataField("H", 00, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "課税対象額", false);
      scrollWndField.AddDataField("H", 00, 0, 14, 1, 0.5, 0.0, 0.5, 0.0, "消費税額", false);
      scrollWndField.AddDataField("H", 00, 0, 15, 1, 0.5, 0.0, 0.5, 0.0, "課税対象額", false);
      scrollWndField.AddDataField("H", 00, 0, 14, 1, 0.5, 0.0, 0.5, 0.0, "消費税額", false);
      scrollWndField.AddDataField("H", 00, 0, 14, 1, 0.5, 0.0, 0.5, 0.0, "非課税額", true);
      scrollWndField.AddDataField("H", 00, 0, 14, 1, 0.3, 0.0, 0.3, 0.0, "軽油税額", CompanySetting.kzbcod != string.Empty);
      scrollWndField.AddDataField("H", 00, 0, 15, 1, 0.3, 0.0, 0.3, 0.0, "当月残高", true);
      scrollWndField.AddDataField("H", 00, 0, 00, 1, 0.3, 0.0, 0.3, 0.0, "", true);
      // Must run after all fields are added and before NameWidth and DataWidth are read below.
      scrollWndField.RecalcLayout();
      // ---------------------------------
      scrollWnd.HeaderHeight = cellHeight * 2;
      // The header is two cells high to fit the two-row titles.
      scrollWnd.NameWidth = scrollWndField.NameWidth;
      scrollWnd.DataUnitWidth = cellWidth;
      scrollWnd.DataUnitHeight = cellHeight;
      // Data width is counted in cell units, rounded up: DataWidth 250 with an 8-pixel unit gives
      // 249/8+1 = 32. The row count stays 0 until a calculation sets it.
      scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
      // ---------------------------------
    }
    // -------------------------------------------------------------------------
    // Shownイベントハンドラ(フォーム)
    // -------------------------------------------------------------------------
    void Prg025Form_Shown(object sender, EventArgs e)
    {
      // Passes the form itself as sender, which tells conditionButton_Click to close the form if
      // this first dialog is cancelled.
      conditionButton_Click(this, null);
    }
    // -------------------------------------------------------------------------
    // Clickイベントハンドラ(conditionButton)
    // -------------------------------------------------------------------------
    void conditionButton_Click(object sender, EventArgs e)
    {
      // ---------------------------------
      ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
      // Panes are the period, the partner range, and the collection method only when /SH was
      // given.
      conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, 6));
      conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 00, 2));
      if (shosel) conditionWnd.AddPane(new ConditionPaneSyukinhou(tskkbn));
      // ---------------------------------
      ConditionDialog conditionDialog = new ConditionDialog(Text + "の条件設定", conditionWnd);
      // When opened from the button, sender is the button. Cancelling then only returns and leaves
      // the previous results on screen.
      if (conditionDialog.ShowDialog() != DialogResult.OK)
      {
        // 表示時の条件設定がキャンセルされた場合はフォームを閉じる
        if (sender == this) Close();
        return;
      }
      // ---------------------------------
      conditionWnd.SaveConditions();
      // The dialog's values are saved first and then cloned into this form's conditions field,
      // which calculation, print and export read.
      conditions = MyApplication.Conditions.Clone();
      // ---------------------------------
      bgnday = conditions.bgnday[tskkbn, 6];
      endday = conditions.endday[tskkbn, 6];
      conditionLabel.Text = string.Format("期間:自{0}～至{1} 締日区分:{2:00}",
                            MyApplication.GetDateString(bgnday, null),
                            MyApplication.GetDateString(endday, null),
                            conditions.simkbn2[tskkbn]);
      // sknhou 0 shows 全部. Any other value is a 1-based index into CompanySetting.shonam, so 2
      // reads shonam[1].
      if (shosel) conditionLabel.Text += " 集金方法:" + (conditions.sknhou[tskkbn] == 00 ? "全部" : CompanySetting.shonam[conditions.sknhou[tskkbn] - 1]);
      // ---------------------------------
      CreateSyukeiRecList();
    }
    // -------------------------------------------------------------------------
    // Clickイベントハンドラ(recalcButton)
    // -------------------------------------------------------------------------
    void recalcButton_Click(object sender, EventArgs e)
    {
      // Rebuilds the list with the current conditions without reopening the dialog, so data
      // changed since the last calculation is picked up.
      CreateSyukeiRecList();
    }
    // -------------------------------------------------------------------------
    // Clickイベントハンドラ(printButton)
    // -------------------------------------------------------------------------
    void printButton_Click(object sender, EventArgs e)
    {
      Prg025Report prg025Report = new Prg025Report();
      // The report receives the flags, conditions, dates and the same list shown on screen, so it
      // prints whatever the last calculation produced.
      prg025Report.Print(tskkbn, kubunID, shosel, kurikosiDisp, henpinDisp,szeUchiwakeDisp, szeAdjust,conditions, bgnday, endday, syukeiRecList);
    }
    // -------------------------------------------------------------------------
    // Clickイベントハンドラ(fileButton)
    // -------------------------------------------------------------------------
    void fileButton_Click(object sender, EventArgs e)
    {
      // Nothing is exported until a calculation has produced rows.
      if (syukeiRecList.Count == 0) return;
      ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
      // Slot 12 + tskkbn (12 or 13) selects both the export pane and UserSetting.ExportFile, so
      // payables and receivables keep separate file settings.
      conditionWnd.AddPane(new ConditionPaneExport(12 + tskkbn));
      ConditionDialog dialog = new ConditionDialog(Text, conditionWnd);
      if (dialog.ShowDialog() != DialogResult.OK) return;
      conditionWnd.SaveConditions();
      // ---------------------------------
      ProgressDialog progressDialog = new ProgressDialog(Text, 0, syukeiRecList.Count);
      // The progress range is the row count; the loop advances it once per exported row.
      progressDialog.UpperMessage = Text + "をファイルに出力中です...";
      progressDialog.CancelButtonEnabled = true;
      progressDialog.Start();
      // ---------------------------------
      string[] tabs = { "\t", ";", "," };
      // UserSetting.Separator 0 gives a tab, 1 a semicolon and 2 a comma.
      string Tab = tabs[UserSetting.Separator];
      try
      {
        // The file is overwritten (append is false) and written in Shift_JIS. The using block also
        // closes the file when the loop returns on cancel, which leaves the rows written so far.
        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(UserSetting.ExportFile[12 + tskkbn], false,
                                     Encoding.GetEncoding("Shift_JIS")))
        {
          // The optional header columns 繰越額 and 軽油税額 use the same conditions as the row values
          // below. Change both together or the columns will no longer line up.
          if (UserSetting.AddHeader)
          {
            // With grouping, the title line starts with the category kind name followed by 別.
            if (kubunKind != -1) sw.Write(MyApplication.GetKubunIdName(kubunID) + "別");
            sw.Write(Text + Tab);
            sw.Write(bgnday.ToShortDateString() + Tab);
            sw.Write(endday.ToShortDateString());
            sw.WriteLine();
            // ---------------
            sw.Write("コード" + Tab);
            sw.Write(MyApplication.GetTorisakiKindName(tskkbn) + "名" + Tab);
            sw.Write("前月残高" + Tab);
            // One heading per settlement item, matching the eight kesuch values written on each
            // row.
            for (int i = 0; i < 8; i++) sw.Write(CompanySetting.kamoku[i] + Tab);
            sw.Write(MyApplication.GetKessaiKindName(tskkbn) + "額" + Tab);
            sw.Write("調整額" + Tab);
            if (kurikosiDisp) sw.Write("繰越額" + Tab);
            sw.Write("商品額" + Tab);
            sw.Write("外税標準課税対象額" + Tab);
            sw.Write("外税標準消費税額" + Tab);
            sw.Write("外税軽減課税対象額" + Tab);
            sw.Write("外税軽減消費税額" + Tab);
            // The derived columns come in this order: external-tax sums, internal-tax sums,
            // standard-rate sums across both, reduced-rate sums across both, and finally the
            // overall sums.
            sw.Write("外税課税対象額計" + Tab);
            sw.Write("外税消費税額計" + Tab);
            sw.Write("内税標準課税対象額" + Tab);
            sw.Write("内税標準消費税額" + Tab);
            sw.Write("内税軽減課税対象額" + Tab);
            sw.Write("内税軽減消費税額" + Tab);
            sw.Write("内税課税対象額計" + Tab);
            sw.Write("内税消費税額計" + Tab);
            sw.Write("標準課税対象額" + Tab);
            sw.Write("標準消費税額" + Tab);
            sw.Write("軽減課税対象額" + Tab);
            sw.Write("軽減消費税額" + Tab);
            sw.Write("課税対象額計" + Tab);
            sw.Write("消費税額計" + Tab);
            if (CompanySetting.kzbcod != string.Empty) sw.Write("軽油税額" + Tab);
            sw.Write("当月残高");
            sw.WriteLine();
          }
          // ---------------
          foreach (SYUKEIREC syukeiRec in syukeiRecList)
          {
            // Advances the bar before the cancel check, so a cancel stops before the current row
            // is written.
            progressDialog.Value++;
            if (progressDialog.CancelButtonClicked)
            {
              progressDialog.Close();
              return;
            }
            // ---------------
            if (syukeiRec.recdid == 0)
            {
              // Detail rows write the code and the full name from torisakiMst. Total rows write an
              // empty code column and a label instead, so every row has the same column count.
              sw.Write(syukeiRec.tskcod + Tab);
              sw.Write(torisakiMst.GetName(tskkbn, syukeiRec.tskcod) + Tab);
            }
            else
            {
              sw.Write(Tab);
              switch (syukeiRec.recdid)
              {
                case 96:sw.Write(kubunMst.GetName(kubunID, syukeiRec.kbncod) + "計"); break;
                case 97:sw.Write("掛" + MyApplication.GetHasseiKindName(tskkbn) + "計"); break;
                case 98:sw.Write("現金" + MyApplication.GetHasseiKindName(tskkbn) + "計"); break;
                case 99:sw.Write("※合計※"); break;
              }
              sw.Write(Tab);
            }
            // Values are written as plain integers without thousands separators, unlike the
            // screen.
            sw.Write(syukeiRec.zenzan.ToString() + Tab);
            for (int i = 0; i < 8; i++) sw.Write(syukeiRec.kesuch[i].ToString() + Tab);
            sw.Write(syukeiRec.kessai.ToString() + Tab);
            sw.Write(syukeiRec.chosei.ToString() + Tab);
            if (kurikosiDisp) sw.Write(syukeiRec.krikos.ToString() + Tab);
            sw.Write(syukeiRec.syohin.ToString() + Tab);
            sw.Write(syukeiRec.kaztai1.ToString() + Tab);
            sw.Write(syukeiRec.szegak1.ToString() + Tab);
            sw.Write(syukeiRec.kaztai2.ToString() + Tab);
            sw.Write(syukeiRec.szegak2.ToString() + Tab);
            // For example, kaztai1 1000 and kaztai2 500 give 1500 in the external-tax base sum
            // column.
            sw.Write((syukeiRec.kaztai1 + syukeiRec.kaztai2).ToString() + Tab);
            sw.Write((syukeiRec.szegak1 + syukeiRec.szegak2).ToString() + Tab);
            sw.Write(syukeiRec.uzeshn1.ToString() + Tab);
            sw.Write(syukeiRec.uzegak1.ToString() + Tab);
            sw.Write(syukeiRec.uzeshn2.ToString() + Tab);
            sw.Write(syukeiRec.uzegak2.ToString() + Tab);
            sw.Write((syukeiRec.uzeshn1 + syukeiRec.uzeshn2).ToString() + Tab);
            sw.Write((syukeiRec.uzegak1 + syukeiRec.uzegak2).ToString() + Tab);
            // Standard-rate sums combine the external and internal parts, so kaztai1 800 and
            // uzeshn1 200 give 1000.
            sw.Write((syukeiRec.kaztai1 + syukeiRec.uzeshn1).ToString() + Tab);
            sw.Write((syukeiRec.szegak1 + syukeiRec.uzegak1).ToString() + Tab);
            sw.Write((syukeiRec.kaztai2 + syukeiRec.uzeshn2).ToString() + Tab);
            sw.Write((syukeiRec.szegak2 + syukeiRec.uzegak2).ToString() + Tab);
            // The overall base sum adds all four base amounts, and the next column does the same
            // for the four tax amounts.
            sw.Write((syukeiRec.kaztai1 + syukeiRec.kaztai2 + syukeiRec.uzeshn1 + syukeiRec.uzeshn2).ToString() + Tab);
            sw.Write((syukeiRec.szegak1 + syukeiRec.szegak2 + syukeiRec.uzegak1 + syukeiRec.uzegak2).ToString() + Tab);
            if (CompanySetting.kzbcod != string.Empty) sw.Write(syukeiRec.kzegak.ToString() + Tab);
            sw.Write(syukeiRec.touzan.ToString());
            sw.WriteLine();
          }
        } // using
        // ---------------
      }
      catch (Exception x)
      {
        // Any error while opening or writing the file is shown as a message, and execution then
        // continues to the completion message.
        ApplicationMessage.ShowErrorMessage(x.Message);
      }
      // The message reports syukeiRecList.Count as the number of rows.
      progressDialog.LowerMessage = string.Format(Text + "をファイルに {0} 件出力しました", syukeiRecList.Count);
      progressDialog.WaitClose();
    }
    // -------------------------------------------------------------------------
    // Clickイベントハンドラ(closeButton)
    // -------------------------------------------------------------------------
    void closeButton_Click(object sender, EventArgs e)
    {
      Close();
    }
    // -------------------------------------------------------------------------
    // DrawHeaderNameイベントハンドラ(scrollWnd)
    // -------------------------------------------------------------------------
    void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
    {
      // Name titles sit in the fixed top-left corner, so they are drawn without any scroll offset.
      foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
      {
        if (!fieldInfo.Visible) continue;
        scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush);
        scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont,
                           MyApplication.TitleTextBrush, fieldInfo.TextRect,
                           StringAlignment.Center, StringAlignment.Center, true);
      }
    }
    // -------------------------------------------------------------------------
    // DrawHeaderイベントハンドラ(scrollWnd)
    // -------------------------------------------------------------------------
    void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
    {
      foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
      {
        if (!fieldInfo.Visible) continue;
        Rectangle drawFrameRect = fieldInfo.FrameRect;
        Rectangle drawTextRect = fieldInfo.TextRect;
        // Only X is shifted by the scroll offset, so the titles follow horizontal scrolling but
        // stay at the top.
        drawFrameRect.X += e.Offset.X;
        drawTextRect.X += e.Offset.X;
        // A zero-width field, the trailing filler, is widened to reach the window's right edge
        // when it starts inside the window.
        if (drawFrameRect.Width == 0 && drawFrameRect.Left < scrollWnd.Width)
          drawFrameRect.Width = scrollWnd.Width - drawFrameRect.Left;
        scrollWnd.DrawFrame(e.Graphics, drawFrameRect, MyApplication.TitleBackBrush);
        scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont,
                           MyApplication.TitleTextBrush, drawTextRect,
                           StringAlignment.Center, StringAlignment.Center, true);
      }
    }
    // -------------------------------------------------------------------------
    // DrawDataNameイベントハンドラ(scrollWnd)
    // -------------------------------------------------------------------------
    void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
    {
      // drawY starts at the first visible row and advances one row height per row.
      int drawY = e.DrawRect.Y;                 // 描画行の原点のY座標
      for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
      {
        // Rows past the end of the list are still drawn, as empty frames with the detail brush.
        SYUKEIREC syukeiRec = rowIndex < syukeiRecList.Count ? syukeiRecList[rowIndex] : null;
        // Brush priority: the selected row first, then detail or empty rows, then any total row.
        Brush drawBack = rowIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : (syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.NameBackBrush : MyApplication.NameTotalBackBrush;
        Brush drawText = rowIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : (syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.NameTextBrush : MyApplication.NameTotalTextBrush;
        for (int columnIndex = 0; columnIndex < scrollWndField.NameFields.Count; columnIndex++)
        {
          ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[columnIndex];
          if (!fieldInfo.Visible) continue;         // 非表示
          Rectangle drawFrameRect = fieldInfo.FrameRect;
          Rectangle drawTextRect = fieldInfo.TextRect;
          drawFrameRect.Y += drawY;
          drawTextRect.Y += drawY;
          scrollWnd.DrawFrame(e.Graphics, drawFrameRect, drawBack);
          if (syukeiRec != null)
          {
            switch (columnIndex)
            {
              // The code column is left blank on total rows.
              case 0:
                if (syukeiRec.recdid == 0)
                  scrollWnd.DrawText(e.Graphics, syukeiRec.tskcod, drawFont,
                                     drawText, drawTextRect,
                                     StringAlignment.Near, StringAlignment.Center, false);
                break;
              case 1:
                // Detail rows show the short name; total rows show the label chosen by recdid
                // instead.
                if (syukeiRec.recdid == 0)
                  scrollWnd.DrawText(e.Graphics, torisakiMst2.GetShortName(tskkbn, syukeiRec.tskcod), drawFont,
                                     drawText, drawTextRect,
                                     StringAlignment.Near, StringAlignment.Center, false);
                else
                {
                  string strBuffer = "";
                  switch (syukeiRec.recdid)
                  {
                    // The category name comes from kubunMst by kubunID and the subtotal's kbncod.
                    case 96:strBuffer = kubunMst.GetName(kubunID, syukeiRec.kbncod) + "計"; break;
                    case 97:strBuffer = "掛" + MyApplication.GetHasseiKindName(tskkbn) + "計"; break;
                    case 98:strBuffer = "現金" + MyApplication.GetHasseiKindName(tskkbn) + "計"; break;
                    case 99:strBuffer = "※合　　　計※"; break;
                  }
                  scrollWnd.DrawText(e.Graphics, strBuffer, drawFont,
                                     drawText, drawTextRect,
                                     StringAlignment.Near, StringAlignment.Center, true);
                }
                break;
            }
          }
        }
        // Moves to the next row's top edge.
        drawY += e.DrawRect.Height;             // 描画行のY座標を更新
      }
    }
    // -------------------------------------------------------------------------
    // DrawDataイベントハンドラ(scrollWnd)
    // -------------------------------------------------------------------------
    void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
    {
      int drawY = e.DrawRect.Y;                 // 描画行の原点のY座標
      for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
      {
        // Same row, brush and empty-row handling as DrawDataName, so both halves of a row stay in
        // step.
        SYUKEIREC syukeiRec = rowIndex < syukeiRecList.Count ? syukeiRecList[rowIndex] : null;
        Brush drawBack = rowIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : (syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
        Brush drawText = rowIndex == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : (syukeiRec == null || syukeiRec.recdid == 0) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
        for (int columnIndex = 0; columnIndex < scrollWndField.DataFields.Count; columnIndex++)
        {
          ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[columnIndex];
          if (!fieldInfo.Visible) continue;         // 非表示
          Rectangle drawFrameRect = fieldInfo.FrameRect;
          Rectangle drawTextRect = fieldInfo.TextRect;
          // Data cells move with both scroll directions, unlike the header and name column.
          drawFrameRect.X += e.Offset.X;
          drawFrameRect.Y += drawY;
          drawTextRect.X += e.Offset.X;
          drawTextRect.Y += drawY;
          if (drawFrameRect.Width == 0 && drawFrameRect.Left < scrollWnd.Width)
            drawFrameRect.Width = scrollWnd.Width - drawFrameRect.Left;
          scrollWnd.DrawFrame(e.Graphics, drawFrameRect, drawBack);
          // The last data field is the empty filler, so it gets a frame but no text.
          if (syukeiRec != null && columnIndex < scrollWndField.DataFields.Count - 1)
          {
            // Case numbers are positions in DataFields, not counts of visible columns. Hidden
            // fields are skipped above, so the case numbers stay the same when visibility changes.
            switch (columnIndex)
            {
              // The format "#,###,##0" shows 1234567 as 1,234,567 and zero as 0.
              case 00:scrollWnd.DrawText(e.Graphics, syukeiRec.zenzan.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 01:scrollWnd.DrawText(e.Graphics, syukeiRec.kessai.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 02:scrollWnd.DrawText(e.Graphics, syukeiRec.chosei.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 03:scrollWnd.DrawText(e.Graphics, syukeiRec.krikos.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              // With henpinDisp, this column shows gross plsgak and column 7 shows syohin as the
              // net figure. Without it, this column shows syohin and columns 5 to 7 are hidden.
              case 04:
                if (henpinDisp)
                {
                  scrollWnd.DrawText(e.Graphics, syukeiRec.plsgak.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false);
                }
                else
                {
                  scrollWnd.DrawText(e.Graphics, syukeiRec.syohin.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false);
                }
                break;
              case 05:scrollWnd.DrawText(e.Graphics, syukeiRec.henpin.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 06:scrollWnd.DrawText(e.Graphics, syukeiRec.nebiki.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 07:scrollWnd.DrawText(e.Graphics, syukeiRec.syohin.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 08:scrollWnd.DrawText(e.Graphics, syukeiRec.kaztai1.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 09:scrollWnd.DrawText(e.Graphics, syukeiRec.szegak1.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 10:scrollWnd.DrawText(e.Graphics, syukeiRec.kaztai2.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 11:scrollWnd.DrawText(e.Graphics, syukeiRec.szegak2.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 12:scrollWnd.DrawText(e.Graphics, (syukeiRec.uzeshn1 - syukeiRec.uzegak1).ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 13:scrollWnd.DrawText(e.Graphics, syukeiRec.uzegak1.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 14:scrollWnd.DrawText(e.Graphics, (syukeiRec.uzeshn2 - syukeiRec.uzegak2).ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 15:scrollWnd.DrawText(e.Graphics, syukeiRec.uzegak2.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 16:scrollWnd.DrawText(e.Graphics, syukeiRec.hikazei.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 17:scrollWnd.DrawText(e.Graphics, syukeiRec.kzegak.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
              case 18:scrollWnd.DrawText(e.Graphics, syukeiRec.touzan.ToString("#,###,##0"), drawFont,
                                      drawText, drawTextRect,
                                      StringAlignment.Far, StringAlignment.Center, false); break;
            }
          }
        }
        drawY += e.DrawRect.Height;             // 描画行のY座標を更新
      }
    }
    // -------------------------------------------------------------------------
    // 集計結果格納クラスのリストを作成する
    // -------------------------------------------------------------------------
    void CreateSyukeiRecList()
    {
      // One month before bgnday; CalcZei uses it as the start of both tax ranges.
      DateTime Zmd = bgnday.AddMonths(-1);    // 前月締日
      // ---------------------------------
      syukeiRecList.Clear();
      // ---------------------------------
      string sqlExprAdd = shosel && conditions.sknhou[tskkbn] != 0 ? string.Format("(sknhou1 = {0} or sknhou2 = {0})", conditions.sknhou[tskkbn]) : null;
      // A sknhou filter is passed only with /SH and a non-zero method, matching either sknhou1 or
      // sknhou2: method 3 gives (sknhou1 = 3 or sknhou2 = 3).
      string selectStr0 = MyApplication.GetTorisakiSelectStr(tskkbn, conditions, kubunKind == -1 ? 0 : kubunKind == 0 ? 2 : 4, 2, sqlExprAdd);
      // The progress range is the number of selected partners; the loop advances it once per
      // partner.
      ProgressDialog progressDialog = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(selectStr0));
      progressDialog.UpperMessage = "表示するデータを集計中です...";
      progressDialog.CancelButtonEnabled = true;
      progressDialog.Start();
      // ---------------------------------
      TORISAKIREC torisakiRec = new TORISAKIREC();
      HANBAIREC hanbaiRec = new HANBAIREC();
      TorisakiSum torisakiSum = new TorisakiSum();
      // syukeiRec is the open category subtotal, or null when no group is open. kubunGokeiRec
      // (type 97) sums every included partner row. totalRec (type 98) sums only the [1] elements
      // of each partner's TorisakiSum arrays.
      SYUKEIREC syukeiRec = null;
      SYUKEIREC kubunGokeiRec = new SYUKEIREC();
      kubunGokeiRec.recdid = 97;
      SYUKEIREC totalRec = new SYUKEIREC();
      totalRec.recdid = 98;
      // ---------------------------------
      torisakiMst.OpenSqlDataReader(selectStr0);
      while (torisakiMst.ReadSqlDataReader(torisakiRec))
      {
        // 区分コードが変わったら
        if (kubunKind != -1 && syukeiRec != null)
        {
          // Subtotals assume partners with the same category arrive one after another. A code that
          // reappears after a different one starts a second subtotal.
          short kbncodBuffer = kubunKind == 0 ? torisakiRec.kbncod1 : torisakiRec.kbncod2;
          if (kbncodBuffer != syukeiRec.kbncod)
          {
            // The closed subtotal goes after its group's detail rows, which were added as each
            // partner was read.
            if (syukeiRec != null) syukeiRecList.Add(syukeiRec);
            syukeiRec = null;
          }
        }
        // One TorisakiSum is reused for every partner, so it is cleared and given the dates and
        // opening balance each time.
        torisakiSum.Clear();
        torisakiSum.bgnday = bgnday;
        torisakiSum.endday = endday;
        torisakiSum.zenzan = torisakiRec.zandak;
        // ---------------
          string selectStr1 = string.Format("select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and hizuke <= '{3}' and trdkbn >= 2 and trdkbn <= 4  and noukbn <> 2 and meikbn <= 4 and meikbn <> 2", tskkbn, (torisakiRec.tskcod ?? "").Replace("'", "''"), torisakiRec.krdate.ToShortDateString(), endday.ToShortDateString());
          // The rows fetched are those after the partner's krdate, not bgnday, up to endday. The
          // code is escaped by doubling single quotes, and a null code becomes empty. All rows are
          // added before Calc runs.
          hanbaiDat.OpenSqlDataReader(selectStr1);
          while (hanbaiDat.ReadSqlDataReader(hanbaiRec)) torisakiSum.Add(hanbaiRec);
          hanbaiDat.CloseSqlDataReader();
        // ---------------
        torisakiSum.Calc();
        SYUKEIREC wsyukeiRec = new SYUKEIREC();
        wsyukeiRec.tskcod = torisakiRec.tskcod;
        wsyukeiRec.zenzan = torisakiSum.zenzan;
        // 科目毎の決済額
        for (int i = 0; i < 8; i++) wsyukeiRec.kesuch[i] = torisakiSum.kesuch[i];
        wsyukeiRec.kessai = torisakiSum.kessai;
        wsyukeiRec.chosei = torisakiSum.chosei;
        wsyukeiRec.krikos = torisakiSum.krikos;
        // ---------------
        wsyukeiRec.plsgak = torisakiSum.plsgak[0];
        wsyukeiRec.henpin = torisakiSum.henpin[0];
        wsyukeiRec.nebiki = torisakiSum.nebiki[0];
        wsyukeiRec.syohin = torisakiSum.shngak[0];
        wsyukeiRec.kaztai1 = torisakiSum.kaztai1[0];
        wsyukeiRec.kaztai2 = torisakiSum.kaztai2[0];
        // For example, densze1 100 and szegak1[1] 30 leave 70 on the partner row. totalRec.densze1
        // receives the 30, so the grand total restores 100.
        wsyukeiRec.densze1 = torisakiSum.densze1 - torisakiSum.szegak1[1];
        wsyukeiRec.densze2 = torisakiSum.densze2 - torisakiSum.szegak2[1];
        wsyukeiRec.kknsze1 = torisakiSum.kknsze1;
        wsyukeiRec.kknsze2 = torisakiSum.kknsze2;
        wsyukeiRec.szegak1 = torisakiSum.szegak1[0];
        wsyukeiRec.szegak2 = torisakiSum.szegak2[0];
        wsyukeiRec.uzeshn1 = torisakiSum.uzeshn1[0];
        wsyukeiRec.uzeshn2 = torisakiSum.uzeshn2[0];
        wsyukeiRec.uzegak1 = torisakiSum.uzegak1[0];
        wsyukeiRec.uzegak2 = torisakiSum.uzegak2[0];
        wsyukeiRec.hikazei = torisakiSum.hikazei[0];
        wsyukeiRec.kzegak = torisakiSum.kzegak[0];
        wsyukeiRec.touzan = torisakiSum.touzan;
        // ---------------
        totalRec.plsgak += torisakiSum.plsgak[1];
        totalRec.henpin += torisakiSum.henpin[1];
        totalRec.nebiki += torisakiSum.nebiki[1];
        totalRec.syohin += torisakiSum.shngak[1];
        totalRec.kaztai1 += torisakiSum.kaztai1[1];
        totalRec.kaztai2 += torisakiSum.kaztai2[1];
        totalRec.densze1 += torisakiSum.szegak1[1];
        totalRec.densze2 += torisakiSum.szegak2[1];
        totalRec.szegak1 += torisakiSum.szegak1[1];
        totalRec.szegak2 += torisakiSum.szegak2[1];
        totalRec.uzeshn1 += torisakiSum.uzeshn1[1];
        totalRec.uzeshn2 += torisakiSum.uzeshn2[1];
        totalRec.uzegak1 += torisakiSum.uzegak1[1];
        totalRec.uzegak2 += torisakiSum.uzegak2[1];
        totalRec.hikazei += torisakiSum.hikazei[1];
        totalRec.kzegak += torisakiSum.kzegak[1];
        // ---------------
        if (szeAdjust)               // 税調整時は消費税を再計算する
        {
          // Only partners whose szecal is 0, 3 or 4 are adjusted; the others keep TorisakiSum's
          // figures.
          if (torisakiRec.szecal == 0 || torisakiRec.szecal == 3 || torisakiRec.szecal == 4)
          {
            int ksze1 = 0;           // 前月の軽油税額
            // tax1 covers Zmd to the day before bgnday and tax2 covers Zmd to endday, so their
            // difference is the part falling inside the period.
            Tax tax1 = CalcZei(torisakiRec, Zmd, bgnday.AddDays(-1), ref ksze1);
            int _ksze1 = 0;          // 当月の軽油税額
            Tax tax2 = CalcZei(torisakiRec, Zmd, endday, ref _ksze1);
            // For example, tax1 szegak1 50 and tax2 szegak1 120 with no other tax add 50 to zenzan
            // and krikos, 70 to szegak1 and 120 to touzan.
            wsyukeiRec.zenzan += (tax1.szegak1 + tax1.szegak2 + ksze1);
            wsyukeiRec.krikos += (tax1.szegak1 + tax1.szegak2 + ksze1);
            // kknsze fields receive the same period difference as szegak.
            wsyukeiRec.kknsze1 += tax2.szegak1 - tax1.szegak1;
            wsyukeiRec.kknsze2 += tax2.szegak2 - tax1.szegak2;
            wsyukeiRec.kaztai1 += tax2.szeshn1 - tax1.szeshn1;
            wsyukeiRec.kaztai2 += tax2.szeshn2 - tax1.szeshn2;
            wsyukeiRec.szegak1 += tax2.szegak1 - tax1.szegak1;
            wsyukeiRec.szegak2 += tax2.szegak2 - tax1.szegak2;
            wsyukeiRec.uzeshn1 += tax2.uzeshn1 - tax1.uzeshn1;
            wsyukeiRec.uzeshn2 += tax2.uzeshn2 - tax1.uzeshn2;
            wsyukeiRec.uzegak1 += tax2.uzegak1 - tax1.uzegak1;
            wsyukeiRec.uzegak2 += tax2.uzegak2 - tax1.uzegak2;
            // The period part of the amounts CalcZei adds to ksze.
            wsyukeiRec.kzegak += (_ksze1 - ksze1);
            wsyukeiRec.touzan += (tax2.szegak1 + tax2.szegak2 + _ksze1);
          }
        }
        // ---------------
        if (wsyukeiRec.zenzan != 0 || torisakiSum.kkncnt != 0)
        {
          // Partners with a zero opening balance (after adjustment) and a zero kkncnt are left
          // out, and they add to no subtotal or type-97 total.
          syukeiRecList.Add(wsyukeiRec);
          if (kubunKind != -1)
          {
            // A subtotal opens only when a partner in the category is included, so a category with
            // no included partners produces no subtotal row.
            if (syukeiRec == null)
            {
              syukeiRec = new SYUKEIREC();
              syukeiRec.recdid = 96;
              syukeiRec.kbncod = kubunKind == 0 ? torisakiRec.kbncod1 : torisakiRec.kbncod2;
            }
            syukeiRec.zenzan += wsyukeiRec.zenzan;
            for (int i = 0; i < 8; i++) syukeiRec.kesuch[i] += wsyukeiRec.kesuch[i];
            syukeiRec.kessai += wsyukeiRec.kessai;
            syukeiRec.chosei += wsyukeiRec.chosei;
            syukeiRec.krikos += wsyukeiRec.krikos;
            syukeiRec.plsgak += wsyukeiRec.plsgak;
            syukeiRec.henpin += wsyukeiRec.henpin;
            syukeiRec.nebiki += wsyukeiRec.nebiki;
            syukeiRec.syohin += wsyukeiRec.syohin;
            syukeiRec.kaztai1 += wsyukeiRec.kaztai1;
            syukeiRec.kaztai2 += wsyukeiRec.kaztai2;
            syukeiRec.densze1 += wsyukeiRec.densze1;
            syukeiRec.densze2 += wsyukeiRec.densze2;
            syukeiRec.kknsze1 += wsyukeiRec.kknsze1;
            syukeiRec.kknsze2 += wsyukeiRec.kknsze2;
            syukeiRec.szegak1 += wsyukeiRec.szegak1;
            syukeiRec.szegak2 += wsyukeiRec.szegak2;
            syukeiRec.uzeshn1 += wsyukeiRec.uzeshn1;
            syukeiRec.uzeshn2 += wsyukeiRec.uzeshn2;
            syukeiRec.uzegak1 += wsyukeiRec.uzegak1;
            syukeiRec.uzegak2 += wsyukeiRec.uzegak2;
            syukeiRec.hikazei += wsyukeiRec.hikazei;
            syukeiRec.kzegak += wsyukeiRec.kzegak;
            syukeiRec.touzan += wsyukeiRec.touzan;
          }
          // kubunGokeiRec sums every included row, whether or not grouping is on.
          kubunGokeiRec.zenzan += wsyukeiRec.zenzan;
          for (int i = 0; i < 8; i++) kubunGokeiRec.kesuch[i] += wsyukeiRec.kesuch[i];
          kubunGokeiRec.kessai += wsyukeiRec.kessai;
          kubunGokeiRec.chosei += wsyukeiRec.chosei;
          kubunGokeiRec.krikos += wsyukeiRec.krikos;
          kubunGokeiRec.plsgak += wsyukeiRec.plsgak;
          kubunGokeiRec.henpin += wsyukeiRec.henpin;
          kubunGokeiRec.nebiki += wsyukeiRec.nebiki;
          kubunGokeiRec.syohin += wsyukeiRec.syohin;
          kubunGokeiRec.kaztai1 += wsyukeiRec.kaztai1;
          kubunGokeiRec.kaztai2 += wsyukeiRec.kaztai2;
          kubunGokeiRec.densze1 += wsyukeiRec.densze1;
          kubunGokeiRec.densze2 += wsyukeiRec.densze2;
          kubunGokeiRec.kknsze1 += wsyukeiRec.kknsze1;
          kubunGokeiRec.kknsze2 += wsyukeiRec.kknsze2;
          kubunGokeiRec.szegak1 += wsyukeiRec.szegak1;
          kubunGokeiRec.szegak2 += wsyukeiRec.szegak2;
          kubunGokeiRec.uzeshn1 += wsyukeiRec.uzeshn1;
          kubunGokeiRec.uzeshn2 += wsyukeiRec.uzeshn2;
          kubunGokeiRec.uzegak1 += wsyukeiRec.uzegak1;
          kubunGokeiRec.uzegak2 += wsyukeiRec.uzegak2;
          kubunGokeiRec.hikazei += wsyukeiRec.hikazei;
          kubunGokeiRec.kzegak += wsyukeiRec.kzegak;
          kubunGokeiRec.touzan += wsyukeiRec.touzan;
        }
        // ---------------
        progressDialog.Value++;
        if (progressDialog.CancelButtonClicked)
        {
          torisakiMst.CloseSqlDataReader();
          progressDialog.Close();
          return;
        }
      }
      // Reached only when every partner has been read.
      torisakiMst.CloseSqlDataReader();
      // ---------------------------------
      if (syukeiRecList.Count > 0)
      {
        // Adds the subtotal still open when the reader ran out.
        if (syukeiRec != null) syukeiRecList.Add(syukeiRec);
        // -------------
        if (totalRec.syohin != 0 || totalRec.szegak1 != 0 || totalRec.szegak2 != 0 || totalRec.uzegak1 != 0 || totalRec.uzegak2 != 0 || totalRec.kzegak != 0)
        {
          // The type-97 and type-98 rows are added only when totalRec has a non-zero syohin,
          // consumption tax or light-oil tax amount.
          syukeiRecList.Add(kubunGokeiRec);
          // The type-98 settlement is its goods amount plus external and light-oil tax: syohin
          // 1000 and szegak1 100 give kessai and kesuch[0] of 1100.
          totalRec.kesuch[0] = totalRec.kessai = totalRec.syohin + totalRec.szegak1 + totalRec.szegak2 + totalRec.kzegak;
          syukeiRecList.Add(totalRec);
        }
        // -------------
        SYUKEIREC syukeiRec2 = new SYUKEIREC();
        // The grand total is added whenever any partner row exists, even when the two rows above
        // are not.
        syukeiRec2.recdid = 99;
        syukeiRec2.zenzan = kubunGokeiRec.zenzan;
        for (int i = 0; i < 8; i++) syukeiRec2.kesuch[i] = kubunGokeiRec.kesuch[i];
        // totalRec's settlement goes only into the first slot, matching how it was set above.
        syukeiRec2.kesuch[0] += totalRec.kesuch[0];
        syukeiRec2.kessai = kubunGokeiRec.kessai + totalRec.kessai;
        // chosei, krikos, kknsze1, kknsze2 and touzan come from kubunGokeiRec alone, because
        // totalRec never collects them. zenzan is taken the same way above.
        syukeiRec2.chosei = kubunGokeiRec.chosei;
        syukeiRec2.krikos = kubunGokeiRec.krikos;
        syukeiRec2.plsgak = kubunGokeiRec.plsgak + totalRec.plsgak;
        syukeiRec2.henpin = kubunGokeiRec.henpin + totalRec.henpin;
        syukeiRec2.nebiki = kubunGokeiRec.nebiki + totalRec.nebiki;
        syukeiRec2.syohin = kubunGokeiRec.syohin + totalRec.syohin;
        syukeiRec2.kaztai1 = kubunGokeiRec.kaztai1 + totalRec.kaztai1;
        syukeiRec2.kaztai2 = kubunGokeiRec.kaztai2 + totalRec.kaztai2;
        syukeiRec2.densze1 = kubunGokeiRec.densze1 + totalRec.densze1;
        syukeiRec2.densze2 = kubunGokeiRec.densze2 + totalRec.densze2;
        syukeiRec2.kknsze1 = kubunGokeiRec.kknsze1;
        syukeiRec2.kknsze2 = kubunGokeiRec.kknsze2;
        syukeiRec2.szegak1 = kubunGokeiRec.szegak1 + totalRec.szegak1;
        syukeiRec2.szegak2 = kubunGokeiRec.szegak2 + totalRec.szegak2;
        syukeiRec2.uzeshn1 = kubunGokeiRec.uzeshn1 + totalRec.uzeshn1;
        syukeiRec2.uzeshn2 = kubunGokeiRec.uzeshn2 + totalRec.uzeshn2;
        syukeiRec2.uzegak1 = kubunGokeiRec.uzegak1 + totalRec.uzegak1;
        syukeiRec2.uzegak2 = kubunGokeiRec.uzegak2 + totalRec.uzegak2;
        syukeiRec2.hikazei = kubunGokeiRec.hikazei + totalRec.hikazei;
        syukeiRec2.kzegak = kubunGokeiRec.kzegak + totalRec.kzegak;
        syukeiRec2.touzan = kubunGokeiRec.touzan;
        syukeiRecList.Add(syukeiRec2);
      }
      // ---------------------------------
      progressDialog.Close();
      // ---------------------------------
      scrollWndField.DataTitleFields[8].Text = string.Format("標準課税({0:0}%外税)", MyApplication.GetSyohizeiRitu(0, endday) * 100);
      // Title texts are rewritten for the rates in force at endday, rounded to whole percent: a
      // rate of 0.08 shows 8.
      scrollWndField.DataTitleFields[11].Text = string.Format("軽減課税({0:0}%外税)", MyApplication.GetSyohizeiRitu(2, endday) * 100);
      scrollWndField.DataTitleFields[14].Text = string.Format("標準課税({0:0}%内税)", MyApplication.GetSyohizeiRitu(0, endday) * 100);
      scrollWndField.DataTitleFields[17].Text = string.Format("軽減課税({0:0}%内税)", MyApplication.GetSyohizeiRitu(2, endday) * 100);
      if (syukeiRecList.Count > 0)
      {
        // The last element is the grand total, so column visibility follows the grand total's
        // figures.
        SYUKEIREC totalRec2 = syukeiRecList[syukeiRecList.Count - 1];
        // The entries are standard external, reduced external, standard internal, reduced internal
        // and non-taxable. The standard external group is never hidden here.
        bool[] drawUzeData = { totalRec2.kaztai1 != 0 || totalRec2.szegak1 != 0, totalRec2.kaztai2 != 0 || totalRec2.szegak2 != 0, totalRec2.uzeshn1 != 0 || totalRec2.uzegak1 != 0, totalRec2.uzeshn2 != 0 || totalRec2.uzegak2 != 0, totalRec2.hikazei != 0 };
        // Each tax group owns three title fields (the group title and two sub-titles), so this
        // loop runs three times per group.
        for (int zeiCls = 0; zeiCls < 3; zeiCls++)
        {
          scrollWndField.DataTitleFields[11 + zeiCls].Visible = drawUzeData[1];
          scrollWndField.DataTitleFields[14 + zeiCls].Visible = drawUzeData[2];
          scrollWndField.DataTitleFields[17 + zeiCls].Visible = drawUzeData[3];
        }
        // The non-taxable title and data fields are both at index 20 and 16 respectively, set from
        // the same flag.
        scrollWndField.DataTitleFields[20].Visible = drawUzeData[4];
        // The field right after the last visible group carries the -1 offset the constructor gives
        // to 非課税額. 軽油税額 gets it when 非課税額 is hidden, and 当月残高 gets it when both are hidden.
        scrollWndField.DataTitleFields[21].Y = scrollWndField.DataTitleFields[20].Visible ? 0 : -1;
        scrollWndField.DataTitleFields[22].Y = scrollWndField.DataTitleFields[20].Visible || scrollWndField.DataTitleFields[21].Visible ? 0 : -1;
        // Each tax group owns two data fields, base and tax, so this loop runs twice.
        for (int zeiCls = 0; zeiCls < 2; zeiCls++)
        {
          scrollWndField.DataFields[10 + zeiCls].Visible = drawUzeData[1];
          scrollWndField.DataFields[12 + zeiCls].Visible = drawUzeData[2];
          scrollWndField.DataFields[14 + zeiCls].Visible = drawUzeData[3];
        }
        // Layout is recalculated only when rows exist; otherwise the previous visibility and
        // widths stay.
        scrollWndField.DataFields[16].Visible = drawUzeData[4];
        // -------------
        scrollWndField.RecalcLayout();
      }
      // ---------------------------------
      scrollWnd.SelectedRowIndex = -1;
      // Resets selection and scroll position, since old row indices no longer match the new list.
      scrollWnd.DataPos = new Point(0, 0);
      // The width is recomputed from the new layout and the row count equals the list length.
      scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, syukeiRecList.Count);
      // Triggers the draw handlers to paint the new list.
      scrollWnd.Invalidate();
    }
    // -------------------------------------------------------------------------
    // 取引先の bgnday～endday の掛売上から期間消費税を計算する(ksze に軽油税を加える)
    // -------------------------------------------------------------------------
    Tax CalcZei(TORISAKIREC torisakiRec, DateTime bgnday, DateTime endday, ref int ksze)
    {
      // Collects the consumption tax returned for bgnday to endday. Every other returned row's
      // kingak is added to ksze, which is ref, so the caller's value accumulates; the caller
      // passes 0 each time.
      Tax tax = new Tax();
      foreach (HANBAIREC zeiRec in Prg021Form.CalcKikanZei(torisakiRec, bgnday, endday))
      {
        // Only rows whose meikbn equals MEIKBN_SHOHIZEI reach AddTax.
        if (zeiRec.meikbn == (byte)Fine_hman.MEIKBN.MEIKBN_SHOHIZEI) tax.AddTax(zeiRec);
        else ksze += zeiRec.kingak;
      }
      return tax;
    }


        // ---------------------------------
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-created controls. scrollWnd gets its four draw events wired to the handlers
        /// above in InitializeComponent.
        /// </summary>
        private Button printButton;
    private IContainer components;
    private Button conditionButton;
    private ScrollWnd scrollWnd;
    private Button closeButton;
    private Panel topPanel;
    private Panel bottomPanel;
    private Label conditionLabel;
    private Button recalcButton;
    private Button fileButton;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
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
            this.fileButton = new System.Windows.Forms.Button();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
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
            this.conditionButton.Margin = new System.Windows.Forms.Padding(5);
            this.conditionButton.Name = "conditionButton";
            this.conditionButton.Size = new System.Drawing.Size(50, 24);
            this.conditionButton.TabIndex = 0;
            this.conditionButton.Text = "条件";
            this.conditionButton.UseVisualStyleBackColor = true;
            this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(272, 3);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 24);
            this.closeButton.TabIndex = 3;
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
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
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
            this.bottomPanel.Controls.Add(this.fileButton);
            this.bottomPanel.Controls.Add(this.recalcButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
            this.bottomPanel.TabIndex = 5;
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
            this.scrollWnd.Margin = new System.Windows.Forms.Padding(5);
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
            // fileButton
            // 
            this.fileButton.Location = new System.Drawing.Point(184, 3);
            this.fileButton.Margin = new System.Windows.Forms.Padding(4);
            this.fileButton.Name = "fileButton";
            this.fileButton.Size = new System.Drawing.Size(80, 24);
            this.fileButton.TabIndex = 2;
            this.fileButton.Text = "ファイル";
            this.fileButton.UseVisualStyleBackColor = true;
            this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
            // 
            // Prg025Form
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
            this.Name = "Prg025Form";
            this.Text = "請求一覧表";
            this.Shown += new System.EventHandler(this.Prg025Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
