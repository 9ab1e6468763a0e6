/*
 * Edits one date condition with a label and a date picker, storing it in MyApplication.Conditions
 * under the pair (tskkbn, kind). The constructor sets the label text from a jagged table.
 * SetValues copies the stored date into the picker, and SaveValues writes the picker's date back.
 * A tskkbn of 0 or 1 indexes the two-dimensional hizuke array, and any higher tskkbn uses hizuke2,
 * which is indexed by kind alone.
 */
namespace Fine
{
    using System.Drawing;
    using System.Windows.Forms;
    using FenviVan;

    public class ConditionPaneHizuke : ConditionPane
    {
        /// <summary>
        /// 日付の種類(Conditions.hizuke の添字)
        /// </summary>
        public static class HizukeType
        {
            /// <summary>納品日</summary>
            public const int Nouhin = 4;
            /// <summary>集金予定日</summary>
            public const int Syuhzk = 6;
        }

        private System.ComponentModel.IContainer components = null;
        private byte tskkbn;
        private int kind;
        private DateTimePicker hizukeDateTimePicker;
        private ThreeDLabel hizukeLabel;

        public ConditionPaneHizuke(byte tskkbn, int kind)
        {
            this.InitializeComponent();
            this.tskkbn = tskkbn;
            this.kind = kind;
            string[][] texts =
            {
                new string[] {"見積日", "発注日", "仕入日", "支払日", "入荷日", "請求日", "支払予定日"},
                new string[] {"見積日", "受注日", "売上日", "入金日", "納品日", "請求日", "集金予定日", "センター納品日"},
                new string[] {"入力日", "入出庫日", "取引日", "作成日"}
            };
            // Row tskkbn, column kind: for example, tskkbn 1 and kind 4 give 納品日, the same index
            // as HizukeType.Nouhin. The rows hold 7, 8 and 4 names, so kind has to fall inside the
            // row's length.
            hizukeLabel.Text = texts[tskkbn][kind];
        }

        protected override void SetValues()
        {
            if (tskkbn < 2)
                hizukeDateTimePicker.Value = MyApplication.Conditions.hizuke[tskkbn, kind];
            else
                hizukeDateTimePicker.Value = MyApplication.Conditions.hizuke2[kind];
        }

        public override void SaveValues()
        {
            // .Date keeps only the day and drops the picker's time of day before it is stored.
            if (tskkbn < 2)
                MyApplication.Conditions.hizuke[tskkbn, kind] = hizukeDateTimePicker.Value.Date;
            else
                MyApplication.Conditions.hizuke2[kind] = hizukeDateTimePicker.Value.Date;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.hizukeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.hizukeLabel = new FenviVan.ThreeDLabel();
            this.SuspendLayout();
            // 
            // hizukeDateTimePicker
            // 
            this.hizukeDateTimePicker.Location = new System.Drawing.Point(135, 0);
            this.hizukeDateTimePicker.Name = "hizukeDateTimePicker";
            this.hizukeDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.hizukeDateTimePicker.TabIndex = 1;
            // 
            // hizukeLabel
            // 
            this.hizukeLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.hizukeLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.hizukeLabel.EvenAlignment = true;
            this.hizukeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hizukeLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
            this.hizukeLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.hizukeLabel.Location = new System.Drawing.Point(0, 0);
            this.hizukeLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.hizukeLabel.Name = "hizukeLabel";
            this.hizukeLabel.Size = new System.Drawing.Size(134, 23);
            this.hizukeLabel.TabIndex = 0;
            this.hizukeLabel.TabStop = false;
            this.hizukeLabel.Text = "日付";
            // 
            // ConditionPaneHizuke
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hizukeDateTimePicker);
            this.Controls.Add(this.hizukeLabel);
            this.Name = "ConditionPaneHizuke";
            this.Size = new System.Drawing.Size(281, 23);
            this.ResumeLayout(false);

        }
    }
}
