/*
 * Edits a start and end rank pair, and kind chooses which shared fields hold the pair. Kinds 0 and
 * 1 index the bgnkjn and endkjn arrays, and kind 2 uses the scalar bgnajn and endajn fields. The
 * constructor builds the pane label from the same kind.
 */
using System.ComponentModel;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// 順位のコントロール
	/// </summary>
	public class ConditionPaneJuni : ConditionPane
	{
        /// <summary>
        /// Only 0, 1 and 2 are handled, because the label lookup in the constructor throws for any
        /// larger value.
        /// </summary>
        private byte kind;
		private IContainer components;
		private ThreeDLabel endjunLabel;
		private ThreeDLabel bgnjunLabel;
		private ThreeDLabel JuniLabel;
		private FenviVan.MultiByteTextBox bgnugkYenTextBox;
		private FenviVan.MultiByteTextBox endugkYenTextBox;
		private FenviVan.NumericTextBox bgnjunTextBox;
		private FenviVan.NumericTextBox endjunTextBox;

		public ConditionPaneJuni(byte kind)
        {
            InitializeComponent();
            this.kind = kind;
            // For example, kind 1 gives 売上順位/の範囲, which matches the designer's default text.
            JuniLabel.Text = (new string[] { "仕入", "売上", "粗利益" })[kind] + "順位/の範囲";
        }

        protected override void SetValues()
		{ 
            // kind 0 or 1 reads that slot of the array, and kind 2 reads the scalar field instead.
            bgnjunTextBox.Value = kind < 2 ? MyApplication.Conditions.bgnkjn[kind] : MyApplication.Conditions.bgnajn;
            endjunTextBox.Value = kind < 2 ? MyApplication.Conditions.endkjn[kind] : MyApplication.Conditions.endajn;
        }

		public override void SaveValues()
		{
            if (kind < 2)
            {
                // The cast to int drops any fractional part of the box's decimal value.
                MyApplication.Conditions.bgnkjn[kind] = (int)bgnjunTextBox.Value;
                MyApplication.Conditions.endkjn[kind] = (int)endjunTextBox.Value;
            }
            else
            {
                MyApplication.Conditions.bgnajn = (int)bgnjunTextBox.Value;
                MyApplication.Conditions.endajn = (int)endjunTextBox.Value;
            }
		}

		#region このコードはデザイナーによって変更されています
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.endjunLabel = new ThreeDLabel();
			this.bgnjunLabel = new ThreeDLabel();
			this.JuniLabel = new ThreeDLabel();
			this.bgnugkYenTextBox = new FenviVan.MultiByteTextBox();
			this.endugkYenTextBox = new FenviVan.MultiByteTextBox();
			this.bgnjunTextBox = new FenviVan.NumericTextBox();
			this.endjunTextBox = new FenviVan.NumericTextBox();
			this.SuspendLayout();

			this.endjunLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.endjunLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.endjunLabel.EvenAlignment = true;
			this.endjunLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.endjunLabel.FrameStyle = FenviVan.DrawFrameStyle.Fill_Frame;
			this.endjunLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.endjunLabel.Location = new System.Drawing.Point(88, 23);
			this.endjunLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.endjunLabel.Name = "endjunLabel";
			this.endjunLabel.Size = new System.Drawing.Size(46, 23);
			this.endjunLabel.TabIndex = 4;
			this.endjunLabel.TabStop = false;
			this.endjunLabel.Text = "終了";

			this.bgnjunLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.bgnjunLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.bgnjunLabel.EvenAlignment = true;
			this.bgnjunLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.bgnjunLabel.FrameStyle = FenviVan.DrawFrameStyle.Fill_Frame;
			this.bgnjunLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.bgnjunLabel.Location = new System.Drawing.Point(88, 0);
			this.bgnjunLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.bgnjunLabel.Name = "bgnjunLabel";
			this.bgnjunLabel.Size = new System.Drawing.Size(46, 23);
			this.bgnjunLabel.TabIndex = 1;
			this.bgnjunLabel.TabStop = false;
			this.bgnjunLabel.Text = "開始";
			
            this.JuniLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.JuniLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.JuniLabel.EvenAlignment = true;
			this.JuniLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.JuniLabel.FrameStyle = FenviVan.DrawFrameStyle.Fill_Frame;
			this.JuniLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.JuniLabel.Location = new System.Drawing.Point(0, 0);
			this.JuniLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.JuniLabel.Name = "JuniLabel";
			this.JuniLabel.Size = new System.Drawing.Size(88, 46);
			this.JuniLabel.TabIndex = 0;
			this.JuniLabel.TabStop = false;
			this.JuniLabel.Text = "売上順位/の範囲";
            
            this.bgnugkYenTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bgnugkYenTextBox.Location = new System.Drawing.Point(180, 0);
			this.bgnugkYenTextBox.Name = "bgnugkYenTextBox";
			this.bgnugkYenTextBox.ReadOnly = true;
			this.bgnugkYenTextBox.Size = new System.Drawing.Size(22, 22);
			this.bgnugkYenTextBox.TabIndex = 3;
			this.bgnugkYenTextBox.TabStop = false;
			this.bgnugkYenTextBox.Text = "位";
			this.bgnugkYenTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
            this.endugkYenTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.endugkYenTextBox.Location = new System.Drawing.Point(180, 23);
			this.endugkYenTextBox.Name = "endugkYenTextBox";
			this.endugkYenTextBox.ReadOnly = true;
			this.endugkYenTextBox.Size = new System.Drawing.Size(22, 22);
			this.endugkYenTextBox.TabIndex = 6;
			this.endugkYenTextBox.TabStop = false;
			this.endugkYenTextBox.Text = "位";
			this.endugkYenTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.bgnjunTextBox.Format = "####";
			this.bgnjunTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.bgnjunTextBox.Location = new System.Drawing.Point(134, 0);
			this.bgnjunTextBox.MaxLength = 4;
			this.bgnjunTextBox.Name = "bgnjunTextBox";
			this.bgnjunTextBox.Sign = true;
			this.bgnjunTextBox.Size = new System.Drawing.Size(46, 22);
			this.bgnjunTextBox.TabIndex = 2;
			this.bgnjunTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.bgnjunTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });

			this.endjunTextBox.Format = "####";
			this.endjunTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.endjunTextBox.Location = new System.Drawing.Point(134, 23);
			this.endjunTextBox.MaxLength = 4;
			this.endjunTextBox.Name = "endjunTextBox";
			this.endjunTextBox.Sign = true;
			this.endjunTextBox.Size = new System.Drawing.Size(46, 22);
			this.endjunTextBox.TabIndex = 5;
			this.endjunTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.endjunTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });

			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.endjunTextBox);
			this.Controls.Add(this.bgnjunTextBox);
			this.Controls.Add(this.endjunLabel);
			this.Controls.Add(this.bgnjunLabel);
			this.Controls.Add(this.JuniLabel);
			this.Controls.Add(this.bgnugkYenTextBox);
			this.Controls.Add(this.endugkYenTextBox);
			this.Name = "ConditionPaneJuni";
			this.Size = new System.Drawing.Size(202, 46);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
