/*
 * Edits a range of spec codes held in MyApplication.Conditions through two text boxes. Beside each
 * box is a read-only box that shows fromFirst or toLast while its code is blank. Both input boxes
 * take their IME mode from CompanySetting.kkkime instead of the designer's Off.
 */
using System;
using System.ComponentModel;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// 規格のコントロール
    /// </summary>
    public class ConditionPaneKikaku : ConditionPane
    {
        private IContainer components;
        private ThreeDLabel endkkkLabel;
        private ThreeDLabel bgnkkkLabel;
        private ThreeDLabel kikakuLabel;
        private FenviVan.MultiByteTextBox endkkkTextBox;
        private FenviVan.MultiByteTextBox bgnkkkTextBox;
        private FenviVan.MultiByteTextBox bgnkkkNameTextBox;
        private FenviVan.MultiByteTextBox endkkkNameTextBox;

        public ConditionPaneKikaku()
        {
            InitializeComponent();
            // The numeric value of the setting is used directly as the WinForms ImeMode value.
            bgnkkkTextBox.ImeMode = (System.Windows.Forms.ImeMode)(int)CompanySetting.kkkime;
            endkkkTextBox.ImeMode = (System.Windows.Forms.ImeMode)(int)CompanySetting.kkkime;
        }

        protected override void SetValues()
        {
            bgnkkkTextBox.Text = MyApplication.Conditions.bgnkkk;
            endkkkTextBox.Text = MyApplication.Conditions.endkkk;
            // The Leave handlers are called directly with a null sender, which they ignore. This
            // fills the side boxes for the loaded codes without waiting for focus to leave.
            bgnkkkTextBox_Leave(null, EventArgs.Empty);
            endkkkTextBox_Leave(null, EventArgs.Empty);
        }

        public override void SaveValues()
        {
            // Trim removes spaces at both ends, so a field holding only blanks is saved as an
            // empty string.
            MyApplication.Conditions.bgnkkk = bgnkkkTextBox.Text.Trim();
            MyApplication.Conditions.endkkk = endkkkTextBox.Text.Trim();
        }

        /// <summary>
        /// Input of only spaces, such as "  ", counts as blank and shows fromFirst. Any other text
        /// clears the side box.
        /// </summary>
        private void bgnkkkTextBox_Leave(object sender, EventArgs e) { bgnkkkNameTextBox.Text = bgnkkkTextBox.Text.Trim() == string.Empty ? fromFirst : ""; }

        private void endkkkTextBox_Leave(object sender, EventArgs e) { endkkkNameTextBox.Text = endkkkTextBox.Text.Trim() == string.Empty ? toLast : ""; }

        #region デザイナーによって生成されたコード
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.endkkkLabel = new ThreeDLabel();
            this.bgnkkkLabel = new ThreeDLabel();
            this.kikakuLabel = new ThreeDLabel();
            this.endkkkTextBox = new FenviVan.MultiByteTextBox();
            this.bgnkkkTextBox = new FenviVan.MultiByteTextBox();
            this.bgnkkkNameTextBox = new FenviVan.MultiByteTextBox();
            this.endkkkNameTextBox = new FenviVan.MultiByteTextBox();
            this.SuspendLayout();
            // 
            // endkkkLabel
            // 
            this.endkkkLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.endkkkLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.endkkkLabel.EvenAlignment = true;
            this.endkkkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endkkkLabel.FrameStyle = FenviVan.DrawFrameStyle.Fill_Frame;
            this.endkkkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.endkkkLabel.Location = new System.Drawing.Point(88, 23);
            this.endkkkLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.endkkkLabel.Name = "endkkkLabel";
            this.endkkkLabel.Size = new System.Drawing.Size(46, 23);
            this.endkkkLabel.TabIndex = 4;
            this.endkkkLabel.TabStop = false;
            this.endkkkLabel.Text = "終了";
            // 
            // bgnkkkLabel
            // 
            this.bgnkkkLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.bgnkkkLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgnkkkLabel.EvenAlignment = true;
            this.bgnkkkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnkkkLabel.FrameStyle = FenviVan.DrawFrameStyle.Fill_Frame;
            this.bgnkkkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgnkkkLabel.Location = new System.Drawing.Point(88, 0);
            this.bgnkkkLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgnkkkLabel.Name = "bgnkkkLabel";
            this.bgnkkkLabel.Size = new System.Drawing.Size(46, 23);
            this.bgnkkkLabel.TabIndex = 1;
            this.bgnkkkLabel.TabStop = false;
            this.bgnkkkLabel.Text = "開始";
            // 
            // kikakuLabel
            // 
            this.kikakuLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.kikakuLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.kikakuLabel.EvenAlignment = true;
            this.kikakuLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kikakuLabel.FrameStyle = FenviVan.DrawFrameStyle.Fill_Frame;
            this.kikakuLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.kikakuLabel.Location = new System.Drawing.Point(0, 0);
            this.kikakuLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.kikakuLabel.Name = "kikakuLabel";
            this.kikakuLabel.Size = new System.Drawing.Size(88, 46);
            this.kikakuLabel.TabIndex = 0;
            this.kikakuLabel.TabStop = false;
            this.kikakuLabel.Text = "規格/の範囲";
            // 
            // endkkkTextBox
            // 
            this.endkkkTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.endkkkTextBox.Location = new System.Drawing.Point(134, 23);
            this.endkkkTextBox.MaxLength = 16;
            this.endkkkTextBox.Name = "endkkkTextBox";
            this.endkkkTextBox.Size = new System.Drawing.Size(125, 22);
            this.endkkkTextBox.TabIndex = 5;
            this.endkkkTextBox.Leave += new System.EventHandler(this.endkkkTextBox_Leave);
            // 
            // bgnkkkTextBox
            // 
            this.bgnkkkTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bgnkkkTextBox.Location = new System.Drawing.Point(134, 0);
            this.bgnkkkTextBox.MaxLength = 16;
            this.bgnkkkTextBox.Name = "bgnkkkTextBox";
            this.bgnkkkTextBox.Size = new System.Drawing.Size(125, 22);
            this.bgnkkkTextBox.TabIndex = 2;
            this.bgnkkkTextBox.Leave += new System.EventHandler(this.bgnkkkTextBox_Leave);
            // 
            // bgnkkkNameTextBox
            // 
            this.bgnkkkNameTextBox.Location = new System.Drawing.Point(258, 0);
            this.bgnkkkNameTextBox.Name = "bgnkkkNameTextBox";
            this.bgnkkkNameTextBox.ReadOnly = true;
            this.bgnkkkNameTextBox.Size = new System.Drawing.Size(102, 22);
            this.bgnkkkNameTextBox.TabIndex = 3;
            this.bgnkkkNameTextBox.TabStop = false;
            // 
            // endkkkNameTextBox
            // 
            this.endkkkNameTextBox.Location = new System.Drawing.Point(258, 23);
            this.endkkkNameTextBox.Name = "endkkkNameTextBox";
            this.endkkkNameTextBox.ReadOnly = true;
            this.endkkkNameTextBox.Size = new System.Drawing.Size(102, 22);
            this.endkkkNameTextBox.TabIndex = 6;
            this.endkkkNameTextBox.TabStop = false;
            // 
            // ConditionPaneKikaku
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bgnkkkNameTextBox);
            this.Controls.Add(this.endkkkNameTextBox);
            this.Controls.Add(this.endkkkTextBox);
            this.Controls.Add(this.bgnkkkTextBox);
            this.Controls.Add(this.endkkkLabel);
            this.Controls.Add(this.bgnkkkLabel);
            this.Controls.Add(this.kikakuLabel);
            this.Name = "ConditionPaneKikaku";
            this.Size = new System.Drawing.Size(361, 46);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
