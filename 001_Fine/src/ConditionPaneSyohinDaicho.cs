/*
 * Mirrors the shared nodataPrint flag in one check box. SetValues copies the flag into the box,
 * and SaveValues copies the box state back.
 */
using System.ComponentModel;

namespace Fine
{
	/// <summary>
	/// 商品台帳印刷のコントロール
	/// </summary>
	public class ConditionPaneSyohinDaicho : ConditionPane
	{
		private IContainer components;
		private System.Windows.Forms.CheckBox nodataPrintCheckBox;

		public ConditionPaneSyohinDaicho() { InitializeComponent(); }

		protected override void SetValues()
		{ nodataPrintCheckBox.Checked = MyApplication.Conditions.nodataPrint; }

		/// <summary>
		/// The flag changes only when this is called, because toggling the box has no handler here.
		/// </summary>
		public override void SaveValues()
		{ MyApplication.Conditions.nodataPrint = nodataPrintCheckBox.Checked; }

		#region このコードはデザイナーによって変更されています

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.nodataPrintCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// nodataPrintCheckBox
			// 
			this.nodataPrintCheckBox.AutoSize = true;
			this.nodataPrintCheckBox.Location = new System.Drawing.Point(12, 8);
			this.nodataPrintCheckBox.Name = "nodataPrintCheckBox";
			this.nodataPrintCheckBox.Size = new System.Drawing.Size(158, 19);
			this.nodataPrintCheckBox.TabIndex = 13;
			this.nodataPrintCheckBox.Text = "繰越のみでも印刷する";
			this.nodataPrintCheckBox.UseVisualStyleBackColor = true;
			// 
			// ConditionPaneSyohinDaicho
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.nodataPrintCheckBox);
			this.Name = "ConditionPaneSyohinDaicho";
			this.Size = new System.Drawing.Size(181, 33);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
