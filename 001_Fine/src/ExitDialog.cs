using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
	/// <summary>
	/// 終了の確認ダイアログです。終了時にバックアップをするかどうかもここで選び、
	/// UserSetting.ExitBackup に書き戻します（MainForm_FormClosed がこれを見てバックアップする）。
	/// </summary>
	public class ExitDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.CheckBox backupCheckBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public ExitDialog()
		{
			InitializeComponent();

			this.backupCheckBox.Checked = UserSetting.ExitBackup;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			UserSetting.Modified |= UserSetting.ExitBackup != this.backupCheckBox.Checked;	// 次回の起動にも残す
			UserSetting.ExitBackup = this.backupCheckBox.Checked;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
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
			this.messageLabel = new System.Windows.Forms.Label();
			this.backupCheckBox = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.AutoSize = true;
			this.messageLabel.Location = new System.Drawing.Point(16, 16);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(160, 15);
			this.messageLabel.TabIndex = 0;
			this.messageLabel.Text = "プログラムを終了します。";
			// 
			// backupCheckBox
			// 
			this.backupCheckBox.AutoSize = true;
			this.backupCheckBox.Location = new System.Drawing.Point(19, 44);
			this.backupCheckBox.Name = "backupCheckBox";
			this.backupCheckBox.Size = new System.Drawing.Size(200, 19);
			this.backupCheckBox.TabIndex = 1;
			this.backupCheckBox.Text = "終了時にバックアップをする";
			this.backupCheckBox.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(72, 78);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(90, 26);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "終了";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(168, 78);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(90, 26);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// ExitDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(272, 118);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.backupCheckBox);
			this.Controls.Add(this.messageLabel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExitDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "終了";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
