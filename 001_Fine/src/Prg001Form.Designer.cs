namespace Fine
{
	partial class Prg001Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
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
		private System.Windows.Forms.ToolStripMenuItem addNewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem modifyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem duplicateMenuItem;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button selectButton;
		private System.Windows.Forms.Button fileButton;
		private System.Windows.Forms.ContextMenuStrip fileMenu;
		private System.Windows.Forms.ToolStripMenuItem eosImportMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eosExportMenuItem;
		private System.Windows.Forms.DateTimePicker beginDateTimePicker;
		private System.Windows.Forms.TextBox tskcodTextBox;
		private FenviVan.NumericTextBox stncodTextBox;
		private FenviVan.NumericTextBox kbncodTextBox1;
		private FenviVan.MultiByteTextBox tsknamTextBox;
		private FenviVan.MultiByteTextBox stnnamTextBox;
		private FenviVan.MultiByteTextBox kbnnamTextBox1;
		private System.Windows.Forms.Button kubunButton1;
		private System.Windows.Forms.Button torisakiButton;
		private System.Windows.Forms.Button sitenButton;
		private System.Windows.Forms.ContextMenuStrip printMenu;
		private System.Windows.Forms.ToolStripMenuItem printDenpyoMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printInvoiceMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printMeisaiNippoMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printDenpyoNippoMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printNikkeihyoMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem searchMenuItem;
		private System.Windows.Forms.ToolStripMenuItem searchNextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem searchPrevMenuItem;
		private System.Windows.Forms.ToolStripMenuItem duplicateMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem duplicateMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem textExportMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printLabelMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem printNouhinNippoMenuItem;
		private System.Windows.Forms.CheckBox kubunCheckBox1;
		private System.Windows.Forms.CheckBox sitenCheckBox;
		private System.Windows.Forms.CheckBox torisakiCheckBox;
		private System.Windows.Forms.CheckBox kubunCheckBox2;
		private System.Windows.Forms.Button kubunButton2;
		private FenviVan.MultiByteTextBox kbnnamTextBox2;
		private FenviVan.NumericTextBox kbncodTextBox2;
		private System.Windows.Forms.ComboBox noukbnComboBox;
		private System.Windows.Forms.Label noukbnLabel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem printTorisakiMeisaiMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ansImportMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printNifudaMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printHaisoMenuItem;
		private System.Windows.Forms.ContextMenuStrip pdfMenu;
		private System.Windows.Forms.ToolStripMenuItem createThisPDFMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createPDFMenuItem;
		private System.Windows.Forms.Button pdfButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem showPDFListMenuItem;

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// Disposeメソッドをオーバーライドして、コンポーネント一覧を消去します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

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
			this.noukbnComboBox = new System.Windows.Forms.ComboBox();
			this.noukbnLabel = new System.Windows.Forms.Label();
			this.kubunButton2 = new System.Windows.Forms.Button();
			this.kbnnamTextBox2 = new FenviVan.MultiByteTextBox();
			this.kbncodTextBox2 = new FenviVan.NumericTextBox();
			this.kubunCheckBox2 = new System.Windows.Forms.CheckBox();
			this.kubunCheckBox1 = new System.Windows.Forms.CheckBox();
			this.sitenCheckBox = new System.Windows.Forms.CheckBox();
			this.torisakiCheckBox = new System.Windows.Forms.CheckBox();
			this.torisakiButton = new System.Windows.Forms.Button();
			this.sitenButton = new System.Windows.Forms.Button();
			this.kubunButton1 = new System.Windows.Forms.Button();
			this.kbnnamTextBox1 = new FenviVan.MultiByteTextBox();
			this.stnnamTextBox = new FenviVan.MultiByteTextBox();
			this.tsknamTextBox = new FenviVan.MultiByteTextBox();
			this.kbncodTextBox1 = new FenviVan.NumericTextBox();
			this.stncodTextBox = new FenviVan.NumericTextBox();
			this.tskcodTextBox = new System.Windows.Forms.TextBox();
			this.beginDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.orderLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.pdfButton = new System.Windows.Forms.Button();
			this.fileButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.selectButton = new System.Windows.Forms.Button();
			this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addNewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.modifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.duplicateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.duplicateMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.duplicateMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.searchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchPrevMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchNextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.fileMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ansImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eosImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eosExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.textExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.printDenpyoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printInvoiceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printHaisoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printNifudaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.printMeisaiNippoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printDenpyoNippoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printNikkeihyoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printNouhinNippoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.printTorisakiMeisaiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pdfMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.createThisPDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createPDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.showPDFListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.editMenu.SuspendLayout();
			this.fileMenu.SuspendLayout();
			this.printMenu.SuspendLayout();
			this.pdfMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// orderComboBox
			// 
			this.orderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.orderComboBox.DisplayMember = "1";
			this.orderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.orderComboBox.FormattingEnabled = true;
			this.orderComboBox.Location = new System.Drawing.Point(1083, 4);
			this.orderComboBox.Margin = new System.Windows.Forms.Padding(5);
			this.orderComboBox.Name = "orderComboBox";
			this.orderComboBox.Size = new System.Drawing.Size(120, 23);
			this.orderComboBox.TabIndex = 17;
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
			this.beginLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.beginLabel.AutoSize = true;
			this.beginLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.beginLabel.Location = new System.Drawing.Point(1208, 8);
			this.beginLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.beginLabel.Name = "beginLabel";
			this.beginLabel.Size = new System.Drawing.Size(52, 15);
			this.beginLabel.TabIndex = 18;
			this.beginLabel.Text = "開始日";
			// 
			// showButton
			// 
			this.showButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.showButton.Location = new System.Drawing.Point(1410, 3);
			this.showButton.Margin = new System.Windows.Forms.Padding(5);
			this.showButton.Name = "showButton";
			this.showButton.Size = new System.Drawing.Size(50, 24);
			this.showButton.TabIndex = 20;
			this.showButton.Text = "表示";
			this.showButton.UseVisualStyleBackColor = true;
			this.showButton.Click += new System.EventHandler(this.showButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(360, 3);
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
			this.topPanel.Controls.Add(this.noukbnComboBox);
			this.topPanel.Controls.Add(this.noukbnLabel);
			this.topPanel.Controls.Add(this.kubunButton2);
			this.topPanel.Controls.Add(this.kbnnamTextBox2);
			this.topPanel.Controls.Add(this.kbncodTextBox2);
			this.topPanel.Controls.Add(this.kubunCheckBox2);
			this.topPanel.Controls.Add(this.kubunCheckBox1);
			this.topPanel.Controls.Add(this.sitenCheckBox);
			this.topPanel.Controls.Add(this.torisakiCheckBox);
			this.topPanel.Controls.Add(this.torisakiButton);
			this.topPanel.Controls.Add(this.sitenButton);
			this.topPanel.Controls.Add(this.kubunButton1);
			this.topPanel.Controls.Add(this.kbnnamTextBox1);
			this.topPanel.Controls.Add(this.stnnamTextBox);
			this.topPanel.Controls.Add(this.tsknamTextBox);
			this.topPanel.Controls.Add(this.kbncodTextBox1);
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
			this.topPanel.Size = new System.Drawing.Size(1465, 30);
			this.topPanel.TabIndex = 0;
			// 
			// noukbnComboBox
			// 
			this.noukbnComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.noukbnComboBox.DisplayMember = "1";
			this.noukbnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.noukbnComboBox.FormattingEnabled = true;
			this.noukbnComboBox.Location = new System.Drawing.Point(942, 4);
			this.noukbnComboBox.Margin = new System.Windows.Forms.Padding(5);
			this.noukbnComboBox.Name = "noukbnComboBox";
			this.noukbnComboBox.Size = new System.Drawing.Size(80, 23);
			this.noukbnComboBox.TabIndex = 22;
			this.noukbnComboBox.SelectedIndexChanged += new System.EventHandler(this.noukbnComboBox_SelectedIndexChanged);
			// 
			// noukbnLabel
			// 
			this.noukbnLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.noukbnLabel.AutoSize = true;
			this.noukbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.noukbnLabel.Location = new System.Drawing.Point(875, 8);
			this.noukbnLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.noukbnLabel.Name = "noukbnLabel";
			this.noukbnLabel.Size = new System.Drawing.Size(67, 15);
			this.noukbnLabel.TabIndex = 21;
			this.noukbnLabel.Text = "納品区分";
			// 
			// kubunButton2
			// 
			this.kubunButton2.Location = new System.Drawing.Point(828, 4);
			this.kubunButton2.Name = "kubunButton2";
			this.kubunButton2.Size = new System.Drawing.Size(22, 22);
			this.kubunButton2.TabIndex = 15;
			this.kubunButton2.TabStop = false;
			this.kubunButton2.Text = "...";
			this.kubunButton2.UseVisualStyleBackColor = true;
			this.kubunButton2.Visible = false;
			this.kubunButton2.Click += new System.EventHandler(this.kubunButton2_Click);
			// 
			// kbnnamTextBox2
			// 
			this.kbnnamTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
			this.kbnnamTextBox2.Location = new System.Drawing.Point(781, 4);
			this.kbnnamTextBox2.MaxLength = 8;
			this.kbnnamTextBox2.Name = "kbnnamTextBox2";
			this.kbnnamTextBox2.ReadOnly = true;
			this.kbnnamTextBox2.Size = new System.Drawing.Size(47, 22);
			this.kbnnamTextBox2.TabIndex = 14;
			this.kbnnamTextBox2.TabStop = false;
			this.kbnnamTextBox2.Visible = false;
			// 
			// kbncodTextBox2
			// 
			this.kbncodTextBox2.Format = "####";
			this.kbncodTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.kbncodTextBox2.Location = new System.Drawing.Point(741, 4);
			this.kbncodTextBox2.MaxLength = 4;
			this.kbncodTextBox2.Name = "kbncodTextBox2";
			this.kbncodTextBox2.Sign = false;
			this.kbncodTextBox2.Size = new System.Drawing.Size(40, 22);
			this.kbncodTextBox2.TabIndex = 13;
			this.kbncodTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.kbncodTextBox2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.kbncodTextBox2.Visible = false;
			this.kbncodTextBox2.DoubleClick += new System.EventHandler(this.kubunButton2_Click);
			this.kbncodTextBox2.Leave += new System.EventHandler(this.kbncodTextBox2_Leave);
			// 
			// kubunCheckBox2
			// 
			this.kubunCheckBox2.AutoSize = true;
			this.kubunCheckBox2.Location = new System.Drawing.Point(647, 6);
			this.kubunCheckBox2.Name = "kubunCheckBox2";
			this.kubunCheckBox2.Size = new System.Drawing.Size(94, 19);
			this.kubunCheckBox2.TabIndex = 12;
			this.kubunCheckBox2.Text = "区分選択2";
			this.kubunCheckBox2.UseVisualStyleBackColor = true;
			this.kubunCheckBox2.CheckedChanged += new System.EventHandler(this.kubunCheckBox2_CheckedChanged);
			// 
			// kubunCheckBox1
			// 
			this.kubunCheckBox1.AutoSize = true;
			this.kubunCheckBox1.Location = new System.Drawing.Point(444, 6);
			this.kubunCheckBox1.Name = "kubunCheckBox1";
			this.kubunCheckBox1.Size = new System.Drawing.Size(94, 19);
			this.kubunCheckBox1.TabIndex = 8;
			this.kubunCheckBox1.Text = "区分選択1";
			this.kubunCheckBox1.UseVisualStyleBackColor = true;
			this.kubunCheckBox1.CheckedChanged += new System.EventHandler(this.kubunCheckBox1_CheckedChanged);
			// 
			// sitenCheckBox
			// 
			this.sitenCheckBox.AutoSize = true;
			this.sitenCheckBox.Location = new System.Drawing.Point(249, 6);
			this.sitenCheckBox.Name = "sitenCheckBox";
			this.sitenCheckBox.Size = new System.Drawing.Size(86, 19);
			this.sitenCheckBox.TabIndex = 4;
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
			this.torisakiCheckBox.TabIndex = 0;
			this.torisakiCheckBox.Text = "取引先選択";
			this.torisakiCheckBox.UseVisualStyleBackColor = true;
			this.torisakiCheckBox.CheckedChanged += new System.EventHandler(this.torisakiCheckBox_CheckedChanged);
			// 
			// torisakiButton
			// 
			this.torisakiButton.Location = new System.Drawing.Point(227, 4);
			this.torisakiButton.Name = "torisakiButton";
			this.torisakiButton.Size = new System.Drawing.Size(22, 22);
			this.torisakiButton.TabIndex = 3;
			this.torisakiButton.TabStop = false;
			this.torisakiButton.Text = "...";
			this.torisakiButton.UseVisualStyleBackColor = true;
			this.torisakiButton.Visible = false;
			this.torisakiButton.Click += new System.EventHandler(this.torisakiButton_Click);
			// 
			// sitenButton
			// 
			this.sitenButton.Location = new System.Drawing.Point(422, 4);
			this.sitenButton.Name = "sitenButton";
			this.sitenButton.Size = new System.Drawing.Size(22, 22);
			this.sitenButton.TabIndex = 7;
			this.sitenButton.TabStop = false;
			this.sitenButton.Text = "...";
			this.sitenButton.UseVisualStyleBackColor = true;
			this.sitenButton.Visible = false;
			this.sitenButton.Click += new System.EventHandler(this.sitenButton_Click);
			// 
			// kubunButton1
			// 
			this.kubunButton1.Location = new System.Drawing.Point(625, 4);
			this.kubunButton1.Name = "kubunButton1";
			this.kubunButton1.Size = new System.Drawing.Size(22, 22);
			this.kubunButton1.TabIndex = 11;
			this.kubunButton1.TabStop = false;
			this.kubunButton1.Text = "...";
			this.kubunButton1.UseVisualStyleBackColor = true;
			this.kubunButton1.Visible = false;
			this.kubunButton1.Click += new System.EventHandler(this.kubunButton1_Click);
			// 
			// kbnnamTextBox1
			// 
			this.kbnnamTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
			this.kbnnamTextBox1.Location = new System.Drawing.Point(578, 4);
			this.kbnnamTextBox1.MaxLength = 8;
			this.kbnnamTextBox1.Name = "kbnnamTextBox1";
			this.kbnnamTextBox1.ReadOnly = true;
			this.kbnnamTextBox1.Size = new System.Drawing.Size(47, 22);
			this.kbnnamTextBox1.TabIndex = 10;
			this.kbnnamTextBox1.TabStop = false;
			this.kbnnamTextBox1.Visible = false;
			// 
			// stnnamTextBox
			// 
			this.stnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.stnnamTextBox.Location = new System.Drawing.Point(375, 4);
			this.stnnamTextBox.MaxLength = 8;
			this.stnnamTextBox.Name = "stnnamTextBox";
			this.stnnamTextBox.ReadOnly = true;
			this.stnnamTextBox.Size = new System.Drawing.Size(47, 22);
			this.stnnamTextBox.TabIndex = 6;
			this.stnnamTextBox.TabStop = false;
			this.stnnamTextBox.Visible = false;
			// 
			// tsknamTextBox
			// 
			this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.tsknamTextBox.Location = new System.Drawing.Point(178, 4);
			this.tsknamTextBox.MaxLength = 40;
			this.tsknamTextBox.Name = "tsknamTextBox";
			this.tsknamTextBox.ReadOnly = true;
			this.tsknamTextBox.Size = new System.Drawing.Size(49, 22);
			this.tsknamTextBox.TabIndex = 2;
			this.tsknamTextBox.TabStop = false;
			this.tsknamTextBox.Visible = false;
			// 
			// kbncodTextBox1
			// 
			this.kbncodTextBox1.Format = "####";
			this.kbncodTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.kbncodTextBox1.Location = new System.Drawing.Point(538, 4);
			this.kbncodTextBox1.MaxLength = 4;
			this.kbncodTextBox1.Name = "kbncodTextBox1";
			this.kbncodTextBox1.Sign = false;
			this.kbncodTextBox1.Size = new System.Drawing.Size(40, 22);
			this.kbncodTextBox1.TabIndex = 9;
			this.kbncodTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.kbncodTextBox1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.kbncodTextBox1.Visible = false;
			this.kbncodTextBox1.DoubleClick += new System.EventHandler(this.kubunButton1_Click);
			this.kbncodTextBox1.Leave += new System.EventHandler(this.kbncodTextBox1_Leave);
			// 
			// stncodTextBox
			// 
			this.stncodTextBox.Format = "####";
			this.stncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.stncodTextBox.Location = new System.Drawing.Point(335, 4);
			this.stncodTextBox.MaxLength = 4;
			this.stncodTextBox.Name = "stncodTextBox";
			this.stncodTextBox.Sign = false;
			this.stncodTextBox.Size = new System.Drawing.Size(40, 22);
			this.stncodTextBox.TabIndex = 5;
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
			this.tskcodTextBox.TabIndex = 1;
			this.tskcodTextBox.Visible = false;
			this.tskcodTextBox.DoubleClick += new System.EventHandler(this.torisakiButton_Click);
			this.tskcodTextBox.Leave += new System.EventHandler(this.tskcodTextBox_Leave);
			// 
			// beginDateTimePicker
			// 
			this.beginDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.beginDateTimePicker.Location = new System.Drawing.Point(1262, 4);
			this.beginDateTimePicker.Name = "beginDateTimePicker";
			this.beginDateTimePicker.Size = new System.Drawing.Size(146, 22);
			this.beginDateTimePicker.TabIndex = 19;
			// 
			// orderLabel
			// 
			this.orderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.orderLabel.AutoSize = true;
			this.orderLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.orderLabel.Location = new System.Drawing.Point(1028, 8);
			this.orderLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.orderLabel.Name = "orderLabel";
			this.orderLabel.Size = new System.Drawing.Size(52, 15);
			this.orderLabel.TabIndex = 16;
			this.orderLabel.Text = "表示順";
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.pdfButton);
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
			this.bottomPanel.Size = new System.Drawing.Size(1465, 30);
			this.bottomPanel.TabIndex = 2;
			// 
			// pdfButton
			// 
			this.pdfButton.Location = new System.Drawing.Point(184, 3);
			this.pdfButton.Margin = new System.Windows.Forms.Padding(4);
			this.pdfButton.Name = "pdfButton";
			this.pdfButton.Size = new System.Drawing.Size(80, 24);
			this.pdfButton.TabIndex = 6;
			this.pdfButton.Text = "PDF";
			this.pdfButton.UseVisualStyleBackColor = true;
			this.pdfButton.Click += new System.EventHandler(this.pdfButton_Click);
			// 
			// fileButton
			// 
			this.fileButton.Location = new System.Drawing.Point(272, 3);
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
			this.cancelButton.Location = new System.Drawing.Point(536, 3);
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
			this.selectButton.Location = new System.Drawing.Point(448, 3);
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
            this.addNewMenuItem,
            this.modifyMenuItem,
            this.deleteMenuItem,
            this.toolStripSeparator2,
            this.duplicateMenuItem,
            this.duplicateMenuItem2,
            this.duplicateMenuItem3,
            this.toolStripSeparator1,
            this.searchMenuItem,
            this.searchPrevMenuItem,
            this.searchNextMenuItem});
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new System.Drawing.Size(208, 214);
			// 
			// addNewMenuItem
			// 
			this.addNewMenuItem.Name = "addNewMenuItem";
			this.addNewMenuItem.Size = new System.Drawing.Size(207, 22);
			this.addNewMenuItem.Text = "新規伝票";
			this.addNewMenuItem.Click += new System.EventHandler(this.editCommand_Click);
			// 
			// modifyMenuItem
			// 
			this.modifyMenuItem.Name = "modifyMenuItem";
			this.modifyMenuItem.Size = new System.Drawing.Size(207, 22);
			this.modifyMenuItem.Text = "伝票変更";
			this.modifyMenuItem.Click += new System.EventHandler(this.editCommand_Click);
			// 
			// deleteMenuItem
			// 
			this.deleteMenuItem.Name = "deleteMenuItem";
			this.deleteMenuItem.Size = new System.Drawing.Size(207, 22);
			this.deleteMenuItem.Text = "伝票削除";
			this.deleteMenuItem.Click += new System.EventHandler(this.deleteCommand_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(204, 6);
			// 
			// duplicateMenuItem
			// 
			this.duplicateMenuItem.Name = "duplicateMenuItem";
			this.duplicateMenuItem.Size = new System.Drawing.Size(207, 22);
			this.duplicateMenuItem.Text = "この伝票を新規伝票へ複写";
			this.duplicateMenuItem.Click += new System.EventHandler(this.editCommand_Click);
			// 
			// duplicateMenuItem2
			// 
			this.duplicateMenuItem2.Name = "duplicateMenuItem2";
			this.duplicateMenuItem2.Size = new System.Drawing.Size(207, 22);
			this.duplicateMenuItem2.Text = "この伝票を新規伝票へ複写";
			this.duplicateMenuItem2.Click += new System.EventHandler(this.duplicateMenuItem2_Click);
			// 
			// duplicateMenuItem3
			// 
			this.duplicateMenuItem3.Name = "duplicateMenuItem3";
			this.duplicateMenuItem3.Size = new System.Drawing.Size(207, 22);
			this.duplicateMenuItem3.Text = "この伝票を新規伝票へ複写";
			this.duplicateMenuItem3.Click += new System.EventHandler(this.duplicateMenuItem2_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
			// 
			// searchMenuItem
			// 
			this.searchMenuItem.Name = "searchMenuItem";
			this.searchMenuItem.Size = new System.Drawing.Size(207, 22);
			this.searchMenuItem.Text = "伝票を検索";
			this.searchMenuItem.Click += new System.EventHandler(this.searchMenuItem_Click);
			// 
			// searchPrevMenuItem
			// 
			this.searchPrevMenuItem.Name = "searchPrevMenuItem";
			this.searchPrevMenuItem.ShortcutKeyDisplayString = "F11";
			this.searchPrevMenuItem.Size = new System.Drawing.Size(207, 22);
			this.searchPrevMenuItem.Text = "伝票を検索(前へ)";
			this.searchPrevMenuItem.Click += new System.EventHandler(this.searchPrevMenuItem_Click);
			// 
			// searchNextMenuItem
			// 
			this.searchNextMenuItem.Name = "searchNextMenuItem";
			this.searchNextMenuItem.ShortcutKeyDisplayString = "F12";
			this.searchNextMenuItem.Size = new System.Drawing.Size(207, 22);
			this.searchNextMenuItem.Text = "伝票を検索(次へ)";
			this.searchNextMenuItem.Click += new System.EventHandler(this.searchNextMenuItem_Click);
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
			this.scrollWnd.Size = new System.Drawing.Size(1465, 414);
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
            this.ansImportMenuItem,
            this.eosImportMenuItem,
            this.eosExportMenuItem,
            this.textExportMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new System.Drawing.Size(163, 92);
			// 
			// ansImportMenuItem
			// 
			this.ansImportMenuItem.Name = "ansImportMenuItem";
			this.ansImportMenuItem.Size = new System.Drawing.Size(162, 22);
			this.ansImportMenuItem.Text = "ANSインポート";
			this.ansImportMenuItem.Visible = false;
			this.ansImportMenuItem.Click += new System.EventHandler(this.ansImportMenuItem_Click);
			// 
			// eosImportMenuItem
			// 
			this.eosImportMenuItem.Name = "eosImportMenuItem";
			this.eosImportMenuItem.Size = new System.Drawing.Size(162, 22);
			this.eosImportMenuItem.Text = "EOSインポート";
			this.eosImportMenuItem.Click += new System.EventHandler(this.eosImportMenuItem_Click);
			// 
			// eosExportMenuItem
			// 
			this.eosExportMenuItem.Name = "eosExportMenuItem";
			this.eosExportMenuItem.Size = new System.Drawing.Size(162, 22);
			this.eosExportMenuItem.Text = "EOSエクスポート";
			this.eosExportMenuItem.Click += new System.EventHandler(this.eosExportMenuItem_Click);
			// 
			// textExportMenuItem
			// 
			this.textExportMenuItem.Name = "textExportMenuItem";
			this.textExportMenuItem.Size = new System.Drawing.Size(162, 22);
			this.textExportMenuItem.Text = "テキストエクスポート";
			this.textExportMenuItem.Click += new System.EventHandler(this.textExportMenuItem_Click);
			// 
			// printMenu
			// 
			this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printDenpyoMenuItem,
            this.printInvoiceMenuItem,
            this.printHaisoMenuItem,
            this.printNifudaMenuItem,
            this.printLabelMenuItem,
            this.toolStripSeparator3,
            this.printMeisaiNippoMenuItem,
            this.printDenpyoNippoMenuItem,
            this.printNikkeihyoMenuItem,
            this.printNouhinNippoMenuItem,
            this.toolStripSeparator4,
            this.printTorisakiMeisaiMenuItem});
			this.printMenu.Name = "printMenu";
			this.printMenu.Size = new System.Drawing.Size(171, 236);
			// 
			// printDenpyoMenuItem
			// 
			this.printDenpyoMenuItem.Name = "printDenpyoMenuItem";
			this.printDenpyoMenuItem.Size = new System.Drawing.Size(170, 22);
			this.printDenpyoMenuItem.Text = "売上伝票";
			this.printDenpyoMenuItem.Click += new System.EventHandler(this.printDenpyoMenuItem_Click);
			// 
			// printInvoiceMenuItem
			// 
			this.printInvoiceMenuItem.Name = "printInvoiceMenuItem";
			this.printInvoiceMenuItem.Size = new System.Drawing.Size(170, 22);
			this.printInvoiceMenuItem.Text = "送り状";
			this.printInvoiceMenuItem.Click += new System.EventHandler(this.printInvoiceMenuItem_Click);
			// 
			// printHaisoMenuItem
			// 
			this.printHaisoMenuItem.Name = "printHaisoMenuItem";
			this.printHaisoMenuItem.Size = new System.Drawing.Size(170, 22);
			this.printHaisoMenuItem.Text = "配送伝票";
			this.printHaisoMenuItem.Click += new System.EventHandler(this.printHaisoMenuItem_Click);
			// 
			// printNifudaMenuItem
			// 
			this.printNifudaMenuItem.Name = "printNifudaMenuItem";
			this.printNifudaMenuItem.Size = new System.Drawing.Size(170, 22);
			this.printNifudaMenuItem.Text = "荷札";
			this.printNifudaMenuItem.Click += new System.EventHandler(this.printNifudaMenuItem_Click);
			// 
			// printLabelMenuItem
			// 
			this.printLabelMenuItem.Name = "printLabelMenuItem";
			this.printLabelMenuItem.Size = new System.Drawing.Size(170, 22);
			this.printLabelMenuItem.Text = "商品ラベル";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(167, 6);
			// 
			// printMeisaiNippoMenuItem
			// 
			this.printMeisaiNippoMenuItem.Name = "printMeisaiNippoMenuItem";
			this.printMeisaiNippoMenuItem.Size = new System.Drawing.Size(170, 22);
			this.printMeisaiNippoMenuItem.Text = "売上明細日報";
			this.printMeisaiNippoMenuItem.Click += new System.EventHandler(this.printMeisaiNippoMenuItem_Click);
			// 
			// printDenpyoNippoMenuItem
			// 
			this.printDenpyoNippoMenuItem.Name = "printDenpyoNippoMenuItem";
			this.printDenpyoNippoMenuItem.Size = new System.Drawing.Size(170, 22);
			this.printDenpyoNippoMenuItem.Text = "売上伝票日報";
			this.printDenpyoNippoMenuItem.Click += new System.EventHandler(this.printDenpyoNippoMenuItem_Click);
			// 
			// printNikkeihyoMenuItem
			// 
			this.printNikkeihyoMenuItem.Name = "printNikkeihyoMenuItem";
			this.printNikkeihyoMenuItem.Size = new System.Drawing.Size(170, 22);
			this.printNikkeihyoMenuItem.Text = "売上日計表";
			this.printNikkeihyoMenuItem.Click += new System.EventHandler(this.printNikkeihyoMenuItem_Click);
			// 
			// printNouhinNippoMenuItem
			// 
			this.printNouhinNippoMenuItem.Name = "printNouhinNippoMenuItem";
			this.printNouhinNippoMenuItem.Size = new System.Drawing.Size(170, 22);
			this.printNouhinNippoMenuItem.Text = "納品日報";
			this.printNouhinNippoMenuItem.Click += new System.EventHandler(this.printNouhinNippoMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(167, 6);
			// 
			// printTorisakiMeisaiMenuItem
			// 
			this.printTorisakiMeisaiMenuItem.Name = "printTorisakiMeisaiMenuItem";
			this.printTorisakiMeisaiMenuItem.Size = new System.Drawing.Size(170, 22);
			this.printTorisakiMeisaiMenuItem.Text = "得意先別売上明細";
			this.printTorisakiMeisaiMenuItem.Click += new System.EventHandler(this.printTorisakiMeisaiMenuItem_Click);
			// 
			// pdfMenu
			// 
			this.pdfMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createThisPDFMenuItem,
            this.createPDFMenuItem,
            this.toolStripSeparator5,
            this.showPDFListMenuItem});
			this.pdfMenu.Name = "mailManu";
			this.pdfMenu.Size = new System.Drawing.Size(235, 76);
			// 
			// createThisPDFMenuItem
			// 
			this.createThisPDFMenuItem.Name = "createThisPDFMenuItem";
			this.createThisPDFMenuItem.Size = new System.Drawing.Size(234, 22);
			this.createThisPDFMenuItem.Text = "選択行の売上伝票PDFを作成";
			this.createThisPDFMenuItem.Click += new System.EventHandler(this.sendThisMenuItem_Click);
			// 
			// createPDFMenuItem
			// 
			this.createPDFMenuItem.Name = "createPDFMenuItem";
			this.createPDFMenuItem.Size = new System.Drawing.Size(234, 22);
			this.createPDFMenuItem.Text = "条件指定で売上伝票PDFを作成";
			this.createPDFMenuItem.Click += new System.EventHandler(this.sendCheckedMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(231, 6);
			// 
			// showPDFListMenuItem
			// 
			this.showPDFListMenuItem.Name = "showPDFListMenuItem";
			this.showPDFListMenuItem.Size = new System.Drawing.Size(234, 22);
			this.showPDFListMenuItem.Text = "売上伝票PDF一覧を表示";
			this.showPDFListMenuItem.Click += new System.EventHandler(this.showPDFListMenuItem_Click);
			// 
			// Prg001Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1465, 474);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(16, 128);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "Prg001Form";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "取引先一覧";
			this.Load += new System.EventHandler(this.Prg001Form_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Prg001Form_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg001Form_KeyPress);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.editMenu.ResumeLayout(false);
			this.fileMenu.ResumeLayout(false);
			this.printMenu.ResumeLayout(false);
			this.pdfMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
