namespace Fine
{
    partial class HasseiDialog2
    {

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HasseiDialog2));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.moveFirstButton = new System.Windows.Forms.ToolStripButton();
            this.movePreviousButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.moveNextButton = new System.Windows.Forms.ToolStripButton();
            this.moveLastButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addNewButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.hizukeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.formComboBox = new System.Windows.Forms.ComboBox();
            this.settingCheckBox = new System.Windows.Forms.CheckBox();
            this.meisaiContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.denpyoListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.denpyoListMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.meisaiContextMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tankaInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tokusyoTankaRegMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tankaModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.combineStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.combineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meisaiGrid = new FenviVan.HyperGrid();
            this.kijiTextBox = new FenviVan.MultiByteTextBox();
            this.hsknamTextBox = new FenviVan.MultiByteTextBox();
            this.jchhzkDateTimePicker = new FenviVan.NullableDateTimePicker();
            this.nouhzkDateTimePicker = new FenviVan.NullableDateTimePicker();
            this.dnpkbnTextBox = new FenviVan.NumericTextBox();
            this.buncodTextBox = new FenviVan.NumericTextBox();
            this.datkbnTextBox = new FenviVan.NumericTextBox();
            this.hatnamTextBox = new FenviVan.MultiByteTextBox();
            this.hatkbnTextBox = new FenviVan.NumericTextBox();
            this.kbncodTextBox2 = new FenviVan.NumericTextBox();
            this.kbnnamTextBox2 = new FenviVan.MultiByteTextBox();
            this.kbncodTextBox1 = new FenviVan.NumericTextBox();
            this.kbnnamTextBox1 = new FenviVan.MultiByteTextBox();
            this.kesnamTextBox = new FenviVan.MultiByteTextBox();
            this.keskbnTextBox = new FenviVan.NumericTextBox();
            this.denpnoTextBox = new FenviVan.NumericTextBox();
            this.stncodTextBox = new FenviVan.NumericTextBox();
            this.stnnamTextBox = new FenviVan.MultiByteTextBox();
            this.inphzkTextBox = new FenviVan.MultiByteTextBox();
            this.tskcodTextBox = new FenviVan.MultiByteTextBox();
            this.tsknamTextBox = new FenviVan.MultiByteTextBox();
            this.nounamTextBox = new FenviVan.MultiByteTextBox();
            this.noukbnTextBox = new FenviVan.NumericTextBox();
            this.tokkiTextBox1 = new FenviVan.MultiByteTextBox();
            this.tokkiTextBox2 = new FenviVan.MultiByteTextBox();
            this.tokkiTextBox4 = new FenviVan.MultiByteTextBox();
            this.tokkiTextBox3 = new FenviVan.MultiByteTextBox();
            this.binnumTextBox = new FenviVan.NumericTextBox();
            this.snohzkDateTimePicker = new FenviVan.NullableDateTimePicker();
            this.hskcodTextBox = new FenviVan.NumericTextBox();
            this.inpnumTextBox = new System.Windows.Forms.TextBox();
            this.formComboBox2 = new System.Windows.Forms.ComboBox();
            this.formLabel = new System.Windows.Forms.Label();
            this.formLabel2 = new System.Windows.Forms.Label();
            this.kenmeiTextBox = new FenviVan.MultiByteTextBox();
            this.kenmeiLabel = new FenviVan.ThreeDLabel();
            this.snohzkLabel = new FenviVan.ThreeDLabel();
            this.enumSelectBox = new Fine.EnumSelectBox();
            this.binnumLabel = new FenviVan.ThreeDLabel();
            this.tokmdsLabel4 = new FenviVan.ThreeDLabel();
            this.tokmdsLabel3 = new FenviVan.ThreeDLabel();
            this.tokmdsLabel2 = new FenviVan.ThreeDLabel();
            this.kijiLabel = new FenviVan.ThreeDLabel();
            this.tokmdsLabel1 = new FenviVan.ThreeDLabel();
            this.noukbnLabel = new FenviVan.ThreeDLabel();
            this.hasosakiLabel = new FenviVan.ThreeDLabel();
            this.nouhzkLabel = new FenviVan.ThreeDLabel();
            this.dnpkbnLabel = new FenviVan.ThreeDLabel();
            this.buncodLabel = new FenviVan.ThreeDLabel();
            this.datkbnLabel = new FenviVan.ThreeDLabel();
            this.hatkbnLabel = new FenviVan.ThreeDLabel();
            this.jchhzkLabel = new FenviVan.ThreeDLabel();
            this.denkbnLabel2 = new FenviVan.ThreeDLabel();
            this.denkbnLabel1 = new FenviVan.ThreeDLabel();
            this.keskbnLabel = new FenviVan.ThreeDLabel();
            this.denpnoLabel = new FenviVan.ThreeDLabel();
            this.hizukeLabel = new FenviVan.ThreeDLabel();
            this.sitenLabel = new FenviVan.ThreeDLabel();
            this.inpnumLabel = new FenviVan.ThreeDLabel();
            this.inphzkLabel = new FenviVan.ThreeDLabel();
            this.torisakiLabel = new FenviVan.ThreeDLabel();
            this.toolStrip.SuspendLayout();
            this.meisaiContextMenuStrip.SuspendLayout(); 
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
            this.deleteButton,
            this.toolStripLabel1});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1146, 25);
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
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(477, 22);
            this.toolStripLabel1.Text = "納品日:空白 = 上と同じ ＋ = 翌日 ＋＋ = は翌々日　商品コード : . = 上と同じ .. = 2行上と同じ";
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(1069, 498);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 28);
            this.closeButton.TabIndex = 69;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.saveButton.Location = new System.Drawing.Point(989, 499);
            this.saveButton.Margin = new System.Windows.Forms.Padding(4);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(72, 28);
            this.saveButton.TabIndex = 68;
            this.saveButton.Text = "登録";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // hizukeDateTimePicker
            // 
            this.hizukeDateTimePicker.Location = new System.Drawing.Point(8, 144);
            this.hizukeDateTimePicker.Name = "hizukeDateTimePicker";
            this.hizukeDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.hizukeDateTimePicker.TabIndex = 18;
            this.hizukeDateTimePicker.CloseUp += new System.EventHandler(this.hizukeDateTimePicker_CloseUp);
            this.hizukeDateTimePicker.ValueChanged += new System.EventHandler(this.hizukeDateTimePicker_ValueChanged);
            // 
            // formComboBox
            // 
            this.formComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formComboBox.FormattingEnabled = true;
            this.formComboBox.Location = new System.Drawing.Point(81, 501);
            this.formComboBox.Name = "formComboBox";
            this.formComboBox.Size = new System.Drawing.Size(248, 23);
            this.formComboBox.TabIndex = 64;
            this.formComboBox.SelectedIndexChanged += new System.EventHandler(this.formComboBox_SelectedIndexChanged);
            // 
            // settingCheckBox
            // 
            this.settingCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.settingCheckBox.AutoSize = true;
            this.settingCheckBox.Location = new System.Drawing.Point(673, 504);
            this.settingCheckBox.Name = "settingCheckBox";
            this.settingCheckBox.Size = new System.Drawing.Size(86, 19);
            this.settingCheckBox.TabIndex = 67;
            this.settingCheckBox.Text = "印刷設定";
            this.settingCheckBox.UseVisualStyleBackColor = true;
            // 
            // meisaiContextMenuStrip
            // 
            this.meisaiContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertLineMenuItem,
            this.deleteLineMenuItem,
            this.copyLineMenuItem,
            this.denpyoListMenuItem,
            this.denpyoListMenuItem2,
            this.meisaiContextMenuSeparator,
            this.tankaInfoMenuItem,
            this.tokusyoTankaRegMenuItem,
            this.tankaModeMenuItem,
            this.combineStripSeparator,
            this.combineMenuItem});
            this.meisaiContextMenuStrip.Name = "meisaiContextMenuStrip";
            this.meisaiContextMenuStrip.Size = new System.Drawing.Size(177, 214);
            this.meisaiContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.meisaiContextMenuStrip_Opening);
            // 
            // insertLineMenuItem
            // 
            this.insertLineMenuItem.Name = "insertLineMenuItem";
            this.insertLineMenuItem.Size = new System.Drawing.Size(176, 22);
            this.insertLineMenuItem.Text = "行挿入";
            this.insertLineMenuItem.Click += new System.EventHandler(this.insertLineMenuItem_Click);
            // 
            // deleteLineMenuItem
            // 
            this.deleteLineMenuItem.Name = "deleteLineMenuItem";
            this.deleteLineMenuItem.Size = new System.Drawing.Size(176, 22);
            this.deleteLineMenuItem.Text = "行削除";
            this.deleteLineMenuItem.Click += new System.EventHandler(this.deleteLineMenuItem_Click);
            // 
            // copyLineMenuItem
            // 
            this.copyLineMenuItem.Name = "copyLineMenuItem";
            this.copyLineMenuItem.Size = new System.Drawing.Size(176, 22);
            this.copyLineMenuItem.Text = "上の行を複写";
            this.copyLineMenuItem.Click += new System.EventHandler(this.copyLineMenuItem_Click);
            // 
            // denpyoListMenuItem
            // 
            this.denpyoListMenuItem.Name = "denpyoListMenuItem";
            this.denpyoListMenuItem.Size = new System.Drawing.Size(176, 22);
            this.denpyoListMenuItem.Text = "伝票一覧より選択";
            this.denpyoListMenuItem.Click += new System.EventHandler(this.denpyoListMenuItem_Click);
            // 
            // denpyoListMenuItem2
            // 
            this.denpyoListMenuItem2.Name = "denpyoListMenuItem2";
            this.denpyoListMenuItem2.Size = new System.Drawing.Size(176, 22);
            this.denpyoListMenuItem2.Text = "伝票一覧より選択";
            this.denpyoListMenuItem2.Click += new System.EventHandler(this.denpyoListMenuItem_Click);
            // 
            // meisaiContextMenuSeparator
            // 
            this.meisaiContextMenuSeparator.Name = "meisaiContextMenuSeparator";
            this.meisaiContextMenuSeparator.Size = new System.Drawing.Size(173, 6);
            // 
            // tankaInfoMenuItem
            // 
            this.tankaInfoMenuItem.Name = "tankaInfoMenuItem";
            this.tankaInfoMenuItem.Size = new System.Drawing.Size(176, 22);
            this.tankaInfoMenuItem.Text = "単価情報表示";
            this.tankaInfoMenuItem.Click += new System.EventHandler(this.tankaInfoMenuItem_Click);
            // 
            // tokusyoTankaRegMenuItem
            // 
            this.tokusyoTankaRegMenuItem.Name = "tokusyoTankaRegMenuItem";
            this.tokusyoTankaRegMenuItem.Size = new System.Drawing.Size(176, 22);
            this.tokusyoTankaRegMenuItem.Text = "単価を得意先に保存";
            this.tokusyoTankaRegMenuItem.Click += new System.EventHandler(this.tokusyoTankaRegMenuItem_Click);
            // 
            // tankaModeMenuItem
            // 
            this.tankaModeMenuItem.Name = "tankaModeMenuItem";
            this.tankaModeMenuItem.Size = new System.Drawing.Size(176, 22);
            this.tankaModeMenuItem.Text = "単価表示区分";
            this.tankaModeMenuItem.Click += new System.EventHandler(this.tankaModeMenuItem_Click);
            // 
            // combineStripSeparator
            // 
            this.combineStripSeparator.Name = "combineStripSeparator";
            this.combineStripSeparator.Size = new System.Drawing.Size(173, 6);
            // 
            // combineMenuItem
            // 
            this.combineMenuItem.Name = "combineMenuItem";
            this.combineMenuItem.Size = new System.Drawing.Size(176, 22);
            this.combineMenuItem.Text = "組合せ商品内訳";
            this.combineMenuItem.Click += new System.EventHandler(this.combineMenuItem_Click);
            // 
            // meisaiGrid
            // 
            this.meisaiGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meisaiGrid.DataPos = new System.Drawing.Point(0, 0);
            this.meisaiGrid.DataSize = new System.Drawing.Size(100, 100);
            this.meisaiGrid.DataUnitHeight = 15;
            this.meisaiGrid.DataUnitWidth = 100;
            this.meisaiGrid.FooterHeight = 0;
            this.meisaiGrid.HeaderHeight = 20;
            this.meisaiGrid.Location = new System.Drawing.Point(8, 281);
            this.meisaiGrid.Name = "meisaiGrid";
            this.meisaiGrid.NameWidth = 200;
            this.meisaiGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.meisaiGrid.SelectedColumnIndex = -1;
            this.meisaiGrid.SelectedColumnRecord = null;
            this.meisaiGrid.SelectedRowIndex = -1;
            this.meisaiGrid.SelectedRowRecord = null;
            this.meisaiGrid.Size = new System.Drawing.Size(850, 184);
            this.meisaiGrid.TabIndex = 62;
            this.meisaiGrid.Text = "hyperGrid1";
            this.meisaiGrid.CellValueNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueNeeded);
            this.meisaiGrid.CellFunctionKeyDown += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellFunctionKeyDown);
            this.meisaiGrid.CellValidating += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValidating);
            this.meisaiGrid.CellValueChanged += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueChanged);
            this.meisaiGrid.CellClick += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellClick);
            this.meisaiGrid.CellEntering += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellEntering);
            this.meisaiGrid.NewRowNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_NewRowNeeded);
            // 
            // kijiTextBox
            //
            this.kijiTextBox.Location = new System.Drawing.Point(104, 248);
            this.kijiTextBox.MaxLength = 48;
            this.kijiTextBox.Name = "kijiTextBox";
            this.kijiTextBox.Size = new System.Drawing.Size(390, 22);
            this.kijiTextBox.TabIndex = 61;
            // 
            // hsknamTextBox
            // 
            this.hsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.hsknamTextBox.Location = new System.Drawing.Point(79, 98);
            this.hsknamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hsknamTextBox.Name = "hsknamTextBox";
            this.hsknamTextBox.ReadOnly = true;
            this.hsknamTextBox.Size = new System.Drawing.Size(328, 22);
            this.hsknamTextBox.TabIndex = 13;
            this.hsknamTextBox.TabStop = false;
            // 
            // jchhzkDateTimePicker
            //
            this.jchhzkDateTimePicker.CustomFormat = "";
            this.jchhzkDateTimePicker.Location = new System.Drawing.Point(538, 98);
            this.jchhzkDateTimePicker.Name = "jchhzkDateTimePicker";
            this.jchhzkDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.jchhzkDateTimePicker.TabIndex = 38;
            this.jchhzkDateTimePicker.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.jchhzkDateTimePicker.CloseUp += new System.EventHandler(this.jchhzkDateTimePicker_CloseUp);
            this.jchhzkDateTimePicker.ValueChanged += new System.EventHandler(this.jchhzkDateTimePicker_ValueChanged);
            // 
            // nouhzkDateTimePicker
            //
            this.nouhzkDateTimePicker.CustomFormat = " ";
            this.nouhzkDateTimePicker.Location = new System.Drawing.Point(834, 144);
            this.nouhzkDateTimePicker.Name = "nouhzkDateTimePicker";
            this.nouhzkDateTimePicker.NullValueString = "";
            this.nouhzkDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.nouhzkDateTimePicker.TabIndex = 34;
            this.nouhzkDateTimePicker.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.nouhzkDateTimePicker.CloseUp += new System.EventHandler(this.nouhzkDateTimePicker_CloseUp);
            this.nouhzkDateTimePicker.ValueChanged += new System.EventHandler(this.nouhzkDateTimePicker_ValueChanged);
            // 
            // dnpkbnTextBox
            // 
            this.dnpkbnTextBox.Format = "##";
            this.dnpkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dnpkbnTextBox.Location = new System.Drawing.Point(916, 98);
            this.dnpkbnTextBox.MaxLength = 2;
            this.dnpkbnTextBox.Name = "dnpkbnTextBox";
            this.dnpkbnTextBox.Sign = false;
            this.dnpkbnTextBox.Size = new System.Drawing.Size(72, 22);
            this.dnpkbnTextBox.TabIndex = 47;
            this.dnpkbnTextBox.Text = "99";
            this.dnpkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dnpkbnTextBox.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // buncodTextBox
            // 
            this.buncodTextBox.Format = "####";
            this.buncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.buncodTextBox.Location = new System.Drawing.Point(844, 98);
            this.buncodTextBox.MaxLength = 4;
            this.buncodTextBox.Name = "buncodTextBox";
            this.buncodTextBox.Sign = false;
            this.buncodTextBox.Size = new System.Drawing.Size(72, 22);
            this.buncodTextBox.TabIndex = 45;
            this.buncodTextBox.Text = "9999";
            this.buncodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.buncodTextBox.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            // 
            // datkbnTextBox
            // 
            this.datkbnTextBox.Format = "##";
            this.datkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.datkbnTextBox.Location = new System.Drawing.Point(772, 98);
            this.datkbnTextBox.MaxLength = 2;
            this.datkbnTextBox.Name = "datkbnTextBox";
            this.datkbnTextBox.Sign = false;
            this.datkbnTextBox.Size = new System.Drawing.Size(72, 22);
            this.datkbnTextBox.TabIndex = 43;
            this.datkbnTextBox.Text = "99";
            this.datkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.datkbnTextBox.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // hatnamTextBox
            // 
            this.hatnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.hatnamTextBox.Location = new System.Drawing.Point(701, 98);
            this.hatnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hatnamTextBox.Name = "hatnamTextBox";
            this.hatnamTextBox.ReadOnly = true;
            this.hatnamTextBox.Size = new System.Drawing.Size(63, 22);
            this.hatnamTextBox.TabIndex = 41;
            this.hatnamTextBox.TabStop = false;
            // 
            // hatkbnTextBox
            // 
            this.hatkbnTextBox.Format = "0";
            this.hatkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.hatkbnTextBox.Location = new System.Drawing.Point(684, 98);
            this.hatkbnTextBox.MaxLength = 1;
            this.hatkbnTextBox.Name = "hatkbnTextBox";
            this.hatkbnTextBox.Sign = false;
            this.hatkbnTextBox.Size = new System.Drawing.Size(17, 22);
            this.hatkbnTextBox.TabIndex = 40;
            this.hatkbnTextBox.Text = "0";
            this.hatkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.hatkbnTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.hatkbnTextBox.TextChanged += new System.EventHandler(this.hatkbnTextBox_TextChanged);
            this.hatkbnTextBox.Enter += new System.EventHandler(this.hatkbnTextBox_Enter);
            this.hatkbnTextBox.Leave += new System.EventHandler(this.hatkbnTextBox_Leave);
            // 
            // kbncodTextBox2
            // 
            this.kbncodTextBox2.Format = "####";
            this.kbncodTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kbncodTextBox2.Location = new System.Drawing.Point(538, 144);
            this.kbncodTextBox2.MaxLength = 4;
            this.kbncodTextBox2.Name = "kbncodTextBox2";
            this.kbncodTextBox2.Sign = false;
            this.kbncodTextBox2.Size = new System.Drawing.Size(48, 22);
            this.kbncodTextBox2.TabIndex = 28;
            this.kbncodTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kbncodTextBox2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.kbncodTextBox2.DoubleClick += new System.EventHandler(this.kbncodTextBox2_DoubleClick);
            this.kbncodTextBox2.Leave += new System.EventHandler(this.kbncodTextBox2_Leave);
            // 
            // kbnnamTextBox2
            //
            this.kbnnamTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kbnnamTextBox2.Location = new System.Drawing.Point(586, 144);
            this.kbnnamTextBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.kbnnamTextBox2.Name = "kbnnamTextBox2";
            this.kbnnamTextBox2.ReadOnly = true;
            this.kbnnamTextBox2.Size = new System.Drawing.Size(168, 22);
            this.kbnnamTextBox2.TabIndex = 29;
            this.kbnnamTextBox2.TabStop = false;
            // 
            // kbncodTextBox1
            // 
            this.kbncodTextBox1.Format = "####";
            this.kbncodTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kbncodTextBox1.Location = new System.Drawing.Point(322, 144);
            this.kbncodTextBox1.MaxLength = 4;
            this.kbncodTextBox1.Name = "kbncodTextBox1";
            this.kbncodTextBox1.Sign = false;
            this.kbncodTextBox1.Size = new System.Drawing.Size(48, 22);
            this.kbncodTextBox1.TabIndex = 25;
            this.kbncodTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kbncodTextBox1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.kbncodTextBox1.DoubleClick += new System.EventHandler(this.kbncodTextBox1_DoubleClick);
            this.kbncodTextBox1.Leave += new System.EventHandler(this.kbncodTextBox1_Leave);
            // 
            // kbnnamTextBox1
            // 
            this.kbnnamTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kbnnamTextBox1.Location = new System.Drawing.Point(370, 144);
            this.kbnnamTextBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.kbnnamTextBox1.Name = "kbnnamTextBox1";
            this.kbnnamTextBox1.ReadOnly = true;
            this.kbnnamTextBox1.Size = new System.Drawing.Size(168, 22);
            this.kbnnamTextBox1.TabIndex = 26;
            this.kbnnamTextBox1.TabStop = false;
            // 
            // kesnamTextBox
            // 
            this.kesnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kesnamTextBox.Location = new System.Drawing.Point(251, 144);
            this.kesnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.kesnamTextBox.Name = "kesnamTextBox";
            this.kesnamTextBox.ReadOnly = true;
            this.kesnamTextBox.Size = new System.Drawing.Size(63, 22);
            this.kesnamTextBox.TabIndex = 23;
            this.kesnamTextBox.TabStop = false;
            this.kesnamTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // keskbnTextBox
            // 
            this.keskbnTextBox.Format = "0";
            this.keskbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.keskbnTextBox.Location = new System.Drawing.Point(234, 144);
            this.keskbnTextBox.MaxLength = 1;
            this.keskbnTextBox.Name = "keskbnTextBox";
            this.keskbnTextBox.Sign = false;
            this.keskbnTextBox.Size = new System.Drawing.Size(17, 22);
            this.keskbnTextBox.TabIndex = 22;
            this.keskbnTextBox.Text = "0";
            this.keskbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.keskbnTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.keskbnTextBox.TextChanged += new System.EventHandler(this.keskbnTextBox_TextChanged);
            this.keskbnTextBox.Enter += new System.EventHandler(this.keskbnTextBox_Enter);
            this.keskbnTextBox.Leave += new System.EventHandler(this.keskbnTextBox_Leave);
            // 
            // denpnoTextBox
            // 
            this.denpnoTextBox.Format = "#########";
            this.denpnoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.denpnoTextBox.Location = new System.Drawing.Point(154, 144);
            this.denpnoTextBox.MaxLength = 9;
            this.denpnoTextBox.Name = "denpnoTextBox";
            this.denpnoTextBox.Sign = false;
            this.denpnoTextBox.Size = new System.Drawing.Size(80, 22);
            this.denpnoTextBox.TabIndex = 20;
            this.denpnoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.denpnoTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.denpnoTextBox.Leave += new System.EventHandler(this.denpnoTextBox_Leave);
            // 
            // stncodTextBox
            // 
            this.stncodTextBox.Format = "####";
            this.stncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.stncodTextBox.Location = new System.Drawing.Point(407, 52);
            this.stncodTextBox.MaxLength = 4;
            this.stncodTextBox.Name = "stncodTextBox";
            this.stncodTextBox.Sign = false;
            this.stncodTextBox.Size = new System.Drawing.Size(44, 22);
            this.stncodTextBox.TabIndex = 9;
            this.stncodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stncodTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.stncodTextBox.DoubleClick += new System.EventHandler(this.stncodTextBox_DoubleClick);
            this.stncodTextBox.Leave += new System.EventHandler(this.stncodTextBox_Leave);
            // 
            // stnnamTextBox
            // 
            this.stnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.stnnamTextBox.Location = new System.Drawing.Point(451, 52);
            this.stnnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.stnnamTextBox.Name = "stnnamTextBox";
            this.stnnamTextBox.ReadOnly = true;
            this.stnnamTextBox.Size = new System.Drawing.Size(72, 22);
            this.stnnamTextBox.TabIndex = 10;
            this.stnnamTextBox.TabStop = false;
            // 
            // inphzkTextBox
            //
            this.inphzkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.inphzkTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.inphzkTextBox.Location = new System.Drawing.Point(961, 52);
            this.inphzkTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.inphzkTextBox.Name = "inphzkTextBox";
            this.inphzkTextBox.ReadOnly = true;
            this.inphzkTextBox.Size = new System.Drawing.Size(116, 22);
            this.inphzkTextBox.TabIndex = 2;
            this.inphzkTextBox.TabStop = false;
            this.inphzkTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tskcodTextBox
            //
            this.tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tskcodTextBox.Location = new System.Drawing.Point(8, 52);
            this.tskcodTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tskcodTextBox.MaxLength = 8;
            this.tskcodTextBox.Name = "tskcodTextBox";
            this.tskcodTextBox.Size = new System.Drawing.Size(71, 22);
            this.tskcodTextBox.TabIndex = 6;
            this.tskcodTextBox.DoubleClick += new System.EventHandler(this.tskcodTextBox_DoubleClick);
            this.tskcodTextBox.Leave += new System.EventHandler(this.tskcodTextBox_Leave);
            // 
            // tsknamTextBox
            // 
            this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tsknamTextBox.Location = new System.Drawing.Point(79, 52);
            this.tsknamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tsknamTextBox.Name = "tsknamTextBox";
            this.tsknamTextBox.ReadOnly = true;
            this.tsknamTextBox.Size = new System.Drawing.Size(328, 22);
            this.tsknamTextBox.TabIndex = 7;
            this.tsknamTextBox.TabStop = false;
            // 
            // nounamTextBox
            // 
            this.nounamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nounamTextBox.Location = new System.Drawing.Point(771, 144);
            this.nounamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nounamTextBox.Name = "nounamTextBox";
            this.nounamTextBox.ReadOnly = true;
            this.nounamTextBox.Size = new System.Drawing.Size(63, 22);
            this.nounamTextBox.TabIndex = 32;
            this.nounamTextBox.TabStop = false;
            // 
            // noukbnTextBox
            // 
            this.noukbnTextBox.Format = "0";
            this.noukbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.noukbnTextBox.Location = new System.Drawing.Point(754, 144);
            this.noukbnTextBox.MaxLength = 1;
            this.noukbnTextBox.Name = "noukbnTextBox";
            this.noukbnTextBox.Sign = false;
            this.noukbnTextBox.Size = new System.Drawing.Size(17, 22);
            this.noukbnTextBox.TabIndex = 31;
            this.noukbnTextBox.Text = "0";
            this.noukbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.noukbnTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.noukbnTextBox.TextChanged += new System.EventHandler(this.noukbnTextBox_TextChanged);
            this.noukbnTextBox.Enter += new System.EventHandler(this.noukbnTextBox_Enter);
            this.noukbnTextBox.Leave += new System.EventHandler(this.noukbnTextBox_Leave);
            // 
            // tokkiTextBox1
            // 
            this.tokkiTextBox1.Location = new System.Drawing.Point(104, 196);
            this.tokkiTextBox1.MaxLength = 24;
            this.tokkiTextBox1.Name = "tokkiTextBox1";
            this.tokkiTextBox1.Size = new System.Drawing.Size(200, 22);
            this.tokkiTextBox1.TabIndex = 53;
            this.tokkiTextBox1.DoubleClick += new System.EventHandler(this.tokkiTextBox_DoubleClick);
            // 
            // tokkiTextBox2
            // 
            this.tokkiTextBox2.Location = new System.Drawing.Point(418, 196);
            this.tokkiTextBox2.MaxLength = 24;
            this.tokkiTextBox2.Name = "tokkiTextBox2";
            this.tokkiTextBox2.Size = new System.Drawing.Size(200, 22);
            this.tokkiTextBox2.TabIndex = 55;
            this.tokkiTextBox2.DoubleClick += new System.EventHandler(this.tokkiTextBox_DoubleClick);
            // 
            // tokkiTextBox4
            // 
            this.tokkiTextBox4.Location = new System.Drawing.Point(418, 222);
            this.tokkiTextBox4.MaxLength = 24;
            this.tokkiTextBox4.Name = "tokkiTextBox4";
            this.tokkiTextBox4.Size = new System.Drawing.Size(200, 22);
            this.tokkiTextBox4.TabIndex = 59;
            this.tokkiTextBox4.DoubleClick += new System.EventHandler(this.tokkiTextBox_DoubleClick);
            // 
            // tokkiTextBox3
            // 
            this.tokkiTextBox3.Location = new System.Drawing.Point(104, 222);
            this.tokkiTextBox3.MaxLength = 24;
            this.tokkiTextBox3.Name = "tokkiTextBox3";
            this.tokkiTextBox3.Size = new System.Drawing.Size(200, 22);
            this.tokkiTextBox3.TabIndex = 57;
            this.tokkiTextBox3.DoubleClick += new System.EventHandler(this.tokkiTextBox_DoubleClick);
            // 
            // binnumTextBox
            // 
            this.binnumTextBox.Format = "####";
            this.binnumTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.binnumTextBox.Location = new System.Drawing.Point(988, 98);
            this.binnumTextBox.MaxLength = 4;
            this.binnumTextBox.Name = "binnumTextBox";
            this.binnumTextBox.Sign = false;
            this.binnumTextBox.Size = new System.Drawing.Size(48, 22);
            this.binnumTextBox.TabIndex = 49;
            this.binnumTextBox.Text = "9999";
            this.binnumTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.binnumTextBox.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            // 
            // snohzkDateTimePicker
            //
            this.snohzkDateTimePicker.CustomFormat = " ";
            this.snohzkDateTimePicker.Location = new System.Drawing.Point(980, 144);
            this.snohzkDateTimePicker.Name = "snohzkDateTimePicker";
            this.snohzkDateTimePicker.NullValueString = "";
            this.snohzkDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.snohzkDateTimePicker.TabIndex = 36;
            this.snohzkDateTimePicker.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.snohzkDateTimePicker.CloseUp += new System.EventHandler(this.snohzkDateTimePicker_CloseUp);
            this.snohzkDateTimePicker.ValueChanged += new System.EventHandler(this.snohzkDateTimePicker_ValueChanged);
            // 
            // hskcodTextBox
            // 
            this.hskcodTextBox.Format = "#####";
            this.hskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.hskcodTextBox.Location = new System.Drawing.Point(8, 98);
            this.hskcodTextBox.MaxLength = 5;
            this.hskcodTextBox.Name = "hskcodTextBox";
            this.hskcodTextBox.Sign = false;
            this.hskcodTextBox.Size = new System.Drawing.Size(71, 22);
            this.hskcodTextBox.TabIndex = 12;
            this.hskcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.hskcodTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.hskcodTextBox.DoubleClick += new System.EventHandler(this.hskcodTextBox_DoubleClick);
            this.hskcodTextBox.Leave += new System.EventHandler(this.hskcodTextBox_Leave);
            // 
            // inpnumTextBox
            // 
            this.inpnumTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.inpnumTextBox.Location = new System.Drawing.Point(1077, 52);
            this.inpnumTextBox.Name = "inpnumTextBox";
            this.inpnumTextBox.ReadOnly = true;
            this.inpnumTextBox.Size = new System.Drawing.Size(65, 22);
            this.inpnumTextBox.TabIndex = 4;
            this.inpnumTextBox.TabStop = false;
            // 
            // formComboBox2
            // 
            this.formComboBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formComboBox2.FormattingEnabled = true;
            this.formComboBox2.Location = new System.Drawing.Point(417, 501);
            this.formComboBox2.Name = "formComboBox2";
            this.formComboBox2.Size = new System.Drawing.Size(248, 23);
            this.formComboBox2.TabIndex = 66;
            this.formComboBox2.SelectedIndexChanged += new System.EventHandler(this.formComboBox_SelectedIndexChanged);
            // 
            // formLabel
            // 
            this.formLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formLabel.AutoSize = true;
            this.formLabel.Location = new System.Drawing.Point(10, 504);
            this.formLabel.Name = "formLabel";
            this.formLabel.Size = new System.Drawing.Size(67, 15);
            this.formLabel.TabIndex = 63;
            this.formLabel.Text = "伝票印刷";
            // 
            // formLabel2
            // 
            this.formLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formLabel2.AutoSize = true;
            this.formLabel2.Location = new System.Drawing.Point(337, 504);
            this.formLabel2.Name = "formLabel2";
            this.formLabel2.Size = new System.Drawing.Size(76, 15);
            this.formLabel2.TabIndex = 65;
            this.formLabel2.Text = "送り状印刷";
            // 
            // kenmeiTextBox
            //
            this.kenmeiTextBox.Location = new System.Drawing.Point(104, 170);
            this.kenmeiTextBox.MaxLength = 48;
            this.kenmeiTextBox.Name = "kenmeiTextBox";
            this.kenmeiTextBox.Size = new System.Drawing.Size(390, 22);
            this.kenmeiTextBox.TabIndex = 51;
            // 
            // kenmeiLabel
            // 
            this.kenmeiLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.kenmeiLabel.EvenAlignment = true;
            this.kenmeiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kenmeiLabel.FrameStyle = FenviVan.DrawFrameStyle.Sunken;
            this.kenmeiLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.kenmeiLabel.Location = new System.Drawing.Point(8, 170);
            this.kenmeiLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.kenmeiLabel.Name = "kenmeiLabel";
            this.kenmeiLabel.Size = new System.Drawing.Size(96, 22);
            this.kenmeiLabel.TabIndex = 50;
            this.kenmeiLabel.TabStop = false;
            this.kenmeiLabel.Text = "見積件名";
            // 
            // snohzkLabel
            // 
            this.snohzkLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.snohzkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.snohzkLabel.EvenAlignment = true;
            this.snohzkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.snohzkLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.snohzkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.snohzkLabel.Location = new System.Drawing.Point(980, 124);
            this.snohzkLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.snohzkLabel.Name = "snohzkLabel";
            this.snohzkLabel.Size = new System.Drawing.Size(146, 20);
            this.snohzkLabel.TabIndex = 35;
            this.snohzkLabel.TabStop = false;
            this.snohzkLabel.Text = "指定納品日";
            // 
            // enumSelectBox
            // 
            this.enumSelectBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.enumSelectBox.Kind = 0;
            this.enumSelectBox.Location = new System.Drawing.Point(586, 32);
            this.enumSelectBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.enumSelectBox.Name = "enumSelectBox";
            this.enumSelectBox.SelectedIndex = 0;
            this.enumSelectBox.Size = new System.Drawing.Size(28, 34);
            this.enumSelectBox.TabIndex = 70;
            this.enumSelectBox.Visible = false;
            this.enumSelectBox.SelectedIndexChanged += new System.EventHandler(this.enumSelectBox_SelectedIndexChanged);
            // 
            // binnumLabel
            // 
            this.binnumLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.binnumLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.binnumLabel.EvenAlignment = true;
            this.binnumLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.binnumLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.binnumLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.binnumLabel.Location = new System.Drawing.Point(988, 78);
            this.binnumLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 0);
            this.binnumLabel.Name = "binnumLabel";
            this.binnumLabel.Size = new System.Drawing.Size(48, 20);
            this.binnumLabel.TabIndex = 48;
            this.binnumLabel.TabStop = false;
            this.binnumLabel.Text = "便№";
            // 
            // tokmdsLabel4
            // 
            this.tokmdsLabel4.Alignment = System.Drawing.StringAlignment.Center;
            this.tokmdsLabel4.EvenAlignment = true;
            this.tokmdsLabel4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tokmdsLabel4.FrameStyle = FenviVan.DrawFrameStyle.Sunken;
            this.tokmdsLabel4.LineAlignment = System.Drawing.StringAlignment.Center;
            this.tokmdsLabel4.Location = new System.Drawing.Point(322, 222);
            this.tokmdsLabel4.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.tokmdsLabel4.Name = "tokmdsLabel4";
            this.tokmdsLabel4.Size = new System.Drawing.Size(96, 22);
            this.tokmdsLabel4.TabIndex = 58;
            this.tokmdsLabel4.TabStop = false;
            this.tokmdsLabel4.Text = "特記事項４";
            // 
            // tokmdsLabel3
            // 
            this.tokmdsLabel3.Alignment = System.Drawing.StringAlignment.Center;
            this.tokmdsLabel3.EvenAlignment = true;
            this.tokmdsLabel3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tokmdsLabel3.FrameStyle = FenviVan.DrawFrameStyle.Sunken;
            this.tokmdsLabel3.LineAlignment = System.Drawing.StringAlignment.Center;
            this.tokmdsLabel3.Location = new System.Drawing.Point(8, 222);
            this.tokmdsLabel3.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.tokmdsLabel3.Name = "tokmdsLabel3";
            this.tokmdsLabel3.Size = new System.Drawing.Size(96, 22);
            this.tokmdsLabel3.TabIndex = 56;
            this.tokmdsLabel3.TabStop = false;
            this.tokmdsLabel3.Text = "特記事項３";
            // 
            // tokmdsLabel2
            // 
            this.tokmdsLabel2.Alignment = System.Drawing.StringAlignment.Center;
            this.tokmdsLabel2.EvenAlignment = true;
            this.tokmdsLabel2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tokmdsLabel2.FrameStyle = FenviVan.DrawFrameStyle.Sunken;
            this.tokmdsLabel2.LineAlignment = System.Drawing.StringAlignment.Center;
            this.tokmdsLabel2.Location = new System.Drawing.Point(322, 196);
            this.tokmdsLabel2.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.tokmdsLabel2.Name = "tokmdsLabel2";
            this.tokmdsLabel2.Size = new System.Drawing.Size(96, 22);
            this.tokmdsLabel2.TabIndex = 54;
            this.tokmdsLabel2.TabStop = false;
            this.tokmdsLabel2.Text = "特記事項２";
            // 
            // kijiLabel
            // 
            this.kijiLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.kijiLabel.EvenAlignment = true;
            this.kijiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kijiLabel.FrameStyle = FenviVan.DrawFrameStyle.Sunken;
            this.kijiLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.kijiLabel.Location = new System.Drawing.Point(8, 248);
            this.kijiLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.kijiLabel.Name = "kijiLabel";
            this.kijiLabel.Size = new System.Drawing.Size(96, 22);
            this.kijiLabel.TabIndex = 60;
            this.kijiLabel.TabStop = false;
            this.kijiLabel.Text = "記事";
            // 
            // tokmdsLabel1
            // 
            this.tokmdsLabel1.Alignment = System.Drawing.StringAlignment.Center;
            this.tokmdsLabel1.EvenAlignment = true;
            this.tokmdsLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tokmdsLabel1.FrameStyle = FenviVan.DrawFrameStyle.Sunken;
            this.tokmdsLabel1.LineAlignment = System.Drawing.StringAlignment.Center;
            this.tokmdsLabel1.Location = new System.Drawing.Point(8, 196);
            this.tokmdsLabel1.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.tokmdsLabel1.Name = "tokmdsLabel1";
            this.tokmdsLabel1.Size = new System.Drawing.Size(96, 22);
            this.tokmdsLabel1.TabIndex = 52;
            this.tokmdsLabel1.TabStop = false;
            this.tokmdsLabel1.Text = "特記事項１";
            // 
            // noukbnLabel
            // 
            this.noukbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.noukbnLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.noukbnLabel.EvenAlignment = true;
            this.noukbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.noukbnLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.noukbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.noukbnLabel.Location = new System.Drawing.Point(754, 124);
            this.noukbnLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.noukbnLabel.Name = "noukbnLabel";
            this.noukbnLabel.Size = new System.Drawing.Size(80, 20);
            this.noukbnLabel.TabIndex = 30;
            this.noukbnLabel.TabStop = false;
            this.noukbnLabel.Text = "納品区分";
            // 
            // hasosakiLabel
            // 
            this.hasosakiLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.hasosakiLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.hasosakiLabel.EvenAlignment = true;
            this.hasosakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hasosakiLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.hasosakiLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.hasosakiLabel.Location = new System.Drawing.Point(8, 78);
            this.hasosakiLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.hasosakiLabel.Name = "hasosakiLabel";
            this.hasosakiLabel.Size = new System.Drawing.Size(399, 20);
            this.hasosakiLabel.TabIndex = 11;
            this.hasosakiLabel.TabStop = false;
            this.hasosakiLabel.Text = "発送先";
            // 
            // nouhzkLabel
            // 
            this.nouhzkLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.nouhzkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.nouhzkLabel.EvenAlignment = true;
            this.nouhzkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nouhzkLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.nouhzkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nouhzkLabel.Location = new System.Drawing.Point(834, 124);
            this.nouhzkLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.nouhzkLabel.Name = "nouhzkLabel";
            this.nouhzkLabel.Size = new System.Drawing.Size(146, 20);
            this.nouhzkLabel.TabIndex = 33;
            this.nouhzkLabel.TabStop = false;
            this.nouhzkLabel.Text = "実納品日";
            // 
            // dnpkbnLabel
            // 
            this.dnpkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.dnpkbnLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.dnpkbnLabel.EvenAlignment = true;
            this.dnpkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dnpkbnLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.dnpkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.dnpkbnLabel.Location = new System.Drawing.Point(916, 78);
            this.dnpkbnLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 0);
            this.dnpkbnLabel.Name = "dnpkbnLabel";
            this.dnpkbnLabel.Size = new System.Drawing.Size(72, 20);
            this.dnpkbnLabel.TabIndex = 46;
            this.dnpkbnLabel.TabStop = false;
            this.dnpkbnLabel.Text = "伝票区分";
            // 
            // buncodLabel
            // 
            this.buncodLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.buncodLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.buncodLabel.EvenAlignment = true;
            this.buncodLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buncodLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.buncodLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.buncodLabel.Location = new System.Drawing.Point(844, 78);
            this.buncodLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 0);
            this.buncodLabel.Name = "buncodLabel";
            this.buncodLabel.Size = new System.Drawing.Size(72, 20);
            this.buncodLabel.TabIndex = 44;
            this.buncodLabel.TabStop = false;
            this.buncodLabel.Text = "商品分類";
            // 
            // datkbnLabel
            // 
            this.datkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.datkbnLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.datkbnLabel.EvenAlignment = true;
            this.datkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.datkbnLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.datkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.datkbnLabel.Location = new System.Drawing.Point(772, 78);
            this.datkbnLabel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 0);
            this.datkbnLabel.Name = "datkbnLabel";
            this.datkbnLabel.Size = new System.Drawing.Size(72, 20);
            this.datkbnLabel.TabIndex = 42;
            this.datkbnLabel.TabStop = false;
            this.datkbnLabel.Text = "DT区分";
            // 
            // hatkbnLabel
            // 
            this.hatkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.hatkbnLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.hatkbnLabel.EvenAlignment = true;
            this.hatkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hatkbnLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.hatkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.hatkbnLabel.Location = new System.Drawing.Point(684, 78);
            this.hatkbnLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.hatkbnLabel.Name = "hatkbnLabel";
            this.hatkbnLabel.Size = new System.Drawing.Size(80, 20);
            this.hatkbnLabel.TabIndex = 39;
            this.hatkbnLabel.TabStop = false;
            this.hatkbnLabel.Text = "発注区分";
            // 
            // jchhzkLabel
            // 
            this.jchhzkLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.jchhzkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.jchhzkLabel.EvenAlignment = true;
            this.jchhzkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jchhzkLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.jchhzkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.jchhzkLabel.Location = new System.Drawing.Point(538, 78);
            this.jchhzkLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.jchhzkLabel.Name = "jchhzkLabel";
            this.jchhzkLabel.Size = new System.Drawing.Size(146, 20);
            this.jchhzkLabel.TabIndex = 37;
            this.jchhzkLabel.TabStop = false;
            this.jchhzkLabel.Text = "受注日";
            // 
            // denkbnLabel2
            // 
            this.denkbnLabel2.Alignment = System.Drawing.StringAlignment.Center;
            this.denkbnLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.denkbnLabel2.EvenAlignment = true;
            this.denkbnLabel2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.denkbnLabel2.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.denkbnLabel2.LineAlignment = System.Drawing.StringAlignment.Center;
            this.denkbnLabel2.Location = new System.Drawing.Point(538, 124);
            this.denkbnLabel2.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.denkbnLabel2.Name = "denkbnLabel2";
            this.denkbnLabel2.Size = new System.Drawing.Size(216, 20);
            this.denkbnLabel2.TabIndex = 27;
            this.denkbnLabel2.TabStop = false;
            this.denkbnLabel2.Text = "伝票区分２";
            // 
            // denkbnLabel1
            // 
            this.denkbnLabel1.Alignment = System.Drawing.StringAlignment.Center;
            this.denkbnLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.denkbnLabel1.EvenAlignment = true;
            this.denkbnLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.denkbnLabel1.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.denkbnLabel1.LineAlignment = System.Drawing.StringAlignment.Center;
            this.denkbnLabel1.Location = new System.Drawing.Point(322, 124);
            this.denkbnLabel1.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.denkbnLabel1.Name = "denkbnLabel1";
            this.denkbnLabel1.Size = new System.Drawing.Size(216, 20);
            this.denkbnLabel1.TabIndex = 24;
            this.denkbnLabel1.TabStop = false;
            this.denkbnLabel1.Text = "伝票区分１";
            // 
            // keskbnLabel
            // 
            this.keskbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.keskbnLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.keskbnLabel.EvenAlignment = true;
            this.keskbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.keskbnLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.keskbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.keskbnLabel.Location = new System.Drawing.Point(234, 124);
            this.keskbnLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.keskbnLabel.Name = "keskbnLabel";
            this.keskbnLabel.Size = new System.Drawing.Size(80, 20);
            this.keskbnLabel.TabIndex = 21;
            this.keskbnLabel.TabStop = false;
            this.keskbnLabel.Text = "決済区分";
            // 
            // denpnoLabel
            // 
            this.denpnoLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.denpnoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.denpnoLabel.EvenAlignment = true;
            this.denpnoLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.denpnoLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.denpnoLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.denpnoLabel.Location = new System.Drawing.Point(154, 124);
            this.denpnoLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.denpnoLabel.Name = "denpnoLabel";
            this.denpnoLabel.Size = new System.Drawing.Size(80, 20);
            this.denpnoLabel.TabIndex = 19;
            this.denpnoLabel.TabStop = false;
            this.denpnoLabel.Text = "伝票番号";
            // 
            // hizukeLabel
            // 
            this.hizukeLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.hizukeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.hizukeLabel.EvenAlignment = true;
            this.hizukeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hizukeLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.hizukeLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.hizukeLabel.Location = new System.Drawing.Point(8, 124);
            this.hizukeLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.hizukeLabel.Name = "hizukeLabel";
            this.hizukeLabel.Size = new System.Drawing.Size(146, 20);
            this.hizukeLabel.TabIndex = 17;
            this.hizukeLabel.TabStop = false;
            this.hizukeLabel.Text = "売上日";
            // 
            // sitenLabel
            // 
            this.sitenLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.sitenLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.sitenLabel.EvenAlignment = true;
            this.sitenLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sitenLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.sitenLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.sitenLabel.Location = new System.Drawing.Point(407, 32);
            this.sitenLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.sitenLabel.Name = "sitenLabel";
            this.sitenLabel.Size = new System.Drawing.Size(116, 20);
            this.sitenLabel.TabIndex = 8;
            this.sitenLabel.TabStop = false;
            this.sitenLabel.Text = "支店";
            // 
            // inpnumLabel
            // 
            this.inpnumLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.inpnumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.inpnumLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.inpnumLabel.EvenAlignment = true;
            this.inpnumLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.inpnumLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.inpnumLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.inpnumLabel.Location = new System.Drawing.Point(1077, 32);
            this.inpnumLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.inpnumLabel.Name = "inpnumLabel";
            this.inpnumLabel.Size = new System.Drawing.Size(64, 20);
            this.inpnumLabel.TabIndex = 3;
            this.inpnumLabel.TabStop = false;
            this.inpnumLabel.Text = "番号";
            // 
            // inphzkLabel
            // 
            this.inphzkLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.inphzkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.inphzkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.inphzkLabel.EvenAlignment = true;
            this.inphzkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.inphzkLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.inphzkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.inphzkLabel.Location = new System.Drawing.Point(961, 32);
            this.inphzkLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.inphzkLabel.Name = "inphzkLabel";
            this.inphzkLabel.Size = new System.Drawing.Size(116, 20);
            this.inphzkLabel.TabIndex = 1;
            this.inphzkLabel.TabStop = false;
            this.inphzkLabel.Text = "入力日";
            // 
            // torisakiLabel
            // 
            this.torisakiLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.torisakiLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.torisakiLabel.EvenAlignment = true;
            this.torisakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.torisakiLabel.FrameStyle = FenviVan.DrawFrameStyle.Plain;
            this.torisakiLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.torisakiLabel.Location = new System.Drawing.Point(8, 32);
            this.torisakiLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.torisakiLabel.Name = "torisakiLabel";
            this.torisakiLabel.Size = new System.Drawing.Size(399, 20);
            this.torisakiLabel.TabIndex = 5;
            this.torisakiLabel.TabStop = false;
            this.torisakiLabel.Text = "取引先";
            // 
            // HasseiDialog2
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(208)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(1146, 528);
            this.Controls.Add(this.kenmeiLabel);
            this.Controls.Add(this.kenmeiTextBox);
            this.Controls.Add(this.formLabel2);
            this.Controls.Add(this.formLabel);
            this.Controls.Add(this.formComboBox2);
            this.Controls.Add(this.inpnumTextBox);
            this.Controls.Add(this.hskcodTextBox);
            this.Controls.Add(this.snohzkDateTimePicker);
            this.Controls.Add(this.snohzkLabel);
            this.Controls.Add(this.enumSelectBox);
            this.Controls.Add(this.binnumTextBox);
            this.Controls.Add(this.binnumLabel);
            this.Controls.Add(this.tokmdsLabel4);
            this.Controls.Add(this.tokkiTextBox4);
            this.Controls.Add(this.tokmdsLabel3);
            this.Controls.Add(this.tokkiTextBox3);
            this.Controls.Add(this.tokmdsLabel2);
            this.Controls.Add(this.tokkiTextBox2);
            this.Controls.Add(this.kijiLabel);
            this.Controls.Add(this.nounamTextBox);
            this.Controls.Add(this.tokmdsLabel1);
            this.Controls.Add(this.tokkiTextBox1);
            this.Controls.Add(this.noukbnTextBox);
            this.Controls.Add(this.noukbnLabel);
            this.Controls.Add(this.meisaiGrid);
            this.Controls.Add(this.kijiTextBox);
            this.Controls.Add(this.hasosakiLabel);
            this.Controls.Add(this.hsknamTextBox);
            this.Controls.Add(this.nouhzkDateTimePicker);
            this.Controls.Add(this.jchhzkDateTimePicker);
            this.Controls.Add(this.nouhzkLabel);
            this.Controls.Add(this.settingCheckBox);
            this.Controls.Add(this.formComboBox);
            this.Controls.Add(this.dnpkbnTextBox);
            this.Controls.Add(this.dnpkbnLabel);
            this.Controls.Add(this.buncodTextBox);
            this.Controls.Add(this.buncodLabel);
            this.Controls.Add(this.datkbnTextBox);
            this.Controls.Add(this.datkbnLabel);
            this.Controls.Add(this.hatnamTextBox);
            this.Controls.Add(this.hatkbnTextBox);
            this.Controls.Add(this.hatkbnLabel);
            this.Controls.Add(this.kbncodTextBox2);
            this.Controls.Add(this.jchhzkLabel);
            this.Controls.Add(this.denkbnLabel2);
            this.Controls.Add(this.kbnnamTextBox2);
            this.Controls.Add(this.kbncodTextBox1);
            this.Controls.Add(this.denkbnLabel1);
            this.Controls.Add(this.kbnnamTextBox1);
            this.Controls.Add(this.hizukeDateTimePicker);
            this.Controls.Add(this.kesnamTextBox);
            this.Controls.Add(this.keskbnTextBox);
            this.Controls.Add(this.keskbnLabel);
            this.Controls.Add(this.denpnoTextBox);
            this.Controls.Add(this.denpnoLabel);
            this.Controls.Add(this.hizukeLabel);
            this.Controls.Add(this.stncodTextBox);
            this.Controls.Add(this.sitenLabel);
            this.Controls.Add(this.stnnamTextBox);
            this.Controls.Add(this.inpnumLabel);
            this.Controls.Add(this.inphzkTextBox);
            this.Controls.Add(this.inphzkLabel);
            this.Controls.Add(this.torisakiLabel);
            this.Controls.Add(this.tskcodTextBox);
            this.Controls.Add(this.tsknamTextBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HasseiDialog2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "売上伝票";
            this.Load += new System.EventHandler(this.HasseiDenpyoDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HasseiDenpyoDialog_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HasseiDenpyoDialog_KeyPress);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.meisaiContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
