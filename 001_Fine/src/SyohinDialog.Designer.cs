namespace Fine
{
  partial class SyohinDialog
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyohinDialog));
      this.toolStrip = new System.Windows.Forms.ToolStrip();
      this.moveFirstButton = new System.Windows.Forms.ToolStripButton();
      this.movePreviousButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.moveNextButton = new System.Windows.Forms.ToolStripButton();
      this.moveLastButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.addNewButton = new System.Windows.Forms.ToolStripButton();
      this.deleteButton = new System.Windows.Forms.ToolStripButton();
      this.closeButton = new System.Windows.Forms.Button();
      this.saveButton = new System.Windows.Forms.Button();
      this.shncodLabel = new System.Windows.Forms.Label();
      this.shnnamLabel = new System.Windows.Forms.Label();
      this.shscodLabel = new System.Windows.Forms.Label();
      this.shscodTextBox = new FenviVan.MultiByteTextBox();
      this.shnnamTextBox = new FenviVan.MultiByteTextBox();
      this.shncodTextBox = new FenviVan.MultiByteTextBox();
      this.shacodTextBox = new FenviVan.MultiByteTextBox();
      this.shacodLabel = new System.Windows.Forms.Label();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.tokuisakiKeiyakuList = new Fine.KeiyakuList();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.siireGroupBox = new System.Windows.Forms.GroupBox();
      this.stkmodCheckBox = new System.Windows.Forms.CheckBox();
      this.stkkbnLabel = new System.Windows.Forms.Label();
      this.stankaYenLabel = new System.Windows.Forms.Label();
      this.stankaLabel = new System.Windows.Forms.Label();
      this.stkkbnComboBox = new System.Windows.Forms.ComboBox();
      this.stankaTextBox = new FenviVan.NumericTextBox();
      this.uriageGroupBox = new System.Windows.Forms.GroupBox();
      this.btkmodCheckBox = new System.Windows.Forms.CheckBox();
      this.utkmodCheckBox = new System.Windows.Forms.CheckBox();
      this.utkkbnLabel = new System.Windows.Forms.Label();
      this.btankaTextBox = new FenviVan.NumericTextBox();
      this.utankaYenLabel2 = new System.Windows.Forms.Label();
      this.btankaLabel = new System.Windows.Forms.Label();
      this.btankaYenLabel = new System.Windows.Forms.Label();
      this.utankaTextBox4 = new FenviVan.NumericTextBox();
      this.utkkbnComboBox = new System.Windows.Forms.ComboBox();
      this.utankaLabel4 = new System.Windows.Forms.Label();
      this.utankaLabel2 = new System.Windows.Forms.Label();
      this.utankaYenLabel4 = new System.Windows.Forms.Label();
      this.utankaYenLabel1 = new System.Windows.Forms.Label();
      this.utankaTextBox3 = new FenviVan.NumericTextBox();
      this.utankaTextBox2 = new FenviVan.NumericTextBox();
      this.utankaLabel3 = new System.Windows.Forms.Label();
      this.utankaTextBox1 = new FenviVan.NumericTextBox();
      this.utankaYenLabel3 = new System.Windows.Forms.Label();
      this.utankaLabel1 = new System.Windows.Forms.Label();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.syubaiCheckBox = new System.Windows.Forms.CheckBox();
      this.szekbnLabel = new System.Windows.Forms.Label();
      this.szekbnComboBox = new System.Windows.Forms.ComboBox();
      this.zkokbnGroupBox = new System.Windows.Forms.GroupBox();
      this.zkoshnButton = new System.Windows.Forms.Button();
      this.zkoshnNameTextBox = new FenviVan.MultiByteTextBox();
      this.zkokbnCheckBox = new System.Windows.Forms.CheckBox();
      this.zkoshnTextBox = new FenviVan.MultiByteTextBox();
      this.zkoshnLabel = new System.Windows.Forms.Label();
      this.kubunLabel2 = new System.Windows.Forms.Label();
      this.kbncodTextBox2 = new FenviVan.NumericTextBox();
      this.kbnnamTextBox2 = new FenviVan.MultiByteTextBox();
      this.irisuTextBox = new FenviVan.NumericTextBox();
      this.kikakuTextBox = new FenviVan.MultiByteTextBox();
      this.tninamTextBox = new FenviVan.MultiByteTextBox();
      this.kbncodTextBox1 = new FenviVan.NumericTextBox();
      this.kbnnamTextBox1 = new FenviVan.MultiByteTextBox();
      this.kubunButton2 = new System.Windows.Forms.Button();
      this.sbumonComboBox = new System.Windows.Forms.ComboBox();
      this.sbumonLabel = new System.Windows.Forms.Label();
      this.irisuLabel = new System.Windows.Forms.Label();
      this.tninamButton = new System.Windows.Forms.Button();
      this.kikakuLabel = new System.Windows.Forms.Label();
      this.kubunLabel1 = new System.Windows.Forms.Label();
      this.tninamLabel = new System.Windows.Forms.Label();
      this.kubunButton1 = new System.Windows.Forms.Button();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tabPage4 = new System.Windows.Forms.TabPage();
      this.siiresakiKeiyakuList = new Fine.KeiyakuList();
      this.tabPage5 = new System.Windows.Forms.TabPage();
      this.combineList = new Fine.CombineEdit();
      this.tabPage6 = new System.Windows.Forms.TabPage();
      this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
      this.descriptionTextBox = new FenviVan.MultiByteTextBox();
      this.toolStrip.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.siireGroupBox.SuspendLayout();
      this.uriageGroupBox.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.zkokbnGroupBox.SuspendLayout();
      this.tabControl.SuspendLayout();
      this.tabPage4.SuspendLayout();
      this.tabPage5.SuspendLayout();
      this.tabPage6.SuspendLayout();
      this.descriptionGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip
      // 
      this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveFirstButton,
            this.movePreviousButton,
            this.toolStripSeparator1,
            this.moveNextButton,
            this.moveLastButton,
            this.toolStripSeparator2,
            this.addNewButton,
            this.deleteButton});
      this.toolStrip.Location = new System.Drawing.Point(0, 0);
      this.toolStrip.Name = "toolStrip";
      this.toolStrip.Size = new System.Drawing.Size(456, 25);
      this.toolStrip.TabIndex = 0;
      this.toolStrip.Text = "toolStrip1";
      // 
      // moveFirstButton
      // 
      this.moveFirstButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.moveFirstButton.Image = ((System.Drawing.Image)(resources.GetObject("moveFirstButton.Image")));
      this.moveFirstButton.Name = "moveFirstButton";
      this.moveFirstButton.RightToLeftAutoMirrorImage = true;
      this.moveFirstButton.Size = new System.Drawing.Size(23, 22);
      this.moveFirstButton.Text = "最初に移動";
      this.moveFirstButton.Click += new System.EventHandler(this.moveFirstButton_Click);
      // 
      // movePreviousButton
      // 
      this.movePreviousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.movePreviousButton.Image = ((System.Drawing.Image)(resources.GetObject("movePreviousButton.Image")));
      this.movePreviousButton.Name = "movePreviousButton";
      this.movePreviousButton.RightToLeftAutoMirrorImage = true;
      this.movePreviousButton.Size = new System.Drawing.Size(23, 22);
      this.movePreviousButton.Text = "前に戻る";
      this.movePreviousButton.Click += new System.EventHandler(this.movePreviousButton_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // moveNextButton
      // 
      this.moveNextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.moveNextButton.Image = ((System.Drawing.Image)(resources.GetObject("moveNextButton.Image")));
      this.moveNextButton.Name = "moveNextButton";
      this.moveNextButton.RightToLeftAutoMirrorImage = true;
      this.moveNextButton.Size = new System.Drawing.Size(23, 22);
      this.moveNextButton.Text = "次に移動";
      this.moveNextButton.Click += new System.EventHandler(this.moveNextButton_Click);
      // 
      // moveLastButton
      // 
      this.moveLastButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.moveLastButton.Image = ((System.Drawing.Image)(resources.GetObject("moveLastButton.Image")));
      this.moveLastButton.Name = "moveLastButton";
      this.moveLastButton.RightToLeftAutoMirrorImage = true;
      this.moveLastButton.Size = new System.Drawing.Size(23, 22);
      this.moveLastButton.Text = "最後に移動";
      this.moveLastButton.Click += new System.EventHandler(this.moveLastButton_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // addNewButton
      // 
      this.addNewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.addNewButton.Image = ((System.Drawing.Image)(resources.GetObject("addNewButton.Image")));
      this.addNewButton.Name = "addNewButton";
      this.addNewButton.RightToLeftAutoMirrorImage = true;
      this.addNewButton.Size = new System.Drawing.Size(23, 22);
      this.addNewButton.Text = "新規追加";
      this.addNewButton.Click += new System.EventHandler(this.addNewButton_Click);
      // 
      // deleteButton
      // 
      this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
      this.deleteButton.Name = "deleteButton";
      this.deleteButton.RightToLeftAutoMirrorImage = true;
      this.deleteButton.Size = new System.Drawing.Size(23, 22);
      this.deleteButton.Text = "削除";
      this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
      // 
      // closeButton
      // 
      this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.closeButton.Location = new System.Drawing.Point(232, 515);
      this.closeButton.Margin = new System.Windows.Forms.Padding(4);
      this.closeButton.Name = "closeButton";
      this.closeButton.Size = new System.Drawing.Size(72, 28);
      this.closeButton.TabIndex = 11;
      this.closeButton.Text = "閉じる";
      this.closeButton.UseVisualStyleBackColor = true;
      this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
      // 
      // saveButton
      // 
      this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.saveButton.Location = new System.Drawing.Point(152, 515);
      this.saveButton.Margin = new System.Windows.Forms.Padding(4);
      this.saveButton.Name = "saveButton";
      this.saveButton.Size = new System.Drawing.Size(72, 28);
      this.saveButton.TabIndex = 10;
      this.saveButton.Text = "登録";
      this.saveButton.UseVisualStyleBackColor = true;
      this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
      // 
      // shncodLabel
      // 
      this.shncodLabel.AutoSize = true;
      this.shncodLabel.Location = new System.Drawing.Point(12, 31);
      this.shncodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.shncodLabel.Name = "shncodLabel";
      this.shncodLabel.Size = new System.Drawing.Size(40, 15);
      this.shncodLabel.TabIndex = 1;
      this.shncodLabel.Text = "コード";
      // 
      // shnnamLabel
      // 
      this.shnnamLabel.AutoSize = true;
      this.shnnamLabel.Location = new System.Drawing.Point(12, 115);
      this.shnnamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.shnnamLabel.Name = "shnnamLabel";
      this.shnnamLabel.Size = new System.Drawing.Size(52, 15);
      this.shnnamLabel.TabIndex = 7;
      this.shnnamLabel.Text = "商品名";
      // 
      // shscodLabel
      // 
      this.shscodLabel.AutoSize = true;
      this.shscodLabel.Location = new System.Drawing.Point(12, 59);
      this.shscodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.shscodLabel.Name = "shscodLabel";
      this.shscodLabel.Size = new System.Drawing.Size(52, 15);
      this.shscodLabel.TabIndex = 3;
      this.shscodLabel.Text = "検索名";
      // 
      // shscodTextBox
      // 
      this.shscodTextBox.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
      this.shscodTextBox.Location = new System.Drawing.Point(88, 56);
      this.shscodTextBox.MaxLength = 16;
      this.shscodTextBox.Name = "shscodTextBox";
      this.shscodTextBox.Size = new System.Drawing.Size(136, 22);
      this.shscodTextBox.TabIndex = 4;
      // 
      // shnnamTextBox
      // 
      this.shnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
      this.shnnamTextBox.Location = new System.Drawing.Point(88, 112);
      this.shnnamTextBox.MaxLength = 40;
      this.shnnamTextBox.Name = "shnnamTextBox";
      this.shnnamTextBox.Size = new System.Drawing.Size(328, 22);
      this.shnnamTextBox.TabIndex = 8;
      // 
      // shncodTextBox
      // 
      this.shncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.shncodTextBox.Location = new System.Drawing.Point(88, 28);
      this.shncodTextBox.MaxLength = 16;
      this.shncodTextBox.Name = "shncodTextBox";
      this.shncodTextBox.Size = new System.Drawing.Size(136, 22);
      this.shncodTextBox.TabIndex = 2;
      // 
      // shacodTextBox
      // 
      this.shacodTextBox.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
      this.shacodTextBox.Location = new System.Drawing.Point(88, 84);
      this.shacodTextBox.MaxLength = 16;
      this.shacodTextBox.Name = "shacodTextBox";
      this.shacodTextBox.Size = new System.Drawing.Size(136, 22);
      this.shacodTextBox.TabIndex = 6;
      // 
      // shacodLabel
      // 
      this.shacodLabel.AutoSize = true;
      this.shacodLabel.Location = new System.Drawing.Point(12, 87);
      this.shacodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.shacodLabel.Name = "shacodLabel";
      this.shacodLabel.Size = new System.Drawing.Size(37, 15);
      this.shacodLabel.TabIndex = 5;
      this.shacodLabel.Text = "品番";
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.tokuisakiKeiyakuList);
      this.tabPage3.Location = new System.Drawing.Point(4, 25);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new System.Drawing.Size(452, 341);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "得意先別単価";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // tokuisakiKeiyakuList
      // 
      this.tokuisakiKeiyakuList.BackColor = System.Drawing.Color.White;
      this.tokuisakiKeiyakuList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tokuisakiKeiyakuList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.tokuisakiKeiyakuList.Location = new System.Drawing.Point(0, 0);
      this.tokuisakiKeiyakuList.Margin = new System.Windows.Forms.Padding(4);
      this.tokuisakiKeiyakuList.Name = "tokuisakiKeiyakuList";
      this.tokuisakiKeiyakuList.Size = new System.Drawing.Size(452, 341);
      this.tokuisakiKeiyakuList.TabIndex = 0;
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.siireGroupBox);
      this.tabPage2.Controls.Add(this.uriageGroupBox);
      this.tabPage2.Location = new System.Drawing.Point(4, 25);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(452, 341);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "共通単価";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // siireGroupBox
      // 
      this.siireGroupBox.Controls.Add(this.stkmodCheckBox);
      this.siireGroupBox.Controls.Add(this.stkkbnLabel);
      this.siireGroupBox.Controls.Add(this.stankaYenLabel);
      this.siireGroupBox.Controls.Add(this.stankaLabel);
      this.siireGroupBox.Controls.Add(this.stkkbnComboBox);
      this.siireGroupBox.Controls.Add(this.stankaTextBox);
      this.siireGroupBox.Location = new System.Drawing.Point(6, 210);
      this.siireGroupBox.Name = "siireGroupBox";
      this.siireGroupBox.Size = new System.Drawing.Size(339, 82);
      this.siireGroupBox.TabIndex = 1;
      this.siireGroupBox.TabStop = false;
      this.siireGroupBox.Text = "仕入";
      // 
      // stkmodCheckBox
      // 
      this.stkmodCheckBox.AutoSize = true;
      this.stkmodCheckBox.Location = new System.Drawing.Point(221, 50);
      this.stkmodCheckBox.Name = "stkmodCheckBox";
      this.stkmodCheckBox.Size = new System.Drawing.Size(69, 19);
      this.stkmodCheckBox.TabIndex = 5;
      this.stkmodCheckBox.Text = "税込み";
      this.stkmodCheckBox.UseVisualStyleBackColor = true;
      // 
      // stkkbnLabel
      // 
      this.stkkbnLabel.AutoSize = true;
      this.stkkbnLabel.Location = new System.Drawing.Point(8, 24);
      this.stkkbnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.stkkbnLabel.Name = "stkkbnLabel";
      this.stkkbnLabel.Size = new System.Drawing.Size(67, 15);
      this.stkkbnLabel.TabIndex = 0;
      this.stkkbnLabel.Text = "単価区分";
      // 
      // stankaYenLabel
      // 
      this.stankaYenLabel.AutoSize = true;
      this.stankaYenLabel.Location = new System.Drawing.Point(192, 53);
      this.stankaYenLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.stankaYenLabel.Name = "stankaYenLabel";
      this.stankaYenLabel.Size = new System.Drawing.Size(22, 15);
      this.stankaYenLabel.TabIndex = 4;
      this.stankaYenLabel.Text = "円";
      // 
      // stankaLabel
      // 
      this.stankaLabel.AutoSize = true;
      this.stankaLabel.Location = new System.Drawing.Point(8, 53);
      this.stankaLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.stankaLabel.Name = "stankaLabel";
      this.stankaLabel.Size = new System.Drawing.Size(67, 15);
      this.stankaLabel.TabIndex = 2;
      this.stankaLabel.Text = "仕入単価";
      // 
      // stkkbnComboBox
      // 
      this.stkkbnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.stkkbnComboBox.FormattingEnabled = true;
      this.stkkbnComboBox.Items.AddRange(new object[] {
            "仕入単価",
            "標準単価×仕入掛率"});
      this.stkkbnComboBox.Location = new System.Drawing.Point(92, 21);
      this.stkkbnComboBox.Name = "stkkbnComboBox";
      this.stkkbnComboBox.Size = new System.Drawing.Size(230, 23);
      this.stkkbnComboBox.TabIndex = 1;
      this.stkkbnComboBox.SelectedIndexChanged += new System.EventHandler(this.stkkbnComboBox_SelectedIndexChanged);
      // 
      // stankaTextBox
      // 
      this.stankaTextBox.Format = "#,###,###";
      this.stankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.stankaTextBox.Location = new System.Drawing.Point(92, 50);
      this.stankaTextBox.MaxLength = 9;
      this.stankaTextBox.Name = "stankaTextBox";
      this.stankaTextBox.Sign = false;
      this.stankaTextBox.Size = new System.Drawing.Size(96, 22);
      this.stankaTextBox.TabIndex = 3;
      this.stankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.stankaTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // uriageGroupBox
      // 
      this.uriageGroupBox.Controls.Add(this.btkmodCheckBox);
      this.uriageGroupBox.Controls.Add(this.utkmodCheckBox);
      this.uriageGroupBox.Controls.Add(this.utkkbnLabel);
      this.uriageGroupBox.Controls.Add(this.btankaTextBox);
      this.uriageGroupBox.Controls.Add(this.utankaYenLabel2);
      this.uriageGroupBox.Controls.Add(this.btankaLabel);
      this.uriageGroupBox.Controls.Add(this.btankaYenLabel);
      this.uriageGroupBox.Controls.Add(this.utankaTextBox4);
      this.uriageGroupBox.Controls.Add(this.utkkbnComboBox);
      this.uriageGroupBox.Controls.Add(this.utankaLabel4);
      this.uriageGroupBox.Controls.Add(this.utankaLabel2);
      this.uriageGroupBox.Controls.Add(this.utankaYenLabel4);
      this.uriageGroupBox.Controls.Add(this.utankaYenLabel1);
      this.uriageGroupBox.Controls.Add(this.utankaTextBox3);
      this.uriageGroupBox.Controls.Add(this.utankaTextBox2);
      this.uriageGroupBox.Controls.Add(this.utankaLabel3);
      this.uriageGroupBox.Controls.Add(this.utankaTextBox1);
      this.uriageGroupBox.Controls.Add(this.utankaYenLabel3);
      this.uriageGroupBox.Controls.Add(this.utankaLabel1);
      this.uriageGroupBox.Location = new System.Drawing.Point(6, 6);
      this.uriageGroupBox.Name = "uriageGroupBox";
      this.uriageGroupBox.Size = new System.Drawing.Size(339, 198);
      this.uriageGroupBox.TabIndex = 0;
      this.uriageGroupBox.TabStop = false;
      this.uriageGroupBox.Text = "売上";
      // 
      // btkmodCheckBox
      // 
      this.btkmodCheckBox.AutoSize = true;
      this.btkmodCheckBox.Location = new System.Drawing.Point(221, 161);
      this.btkmodCheckBox.Name = "btkmodCheckBox";
      this.btkmodCheckBox.Size = new System.Drawing.Size(69, 19);
      this.btkmodCheckBox.TabIndex = 18;
      this.btkmodCheckBox.Text = "税込み";
      this.btkmodCheckBox.UseVisualStyleBackColor = true;
      // 
      // utkmodCheckBox
      // 
      this.utkmodCheckBox.AutoSize = true;
      this.utkmodCheckBox.Location = new System.Drawing.Point(221, 52);
      this.utkmodCheckBox.Name = "utkmodCheckBox";
      this.utkmodCheckBox.Size = new System.Drawing.Size(69, 19);
      this.utkmodCheckBox.TabIndex = 5;
      this.utkmodCheckBox.Text = "税込み";
      this.utkmodCheckBox.UseVisualStyleBackColor = true;
      this.utkmodCheckBox.CheckedChanged += new System.EventHandler(this.utkmodCheckBox_CheckedChanged);
      // 
      // utkkbnLabel
      // 
      this.utkkbnLabel.AutoSize = true;
      this.utkkbnLabel.Location = new System.Drawing.Point(8, 24);
      this.utkkbnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.utkkbnLabel.Name = "utkkbnLabel";
      this.utkkbnLabel.Size = new System.Drawing.Size(67, 15);
      this.utkkbnLabel.TabIndex = 0;
      this.utkkbnLabel.Text = "単価区分";
      // 
      // btankaTextBox
      // 
      this.btankaTextBox.Format = "#,###,###";
      this.btankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.btankaTextBox.Location = new System.Drawing.Point(92, 162);
      this.btankaTextBox.MaxLength = 9;
      this.btankaTextBox.Name = "btankaTextBox";
      this.btankaTextBox.Sign = false;
      this.btankaTextBox.Size = new System.Drawing.Size(96, 22);
      this.btankaTextBox.TabIndex = 16;
      this.btankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.btankaTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // utankaYenLabel2
      // 
      this.utankaYenLabel2.AutoSize = true;
      this.utankaYenLabel2.Location = new System.Drawing.Point(192, 84);
      this.utankaYenLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.utankaYenLabel2.Name = "utankaYenLabel2";
      this.utankaYenLabel2.Size = new System.Drawing.Size(22, 15);
      this.utankaYenLabel2.TabIndex = 8;
      this.utankaYenLabel2.Text = "円";
      // 
      // btankaLabel
      // 
      this.btankaLabel.AutoSize = true;
      this.btankaLabel.Location = new System.Drawing.Point(8, 165);
      this.btankaLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.btankaLabel.Name = "btankaLabel";
      this.btankaLabel.Size = new System.Drawing.Size(67, 15);
      this.btankaLabel.TabIndex = 15;
      this.btankaLabel.Text = "売価単価";
      // 
      // btankaYenLabel
      // 
      this.btankaYenLabel.AutoSize = true;
      this.btankaYenLabel.Location = new System.Drawing.Point(192, 165);
      this.btankaYenLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.btankaYenLabel.Name = "btankaYenLabel";
      this.btankaYenLabel.Size = new System.Drawing.Size(22, 15);
      this.btankaYenLabel.TabIndex = 17;
      this.btankaYenLabel.Text = "円";
      // 
      // utankaTextBox4
      // 
      this.utankaTextBox4.Format = "#,###,###";
      this.utankaTextBox4.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.utankaTextBox4.Location = new System.Drawing.Point(92, 134);
      this.utankaTextBox4.MaxLength = 9;
      this.utankaTextBox4.Name = "utankaTextBox4";
      this.utankaTextBox4.Sign = false;
      this.utankaTextBox4.Size = new System.Drawing.Size(96, 22);
      this.utankaTextBox4.TabIndex = 13;
      this.utankaTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.utankaTextBox4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // utkkbnComboBox
      // 
      this.utkkbnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.utkkbnComboBox.FormattingEnabled = true;
      this.utkkbnComboBox.Items.AddRange(new object[] {
            "標準単価",
            "得意先ランク別の単価",
            "標準単価×得意先ランク別の掛率",
            "標準単価×得意先固有の掛率"});
      this.utkkbnComboBox.Location = new System.Drawing.Point(92, 21);
      this.utkkbnComboBox.Name = "utkkbnComboBox";
      this.utkkbnComboBox.Size = new System.Drawing.Size(230, 23);
      this.utkkbnComboBox.TabIndex = 1;
      this.utkkbnComboBox.SelectedIndexChanged += new System.EventHandler(this.utkkbnComboBox_SelectedIndexChanged);
      // 
      // utankaLabel4
      // 
      this.utankaLabel4.AutoSize = true;
      this.utankaLabel4.Location = new System.Drawing.Point(8, 137);
      this.utankaLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.utankaLabel4.Name = "utankaLabel4";
      this.utankaLabel4.Size = new System.Drawing.Size(78, 15);
      this.utankaLabel4.TabIndex = 12;
      this.utankaLabel4.Text = "Cランク単価";
      // 
      // utankaLabel2
      // 
      this.utankaLabel2.AutoSize = true;
      this.utankaLabel2.Location = new System.Drawing.Point(8, 81);
      this.utankaLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.utankaLabel2.Name = "utankaLabel2";
      this.utankaLabel2.Size = new System.Drawing.Size(77, 15);
      this.utankaLabel2.TabIndex = 6;
      this.utankaLabel2.Text = "Aランク単価";
      // 
      // utankaYenLabel4
      // 
      this.utankaYenLabel4.AutoSize = true;
      this.utankaYenLabel4.Location = new System.Drawing.Point(192, 137);
      this.utankaYenLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.utankaYenLabel4.Name = "utankaYenLabel4";
      this.utankaYenLabel4.Size = new System.Drawing.Size(22, 15);
      this.utankaYenLabel4.TabIndex = 14;
      this.utankaYenLabel4.Text = "円";
      // 
      // utankaYenLabel1
      // 
      this.utankaYenLabel1.AutoSize = true;
      this.utankaYenLabel1.Location = new System.Drawing.Point(192, 53);
      this.utankaYenLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.utankaYenLabel1.Name = "utankaYenLabel1";
      this.utankaYenLabel1.Size = new System.Drawing.Size(22, 15);
      this.utankaYenLabel1.TabIndex = 4;
      this.utankaYenLabel1.Text = "円";
      // 
      // utankaTextBox3
      // 
      this.utankaTextBox3.Format = "#,###,###";
      this.utankaTextBox3.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.utankaTextBox3.Location = new System.Drawing.Point(92, 106);
      this.utankaTextBox3.MaxLength = 9;
      this.utankaTextBox3.Name = "utankaTextBox3";
      this.utankaTextBox3.Sign = false;
      this.utankaTextBox3.Size = new System.Drawing.Size(96, 22);
      this.utankaTextBox3.TabIndex = 10;
      this.utankaTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.utankaTextBox3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // utankaTextBox2
      // 
      this.utankaTextBox2.Format = "#,###,###";
      this.utankaTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.utankaTextBox2.Location = new System.Drawing.Point(92, 78);
      this.utankaTextBox2.MaxLength = 9;
      this.utankaTextBox2.Name = "utankaTextBox2";
      this.utankaTextBox2.Sign = false;
      this.utankaTextBox2.Size = new System.Drawing.Size(96, 22);
      this.utankaTextBox2.TabIndex = 7;
      this.utankaTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.utankaTextBox2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // utankaLabel3
      // 
      this.utankaLabel3.AutoSize = true;
      this.utankaLabel3.Location = new System.Drawing.Point(8, 109);
      this.utankaLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.utankaLabel3.Name = "utankaLabel3";
      this.utankaLabel3.Size = new System.Drawing.Size(78, 15);
      this.utankaLabel3.TabIndex = 9;
      this.utankaLabel3.Text = "Bランク単価";
      // 
      // utankaTextBox1
      // 
      this.utankaTextBox1.Format = "#,###,###";
      this.utankaTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.utankaTextBox1.Location = new System.Drawing.Point(92, 50);
      this.utankaTextBox1.MaxLength = 9;
      this.utankaTextBox1.Name = "utankaTextBox1";
      this.utankaTextBox1.Sign = false;
      this.utankaTextBox1.Size = new System.Drawing.Size(96, 22);
      this.utankaTextBox1.TabIndex = 3;
      this.utankaTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.utankaTextBox1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // utankaYenLabel3
      // 
      this.utankaYenLabel3.AutoSize = true;
      this.utankaYenLabel3.Location = new System.Drawing.Point(192, 109);
      this.utankaYenLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.utankaYenLabel3.Name = "utankaYenLabel3";
      this.utankaYenLabel3.Size = new System.Drawing.Size(22, 15);
      this.utankaYenLabel3.TabIndex = 11;
      this.utankaYenLabel3.Text = "円";
      // 
      // utankaLabel1
      // 
      this.utankaLabel1.AutoSize = true;
      this.utankaLabel1.Location = new System.Drawing.Point(8, 53);
      this.utankaLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.utankaLabel1.Name = "utankaLabel1";
      this.utankaLabel1.Size = new System.Drawing.Size(67, 15);
      this.utankaLabel1.TabIndex = 2;
      this.utankaLabel1.Text = "標準単価";
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.syubaiCheckBox);
      this.tabPage1.Controls.Add(this.szekbnLabel);
      this.tabPage1.Controls.Add(this.szekbnComboBox);
      this.tabPage1.Controls.Add(this.zkokbnGroupBox);
      this.tabPage1.Controls.Add(this.kubunLabel2);
      this.tabPage1.Controls.Add(this.kbncodTextBox2);
      this.tabPage1.Controls.Add(this.kbnnamTextBox2);
      this.tabPage1.Controls.Add(this.irisuTextBox);
      this.tabPage1.Controls.Add(this.kikakuTextBox);
      this.tabPage1.Controls.Add(this.tninamTextBox);
      this.tabPage1.Controls.Add(this.kbncodTextBox1);
      this.tabPage1.Controls.Add(this.kbnnamTextBox1);
      this.tabPage1.Controls.Add(this.kubunButton2);
      this.tabPage1.Controls.Add(this.sbumonComboBox);
      this.tabPage1.Controls.Add(this.sbumonLabel);
      this.tabPage1.Controls.Add(this.irisuLabel);
      this.tabPage1.Controls.Add(this.tninamButton);
      this.tabPage1.Controls.Add(this.kikakuLabel);
      this.tabPage1.Controls.Add(this.kubunLabel1);
      this.tabPage1.Controls.Add(this.tninamLabel);
      this.tabPage1.Controls.Add(this.kubunButton1);
      this.tabPage1.Location = new System.Drawing.Point(4, 25);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(452, 341);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "基本情報";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // syubaiCheckBox
      // 
      this.syubaiCheckBox.AutoSize = true;
      this.syubaiCheckBox.Location = new System.Drawing.Point(13, 314);
      this.syubaiCheckBox.Name = "syubaiCheckBox";
      this.syubaiCheckBox.Size = new System.Drawing.Size(86, 19);
      this.syubaiCheckBox.TabIndex = 20;
      this.syubaiCheckBox.Text = "終売商品";
      this.syubaiCheckBox.UseVisualStyleBackColor = true;
      // 
      // szekbnLabel
      // 
      this.szekbnLabel.AutoSize = true;
      this.szekbnLabel.Location = new System.Drawing.Point(10, 122);
      this.szekbnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.szekbnLabel.Name = "szekbnLabel";
      this.szekbnLabel.Size = new System.Drawing.Size(82, 15);
      this.szekbnLabel.TabIndex = 9;
      this.szekbnLabel.Text = "消費税区分";
      // 
      // szekbnComboBox
      // 
      this.szekbnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.szekbnComboBox.FormattingEnabled = true;
      this.szekbnComboBox.Items.AddRange(new object[] {
            "通常課税",
            "非課税",
            "軽減課税"});
      this.szekbnComboBox.Location = new System.Drawing.Point(108, 119);
      this.szekbnComboBox.Name = "szekbnComboBox";
      this.szekbnComboBox.Size = new System.Drawing.Size(95, 23);
      this.szekbnComboBox.TabIndex = 10;
      // 
      // zkokbnGroupBox
      // 
      this.zkokbnGroupBox.Controls.Add(this.zkoshnButton);
      this.zkokbnGroupBox.Controls.Add(this.zkoshnNameTextBox);
      this.zkokbnGroupBox.Controls.Add(this.zkokbnCheckBox);
      this.zkokbnGroupBox.Controls.Add(this.zkoshnTextBox);
      this.zkokbnGroupBox.Controls.Add(this.zkoshnLabel);
      this.zkokbnGroupBox.Location = new System.Drawing.Point(6, 204);
      this.zkokbnGroupBox.Name = "zkokbnGroupBox";
      this.zkokbnGroupBox.Size = new System.Drawing.Size(438, 104);
      this.zkokbnGroupBox.TabIndex = 19;
      this.zkokbnGroupBox.TabStop = false;
      this.zkokbnGroupBox.Text = "在庫管理";
      // 
      // zkoshnButton
      // 
      this.zkoshnButton.Location = new System.Drawing.Point(240, 46);
      this.zkoshnButton.Name = "zkoshnButton";
      this.zkoshnButton.Size = new System.Drawing.Size(22, 22);
      this.zkoshnButton.TabIndex = 3;
      this.zkoshnButton.TabStop = false;
      this.zkoshnButton.Text = "...";
      this.zkoshnButton.UseVisualStyleBackColor = true;
      this.zkoshnButton.Click += new System.EventHandler(this.zkoshnButton_Click);
      // 
      // zkoshnNameTextBox
      // 
      this.zkoshnNameTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
      this.zkoshnNameTextBox.Location = new System.Drawing.Point(102, 73);
      this.zkoshnNameTextBox.MaxLength = 40;
      this.zkoshnNameTextBox.Name = "zkoshnNameTextBox";
      this.zkoshnNameTextBox.ReadOnly = true;
      this.zkoshnNameTextBox.Size = new System.Drawing.Size(328, 22);
      this.zkoshnNameTextBox.TabIndex = 4;
      this.zkoshnNameTextBox.TabStop = false;
      // 
      // zkokbnCheckBox
      // 
      this.zkokbnCheckBox.AutoSize = true;
      this.zkokbnCheckBox.Location = new System.Drawing.Point(20, 21);
      this.zkokbnCheckBox.Name = "zkokbnCheckBox";
      this.zkokbnCheckBox.Size = new System.Drawing.Size(121, 19);
      this.zkokbnCheckBox.TabIndex = 0;
      this.zkokbnCheckBox.Text = "在庫管理をする";
      this.zkokbnCheckBox.UseVisualStyleBackColor = true;
      // 
      // zkoshnTextBox
      // 
      this.zkoshnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.zkoshnTextBox.Location = new System.Drawing.Point(102, 46);
      this.zkoshnTextBox.Name = "zkoshnTextBox";
      this.zkoshnTextBox.Size = new System.Drawing.Size(136, 22);
      this.zkoshnTextBox.TabIndex = 2;
      this.zkoshnTextBox.DoubleClick += new System.EventHandler(this.zkoshnButton_Click);
      this.zkoshnTextBox.Leave += new System.EventHandler(this.zkoshnTextBox_Leave);
      // 
      // zkoshnLabel
      // 
      this.zkoshnLabel.AutoSize = true;
      this.zkoshnLabel.Location = new System.Drawing.Point(17, 49);
      this.zkoshnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.zkoshnLabel.Name = "zkoshnLabel";
      this.zkoshnLabel.Size = new System.Drawing.Size(79, 15);
      this.zkoshnLabel.TabIndex = 1;
      this.zkoshnLabel.Text = "紐付け商品";
      // 
      // kubunLabel2
      // 
      this.kubunLabel2.AutoSize = true;
      this.kubunLabel2.Location = new System.Drawing.Point(8, 179);
      this.kubunLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.kubunLabel2.Name = "kubunLabel2";
      this.kubunLabel2.Size = new System.Drawing.Size(75, 15);
      this.kubunLabel2.TabIndex = 15;
      this.kubunLabel2.Text = "商品区分2";
      // 
      // kbncodTextBox2
      // 
      this.kbncodTextBox2.Format = "####";
      this.kbncodTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.kbncodTextBox2.Location = new System.Drawing.Point(108, 176);
      this.kbncodTextBox2.MaxLength = 4;
      this.kbncodTextBox2.Name = "kbncodTextBox2";
      this.kbncodTextBox2.Sign = false;
      this.kbncodTextBox2.Size = new System.Drawing.Size(39, 22);
      this.kbncodTextBox2.TabIndex = 16;
      this.kbncodTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.kbncodTextBox2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.kbncodTextBox2.DoubleClick += new System.EventHandler(this.kubunButton2_Click);
      this.kbncodTextBox2.Leave += new System.EventHandler(this.kbncodTextBox2_Leave);
      // 
      // kbnnamTextBox2
      // 
      this.kbnnamTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.kbnnamTextBox2.Location = new System.Drawing.Point(149, 176);
      this.kbnnamTextBox2.Name = "kbnnamTextBox2";
      this.kbnnamTextBox2.ReadOnly = true;
      this.kbnnamTextBox2.Size = new System.Drawing.Size(191, 22);
      this.kbnnamTextBox2.TabIndex = 17;
      this.kbnnamTextBox2.TabStop = false;
      // 
      // irisuTextBox
      // 
      this.irisuTextBox.Format = "#,###,###";
      this.irisuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.irisuTextBox.Location = new System.Drawing.Point(108, 62);
      this.irisuTextBox.MaxLength = 9;
      this.irisuTextBox.Name = "irisuTextBox";
      this.irisuTextBox.Sign = false;
      this.irisuTextBox.Size = new System.Drawing.Size(87, 22);
      this.irisuTextBox.TabIndex = 6;
      this.irisuTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.irisuTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      // 
      // kikakuTextBox
      // 
      this.kikakuTextBox.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
      this.kikakuTextBox.Location = new System.Drawing.Point(108, 6);
      this.kikakuTextBox.MaxLength = 16;
      this.kikakuTextBox.Name = "kikakuTextBox";
      this.kikakuTextBox.Size = new System.Drawing.Size(136, 22);
      this.kikakuTextBox.TabIndex = 1;
      // 
      // tninamTextBox
      // 
      this.tninamTextBox.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
      this.tninamTextBox.Location = new System.Drawing.Point(108, 34);
      this.tninamTextBox.MaxLength = 4;
      this.tninamTextBox.Name = "tninamTextBox";
      this.tninamTextBox.Size = new System.Drawing.Size(44, 22);
      this.tninamTextBox.TabIndex = 3;
      // 
      // kbncodTextBox1
      // 
      this.kbncodTextBox1.Format = "####";
      this.kbncodTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.kbncodTextBox1.Location = new System.Drawing.Point(108, 148);
      this.kbncodTextBox1.MaxLength = 4;
      this.kbncodTextBox1.Name = "kbncodTextBox1";
      this.kbncodTextBox1.Sign = false;
      this.kbncodTextBox1.Size = new System.Drawing.Size(39, 22);
      this.kbncodTextBox1.TabIndex = 12;
      this.kbncodTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.kbncodTextBox1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.kbncodTextBox1.DoubleClick += new System.EventHandler(this.kubunButton1_Click);
      this.kbncodTextBox1.Leave += new System.EventHandler(this.kbncodTextBox1_Leave);
      // 
      // kbnnamTextBox1
      // 
      this.kbnnamTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
      this.kbnnamTextBox1.Location = new System.Drawing.Point(149, 148);
      this.kbnnamTextBox1.Name = "kbnnamTextBox1";
      this.kbnnamTextBox1.ReadOnly = true;
      this.kbnnamTextBox1.Size = new System.Drawing.Size(191, 22);
      this.kbnnamTextBox1.TabIndex = 13;
      this.kbnnamTextBox1.TabStop = false;
      // 
      // kubunButton2
      // 
      this.kubunButton2.Location = new System.Drawing.Point(342, 176);
      this.kubunButton2.Name = "kubunButton2";
      this.kubunButton2.Size = new System.Drawing.Size(22, 22);
      this.kubunButton2.TabIndex = 18;
      this.kubunButton2.TabStop = false;
      this.kubunButton2.Text = "...";
      this.kubunButton2.UseVisualStyleBackColor = true;
      this.kubunButton2.Click += new System.EventHandler(this.kubunButton2_Click);
      // 
      // sbumonComboBox
      // 
      this.sbumonComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.sbumonComboBox.FormattingEnabled = true;
      this.sbumonComboBox.Location = new System.Drawing.Point(108, 90);
      this.sbumonComboBox.Name = "sbumonComboBox";
      this.sbumonComboBox.Size = new System.Drawing.Size(167, 23);
      this.sbumonComboBox.TabIndex = 8;
      // 
      // sbumonLabel
      // 
      this.sbumonLabel.AutoSize = true;
      this.sbumonLabel.Location = new System.Drawing.Point(8, 93);
      this.sbumonLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.sbumonLabel.Name = "sbumonLabel";
      this.sbumonLabel.Size = new System.Drawing.Size(67, 15);
      this.sbumonLabel.TabIndex = 7;
      this.sbumonLabel.Text = "商品部門";
      // 
      // irisuLabel
      // 
      this.irisuLabel.AutoSize = true;
      this.irisuLabel.Location = new System.Drawing.Point(8, 65);
      this.irisuLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.irisuLabel.Name = "irisuLabel";
      this.irisuLabel.Size = new System.Drawing.Size(46, 15);
      this.irisuLabel.TabIndex = 5;
      this.irisuLabel.Text = "入り数";
      // 
      // tninamButton
      // 
      this.tninamButton.Location = new System.Drawing.Point(154, 34);
      this.tninamButton.Name = "tninamButton";
      this.tninamButton.Size = new System.Drawing.Size(22, 22);
      this.tninamButton.TabIndex = 4;
      this.tninamButton.TabStop = false;
      this.tninamButton.Text = "...";
      this.tninamButton.UseVisualStyleBackColor = true;
      this.tninamButton.Click += new System.EventHandler(this.tninamButton_Click);
      // 
      // kikakuLabel
      // 
      this.kikakuLabel.AutoSize = true;
      this.kikakuLabel.Location = new System.Drawing.Point(8, 9);
      this.kikakuLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.kikakuLabel.Name = "kikakuLabel";
      this.kikakuLabel.Size = new System.Drawing.Size(37, 15);
      this.kikakuLabel.TabIndex = 0;
      this.kikakuLabel.Text = "規格";
      // 
      // kubunLabel1
      // 
      this.kubunLabel1.AutoSize = true;
      this.kubunLabel1.Location = new System.Drawing.Point(8, 151);
      this.kubunLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.kubunLabel1.Name = "kubunLabel1";
      this.kubunLabel1.Size = new System.Drawing.Size(75, 15);
      this.kubunLabel1.TabIndex = 11;
      this.kubunLabel1.Text = "商品区分1";
      // 
      // tninamLabel
      // 
      this.tninamLabel.AutoSize = true;
      this.tninamLabel.Location = new System.Drawing.Point(8, 37);
      this.tninamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.tninamLabel.Name = "tninamLabel";
      this.tninamLabel.Size = new System.Drawing.Size(37, 15);
      this.tninamLabel.TabIndex = 2;
      this.tninamLabel.Text = "単位";
      // 
      // kubunButton1
      // 
      this.kubunButton1.Location = new System.Drawing.Point(342, 148);
      this.kubunButton1.Name = "kubunButton1";
      this.kubunButton1.Size = new System.Drawing.Size(22, 22);
      this.kubunButton1.TabIndex = 14;
      this.kubunButton1.TabStop = false;
      this.kubunButton1.Text = "...";
      this.kubunButton1.UseVisualStyleBackColor = true;
      this.kubunButton1.Click += new System.EventHandler(this.kubunButton1_Click);
      // 
      // tabControl
      // 
      this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl.Controls.Add(this.tabPage1);
      this.tabControl.Controls.Add(this.tabPage2);
      this.tabControl.Controls.Add(this.tabPage3);
      this.tabControl.Controls.Add(this.tabPage4);
      this.tabControl.Controls.Add(this.tabPage5);
      this.tabControl.Controls.Add(this.tabPage6);
      this.tabControl.Location = new System.Drawing.Point(0, 140);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(460, 370);
      this.tabControl.TabIndex = 9;
      this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
      // 
      // tabPage4
      // 
      this.tabPage4.Controls.Add(this.siiresakiKeiyakuList);
      this.tabPage4.Location = new System.Drawing.Point(4, 25);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Size = new System.Drawing.Size(452, 341);
      this.tabPage4.TabIndex = 3;
      this.tabPage4.Text = "仕入先別単価";
      this.tabPage4.UseVisualStyleBackColor = true;
      // 
      // siiresakiKeiyakuList
      // 
      this.siiresakiKeiyakuList.BackColor = System.Drawing.Color.White;
      this.siiresakiKeiyakuList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.siiresakiKeiyakuList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.siiresakiKeiyakuList.Location = new System.Drawing.Point(0, 0);
      this.siiresakiKeiyakuList.Margin = new System.Windows.Forms.Padding(4);
      this.siiresakiKeiyakuList.Name = "siiresakiKeiyakuList";
      this.siiresakiKeiyakuList.Size = new System.Drawing.Size(452, 341);
      this.siiresakiKeiyakuList.TabIndex = 1;
      // 
      // tabPage5
      // 
      this.tabPage5.Controls.Add(this.combineList);
      this.tabPage5.Location = new System.Drawing.Point(4, 25);
      this.tabPage5.Name = "tabPage5";
      this.tabPage5.Size = new System.Drawing.Size(452, 341);
      this.tabPage5.TabIndex = 4;
      this.tabPage5.Text = "組合せ商品内訳";
      this.tabPage5.UseVisualStyleBackColor = true;
      // 
      // combineList
      // 
      this.combineList.BackColor = System.Drawing.Color.White;
      this.combineList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.combineList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.combineList.Location = new System.Drawing.Point(0, 0);
      this.combineList.Margin = new System.Windows.Forms.Padding(4);
      this.combineList.Name = "combineList";
      this.combineList.Size = new System.Drawing.Size(452, 341);
      this.combineList.TabIndex = 0;
      // 
      // tabPage6
      // 
      this.tabPage6.Controls.Add(this.descriptionGroupBox);
      this.tabPage6.Location = new System.Drawing.Point(4, 25);
      this.tabPage6.Name = "tabPage6";
      this.tabPage6.Size = new System.Drawing.Size(452, 341);
      this.tabPage6.TabIndex = 5;
      this.tabPage6.Text = "オプション";
      this.tabPage6.UseVisualStyleBackColor = true;
      // 
      // descriptionGroupBox
      // 
      this.descriptionGroupBox.Controls.Add(this.descriptionTextBox);
      this.descriptionGroupBox.Location = new System.Drawing.Point(8, 6);
      this.descriptionGroupBox.Name = "descriptionGroupBox";
      this.descriptionGroupBox.Size = new System.Drawing.Size(436, 132);
      this.descriptionGroupBox.TabIndex = 0;
      this.descriptionGroupBox.TabStop = false;
      this.descriptionGroupBox.Text = "商品説明";
      // 
      // descriptionTextBox
      // 
      this.descriptionTextBox.Location = new System.Drawing.Point(6, 21);
      this.descriptionTextBox.MaxLength = 200;
      this.descriptionTextBox.Multiline = true;
      this.descriptionTextBox.Name = "descriptionTextBox";
      this.descriptionTextBox.Size = new System.Drawing.Size(424, 105);
      this.descriptionTextBox.TabIndex = 1;
      // 
      // SyohinDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(456, 548);
      this.Controls.Add(this.tabControl);
      this.Controls.Add(this.shacodTextBox);
      this.Controls.Add(this.shacodLabel);
      this.Controls.Add(this.shncodTextBox);
      this.Controls.Add(this.shscodTextBox);
      this.Controls.Add(this.shscodLabel);
      this.Controls.Add(this.shnnamTextBox);
      this.Controls.Add(this.shnnamLabel);
      this.Controls.Add(this.shncodLabel);
      this.Controls.Add(this.closeButton);
      this.Controls.Add(this.saveButton);
      this.Controls.Add(this.toolStrip);
      this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.KeyPreview = true;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(472, 586);
      this.Name = "SyohinDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "商品登録";
      this.Load += new System.EventHandler(this.SyohinDialog_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SyohinDialog_KeyDown);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SyohinDialog_KeyPress);
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      this.tabPage3.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.siireGroupBox.ResumeLayout(false);
      this.siireGroupBox.PerformLayout();
      this.uriageGroupBox.ResumeLayout(false);
      this.uriageGroupBox.PerformLayout();
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.zkokbnGroupBox.ResumeLayout(false);
      this.zkokbnGroupBox.PerformLayout();
      this.tabControl.ResumeLayout(false);
      this.tabPage4.ResumeLayout(false);
      this.tabPage5.ResumeLayout(false);
      this.tabPage6.ResumeLayout(false);
      this.descriptionGroupBox.ResumeLayout(false);
      this.descriptionGroupBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton moveFirstButton;
    private System.Windows.Forms.ToolStripButton movePreviousButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton moveNextButton;
    private System.Windows.Forms.ToolStripButton moveLastButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton addNewButton;
    private System.Windows.Forms.ToolStripButton deleteButton;
    private System.Windows.Forms.Button closeButton;
    private System.Windows.Forms.Button saveButton;
    private System.Windows.Forms.Label shncodLabel;
    private FenviVan.MultiByteTextBox shnnamTextBox;
    private System.Windows.Forms.Label shnnamLabel;
    private FenviVan.MultiByteTextBox shscodTextBox;
    private System.Windows.Forms.Label shscodLabel;
    private FenviVan.MultiByteTextBox shncodTextBox;
    private FenviVan.MultiByteTextBox shacodTextBox;
    private System.Windows.Forms.Label shacodLabel;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.TabPage tabPage2;
    private FenviVan.NumericTextBox btankaTextBox;
    private System.Windows.Forms.Label btankaLabel;
    private System.Windows.Forms.Label btankaYenLabel;
    private FenviVan.NumericTextBox utankaTextBox4;
    private System.Windows.Forms.Label utankaLabel4;
    private System.Windows.Forms.Label utankaYenLabel4;
    private FenviVan.NumericTextBox utankaTextBox3;
    private System.Windows.Forms.Label utankaLabel3;
    private System.Windows.Forms.Label utankaYenLabel3;
    private System.Windows.Forms.Label utankaLabel1;
    private FenviVan.NumericTextBox utankaTextBox1;
    private FenviVan.NumericTextBox utankaTextBox2;
    private System.Windows.Forms.Label utankaYenLabel1;
    private System.Windows.Forms.Label utankaLabel2;
    private System.Windows.Forms.ComboBox utkkbnComboBox;
    private System.Windows.Forms.Label utkkbnLabel;
    private System.Windows.Forms.Label utankaYenLabel2;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.CheckBox zkokbnCheckBox;
    private System.Windows.Forms.Label kubunLabel2;
    private FenviVan.NumericTextBox kbncodTextBox2;
    private FenviVan.MultiByteTextBox kbnnamTextBox2;
    private FenviVan.NumericTextBox irisuTextBox;
    private FenviVan.MultiByteTextBox kikakuTextBox;
    private FenviVan.MultiByteTextBox tninamTextBox;
    private FenviVan.NumericTextBox kbncodTextBox1;
    private FenviVan.MultiByteTextBox kbnnamTextBox1;
    private System.Windows.Forms.Button kubunButton2;
    private System.Windows.Forms.ComboBox sbumonComboBox;
    private System.Windows.Forms.Label sbumonLabel;
    private System.Windows.Forms.Label irisuLabel;
    private System.Windows.Forms.Button tninamButton;
    private System.Windows.Forms.Label kikakuLabel;
    private System.Windows.Forms.Label kubunLabel1;
    private System.Windows.Forms.Label tninamLabel;
    private System.Windows.Forms.Button kubunButton1;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.GroupBox siireGroupBox;
    private System.Windows.Forms.Label stkkbnLabel;
    private System.Windows.Forms.Label stankaYenLabel;
    private System.Windows.Forms.Label stankaLabel;
    private System.Windows.Forms.ComboBox stkkbnComboBox;
    private FenviVan.NumericTextBox stankaTextBox;
    private System.Windows.Forms.GroupBox uriageGroupBox;
    private System.Windows.Forms.TabPage tabPage4;
    private KeiyakuList tokuisakiKeiyakuList;
    private KeiyakuList siiresakiKeiyakuList;
    private FenviVan.MultiByteTextBox zkoshnTextBox;
    private System.Windows.Forms.Label zkoshnLabel;
    private System.Windows.Forms.GroupBox zkokbnGroupBox;
    private FenviVan.MultiByteTextBox zkoshnNameTextBox;
    private System.Windows.Forms.Button zkoshnButton;
    private System.Windows.Forms.Label szekbnLabel;
    private System.Windows.Forms.ComboBox szekbnComboBox;
    private System.Windows.Forms.TabPage tabPage5;
    private CombineEdit combineList;
    private System.Windows.Forms.CheckBox btkmodCheckBox;
    private System.Windows.Forms.CheckBox utkmodCheckBox;
    private System.Windows.Forms.CheckBox stkmodCheckBox;
    private System.Windows.Forms.CheckBox syubaiCheckBox;
    private System.Windows.Forms.TabPage tabPage6;
    private System.Windows.Forms.GroupBox descriptionGroupBox;
    private FenviVan.MultiByteTextBox descriptionTextBox;
  }
}
