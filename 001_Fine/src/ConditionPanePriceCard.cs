/*
 * Edits two shared conditions, the values labelled as input year-month and input week. It loads
 * trwmon and trwwek from MyApplication.Conditions into numeric boxes and saves them back with
 * narrowing casts.
 */
using System.Windows.Forms;



namespace Fine
{
	public class ConditionPanePriceCard : ConditionPane
	{
		#region private変数

		#endregion

		#region デザインコード

		public ConditionPanePriceCard()
		{
			InitializeComponent();
		}

		#endregion

		#region ConditionPane 関連メソッド

		override protected void SetValues()
		{
			trwmonTextBox.Value = MyApplication.Conditions.trwmon;
			trwwekTextBox.Value = MyApplication.Conditions.trwwek;
		}

		override public void SaveValues()
		{
			// The boxes allow 4 and 2 digits, so their largest values, 9999 and 99, fit the short
			// and byte fields.
			MyApplication.Conditions.trwmon = (short)trwmonTextBox.Value;
			MyApplication.Conditions.trwwek = (byte)trwwekTextBox.Value;
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード

		private System.ComponentModel.IContainer components;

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
			this.trwmonTextBox = new FenviVan.NumericTextBox();
			this.trwmonLabel = new FenviVan.ThreeDLabel();
			this.trwwekTextBox = new FenviVan.NumericTextBox();
			this.trwwekLabel = new FenviVan.ThreeDLabel();
			this.SuspendLayout();
			// 
			// trwmonTextBox
			// 
			this.trwmonTextBox.Format = "####";
			this.trwmonTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.trwmonTextBox.Location = new System.Drawing.Point(134, 1);
			this.trwmonTextBox.MaxLength = 4;
			this.trwmonTextBox.Name = "trwmonTextBox";
			this.trwmonTextBox.Sign = false;
			this.trwmonTextBox.Size = new System.Drawing.Size(44, 22);
			this.trwmonTextBox.TabIndex = 1;
			this.trwmonTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.trwmonTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// trwmonLabel
			// 
			this.trwmonLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.trwmonLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.trwmonLabel.EvenAlignment = true;
			this.trwmonLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.trwmonLabel.FrameStyle = default(FenviVan.DrawFrameStyle);
			this.trwmonLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.trwmonLabel.Location = new System.Drawing.Point(0, 0);
			this.trwmonLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.trwmonLabel.Name = "trwmonLabel";
			this.trwmonLabel.Size = new System.Drawing.Size(134, 23);
			this.trwmonLabel.TabIndex = 0;
			this.trwmonLabel.TabStop = false;
			this.trwmonLabel.Text = "投入年月";
			// 
			// trwwekTextBox
			// 
			this.trwwekTextBox.Format = "##";
			this.trwwekTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.trwwekTextBox.Location = new System.Drawing.Point(134, 24);
			this.trwwekTextBox.MaxLength = 2;
			this.trwwekTextBox.Name = "trwwekTextBox";
			this.trwwekTextBox.Sign = false;
			this.trwwekTextBox.Size = new System.Drawing.Size(44, 22);
			this.trwwekTextBox.TabIndex = 3;
			this.trwwekTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.trwwekTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// trwwekLabel
			// 
			this.trwwekLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.trwwekLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.trwwekLabel.EvenAlignment = true;
			this.trwwekLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.trwwekLabel.FrameStyle = default(FenviVan.DrawFrameStyle);
			this.trwwekLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.trwwekLabel.Location = new System.Drawing.Point(0, 23);
			this.trwwekLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.trwwekLabel.Name = "trwwekLabel";
			this.trwwekLabel.Size = new System.Drawing.Size(134, 23);
			this.trwwekLabel.TabIndex = 2;
			this.trwwekLabel.TabStop = false;
			this.trwwekLabel.Text = "投入週";
			// 
			// ConditionPanePriceCard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.trwwekTextBox);
			this.Controls.Add(this.trwwekLabel);
			this.Controls.Add(this.trwmonTextBox);
			this.Controls.Add(this.trwmonLabel);
			this.Name = "ConditionPanePriceCard";
			this.Size = new System.Drawing.Size(178, 46);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private FenviVan.NumericTextBox trwmonTextBox;
		private FenviVan.ThreeDLabel trwmonLabel;
		private FenviVan.NumericTextBox trwwekTextBox;
		private FenviVan.ThreeDLabel trwwekLabel;

		#endregion
	}
}
