/*
 * Edits an identification-number range with two ten-digit unsigned numeric boxes for start and
 * end, each with a read-only box beside it. SetValues copies bgnidn and endidn from
 * MyApplication.Conditions into the boxes and then runs both Leave handlers so the side boxes
 * match. SaveValues writes both boxes back, capping each at int.MaxValue. A box holding zero shows
 * fromFirst or toLast beside it, marking that end of the range as open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
    /// <summary>
    /// 識別番号等の条件入力
    /// </summary>
    public partial class ConditionPaneIdNumber : ConditionPane
    {
        private System.ComponentModel.IContainer components = null;
        private ThreeDLabel endidnLabel;
        private ThreeDLabel bgnidnLabel;
        private ThreeDLabel idnumLabel;
        private NumericTextBox endidnTextBox;
        private NumericTextBox bgnidnTextBox;
        private MultiByteTextBox bgnidnNameTextBox;
        private MultiByteTextBox endidnNameTextBox;

        /// <summary>
        /// 識別番号等の条件入力
        /// </summary>
        public ConditionPaneIdNumber()
        {
            //画面コンポーネントの初期化
            InitializeComponent();
        }

        /// <summary>
        /// 設定値をコントロールにセットします。
        /// </summary>
        protected override void SetValues()
        {
            // 識別番号等
            bgnidnTextBox.Value = MyApplication.Conditions.bgnidn;
            endidnTextBox.Value = MyApplication.Conditions.endidn;

            // The Leave handlers are called directly because no focus change happens while
            // loading; passing null is harmless since neither handler reads sender or e.
            bgnidnTextBox_Leave(null, EventArgs.Empty);
            endidnTextBox_Leave(null, EventArgs.Empty);
        }

        /// <summary>
        /// 入力値を設定値にセットします。
        /// </summary>
        public override void SaveValues()
        {
            // 識別番号等
            MyApplication.Conditions.bgnidn = (int)Math.Min(bgnidnTextBox.Value, int.MaxValue);
            // A value of 10 digits above int.MaxValue is held at int.MaxValue before the cast.
            MyApplication.Conditions.endidn = (int)Math.Min(endidnTextBox.Value, int.MaxValue);
        }

        private void bgnidnTextBox_Leave(object sender, EventArgs e)
        {
            // Any nonzero start number clears the side box, so the text only appears while the
            // value is zero.
            bgnidnNameTextBox.Text = bgnidnTextBox.Value == 0 ? fromFirst : "";
        }

        private void endidnTextBox_Leave(object sender, EventArgs e)
        {
            endidnNameTextBox.Text = endidnTextBox.Value == 0 ? toLast : "";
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
            this.endidnLabel = new FenviVan.ThreeDLabel();
            this.bgnidnLabel = new FenviVan.ThreeDLabel();
            this.idnumLabel = new FenviVan.ThreeDLabel();
            this.endidnTextBox = new FenviVan.NumericTextBox();
            this.bgnidnTextBox = new FenviVan.NumericTextBox();
            this.bgnidnNameTextBox = new FenviVan.MultiByteTextBox();
            this.endidnNameTextBox = new FenviVan.MultiByteTextBox();
            this.SuspendLayout();
            // 
            // endidnLabel
            // 
            this.endidnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.endidnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.endidnLabel.EvenAlignment = true;
            this.endidnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.endidnLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.endidnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.endidnLabel.Location = new System.Drawing.Point(88, 23);
            this.endidnLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.endidnLabel.Name = "endidnLabel";
            this.endidnLabel.Size = new System.Drawing.Size(46, 23);
            this.endidnLabel.TabIndex = 6;
            this.endidnLabel.TabStop = false;
            this.endidnLabel.Text = "終了";
            // 
            // bgnidnLabel
            // 
            this.bgnidnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.bgnidnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgnidnLabel.EvenAlignment = true;
            this.bgnidnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgnidnLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.bgnidnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgnidnLabel.Location = new System.Drawing.Point(88, 0);
            this.bgnidnLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgnidnLabel.Name = "bgnidnLabel";
            this.bgnidnLabel.Size = new System.Drawing.Size(46, 23);
            this.bgnidnLabel.TabIndex = 3;
            this.bgnidnLabel.TabStop = false;
            this.bgnidnLabel.Text = "開始";
            // 
            // idnumLabel
            // 
            this.idnumLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.idnumLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.idnumLabel.EvenAlignment = true;
            this.idnumLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.idnumLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.idnumLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.idnumLabel.Location = new System.Drawing.Point(0, 0);
            this.idnumLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.idnumLabel.Name = "idnumLabel";
            this.idnumLabel.Size = new System.Drawing.Size(88, 46);
            this.idnumLabel.TabIndex = 2;
            this.idnumLabel.TabStop = false;
            this.idnumLabel.Text = "識別番号/の範囲";
            // 
            // endidnTextBox
            // 
            this.endidnTextBox.Format = "##########";
            this.endidnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.endidnTextBox.Location = new System.Drawing.Point(134, 23);
            this.endidnTextBox.MaxLength = 10;
            this.endidnTextBox.Name = "endidnTextBox";
            this.endidnTextBox.Sign = false;
            this.endidnTextBox.Size = new System.Drawing.Size(88, 22);
            this.endidnTextBox.TabIndex = 7;
            this.endidnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.endidnTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.endidnTextBox.Leave += new System.EventHandler(this.endidnTextBox_Leave);
            // 
            // bgnidnTextBox
            // 
            this.bgnidnTextBox.Format = "##########";
            this.bgnidnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bgnidnTextBox.Location = new System.Drawing.Point(134, 0);
            this.bgnidnTextBox.MaxLength = 10;
            this.bgnidnTextBox.Name = "bgnidnTextBox";
            this.bgnidnTextBox.Sign = false;
            this.bgnidnTextBox.Size = new System.Drawing.Size(88, 22);
            this.bgnidnTextBox.TabIndex = 4;
            this.bgnidnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bgnidnTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bgnidnTextBox.Leave += new System.EventHandler(this.bgnidnTextBox_Leave);
            // 
            // bgnidnNameTextBox
            // 
            this.bgnidnNameTextBox.Location = new System.Drawing.Point(222, 0);
            this.bgnidnNameTextBox.Name = "bgnidnNameTextBox";
            this.bgnidnNameTextBox.ReadOnly = true;
            this.bgnidnNameTextBox.Size = new System.Drawing.Size(102, 22);
            this.bgnidnNameTextBox.TabIndex = 5;
            this.bgnidnNameTextBox.TabStop = false;
            // 
            // endidnNameTextBox
            // 
            this.endidnNameTextBox.Location = new System.Drawing.Point(222, 23);
            this.endidnNameTextBox.Name = "endidnNameTextBox";
            this.endidnNameTextBox.ReadOnly = true;
            this.endidnNameTextBox.Size = new System.Drawing.Size(102, 22);
            this.endidnNameTextBox.TabIndex = 8;
            this.endidnNameTextBox.TabStop = false;
            // 
            // ConditionPaneIdNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bgnidnNameTextBox);
            this.Controls.Add(this.endidnNameTextBox);
            this.Controls.Add(this.endidnTextBox);
            this.Controls.Add(this.bgnidnTextBox);
            this.Controls.Add(this.endidnLabel);
            this.Controls.Add(this.bgnidnLabel);
            this.Controls.Add(this.idnumLabel);
            this.Name = "ConditionPaneIdNumber";
            this.Size = new System.Drawing.Size(324, 46);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
