/*
 * Edits the shared addinf string in a single text box. SetValues copies the value into the box,
 * and SaveValues writes the text back to MyApplication.Conditions.
 */
using System;
using System.ComponentModel;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// 付加情報のコントロール
	/// </summary>
	public class ConditionPaneAddition : ConditionPane
	{
		private IContainer components;
		private ThreeDLabel addinfLabel;
		private System.Windows.Forms.TextBox addinfTextBox;

		public ConditionPaneAddition() { InitializeComponent(); }

		protected override void SetValues()
		{ addinfTextBox.Text = MyApplication.Conditions.addinf; }

		public override void SaveValues()
		{ MyApplication.Conditions.addinf = addinfTextBox.Text.TrimEnd(Array.Empty<char>()); }

		#region このコードはデザイナーによって変更されています
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.addinfLabel = new ThreeDLabel();
			this.addinfTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();

			this.addinfLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.addinfLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.addinfLabel.EvenAlignment = true;
			this.addinfLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.addinfLabel.FrameStyle = FenviVan.DrawFrameStyle.Fill_Frame;
			this.addinfLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.addinfLabel.Location = new System.Drawing.Point(0, 0);
			this.addinfLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.addinfLabel.Name = "addinfLabel";
			this.addinfLabel.Size = new System.Drawing.Size(134, 23);
			this.addinfLabel.TabIndex = 0;
			this.addinfLabel.TabStop = false;
			this.addinfLabel.Text = "付加情報";

			this.addinfTextBox.Location = new System.Drawing.Point(134, 0);
			this.addinfTextBox.Name = "addinfTextBox";
			this.addinfTextBox.Size = new System.Drawing.Size(423, 22);
			this.addinfTextBox.TabIndex = 1;

			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.addinfTextBox);
			this.Controls.Add(this.addinfLabel);
			this.Name = "ConditionPaneAddition";
			this.Size = new System.Drawing.Size(557, 23);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
