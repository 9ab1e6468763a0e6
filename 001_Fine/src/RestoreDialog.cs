/*
 * Restores company data from a backup in a dialog, after the user chooses server and local backup
 * folders and enters a confirmation password. On run it replaces the company settings file and the
 * server-side backup file with copies from the local folder. It then asks a SQL backup helper to
 * restore the database, and that helper reports progress and completion through events the form
 * handles. Afterwards it reloads the system record and company settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	public class RestoreDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.TextBox localBackupFolderTextBox;
		private System.Windows.Forms.GroupBox localBackupFolderGroupBox;
		private System.Windows.Forms.Button localBackupFolderButton;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.GroupBox passwordGroupBox;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.GroupBox serverBackupFolderGroupBox;
		private System.Windows.Forms.TextBox serverBackupFolderTextBox;
		private System.Windows.Forms.Button serverBackupFolderButton;

		#region 初期化処理

		/// <summary>
		/// The folder boxes are read-only and start from the saved user settings. Run stays
		/// disabled until both folders and the password are non-empty.
		/// </summary>
		public RestoreDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			
			serverBackupFolderTextBox.Text = UserSetting.ServerBackupFolder;
			localBackupFolderTextBox.Text = UserSetting.LocalBackupFolder;
			okButton.Enabled = false;
		}
		#endregion

		private void serverBackupFolderButton_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog	form = new FolderBrowserDialog();
			
			form.Description = "サーバーでデータを保存する場所を指定して下さい。";
			form.SelectedPath = serverBackupFolderTextBox.Text;
			form.ShowNewFolderButton = true;
			
			if ( form.ShowDialog() == DialogResult.OK )
			{
				serverBackupFolderTextBox.Text = form.SelectedPath;

				// The same enabling rule is repeated in all three input handlers and must be kept
				// identical.
				okButton.Enabled = serverBackupFolderTextBox.Text != string.Empty && localBackupFolderTextBox.Text != string.Empty && passwordTextBox.Text != string.Empty;
			}
		}

		private void localBackupFolderButton_Click( object sender, System.EventArgs e )
		{
			FolderBrowserDialog	form = new FolderBrowserDialog();
			
			form.Description = "ローカルでデータの保存されている場所を指定して下さい。";
			form.SelectedPath = localBackupFolderTextBox.Text;
			form.ShowNewFolderButton = true;
			
			if ( form.ShowDialog() == DialogResult.OK )
			{
				localBackupFolderTextBox.Text = form.SelectedPath;

				okButton.Enabled = serverBackupFolderTextBox.Text != string.Empty && localBackupFolderTextBox.Text != string.Empty && passwordTextBox.Text != string.Empty;
			}
		}

		private void passwordTextBox_TextChanged( object sender, System.EventArgs e)
		{
			okButton.Enabled = serverBackupFolderTextBox.Text != string.Empty && localBackupFolderTextBox.Text != string.Empty && passwordTextBox.Text != string.Empty;
		}

		private void restoreButton_Click(object sender, System.EventArgs e)
		{
			if ( ! MyApplication.CheckConfirmWord( passwordTextBox.Text ) )
			{
				ApplicationMessage.ShowErrorMessage( "パスワードが違います" );
				return;
			}

			// Only the .ini file is checked here; a missing .bak file surfaces later as a copy
			// exception.
			if ( ! File.Exists( Path.Combine( localBackupFolderTextBox.Text , UserSetting.CompanyName + ".ini" ) ) )
			{
				ApplicationMessage.ShowErrorMessage( "保存されている場所が違います" );
				return;
			}

			// Both buttons are locked while the restore runs; only the success path re-enables
			// cancel.
			okButton.Enabled = false;
			cancelButton.Enabled = false;

			messageLabel.Text = "データを退避先より復元しています";
			// Lets the label repaint before the blocking file and database work starts.
			Application.DoEvents();

			// ユーザー設定の保存場所を変更していた場合は、ユーザー設定も新しくする
			if ( UserSetting.ServerBackupFolder != serverBackupFolderTextBox.Text || UserSetting.LocalBackupFolder != localBackupFolderTextBox.Text )
			{
				UserSetting.ServerBackupFolder = serverBackupFolderTextBox.Text;
				UserSetting.LocalBackupFolder = localBackupFolderTextBox.Text;
				UserSetting.Modified = true;
			}

			try
			{
				// Deleting first is needed because File.Copy without overwrite throws if the
				// target exists.
				File.Delete( MyApplication.GetCompanyFileFullName() );

				// ローカルより会社情報ファイルを持ってくる
				File.Copy( Path.Combine( UserSetting.LocalBackupFolder , UserSetting.CompanyName + ".ini" ) , MyApplication.GetCompanyFileFullName() );

				string	bakFile = Path.Combine( UserSetting.ServerBackupFolder , CompanySetting.DatabaseName + ".bak" );

				File.Delete( bakFile );

				// ローカルのバックアップファイルをサーバーにコピー
				File.Copy( Path.Combine( UserSetting.LocalBackupFolder , CompanySetting.DatabaseName + ".bak" ) , bakFile );
				
				SqlBackup	sqlBackup = new SqlBackup();

				sqlBackup.RestorePercentCompleteChanging += new EventHandler( this.RestorePercentCompleteChanging );
				sqlBackup.RestoreComplete += new EventHandler( this.RestoreComplete );
				// Credentials are passed only when the authentication mode is not 0; mode 0 sends
				// empty strings.
				sqlBackup.Restore( CompanySetting.ServerName , CompanySetting.DatabaseName, "" , UserSetting.AuthenticationMode == 0 , UserSetting.AuthenticationMode == 0 ? "" : UserSetting.UserID , UserSetting.AuthenticationMode == 0 ? "" : UserSetting.Password );
			}
			catch ( Exception err )
			{
				string errMessage = err.Message;

				if ( err.InnerException != null )
				{
					// Inner exception text is appended on a new line so the underlying cause is
					// shown as well.
					errMessage += "\r\n" + err.InnerException.Message;
				}

				ApplicationMessage.ShowErrorMessage( errMessage );
				// When the restore fails, the dialog closes as Cancel; a failure after the copy
				// above leaves the company file already replaced.
				DialogResult = DialogResult.Cancel;
				
				return;
			}

			// システムレコード及び会社情報を再度読み込む
			MyApplication.LoadSystemRecord();
			CompanySetting.Load( MyApplication.GetCompanyFileFullName() );

			// Company files below version 11, or with no length set, get the default name length.
			if ( CompanySetting.snmlen == 0 || CompanySetting.FileVersion < 11 )
			{
				// 取引先名の文字数の初期値を 40 文字に設定
				CompanySetting.snmlen = 40;
			}

			cancelButton.Text = "閉じる";
			cancelButton.Enabled = true;
		}

		public void RestorePercentCompleteChanging( Object sender, EventArgs e )
		{
			// Percent goes straight into the bar, whose default range is 0–100.
			progressBar.Value = ( ( SqlBackup )sender ).Percent;
		}

		public void RestoreComplete( Object sender, EventArgs e )
		{
			// Completion counts as success only when the helper reports exactly 100 percent.
			if ( ( ( SqlBackup )sender ).Percent != 100 )
			{
				messageLabel.ForeColor = Color.Red;
				messageLabel.Text = string.Format( "データベース {0} の復元に失敗しました" , CompanySetting.DatabaseName );
			
			}
			else
			{
				messageLabel.ForeColor = Color.Blue;
				messageLabel.Text = string.Format( "データベース {0} の復元が完了しました" , CompanySetting.DatabaseName );
	 	    }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// The accept button is the run button, and the cancel button carries DialogResult.Cancel,
		/// so Esc or Cancel closes the dialog; the placeholder box texts are overwritten by the
		/// constructor.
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
			this.passwordGroupBox = new System.Windows.Forms.GroupBox();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.serverBackupFolderGroupBox = new System.Windows.Forms.GroupBox();
			this.serverBackupFolderTextBox = new System.Windows.Forms.TextBox();
			this.serverBackupFolderButton = new System.Windows.Forms.Button();
			this.localBackupFolderGroupBox.SuspendLayout();
			this.passwordGroupBox.SuspendLayout();
			this.serverBackupFolderGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(310, 252);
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
			this.messageLabel.Text = "退避されたデータを元に戻します。";
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(230, 252);
			this.okButton.Margin = new System.Windows.Forms.Padding(4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 28);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "実行";
			this.okButton.Click += new System.EventHandler(this.restoreButton_Click);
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
			this.localBackupFolderGroupBox.TabIndex = 3;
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
			this.progressBar.TabIndex = 6;
			// 
			// passwordGroupBox
			// 
			this.passwordGroupBox.Controls.Add(this.passwordTextBox);
			this.passwordGroupBox.Location = new System.Drawing.Point(12, 193);
			this.passwordGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.passwordGroupBox.Name = "passwordGroupBox";
			this.passwordGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.passwordGroupBox.Size = new System.Drawing.Size(187, 56);
			this.passwordGroupBox.TabIndex = 7;
			this.passwordGroupBox.TabStop = false;
			this.passwordGroupBox.Text = "実行確認パスワード";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(8, 23);
			this.passwordTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(168, 22);
			this.passwordTextBox.TabIndex = 0;
			this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
			// 
			// serverBackupFolderGroupBox
			// 
			this.serverBackupFolderGroupBox.Controls.Add(this.serverBackupFolderTextBox);
			this.serverBackupFolderGroupBox.Controls.Add(this.serverBackupFolderButton);
			this.serverBackupFolderGroupBox.Location = new System.Drawing.Point(12, 39);
			this.serverBackupFolderGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.serverBackupFolderGroupBox.Name = "serverBackupFolderGroupBox";
			this.serverBackupFolderGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.serverBackupFolderGroupBox.Size = new System.Drawing.Size(586, 56);
			this.serverBackupFolderGroupBox.TabIndex = 8;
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
			// RestoreDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(613, 290);
			this.Controls.Add(this.serverBackupFolderGroupBox);
			this.Controls.Add(this.passwordGroupBox);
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
			this.Name = "RestoreDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "データ復元";
			this.localBackupFolderGroupBox.ResumeLayout(false);
			this.localBackupFolderGroupBox.PerformLayout();
			this.passwordGroupBox.ResumeLayout(false);
			this.passwordGroupBox.PerformLayout();
			this.serverBackupFolderGroupBox.ResumeLayout(false);
			this.serverBackupFolderGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
