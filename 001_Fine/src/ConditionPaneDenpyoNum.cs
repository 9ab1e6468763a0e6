/*
 * Edits a begin/end number range stored at one pair of indices in the shared
 * MyApplication.Conditions arrays. SetValues copies the stored pair into the two numeric boxes and
 * refreshes the caption beside each. SaveValues writes the boxes back as ints at the same indices.
 * A value of 0 shows the fromFirst or toLast caption and leaves that end of the range open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public class ConditionPaneDenpyoNum : ConditionPane
    {
        byte tskkbn;
        byte trdkbn;

        private System.ComponentModel.IContainer components = null;
        private ThreeDLabel enddnoLabel;
        private ThreeDLabel bgndnoLabel;
        private ThreeDLabel denpnoLabel;
        private NumericTextBox enddnoTextBox;
        private NumericTextBox bgndnoTextBox;
        private MultiByteTextBox bgndnoNameTextBox;
        private MultiByteTextBox enddnoNameTextBox;
        
        /// <summary>
        /// The two bytes are used only as the indices into the bgndno and enddno arrays, and
        /// nothing here checks them against the array bounds.
        /// </summary>
        public ConditionPaneDenpyoNum(byte tskkbn, byte trdkbn)
        {
            InitializeComponent();
            this.tskkbn = tskkbn;
            this.trdkbn = trdkbn;
        }

        protected override void SetValues()
        {
            bgndnoTextBox.Value = MyApplication.Conditions.bgndno[tskkbn, trdkbn];
            enddnoTextBox.Value = MyApplication.Conditions.enddno[tskkbn, trdkbn];
            // The Leave handlers are called directly because setting Value in code does not leave
            // focus, so the captions would otherwise keep their old text.
            bgndnoTextBox_Leave(null, EventArgs.Empty);
            enddnoTextBox_Leave(null, EventArgs.Empty);
        }

        public override void SaveValues()
        {
            MyApplication.Conditions.bgndno[tskkbn, trdkbn] = (int)bgndnoTextBox.Value;
            MyApplication.Conditions.enddno[tskkbn, trdkbn] = (int)enddnoTextBox.Value;
        }

        private void bgndnoTextBox_Leave(object sender, EventArgs e)
        {
            // Zero reads as no lower bound: 0 shows fromFirst, while 12 clears the caption.
            bgndnoNameTextBox.Text = (int)bgndnoTextBox.Value == 0 ? fromFirst : "";
        }

        private void enddnoTextBox_Leave(object sender, EventArgs e)
        {
            enddnoNameTextBox.Text = (int)enddnoTextBox.Value == 0 ? toLast : "";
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
            this.enddnoLabel = new ThreeDLabel();
            this.bgndnoLabel = new ThreeDLabel();
            this.denpnoLabel = new ThreeDLabel();
            this.enddnoTextBox = new NumericTextBox();
            this.bgndnoTextBox = new NumericTextBox();
            this.bgndnoNameTextBox = new MultiByteTextBox();
            this.enddnoNameTextBox = new MultiByteTextBox();
            this.SuspendLayout();
            // 
            // enddnoLabel
            // 
            this.enddnoLabel.Alignment = StringAlignment.Center;
            this.enddnoLabel.BackColor = SystemColors.ScrollBar;
            this.enddnoLabel.EvenAlignment = true;
            this.enddnoLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.enddnoLabel.FrameStyle = DrawFrameStyle.None;
            this.enddnoLabel.LineAlignment = StringAlignment.Center;
            this.enddnoLabel.Location = new Point(88, 23);
            this.enddnoLabel.Margin = new Padding(3, 2, 3, 0);
            this.enddnoLabel.Name = "enddnoLabel";
            this.enddnoLabel.Size = new Size(46, 23);
            this.enddnoLabel.TabIndex = 4;
            this.enddnoLabel.TabStop = false;
            this.enddnoLabel.Text = "終了";
            // 
            // bgndnoLabel
            // 
            this.bgndnoLabel.Alignment = StringAlignment.Center;
            this.bgndnoLabel.BackColor = SystemColors.ScrollBar;
            this.bgndnoLabel.EvenAlignment = true;
            this.bgndnoLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.bgndnoLabel.FrameStyle = DrawFrameStyle.None;
            this.bgndnoLabel.LineAlignment = StringAlignment.Center;
            this.bgndnoLabel.Location = new Point(88, 0);
            this.bgndnoLabel.Margin = new Padding(3, 3, 3, 0);
            this.bgndnoLabel.Name = "bgndnoLabel";
            this.bgndnoLabel.Size = new Size(46, 23);
            this.bgndnoLabel.TabIndex = 1;
            this.bgndnoLabel.TabStop = false;
            this.bgndnoLabel.Text = "開始";
            // 
            // denpnoLabel
            // 
            this.denpnoLabel.Alignment = StringAlignment.Center;
            this.denpnoLabel.BackColor = SystemColors.ScrollBar;
            this.denpnoLabel.EvenAlignment = true;
            this.denpnoLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.denpnoLabel.FrameStyle = DrawFrameStyle.None;
            this.denpnoLabel.LineAlignment = StringAlignment.Center;
            this.denpnoLabel.Location = new Point(0, 0);
            this.denpnoLabel.Margin = new Padding(3, 2, 3, 0);
            this.denpnoLabel.Name = "denpnoLabel";
            this.denpnoLabel.Size = new Size(88, 46);
            this.denpnoLabel.TabIndex = 0;
            this.denpnoLabel.TabStop = false;
            this.denpnoLabel.Text = "伝票番号/の範囲";
            // 
            // enddnoTextBox
            // 
            this.enddnoTextBox.Format = "#########";
            this.enddnoTextBox.ImeMode = ImeMode.Off;
            this.enddnoTextBox.Location = new Point(134, 23);
            this.enddnoTextBox.MaxLength = 4;
            this.enddnoTextBox.Name = "enddnoTextBox";
            this.enddnoTextBox.Sign = false;
            this.enddnoTextBox.Size = new Size(80, 22);
            this.enddnoTextBox.TabIndex = 5;
            this.enddnoTextBox.TextAlign = HorizontalAlignment.Right;
            this.enddnoTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.enddnoTextBox.Leave += new EventHandler(this.enddnoTextBox_Leave);
            // 
            // bgndnoTextBox
            // 
            this.bgndnoTextBox.Format = "#########";
            this.bgndnoTextBox.ImeMode = ImeMode.Off;
            this.bgndnoTextBox.Location = new Point(134, 0);
            this.bgndnoTextBox.MaxLength = 4;
            this.bgndnoTextBox.Name = "bgndnoTextBox";
            this.bgndnoTextBox.Sign = false;
            this.bgndnoTextBox.Size = new Size(80, 22);
            this.bgndnoTextBox.TabIndex = 2;
            this.bgndnoTextBox.TextAlign = HorizontalAlignment.Right;
            this.bgndnoTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.bgndnoTextBox.Leave += new EventHandler(this.bgndnoTextBox_Leave);
            // 
            // bgndnoNameTextBox
            // 
            this.bgndnoNameTextBox.Location = new Point(214, 0);
            this.bgndnoNameTextBox.Name = "bgndnoNameTextBox";
            this.bgndnoNameTextBox.ReadOnly = true;
            this.bgndnoNameTextBox.Size = new Size(102, 22);
            this.bgndnoNameTextBox.TabIndex = 3;
            this.bgndnoNameTextBox.TabStop = false;
            // 
            // enddnoNameTextBox
            // 
            this.enddnoNameTextBox.Location = new Point(214, 23);
            this.enddnoNameTextBox.Name = "enddnoNameTextBox";
            this.enddnoNameTextBox.ReadOnly = true;
            this.enddnoNameTextBox.Size = new Size(102, 22);
            this.enddnoNameTextBox.TabIndex = 6;
            this.enddnoNameTextBox.TabStop = false;
            // 
            // ConditionPaneDenpyoNum
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.bgndnoNameTextBox);
            this.Controls.Add(this.enddnoNameTextBox);
            this.Controls.Add(this.enddnoTextBox);
            this.Controls.Add(this.bgndnoTextBox);
            this.Controls.Add(this.enddnoLabel);
            this.Controls.Add(this.bgndnoLabel);
            this.Controls.Add(this.denpnoLabel);
            this.Name = "ConditionPaneDenpyoNum";
            this.Size = new Size(316, 46);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
