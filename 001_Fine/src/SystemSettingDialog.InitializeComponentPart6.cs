/*
 * Configures the bank, account and mail setting controls, wires their event handlers, then resumes
 * layout on the dialog's tab pages and group boxes.
 */
using System;
using FenviVan;

namespace Fine
{
    public partial class SystemSettingDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Mail server text edits all route to Control_ValueChanged.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.itaknmTextBox.Name = "itaknmTextBox";
            this.itaknmTextBox.Size = new System.Drawing.Size(236, 22);
            this.itaknmTextBox.TabIndex = 13;
            // 
            // itaknmLabel
            // 
            this.itaknmLabel.AutoSize = true;
            this.itaknmLabel.Location = new System.Drawing.Point(8, 52);
            this.itaknmLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.itaknmLabel.Name = "itaknmLabel";
            this.itaknmLabel.Size = new System.Drawing.Size(67, 15);
            this.itaknmLabel.TabIndex = 12;
            this.itaknmLabel.Text = "委託者名";
            // 
            // kozkbnComboBox
            // 
            this.kozkbnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kozkbnComboBox.FormattingEnabled = true;
            this.kozkbnComboBox.Items.AddRange(new object[] {
            "",
            "普通",
            "当座"});
            this.kozkbnComboBox.Location = new System.Drawing.Point(92, 133);
            this.kozkbnComboBox.Name = "kozkbnComboBox";
            this.kozkbnComboBox.Size = new System.Drawing.Size(52, 23);
            this.kozkbnComboBox.TabIndex = 9;
            // 
            // kozanoLabel
            // 
            this.kozanoLabel.AutoSize = true;
            this.kozanoLabel.Location = new System.Drawing.Point(8, 165);
            this.kozanoLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kozanoLabel.Name = "kozanoLabel";
            this.kozanoLabel.Size = new System.Drawing.Size(67, 15);
            this.kozanoLabel.TabIndex = 10;
            this.kozanoLabel.Text = "口座番号";
            // 
            // kozanoTextBox
            // 
            this.kozanoTextBox.Format = "0000000;#;#";
            this.kozanoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kozanoTextBox.Location = new System.Drawing.Point(92, 162);
            this.kozanoTextBox.MaxLength = 7;
            this.kozanoTextBox.Name = "kozanoTextBox";
            this.kozanoTextBox.Sign = true;
            this.kozanoTextBox.Size = new System.Drawing.Size(66, 22);
            this.kozanoTextBox.TabIndex = 11;
            this.kozanoTextBox.Text = "0000123";
            this.kozanoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kozanoTextBox.Value = new decimal(new int[] {
            123,
            0,
            0,
            0});
            // 
            // sbranchButton
            // 
            this.sbranchButton.Location = new System.Drawing.Point(309, 105);
            this.sbranchButton.Name = "sbranchButton";
            this.sbranchButton.Size = new System.Drawing.Size(22, 22);
            this.sbranchButton.TabIndex = 7;
            this.sbranchButton.TabStop = false;
            this.sbranchButton.Text = "...";
            this.sbranchButton.UseVisualStyleBackColor = true;
            this.sbranchButton.Click += new System.EventHandler(this.sbranchButton_Click);
            // 
            // sbbrnmTextBox
            // 
            this.sbbrnmTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sbbrnmTextBox.Location = new System.Drawing.Point(132, 105);
            this.sbbrnmTextBox.Name = "sbbrnmTextBox";
            this.sbbrnmTextBox.ReadOnly = true;
            this.sbbrnmTextBox.Size = new System.Drawing.Size(176, 22);
            this.sbbrnmTextBox.TabIndex = 6;
            this.sbbrnmTextBox.TabStop = false;
            // 
            // sbbrcdTextBox
            // 
            this.sbbrcdTextBox.Format = "####";
            this.sbbrcdTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sbbrcdTextBox.Location = new System.Drawing.Point(92, 105);
            this.sbbrcdTextBox.MaxLength = 4;
            this.sbbrcdTextBox.Name = "sbbrcdTextBox";
            this.sbbrcdTextBox.Sign = false;
            this.sbbrcdTextBox.Size = new System.Drawing.Size(39, 22);
            this.sbbrcdTextBox.TabIndex = 5;
            this.sbbrcdTextBox.Text = "9999";
            this.sbbrcdTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sbbrcdTextBox.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.sbbrcdTextBox.DoubleClick += new System.EventHandler(this.sbranchButton_Click);
            this.sbbrcdTextBox.Leave += new System.EventHandler(this.sbbrcdTextBox_Leave);
            // 
            // sbankButton
            // 
            this.sbankButton.Location = new System.Drawing.Point(311, 77);
            this.sbankButton.Name = "sbankButton";
            this.sbankButton.Size = new System.Drawing.Size(22, 22);
            this.sbankButton.TabIndex = 3;
            this.sbankButton.TabStop = false;
            this.sbankButton.Text = "...";
            this.sbankButton.UseVisualStyleBackColor = true;
            this.sbankButton.Click += new System.EventHandler(this.sbankButton_Click);
            // 
            // sbnknmTextBox
            // 
            this.sbnknmTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sbnknmTextBox.Location = new System.Drawing.Point(134, 77);
            this.sbnknmTextBox.Name = "sbnknmTextBox";
            this.sbnknmTextBox.ReadOnly = true;
            this.sbnknmTextBox.Size = new System.Drawing.Size(176, 22);
            this.sbnknmTextBox.TabIndex = 2;
            this.sbnknmTextBox.TabStop = false;
            // 
            // sbnkcdTextBox
            // 
            this.sbnkcdTextBox.Format = "####";
            this.sbnkcdTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sbnkcdTextBox.Location = new System.Drawing.Point(94, 77);
            this.sbnkcdTextBox.MaxLength = 4;
            this.sbnkcdTextBox.Name = "sbnkcdTextBox";
            this.sbnkcdTextBox.Sign = false;
            this.sbnkcdTextBox.Size = new System.Drawing.Size(39, 22);
            this.sbnkcdTextBox.TabIndex = 1;
            this.sbnkcdTextBox.Text = "9999";
            this.sbnkcdTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sbnkcdTextBox.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.sbnkcdTextBox.DoubleClick += new System.EventHandler(this.sbankButton_Click);
            this.sbnkcdTextBox.Leave += new System.EventHandler(this.sbnkcdTextBox_Leave);
            // 
            // sbranchLabel
            // 
            this.sbranchLabel.AutoSize = true;
            this.sbranchLabel.Location = new System.Drawing.Point(8, 108);
            this.sbranchLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sbranchLabel.Name = "sbranchLabel";
            this.sbranchLabel.Size = new System.Drawing.Size(67, 15);
            this.sbranchLabel.TabIndex = 4;
            this.sbranchLabel.Text = "銀行支店";
            // 
            // sbankLabel
            // 
            this.sbankLabel.AutoSize = true;
            this.sbankLabel.Location = new System.Drawing.Point(8, 80);
            this.sbankLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sbankLabel.Name = "sbankLabel";
            this.sbankLabel.Size = new System.Drawing.Size(67, 15);
            this.sbankLabel.TabIndex = 0;
            this.sbankLabel.Text = "取引銀行";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(192, 600);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 28);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "設定";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(270, 600);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.groupBox3);
            this.tabPage14.Controls.Add(this.userGroupBox);
            this.tabPage14.Controls.Add(this.sendMailGroupBox);
            this.tabPage14.Controls.Add(this.receiveMailGroupBox);
            this.tabPage14.Location = new System.Drawing.Point(4, 25);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Size = new System.Drawing.Size(527, 562);
            this.tabPage14.TabIndex = 13;
            this.tabPage14.Text = "メール";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.testModeCheckBox);
            this.groupBox3.Controls.Add(this.testAddressTextBox);
            this.groupBox3.Controls.Add(this.testAddressLabel);
            this.groupBox3.Location = new System.Drawing.Point(8, 477);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(511, 80);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "テスト設定";
            // 
            // testModeCheckBox
            // 
            this.testModeCheckBox.AutoSize = true;
            this.testModeCheckBox.Location = new System.Drawing.Point(15, 21);
            this.testModeCheckBox.Name = "testModeCheckBox";
            this.testModeCheckBox.Size = new System.Drawing.Size(335, 19);
            this.testModeCheckBox.TabIndex = 4;
            this.testModeCheckBox.Text = "顧客へのメールは下記のテスト用アドレスに振り替える";
            this.testModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // testAddressTextBox
            // 
            this.testAddressTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.testAddressTextBox.Location = new System.Drawing.Point(103, 49);
            this.testAddressTextBox.Name = "testAddressTextBox";
            this.testAddressTextBox.Size = new System.Drawing.Size(396, 22);
            this.testAddressTextBox.TabIndex = 3;
            // 
            // testAddressLabel
            // 
            this.testAddressLabel.AutoSize = true;
            this.testAddressLabel.Location = new System.Drawing.Point(12, 52);
            this.testAddressLabel.Name = "testAddressLabel";
            this.testAddressLabel.Size = new System.Drawing.Size(84, 15);
            this.testAddressLabel.TabIndex = 2;
            this.testAddressLabel.Text = "テストアドレス";
            // 
            // userGroupBox
            // 
            this.userGroupBox.Controls.Add(this.mailAddressTextBox);
            this.userGroupBox.Controls.Add(this.mailAddressLabel);
            this.userGroupBox.Controls.Add(this.userNameTextBox);
            this.userGroupBox.Controls.Add(this.userNameLabel);
            this.userGroupBox.Location = new System.Drawing.Point(8, 6);
            this.userGroupBox.Name = "userGroupBox";
            this.userGroupBox.Size = new System.Drawing.Size(511, 80);
            this.userGroupBox.TabIndex = 4;
            this.userGroupBox.TabStop = false;
            this.userGroupBox.Text = "送信者情報";
            // 
            // mailAddressTextBox
            // 
            this.mailAddressTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.mailAddressTextBox.Location = new System.Drawing.Point(103, 49);
            this.mailAddressTextBox.Name = "mailAddressTextBox";
            this.mailAddressTextBox.Size = new System.Drawing.Size(396, 22);
            this.mailAddressTextBox.TabIndex = 3;
            this.mailAddressTextBox.TextChanged += new System.EventHandler(this.Control_ValueChanged);
            // 
            // mailAddressLabel
            // 
            this.mailAddressLabel.AutoSize = true;
            this.mailAddressLabel.Location = new System.Drawing.Point(12, 52);
            this.mailAddressLabel.Name = "mailAddressLabel";
            this.mailAddressLabel.Size = new System.Drawing.Size(85, 15);
            this.mailAddressLabel.TabIndex = 2;
            this.mailAddressLabel.Text = "メールアドレス";
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(103, 21);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(396, 22);
            this.userNameTextBox.TabIndex = 1;
            this.userNameTextBox.TextChanged += new System.EventHandler(this.Control_ValueChanged);
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(12, 24);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(37, 15);
            this.userNameLabel.TabIndex = 0;
            this.userNameLabel.Text = "名前";
            // 
            // sendMailGroupBox
            // 
            this.sendMailGroupBox.Controls.Add(this.sendMailPortTextBox);
            this.sendMailGroupBox.Controls.Add(this.authenticationGroupBox);
            this.sendMailGroupBox.Controls.Add(this.sendMailPortLabel);
            this.sendMailGroupBox.Controls.Add(this.sendMailServerTextBox);
            this.sendMailGroupBox.Controls.Add(this.sendMailServerLabel);
            this.sendMailGroupBox.Location = new System.Drawing.Point(8, 234);
            this.sendMailGroupBox.Name = "sendMailGroupBox";
            this.sendMailGroupBox.Size = new System.Drawing.Size(511, 237);
            this.sendMailGroupBox.TabIndex = 6;
            this.sendMailGroupBox.TabStop = false;
            this.sendMailGroupBox.Text = "送信メールサーバー(SMTP)";
            // 
            // sendMailPortTextBox
            // 
            this.sendMailPortTextBox.Format = "####";
            this.sendMailPortTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sendMailPortTextBox.Location = new System.Drawing.Point(103, 49);
            this.sendMailPortTextBox.Name = "sendMailPortTextBox";
            this.sendMailPortTextBox.Sign = true;
            this.sendMailPortTextBox.Size = new System.Drawing.Size(40, 22);
            this.sendMailPortTextBox.TabIndex = 4;
            this.sendMailPortTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sendMailPortTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sendMailPortTextBox.TextChanged += new System.EventHandler(this.Control_ValueChanged);
            // 
            // authenticationGroupBox
            // 
            this.authenticationGroupBox.Controls.Add(this.sslAuthenticationCheckBox);
            this.authenticationGroupBox.Controls.Add(this.authenticationCheckBox);
            this.authenticationGroupBox.Controls.Add(this.authenticationPasswordLabel);
            this.authenticationGroupBox.Controls.Add(this.authenticationRadioButton2);
            this.authenticationGroupBox.Controls.Add(this.authenticationAccountTextBox);
            this.authenticationGroupBox.Controls.Add(this.authenticationPasswordTextBox);
            this.authenticationGroupBox.Controls.Add(this.authenticationRadioButton1);
            this.authenticationGroupBox.Controls.Add(this.authenticationAccountLabel);
            this.authenticationGroupBox.Location = new System.Drawing.Point(6, 77);
            this.authenticationGroupBox.Name = "authenticationGroupBox";
            this.authenticationGroupBox.Size = new System.Drawing.Size(499, 154);
            this.authenticationGroupBox.TabIndex = 4;
            this.authenticationGroupBox.TabStop = false;
            this.authenticationGroupBox.Text = "認証";
            // 
            // sslAuthenticationCheckBox
            // 
            this.sslAuthenticationCheckBox.AutoSize = true;
            this.sslAuthenticationCheckBox.Location = new System.Drawing.Point(210, 21);
            this.sslAuthenticationCheckBox.Name = "sslAuthenticationCheckBox";
            this.sslAuthenticationCheckBox.Size = new System.Drawing.Size(117, 19);
            this.sslAuthenticationCheckBox.TabIndex = 1;
            this.sslAuthenticationCheckBox.Text = "SSLを使用する";
            this.sslAuthenticationCheckBox.UseVisualStyleBackColor = true;
            // 
            // authenticationCheckBox
            // 
            this.authenticationCheckBox.AutoSize = true;
            this.authenticationCheckBox.Location = new System.Drawing.Point(9, 21);
            this.authenticationCheckBox.Name = "authenticationCheckBox";
            this.authenticationCheckBox.Size = new System.Drawing.Size(182, 19);
            this.authenticationCheckBox.TabIndex = 0;
            this.authenticationCheckBox.Text = "このサーバーは認証が必要";
            this.authenticationCheckBox.UseVisualStyleBackColor = true;
            this.authenticationCheckBox.CheckedChanged += new System.EventHandler(this.authenticationCheckBox_CheckedChanged);
            // 
            // authenticationPasswordLabel
            // 
            this.authenticationPasswordLabel.AutoSize = true;
            this.authenticationPasswordLabel.Enabled = false;
            this.authenticationPasswordLabel.Location = new System.Drawing.Point(14, 127);
            this.authenticationPasswordLabel.Name = "authenticationPasswordLabel";
            this.authenticationPasswordLabel.Size = new System.Drawing.Size(64, 15);
            this.authenticationPasswordLabel.TabIndex = 6;
            this.authenticationPasswordLabel.Text = "パスワード";
            // 
            // authenticationRadioButton2
            // 
            this.authenticationRadioButton2.AutoSize = true;
            this.authenticationRadioButton2.Enabled = false;
            this.authenticationRadioButton2.Location = new System.Drawing.Point(9, 71);
            this.authenticationRadioButton2.Name = "authenticationRadioButton2";
            this.authenticationRadioButton2.Size = new System.Drawing.Size(254, 19);
            this.authenticationRadioButton2.TabIndex = 3;
            this.authenticationRadioButton2.Text = "次のアカウントとパスワードでログインする";
            this.authenticationRadioButton2.UseVisualStyleBackColor = true;
            this.authenticationRadioButton2.Click += new System.EventHandler(this.authenticationCheckBox_CheckedChanged);
            // 
            // authenticationAccountTextBox
            // 
            this.authenticationAccountTextBox.Enabled = false;
            this.authenticationAccountTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.authenticationAccountTextBox.Location = new System.Drawing.Point(97, 96);
            this.authenticationAccountTextBox.Name = "authenticationAccountTextBox";
            this.authenticationAccountTextBox.Size = new System.Drawing.Size(396, 22);
            this.authenticationAccountTextBox.TabIndex = 5;
            this.authenticationAccountTextBox.TextChanged += new System.EventHandler(this.Control_ValueChanged);
            // 
            // authenticationPasswordTextBox
            // 
            this.authenticationPasswordTextBox.Enabled = false;
            this.authenticationPasswordTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.authenticationPasswordTextBox.Location = new System.Drawing.Point(97, 124);
            this.authenticationPasswordTextBox.Name = "authenticationPasswordTextBox";
            this.authenticationPasswordTextBox.Size = new System.Drawing.Size(396, 22);
            this.authenticationPasswordTextBox.TabIndex = 7;
            this.authenticationPasswordTextBox.UseSystemPasswordChar = true;
            this.authenticationPasswordTextBox.TextChanged += new System.EventHandler(this.Control_ValueChanged);
            // 
            // authenticationRadioButton1
            // 
            this.authenticationRadioButton1.AutoSize = true;
            this.authenticationRadioButton1.Checked = true;
            this.authenticationRadioButton1.Enabled = false;
            this.authenticationRadioButton1.Location = new System.Drawing.Point(9, 46);
            this.authenticationRadioButton1.Name = "authenticationRadioButton1";
            this.authenticationRadioButton1.Size = new System.Drawing.Size(268, 19);
            this.authenticationRadioButton1.TabIndex = 2;
            this.authenticationRadioButton1.TabStop = true;
            this.authenticationRadioButton1.Text = "受信メールサーバーと同じ設定を使用する";
            this.authenticationRadioButton1.UseVisualStyleBackColor = true;
            this.authenticationRadioButton1.CheckedChanged += new System.EventHandler(this.authenticationCheckBox_CheckedChanged);
            // 
            // authenticationAccountLabel
            // 
            this.authenticationAccountLabel.AutoSize = true;
            this.authenticationAccountLabel.Enabled = false;
            this.authenticationAccountLabel.Location = new System.Drawing.Point(14, 99);
            this.authenticationAccountLabel.Name = "authenticationAccountLabel";
            this.authenticationAccountLabel.Size = new System.Drawing.Size(77, 15);
            this.authenticationAccountLabel.TabIndex = 4;
            this.authenticationAccountLabel.Text = "アカウント名";
            // 
            // sendMailPortLabel
            // 
            this.sendMailPortLabel.AutoSize = true;
            this.sendMailPortLabel.Location = new System.Drawing.Point(12, 52);
            this.sendMailPortLabel.Name = "sendMailPortLabel";
            this.sendMailPortLabel.Size = new System.Drawing.Size(72, 15);
            this.sendMailPortLabel.TabIndex = 2;
            this.sendMailPortLabel.Text = "ポート番号";
            // 
            // sendMailServerTextBox
            // 
            this.sendMailServerTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sendMailServerTextBox.Location = new System.Drawing.Point(103, 21);
            this.sendMailServerTextBox.Name = "sendMailServerTextBox";
            this.sendMailServerTextBox.Size = new System.Drawing.Size(396, 22);
            this.sendMailServerTextBox.TabIndex = 1;
            this.sendMailServerTextBox.TextChanged += new System.EventHandler(this.Control_ValueChanged);
            // 
            // sendMailServerLabel
            // 
            this.sendMailServerLabel.AutoSize = true;
            this.sendMailServerLabel.Location = new System.Drawing.Point(12, 24);
            this.sendMailServerLabel.Name = "sendMailServerLabel";
            this.sendMailServerLabel.Size = new System.Drawing.Size(71, 15);
            this.sendMailServerLabel.TabIndex = 0;
            this.sendMailServerLabel.Text = "サーバー名";
            // 
            // receiveMailGroupBox
            // 
            this.receiveMailGroupBox.Controls.Add(this.receiveMailPortTextBox);
            this.receiveMailGroupBox.Controls.Add(this.receiveMailPortLabel);
            this.receiveMailGroupBox.Controls.Add(this.receiveMailPasswordTextBox);
            this.receiveMailGroupBox.Controls.Add(this.receiveMailPasswordLabel);
            this.receiveMailGroupBox.Controls.Add(this.receiveMailAccountTextBox);
            this.receiveMailGroupBox.Controls.Add(this.receiveMailAccountLabel);
            this.receiveMailGroupBox.Controls.Add(this.receiveMailServerTextBox);
            this.receiveMailGroupBox.Controls.Add(this.receiveMailServerLabel);
            this.receiveMailGroupBox.Location = new System.Drawing.Point(8, 92);
            this.receiveMailGroupBox.Name = "receiveMailGroupBox";
            this.receiveMailGroupBox.Size = new System.Drawing.Size(511, 136);
            this.receiveMailGroupBox.TabIndex = 5;
            this.receiveMailGroupBox.TabStop = false;
            this.receiveMailGroupBox.Text = "受信メールサーバー(POP3)";
            // 
            // receiveMailPortTextBox
            // 
            this.receiveMailPortTextBox.Format = "####";
            this.receiveMailPortTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.receiveMailPortTextBox.Location = new System.Drawing.Point(103, 49);
            this.receiveMailPortTextBox.Name = "receiveMailPortTextBox";
            this.receiveMailPortTextBox.Sign = true;
            this.receiveMailPortTextBox.Size = new System.Drawing.Size(40, 22);
            this.receiveMailPortTextBox.TabIndex = 3;
            this.receiveMailPortTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.receiveMailPortTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.receiveMailPortTextBox.TextChanged += new System.EventHandler(this.Control_ValueChanged);
            // 
            // receiveMailPortLabel
            // 
            this.receiveMailPortLabel.AutoSize = true;
            this.receiveMailPortLabel.Location = new System.Drawing.Point(12, 52);
            this.receiveMailPortLabel.Name = "receiveMailPortLabel";
            this.receiveMailPortLabel.Size = new System.Drawing.Size(72, 15);
            this.receiveMailPortLabel.TabIndex = 2;
            this.receiveMailPortLabel.Text = "ポート番号";
            // 
            // receiveMailPasswordTextBox
            // 
            this.receiveMailPasswordTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.receiveMailPasswordTextBox.Location = new System.Drawing.Point(103, 105);
            this.receiveMailPasswordTextBox.Name = "receiveMailPasswordTextBox";
            this.receiveMailPasswordTextBox.Size = new System.Drawing.Size(396, 22);
            this.receiveMailPasswordTextBox.TabIndex = 7;
            this.receiveMailPasswordTextBox.UseSystemPasswordChar = true;
            this.receiveMailPasswordTextBox.TextChanged += new System.EventHandler(this.Control_ValueChanged);
            // 
            // receiveMailPasswordLabel
            // 
            this.receiveMailPasswordLabel.AutoSize = true;
            this.receiveMailPasswordLabel.Location = new System.Drawing.Point(13, 108);
            this.receiveMailPasswordLabel.Name = "receiveMailPasswordLabel";
            this.receiveMailPasswordLabel.Size = new System.Drawing.Size(64, 15);
            this.receiveMailPasswordLabel.TabIndex = 6;
            this.receiveMailPasswordLabel.Text = "パスワード";
            // 
            // receiveMailAccountTextBox
            // 
            this.receiveMailAccountTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.receiveMailAccountTextBox.Location = new System.Drawing.Point(103, 77);
            this.receiveMailAccountTextBox.Name = "receiveMailAccountTextBox";
            this.receiveMailAccountTextBox.Size = new System.Drawing.Size(396, 22);
            this.receiveMailAccountTextBox.TabIndex = 5;
            this.receiveMailAccountTextBox.TextChanged += new System.EventHandler(this.Control_ValueChanged);
            // 
            // receiveMailAccountLabel
            // 
            this.receiveMailAccountLabel.AutoSize = true;
            this.receiveMailAccountLabel.Location = new System.Drawing.Point(13, 80);
            this.receiveMailAccountLabel.Name = "receiveMailAccountLabel";
            this.receiveMailAccountLabel.Size = new System.Drawing.Size(77, 15);
            this.receiveMailAccountLabel.TabIndex = 4;
            this.receiveMailAccountLabel.Text = "アカウント名";
            // 
            // receiveMailServerTextBox
            // 
            this.receiveMailServerTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.receiveMailServerTextBox.Location = new System.Drawing.Point(103, 21);
            this.receiveMailServerTextBox.Name = "receiveMailServerTextBox";
            this.receiveMailServerTextBox.Size = new System.Drawing.Size(396, 22);
            this.receiveMailServerTextBox.TabIndex = 1;
            this.receiveMailServerTextBox.TextChanged += new System.EventHandler(this.Control_ValueChanged);
            // 
            // receiveMailServerLabel
            // 
            this.receiveMailServerLabel.AutoSize = true;
            this.receiveMailServerLabel.Location = new System.Drawing.Point(13, 24);
            this.receiveMailServerLabel.Name = "receiveMailServerLabel";
            this.receiveMailServerLabel.Size = new System.Drawing.Size(71, 15);
            this.receiveMailServerLabel.TabIndex = 0;
            this.receiveMailServerLabel.Text = "サーバー名";
            // 
            // SystemSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 636);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemSettingDialog";
            this.ShowInTaskbar = false;
            this.Text = "システム設定";
            this.Load += new System.EventHandler(this.SystemSettingDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SystemSettingDialog_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SystemSettingDialog_KeyPress);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.startUpGroupBox.ResumeLayout(false);
            this.startUpGroupBox.PerformLayout();
            this.yarModeGroupBox.ResumeLayout(false);
            this.yarModeGroupBox.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.etcGroupBox.ResumeLayout(false);
            this.etcGroupBox.PerformLayout();
            this.subcodGroupBox.ResumeLayout(false);
            this.subcodGroupBox.PerformLayout();
            this.kidnamGroupBox.ResumeLayout(false);
            this.kidnamGroupBox.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.siiresakiGroupBox.ResumeLayout(false);
            this.siiresakiGroupBox.PerformLayout();
            this.siiresakiImeGroupBox.ResumeLayout(false);
            this.siiresakiImeGroupBox.PerformLayout();
            this.siiresakiDefaultGroupBox.ResumeLayout(false);
            this.siiresakiDefaultGroupBox.PerformLayout();
            this.siiresakiSelGroupBox.ResumeLayout(false);
            this.siiresakiSelGroupBox.PerformLayout();
            this.tokuisakiGroupBox.ResumeLayout(false);
            this.tokuisakiGroupBox.PerformLayout();
            this.tokuisakiImeGroupBox.ResumeLayout(false);
            this.tokuisakiImeGroupBox.PerformLayout();
            this.tokuisakiSelGroupBox.ResumeLayout(false);
            this.tokuisakiSelGroupBox.PerformLayout();
            this.tokuisakiDefaultGroupBox.ResumeLayout(false);
            this.tokuisakiDefaultGroupBox.PerformLayout();
            this.keisyoGroupBox.ResumeLayout(false);
            this.keisyoGroupBox.PerformLayout();
            this.tkbnamGroupBox.ResumeLayout(false);
            this.tkbnamGroupBox.PerformLayout();
            this.shonamGroupBox.ResumeLayout(false);
            this.shonamGroupBox.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.shnselGroupBox.ResumeLayout(false);
            this.shnselGroupBox.PerformLayout();
            this.pointGroupBox.ResumeLayout(false);
            this.pointGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ppointNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qpointNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipointNumericUpDown)).EndInit();
            this.dupchkGroupBox.ResumeLayout(false);
            this.dupchkGroupBox.PerformLayout();
            this.shnimeGroupBox.ResumeLayout(false);
            this.shnimeGroupBox.PerformLayout();
            this.bumonGroupBox.ResumeLayout(false);
            this.bumonGroupBox.PerformLayout();
            this.taniGroupBox.ResumeLayout(false);
            this.taniGroupBox.PerformLayout();
            this.codeRangeGroupBox.ResumeLayout(false);
            this.codeRangeGroupBox.PerformLayout();
            this.syohinMasterGroupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgtcodNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chobgnNumericUpDown)).EndInit();
            this.bnknamGroupBox.ResumeLayout(false);
            this.bnknamGroupBox.PerformLayout();
            this.kamokuGroupBox.ResumeLayout(false);
            this.kamokuGroupBox.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tokkiGroupBox4.ResumeLayout(false);
            this.tokkiGroupBox4.PerformLayout();
            this.tokkiGroupBox3.ResumeLayout(false);
            this.tokkiGroupBox3.PerformLayout();
            this.tokkiGroupBox2.ResumeLayout(false);
            this.tokkiGroupBox2.PerformLayout();
            this.tokkiGroupBox1.ResumeLayout(false);
            this.tokkiGroupBox1.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.hasseiimeGroupBox2.ResumeLayout(false);
            this.hasseiimeGroupBox2.PerformLayout();
            this.hasseiOthersGroupBox.ResumeLayout(false);
            this.hasseiOthersGroupBox.PerformLayout();
            this.linmaxGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.linmaxNumericUpDown)).EndInit();
            this.dnogenGroupBox.ResumeLayout(false);
            this.dnogenGroupBox.PerformLayout();
            this.optdspGroupBox.ResumeLayout(false);
            this.optdspGroupBox.PerformLayout();
            this.hasseiOptinpGroupBox.ResumeLayout(false);
            this.hasseiOptinpGroupBox.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.kessaiOthersGroupBox.ResumeLayout(false);
            this.kessaiOthersGroupBox.PerformLayout();
            this.seidspGroupBox.ResumeLayout(false);
            this.seidspGroupBox.PerformLayout();
            this.kessaiimeGroupBox.ResumeLayout(false);
            this.kessaiimeGroupBox.PerformLayout();
            this.kessaiOptinpGroupBox.ResumeLayout(false);
            this.kessaiOptinpGroupBox.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.kanrihyoGroupBox.ResumeLayout(false);
            this.kanrihyoGroupBox.PerformLayout();
            this.smotcndGroupBox.ResumeLayout(false);
            this.smotcndGroupBox.PerformLayout();
            this.tmotcndGroupBox.ResumeLayout(false);
            this.tmotcndGroupBox.PerformLayout();
            this.seicndGroupBox.ResumeLayout(false);
            this.seicndGroupBox.PerformLayout();
            this.hyodaiGroupBox.ResumeLayout(false);
            this.hyodaiGroupBox.PerformLayout();
            this.formGroupBox.ResumeLayout(false);
            this.formGroupBox.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.invoiceGroupBox.ResumeLayout(false);
            this.invoiceGroupBox.PerformLayout();
            this.keigenzeiGroupBox.ResumeLayout(false);
            this.keigenzeiGroupBox.PerformLayout();
            this.tnkhasGroupBox.ResumeLayout(false);
            this.tnkhasGroupBox.PerformLayout();
            this.knghasGroupBox.ResumeLayout(false);
            this.knghasGroupBox.PerformLayout();
            this.uriszeGroupBox.ResumeLayout(false);
            this.uriszeGroupBox.PerformLayout();
            this.sirszeGroupBox.ResumeLayout(false);
            this.sirszeGroupBox.PerformLayout();
            this.syohizeiGroupBox.ResumeLayout(false);
            this.syohizeiGroupBox.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.eosSendFolderGroupBox.ResumeLayout(false);
            this.eosSendFolderGroupBox.PerformLayout();
            this.eosReceiveFolderGroupBox.ResumeLayout(false);
            this.eosReceiveFolderGroupBox.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.keiyuzeiGroupBox.ResumeLayout(false);
            this.keiyuzeiGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.furikaeGroupBox.ResumeLayout(false);
            this.furikaeGroupBox.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.userGroupBox.ResumeLayout(false);
            this.userGroupBox.PerformLayout();
            this.sendMailGroupBox.ResumeLayout(false);
            this.sendMailGroupBox.PerformLayout();
            this.authenticationGroupBox.ResumeLayout(false);
            this.authenticationGroupBox.PerformLayout();
            this.receiveMailGroupBox.ResumeLayout(false);
            this.receiveMailGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
