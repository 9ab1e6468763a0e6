/*
 * Shows the Hanbai records for one receivable/payable kind as a scrolling list, and can also serve
 * as a modal picker that returns one record. The constructors build the columns, the sort-order
 * choices and the dialog layout. The partner, branch, sort-order and start-date controls feed
 * CreateSelectCommandString and showButton_Click, which reset the shared hanbaiDat query and
 * choose a starting record. The scroll window then calls back for batches of rows, for row
 * comparison and for drawing, all using the same keyKind. Edit, delete and export actions reload
 * the record from the database before they act on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// 売上一覧の表示/選択を行うダイアログを表します。
    /// </summary>
    public partial class Prg002Form : Form
    {
        /// <summary>
        /// Receivable/payable kind; also the index into CompanySetting.kden and the other per-kind
        /// tables, and the base of dataKind.
        /// </summary>
        private byte tskkbn;                // 売掛買掛区分
        /// <summary>
        /// Trade kind used in captions, queries and exports; no code in this class changes it.
        /// </summary>
        private byte trdkbn = 3;            // 売上取引区分
        /// <summary>
        /// Trade type added to every key and filter; this class never assigns it, so it stays 0.
        /// </summary>
        private byte trdtyp;                // 取引タイプ
        /// <summary>
        /// When true, the form runs as a picker: Select/Cancel replace Print/File/Close and
        /// RecalcHeaderLayout leaves the designer layout untouched.
        /// </summary>
        private bool isSelectDialog;        // 伝票選択ダイアログかどうか
        /// <summary>
        /// Optional record supplied through InitialRec before the form is shown; Prg002Form_Load
        /// uses it to fill the filters and the start date.
        /// </summary>
        private HANBAIREC initialRec;       // 初期表示させるレコードへの参照
        /// <summary>
        /// Fixed-pitch font used for every header and cell, so that column widths in character
        /// units line up.
        /// </summary>
        private Font drawFont;                      // リスト表示用フォント参照
        /// <summary>
        /// Column layout in character units; the order of the AddDataField calls fixes the index i
        /// that scrollWnd_DrawData switches on.
        /// </summary>
        private ScrollWndField scrollWndField;      // リスト表示用情報参照
        /// <summary>
        /// Export slot number, 20 + tskkbn (for example 21 for kind 1); indexes
        /// UserSetting.ExportFile and is handed to ConditionPaneExport.
        /// </summary>
        private int dataKind;               // データ種類

        /// <summary>
        /// Index key for reads and comparisons: 0 for display orders 0–2 and 1 for order 3, set in
        /// showButton_Click.
        /// </summary>
        private int keyKind;                // キーの種類
        /// <summary>
        /// ID of the selected sort-order item (0–3); also picks the filter in
        /// CreateSelectCommandString and whether the start date goes into inphzk or hizuke.
        /// </summary>
        private int dispOrder;              // 表示順の種類

        /// <summary>
        /// Lookup helpers that turn partner and branch codes into names for the filter boxes, the
        /// grid and the export.
        /// </summary>
        private TorisakiMst torisakiMst = new TorisakiMst();    // 取引先マスタ
        private SitenMst sitenMst = new SitenMst();             // 支店マスタ
        private KikanDat kikanDat = new KikanDat();
        /// <summary>
        /// Shared data object: CreateSelectCommandString sets its filter, and each
        /// OpenSqlDataReader call in this class is closed before the next one is opened.
        /// </summary>
        private HanbaiDat hanbaiDat = new HanbaiDat();          // 販売データ

        /// <summary>
        /// フォームの初期表示時点でのオブジェクトを初期化します。
        /// </summary>
        /// <param name="tskkbn">売掛買掛区分</param>
        /// <param name="trdkbn">売上取引区分</param>
        /// <param name="isSelectDialog">伝票選択ダイアログかどうか</param>
        public Prg002Form(byte tskkbn, byte trdkbn, bool isSelectDialog)
        {
            // Captions and queries take the trade kind from the trdkbn field, so the trdkbn
            // argument has no effect on them here.
            InitializeForm(tskkbn, isSelectDialog);
        }

        /// <summary>
        /// コンソール プログラムの引数から初期化したオブジェクトを初期化します。
        /// </summary>
        /// <param name="args">起動引数</param>
        public Prg002Form(string[] args)
        {
            byte k;
            // A missing argument, one that does not parse as a byte, or a value above 1 falls back
            // to 0. For example "1" gives 1, while "5" or "x" gives 0.
            if (args.Length == 0 || !byte.TryParse(args[0], out k) || k < 0 || k > 1) {
                k = 0;
            }
            InitializeForm(k, false);
        }

        /// <summary>
        /// コンストラクタから呼び出してオブジェクトを初期化します．
        /// </summary>
        /// <param name="tskkbn">売掛買掛区分</param>
        private void InitializeForm(byte tskkbn, bool isSelectDialog)
        {
            // フォームの初期化
            InitializeComponent();
            // These fields must be set before the controls below are built, because the captions,
            // the columns and dataKind all depend on them.
            this.tskkbn = tskkbn;
            this.dataKind = 20 + tskkbn;
            this.isSelectDialog = isSelectDialog;

            // コントロールの初期化
            this.torisakiCheckBox.Text = MyApplication.GetTorisakiKindName(tskkbn) + "選択";
            this.tsknamTextBox.Width = 246;
            this.stnnamTextBox.Width = 164;
            this.orderComboBox.Items.Clear();
            // Which sort orders are offered depends on the login. The per-user order (ID 0) needs
            // a nonzero account code, the group order (ID 1) needs multi-group mode, and IDs 2 and
            // 3 are always added. With neither, the list holds only IDs 2 and 3.
            if (MyApplication.LoginAccount.actcod != 0) {
                this.orderComboBox.Items.Add(new IDValue(0, "利用者入力順"));
            }
            if (MyApplication.MultiGroupEnabled) {
                this.orderComboBox.Items.Add(new IDValue(1, "グループ入力順"));
            }
            if (MyApplication.LoginAccount.actcod != 0 || MyApplication.MultiGroupEnabled) {
                this.orderComboBox.Items.Add(new IDValue(2, "全データ入力順"));
            }
            else {
                this.orderComboBox.Items.Add(new IDValue(2, "入力順"));
            }
            this.orderComboBox.Items.Add(new IDValue(3, MyApplication.GetTradeName(tskkbn, trdkbn) + "日順"));
            // The SelectedIndexChanged handler is already wired by InitializeComponent, so this
            // assignment is what first sets dispOrder, to the ID of whichever item comes first.
            this.orderComboBox.SelectedIndex = 0;
            // The IME mode for partner codes comes from a per-kind company setting and is cast
            // directly to ImeMode.
            this.tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];

            #region スクロールウィンドウ情報の作成
            // MeasureString adds fixed padding, so the width of "MM" minus the width of "M" gives
            // one character's advance. For example, 22 − 13 = 9 pixels per unit.
            this.drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11));
            Graphics g = this.scrollWnd.CreateGraphics();
            int dataUnitWidth = (int)g.MeasureString("MM", this.drawFont).Width - (int)g.MeasureString("M", this.drawFont).Width;
            // The row height is the text height plus 40 percent, plus 1. For example, a height of
            // 15 gives 15*14/10 + 1 = 22.
            int dataUnitHeight = (int)g.MeasureString("M", this.drawFont).Height * 14 / 10 + 1;
            this.scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
            this.scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            // Title fields and data fields are added in the same order with the same widths, so
            // header cells line up with data cells. Optional columns are hidden when the matching
            // kden input flag is not 1.
            this.scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "入力番号", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, MyApplication.GetTradeName(tskkbn, trdkbn) + "日", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "支店名", CompanySetting.kden[tskkbn].stninp == 1);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, MyApplication.GetKessaiKindName(tskkbn) + "科目", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, "補助科目", CompanySetting.kden[tskkbn].altinp == 1);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "証憑番号", CompanySetting.kden[tskkbn].tnoinp == 1);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "手形期日", CompanySetting.kden[tskkbn].kjtinp == 1);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, MyApplication.GetKessaiKindName(tskkbn) + "金額", true);
            // A width of 0 marks a filler column; the draw handlers stretch it to the right edge
            // of the window.
            this.scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

            this.scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            this.scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "入力番号", true);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "日付", true);
            this.scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
            this.scrollWndField.AddDataField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "取引先名", true);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "支店名", CompanySetting.kden[tskkbn].stninp == 1);
            this.scrollWndField.AddDataField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, "決済科目", true);
            this.scrollWndField.AddDataField("H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, "補助科目", CompanySetting.kden[tskkbn].altinp == 1);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "証憑番号", CompanySetting.kden[tskkbn].tnoinp == 1);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "手形期日", CompanySetting.kden[tskkbn].kjtinp == 1);
            this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "決済金額", true);
            this.scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            // RecalcLayout must run after every field has been added and before NameWidth and
            // DataWidth are read below.
            this.scrollWndField.RecalcLayout();
            this.scrollWnd.HeaderHeight = dataUnitHeight;
            this.scrollWnd.NameWidth = scrollWndField.NameWidth;
            this.scrollWnd.DataUnitWidth = dataUnitWidth;
            this.scrollWnd.DataUnitHeight = dataUnitHeight;
            // The width is ceiling division into character units. For example, DataWidth 1000 with
            // unit 9 gives 999/9 + 1 = 112. The height is unbounded because rows are fetched on
            // demand through scrollWnd_GetRowRecordSet.
            this.scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, int.MaxValue);
            #endregion

            #region 伝票選択ダイアログの場合の初期化
            // In picker mode the client area is sized from the scroll window's reported need plus
            // both panels. Select and Cancel take the slots of Print and Close.
            if (isSelectDialog) {
                this.Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "レコード選択";
                Size size = this.scrollWnd.GetNeedSize(0, 16);
                size.Height += this.topPanel.Height + this.bottomPanel.Height;
                this.ClientSize = size;
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.ShowInTaskbar = false;
                this.selectButton.Location = this.printButton.Location;
                this.cancelButton.Location = this.closeButton.Location;
                this.printButton.Visible = false;
                this.fileButton.Visible = false;
                this.closeButton.Visible = false;
                this.selectButton.Visible = true;
                this.cancelButton.Visible = true;
            }
            else {
                this.Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "一覧";
            }
            #endregion

            #region グローバルメニューの初期化
            // The edit menu captions use the document name for this kind; editCommand_Click tells
            // the items apart by sender, not by text.
            this.addNewCommand.Text = "新規" + MyApplication.GetDenpyoName(tskkbn, trdkbn);
            this.modifyCommand.Text = MyApplication.GetDenpyoName(tskkbn, trdkbn) + "変更";
            this.deleteCommand.Text = MyApplication.GetDenpyoName(tskkbn, trdkbn) + "削除";
            this.duplicateCommand.Text = "この伝票を新規" + MyApplication.GetDenpyoName(tskkbn, trdkbn) + "へ複写";
            #endregion
        }

        /// <summary>
        /// スクロールウィンドウにセットするレコード情報を設定/取得します。
        /// </summary>
        public HANBAIREC InitialRec
        {
            // Write-only property, so callers must set it before the form loads for it to have any
            // effect.
            set { this.initialRec = value; }
        }

        /// <summary>
        /// スクロールウィンドウで選択されているレコード情報を取得します。
        /// </summary>
        public HANBAIREC SelectedRecord
        {
            // Returns the scroll window's current selection cast to HANBAIREC, or null when
            // nothing is selected.
            get { return (HANBAIREC)this.scrollWnd.SelectedRowRecord; }
        }

        /// <summary>
        /// フォームが表示される直前に呼ばれます。
        /// </summary>
        private void Prg002Form_Load(object sender, EventArgs e)
        {
            // 表示レイアウトの再計算
            RecalcHeaderLayout();

            // 初期表示への設定
            if (this.initialRec != null) {
                // Only the controls are filled here; the partner and branch filters apply only if
                // their checkboxes are checked.
                this.tskcodTextBox.Text = this.initialRec.tskcod;
                this.tsknamTextBox.Text = this.torisakiMst.GetShortName(tskkbn, this.initialRec.tskcod);
                this.stncodTextBox.Value = this.initialRec.stncod;
                this.stnnamTextBox.Text = this.sitenMst.GetShortName(tskkbn, this.initialRec.tskcod, this.initialRec.stncod);
                // The start date goes into the same date field that showButton_Click puts into the
                // key, so the list opens at this record's position.
                if (this.dispOrder < 3)
                    this.beginDateTimePicker.Value = this.initialRec.inphzk;
                else
                    this.beginDateTimePicker.Value = this.initialRec.hizuke;
                // A null EventArgs is fine, because showButton_Click never reads its arguments.
                this.showButton_Click(this, null);
            }
            this.ActiveControl = this.scrollWnd;
        }

        /// <summary>
        /// エンターキーで移動する場合があります．
        /// </summary>
        private void Prg002Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in either code box moves focus to the next control. That fires the box's Leave
            // handler, which looks up the name and requeries. Handled stops the default Enter
            // processing.
            if (e.KeyChar == '\r') {
                if (this.tskcodTextBox.Focused || this.stncodTextBox.Focused) {
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 取引先選択チェックボックスのチェック状態が変わると呼ばれます．
        /// </summary>
        private void torisakiCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the partner filter also clears the branch filter. The branch handler this
            // triggers does nothing, because the partner box is by then unchecked.
            if (this.torisakiCheckBox.Checked == false) {
                this.sitenCheckBox.Checked = false;
            }
            RecalcHeaderLayout();
            this.showButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 支店選択チェックボックスのチェック状態が変わると呼ばれます．
        /// </summary>
        private void sitenCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // A branch filter only has meaning under a partner filter, so without one no relayout
            // or requery is needed.
            if (this.torisakiCheckBox.Checked) {
                RecalcHeaderLayout();
                this.showButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 取引先テキストボックスにフォーカスがなくなると呼ばれます．
        /// </summary>
        private void tskcodTextBox_Leave(object sender, EventArgs e)
        {
            // Tag holds the last code that was processed. If the code is unchanged, the lookup and
            // requery are skipped, and while Tag is null the first leave always runs them.
            if (this.tskcodTextBox.Tag != null && (string)this.tskcodTextBox.Tag == this.tskcodTextBox.Text)
                return;
            this.tskcodTextBox.Tag = this.tskcodTextBox.Text;
            this.tsknamTextBox.Text = this.torisakiMst.GetShortName(tskkbn, this.tskcodTextBox.Text.Trim());
            // The branch belongs to the previous partner, so its code, cached Tag and name are
            // cleared before requerying.
            this.stncodTextBox.Tag = null;
            this.stncodTextBox.Value = 0;
            this.stnnamTextBox.Text = "";
            this.showButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 取引先選択ボタンがクリックされると呼ばれます．
        /// </summary>
        private void torisakiButton_Click(object sender, EventArgs e)
        {
            // Tag is set to the chosen code before Text, so the Leave event that follows sees no
            // change and does not query a second time.
            TorisakiForm form = new TorisakiForm(tskkbn, true);
            if (form.ShowDialog() == DialogResult.OK) {
                this.tskcodTextBox.Tag = form.SelectedRecord.tskcod;
                this.tskcodTextBox.Text = form.SelectedRecord.tskcod;
                this.tsknamTextBox.Text = this.torisakiMst.GetShortName(form.SelectedRecord);
                this.stncodTextBox.Tag = null;
                this.stncodTextBox.Value = 0;
                this.stnnamTextBox.Text = "";
                this.showButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 支店テキストボックスにフォーカスがなくなると呼ばれます．
        /// </summary>
        private void stncodTextBox_Leave(object sender, EventArgs e)
        {
            // The same Tag cache as for the partner code, here holding the branch code as a short.
            if (this.stncodTextBox.Tag != null && (short)this.stncodTextBox.Tag == (short)this.stncodTextBox.Value)
                return;
            this.stncodTextBox.Tag = (short)this.stncodTextBox.Value;
            this.stnnamTextBox.Text = this.sitenMst.GetShortName(tskkbn, this.tskcodTextBox.Text.Trim(), (short)this.stncodTextBox.Value);
            this.showButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 支店選択ボタンがクリックされると呼ばれます．
        /// </summary>
        private void sitenButton_Click(object sender, EventArgs e)
        {
            // The branch list is limited to the partner code currently typed in.
            SitenSelectDialog dlg = new SitenSelectDialog(tskkbn, this.tskcodTextBox.Text.Trim());
            if (dlg.ShowDialog() == DialogResult.OK) {
                this.stncodTextBox.Tag = dlg.SelectedRecord.stncod;
                this.stncodTextBox.Value = dlg.SelectedRecord.stncod;
                this.stnnamTextBox.Text = this.sitenMst.GetShortName(dlg.SelectedRecord);
                this.showButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 表示順を指定するコンボボックスが変更されると呼ばれます．
        /// </summary>
        private void orderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Defaults to the plain input order (2) when nothing is selected, then takes the
            // item's ID.
            this.dispOrder = 2;
            if (this.orderComboBox.SelectedItem != null) {
                this.dispOrder = ((IDValue)this.orderComboBox.SelectedItem).ID;
            }
            RecalcHeaderLayout();
            this.showButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 表示ボタンがクリックされると呼ばれます．
        /// </summary>
        private void showButton_Click(object sender, EventArgs e)
        {
            // The filter must be rebuilt before any read, because every OpenSqlDataReader call
            // below uses the select command it installs.
            CreateSelectCommandString();
            HANBAIREC hanbaiRec = new HANBAIREC();
            hanbaiRec.tskkbn = tskkbn;
            hanbaiRec.trdkbn = trdkbn;
            hanbaiRec.trdtyp = trdtyp;
            if (this.dispOrder < 3)
                hanbaiRec.inphzk = this.beginDateTimePicker.Value.Date;
            else
                hanbaiRec.hizuke = this.beginDateTimePicker.Value.Date;
            // Maps a sort order to its index key. For example, dispOrder 3 gives key 1 (trade
            // date) and 0–2 give key 0 (input date). The key must match the date field set just
            // above.
            this.keyKind = new int[] { 0, 0, 0, 1, }[this.dispOrder];
            // The first record at or after the start date becomes the selection.
            this.hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.OpenKeyForwardEqual, this.keyKind, hanbaiRec, 1);
            if (this.hanbaiDat.SqlDataReaderHasRows) {
                this.hanbaiDat.ReadSqlDataReader(hanbaiRec);
            }
            else {
                this.hanbaiDat.CloseSqlDataReader();
                // If no record lies at or after the start date, the code reads backward up to half
                // a page (for example 10 rows when 20 fit, and at least 1). The loop drains the
                // reader into hanbaiRec. With no rows at all the selection becomes null.
                this.hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.OpenKeyBackwardEqual, this.keyKind, hanbaiRec, this.scrollWnd.FullRowCount > 1 ? this.scrollWnd.FullRowCount / 2 : 1);
                if (this.hanbaiDat.SqlDataReaderHasRows) {
                    while (this.hanbaiDat.ReadSqlDataReader(hanbaiRec)) {
                        // なにもしない
                    }
                }
                else {
                    hanbaiRec = null;
                }
            }
            this.hanbaiDat.CloseSqlDataReader();

            // CenterRow places the chosen record mid-window; the scroll window then fetches the
            // rows around it through scrollWnd_GetRowRecordSet.
            this.scrollWnd.SelectedRowRecord = hanbaiRec;
            this.scrollWnd.MoveSelectedRowRecord(FenviVan.SetViewRecordMode.CenterRow);
            this.scrollWnd.Focus();
        }

        /// <summary>
        /// この画面で表示・選択対象とする売上情報を取得するSelectコマンド文字列を作成します。
        /// </summary>
        private void CreateSelectCommandString()
        {
            // Conditions are joined inside one pair of parentheses. For example, three conditions
            // give "(tskkbn = 1 and trdkbn = 3 and trdtyp = 0)".
            List<string> condList = new List<string>();

            // 区分情報による制限条件
            condList.Add(string.Format("tskkbn = {0}", tskkbn));
            condList.Add(string.Format("trdkbn = {0}", trdkbn));
            condList.Add(string.Format("trdtyp = {0}", trdtyp));

            // 利用者情報による制限条件
            if (dispOrder == 0) {
                // Order 0 limits the list to the logged-in user's entries and order 1 to the
                // current work group; orders 2 and 3 add no such limit.
                condList.Add(string.Format("antcod = {0}", MyApplication.LoginAccount.actcod));
            }
            if (dispOrder == 1) {
                condList.Add(string.Format("grpnum = {0}", UserSetting.WorkGroup));
            }

            // 取引先情報による制限条件
            if (torisakiCheckBox.Checked) {
                // The partner code is trimmed and has its quotes escaped. An empty box still adds
                // an equality test against an empty code.
                condList.Add(string.Format("tskcod = '{0}'", EscapeSqlString(tskcodTextBox.Text.Trim())));
            }
            // The branch test is added only when RecalcHeaderLayout has shown the branch checkbox
            // and it is checked.
            if (sitenCheckBox.Visible && sitenCheckBox.Checked) {
                condList.Add(string.Format("stncod = {0}", stncodTextBox.Value));
            }

            // Selectコマンド文字列の作成
            string selectCommandString = "";
            if (condList.Count > 0) {
                for (int i = 0; i < condList.Count; i++) {
                    selectCommandString += i == 0 ? "(" : " and ";
                    selectCommandString += condList[i];
                }
                selectCommandString += ")";
            }
            hanbaiDat.CreateSelectCommandStringWithOption(selectCommandString);
        }

        /// <summary>
        /// SQL の文字列リテラルに埋め込む値の引用符をエスケープします。
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            // Doubles each single quote so the value cannot end the SQL literal early. For
            // example, "O'Hara" becomes "O''Hara", and null becomes "".
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// フォームでのキー操作が行われると呼ばれます．
        /// </summary>
        private void Prg002Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview enabled, so it sees Enter before the date picker. Pressing
            // Enter there requeries from the chosen date.
            if (e.KeyCode == Keys.Return && beginDateTimePicker.Focused)
                showButton_Click(this, null);
        }

        /// <summary>
        /// スクロールウィンドウでのキー操作が行われると呼ばれます．
        /// </summary>
        private void scrollWnd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the list opens the modify dialog in list mode, or confirms the selection in
            // picker mode.
            if (e.KeyCode == Keys.Return) {
                if (!this.isSelectDialog) {
                    this.editCommand_Click(this.modifyCommand, null);
                }
                else {
                    this.selectButton_Click(sender, null);
                }
            }
        }

        /// <summary>
        /// スクロールウィンドウ内でマウスカーソルがクリックされると呼ばれます．
        /// </summary>
        private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
        {
            // The right-click menu opens only when GetPointDataInfo reports place 2 or 3. The
            // click itself does not change the selection.
            if (e.Button == MouseButtons.Right) {
                int row, col;
                row = col = 0;
                Rectangle drawRect = new Rectangle();
                int place = this.scrollWnd.GetPointDataInfo(e.Location, ref row, ref col, ref drawRect);
                if (place == 2 || place == 3) {
                    HANBAIREC rec = new HANBAIREC();
                    // Modify, delete and duplicate are enabled only if the selected record can
                    // still be re-read, so a row deleted elsewhere disables them.
                    bool flag = this.scrollWnd.SelectedRowRecord != null && this.hanbaiDat.GetRecord(rec, (HANBAIREC)this.scrollWnd.SelectedRowRecord);
                    modifyCommand.Enabled = flag;
                    deleteCommand.Enabled = flag;
                    duplicateCommand.Enabled = flag;
                    this.editMenu.Show(this.scrollWnd, e.Location);
                }
            }
        }

        /// <summary>
        /// スクロールウィンドウ内でマウスカーソルがダブルクリックされると呼ばれます．
        /// </summary>
        private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                int row, col;
                row = col = 0;
                Rectangle drawRect = new Rectangle();
                int place = this.scrollWnd.GetPointDataInfo(e.Location, ref row, ref col, ref drawRect);
                // Double-clicks outside place 2 or 3 are ignored. Otherwise they do the same as
                // Enter.
                if (place == 2 || place == 3) {
                    if (!this.isSelectDialog) {
                        this.editCommand_Click(this.modifyCommand, null);
                    }
                    else {
                        this.selectButton_Click(sender, null);
                    }
                }
            }
        }

        /// <summary>
        /// 編集ボタンがクリックされると呼ばれます．
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            HANBAIREC rec = new HANBAIREC();
            // Same enable rule as the right-click menu; here the menu opens upward from the Edit
            // button in the bottom panel.
            bool flag = this.scrollWnd.SelectedRowRecord != null && this.hanbaiDat.GetRecord(rec, (HANBAIREC)this.scrollWnd.SelectedRowRecord);
            modifyCommand.Enabled = flag;
            deleteCommand.Enabled = flag;
            duplicateCommand.Enabled = flag;
            this.editMenu.Show(this.bottomPanel, this.editButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        /// <summary>
        /// 印刷ボタンがクリックされると呼ばれます．
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            // Printing takes only the receivable/payable kind; the current filters and sort order
            // are not passed to the report.
            Prg002Report prg002Report = new Prg002Report();
            prg002Report.Print(this.tskkbn);
        }

        /// <summary>
        /// ファイルボタンがクリックされると呼ばれます．
        /// </summary>
        private void fileButton_Click(object sender, EventArgs e)
        {
            this.fileMenu.Show(this.bottomPanel, this.fileButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        /// <summary>
        /// 閉じるボタンがクリックされると呼ばれます．
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 選択ボタンがクリックされると呼ばれます．
        /// </summary>
        private void selectButton_Click(object sender, EventArgs e)
        {
            HANBAIREC rec = new HANBAIREC();
            // If there is no selection or the record is gone, DialogResult stays None so a modal
            // dialog remains open. OK closes it, and the caller reads SelectedRecord.
            if (this.scrollWnd.SelectedRowRecord == null || !this.hanbaiDat.GetRecord(rec, (HANBAIREC)this.scrollWnd.SelectedRowRecord)) {
                this.DialogResult = DialogResult.None;
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 中止ボタンがクリックされると呼ばれます．
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// スクロールウィンドウによる行見出し列見出しの描画が行われると呼ばれます．
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Draws the top-left corner cell(s) from the name title fields, skipping hidden ones.
            foreach (ScrollWndField.FIELDINFO fieldInfo in this.scrollWndField.NameTitleFields) {
                if (!fieldInfo.Visible)
                    continue;

                // 背景色の描画
                scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// スクロールウィンドウによる列見出しの描画が行われると呼ばれます．
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldInfo in this.scrollWndField.DataTitleFields) {
                if (!fieldInfo.Visible)
                    continue;

                // Copies are shifted by the horizontal scroll offset, so the header moves with the
                // data columns.
                Rectangle frameRect = fieldInfo.FrameRect;
                Rectangle textRect = fieldInfo.TextRect;
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                // A zero-width filler column is stretched to the window's right edge. For example,
                // left 900 in a 1284-wide window gives width 384. A filler that starts beyond the
                // edge stays at 0.
                if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    frameRect.Width = scrollWnd.Width - frameRect.Left;

                // 背景色の描画
                scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);

                // 文字列の描画
                scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// スクロールウィンドウによるデータ行見出し列見出しの描画が行われると呼ばれます．
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // Each visible row gets a plain title-colored frame; no text is drawn in the name
            // column.
            int drawY = e.DrawRect.Y;       // データ行の描画開始位置

            // データ行見出しの描画
            for (int nIndex = e.DrawRange.Top; nIndex < e.DrawRange.Bottom; nIndex++) {
                for (int i = 0; i < scrollWndField.NameFields.Count; i++) {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[i];
                    if (fieldInfo.Visible == false)
                        continue;

                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.Y += drawY;
                    textRect.Y += drawY;

                    // 背景色の描画
                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                }
                // DrawRect.Height is used as the step from one row to the next.
                drawY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// スクロールウィンドウによるデータ表示が行われると呼ばれます．
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int drawY = e.DrawRect.Y;       // データ行の描画開始位置

            for (int nIndex = e.DrawRange.Top; nIndex < e.DrawRange.Bottom; nIndex++) {
                HANBAIREC hanbaiRec = (HANBAIREC)scrollWnd.GetRowRecord(nIndex);
                // Rows equal to the selection under the current key get the cursor colors. Because
                // the comparison uses keyKind, it must stay the same key used to load the rows.
                Brush dataBackBrush = (HanbaiDat.Compare(this.keyKind, hanbaiRec, (HANBAIREC)this.scrollWnd.SelectedRowRecord) == 0) ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
                Brush dataTextBrush = (HanbaiDat.Compare(this.keyKind, hanbaiRec, (HANBAIREC)this.scrollWnd.SelectedRowRecord) == 0) ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
                for (int i = 0; i < scrollWndField.DataFields.Count; i++) {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[i];
                    if (fieldInfo.Visible == false)
                        continue;
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += drawY;
                    textRect.X += e.Offset.X;
                    textRect.Y += drawY;
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        frameRect.Width = scrollWnd.Width - frameRect.Left;

                    // 背景色の描画
                    if (hanbaiRec != null && hanbaiRec.linnum == 0 && dataBackBrush == MyApplication.DataBackBrush) {
                        dataBackBrush = Brushes.PaleGreen;
                    }
                    scrollWnd.DrawFrame(e.Graphics, frameRect, dataBackBrush, null, DrawFrameStyle.Normal);

                    // 文字列の描画
                    if (hanbaiRec != null && (hanbaiRec.linnum == 0 || i > 4)) {
                        switch (i) {
                            case 0: {   // 入力番号
                                    // The entry number is the input date as yyMMdd, then the group
                                    // and number zero-padded. For example, group 3 and number 42
                                    // give the suffix -03-0042.
                                    string text = string.Format("{0}-{1:00}-{2:0000}", MyApplication.GetDateString(hanbaiRec.inphzk, "yyMMdd"), hanbaiRec.grpnum, hanbaiRec.inpnum);
                                    scrollWnd.DrawText(e.Graphics, text, drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
                                    break;
                                }
                            case 1: {   // 日付
                                    string text = MyApplication.GetDateString(hanbaiRec.hizuke, "yy/MM/dd");
                                    scrollWnd.DrawText(e.Graphics, text, drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
                                    break;
                                }
                            case 2: // 伝票番号
                                scrollWnd.DrawText(e.Graphics, hanbaiRec.denpno.ToString(), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                break;
                            case 3: // 取引先名
                                scrollWnd.DrawText(e.Graphics, this.torisakiMst.GetShortName(tskkbn, hanbaiRec.tskcod), drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                break;
                            case 4: // 支店名
                                scrollWnd.DrawText(e.Graphics, this.sitenMst.GetShortName(tskkbn, hanbaiRec.tskcod, hanbaiRec.stncod), drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                break;
                            case 5: // 決済科目
                                // Codes are 1-based into CompanySetting.kamoku; code 1 reads entry
                                // 0, and code 0 leaves the cell blank.
                                scrollWnd.DrawText(e.Graphics, hanbaiRec.nkncod == 0 ? "" : CompanySetting.kamoku[hanbaiRec.nkncod - 1], drawFont, dataTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                                break;
                            case 6: // 補助科目
                                scrollWnd.DrawText(e.Graphics, hanbaiRec.bnkcod == 0 ? "" : CompanySetting.bnknam[hanbaiRec.bnkcod - 1], drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                break;
                            case 7: // 証憑番号
                                // The "#" format prints 0 as an empty string, so an unset number
                                // leaves the cell blank.
                                scrollWnd.DrawText(e.Graphics, hanbaiRec.bango.ToString("#"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                break;
                            case 8: {   // 手形期日
                                    string text = hanbaiRec.kijitu == MyApplication.NullDate ? "" : MyApplication.GetDateString(hanbaiRec.kijitu, "yy/MM/dd");
                                    scrollWnd.DrawText(e.Graphics, text, drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
                                    break;
                                }
                            case 9:     // 決済金額
                                // Thousands separators are added, for example 1234567 gives
                                // "1,234,567". A zero amount prints as blank.
                                scrollWnd.DrawText(e.Graphics, hanbaiRec.kingak.ToString("#,###,###"), drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                break;
                            default:
                                break;
                        }
                    }
                }

                drawY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// スクロールウィンドウによるデータの取得が行われると呼ばれます．
        /// </summary>
        private List<object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e)
        {
            List<object> recordSet = new List<object>();

            // A null record means the scroll window has no position yet, so a start key is built
            // from the filters and start date like the one in showButton_Click. It is stored back
            // in e.Record.
            if (e.Record == null) {
                HANBAIREC keyRec = new HANBAIREC();
                e.Record = keyRec;
                keyRec.tskkbn = tskkbn;
                keyRec.trdkbn = trdkbn;
                keyRec.trdtyp = trdtyp;
                if (this.dispOrder < 3)
                    keyRec.inphzk = this.beginDateTimePicker.Value.Date;
                else
                    keyRec.hizuke = this.beginDateTimePicker.Value.Date;
            }
            // Reads up to RecordCount rows in the requested direction; fewer come back at either
            // end of the data.
            this.hanbaiDat.OpenSqlDataReader(e.openMode, keyKind, (HANBAIREC)e.Record, e.RecordCount);
            for (int i = 0; i < e.RecordCount; i++) {
                HANBAIREC caRec = new HANBAIREC();
                if (this.hanbaiDat.ReadSqlDataReader(caRec) == false)
                    break;
                recordSet.Add(caRec);
            }
            this.hanbaiDat.CloseSqlDataReader();

            return recordSet;
        }

        /// <summary>
        /// スクロールウィンドウによる行データの比較が行われると呼ばれます。
        /// </summary>
        private int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e)
        {
            // Uses the same keyKind as the reads, so the scroll window's ordering agrees with the
            // database order.
            return HanbaiDat.Compare(this.keyKind, (HANBAIREC)e.Record, (HANBAIREC)e.Record2);
        }
        /// <summary>
        /// フォーマットに基づいて表示レイアウトを再計算します。
        /// </summary>
        private void RecalcHeaderLayout()
        {
            // Picker mode keeps the designer layout as it is.
            if (isSelectDialog)
                return;

            // 取引先コードエリア
            this.tskcodTextBox.Visible = this.torisakiCheckBox.Checked;
            this.tsknamTextBox.Visible = this.torisakiCheckBox.Checked;
            this.torisakiButton.Visible = this.torisakiCheckBox.Checked;
            this.sitenCheckBox.Visible = this.torisakiCheckBox.Checked && CompanySetting.kden[tskkbn].stninp == 1;
            this.stncodTextBox.Visible = this.sitenCheckBox.Visible && this.sitenCheckBox.Checked;
            this.stnnamTextBox.Visible = this.sitenCheckBox.Visible && this.sitenCheckBox.Checked;
            this.sitenButton.Visible = this.sitenCheckBox.Visible && this.sitenCheckBox.Checked;
            // Controls are chained left to right: checkbox, code, name with a 1-pixel gap, then
            // button. For example, checkbox right 109 and code width 69 give name left 179, and
            // name width 246 gives button left 425.
            if (torisakiCheckBox.Checked) {
                tskcodTextBox.Left = torisakiCheckBox.Right;
                tsknamTextBox.Left = tskcodTextBox.Right + 1;
                torisakiButton.Left = tsknamTextBox.Right;
            }
            int left = torisakiCheckBox.Checked ? torisakiButton.Right : torisakiCheckBox.Right;
            if (sitenCheckBox.Visible) {
                // The branch group starts 8 pixels after whichever partner control is rightmost.
                sitenCheckBox.Left = left + 8;
                if (sitenCheckBox.Checked) {
                    this.stncodTextBox.Left = sitenCheckBox.Right;
                    this.stnnamTextBox.Left = stncodTextBox.Right + 1;
                    sitenButton.Left = stnnamTextBox.Right;
                }
                left = sitenCheckBox.Checked ? sitenButton.Right : sitenCheckBox.Right;
            }
        }

        /// <summary>
        /// 「編集」メニューのメニュー項目がクリックされると呼ばれます．
        /// </summary>
        /// <remarks>
        /// 「編集」メニューの[新規作成]、[内容を変更]、[内容を複写]、[削除]、の各項目の
        /// 処理を行います。
        /// </remarks>
        private void editCommand_Click(object sender, EventArgs e)
        {
            KessaiDialog dlg = new KessaiDialog(tskkbn);
            // EditMode is 1 for modify, 2 for duplicate and 0 for anything else, which includes
            // the new-voucher item.
            dlg.EditMode = sender == this.modifyCommand ? 1 : sender == this.duplicateCommand ? 2 : 0;
            // The dialog gets this form so it can reach this form's public members.
            dlg.Prg002Form = this;
            dlg.ShowDialog();
        }

        /// <summary>
        /// 「削除」コマンドがクリックされると呼ばれます。
        /// </summary>
        private void deleteCommand_Click(object sender, EventArgs e)
        {
            HANBAIREC rec = new HANBAIREC();
            // The selected row is re-read from the database, and that fresh copy is what
            // DeleteDenpyo checks and deletes.
            if (this.scrollWnd.SelectedRowRecord != null && this.hanbaiDat.GetRecord(rec, (HANBAIREC)this.scrollWnd.SelectedRowRecord)) {
                DeleteDenpyo(rec);
            }
        }

        /// <summary>
        /// 「エクスポート」メニュー項目がクリックされると呼ばれます。
        /// </summary>
        private void exportMenuItem_Click(object sender, EventArgs e)
        {
            ConditionWnd.Usage usage = ConditionWnd.Usage.Export;
            ConditionWnd condWnd = new ConditionWnd(usage);
            // Three panes make up the export conditions: report range, export settings and partner
            // range.
            condWnd.AddPane(new ConditionPaneNippo(tskkbn, trdkbn));
            condWnd.AddPane(new ConditionPaneExport(this.dataKind));
            condWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
            ConditionDialog dlg = new ConditionDialog(MyApplication.GetTradeName(tskkbn, trdkbn) + "データのエクスポート", condWnd);
            if (dlg.ShowDialog() == DialogResult.OK) {
                // Conditions are saved before ExportFile runs; ExportFile reads its ranges and
                // order from MyApplication.Conditions.
                condWnd.SaveConditions();
                ExportFile();
            }
        }

        /// <summary>
        /// 新規入力画面を起動して新しい取引の入力を行わせる。
        /// </summary>
        public void EditNewDenpyo()
        {
            KessaiDialog dlg = new KessaiDialog(tskkbn);
            dlg.EditMode = 0;
            dlg.Prg002Form = this;
            dlg.ShowDialog();
        }

        /// <summary>
        /// 指定した取引に先行する取引が存在するか判断する。
        /// </summary>
        /// <param name="keyRecord">調査基準の取引を指定する</param>
        public bool HasPreviousRecord(HANBAIREC keyRecord)
        {
            // A backward read of one row from the key; any row found means an earlier record
            // exists under the current filter and key.
            this.hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.OpenKeyBackward, this.keyKind, keyRecord, 1);
            bool flag = this.hanbaiDat.SqlDataReaderHasRows;
            this.hanbaiDat.CloseSqlDataReader();
            return flag;
        }

        /// <summary>
        /// 指定した取引に後続する取引が存在するか判断する。
        /// </summary>
        /// <param name="keyRecord">調査基準の取引を指定する</param>
        public bool HasNextRecord(HANBAIREC keyRecord)
        {
            // A copy is used so the caller's record is not changed. linnum set to short.MaxValue
            // puts the key after every line of the same entry, so only a later entry counts.
            HANBAIREC keyRec = (HANBAIREC)keyRecord.Clone();
            keyRec.linnum = short.MaxValue;
            this.hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.OpenKeyForward, this.keyKind, keyRec, 1);
            bool flag = this.hanbaiDat.SqlDataReaderHasRows;
            this.hanbaiDat.CloseSqlDataReader();
            return flag;
        }

        /// <summary>
        /// 選択しているレコードから指定した方向に存在するレコードを選択表示させる。
        /// </summary>
        public bool MoveSelectedRecord(SetViewRecordMode setMode)
        {
            // Delegates to the scroll window, which moves the selection in the given direction and
            // returns its result.
            return this.scrollWnd.MoveSelectedRowRecord(setMode);
        }

        /// <summary>
        /// 指定した取引を変更したことによる画面の再表示を行う。
        /// </summary>
        public void UpdateList(HANBAIREC hanbaiRec)
        {
            // 更新後にキーの大小比較に関わる項目が変更されている可能性があるので、
            // 一旦選択していた項目の番号を記録して対象レコードをリストから検索する
            this.scrollWnd.SelectedRowRecord = hanbaiRec;
            // SelectedRowIndex is -1 when the record is not among the rows currently loaded, for
            // example when its key moved it elsewhere.
            int n = this.scrollWnd.SelectedRowIndex;
            if (n == -1) {
                // リスト上に存在しない場合は、近傍のレコードを表示させるために
                // 現日付の近傍レコードを選択表示させる
                this.scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.CurrentRow);
                return;
            }

            // リスト上の表示を更新する
            this.scrollWnd.InvalidateRecordList(n);
        }

        /// <summary>
        /// 指定した取引を削除する。
        /// </summary>
        /// <param name="hanbaiRec">削除する取引を指定する</param>
        public bool DeleteDenpyo(HANBAIREC hanbaiRec)
        {
            // 削除の可否をチェック
            if (MyApplication.HanbaiModifiable(hanbaiRec) == false) {
                // Vouchers that HanbaiModifiable rejects are refused before the user is asked
                // anything.
                ApplicationMessage.ShowErrorMessage("この伝票は削除できません");
                return false;
            }

            //-- 削除実行の確認
            if (ApplicationMessage.ConfirmExecution(
                "この" + MyApplication.GetDenpyoName(tskkbn, trdkbn) + "を削除しますか？",
                MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return false;
            }

            // 指定伝票の削除処理
            HanbaiDat hanbaiDat = new HanbaiDat();
            // A separate HanbaiDat is used so the form's filtered select command is left as it is.
            // Selecting on the six entry columns, without linnum, returns every line of the
            // voucher, and each line is deleted.
            hanbaiDat.CreateSelectCommandString(new string[] { "tskkbn", "trdkbn", "trdtyp", "inphzk", "grpnum", "inpnum" });
            hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.OpenKeyEqual, 0, hanbaiRec);
            if (hanbaiDat.SqlDataReaderHasRows) {
                HANBAIREC delRec = new HANBAIREC();
                while (hanbaiDat.ReadSqlDataReader(delRec)) {
                    hanbaiDat.DeleteRecord(delRec);
                }
            }
            hanbaiDat.CloseSqlDataReader();

            // 次のレコードを表示させる
            this.scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.CurrentRow);
            // Re-selecting at the current position reloads the list, so the deleted rows
            // disappear.
            return true;
        }

        /// <summary>
        /// リストをファイルにエクスポートします。
        /// </summary>
        private void ExportFile()
        {
            // Every range, order and partner bound below comes from the saved export conditions,
            // not from the controls on this form.
            Conditions conditions = MyApplication.Conditions;

            // Select文の作成
            string selectCommandString = string.Format("select * from Hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = 0", tskkbn, trdkbn);
            // Orders below 3 filter on input date using bgnday2[0] and endday2[0]. Order 3 filters
            // on trade date using the per-kind and per-trade range. Dates are written with the
            // current culture's short date format.
            if (conditions.nipodr[tskkbn, trdkbn] < 3) {
                selectCommandString += string.Format(" and inphzk >= '{0}' and inphzk <= '{1}'", conditions.bgnday2[0].ToShortDateString(), conditions.endday2[0].ToShortDateString());
            }
            else {
                selectCommandString += string.Format(" and hizuke >= '{0}' and hizuke <= '{1}'", conditions.bgnday[tskkbn, trdkbn].ToShortDateString(), conditions.endday[tskkbn, trdkbn].ToShortDateString());
            }
            // Orders 0 and 1 add the same user or group limit that the on-screen list uses.
            if (conditions.nipodr[tskkbn, trdkbn] == 0) {
                selectCommandString += string.Format(" and antcod = {0}", MyApplication.LoginAccount.actcod);
            }
            if (conditions.nipodr[tskkbn, trdkbn] == 1) {
                selectCommandString += string.Format(" and grpnum = {0}", UserSetting.WorkGroup);
            }
            // An empty partner bound leaves that side of the range open.
            if (conditions.bgntsk[tskkbn] != string.Empty) {
                selectCommandString += string.Format(" and tskcod >= '{0}'", EscapeSqlString(conditions.bgntsk[tskkbn]));
            }
            if (conditions.endtsk[tskkbn] != string.Empty) {
                selectCommandString += string.Format(" and tskcod <= '{0}'", EscapeSqlString(conditions.endtsk[tskkbn]));
            }
            // The export sorts by the same key columns as the list, ending with linnum so the
            // lines of each voucher stay in order.
            if (conditions.nipodr[tskkbn, trdkbn] < 3) {
                selectCommandString += " order by inphzk, grpnum, inpnum, linnum";
            }
            else {
                selectCommandString += " order by hizuke, inphzk, grpnum, inpnum, linnum";
            }
            this.hanbaiDat.OpenSqlDataReader(selectCommandString);
            if (hanbaiDat.SqlDataReaderHasRows == false) {
                this.hanbaiDat.CloseSqlDataReader();
                ApplicationMessage.ShowErrorMessage("該当するレコードがありません");
                return;
            }

            // 表示メッセージの設定
            string mainMessage = MyApplication.GetTradeName(tskkbn, trdkbn) + "データ";

            // 経過表示ダイアログの設定準備
            int recordCount = MdoTable.GetSelRecordCount(selectCommandString);

            // 経過表示ダイアログの開始
            ProgressDialog progressDialog = new ProgressDialog(mainMessage + "のエキスポート", 0, recordCount);
            progressDialog.UpperMessage = mainMessage + "をファイルに出力中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            // 区切り文字の指定
            string[] sepStr = new string[] { "\t", ";", "," };
            string csvSeparator = sepStr[UserSetting.Separator];

            // 売上データファイルへのエキスポート
            try {
                // The file is overwritten, not appended, and written in code page 932 (Shift_JIS).
                using (StreamWriter sw = new StreamWriter(UserSetting.ExportFile[dataKind], false, Encoding.GetEncoding(932))) {
                    // The optional header uses the same kden flags as the data rows, so header and
                    // data columns stay aligned.
                    if (UserSetting.AddHeader == true) {
                        sw.Write(MyApplication.GetTorisakiKindName(tskkbn) + "コード" + csvSeparator);
                        sw.Write(MyApplication.GetTorisakiKindName(tskkbn) + "名" + csvSeparator);
                        if (CompanySetting.kden[tskkbn].stninp == 1) {
                            sw.Write("支店コード" + csvSeparator);
                            sw.Write("支店名" + csvSeparator);
                        }
                        sw.Write(MyApplication.GetTradeName(tskkbn, trdkbn) + "日" + csvSeparator);
                        sw.Write("伝票番号" + csvSeparator);
                        sw.Write("科目コード" + csvSeparator);
                        sw.Write("科目名" + csvSeparator);
                        if (CompanySetting.kden[tskkbn].altinp == 1) {
                            sw.Write("補助科目コード" + csvSeparator);
                            sw.Write("補助科目名" + csvSeparator);
                        }
                        if (CompanySetting.kden[tskkbn].tekinp == 1) {
                            sw.Write("摘要" + csvSeparator);
                        }
                        sw.Write(MyApplication.GetTradeName(tskkbn, trdkbn) + "額" + csvSeparator);
                        if (CompanySetting.kden[tskkbn].tnoinp == 1) {
                            sw.Write("証憑番号" + csvSeparator);
                        }
                        if (CompanySetting.kden[tskkbn].kjtinp == 1) {
                            sw.Write("手形期日");
                        }
                        sw.WriteLine();
                    }
                    HANBAIREC hanbaiRec = new HANBAIREC();
                    while (this.hanbaiDat.ReadSqlDataReader(hanbaiRec)) {
                        progressDialog.Value++;
                        // On cancel the reader and progress dialog are closed and the method
                        // returns. Disposing the writer keeps whatever rows were already written.
                        if (progressDialog.CancelButtonClicked) {
                            this.hanbaiDat.CloseSqlDataReader();
                            progressDialog.Close();
                            return;
                        }
                        sw.Write(hanbaiRec.tskcod + csvSeparator);
                        sw.Write(this.torisakiMst.GetName(tskkbn, hanbaiRec.tskcod) + csvSeparator);
                        if (CompanySetting.kden[tskkbn].stninp == 1) {
                            sw.Write(hanbaiRec.stncod.ToString() + csvSeparator);
                            sw.Write(this.sitenMst.GetName(tskkbn, hanbaiRec.tskcod, hanbaiRec.stncod) + csvSeparator);
                        }
                        sw.Write(hanbaiRec.hizuke.ToString("yy/MM/dd") + csvSeparator);
                        sw.Write(hanbaiRec.denpno.ToString() + csvSeparator);
                        sw.Write(hanbaiRec.nkncod.ToString() + csvSeparator);
                        sw.Write((hanbaiRec.nkncod > 0 ? CompanySetting.kamoku[hanbaiRec.nkncod - 1] : "") + csvSeparator);
                        if (CompanySetting.kden[tskkbn].altinp == 1) {
                            sw.Write(hanbaiRec.bnkcod.ToString() + csvSeparator);
                            sw.Write((hanbaiRec.bnkcod > 0 ? CompanySetting.bnknam[hanbaiRec.bnkcod - 1] : "") + csvSeparator);
                        }
                        if (CompanySetting.kden[tskkbn].tekinp == 1) {
                            sw.Write(hanbaiRec.shnnam + csvSeparator);
                        }
                        // The amount is written unformatted, so zero appears as 0 here, unlike the
                        // blank shown in the grid.
                        sw.Write(hanbaiRec.kingak.ToString() + csvSeparator);
                        if (CompanySetting.kden[tskkbn].tnoinp == 1) {
                            sw.Write(hanbaiRec.bango.ToString() + csvSeparator);
                        }
                        if (CompanySetting.kden[tskkbn].kjtinp == 1) {
                            sw.Write(hanbaiRec.kijitu != MyApplication.NullDate ? hanbaiRec.kijitu.ToString("yy/MM/dd") : "");
                        }
                        sw.WriteLine();
                    }
                }
            }
            catch (Exception ex) {
                // Errors while writing are only reported. The reader is still closed and the
                // progress dialog still finishes.
                ApplicationMessage.ShowErrorMessage(ex.Message);
            }
            this.hanbaiDat.CloseSqlDataReader();

            // 経過表示ダイアログの終了
            progressDialog.LowerMessage = string.Format(mainMessage + "をファイルに {0} 件出力しました", progressDialog.Value);
            progressDialog.WaitClose();
        }
    }
}
