/*
 * Edits one numeric option in a fixed dialog: the constructor fills the caption, label, number
 * format and unit from a string array, resizes the controls to fit, and loads
 * CompanySetting.optval; the save handler writes the label text and value back and marks the
 * settings modified.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine {
    public class FormOptionDialog : Form {
		private System.ComponentModel.IContainer components;
		private Label optnamLabel;
		private NumericTextBox frmoptTextBox;
		private Label unitLable;
		private Button saveButton;

		/// <summary>
		/// Missing entries keep the designer defaults, except the unit label, which is cleared when
		/// fewer than four are given.
		/// </summary>
		public FormOptionDialog(string[] param) {
			InitializeComponent ();

			if( param.Length > 0 ) {
				Text = param[0];
			}
			if( param.Length > 1 ) {
				optnamLabel.Text = param[1].Trim();
			}
			if( param.Length > 2 ) {
				frmoptTextBox.Format = param[2].Trim();
			}
			if( param.Length > 3 ) {
				unitLable.Text = param[3].Trim();
			}
			else {
				unitLable.Text = "";
			}
			
			frmoptTextBox.Location = new Point( optnamLabel.Right + 4, frmoptTextBox.Top );
			// Eight pixels per format character plus eight, so "##0" gives 32.
			frmoptTextBox.Width = frmoptTextBox.Format.Length * 8 + 8;
			unitLable.Location = new Point( frmoptTextBox.Right + 4, unitLable.Top );
			ClientSize = new Size( unitLable.Right + 12, ClientSize.Height );

			frmoptTextBox.Value = CompanySetting.optval;
		}

		/// <summary>
		/// The button's DialogResult is OK, so the dialog closes after this handler stores the
		/// values.
		/// </summary>
		private void saveButton_Click(object sender, EventArgs e) {
			CompanySetting.optnam = optnamLabel.Text;
			CompanySetting.optval = frmoptTextBox.Value;
			CompanySetting.Modified = true;
		}

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.optnamLabel = new System.Windows.Forms.Label();
			this.frmoptTextBox = new FenviVan.NumericTextBox();
			this.unitLable = new System.Windows.Forms.Label();
			this.saveButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// optnamLabel
			// 
			this.optnamLabel.AutoSize = true;
			this.optnamLabel.Location = new System.Drawing.Point(12, 19);
			this.optnamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.optnamLabel.Name = "optnamLabel";
			this.optnamLabel.Size = new System.Drawing.Size(67, 15);
			this.optnamLabel.TabIndex = 0;
			this.optnamLabel.Text = "決済期間";
			// 
			// frmoptTextBox
			// 
			this.frmoptTextBox.Format = "##0";
			this.frmoptTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.frmoptTextBox.Location = new System.Drawing.Point(87, 15);
			this.frmoptTextBox.MaxLength = 9;
			this.frmoptTextBox.Name = "frmoptTextBox";
			this.frmoptTextBox.Sign = true;
			this.frmoptTextBox.Size = new System.Drawing.Size(88, 22);
			this.frmoptTextBox.TabIndex = 1;
			this.frmoptTextBox.Text = "9999999999";
			this.frmoptTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.frmoptTextBox.Value = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
			// 
			// unitLable
			// 
			this.unitLable.AutoSize = true;
			this.unitLable.Location = new System.Drawing.Point(179, 18);
			this.unitLable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.unitLable.Name = "unitLable";
			this.unitLable.Size = new System.Drawing.Size(22, 15);
			this.unitLable.TabIndex = 2;
			this.unitLable.Text = "日";
			// 
			// saveButton
			// 
			this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.saveButton.Location = new System.Drawing.Point(86, 50);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(58, 28);
			this.saveButton.TabIndex = 3;
			this.saveButton.Text = "設定";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// FormOptionDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(230, 84);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.unitLable);
			this.Controls.Add(this.frmoptTextBox);
			this.Controls.Add(this.optnamLabel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOptionDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "決済期間設定";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
