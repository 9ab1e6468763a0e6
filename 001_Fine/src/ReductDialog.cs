/*
 * Deletes every sales row dated before a cutoff the user picks, after a confirmation password. On
 * load it lowers the stored delhzk to the earliest trdkbn 2 row found for tskkbn 0 or 1. It fills
 * the label placeholders and proposes a default cutoff from kisgap, clamped to the allowed range.
 * The run button is enabled only while the date lies after delhzk and on or before krdate + 1, and
 * the password box is non-empty. A successful run saves the cutoff as the new delhzk.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;
using MapleReport;

namespace Fine
{
	// システム整理（販売データの整理）
	public class ReductDialog : Form {
		private System.ComponentModel.IContainer components;
		private Label messageLabel1;
		private Label messageLabel3;
		private DateTimePicker newhzkDateTimePicker;
		private Label messageLabel4;
		private Label messageLabel5;
		private Button cancelButton;
		private Button okButton;
		private ProgressBar progressBar;
		private TextBox passwordTextBox;
		private GroupBox passwordGroupBox;
		private Label messageLabel2;

		public ReductDialog() {
			InitializeComponent();
		}

		// 削除可能な日付の初期値を設定する
		private void ReductDialog_Load(object sender, EventArgs e) {

			HanbaiDat hanbaiDat = new HanbaiDat();

			for (int i = 0; i < 2; i++) {
				// Rows dated on or before 1900/01/01 are skipped. delhzk is replaced when it is
				// still NullDate or when the row found is earlier.
				string sql = string.Format("select top 1 * from hanbai where tskkbn = {0} and trdkbn = 2 and trdtyp = 0 and hizuke > '1900/01/01' order by hizuke", i);
				hanbaiDat.OpenSqlDataReader(sql);
				if (hanbaiDat.SqlDataReaderHasRows) {
					HANBAIREC hanbaiRec = new HANBAIREC();
					hanbaiDat.ReadSqlDataReader(hanbaiRec);
					if (MyApplication.SystemRec.delhzk == MyApplication.NullDate || hanbaiRec.hizuke < MyApplication.SystemRec.delhzk) {
						MyApplication.SystemRec.delhzk = hanbaiRec.hizuke; 
					}
				}
				hanbaiDat.CloseSqlDataReader();
			}

			// The designer text holds {0} placeholders, so this formatting works only once per
			// dialog instance.
			messageLabel1.Text = string.Format(messageLabel1.Text, MyApplication.SystemRec.delhzk.ToLongDateString());
			messageLabel2.Text = string.Format(messageLabel2.Text, MyApplication.SystemRec.krdate.AddDays(1).ToLongDateString());

			// kisgap is read as MMDD, so 401 gives month 4, day 1. If this year's date is today or
			// later, it steps back a year, and the proposal is one year before that.
			DateTime newhzk = new DateTime(DateTime.Today.Year, MyApplication.SystemRec.kisgap / 100, MyApplication.SystemRec.kisgap % 100);
			if (newhzk >= DateTime.Today) {
				newhzk = newhzk.AddYears(-1);
			}
			DateTime nextKisGap = newhzk.AddYears(-1);
			// The proposal is kept after delhzk, moved to delhzk + 1 month if needed, and then
			// capped at krdate + 1.
			if (nextKisGap <= MyApplication.SystemRec.delhzk) {
				nextKisGap = MyApplication.SystemRec.delhzk.AddMonths(1);
			}
			if (nextKisGap >= MyApplication.SystemRec.krdate.AddDays(1)) {
				nextKisGap = MyApplication.SystemRec.krdate.AddDays(1);
			}
			newhzkDateTimePicker.Value = nextKisGap;
		}

		private void newkrdDateTimePicker_ValueChanged(object sender, EventArgs e) {
			// Setting the picker in Load fires this handler, and the empty password keeps OK
			// disabled until text is typed.
			if (newhzkDateTimePicker.Value <= MyApplication.SystemRec.delhzk || newhzkDateTimePicker.Value > MyApplication.SystemRec.krdate.AddDays(1) || passwordTextBox.Text == string.Empty) {
				// 閉めた日 < シフトした日 <= 開いてる日
				okButton.Enabled = false;
			}
			else {
				okButton.Enabled = true;
			}
		}

		private void passwordTextBox_TextChanged(object sender, EventArgs e) {
			// Uses the same rule as the date handler, so either control can enable or disable OK.
			if (newhzkDateTimePicker.Value <= MyApplication.SystemRec.delhzk || newhzkDateTimePicker.Value > MyApplication.SystemRec.krdate.AddDays(1) || passwordTextBox.Text == string.Empty) {
				// 閉めた日 < シフトした日 <= 開いてる日
				okButton.Enabled = false;
			}
			else {
				okButton.Enabled = true;
			}
		}

		// 実行ボタン
		private void okButton_Click(object sender, EventArgs e) {

			// A wrong password leaves the dialog open, and the buttons stay enabled.
			if (!MyApplication.CheckConfirmWord(passwordTextBox.Text)) {
				ApplicationMessage.ShowErrorMessage("パスワードが違います");
				return;
			}
			// Both buttons are disabled so the delete cannot be started twice or the dialog closed
			// while it runs.
			okButton.Enabled = false;
			cancelButton.Enabled = false;
			ReductData(newhzkDateTimePicker.Value);
			DialogResult = DialogResult.OK;
		}

		// 指定日より前の販売データを削除する
		private void ReductData(DateTime newhzk) {

			progressBar.Value = 0;

			try {
				progressBar.Value = 50;
				// DoEvents lets the bar repaint before the blocking DELETE.
				Application.DoEvents();
				string sql = string.Format("DELETE FROM hanbai WHERE hizuke < '{0}'", newhzk.ToShortDateString());
				// The delete has no tskkbn or trdkbn filter, and CommandTimeout 0 removes the time
				// limit.
				new SqlCommand(sql, MdoConnection.GetOpenedConnection()) { CommandTimeout = 0 }.ExecuteNonQuery();
			}
			catch (Exception ex) {
				// On failure delhzk is not updated or saved.
				ApplicationMessage.ShowErrorMessage("販売データの整理に失敗しました。\n\n" + ex.Message);
				return;
			}

			progressBar.Value = 100;
			ApplicationMessage.ShowInfomation("販売データは正常に整理されました。");
			// Saving the cutoff as delhzk makes it the starting point for the labels and range
			// checks on the next open.
			MyApplication.SystemRec.delhzk = newhzk;
			MyApplication.SaveSystemRecord();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.messageLabel1 = new Label();
			this.messageLabel3 = new Label();
			this.newhzkDateTimePicker = new DateTimePicker();
			this.messageLabel4 = new Label();
			this.messageLabel5 = new Label();
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.progressBar = new ProgressBar();
			this.passwordTextBox = new TextBox();
			this.passwordGroupBox = new GroupBox();
			this.messageLabel2 = new Label();
			this.passwordGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// messageLabel1
			// 
			this.messageLabel1.AutoSize = true;
			this.messageLabel1.Location = new Point(12, 9);
			this.messageLabel1.Name = "messageLabel1";
			this.messageLabel1.Size = new Size(252, 15);
			this.messageLabel1.TabIndex = 0;
			this.messageLabel1.Text = "現在{0}以降のデータが保存されています。";
			// 
			// messageLabel3
			// 
			this.messageLabel3.AutoSize = true;
			this.messageLabel3.Location = new Point(12, 61);
			this.messageLabel3.Name = "messageLabel3";
			this.messageLabel3.Size = new Size(49, 15);
			this.messageLabel3.TabIndex = 1;
			this.messageLabel3.Text = "このうち";
			// 
			// newhzkDateTimePicker
			// 
			this.newhzkDateTimePicker.Location = new Point(61, 57);
			this.newhzkDateTimePicker.Name = "newhzkDateTimePicker";
			this.newhzkDateTimePicker.Size = new Size(146, 22);
			this.newhzkDateTimePicker.TabIndex = 2;
			this.newhzkDateTimePicker.ValueChanged += new EventHandler(this.newkrdDateTimePicker_ValueChanged);
			// 
			// messageLabel4
			// 
			this.messageLabel4.AutoSize = true;
			this.messageLabel4.Location = new Point(207, 61);
			this.messageLabel4.Name = "messageLabel4";
			this.messageLabel4.Size = new Size(169, 15);
			this.messageLabel4.TabIndex = 3;
			this.messageLabel4.Text = "以前のデータを削除します。";
			// 
			// messageLabel5
			// 
			this.messageLabel5.AutoSize = true;
			this.messageLabel5.Location = new Point(12, 87);
			this.messageLabel5.Name = "messageLabel5";
			this.messageLabel5.Size = new Size(275, 15);
			this.messageLabel5.TabIndex = 4;
			this.messageLabel5.Text = "これによりデータの容量を減らすことができます。";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(197, 210);
			this.cancelButton.Margin = new Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(72, 28);
			this.cancelButton.TabIndex = 8;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.okButton.Location = new Point(117, 210);
			this.okButton.Margin = new Padding(4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(72, 28);
			this.okButton.TabIndex = 7;
			this.okButton.Text = "実行";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new Point(15, 113);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(360, 20);
			this.progressBar.Step = 1;
			this.progressBar.TabIndex = 5;
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new Point(8, 23);
			this.passwordTextBox.Margin = new Padding(4);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new Size(168, 22);
			this.passwordTextBox.TabIndex = 0;
			this.passwordTextBox.TextChanged += new EventHandler(this.passwordTextBox_TextChanged);
			// 
			// passwordGroupBox
			// 
			this.passwordGroupBox.Controls.Add(this.passwordTextBox);
			this.passwordGroupBox.Location = new Point(15, 143);
			this.passwordGroupBox.Margin = new Padding(4);
			this.passwordGroupBox.Name = "passwordGroupBox";
			this.passwordGroupBox.Padding = new Padding(4);
			this.passwordGroupBox.Size = new Size(187, 56);
			this.passwordGroupBox.TabIndex = 6;
			this.passwordGroupBox.TabStop = false;
			this.passwordGroupBox.Text = "実行確認パスワード";
			// 
			// messageLabel2
			// 
			this.messageLabel2.AutoSize = true;
			this.messageLabel2.Location = new Point(12, 35);
			this.messageLabel2.Name = "messageLabel2";
			this.messageLabel2.Size = new Size(207, 15);
			this.messageLabel2.TabIndex = 9;
			this.messageLabel2.Text = "{0}以前のデータは削除可能です。";
			// 
			// ReductDialog
			// 
			this.AutoScaleDimensions = new SizeF(8F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(387, 247);
			this.ControlBox = false;
			this.Controls.Add(this.messageLabel2);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.passwordGroupBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.messageLabel5);
			this.Controls.Add(this.messageLabel4);
			this.Controls.Add(this.newhzkDateTimePicker);
			this.Controls.Add(this.messageLabel3);
			this.Controls.Add(this.messageLabel1);
			this.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Margin = new Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReductDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "販売データの整理";
			this.TopMost = true;
			this.Load += new EventHandler(this.ReductDialog_Load);
			this.passwordGroupBox.ResumeLayout(false);
			this.passwordGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
