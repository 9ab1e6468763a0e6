/*
 * Builds the output-order and date-range pane for one customer kind (tskkbn) and trade kind
 * (trdkbn), and moves its values to and from MyApplication.Conditions. The constructor fills the
 * order list according to the login account and the multi-group setting. SetValues then selects
 * the stored order. When that changes the selection, orderComboBox_SelectedIndexChanged loads the
 * date pair that goes with it. Order ID 3 uses the per-kind dates bgnday/endday[tskkbn, trdkbn],
 * and every other ID shares bgnday2[0]/endday2[0]. SaveValues writes the choice back to the same
 * pair.
 */
using System;
using System.Windows.Forms;

namespace Fine
{
    public partial class ConditionPaneNippo : ConditionPane
    {
        // 得意先区分
        byte tskkbn;
        // 取引区分
        byte trdkbn;

        /// <summary>
        /// The item list varies. ID 0 is added only when actcod is nonzero and ID 1 only when
        /// multi-group is enabled, while IDs 2 and 3 are always added. For example, with actcod 0
        /// and no multi-group, the items are just ID 2 "入力順" and ID 3, so index 0 is not ID 0.
        /// </summary>
        public ConditionPaneNippo(byte tskkbn, byte trdkbn)
        {
            InitializeComponent();

            this.tskkbn = tskkbn;
            this.trdkbn = trdkbn;

            orderComboBox.Items.Clear();
            if (MyApplication.LoginAccount.actcod != 0)
            {
                orderComboBox.Items.Add(new IDValue(0, "利用者入力順"));
            }
            if (MyApplication.MultiGroupEnabled)
            {
                orderComboBox.Items.Add(new IDValue(1, "グループ入力順"));
            }
            if (MyApplication.LoginAccount.actcod != 0 || MyApplication.MultiGroupEnabled)
            {
                orderComboBox.Items.Add(new IDValue(2, "全データ入力順"));
            }
            else
            {
                orderComboBox.Items.Add(new IDValue(2, "入力順"));
            }
            orderComboBox.Items.Add(new IDValue(3, MyApplication.GetTradeName(tskkbn, trdkbn) + "日順"));
        }

        // ==============================
        // コントロール表示(ここから)
        // ==============================
        protected override void SetValues()
        {
            // Matches by ID rather than index because the list varies. A stored ID that is not
            // offered, such as 0 when actcod is 0, falls through to the first item.
            foreach (IDValue idValue in orderComboBox.Items)
            {
                if (idValue.ID == MyApplication.Conditions.nipodr[tskkbn, trdkbn])
                {
                    orderComboBox.SelectedItem = idValue;
                    return;
                }
            }

            orderComboBox.SelectedIndex = 0;
        }
        // ==============================
        // コントロール表示(ここまで)
        // ==============================

        // ==============================
        // 画面の値を条件に保存
        // ==============================
        public override void SaveValues()
        {
            // Relies on SetValues having left an item selected; a null SelectedItem would throw on
            // the cast.
            MyApplication.Conditions.nipodr[tskkbn, trdkbn] = ((IDValue)orderComboBox.SelectedItem).ID;

            // Saves to the same date slots the selection handler loaded from, so the two methods
            // stay in step.
            if (MyApplication.Conditions.nipodr[tskkbn, trdkbn] != 3)
            {
                MyApplication.Conditions.bgnday2[0] = bgndayDateTimePicker.Value.Date;
                MyApplication.Conditions.endday2[0] = enddayDateTimePicker.Value.Date;
            }
            else
            {
                MyApplication.Conditions.bgnday[tskkbn, trdkbn] = bgndayDateTimePicker.Value.Date;
                MyApplication.Conditions.endday[tskkbn, trdkbn] = enddayDateTimePicker.Value.Date;
            }
        }
        // ==============================
        // 画面の値を条件に保存
        // ==============================

        // ==============================
        // 出力順序が変更された場合
        // ==============================
        private void orderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexed [tskkbn][trdkbn], so tskkbn must be 0 or 1 and trdkbn 0 to 3. For example,
            // tskkbn 1 and trdkbn 2 give "売上期間/の範囲".
            string[][] kikanTexts =
            {
                new string[]{ "見積期間", "発注期間", "仕入期間", "支払期間" },
                new string[]{ "見積期間", "受注期間", "売上期間", "入金期間" },
            };

            // 開始終了期間の見出しを取引日順では期間、それ以外は入力日
            if (((IDValue)orderComboBox.SelectedItem).ID != 3)
            {
                kikanLabel.Text = "入力日/の範囲";
                bgndayDateTimePicker.Value = MyApplication.Conditions.bgnday2[0];
                enddayDateTimePicker.Value = MyApplication.Conditions.endday2[0];
            }
            else
            {
                kikanLabel.Text = kikanTexts[tskkbn][trdkbn] + "/の範囲";
                bgndayDateTimePicker.Value = MyApplication.Conditions.bgnday[tskkbn, trdkbn];
                enddayDateTimePicker.Value = MyApplication.Conditions.endday[tskkbn, trdkbn];
            }

            // Forces the label to repaint with the new heading.
            kikanLabel.Invalidate();
        }
    }
}
