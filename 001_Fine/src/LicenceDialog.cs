using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FenviVan;
using System.Data.OleDb;

namespace Fine
{
	/// <summary>
	/// Issues a licence number for a company name, licence count and option set. The result is
	/// stored only when OK is pressed with Alt held.
	/// </summary>
	public class LicenceDialog : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;

		public LicenceDialog()
		{
			InitializeComponent();
			companyNameTextBox.Text = UserSetting.CompanyName;
		}

		private void companyNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// OK starts disabled in the designer. Setting the saved company name in the
			// constructor fires this handler, which enables OK when that name is not empty.
			okButton.Enabled = (companyNameTextBox.Text != string.Empty);
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Each checkbox owns one bit, so the eight boxes give values from 0 to 0xFF. For
			// example, boxes 1 and 4 give 0x009.
			int option = 0;
			option += optionCheckBox1.Checked ? 0x001 : 0;
			option += optionCheckBox2.Checked ? 0x002 : 0;
			option += optionCheckBox3.Checked ? 0x004 : 0;
			option += optionCheckBox4.Checked ? 0x008 : 0;
			option += optionCheckBox5.Checked ? 0x010 : 0;
			option += optionCheckBox6.Checked ? 0x020 : 0;
			option += optionCheckBox7.Checked ? 0x040 : 0;
            option += optionCheckBox8.Checked ? 0x080 : 0;
			
            // The name is trimmed so leading or trailing spaces do not change the number. The
            // count comes from the spinner, which allows 0 to 99, and its label asks for 0 on
            // time-limited licences.
            long num = Licence.GetLicenceNum(companyNameTextBox.Text.Trim(), (int)licenceCountNumericUpDown.Value, option);

			// Pad with zeros and keep the last 16 digits. For example, 12345 becomes
			// 0000000000012345 and is shown as 0000-0000-0001-2345.
			string s = "0000000000000000" + num.ToString();
			s = s.Substring(s.Length - 16, 16);
			licenceNumTextBox.Text  = s.Substring(0,  4) + "-";
			licenceNumTextBox.Text += s.Substring(4,  4) + "-";
			licenceNumTextBox.Text += s.Substring(8,  4) + "-";
			licenceNumTextBox.Text += s.Substring(12, 4);
			licenceNumLabel.Visible = true;
			licenceNumTextBox.Visible = true;

			// Without Alt the number is only displayed and the dialog stays open. With Alt it is
			// written to CompanySetting and the dialog closes with OK.
			if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
			{
				CompanySetting.LicenceNum = num;
				CompanySetting.LicenceOption = option;
				CompanySetting.Modified = true;
				DialogResult = DialogResult.OK;
			}
		}

        #region Windows Form Designer generated code
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label licenceCountLabel;
        private System.Windows.Forms.TextBox companyNameTextBox;
        private System.Windows.Forms.Label companyNameLabel;
        private System.Windows.Forms.TextBox licenceNumTextBox;
        private System.Windows.Forms.Label licenceNumLabel;
        private System.Windows.Forms.Label optionLabel;
        private System.Windows.Forms.CheckBox optionCheckBox1;
        private System.Windows.Forms.NumericUpDown licenceCountNumericUpDown;
        private System.Windows.Forms.Label licenceCountNoteLabel;
        private System.Windows.Forms.CheckBox optionCheckBox2;
        private System.Windows.Forms.CheckBox optionCheckBox3;
        private System.Windows.Forms.CheckBox optionCheckBox4;
        private System.Windows.Forms.CheckBox optionCheckBox5;
        private System.Windows.Forms.CheckBox optionCheckBox6;
        private System.Windows.Forms.CheckBox optionCheckBox7;
        private System.Windows.Forms.CheckBox optionCheckBox8;
        
        
        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
			{
                if (components != null) 
                {
					components.Dispose();
                }
			}
            base.Dispose( disposing );
        }

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.licenceCountLabel = new System.Windows.Forms.Label();
			this.companyNameTextBox = new System.Windows.Forms.TextBox();
			this.companyNameLabel = new System.Windows.Forms.Label();
			this.licenceNumTextBox = new System.Windows.Forms.TextBox();
			this.licenceNumLabel = new System.Windows.Forms.Label();
			this.optionLabel = new System.Windows.Forms.Label();
			this.optionCheckBox1 = new System.Windows.Forms.CheckBox();
			this.licenceCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.licenceCountNoteLabel = new System.Windows.Forms.Label();
			this.optionCheckBox2 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox3 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox4 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox5 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox6 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox7 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox8 = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.licenceCountNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(259, 306);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 28);
			this.cancelButton.TabIndex = 17;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(181, 306);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 28);
			this.okButton.TabIndex = 16;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// licenceCountLabel
			// 
			this.licenceCountLabel.AutoSize = true;
			this.licenceCountLabel.Location = new System.Drawing.Point(16, 44);
			this.licenceCountLabel.Name = "licenceCountLabel";
			this.licenceCountLabel.Size = new System.Drawing.Size(77, 15);
			this.licenceCountLabel.TabIndex = 2;
			this.licenceCountLabel.Text = "ライセンス数";
			// 
			// companyNameTextBox
			// 
			this.companyNameTextBox.Location = new System.Drawing.Point(114, 12);
			this.companyNameTextBox.Name = "companyNameTextBox";
			this.companyNameTextBox.Size = new System.Drawing.Size(381, 22);
			this.companyNameTextBox.TabIndex = 1;
			this.companyNameTextBox.TextChanged += new System.EventHandler(this.companyNameTextBox_TextChanged);
			// 
			// companyNameLabel
			// 
			this.companyNameLabel.AutoSize = true;
			this.companyNameLabel.Location = new System.Drawing.Point(16, 15);
			this.companyNameLabel.Name = "companyNameLabel";
			this.companyNameLabel.Size = new System.Drawing.Size(52, 15);
			this.companyNameLabel.TabIndex = 0;
			this.companyNameLabel.Text = "会社名";
			// 
			// licenceNumTextBox
			// 
			this.licenceNumTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.licenceNumTextBox.Location = new System.Drawing.Point(114, 272);
			this.licenceNumTextBox.Name = "licenceNumTextBox";
			this.licenceNumTextBox.ReadOnly = true;
			this.licenceNumTextBox.Size = new System.Drawing.Size(168, 22);
			this.licenceNumTextBox.TabIndex = 15;
			this.licenceNumTextBox.Text = "9999-9999-9999-9999";
			this.licenceNumTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.licenceNumTextBox.Visible = false;
			// 
			// licenceNumLabel
			// 
			this.licenceNumLabel.AutoSize = true;
			this.licenceNumLabel.Location = new System.Drawing.Point(16, 275);
			this.licenceNumLabel.Name = "licenceNumLabel";
			this.licenceNumLabel.Size = new System.Drawing.Size(92, 15);
			this.licenceNumLabel.TabIndex = 14;
			this.licenceNumLabel.Text = "ライセンス番号";
			this.licenceNumLabel.Visible = false;
			// 
			// optionLabel
			// 
			this.optionLabel.AutoSize = true;
			this.optionLabel.Location = new System.Drawing.Point(16, 73);
			this.optionLabel.Name = "optionLabel";
			this.optionLabel.Size = new System.Drawing.Size(60, 15);
			this.optionLabel.TabIndex = 5;
			this.optionLabel.Text = "オプション";
			this.optionLabel.Visible = false;
			// 
			// optionCheckBox1
			// 
			this.optionCheckBox1.AutoSize = true;
			this.optionCheckBox1.Location = new System.Drawing.Point(114, 72);
			this.optionCheckBox1.Name = "optionCheckBox1";
			this.optionCheckBox1.Size = new System.Drawing.Size(129, 19);
			this.optionCheckBox1.TabIndex = 6;
			this.optionCheckBox1.Text = "組合せ商品対応";
			this.optionCheckBox1.UseVisualStyleBackColor = true;
			// 
			// licenceCountNumericUpDown
			// 
			this.licenceCountNumericUpDown.Location = new System.Drawing.Point(114, 42);
			this.licenceCountNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.licenceCountNumericUpDown.Name = "licenceCountNumericUpDown";
			this.licenceCountNumericUpDown.Size = new System.Drawing.Size(45, 22);
			this.licenceCountNumericUpDown.TabIndex = 3;
			this.licenceCountNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// licenceCountNoteLabel
			// 
			this.licenceCountNoteLabel.AutoSize = true;
			this.licenceCountNoteLabel.ForeColor = System.Drawing.Color.Navy;
			this.licenceCountNoteLabel.Location = new System.Drawing.Point(162, 44);
			this.licenceCountNoteLabel.Name = "licenceCountNoteLabel";
			this.licenceCountNoteLabel.Size = new System.Drawing.Size(338, 15);
			this.licenceCountNoteLabel.TabIndex = 4;
			this.licenceCountNoteLabel.Text = "期間限定ライセンスの場合はライセンス数を0にして下さい";
			// 
			// optionCheckBox2
			// 
			this.optionCheckBox2.AutoSize = true;
			this.optionCheckBox2.Location = new System.Drawing.Point(114, 97);
			this.optionCheckBox2.Name = "optionCheckBox2";
			this.optionCheckBox2.Size = new System.Drawing.Size(131, 19);
			this.optionCheckBox2.TabIndex = 7;
			this.optionCheckBox2.Text = "受発注残高対応";
			this.optionCheckBox2.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox3
			// 
			this.optionCheckBox3.AutoSize = true;
			this.optionCheckBox3.Location = new System.Drawing.Point(114, 122);
			this.optionCheckBox3.Name = "optionCheckBox3";
			this.optionCheckBox3.Size = new System.Drawing.Size(140, 19);
			this.optionCheckBox3.TabIndex = 8;
			this.optionCheckBox3.Text = "預り商品在庫対応";
			this.optionCheckBox3.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox4
			// 
			this.optionCheckBox4.AutoSize = true;
			this.optionCheckBox4.Location = new System.Drawing.Point(114, 147);
			this.optionCheckBox4.Name = "optionCheckBox4";
			this.optionCheckBox4.Size = new System.Drawing.Size(84, 19);
			this.optionCheckBox4.TabIndex = 9;
			this.optionCheckBox4.Text = "EOS対応";
			this.optionCheckBox4.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox5
			// 
			this.optionCheckBox5.AutoSize = true;
			this.optionCheckBox5.Location = new System.Drawing.Point(114, 172);
			this.optionCheckBox5.Name = "optionCheckBox5";
			this.optionCheckBox5.Size = new System.Drawing.Size(101, 19);
			this.optionCheckBox5.TabIndex = 10;
			this.optionCheckBox5.Text = "軽油税対応";
			this.optionCheckBox5.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox6
			// 
			this.optionCheckBox6.AutoSize = true;
			this.optionCheckBox6.Location = new System.Drawing.Point(114, 197);
			this.optionCheckBox6.Name = "optionCheckBox6";
			this.optionCheckBox6.Size = new System.Drawing.Size(133, 19);
			this.optionCheckBox6.TabIndex = 11;
			this.optionCheckBox6.Text = "複数グループ対応";
			this.optionCheckBox6.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox7
			// 
			this.optionCheckBox7.AutoSize = true;
			this.optionCheckBox7.Location = new System.Drawing.Point(114, 222);
			this.optionCheckBox7.Name = "optionCheckBox7";
			this.optionCheckBox7.Size = new System.Drawing.Size(116, 19);
			this.optionCheckBox7.TabIndex = 12;
			this.optionCheckBox7.Text = "振替請求対応";
			this.optionCheckBox7.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox8
			// 
			this.optionCheckBox8.AutoSize = true;
			this.optionCheckBox8.Location = new System.Drawing.Point(114, 247);
			this.optionCheckBox8.Name = "optionCheckBox8";
			this.optionCheckBox8.Size = new System.Drawing.Size(147, 19);
			this.optionCheckBox8.TabIndex = 13;
			this.optionCheckBox8.Text = "PDF添付メール対応";
			this.optionCheckBox8.UseVisualStyleBackColor = true;
			// 
			// LicenceDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(512, 343);
			this.Controls.Add(this.optionCheckBox8);
			this.Controls.Add(this.optionCheckBox7);
			this.Controls.Add(this.optionCheckBox6);
			this.Controls.Add(this.optionCheckBox5);
			this.Controls.Add(this.optionCheckBox4);
			this.Controls.Add(this.optionCheckBox3);
			this.Controls.Add(this.optionCheckBox2);
			this.Controls.Add(this.licenceCountNoteLabel);
			this.Controls.Add(this.licenceCountNumericUpDown);
			this.Controls.Add(this.optionCheckBox1);
			this.Controls.Add(this.licenceNumTextBox);
			this.Controls.Add(this.licenceNumLabel);
			this.Controls.Add(this.optionLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.licenceCountLabel);
			this.Controls.Add(this.companyNameTextBox);
			this.Controls.Add(this.companyNameLabel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenceDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ライセンス番号交付";
			((System.ComponentModel.ISupportInitialize)(this.licenceCountNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
    }
}
