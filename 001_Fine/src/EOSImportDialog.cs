using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
	/// <summary>
	/// EOS受信データ（発注データ）を取り込むダイアログです。EOSExportDialog の対になります。
	/// 取引先オプションの EOS発注レイアウト（20）と EOS発注ファイル（30）を使い、
	/// EOS受信フォルダのファイルを EOSConvert.Import で伝票にします。
	/// </summary>
	public class EOSImportDialog : Form
	{
		private byte trdkbn;

		private IContainer components = null;
		private ListView listView;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private Label messageLabel;
		private Button cancelButton;
		private Button okButton;

		private TorisakiMst torisakiMst = new TorisakiMst();

		public EOSImportDialog(byte trdkbn)
		{
			InitializeComponent();

			this.trdkbn = trdkbn;
		}

		private void EOSImportDialog_Load(object sender, EventArgs e)
		{
			if (!Directory.Exists(UserSetting.EOSReceiveFolder))
			{
				ApplicationMessage.ShowErrorMessage("EOS受信データ格納場所(" + UserSetting.EOSReceiveFolder + ")は存在しません");
				Close();
				return;
			}

			torisakiMst.OpenSqlDataReader("select * from torisaki where tskkbn = 1 and optstr like '%20:%'");
			TORISAKIREC rec = new TORISAKIREC();
			while (torisakiMst.ReadSqlDataReader(rec) == true)
			{
				TorisakiOption torisakiOption = new TorisakiOption(rec.optstr);
				string fileName = Path.Combine(UserSetting.EOSReceiveFolder, torisakiOption.eosHatchuFile);
				ListViewItem item = new ListViewItem(new string[] { rec.tsknam, torisakiOption.eosHatchuFile, File.Exists(fileName) ? "" : "データなし" });
				item.Tag = rec.Clone();
				// 読込み用のレイアウトファイル名
				item.SubItems[0].Tag = torisakiOption.eosHatchuForm;
				// 受信データのある取引先だけを初めから選んでおく
				item.Checked = File.Exists(fileName);
				listView.Items.Add(item);
			}
			torisakiMst.CloseSqlDataReader();
			// Mono は追加前に付けたチェックで ItemChecked を起こさないので、実行ボタンをここで合わせる
			okButton.Enabled = listView.CheckedItems.Count > 0;

			if (listView.Items.Count == 0)
			{
				ApplicationMessage.ShowErrorMessage("EOS受信が設定されていません");
				Close();
			}
		}

		private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			okButton.Enabled = listView.CheckedItems.Count > 0;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			messageLabel.Text = "EOSデータをインポートしています";
			listView.Enabled = false;
			okButton.Enabled = false;
			cancelButton.Enabled = false;

			int total = 0;
			int errorCnt = 0;
			foreach (ListViewItem item in listView.CheckedItems)
			{
				total++;
				// 失敗した取引先は結果欄に理由を出し、残りの取引先は続けて取り込む
				try
				{
					item.SubItems[2].Text = "実行中";
					TORISAKIREC rec = (TORISAKIREC)item.Tag;
					EOSConvert eosConvert = new EOSConvert();
					eosConvert.LoadLayout(MyApplication.GetApplicationFileFullName((string)item.SubItems[0].Tag + ".rly"), false);
					eosConvert.Import(trdkbn, rec.tskcod, Path.Combine(UserSetting.EOSReceiveFolder, item.SubItems[1].Text));
					item.SubItems[2].Text = "完了";
				}
				catch (Exception ex)
				{
					ApplicationMessage.ShowErrorMessage(ex.Message);
					item.SubItems[2].Text = ex.Message;
					++errorCnt;
				}
			}

			messageLabel.Text = "EOSデータのインポートが終了しました";
			if (errorCnt == 0)
			{
				ApplicationMessage.ShowInfomation("全てのEOSデータのインポートに成功しました");
			}
			else
			{
				ApplicationMessage.ShowErrorMessage(string.Format("{0} 件中 {1} 件のEOSデータのインポートに失敗しました", total, errorCnt));
			}
			this.DialogResult = DialogResult.OK;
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
		private void InitializeComponent()
		{
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.messageLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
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
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(624, 193);
			this.listView.TabIndex = 1;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "取引先名";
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
			this.messageLabel.Location = new System.Drawing.Point(0, 0);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(624, 20);
			this.messageLabel.TabIndex = 0;
			this.messageLabel.Text = "インポートする取引先を選択して実行ボタンを押して下さい。";
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(316, 224);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 28);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(236, 224);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 28);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "実行";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// EOSImportDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(624, 264);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.listView);
			this.Controls.Add(this.messageLabel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EOSImportDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "EOSデータのインポート";
			this.Load += new System.EventHandler(this.EOSImportDialog_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
