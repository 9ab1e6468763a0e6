namespace Fine
{
    partial class ConditionPaneExport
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
            this.exportFileGroupBox = new System.Windows.Forms.GroupBox();
            this.addHeaderCheckBox = new System.Windows.Forms.CheckBox();
            this.separatorRadioButton3 = new System.Windows.Forms.RadioButton();
            this.separatorRadioButton2 = new System.Windows.Forms.RadioButton();
            this.separatorRadioButton1 = new System.Windows.Forms.RadioButton();
            this.separatorLabel = new System.Windows.Forms.Label();
            this.exportFileButton = new System.Windows.Forms.Button();
            this.exportFileTextBox = new System.Windows.Forms.TextBox();
            this.exportFileGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // exportFileGroupBox
            // 
            this.exportFileGroupBox.Controls.Add(this.addHeaderCheckBox);
            this.exportFileGroupBox.Controls.Add(this.separatorRadioButton3);
            this.exportFileGroupBox.Controls.Add(this.separatorRadioButton2);
            this.exportFileGroupBox.Controls.Add(this.separatorRadioButton1);
            this.exportFileGroupBox.Controls.Add(this.separatorLabel);
            this.exportFileGroupBox.Controls.Add(this.exportFileButton);
            this.exportFileGroupBox.Controls.Add(this.exportFileTextBox);
            this.exportFileGroupBox.Location = new System.Drawing.Point(0, 6);
            this.exportFileGroupBox.Name = "exportFileGroupBox";
            this.exportFileGroupBox.Size = new System.Drawing.Size(482, 101);
            this.exportFileGroupBox.TabIndex = 4;
            this.exportFileGroupBox.TabStop = false;
            this.exportFileGroupBox.Text = "出力ファイル名";
            // 
            // addHeaderCheckBox
            // 
            this.addHeaderCheckBox.AutoSize = true;
            this.addHeaderCheckBox.Location = new System.Drawing.Point(11, 74);
            this.addHeaderCheckBox.Name = "addHeaderCheckBox";
            this.addHeaderCheckBox.Size = new System.Drawing.Size(135, 19);
            this.addHeaderCheckBox.TabIndex = 13;
            this.addHeaderCheckBox.Text = "ヘッダーを付加する";
            this.addHeaderCheckBox.UseVisualStyleBackColor = true;
            // 
            // separatorRadioButton3
            // 
            this.separatorRadioButton3.AutoSize = true;
            this.separatorRadioButton3.Location = new System.Drawing.Point(246, 49);
            this.separatorRadioButton3.Name = "separatorRadioButton3";
            this.separatorRadioButton3.Size = new System.Drawing.Size(58, 19);
            this.separatorRadioButton3.TabIndex = 12;
            this.separatorRadioButton3.TabStop = true;
            this.separatorRadioButton3.Text = "カンマ";
            this.separatorRadioButton3.UseVisualStyleBackColor = true;
            // 
            // separatorRadioButton2
            // 
            this.separatorRadioButton2.AutoSize = true;
            this.separatorRadioButton2.Location = new System.Drawing.Point(162, 49);
            this.separatorRadioButton2.Name = "separatorRadioButton2";
            this.separatorRadioButton2.Size = new System.Drawing.Size(78, 19);
            this.separatorRadioButton2.TabIndex = 11;
            this.separatorRadioButton2.TabStop = true;
            this.separatorRadioButton2.Text = "セミコロン";
            this.separatorRadioButton2.UseVisualStyleBackColor = true;
            // 
            // separatorRadioButton1
            // 
            this.separatorRadioButton1.AutoSize = true;
            this.separatorRadioButton1.Location = new System.Drawing.Point(110, 49);
            this.separatorRadioButton1.Name = "separatorRadioButton1";
            this.separatorRadioButton1.Size = new System.Drawing.Size(46, 19);
            this.separatorRadioButton1.TabIndex = 10;
            this.separatorRadioButton1.TabStop = true;
            this.separatorRadioButton1.Text = "タブ";
            this.separatorRadioButton1.UseVisualStyleBackColor = true;
            // 
            // separatorLabel
            // 
            this.separatorLabel.AutoSize = true;
            this.separatorLabel.Location = new System.Drawing.Point(8, 51);
            this.separatorLabel.Name = "separatorLabel";
            this.separatorLabel.Size = new System.Drawing.Size(88, 15);
            this.separatorLabel.TabIndex = 9;
            this.separatorLabel.Text = "項目の区切り";
            // 
            // exportFileButton
            // 
            this.exportFileButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.exportFileButton.Location = new System.Drawing.Point(450, 21);
            this.exportFileButton.Name = "exportFileButton";
            this.exportFileButton.Size = new System.Drawing.Size(22, 22);
            this.exportFileButton.TabIndex = 8;
            this.exportFileButton.TabStop = false;
            this.exportFileButton.Text = "...";
            this.exportFileButton.UseVisualStyleBackColor = true;
            this.exportFileButton.Click += new System.EventHandler(this.exportFileButton_Click);
            // 
            // exportFileTextBox
            // 
            this.exportFileTextBox.Location = new System.Drawing.Point(8, 21);
            this.exportFileTextBox.Name = "exportFileTextBox";
            this.exportFileTextBox.Size = new System.Drawing.Size(442, 22);
            this.exportFileTextBox.TabIndex = 0;
            // 
            // ConditionPaneExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.exportFileGroupBox);
            this.Name = "ConditionPaneExport";
            this.Size = new System.Drawing.Size(482, 107);
            this.exportFileGroupBox.ResumeLayout(false);
            this.exportFileGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox exportFileGroupBox;
        private System.Windows.Forms.CheckBox addHeaderCheckBox;
        private System.Windows.Forms.RadioButton separatorRadioButton3;
        private System.Windows.Forms.RadioButton separatorRadioButton2;
        private System.Windows.Forms.RadioButton separatorRadioButton1;
        private System.Windows.Forms.Label separatorLabel;
        private System.Windows.Forms.Button exportFileButton;
        private System.Windows.Forms.TextBox exportFileTextBox;
    }
}
