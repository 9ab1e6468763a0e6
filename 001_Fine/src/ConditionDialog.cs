/*
 * Shows a ConditionWnd supplied by the caller inside a fixed dialog, with OK and cancel buttons
 * under it. The OK caption follows the window's usage. The layout is redone whenever the condition
 * window changes size, so panes added later still fit. Saving the values is left to the caller
 * after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
	/// <summary>
	/// 条件設定ダイアログ。一覧・印刷・出力の前に条件窓を表示し、OK なら呼び出し側が
	/// ConditionWnd.SaveConditions で条件を保存します。
	/// </summary>
	public class ConditionDialog : Form
	{
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private ConditionWnd condWnd;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="title">タイトル</param>
		/// <param name="condWnd">条件窓</param>
		public ConditionDialog(string title, ConditionWnd condWnd)
		{
			InitializeComponent();
			this.Text = title;
			this.condWnd = condWnd;
			// OK の表示は条件窓の用途に合わせます
			this.okButton.Text = new string[] { "表示", "印刷", "出力" }[(int)condWnd.WndUsage];
			condWnd.Location = new Point(12, 12);
			condWnd.TabIndex = 0;
			condWnd.SizeChanged += new EventHandler(condWnd_SizeChanged);
			this.Controls.Add(condWnd);
			RecalcLayout();
		}

		private void condWnd_SizeChanged(object sender, EventArgs e)
		{
			RecalcLayout();
		}

		/// <summary>
		/// 条件窓の下にボタンを右寄せで置き、大きさを合わせます。
		/// </summary>
		private void RecalcLayout()
		{
			// Example: condWnd at Left 12, width 300 and Bottom 100. The buttons need 72+8+72 =
			// 152, so the width stays 300 and top is 112. Cancel goes to x 240, OK to x 160, and
			// the client size becomes 324 by 152.
			int buttonsWidth = okButton.Width + 8 + cancelButton.Width;
			int width = Math.Max(condWnd.Width, buttonsWidth);
			int top = condWnd.Bottom + 12;
			cancelButton.Location = new Point(condWnd.Left + width - cancelButton.Width, top);
			okButton.Location = new Point(cancelButton.Left - 8 - okButton.Width, top);
			this.ClientSize = new Size(width + condWnd.Left * 2, cancelButton.Bottom + 12);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removing a new delegate works because it compares equal to the added one (same
				// target and method).
				condWnd.SizeChanged -= new EventHandler(condWnd_SizeChanged);
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Margin = new System.Windows.Forms.Padding(4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 28);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 28);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// ConditionDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConditionDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
