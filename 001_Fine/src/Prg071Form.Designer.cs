namespace Fine
{
	partial class Prg071Form
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.printButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.fileButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addTorisakiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addTorisakiRangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addKonyusyaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addMikonyusyaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteTorisakiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.listPrintMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bottomPanel.SuspendLayout();
			this.editMenu.SuspendLayout();
			this.printMenu.SuspendLayout();
			this.fileMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point(96, 3);
			this.printButton.Margin = new System.Windows.Forms.Padding(4);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(80, 24);
			this.printButton.TabIndex = 0;
			this.printButton.Text = "印刷";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(272, 3);
			this.closeButton.Margin = new System.Windows.Forms.Padding(4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(80, 24);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.fileButton);
			this.bottomPanel.Controls.Add(this.editButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 444);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
			this.bottomPanel.TabIndex = 5;
			// 
			// fileButton
			// 
			this.fileButton.Location = new System.Drawing.Point(184, 3);
			this.fileButton.Margin = new System.Windows.Forms.Padding(4);
			this.fileButton.Name = "fileButton";
			this.fileButton.Size = new System.Drawing.Size(80, 24);
			this.fileButton.TabIndex = 1;
			this.fileButton.Text = "ファイル";
			this.fileButton.UseVisualStyleBackColor = true;
			this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
			// 
			// editButton
			// 
			this.editButton.Location = new System.Drawing.Point(8, 3);
			this.editButton.Margin = new System.Windows.Forms.Padding(4);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(80, 24);
			this.editButton.TabIndex = 3;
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
			this.scrollWnd.Location = new System.Drawing.Point(0, 0);
			this.scrollWnd.Margin = new System.Windows.Forms.Padding(5);
			this.scrollWnd.Name = "scrollWnd";
			this.scrollWnd.NameWidth = 200;
			this.scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.scrollWnd.SelectedColumnIndex = -1;
			this.scrollWnd.SelectedColumnRecord = null;
			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.SelectedRowRecord = null;
			this.scrollWnd.Size = new System.Drawing.Size(1016, 444);
			this.scrollWnd.TabIndex = 4;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
			// 
			// editMenu
			// 
			this.editMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.addTorisakiMenuItem,
				this.addTorisakiRangeMenuItem,
				this.addKonyusyaMenuItem,
				this.addMikonyusyaMenuItem,
				this.toolStripSeparator1,
				this.deleteTorisakiMenuItem,
				this.clearListMenuItem});
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new System.Drawing.Size(257, 142);
			// 
			// addTorisakiMenuItem
			// 
			this.addTorisakiMenuItem.Name = "addTorisakiMenuItem";
			this.addTorisakiMenuItem.Size = new System.Drawing.Size(256, 22);
			this.addTorisakiMenuItem.Text = "リストに個別に顧客を追加...";
			this.addTorisakiMenuItem.Click += new System.EventHandler(this.addTorisakiMenuItem_Click);
			// 
			// addTorisakiRangeMenuItem
			// 
			this.addTorisakiRangeMenuItem.Name = "addTorisakiRangeMenuItem";
			this.addTorisakiRangeMenuItem.Size = new System.Drawing.Size(256, 22);
			this.addTorisakiRangeMenuItem.Text = "リストに範囲指定で顧客を追加...";
			this.addTorisakiRangeMenuItem.Click += new System.EventHandler(this.addTorisakiRangeMenuItem_Click);
			// 
			// addKonyusyaMenuItem
			// 
			this.addKonyusyaMenuItem.Name = "addKonyusyaMenuItem";
			this.addKonyusyaMenuItem.Size = new System.Drawing.Size(256, 22);
			this.addKonyusyaMenuItem.Text = "リストに購入者を追加...";
			this.addKonyusyaMenuItem.Click += new System.EventHandler(this.addKonyusyaMenuItem_Click);
			// 
			// addMikonyusyaMenuItem
			// 
			this.addMikonyusyaMenuItem.Name = "addMikonyusyaMenuItem";
			this.addMikonyusyaMenuItem.Size = new System.Drawing.Size(256, 22);
			this.addMikonyusyaMenuItem.Text = "リストに未購入者を追加...";
			this.addMikonyusyaMenuItem.Click += new System.EventHandler(this.addKonyusyaMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(253, 6);
			// 
			// deleteTorisakiMenuItem
			// 
			this.deleteTorisakiMenuItem.Name = "deleteTorisakiMenuItem";
			this.deleteTorisakiMenuItem.Size = new System.Drawing.Size(256, 22);
			this.deleteTorisakiMenuItem.Text = "リストから選択した顧客を削除";
			this.deleteTorisakiMenuItem.Click += new System.EventHandler(this.deleteTorisakiMenuItem_Click);
			// 
			// clearListMenuItem
			// 
			this.clearListMenuItem.Name = "clearListMenuItem";
			this.clearListMenuItem.Size = new System.Drawing.Size(256, 22);
			this.clearListMenuItem.Text = "リストを初期化";
			this.clearListMenuItem.Click += new System.EventHandler(this.clearListMenuItem_Click);
			// 
			// printMenu
			// 
			this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.listPrintMenu});
			this.printMenu.Name = "printMenu";
			this.printMenu.Size = new System.Drawing.Size(137, 26);
			// 
			// listPrintMenu
			// 
			this.listPrintMenu.Name = "listPrintMenu";
			this.listPrintMenu.Size = new System.Drawing.Size(136, 22);
			this.listPrintMenu.Text = "顧客リスト";
			// 
			// fileMenu
			// 
			this.fileMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.importMenuItem,
				this.exportMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new System.Drawing.Size(149, 48);
			// 
			// importMenuItem
			// 
			this.importMenuItem.Name = "importMenuItem";
			this.importMenuItem.Size = new System.Drawing.Size(148, 22);
			this.importMenuItem.Text = "インポート";
			this.importMenuItem.Click += new System.EventHandler(this.importMenuItem_Click);
			// 
			// exportMenuItem
			// 
			this.exportMenuItem.Name = "exportMenuItem";
			this.exportMenuItem.Size = new System.Drawing.Size(148, 22);
			this.exportMenuItem.Text = "エクスポート";
			this.exportMenuItem.Click += new System.EventHandler(this.exportMenuItem_Click);
			// 
			// Prg071Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 474);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.bottomPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "Prg071Form";
			this.Text = "顧客管理";
			this.Shown += new System.EventHandler(this.Prg071Form_Shown);
			this.bottomPanel.ResumeLayout(false);
			this.editMenu.ResumeLayout(false);
			this.printMenu.ResumeLayout(false);
			this.fileMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button printButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Button fileButton;
		private System.Windows.Forms.ContextMenuStrip editMenu;
		private System.Windows.Forms.ToolStripMenuItem addTorisakiMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem deleteTorisakiMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearListMenuItem;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.ContextMenuStrip printMenu;
		private System.Windows.Forms.ToolStripMenuItem listPrintMenu;
		private System.Windows.Forms.ToolStripMenuItem addKonyusyaMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addMikonyusyaMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addTorisakiRangeMenuItem;
		private System.Windows.Forms.ContextMenuStrip fileMenu;
		private System.Windows.Forms.ToolStripMenuItem importMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
	}
}
