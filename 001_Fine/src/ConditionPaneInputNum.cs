/*
 * Edits an input date and a start/end number range held in the shared MyApplication.Conditions,
 * choosing the range slot with the two byte indexes passed to the constructor. SetValues copies
 * the stored values into the controls and SaveValues writes them back. The Leave handlers fill the
 * read-only box beside each number whenever that number changes focus or is loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// ConditionPaneInputNum の概要の説明です。
    /// </summary>
    public class ConditionPaneInputNum : ConditionPane
    {
        /// <summary>
        /// tskkbn and trdkbn are used only as the two indexes into the bgnino and endino arrays.
        /// They are fixed at construction.
        /// </summary>
        private byte tskkbn;
        private byte trdkbn;
        #region コンポーネント デザイナ生成のコード
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker inphzkDateTimePicker;
        private ThreeDLabel endinoLabel;
        private ThreeDLabel bgninoLabel;
        private ThreeDLabel inpnumLabel;
        private ThreeDLabel inphzkLabel;
        private NumericTextBox endinoTextBox;
        private NumericTextBox bgninoTextBox;
        private MultiByteTextBox bgninoNameTextBox;
        private MultiByteTextBox endinoNameTextBox;

        public ConditionPaneInputNum(byte tskkbn, byte trdkbn)
        {
            InitializeComponent();

            this.tskkbn = tskkbn;
            this.trdkbn = trdkbn;
        }

        protected override void SetValues()
        {
            inphzkDateTimePicker.Value = MyApplication.Conditions.hizuke2[0];
            bgninoTextBox.Value = MyApplication.Conditions.bgnino[tskkbn, trdkbn];
            endinoTextBox.Value = MyApplication.Conditions.endino[tskkbn, trdkbn];
            // The Leave handlers are called directly so the name boxes match the loaded numbers
            // before the user touches them. Neither handler reads sender, so null is fine here.
            bgninoTextBox_Leave(null, EventArgs.Empty);
            endinoTextBox_Leave(null, EventArgs.Empty);
        }

        public override void SaveValues()
        {
            // Date drops the time of day, so only the calendar day is stored.
            MyApplication.Conditions.hizuke2[0] = inphzkDateTimePicker.Value.Date;
            // The boxes allow four unsigned digits, so the int cast gets 0 to 9999.
            MyApplication.Conditions.bgnino[tskkbn, trdkbn] = (int)bgninoTextBox.Value;
            MyApplication.Conditions.endino[tskkbn, trdkbn] = (int)endinoTextBox.Value;
        }

        private void bgninoTextBox_Leave(object sender, System.EventArgs e)
        {
            // A start of 0 shows fromFirst beside it. Any other value, such as 12, clears the box.
            bgninoNameTextBox.Text = (int)bgninoTextBox.Value == 0 ? fromFirst : "";
        }

        private void endinoTextBox_Leave(object sender, System.EventArgs e)
        {
            endinoNameTextBox.Text = (int)endinoTextBox.Value == 0 ? toLast : "";
        }
        #endregion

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

        private void InitializeComponent()
        {
            this.inphzkDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.endinoLabel = new FenviVan.ThreeDLabel();
            this.bgninoLabel = new FenviVan.ThreeDLabel();
            this.inpnumLabel = new FenviVan.ThreeDLabel();
            this.inphzkLabel = new FenviVan.ThreeDLabel();
            this.endinoTextBox = new FenviVan.NumericTextBox();
            this.bgninoTextBox = new FenviVan.NumericTextBox();
            this.bgninoNameTextBox = new FenviVan.MultiByteTextBox();
            this.endinoNameTextBox = new FenviVan.MultiByteTextBox();
            this.SuspendLayout();
            // 
            // inphzkDateTimePicker
            // 
            this.inphzkDateTimePicker.Location = new System.Drawing.Point(134, 0);
            this.inphzkDateTimePicker.Name = "inphzkDateTimePicker";
            this.inphzkDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.inphzkDateTimePicker.TabIndex = 1;
            // 
            // endinoLabel
            // 
            this.endinoLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.endinoLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.endinoLabel.EvenAlignment = true;
            this.endinoLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endinoLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.endinoLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.endinoLabel.Location = new System.Drawing.Point(88, 46);
            this.endinoLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.endinoLabel.Name = "endinoLabel";
            this.endinoLabel.Size = new System.Drawing.Size(46, 23);
            this.endinoLabel.TabIndex = 6;
            this.endinoLabel.TabStop = false;
            this.endinoLabel.Text = "終了";
            // 
            // bgninoLabel
            // 
            this.bgninoLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.bgninoLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgninoLabel.EvenAlignment = true;
            this.bgninoLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgninoLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.bgninoLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgninoLabel.Location = new System.Drawing.Point(88, 23);
            this.bgninoLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgninoLabel.Name = "bgninoLabel";
            this.bgninoLabel.Size = new System.Drawing.Size(46, 23);
            this.bgninoLabel.TabIndex = 3;
            this.bgninoLabel.TabStop = false;
            this.bgninoLabel.Text = "開始";
            // 
            // inpnumLabel
            // 
            this.inpnumLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.inpnumLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.inpnumLabel.EvenAlignment = true;
            this.inpnumLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.inpnumLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.inpnumLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.inpnumLabel.Location = new System.Drawing.Point(0, 23);
            this.inpnumLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.inpnumLabel.Name = "inpnumLabel";
            this.inpnumLabel.Size = new System.Drawing.Size(88, 46);
            this.inpnumLabel.TabIndex = 2;
            this.inpnumLabel.TabStop = false;
            this.inpnumLabel.Text = "入力番号/の範囲";
            // 
            // inphzkLabel
            // 
            this.inphzkLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.inphzkLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.inphzkLabel.EvenAlignment = true;
            this.inphzkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.inphzkLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.inphzkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.inphzkLabel.Location = new System.Drawing.Point(0, 0);
            this.inphzkLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.inphzkLabel.Name = "inphzkLabel";
            this.inphzkLabel.Size = new System.Drawing.Size(134, 23);
            this.inphzkLabel.TabIndex = 0;
            this.inphzkLabel.TabStop = false;
            this.inphzkLabel.Text = "入力日";
            // 
            // endinoTextBox
            // 
            this.endinoTextBox.Format = "####";
            this.endinoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.endinoTextBox.Location = new System.Drawing.Point(134, 46);
            this.endinoTextBox.MaxLength = 4;
            this.endinoTextBox.Name = "endinoTextBox";
            this.endinoTextBox.Sign = false;
            this.endinoTextBox.Size = new System.Drawing.Size(44, 22);
            this.endinoTextBox.TabIndex = 7;
            this.endinoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.endinoTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.endinoTextBox.Leave += new System.EventHandler(this.endinoTextBox_Leave);
            // 
            // bgninoTextBox
            // 
            this.bgninoTextBox.Format = "####";
            this.bgninoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bgninoTextBox.Location = new System.Drawing.Point(134, 23);
            this.bgninoTextBox.MaxLength = 4;
            this.bgninoTextBox.Name = "bgninoTextBox";
            this.bgninoTextBox.Sign = false;
            this.bgninoTextBox.Size = new System.Drawing.Size(44, 22);
            this.bgninoTextBox.TabIndex = 4;
            this.bgninoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bgninoTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bgninoTextBox.Leave += new System.EventHandler(this.bgninoTextBox_Leave);
            // 
            // bgninoNameTextBox
            // 
            this.bgninoNameTextBox.Location = new System.Drawing.Point(178, 23);
            this.bgninoNameTextBox.Name = "bgninoNameTextBox";
            this.bgninoNameTextBox.ReadOnly = true;
            this.bgninoNameTextBox.Size = new System.Drawing.Size(102, 22);
            this.bgninoNameTextBox.TabIndex = 5;
            this.bgninoNameTextBox.TabStop = false;
            // 
            // endinoNameTextBox
            // 
            this.endinoNameTextBox.Location = new System.Drawing.Point(178, 46);
            this.endinoNameTextBox.Name = "endinoNameTextBox";
            this.endinoNameTextBox.ReadOnly = true;
            this.endinoNameTextBox.Size = new System.Drawing.Size(102, 22);
            this.endinoNameTextBox.TabIndex = 8;
            this.endinoNameTextBox.TabStop = false;
            // 
            // ConditionPaneInputNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bgninoNameTextBox);
            this.Controls.Add(this.endinoNameTextBox);
            this.Controls.Add(this.endinoTextBox);
            this.Controls.Add(this.bgninoTextBox);
            this.Controls.Add(this.inphzkLabel);
            this.Controls.Add(this.endinoLabel);
            this.Controls.Add(this.inphzkDateTimePicker);
            this.Controls.Add(this.bgninoLabel);
            this.Controls.Add(this.inpnumLabel);
            this.Name = "ConditionPaneInputNum";
            this.Size = new System.Drawing.Size(280, 69);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
