/*
 * Lets the user pick a settings folder and a company taken from the .ini file names in it, storing
 * the choices in UserSetting. The text box is read-only, so the folder changes only through the
 * browse button, and each change writes UserSetting.ApplicationFolder and rebuilds the list
 * through SetCompanyCombo. OK copies the folder, company and check box into UserSetting and sets
 * Modified; Cancel writes nothing more, but a folder picked earlier stays stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Fine
{
	public class SelectCompanyDialog : Form{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox settingFolderGroupBox;
		private System.Windows.Forms.Button settingFolderButton;
		private System.Windows.Forms.TextBox settingFolderTextBox;
		private System.Windows.Forms.GroupBox selectCompanyGroupBox;
		private System.Windows.Forms.Button newCompanyButton;
		private System.Windows.Forms.ComboBox selectCompanyComboBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.CheckBox noSelectDatabaseCheckBox;

		public SelectCompanyDialog()
		{
			InitializeComponent();

			this.settingFolderTextBox.Text = UserSetting.ApplicationFolder;
			this.noSelectDatabaseCheckBox.Checked = UserSetting.NoSelectCompany;
			// Assigning a non-empty folder above already fires TextChanged and fills the list, so
			// this call covers the empty-folder case and may fill the list a second time.
			this.SetCompanyCombo();
		}

		/// <summary>
		/// Writes the folder back at once, so it stays in UserSetting even if the dialog is
		/// cancelled.
		/// </summary>
		private void settingFolderTextBox_TextChanged(object sender, EventArgs e)
		{
			UserSetting.ApplicationFolder = this.settingFolderTextBox.Text;
			this.SetCompanyCombo();
		}

		private void settingFolderButton_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();

			dialog.SelectedPath = this.settingFolderTextBox.Text;
			dialog.ShowNewFolderButton = true;
			if(dialog.ShowDialog() == DialogResult.OK)
				this.settingFolderTextBox.Text = dialog.SelectedPath;
		}

		private void selectDatabaseComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.okButton.Enabled = (this.selectCompanyComboBox.SelectedIndex >= 0);
		}

		/// <summary>
		/// The new entry's name is read from UserSetting.CompanyName as the dialog leaves it, then
		/// selected so OK can be pressed.
		/// </summary>
		private void newCompanyButton_Click(object sender, EventArgs e)
		{
			NewDatabaseDialog dialog = new NewDatabaseDialog();

			if(dialog.ShowDialog() == DialogResult.OK){
				this.selectCompanyComboBox.Items.Add(UserSetting.CompanyName);
				this.selectCompanyComboBox.SelectedIndex = this.selectCompanyComboBox.Items.Count - 1;
				this.selectCompanyComboBox.Enabled = true;
				this.okButton.Enabled = true;
			}
		}

		/// <summary>
		/// Runs before the form closes with the OK result set on the button.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			UserSetting.ApplicationFolder = this.settingFolderTextBox.Text;
			UserSetting.CompanyName = this.selectCompanyComboBox.Text;
			UserSetting.NoSelectCompany = this.noSelectDatabaseCheckBox.Checked;
			UserSetting.Modified = true;
		}

		/// <summary>
		/// Every control starts disabled; an empty folder leaves them so, while a missing folder or
		/// one without .ini files enables only the New button.
		/// </summary>
		private void SetCompanyCombo(){
			this.selectCompanyComboBox.Items.Clear();

			this.selectCompanyComboBox.Enabled = false;
			this.newCompanyButton.Enabled = false;
			this.okButton.Enabled = false;

			if(this.settingFolderTextBox.Text == "")
				return;

			if(! Directory.Exists(this.settingFolderTextBox.Text)){
				this.newCompanyButton.Enabled = true;
				return;
			}

			string[] fileNames = Directory.GetFiles(this.settingFolderTextBox.Text, "*.ini", SearchOption.TopDirectoryOnly);
			if(fileNames.Length == 0){
				this.newCompanyButton.Enabled = true;
				return;
			}

			foreach(string fileName in fileNames){
				FileInfo fi = new FileInfo(fileName);
				// Cuts the last four characters, so "abc.ini" lists as "abc".
				string name = fi.Name.Substring(0, fi.Name.Length - 4);
				this.selectCompanyComboBox.Items.Add(name);
			}
			// If the stored company isn't found (-1), the first entry is selected, so OK ends up
			// enabled whenever the list is non-empty.
			int pos = this.selectCompanyComboBox.FindStringExact(UserSetting.CompanyName);
			this.selectCompanyComboBox.SelectedIndex = (pos < 0 ? 0 : pos);
			this.selectCompanyComboBox.Enabled = true;
			this.newCompanyButton.Enabled = true;
			this.okButton.Enabled = (this.selectCompanyComboBox.SelectedIndex >= 0);
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.settingFolderGroupBox = new System.Windows.Forms.GroupBox();
			this.settingFolderButton = new System.Windows.Forms.Button();
			this.settingFolderTextBox = new System.Windows.Forms.TextBox();
			this.selectCompanyGroupBox = new System.Windows.Forms.GroupBox();
			this.newCompanyButton = new System.Windows.Forms.Button();
			this.selectCompanyComboBox = new System.Windows.Forms.ComboBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.noSelectDatabaseCheckBox = new System.Windows.Forms.CheckBox();
			this.settingFolderGroupBox.SuspendLayout();
			this.selectCompanyGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// settingFolderGroupBox
			//
			this.settingFolderGroupBox.Controls.Add(this.settingFolderButton);
			this.settingFolderGroupBox.Controls.Add(this.settingFolderTextBox);
			this.settingFolderGroupBox.Location = new System.Drawing.Point(16, 16);
			this.settingFolderGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.settingFolderGroupBox.Name = "settingFolderGroupBox";
			this.settingFolderGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.settingFolderGroupBox.Size = new System.Drawing.Size(576, 64);
			this.settingFolderGroupBox.TabIndex = 0;
			this.settingFolderGroupBox.TabStop = false;
			this.settingFolderGroupBox.Text = "会社設定ファイルの場所";
			//
			// settingFolderButton
			//
			this.settingFolderButton.Location = new System.Drawing.Point(501, 30);
			this.settingFolderButton.Margin = new System.Windows.Forms.Padding(4);
			this.settingFolderButton.Name = "settingFolderButton";
			this.settingFolderButton.Size = new System.Drawing.Size(53, 24);
			this.settingFolderButton.TabIndex = 1;
			this.settingFolderButton.Text = "...";
			this.settingFolderButton.UseVisualStyleBackColor = true;
			this.settingFolderButton.Click += new System.EventHandler(this.settingFolderButton_Click);
			//
			// settingFolderTextBox
			//
			this.settingFolderTextBox.Location = new System.Drawing.Point(21, 30);
			this.settingFolderTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.settingFolderTextBox.Name = "settingFolderTextBox";
			this.settingFolderTextBox.ReadOnly = true;
			this.settingFolderTextBox.Size = new System.Drawing.Size(479, 22);
			this.settingFolderTextBox.TabIndex = 0;
			this.settingFolderTextBox.TabStop = false;
			this.settingFolderTextBox.TextChanged += new System.EventHandler(this.settingFolderTextBox_TextChanged);
			//
			// selectCompanyGroupBox
			//
			this.selectCompanyGroupBox.Controls.Add(this.newCompanyButton);
			this.selectCompanyGroupBox.Controls.Add(this.selectCompanyComboBox);
			this.selectCompanyGroupBox.Location = new System.Drawing.Point(16, 88);
			this.selectCompanyGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.selectCompanyGroupBox.Name = "selectCompanyGroupBox";
			this.selectCompanyGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.selectCompanyGroupBox.Size = new System.Drawing.Size(576, 64);
			this.selectCompanyGroupBox.TabIndex = 1;
			this.selectCompanyGroupBox.TabStop = false;
			this.selectCompanyGroupBox.Text = "会社選択";
			//
			// newCompanyButton
			//
			this.newCompanyButton.Location = new System.Drawing.Point(501, 30);
			this.newCompanyButton.Margin = new System.Windows.Forms.Padding(4);
			this.newCompanyButton.Name = "newCompanyButton";
			this.newCompanyButton.Size = new System.Drawing.Size(53, 25);
			this.newCompanyButton.TabIndex = 1;
			this.newCompanyButton.Text = "新規";
			this.newCompanyButton.UseVisualStyleBackColor = true;
			this.newCompanyButton.Click += new System.EventHandler(this.newCompanyButton_Click);
			//
			// selectCompanyComboBox
			//
			this.selectCompanyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selectCompanyComboBox.FormattingEnabled = true;
			this.selectCompanyComboBox.Location = new System.Drawing.Point(21, 30);
			this.selectCompanyComboBox.Margin = new System.Windows.Forms.Padding(4);
			this.selectCompanyComboBox.Name = "selectCompanyComboBox";
			this.selectCompanyComboBox.Size = new System.Drawing.Size(479, 23);
			this.selectCompanyComboBox.TabIndex = 0;
			this.selectCompanyComboBox.SelectedIndexChanged += new System.EventHandler(this.selectDatabaseComboBox_SelectedIndexChanged);
			//
			// okButton
			//
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(229, 194);
			this.okButton.Margin = new System.Windows.Forms.Padding(4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 28);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			//
			// cancelButton
			//
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(309, 194);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 28);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			//
			// noSelectDatabaseCheckBox
			//
			this.noSelectDatabaseCheckBox.AutoSize = true;
			this.noSelectDatabaseCheckBox.Location = new System.Drawing.Point(40, 160);
			this.noSelectDatabaseCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.noSelectDatabaseCheckBox.Name = "noSelectDatabaseCheckBox";
			this.noSelectDatabaseCheckBox.Size = new System.Drawing.Size(219, 19);
			this.noSelectDatabaseCheckBox.TabIndex = 2;
			this.noSelectDatabaseCheckBox.Text = "次回からこのダイアログを開かない";
			this.noSelectDatabaseCheckBox.UseVisualStyleBackColor = true;
			//
			// SelectCompanyDialog
			//
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(611, 229);
			this.Controls.Add(this.noSelectDatabaseCheckBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.selectCompanyGroupBox);
			this.Controls.Add(this.settingFolderGroupBox);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectCompanyDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "会社選択";
			this.settingFolderGroupBox.ResumeLayout(false);
			this.settingFolderGroupBox.PerformLayout();
			this.selectCompanyGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
