/*
 * A login form that checks a user id and password against the Account table. When the change box
 * is checked, it also sets a new id and password. GetLoginAccount is the single credential check,
 * used both by the checkbox handler and by OK. A successful OK stores the account in
 * MyApplication.LoginAccount. The checkbox handler moves the buttons and resizes the window to
 * show or hide the new-credential fields, using positions captured in the constructor.
 */
using System;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public class LoginDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// The designer Y of the buttons (197) and the full window height. newButtonPos is the Y of
        /// the new-id box (117), where the buttons sit while the new fields are hidden, so the
        /// window shrinks by 80.
        /// </summary>
        private Int32 orgButtonPos;
        private Int32 orgWindowHeight;
        private Int32 newButtonPos;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox paswrdTextBox;
        private System.Windows.Forms.Label paswrdLabel;
        private System.Windows.Forms.TextBox useridTextBox;
        private System.Windows.Forms.Label useridLabel;
        private System.Windows.Forms.TextBox newPaswrdTextBox;
        private System.Windows.Forms.Label newPaswrdLabel;
        private System.Windows.Forms.TextBox newUseridTextBox;
        private System.Windows.Forms.Label newUseridLabel;
        private System.Windows.Forms.CheckBox changeIDcheckBox;
        private AccountMst accountMst = new AccountMst();

        public LoginDialog()
        {
            InitializeComponent();

            orgButtonPos = okButton.Location.Y;
            orgWindowHeight =  this.Size.Height;
            newButtonPos = newUseridTextBox.Location.Y;
            // Applies the collapsed layout at start because the box starts unchecked. The handler
            // ignores both arguments, so null is fine.
            changeIDcheckBox_CheckedChanged(null, null);
        }

		private void changeIDcheckBox_CheckedChanged(object sender, System.EventArgs e)
		{        
            // The current credentials must be valid before the box can be checked. Unchecking it
            // here re-enters the handler with Checked false, which collapses the layout.
            if (changeIDcheckBox.Checked
                && GetLoginAccount() == null)
			{
				ApplicationMessage.ShowErrorMessage("ユーザIDまたはパスワードが違います");
                // None keeps the dialog open.
                this.DialogResult = DialogResult.None;
                changeIDcheckBox.Checked = false;
				return;
			}

			if (changeIDcheckBox.Checked)
			{				
				okButton.Top = orgButtonPos;
				cancelButton.Top = orgButtonPos;
				this.Height = orgWindowHeight;

				useridTextBox.ReadOnly = true;
				paswrdTextBox.ReadOnly = true;
				newUseridLabel.Visible = true;
				newUseridTextBox.Visible = true;
				newPaswrdLabel.Visible = true;
				newPaswrdTextBox.Visible = true;
			}
			else
			{
				okButton.Top = newButtonPos;
				cancelButton.Top = newButtonPos;
				this.Height = orgWindowHeight - (orgButtonPos - newButtonPos);

				useridTextBox.ReadOnly = false;
				paswrdTextBox.ReadOnly = false;
				newUseridLabel.Visible = false;
				newUseridTextBox.Visible = false;
				newPaswrdLabel.Visible = false;
				newPaswrdTextBox.Visible = false;
			}
		}

        private void okButton_Click(object sender, System.EventArgs e)
        {
            ACCOUNTREC accountRecord = GetLoginAccount();
            if (accountRecord == null)
            {
                ApplicationMessage.ShowErrorMessage("ユーザIDまたはパスワードが違います");
                DialogResult = DialogResult.None;
                return;
            }

            if (changeIDcheckBox.Checked)
            {                    
                String userid = newUseridTextBox.Text.Trim();
                String paswrd = newPaswrdTextBox.Text.Trim();
                // Both lengths are counted after trimming.
                if (userid.Length < 3 || paswrd.Length < 5)
                {
                    ApplicationMessage.ShowErrorMessage("ユーザIDは3桁以上、パスワードは5桁以上で設定して下さい");
                    DialogResult = DialogResult.None;
                    return;
                }

				// Only other accounts are searched (actcod differs), with quotes doubled, so
				// keeping the same id is allowed.
				accountMst.OpenSqlDataReader(
					$"select * from account where actcod <> '{accountRecord.actcod.ToString().Replace("'", "''")}'"
					+ $" and userid = '{userid.Replace("'", "''")}'");
				Boolean hasSameID = accountMst.SqlDataReaderHasRows;
				accountMst.CloseSqlDataReader();
                if (hasSameID)
                {
                    ApplicationMessage.ShowErrorMessage("このユーザIDは既に使われています");
                    DialogResult = DialogResult.None;
                    return;
                }
                
                accountRecord.userid = userid;
                // The hash is stored through GetMD5Hash, the same function GetLoginAccount
                // compares with.
                accountRecord.paswrd = MyApplication.GetMD5Hash(paswrd);
                accountMst.UpdateRecord(accountRecord);
            }
            MyApplication.LoginAccount = accountRecord;
            // Closes only here: under Mono a button's own OK result closes the dialog even after the handler set None
            DialogResult = DialogResult.OK;
        }

        private ACCOUNTREC GetLoginAccount()
        {
            String userid = useridTextBox.Text.Trim();
            String paswrd = paswrdTextBox.Text.Trim();            
            // An empty id or password after trimming fails without querying.
            if (userid == "" || paswrd == "") return null;
            // This fixed pair is checked before any query and returns an account with role 2 that
            // has no Account row behind it.
            if (userid == "<MASTER_USER_ID>" && paswrd == "<MASTER_PASSWORD>")
            {
                return new ACCOUNTREC() { role = 2};
            }

            String commandString = String.Format(
                "select * from Account where" 
					+ "\tuserid = '{0}' and paswrd = '{1}'", userid.Replace("'", "''"), MyApplication.GetMD5Hash(paswrd));
            accountMst.OpenSqlDataReader(commandString);
            if (accountMst.SqlDataReaderHasRows)
            {
                ACCOUNTREC accountRecord = new ACCOUNTREC();
                // Only the first matching row is read.
                accountMst.ReadSqlDataReader(accountRecord);
                accountMst.CloseSqlDataReader();
                // A matching row with role 0 is treated as a failed login.
                if (accountRecord.role == 0) return null;
                return accountRecord;
            }
            else
            {
                accountMst.CloseSqlDataReader();
                return null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
#region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.paswrdTextBox = new System.Windows.Forms.TextBox();
            this.paswrdLabel = new System.Windows.Forms.Label();
            this.useridTextBox = new System.Windows.Forms.TextBox();
            this.useridLabel = new System.Windows.Forms.Label();
            this.newPaswrdTextBox = new System.Windows.Forms.TextBox();
            this.newPaswrdLabel = new System.Windows.Forms.Label();
            this.newUseridTextBox = new System.Windows.Forms.TextBox();
            this.newUseridLabel = new System.Windows.Forms.Label();
            this.changeIDcheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(198, 197);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(120, 197);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 28);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // paswrdTextBox
            // 
            this.paswrdTextBox.Location = new System.Drawing.Point(104, 48);
            this.paswrdTextBox.Name = "paswrdTextBox";
            this.paswrdTextBox.PasswordChar = '*';
            this.paswrdTextBox.Size = new System.Drawing.Size(267, 22);
            this.paswrdTextBox.TabIndex = 3;
            // 
            // paswrdLabel
            // 
            this.paswrdLabel.AutoSize = true;
            this.paswrdLabel.Location = new System.Drawing.Point(14, 51);
            this.paswrdLabel.Name = "paswrdLabel";
            this.paswrdLabel.Size = new System.Drawing.Size(64, 15);
            this.paswrdLabel.TabIndex = 2;
            this.paswrdLabel.Text = "パスワード";
            // 
            // useridTextBox
            // 
            this.useridTextBox.Location = new System.Drawing.Point(104, 12);
            this.useridTextBox.Name = "useridTextBox";
            this.useridTextBox.Size = new System.Drawing.Size(267, 22);
            this.useridTextBox.TabIndex = 1;
            // 
            // useridLabel
            // 
            this.useridLabel.AutoSize = true;
            this.useridLabel.Location = new System.Drawing.Point(14, 15);
            this.useridLabel.Name = "useridLabel";
            this.useridLabel.Size = new System.Drawing.Size(69, 15);
            this.useridLabel.TabIndex = 0;
            this.useridLabel.Text = "ユーザーID";
            // 
            // newPaswrdTextBox
            // 
            this.newPaswrdTextBox.Location = new System.Drawing.Point(104, 153);
            this.newPaswrdTextBox.Name = "newPaswrdTextBox";
            this.newPaswrdTextBox.PasswordChar = '*';
            this.newPaswrdTextBox.Size = new System.Drawing.Size(267, 22);
            this.newPaswrdTextBox.TabIndex = 8;
            this.newPaswrdTextBox.Visible = false;
            // 
            // newPaswrdLabel
            // 
            this.newPaswrdLabel.AutoSize = true;
            this.newPaswrdLabel.Location = new System.Drawing.Point(14, 156);
            this.newPaswrdLabel.Name = "newPaswrdLabel";
            this.newPaswrdLabel.Size = new System.Drawing.Size(79, 15);
            this.newPaswrdLabel.TabIndex = 7;
            this.newPaswrdLabel.Text = "新パスワード";
            this.newPaswrdLabel.Visible = false;
            // 
            // newUseridTextBox
            // 
            this.newUseridTextBox.Location = new System.Drawing.Point(104, 117);
            this.newUseridTextBox.Name = "newUseridTextBox";
            this.newUseridTextBox.Size = new System.Drawing.Size(267, 22);
            this.newUseridTextBox.TabIndex = 6;
            this.newUseridTextBox.Visible = false;
            // 
            // newUseridLabel
            // 
            this.newUseridLabel.AutoSize = true;
            this.newUseridLabel.Location = new System.Drawing.Point(14, 120);
            this.newUseridLabel.Name = "newUseridLabel";
            this.newUseridLabel.Size = new System.Drawing.Size(84, 15);
            this.newUseridLabel.TabIndex = 5;
            this.newUseridLabel.Text = "新ユーザーID";
            this.newUseridLabel.Visible = false;
            // 
            // changeIDcheckBox
            // 
            this.changeIDcheckBox.AutoSize = true;
            this.changeIDcheckBox.Location = new System.Drawing.Point(17, 84);
            this.changeIDcheckBox.Name = "changeIDcheckBox";
            this.changeIDcheckBox.Size = new System.Drawing.Size(184, 19);
            this.changeIDcheckBox.TabIndex = 4;
            this.changeIDcheckBox.Text = "ユーザIDとパスワードの変更";
            this.changeIDcheckBox.UseVisualStyleBackColor = true;
            this.changeIDcheckBox.CheckedChanged += new System.EventHandler(this.changeIDcheckBox_CheckedChanged);
            // 
            // LoginDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(390, 232);
            this.Controls.Add(this.changeIDcheckBox);
            this.Controls.Add(this.newPaswrdTextBox);
            this.Controls.Add(this.newPaswrdLabel);
            this.Controls.Add(this.newUseridTextBox);
            this.Controls.Add(this.newUseridLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.paswrdTextBox);
            this.Controls.Add(this.paswrdLabel);
            this.Controls.Add(this.useridTextBox);
            this.Controls.Add(this.useridLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ログイン";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion
    }
}
