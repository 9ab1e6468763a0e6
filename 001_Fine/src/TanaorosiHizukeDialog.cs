/*
 * Asks for one stocktaking date: the constructor picks the title and starting date from mode and
 * kind, and the caller reads Hizuke once the OK or Cancel button closes the dialog through its
 * DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
	/// <summary>
	/// 棚卸日の入力ダイアログです（Prg041Form の「新しい棚卸し」と「棚卸日修正」）。
	/// </summary>
	public class TanaorosiHizukeDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label hizukeLabel;
		private System.Windows.Forms.DateTimePicker hizukeDateTimePicker;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// 入力された棚卸日
		/// </summary>
		public DateTime Hizuke
		{
			// Returns only the date part, so any time of day held by the picker is dropped.
			get { return this.hizukeDateTimePicker.Value.Date; }
		}

		/// <param name="mode">0:新しい棚卸日の入力 1:棚卸日の修正</param>
		/// <param name="kind">Prg041Form の在庫の種類（1:前々回 2:前回の棚卸し）</param>
		public TanaorosiHizukeDialog(int mode, int kind)
		{
			// The controls must exist before the title and picker value are set below.
			InitializeComponent();

			if (mode == 0)
			{
				this.Text = "新しい棚卸し";
				this.hizukeDateTimePicker.Value = DateTime.Today;
			}
			else
			{
				// 修正では今の棚卸日を初めに出す（kind 1 は tndate1、それ以外は tndate2）
				this.Text = "棚卸日修正";
				DateTime hizuke = (kind == 1) ? MyApplication.SystemRec.tndate1 : MyApplication.SystemRec.tndate2;
				// NullDate marks that no date is stored yet, so the picker starts at today instead
				// of showing that value.
				this.hizukeDateTimePicker.Value = (hizuke == MyApplication.NullDate) ? DateTime.Today : hizuke;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.hizukeLabel = new System.Windows.Forms.Label();
			this.hizukeDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// hizukeLabel
			// 
			this.hizukeLabel.AutoSize = true;
			this.hizukeLabel.Location = new System.Drawing.Point(16, 22);
			this.hizukeLabel.Name = "hizukeLabel";
			this.hizukeLabel.Size = new System.Drawing.Size(52, 15);
			this.hizukeLabel.TabIndex = 0;
			this.hizukeLabel.Text = "棚卸日";
			// 
			// hizukeDateTimePicker
			// 
			this.hizukeDateTimePicker.Location = new System.Drawing.Point(84, 18);
			this.hizukeDateTimePicker.Name = "hizukeDateTimePicker";
			this.hizukeDateTimePicker.Size = new System.Drawing.Size(146, 22);
			this.hizukeDateTimePicker.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(44, 58);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(90, 26);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(140, 58);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(90, 26);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// TanaorosiHizukeDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(248, 98);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.hizukeDateTimePicker);
			this.Controls.Add(this.hizukeLabel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TanaorosiHizukeDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
