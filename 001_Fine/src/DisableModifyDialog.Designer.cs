namespace Fine
{
    partial class DisableModifyDialog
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
            this.hizukeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.disableModifyLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.passwordGroupBox = new System.Windows.Forms.GroupBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.dmmodLabel = new System.Windows.Forms.Label();
            this.dmomodComboBox = new System.Windows.Forms.ComboBox();
            this.messageLabel = new System.Windows.Forms.Label();
            this.passwordGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // hizukeDateTimePicker
            // 
            this.hizukeDateTimePicker.Location = new System.Drawing.Point(16, 58);
            this.hizukeDateTimePicker.Name = "hizukeDateTimePicker";
            this.hizukeDateTimePicker.Size = new System.Drawing.Size(130, 22);
            this.hizukeDateTimePicker.TabIndex = 3;
            this.hizukeDateTimePicker.Visible = false;
            // 
            // disableModifyLabel
            // 
            this.disableModifyLabel.AutoSize = true;
            this.disableModifyLabel.Location = new System.Drawing.Point(148, 61);
            this.disableModifyLabel.Name = "disableModifyLabel";
            this.disableModifyLabel.Size = new System.Drawing.Size(241, 15);
            this.disableModifyLabel.TabIndex = 4;
            this.disableModifyLabel.Text = "以前のデータの変更削除を禁止します。";
            this.disableModifyLabel.Visible = false;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(7, 22);
            this.passwordTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(150, 22);
            this.passwordTextBox.TabIndex = 0;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // passwordGroupBox
            // 
            this.passwordGroupBox.Controls.Add(this.passwordTextBox);
            this.passwordGroupBox.Location = new System.Drawing.Point(13, 87);
            this.passwordGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.passwordGroupBox.Name = "passwordGroupBox";
            this.passwordGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.passwordGroupBox.Size = new System.Drawing.Size(166, 52);
            this.passwordGroupBox.TabIndex = 5;
            this.passwordGroupBox.TabStop = false;
            this.passwordGroupBox.Text = "実行確認パスワード";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(201, 147);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "中止";
            // 
            // okButton
            // 
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(121, 147);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 28);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // dmmodLabel
            // 
            this.dmmodLabel.AutoSize = true;
            this.dmmodLabel.Location = new System.Drawing.Point(16, 33);
            this.dmmodLabel.Name = "dmmodLabel";
            this.dmmodLabel.Size = new System.Drawing.Size(97, 15);
            this.dmmodLabel.TabIndex = 1;
            this.dmmodLabel.Text = "変更禁止方法";
            // 
            // dmomodComboBox
            // 
            this.dmomodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dmomodComboBox.FormattingEnabled = true;
            this.dmomodComboBox.Items.AddRange(new object[] {
            "なし",
            "繰越日以前変更禁止",
            "指定日以前変更禁止",
            "前回締日以前変更禁止"});
            this.dmomodComboBox.Location = new System.Drawing.Point(120, 30);
            this.dmomodComboBox.Name = "dmomodComboBox";
            this.dmomodComboBox.Size = new System.Drawing.Size(159, 23);
            this.dmomodComboBox.TabIndex = 2;
            this.dmomodComboBox.SelectedIndexChanged += new System.EventHandler(this.dmomodComboBox_SelectedIndexChanged);
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.messageLabel.Location = new System.Drawing.Point(16, 8);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(208, 15);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "変更禁止方法を選択して下さい。";
            // 
            // DisableModifyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 180);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.dmomodComboBox);
            this.Controls.Add(this.dmmodLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.passwordGroupBox);
            this.Controls.Add(this.disableModifyLabel);
            this.Controls.Add(this.hizukeDateTimePicker);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisableModifyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "データ変更禁止の設定";
            this.passwordGroupBox.ResumeLayout(false);
            this.passwordGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker hizukeDateTimePicker;
        private System.Windows.Forms.Label disableModifyLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.GroupBox passwordGroupBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label dmmodLabel;
        private System.Windows.Forms.ComboBox dmomodComboBox;
        private System.Windows.Forms.Label messageLabel;
    }
}
