namespace Fine
{
    partial class Prg002Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ
        private System.Windows.Forms.ComboBox orderComboBox;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Label beginLabel;
        private System.Windows.Forms.Button showButton;
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Label orderLabel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.ContextMenuStrip editMenu;
        private System.Windows.Forms.ToolStripMenuItem addNewCommand;
        private System.Windows.Forms.ToolStripMenuItem modifyCommand;
        private System.Windows.Forms.ToolStripMenuItem deleteCommand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem duplicateCommand;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button selectButton;
        private System.Windows.Forms.Button fileButton;
        private System.Windows.Forms.ContextMenuStrip fileMenu;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.DateTimePicker beginDateTimePicker;
        private System.Windows.Forms.TextBox tskcodTextBox;
        private FenviVan.NumericTextBox stncodTextBox;
        private FenviVan.MultiByteTextBox tsknamTextBox;
        private FenviVan.MultiByteTextBox stnnamTextBox;
        private System.Windows.Forms.Button torisakiButton;
        private System.Windows.Forms.Button sitenButton;
        private System.Windows.Forms.CheckBox torisakiCheckBox;
        private System.Windows.Forms.CheckBox sitenCheckBox;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.orderComboBox = new System.Windows.Forms.ComboBox();
            this.printButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.beginLabel = new System.Windows.Forms.Label();
            this.showButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.sitenCheckBox = new System.Windows.Forms.CheckBox();
            this.torisakiCheckBox = new System.Windows.Forms.CheckBox();
            this.torisakiButton = new System.Windows.Forms.Button();
            this.sitenButton = new System.Windows.Forms.Button();
            this.stnnamTextBox = new FenviVan.MultiByteTextBox();
            this.tsknamTextBox = new FenviVan.MultiByteTextBox();
            this.stncodTextBox = new FenviVan.NumericTextBox();
            this.tskcodTextBox = new System.Windows.Forms.TextBox();
            this.beginDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.orderLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.fileButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selectButton = new System.Windows.Forms.Button();
            this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNewCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.duplicateCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.fileMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.editMenu.SuspendLayout();
            this.fileMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // orderComboBox
            // 
            this.orderComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.orderComboBox.DisplayMember = "1";
            this.orderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orderComboBox.FormattingEnabled = true;
            this.orderComboBox.Location = new System.Drawing.Point(896, 4);
            this.orderComboBox.Margin = new System.Windows.Forms.Padding(5);
            this.orderComboBox.Name = "orderComboBox";
            this.orderComboBox.Size = new System.Drawing.Size(120, 23);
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
            // beginLabel
            // 
            this.beginLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.beginLabel.AutoSize = true;
            this.beginLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.beginLabel.Location = new System.Drawing.Point(1026, 8);
            this.beginLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.beginLabel.Name = "beginLabel";
            this.beginLabel.Size = new System.Drawing.Size(52, 15);
            this.beginLabel.TabIndex = 14;
            this.beginLabel.Text = "開始日";
            // 
            // showButton
            // 
            this.showButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.showButton.Location = new System.Drawing.Point(1229, 3);
            this.showButton.Margin = new System.Windows.Forms.Padding(5);
            this.showButton.Name = "showButton";
            this.showButton.Size = new System.Drawing.Size(50, 24);
            this.showButton.TabIndex = 16;
            this.showButton.Text = "表示";
            this.showButton.UseVisualStyleBackColor = true;
            this.showButton.Click += new System.EventHandler(this.showButton_Click);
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
            this.topPanel.Controls.Add(this.sitenCheckBox);
            this.topPanel.Controls.Add(this.torisakiCheckBox);
            this.topPanel.Controls.Add(this.torisakiButton);
            this.topPanel.Controls.Add(this.sitenButton);
            this.topPanel.Controls.Add(this.stnnamTextBox);
            this.topPanel.Controls.Add(this.tsknamTextBox);
            this.topPanel.Controls.Add(this.stncodTextBox);
            this.topPanel.Controls.Add(this.tskcodTextBox);
            this.topPanel.Controls.Add(this.beginDateTimePicker);
            this.topPanel.Controls.Add(this.showButton);
            this.topPanel.Controls.Add(this.beginLabel);
            this.topPanel.Controls.Add(this.orderComboBox);
            this.topPanel.Controls.Add(this.orderLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1284, 30);
            this.topPanel.TabIndex = 0;
            // 
            // sitenCheckBox
            // 
            this.sitenCheckBox.AutoSize = true;
            this.sitenCheckBox.Location = new System.Drawing.Point(449, 6);
            this.sitenCheckBox.Name = "sitenCheckBox";
            this.sitenCheckBox.Size = new System.Drawing.Size(86, 19);
            this.sitenCheckBox.TabIndex = 18;
            this.sitenCheckBox.Text = "支店選択";
            this.sitenCheckBox.UseVisualStyleBackColor = true;
            this.sitenCheckBox.CheckedChanged += new System.EventHandler(this.sitenCheckBox_CheckedChanged);
            // 
            // torisakiCheckBox
            // 
            this.torisakiCheckBox.AutoSize = true;
            this.torisakiCheckBox.Location = new System.Drawing.Point(8, 6);
            this.torisakiCheckBox.Name = "torisakiCheckBox";
            this.torisakiCheckBox.Size = new System.Drawing.Size(101, 19);
            this.torisakiCheckBox.TabIndex = 17;
            this.torisakiCheckBox.Text = "取引先選択";
            this.torisakiCheckBox.UseVisualStyleBackColor = true;
            this.torisakiCheckBox.CheckedChanged += new System.EventHandler(this.torisakiCheckBox_CheckedChanged);
            // 
            // torisakiButton
            // 
            this.torisakiButton.Location = new System.Drawing.Point(424, 4);
            this.torisakiButton.Name = "torisakiButton";
            this.torisakiButton.Size = new System.Drawing.Size(22, 22);
            this.torisakiButton.TabIndex = 5;
            this.torisakiButton.TabStop = false;
            this.torisakiButton.Text = "...";
            this.torisakiButton.UseVisualStyleBackColor = true;
            this.torisakiButton.Click += new System.EventHandler(this.torisakiButton_Click);
            // 
            // sitenButton
            // 
            this.sitenButton.Location = new System.Drawing.Point(739, 4);
            this.sitenButton.Name = "sitenButton";
            this.sitenButton.Size = new System.Drawing.Size(22, 22);
            this.sitenButton.TabIndex = 9;
            this.sitenButton.TabStop = false;
            this.sitenButton.Text = "...";
            this.sitenButton.UseVisualStyleBackColor = true;
            this.sitenButton.Click += new System.EventHandler(this.sitenButton_Click);
            // 
            // stnnamTextBox
            // 
            this.stnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.stnnamTextBox.Location = new System.Drawing.Point(575, 4);
            this.stnnamTextBox.MaxLength = 8;
            this.stnnamTextBox.Name = "stnnamTextBox";
            this.stnnamTextBox.ReadOnly = true;
            this.stnnamTextBox.Size = new System.Drawing.Size(164, 22);
            this.stnnamTextBox.TabIndex = 8;
            this.stnnamTextBox.TabStop = false;
            // 
            // tsknamTextBox
            // 
            this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tsknamTextBox.Location = new System.Drawing.Point(178, 4);
            this.tsknamTextBox.MaxLength = 40;
            this.tsknamTextBox.Name = "tsknamTextBox";
            this.tsknamTextBox.ReadOnly = true;
            this.tsknamTextBox.Size = new System.Drawing.Size(246, 22);
            this.tsknamTextBox.TabIndex = 4;
            this.tsknamTextBox.TabStop = false;
            // 
            // stncodTextBox
            // 
            this.stncodTextBox.Format = "####";
            this.stncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.stncodTextBox.Location = new System.Drawing.Point(535, 4);
            this.stncodTextBox.MaxLength = 4;
            this.stncodTextBox.Name = "stncodTextBox";
            this.stncodTextBox.Sign = false;
            this.stncodTextBox.Size = new System.Drawing.Size(40, 22);
            this.stncodTextBox.TabIndex = 7;
            this.stncodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stncodTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.stncodTextBox.Visible = false;
            this.stncodTextBox.DoubleClick += new System.EventHandler(this.sitenButton_Click);
            this.stncodTextBox.Leave += new System.EventHandler(this.stncodTextBox_Leave);
            // 
            // tskcodTextBox
            // 
            this.tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tskcodTextBox.Location = new System.Drawing.Point(109, 4);
            this.tskcodTextBox.MaxLength = 8;
            this.tskcodTextBox.Name = "tskcodTextBox";
            this.tskcodTextBox.Size = new System.Drawing.Size(69, 22);
            this.tskcodTextBox.TabIndex = 3;
            this.tskcodTextBox.Visible = false;
            this.tskcodTextBox.DoubleClick += new System.EventHandler(this.torisakiButton_Click);
            this.tskcodTextBox.Leave += new System.EventHandler(this.tskcodTextBox_Leave);
            // 
            // beginDateTimePicker
            // 
            this.beginDateTimePicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.beginDateTimePicker.Location = new System.Drawing.Point(1080, 4);
            this.beginDateTimePicker.Name = "beginDateTimePicker";
            this.beginDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.beginDateTimePicker.TabIndex = 15;
            // 
            // orderLabel
            // 
            this.orderLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.orderLabel.AutoSize = true;
            this.orderLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.orderLabel.Location = new System.Drawing.Point(841, 8);
            this.orderLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(52, 15);
            this.orderLabel.TabIndex = 0;
            this.orderLabel.Text = "表示順";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.fileButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.selectButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Controls.Add(this.editButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1284, 30);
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
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(448, 3);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 24);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // selectButton
            // 
            this.selectButton.Location = new System.Drawing.Point(360, 3);
            this.selectButton.Margin = new System.Windows.Forms.Padding(4);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(80, 24);
            this.selectButton.TabIndex = 4;
            this.selectButton.Text = "選択";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Visible = false;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // editMenu
            // 
            this.editMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewCommand,
            this.modifyCommand,
            this.deleteCommand,
            this.toolStripSeparator1,
            this.duplicateCommand});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new System.Drawing.Size(208, 98);
            // 
            // addNewCommand
            // 
            this.addNewCommand.Name = "addNewCommand";
            this.addNewCommand.Size = new System.Drawing.Size(207, 22);
            this.addNewCommand.Text = "新規伝票";
            this.addNewCommand.Click += new System.EventHandler(this.editCommand_Click);
            // 
            // modifyCommand
            // 
            this.modifyCommand.Name = "modifyCommand";
            this.modifyCommand.Size = new System.Drawing.Size(207, 22);
            this.modifyCommand.Text = "伝票変更";
            this.modifyCommand.Click += new System.EventHandler(this.editCommand_Click);
            // 
            // deleteCommand
            // 
            this.deleteCommand.Name = "deleteCommand";
            this.deleteCommand.Size = new System.Drawing.Size(207, 22);
            this.deleteCommand.Text = "伝票削除";
            this.deleteCommand.Click += new System.EventHandler(this.deleteCommand_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
            // 
            // duplicateCommand
            // 
            this.duplicateCommand.Name = "duplicateCommand";
            this.duplicateCommand.Size = new System.Drawing.Size(207, 22);
            this.duplicateCommand.Text = "この伝票を新規伝票へ複写";
            this.duplicateCommand.Click += new System.EventHandler(this.editCommand_Click);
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
            this.scrollWnd.Size = new System.Drawing.Size(1284, 414);
            this.scrollWnd.TabIndex = 1;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.GetRowRecordSet += new FenviVan.ScrollWnd.GetRowRecordSetEventHandler(this.scrollWnd_GetRowRecordSet);
            this.scrollWnd.CompareRowRecord += new FenviVan.ScrollWnd.CompareRowRecordEventHandler(this.scrollWnd_CompareRowRecord);
            this.scrollWnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scrollWnd_KeyDown);
            this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
            this.scrollWnd.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseDoubleClick);
            // 
            // fileMenu
            // 
            this.fileMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(153, 48);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exportMenuItem.Text = "エクスポート";
            this.exportMenuItem.Click += new System.EventHandler(this.exportMenuItem_Click);
            // 
            // Prg002Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 474);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(16, 128);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Prg002Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "取引先一覧";
            this.Load += new System.EventHandler(this.Prg002Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Prg002Form_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg002Form_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.editMenu.ResumeLayout(false);
            this.fileMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
