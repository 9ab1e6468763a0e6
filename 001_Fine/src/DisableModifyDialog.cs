/*
 * Lets the user choose the data modification-lock mode, with a date for the specified-date mode,
 * and saves the choice after a password check. The combo index (0–3) is the stored mode, and only
 * index 2 shows the date picker and its label. OK stays disabled until a password has been typed.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public partial class DisableModifyDialog : Form
    {
        public DisableModifyDialog()
        {
            this.InitializeComponent();
            // Setting SelectedIndex fires SelectedIndexChanged, so the date controls' visibility
            // already matches the stored mode when the dialog opens.
            this.dmomodComboBox.SelectedIndex = CompanySetting.dmomod;
            this.hizukeDateTimePicker.Value = MyApplication.SystemRec.dmodate;
        }
        private void dmomodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.hizukeDateTimePicker.Visible = this.dmomodComboBox.SelectedIndex == 2;
            this.disableModifyLabel.Visible = this.dmomodComboBox.SelectedIndex == 2;
        }
        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.passwordTextBox.Text != String.Empty;
        }
        private void okButton_Click(object sender, EventArgs e)
        {
            if (!MyApplication.CheckConfirmWord(this.passwordTextBox.Text))
            {
                ApplicationMessage.ShowErrorMessage("パスワードが違います");
                // Returning without setting DialogResult keeps the dialog open for another try.
                return;
            }
            MyApplication.LoadSystemRecord();
            // The date is written for every mode, not only mode 2.
            MyApplication.SystemRec.dmodate = this.hizukeDateTimePicker.Value.Date;
            MyApplication.SaveSystemRecord();
            CompanySetting.dmomod = (byte)this.dmomodComboBox.SelectedIndex;
            CompanySetting.Modified = true;

            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
