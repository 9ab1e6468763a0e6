namespace Fine
{
    partial class DenpyoSearchDialog
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.bgndayDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.enddayDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.waveLabel = new System.Windows.Forms.Label();
            this.denpnoTextBox = new FenviVan.NumericTextBox();
            this.shncodCheckBox = new System.Windows.Forms.CheckBox();
            this.shnnamCheckBox = new System.Windows.Forms.CheckBox();
            this.shncodTextBox = new FenviVan.MultiByteTextBox();
            this.shnnamTextBox = new FenviVan.MultiByteTextBox();
            this.kikanCheckBox = new System.Windows.Forms.CheckBox();
            this.denpnoCheckBox = new System.Windows.Forms.CheckBox();
            this.searchModeRadioButton1 = new System.Windows.Forms.RadioButton();
            this.searchModeRadioButton2 = new System.Windows.Forms.RadioButton();
            this.directionGroupBox = new System.Windows.Forms.GroupBox();
            this.directionRadioButton2 = new System.Windows.Forms.RadioButton();
            this.directionRadioButton1 = new System.Windows.Forms.RadioButton();
            this.closeButton = new System.Windows.Forms.Button();
            this.searchButton = new System.Windows.Forms.Button();
            this.syohinButton = new System.Windows.Forms.Button();
            this.directionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bgndayDateTimePicker
            // 
            this.bgndayDateTimePicker.Location = new System.Drawing.Point(159, 12);
            this.bgndayDateTimePicker.Name = "bgndayDateTimePicker";
            this.bgndayDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.bgndayDateTimePicker.TabIndex = 1;
            // 
            // enddayDateTimePicker
            // 
            this.enddayDateTimePicker.Location = new System.Drawing.Point(341, 12);
            this.enddayDateTimePicker.Name = "enddayDateTimePicker";
            this.enddayDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.enddayDateTimePicker.TabIndex = 3;
            // 
            // waveLabel
            // 
            this.waveLabel.AutoSize = true;
            this.waveLabel.Location = new System.Drawing.Point(312, 14);
            this.waveLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.waveLabel.Name = "waveLabel";
            this.waveLabel.Size = new System.Drawing.Size(22, 15);
            this.waveLabel.TabIndex = 2;
            this.waveLabel.Text = "～";
            // 
            // denpnoTextBox
            // 
            this.denpnoTextBox.Enabled = false;
            this.denpnoTextBox.Format = "#########";
            this.denpnoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.denpnoTextBox.Location = new System.Drawing.Point(159, 40);
            this.denpnoTextBox.MaxLength = 9;
            this.denpnoTextBox.Name = "denpnoTextBox";
            this.denpnoTextBox.Sign = false;
            this.denpnoTextBox.Size = new System.Drawing.Size(80, 22);
            this.denpnoTextBox.TabIndex = 5;
            this.denpnoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.denpnoTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // shncodCheckBox
            // 
            this.shncodCheckBox.AutoSize = true;
            this.shncodCheckBox.Location = new System.Drawing.Point(12, 70);
            this.shncodCheckBox.Name = "shncodCheckBox";
            this.shncodCheckBox.Size = new System.Drawing.Size(89, 19);
            this.shncodCheckBox.TabIndex = 6;
            this.shncodCheckBox.Text = "商品コード";
            this.shncodCheckBox.UseVisualStyleBackColor = true;
            this.shncodCheckBox.CheckedChanged += new System.EventHandler(this.shncodCheckBox_CheckedChanged);
            // 
            // shnnamCheckBox
            // 
            this.shnnamCheckBox.AutoSize = true;
            this.shnnamCheckBox.Location = new System.Drawing.Point(12, 98);
            this.shnnamCheckBox.Name = "shnnamCheckBox";
            this.shnnamCheckBox.Size = new System.Drawing.Size(141, 19);
            this.shnnamCheckBox.TabIndex = 12;
            this.shnnamCheckBox.Text = "商品名(部分一致)";
            this.shnnamCheckBox.UseVisualStyleBackColor = true;
            this.shnnamCheckBox.CheckedChanged += new System.EventHandler(this.shnnamCheckBox_CheckedChanged);
            // 
            // shncodTextBox
            // 
            this.shncodTextBox.Enabled = false;
            this.shncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.shncodTextBox.Location = new System.Drawing.Point(159, 68);
            this.shncodTextBox.MaxLength = 16;
            this.shncodTextBox.Name = "shncodTextBox";
            this.shncodTextBox.Size = new System.Drawing.Size(136, 22);
            this.shncodTextBox.TabIndex = 7;
            this.shncodTextBox.DoubleClick += new System.EventHandler(this.syohinButton_Click);
            // 
            // shnnamTextBox
            // 
            this.shnnamTextBox.Enabled = false;
            this.shnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shnnamTextBox.Location = new System.Drawing.Point(159, 96);
            this.shnnamTextBox.MaxLength = 40;
            this.shnnamTextBox.Name = "shnnamTextBox";
            this.shnnamTextBox.Size = new System.Drawing.Size(328, 22);
            this.shnnamTextBox.TabIndex = 13;
            // 
            // kikanCheckBox
            // 
            this.kikanCheckBox.AutoSize = true;
            this.kikanCheckBox.Checked = true;
            this.kikanCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kikanCheckBox.Location = new System.Drawing.Point(12, 13);
            this.kikanCheckBox.Name = "kikanCheckBox";
            this.kikanCheckBox.Size = new System.Drawing.Size(86, 19);
            this.kikanCheckBox.TabIndex = 0;
            this.kikanCheckBox.Text = "売上期間";
            this.kikanCheckBox.UseVisualStyleBackColor = true;
            this.kikanCheckBox.CheckedChanged += new System.EventHandler(this.kikanCheckBox_CheckedChanged);
            // 
            // denpnoCheckBox
            // 
            this.denpnoCheckBox.AutoSize = true;
            this.denpnoCheckBox.Location = new System.Drawing.Point(12, 42);
            this.denpnoCheckBox.Name = "denpnoCheckBox";
            this.denpnoCheckBox.Size = new System.Drawing.Size(86, 19);
            this.denpnoCheckBox.TabIndex = 4;
            this.denpnoCheckBox.Text = "伝票番号";
            this.denpnoCheckBox.UseVisualStyleBackColor = true;
            this.denpnoCheckBox.CheckedChanged += new System.EventHandler(this.denpnoCheckBox_CheckedChanged);
            // 
            // searchModeRadioButton1
            // 
            this.searchModeRadioButton1.AutoSize = true;
            this.searchModeRadioButton1.Checked = true;
            this.searchModeRadioButton1.Enabled = false;
            this.searchModeRadioButton1.Location = new System.Drawing.Point(322, 69);
            this.searchModeRadioButton1.Name = "searchModeRadioButton1";
            this.searchModeRadioButton1.Size = new System.Drawing.Size(85, 19);
            this.searchModeRadioButton1.TabIndex = 9;
            this.searchModeRadioButton1.TabStop = true;
            this.searchModeRadioButton1.Text = "先頭一致";
            this.searchModeRadioButton1.UseVisualStyleBackColor = true;
            // 
            // searchModeRadioButton2
            // 
            this.searchModeRadioButton2.AutoSize = true;
            this.searchModeRadioButton2.Enabled = false;
            this.searchModeRadioButton2.Location = new System.Drawing.Point(407, 69);
            this.searchModeRadioButton2.Name = "searchModeRadioButton2";
            this.searchModeRadioButton2.Size = new System.Drawing.Size(85, 19);
            this.searchModeRadioButton2.TabIndex = 10;
            this.searchModeRadioButton2.Text = "完全一致";
            this.searchModeRadioButton2.UseVisualStyleBackColor = true;
            // 
            // directionGroupBox
            // 
            this.directionGroupBox.Controls.Add(this.directionRadioButton2);
            this.directionGroupBox.Controls.Add(this.directionRadioButton1);
            this.directionGroupBox.Location = new System.Drawing.Point(500, 39);
            this.directionGroupBox.Name = "directionGroupBox";
            this.directionGroupBox.Size = new System.Drawing.Size(86, 78);
            this.directionGroupBox.TabIndex = 11;
            this.directionGroupBox.TabStop = false;
            this.directionGroupBox.Text = "検索方法";
            // 
            // directionRadioButton2
            // 
            this.directionRadioButton2.AutoSize = true;
            this.directionRadioButton2.Checked = true;
            this.directionRadioButton2.Location = new System.Drawing.Point(17, 46);
            this.directionRadioButton2.Name = "directionRadioButton2";
            this.directionRadioButton2.Size = new System.Drawing.Size(52, 19);
            this.directionRadioButton2.TabIndex = 1;
            this.directionRadioButton2.TabStop = true;
            this.directionRadioButton2.Text = "下へ";
            this.directionRadioButton2.UseVisualStyleBackColor = true;
            // 
            // directionRadioButton1
            // 
            this.directionRadioButton1.AutoSize = true;
            this.directionRadioButton1.Location = new System.Drawing.Point(17, 21);
            this.directionRadioButton1.Name = "directionRadioButton1";
            this.directionRadioButton1.Size = new System.Drawing.Size(52, 19);
            this.directionRadioButton1.TabIndex = 0;
            this.directionRadioButton1.Text = "上へ";
            this.directionRadioButton1.UseVisualStyleBackColor = true;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(303, 125);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 28);
            this.closeButton.TabIndex = 15;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // searchButton
            // 
            this.searchButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.searchButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.searchButton.Location = new System.Drawing.Point(223, 125);
            this.searchButton.Margin = new System.Windows.Forms.Padding(4);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(72, 28);
            this.searchButton.TabIndex = 14;
            this.searchButton.Text = "検索";
            this.searchButton.UseVisualStyleBackColor = true;
            // 
            // syohinButton
            // 
            this.syohinButton.Enabled = false;
            this.syohinButton.Location = new System.Drawing.Point(295, 68);
            this.syohinButton.Name = "syohinButton";
            this.syohinButton.Size = new System.Drawing.Size(22, 22);
            this.syohinButton.TabIndex = 8;
            this.syohinButton.TabStop = false;
            this.syohinButton.Text = "...";
            this.syohinButton.UseVisualStyleBackColor = true;
            this.syohinButton.Click += new System.EventHandler(this.syohinButton_Click);
            // 
            // DenpyoSearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 160);
            this.Controls.Add(this.syohinButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.directionGroupBox);
            this.Controls.Add(this.searchModeRadioButton2);
            this.Controls.Add(this.searchModeRadioButton1);
            this.Controls.Add(this.denpnoCheckBox);
            this.Controls.Add(this.kikanCheckBox);
            this.Controls.Add(this.shncodTextBox);
            this.Controls.Add(this.shnnamTextBox);
            this.Controls.Add(this.shnnamCheckBox);
            this.Controls.Add(this.shncodCheckBox);
            this.Controls.Add(this.denpnoTextBox);
            this.Controls.Add(this.waveLabel);
            this.Controls.Add(this.enddayDateTimePicker);
            this.Controls.Add(this.bgndayDateTimePicker);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DenpyoSearchDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "伝票検索";
            this.Load += new System.EventHandler(this.DenpyoSearchDialog_Load);
            this.directionGroupBox.ResumeLayout(false);
            this.directionGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker bgndayDateTimePicker;
        private System.Windows.Forms.DateTimePicker enddayDateTimePicker;
        private System.Windows.Forms.Label waveLabel;
        private FenviVan.NumericTextBox denpnoTextBox;
        private System.Windows.Forms.CheckBox shncodCheckBox;
        private System.Windows.Forms.CheckBox shnnamCheckBox;
        private FenviVan.MultiByteTextBox shncodTextBox;
        private FenviVan.MultiByteTextBox shnnamTextBox;
        private System.Windows.Forms.CheckBox kikanCheckBox;
        private System.Windows.Forms.CheckBox denpnoCheckBox;
        private System.Windows.Forms.RadioButton searchModeRadioButton1;
        private System.Windows.Forms.RadioButton searchModeRadioButton2;
        private System.Windows.Forms.GroupBox directionGroupBox;
        private System.Windows.Forms.RadioButton directionRadioButton2;
        private System.Windows.Forms.RadioButton directionRadioButton1;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Button syohinButton;

        public bool KikanSearch
        {
            get { return this.kikanCheckBox.Checked; }
            set { this.kikanCheckBox.Checked = value; }
        }
        public bool DenpnoSearch
        {
            get { return this.denpnoCheckBox.Checked; }
            set { this.denpnoCheckBox.Checked = value; }
        }
        public bool ShncodSearch
        {
            get { return this.shncodCheckBox.Checked; }
            set { this.shncodCheckBox.Checked = value; }
        }
        public bool ShnnamSearch
        {
            get { return this.shnnamCheckBox.Checked; }
            set { this.shnnamCheckBox.Checked = value; }
        }
        public System.DateTime SearchBeginday
        {
            get { return this.bgndayDateTimePicker.Value.Date; }
            set { this.bgndayDateTimePicker.Value = value; }
        }
        public System.DateTime SearchEndday
        {
            get { return this.enddayDateTimePicker.Value.Date; }
            set { this.enddayDateTimePicker.Value = value; }
        }
        public int SearchDenpno
        {
            get { return (int)this.denpnoTextBox.Value; }
            set { this.denpnoTextBox.Value = value; }
        }
        public string SearchShncod
        {
            get { return this.shncodTextBox.Text; }
            set { this.shncodTextBox.Text = value; }
        }
        public string SearchShnnam
        {
            get { return this.shnnamTextBox.Text; }
            set { this.shnnamTextBox.Text = value; }
        }
        public int SearchMode
        {
            get { return this.searchModeRadioButton1.Checked ? 0 : 1; }
            set { this.searchModeRadioButton1.Checked = (value == 0); 
	              this.searchModeRadioButton2.Checked = (value != 0); }
        }
        public int SearchDirection
        {
            get { return this.directionRadioButton1.Checked ? 0 : 1; }
            set { this.directionRadioButton1.Checked = (value == 0); 
	              this.directionRadioButton2.Checked = (value != 0); }
        }
    }
}
