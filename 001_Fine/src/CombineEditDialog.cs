/*
 * Shows one CombineEdit control in a fixed dialog centred on its parent. The CombineEdit property
 * lets the caller reach that control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
	/// <summary>
	/// 組合せ商品編集ダイアログ
	/// </summary>
	public class CombineEditDialog : Form
	{
		private CombineEdit combineEdit;
		private IContainer components;
		/// <summary>
		/// 組合せ商品編集コントロール。
		/// </summary>
		public CombineEdit CombineEdit
		{
			get { return combineEdit; }
		}

        public CombineEditDialog(bool cidinp)
        {
            InitializeComponent();

            combineEdit = new CombineEdit(1, cidinp);

			this.SuspendLayout();
			combineEdit.Dock = DockStyle.Fill;
			this.Controls.Add(combineEdit);
			this.ResumeLayout(false);

			// This runs after InitializeComponent, so it replaces the designer's 646x306 client
			// size with the size the docked control asks for.
			ClientSize = combineEdit.GetNeedSize(10);
		}

		#region デザイナーによって生成されたコード
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(646, 306);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "CombineEditDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			this.Text = "組合せ商品内訳";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
