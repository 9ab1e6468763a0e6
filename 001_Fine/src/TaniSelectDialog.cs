/*
 * Shows a modal grid of 20 buttons, 4 across and 5 down, labelled with CompanySetting.tninam
 * entries 0 to 19, and records which one the user picks. The constructor builds the buttons and
 * sizes the window to fit them. ProcessDialogKey moves focus with the arrow keys and accepts with
 * Return, and a mouse click does the same through button_Click. Both paths read the pick from
 * whichever button has focus and close the dialog with OK, after which SelectedString returns the
 * matching tninam entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
	/// <summary>
	/// TaniSelectDialog の概要の説明です。
	/// </summary>
	public class TaniSelectDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Button[] button = new Button[20];

		public string SelectedString
		{
			get { return CompanySetting.tninam[this.selectedIndex]; }
		}

		/// <summary>
		/// Stays -1 until a button is chosen.
		/// </summary>
		private int selectedIndex = -1;

		public TaniSelectDialog()
		{
			InitializeComponent();

			for (int i = 0; i < 20; i++)
			{
				// Index 6 gives column 2, row 1, so that button sits at (104, 24).
				int x = i % 4;
				int y = i / 4;

				this.button[i] = new Button();
				this.button[i].Location = new Point(52 * x, 24 * y);
				this.button[i].Size = new Size(52, 24);
				this.button[i].TabIndex = i;
				this.button[i].UseVisualStyleBackColor = true;
				this.button[i].Text = CompanySetting.tninam[i];
				this.button[i].Click += new EventHandler(button_Click);

				this.Controls.Add(this.button[i]);
			}

			// Button 19 is the bottom-right one, so the client area becomes 208 by 120.
			this.ClientSize = new Size(this.button[19].Right, this.button[19].Bottom);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			int focusButtonIndex = GetFocusButtonIndex();

			if (focusButtonIndex != -1)
			{
				// Arrow moves wrap around the 20 buttons: Left from 0 goes to 19, Up from 2 goes
				// to 18, and Down from 17 goes to 1.
				if (keyData == Keys.Left) 
				{
					this.button[(focusButtonIndex + 19) % 20].Focus();
					return true;
				}

				if (keyData == Keys.Right)
				{
					this.button[(focusButtonIndex + 1) % 20].Focus();
					return true;
				}

				if (keyData == Keys.Up)
				{
					this.button[(focusButtonIndex + 16) % 20].Focus();
					return true;
				}

				if (keyData == Keys.Down) 
				{
					this.button[(focusButtonIndex + 4) % 20].Focus();
					return true;
				}

				if (keyData == Keys.Return)
				{
					this.selectedIndex = GetFocusButtonIndex();
					if (this.selectedIndex != -1)
					{
						this.DialogResult = DialogResult.OK;
					}
					return true;
				}
			}

			return base.ProcessDialogKey(keyData);
		}

		private void button_Click(object sender, EventArgs e)
		{
			this.selectedIndex = GetFocusButtonIndex();
			if (this.selectedIndex != -1)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		private int GetFocusButtonIndex()
		{
			for (int i = 0; i < 20; i++)
			{
				if (this.button[i].Focused)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.SuspendLayout();
			// 
			// TaniSelectDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(229, 104);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TaniSelectDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "単位選択";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
