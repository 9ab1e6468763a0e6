/*
 * Builds one row per entry in reportForm.ReportOptions at run time: a label, plus a check box for
 * Toggle options or a drop-down list otherwise. Each control is tagged with its ReportOption and
 * preset from GetReportOptionValue. On OK, FormOptionList is rebuilt to hold only the options
 * whose chosen value differs from the option's Value, so options left at that value are not
 * stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapleReport {
	/// <summary>
	/// 帳票オプション画面の処理
	/// </summary>
	internal class ReportOptionDialog : Form {
		#region インスタンス変数
		
		/// <summary>
		/// 処理中の帳票インスタンス
		/// </summary>
		private ReportForm reportForm;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button okButton;
		#endregion
		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="reportForm">処理中の帳票インスタンス</param>
		public ReportOptionDialog(ReportForm reportForm) {
			InitializeComponent();
			
			this.reportForm = reportForm;
			
			// py is the top of the current row and grows by 26 pixels per option. With three
			// options, the rows start at 14, 40 and 66, and py ends at 92.
			int py = 14;
			int tabIndex = 0;
			
			foreach (ReportOption option in reportForm.ReportOptions) {
				Label optionNameLabel = new Label();
				optionNameLabel.AutoSize = true;
				optionNameLabel.Location = new Point(12,py);
				optionNameLabel.Text = option.Name;
				this.Controls.Add(optionNameLabel);
				
				if (option.Type == OptionType.Toggle) {
					CheckBox radioButton = new CheckBox();
					radioButton.AutoSize = true;
					radioButton.Location = new Point(180,py - 1);
					radioButton.TabIndex = tabIndex++;
					radioButton.Text = option.Text[0];
					// Any nonzero stored value shows as checked.
					radioButton.Checked = reportForm.GetReportOptionValue(option.Name) == 0 ? false : true;
					radioButton.Tag = option;
					this.Controls.Add(radioButton);
				}
				else {
					ComboBox comboBox = new ComboBox();
					comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					comboBox.Location = new Point(180,py - 3);
					comboBox.Size = new Size(260,23);
					comboBox.TabIndex = tabIndex++;
					foreach (string s in option.Text) {
						comboBox.Items.Add(s);
					}
					// The stored value is used directly as the list index, so it must lie within
					// the range of option.Text.
					comboBox.SelectedIndex = reportForm.GetReportOptionValue(option.Name);
					comboBox.Tag = option;
					this.Controls.Add(comboBox);
				}
				py += 26;
			}
			
			// The height fits the rows plus 36 pixels; three options give 92 + 36 = 128. The
			// bottom-anchored OK button keeps its distance from the bottom edge.
			this.ClientSize = new Size(452,py + 36);
		}
		#endregion
		private void okButton_Click(object sender, EventArgs e) {
			reportForm.FormOptionList.Clear();
			
			foreach (Control control in this.Controls) {
				if (control.Tag is ReportOption) {
					ReportOption option = (ReportOption)control.Tag;
					
					// -1 marks a control that gave no value. A combo box with nothing selected
					// also reports -1, so it is skipped the same way.
					int value = -1;
					if (control is CheckBox) {
						value = ((CheckBox)control).Checked ? 1 : 0;
					}
					if (control is ComboBox) {
						value = ((ComboBox)control).SelectedIndex;
					}
					// Comparing against option.Value keeps options at that value out of the list.
					if (value >= 0 && value != option.Value) {
						reportForm.FormOptionList.Add(new ReportFormOption(option.Name,value));
					}
				}
			}
		}
		#region フォームの処理
		/// <summary>
		/// リソースの解放
		/// </summary>
		/// <param name="disposing">リソースを破棄する場合はtrueを指定</param>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent() {
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = AnchorStyles.Bottom;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(126, 293);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 28);
			this.okButton.TabIndex = 99;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(8, 15);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(333, 328);
			this.Controls.Add(this.okButton);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new Padding(4);
			this.Name = "ReportOptionDialog";
			this.Text = "帳票オプション";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
