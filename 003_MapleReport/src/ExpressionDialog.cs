/*
 * Edits one expression string. The constructor lists each variable's name and explanation from
 * every non-null entry of the report's VariablesList, and double-clicking a row inserts that name
 * at the caret. ExpressionText passes the text in and out, and the caller reads it after OK or
 * Cancel closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MapleExpression;

namespace MapleReport
{
    /// <summary>
    /// 式（文字列式・ファイル名式・表示条件）の入力ダイアログ。
    /// 帳票の変数一覧から変数名をダブルクリックで式に挿入できる。
    /// </summary>
    public class ExpressionDialog : Form
    {
        private TextBox expressionTextBox;
        private ListView variableListView;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// 編集中の式
        /// </summary>
        public string ExpressionText
        {
            get { return expressionTextBox.Text; }
            set { expressionTextBox.Text = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="title">ダイアログのタイトル</param>
        /// <param name="reportForm">変数一覧を持つ帳票</param>
        public ExpressionDialog(string title, ReportForm reportForm)
        {
            InitializeComponent();
            this.Text = title;
            // reportForm must not be null, and rows appear in the order VariablesList yields them.
            foreach (Variables variables in reportForm.VariablesList)
            {
                // The script slot stays null until a script sets it
                if (variables == null) continue;
                foreach (Variable variable in variables)
                {
                    variableListView.Items.Add(new ListViewItem(new string[] { variable.Name, variable.Explan }));
                }
            }
        }

        private void variableListView_DoubleClick(object sender, EventArgs e)
        {
            if (variableListView.SelectedItems.Count == 0) return;
            // Assigning SelectedText replaces any highlighted text, or inserts at the caret when
            // nothing is highlighted; Focus then returns the caret to the box so typing can
            // continue.
            expressionTextBox.SelectedText = variableListView.SelectedItems[0].Text;
            expressionTextBox.Focus();
        }

        private void InitializeComponent()
        {
            this.expressionTextBox = new TextBox();
            this.variableListView = new ListView();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.expressionTextBox.Location = new Point(12, 12);
            this.expressionTextBox.Multiline = true;
            this.expressionTextBox.ScrollBars = ScrollBars.Vertical;
            this.expressionTextBox.Size = new Size(440, 80);
            this.expressionTextBox.TabIndex = 0;
            this.variableListView.Location = new Point(12, 100);
            this.variableListView.Size = new Size(440, 180);
            this.variableListView.View = View.Details;
            this.variableListView.FullRowSelect = true;
            this.variableListView.Columns.Add("変数名", 200);
            this.variableListView.Columns.Add("説明", 220);
            this.variableListView.TabIndex = 1;
            this.variableListView.DoubleClick += new EventHandler(this.variableListView_DoubleClick);
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(296, 290);
            this.okButton.Size = new Size(75, 25);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(377, 290);
            this.cancelButton.Size = new Size(75, 25);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "キャンセル";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(464, 327);
            this.Controls.AddRange(new Control[] { this.expressionTextBox, this.variableListView, this.okButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
