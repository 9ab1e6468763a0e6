/*
 * A dialog that exports EOS data for each customer the user checks. On load it checks that the
 * send folder exists, then reads every torisaki row with tskkbn 1 whose optstr contains "21:" into
 * the list. Each list item carries its state for the export: Tag holds the cloned record,
 * SubItems[0].Tag the layout name, SubItems[1] the output file name, and SubItems[2] the result.
 * Clicking OK runs EOSConvert once per checked item, using the chosen date range, slip-number
 * range and resend flag, and keeps going after individual failures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
	public class EOSExportDialog : Form
	{
		/// <summary>
		/// Stored unchanged and passed as the first argument to every EOSConvert.Export call.
		/// </summary>
		private byte trdkbn;

		private IContainer components;

		private ListView listView;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader3;

		private Label messageLabel;

		private Button cancelButton;

		private Button okButton;

		private Label hizukeLabel;

		private Label denpnoWaveLabel;

		private Label denpnoLabel;

		private NumericTextBox bgndnoTextBox;

		private NumericTextBox enddnoTextBox;

		private CheckBox resendCheckBox;

		private DateTimePicker beginDateTimePicker;

		private Label hizukeWaveLabel;

		private DateTimePicker endDateTimePicker;

		private TorisakiMst torisakiMst = new TorisakiMst();

		public EOSExportDialog(byte trdkbn)
		{
			InitializeComponent();

			this.trdkbn = trdkbn;

			if(CompanySetting.sndsel == 1)
			{
				hizukeLabel.Text = "入力日";
				denpnoLabel.Text = "入力番号の範囲";
			}

			// Integer division: sndsel 2 or 3 gives 1 and shows the end date picker, while 0 or 1
			// gives 0. For example, sndsel 3 applies both this label change and the one above.
			if(CompanySetting.sndsel / 2 == 1)
			{
				hizukeLabel.Text += "の範囲";
				hizukeWaveLabel.Visible = true;
				endDateTimePicker.Visible = true;
			}
		}

		private void EOSExportDialog_Load(object sender,EventArgs e)
		{
			if(!Directory.Exists(UserSetting.EOSSendFolder))
			{
				// 出力先ディレクトリが存在しない場合はエラーにして終了
				ApplicationMessage.ShowErrorMessage("EOS送信データ格納場所(" + UserSetting.EOSSendFolder + ")は存在しません");
				// Close is called from Load, so return is needed to skip reading the customer
				// list.
				Close();
				return;
			}

			string sqlCommand =
				"select * from torisaki where tskkbn = 1 and optstr like '%21:%'";

			torisakiMst.OpenSqlDataReader(sqlCommand);

			// One record object is filled on each read, so the same instance is reused across
			// rows.
			TORISAKIREC rec = new TORISAKIREC();

			while(torisakiMst.ReadSqlDataReader(rec) == true)
			{
				TorisakiOption torisakiOption = new TorisakiOption(rec.optstr);

				ListViewItem item = new ListViewItem(new string[] {rec.tsknam,torisakiOption.eosNouhinFile,""}); 

				// 得意先マスタ
				item.Tag = rec.Clone();

				// 出力用のレイアウトファイル名
				item.SubItems[0].Tag = torisakiOption.eosNouhinForm;

				listView.Items.Add(item);
			}

			if(listView.Items.Count == 0)
			{
				ApplicationMessage.ShowErrorMessage("EOS送信が設定されていません");
				Close();
				return;
			}
		}

		private void listView_ItemChecked(object sender,ItemCheckedEventArgs e)
		{
			// OK stays enabled only while at least one item is checked.
			bool f = false;

			for(int i = 0;i < listView.Items.Count;++i)
			{
				if(listView.Items[i].Checked == true)
					f = true;
			}

			okButton.Enabled = f;
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			messageLabel.Text = "EOSデータをエクスポートしています";
			listView.Enabled = false;
			okButton.Enabled = false;
			cancelButton.Enabled = false;

			// エラー件数をクリアします
			int total = 0;
			int errorCnt = 0;

			// 選択された全ての得意先について、以下の処理を繰り返します
			for(int i = 0;i < listView.Items.Count;++i)
			{
				if (listView.Items[i].Checked == false)
					continue;

				// 選択された得意先の件数を増やします
				total++;

				// Each customer gets its own try block, so one failed export is recorded in its
				// Result column and the loop moves on to the next.
				try
				{
					listView.Items[i].SubItems[2].Text = "実行中";
					Export(listView.Items[i]);
					listView.Items[i].SubItems[2].Text = "完了";
				}
				catch(Exception ex)
				{
					// メッセージ表示
					ApplicationMessage.ShowErrorMessage(ex.Message);

					// リストに結果を表示します
					listView.Items[i].SubItems[2].Text = ex.Message;

					// エラー件数をインクリメントします
					++errorCnt;
				}
			}

			// 処理終了をメッセージラベルに表示します
			messageLabel.Text = "EOSデータのエクスポートが終了しました";

			if (errorCnt == 0)
			{
				// エラーがなければ成功の旨を表示します
				ApplicationMessage.ShowInfomation("全てのEOSデータのエクスポートに成功しました");
			}
			else
			{
				// エラーがあれば、その旨を表示します
				ApplicationMessage.ShowErrorMessage(string.Format
					("{0} 件中 {1} 件のEOSデータのエクスポートに失敗しました",
					total, errorCnt));
			}

			// 処理が終了したのでダイアログを閉じます
			this.DialogResult = DialogResult.OK;
		}

		private void Export(ListViewItem item)
		{
			TORISAKIREC rec = (TORISAKIREC)item.Tag;
			string layoutName = (string)item.SubItems[0].Tag;

			// 送信データ作成インスタンスを生成します
			EOSConvert eosConvert = new EOSConvert();

			// レイアウトファイルをロードします
			eosConvert.LoadLayout(MyApplication.GetApplicationFileFullName(layoutName + ".sly"),true);

			DateTime bgnd = beginDateTimePicker.Value.Date;
			// When the end picker is hidden (sndsel 0 or 1), the range collapses to the single
			// begin date.
			DateTime endd = CompanySetting.sndsel / 2 == 0 ? beginDateTimePicker.Value.Date : endDateTimePicker.Value;

			// MaxLength 9 limits the slip numbers to at most 999,999,999, which fits in an int, so
			// the decimal-to-int cast cannot overflow.
			eosConvert.Export(trdkbn,rec.tskcod,
				Path.Combine(UserSetting.EOSSendFolder,item.SubItems[1].Text),
				bgnd,endd,
				(int)bgndnoTextBox.Value,(int)enddnoTextBox.Value,
				resendCheckBox.Checked);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.messageLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.hizukeLabel = new System.Windows.Forms.Label();
			this.denpnoWaveLabel = new System.Windows.Forms.Label();
			this.denpnoLabel = new System.Windows.Forms.Label();
			this.bgndnoTextBox = new FenviVan.NumericTextBox();
			this.enddnoTextBox = new FenviVan.NumericTextBox();
			this.resendCheckBox = new System.Windows.Forms.CheckBox();
			this.beginDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.hizukeWaveLabel = new System.Windows.Forms.Label();
			this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.CheckBoxes = true;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			this.listView.Dock = System.Windows.Forms.DockStyle.Top;
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.Location = new System.Drawing.Point(0, 20);
			this.listView.Margin = new System.Windows.Forms.Padding(4);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(624, 193);
			this.listView.TabIndex = 1;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "得意先名";
			this.columnHeader1.Width = 250;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "データファイル名";
			this.columnHeader2.Width = 281;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "結果";
			this.columnHeader3.Width = 87;
			// 
			// messageLabel
			// 
			this.messageLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.messageLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.messageLabel.Location = new System.Drawing.Point(0, 0);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(624, 20);
			this.messageLabel.TabIndex = 0;
			this.messageLabel.Text = "エクスポートする得意先を選択して実行ボタンを押して下さい。";
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(316, 291);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 28);
			this.cancelButton.TabIndex = 12;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(236, 291);
			this.okButton.Margin = new System.Windows.Forms.Padding(4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 28);
			this.okButton.TabIndex = 11;
			this.okButton.Text = "実行";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// hizukeLabel
			// 
			this.hizukeLabel.AutoSize = true;
			this.hizukeLabel.Location = new System.Drawing.Point(8, 226);
			this.hizukeLabel.Name = "hizukeLabel";
			this.hizukeLabel.Size = new System.Drawing.Size(52, 15);
			this.hizukeLabel.TabIndex = 2;
			this.hizukeLabel.Text = "納品日";
			// 
			// denpnoWaveLabel
			// 
			this.denpnoWaveLabel.AutoSize = true;
			this.denpnoWaveLabel.Location = new System.Drawing.Point(209, 252);
			this.denpnoWaveLabel.Name = "denpnoWaveLabel";
			this.denpnoWaveLabel.Size = new System.Drawing.Size(22, 15);
			this.denpnoWaveLabel.TabIndex = 8;
			this.denpnoWaveLabel.Text = "～";
			// 
			// denpnoLabel
			// 
			this.denpnoLabel.AutoSize = true;
			this.denpnoLabel.Location = new System.Drawing.Point(8, 254);
			this.denpnoLabel.Name = "denpnoLabel";
			this.denpnoLabel.Size = new System.Drawing.Size(109, 15);
			this.denpnoLabel.TabIndex = 6;
			this.denpnoLabel.Text = "伝票番号の範囲";
			// 
			// bgndnoTextBox
			// 
			this.bgndnoTextBox.Format = "#########";
			this.bgndnoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.bgndnoTextBox.Location = new System.Drawing.Point(123, 248);
			this.bgndnoTextBox.MaxLength = 9;
			this.bgndnoTextBox.Name = "bgndnoTextBox";
			this.bgndnoTextBox.Sign = false;
			this.bgndnoTextBox.Size = new System.Drawing.Size(80, 22);
			this.bgndnoTextBox.TabIndex = 7;
			this.bgndnoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.bgndnoTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// enddnoTextBox
			// 
			this.enddnoTextBox.Format = "#########";
			this.enddnoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.enddnoTextBox.Location = new System.Drawing.Point(237, 248);
			this.enddnoTextBox.MaxLength = 9;
			this.enddnoTextBox.Name = "enddnoTextBox";
			this.enddnoTextBox.Sign = false;
			this.enddnoTextBox.Size = new System.Drawing.Size(80, 22);
			this.enddnoTextBox.TabIndex = 9;
			this.enddnoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.enddnoTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// resendCheckBox
			// 
			this.resendCheckBox.AutoSize = true;
			this.resendCheckBox.Location = new System.Drawing.Point(12, 282);
			this.resendCheckBox.Name = "resendCheckBox";
			this.resendCheckBox.Size = new System.Drawing.Size(71, 19);
			this.resendCheckBox.TabIndex = 10;
			this.resendCheckBox.Text = "再送信";
			this.resendCheckBox.UseVisualStyleBackColor = true;
			// 
			// beginDateTimePicker
			// 
			this.beginDateTimePicker.Location = new System.Drawing.Point(123, 220);
			this.beginDateTimePicker.Name = "beginDateTimePicker";
			this.beginDateTimePicker.Size = new System.Drawing.Size(146, 22);
			this.beginDateTimePicker.TabIndex = 3;
			// 
			// hizukeWaveLabel
			// 
			this.hizukeWaveLabel.AutoSize = true;
			this.hizukeWaveLabel.Location = new System.Drawing.Point(275, 224);
			this.hizukeWaveLabel.Name = "hizukeWaveLabel";
			this.hizukeWaveLabel.Size = new System.Drawing.Size(22, 15);
			this.hizukeWaveLabel.TabIndex = 4;
			this.hizukeWaveLabel.Text = "～";
			this.hizukeWaveLabel.Visible = false;
			// 
			// endDateTimePicker
			// 
			this.endDateTimePicker.Location = new System.Drawing.Point(303, 220);
			this.endDateTimePicker.Name = "endDateTimePicker";
			this.endDateTimePicker.Size = new System.Drawing.Size(146, 22);
			this.endDateTimePicker.TabIndex = 5;
			this.endDateTimePicker.Visible = false;
			// 
			// EOSExportDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(624, 325);
			this.Controls.Add(this.endDateTimePicker);
			this.Controls.Add(this.hizukeWaveLabel);
			this.Controls.Add(this.beginDateTimePicker);
			this.Controls.Add(this.resendCheckBox);
			this.Controls.Add(this.enddnoTextBox);
			this.Controls.Add(this.bgndnoTextBox);
			this.Controls.Add(this.denpnoWaveLabel);
			this.Controls.Add(this.denpnoLabel);
			this.Controls.Add(this.hizukeLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.listView);
			this.Controls.Add(this.messageLabel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EOSExportDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "EOSデータのエクスポート";
			this.Load += new System.EventHandler(this.EOSExportDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
