/*
 * A modal form for editing the shipping-destination records of one trading partner (tskkbn,
 * tskcod). It either steps through a HassosakiList or, when no list is set, edits a single record
 * and closes with OK. SetDialogData fills the controls, by editMode, from the list's selected
 * record, from OldHassosakiRec, or from a blank record with the next free code. UpdateRecord reads
 * the controls back, validates them, optionally asks to confirm, and writes through the list or
 * straight through HassosakiMst. Navigation, add and close all call UpdateRecord first and go on
 * only when it returns true. Set the properties before showing the form, since Load reads them.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Windows.Forms;
namespace Fine
{
    public class HassosakiDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Upper limit for the destination code; UpdateRecord rejects larger values before casting
        /// to short, and the next-code calculation stops counting up at it.
        /// </summary>
        private const int MAXCODE = 32700;
        /// <summary>
        /// Holds one of the HassosakiList mode constants (existing, additional, direct edit); it
        /// decides which record SetDialogData shows and how UpdateRecord treats duplicates and
        /// empty names.
        /// </summary>
        private int editMode;
        private byte tskkbn;
        private string tskcod;
        private byte kubunId;
        private HassosakiList hassosakiList;
        /// <summary>
        /// Read only when no list is set, as the starting record for existing or direct editing.
        /// </summary>
        private HASSOSAKIREC oldHassosakiRec;
        private HASSOSAKIREC newHassosakiRec;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton moveFirstButton;
        private System.Windows.Forms.ToolStripButton movePreviousButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton moveNextButton;
        private System.Windows.Forms.ToolStripButton moveLastButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton addNewButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Label hskcodLabel;
        private FenviVan.MultiByteTextBox hsknamTextBox;
        private System.Windows.Forms.Label hsknamLabel;
        private FenviVan.MultiByteTextBox adres1TextBox;
        private System.Windows.Forms.Label adressLabel;
        private FenviVan.MultiByteTextBox adres2TextBox;
        private FenviVan.MultiByteTextBox telnumTextBox;
        private System.Windows.Forms.Label telnumLabel;
        private FenviVan.MultiByteTextBox faxnumTextBox;
        private System.Windows.Forms.Label faxnumLabel;
        private FenviVan.NumericTextBox hskcodTextBox;
        private FenviVan.NumericTextBox zipcodTextBox;
        private System.Windows.Forms.Label zipcodLabel;
        private FenviVan.MultiByteTextBox shtnamTextBox;
        private System.Windows.Forms.Label shtnamLabel;
        private FenviVan.MultiByteTextBox bikoTextBox;
        private System.Windows.Forms.Label bikoLabel;
        private System.Windows.Forms.Button zipToAddressButton;
        private System.Windows.Forms.Button addressToZipButton;
        private FenviVan.MultiByteTextBox kbnnamTextBox;
        private FenviVan.NumericTextBox kbncodTextBox;
        private System.Windows.Forms.Button kubunButton;
        private System.Windows.Forms.Label kubunLabel;
        private FenviVan.MultiByteTextBox tntnamTextBox;
        private System.Windows.Forms.Label tntnamLabel;
        // 編集モードを設定するためのプロパティ
        public int EditMode { set { editMode = value; } }
        // 発送先リストをセットするためのプロパティ
        public HassosakiList HassosakiList { set { hassosakiList = value; } }
        // 直前の発送先レコードをセットするためのプロパティ
        public HASSOSAKIREC OldHassosakiRec { set { oldHassosakiRec = value; } }
        // ダイアログでの入力をプログラムで使用する場合のプロパティ
        public HASSOSAKIREC NewHassosakiRec { get { return newHassosakiRec; } }
        /// <summary>
        /// Lookups for district names and codes; kubunId selects which category of district codes
        /// is searched.
        /// </summary>
        KubunMst kubunMst = new KubunMst();
        /// <summary>
        /// Database access for the destination table, used both for reading the next free code and
        /// for writes when no list is set.
        /// </summary>
        HassosakiMst hassosakiMst = new HassosakiMst();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tskkbn">取引先区分</param>
        /// <param name="tskcod">取引先コード</param>
		public HassosakiDialog(byte tskkbn, string tskcod)
        {
            InitializeComponent();
            // 取引先区分と取引先コード
            this.tskkbn = tskkbn;
            this.tskcod = tskcod;
            // ダイアログのタイトル
            this.Text = CompanySetting.hsknam[tskkbn] + "登録";
            // The partner category indexes CompanySetting.hsknam, so the same form is titled for
            // each kind of partner.
            hsknamLabel.Text = CompanySetting.hsknam[tskkbn] + "名";
            // 地区区分を設定する
            kubunLabel.Text = MyApplication.GetKubunIdName(10);
            // kubunId is fixed here and used by every district lookup and by the district picker.
            kubunId = MyApplication.GetRealKubunId(10);
        }
        /// <summary>
        /// ロード時の処理
        /// </summary>
        private void HassosakiDialog_Load(object sender, System.EventArgs e)
        {
            if (hassosakiList == null)
            {
                // Without a list there is nothing to step through or delete, so the whole toolbar
                // is disabled and the form works on one record.
                toolStrip.Enabled = false;
            }
            SetDialogData();
        }
        /// <summary>
        /// キー入力確認
        /// </summary>
        private void HassosakiDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus forward, Shift+Enter moves it backward; the form receives the
                // key before the control because KeyPreview is set.
                bool enableForward = e.Modifiers != Keys.Shift;
                this.SelectNextControl(this.ActiveControl, enableForward, true, true, true);
                e.Handled = true;
            }
        }
        private void HassosakiDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter キー処理は KeyDown イベントで行うので、KeyPress イベントは手動で無効にする
            // ※ e.SuppressKeyPress = true では、ほかのコントロール上の Tab キーも無効になる
            if (e.KeyChar == '\r')
                e.Handled = true;
        }
        /// <summary>
        /// 最初のレコードへ移動ボタンを押した時の処理
        /// </summary>
        private void moveFirstButton_Click(object sender, System.EventArgs e)
        {
            // Pending edits are saved or confirmed first; if the user cancels or validation fails,
            // focus stays on the current record.
            if (!UpdateRecord(true)) return;
            // A false result leaves the list position and the displayed record unchanged.
            if (!hassosakiList.MoveSelectedRecord(FenviVan.SetViewRecordMode.First)) return;
            editMode = HassosakiList.EDITEXISTINGMODE;
            SetDialogData();
        }
        /// <summary>
        /// 前のレコードへ戻るボタンを押した時の処理
        /// </summary>
        private void movePreviousButton_Click(object sender, System.EventArgs e)
        {
            if (!UpdateRecord(true)) return;
            if (!hassosakiList.MoveSelectedRecord(FenviVan.SetViewRecordMode.Previous)) return;
            editMode = HassosakiList.EDITEXISTINGMODE;
            SetDialogData();
        }
        /// <summary>
        /// 次のレコードへ移動ボタンを押した時の処理
        /// </summary>
        private void moveNextButton_Click(object sender, System.EventArgs e)
        {
            if (!UpdateRecord(true)) return;
            if (!hassosakiList.MoveSelectedRecord(FenviVan.SetViewRecordMode.Next)) return;
            editMode = HassosakiList.EDITEXISTINGMODE;
            SetDialogData();
        }
        /// <summary>
        /// 最後のレコードへ移動ボタンを押した時の処理
        /// </summary>
        private void moveLastButton_Click(object sender, System.EventArgs e)
        {
            if (!UpdateRecord(true)) return;
            if (!hassosakiList.MoveSelectedRecord(FenviVan.SetViewRecordMode.Last)) return;
            editMode = HassosakiList.EDITEXISTINGMODE;
            SetDialogData();
        }
        /// <summary>
        /// 新規追加ボタンを押した時の処理
        /// </summary>
        private void addNewButton_Click(object sender, System.EventArgs e)
        {
            // A new record starts from a fresh code computed in SetDialogData, not from the
            // current field values.
            if (!UpdateRecord(true)) return;
            editMode = HassosakiList.ADDITIONALMODE;
            SetDialogData();
        }
        /// <summary>
        /// 削除ボタンを押した時の処理
        /// </summary>
        private void deleteButton_Click(object sender, System.EventArgs e)
        {
            var remainRec = new HASSOSAKIREC();
            // The record is re-read from the database by the displayed code; the button is enabled
            // only in existing-edit mode, and the toolbar is disabled when there is no list, so
            // hassosakiList is set here.
            if (hassosakiMst.GetRecord(remainRec, tskkbn, tskcod, (short)hskcodTextBox.Value))
            {
                /// レコード削除
                if (hassosakiList.DeleteRecord(remainRec))
                {
                    // After a successful delete the form switches to a blank new record instead of
                    // showing a neighbour.
                    editMode = HassosakiList.ADDITIONALMODE;
                    SetDialogData();
                }
            }
        }
        /// <summary>
        /// 登録ボタンを押した時の処理
        /// </summary>
        private void saveButton_Click(object sender, System.EventArgs e)
        {
            // Saving uses no confirmation prompt, unlike navigation and close.
            if (!UpdateRecord(false)) return;
            if (hassosakiList == null)
            {
                /// 登録モード
                DialogResult = DialogResult.OK;
                return;
            }
            // In list mode the form stays open and clears itself for the next entry.
            editMode = HassosakiList.ADDITIONALMODE;
            SetDialogData();
        }
        /// <summary>
        /// 住所から郵便番号を取得する処理
        /// </summary>
        private void addressToZipButton_Click(object sender, System.EventArgs e)
        {
            string address = adres1TextBox.Text + adres2TextBox.Text;
            int zipCode = MyApplication.ZipDic.GetZipCode(address);
            // A result of 0 is treated as no match for the combined address lines.
            if (zipCode == 0)
            {
                /// この住所から郵便番号が判別できない
                FenviVan.ApplicationMessage.ShowErrorMessage("この住所から郵便番号が判別できません");
            }
            else
            {
                zipcodTextBox.Value = zipCode;
            }
        }
        /// <summary>
        /// 郵便番号から住所を取得する処理
        /// </summary>
        private void zipToAddressButton_Click(object sender, System.EventArgs e)
        {
            ZipToAddressDialog zipToAddressDialog = new ZipToAddressDialog((int)zipcodTextBox.Value);
            if (zipToAddressDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the first address line is replaced; the second line keeps what the user
                // typed.
                adres1TextBox.Text = zipToAddressDialog.Address;
            }
        }
        /// <summary>
        /// 地区コードが変更された時の処理
        /// </summary>
        private void kbncodTextBox_Leave(object sender, System.EventArgs e)
        {
            KUBUNREC kubunRec = new KUBUNREC();
            // A code of 0 means no district and just clears the name.
            if (kbncodTextBox.Value != 0)
            {
                if (!kubunMst.GetRecord(kubunRec, kubunId, (short)kbncodTextBox.Value))
                {
                    // この地区コードは登録されていません
                    FenviVan.ApplicationMessage.ShowErrorMessage("この地区コードは登録されていません");
                    // On an unknown code, focus returns to the field and the name box keeps its
                    // previous text.
                    this.kbncodTextBox.Focus();
                    return;
                }
                this.kbnnamTextBox.Text = kubunRec.kbnnam;
            }
            else
            {
                this.kbnnamTextBox.Text = "";
            }
        }
        /// <summary>
        /// 地区ボタンを押した時の処理
        /// </summary>
        private void kubunButton_Click(object sender, System.EventArgs e)
        {
            KubunForm kubunForm = new KubunForm(kubunId, true);
            if (kubunForm.ShowDialog() == DialogResult.OK)
            {
                kbncodTextBox.Value = kubunForm.SelectedRecord.kbncod;
                kbnnamTextBox.Text = kubunForm.SelectedRecord.kbnnam;
            }
        }
        /// <summary>
        /// 閉じるボタンを押した時の処理
        /// </summary>
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            // The dialog stays open when saving fails or is cancelled.
            // Under Mono a button's own result closes the dialog even after the handler sets None, so it closes only here.
            if (!UpdateRecord(true))
            {
                // None keeps the form open; Cancel closes it once any changes are saved or
                // deliberately not saved.
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// 表示データをセットする
        /// </summary>
        private void SetDialogData()
        {
            bool hasPreviousRecord = false;
            bool hasNextRecord = false;
            HASSOSAKIREC record = null;
            if (hassosakiList != null)
            {
                /// リストサイズゼロならデフォルト値表示 
                if (hassosakiList.SelectedRecord != null)
                {
                    // A clone is shown so that edits in the controls never touch the list's own
                    // record.
                    record = (HASSOSAKIREC)hassosakiList.SelectedRecord.Clone();
                    hasPreviousRecord = hassosakiList.HasPreviousRecord(record);
                    hasNextRecord = hassosakiList.HasNextRecord(record);
                }
                else
                {
                    // An empty list forces new-entry mode whatever mode the caller set.
                    editMode = HassosakiList.ADDITIONALMODE;
                }
            }
            else if (editMode == HassosakiList.EDITEXISTINGMODE)
            {
                record = oldHassosakiRec;
            }
            else if (editMode == HassosakiList.DIRECTEDITMODE)
            {
                // Direct editing without a list starts from OldHassosakiRec when given, else from
                // a blank record.
                record = oldHassosakiRec ?? new HASSOSAKIREC();
            }
            // In new-entry mode the record is replaced by a blank one even when the list had a
            // selected record; the navigation buttons still follow the selected record's position.
            if (editMode == HassosakiList.ADDITIONALMODE)
            {
                /// 新規追加モード
                /// 発送先コードの初期値を計算
                record = new HASSOSAKIREC();
                record.hskcod = 1;
                hassosakiMst.OpenSqlDataReader(string.Format(
                    "select top 1 * from hassosaki where tskkbn = {0} and tskcod = '{1}' order by hskcod desc",
                    tskkbn, (tskcod ?? "").Replace("'", "''")));
                if (hassosakiMst.SqlDataReaderHasRows)
                {
                    HASSOSAKIREC remainRec = new HASSOSAKIREC();
                    hassosakiMst.ReadSqlDataReader(remainRec);
                    // Example: highest existing code 41 gives 42; no rows, or a highest code of
                    // 32700 or more, leaves the default of 1.
                    if (remainRec.hskcod < MAXCODE) record.hskcod = (short)(remainRec.hskcod + 1);
                }
                hassosakiMst.CloseSqlDataReader();
            }
            // Direct edit shows code 0, so the user must type a code; UpdateRecord treats a zero
            // code with no name as nothing to save.
            hskcodTextBox.Value = (editMode == HassosakiList.DIRECTEDITMODE) ? (short)0 : record.hskcod;
            // The code of an existing record is locked because it is part of the key used to find
            // the record again.
            hskcodTextBox.ReadOnly = (editMode == HassosakiList.EDITEXISTINGMODE) ? true : false;
            hskcodTextBox.TabStop = (editMode == HassosakiList.EDITEXISTINGMODE) ? false : true;
            hsknamTextBox.Text = record.hsknam;
            shtnamTextBox.Text = record.shtnam;
            tntnamTextBox.Text = record.tntnam;
            zipcodTextBox.Value = record.zipcod;
            adres1TextBox.Text = record.adres1;
            adres2TextBox.Text = record.adres2;
            telnumTextBox.Text = record.teleno;
            faxnumTextBox.Text = record.faxno;
            kbncodTextBox.Value = record.kbncod;
            kbnnamTextBox.Text = kubunMst.GetName(kubunId, record.kbncod);
            bikoTextBox.Text = record.biko;
            moveFirstButton.Enabled = hasPreviousRecord;
            movePreviousButton.Enabled = hasPreviousRecord;
            moveNextButton.Enabled = hasNextRecord;
            moveLastButton.Enabled = hasNextRecord;
            // Delete is possible only for a record already stored, that is, in existing-edit mode.
            deleteButton.Enabled = (editMode == HassosakiList.EDITEXISTINGMODE) ? true : false;
            if (editMode != HassosakiList.EDITEXISTINGMODE)
            {
                this.hskcodTextBox.Focus();
            }
            else
            {
                this.hsknamTextBox.Focus();
            }
        }
		/// <summary>
		/// データベースを更新する
		/// </summary>
		private bool UpdateRecord(bool confirm)
		{
			// hskcodTextBox accepts up to 5 digits (99999), beyond the short range, so this check
			// must run before the cast below.
			if (hskcodTextBox.Value > MAXCODE)
			{
				// コードの最大値は32700
				FenviVan.ApplicationMessage.ShowErrorMessage(CompanySetting.hsknam[tskkbn] + "コードの最大値は" + MAXCODE + "です。");
				return false;
			}
			// The record is built entirely from the controls plus the fixed partner key; trailing
			// spaces are trimmed from every text field.
			var record = new HASSOSAKIREC();
			record.tskkbn = tskkbn;
			record.tskcod = tskcod;
			record.hskcod = (short)hskcodTextBox.Value;
			record.hsknam = hsknamTextBox.Text.TrimEnd();
			record.shtnam = shtnamTextBox.Text.TrimEnd();
			record.tntnam = tntnamTextBox.Text.TrimEnd();
			record.zipcod = (int)zipcodTextBox.Value;
			record.adres1 = adres1TextBox.Text.TrimEnd();
			record.adres2 = adres2TextBox.Text.TrimEnd();
			record.teleno = telnumTextBox.Text.TrimEnd();
			record.faxno = faxnumTextBox.Text.TrimEnd();
			record.kbncod = (short)kbncodTextBox.Value;
			record.biko = bikoTextBox.Text.TrimEnd();
			if (record.hskcod == 0)
			{
				// コードゼロなら発送先名入力は無視する
				if (record.hsknam.Length > 0)
				{
					// （取引先区分名）コードが入力されていません
					FenviVan.ApplicationMessage.ShowErrorMessage(CompanySetting.hsknam[tskkbn] + "コードが入力されていません");
					return false;
				}
				// True lets the caller move on; nothing is written.
				return true; // 発送先コードゼロ、発送先名なし何もしない。
			}
			// An empty name on a new record means an abandoned entry and is silently skipped; on
			// an existing record the name is required.
			if (record.hsknam.Length == 0)
			{
				// 発送先名が未入力のとき
				if (editMode != HassosakiList.EDITEXISTINGMODE)
				{
					// 新規入力のときは何もしない
					return true;
				}
				// 取引先区分
				FenviVan.ApplicationMessage.ShowErrorMessage(CompanySetting.hsknam[tskkbn] + "が入力されていません");
				return false;
			}
			var existingRec = new HASSOSAKIREC();
			// Found is looked up by the key of the record just built, so in edit mode a missing
			// row falls through to an insert.
			bool found = hassosakiMst.GetRecord(existingRec, record);
			if (found)
			{
				// In new-entry or direct-edit mode an existing key is a duplicate and the save is
				// refused.
				if (editMode != HassosakiList.EDITEXISTINGMODE)
				{
					// 発送先区分
					FenviVan.ApplicationMessage.ShowErrorMessage("この" + CompanySetting.hsknam[tskkbn] + "コードは既に登録されています");
					return false;
				}
				// An unchanged existing record needs neither a prompt nor a write.
				if (record.Eqauls(existingRec))
				{
					// 更新するものは何もないので元の位置に戻る
					return true;
				}
			}
			if (confirm)
			{
				// 更新の確認を求める
				DialogResult result = FenviVan.ApplicationMessage.ConfirmExecution(
					string.Format("「{0} {1}」の変更を保存しますか？", record.hskcod, record.hsknam),
					MessageBoxButtons.YesNoCancel);
				// Cancel returns false so the caller stays on this record with its edits intact.
				if (result == DialogResult.Cancel)
				{
					return false; // キャンセル
				}
				if (result == DialogResult.No)
				{
					// 変更を保存しない
					newHassosakiRec = record;
					return true;
				}
			}
			if (hassosakiList != null)
			{
				// In list mode the list performs the insert or update; NewHassosakiRec is not set
				// on this path.
				return hassosakiList.UpdateRecord(record, found);
			}
			if (!found)
			{
				// データベースにレコードを追加する
				if (!hassosakiMst.InsertRecord(record))
				{
					// 発送先
					FenviVan.ApplicationMessage.ShowErrorMessage(CompanySetting.hsknam[tskkbn] + "レコードの追加ができません");
					return false;
				}
			}
			else
			{
				// データベースのレコードを書き替える
				if (!hassosakiMst.UpdateRecord(record))
				{
					// 発送先
					FenviVan.ApplicationMessage.ShowErrorMessage(CompanySetting.hsknam[tskkbn] + "レコードの更新ができません");
					return false;
				}
			}
			// Set only after a successful insert or update, so callers see the values that reached
			// the database.
			newHassosakiRec = record;
			return true;
        }
        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout; the placeholder values 99999 and 9999 and the read-only code box are
        /// all reset by SetDialogData at Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HassosakiDialog));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.moveFirstButton = new System.Windows.Forms.ToolStripButton();
            this.movePreviousButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.moveNextButton = new System.Windows.Forms.ToolStripButton();
            this.moveLastButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addNewButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.hskcodLabel = new System.Windows.Forms.Label();
            this.hsknamLabel = new System.Windows.Forms.Label();
            this.adressLabel = new System.Windows.Forms.Label();
            this.telnumLabel = new System.Windows.Forms.Label();
            this.faxnumLabel = new System.Windows.Forms.Label();
            this.hskcodTextBox = new FenviVan.NumericTextBox();
            this.faxnumTextBox = new FenviVan.MultiByteTextBox();
            this.telnumTextBox = new FenviVan.MultiByteTextBox();
            this.adres2TextBox = new FenviVan.MultiByteTextBox();
            this.adres1TextBox = new FenviVan.MultiByteTextBox();
            this.hsknamTextBox = new FenviVan.MultiByteTextBox();
            this.zipcodTextBox = new FenviVan.NumericTextBox();
            this.zipcodLabel = new System.Windows.Forms.Label();
            this.shtnamTextBox = new FenviVan.MultiByteTextBox();
            this.shtnamLabel = new System.Windows.Forms.Label();
            this.bikoTextBox = new FenviVan.MultiByteTextBox();
            this.bikoLabel = new System.Windows.Forms.Label();
            this.zipToAddressButton = new System.Windows.Forms.Button();
            this.addressToZipButton = new System.Windows.Forms.Button();
            this.kbnnamTextBox = new FenviVan.MultiByteTextBox();
            this.kbncodTextBox = new FenviVan.NumericTextBox();
            this.kubunButton = new System.Windows.Forms.Button();
            this.kubunLabel = new System.Windows.Forms.Label();
            this.tntnamTextBox = new FenviVan.MultiByteTextBox();
            this.tntnamLabel = new System.Windows.Forms.Label();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveFirstButton,
            this.movePreviousButton,
            this.toolStripSeparator1,
            this.moveNextButton,
            this.moveLastButton,
            this.toolStripSeparator2,
            this.addNewButton,
            this.deleteButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(442, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // moveFirstButton
            // 
            this.moveFirstButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveFirstButton.Image = ((System.Drawing.Image)(resources.GetObject("moveFirstButton.Image")));
            this.moveFirstButton.Name = "moveFirstButton";
            this.moveFirstButton.RightToLeftAutoMirrorImage = true;
            this.moveFirstButton.Size = new System.Drawing.Size(23, 22);
            this.moveFirstButton.Text = "最初に移動";
            this.moveFirstButton.Click += new System.EventHandler(this.moveFirstButton_Click);
            // 
            // movePreviousButton
            // 
            this.movePreviousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.movePreviousButton.Image = ((System.Drawing.Image)(resources.GetObject("movePreviousButton.Image")));
            this.movePreviousButton.Name = "movePreviousButton";
            this.movePreviousButton.RightToLeftAutoMirrorImage = true;
            this.movePreviousButton.Size = new System.Drawing.Size(23, 22);
            this.movePreviousButton.Text = "前に戻る";
            this.movePreviousButton.Click += new System.EventHandler(this.movePreviousButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // moveNextButton
            // 
            this.moveNextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveNextButton.Image = ((System.Drawing.Image)(resources.GetObject("moveNextButton.Image")));
            this.moveNextButton.Name = "moveNextButton";
            this.moveNextButton.RightToLeftAutoMirrorImage = true;
            this.moveNextButton.Size = new System.Drawing.Size(23, 22);
            this.moveNextButton.Text = "次に移動";
            this.moveNextButton.Click += new System.EventHandler(this.moveNextButton_Click);
            // 
            // moveLastButton
            // 
            this.moveLastButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveLastButton.Image = ((System.Drawing.Image)(resources.GetObject("moveLastButton.Image")));
            this.moveLastButton.Name = "moveLastButton";
            this.moveLastButton.RightToLeftAutoMirrorImage = true;
            this.moveLastButton.Size = new System.Drawing.Size(23, 22);
            this.moveLastButton.Text = "最後に移動";
            this.moveLastButton.Click += new System.EventHandler(this.moveLastButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // addNewButton
            // 
            this.addNewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addNewButton.Image = ((System.Drawing.Image)(resources.GetObject("addNewButton.Image")));
            this.addNewButton.Name = "addNewButton";
            this.addNewButton.RightToLeftAutoMirrorImage = true;
            this.addNewButton.Size = new System.Drawing.Size(23, 22);
            this.addNewButton.Text = "新規追加";
            this.addNewButton.Click += new System.EventHandler(this.addNewButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.RightToLeftAutoMirrorImage = true;
            this.deleteButton.Size = new System.Drawing.Size(23, 22);
            this.deleteButton.Text = "削除";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(225, 344);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 28);
            this.closeButton.TabIndex = 27;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.saveButton.Location = new System.Drawing.Point(145, 344);
            this.saveButton.Margin = new System.Windows.Forms.Padding(4);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(72, 28);
            this.saveButton.TabIndex = 26;
            this.saveButton.Text = "登録";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // hskcodLabel
            // 
            this.hskcodLabel.AutoSize = true;
            this.hskcodLabel.Location = new System.Drawing.Point(12, 38);
            this.hskcodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.hskcodLabel.Name = "hskcodLabel";
            this.hskcodLabel.Size = new System.Drawing.Size(40, 15);
            this.hskcodLabel.TabIndex = 1;
            this.hskcodLabel.Text = "コード";
            // 
            // hsknamLabel
            // 
            this.hsknamLabel.AutoSize = true;
            this.hsknamLabel.Location = new System.Drawing.Point(12, 66);
            this.hsknamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.hsknamLabel.Name = "hsknamLabel";
            this.hsknamLabel.Size = new System.Drawing.Size(67, 15);
            this.hsknamLabel.TabIndex = 3;
            this.hsknamLabel.Text = "発送先名";
            // 
            // adressLabel
            // 
            this.adressLabel.AutoSize = true;
            this.adressLabel.Location = new System.Drawing.Point(12, 178);
            this.adressLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.adressLabel.Name = "adressLabel";
            this.adressLabel.Size = new System.Drawing.Size(37, 15);
            this.adressLabel.TabIndex = 13;
            this.adressLabel.Text = "住所";
            // 
            // telnumLabel
            // 
            this.telnumLabel.AutoSize = true;
            this.telnumLabel.Location = new System.Drawing.Point(12, 234);
            this.telnumLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.telnumLabel.Name = "telnumLabel";
            this.telnumLabel.Size = new System.Drawing.Size(67, 15);
            this.telnumLabel.TabIndex = 16;
            this.telnumLabel.Text = "電話番号";
            // 
            // faxnumLabel
            // 
            this.faxnumLabel.AutoSize = true;
            this.faxnumLabel.Location = new System.Drawing.Point(12, 262);
            this.faxnumLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.faxnumLabel.Name = "faxnumLabel";
            this.faxnumLabel.Size = new System.Drawing.Size(63, 15);
            this.faxnumLabel.TabIndex = 18;
            this.faxnumLabel.Text = "FAX番号";
            // 
            // hskcodTextBox
            // 
            this.hskcodTextBox.Format = "#####";
            this.hskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.hskcodTextBox.Location = new System.Drawing.Point(100, 35);
            this.hskcodTextBox.MaxLength = 5;
            this.hskcodTextBox.Name = "hskcodTextBox";
            this.hskcodTextBox.ReadOnly = true;
            this.hskcodTextBox.Sign = false;
            this.hskcodTextBox.Size = new System.Drawing.Size(48, 22);
            this.hskcodTextBox.TabIndex = 2;
            this.hskcodTextBox.TabStop = false;
            this.hskcodTextBox.Text = "99999";
            this.hskcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.hskcodTextBox.Value = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            // 
            // faxnumTextBox
            // 
            this.faxnumTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.faxnumTextBox.Location = new System.Drawing.Point(100, 259);
            this.faxnumTextBox.MaxLength = 14;
            this.faxnumTextBox.Name = "faxnumTextBox";
            this.faxnumTextBox.Size = new System.Drawing.Size(121, 22);
            this.faxnumTextBox.TabIndex = 19;
            // 
            // telnumTextBox
            // 
            this.telnumTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.telnumTextBox.Location = new System.Drawing.Point(100, 231);
            this.telnumTextBox.MaxLength = 14;
            this.telnumTextBox.Name = "telnumTextBox";
            this.telnumTextBox.Size = new System.Drawing.Size(121, 22);
            this.telnumTextBox.TabIndex = 17;
            // 
            // adres2TextBox
            // 
            this.adres2TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.adres2TextBox.Location = new System.Drawing.Point(100, 203);
            this.adres2TextBox.MaxLength = 40;
            this.adres2TextBox.Name = "adres2TextBox";
            this.adres2TextBox.Size = new System.Drawing.Size(328, 22);
            this.adres2TextBox.TabIndex = 15;
            // 
            // adres1TextBox
            // 
            this.adres1TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.adres1TextBox.Location = new System.Drawing.Point(100, 175);
            this.adres1TextBox.MaxLength = 40;
            this.adres1TextBox.Name = "adres1TextBox";
            this.adres1TextBox.Size = new System.Drawing.Size(328, 22);
            this.adres1TextBox.TabIndex = 14;
            // 
            // hsknamTextBox
            // 
            this.hsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.hsknamTextBox.Location = new System.Drawing.Point(100, 63);
            this.hsknamTextBox.MaxLength = 40;
            this.hsknamTextBox.Name = "hsknamTextBox";
            this.hsknamTextBox.Size = new System.Drawing.Size(328, 22);
            this.hsknamTextBox.TabIndex = 4;
            // 
            // zipcodTextBox
            // 
            this.zipcodTextBox.Format = "#######";
            this.zipcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.zipcodTextBox.Location = new System.Drawing.Point(100, 147);
            this.zipcodTextBox.MaxLength = 7;
            this.zipcodTextBox.Name = "zipcodTextBox";
            this.zipcodTextBox.Sign = false;
            this.zipcodTextBox.Size = new System.Drawing.Size(64, 22);
            this.zipcodTextBox.TabIndex = 10;
            this.zipcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.zipcodTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // zipcodLabel
            // 
            this.zipcodLabel.AutoSize = true;
            this.zipcodLabel.Location = new System.Drawing.Point(12, 150);
            this.zipcodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zipcodLabel.Name = "zipcodLabel";
            this.zipcodLabel.Size = new System.Drawing.Size(67, 15);
            this.zipcodLabel.TabIndex = 9;
            this.zipcodLabel.Text = "郵便番号";
            // 
            // shtnamTextBox
            // 
            this.shtnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shtnamTextBox.Location = new System.Drawing.Point(100, 91);
            this.shtnamTextBox.MaxLength = 24;
            this.shtnamTextBox.Name = "shtnamTextBox";
            this.shtnamTextBox.Size = new System.Drawing.Size(196, 22);
            this.shtnamTextBox.TabIndex = 6;
            // 
            // shtnamLabel
            // 
            this.shtnamLabel.AutoSize = true;
            this.shtnamLabel.Location = new System.Drawing.Point(12, 94);
            this.shtnamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shtnamLabel.Name = "shtnamLabel";
            this.shtnamLabel.Size = new System.Drawing.Size(52, 15);
            this.shtnamLabel.TabIndex = 5;
            this.shtnamLabel.Text = "短縮名";
            // 
            // bikoTextBox
            // 
            this.bikoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bikoTextBox.Location = new System.Drawing.Point(100, 315);
            this.bikoTextBox.MaxLength = 50;
            this.bikoTextBox.Name = "bikoTextBox";
            this.bikoTextBox.Size = new System.Drawing.Size(328, 22);
            this.bikoTextBox.TabIndex = 25;
            // 
            // bikoLabel
            // 
            this.bikoLabel.AutoSize = true;
            this.bikoLabel.Location = new System.Drawing.Point(12, 318);
            this.bikoLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bikoLabel.Name = "bikoLabel";
            this.bikoLabel.Size = new System.Drawing.Size(37, 15);
            this.bikoLabel.TabIndex = 24;
            this.bikoLabel.Text = "備考";
            // 
            // zipToAddressButton
            // 
            this.zipToAddressButton.Location = new System.Drawing.Point(256, 147);
            this.zipToAddressButton.Name = "zipToAddressButton";
            this.zipToAddressButton.Size = new System.Drawing.Size(80, 22);
            this.zipToAddressButton.TabIndex = 12;
            this.zipToAddressButton.TabStop = false;
            this.zipToAddressButton.Text = "〒→住所";
            this.zipToAddressButton.UseVisualStyleBackColor = true;
            this.zipToAddressButton.Click += new System.EventHandler(this.zipToAddressButton_Click);
            // 
            // addressToZipButton
            // 
            this.addressToZipButton.Location = new System.Drawing.Point(170, 147);
            this.addressToZipButton.Name = "addressToZipButton";
            this.addressToZipButton.Size = new System.Drawing.Size(80, 22);
            this.addressToZipButton.TabIndex = 11;
            this.addressToZipButton.TabStop = false;
            this.addressToZipButton.Text = "住所→〒";
            this.addressToZipButton.UseVisualStyleBackColor = true;
            this.addressToZipButton.Click += new System.EventHandler(this.addressToZipButton_Click);
            // 
            // kbnnamTextBox
            // 
            this.kbnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kbnnamTextBox.Location = new System.Drawing.Point(142, 287);
            this.kbnnamTextBox.Name = "kbnnamTextBox";
            this.kbnnamTextBox.ReadOnly = true;
            this.kbnnamTextBox.Size = new System.Drawing.Size(191, 22);
            this.kbnnamTextBox.TabIndex = 22;
            this.kbnnamTextBox.TabStop = false;
            // 
            // kbncodTextBox
            // 
            this.kbncodTextBox.Format = "####";
            this.kbncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kbncodTextBox.Location = new System.Drawing.Point(100, 287);
            this.kbncodTextBox.MaxLength = 4;
            this.kbncodTextBox.Name = "kbncodTextBox";
            this.kbncodTextBox.Sign = false;
            this.kbncodTextBox.Size = new System.Drawing.Size(39, 22);
            this.kbncodTextBox.TabIndex = 21;
            this.kbncodTextBox.Text = "9999";
            this.kbncodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kbncodTextBox.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.kbncodTextBox.Leave += new System.EventHandler(this.kbncodTextBox_Leave);
            // 
            // kubunButton
            // 
            this.kubunButton.Location = new System.Drawing.Point(335, 287);
            this.kubunButton.Name = "kubunButton";
            this.kubunButton.Size = new System.Drawing.Size(22, 22);
            this.kubunButton.TabIndex = 23;
            this.kubunButton.TabStop = false;
            this.kubunButton.Text = "...";
            this.kubunButton.UseVisualStyleBackColor = true;
            this.kubunButton.Click += new System.EventHandler(this.kubunButton_Click);
            // 
            // kubunLabel
            // 
            this.kubunLabel.AutoSize = true;
            this.kubunLabel.Location = new System.Drawing.Point(12, 290);
            this.kubunLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kubunLabel.Name = "kubunLabel";
            this.kubunLabel.Size = new System.Drawing.Size(82, 15);
            this.kubunLabel.TabIndex = 20;
            this.kubunLabel.Text = "発送先区分";
            // 
            // tntnamTextBox
            // 
            this.tntnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tntnamTextBox.Location = new System.Drawing.Point(100, 119);
            this.tntnamTextBox.MaxLength = 40;
            this.tntnamTextBox.Name = "tntnamTextBox";
            this.tntnamTextBox.Size = new System.Drawing.Size(328, 22);
            this.tntnamTextBox.TabIndex = 8;
            // 
            // tntnamLabel
            // 
            this.tntnamLabel.AutoSize = true;
            this.tntnamLabel.Location = new System.Drawing.Point(12, 122);
            this.tntnamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tntnamLabel.Name = "tntnamLabel";
            this.tntnamLabel.Size = new System.Drawing.Size(67, 15);
            this.tntnamLabel.TabIndex = 7;
            this.tntnamLabel.Text = "担当者名";
            // 
            // HassosakiDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 378);
            this.Controls.Add(this.tntnamTextBox);
            this.Controls.Add(this.tntnamLabel);
            this.Controls.Add(this.kbnnamTextBox);
            this.Controls.Add(this.kbncodTextBox);
            this.Controls.Add(this.kubunButton);
            this.Controls.Add(this.kubunLabel);
            this.Controls.Add(this.zipToAddressButton);
            this.Controls.Add(this.addressToZipButton);
            this.Controls.Add(this.bikoTextBox);
            this.Controls.Add(this.bikoLabel);
            this.Controls.Add(this.shtnamTextBox);
            this.Controls.Add(this.shtnamLabel);
            this.Controls.Add(this.zipcodTextBox);
            this.Controls.Add(this.zipcodLabel);
            this.Controls.Add(this.hskcodTextBox);
            this.Controls.Add(this.faxnumTextBox);
            this.Controls.Add(this.faxnumLabel);
            this.Controls.Add(this.telnumTextBox);
            this.Controls.Add(this.telnumLabel);
            this.Controls.Add(this.adres2TextBox);
            this.Controls.Add(this.adres1TextBox);
            this.Controls.Add(this.adressLabel);
            this.Controls.Add(this.hsknamTextBox);
            this.Controls.Add(this.hsknamLabel);
            this.Controls.Add(this.hskcodLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HassosakiDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "発送先登録";
            this.Load += new System.EventHandler(this.HassosakiDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HassosakiDialog_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HassosakiDialog_KeyPress);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
