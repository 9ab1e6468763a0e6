/*
 * Shows one row per PDF, with the recipient looked up in the partner master. On send, each row
 * gets a subject and body built from the chosen template, and its file is mailed in list order,
 * one awaited send at a time. A row's Tag holds the partner record, the slip record (null for
 * invoices) and the file path, and the send loop reads them back by position. The kind given to
 * the constructor picks the title, the built-in template, the company template list and the
 * remembered user choice, so it must be 0, 1 or 2.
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
	/// <summary>
	/// 伝票・請求書の PDF をメールで送るダイアログです。AddMail で送る PDF を並べ、
	/// 選んだテンプレート（.mtp）から MailText で件名と本文を作り、SendMail で 1 通ずつ送ります。
	/// 1 通ごとの結果は OnSendCompleted で呼び出し元に知らせます。
	/// </summary>
	public class SendMailDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// 送信結果
		/// </summary>
		public class SendMailEventArgs : EventArgs
		{
			/// <summary>
			/// True only when SendMail.Send finished without throwing.
			/// </summary>
			public bool success;
			/// <summary>
			/// 伝票を送ったときの伝票レコード（請求書では null）
			/// </summary>
			public HANBAIREC hanbaiRec;
			public string tskcod;

			public SendMailEventArgs(bool success, HANBAIREC hanbaiRec, string tskcod)
			{
				this.success = success;
				this.hanbaiRec = hanbaiRec;
				this.tskcod = tskcod;
			}
		}

		public delegate void SendMailEventHandler(object sender, SendMailEventArgs e);

		/// <summary>
		/// 1 通の送信が終わるたびに起きる
		/// </summary>
		public event SendMailEventHandler OnSendCompleted;

		/// <summary>
		/// メールの種類ごとの既定のテンプレート名（0:請求書 1:売上伝票 2:見積書）
		/// </summary>
		private static readonly string[] defaultTemplateName = { "請求書送付のご案内", "売上伝票送付のご案内", "見積書送付のご案内" };

		/// <summary>
		/// Index into every per-kind array in this class. A value outside 0–2 throws
		/// IndexOutOfRangeException when the constructor builds the title.
		/// </summary>
		private int kind;
		private DateTime bgnday;
		private DateTime endday;
		/// <summary>
		/// One master instance is reused for every AddItem lookup.
		/// </summary>
		private TorisakiMst torisakiMst = new TorisakiMst();

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.ColumnHeader addressColumnHeader;
		private System.Windows.Forms.ColumnHeader fileColumnHeader;
		private System.Windows.Forms.ColumnHeader resultColumnHeader;
		private System.Windows.Forms.Label templateLabel;
		private System.Windows.Forms.ComboBox templateComboBox;
		private System.Windows.Forms.Button sendButton;
		private System.Windows.Forms.Button closeButton;

		/// <param name="kind">0:請求書 1:売上伝票 2:見積書</param>
		/// <param name="bgnday">請求期間の開始日（伝票では作成日）</param>
		/// <param name="endday">請求期間の終了日（伝票では作成日）</param>
		public SendMailDialog(int kind, DateTime bgnday, DateTime endday)
		{
			InitializeComponent();

			this.kind = kind;
			this.bgnday = bgnday;
			this.endday = endday;
			this.Text = new string[] { "請求書", "売上伝票", "見積書" }[kind] + "のメール送付";

			// テンプレートは既定のものと会社設定に登録したもの。前回選んだものを初めに選んでおく
			List<string> names = new List<string>();
			// The built-in name always comes first, so index 0 is the fallback. Company names
			// follow, skipping blanks and repeats. Example: a company list {"", "A", "A"} gives
			// [built-in, "A"].
			names.Add(defaultTemplateName[kind]);
			foreach (string name in this.CompanyTemplateNames)
			{
				if (name != string.Empty && !names.Contains(name))
					names.Add(name);
			}
			this.templateComboBox.Items.AddRange(names.ToArray());
			// A remembered name that is no longer offered gives -1, which selects the built-in
			// template.
			int index = names.IndexOf(this.LastTemplateName);
			this.templateComboBox.SelectedIndex = (index < 0 ? 0 : index);
		}

		private List<string> CompanyTemplateNames
		{
			// Builds all three lists on every call and returns the one for kind.
			get { return new List<string>[] { CompanySetting.SeikyuMailTemplateName, CompanySetting.NouhinMailTemplateName, CompanySetting.MitumoriMailTemplateName }[this.kind]; }
		}

		private string LastTemplateName
		{
			get { return new string[] { UserSetting.SeikyuMailTemplateName, UserSetting.NouhinMailTemplateName, UserSetting.MitumoriMailTemplateName }[this.kind]; }
			set
			{
				// Any kind other than 0 or 1 is stored in the estimate setting.
				switch (this.kind)
				{
					case 0: UserSetting.SeikyuMailTemplateName = value; break;
					case 1: UserSetting.NouhinMailTemplateName = value; break;
					default: UserSetting.MitumoriMailTemplateName = value; break;
				}
				UserSetting.Modified = true;
			}
		}

		/// <summary>
		/// 伝票の PDF を送り先に加える（送り先は伝票の取引先）
		/// </summary>
		public void AddMail(HANBAIREC hanbaiRec, string fileName)
		{
			this.AddItem(hanbaiRec.tskkbn, hanbaiRec.tskcod, hanbaiRec, fileName);
		}

		/// <summary>
		/// 請求書の PDF を送り先に加える（送り先は得意先）
		/// </summary>
		public void AddMail(string tskcod, string fileName)
		{
			// Invoices always go to partner class 1 and carry no slip record, so subscribers
			// receive hanbaiRec as null.
			this.AddItem(1, tskcod, null, fileName);
		}

		private void AddItem(byte tskkbn, string tskcod, HANBAIREC hanbaiRec, string fileName)
		{
			TORISAKIREC torisakiRec = new TORISAKIREC();
			this.torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
			// The result column starts empty and is filled in by the send loop. The Tag order
			// (partner, slip, path) is what sendButton_Click casts by index.
			ListViewItem item = new ListViewItem(new string[] { this.torisakiMst.GetShortName(torisakiRec), torisakiRec.email, Path.GetFileName(fileName), "" });
			item.Tag = new object[] { torisakiRec, hanbaiRec, fileName };
			this.listView.Items.Add(item);
			// Send stays disabled until at least one row exists.
			this.sendButton.Enabled = true;
		}

		private async void sendButton_Click(object sender, EventArgs e)
		{
			string templateName = (string)this.templateComboBox.SelectedItem;
			// The choice is remembered before any mail goes out, so it is kept even if every send
			// fails.
			this.LastTemplateName = templateName;
			// The handler yields to the message loop at each await. Disabling these stops a second
			// loop from starting and the template from changing while the loop runs.
			this.sendButton.Enabled = false;
			this.closeButton.Enabled = false;
			this.templateComboBox.Enabled = false;

			int errorCnt = 0;
			foreach (ListViewItem item in this.listView.Items)
			{
				object[] tag = (object[])item.Tag;
				TORISAKIREC torisakiRec = (TORISAKIREC)tag[0];
				HANBAIREC hanbaiRec = (HANBAIREC)tag[1];
				bool success = false;

				item.SubItems[3].Text = "送信中";
				// A fresh MailText per row builds the text from that row's partner, its slip and
				// the dialog's dates. If CreateText returns false, the row counts as failed
				// without a send attempt.
				MailText mailText = new MailText();
				// テンプレートの読込みに失敗したときは MailText がエラーを表示する
				if (mailText.CreateText(this.kind, templateName, torisakiRec, hanbaiRec, this.bgnday, this.endday))
				{
					try
					{
						// Awaiting here sends one mail at a time in list order, with the row's
						// file as the only attachment.
						await SendMail.Send(torisakiRec.email, torisakiRec.tsknam, mailText.Subject, mailText.Body, new string[] { (string)tag[2] });
						success = true;
					}
					catch (Exception ex)
					{
						// The exception text stays in the result column, because success is still
						// false below.
						item.SubItems[3].Text = ex.Message;
					}
				}
				if (success)
					item.SubItems[3].Text = "送信済";
				else
					errorCnt++;

				// Raised for every row, failed or not, as soon as that row's result is known.
				if (this.OnSendCompleted != null)
					this.OnSendCompleted(this, new SendMailEventArgs(success, hanbaiRec, torisakiRec.tskcod));
			}

			// Only Close comes back, so this loop cannot be started again from the same list.
			this.closeButton.Enabled = true;
			// Example: 5 rows with 2 failures gives "5 件中 2 件…".
			if (errorCnt == 0)
				ApplicationMessage.ShowInfomation("全てのメールを送信しました");
			else
				ApplicationMessage.ShowErrorMessage(string.Format("{0} 件中 {1} 件のメールが送信できませんでした", this.listView.Items.Count, errorCnt));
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
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.addressColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.fileColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.resultColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.templateLabel = new System.Windows.Forms.Label();
			this.templateComboBox = new System.Windows.Forms.ComboBox();
			this.sendButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.addressColumnHeader,
            this.fileColumnHeader,
            this.resultColumnHeader});
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(680, 240);
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// nameColumnHeader
			// 
			this.nameColumnHeader.Text = "取引先名";
			this.nameColumnHeader.Width = 160;
			// 
			// addressColumnHeader
			// 
			this.addressColumnHeader.Text = "メールアドレス";
			this.addressColumnHeader.Width = 200;
			// 
			// fileColumnHeader
			// 
			this.fileColumnHeader.Text = "添付ファイル";
			this.fileColumnHeader.Width = 200;
			// 
			// resultColumnHeader
			// 
			this.resultColumnHeader.Text = "結果";
			this.resultColumnHeader.Width = 116;
			// 
			// templateLabel
			// 
			this.templateLabel.AutoSize = true;
			this.templateLabel.Location = new System.Drawing.Point(8, 254);
			this.templateLabel.Name = "templateLabel";
			this.templateLabel.Size = new System.Drawing.Size(82, 15);
			this.templateLabel.TabIndex = 1;
			this.templateLabel.Text = "テンプレート";
			// 
			// templateComboBox
			// 
			this.templateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.templateComboBox.Location = new System.Drawing.Point(100, 250);
			this.templateComboBox.Name = "templateComboBox";
			this.templateComboBox.Size = new System.Drawing.Size(260, 23);
			this.templateComboBox.TabIndex = 2;
			// 
			// sendButton
			// 
			this.sendButton.Enabled = false;
			this.sendButton.Location = new System.Drawing.Point(520, 248);
			this.sendButton.Name = "sendButton";
			this.sendButton.Size = new System.Drawing.Size(72, 28);
			this.sendButton.TabIndex = 3;
			this.sendButton.Text = "送信";
			this.sendButton.UseVisualStyleBackColor = true;
			this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(600, 248);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(72, 28);
			this.closeButton.TabIndex = 4;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// SendMailDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(680, 286);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.sendButton);
			this.Controls.Add(this.templateComboBox);
			this.Controls.Add(this.templateLabel);
			this.Controls.Add(this.listView);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SendMailDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
