namespace Fine
{
	partial class Prg031Form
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

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.printButton = new System.Windows.Forms.Button();
			this.conditionButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.topPanel = new System.Windows.Forms.Panel();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.fileButton = new System.Windows.Forms.Button();
			this.recalcButton = new System.Windows.Forms.Button();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.printIchiranMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.exportFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kessaiButton = new System.Windows.Forms.Button();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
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
			this.printButton.TabIndex = 1;
			this.printButton.Text = "印刷";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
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
			this.closeButton.Location = new System.Drawing.Point(360, 3);
			this.closeButton.Margin = new System.Windows.Forms.Padding(4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(80, 24);
			this.closeButton.TabIndex = 4;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.conditionLabel);
			this.topPanel.Controls.Add(this.conditionButton);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1016, 30);
			this.topPanel.TabIndex = 0;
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
			this.bottomPanel.Controls.Add(this.kessaiButton);
			this.bottomPanel.Controls.Add(this.fileButton);
			this.bottomPanel.Controls.Add(this.recalcButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 444);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
			this.bottomPanel.TabIndex = 2;
			// 
			// fileButton
			// 
			this.fileButton.Location = new System.Drawing.Point(184, 3);
			this.fileButton.Margin = new System.Windows.Forms.Padding(4);
			this.fileButton.Name = "fileButton";
			this.fileButton.Size = new System.Drawing.Size(80, 24);
			this.fileButton.TabIndex = 2;
			this.fileButton.Text = "ファイル";
			this.fileButton.UseVisualStyleBackColor = true;
			this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
			// 
			// recalcButton
			// 
			this.recalcButton.Location = new System.Drawing.Point(8, 3);
			this.recalcButton.Margin = new System.Windows.Forms.Padding(4);
			this.recalcButton.Name = "recalcButton";
			this.recalcButton.Size = new System.Drawing.Size(80, 24);
			this.recalcButton.TabIndex = 0;
			this.recalcButton.Text = "再計算";
			this.recalcButton.UseVisualStyleBackColor = true;
			this.recalcButton.Click += new System.EventHandler(this.recalcButton_Click);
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
			this.scrollWnd.TabIndex = 1;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			// 
			// printMenu
			// 
			this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.printIchiranMenuItem});
			this.printMenu.Name = "printMenu";
			this.printMenu.Size = new System.Drawing.Size(192, 26);
			// 
			// printIchiranMenuItem
			// 
			this.printIchiranMenuItem.Name = "printIchiranMenuItem";
			this.printIchiranMenuItem.Size = new System.Drawing.Size(191, 22);
			this.printIchiranMenuItem.Text = "振替請求一覧表を印刷";
			this.printIchiranMenuItem.Click += new System.EventHandler(this.printIchiranMenuItem_Click);
			// 
			// fileMenu
			// 
			this.fileMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.exportFileMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new System.Drawing.Size(181, 26);
			// 
			// exportFileMenuItem
			// 
			this.exportFileMenuItem.Name = "exportFileMenuItem";
			this.exportFileMenuItem.Size = new System.Drawing.Size(180, 22);
			this.exportFileMenuItem.Text = "振替請求ファイル作成";
			this.exportFileMenuItem.Click += new System.EventHandler(this.exportFileMenuItem_Click);
			// 
			// kessaiButton
			// 
			this.kessaiButton.Location = new System.Drawing.Point(272, 3);
			this.kessaiButton.Margin = new System.Windows.Forms.Padding(4);
			this.kessaiButton.Name = "kessaiButton";
			this.kessaiButton.Size = new System.Drawing.Size(80, 24);
			this.kessaiButton.TabIndex = 3;
			this.kessaiButton.Text = "入金処理";
			this.kessaiButton.UseVisualStyleBackColor = true;
			this.kessaiButton.Click += new System.EventHandler(this.kessaiButton_Click);
			// 
			// Prg031Form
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
			this.Name = "Prg031Form";
			this.Text = "振替請求一覧表";
			this.Shown += new System.EventHandler(this.Prg031Form_Shown);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.printMenu.ResumeLayout(false);
			this.fileMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button conditionButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Button recalcButton;
		private System.Windows.Forms.ContextMenuStrip printMenu;
		private System.Windows.Forms.ToolStripMenuItem printIchiranMenuItem;
		private System.Windows.Forms.Button fileButton;
		private System.Windows.Forms.ContextMenuStrip fileMenu;
		private System.Windows.Forms.ToolStripMenuItem exportFileMenuItem;
		private System.Windows.Forms.Button kessaiButton;
	}
}
