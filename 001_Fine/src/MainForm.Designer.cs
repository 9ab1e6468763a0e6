namespace Fine
{
    partial class MainForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dataMainteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createTestDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.changeBackgroundMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.settingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.systemSettingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.reportSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.companySettingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.userSettingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.manualMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.licenceInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseIfnoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loginUserMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.changeUserMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.uriageDenpyoButton = new System.Windows.Forms.ToolStripButton();
            this.tokuisaiUriageButton = new System.Windows.Forms.ToolStripButton();
            this.hibetuUriageButton = new System.Windows.Forms.ToolStripButton();
            this.siireDenpyoButton = new System.Windows.Forms.ToolStripButton();
            this.nyukinDenpyoButton = new System.Windows.Forms.ToolStripButton();
            this.siharaiDenpyoButton = new System.Windows.Forms.ToolStripButton();
            this.mitsumoriDenpyoButton = new System.Windows.Forms.ToolStripButton();
            this.juchuDenpyoButton = new System.Windows.Forms.ToolStripButton();
            this.hatchuDenpyoButton = new System.Windows.Forms.ToolStripButton();
            this.kakouDenpyoButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.syukkaKanriButton = new System.Windows.Forms.ToolStripButton();
            this.urikakeKanriButton = new System.Windows.Forms.ToolStripButton();
            this.kaikakeKanriButton = new System.Windows.Forms.ToolStripButton();
            this.syohinKanriButton = new System.Windows.Forms.ToolStripButton();
            this.uriageKanriButton = new System.Windows.Forms.ToolStripButton();
            this.siireKanriButton = new System.Windows.Forms.ToolStripButton();
            this.juchuKanriButton = new System.Windows.Forms.ToolStripButton();
            this.kokyakuKanriButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.masterButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.backupButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.viewMenu,
            this.settingMenu,
            this.helpMenu,
            this.loginUserMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(846, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataMainteMenuItem,
            this.createTestDataMenu,
            this.toolStripSeparator4,
            this.exitMenu});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(67, 20);
            this.fileMenu.Text = "ファイル(&F)";
            this.fileMenu.DropDownOpening += new System.EventHandler(this.fileMenu_DropDownOpening);
            // 
            // dataMainteMenuItem
            // 
            this.dataMainteMenuItem.Name = "dataMainteMenuItem";
            this.dataMainteMenuItem.Size = new System.Drawing.Size(182, 22);
            this.dataMainteMenuItem.Text = "売上伝票内税再計算";
            this.dataMainteMenuItem.Visible = false;
            this.dataMainteMenuItem.Click += new System.EventHandler(this.dataMainteMenuItem_Click);
            // 
            // createTestDataMenu
            // 
            this.createTestDataMenu.Name = "createTestDataMenu";
            this.createTestDataMenu.Size = new System.Drawing.Size(182, 22);
            this.createTestDataMenu.Text = "テストデータ作成";
            this.createTestDataMenu.Click += new System.EventHandler(this.createTestDataMenu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(179, 6);
            // 
            // exitMenu
            // 
            this.exitMenu.Name = "exitMenu";
            this.exitMenu.Size = new System.Drawing.Size(182, 22);
            this.exitMenu.Text = "アプリケーション終了(&X)";
            this.exitMenu.Click += new System.EventHandler(this.exitMenu_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tileHorizontalViewMenu,
            this.tileVerticalViewMenu,
            this.cascadeViewMenu,
            this.toolStripSeparator3,
            this.changeBackgroundMenuItem,
            this.toolStripSeparator7});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new System.Drawing.Size(58, 20);
            this.viewMenu.Text = "表示(&V)";
            this.viewMenu.DropDownOpening += new System.EventHandler(this.viewMenu_DropDownOpening);
            // 
            // tileHorizontalViewMenu
            // 
            this.tileHorizontalViewMenu.Name = "tileHorizontalViewMenu";
            this.tileHorizontalViewMenu.Size = new System.Drawing.Size(179, 22);
            this.tileHorizontalViewMenu.Text = "上下に並べて表示(&H)";
            this.tileHorizontalViewMenu.Click += new System.EventHandler(this.tileHorizontalViewMenu_Click);
            // 
            // tileVerticalViewMenu
            // 
            this.tileVerticalViewMenu.Name = "tileVerticalViewMenu";
            this.tileVerticalViewMenu.Size = new System.Drawing.Size(179, 22);
            this.tileVerticalViewMenu.Text = "左右に並べて表示(&V)";
            this.tileVerticalViewMenu.Click += new System.EventHandler(this.tileVerticalViewMenu_Click);
            // 
            // cascadeViewMenu
            // 
            this.cascadeViewMenu.Name = "cascadeViewMenu";
            this.cascadeViewMenu.Size = new System.Drawing.Size(179, 22);
            this.cascadeViewMenu.Text = "重ねて表示(&C)";
            this.cascadeViewMenu.Click += new System.EventHandler(this.cascadeViewMenu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
            // 
            // changeBackgroundMenuItem
            // 
            this.changeBackgroundMenuItem.Name = "changeBackgroundMenuItem";
            this.changeBackgroundMenuItem.Size = new System.Drawing.Size(179, 22);
            this.changeBackgroundMenuItem.Text = "背景画像変更";
            this.changeBackgroundMenuItem.Click += new System.EventHandler(this.changeBackgroundMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(176, 6);
            // 
            // settingMenu
            // 
            this.settingMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemSettingMenu,
            this.reportSettingMenuItem,
            this.toolStripSeparator5,
            this.companySettingMenu,
            this.userSettingMenu});
            this.settingMenu.Name = "settingMenu";
            this.settingMenu.Size = new System.Drawing.Size(57, 20);
            this.settingMenu.Text = "設定(&S)";
            // 
            // systemSettingMenu
            // 
            this.systemSettingMenu.Name = "systemSettingMenu";
            this.systemSettingMenu.Size = new System.Drawing.Size(169, 22);
            this.systemSettingMenu.Text = "システム設定";
            this.systemSettingMenu.Click += new System.EventHandler(this.systemSettingMenu_Click);
            // 
            // reportSettingMenuItem
            // 
            this.reportSettingMenuItem.Name = "reportSettingMenuItem";
            this.reportSettingMenuItem.Size = new System.Drawing.Size(169, 22);
            this.reportSettingMenuItem.Text = "帳票編集";
            this.reportSettingMenuItem.DropDownOpening += new System.EventHandler(this.reportSettingMenuItem_DropDownOpening);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(166, 6);
            // 
            // companySettingMenu
            // 
            this.companySettingMenu.Name = "companySettingMenu";
            this.companySettingMenu.Size = new System.Drawing.Size(169, 22);
            this.companySettingMenu.Text = "会社設定フォルダ";
            this.companySettingMenu.Click += new System.EventHandler(this.companySettingMenu_Click);
            // 
            // userSettingMenu
            // 
            this.userSettingMenu.Name = "userSettingMenu";
            this.userSettingMenu.Size = new System.Drawing.Size(169, 22);
            this.userSettingMenu.Text = "利用者設定フォルダ";
            this.userSettingMenu.Click += new System.EventHandler(this.userSettingMenu_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualMenuItem,
            this.toolStripSeparator8,
            this.licenceInfoMenuItem,
            this.databaseIfnoMenuItem,
            this.aboutMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(65, 20);
            this.helpMenu.Text = "ヘルプ(&H)";
            // 
            // manualMenuItem
            // 
            this.manualMenuItem.Name = "manualMenuItem";
            this.manualMenuItem.Size = new System.Drawing.Size(153, 22);
            this.manualMenuItem.Text = "マニュアルの表示";
            this.manualMenuItem.Click += new System.EventHandler(this.manualMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(150, 6);
            // 
            // licenceInfoMenuItem
            // 
            this.licenceInfoMenuItem.Name = "licenceInfoMenuItem";
            this.licenceInfoMenuItem.Size = new System.Drawing.Size(153, 22);
            this.licenceInfoMenuItem.Text = "ライセンス情報";
            this.licenceInfoMenuItem.Click += new System.EventHandler(this.licenceInfoMenuItem_Click);
            // 
            // databaseIfnoMenuItem
            // 
            this.databaseIfnoMenuItem.Name = "databaseIfnoMenuItem";
            this.databaseIfnoMenuItem.Size = new System.Drawing.Size(153, 22);
            this.databaseIfnoMenuItem.Text = "データベース情報";
            this.databaseIfnoMenuItem.Click += new System.EventHandler(this.databaseIfnoMenuItem_Click);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(153, 22);
            this.aboutMenuItem.Text = "バージョン情報";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // loginUserMenu
            // 
            this.loginUserMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.loginUserMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeUserMenu});
            this.loginUserMenu.Name = "loginUserMenu";
            this.loginUserMenu.Size = new System.Drawing.Size(67, 20);
            this.loginUserMenu.Text = "利用者名";
            this.loginUserMenu.Visible = false;
            // 
            // changeUserMenu
            // 
            this.changeUserMenu.Name = "changeUserMenu";
            this.changeUserMenu.Size = new System.Drawing.Size(143, 22);
            this.changeUserMenu.Text = "利用者を変更";
            this.changeUserMenu.Click += new System.EventHandler(this.changeUserMenu_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uriageDenpyoButton,
            this.tokuisaiUriageButton,
            this.hibetuUriageButton,
            this.siireDenpyoButton,
            this.nyukinDenpyoButton,
            this.siharaiDenpyoButton,
            this.mitsumoriDenpyoButton,
            this.juchuDenpyoButton,
            this.hatchuDenpyoButton,
            this.kakouDenpyoButton,
            this.toolStripSeparator1,
            this.syukkaKanriButton,
            this.urikakeKanriButton,
            this.kaikakeKanriButton,
            this.syohinKanriButton,
            this.uriageKanriButton,
            this.siireKanriButton,
            this.juchuKanriButton,
            this.kokyakuKanriButton,
            this.toolStripSeparator2,
            this.masterButton,
            this.toolStripSeparator6,
            this.backupButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(846, 62);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // uriageDenpyoButton
            // 
            this.uriageDenpyoButton.Image = ((System.Drawing.Image)(resources.GetObject("uriageDenpyoButton.Image")));
            this.uriageDenpyoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uriageDenpyoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uriageDenpyoButton.Name = "uriageDenpyoButton";
            this.uriageDenpyoButton.Size = new System.Drawing.Size(59, 59);
            this.uriageDenpyoButton.Text = "売上伝票";
            this.uriageDenpyoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.uriageDenpyoButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // tokuisaiUriageButton
            // 
            this.tokuisaiUriageButton.Image = ((System.Drawing.Image)(resources.GetObject("tokuisaiUriageButton.Image")));
            this.tokuisaiUriageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tokuisaiUriageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tokuisaiUriageButton.Name = "tokuisaiUriageButton";
            this.tokuisaiUriageButton.Size = new System.Drawing.Size(59, 59);
            this.tokuisaiUriageButton.Text = "客別売上";
            this.tokuisaiUriageButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tokuisaiUriageButton.ToolTipText = "得意先別一括売上入力";
            this.tokuisaiUriageButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // hibetuUriageButton
            // 
            this.hibetuUriageButton.Image = ((System.Drawing.Image)(resources.GetObject("hibetuUriageButton.Image")));
            this.hibetuUriageButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.hibetuUriageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hibetuUriageButton.Name = "hibetuUriageButton";
            this.hibetuUriageButton.Size = new System.Drawing.Size(59, 59);
            this.hibetuUriageButton.Text = "日別売上";
            this.hibetuUriageButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.hibetuUriageButton.ToolTipText = "日付別一括売上入力";
            this.hibetuUriageButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // siireDenpyoButton
            // 
            this.siireDenpyoButton.Image = ((System.Drawing.Image)(resources.GetObject("siireDenpyoButton.Image")));
            this.siireDenpyoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siireDenpyoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.siireDenpyoButton.Name = "siireDenpyoButton";
            this.siireDenpyoButton.Size = new System.Drawing.Size(59, 59);
            this.siireDenpyoButton.Text = "仕入伝票";
            this.siireDenpyoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.siireDenpyoButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // nyukinDenpyoButton
            // 
            this.nyukinDenpyoButton.Image = ((System.Drawing.Image)(resources.GetObject("nyukinDenpyoButton.Image")));
            this.nyukinDenpyoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.nyukinDenpyoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nyukinDenpyoButton.Name = "nyukinDenpyoButton";
            this.nyukinDenpyoButton.Size = new System.Drawing.Size(59, 59);
            this.nyukinDenpyoButton.Text = "入金伝票";
            this.nyukinDenpyoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.nyukinDenpyoButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // siharaiDenpyoButton
            // 
            this.siharaiDenpyoButton.Image = ((System.Drawing.Image)(resources.GetObject("siharaiDenpyoButton.Image")));
            this.siharaiDenpyoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siharaiDenpyoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.siharaiDenpyoButton.Name = "siharaiDenpyoButton";
            this.siharaiDenpyoButton.Size = new System.Drawing.Size(59, 59);
            this.siharaiDenpyoButton.Text = "支払伝票";
            this.siharaiDenpyoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.siharaiDenpyoButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // mitsumoriDenpyoButton
            // 
            this.mitsumoriDenpyoButton.Image = ((System.Drawing.Image)(resources.GetObject("mitsumoriDenpyoButton.Image")));
            this.mitsumoriDenpyoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mitsumoriDenpyoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mitsumoriDenpyoButton.Name = "mitsumoriDenpyoButton";
            this.mitsumoriDenpyoButton.Size = new System.Drawing.Size(56, 59);
            this.mitsumoriDenpyoButton.Text = "見積書";
            this.mitsumoriDenpyoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mitsumoriDenpyoButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // juchuDenpyoButton
            // 
            this.juchuDenpyoButton.Image = ((System.Drawing.Image)(resources.GetObject("juchuDenpyoButton.Image")));
            this.juchuDenpyoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.juchuDenpyoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.juchuDenpyoButton.Name = "juchuDenpyoButton";
            this.juchuDenpyoButton.Size = new System.Drawing.Size(59, 59);
            this.juchuDenpyoButton.Text = "受注伝票";
            this.juchuDenpyoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.juchuDenpyoButton.Visible = false;
            this.juchuDenpyoButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // hatchuDenpyoButton
            // 
            this.hatchuDenpyoButton.Image = ((System.Drawing.Image)(resources.GetObject("hatchuDenpyoButton.Image")));
            this.hatchuDenpyoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.hatchuDenpyoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hatchuDenpyoButton.Name = "hatchuDenpyoButton";
            this.hatchuDenpyoButton.Size = new System.Drawing.Size(59, 59);
            this.hatchuDenpyoButton.Text = "発注伝票";
            this.hatchuDenpyoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.hatchuDenpyoButton.Visible = false;
            this.hatchuDenpyoButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // kakouDenpyoButton
            // 
            this.kakouDenpyoButton.Image = ((System.Drawing.Image)(resources.GetObject("kakouDenpyoButton.Image")));
            this.kakouDenpyoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.kakouDenpyoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.kakouDenpyoButton.Name = "kakouDenpyoButton";
            this.kakouDenpyoButton.Size = new System.Drawing.Size(59, 59);
            this.kakouDenpyoButton.Text = "加工伝票";
            this.kakouDenpyoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.kakouDenpyoButton.Visible = false;
            this.kakouDenpyoButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 62);
            // 
            // syukkaKanriButton
            // 
            this.syukkaKanriButton.Image = ((System.Drawing.Image)(resources.GetObject("syukkaKanriButton.Image")));
            this.syukkaKanriButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.syukkaKanriButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.syukkaKanriButton.Name = "syukkaKanriButton";
            this.syukkaKanriButton.Size = new System.Drawing.Size(59, 59);
            this.syukkaKanriButton.Text = "出荷管理";
            this.syukkaKanriButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.syukkaKanriButton.Click += new System.EventHandler(this.ShowButtonMenu);
            // 
            // urikakeKanriButton
            // 
            this.urikakeKanriButton.Image = ((System.Drawing.Image)(resources.GetObject("urikakeKanriButton.Image")));
            this.urikakeKanriButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.urikakeKanriButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.urikakeKanriButton.Name = "urikakeKanriButton";
            this.urikakeKanriButton.Size = new System.Drawing.Size(59, 59);
            this.urikakeKanriButton.Text = "売掛管理";
            this.urikakeKanriButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.urikakeKanriButton.Click += new System.EventHandler(this.ShowButtonMenu);
            // 
            // kaikakeKanriButton
            // 
            this.kaikakeKanriButton.Image = ((System.Drawing.Image)(resources.GetObject("kaikakeKanriButton.Image")));
            this.kaikakeKanriButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.kaikakeKanriButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.kaikakeKanriButton.Name = "kaikakeKanriButton";
            this.kaikakeKanriButton.Size = new System.Drawing.Size(59, 59);
            this.kaikakeKanriButton.Text = "買掛管理";
            this.kaikakeKanriButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.kaikakeKanriButton.Click += new System.EventHandler(this.ShowButtonMenu);
            // 
            // syohinKanriButton
            // 
            this.syohinKanriButton.Image = ((System.Drawing.Image)(resources.GetObject("syohinKanriButton.Image")));
            this.syohinKanriButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.syohinKanriButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.syohinKanriButton.Name = "syohinKanriButton";
            this.syohinKanriButton.Size = new System.Drawing.Size(59, 59);
            this.syohinKanriButton.Text = "商品管理";
            this.syohinKanriButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.syohinKanriButton.Click += new System.EventHandler(this.ShowButtonMenu);
            // 
            // uriageKanriButton
            // 
            this.uriageKanriButton.Image = ((System.Drawing.Image)(resources.GetObject("uriageKanriButton.Image")));
            this.uriageKanriButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uriageKanriButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uriageKanriButton.Name = "uriageKanriButton";
            this.uriageKanriButton.Size = new System.Drawing.Size(59, 59);
            this.uriageKanriButton.Text = "売上管理";
            this.uriageKanriButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.uriageKanriButton.Click += new System.EventHandler(this.ShowButtonMenu);
            // 
            // siireKanriButton
            // 
            this.siireKanriButton.Image = ((System.Drawing.Image)(resources.GetObject("siireKanriButton.Image")));
            this.siireKanriButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siireKanriButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.siireKanriButton.Name = "siireKanriButton";
            this.siireKanriButton.Size = new System.Drawing.Size(59, 59);
            this.siireKanriButton.Text = "仕入管理";
            this.siireKanriButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.siireKanriButton.Click += new System.EventHandler(this.ShowButtonMenu);
            // 
            // juchuKanriButton
            // 
            this.juchuKanriButton.Image = ((System.Drawing.Image)(resources.GetObject("juchuKanriButton.Image")));
            this.juchuKanriButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.juchuKanriButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.juchuKanriButton.Name = "juchuKanriButton";
            this.juchuKanriButton.Size = new System.Drawing.Size(59, 59);
            this.juchuKanriButton.Text = "受注管理";
            this.juchuKanriButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.juchuKanriButton.Visible = false;
            this.juchuKanriButton.Click += new System.EventHandler(this.ShowButtonMenu);
            // 
            // kokyakuKanriButton
            // 
            this.kokyakuKanriButton.Image = ((System.Drawing.Image)(resources.GetObject("kokyakuKanriButton.Image")));
            this.kokyakuKanriButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.kokyakuKanriButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.kokyakuKanriButton.Name = "kokyakuKanriButton";
            this.kokyakuKanriButton.Size = new System.Drawing.Size(59, 59);
            this.kokyakuKanriButton.Text = "顧客管理";
            this.kokyakuKanriButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.kokyakuKanriButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 62);
            // 
            // masterButton
            // 
            this.masterButton.Image = ((System.Drawing.Image)(resources.GetObject("masterButton.Image")));
            this.masterButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.masterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.masterButton.Name = "masterButton";
            this.masterButton.Size = new System.Drawing.Size(56, 59);
            this.masterButton.Text = "マスタ";
            this.masterButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.masterButton.Click += new System.EventHandler(this.ShowButtonMenu);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 62);
            // 
            // backupButton
            // 
            this.backupButton.Image = ((System.Drawing.Image)(resources.GetObject("backupButton.Image")));
            this.backupButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.backupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.backupButton.Name = "backupButton";
            this.backupButton.Size = new System.Drawing.Size(56, 59);
            this.backupButton.Text = "退避";
            this.backupButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.backupButton.Click += new System.EventHandler(this.ShowChildForm);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 541);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "販売管理システム";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton uriageDenpyoButton;
        private System.Windows.Forms.ToolStripButton nyukinDenpyoButton;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem settingMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem exitMenu;
        private System.Windows.Forms.ToolStripButton siharaiDenpyoButton;
        private System.Windows.Forms.ToolStripMenuItem systemSettingMenu;
        private System.Windows.Forms.ToolStripButton siireDenpyoButton;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem tileHorizontalViewMenu;
        private System.Windows.Forms.ToolStripMenuItem tileVerticalViewMenu;
        private System.Windows.Forms.ToolStripMenuItem cascadeViewMenu;
        private System.Windows.Forms.ToolStripMenuItem createTestDataMenu;
        private System.Windows.Forms.ToolStripButton backupButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem companySettingMenu;
        private System.Windows.Forms.ToolStripMenuItem userSettingMenu;
        private System.Windows.Forms.ToolStripButton mitsumoriDenpyoButton;
        private System.Windows.Forms.ToolStripButton juchuDenpyoButton;
        private System.Windows.Forms.ToolStripButton hatchuDenpyoButton;
        private System.Windows.Forms.ToolStripButton kakouDenpyoButton;
        private System.Windows.Forms.ToolStripButton urikakeKanriButton;
        private System.Windows.Forms.ToolStripButton kaikakeKanriButton;
        private System.Windows.Forms.ToolStripButton syohinKanriButton;
        private System.Windows.Forms.ToolStripButton uriageKanriButton;
        private System.Windows.Forms.ToolStripButton siireKanriButton;
        private System.Windows.Forms.ToolStripButton juchuKanriButton;
        private System.Windows.Forms.ToolStripButton kokyakuKanriButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton masterButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem changeBackgroundMenuItem;
        private System.Windows.Forms.ToolStripButton syukkaKanriButton;
        private System.Windows.Forms.ToolStripMenuItem loginUserMenu;
        private System.Windows.Forms.ToolStripMenuItem changeUserMenu;
        private System.Windows.Forms.ToolStripMenuItem dataMainteMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem databaseIfnoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenceInfoMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportSettingMenuItem;
        private System.Windows.Forms.ToolStripButton tokuisaiUriageButton;
        private System.Windows.Forms.ToolStripButton hibetuUriageButton;

    }
}
