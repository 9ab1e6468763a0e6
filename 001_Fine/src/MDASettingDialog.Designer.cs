namespace Fine
{
    partial class MDASettingDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.registeredLabel = new System.Windows.Forms.Label();
            this.registeredComboBox = new System.Windows.Forms.ComboBox();
            this.newReportCheckBox = new System.Windows.Forms.CheckBox();
            this.reportNameLabel = new System.Windows.Forms.Label();
            this.reportNameTextBox = new System.Windows.Forms.TextBox();
            this.pageCondComboBox = new System.Windows.Forms.ComboBox();
            this.pageCondLabel = new System.Windows.Forms.Label();
            this.columnCondComboBox = new System.Windows.Forms.ComboBox();
            this.columnCondLabel = new System.Windows.Forms.Label();
            this.lineCondComboBox1 = new System.Windows.Forms.ComboBox();
            this.lineCondLabel = new System.Windows.Forms.Label();
            this.lineCondComboBox2 = new System.Windows.Forms.ComboBox();
            this.lineCondComboBox3 = new System.Windows.Forms.ComboBox();
            this.subTotalCheckBox = new System.Windows.Forms.CheckBox();
            this.sumIitemGroupBox = new System.Windows.Forms.GroupBox();
            this.sumDirectionRadioButton2 = new System.Windows.Forms.RadioButton();
            this.sumDirectionRadioButton1 = new System.Windows.Forms.RadioButton();
            this.sumDirectionLavel = new System.Windows.Forms.Label();
            this.arariRituCheckBox = new System.Windows.Forms.CheckBox();
            this.arariGakuCheckBox = new System.Windows.Forms.CheckBox();
            this.genkaCheckBox = new System.Windows.Forms.CheckBox();
            this.zeinukiCheckBox = new System.Windows.Forms.CheckBox();
            this.suryoCheckBox = new System.Windows.Forms.CheckBox();
            this.zennenGroupBox = new System.Windows.Forms.GroupBox();
            this.zenDirectionRadioButton2 = new System.Windows.Forms.RadioButton();
            this.zenDirectionRadioButton1 = new System.Windows.Forms.RadioButton();
            this.zenDirectionLavel = new System.Windows.Forms.Label();
            this.zougenRituCheckBox = new System.Windows.Forms.CheckBox();
            this.zougenGakuCheckBox = new System.Windows.Forms.CheckBox();
            this.zennenCheckBox = new System.Windows.Forms.CheckBox();
            this.dispOrderComboBox = new System.Windows.Forms.ComboBox();
            this.dispOrderLabel = new System.Windows.Forms.Label();
            this.deleteButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.syohizeCheckBox = new System.Windows.Forms.CheckBox();
            this.zeikomiCheckBox = new System.Windows.Forms.CheckBox();
            this.sumIitemGroupBox.SuspendLayout();
            this.zennenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // registeredLabel
            // 
            this.registeredLabel.AutoSize = true;
            this.registeredLabel.Location = new System.Drawing.Point(12, 15);
            this.registeredLabel.Name = "registeredLabel";
            this.registeredLabel.Size = new System.Drawing.Size(82, 15);
            this.registeredLabel.TabIndex = 0;
            this.registeredLabel.Text = "登録済設定";
            // 
            // registeredComboBox
            // 
            this.registeredComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.registeredComboBox.FormattingEnabled = true;
            this.registeredComboBox.Location = new System.Drawing.Point(98, 12);
            this.registeredComboBox.Name = "registeredComboBox";
            this.registeredComboBox.Size = new System.Drawing.Size(220, 23);
            this.registeredComboBox.TabIndex = 1;
            this.registeredComboBox.SelectedIndexChanged += new System.EventHandler(this.registeredComboBox_SelectedIndexChanged);
            // 
            // newReportCheckBox
            // 
            this.newReportCheckBox.AutoSize = true;
            this.newReportCheckBox.Location = new System.Drawing.Point(335, 14);
            this.newReportCheckBox.Name = "newReportCheckBox";
            this.newReportCheckBox.Size = new System.Drawing.Size(86, 19);
            this.newReportCheckBox.TabIndex = 2;
            this.newReportCheckBox.Text = "新規設定";
            this.newReportCheckBox.UseVisualStyleBackColor = true;
            this.newReportCheckBox.CheckedChanged += new System.EventHandler(this.newReportCheckBox_CheckedChanged);
            // 
            // reportNameLabel
            // 
            this.reportNameLabel.AutoSize = true;
            this.reportNameLabel.Location = new System.Drawing.Point(12, 44);
            this.reportNameLabel.Name = "reportNameLabel";
            this.reportNameLabel.Size = new System.Drawing.Size(52, 15);
            this.reportNameLabel.TabIndex = 3;
            this.reportNameLabel.Text = "帳票名";
            // 
            // reportNameTextBox
            // 
            this.reportNameTextBox.Location = new System.Drawing.Point(98, 41);
            this.reportNameTextBox.Name = "reportNameTextBox";
            this.reportNameTextBox.Size = new System.Drawing.Size(220, 22);
            this.reportNameTextBox.TabIndex = 4;
            // 
            // pageCondComboBox
            // 
            this.pageCondComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pageCondComboBox.FormattingEnabled = true;
            this.pageCondComboBox.Location = new System.Drawing.Point(98, 69);
            this.pageCondComboBox.Name = "pageCondComboBox";
            this.pageCondComboBox.Size = new System.Drawing.Size(112, 23);
            this.pageCondComboBox.TabIndex = 6;
            // 
            // pageCondLabel
            // 
            this.pageCondLabel.AutoSize = true;
            this.pageCondLabel.Location = new System.Drawing.Point(12, 72);
            this.pageCondLabel.Name = "pageCondLabel";
            this.pageCondLabel.Size = new System.Drawing.Size(52, 15);
            this.pageCondLabel.TabIndex = 5;
            this.pageCondLabel.Text = "頁設定";
            // 
            // columnCondComboBox
            // 
            this.columnCondComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.columnCondComboBox.FormattingEnabled = true;
            this.columnCondComboBox.Location = new System.Drawing.Point(98, 98);
            this.columnCondComboBox.Name = "columnCondComboBox";
            this.columnCondComboBox.Size = new System.Drawing.Size(112, 23);
            this.columnCondComboBox.TabIndex = 8;
            // 
            // columnCondLabel
            // 
            this.columnCondLabel.AutoSize = true;
            this.columnCondLabel.Location = new System.Drawing.Point(12, 101);
            this.columnCondLabel.Name = "columnCondLabel";
            this.columnCondLabel.Size = new System.Drawing.Size(52, 15);
            this.columnCondLabel.TabIndex = 7;
            this.columnCondLabel.Text = "欄設定";
            // 
            // lineCondComboBox1
            // 
            this.lineCondComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineCondComboBox1.FormattingEnabled = true;
            this.lineCondComboBox1.Location = new System.Drawing.Point(98, 127);
            this.lineCondComboBox1.Name = "lineCondComboBox1";
            this.lineCondComboBox1.Size = new System.Drawing.Size(112, 23);
            this.lineCondComboBox1.TabIndex = 10;
            // 
            // lineCondLabel
            // 
            this.lineCondLabel.AutoSize = true;
            this.lineCondLabel.Location = new System.Drawing.Point(12, 130);
            this.lineCondLabel.Name = "lineCondLabel";
            this.lineCondLabel.Size = new System.Drawing.Size(52, 15);
            this.lineCondLabel.TabIndex = 9;
            this.lineCondLabel.Text = "行設定";
            // 
            // lineCondComboBox2
            // 
            this.lineCondComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineCondComboBox2.FormattingEnabled = true;
            this.lineCondComboBox2.Location = new System.Drawing.Point(216, 127);
            this.lineCondComboBox2.Name = "lineCondComboBox2";
            this.lineCondComboBox2.Size = new System.Drawing.Size(112, 23);
            this.lineCondComboBox2.TabIndex = 11;
            this.lineCondComboBox2.SelectedIndexChanged += new System.EventHandler(this.lineCondComboBox2_SelectedIndexChanged);
            // 
            // lineCondComboBox3
            // 
            this.lineCondComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineCondComboBox3.Enabled = false;
            this.lineCondComboBox3.FormattingEnabled = true;
            this.lineCondComboBox3.Location = new System.Drawing.Point(334, 127);
            this.lineCondComboBox3.Name = "lineCondComboBox3";
            this.lineCondComboBox3.Size = new System.Drawing.Size(112, 23);
            this.lineCondComboBox3.TabIndex = 12;
            // 
            // subTotalCheckBox
            // 
            this.subTotalCheckBox.AutoSize = true;
            this.subTotalCheckBox.Enabled = false;
            this.subTotalCheckBox.Location = new System.Drawing.Point(216, 156);
            this.subTotalCheckBox.Name = "subTotalCheckBox";
            this.subTotalCheckBox.Size = new System.Drawing.Size(86, 19);
            this.subTotalCheckBox.TabIndex = 13;
            this.subTotalCheckBox.Text = "小計出力";
            this.subTotalCheckBox.UseVisualStyleBackColor = true;
            // 
            // sumIitemGroupBox
            // 
            this.sumIitemGroupBox.Controls.Add(this.zeikomiCheckBox);
            this.sumIitemGroupBox.Controls.Add(this.syohizeCheckBox);
            this.sumIitemGroupBox.Controls.Add(this.sumDirectionRadioButton2);
            this.sumIitemGroupBox.Controls.Add(this.sumDirectionRadioButton1);
            this.sumIitemGroupBox.Controls.Add(this.sumDirectionLavel);
            this.sumIitemGroupBox.Controls.Add(this.arariRituCheckBox);
            this.sumIitemGroupBox.Controls.Add(this.arariGakuCheckBox);
            this.sumIitemGroupBox.Controls.Add(this.genkaCheckBox);
            this.sumIitemGroupBox.Controls.Add(this.zeinukiCheckBox);
            this.sumIitemGroupBox.Controls.Add(this.suryoCheckBox);
            this.sumIitemGroupBox.Location = new System.Drawing.Point(15, 181);
            this.sumIitemGroupBox.Name = "sumIitemGroupBox";
            this.sumIitemGroupBox.Size = new System.Drawing.Size(212, 220);
            this.sumIitemGroupBox.TabIndex = 14;
            this.sumIitemGroupBox.TabStop = false;
            this.sumIitemGroupBox.Text = "集計項目";
            // 
            // sumDirectionRadioButton2
            // 
            this.sumDirectionRadioButton2.AutoSize = true;
            this.sumDirectionRadioButton2.Location = new System.Drawing.Point(131, 194);
            this.sumDirectionRadioButton2.Name = "sumDirectionRadioButton2";
            this.sumDirectionRadioButton2.Size = new System.Drawing.Size(40, 19);
            this.sumDirectionRadioButton2.TabIndex = 9;
            this.sumDirectionRadioButton2.TabStop = true;
            this.sumDirectionRadioButton2.Text = "縦";
            this.sumDirectionRadioButton2.UseVisualStyleBackColor = true;
            // 
            // sumDirectionRadioButton1
            // 
            this.sumDirectionRadioButton1.AutoSize = true;
            this.sumDirectionRadioButton1.Location = new System.Drawing.Point(85, 194);
            this.sumDirectionRadioButton1.Name = "sumDirectionRadioButton1";
            this.sumDirectionRadioButton1.Size = new System.Drawing.Size(40, 19);
            this.sumDirectionRadioButton1.TabIndex = 8;
            this.sumDirectionRadioButton1.TabStop = true;
            this.sumDirectionRadioButton1.Text = "横";
            this.sumDirectionRadioButton1.UseVisualStyleBackColor = true;
            // 
            // sumDirectionLavel
            // 
            this.sumDirectionLavel.AutoSize = true;
            this.sumDirectionLavel.Location = new System.Drawing.Point(12, 196);
            this.sumDirectionLavel.Name = "sumDirectionLavel";
            this.sumDirectionLavel.Size = new System.Drawing.Size(67, 15);
            this.sumDirectionLavel.TabIndex = 7;
            this.sumDirectionLavel.Text = "表示方向";
            // 
            // arariRituCheckBox
            // 
            this.arariRituCheckBox.AutoSize = true;
            this.arariRituCheckBox.Location = new System.Drawing.Point(16, 171);
            this.arariRituCheckBox.Name = "arariRituCheckBox";
            this.arariRituCheckBox.Size = new System.Drawing.Size(71, 19);
            this.arariRituCheckBox.TabIndex = 6;
            this.arariRituCheckBox.Text = "粗利率";
            this.arariRituCheckBox.UseVisualStyleBackColor = true;
            // 
            // arariGakuCheckBox
            // 
            this.arariGakuCheckBox.AutoSize = true;
            this.arariGakuCheckBox.Location = new System.Drawing.Point(16, 146);
            this.arariGakuCheckBox.Name = "arariGakuCheckBox";
            this.arariGakuCheckBox.Size = new System.Drawing.Size(86, 19);
            this.arariGakuCheckBox.TabIndex = 5;
            this.arariGakuCheckBox.Text = "粗利益額";
            this.arariGakuCheckBox.UseVisualStyleBackColor = true;
            // 
            // genkaCheckBox
            // 
            this.genkaCheckBox.AutoSize = true;
            this.genkaCheckBox.Location = new System.Drawing.Point(16, 121);
            this.genkaCheckBox.Name = "genkaCheckBox";
            this.genkaCheckBox.Size = new System.Drawing.Size(56, 19);
            this.genkaCheckBox.TabIndex = 4;
            this.genkaCheckBox.Text = "原価";
            this.genkaCheckBox.UseVisualStyleBackColor = true;
            // 
            // zeinukiCheckBox
            // 
            this.zeinukiCheckBox.AutoSize = true;
            this.zeinukiCheckBox.Location = new System.Drawing.Point(16, 46);
            this.zeinukiCheckBox.Name = "zeinukiCheckBox";
            this.zeinukiCheckBox.Size = new System.Drawing.Size(86, 19);
            this.zeinukiCheckBox.TabIndex = 1;
            this.zeinukiCheckBox.Text = "税抜金額";
            this.zeinukiCheckBox.UseVisualStyleBackColor = true;
            // 
            // suryoCheckBox
            // 
            this.suryoCheckBox.AutoSize = true;
            this.suryoCheckBox.Location = new System.Drawing.Point(16, 21);
            this.suryoCheckBox.Name = "suryoCheckBox";
            this.suryoCheckBox.Size = new System.Drawing.Size(56, 19);
            this.suryoCheckBox.TabIndex = 0;
            this.suryoCheckBox.Text = "数量";
            this.suryoCheckBox.UseVisualStyleBackColor = true;
            // 
            // zennenGroupBox
            // 
            this.zennenGroupBox.Controls.Add(this.zenDirectionRadioButton2);
            this.zennenGroupBox.Controls.Add(this.zenDirectionRadioButton1);
            this.zennenGroupBox.Controls.Add(this.zenDirectionLavel);
            this.zennenGroupBox.Controls.Add(this.zougenRituCheckBox);
            this.zennenGroupBox.Controls.Add(this.zougenGakuCheckBox);
            this.zennenGroupBox.Controls.Add(this.zennenCheckBox);
            this.zennenGroupBox.Location = new System.Drawing.Point(233, 181);
            this.zennenGroupBox.Name = "zennenGroupBox";
            this.zennenGroupBox.Size = new System.Drawing.Size(213, 124);
            this.zennenGroupBox.TabIndex = 15;
            this.zennenGroupBox.TabStop = false;
            this.zennenGroupBox.Text = "前年対比";
            // 
            // zenDirectionRadioButton2
            // 
            this.zenDirectionRadioButton2.AutoSize = true;
            this.zenDirectionRadioButton2.Location = new System.Drawing.Point(132, 95);
            this.zenDirectionRadioButton2.Name = "zenDirectionRadioButton2";
            this.zenDirectionRadioButton2.Size = new System.Drawing.Size(40, 19);
            this.zenDirectionRadioButton2.TabIndex = 13;
            this.zenDirectionRadioButton2.TabStop = true;
            this.zenDirectionRadioButton2.Text = "縦";
            this.zenDirectionRadioButton2.UseVisualStyleBackColor = true;
            // 
            // zenDirectionRadioButton1
            // 
            this.zenDirectionRadioButton1.AutoSize = true;
            this.zenDirectionRadioButton1.Location = new System.Drawing.Point(86, 95);
            this.zenDirectionRadioButton1.Name = "zenDirectionRadioButton1";
            this.zenDirectionRadioButton1.Size = new System.Drawing.Size(40, 19);
            this.zenDirectionRadioButton1.TabIndex = 12;
            this.zenDirectionRadioButton1.TabStop = true;
            this.zenDirectionRadioButton1.Text = "横";
            this.zenDirectionRadioButton1.UseVisualStyleBackColor = true;
            // 
            // zenDirectionLavel
            // 
            this.zenDirectionLavel.AutoSize = true;
            this.zenDirectionLavel.Location = new System.Drawing.Point(13, 97);
            this.zenDirectionLavel.Name = "zenDirectionLavel";
            this.zenDirectionLavel.Size = new System.Drawing.Size(67, 15);
            this.zenDirectionLavel.TabIndex = 11;
            this.zenDirectionLavel.Text = "表示方向";
            // 
            // zougenRituCheckBox
            // 
            this.zougenRituCheckBox.AutoSize = true;
            this.zougenRituCheckBox.Enabled = false;
            this.zougenRituCheckBox.Location = new System.Drawing.Point(16, 71);
            this.zougenRituCheckBox.Name = "zougenRituCheckBox";
            this.zougenRituCheckBox.Size = new System.Drawing.Size(71, 19);
            this.zougenRituCheckBox.TabIndex = 2;
            this.zougenRituCheckBox.Text = "増減率";
            this.zougenRituCheckBox.UseVisualStyleBackColor = true;
            // 
            // zougenGakuCheckBox
            // 
            this.zougenGakuCheckBox.AutoSize = true;
            this.zougenGakuCheckBox.Enabled = false;
            this.zougenGakuCheckBox.Location = new System.Drawing.Point(16, 46);
            this.zougenGakuCheckBox.Name = "zougenGakuCheckBox";
            this.zougenGakuCheckBox.Size = new System.Drawing.Size(96, 19);
            this.zougenGakuCheckBox.TabIndex = 1;
            this.zougenGakuCheckBox.Text = "増減額(数)";
            this.zougenGakuCheckBox.UseVisualStyleBackColor = true;
            // 
            // zennenCheckBox
            // 
            this.zennenCheckBox.AutoSize = true;
            this.zennenCheckBox.Location = new System.Drawing.Point(16, 21);
            this.zennenCheckBox.Name = "zennenCheckBox";
            this.zennenCheckBox.Size = new System.Drawing.Size(86, 19);
            this.zennenCheckBox.TabIndex = 0;
            this.zennenCheckBox.Text = "前年実績";
            this.zennenCheckBox.UseVisualStyleBackColor = true;
            this.zennenCheckBox.CheckedChanged += new System.EventHandler(this.zennenCheckBox_CheckedChanged);
            // 
            // dispOrderComboBox
            // 
            this.dispOrderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dispOrderComboBox.FormattingEnabled = true;
            this.dispOrderComboBox.Items.AddRange(new object[] {
            "集計順",
            "金額順",
            "粗利順"});
            this.dispOrderComboBox.Location = new System.Drawing.Point(304, 322);
            this.dispOrderComboBox.Name = "dispOrderComboBox";
            this.dispOrderComboBox.Size = new System.Drawing.Size(142, 23);
            this.dispOrderComboBox.TabIndex = 17;
            // 
            // dispOrderLabel
            // 
            this.dispOrderLabel.AutoSize = true;
            this.dispOrderLabel.Location = new System.Drawing.Point(246, 325);
            this.dispOrderLabel.Name = "dispOrderLabel";
            this.dispOrderLabel.Size = new System.Drawing.Size(52, 15);
            this.dispOrderLabel.TabIndex = 16;
            this.dispOrderLabel.Text = "表示順";
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(116, 409);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(72, 28);
            this.deleteButton.TabIndex = 18;
            this.deleteButton.Text = "削除";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.saveButton.Location = new System.Drawing.Point(194, 409);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(72, 28);
            this.saveButton.TabIndex = 19;
            this.saveButton.Text = "設定";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(272, 409);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 20;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // syohizeCheckBox
            // 
            this.syohizeCheckBox.AutoSize = true;
            this.syohizeCheckBox.Location = new System.Drawing.Point(16, 71);
            this.syohizeCheckBox.Name = "syohizeCheckBox";
            this.syohizeCheckBox.Size = new System.Drawing.Size(71, 19);
            this.syohizeCheckBox.TabIndex = 2;
            this.syohizeCheckBox.Text = "消費税";
            this.syohizeCheckBox.UseVisualStyleBackColor = true;
            // 
            // zeikomiCheckBox
            // 
            this.zeikomiCheckBox.AutoSize = true;
            this.zeikomiCheckBox.Location = new System.Drawing.Point(16, 96);
            this.zeikomiCheckBox.Name = "zeikomiCheckBox";
            this.zeikomiCheckBox.Size = new System.Drawing.Size(86, 19);
            this.zeikomiCheckBox.TabIndex = 3;
            this.zeikomiCheckBox.Text = "税込金額";
            this.zeikomiCheckBox.UseVisualStyleBackColor = true;
            // 
            // MDASettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 443);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.dispOrderComboBox);
            this.Controls.Add(this.dispOrderLabel);
            this.Controls.Add(this.zennenGroupBox);
            this.Controls.Add(this.sumIitemGroupBox);
            this.Controls.Add(this.subTotalCheckBox);
            this.Controls.Add(this.lineCondComboBox3);
            this.Controls.Add(this.lineCondComboBox2);
            this.Controls.Add(this.lineCondComboBox1);
            this.Controls.Add(this.lineCondLabel);
            this.Controls.Add(this.columnCondComboBox);
            this.Controls.Add(this.columnCondLabel);
            this.Controls.Add(this.pageCondComboBox);
            this.Controls.Add(this.pageCondLabel);
            this.Controls.Add(this.reportNameTextBox);
            this.Controls.Add(this.reportNameLabel);
            this.Controls.Add(this.newReportCheckBox);
            this.Controls.Add(this.registeredComboBox);
            this.Controls.Add(this.registeredLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDASettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "多次元分析表の設定";
            this.sumIitemGroupBox.ResumeLayout(false);
            this.sumIitemGroupBox.PerformLayout();
            this.zennenGroupBox.ResumeLayout(false);
            this.zennenGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label registeredLabel;
        private System.Windows.Forms.ComboBox registeredComboBox;
        private System.Windows.Forms.CheckBox newReportCheckBox;
        private System.Windows.Forms.Label reportNameLabel;
        private System.Windows.Forms.TextBox reportNameTextBox;
        private System.Windows.Forms.ComboBox pageCondComboBox;
        private System.Windows.Forms.Label pageCondLabel;
        private System.Windows.Forms.ComboBox columnCondComboBox;
        private System.Windows.Forms.Label columnCondLabel;
        private System.Windows.Forms.ComboBox lineCondComboBox1;
        private System.Windows.Forms.Label lineCondLabel;
        private System.Windows.Forms.ComboBox lineCondComboBox2;
        private System.Windows.Forms.ComboBox lineCondComboBox3;
        private System.Windows.Forms.CheckBox subTotalCheckBox;
        private System.Windows.Forms.GroupBox sumIitemGroupBox;
        private System.Windows.Forms.GroupBox zennenGroupBox;
        private System.Windows.Forms.RadioButton sumDirectionRadioButton2;
        private System.Windows.Forms.RadioButton sumDirectionRadioButton1;
        private System.Windows.Forms.Label sumDirectionLavel;
        private System.Windows.Forms.CheckBox arariRituCheckBox;
        private System.Windows.Forms.CheckBox arariGakuCheckBox;
        private System.Windows.Forms.CheckBox genkaCheckBox;
        private System.Windows.Forms.CheckBox zeinukiCheckBox;
        private System.Windows.Forms.CheckBox suryoCheckBox;
        private System.Windows.Forms.RadioButton zenDirectionRadioButton2;
        private System.Windows.Forms.RadioButton zenDirectionRadioButton1;
        private System.Windows.Forms.Label zenDirectionLavel;
        private System.Windows.Forms.CheckBox zougenRituCheckBox;
        private System.Windows.Forms.CheckBox zougenGakuCheckBox;
        private System.Windows.Forms.CheckBox zennenCheckBox;
        private System.Windows.Forms.ComboBox dispOrderComboBox;
        private System.Windows.Forms.Label dispOrderLabel;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.CheckBox zeikomiCheckBox;
        private System.Windows.Forms.CheckBox syohizeCheckBox;
    }
}
