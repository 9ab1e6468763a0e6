/*
 * Condition pane with one check box for the shared onlySetMail setting: SetValues copies it from
 * MyApplication.Conditions into the box, and SaveValues writes the box's state back.
 */
using System.Windows.Forms;

namespace Fine
{
	public class ConditionPaneCreatePDF : ConditionPane
	{
		private System.ComponentModel.IContainer components;
		private CheckBox onlySetMailCheckBox;

		public ConditionPaneCreatePDF()
		{
			InitializeComponent();
		}

		protected override void SetValues()
		{
			onlySetMailCheckBox.Checked = MyApplication.Conditions.onlySetMail;
		}

		public override void SaveValues()
		{
			MyApplication.Conditions.onlySetMail = onlySetMailCheckBox.Checked;
		}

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
			this.onlySetMailCheckBox = new CheckBox();
			this.SuspendLayout();
			this.onlySetMailCheckBox.AutoSize = true;
			this.onlySetMailCheckBox.Location = new System.Drawing.Point(12, 8);
			this.onlySetMailCheckBox.Name = "onlySetMailCheckBox";
			this.onlySetMailCheckBox.Size = new System.Drawing.Size(255, 19);
			this.onlySetMailCheckBox.TabIndex = 13;
			this.onlySetMailCheckBox.Text = "メール送付指定のある得意先のみ生成";
			this.onlySetMailCheckBox.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.onlySetMailCheckBox);
			this.Name = "ConditionPaneCreatePDF";
			this.Size = new System.Drawing.Size(284, 33);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
   }
}
