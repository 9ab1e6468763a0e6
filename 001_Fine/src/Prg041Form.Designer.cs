namespace Fine
{
    partial class Prg041Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.orderComboBox = new System.Windows.Forms.ComboBox();
            this.printButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.beginCodeLabel = new System.Windows.Forms.Label();
            this.showButton = new System.Windows.Forms.Button();
            this.beginCodeTextBox = new System.Windows.Forms.TextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.hizukeLabel = new System.Windows.Forms.Label();
            this.orderLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.fileButton = new System.Windows.Forms.Button();
            this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.allCrearCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.newDataCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.hizukeCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.fileMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.numericBox = new FenviVan.NumericTextBox();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.editMenu.SuspendLayout();
            this.fileMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // orderComboBox
            // 
            this.orderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.orderComboBox.DisplayMember = "1";
            this.orderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orderComboBox.FormattingEnabled = true;
            this.orderComboBox.Location = new System.Drawing.Point(355, 4);
            this.orderComboBox.Margin = new System.Windows.Forms.Padding(5);
            this.orderComboBox.Name = "orderComboBox";
            this.orderComboBox.Size = new System.Drawing.Size(83, 23);
            this.orderComboBox.TabIndex = 1;
            this.orderComboBox.SelectedIndexChanged += new System.EventHandler(this.orderComboBox_SelectedIndexChanged);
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
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(8, 3);
            this.editButton.Margin = new System.Windows.Forms.Padding(4);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(80, 24);
            this.editButton.TabIndex = 0;
            this.editButton.Text = "編集";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // beginCodeLabel
            // 
            this.beginCodeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beginCodeLabel.AutoSize = true;
            this.beginCodeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.beginCodeLabel.Location = new System.Drawing.Point(446, 8);
            this.beginCodeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.beginCodeLabel.Name = "beginCodeLabel";
            this.beginCodeLabel.Size = new System.Drawing.Size(67, 15);
            this.beginCodeLabel.TabIndex = 2;
            this.beginCodeLabel.Text = "表示開始";
            // 
            // showButton
            // 
            this.showButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showButton.Location = new System.Drawing.Point(646, 3);
            this.showButton.Margin = new System.Windows.Forms.Padding(5);
            this.showButton.Name = "showButton";
            this.showButton.Size = new System.Drawing.Size(50, 24);
            this.showButton.TabIndex = 4;
            this.showButton.Text = "表示";
            this.showButton.UseVisualStyleBackColor = true;
            this.showButton.Click += new System.EventHandler(this.showButton_Click);
            // 
            // beginCodeTextBox
            // 
            this.beginCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beginCodeTextBox.Location = new System.Drawing.Point(517, 4);
            this.beginCodeTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.beginCodeTextBox.MaxLength = 16;
            this.beginCodeTextBox.Name = "beginCodeTextBox";
            this.beginCodeTextBox.Size = new System.Drawing.Size(125, 22);
            this.beginCodeTextBox.TabIndex = 3;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(272, 3);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 24);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.hizukeLabel);
            this.topPanel.Controls.Add(this.showButton);
            this.topPanel.Controls.Add(this.beginCodeTextBox);
            this.topPanel.Controls.Add(this.beginCodeLabel);
            this.topPanel.Controls.Add(this.orderComboBox);
            this.topPanel.Controls.Add(this.orderLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(700, 30);
            this.topPanel.TabIndex = 3;
            // 
            // hizukeLabel
            // 
            this.hizukeLabel.AutoSize = true;
            this.hizukeLabel.Location = new System.Drawing.Point(8, 8);
            this.hizukeLabel.Name = "hizukeLabel";
            this.hizukeLabel.Size = new System.Drawing.Size(37, 15);
            this.hizukeLabel.TabIndex = 5;
            this.hizukeLabel.Text = "日付";
            // 
            // orderLabel
            // 
            this.orderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.orderLabel.AutoSize = true;
            this.orderLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.orderLabel.Location = new System.Drawing.Point(299, 8);
            this.orderLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(52, 15);
            this.orderLabel.TabIndex = 0;
            this.orderLabel.Text = "表示順";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.fileButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Controls.Add(this.editButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(700, 30);
            this.bottomPanel.TabIndex = 5;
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
            // editMenu
            // 
            this.editMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editCommand,
            this.modifyCommand,
            this.toolStripSeparator1,
            this.allCrearCommand,
            this.calculateCommand,
            this.newDataCommand,
            this.hizukeCommand});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new System.Drawing.Size(185, 142);
            // 
            // editCommand
            // 
            this.editCommand.Name = "editCommand";
            this.editCommand.Size = new System.Drawing.Size(184, 22);
            this.editCommand.Text = "入力ダイアログ表示";
            this.editCommand.Click += new System.EventHandler(this.editCommand_Click);
            // 
            // modifyCommand
            // 
            this.modifyCommand.Name = "modifyCommand";
            this.modifyCommand.Size = new System.Drawing.Size(184, 22);
            this.modifyCommand.Text = "ダイレクト変更";
            this.modifyCommand.Click += new System.EventHandler(this.modifyCommand_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // allCrearCommand
            // 
            this.allCrearCommand.Name = "allCrearCommand";
            this.allCrearCommand.Size = new System.Drawing.Size(184, 22);
            this.allCrearCommand.Text = "全在庫数消去";
            this.allCrearCommand.Click += new System.EventHandler(this.allCrearCommand_Click);
            // 
            // calculateCommand
            // 
            this.calculateCommand.Name = "calculateCommand";
            this.calculateCommand.Size = new System.Drawing.Size(184, 22);
            this.calculateCommand.Text = "在庫数自動計算";
            this.calculateCommand.Click += new System.EventHandler(this.calculateCommand_Click);
            // 
            // newDataCommand
            // 
            this.newDataCommand.Name = "newDataCommand";
            this.newDataCommand.Size = new System.Drawing.Size(184, 22);
            this.newDataCommand.Text = "新しい棚卸しの入力";
            this.newDataCommand.Click += new System.EventHandler(this.newDataCommand_Click);
            // 
            // hizukeCommand
            // 
            this.hizukeCommand.Name = "hizukeCommand";
            this.hizukeCommand.Size = new System.Drawing.Size(184, 22);
            this.hizukeCommand.Text = "棚卸日の修正";
            this.hizukeCommand.Click += new System.EventHandler(this.hizukeCommand_Click);
            // 
            // scrollWnd
            // 
            this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
            this.scrollWnd.DataSize = new System.Drawing.Size(100, 0);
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
            this.scrollWnd.Size = new System.Drawing.Size(700, 414);
            this.scrollWnd.TabIndex = 4;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.GetRowRecordSet += new FenviVan.ScrollWnd.GetRowRecordSetEventHandler(this.scrollWnd_GetRowRecordSet);
            this.scrollWnd.CompareRowRecord += new FenviVan.ScrollWnd.CompareRowRecordEventHandler(this.scrollWnd_CompareRowRecord);
            this.scrollWnd.DataPositionChanging += new System.EventHandler(this.scrollWnd_DataPositionChanging);
            this.scrollWnd.DataPositionChanged += new System.EventHandler(this.scrollWnd_DataPositionChanged);
            this.scrollWnd.RowIndexChanged += new System.EventHandler(this.scrollWnd_RowIndexChanged);
            this.scrollWnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scrollWnd_KeyDown);
            this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
            this.scrollWnd.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseDoubleClick);
            // 
            // fileMenu
            // 
            this.fileMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(153, 48);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Name = "importMenuItem";
            this.importMenuItem.Size = new System.Drawing.Size(152, 22);
            this.importMenuItem.Text = "インポート";
            this.importMenuItem.Click += new System.EventHandler(this.importMenuItem_Click);
            // 
            // numericBox
            // 
            this.numericBox.BackColor = System.Drawing.Color.LightCyan;
            this.numericBox.Format = "##,###,##0";
            this.numericBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numericBox.Location = new System.Drawing.Point(300, 226);
            this.numericBox.Name = "numericBox";
            this.numericBox.Sign = true;
            this.numericBox.Size = new System.Drawing.Size(100, 22);
            this.numericBox.TabIndex = 7;
            this.numericBox.Text = "0";
            this.numericBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericBox.Visible = false;
            this.numericBox.TextChanged += new System.EventHandler(this.numericBox_TextChanged);
            this.numericBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericBox_KeyDown);
            this.numericBox.Leave += new System.EventHandler(this.numericBox_Leave);
            // 
            // Prg041Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 474);
            this.Controls.Add(this.numericBox);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(16, 128);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Prg041Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "在庫一覧";
            this.Load += new System.EventHandler(this.ShohinForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Prg041Form_KeyDown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.editMenu.ResumeLayout(false);
            this.fileMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox orderComboBox;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Label beginCodeLabel;
        private System.Windows.Forms.Button showButton;
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.TextBox beginCodeTextBox;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Label orderLabel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.ContextMenuStrip editMenu;
        private System.Windows.Forms.ToolStripMenuItem editCommand;
        private System.Windows.Forms.ToolStripMenuItem modifyCommand;
        private System.Windows.Forms.ToolStripMenuItem allCrearCommand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem calculateCommand;
        private System.Windows.Forms.Button fileButton;
        private System.Windows.Forms.ContextMenuStrip fileMenu;
        private System.Windows.Forms.ToolStripMenuItem importMenuItem;
        private System.Windows.Forms.Label hizukeLabel;
        private FenviVan.NumericTextBox numericBox;
        private System.Windows.Forms.ToolStripMenuItem hizukeCommand;
        private System.Windows.Forms.ToolStripMenuItem newDataCommand;
    }
}
