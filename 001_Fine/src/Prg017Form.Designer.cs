namespace Fine
{
	partial class Prg017Form
	{
		/// <summary>
		/// の必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.mailButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.sendCheckBox = new System.Windows.Forms.CheckBox();
            this.yoteiCheckBox = new System.Windows.Forms.CheckBox();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.editButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createPDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remakePDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewPDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.checkThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkSendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uncheckThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncheckAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mailMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendCheckedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yetCheckBox = new System.Windows.Forms.CheckBox();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.editMenu.SuspendLayout();
            this.mailMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mailButton
            // 
            this.mailButton.Location = new System.Drawing.Point(96, 3);
            this.mailButton.Margin = new System.Windows.Forms.Padding(4);
            this.mailButton.Name = "mailButton";
            this.mailButton.Size = new System.Drawing.Size(80, 24);
            this.mailButton.TabIndex = 0;
            this.mailButton.Text = "メール";
            this.mailButton.UseVisualStyleBackColor = true;
            this.mailButton.Click += new System.EventHandler(this.mailButton_Click);
            // 
            // conditionButton
            // 
            this.conditionButton.Location = new System.Drawing.Point(4, 3);
            this.conditionButton.Margin = new System.Windows.Forms.Padding(5);
            this.conditionButton.Name = "conditionButton";
            this.conditionButton.Size = new System.Drawing.Size(50, 24);
            this.conditionButton.TabIndex = 0;
            this.conditionButton.Text = "条件";
            this.conditionButton.UseVisualStyleBackColor = true;
            this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(184, 3);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 24);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.yetCheckBox);
            this.topPanel.Controls.Add(this.sendCheckBox);
            this.topPanel.Controls.Add(this.yoteiCheckBox);
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 3;
            // 
            // sendCheckBox
            // 
            this.sendCheckBox.AutoSize = true;
            this.sendCheckBox.Location = new System.Drawing.Point(376, 6);
            this.sendCheckBox.Name = "sendCheckBox";
            this.sendCheckBox.Size = new System.Drawing.Size(130, 19);
            this.sendCheckBox.TabIndex = 3;
            this.sendCheckBox.Text = "メール送付済のみ";
            this.sendCheckBox.UseVisualStyleBackColor = true;
            this.sendCheckBox.Visible = false;
            this.sendCheckBox.CheckedChanged += new System.EventHandler(this.sendCheckBox_CheckedChanged);
            // 
            // yoteiCheckBox
            // 
            this.yoteiCheckBox.AutoSize = true;
            this.yoteiCheckBox.Location = new System.Drawing.Point(225, 6);
            this.yoteiCheckBox.Name = "yoteiCheckBox";
            this.yoteiCheckBox.Size = new System.Drawing.Size(145, 19);
            this.yoteiCheckBox.TabIndex = 2;
            this.yoteiCheckBox.Text = "メール送付予定のみ";
            this.yoteiCheckBox.UseVisualStyleBackColor = true;
            this.yoteiCheckBox.Visible = false;
            this.yoteiCheckBox.CheckedChanged += new System.EventHandler(this.yoteiCheckBox_CheckedChanged);
            // 
            // conditionLabel
            // 
            this.conditionLabel.AutoSize = true;
            this.conditionLabel.Location = new System.Drawing.Point(56, 7);
            this.conditionLabel.Name = "conditionLabel";
            this.conditionLabel.Size = new System.Drawing.Size(0, 15);
            this.conditionLabel.TabIndex = 1;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.editButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.mailButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
            this.bottomPanel.TabIndex = 5;
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(8, 3);
            this.editButton.Margin = new System.Windows.Forms.Padding(4);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(80, 24);
            this.editButton.TabIndex = 4;
            this.editButton.Text = "編集";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // scrollWnd
            // 
            this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
            this.scrollWnd.DataSize = new System.Drawing.Size(100, 100);
            this.scrollWnd.DataUnitHeight = 16;
            this.scrollWnd.DataUnitWidth = 100;
            this.scrollWnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollWnd.FooterHeight = 0;
            this.scrollWnd.HeaderHeight = 20;
            this.scrollWnd.Location = new System.Drawing.Point(0, 30);
            this.scrollWnd.Margin = new System.Windows.Forms.Padding(5);
            this.scrollWnd.Name = "scrollWnd";
            this.scrollWnd.NameWidth = 200;
            this.scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.scrollWnd.SelectedColumnIndex = -1;
            this.scrollWnd.SelectedColumnRecord = null;
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.SelectedRowRecord = null;
            this.scrollWnd.Size = new System.Drawing.Size(1016, 414);
            this.scrollWnd.TabIndex = 4;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
            this.scrollWnd.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseDoubleClick);
            // 
            // editMenu
            // 
            this.editMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createPDFMenuItem,
            this.remakePDFMenuItem,
            this.deletePDFMenuItem,
            this.toolStripSeparator2,
            this.viewPDFMenuItem,
            this.toolStripSeparator3,
            this.checkThisMenuItem,
            this.checkAllMenuItem,
            this.checkSendMenuItem,
            this.toolStripSeparator1,
            this.uncheckThisMenuItem,
            this.uncheckAllMenuItem});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new System.Drawing.Size(318, 220);
            // 
            // createPDFMenuItem
            // 
            this.createPDFMenuItem.Name = "createPDFMenuItem";
            this.createPDFMenuItem.Size = new System.Drawing.Size(317, 22);
            this.createPDFMenuItem.Text = "売上伝票PDFを作成";
            this.createPDFMenuItem.Click += new System.EventHandler(this.createPDFMenuItem_Click);
            // 
            // remakePDFMenuItem
            // 
            this.remakePDFMenuItem.Name = "remakePDFMenuItem";
            this.remakePDFMenuItem.Size = new System.Drawing.Size(317, 22);
            this.remakePDFMenuItem.Text = "この売上伝票PDFを再作成";
            this.remakePDFMenuItem.Click += new System.EventHandler(this.remakePDFMenuItem_Click);
            // 
            // deletePDFMenuItem
            // 
            this.deletePDFMenuItem.Name = "deletePDFMenuItem";
            this.deletePDFMenuItem.Size = new System.Drawing.Size(317, 22);
            this.deletePDFMenuItem.Text = "この売上伝票PDFを削除";
            this.deletePDFMenuItem.Click += new System.EventHandler(this.deletePDFMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(314, 6);
            // 
            // viewPDFMenuItem
            // 
            this.viewPDFMenuItem.Name = "viewPDFMenuItem";
            this.viewPDFMenuItem.Size = new System.Drawing.Size(317, 22);
            this.viewPDFMenuItem.Text = "この売上伝票を見る";
            this.viewPDFMenuItem.Click += new System.EventHandler(this.viewPDFMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(314, 6);
            // 
            // checkThisMenuItem
            // 
            this.checkThisMenuItem.Name = "checkThisMenuItem";
            this.checkThisMenuItem.Size = new System.Drawing.Size(317, 22);
            this.checkThisMenuItem.Text = "この売上伝票の送付予定にチェックする";
            this.checkThisMenuItem.Click += new System.EventHandler(this.checkThisMenuItem_Click);
            // 
            // checkAllMenuItem
            // 
            this.checkAllMenuItem.Name = "checkAllMenuItem";
            this.checkAllMenuItem.Size = new System.Drawing.Size(317, 22);
            this.checkAllMenuItem.Text = "全売上伝票の送付予定にチェックする";
            this.checkAllMenuItem.Click += new System.EventHandler(this.checkAllMenuItem_Click);
            // 
            // checkSendMenuItem
            // 
            this.checkSendMenuItem.Name = "checkSendMenuItem";
            this.checkSendMenuItem.Size = new System.Drawing.Size(317, 22);
            this.checkSendMenuItem.Text = "送付設定された売上伝票の送付予定にチェックする";
            this.checkSendMenuItem.Click += new System.EventHandler(this.checkSendMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(314, 6);
            // 
            // uncheckThisMenuItem
            // 
            this.uncheckThisMenuItem.Name = "uncheckThisMenuItem";
            this.uncheckThisMenuItem.Size = new System.Drawing.Size(317, 22);
            this.uncheckThisMenuItem.Text = "この売上伝票の送付予定チェックを外す";
            this.uncheckThisMenuItem.Click += new System.EventHandler(this.uncheckThisMenuItem_Click);
            // 
            // uncheckAllMenuItem
            // 
            this.uncheckAllMenuItem.Name = "uncheckAllMenuItem";
            this.uncheckAllMenuItem.Size = new System.Drawing.Size(317, 22);
            this.uncheckAllMenuItem.Text = "全売上伝票の送付予定チェックを外す";
            this.uncheckAllMenuItem.Click += new System.EventHandler(this.uncheckAllMenuItem_Click);
            // 
            // mailMenu
            // 
            this.mailMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendThisMenuItem,
            this.sendCheckedMenuItem});
            this.mailMenu.Name = "mailManu";
            this.mailMenu.Size = new System.Drawing.Size(296, 48);
            // 
            // sendThisMenuItem
            // 
            this.sendThisMenuItem.Name = "sendThisMenuItem";
            this.sendThisMenuItem.Size = new System.Drawing.Size(295, 22);
            this.sendThisMenuItem.Text = "この売上伝票をメールで送る";
            this.sendThisMenuItem.Click += new System.EventHandler(this.sendThisMenuItem_Click);
            // 
            // sendCheckedMenuItem
            // 
            this.sendCheckedMenuItem.Name = "sendCheckedMenuItem";
            this.sendCheckedMenuItem.Size = new System.Drawing.Size(295, 22);
            this.sendCheckedMenuItem.Text = "送付予定にチェックした売上伝票をメールで送る";
            this.sendCheckedMenuItem.Click += new System.EventHandler(this.sendCheckedMenuItem_Click);
            // 
            // yetCheckBox
            // 
            this.yetCheckBox.AutoSize = true;
            this.yetCheckBox.Location = new System.Drawing.Point(512, 6);
            this.yetCheckBox.Name = "yetCheckBox";
            this.yetCheckBox.Size = new System.Drawing.Size(130, 19);
            this.yetCheckBox.TabIndex = 4;
            this.yetCheckBox.Text = "メール未送付のみ";
            this.yetCheckBox.UseVisualStyleBackColor = true;
            this.yetCheckBox.Visible = false;
            this.yetCheckBox.Click += new System.EventHandler(this.sendCheckBox_CheckedChanged);
            // 
            // Prg017Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 474);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Prg017Form";
            this.Text = "売上伝票PDF一覧";
            this.Shown += new System.EventHandler(this.Prg017Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.editMenu.ResumeLayout(false);
            this.mailMenu.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button mailButton;
		private System.Windows.Forms.Button conditionButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.CheckBox sendCheckBox;
		private System.Windows.Forms.CheckBox yoteiCheckBox;
		private System.Windows.Forms.ContextMenuStrip editMenu;
		private System.Windows.Forms.ToolStripMenuItem createPDFMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkThisMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkAllMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem checkSendMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uncheckAllMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uncheckThisMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem remakePDFMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deletePDFMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewPDFMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ContextMenuStrip mailMenu;
		private System.Windows.Forms.ToolStripMenuItem sendThisMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sendCheckedMenuItem;
		private System.Windows.Forms.CheckBox yetCheckBox;
	}
}
