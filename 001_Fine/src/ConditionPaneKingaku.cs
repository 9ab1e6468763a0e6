/*
 * Edits a lower and upper sales-amount bound for one slot of the shared MyApplication.Conditions
 * bgnkng and endkng arrays. The slot is chosen by the tskkbn index given to the constructor.
 * SetValues copies the stored bounds into the two numeric boxes, and SaveValues writes the box
 * values back as int.
 */
using System.Windows.Forms;



namespace Fine
{
	public class ConditionPaneKingaku : ConditionPane
	{
		#region private変数

		/// <summary>
		/// Array index fixed at construction, so every load and save in this pane reads and writes
		/// the same slot.
		/// </summary>
		private byte tskkbn;

		#endregion

		#region デザインコード

		public ConditionPaneKingaku(byte tskkbn)
		{
			InitializeComponent();

			this.tskkbn = tskkbn;
		}
		#endregion

		#region ConditionPane 関連メソッド

		override protected void SetValues()
		{
			bgnugkTextBox.Value = MyApplication.Conditions.bgnkng[tskkbn];
			endugkTextBox.Value = MyApplication.Conditions.endkng[tskkbn];
		}

		override public void SaveValues()
		{
			// The decimal box values are cast to int before storing; the boxes take no sign
			// because Sign is false.
			MyApplication.Conditions.bgnkng[tskkbn] = (int)bgnugkTextBox.Value;
			MyApplication.Conditions.endkng[tskkbn] = (int)endugkTextBox.Value;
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
			this.endugkLabel = new FenviVan.ThreeDLabel();
			this.bgnugkLabel = new FenviVan.ThreeDLabel();
			this.uriagegakuLabel = new FenviVan.ThreeDLabel();
			this.bgnugkYenTextBox = new FenviVan.MultiByteTextBox();
			this.endugkYenTextBox = new FenviVan.MultiByteTextBox();
			this.bgnugkTextBox = new FenviVan.NumericTextBox();
			this.endugkTextBox = new FenviVan.NumericTextBox();
			this.SuspendLayout();
			// 
			// endugkLabel
			// 
			this.endugkLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.endugkLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.endugkLabel.EvenAlignment = true;
			this.endugkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.endugkLabel.FrameStyle = default(FenviVan.DrawFrameStyle);
			this.endugkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.endugkLabel.Location = new System.Drawing.Point(88, 23);
			this.endugkLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.endugkLabel.Name = "endugkLabel";
			this.endugkLabel.Size = new System.Drawing.Size(46, 23);
			this.endugkLabel.TabIndex = 4;
			this.endugkLabel.TabStop = false;
			this.endugkLabel.Text = "上限";
			// 
			// bgnugkLabel
			// 
			this.bgnugkLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.bgnugkLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.bgnugkLabel.EvenAlignment = true;
			this.bgnugkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.bgnugkLabel.FrameStyle = default(FenviVan.DrawFrameStyle);
			this.bgnugkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.bgnugkLabel.Location = new System.Drawing.Point(88, 0);
			this.bgnugkLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.bgnugkLabel.Name = "bgnugkLabel";
			this.bgnugkLabel.Size = new System.Drawing.Size(46, 23);
			this.bgnugkLabel.TabIndex = 1;
			this.bgnugkLabel.TabStop = false;
			this.bgnugkLabel.Text = "下限";
			// 
			// uriagegakuLabel
			// 
			this.uriagegakuLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.uriagegakuLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.uriagegakuLabel.EvenAlignment = true;
			this.uriagegakuLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.uriagegakuLabel.FrameStyle = default(FenviVan.DrawFrameStyle);
			this.uriagegakuLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.uriagegakuLabel.Location = new System.Drawing.Point(0, 0);
			this.uriagegakuLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.uriagegakuLabel.Name = "uriagegakuLabel";
			this.uriagegakuLabel.Size = new System.Drawing.Size(88, 46);
			this.uriagegakuLabel.TabIndex = 0;
			this.uriagegakuLabel.TabStop = false;
			this.uriagegakuLabel.Text = "売上金額/の範囲";
			// 
			// bgnugkYenTextBox
			// 
			this.bgnugkYenTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bgnugkYenTextBox.Location = new System.Drawing.Point(254, 0);
			this.bgnugkYenTextBox.Name = "bgnugkYenTextBox";
			this.bgnugkYenTextBox.ReadOnly = true;
			this.bgnugkYenTextBox.Size = new System.Drawing.Size(22, 22);
			this.bgnugkYenTextBox.TabIndex = 3;
			this.bgnugkYenTextBox.TabStop = false;
			this.bgnugkYenTextBox.Text = "円";
			this.bgnugkYenTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// endugkYenTextBox
			// 
			this.endugkYenTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.endugkYenTextBox.Location = new System.Drawing.Point(254, 23);
			this.endugkYenTextBox.Name = "endugkYenTextBox";
			this.endugkYenTextBox.ReadOnly = true;
			this.endugkYenTextBox.Size = new System.Drawing.Size(22, 22);
			this.endugkYenTextBox.TabIndex = 6;
			this.endugkYenTextBox.TabStop = false;
			this.endugkYenTextBox.Text = "円";
			this.endugkYenTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// bgnugkTextBox
			// 
			this.bgnugkTextBox.Format = "###,###,###";
			this.bgnugkTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.bgnugkTextBox.Location = new System.Drawing.Point(134, 0);
			this.bgnugkTextBox.MaxLength = 11;
			this.bgnugkTextBox.Name = "bgnugkTextBox";
			this.bgnugkTextBox.Sign = false;
			this.bgnugkTextBox.Size = new System.Drawing.Size(120, 22);
			this.bgnugkTextBox.TabIndex = 2;
			this.bgnugkTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.bgnugkTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// endugkTextBox
			// 
			this.endugkTextBox.Format = "###,###,###";
			this.endugkTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.endugkTextBox.Location = new System.Drawing.Point(134, 23);
			this.endugkTextBox.MaxLength = 11;
			this.endugkTextBox.Name = "endugkTextBox";
			this.endugkTextBox.Sign = false;
			this.endugkTextBox.Size = new System.Drawing.Size(120, 22);
			this.endugkTextBox.TabIndex = 5;
			this.endugkTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.endugkTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// ConditionPaneKingaku
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.endugkTextBox);
			this.Controls.Add(this.bgnugkTextBox);
			this.Controls.Add(this.endugkLabel);
			this.Controls.Add(this.bgnugkLabel);
			this.Controls.Add(this.uriagegakuLabel);
			this.Controls.Add(this.bgnugkYenTextBox);
			this.Controls.Add(this.endugkYenTextBox);
			this.Name = "ConditionPaneKingaku";
			this.Size = new System.Drawing.Size(276, 46);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private FenviVan.ThreeDLabel endugkLabel;
		private FenviVan.ThreeDLabel bgnugkLabel;
		private FenviVan.ThreeDLabel uriagegakuLabel;
		private FenviVan.MultiByteTextBox bgnugkYenTextBox;
		private FenviVan.MultiByteTextBox endugkYenTextBox;
		private FenviVan.NumericTextBox bgnugkTextBox;
		private FenviVan.NumericTextBox endugkTextBox;

		#endregion
	}
}
