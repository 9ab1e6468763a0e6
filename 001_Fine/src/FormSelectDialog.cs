/*
 * Shows a modal list of file names of one kind, with a leading "(なし)" entry. The kind picks the
 * window title and the extension pattern. Names come first from UserSetting.ApplicationFolder,
 * then from the startup folder, skipping any name already listed. SelectedFileName returns the
 * chosen name without its extension.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Fine
{
    /// <summary>
    /// FormSelectDialog の概要の説明です。
    /// </summary>
    public class FormSelectDialog : System.Windows.Forms.Form
    {
        public string SelectedFileName
        {
            // Index 0 is the "(なし)" placeholder and maps to an empty string.
            get { return listBox.SelectedIndex == 0 ? "" : listBox.SelectedItem.ToString(); }
        }
        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button selectButton;
        private System.Windows.Forms.ListBox listBox;

        public FormSelectDialog(int kind)
        {
            InitializeComponent();

            // kind must be 0 to 3, because it indexes both this title array and the extension
            // array.
            Text = new string[] {
                "帳票フォームの選択",
                "受信フォームの選択",
                "送信フォームの選択",
                "帳票フォームの選択"
            } [kind];

            string ext = new string[] { "*.rrp", "*.rly", "*.sly", "*.mrp" } [kind];

            listBox.Items.Add("(なし)");
            string[] files1 = Directory.GetFiles(UserSetting.ApplicationFolder, ext);
            for (int i = 0; i < files1.Length; i++)
                listBox.Items.Add(Path.GetFileNameWithoutExtension(files1[i]));

            string[] files2 = Directory.GetFiles(Application.StartupPath, ext);
            for (int i = 0; i < files2.Length; i++)
            {
                string fileName = Path.GetFileNameWithoutExtension(files2[i]);

                bool hit = false;
                // The comparison ignores case. A startup-folder "Sales" is skipped if "SALES" is
                // already listed.
                foreach (string s in listBox.Items)
                {
                    if (String.Compare(s, fileName, true) == 0)
                    {
                        hit = true;
                        break;
                    }
                }
                if (!hit)
                    listBox.Items.Add(fileName);
            }
        }

        private void selectButton_Click(object sender, System.EventArgs e)
        {
            // Setting None keeps the modal dialog open when nothing is selected. Double-clicking
            // the list also runs this handler.
            if (listBox.SelectedIndex == -1)
            {
                DialogResult = DialogResult.None;
                return;
            }

            DialogResult = DialogResult.OK;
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
            this.selectButton = new System.Windows.Forms.Button();
            this.listBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(177, 187);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // selectButton
            // 
            this.selectButton.Location = new System.Drawing.Point(97, 187);
            this.selectButton.Margin = new System.Windows.Forms.Padding(4);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(72, 28);
            this.selectButton.TabIndex = 6;
            this.selectButton.Text = "選択";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // listBox
            // 
            this.listBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.listBox.FormattingEnabled = true;
            this.listBox.ItemHeight = 15;
            this.listBox.Location = new System.Drawing.Point(0, 0);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(346, 184);
            this.listBox.TabIndex = 8;
            this.listBox.DoubleClick += new System.EventHandler(this.selectButton_Click);
            // 
            // FormSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(346, 218);
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.selectButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSelectDialog";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
