/*
 * A modal dialog for choosing a shipping destination of one trading partner, built around a
 * HassosakiList control. The constructor sets up the list for the given partner and sizes the
 * window from it. Data is loaded only when the dialog is shown, and the list's Select and Cancel
 * events end the dialog. The caller then reads SelectedRecord from the list.
 */
using System;
using System.Windows.Forms;

namespace Fine
{
    public partial class HassosakiSelectDialog : Form
    {
        /// <summary>
        /// 選択されたレコード
        /// </summary>
        public HASSOSAKIREC SelectedRecord { get { return this.hassosakiList.SelectedRecord; } }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="tskkbn">取引先区分</param>
        /// <param name="tskcod">取引先コード</param>
        public HassosakiSelectDialog(byte tskkbn, string tskcod)
        {
            InitializeComponent();

            // The title comes from CompanySetting.hsknam indexed by tskkbn, so tskkbn must be a
            // valid index there.
            this.Text = CompanySetting.hsknam[tskkbn] + "選択";

            this.hassosakiList.IsSelectDialog = true;
            this.hassosakiList.TorisakiKubun = tskkbn;
            this.hassosakiList.TorisakiCode = tskcod;
            this.ClientSize = this.hassosakiList.GetSelectDialogClientSize();
        }

        /// <summary>
        /// Loading waits until the form is shown, so construction does no data access.
        /// </summary>
        private void HassosakiSelectDialog_Shown(object sender, EventArgs e)
        {
            this.hassosakiList.ShowData();
        }

        private void hassosakiList_SelectButtonClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void hassosakiList_CancelButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
