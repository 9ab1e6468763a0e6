/*
 * Shows licence details read-only: the company name, the licence number as four groups of four
 * digits, the licence count and eight option flags as checkboxes. The Load handler copies these
 * values from UserSetting and CompanySetting, and the checkboxes have AutoCheck off so clicking
 * them cannot change them. Clicking the licence number while holding exactly Shift and Alt opens
 * LicenceDialog. An OK result reruns the Load handler so the dialog shows the new values.
 */
using System;
using System.Windows.Forms;

namespace Fine
{
	/// <summary>
	/// LicenceInfoDialog の概要の説明です。
	/// </summary>
	public class LicenceInfoDialog : System.Windows.Forms.Form
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox optionCheckBox3;
		private System.Windows.Forms.CheckBox optionCheckBox2;
		private System.Windows.Forms.CheckBox optionCheckBox1;
		private System.Windows.Forms.TextBox licenceNumTextBox;
		private System.Windows.Forms.Label licenceNumLabel;
		private System.Windows.Forms.Label optionLabel;
		private System.Windows.Forms.Label licenceCountLabel;
		private System.Windows.Forms.TextBox companyNameTextBox;
		private System.Windows.Forms.Label companyNameLabel;
		private FenviVan.NumericTextBox licenceCountTextBox;
		private System.Windows.Forms.CheckBox optionCheckBox4;
		private System.Windows.Forms.CheckBox optionCheckBox5;
		private System.Windows.Forms.CheckBox optionCheckBox6;
		private System.Windows.Forms.CheckBox optionCheckBox7;
		private System.Windows.Forms.CheckBox optionCheckBox8;

		public LicenceInfoDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			this.InitializeComponent();
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.optionCheckBox3 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox2 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox1 = new System.Windows.Forms.CheckBox();
			this.licenceNumTextBox = new System.Windows.Forms.TextBox();
			this.licenceNumLabel = new System.Windows.Forms.Label();
			this.optionLabel = new System.Windows.Forms.Label();
			this.licenceCountLabel = new System.Windows.Forms.Label();
			this.companyNameTextBox = new System.Windows.Forms.TextBox();
			this.companyNameLabel = new System.Windows.Forms.Label();
			this.licenceCountTextBox = new FenviVan.NumericTextBox();
			this.optionCheckBox4 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox5 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox6 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox7 = new System.Windows.Forms.CheckBox();
			this.optionCheckBox8 = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// optionCheckBox3
			// 
			this.optionCheckBox3.AutoCheck = false;
			this.optionCheckBox3.AutoSize = true;
			this.optionCheckBox3.Location = new System.Drawing.Point(114, 146);
			this.optionCheckBox3.Name = "optionCheckBox3";
			this.optionCheckBox3.Size = new System.Drawing.Size(140, 19);
			this.optionCheckBox3.TabIndex = 9;
			this.optionCheckBox3.TabStop = false;
			this.optionCheckBox3.Text = "預り商品在庫対応";
			this.optionCheckBox3.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox2
			// 
			this.optionCheckBox2.AutoCheck = false;
			this.optionCheckBox2.AutoSize = true;
			this.optionCheckBox2.Location = new System.Drawing.Point(114, 121);
			this.optionCheckBox2.Name = "optionCheckBox2";
			this.optionCheckBox2.Size = new System.Drawing.Size(131, 19);
			this.optionCheckBox2.TabIndex = 8;
			this.optionCheckBox2.TabStop = false;
			this.optionCheckBox2.Text = "受発注残高対応";
			this.optionCheckBox2.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox1
			// 
			this.optionCheckBox1.AutoCheck = false;
			this.optionCheckBox1.AutoSize = true;
			this.optionCheckBox1.Location = new System.Drawing.Point(114, 96);
			this.optionCheckBox1.Name = "optionCheckBox1";
			this.optionCheckBox1.Size = new System.Drawing.Size(129, 19);
			this.optionCheckBox1.TabIndex = 7;
			this.optionCheckBox1.TabStop = false;
			this.optionCheckBox1.Text = "組合せ商品対応";
			this.optionCheckBox1.UseVisualStyleBackColor = true;
			// 
			// licenceNumTextBox
			// 
			this.licenceNumTextBox.Location = new System.Drawing.Point(114, 40);
			this.licenceNumTextBox.Name = "licenceNumTextBox";
			this.licenceNumTextBox.ReadOnly = true;
			this.licenceNumTextBox.Size = new System.Drawing.Size(168, 22);
			this.licenceNumTextBox.TabIndex = 3;
			this.licenceNumTextBox.TabStop = false;
			this.licenceNumTextBox.Text = "9999-9999-9999-9999";
			this.licenceNumTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.licenceNumTextBox.Click += new System.EventHandler(this.licenceNumTextBox_Click);
			// 
			// licenceNumLabel
			// 
			this.licenceNumLabel.AutoSize = true;
			this.licenceNumLabel.Location = new System.Drawing.Point(16, 43);
			this.licenceNumLabel.Name = "licenceNumLabel";
			this.licenceNumLabel.Size = new System.Drawing.Size(92, 15);
			this.licenceNumLabel.TabIndex = 2;
			this.licenceNumLabel.Text = "ライセンス番号";
			// 
			// optionLabel
			// 
			this.optionLabel.AutoSize = true;
			this.optionLabel.Location = new System.Drawing.Point(16, 97);
			this.optionLabel.Name = "optionLabel";
			this.optionLabel.Size = new System.Drawing.Size(60, 15);
			this.optionLabel.TabIndex = 6;
			this.optionLabel.Text = "オプション";
			this.optionLabel.Visible = false;
			// 
			// licenceCountLabel
			// 
			this.licenceCountLabel.AutoSize = true;
			this.licenceCountLabel.Location = new System.Drawing.Point(16, 72);
			this.licenceCountLabel.Name = "licenceCountLabel";
			this.licenceCountLabel.Size = new System.Drawing.Size(77, 15);
			this.licenceCountLabel.TabIndex = 4;
			this.licenceCountLabel.Text = "ライセンス数";
			// 
			// companyNameTextBox
			// 
			this.companyNameTextBox.Location = new System.Drawing.Point(114, 12);
			this.companyNameTextBox.Name = "companyNameTextBox";
			this.companyNameTextBox.ReadOnly = true;
			this.companyNameTextBox.Size = new System.Drawing.Size(381, 22);
			this.companyNameTextBox.TabIndex = 1;
			this.companyNameTextBox.TabStop = false;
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
			// licenceCountTextBox
			// 
			this.licenceCountTextBox.Format = "###";
			this.licenceCountTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.licenceCountTextBox.Location = new System.Drawing.Point(114, 68);
			this.licenceCountTextBox.Name = "licenceCountTextBox";
			this.licenceCountTextBox.ReadOnly = true;
			this.licenceCountTextBox.Sign = false;
			this.licenceCountTextBox.Size = new System.Drawing.Size(42, 22);
			this.licenceCountTextBox.TabIndex = 5;
			this.licenceCountTextBox.TabStop = false;
			this.licenceCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.licenceCountTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// optionCheckBox4
			// 
			this.optionCheckBox4.AutoCheck = false;
			this.optionCheckBox4.AutoSize = true;
			this.optionCheckBox4.Location = new System.Drawing.Point(114, 171);
			this.optionCheckBox4.Name = "optionCheckBox4";
			this.optionCheckBox4.Size = new System.Drawing.Size(84, 19);
			this.optionCheckBox4.TabIndex = 10;
			this.optionCheckBox4.TabStop = false;
			this.optionCheckBox4.Text = "EOS対応";
			this.optionCheckBox4.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox5
			// 
			this.optionCheckBox5.AutoCheck = false;
			this.optionCheckBox5.AutoSize = true;
			this.optionCheckBox5.Location = new System.Drawing.Point(114, 196);
			this.optionCheckBox5.Name = "optionCheckBox5";
			this.optionCheckBox5.Size = new System.Drawing.Size(101, 19);
			this.optionCheckBox5.TabIndex = 11;
			this.optionCheckBox5.TabStop = false;
			this.optionCheckBox5.Text = "軽油税対応";
			this.optionCheckBox5.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox6
			// 
			this.optionCheckBox6.AutoCheck = false;
			this.optionCheckBox6.AutoSize = true;
			this.optionCheckBox6.Location = new System.Drawing.Point(114, 221);
			this.optionCheckBox6.Name = "optionCheckBox6";
			this.optionCheckBox6.Size = new System.Drawing.Size(133, 19);
			this.optionCheckBox6.TabIndex = 12;
			this.optionCheckBox6.TabStop = false;
			this.optionCheckBox6.Text = "複数グループ対応";
			this.optionCheckBox6.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox7
			// 
			this.optionCheckBox7.AutoCheck = false;
			this.optionCheckBox7.AutoSize = true;
			this.optionCheckBox7.Location = new System.Drawing.Point(114, 246);
			this.optionCheckBox7.Name = "optionCheckBox7";
			this.optionCheckBox7.Size = new System.Drawing.Size(116, 19);
			this.optionCheckBox7.TabIndex = 13;
			this.optionCheckBox7.TabStop = false;
			this.optionCheckBox7.Text = "振替請求対応";
			this.optionCheckBox7.UseVisualStyleBackColor = true;
			// 
			// optionCheckBox8
			// 
			this.optionCheckBox8.AutoCheck = false;
			this.optionCheckBox8.AutoSize = true;
			this.optionCheckBox8.Location = new System.Drawing.Point(114, 271);
			this.optionCheckBox8.Name = "optionCheckBox8";
			this.optionCheckBox8.Size = new System.Drawing.Size(147, 19);
			this.optionCheckBox8.TabIndex = 14;
			this.optionCheckBox8.TabStop = false;
			this.optionCheckBox8.Text = "PDF添付メール対応";
			this.optionCheckBox8.UseVisualStyleBackColor = true;
			// 
			// LicenceInfoDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Snow;
			this.ClientSize = new System.Drawing.Size(512, 297);
			this.Controls.Add(this.optionCheckBox8);
			this.Controls.Add(this.optionCheckBox7);
			this.Controls.Add(this.optionCheckBox6);
			this.Controls.Add(this.optionCheckBox5);
			this.Controls.Add(this.optionCheckBox4);
			this.Controls.Add(this.licenceCountTextBox);
			this.Controls.Add(this.optionCheckBox3);
			this.Controls.Add(this.optionCheckBox2);
			this.Controls.Add(this.optionCheckBox1);
			this.Controls.Add(this.licenceNumTextBox);
			this.Controls.Add(this.licenceNumLabel);
			this.Controls.Add(this.optionLabel);
			this.Controls.Add(this.licenceCountLabel);
			this.Controls.Add(this.companyNameTextBox);
			this.Controls.Add(this.companyNameLabel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenceInfoDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ライセンス情報";
			this.Load += new System.EventHandler(this.LicenceInfoDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void LicenceInfoDialog_Load(object sender, System.EventArgs e)
		{
			string licenceNum;

			this.companyNameTextBox.Text = UserSetting.CompanyName;
			// Left-pads with zeros and keeps the last 16 characters, so a LicenceNum of 1234
			// becomes 0000000000001234 and is shown as 0000-0000-0000-1234; a number with more
			// than 16 digits loses its leading digits.
			licenceNum = "0000000000000000" + CompanySetting.LicenceNum.ToString(); 
			licenceNum = licenceNum.Substring(licenceNum.Length - 16, 16);
			licenceNum = licenceNum.Substring(licenceNum.Length - 16, 16);
			this.licenceNumTextBox.Text = licenceNum.Substring(0, 4) + "-"; 
			this.licenceNumTextBox.Text += licenceNum.Substring(4, 4) + "-"; 
			this.licenceNumTextBox.Text += licenceNum.Substring(8, 4) + "-"; 
			this.licenceNumTextBox.Text += licenceNum.Substring(12, 4); 
			this.licenceCountTextBox.Value = CompanySetting.LicenceCount;
			// Each checkbox reflects one bit of LicenceOption, box 1 on bit 0x01 up to box 8 on
			// bit 0x80; for example 0x05 checks boxes 1 and 3.
			this.optionCheckBox1.Checked = (CompanySetting.LicenceOption & 0x01) != 0;
			this.optionCheckBox2.Checked = (CompanySetting.LicenceOption & 0x02) != 0;
			this.optionCheckBox3.Checked = (CompanySetting.LicenceOption & 0x04) != 0;
			this.optionCheckBox4.Checked = (CompanySetting.LicenceOption & 0x08) != 0;
			this.optionCheckBox5.Checked = (CompanySetting.LicenceOption & 0x10) != 0;
			this.optionCheckBox6.Checked = (CompanySetting.LicenceOption & 0x20) != 0;
            this.optionCheckBox7.Checked = (CompanySetting.LicenceOption & 0x40) != 0;
            this.optionCheckBox8.Checked = (CompanySetting.LicenceOption & 0x80) != 0;
		}

		private void licenceNumTextBox_Click(object sender, System.EventArgs e)
		{
			// The equality test needs Shift and Alt with no other modifier, so Ctrl+Shift+Alt does
			// not open the dialog.
			if(Control.ModifierKeys == (Keys.Shift | Keys.Alt))
			{
				if(new LicenceDialog().ShowDialog() == DialogResult.OK)
				{
					this.LicenceInfoDialog_Load(this, new EventArgs());
				}
			}
		}
	}
}
