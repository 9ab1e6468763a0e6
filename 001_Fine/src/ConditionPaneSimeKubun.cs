/*
 * Edits a closing-category number for the slot tskkbn in the shared MyApplication.Conditions
 * arrays. SetValues loads the number, from simkbn2 in mode 2 and from simkbn otherwise, and
 * SaveValues writes it back to that same array. In mode 2, a read-only box beside the number shows
 * 全部 when the value is 0.
 */
using System.Windows.Forms;
using FenviVan;
using System;

namespace Fine
{
    public partial class ConditionPaneSimeKubun : ConditionPane
    {
        byte tskkbn;
        /// <summary>
        /// Mode number: 2 selects simkbn2 and the name box, and any other value uses simkbn.
        /// </summary>
        int simeKind;

        public ConditionPaneSimeKubun(byte tskkbn, int simeKind)
        {
            InitializeComponent();

            this.tskkbn = tskkbn;
            this.simeKind = simeKind;
            if (simeKind != 2)
            {
                simnamTextBox.Visible = false;
            }

        }

        protected override void SetValues()
        {
            this.simkbnTextBox.Value = MyApplication.Conditions.simkbn[tskkbn];
            if (simeKind == 1)
            {
                this.simkbnTextBox.Value = MyApplication.Conditions.simkbn[tskkbn];
            }

            if (simeKind == 2)
            {
                this.simkbnTextBox.Value = MyApplication.Conditions.simkbn2[tskkbn];
                // Calls the Leave handler directly so a loaded 0 shows 全部 at once, without waiting
                // for focus to leave.
                simkbnTextBox_Leave(this.simkbnTextBox, new System.EventArgs());
            }
        }

        public override void SaveValues()
        {
            // Any mode other than 2 writes simkbn; mode 2 writes only simkbn2. The byte
            // cast suits the two-digit unsigned format, so the value stays within 0 to 99.
            if (simeKind != 2)
                MyApplication.Conditions.simkbn[tskkbn] = (byte)this.simkbnTextBox.Value;
            if (simeKind == 1)
            {
                MyApplication.Conditions.simkbn[tskkbn] = (byte)this.simkbnTextBox.Value;
            }

            if (simeKind == 2)
            {
                MyApplication.Conditions.simkbn2[tskkbn] = (byte)this.simkbnTextBox.Value;
            }
        }

        private void simkbnTextBox_Leave(object sender, System.EventArgs e)
        {
            if (simeKind == 2)
            {
                // Any nonzero value clears the box.
                simnamTextBox.Text = simkbnTextBox.Value == 0 ? "全部" : "";
            }
        }
    }
}
