/*
 * Shows a print-copy count as a label, a 1 to 9999 number spinner and a read-only unit box;
 * SetValues loads MyApplication.Conditions.copy into the spinner and SaveValues writes the spinner
 * value back.
 */
using System.Drawing;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
    /// <summary>
    /// 印刷枚数入力条件画面
    /// </summary>
    public class ConditionPaneCopy : ConditionPane
    {
        private System.ComponentModel.IContainer components = null;
        private ThreeDLabel copyLabel;
        private MultiByteTextBox maiTextBox;
        private NumericUpDown copyNumericUpDown;

        public ConditionPaneCopy()
        {
            //画面コンポーネントの初期化
            InitializeComponent();
        }

        protected override void SetValues()
        {
            // NumericUpDown throws ArgumentOutOfRangeException for a Value outside its 1 to 9999
            // range, so the stored count must already lie within it.
            copyNumericUpDown.Value = MyApplication.Conditions.copy;
        }

        public override void SaveValues()
        {
            MyApplication.Conditions.copy = (int)copyNumericUpDown.Value;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.copyLabel = new FenviVan.ThreeDLabel();
            this.maiTextBox = new FenviVan.MultiByteTextBox();
            this.copyNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.copyNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // copyLabel
            // 
            this.copyLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.copyLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.copyLabel.EvenAlignment = true;
            this.copyLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copyLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.copyLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.copyLabel.Location = new System.Drawing.Point(0, 0);
            this.copyLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.copyLabel.Name = "copyLabel";
            this.copyLabel.Size = new System.Drawing.Size(134, 23);
            this.copyLabel.TabIndex = 0;
            this.copyLabel.TabStop = false;
            this.copyLabel.Text = "印刷枚数";
            // 
            // maiTextBox
            // 
            this.maiTextBox.Location = new System.Drawing.Point(190, 0);
            this.maiTextBox.Name = "maiTextBox";
            this.maiTextBox.ReadOnly = true;
            this.maiTextBox.Size = new System.Drawing.Size(26, 22);
            this.maiTextBox.TabIndex = 2;
            this.maiTextBox.TabStop = false;
            this.maiTextBox.Text = "枚";
            this.maiTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // copyNumericUpDown
            // 
            this.copyNumericUpDown.Location = new System.Drawing.Point(134, 0);
            this.copyNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.copyNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.copyNumericUpDown.Name = "copyNumericUpDown";
            this.copyNumericUpDown.Size = new System.Drawing.Size(56, 22);
            this.copyNumericUpDown.TabIndex = 1;
            this.copyNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.copyNumericUpDown.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            // 
            // ConditionPaneCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.copyNumericUpDown);
            this.Controls.Add(this.maiTextBox);
            this.Controls.Add(this.copyLabel);
            this.Name = "ConditionPaneCopy";
            this.Size = new System.Drawing.Size(216, 23);
            ((System.ComponentModel.ISupportInitialize)(this.copyNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
