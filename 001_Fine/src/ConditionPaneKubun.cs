/*
 * Edits a start and end code for the one kubun category given by kbnID. Values are loaded from and
 * saved to MyApplication.Conditions.bgnkbn and endkbn at index kbnID. Each code box shows its name
 * beside it, refreshed when the box loses focus or taken from a KubunForm pick. A code of zero
 * stands for an open end and shows the inherited fromFirst or toLast text instead of a name.
 */
using System;
using System.Windows.Forms;
using FenviVan;

namespace Fine {
    public partial class ConditionPaneKubun : ConditionPane {
        private byte kbnID;
        private KubunMst kubunMst = new KubunMst();

        public ConditionPaneKubun(byte kbnID) {
            InitializeComponent();

            this.kbnID = kbnID;
            // The heading takes its category name from kbnID, so the same pane serves every
            // category.
            kubunLabel.Text = MyApplication.GetKubunIdName(kbnID) + "/の範囲";
        }

        protected override void SetValues() {
            bgnkbnTextBox.Value = MyApplication.Conditions.bgnkbn[kbnID];
            endkbnTextBox.Value = MyApplication.Conditions.endkbn[kbnID];
            // The Leave handlers are called directly so the name boxes match the loaded codes;
            // neither handler reads its sender, so null is passed.
            bgnkbnTextBox_Leave(null, EventArgs.Empty);
            endkbnTextBox_Leave(null, EventArgs.Empty);
        }

        public override void SaveValues() {
            MyApplication.Conditions.bgnkbn[kbnID] = (short)bgnkbnTextBox.Value;
            MyApplication.Conditions.endkbn[kbnID] = (short)endkbnTextBox.Value;
        }

        private void bgnkbnTextBox_Leave(object sender, EventArgs e) {
            short kbn = (short)bgnkbnTextBox.Value;
            // Zero means no lower bound; PrintBatch likewise adds no kbncod condition when the
            // saved start is zero.
            if (kbn == 0) {
                bgnkbnNameTextBox.Text = fromFirst;
            } else {
                bgnkbnNameTextBox.Text = kubunMst.GetName(kbnID, kbn);
            }
        }

        /// <summary>
        /// Also runs on a double-click in the start code box; a cancelled dialog changes nothing.
        /// </summary>
        private void bgnkbnButton_Click(object sender, EventArgs e) {
            KubunForm frm = new KubunForm(kbnID, true);

            if (frm.ShowDialog() == DialogResult.OK) {
                bgnkbnTextBox.Value = frm.SelectedRecord.kbncod;
                bgnkbnNameTextBox.Text = frm.SelectedRecord.kbnnam;
                // Focus moves on from the active control, so the next field is ready after a pick.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        private void endkbnTextBox_Leave(object sender, EventArgs e) {
            short kbn = (short)endkbnTextBox.Value;
            if (kbn == 0) {
                endkbnNameTextBox.Text = toLast;
            } else {
                endkbnNameTextBox.Text = kubunMst.GetName(kbnID, kbn);
            }
        }

        private void endkbnButton_Click(object sender, EventArgs e) {
            KubunForm frm = new KubunForm(kbnID, true);

            if (frm.ShowDialog() == DialogResult.OK) {
                endkbnTextBox.Value = frm.SelectedRecord.kbncod;
                endkbnNameTextBox.Text = frm.SelectedRecord.kbnnam;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }
    }
}
