/*
 * Provides a password-gated dialog that rolls every torisaki record's stored zandak balance
 * forward to a new cutoff date. On load it proposes a date from kisgap and the current krdate. The
 * two change handlers enable the OK button only for a valid date and a non-empty password. On OK
 * the password is checked again, then UpdateData walks each torisaki record and adds its hanbai
 * rows dated after that record's krdate, up to the new date. It writes the new balance and krdate
 * for each record inside one transaction, and advances SystemRec.krdate only after the commit.
 */
using System;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public class UpdateDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label messageLabel1;
        private System.Windows.Forms.Label messageLabel2;
        private System.Windows.Forms.DateTimePicker newkrdDateTimePicker;
        private System.Windows.Forms.Label messageLabel3;
        private System.Windows.Forms.Label messageLabel4;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.GroupBox passwordGroupBox;

        private TorisakiMst torisakiMst = new TorisakiMst();
        private TorisakiMst torisakiMst2 = new TorisakiMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();

        public UpdateDialog()
        {
            InitializeComponent();
        }

        private void UpdateDialog_Load(object sender, EventArgs e)
        {
            messageLabel1.Text = string.Format(messageLabel1.Text, MyApplication.GetDateString(MyApplication.SystemRec.krdate, null));
            DateTime now = DateTime.Today;
            // kisgap is read as month * 100 + day, so 401 gives the first of April. If that day in
            // the current year is today or later, the previous year is used.
            DateTime kisday = new DateTime(now.Year, MyApplication.SystemRec.kisgap / 100, MyApplication.SystemRec.kisgap % 100);
            if (kisday >= DateTime.Today)
                kisday = kisday.AddYears(-1);
            DateTime kisday2 = kisday.AddYears(-1), kisday3 = kisday2.AddDays(-1);
            // The proposal is the day before the year that started one year earlier. If that is
            // not after krdate, the day before kisday is tried. Failing that, it is one month past
            // krdate: a month-end krdate proposes the end of the next month.
            if (kisday3 <= MyApplication.SystemRec.krdate)
            {
                kisday3 = kisday.AddDays(-1);
                if (kisday3 <= MyApplication.SystemRec.krdate)
                {
                    kisday2 = MyApplication.SystemRec.krdate.AddDays(1);
                    kisday2 = kisday2.AddMonths(1);
                    kisday3 = kisday2.AddDays(-1);
                }
            }
            newkrdDateTimePicker.Value = kisday3;
        }

        private void newkrdDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // The date must be strictly after krdate and earlier than three months before today.
            // The same rule is repeated in passwordTextBox_TextChanged, so editing either control
            // re-evaluates it.
            if ((newkrdDateTimePicker.Value <= MyApplication.SystemRec.krdate) ||
                (newkrdDateTimePicker.Value >= DateTime.Today.AddMonths(-3)) ||
                (passwordTextBox.Text == string.Empty))
            {
                okButton.Enabled = false;
            }
            else
            {
                okButton.Enabled = true;
            }
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            if ((newkrdDateTimePicker.Value <= MyApplication.SystemRec.krdate) ||
                (newkrdDateTimePicker.Value >= DateTime.Today.AddMonths(-3)) ||
                (passwordTextBox.Text == string.Empty))
            {
                okButton.Enabled = false;
            }
            else
            {
                okButton.Enabled = true;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The enabled button only shows the password is non-empty. The real check happens
            // here.
            if (!MyApplication.CheckConfirmWord(passwordTextBox.Text))
            {
                ApplicationMessage.ShowErrorMessage("パスワードが違います");
                return;
            }
            okButton.Enabled = false;
            cancelButton.Enabled = false;
            UpdateData(newkrdDateTimePicker.Value);
            DialogResult = DialogResult.OK;
        }

        private void UpdateData(DateTime newkrd)
        {
            string sqlString = "select * from torisaki order by tskkbn, tskcod";
            // Rows are read in tskkbn, tskcod order; with no rows the method returns before a
            // transaction is opened.
            torisakiMst.OpenSqlDataReader(sqlString);
            if (!torisakiMst.SqlDataReaderHasRows)
            {
                torisakiMst.CloseSqlDataReader();
                return;
            }
            progressBar.Maximum = MdoTable.GetSelRecordCount(sqlString);
            progressBar.Value = 0;
            // The transaction is begun on the shared connection. Updates go through torisakiMst2
            // while torisakiMst's reader stays open.
            System.Data.SqlClient.SqlTransaction transaction = MdoConnection.GetOpenedConnection().BeginTransaction();
            TORISAKIREC torisakiRec = new TORISAKIREC();
            HANBAIREC hanbaiRec = new HANBAIREC();
            while (torisakiMst.ReadSqlDataReader(torisakiRec))
            {
                progressBar.Value++;
                // Lets the progress bar repaint during the long loop.
                System.Windows.Forms.Application.DoEvents();
                // Selects rows after the record's own krdate, up to and including newkrd. Only
                // trdkbn 2 to 4, keskbn 0, noukbn other than 2 and meikbn 0, 1, 3 or 4 are
                // included. Single quotes in tskcod are doubled.
                sqlString = string.Format("select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and hizuke <= '{3}' and trdkbn >= 2 and trdkbn <= 4 and keskbn = 0 and noukbn <> 2 and meikbn <= 4 and meikbn <> 2 order by hizuke",
                    new object[] { torisakiRec.tskkbn, (string.Empty + torisakiRec.tskcod).Replace("'", "''"), torisakiRec.krdate.ToShortDateString(), newkrd.ToShortDateString() });
                hanbaiDat.OpenSqlDataReader(sqlString);
                while (hanbaiDat.ReadSqlDataReader(hanbaiRec))
                {
                    if (hanbaiRec.trdkbn == 2 || hanbaiRec.trdkbn == 4)
                    {
                        // Sales and trdkbn 4 rows raise the balance and payments lower it.
                        torisakiRec.zandak += hanbaiRec.kingak;
                    }
                    if (hanbaiRec.trdkbn == 3)
                    {
                        torisakiRec.zandak -= hanbaiRec.kingak;
                    }
                }
                hanbaiDat.CloseSqlDataReader();
                torisakiRec.krdate = newkrd;
                if (!torisakiMst2.UpdateRecord(torisakiRec))
                {
                    // A single failed update rolls back every record changed so far, and
                    // SystemRec.krdate is left unchanged.
                    transaction.Rollback();
                    torisakiMst.CloseSqlDataReader();
                    ApplicationMessage.ShowErrorMessage("販売データの更新が異常終了しました。");
                    return;
                }
            }
            torisakiMst.CloseSqlDataReader();

            transaction.Commit();
            // The system date is advanced only once the commit has succeeded.
            MyApplication.SystemRec.krdate = newkrd;
            MyApplication.SaveSystemRecord();
            ApplicationMessage.ShowInfomation("販売データは正常に更新されました。");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is off, so the window has no close box and the Cancel button's DialogResult
        /// is the only way to dismiss it.
        /// </summary>
        private void InitializeComponent()
        {
            messageLabel1 = new System.Windows.Forms.Label();
            messageLabel2 = new System.Windows.Forms.Label();
            newkrdDateTimePicker = new System.Windows.Forms.DateTimePicker();
            messageLabel3 = new System.Windows.Forms.Label();
            messageLabel4 = new System.Windows.Forms.Label();
            cancelButton = new System.Windows.Forms.Button();
            okButton = new System.Windows.Forms.Button();
            progressBar = new System.Windows.Forms.ProgressBar();
            passwordTextBox = new System.Windows.Forms.TextBox();
            passwordGroupBox = new System.Windows.Forms.GroupBox();
            passwordGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // messageLabel1
            // 
            messageLabel1.AutoSize = true;
            messageLabel1.Location = new System.Drawing.Point(12, 9);
            messageLabel1.Name = "messageLabel1";
            messageLabel1.Size = new System.Drawing.Size(263, 15);
            messageLabel1.TabIndex = 0;
            messageLabel1.Text = "現在{0}末現在で残高が登録されています。";
            // 
            // messageLabel2
            // 
            messageLabel2.AutoSize = true;
            messageLabel2.Location = new System.Drawing.Point(12, 35);
            messageLabel2.Name = "messageLabel2";
            messageLabel2.Size = new System.Drawing.Size(41, 15);
            messageLabel2.TabIndex = 1;
            messageLabel2.Text = "これを";
            // 
            // newkrdDateTimePicker
            // 
            newkrdDateTimePicker.Location = new System.Drawing.Point(53, 31);
            newkrdDateTimePicker.Name = "newkrdDateTimePicker";
            newkrdDateTimePicker.Size = new System.Drawing.Size(146, 22);
            newkrdDateTimePicker.TabIndex = 2;
            newkrdDateTimePicker.ValueChanged += new System.EventHandler(this.newkrdDateTimePicker_ValueChanged);
            // 
            // messageLabel3
            // 
            messageLabel3.AutoSize = true;
            messageLabel3.Location = new System.Drawing.Point(199, 35);
            messageLabel3.Name = "messageLabel3";
            messageLabel3.Size = new System.Drawing.Size(181, 15);
            messageLabel3.TabIndex = 3;
            messageLabel3.Text = "末現在の残高に更新します。";
            // 
            // messageLabel4
            // 
            messageLabel4.AutoSize = true;
            messageLabel4.Location = new System.Drawing.Point(12, 61);
            messageLabel4.Name = "messageLabel4";
            messageLabel4.Size = new System.Drawing.Size(342, 15);
            messageLabel4.TabIndex = 4;
            messageLabel4.Text = "これにより管理表作成の速度を向上させることができます。";
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(197, 184);
            cancelButton.Margin = new System.Windows.Forms.Padding(4);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(72, 28);
            cancelButton.TabIndex = 8;
            cancelButton.Text = "中止";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            okButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            okButton.Location = new System.Drawing.Point(117, 184);
            okButton.Margin = new System.Windows.Forms.Padding(4);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(72, 28);
            okButton.TabIndex = 7;
            okButton.Text = "実行";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // progressBar
            // 
            progressBar.Location = new System.Drawing.Point(15, 87);
            progressBar.Maximum = 4;
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(360, 20);
            progressBar.TabIndex = 5;
            // 
            // passwordTextBox
            // 
            passwordTextBox.Location = new System.Drawing.Point(8, 23);
            passwordTextBox.Margin = new System.Windows.Forms.Padding(4);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.Size = new System.Drawing.Size(168, 22);
            passwordTextBox.TabIndex = 0;
            passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // passwordGroupBox
            // 
            passwordGroupBox.Controls.Add(passwordTextBox);
            passwordGroupBox.Location = new System.Drawing.Point(15, 117);
            passwordGroupBox.Margin = new System.Windows.Forms.Padding(4);
            passwordGroupBox.Name = "passwordGroupBox";
            passwordGroupBox.Padding = new System.Windows.Forms.Padding(4);
            passwordGroupBox.Size = new System.Drawing.Size(187, 56);
            passwordGroupBox.TabIndex = 6;
            passwordGroupBox.TabStop = false;
            passwordGroupBox.Text = "実行確認パスワード";
            // 
            // UpdateDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(387, 222);
            ControlBox = false;
            Controls.Add(progressBar);
            Controls.Add(passwordGroupBox);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(messageLabel4);
            Controls.Add(messageLabel3);
            Controls.Add(newkrdDateTimePicker);
            Controls.Add(messageLabel2);
            Controls.Add(messageLabel1);
            Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UpdateDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "販売データの更新";
            TopMost = true;
            Load += new System.EventHandler(this.UpdateDialog_Load);
            passwordGroupBox.ResumeLayout(false);
            passwordGroupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
