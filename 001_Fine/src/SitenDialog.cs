/*
 * Edits the branch records of one tskkbn/tskcod pair in a modal form, moving through the records
 * held by a SitenList and writing changes back through it. SetDialogData fills the controls from
 * the list's selected record, or from a blank one, according to editMode. UpdateRecord reads the
 * controls back, validates them and saves after an optional Yes/No/Cancel prompt. The navigation,
 * add, save and close actions first call UpdateRecord and stop when it returns false, so a failed
 * check or a Cancel answer keeps the user on the current record. SitenList must be assigned before
 * the form loads, because Load reads it at once.
 */
namespace Fine
{
    public class SitenDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// 0 shows a blank new record, 1 edits the selected record with its code locked, and 2
        /// loads the selected record's fields but clears the code.
        /// </summary>
        private int editMode;
        /// <summary>
        /// With tskcod, fixed for the dialog's lifetime: it is stamped onto every saved record and
        /// used as part of the key when deleting.
        /// </summary>
        private byte tskkbn;
        private string tskcod;
        private Fine.SitenList sitenList;

        public int EditMode { set { this.editMode = value; } }
        public Fine.SitenList SitenList { set { this.sitenList = value; } }

        private Fine.SitenMst sitenMst = new Fine.SitenMst();
        /// <summary>
        /// Holds the loaded record's eosinf, which has no control on the form, so UpdateRecord can
        /// write it back unchanged instead of losing it.
        /// </summary>
        private string eosinf = "";

        public SitenDialog(byte tskkbn, string tskcod)
        {
            this.InitializeComponent();

            this.tskkbn = tskkbn;
            this.tskcod = tskcod;
        }

        private void SitenDialog_Load(object sender, System.EventArgs e)
        {
            this.SetDialogData();
        }

        private void SitenDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // KeyPreview is set, so the form sees Enter before the focused control. Enter
                // moves forward, and only Shift on its own moves backward, because Shift+Ctrl does
                // not equal Shift.
                this.SelectNextControl(this.ActiveControl, e.Modifiers != System.Windows.Forms.Keys.Shift, true, true, true);
                e.Handled = true;
            }
        }

        private void SitenDialog_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Swallows the carriage return character that follows the handled KeyDown, so the
            // focused control never receives it.
            if (e.KeyChar == 0xd)
                e.Handled = true;
        }

        private void moveFirstButton_Click(object sender, System.EventArgs e)
        {
            // Saves or discards the current edits first; a false result (a validation error or
            // Cancel) leaves the dialog on the current record.
            if (!this.UpdateRecord(true))
                return;
            // A false result from the list leaves the form unchanged; otherwise the newly selected
            // record is loaded for editing with its code locked.
            if (this.sitenList.MoveSelectedRecord(FenviVan.SetViewRecordMode.First) == false)
                return;
            this.editMode = 1;
            this.SetDialogData();
        }

        private void movePreviousButton_Click(object sender, System.EventArgs e)
        {
            if (!this.UpdateRecord(true))
                return;
            if (this.sitenList.MoveSelectedRecord(FenviVan.SetViewRecordMode.Previous) == false)
                return;
            this.editMode = 1;
            this.SetDialogData();
        }

        private void moveNextButton_Click(object sender, System.EventArgs e)
        {
            if (!this.UpdateRecord(true))
                return;
            if (this.sitenList.MoveSelectedRecord(FenviVan.SetViewRecordMode.Next) == false)
                return;
            this.editMode = 1;
            this.SetDialogData();
        }

        private void moveLastButton_Click(object sender, System.EventArgs e)
        {
            if (!this.UpdateRecord(true))
                return;
            if (this.sitenList.MoveSelectedRecord(FenviVan.SetViewRecordMode.Last) == false)
                return;
            this.editMode = 1;
            this.SetDialogData();
        }

        private void addNewButton_Click(object sender, System.EventArgs e)
        {
            if (!this.UpdateRecord(true))
                return;
            // Mode 0 makes SetDialogData show a blank record, while the navigation buttons still
            // follow the list's selection.
            this.editMode = 0;
            this.SetDialogData();
        }

        private void deleteButton_Click(object sender, System.EventArgs e)
        {
            // Deletes without calling UpdateRecord, so unsaved edits on the form are dropped. The
            // record is fetched again by its three key parts, and the form is cleared to a new
            // record only when both the fetch and the list's delete succeed.
            Fine.SITENREC record = new Fine.SITENREC();
            if (this.sitenMst.GetRecord(record, this.tskkbn, this.tskcod, (short)this.stncodTextBox.Value) == true && this.sitenList.DeleteRecord(record) == true) {
                this.editMode = 0;
                this.SetDialogData();
            }
        }

        private void saveButton_Click(object sender, System.EventArgs e)
        {
            // There is no prompt here because the user asked to save; on success the form is
            // cleared for the next new entry.
            if (!this.UpdateRecord(false))
                return;
            this.editMode = 0;
            this.SetDialogData();
        }

        private void addressToZipButton_Click(object sender, System.EventArgs e)
        {
            // Both address lines are joined with no separator; a result of 0 means no match and
            // leaves the zip field as it was.
            string address = this.adres1TextBox.Text + this.adres2TextBox.Text;

            int zipCode = Fine.MyApplication.ZipDic.GetZipCode(address);
            if (zipCode == 0)
            {
                FenviVan.ApplicationMessage.ShowErrorMessage("この住所から郵便番号が判別できません");
                return;
            }
            this.zipcodTextBox.Value = zipCode;
        }

        private void zipToAddressButton_Click(object sender, System.EventArgs e)
        {
            // On OK only the first address line is replaced; the second line is kept.
            Fine.ZipToAddressDialog dialog = new Fine.ZipToAddressDialog((int)this.zipcodTextBox.Value);
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.adres1TextBox.Text = dialog.Address;
            }
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            // The dialog stays open when saving failed or was cancelled.
            // Under Mono a button's own result closes the dialog even after the handler sets None, so it closes only here.
            if (!this.UpdateRecord(true))
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            else
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void SetDialogData()
        {
            bool hasPrevious = false;
            bool hasNext = false;
            Fine.SITENREC record = null;

            // With no selected record the dialog falls back to mode 0, and both navigation flags
            // stay false, which disables all four move buttons.
            if (this.sitenList.SelectedRecord != null) {
                // Fields are read from the Clone result rather than from the list's own record
                // object.
                record = (Fine.SITENREC)this.sitenList.SelectedRecord.Clone();
                hasPrevious = this.sitenList.HasPreviousRecord(record);
                hasNext = this.sitenList.HasNextRecord(record);
            }
            else {
                this.editMode = 0;
            }

            if (this.editMode == 0) {
                record = new Fine.SITENREC();
            }

            // Example: in mode 2, with a selected record whose stncod is 15, the code box shows 0
            // and the other boxes show that record's values, so saving needs a new code; in mode 0
            // every field comes from a new SITENREC.
            this.stncodTextBox.Value = (this.editMode == 2 ? 0 : record.stncod);
            // The code is the record's key, so it is locked and skipped by Tab only while an
            // existing record is being edited.
            this.stncodTextBox.ReadOnly = (this.editMode == 1);
            this.stncodTextBox.TabStop = (this.editMode != 1);
            this.stnnamTextBox.Text = record.stnnam;
            this.shtnamTextBox.Text = record.shtnam;
            this.zipcodTextBox.Value = record.zipcod;
            this.adres1TextBox.Text = record.adres1;
            this.adres2TextBox.Text = record.adres2;
            this.telnumTextBox.Text = record.teleno;
            this.faxnumTextBox.Text = record.faxno;
            this.msecodTextBox.Value = record.msecod;
            this.buncodTextBox.Value = record.buncod;
            this.eosinf = record.eosinf;
            this.bikoTextBox.Text = record.biko;

            // First and previous share one flag, and next and last share another, since each pair
            // has nowhere to go at the list's start or end.
            this.moveFirstButton.Enabled = hasPrevious;
            this.movePreviousButton.Enabled = hasPrevious;
            this.moveNextButton.Enabled = hasNext;
            this.moveLastButton.Enabled = hasNext;
            // Delete needs an existing record, so it is available only in mode 1.
            this.deleteButton.Enabled = (this.editMode == 1);

            // Focus goes to the first editable field: the code box, or the name box when the code
            // is locked.
            if (this.editMode != 1) {
                this.stncodTextBox.Focus();
            }
            else {
                this.stnnamTextBox.Focus();
            }
        }

        private bool UpdateRecord(bool confirm)
        {
            Fine.SITENREC record = new Fine.SITENREC();

            record.tskkbn = this.tskkbn;
            record.tskcod = this.tskcod;
            // The code and category boxes allow 4 digits (at most 9999), within short's 32767; the
            // zip box allows 7 digits and the msecod box 5, both within int.
            record.stncod = (short)this.stncodTextBox.Value;
            // Trailing blanks are trimmed, so a name made only of spaces counts as empty in the
            // checks below.
            record.stnnam = this.stnnamTextBox.Text.TrimEnd();
            record.shtnam = this.shtnamTextBox.Text.TrimEnd();
            record.zipcod = (int)this.zipcodTextBox.Value;
            record.adres1 = this.adres1TextBox.Text.TrimEnd();
            record.adres2 = this.adres2TextBox.Text.TrimEnd();
            record.teleno = this.telnumTextBox.Text.TrimEnd();
            record.faxno = this.faxnumTextBox.Text.TrimEnd();
            record.msecod = (int)this.msecodTextBox.Value;
            record.buncod = (short)this.buncodTextBox.Value;
            record.eosinf = this.eosinf;
            record.biko = this.bikoTextBox.Text.TrimEnd();

            // Code 0 means no code was entered. With an empty name there is nothing to save, and
            // true lets navigation or closing go on; a name without a code is an error.
            if (record.stncod == 0) {
                if (record.stnnam.Length > 0) {
                    FenviVan.ApplicationMessage.ShowErrorMessage("支店コードが入力されていません");
                    return false;
                }
                return true;
            }

            if (record.stnnam.Length == 0) {
                FenviVan.ApplicationMessage.ShowErrorMessage("支店名が入力されていません");
                return false;
            }

            // GetRecord fills SwhereREC with the stored record that matches record's key; operator
            // precedence makes _exists the comparison result.
            Fine.SITENREC SwhereREC = new Fine.SITENREC();
            bool _exists;
            if (_exists = this.sitenMst.GetRecord(SwhereREC, record) == true) {
                // Outside mode 1 an existing key is a duplicate; in mode 1 a record that equals
                // the stored one needs no save and no prompt.
                if (this.editMode != 1) {
                    FenviVan.ApplicationMessage.ShowErrorMessage("この支店コードは既に登録されています");
                    return false;
                }
                if (record.Eqauls(SwhereREC) == true)
                    return true;
            }

            // Yes falls through to the save. No returns true, so the caller moves on and the edits
            // are discarded. Cancel returns false, so the caller stays put.
            if (confirm) {
                System.Windows.Forms.DialogResult answer = FenviVan.ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」の変更を保存しますか？", record.stncod, record.stnnam), System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                if (answer == System.Windows.Forms.DialogResult.Cancel)
                    return false;
                if (answer == System.Windows.Forms.DialogResult.No)
                    return true;
            }

            // The found flag tells the list whether the key was already stored; in mode 1 a key
            // that is no longer stored arrives as false.
            return this.sitenList.UpdateRecord(record, _exists);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SitenDialog));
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
            this.stncodLabel = new System.Windows.Forms.Label();
            this.stnnamLabel = new System.Windows.Forms.Label();
            this.adressLabel = new System.Windows.Forms.Label();
            this.telnumLabel = new System.Windows.Forms.Label();
            this.faxnumLabel = new System.Windows.Forms.Label();
            this.stncodTextBox = new FenviVan.NumericTextBox();
            this.faxnumTextBox = new FenviVan.MultiByteTextBox();
            this.telnumTextBox = new FenviVan.MultiByteTextBox();
            this.adres2TextBox = new FenviVan.MultiByteTextBox();
            this.adres1TextBox = new FenviVan.MultiByteTextBox();
            this.stnnamTextBox = new FenviVan.MultiByteTextBox();
            this.zipcodTextBox = new FenviVan.NumericTextBox();
            this.zipcodLabel = new System.Windows.Forms.Label();
            this.shtnamTextBox = new FenviVan.MultiByteTextBox();
            this.shtnamLabel = new System.Windows.Forms.Label();
            this.bikoTextBox = new FenviVan.MultiByteTextBox();
            this.bikoLabel = new System.Windows.Forms.Label();
            this.zipToAddressButton = new System.Windows.Forms.Button();
            this.addressToZipButton = new System.Windows.Forms.Button();
            this.msecodLabel = new System.Windows.Forms.Label();
            this.buncodTextBox = new FenviVan.NumericTextBox();
            this.buncodLabel = new System.Windows.Forms.Label();
            this.msecodTextBox = new FenviVan.NumericTextBox();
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
            this.closeButton.Location = new System.Drawing.Point(225, 342);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 28);
            this.closeButton.TabIndex = 25;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.saveButton.Location = new System.Drawing.Point(145, 342);
            this.saveButton.Margin = new System.Windows.Forms.Padding(4);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(72, 28);
            this.saveButton.TabIndex = 24;
            this.saveButton.Text = "登録";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // stncodLabel
            // 
            this.stncodLabel.AutoSize = true;
            this.stncodLabel.Location = new System.Drawing.Point(12, 38);
            this.stncodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.stncodLabel.Name = "stncodLabel";
            this.stncodLabel.Size = new System.Drawing.Size(40, 15);
            this.stncodLabel.TabIndex = 1;
            this.stncodLabel.Text = "コード";
            // 
            // stnnamLabel
            // 
            this.stnnamLabel.AutoSize = true;
            this.stnnamLabel.Location = new System.Drawing.Point(12, 66);
            this.stnnamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.stnnamLabel.Name = "stnnamLabel";
            this.stnnamLabel.Size = new System.Drawing.Size(52, 15);
            this.stnnamLabel.TabIndex = 3;
            this.stnnamLabel.Text = "支店名";
            // 
            // adressLabel
            // 
            this.adressLabel.AutoSize = true;
            this.adressLabel.Location = new System.Drawing.Point(12, 150);
            this.adressLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.adressLabel.Name = "adressLabel";
            this.adressLabel.Size = new System.Drawing.Size(37, 15);
            this.adressLabel.TabIndex = 11;
            this.adressLabel.Text = "住所";
            // 
            // telnumLabel
            // 
            this.telnumLabel.AutoSize = true;
            this.telnumLabel.Location = new System.Drawing.Point(12, 206);
            this.telnumLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.telnumLabel.Name = "telnumLabel";
            this.telnumLabel.Size = new System.Drawing.Size(67, 15);
            this.telnumLabel.TabIndex = 14;
            this.telnumLabel.Text = "電話番号";
            // 
            // faxnumLabel
            // 
            this.faxnumLabel.AutoSize = true;
            this.faxnumLabel.Location = new System.Drawing.Point(12, 234);
            this.faxnumLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.faxnumLabel.Name = "faxnumLabel";
            this.faxnumLabel.Size = new System.Drawing.Size(63, 15);
            this.faxnumLabel.TabIndex = 16;
            this.faxnumLabel.Text = "FAX番号";
            // 
            // stncodTextBox
            // 
            this.stncodTextBox.Format = "####";
            this.stncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.stncodTextBox.Location = new System.Drawing.Point(100, 35);
            this.stncodTextBox.MaxLength = 4;
            this.stncodTextBox.Name = "stncodTextBox";
            this.stncodTextBox.ReadOnly = true;
            this.stncodTextBox.Sign = false;
            this.stncodTextBox.Size = new System.Drawing.Size(40, 22);
            this.stncodTextBox.TabIndex = 2;
            this.stncodTextBox.TabStop = false;
            this.stncodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stncodTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // faxnumTextBox
            // 
            this.faxnumTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.faxnumTextBox.Location = new System.Drawing.Point(100, 231);
            this.faxnumTextBox.MaxLength = 14;
            this.faxnumTextBox.Name = "faxnumTextBox";
            this.faxnumTextBox.Size = new System.Drawing.Size(121, 22);
            this.faxnumTextBox.TabIndex = 17;
            // 
            // telnumTextBox
            // 
            this.telnumTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.telnumTextBox.Location = new System.Drawing.Point(100, 203);
            this.telnumTextBox.MaxLength = 14;
            this.telnumTextBox.Name = "telnumTextBox";
            this.telnumTextBox.Size = new System.Drawing.Size(121, 22);
            this.telnumTextBox.TabIndex = 15;
            // 
            // adres2TextBox
            // 
            this.adres2TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.adres2TextBox.Location = new System.Drawing.Point(100, 175);
            this.adres2TextBox.MaxLength = 40;
            this.adres2TextBox.Name = "adres2TextBox";
            this.adres2TextBox.Size = new System.Drawing.Size(328, 22);
            this.adres2TextBox.TabIndex = 13;
            // 
            // adres1TextBox
            // 
            this.adres1TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.adres1TextBox.Location = new System.Drawing.Point(100, 147);
            this.adres1TextBox.MaxLength = 40;
            this.adres1TextBox.Name = "adres1TextBox";
            this.adres1TextBox.Size = new System.Drawing.Size(328, 22);
            this.adres1TextBox.TabIndex = 12;
            // 
            // stnnamTextBox
            // 
            this.stnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.stnnamTextBox.Location = new System.Drawing.Point(100, 63);
            this.stnnamTextBox.MaxLength = 40;
            this.stnnamTextBox.Name = "stnnamTextBox";
            this.stnnamTextBox.Size = new System.Drawing.Size(328, 22);
            this.stnnamTextBox.TabIndex = 4;
            // 
            // zipcodTextBox
            // 
            this.zipcodTextBox.Format = "#######";
            this.zipcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.zipcodTextBox.Location = new System.Drawing.Point(100, 119);
            this.zipcodTextBox.MaxLength = 7;
            this.zipcodTextBox.Name = "zipcodTextBox";
            this.zipcodTextBox.Sign = false;
            this.zipcodTextBox.Size = new System.Drawing.Size(64, 22);
            this.zipcodTextBox.TabIndex = 8;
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
            this.zipcodLabel.Location = new System.Drawing.Point(12, 122);
            this.zipcodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zipcodLabel.Name = "zipcodLabel";
            this.zipcodLabel.Size = new System.Drawing.Size(67, 15);
            this.zipcodLabel.TabIndex = 7;
            this.zipcodLabel.Text = "郵便番号";
            // 
            // shtnamTextBox
            // 
            this.shtnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shtnamTextBox.Location = new System.Drawing.Point(100, 91);
            this.shtnamTextBox.MaxLength = 8;
            this.shtnamTextBox.Name = "shtnamTextBox";
            this.shtnamTextBox.Size = new System.Drawing.Size(70, 22);
            this.shtnamTextBox.TabIndex = 6;
            // 
            // shtnamLabel
            // 
            this.shtnamLabel.AutoSize = true;
            this.shtnamLabel.Location = new System.Drawing.Point(12, 94);
            this.shtnamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shtnamLabel.Name = "shtnamLabel";
            this.shtnamLabel.Size = new System.Drawing.Size(82, 15);
            this.shtnamLabel.TabIndex = 5;
            this.shtnamLabel.Text = "短縮支店名";
            // 
            // bikoTextBox
            // 
            this.bikoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bikoTextBox.Location = new System.Drawing.Point(100, 313);
            this.bikoTextBox.MaxLength = 40;
            this.bikoTextBox.Name = "bikoTextBox";
            this.bikoTextBox.Size = new System.Drawing.Size(328, 22);
            this.bikoTextBox.TabIndex = 23;
            // 
            // bikoLabel
            // 
            this.bikoLabel.AutoSize = true;
            this.bikoLabel.Location = new System.Drawing.Point(12, 316);
            this.bikoLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bikoLabel.Name = "bikoLabel";
            this.bikoLabel.Size = new System.Drawing.Size(37, 15);
            this.bikoLabel.TabIndex = 22;
            this.bikoLabel.Text = "備考";
            // 
            // zipToAddressButton
            // 
            this.zipToAddressButton.Location = new System.Drawing.Point(256, 119);
            this.zipToAddressButton.Name = "zipToAddressButton";
            this.zipToAddressButton.Size = new System.Drawing.Size(80, 22);
            this.zipToAddressButton.TabIndex = 10;
            this.zipToAddressButton.TabStop = false;
            this.zipToAddressButton.Text = "〒→住所";
            this.zipToAddressButton.UseVisualStyleBackColor = true;
            this.zipToAddressButton.Click += new System.EventHandler(this.zipToAddressButton_Click);
            // 
            // addressToZipButton
            // 
            this.addressToZipButton.Location = new System.Drawing.Point(170, 119);
            this.addressToZipButton.Name = "addressToZipButton";
            this.addressToZipButton.Size = new System.Drawing.Size(80, 22);
            this.addressToZipButton.TabIndex = 9;
            this.addressToZipButton.TabStop = false;
            this.addressToZipButton.Text = "住所→〒";
            this.addressToZipButton.UseVisualStyleBackColor = true;
            this.addressToZipButton.Click += new System.EventHandler(this.addressToZipButton_Click);
            // 
            // msecodLabel
            // 
            this.msecodLabel.AutoSize = true;
            this.msecodLabel.Location = new System.Drawing.Point(12, 262);
            this.msecodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.msecodLabel.Name = "msecodLabel";
            this.msecodLabel.Size = new System.Drawing.Size(55, 15);
            this.msecodLabel.TabIndex = 18;
            this.msecodLabel.Text = "店コード";
            // 
            // buncodTextBox
            // 
            this.buncodTextBox.Format = "####";
            this.buncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.buncodTextBox.Location = new System.Drawing.Point(100, 287);
            this.buncodTextBox.MaxLength = 4;
            this.buncodTextBox.Name = "buncodTextBox";
            this.buncodTextBox.Sign = false;
            this.buncodTextBox.Size = new System.Drawing.Size(40, 22);
            this.buncodTextBox.TabIndex = 21;
            this.buncodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.buncodTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // buncodLabel
            // 
            this.buncodLabel.AutoSize = true;
            this.buncodLabel.Location = new System.Drawing.Point(12, 290);
            this.buncodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.buncodLabel.Name = "buncodLabel";
            this.buncodLabel.Size = new System.Drawing.Size(67, 15);
            this.buncodLabel.TabIndex = 20;
            this.buncodLabel.Text = "商品分類";
            // 
            // msecodTextBox
            // 
            this.msecodTextBox.Format = "#####";
            this.msecodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.msecodTextBox.Location = new System.Drawing.Point(100, 259);
            this.msecodTextBox.MaxLength = 5;
            this.msecodTextBox.Name = "msecodTextBox";
            this.msecodTextBox.Sign = false;
            this.msecodTextBox.Size = new System.Drawing.Size(48, 22);
            this.msecodTextBox.TabIndex = 19;
            this.msecodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.msecodTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // SitenDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 376);
            this.Controls.Add(this.msecodTextBox);
            this.Controls.Add(this.buncodTextBox);
            this.Controls.Add(this.buncodLabel);
            this.Controls.Add(this.msecodLabel);
            this.Controls.Add(this.zipToAddressButton);
            this.Controls.Add(this.addressToZipButton);
            this.Controls.Add(this.bikoTextBox);
            this.Controls.Add(this.bikoLabel);
            this.Controls.Add(this.shtnamTextBox);
            this.Controls.Add(this.shtnamLabel);
            this.Controls.Add(this.zipcodTextBox);
            this.Controls.Add(this.zipcodLabel);
            this.Controls.Add(this.stncodTextBox);
            this.Controls.Add(this.faxnumTextBox);
            this.Controls.Add(this.faxnumLabel);
            this.Controls.Add(this.telnumTextBox);
            this.Controls.Add(this.telnumLabel);
            this.Controls.Add(this.adres2TextBox);
            this.Controls.Add(this.adres1TextBox);
            this.Controls.Add(this.adressLabel);
            this.Controls.Add(this.stnnamTextBox);
            this.Controls.Add(this.stnnamLabel);
            this.Controls.Add(this.stncodLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SitenDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "支店登録";
            this.Load += new System.EventHandler(this.SitenDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SitenDialog_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SitenDialog_KeyPress);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.Label stncodLabel;
        private FenviVan.MultiByteTextBox stnnamTextBox;
        private System.Windows.Forms.Label stnnamLabel;
        private FenviVan.MultiByteTextBox adres1TextBox;
        private System.Windows.Forms.Label adressLabel;
        private FenviVan.MultiByteTextBox adres2TextBox;
        private FenviVan.MultiByteTextBox telnumTextBox;
        private System.Windows.Forms.Label telnumLabel;
        private FenviVan.MultiByteTextBox faxnumTextBox;
        private System.Windows.Forms.Label faxnumLabel;
        /// <summary>
        /// The designer starts this box read-only and outside the tab order; SetDialogData sets
        /// both again for the current mode.
        /// </summary>
        private FenviVan.NumericTextBox stncodTextBox;
        private FenviVan.NumericTextBox zipcodTextBox;
        private System.Windows.Forms.Label zipcodLabel;
        private FenviVan.MultiByteTextBox shtnamTextBox;
        private System.Windows.Forms.Label shtnamLabel;
        private FenviVan.MultiByteTextBox bikoTextBox;
        private System.Windows.Forms.Label bikoLabel;
        private System.Windows.Forms.Button zipToAddressButton;
        private System.Windows.Forms.Button addressToZipButton;
        private System.Windows.Forms.Label msecodLabel;
        private FenviVan.NumericTextBox buncodTextBox;
        private System.Windows.Forms.Label buncodLabel;
        private FenviVan.NumericTextBox msecodTextBox;
        #endregion
    }
}
