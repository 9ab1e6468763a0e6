/*
 * Edits a closing-day code and a billing date for one category, chosen by the tskkbn passed to the
 * constructor and used as the index into Conditions.simkbn and Conditions.hizuke. Leaving the code
 * box derives a date: when KikanDat has a record for the category and code its endday is used,
 * otherwise the date is built from today's month. SetValues loads the code and runs the Leave
 * handler to fill the picker; SaveValues stores the code and the picker's date, without its time
 * part, in hizuke column 5.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
    /// <summary>
    /// 請求日付条件画面
    /// </summary>
    public class ConditionPaneSeikyuHizuke : ConditionPane
    {
        private System.ComponentModel.IContainer components = null;
        private DateTimePicker hizukeDateTimePicker;
        private ThreeDLabel hizukeLabel;
        private NumericTextBox simkbnTextBox;
        private ThreeDLabel simkbnLabel;
        private KikanDat kikanDat = new KikanDat();
        private byte tskkbn;

        public ConditionPaneSeikyuHizuke(byte tskkbn)
        {
            //画面コンポーネントの初期化
            InitializeComponent();

            this.tskkbn = tskkbn;
        }

        /// <summary>
        /// 設定値をコントロールにセットします。
        /// </summary>
        protected override void SetValues()
        {
            // 請求日付
            simkbnTextBox.Value = MyApplication.Conditions.simkbn[tskkbn];
            // Tag is still null on the first call, so the first load always computes a picker
            // date.
            simkbnTextBox_Leave(this, EventArgs.Empty);
        }

        /// <summary>
        /// 入力値を設定値にセットします。
        /// </summary>
        public override void SaveValues()
        {
            // 請求日付
            MyApplication.Conditions.simkbn[tskkbn] = (byte)simkbnTextBox.Value;
            MyApplication.Conditions.hizuke[tskkbn, 5] = hizukeDateTimePicker.Value.Date;
        }

        private void simkbnTextBox_Leave(object sender, EventArgs e)
        {
            byte simkbn = (byte)simkbnTextBox.Value;

            // Tag holds the last code handled, so the date is only recomputed when the code
            // changes; a date typed into the picker survives leaving the box with the same code.
            if (simkbnTextBox.Tag == null || simkbn != (byte)(simkbnTextBox.Tag))
            {
                simkbnTextBox.Tag = simkbn;

                KIKANREC kikanRec = new KIKANREC();

                if (kikanDat.GetRecord(kikanRec, tskkbn, simkbn))
                {
                    hizukeDateTimePicker.Value = kikanRec.endday;
                }
                else
                {
                    // Codes outside 1 to 31, including 0, are handled as 31.
                    if (simkbn < 1 || simkbn > 31)
                    {
                        simkbn = 31;
                    }

                    int year = DateTime.Today.Year, month = DateTime.Today.Month;
                    int day = simkbn;
                    DateTime twantedDate;

                    // The day is capped at this month's length: code 31 in April gives April 30.
                    if (day > DateTime.DaysInMonth(year, month))
                    {
                        day = DateTime.DaysInMonth(year, month);
                    }

                    twantedDate = new DateTime(year, month, day);

                    if (twantedDate > DateTime.Today)
                    {
                        // A closing day still ahead this month falls back to the previous month's
                        // matching day, capped at that month's length: code 31 in March gives
                        // February 28 or 29.
                        DateTime prevMonth = new DateTime(year, month, 1).AddMonths(-1);
                        twantedDate = new DateTime(prevMonth.Year, prevMonth.Month, Math.Min((int)simkbn, DateTime.DaysInMonth(prevMonth.Year, prevMonth.Month)));
                    }

                    // When that date is today or earlier it is used as is: code 10 on the 15th
                    // gives the 10th of this month.
                    hizukeDateTimePicker.Value = twantedDate;
                }
            }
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
            this.hizukeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.hizukeLabel = new FenviVan.ThreeDLabel();
            this.simkbnTextBox = new FenviVan.NumericTextBox();
            this.simkbnLabel = new FenviVan.ThreeDLabel();
            this.SuspendLayout();
            // 
            // hizukeDateTimePicker
            // 
            this.hizukeDateTimePicker.Location = new System.Drawing.Point(134, 23);
            this.hizukeDateTimePicker.Name = "hizukeDateTimePicker";
            this.hizukeDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.hizukeDateTimePicker.TabIndex = 3;
            // 
            // hizukeLabel
            // 
            this.hizukeLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.hizukeLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.hizukeLabel.EvenAlignment = true;
            this.hizukeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hizukeLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.hizukeLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.hizukeLabel.Location = new System.Drawing.Point(0, 23);
            this.hizukeLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.hizukeLabel.Name = "hizukeLabel";
            this.hizukeLabel.Size = new System.Drawing.Size(134, 23);
            this.hizukeLabel.TabIndex = 2;
            this.hizukeLabel.TabStop = false;
            this.hizukeLabel.Text = "請求日";
            // 
            // simkbnTextBox
            // 
            this.simkbnTextBox.Format = "##";
            this.simkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.simkbnTextBox.Location = new System.Drawing.Point(134, 0);
            this.simkbnTextBox.Name = "simkbnTextBox";
            this.simkbnTextBox.Sign = false;
            this.simkbnTextBox.Size = new System.Drawing.Size(32, 22);
            this.simkbnTextBox.TabIndex = 1;
            this.simkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.simkbnTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.simkbnTextBox.Leave += new System.EventHandler(this.simkbnTextBox_Leave);
            // 
            // simkbnLabel
            // 
            this.simkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.simkbnLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.simkbnLabel.EvenAlignment = true;
            this.simkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simkbnLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.simkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.simkbnLabel.Location = new System.Drawing.Point(0, 0);
            this.simkbnLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.simkbnLabel.Name = "simkbnLabel";
            this.simkbnLabel.Size = new System.Drawing.Size(134, 23);
            this.simkbnLabel.TabIndex = 0;
            this.simkbnLabel.TabStop = false;
            this.simkbnLabel.Text = "締日区分";
            // 
            // ConditionPaneSeikyuHizuke
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simkbnTextBox);
            this.Controls.Add(this.simkbnLabel);
            this.Controls.Add(this.hizukeDateTimePicker);
            this.Controls.Add(this.hizukeLabel);
            this.Name = "ConditionPaneSeikyuHizuke";
            this.Size = new System.Drawing.Size(280, 46);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
