/*
 * Runs a database backup from a modal dialog in which the user picks a server-side and a local
 * backup folder. On 実行, the chosen folders are saved to UserSetting and the company .ini file is
 * copied locally. SqlBackup then writes the database .bak into the server folder, reporting
 * progress through two event handlers. Finally the .bak is copied from the server folder into the
 * local one. Any failure shows an error and closes the dialog with Cancel.
 */
namespace Fine {
	#region Using Directives
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using MapleReport;
	using FenviVan;
	using System.ComponentModel;
	
	#endregion

	/// <summary>
	/// バックアップ ダイアログの概要の説明です。
	/// </summary>
	public class BackupDialog : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private TextBox localBackupFolderTextBox;
        private GroupBox localBackupFolderGroupBox;
        private Button localBackupFolderButton;
        private ProgressBar progressBar;
        private GroupBox serverBackupFolderGroupBox;
        private TextBox serverBackupFolderTextBox;
        private Button serverBackupFolderButton;

		/// <summary>
		/// Fills both read-only text boxes from UserSetting, so the folder buttons are the only way
		/// to change a path.
		/// </summary>
		public BackupDialog() {
			InitializeComponent();
			serverBackupFolderTextBox.Text = UserSetting.ServerBackupFolder;
            localBackupFolderTextBox.Text = UserSetting.LocalBackupFolder;
            // At startup only the local path is checked. The folder buttons later require both
            // paths to be non-empty.
            okButton.Enabled = localBackupFolderTextBox.Text != "";
        }

        private void serverBackupFolderButton_Click(object sender, System.EventArgs e) {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "サーバーでデータを保存する場所を指定して下さい。";
            dialog.SelectedPath = serverBackupFolderTextBox.Text;
            dialog.ShowNewFolderButton = true;
            if (dialog.ShowDialog() == DialogResult.OK) {
                this.serverBackupFolderTextBox.Text = dialog.SelectedPath;
                // Runs only when a folder was chosen, so cancelling the browser leaves both the
                // text box and the OK state unchanged.
                okButton.Enabled = serverBackupFolderTextBox.Text != string.Empty && localBackupFolderTextBox.Text != string.Empty;
            }
        }

        private void localBackupFolderButton_Click(object sender, System.EventArgs e) {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "ローカルでデータを保存する場所を指定して下さい。";
            dialog.SelectedPath = localBackupFolderTextBox.Text;
            dialog.ShowNewFolderButton = true;
            if (dialog.ShowDialog() == DialogResult.OK) {
                this.localBackupFolderTextBox.Text = dialog.SelectedPath;
                okButton.Enabled = serverBackupFolderTextBox.Text != string.Empty && localBackupFolderTextBox.Text != string.Empty;
            }
        }

        /// <summary>
        /// Disables both buttons so the backup cannot be restarted or the dialog closed mid-run.
        /// DoEvents lets the new label text paint before the blocking work below.
        /// </summary>
        private void backupButton_Click(object sender, EventArgs e) {
            okButton.Enabled = false;
            cancelButton.Enabled = false;
            messageLabel.Text= "データを退避先に保存しています";
            Application.DoEvents();

            // Writes settings back and sets Modified only when a path actually changed.
            if (UserSetting.ServerBackupFolder != serverBackupFolderTextBox.Text ||
                UserSetting.LocalBackupFolder != localBackupFolderTextBox.Text) {
                UserSetting.ServerBackupFolder = serverBackupFolderTextBox.Text;
                UserSetting.LocalBackupFolder = localBackupFolderTextBox.Text;
                UserSetting.Modified = true;
            }

            try {
                // File.Copy without overwrite throws if the target exists, so the old file is
                // deleted first. Delete does not throw when the file is missing.
                System.IO.Directory.CreateDirectory(UserSetting.LocalBackupFolder);
                string file = System.IO.Path.Combine(UserSetting.LocalBackupFolder, UserSetting.CompanyName + ".ini");
                System.IO.File.Delete(file);
                System.IO.File.Copy(MyApplication.GetCompanyFileFullName(), file);

                SqlBackup backup = new SqlBackup();
                backup.BackupPercentCompleteChanging += new EventHandler(this.BackupPercentCompleteChanging);
                backup.BackupComplete += new EventHandler(this.BackupComplete);

                // AuthenticationMode 0 passes true with empty user and password. Any other mode,
                // e.g. 1, passes false with UserID and Password.
                backup.Backup(CompanySetting.ServerName, CompanySetting.DatabaseName, "",
                    UserSetting.AuthenticationMode == 0,
                    UserSetting.AuthenticationMode == 0 ? "" : UserSetting.UserID,
                    UserSetting.AuthenticationMode == 0 ? "" : UserSetting.Password);

                string backupFile = System.IO.Path.Combine(UserSetting.LocalBackupFolder, CompanySetting.DatabaseName + ".bak");
                System.IO.File.Delete(backupFile);
                // Reads the .bak the backup just wrote to ServerBackupFolder, so that path must be
                // reachable from this machine.
                System.IO.File.Copy(System.IO.Path.Combine(UserSetting.ServerBackupFolder, CompanySetting.DatabaseName + ".bak"), backupFile);
            } catch (Exception ex) {
                // Appends the inner exception's message on a new line when there is one.
                string message = ex.Message;
                if (ex.InnerException != null) {
                    message += "\r\n" + ex.InnerException.Message;
                }
                ApplicationMessage.ShowErrorMessage(message);
                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // Re-enables only the cancel button, relabelled, so a finished dialog can be closed
            // but not rerun.
            this.cancelButton.Text = "閉じる";
            this.cancelButton.Enabled = true;
        }
        /// <summary>
        /// Percent goes straight into Value, which throws if it falls outside the bar's
        /// Minimum..Maximum range (defaults 0..100 here).
        /// </summary>
        public void BackupPercentCompleteChanging(object sender, System.EventArgs e) {
            this.progressBar.Value = ((SqlBackup) sender).Percent;
        }
        /// <summary>
        /// Fills the bar and turns the label blue to mark success.
        /// </summary>
        public void BackupComplete(object sender, System.EventArgs e) {
            this.progressBar.Value = this.progressBar.Maximum;
            messageLabel.ForeColor = Color.Blue;
            messageLabel.Text = string.Format("データベース {0} の退避が完了しました", CompanySetting.DatabaseName);
        }

        #region Dispose
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region デザイナ サポート メソッド
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.messageLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.localBackupFolderTextBox = new System.Windows.Forms.TextBox();
            this.localBackupFolderGroupBox = new System.Windows.Forms.GroupBox();
            this.localBackupFolderButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.serverBackupFolderGroupBox = new System.Windows.Forms.GroupBox();
            this.serverBackupFolderTextBox = new System.Windows.Forms.TextBox();
            this.serverBackupFolderButton = new System.Windows.Forms.Button();
            this.localBackupFolderGroupBox.SuspendLayout();
            this.serverBackupFolderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(310, 193);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "中止";
            // 
            // messageLabel
            // 
            this.messageLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.messageLabel.ForeColor = System.Drawing.Color.Green;
            this.messageLabel.Location = new System.Drawing.Point(13, 16);
            this.messageLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(585, 15);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "不慮の事故に備えてデータを他の媒体にコピーします。";
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(230, 193);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 28);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "実行";
            this.okButton.Click += new System.EventHandler(this.backupButton_Click);
            // 
            // localBackupFolderTextBox
            // 
            this.localBackupFolderTextBox.Location = new System.Drawing.Point(8, 23);
            this.localBackupFolderTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.localBackupFolderTextBox.Name = "localBackupFolderTextBox";
            this.localBackupFolderTextBox.ReadOnly = true;
            this.localBackupFolderTextBox.Size = new System.Drawing.Size(532, 22);
            this.localBackupFolderTextBox.TabIndex = 0;
            this.localBackupFolderTextBox.Text = "textBox1";
            // 
            // localBackupFolderGroupBox
            // 
            this.localBackupFolderGroupBox.Controls.Add(this.localBackupFolderTextBox);
            this.localBackupFolderGroupBox.Controls.Add(this.localBackupFolderButton);
            this.localBackupFolderGroupBox.Location = new System.Drawing.Point(12, 103);
            this.localBackupFolderGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.localBackupFolderGroupBox.Name = "localBackupFolderGroupBox";
            this.localBackupFolderGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.localBackupFolderGroupBox.Size = new System.Drawing.Size(586, 56);
            this.localBackupFolderGroupBox.TabIndex = 2;
            this.localBackupFolderGroupBox.TabStop = false;
            this.localBackupFolderGroupBox.Text = "ローカルの保存場所";
            // 
            // localBackupFolderButton
            // 
            this.localBackupFolderButton.Location = new System.Drawing.Point(541, 23);
            this.localBackupFolderButton.Margin = new System.Windows.Forms.Padding(4);
            this.localBackupFolderButton.Name = "localBackupFolderButton";
            this.localBackupFolderButton.Size = new System.Drawing.Size(32, 22);
            this.localBackupFolderButton.TabIndex = 1;
            this.localBackupFolderButton.Text = "...";
            this.localBackupFolderButton.Click += new System.EventHandler(this.localBackupFolderButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 166);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(586, 20);
            this.progressBar.TabIndex = 3;
            // 
            // serverBackupFolderGroupBox
            // 
            this.serverBackupFolderGroupBox.Controls.Add(this.serverBackupFolderTextBox);
            this.serverBackupFolderGroupBox.Controls.Add(this.serverBackupFolderButton);
            this.serverBackupFolderGroupBox.Location = new System.Drawing.Point(13, 39);
            this.serverBackupFolderGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.serverBackupFolderGroupBox.Name = "serverBackupFolderGroupBox";
            this.serverBackupFolderGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.serverBackupFolderGroupBox.Size = new System.Drawing.Size(586, 56);
            this.serverBackupFolderGroupBox.TabIndex = 1;
            this.serverBackupFolderGroupBox.TabStop = false;
            this.serverBackupFolderGroupBox.Text = "サーバーの保存場所";
            // 
            // serverBackupFolderTextBox
            // 
            this.serverBackupFolderTextBox.Location = new System.Drawing.Point(8, 23);
            this.serverBackupFolderTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.serverBackupFolderTextBox.Name = "serverBackupFolderTextBox";
            this.serverBackupFolderTextBox.ReadOnly = true;
            this.serverBackupFolderTextBox.Size = new System.Drawing.Size(532, 22);
            this.serverBackupFolderTextBox.TabIndex = 0;
            this.serverBackupFolderTextBox.Text = "textBox1";
            // 
            // serverBackupFolderButton
            // 
            this.serverBackupFolderButton.Location = new System.Drawing.Point(541, 23);
            this.serverBackupFolderButton.Margin = new System.Windows.Forms.Padding(4);
            this.serverBackupFolderButton.Name = "serverBackupFolderButton";
            this.serverBackupFolderButton.Size = new System.Drawing.Size(32, 22);
            this.serverBackupFolderButton.TabIndex = 1;
            this.serverBackupFolderButton.Text = "...";
            this.serverBackupFolderButton.Click += new System.EventHandler(this.serverBackupFolderButton_Click);
            // 
            // BackupDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(613, 226);
            this.Controls.Add(this.serverBackupFolderGroupBox);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.localBackupFolderGroupBox);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ退避";
            this.localBackupFolderGroupBox.ResumeLayout(false);
            this.localBackupFolderGroupBox.PerformLayout();
            this.serverBackupFolderGroupBox.ResumeLayout(false);
            this.serverBackupFolderGroupBox.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
