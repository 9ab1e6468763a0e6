/*
 * Lets the user pick a print layout for one document kind and whether to print it even when the
 * layout is not set in the master. Both choices are stored at index formKind in
 * MyApplication.Conditions.formName and formIgnore. The constructor fills the combo with IDValue
 * items from the CompanySetting array for that kind. For kind 5 it also adds layouts named in
 * torisaki rows. It then preselects the stored name, or else the first item. Load accepts at once
 * when there is only one choice, and the OK button handler saves the selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// PrintFormSelectDialog の概要の説明です。
    /// </summary>
    public class PrintFormSelectDialog : System.Windows.Forms.Form
    {
        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox ignoreMsterCheckBox;
        private System.Windows.Forms.ComboBox formComboBox;
        private System.Windows.Forms.Label formLabel;

        /// <summary>
        /// formKind is 0 to 8. It indexes the label table, the layout table and the shared formName
        /// and formIgnore arrays.
        /// </summary>
        private int formKind;

        public PrintFormSelectDialog(int formKind)
        {
            InitializeComponent();

            this.formKind = formKind;
            string kind = new string[] {
                "見積書",
                "見積書",
                "発注伝票",
                "受注伝票",
                "仕入伝票",
                "売上伝票",
                "請求書",
                "送り状",
                "商品ラベル"
            } [formKind];

            Text = kind + "様式の選択";
            formLabel.Text = kind + "様式";

            formComboBox.Items.Clear();
            string[] forms = new string[][] {
                CompanySetting.mitfrm,
                CompanySetting.mitfrm,
                CompanySetting.hchfrm,
                CompanySetting.jchfrm,
                null,
                CompanySetting.noufrm,
                CompanySetting.seifrm,
                CompanySetting.okrfrm,
                CompanySetting.prcfrm,
            } [formKind];
            // Each ID is the 1-based position in the setting array, so skipped empty entries leave
            // gaps. For example, {"A", "", "C"} gives IDs 1 and 3.
            for (int i = 0; i < forms.Length; i++)
                if (forms[i] != string.Empty)
                    formComboBox.Items.Add(new IDValue(i + 1, forms[i]));

            if (formKind == 5)
            {
                TorisakiMst mst = new TorisakiMst();
                // Reads torisaki rows with tskkbn 1 and nouform 9. Each row's optstr is parsed by
                // TorisakiOption to get its layout name.
                mst.OpenSqlDataReader("select * from torisaki where tskkbn = 1 and nouform = 9");
                TORISAKIREC rec = new TORISAKIREC();
                while (mst.ReadSqlDataReader(rec))
                {
                    TorisakiOption o = new TorisakiOption(rec.optstr);
                    bool hit = false;
                    // Matching is exact string equality on Value, so each layout name is added
                    // only once, with ID 9.
                    foreach (IDValue id in formComboBox.Items)
                    {
                        if (o.nouhinsyoForm == (string)id.Value)
                        {
                            hit = true;
                            break;
                        }
                    }
                    if (!hit)
                    {
                        formComboBox.Items.Add(new IDValue(9, o.nouhinsyoForm));
                    }
                }
                mst.CloseSqlDataReader();
            }

            // Selects the first item whose Value equals the stored name. If none matches, the
            // selection stays null and the next step falls back to index 0.
            for (int i = 0; i < formComboBox.Items.Count; i++)
            {
                if ((string)((IDValue)formComboBox.Items[i]).Value == MyApplication.Conditions.formName[formKind])
                {
                    formComboBox.SelectedIndex = i;
                    break;
                }
            }
            if (formComboBox.SelectedItem == null)
                formComboBox.SelectedIndex = 0;

            ignoreMsterCheckBox.Checked = MyApplication.Conditions.formIgnore[formKind];
        }

        private void PrintFormSelectDialog_Load(object sender, System.EventArgs e)
        {
            // With a single choice, the dialog stores that choice, forces formIgnore to true and
            // closes with OK as it loads, so the user never sees it.
            if (formComboBox.Items.Count == 1)
            {
                MyApplication.Conditions.formName[formKind] = (string)((IDValue)formComboBox.Items[0]).Value;
                MyApplication.Conditions.formIgnore[formKind] = true;

                DialogResult = DialogResult.OK;
            }
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // okButton's DialogResult is OK, so the dialog closes after this handler stores the
            // selected name and checkbox state.
            MyApplication.Conditions.formName[formKind] = (string)((IDValue)formComboBox.SelectedItem).Value;
            MyApplication.Conditions.formIgnore[formKind] = ignoreMsterCheckBox.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.ignoreMsterCheckBox = new System.Windows.Forms.CheckBox();
            this.formComboBox = new System.Windows.Forms.ComboBox();
            this.formLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(203, 81);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(123, 81);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 28);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "次へ";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // ignoreMsterCheckBox
            // 
            this.ignoreMsterCheckBox.AutoSize = true;
            this.ignoreMsterCheckBox.Location = new System.Drawing.Point(16, 41);
            this.ignoreMsterCheckBox.Name = "ignoreMsterCheckBox";
            this.ignoreMsterCheckBox.Size = new System.Drawing.Size(372, 19);
            this.ignoreMsterCheckBox.TabIndex = 2;
            this.ignoreMsterCheckBox.Text = "選択した様式がマスタに設定されていない場合も印刷する。";
            this.ignoreMsterCheckBox.UseVisualStyleBackColor = true;
            // 
            // formComboBox
            // 
            this.formComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formComboBox.FormattingEnabled = true;
            this.formComboBox.Location = new System.Drawing.Point(117, 12);
            this.formComboBox.Name = "formComboBox";
            this.formComboBox.Size = new System.Drawing.Size(244, 23);
            this.formComboBox.TabIndex = 1;
            // 
            // formLabel
            // 
            this.formLabel.AutoSize = true;
            this.formLabel.Location = new System.Drawing.Point(13, 15);
            this.formLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.formLabel.Name = "formLabel";
            this.formLabel.Size = new System.Drawing.Size(97, 15);
            this.formLabel.TabIndex = 0;
            this.formLabel.Text = "売上伝票様式";
            // 
            // PrintFormSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(398, 120);
            this.Controls.Add(this.ignoreMsterCheckBox);
            this.Controls.Add(this.formComboBox);
            this.Controls.Add(this.formLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintFormSelectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "納品書フォームの選択";
            this.Load += new System.EventHandler(this.PrintFormSelectDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
