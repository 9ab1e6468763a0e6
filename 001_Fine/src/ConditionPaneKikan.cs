/*
 * Shows a begin/end date range whose caption and storage slot are chosen by tskkbn and kind. The
 * constructor picks the caption from a table. SetValues loads both pickers from
 * MyApplication.Conditions, and SaveValues writes them back: the two-dimensional bgnday/endday
 * arrays are used when tskkbn is below 2, and bgnday2/endday2 otherwise. Changing the begin date
 * resets the end date.
 */
using System;
using System.Windows.Forms;

namespace Fine
{
    public partial class ConditionPaneKikan : ConditionPane
    {
        /// <summary>
        /// 期間の種類(Conditions.bgnday/endday の添字)
        /// </summary>
        public static class ConditionTypes
        {
            /// <summary>売上・仕入期間</summary>
            public const int HanbaiKikanYmd = 2;
        }

        /// <summary>
        /// Set only in the constructor; tskkbn picks the caption row and which Conditions arrays
        /// are used, and kind indexes within them.
        /// </summary>
        private byte tskkbn;
        private int kind;
        public ConditionPaneKikan(byte tskkbn, int kind)
        {
            InitializeComponent();
            this.tskkbn = tskkbn;
            this.kind = kind;
            string[][] kikanStrings =
            {
                new string[] {"見積期間", "発注期間", "仕入期間", "支払期間", "入荷期間", "請求期間", "管理期間", "仕入期間", "管理期間", "請求期間"},
                new string[] {"見積期間", "受注期間", "売上期間", "入金期間", "納品期間", "請求期間", "管理期間", "売上期間", "管理期間", "請求期間"},
                new string[] {"入力期間", "入出庫期間", "取引期間", "手形期間", "管理期間", "累計期間"},
            };
            // tskkbn must be 0 to 2, and kind must be below 10 (9 is the billing period of Prg507Form), or below 6 when tskkbn is 2.
            kikanLabel.Text = kikanStrings[tskkbn][kind] + "/の範囲";
        }
        protected override void SetValues()
        {
            if (tskkbn < 2)
            {
                // The begin date is set first because its ValueChanged handler overwrites the end
                // date; setting the end date afterwards keeps the stored value.
                bgndayDateTimePicker.Value = MyApplication.Conditions.bgnday[tskkbn, kind];
                enddayDateTimePicker.Value = MyApplication.Conditions.endday[tskkbn, kind];
            }
            else
            {
                bgndayDateTimePicker.Value = MyApplication.Conditions.bgnday2[kind];
                enddayDateTimePicker.Value = MyApplication.Conditions.endday2[kind];
            }
        }
        public override void SaveValues()
        {
            if (tskkbn < 2)
            {
                // .Date drops the time of day, so only calendar dates are stored.
                MyApplication.Conditions.bgnday[tskkbn, kind] = bgndayDateTimePicker.Value.Date;
                MyApplication.Conditions.endday[tskkbn, kind] = enddayDateTimePicker.Value.Date;
            }
            else
            {
                MyApplication.Conditions.bgnday2[kind] = bgndayDateTimePicker.Value.Date;
                MyApplication.Conditions.endday2[kind] = enddayDateTimePicker.Value.Date;
            }
        }
        private void bgndayDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // && binds tighter than ||, so a year is used only for kinds 7 and 8 when tskkbn is 0
            // or 1, and for kind 5 when tskkbn is 2.
            if (tskkbn != 2 && kind < 7 || tskkbn == 2 && kind != 5)
            {
                // A begin on the 15th gives an end on the 14th of the next month; a begin on the
                // 1st gives the last day of that month.
                enddayDateTimePicker.Value = bgndayDateTimePicker.Value.AddMonths(1).AddDays(-1);
            }
            else
            {
                enddayDateTimePicker.Value = bgndayDateTimePicker.Value.AddYears(1).AddDays(-1);
            }
        }
        private void enddayDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
        }
    }
}
