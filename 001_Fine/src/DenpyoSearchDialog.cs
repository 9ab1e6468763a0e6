/*
 * Collects the search criteria for slips and hands them to the caller through the properties in
 * the designer half. Each checkbox enables its own inputs. Slip number, product code and product
 * name exclude one another: checking one clears the other two. The period checkbox is independent
 * and cannot enable searching on its own. The product-code picker fills the code box from a
 * product selection form, from either the "..." button or a double-click on the box.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public partial class DenpyoSearchDialog : Form
    {
        public DenpyoSearchDialog(byte tskkbn, byte trdkbn)
        {
            this.InitializeComponent();
            // Replaces the IME mode set in the designer with the company setting, so typing in the
            // product-code box follows that setting.
            this.shncodTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
            this.kikanCheckBox.Text = MyApplication.GetTradeName(tskkbn, trdkbn)+ "期間";
        }
        private void DenpyoSearchDialog_Load(object sender, EventArgs e)
        {
            // The period box starts checked but the other three start unchecked, so Search is
            // disabled on load unless the caller set one of those criteria beforehand.
            this.SetSearchButtonEnabled();
        }
        private void kikanCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.bgndayDateTimePicker.Enabled = this.kikanCheckBox.Checked;
            this.enddayDateTimePicker.Enabled = this.kikanCheckBox.Checked;
            this.SetSearchButtonEnabled();
        }
        private void denpnoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.denpnoTextBox.Enabled = this.denpnoCheckBox.Checked;
            this.SetSearchButtonEnabled();
            // Clearing the other boxes fires their handlers with Checked false. Those handlers
            // only disable their own inputs and recompute the button, so there is no further
            // cascade, and Search stays enabled.
            if (this.denpnoCheckBox.Checked)
            {
                this.shncodCheckBox.Checked = false;
                this.shnnamCheckBox.Checked = false;
            }
        }
        private void shncodCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.shncodTextBox.Enabled = this.shncodCheckBox.Checked;
            this.syohinButton.Enabled = this.shncodCheckBox.Checked;
            this.searchModeRadioButton1.Enabled = this.shncodCheckBox.Checked;
            this.searchModeRadioButton2.Enabled = this.shncodCheckBox.Checked;
            this.SetSearchButtonEnabled();
            if (this.shncodCheckBox.Checked)
            {
                this.denpnoCheckBox.Checked = false;
                this.shnnamCheckBox.Checked = false;
            }
        }
        private void shnnamCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.shnnamTextBox.Enabled = this.shnnamCheckBox.Checked;
            this.SetSearchButtonEnabled();
            if (this.shnnamCheckBox.Checked)
            {
                this.denpnoCheckBox.Checked = false;
                this.shncodCheckBox.Checked = false;
            }
        }
        private void SetSearchButtonEnabled()
        {
            // Only these three boxes count, so a period alone never enables Search.
            this.searchButton.Enabled = this.denpnoCheckBox.Checked || this.shncodCheckBox.Checked || this.shnnamCheckBox.Checked;
        }
        private void syohinButton_Click(object sender, EventArgs e)
        {
            SyohinForm dialog = new SyohinForm(true);
            // A cancelled selection leaves the current code text unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.shncodTextBox.Text = dialog.SelectedRecord.shncod;
            }
        }
    }
}
