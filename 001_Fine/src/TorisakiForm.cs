/*
 * Shows the trading partners of one kind, chosen by tskkbn, in a scrolling list that works either
 * as a browse window or as a modal picker that returns SelectedRecord. The list loads its rows
 * lazily: scrollWnd raises GetRowRecordSet and CompareRowRecord, and both use torisakiMst in the
 * current dispOrder, while showButton_Click builds the filter condition and moves the selection to
 * the first matching row. Every method that reads through torisakiMst opens and closes its reader
 * within the same call, because all of them share that one reader. The edit menu passes this form
 * to TorisakiDialog, and the public HasPreviousRecord, HasNextRecord, MoveSelectedRecord,
 * UpdateRecord and DeleteRecord methods work on the same list state. The file menu runs import
 * wizards, delimited-file exports of three masters, and a Shift-only command that renumbers one
 * partner's delivery codes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text;

using FenviVan;

namespace Fine
{
    /// <summary>
    /// 取引先一覧ウィンドウ
    /// </summary>
    public class TorisakiForm : Form
    {
        /// <summary>
        /// Fixed at construction and used as the index into the per-kind CompanySetting arrays,
        /// UserSetting.TorisakiDispOrder and CompanySetting.hsknam. The string[] constructor limits
        /// it to 0 or 1. It is also the first condition of every query this form builds.
        /// </summary>
        private byte tskkbn;                        // 取引先区分
        private bool isSelectDialog;                // 選択を指定した場合はtrue、一覧表示の場合はfalse
        /// <summary>
        /// Only the (tskkbn, bool, bool) constructor sets this. It must be assigned before
        /// InitializeForm, because the layout reads it to decide whether the "*" option column is
        /// visible. The other constructors leave it false.
        /// </summary>
        private bool hasOption;                     // 会社設定を除く集計項目が登録されている場合はtrue、登録されていない場合はfalse
        /// <summary>
        /// Read only in TorisakiForm_Load, and only when it is non-null. Its tskcod or tsscod is
        /// copied into the start box for the restored order before the first search.
        /// </summary>
        private TORISAKIREC initialRec;             // 初期レコード
        private Font drawFont;                      // 描画に使用するフォント
        /// <summary>
        /// Built once in InitializeForm. It holds parallel title and data field lists, and the
        /// index of a data field is the case number in the switch of scrollWnd_DrawData, so adding
        /// or reordering AddDataField calls means updating that switch.
        /// </summary>
        private ScrollWndField scrollWndField;      // 描画フィールド
        /// <summary>
        /// Set by each import or export handler before use, and used as the index into
        /// UserSetting.ExportFile and UserSetting.ColumnIdList. Partner data uses tskkbn, delivery
        /// data uses 6 + tskkbn, and branch data uses 10 + tskkbn, so with tskkbn 1 the values are
        /// 1, 7 and 11.
        /// </summary>
        private int dataKind;                       // ファイルエキスポートのデータ種類
        /// <summary>
        /// Derived in InitializeForm from CompanySetting.tsksel[tskkbn] % 4. Its parity picks the
        /// filter column in showButton_Click: an even value filters on kbncod1 and an odd value on
        /// kbncod2.
        /// </summary>
        private byte selKubunId;                    // 会社設定で指定された区分を区分IDで返す
        /// <summary>
        /// The master and data helpers below are created once per form and reused by every handler.
        /// Each one keeps at most one open reader, so callers must close it before opening another.
        /// </summary>
        private KubunMst kubunMst = new KubunMst();             //!< 区分マスタ操作クラス
        private TorisakiMst torisakiMst = new TorisakiMst();    //!< 取引先マスタ操作クラス
        private SitenMst sitenMst = new SitenMst();             //!< 支店マスタ操作クラス
        private HassosakiMst hassosakiMst = new HassosakiMst(); //!< 発送先マスタ操作クラス
        private TokusyoMst tokusyoMst = new TokusyoMst();       //!< 特掲商品マスタ操作クラス
        private HanbaiDat hanbaiDat = new HanbaiDat();          //!< 販売データ操作クラス

        /// <summary>
        /// 表示選択を返しまたは指定する
        /// </summary>
        private int dispOrder
        {
            // SelectedIndex is -1 before any item is chosen. Math.Max turns that into 0, so code
            // order acts as the default for the order switches and for TorisakiMst.Compare.
            get { return Math.Max(0, orderComboBox.SelectedIndex); }
            // Assigning a different index raises orderComboBox_SelectedIndexChanged. That handler
            // saves the order, swaps the visible start box, clears it and runs a search.
            set { orderComboBox.SelectedIndex = value; }
        }

        /// <summary>
        /// 初期表示順序を指定する（隠し機能）
        /// </summary>
        public int DispOrder { set { orderComboBox.SelectedIndex = value; } }

        /// <summary>
        /// 表示開始レコード値を設定する
        /// </summary>
        public TORISAKIREC InitialRec { set { initialRec = value; } }

        /// <summary>
        /// 現在選択しているレコードを返す
        /// </summary>
        public TORISAKIREC SelectedRecord { get { return (TORISAKIREC)scrollWnd.SelectedRowRecord; } }

        /// <summary>
        /// オプション項目名称を要求するイベント
        /// </summary>
        public event TorisakiFormEventHandler OptionItemNameNeeded;

        /// <summary>
        /// オプション項目を要求するイベント
        /// </summary>
        public event TorisakiFormEventHandler OptionItemvalueNeeded;

        /// <summary>
        /// 取引先情報を返すイベント引数
        /// </summary>
        public class TorisakiFormEventArgs : EventArgs
        {
            /// <summary>
            /// 取引先情報を返すイベント引数のコンストラクタ
            /// </summary>
            /// <param name="tskcod">取引先コード</param>
            public TorisakiFormEventArgs(string tskcod)
            {
                // A header-name request passes an empty code here (see scrollWnd_DrawHeader). A
                // cell-value request passes the row's tskcod.
                this.tskcod = tskcod;
            }

            /// <summary>
            /// Empty string when the option column title is being requested, otherwise the code of
            /// the row being drawn.
            /// </summary>
            public string tskcod;       //!< 取引先コード
            /// <summary>
            /// The handler fills this in. scrollWnd_DrawHeader casts it to string, and
            /// scrollWnd_DrawData unboxes it as int, so a value of any other type throws at that
            /// cast.
            /// </summary>
            public object value;        //!< 値
            /// <summary>
            /// Passed to int.ToString when the option value is drawn. Null or empty gives the
            /// general number format.
            /// </summary>
            public string format;       //!< 整形形式
        }
        /// <summary>
        /// 取引先情報を返すイベントデリゲード
        /// </summary>
        public delegate void TorisakiFormEventHandler(object sender, TorisakiFormEventArgs e);

        /// <summary>
        /// 取引先一覧ウィンドウのコンストラクタ
        /// </summary>
        /// <param name="tskkbn">取引先区分</param>
        /// <param name="isSelectDialog">選択ダイアログ指定時はtrue、一覧表示時はfalse</param>
        /// <param name="hasOption">オプション項目指定時はtrue、未指定時はfalse</param>
        public TorisakiForm(byte tskkbn, bool isSelectDialog, bool hasOption)
        {
            // Must come before InitializeForm, because the "*" title and data fields take their
            // visibility from hasOption when the layout is built.
            this.hasOption = hasOption;
            InitializeForm(tskkbn, isSelectDialog);
        }

        /// <summary>
        /// 取引先一覧ウィンドウのコンストラクタ
        /// </summary>
        /// <param name="tskkbn">取引先区分</param>
        /// <param name="subMode">選択ダイアログ指定時はtrue、一覧表示時はfalse</param>
        public TorisakiForm(byte tskkbn, bool subMode)
        {
            // hasOption keeps its default of false here, so the option column is hidden.
            InitializeForm(tskkbn, subMode);
        }

        /// <summary>
        /// 取引先一覧ウィンドウのコンストラクタ（引数で取引先区分を指定する）
        /// </summary>
        /// <param name="args">0を指定した場合は納品先、1を指定した場合は取引先</param>
        public TorisakiForm(string[] args)
        {
            byte value;
            // Falls back to 0 when there is no argument, the argument is not a byte, or it is
            // above 1. For example, "5" or "x" both give 0, and "1" gives 1.
            if (args.Length == 0 || !byte.TryParse(args[0], out value) || value < 0 || value > (byte)1)
            {
                value = 0;
            }
            // A form opened from arguments is always the browse list, never the picker.
            InitializeForm(value, false);
        }

        /// <summary>
        /// 取引先一覧ウィンドウの初期化
        /// </summary>
        /// <param name="tskkbn">取引先区分</param>
        /// <param name="isSelectDialog">選択ダイアログ指定時はtrue、一覧表示時はfalse</param>
        private void InitializeForm(byte tskkbn, bool isSelectDialog)
        {
            // Must run first, because every statement below reads or moves designer-created
            // controls.
            InitializeComponent();
            this.tskkbn = tskkbn;
            this.isSelectDialog = isSelectDialog;

            // Sets up the three child masters to select on the tskkbn and tskcod key columns.
            // These are the two fields DeleteRecord fills in before it reads each partner's
            // children with GetAllRecordsWithKey.
            sitenMst.CreateSelectCommandString("tskkbn", "tskcod");
            hassosakiMst.CreateSelectCommandString("tskkbn", "tskcod");
            tokusyoMst.CreateSelectCommandString("tskkbn", "tskcod");

            // 区分のコンボボックスの作成
            if (tskkbn == 0)
                selKubunId = CompanySetting.tsksel[(int)tskkbn] % 4 == 1 ? (byte)0 : (byte)(CompanySetting.tsksel[(int)tskkbn] % 4 == 2 ? 1 : 0);
            else
                selKubunId = CompanySetting.tsksel[(int)tskkbn] % 4 == 1 ? (byte)2 : (CompanySetting.tsksel[(int)tskkbn] % 4 == 2 ? (byte)3 : (byte)0);

            // When the company setting selects no kubun the kubun controls stay hidden, and
            // showButton_Click never filters on kubun because the code value stays 0.
            if (CompanySetting.tsksel[(int)tskkbn] % 4 == 1 || CompanySetting.tsksel[(int)tskkbn] % 4 == 2)
            {
                kubunLabel.Visible = true;
                kbncodTextBox.Visible = true;
                kbnnamTextBox.Visible = true;
                kubunButton.Visible = true;
                // selKubunId comes from tsksel % 4. For tskkbn 0, a remainder of 2 gives 1 and
                // anything else gives 0. For tskkbn 1, a remainder of 1 gives 2 and a remainder of
                // 2 gives 3. For example, tsksel[1] = 6 gives 6 % 4 = 2, so selKubunId is 3, the
                // label shows that kubun's name, and searches filter on kbncod2.
                kubunLabel.Text = MyApplication.GetKubunIdName(selKubunId);
                // Lines the code box, name box and picker button up one after another to the right
                // of the label, whose width depends on the kubun name.
                kbncodTextBox.Left = kubunLabel.Right + 4;
                kbnnamTextBox.Left = kbncodTextBox.Right;
                kubunButton.Left = kbnnamTextBox.Right;
            }

            // 取引先名のセット
            if (CompanySetting.tsksel[(int)tskkbn] >= 4)
            {
                // Name search is offered only when tsksel is 4 or more, which is separate from the
                // kubun choice held in the low two bits (tsksel % 4).
                tsknamCheckBox.Text = MyApplication.GetTorisakiKindName(tskkbn) + "名選択";
                tsknamCheckBox.Visible = true;
                // With no kubun controls shown, the check box takes the kubun label's position.
                // Otherwise it sits 8 pixels right of the kubun button. The text box then follows
                // the check box.
                tsknamCheckBox.Left = (CompanySetting.tsksel[(int)tskkbn] % 4 != 1 && CompanySetting.tsksel[(int)tskkbn] % 4 != 2) ? kubunLabel.Left : kubunButton.Right + 8;
                tsknamTextBox.Left = tsknamCheckBox.Right;
            }

            // 表示順序のコンボボックスの作成
            orderComboBox.Items.Clear();
            // The item order must stay 0 = code, 1 = search name, 2 = phone. dispOrder is used as
            // that index in the switches here and is passed to TorisakiMst.Compare and
            // OpenSqlDataReader as the sort order.
            orderComboBox.Items.Add("コード順");
            orderComboBox.Items.Add(CompanySetting.tssnam[(int)tskkbn] + "順");
            orderComboBox.Items.Add("電話番号");

            // 日本語入力方式の設定
            tsknamTextBox.ImeMode = (ImeMode)CompanySetting.tnmime[(int)tskkbn];
            // Each box's IME mode is cast straight from a per-kind integer company setting.
            beginCodeTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[(int)tskkbn];
            beginIndexTextBox.ImeMode = (ImeMode)CompanySetting.tssime[(int)tskkbn];

            // 描画フィールドの作成
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
            Graphics gra = scrollWnd.CreateGraphics();
            // Subtracting the width of "M" from the width of "MM" gives the advance of one
            // character of the fixed-pitch font, without the padding MeasureString adds. Field
            // widths below are counted in these units.
            int dataUnitWidth = (int)gra.MeasureString("MM", drawFont).Width - (int)gra.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the glyph height plus 1, using integer math. For example, a
            // measured height of 15 gives 15 * 14 / 10 + 1 = 22 pixels.
            int unitHeight = ((int)gra.MeasureString("M", drawFont).Height) * 14 / 10 + 1;
            scrollWndField = new ScrollWndField(dataUnitWidth, unitHeight);
            // Widths in character units are 1 for the row marker, then 9, 17, 41, 41, 15 and 15
            // for the columns. The trailing field of width 0 is a filler that the draw handlers
            // stretch to the right edge of the window.
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, "", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, CompanySetting.tssnam[(int)tskkbn], true);
            scrollWndField.AddDataTitleField("H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            // The remark title uses the company's own caption, or "備考" when that caption is empty.
            // Its title and data fields are shown only when tbkdsp is 1.
            scrollWndField.AddDataTitleField("H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, CompanySetting.tbknam[(int)tskkbn] == string.Empty ? "備考" : CompanySetting.tbknam[(int)tskkbn], CompanySetting.tbkdsp[(int)tskkbn] == 1);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "電話番号", true);
            // The "*" text marks the option column. scrollWnd_DrawHeader swaps it for the name
            // returned by OptionItemNameNeeded.
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "*", hasOption);
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            // The data fields use a smaller inset (0.3) than the remark and option fields (0.5).
            // Their text is not drawn from here but by index in scrollWnd_DrawData.
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "検索名", true);
            scrollWndField.AddDataField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "取引先名", true);
            scrollWndField.AddDataField("H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, "備考", CompanySetting.tbkdsp[(int)tskkbn] == 1);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "電話番号", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "*", hasOption);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            // Must run before NameWidth and DataWidth are read below, since those come from the
            // laid-out fields.
            scrollWndField.RecalcLayout();
            scrollWnd.HeaderHeight = unitHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = dataUnitWidth;
            scrollWnd.DataUnitHeight = unitHeight;
            // Converts the pixel width into whole units, rounding up. For example, DataWidth 1390
            // with an 8-pixel unit gives (1389 / 8) + 1 = 174 units. The height is int.MaxValue
            // because the number of rows is not known and rows are fetched on demand.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, int.MaxValue);

            // In picker mode the window is sized to the list's needed size for 16 rows plus both
            // panels, and it cannot be resized, minimised or shown in the taskbar.
            if (isSelectDialog)
            {
                Text = MyApplication.GetTorisakiKindName(tskkbn) + "選択";
                Size size = scrollWnd.GetNeedSize(0, 16);
                size.Height += topPanel.Height + bottomPanel.Height;
                ClientSize = size;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                // Select and Cancel take over the positions of Print and File, whose buttons are
                // hidden in this mode.
                selectButton.Location = printButton.Location;
                cancelButton.Location = fileButton.Location;
                printButton.Visible = false;
                fileButton.Visible = false;
                closeButton.Visible = false;
                selectButton.Visible = true;
                cancelButton.Visible = true;
            }
            else
            {
                Text = MyApplication.GetTorisakiKindName(tskkbn) + "一覧";
            }

            // The menu captions are rebuilt from the kind name so one form serves both partner
            // kinds.
            addNewCommand.Text = "新規" + MyApplication.GetTorisakiKindName(tskkbn);
            modifyCommand.Text = MyApplication.GetTorisakiKindName(tskkbn) + "変更";
            deleteCommand.Text = MyApplication.GetTorisakiKindName(tskkbn) + "削除";
            duplicateCommand.Text = "新規" + MyApplication.GetTorisakiKindName(tskkbn) + "へ複写";
            torisakiImportMenuItem.Text = MyApplication.GetTorisakiKindName(tskkbn);
            // The delivery menu items use the per-kind delivery caption from company settings.
            hassosakiImportMenuItem.Text = CompanySetting.hsknam[tskkbn];
            torisakiExportMenuItem.Text = MyApplication.GetTorisakiKindName(tskkbn);
            hassosakiExportMenuItem.Text = CompanySetting.hsknam[tskkbn];
        }

        /// <summary>
        /// 取引先一覧ウィンドウ表示時のイベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TorisakiForm_Load(object sender, EventArgs e)
        {
            // Restores the order last saved for this kind. Because SelectedIndex starts at -1, a
            // change fires orderComboBox_SelectedIndexChanged, which shows the matching start box,
            // clears it and searches once. This is also how a value set earlier through DispOrder
            // reaches the form: that handler saves it into UserSetting, and this line reads it
            // back.
            dispOrder = UserSetting.TorisakiDispOrder[tskkbn];
            if (initialRec != null)
            {
                // Prefills the start box only after the order handler has cleared it. For phone
                // order (2) nothing is copied, and the search uses the phone box as it is.
                if (dispOrder == 0)
                    beginCodeTextBox.Text = initialRec.tskcod;
                if (dispOrder == 1)
                    beginIndexTextBox.Text = initialRec.tsscod;
                // Positions the list on the first record at or after the prefilled key, or on the
                // last record when none follows.
                showButton_Click(this, null);
            }
            // The list gets focus first. TorisakiForm_Shown may then move focus to a filter box.
            ActiveControl = scrollWnd;
        }

        /// <summary>
        /// Shownイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TorisakiForm_Shown(object sender, EventArgs e)
        {
            // Focus goes to the kubun code when that filter is shown, otherwise to the start box
            // for the current order.
            if (kbncodTextBox.Visible)
                kbncodTextBox.Focus();
            else
            {
                switch (dispOrder)
                {
                    case 0:
                        beginCodeTextBox.Focus();
                        break;
                    case 1:
                        beginIndexTextBox.Focus();
                        break;
                    case 2:
                        searchTelnumTextBox.Focus();
                        break;
                }
            }
        }

        /// <summary>
        /// キー押下イベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">キーイベント引数</param>
        private void TorisakiForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so the form sees Return and Down before the focused box does. In
            // any filter box these keys run a search.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                if (kbncodTextBox.Focused || tsknamTextBox.Focused || beginCodeTextBox.Focused || beginIndexTextBox.Focused || searchTelnumTextBox.Focused)
                    showButton_Click(this, null);
            }
        }

        /// <summary>
        /// キー押下イベント（Enterで次の入力欄へ移動する）
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">キーイベント引数</param>
        private void TorisakiForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Return in a filter box moves focus to the next control in tab order. Handled = true
            // stops the key from reaching the box. The same handler is also attached to three of
            // the boxes directly.
            if (e.KeyChar == '\r')
            {
                if (kbncodTextBox.Focused || tsknamTextBox.Focused || beginCodeTextBox.Focused || beginIndexTextBox.Focused || searchTelnumTextBox.Focused)
                {
                    SelectNextControl(ActiveControl, true, true, true, true);
                    e.Handled = true;
                }
            }
        }
        
        /// <summary>
        /// 区分コードからフォーカスが外れた時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void kbncodTextBox_Leave(object sender, EventArgs e)
        {
            // Tag holds the last code a search was run for. Leaving the box without changing the
            // value skips a new search. Tag is null the first time, so the first leave always
            // searches.
            if (kbncodTextBox.Tag != null && (short)kbncodTextBox.Tag == (short)kbncodTextBox.Value)
            {
                return;
            }
            kbncodTextBox.Tag = (short)kbncodTextBox.Value;
            // Code 0 shows "全て" (all) and adds no kubun filter in showButton_Click. Any other code
            // is looked up by name under selKubunId.
            kbnnamTextBox.Text = kbncodTextBox.Value == 0 ? "全て" : kubunMst.GetName(selKubunId, (short)kbncodTextBox.Value);
            showButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 区分選択ボタン選択時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void kubunButton_Click(object sender, EventArgs e)
        {
            KubunForm kubunForm = new KubunForm(selKubunId, true);
            if (kubunForm.ShowDialog() == DialogResult.OK)
            {
                // Tag is set before Value, so a later kbncodTextBox_Leave sees the picked code as
                // already applied and does not search a second time.
                kbncodTextBox.Tag = kubunForm.SelectedRecord.kbncod;
                kbncodTextBox.Value = kubunForm.SelectedRecord.kbncod;
                kbnnamTextBox.Text = kubunForm.SelectedRecord.kbnnam;
                showButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 取引先名指定時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void tsknamCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The name box is shown only while the box is checked. showButton_Click also ignores
            // its text when the box is unchecked, so unchecking clears the name filter.
            tsknamTextBox.Visible = tsknamCheckBox.Checked;
            showButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 表示順序指定時のイベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void orderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the chosen order per kind and flags the user settings as changed.
            UserSetting.TorisakiDispOrder[tskkbn] = dispOrder;
            UserSetting.Modified = true;
            // Only one start box is visible at a time, matching the order. For orders 0 and 1 the
            // box is cleared, and for order 2 the phone value is reset to 0 below.
            beginCodeTextBox.Visible = (dispOrder == 0);
            beginIndexTextBox.Visible = (dispOrder == 1);
            searchTelnumTextBox.Visible = (dispOrder == 2);
            switch (dispOrder)
            {
                case 0:
                    beginLabel.Text = "表示開始";
                    beginCodeTextBox.Text = "";
                    beginLabel.Left = beginCodeTextBox.Left - beginLabel.Width - 4;
                    break;
                case 1:
                    beginLabel.Text = "表示開始";
                    beginIndexTextBox.Text = "";
                    beginLabel.Left = beginIndexTextBox.Left - beginLabel.Width - 4;
                    break;
                case 2:
                    beginLabel.Text = "下４桁";
                    searchTelnumTextBox.Value = 0;
                    beginLabel.Left = searchTelnumTextBox.Left - beginLabel.Width - 4;
                    break;
            }
            orderComboBox.Left = beginLabel.Left - orderComboBox.Width - 8;
            orderLabel.Left = orderComboBox.Left - orderLabel.Width - 4;
            // Search first, because showButton_Click ends by focusing the list. The switch below
            // then gives focus back to the start box.
            showButton_Click(this, null);
            switch (dispOrder)
            {
                case 0:
                    beginCodeTextBox.Focus();
                    break;
                case 1:
                    beginIndexTextBox.Focus();
                    break;
                case 2:
                    searchTelnumTextBox.Focus();
                    break;
            }
        }

        /// <summary>
        /// レコード表示イベント
        /// ※ 表示開始を入力後にChangedイベントから呼ばれると連続で速くスペースを入力したとき表示が一つ分進んでしまう
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void showButton_Click(object sender, EventArgs e)
        {
            // 検索条件
            string extraCondition = string.Format("tskkbn = {0}", tskkbn);
            // A code of 0 adds no kubun filter. Otherwise the column depends on selKubunId parity.
            // For example, selKubunId 3 and code 12 give " and kbncod2 = 12".
            if (kbncodTextBox.Value != 0)
                extraCondition += string.Format(" and {0} = {1}", selKubunId % 2 == 0 ? "kbncod1" : "kbncod2", kbncodTextBox.Value);
            if (tsknamCheckBox.Checked)
            {
                if (tsknamTextBox.Text.Trim() != string.Empty)
                {
                    string[] keywords = tsknamTextBox.Text.Trim().Split(new char[] { ' ', '　' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string keyword in keywords)
                    {
                        // Single quotes in each keyword are doubled by EscapeSqlString before it
                        // goes inside the LIKE literal.
                        extraCondition += string.Format(" and (tsscod like '%{0}%' or tsknam like '%{0}%')", EscapeSqlString(keyword));
                    }
                }
            }

            // 開始との比較情報
            TORISAKIREC rec = new TORISAKIREC();
            // The key record always carries the kind. Only the field for the active order (code or
            // search name) is filled from the start box.
            rec.tskkbn = tskkbn;

            // 指定した順序で開始、前方を表示（1レコード分だけ）
            switch (dispOrder)
            {
                case 0:
                    // Stores the filter in torisakiMst and then asks for one record from the key
                    // onward in code order. An empty start box gives an empty key.
                    torisakiMst.CreateSelectCommandStringWithOption(extraCondition);
                    rec.tskcod = beginCodeTextBox.Text;
                    torisakiMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetKeyRecordFromTop, dispOrder, rec, 1);
                    break;
                case 1:
                    torisakiMst.CreateSelectCommandStringWithOption(extraCondition);
                    rec.tsscod = beginIndexTextBox.Text;
                    torisakiMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetKeyRecordFromTop, dispOrder, rec, 1);
                    break;
                case 2:
                    // Phone order matches the telnum column exactly against the 4-digit box value
                    // and reads matching records instead of starting from a key.
                    extraCondition += string.Format(" and telnum = {0}", searchTelnumTextBox.Value);
                    torisakiMst.CreateSelectCommandStringWithOption(extraCondition);
                    torisakiMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetAllRecordsWithKey, dispOrder, rec, 1);
                    break;
            }

            // レコードがまだあるなら取得する
            if (torisakiMst.SqlDataReaderHasRows)
            {
                // Reads the found record into rec, replacing the key values, so rec becomes the
                // record to select.
                torisakiMst.ReadSqlDataReader(rec);
            }
            else
            {
                // 前方にレコードがないなら（今の指定で）最後のレコードを表示する
                torisakiMst.CloseSqlDataReader();
                // When nothing lies at or after the key, the search falls back to the last record
                // under the same filter. If that also finds nothing, rec becomes null and the list
                // shows no selection.
                torisakiMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetKeyRecordFromBottom, dispOrder, rec, 1);
                if (torisakiMst.SqlDataReaderHasRows)
                {
                    torisakiMst.ReadSqlDataReader(rec);
                }
                else
                {
                    // 最後のレコードがないなら一覧を空にする
                    rec = null;
                }
            }
            // Closed here on both paths. The reader is shared with the scroll callbacks and Has*
            // methods, which open their own.
            torisakiMst.CloseSqlDataReader();
            // MoveSelectedRowRecord with SetViewStart makes the list show rows starting from the
            // selected record.
            scrollWnd.SelectedRowRecord = rec;
            scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.SetViewStart);
            scrollWnd.Focus();
        }

        /// <summary>
        /// 一覧表示でのキーダウンイベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">キーイベント引数</param>
        private void scrollWnd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the list opens the modify dialog in browse mode, or confirms the choice in
            // picker mode. modifyCommand is passed as the sender so editCommand_Click picks
            // MODIFY.
            if (e.KeyCode == Keys.Return)
            {
                if (!isSelectDialog)
                {
                    editCommand_Click(modifyCommand, null);
                }
                else
                {
                    selectButton_Click(sender, null);
                }
            }
        }

        /// <summary>
        /// 一覧表示でのマウスクリックイベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int row = 0;
                int col = 0;
                Rectangle rect = new Rectangle();
                // Only hit-test codes 2 and 3 open the menu. Clicks that return any other code are
                // ignored.
                int code = scrollWnd.GetPointDataInfo(e.Location, ref row, ref col, ref rect);
                if (code == 2 || code == 3)
                {
                    TORISAKIREC rec = new TORISAKIREC();
                    // Re-reads the selected row from the database, so modify, delete and copy are
                    // enabled only when that record still exists. The delivery-code cleanup item
                    // is shown only when the record exists and Shift is held.
                    bool exist = scrollWnd.SelectedRowRecord != null ? torisakiMst.GetRecord(rec, (TORISAKIREC)scrollWnd.SelectedRowRecord) : false;
                    modifyCommand.Enabled = exist;
                    deleteCommand.Enabled = exist;
                    duplicateCommand.Enabled = exist;
                    trimHassosakiCommand.Visible = exist && (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
                    editMenu.Show(scrollWnd, e.Location);
                }
            }
        }

        /// <summary>
        /// 一覧表示でのマウスダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int row = 0;
                int col = 0;
                Rectangle rect = new Rectangle();
                int code = scrollWnd.GetPointDataInfo(e.Location, ref row, ref col, ref rect);
                // Uses the same hit-test rule as the right click, so double-clicking outside those
                // areas does nothing.
                if (code == 2 || code == 3)
                {
                    if (!isSelectDialog)
                    {
                        editCommand_Click(modifyCommand, null);
                    }
                    else
                    {
                        selectButton_Click(sender, null);
                    }
                }
            }
        }

        /// <summary>
        /// 編集ボタン選択時
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void editButton_Click(object sender, EventArgs e)
        {
            TORISAKIREC rec = new TORISAKIREC();
            // Uses the same enable rules as the right-click menu, but the menu opens upward from
            // the Edit button in the bottom panel.
            bool exist = scrollWnd.SelectedRowRecord != null ? torisakiMst.GetRecord(rec, (TORISAKIREC)scrollWnd.SelectedRowRecord) : false;
            modifyCommand.Enabled = exist;
            deleteCommand.Enabled = exist;
            duplicateCommand.Enabled = exist;
            trimHassosakiCommand.Visible = exist && (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
            editMenu.Show(bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        /// <summary>
        /// 印刷ボタン選択時
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void printButton_Click(object sender, EventArgs e)
        {
            TorisakiReport report = new TorisakiReport();
            // Printing takes only the kind. The list's filter and order are not passed.
            report.Print(tskkbn);
        }

        /// <summary>
        /// ファイルボタン選択時
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void fileButton_Click(object sender, EventArgs e)
        {
            fileMenu.Show(bottomPanel, fileButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        /// <summary>
        /// 閉じるボタン選択時
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 選択ボタン選択時
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void selectButton_Click(object sender, EventArgs e)
        {
            TORISAKIREC rec = new TORISAKIREC();
            // Re-reads the selected row from the database. Setting DialogResult to None keeps the
            // modal dialog open when nothing valid is selected, and OK closes it so the caller can
            // read SelectedRecord.
            if (scrollWnd.SelectedRowRecord == null || !torisakiMst.GetRecord(rec, (TORISAKIREC)scrollWnd.SelectedRowRecord))
            {
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 中止ボタン選択時
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it with Cancel.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 名称ヘッダ描画イベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">スクロールウィンドイベント引数</param>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Draws the fixed title cell above the row-marker column. It does not scroll, so no
            // offset is applied.
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields)
            {
                if (field.Visible)
                {
                    scrollWnd.DrawFrame(e.Graphics, field.FrameRect, MyApplication.TitleBackBrush);
                    scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// データヘッダ描画イベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">スクロールウィンドイベント引数</param>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.DataTitleFields)
            {
                if (field.Visible)
                {
                    Rectangle frameRect = field.FrameRect;
                    Rectangle textRect = field.TextRect;
                    // Adds the horizontal scroll offset so the titles move with the data columns.
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;

                    // The width-0 filler field is widened to reach the right edge. For example,
                    // with Left 900 and a window 1001 wide it becomes 101 wide. When it starts
                    // beyond the edge it stays 0.
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush);
                    // Runs only while the text is still "*". The returned name replaces the
                    // field's text, so later paints reuse it instead of raising the event again,
                    // unless a subscriber returns "*".
                    if (field.Text == "*" && OptionItemNameNeeded != null)
                    {
                        TorisakiFormEventArgs argument = new TorisakiFormEventArgs("");
                        OptionItemNameNeeded(this, argument);
                        field.Text = (string)argument.value;
                    }
                    scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// 名称フィールド描画イベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">スクロールウィンドイベント引数</param>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // Draws only a frame for each visible row's marker cell and no text. Each row steps
            // down by DrawRect.Height.
            int curDrawY = e.DrawRect.Y;
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                for (int i = 0; i < scrollWndField.NameFields.Count; i++)
                {
                    ScrollWndField.FIELDINFO field = scrollWndField.NameFields[i];
                    if (field.Visible)
                    {
                        Rectangle frameRect = field.FrameRect;
                        Rectangle textRect = field.TextRect;
                        frameRect.Y += curDrawY;
                        textRect.Y += curDrawY;
                        scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush);
                    }
                }
                curDrawY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// データ描画イベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">スクロールウィンドイベント引数</param>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int curDrawY = e.DrawRect.Y;
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                // Rows past the end of the data can come back null. The frames are still drawn so
                // the grid stays filled, but no text is drawn.
                TORISAKIREC rec = (TORISAKIREC)scrollWnd.GetRowRecord(rowIndex);
                // A row is highlighted when it compares equal to the selected record under the
                // current order, so the highlight follows the key, not a row index.
                Brush backBrush = TorisakiMst.Compare(dispOrder, rec, (TORISAKIREC)scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
                Brush textBrush = TorisakiMst.Compare(dispOrder, rec, (TORISAKIREC)scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;

                for (int i = 0; i < scrollWndField.DataFields.Count; i++)
                {
                    ScrollWndField.FIELDINFO field = scrollWndField.DataFields[i];
                    if (field.Visible)
                    {
                        Rectangle frameRect = field.FrameRect;
                        Rectangle textRect = field.TextRect;
                        // Data cells shift by the horizontal scroll offset and by the current
                        // row's Y. The width-0 filler is stretched exactly as in the header.
                        frameRect.X += e.Offset.X;
                        frameRect.Y += curDrawY;
                        textRect.X += e.Offset.X;
                        textRect.Y += curDrawY;

                        if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        {
                            frameRect.Width = scrollWnd.Width - frameRect.Left;
                        }
                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush);
                        if (rec != null)
                        {
                            // The case number is the index in DataFields, set by the order of the
                            // AddDataField calls. Index 6, the filler, falls through with no text.
                            switch (i)
                            {
                                case 0: // 取引先コード
                                    scrollWnd.DrawText(e.Graphics, rec.tskcod, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                    break;
                                case 1: // 検索名
                                    scrollWnd.DrawText(e.Graphics, rec.tsscod, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                    break;
                                case 2: // 取引先名
                                    scrollWnd.DrawText(e.Graphics, rec.tsknam, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                    break;
                                case 3: // 備考
                                    scrollWnd.DrawText(e.Graphics, rec.biko, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                    break;
                                case 4: // 電話番号
                                    scrollWnd.DrawText(e.Graphics, rec.teleno, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                    break;
                                case 5: // オプション
                                    if (OptionItemvalueNeeded != null)
                                    {
                                        TorisakiFormEventArgs arg = new TorisakiFormEventArgs(rec.tskcod);
                                        OptionItemvalueNeeded(this, arg);
                                        // The handler's value is unboxed as int and formatted with
                                        // its format string. Right alignment lines up the numbers.
                                        scrollWnd.DrawText(e.Graphics, ((int)arg.value).ToString(arg.format), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                    }
                                    break;
                            }
                        }
                    }
                }
                curDrawY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// 取引先情報取得イベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">スクロールウィンドイベント引数</param>
        private List<object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e)
        {
            List<object> list = new List<object>();
            // A null key means the list wants rows from the start, so a key with only the kind
            // filled in is used.
            if (e.Record == null)
            {
                e.Record = new TORISAKIREC();
                ((TORISAKIREC)e.Record).tskkbn = tskkbn;
            }
            // No filter is set here, so torisakiMst reads with the select command it was last
            // given, normally the one from showButton_Click. Up to RecordCount rows are requested.
            torisakiMst.OpenSqlDataReader(e.openMode, dispOrder, (TORISAKIREC)e.Record, e.RecordCount);
            for (int i = 0; i < e.RecordCount; i++)
            {
                TORISAKIREC rec = new TORISAKIREC();
                // Stops early at the end of the data, so the returned list can be shorter than
                // RecordCount or empty.
                if (!torisakiMst.ReadSqlDataReader(rec))
                    break;
                list.Add(rec);
            }
            torisakiMst.CloseSqlDataReader();
            return list;
        }

        /// <summary>
        /// 取引先情報の比較イベント
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">スクロールウィンドイベント引数</param>
        /// <returns>大小判定結果（{L<:-1:>L}，{L=:0:>L}，{R<:1:>R}）</returns>
        private int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e)
        {
            // The list sorts and matches rows with the same order-aware comparison that
            // scrollWnd_DrawData uses for the highlight.
            return TorisakiMst.Compare(dispOrder, (TORISAKIREC)e.Record, (TORISAKIREC)e.Record2);
        }

        /// <summary>
        /// 編集メニュー指定時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void editCommand_Click(object sender, EventArgs e)
        {
            TorisakiDialog torisakiDialog = new TorisakiDialog(tskkbn);
            // The mode comes from the sender: the modify item gives MODIFY, the copy item gives
            // DUPLICATE, and anything else, such as the new item, gives NEW. The dialog gets this
            // form through its TorisakiForm property.
            torisakiDialog.EditMode = (sender == modifyCommand ? EDITMODE.MODIFY : (sender == duplicateCommand ? EDITMODE.DUPLICATE : EDITMODE.NEW));
            torisakiDialog.TorisakiForm = this;
            torisakiDialog.ShowDialog();
        }

        /// <summary>
        /// 削除メニュー指定時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void deleteCommand_Click(object sender, EventArgs e)
        {
            TORISAKIREC rec = new TORISAKIREC();
            // Deletes the current database copy of the selected row, so the balance and
            // carry-forward date checked in DeleteRecord are up to date.
            if (scrollWnd.SelectedRowRecord != null && torisakiMst.GetRecord(rec, (TORISAKIREC)scrollWnd.SelectedRowRecord))
                DeleteRecord(rec);
        }

        /// <summary>
        /// 発送先整理メニュー指定時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void trimHassosakiCommand_Click(object sender, EventArgs e)
        {
            TORISAKIREC rec = new TORISAKIREC();
            if (scrollWnd.SelectedRowRecord != null && torisakiMst.GetRecord(rec, (TORISAKIREC)scrollWnd.SelectedRowRecord))
            {
                // The prompt shows the code, name and system carry-forward date, and TrimHassosaki
                // runs only on Yes.
                if (ApplicationMessage.ConfirmExecution(
                    string.Format("「{0} {1}」の{2}以降使用していない発送先を削除しコードを付け直しますか？\r\n実行前に必ずバックアップを行って下さい。",
                        rec.tskcod, rec.tsknam, MyApplication.GetDateString(MyApplication.SystemRec.krdate)), 
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    TrimHassosaki(rec.tskcod, MyApplication.SystemRec.krdate);
                }
            }
        }

        /// <summary>
        /// 取引先インポートメニュー指定時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void torisakiImportMenuItem_Click(object sender, EventArgs e)
        {
            // Partner import uses data kind tskkbn. After a successful wizard the list is searched
            // again with the current filters.
            dataKind = tskkbn;
            FileImportWizard importWizard = new FileImportWizard(dataKind);
            if (importWizard.ShowDialog() == DialogResult.OK)
            {
                showButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 取引先支店インポートメニュー指定時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void sitenImportMenuItem_Click(object sender, EventArgs e)
        {
            // Branch data uses kind 10 + tskkbn in the wizard.
            dataKind = 10 + tskkbn;
            FileImportWizard importWizard = new FileImportWizard(dataKind);
            if (importWizard.ShowDialog() == DialogResult.OK)
            {
                showButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 取引先発送先インポートメニュー指定時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void hassosakiImportMenuItem_Click(object sender, EventArgs e)
        {
            // Delivery data uses kind 6 + tskkbn in the wizard.
            dataKind = 6 + tskkbn;
            FileImportWizard importWizard = new FileImportWizard(dataKind);
            if (importWizard.ShowDialog() == DialogResult.OK)
            {
                showButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 取引先エキスポートメニュー指定時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void torisakiExportMenuItem_Click(object sender, EventArgs e)
        {
            dataKind = tskkbn;
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
            // Three panes are stacked in the export dialog: a column chooser and export options
            // keyed by dataKind, then a partner range pane.
            conditionWnd.AddPane(new ConditionPaneColumn(dataKind, 1));
            conditionWnd.AddPane(new ConditionPaneExport(dataKind));
            conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, -1, 0));
            ConditionDialog conditionDialog = new ConditionDialog(MyApplication.GetTorisakiKindName(tskkbn) + "マスタのエクスポート", conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            {
                // The conditions are saved before the export runs, because TorisakiExportFile
                // builds its query from MyApplication.Conditions.
                conditionWnd.SaveConditions();
                TorisakiExportFile();
            }
        }

        /// <summary>
        /// 取引先支店エキスポートメニュー指定時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void sitenExportMenuItem_Click(object sender, EventArgs e)
        {
            dataKind = 10 + tskkbn;
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
            conditionWnd.AddPane(new ConditionPaneColumn(dataKind, 1));
            conditionWnd.AddPane(new ConditionPaneExport(dataKind));
            // Same layout as the partner export, but with kind 10 + tskkbn and a different second
            // argument to the partner pane.
            conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
            ConditionDialog conditionDialog = new ConditionDialog(MyApplication.GetTorisakiKindName(tskkbn) + "支店マスタのエクスポート", conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            {
                conditionWnd.SaveConditions();
                SitenExportFile();
            }
        }

        /// <summary>
        /// 取引先発送先エキスポートメニュー指定時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void hassosakiExportMenuItem_Click(object sender, EventArgs e)
        {
            dataKind = 6 + tskkbn;
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
            conditionWnd.AddPane(new ConditionPaneColumn(dataKind, 1));
            conditionWnd.AddPane(new ConditionPaneExport(dataKind));
            conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
            ConditionDialog conditionDialog = new ConditionDialog(CompanySetting.hsknam[tskkbn] + "マスタのエクスポート", conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            {
                // HassosakiExportFile reads the bgntsk and endtsk range from
                // MyApplication.Conditions.
                conditionWnd.SaveConditions();
                HassosakiExportFile();
            }
        }

        /// <summary>
        /// 指定したレコードキーの前にレコードがあるかどうか判定する
        /// </summary>
        /// <param name="keyRecord">比較用のキーレコード</param>
        public bool HasPreviousRecord(TORISAKIREC keyRecord)
        {
            // Opens a reader for one record before the key in the current order, notes whether any
            // row came back, and closes the reader before returning.
            torisakiMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetPreviousRecord, dispOrder, keyRecord, 1);
            bool exist = torisakiMst.SqlDataReaderHasRows;
            torisakiMst.CloseSqlDataReader();
            return exist;
        }

        /// <summary>
        /// 指定したレコードキーの後にレコードがあるかどうか判定する
        /// </summary>
        /// <param name="keyRecord">比較用のキーレコード</param>
        public bool HasNextRecord(TORISAKIREC keyRecord)
        {
            // Same as HasPreviousRecord, but looks for a record after the key.
            torisakiMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetNextRecord, dispOrder, keyRecord, 1);
            bool exist = torisakiMst.SqlDataReaderHasRows;
            torisakiMst.CloseSqlDataReader();
            return exist;
        }

        /// <summary>
        /// 選択行情報を移動
        /// </summary>
        /// <param name="setMode">移動方法</param>
        public bool MoveSelectedRecord(SetViewRecordMode setMode)
        {
            // Forwards to the list. The result is what the list returns for the move.
            return scrollWnd.MoveSelectedRowRecord(setMode);
        }

        /// <summary>
        /// レコードを更新する
        /// </summary>
        public bool UpdateRecord(TORISAKIREC torisakiRec, bool exist)
        {
            // exist false inserts and true updates. On failure an error is shown, false is
            // returned, and the list is left as it was.
            if (!exist)
            {
                if (!torisakiMst.InsertRecord(torisakiRec))
                {
                    ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(tskkbn) + "レコードの追加ができません");
                    return false;
                }
            }
            else
            {
                if (!torisakiMst.UpdateRecord(torisakiRec))
                {
                    ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(tskkbn) + "レコードの更新ができません");
                    return false;
                }
            }
            // Selects the saved record. When it is not among the rows the list holds (index -1),
            // the list reloads with its top kept. Otherwise the cached row is replaced in place so
            // the change shows at once.
            scrollWnd.SelectedRowRecord = torisakiRec;
            int index = scrollWnd.SelectedRowIndex;
            if (index == -1)
                MoveSelectedRecord(FenviVan.SetViewRecordMode.SetViewKeepTop);
            else
                scrollWnd.SetRowRecord(index, torisakiRec);
            return true;
        }

        /// <summary>
        /// レコードを削除する
        /// </summary>
        /// <param name="torisakiRec">削除する取引先レコードを指定する</param>
        public bool DeleteRecord(TORISAKIREC torisakiRec)
        {
            // A partner counts as in use when its receivable balance is non-zero, or, checked only
            // if the balance is zero, when any sales row for it is dated after its carry-forward
            // date.
            bool used = torisakiRec.zandak != 0;        // まずは売掛金残が0以外なら不可
            if (!used)                                  // 次に販売データを検索して繰越日より後に取引があったら不可
            {
                // top 1 is enough, because only whether a row exists matters. The code goes
                // through EscapeSqlString, and the date is formatted with the current culture's
                // short date pattern.
                string sql = string.Format("select top 1 * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}'", torisakiRec.tskkbn, EscapeSqlString(torisakiRec.tskcod), torisakiRec.krdate.ToShortDateString());
                hanbaiDat.OpenSqlDataReader(sql);
                used = hanbaiDat.SqlDataReaderHasRows;
                hanbaiDat.CloseSqlDataReader();
            }
            if (used)
            {
                // A partner in use is never deleted. The message names the kind taken from the
                // record itself.
                ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(torisakiRec.tskkbn) + "は使用中ですので削除ができません");
                return false;
            }

            // 削除する前に最終確認
            if (ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」を削除しますか？ 支店および契約単価も削除されます。", torisakiRec.tskcod, torisakiRec.tsknam), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return false;

            // 取引先レコードを削除する
            if (!torisakiMst.DeleteRecord(torisakiRec))
            {
                ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(tskkbn) + "レコードが削除ができません");
                return false;
            }
            // The list reloads with its top kept right after the partner row is removed, before
            // its children are deleted.
            MoveSelectedRecord(FenviVan.SetViewRecordMode.SetViewKeepTop);

            // 該当する支店レコードを削除する
            SITENREC siten = new SITENREC();
            siten.tskkbn = torisakiRec.tskkbn;
            siten.tskcod = torisakiRec.tskcod;
            // Reads every branch with the same kind and code and deletes each one. The delivery
            // and special-product loops below follow the same pattern.
            sitenMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetAllRecordsWithKey, 0, siten);
            while (sitenMst.ReadSqlDataReader(siten))
            {
                sitenMst.DeleteRecord(siten);
            }
            sitenMst.CloseSqlDataReader();

            // 該当する発送先レコードを削除する
            HASSOSAKIREC hassosaki = new HASSOSAKIREC();
            hassosaki.tskkbn = torisakiRec.tskkbn;
            hassosaki.tskcod = torisakiRec.tskcod;
            hassosakiMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetAllRecordsWithKey, 0, hassosaki);
            while (hassosakiMst.ReadSqlDataReader(hassosaki))
            {
                hassosakiMst.DeleteRecord(hassosaki);
            }
            hassosakiMst.CloseSqlDataReader();

            // 該当する特揭商品レコードを削除する
            TOKUSYOREC tokusyo = new TOKUSYOREC();
            tokusyo.tskkbn = torisakiRec.tskkbn;
            tokusyo.tskcod = torisakiRec.tskcod;
            tokusyoMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetAllRecordsWithKey, 0, tokusyo);
            while (tokusyoMst.ReadSqlDataReader(tokusyo))
            {
                tokusyoMst.DeleteRecord(tokusyo);
            }
            tokusyoMst.CloseSqlDataReader();

            // Returns true once the partner row has been deleted. The results of the child
            // deletions do not change the return value.
            return true;
        }

        /// <summary>
        /// SQL文字列リテラル用に単一引用符をエスケープする
        /// </summary>
        /// <param name="value">文字列</param>
        private static string EscapeSqlString(string value)
        {
            // Null becomes empty, and each single quote is doubled. For example, O'Neil becomes
            // O''Neil. Only quotes are changed.
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// 取引先レコードをエキスポートする
        /// </summary>
        private void TorisakiExportFile()
        {
            // 取引先一覧を条件に従って選択するSELECT文を作成
            string sql = MyApplication.GetTorisakiSelectStr(tskkbn, MyApplication.Conditions, -1, 0);

            // 出力するデータがあるか
            torisakiMst.OpenSqlDataReader(sql);
            // With no matching rows, the reader is closed and a message shown before any progress
            // dialog or file is created.
            if (!torisakiMst.SqlDataReaderHasRows)
            {
                torisakiMst.CloseSqlDataReader();
                ApplicationMessage.ShowErrorMessage("該当するレコードがありません");
                return;
            }

            string caption = MyApplication.GetTorisakiKindName(tskkbn) + "マスタ";
            // The progress maximum is the row count of the same query, and each row read adds 1 to
            // Value.
            ProgressDialog progressDialog = new ProgressDialog(caption + "のエキスポート", 0, MdoTable.GetSelRecordCount(sql));
            progressDialog.UpperMessage = caption + "をファイルに出力中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            char[] separators = { '\t', ';', ',' };
            // UserSetting.Separator picks 0 for tab, 1 for semicolon or 2 for comma. Any other
            // value throws IndexOutOfRangeException before the try block.
            char separator = separators[UserSetting.Separator];

            try
            {
                // Overwrites the user's export file for this data kind (append is false) and
                // writes it in code page 932.
                using (StreamWriter writer = new StreamWriter(UserSetting.ExportFile[dataKind], false, Encoding.GetEncoding(932)))
                {
                    if (UserSetting.AddHeader)
                    {
                        bool firstCol = true;
                        // Columns are written in the user's order. IDs the schema does not know
                        // are skipped, and firstCol puts separators only between written columns.
                        // The short names "区１" and "区２" are replaced by the full column name in
                        // the header.
                        foreach (int columnId in UserSetting.ColumnIdList[dataKind])
                        {
                            DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
                            if (column != null)
                            {
                                if (!firstCol)
                                    writer.Write(separator);
                                writer.Write(column.ShortName == "区１" || column.ShortName == "区２" ? column.ColumnName : column.ShortName);
                                firstCol = false;
                            }
                        }
                        writer.WriteLine();
                    }

                    TORISAKIREC rec = new TORISAKIREC();
                    while (torisakiMst.ReadSqlDataReader(rec))
                    {
                        // Value counts rows as they are read. On cancel the reader and dialog are
                        // closed and the method returns, and the using block closes the file with
                        // the rows written so far.
                        progressDialog.Value++;
                        if (progressDialog.CancelButtonClicked)
                        {
                            torisakiMst.CloseSqlDataReader();
                            progressDialog.Close();     // プログレスウィンドを閉じる
                            return;
                        }

                        bool firstCol = true;
                        foreach (int columnId in UserSetting.ColumnIdList[dataKind])
                        {
                            if (DataSchema.GetColumnById(dataKind, columnId) != null)
                            {
                                if (!firstCol)
                                    writer.Write(separator);
                                // Each value uses the same column-ID filter as the header, so data
                                // columns stay aligned with the header names.
                                writer.Write(DataSchema.GetTorisakiFieldString(rec, columnId, false));
                                firstCol = false;
                            }
                        }
                        writer.WriteLine();
                    }
                }
            }
            catch (Exception exception)
            {
                // An I/O or conversion failure shows its message. Execution then continues to the
                // summary, which reports how many rows were read before the failure.
                ApplicationMessage.ShowErrorMessage(exception.Message);
            }
            torisakiMst.CloseSqlDataReader();
            // The reported count is the progress value, meaning the rows read.
            progressDialog.LowerMessage = string.Format("{0}をファイルに {1} 件出力しました", caption, progressDialog.Value);
            progressDialog.WaitClose();
        }

        /// <summary>
        /// 発送先レコードをエキスポートする
        /// </summary>
        private void HassosakiExportFile()
        {
            // 発送先一覧を条件に従って選択するSELECT文を作成
            string sql = string.Format("select * from Hassosaki where tskkbn = {0}", tskkbn);
            // bgntsk and endtsk bound the partner code inclusively, and an empty value leaves that
            // end open. Both values go through EscapeSqlString.
            if (MyApplication.Conditions.bgntsk[tskkbn] != string.Empty)
                sql += string.Format(" and tskcod >= '{0}'", EscapeSqlString(MyApplication.Conditions.bgntsk[tskkbn]));
            if (MyApplication.Conditions.endtsk[tskkbn] != string.Empty)
                sql += string.Format(" and tskcod <= '{0}'", EscapeSqlString(MyApplication.Conditions.endtsk[tskkbn]));
            // Sorted by partner and then delivery code, so each partner's rows come out together.
            sql += " order by tskcod, hskcod";

            // 出力するデータがあるか
            hassosakiMst.OpenSqlDataReader(sql);
            // With no rows, nothing is written and the export file is left untouched.
            if (!hassosakiMst.SqlDataReaderHasRows)
            {
                hassosakiMst.CloseSqlDataReader();
                ApplicationMessage.ShowErrorMessage("該当するレコードがありません");
                return;
            }

            string caption = CompanySetting.hsknam[tskkbn] + "マスタ";
            ProgressDialog progressDialog = new ProgressDialog(caption + "のエキスポート", 0, MdoTable.GetSelRecordCount(sql));
            progressDialog.UpperMessage = caption + "をファイルに出力中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            char[] separators = { '\t', ';', ',' };
            char separator = separators[UserSetting.Separator];

            try
            {
                using (StreamWriter writer = new StreamWriter(UserSetting.ExportFile[dataKind], false, Encoding.GetEncoding(932)))
                {
                    if (UserSetting.AddHeader)
                    {
                        bool firstCol = true;
                        foreach (int columnId in UserSetting.ColumnIdList[dataKind])
                        {
                            DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
                            if (column != null)
                            {
                                if (!firstCol)
                                    writer.Write(separator);
                                // Unlike the partner export, the header always uses the short
                                // name.
                                writer.Write(column.ShortName);
                                firstCol = false;
                            }
                        }
                        writer.WriteLine();
                    }

                    HASSOSAKIREC rec = new HASSOSAKIREC();
                    while (hassosakiMst.ReadSqlDataReader(rec))
                    {
                        // Cancel works as in TorisakiExportFile: the file keeps the rows written
                        // before it.
                        progressDialog.Value++;
                        if (progressDialog.CancelButtonClicked)
                        {
                            hassosakiMst.CloseSqlDataReader();
                            progressDialog.Close();     // プログレスウィンドを閉じる
                            return;
                        }

                        bool firstCol = true;
                        foreach (int columnId in UserSetting.ColumnIdList[dataKind])
                        {
                            if (DataSchema.GetColumnById(dataKind, columnId) != null)
                            {
                                if (!firstCol)
                                    writer.Write(separator);
                                writer.Write(DataSchema.GetHassosakiFieldString(rec, columnId, false));
                                firstCol = false;
                            }
                        }
                        writer.WriteLine();
                    }
                }
            }
            catch (Exception exception)
            {
                ApplicationMessage.ShowErrorMessage(exception.Message);
            }
            // Runs after both success and a caught exception.
            hassosakiMst.CloseSqlDataReader();
            progressDialog.LowerMessage = string.Format("{0}をファイルに {1} 件出力しました", caption, progressDialog.Value);
            progressDialog.WaitClose();
        }

        /// <summary>
        /// 支店レコードをエキスポートする
        /// </summary>
        private void SitenExportFile()
        {
            // 支店一覧を条件に従って選択するSELECT文を作成
            string sql = string.Format("select * from Siten where tskkbn = {0}", tskkbn);
            // The same inclusive code range as the delivery export, applied to branch rows.
            if (MyApplication.Conditions.bgntsk[tskkbn] != string.Empty)
                sql += string.Format(" and tskcod >= '{0}'", EscapeSqlString(MyApplication.Conditions.bgntsk[tskkbn]));
            if (MyApplication.Conditions.endtsk[tskkbn] != string.Empty)
                sql += string.Format(" and tskcod <= '{0}'", EscapeSqlString(MyApplication.Conditions.endtsk[tskkbn]));
            // Sorted by partner and then branch code.
            sql += " order by tskcod, stncod";

            // 出力するデータがあるか
            sitenMst.OpenSqlDataReader(sql);
            if (!sitenMst.SqlDataReaderHasRows)
            {
                sitenMst.CloseSqlDataReader();
                ApplicationMessage.ShowErrorMessage("該当するレコードがありません");
                return;
            }

            string caption = MyApplication.GetTorisakiKindName(tskkbn) + "支店マスタ";
            // The progress maximum comes from counting the same filtered query.
            ProgressDialog progressDialog = new ProgressDialog(caption + "のエキスポート", 0, MdoTable.GetSelRecordCount(sql));
            progressDialog.UpperMessage = caption + "をファイルに出力中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            char[] separators = { '\t', ';', ',' };
            char separator = separators[UserSetting.Separator];

            try
            {
                using (StreamWriter writer = new StreamWriter(UserSetting.ExportFile[dataKind], false, Encoding.GetEncoding(932)))
                {
                    if (UserSetting.AddHeader)
                    {
                        bool firstCol = true;
                        foreach (int columnId in UserSetting.ColumnIdList[dataKind])
                        {
                            DataColumn column = DataSchema.GetColumnById(dataKind, columnId);
                            if (column != null)
                            {
                                if (!firstCol)
                                    writer.Write(separator);
                                // The header uses short names, as in the delivery export.
                                writer.Write(column.ShortName);
                                firstCol = false;
                            }
                        }
                        writer.WriteLine();
                    }

                    SITENREC rec = new SITENREC();
                    while (sitenMst.ReadSqlDataReader(rec))
                    {
                        progressDialog.Value++;
                        if (progressDialog.CancelButtonClicked)
                        {
                            // On cancel the branch reader is closed and the method returns without
                            // the summary.
                            sitenMst.CloseSqlDataReader();
                            progressDialog.Close();     // プログレスウィンドを閉じる
                            return;
                        }

                        bool firstCol = true;
                        foreach (int columnId in UserSetting.ColumnIdList[dataKind])
                        {
                            if (DataSchema.GetColumnById(dataKind, columnId) != null)
                            {
                                if (!firstCol)
                                    writer.Write(separator);
                                writer.Write(DataSchema.GetSitenFieldString(rec, columnId, false));
                                firstCol = false;
                            }
                        }
                        writer.WriteLine();
                    }
                }
            }
            catch (Exception exception)
            {
                ApplicationMessage.ShowErrorMessage(exception.Message);
            }
            // The summary again reports the rows read, including after a caught exception.
            sitenMst.CloseSqlDataReader();
            progressDialog.LowerMessage = string.Format("{0}をファイルに {1} 件出力しました", caption, progressDialog.Value);
            progressDialog.WaitClose();
        }

        /// <summary>
        /// 発送先を整理する
        /// </summary>
        /// <param name="tskcod">取引先コード</param>
        /// <param name="trimDate">この日以前で使用している発送先を残す</param>
        private void TrimHassosaki(string tskcod, DateTime trimDate)
        {
            // One entry per delivery code of this partner. newcod stays 0 for codes that will be
            // deleted, and it holds the compacted code for codes that are kept.
            List<CHANGEINFO> change = new List<CHANGEINFO>();
            ProgressDialog progressDialog = new ProgressDialog("発送先整理", 0, 100);
            progressDialog.UpperMessage = "発送先を整理中です...";
            // Cancel is disabled until all four steps finish, because each step commits its
            // updates one row at a time.
            progressDialog.CancelButtonEnabled = false;
            progressDialog.Start();

            // The escaped code is used inside every literal below.
            string quotedTskcod = EscapeSqlString(tskcod);

            // 発送先コードレコードを一覧にする
            string sql = string.Format("select hskcod from hassosaki where tskkbn = {0} and tskcod = '{1}' order by hskcod", tskkbn, quotedTskcod);
            progressDialog.LowerMessage = "(1/4)発送先リストを作成中です...";
            // Each step resets the progress Maximum to its own query's row count.
            progressDialog.Maximum = MdoTable.GetSelRecordCount(sql);
            SqlCommand sqlCommand = new SqlCommand(sql, MdoConnection.GetOpenedConnection());
            // With CloseConnection, reader.Close also closes the connection taken for this query.
            // The update commands in steps 3 and 4 each get their own connection and close it
            // after running.
            SqlDataReader reader = sqlCommand.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            while (reader.Read())
            {
                // The unboxing cast needs the column to come back as a 16-bit integer, or it
                // throws InvalidCastException.
                short oldcod = (short)reader[0];
                change.Add(new CHANGEINFO { oldcod = oldcod });
                progressDialog.Value++;
            }
            reader.Close();

            // 使用している発送先を取得する
            sql = string.Format("select distinct hskcod from hanbai where trdkbn < 3 and tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and linnum = 1 and hskcod <> 0 order by hskcod",
                tskkbn, quotedTskcod, trimDate.ToShortDateString());
            progressDialog.LowerMessage = "(2/4)使用中の発送先を抽出中です...";
            progressDialog.Value = 0;
            progressDialog.Maximum = MdoTable.GetSelRecordCount(sql);
            sqlCommand = new SqlCommand(sql, MdoConnection.GetOpenedConnection());
            reader = sqlCommand.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            while (reader.Read())
            {
                short oldcod = (short)reader[0];
                CHANGEINFO chg = change.Find(x => x.oldcod == oldcod);
                if (chg != null)
                    chg.newcod = chg.oldcod;
                progressDialog.Value++;
            }
            reader.Close();

            // 新しい発送先コードを設定
            short nextcod = 1;
            // Kept codes are renumbered 1, 2, 3, … in ascending old-code order. For example, old
            // codes 1, 2, 5 and 7 with only 2 and 7 used give 2→1 and 7→2, while 1 and 5 get 0 and
            // are removed later. For positive codes a new code is never larger than its old one.
            foreach (CHANGEINFO chg in change)
            {
                if (chg.newcod != 0)
                {
                    chg.newcod = nextcod;
                    nextcod++;
                }
            }

            // 販売データの発送先を書き換える
            sql = string.Format("select trdkbn, trdtyp, inphzk, grpnum, inpnum, linnum, hskcod from hanbai where trdkbn < 3 and tskkbn = {0} and tskcod = '{1}' and hskcod <> 0 order by hskcod", tskkbn, quotedTskcod);
            progressDialog.LowerMessage = "(3/4)販売データを書換中です...";
            progressDialog.Value = 0;
            progressDialog.Maximum = MdoTable.GetSelRecordCount(sql);
            sqlCommand = new SqlCommand(sql, MdoConnection.GetOpenedConnection());
            reader = sqlCommand.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            while (reader.Read())
            {
                byte trdkbn = (byte)reader[0];
                byte trdtyp = (byte)reader[1];
                DateTime inphzk = (DateTime)reader[2];
                byte grpnum = (byte)reader[3];
                int inpnum = (int)reader[4];
                short linnum = (short)reader[5];
                short oldcod = (short)reader[6];
                CHANGEINFO chg = change.Find(x => x.oldcod == oldcod);
                short newcod = 0;
                if (chg != null)
                    newcod = chg.newcod;
                // The update matches one sales row by tskkbn, trdkbn, trdtyp, inphzk, grpnum,
                // inpnum and linnum. The inphzk date is put in through its default string
                // conversion.
                SqlCommand sc = new SqlCommand(string.Format("update hanbai set hskcod = {0} where tskkbn = {1} and " +
                    " trdkbn = {2} and trdtyp = {3} and inphzk = '{4}' and grpnum = {5} and inpnum = {6} and linnum = {7}", 
                    newcod, tskkbn, trdkbn, trdtyp, inphzk, grpnum, inpnum, linnum), MdoConnection.GetOpenedConnection());
                sc.ExecuteNonQuery();
                sc.Connection.Close();
                progressDialog.Value++;
            }
            reader.Close();

            // 発送先マスタを書き換える
            sql = string.Format("select hskcod from hassosaki where tskkbn = {0} and tskcod = '{1}' order by hskcod", tskkbn, quotedTskcod);
            progressDialog.LowerMessage = "(4/4)発送先マスタを書換中です...";
            progressDialog.Value = 0;
            progressDialog.Maximum = MdoTable.GetSelRecordCount(sql);
            sqlCommand = new SqlCommand(sql, MdoConnection.GetOpenedConnection());
            reader = sqlCommand.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            while (reader.Read())
            {
                short oldcod = (short)reader[0];
                CHANGEINFO chg = change.Find(x => x.oldcod == oldcod);
                short newcod = 0;
                if (chg != null)
                    newcod = chg.newcod;
                // A non-zero new code renames the row. 0 deletes it, because no qualifying sale
                // used it.
                if (newcod != 0)
                {
                    SqlCommand sc = new SqlCommand(string.Format("update hassosaki set hskcod = {0} where tskkbn = {1} and tskcod = '{2}' and hskcod = {3}",
                        newcod, tskkbn, quotedTskcod, oldcod), MdoConnection.GetOpenedConnection());
                    sc.ExecuteNonQuery();
                    sc.Connection.Close();
                }
                else
                {
                    // This delete string only uses placeholders {1} to {3}, so newcod is passed
                    // but not used.
                    SqlCommand sc = new SqlCommand(string.Format("delete hassosaki where tskkbn = {1} and tskcod = '{2}' and hskcod = {3}",
                        newcod, tskkbn, quotedTskcod, oldcod), MdoConnection.GetOpenedConnection());
                    sc.ExecuteNonQuery();
                    sc.Connection.Close();
                }
                progressDialog.Value++;
            }
            reader.Close();

            // Turning the button back on lets the user close the dialog after the final message.
            progressDialog.CancelButtonEnabled = true;
            progressDialog.UpperMessage = "発送先を整理が終了しました";
            progressDialog.LowerMessage = "終了";
            progressDialog.WaitClose();
        }

        /// <summary>
        /// 発送先コードの付け替え情報（旧コードと新コード）
        /// </summary>
        private class CHANGEINFO
        {
            /// <summary>
            /// The delivery code as read from the master before renumbering.
            /// </summary>
            public short oldcod;
            /// <summary>
            /// 0 means the code is dropped. After the renumbering loop, any other value is the
            /// compact code the master and sales rows are rewritten to.
            /// </summary>
            public short newcod;
        }

        /// <summary>
        /// リソースをクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the two context menus created with this.components. The other
            // controls are released by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Creates and wires the controls. The form sets KeyPreview = true, which
        /// TorisakiForm_KeyDown and TorisakiForm_KeyPress rely on, and the kubun code box runs
        /// kubunButton_Click on a double click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.orderComboBox = new System.Windows.Forms.ComboBox();
            this.printButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.beginLabel = new System.Windows.Forms.Label();
            this.showButton = new System.Windows.Forms.Button();
            this.beginIndexTextBox = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.tsknamTextBox = new System.Windows.Forms.TextBox();
            this.tsknamCheckBox = new System.Windows.Forms.CheckBox();
            this.kubunButton = new System.Windows.Forms.Button();
            this.kubunLabel = new System.Windows.Forms.Label();
            this.kbnnamTextBox = new FenviVan.MultiByteTextBox();
            this.kbncodTextBox = new FenviVan.NumericTextBox();
            this.searchTelnumTextBox = new FenviVan.NumericTextBox();
            this.orderLabel = new System.Windows.Forms.Label();
            this.beginCodeTextBox = new System.Windows.Forms.TextBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.fileButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selectButton = new System.Windows.Forms.Button();
            this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNewCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.trimHassosakiCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.duplicateCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.fileMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.torisakiImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sitenImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hassosakiImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.torisakiExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sitenExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hassosakiExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.editMenu.SuspendLayout();
            this.fileMenu.SuspendLayout();
            this.SuspendLayout();
            // orderComboBox
            this.orderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.orderComboBox.DisplayMember = "1";
            this.orderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orderComboBox.FormattingEnabled = true;
            this.orderComboBox.Location = new System.Drawing.Point(640, 4);
            this.orderComboBox.Margin = new System.Windows.Forms.Padding(5);
            this.orderComboBox.Name = "orderComboBox";
            this.orderComboBox.Size = new System.Drawing.Size(93, 23);
            this.orderComboBox.TabIndex = 7;
            this.orderComboBox.SelectedIndexChanged += new System.EventHandler(this.orderComboBox_SelectedIndexChanged);
            // printButton
            this.printButton.Location = new System.Drawing.Point(96, 3);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(80, 24);
            this.printButton.TabIndex = 1;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // editButton
            this.editButton.Location = new System.Drawing.Point(8, 3);
            this.editButton.Margin = new System.Windows.Forms.Padding(4);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(80, 24);
            this.editButton.TabIndex = 0;
            this.editButton.Text = "編集";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // beginLabel
            this.beginLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beginLabel.AutoSize = true;
            this.beginLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.beginLabel.Location = new System.Drawing.Point(742, 8);
            this.beginLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.beginLabel.Name = "beginLabel";
            this.beginLabel.Size = new System.Drawing.Size(67, 15);
            this.beginLabel.TabIndex = 8;
            this.beginLabel.Text = "表示開始";
            // showButton
            this.showButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showButton.Location = new System.Drawing.Point(946, 3);
            this.showButton.Margin = new System.Windows.Forms.Padding(5);
            this.showButton.Name = "showButton";
            this.showButton.Size = new System.Drawing.Size(50, 24);
            this.showButton.TabIndex = 12;
            this.showButton.Text = "表示";
            this.showButton.UseVisualStyleBackColor = true;
            this.showButton.Click += new System.EventHandler(this.showButton_Click);
            // beginIndexTextBox
            this.beginIndexTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beginIndexTextBox.Location = new System.Drawing.Point(809, 4);
            this.beginIndexTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.beginIndexTextBox.Name = "beginIndexTextBox";
            this.beginIndexTextBox.Size = new System.Drawing.Size(136, 22);
            this.beginIndexTextBox.TabIndex = 9;
            this.beginIndexTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TorisakiForm_KeyPress);
            // closeButton
            this.closeButton.Location = new System.Drawing.Point(272, 3);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 24);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // topPanel
            this.topPanel.Controls.Add(this.tsknamTextBox);
            this.topPanel.Controls.Add(this.tsknamCheckBox);
            this.topPanel.Controls.Add(this.kubunButton);
            this.topPanel.Controls.Add(this.kubunLabel);
            this.topPanel.Controls.Add(this.kbnnamTextBox);
            this.topPanel.Controls.Add(this.kbncodTextBox);
            this.topPanel.Controls.Add(this.searchTelnumTextBox);
            this.topPanel.Controls.Add(this.showButton);
            this.topPanel.Controls.Add(this.beginLabel);
            this.topPanel.Controls.Add(this.orderComboBox);
            this.topPanel.Controls.Add(this.orderLabel);
            this.topPanel.Controls.Add(this.beginCodeTextBox);
            this.topPanel.Controls.Add(this.beginIndexTextBox);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1001, 30);
            this.topPanel.TabIndex = 0;
            // tsknamTextBox
            this.tsknamTextBox.Location = new System.Drawing.Point(414, 4);
            this.tsknamTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.tsknamTextBox.MaxLength = 16;
            this.tsknamTextBox.Name = "tsknamTextBox";
            this.tsknamTextBox.Size = new System.Drawing.Size(125, 22);
            this.tsknamTextBox.TabIndex = 5;
            this.tsknamTextBox.Visible = false;
            // tsknamCheckBox
            this.tsknamCheckBox.AutoSize = true;
            this.tsknamCheckBox.Location = new System.Drawing.Point(298, 6);
            this.tsknamCheckBox.Name = "tsknamCheckBox";
            this.tsknamCheckBox.Size = new System.Drawing.Size(116, 19);
            this.tsknamCheckBox.TabIndex = 4;
            this.tsknamCheckBox.Text = "取引先名選択";
            this.tsknamCheckBox.UseVisualStyleBackColor = true;
            this.tsknamCheckBox.Visible = false;
            this.tsknamCheckBox.CheckedChanged += new System.EventHandler(this.tsknamCheckBox_CheckedChanged);
            // kubunButton
            this.kubunButton.Location = new System.Drawing.Point(268, 4);
            this.kubunButton.Name = "kubunButton";
            this.kubunButton.Size = new System.Drawing.Size(22, 22);
            this.kubunButton.TabIndex = 3;
            this.kubunButton.TabStop = false;
            this.kubunButton.Text = "...";
            this.kubunButton.UseVisualStyleBackColor = true;
            this.kubunButton.Visible = false;
            this.kubunButton.Click += new System.EventHandler(this.kubunButton_Click);
            // kubunLabel
            this.kubunLabel.AutoSize = true;
            this.kubunLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kubunLabel.Location = new System.Drawing.Point(7, 8);
            this.kubunLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.kubunLabel.Name = "kubunLabel";
            this.kubunLabel.Size = new System.Drawing.Size(37, 15);
            this.kubunLabel.TabIndex = 0;
            this.kubunLabel.Text = "区分";
            this.kubunLabel.Visible = false;
            // kbnnamTextBox
            this.kbnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kbnnamTextBox.Location = new System.Drawing.Point(92, 4);
            this.kbnnamTextBox.MaxLength = 24;
            this.kbnnamTextBox.Name = "kbnnamTextBox";
            this.kbnnamTextBox.ReadOnly = true;
            this.kbnnamTextBox.Size = new System.Drawing.Size(176, 22);
            this.kbnnamTextBox.TabIndex = 2;
            this.kbnnamTextBox.TabStop = false;
            this.kbnnamTextBox.Text = "全て";
            this.kbnnamTextBox.Visible = false;
            // kbncodTextBox
            this.kbncodTextBox.Format = "####";
            this.kbncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kbncodTextBox.Location = new System.Drawing.Point(48, 4);
            this.kbncodTextBox.MaxLength = 4;
            this.kbncodTextBox.Name = "kbncodTextBox";
            this.kbncodTextBox.Sign = true;
            this.kbncodTextBox.Size = new System.Drawing.Size(44, 22);
            this.kbncodTextBox.TabIndex = 1;
            this.kbncodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kbncodTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.kbncodTextBox.Visible = false;
            this.kbncodTextBox.DoubleClick += new System.EventHandler(this.kubunButton_Click);
            this.kbncodTextBox.Leave += new System.EventHandler(this.kbncodTextBox_Leave);
            // searchTelnumTextBox
            this.searchTelnumTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTelnumTextBox.Format = "####";
            this.searchTelnumTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.searchTelnumTextBox.Location = new System.Drawing.Point(905, 4);
            this.searchTelnumTextBox.MaxLength = 4;
            this.searchTelnumTextBox.Name = "searchTelnumTextBox";
            this.searchTelnumTextBox.Sign = false;
            this.searchTelnumTextBox.Size = new System.Drawing.Size(40, 22);
            this.searchTelnumTextBox.TabIndex = 11;
            this.searchTelnumTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.searchTelnumTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.searchTelnumTextBox.Visible = false;
            this.searchTelnumTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TorisakiForm_KeyPress);
            // orderLabel
            this.orderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.orderLabel.AutoSize = true;
            this.orderLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.orderLabel.Location = new System.Drawing.Point(571, 8);
            this.orderLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(67, 15);
            this.orderLabel.TabIndex = 6;
            this.orderLabel.Text = "表示選択";
            // beginCodeTextBox
            this.beginCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beginCodeTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.beginCodeTextBox.Location = new System.Drawing.Point(876, 4);
            this.beginCodeTextBox.MaxLength = 8;
            this.beginCodeTextBox.Name = "beginCodeTextBox";
            this.beginCodeTextBox.Size = new System.Drawing.Size(69, 22);
            this.beginCodeTextBox.TabIndex = 10;
            this.beginCodeTextBox.Visible = false;
            this.beginCodeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TorisakiForm_KeyPress);
            // bottomPanel
            this.bottomPanel.Controls.Add(this.fileButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.selectButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Controls.Add(this.editButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1001, 30);
            this.bottomPanel.TabIndex = 2;
            // fileButton
            this.fileButton.Location = new System.Drawing.Point(184, 3);
            this.fileButton.Margin = new System.Windows.Forms.Padding(4);
            this.fileButton.Name = "fileButton";
            this.fileButton.Size = new System.Drawing.Size(80, 24);
            this.fileButton.TabIndex = 2;
            this.fileButton.Text = "ファイル";
            this.fileButton.UseVisualStyleBackColor = true;
            this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
            // cancelButton
            this.cancelButton.Location = new System.Drawing.Point(448, 3);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 24);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // selectButton
            this.selectButton.Location = new System.Drawing.Point(360, 3);
            this.selectButton.Margin = new System.Windows.Forms.Padding(4);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(80, 24);
            this.selectButton.TabIndex = 4;
            this.selectButton.Text = "選択";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Visible = false;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // editMenu
            this.editMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.addNewCommand,
                this.modifyCommand,
                this.deleteCommand,
                this.trimHassosakiCommand,
                this.toolStripSeparator1,
                this.duplicateCommand});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new System.Drawing.Size(169, 120);
            // addNewCommand
            this.addNewCommand.Name = "addNewCommand";
            this.addNewCommand.Size = new System.Drawing.Size(168, 22);
            this.addNewCommand.Text = "新規取引先";
            this.addNewCommand.Click += new System.EventHandler(this.editCommand_Click);
            // modifyCommand
            this.modifyCommand.Name = "modifyCommand";
            this.modifyCommand.Size = new System.Drawing.Size(168, 22);
            this.modifyCommand.Text = "取引先変更";
            this.modifyCommand.Click += new System.EventHandler(this.editCommand_Click);
            // deleteCommand
            this.deleteCommand.Name = "deleteCommand";
            this.deleteCommand.Size = new System.Drawing.Size(168, 22);
            this.deleteCommand.Text = "取引先削除";
            this.deleteCommand.Click += new System.EventHandler(this.deleteCommand_Click);
            // trimHassosakiCommand
            this.trimHassosakiCommand.Name = "trimHassosakiCommand";
            this.trimHassosakiCommand.Size = new System.Drawing.Size(168, 22);
            this.trimHassosakiCommand.Text = "発送先整理";
            this.trimHassosakiCommand.Click += new System.EventHandler(this.trimHassosakiCommand_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // duplicateCommand
            this.duplicateCommand.Name = "duplicateCommand";
            this.duplicateCommand.Size = new System.Drawing.Size(168, 22);
            this.duplicateCommand.Text = "新規取引先へ複写";
            this.duplicateCommand.Click += new System.EventHandler(this.editCommand_Click);
            // scrollWnd
            this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
            this.scrollWnd.DataSize = new System.Drawing.Size(100, 0);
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
            this.scrollWnd.Size = new System.Drawing.Size(1001, 414);
            this.scrollWnd.TabIndex = 1;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.GetRowRecordSet += new FenviVan.ScrollWnd.GetRowRecordSetEventHandler(this.scrollWnd_GetRowRecordSet);
            this.scrollWnd.CompareRowRecord += new FenviVan.ScrollWnd.CompareRowRecordEventHandler(this.scrollWnd_CompareRowRecord);
            this.scrollWnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scrollWnd_KeyDown);
            this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
            this.scrollWnd.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseDoubleClick);
            // fileMenu
            this.fileMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.importMenuItem,
                this.exportMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(128, 48);
            // importMenuItem
            this.importMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.torisakiImportMenuItem,
                this.sitenImportMenuItem,
                this.hassosakiImportMenuItem});
            this.importMenuItem.Name = "importMenuItem";
            this.importMenuItem.Size = new System.Drawing.Size(127, 22);
            this.importMenuItem.Text = "インポート";
            // torisakiImportMenuItem
            this.torisakiImportMenuItem.Name = "torisakiImportMenuItem";
            this.torisakiImportMenuItem.Size = new System.Drawing.Size(110, 22);
            this.torisakiImportMenuItem.Text = "取引先";
            this.torisakiImportMenuItem.Click += new System.EventHandler(this.torisakiImportMenuItem_Click);
            // sitenImportMenuItem
            this.sitenImportMenuItem.Name = "sitenImportMenuItem";
            this.sitenImportMenuItem.Size = new System.Drawing.Size(110, 22);
            this.sitenImportMenuItem.Text = "支店";
            this.sitenImportMenuItem.Click += new System.EventHandler(this.sitenImportMenuItem_Click);
            // hassosakiImportMenuItem
            this.hassosakiImportMenuItem.Name = "hassosakiImportMenuItem";
            this.hassosakiImportMenuItem.Size = new System.Drawing.Size(110, 22);
            this.hassosakiImportMenuItem.Text = "発送先";
            this.hassosakiImportMenuItem.Click += new System.EventHandler(this.hassosakiImportMenuItem_Click);
            // exportMenuItem
            this.exportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.torisakiExportMenuItem,
                this.sitenExportMenuItem,
                this.hassosakiExportMenuItem});
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Size = new System.Drawing.Size(127, 22);
            this.exportMenuItem.Text = "エクスポート";
            // torisakiExportMenuItem
            this.torisakiExportMenuItem.Name = "torisakiExportMenuItem";
            this.torisakiExportMenuItem.Size = new System.Drawing.Size(110, 22);
            this.torisakiExportMenuItem.Text = "取引先";
            this.torisakiExportMenuItem.Click += new System.EventHandler(this.torisakiExportMenuItem_Click);
            // sitenExportMenuItem
            this.sitenExportMenuItem.Name = "sitenExportMenuItem";
            this.sitenExportMenuItem.Size = new System.Drawing.Size(110, 22);
            this.sitenExportMenuItem.Text = "支店";
            this.sitenExportMenuItem.Click += new System.EventHandler(this.sitenExportMenuItem_Click);
            // hassosakiExportMenuItem
            this.hassosakiExportMenuItem.Name = "hassosakiExportMenuItem";
            this.hassosakiExportMenuItem.Size = new System.Drawing.Size(110, 22);
            this.hassosakiExportMenuItem.Text = "発送先";
            this.hassosakiExportMenuItem.Click += new System.EventHandler(this.hassosakiExportMenuItem_Click);
            // TorisakiForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 474);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(16, 128);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TorisakiForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "取引先一覧";
            this.Load += new System.EventHandler(this.TorisakiForm_Load);
            this.Shown += new System.EventHandler(this.TorisakiForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TorisakiForm_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TorisakiForm_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.editMenu.ResumeLayout(false);
            this.fileMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// デザイナで生成したコード
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Items are added in InitializeForm, and the index is read through dispOrder as 0, 1 or 2.
        /// </summary>
        private System.Windows.Forms.ComboBox orderComboBox;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Label beginLabel;
        private System.Windows.Forms.Button showButton;
        /// <summary>
        /// The virtual list: rows come from scrollWnd_GetRowRecordSet, ordering from
        /// scrollWnd_CompareRowRecord, and painting from the four Draw handlers.
        /// </summary>
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.TextBox beginIndexTextBox;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Label orderLabel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.ContextMenuStrip editMenu;
        private System.Windows.Forms.ToolStripMenuItem addNewCommand;
        private System.Windows.Forms.ToolStripMenuItem modifyCommand;
        private System.Windows.Forms.ToolStripMenuItem deleteCommand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem duplicateCommand;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button selectButton;
        /// <summary>
        /// A 4-digit unsigned number used as the exact telnum filter in phone order.
        /// </summary>
        private FenviVan.NumericTextBox searchTelnumTextBox;
        /// <summary>
        /// Holds up to 8 characters and is copied into the tskcod key in code order.
        /// </summary>
        private System.Windows.Forms.TextBox beginCodeTextBox;
        private System.Windows.Forms.Button fileButton;
        private System.Windows.Forms.ContextMenuStrip fileMenu;
        private System.Windows.Forms.ToolStripMenuItem importMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem torisakiImportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hassosakiImportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem torisakiExportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hassosakiExportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sitenImportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sitenExportMenuItem;
        /// <summary>
        /// Shown only when the selected record exists and Shift is held as the menu opens.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem trimHassosakiCommand;
        /// <summary>
        /// Limited to 16 characters, and its text is read only while tsknamCheckBox is checked.
        /// </summary>
        private System.Windows.Forms.TextBox tsknamTextBox;
        private System.Windows.Forms.CheckBox tsknamCheckBox;
        private System.Windows.Forms.Button kubunButton;
        private System.Windows.Forms.Label kubunLabel;
        private FenviVan.MultiByteTextBox kbnnamTextBox;
        /// <summary>
        /// Its Tag stores the last code searched, as a short, which kbncodTextBox_Leave compares
        /// against to skip repeat searches.
        /// </summary>
        private FenviVan.NumericTextBox kbncodTextBox;

    }
}
