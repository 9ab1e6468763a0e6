using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public partial class TorisakiDialog : Form
    {

        #region Windowsフォーム デザイナで生成されたコード

        // メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
        // Windows フォーム デザイナを使用して変更できます。  
        // コード エディタは使用しないでください。
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TorisakiDialog));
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
            this.addressToZipButton = new System.Windows.Forms.Button();
            this.keskbnComboBox = new System.Windows.Forms.ComboBox();
            this.keskbnLabel = new System.Windows.Forms.Label();
            this.kubunButton2 = new System.Windows.Forms.Button();
            this.kubunButton1 = new System.Windows.Forms.Button();
            this.kubunLabel2 = new System.Windows.Forms.Label();
            this.kubunLabel1 = new System.Windows.Forms.Label();
            this.emailLabel = new System.Windows.Forms.Label();
            this.faxnoLabel = new System.Windows.Forms.Label();
            this.telenoLabel = new System.Windows.Forms.Label();
            this.adressLabel = new System.Windows.Forms.Label();
            this.zipcodLabel = new System.Windows.Forms.Label();
            this.tntnamLabel = new System.Windows.Forms.Label();
            this.tsscodLabel = new System.Windows.Forms.Label();
            this.tsknamLabel = new System.Windows.Forms.Label();
            this.tskcodLabel = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.sknhouComboBox2 = new System.Windows.Forms.ComboBox();
            this.sknlmtTextBox = new FenviVan.NumericTextBox();
            this.sknhouComboBox1 = new System.Windows.Forms.ComboBox();
            this.ijyoLabel = new System.Windows.Forms.Label();
            this.mimanLabel = new System.Windows.Forms.Label();
            this.noteLabel = new System.Windows.Forms.Label();
            this.shtnamLabel = new System.Windows.Forms.Label();
            this.shtnamTextBox = new FenviVan.MultiByteTextBox();
            this.szehasComboBox = new System.Windows.Forms.ComboBox();
            this.szehasLabel = new System.Windows.Forms.Label();
            this.szecalComboBox = new System.Windows.Forms.ComboBox();
            this.szecalLabel = new System.Windows.Forms.Label();
            this.dayLabel = new System.Windows.Forms.Label();
            this.sknmonComboBox = new System.Windows.Forms.ComboBox();
            this.sknkbnTextBox = new FenviVan.NumericTextBox();
            this.sknkbnLabel = new System.Windows.Forms.Label();
            this.sknhouLabel = new System.Windows.Forms.Label();
            this.simkbnTextBox = new FenviVan.NumericTextBox();
            this.simkbnLabel = new System.Windows.Forms.Label();
            this.zipToAddressButton = new System.Windows.Forms.Button();
            this.tntnamTextBox = new FenviVan.MultiByteTextBox();
            this.adres1TextBox = new FenviVan.MultiByteTextBox();
            this.zipcodTextBox = new FenviVan.NumericTextBox();
            this.adres2TextBox = new FenviVan.MultiByteTextBox();
            this.kbnnamTextBox2 = new FenviVan.MultiByteTextBox();
            this.telenoTextBox = new FenviVan.MultiByteTextBox();
            this.kbncodTextBox2 = new FenviVan.NumericTextBox();
            this.faxnoTextBox = new FenviVan.MultiByteTextBox();
            this.kbnnamTextBox1 = new FenviVan.MultiByteTextBox();
            this.kbncodTextBox1 = new FenviVan.NumericTextBox();
            this.emailTextBox = new FenviVan.MultiByteTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.sendGroupBox = new System.Windows.Forms.GroupBox();
            this.seikyusyoSendCheckBox = new System.Windows.Forms.CheckBox();
            this.nouhinsyoSendCheckBox = new System.Windows.Forms.CheckBox();
            this.biko3GroupBox = new System.Windows.Forms.GroupBox();
            this.biko3TextBox = new FenviVan.MultiByteTextBox();
            this.biko2GroupBox = new System.Windows.Forms.GroupBox();
            this.biko2TextBox = new FenviVan.MultiByteTextBox();
            this.bikoGroupBox = new System.Windows.Forms.GroupBox();
            this.bikoTextBox = new FenviVan.MultiByteTextBox();
            this.zandakGroupBox = new System.Windows.Forms.GroupBox();
            this.krdateDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.genzaiLabel = new System.Windows.Forms.Label();
            this.yenLabel = new System.Windows.Forms.Label();
            this.zandakTextBox = new FenviVan.NumericTextBox();
            this.formGroupBox = new System.Windows.Forms.GroupBox();
            this.mitsumoriFormComboBox = new System.Windows.Forms.ComboBox();
            this.mitsumoriFormLabel = new System.Windows.Forms.Label();
            this.okurijyoFormComboBox = new System.Windows.Forms.ComboBox();
            this.okurijyoFormLabel = new System.Windows.Forms.Label();
            this.seikyusyoFormComboBox = new System.Windows.Forms.ComboBox();
            this.seikyusyoFormLabel = new System.Windows.Forms.Label();
            this.nouhinsyoFormComboBox = new System.Windows.Forms.ComboBox();
            this.nouhinsyoFormLabel = new System.Windows.Forms.Label();
            this.kkkGroupBox = new System.Windows.Forms.GroupBox();
            this.kkkflgCheckBox8 = new System.Windows.Forms.CheckBox();
            this.kkkflgCheckBox7 = new System.Windows.Forms.CheckBox();
            this.kkkflgCheckBox6 = new System.Windows.Forms.CheckBox();
            this.kkkflgCheckBox5 = new System.Windows.Forms.CheckBox();
            this.kkkflgCheckBox4 = new System.Windows.Forms.CheckBox();
            this.kkkflgCheckBox3 = new System.Windows.Forms.CheckBox();
            this.kkkflgCheckBox2 = new System.Windows.Forms.CheckBox();
            this.kkkflgCheckBox1 = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.calcGroupBox = new System.Windows.Forms.GroupBox();
            this.underLabel2 = new System.Windows.Forms.Label();
            this.tnkhasComboBox = new System.Windows.Forms.ComboBox();
            this.tnkhasLabel = new System.Windows.Forms.Label();
            this.tnkuntComboBox = new System.Windows.Forms.ComboBox();
            this.knghasLabel = new System.Windows.Forms.Label();
            this.knghasComboBox = new System.Windows.Forms.ComboBox();
            this.bzehasComboBox = new System.Windows.Forms.ComboBox();
            this.bzehasLabel = new System.Windows.Forms.Label();
            this.tnkmodGroupBox = new System.Windows.Forms.GroupBox();
            this.tnkmodComboBox = new System.Windows.Forms.ComboBox();
            this.btkmodLabel = new System.Windows.Forms.Label();
            this.tnkmodLabel = new System.Windows.Forms.Label();
            this.btkmodComboBox = new System.Windows.Forms.ComboBox();
            this.tankaGroupBox = new System.Windows.Forms.GroupBox();
            this.tnkrnkComboBox1 = new System.Windows.Forms.ComboBox();
            this.tnkritTextBox4 = new FenviVan.NumericTextBox();
            this.bmnnamLabel1 = new System.Windows.Forms.Label();
            this.tnkritTextBox3 = new FenviVan.NumericTextBox();
            this.bmnnamLabel2 = new System.Windows.Forms.Label();
            this.tnkritTextBox2 = new FenviVan.NumericTextBox();
            this.bmnnamLabel3 = new System.Windows.Forms.Label();
            this.tnkritTextBox1 = new FenviVan.NumericTextBox();
            this.bmnnamLabel4 = new System.Windows.Forms.Label();
            this.tnkrnkComboBox4 = new System.Windows.Forms.ComboBox();
            this.rankLabel = new System.Windows.Forms.Label();
            this.tnkrnkComboBox3 = new System.Windows.Forms.ComboBox();
            this.ritsuLabel = new System.Windows.Forms.Label();
            this.tnkrnkComboBox2 = new System.Windows.Forms.ComboBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.sitenList = new SitenList();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.hassosakiList = new HassosakiList();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tokusyoList = new TokusyoList();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.bankGroupBox = new System.Windows.Forms.GroupBox();
            this.kozkbnLabel = new System.Windows.Forms.Label();
            this.meiguiTextBox = new FenviVan.MultiByteTextBox();
            this.meiguiLabel = new System.Windows.Forms.Label();
            this.kozkbnComboBox = new System.Windows.Forms.ComboBox();
            this.kozanoLabel = new System.Windows.Forms.Label();
            this.kozanoTextBox = new FenviVan.NumericTextBox();
            this.branchButton = new System.Windows.Forms.Button();
            this.bbrnamTextBox = new FenviVan.MultiByteTextBox();
            this.bbrcodTextBox = new FenviVan.NumericTextBox();
            this.bankButton = new System.Windows.Forms.Button();
            this.bnknamTextBox = new FenviVan.MultiByteTextBox();
            this.bnkcodTextBox = new FenviVan.NumericTextBox();
            this.branchLabel = new System.Windows.Forms.Label();
            this.bankLabel = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.noulstRadioButton2 = new System.Windows.Forms.RadioButton();
            this.noulstRadioButton1 = new System.Windows.Forms.RadioButton();
            this.eosGroupBox = new System.Windows.Forms.GroupBox();
            this.jcucodTextBox = new FenviVan.NumericTextBox();
            this.jcucodLabel = new System.Windows.Forms.Label();
            this.buncodTextBox = new FenviVan.NumericTextBox();
            this.buncodLabel = new System.Windows.Forms.Label();
            this.syacodTextBox = new FenviVan.NumericTextBox();
            this.syscodLabel = new System.Windows.Forms.Label();
            this.noulstLabel = new System.Windows.Forms.Label();
            this.sosinGroupBox = new System.Windows.Forms.GroupBox();
            this.snddatRadioButton4 = new System.Windows.Forms.RadioButton();
            this.snddatRadioButton3 = new System.Windows.Forms.RadioButton();
            this.snddatRadioButton2 = new System.Windows.Forms.RadioButton();
            this.snddatRadioButton1 = new System.Windows.Forms.RadioButton();
            this.snddatLabel = new System.Windows.Forms.Label();
            this.sosinFileButton2 = new System.Windows.Forms.Button();
            this.sosinFormButton2 = new System.Windows.Forms.Button();
            this.sosinFileTextBox2 = new System.Windows.Forms.TextBox();
            this.sosinFormTextBox2 = new System.Windows.Forms.TextBox();
            this.sosinKindLabel2 = new ThreeDLabel();
            this.sosinFileButton1 = new System.Windows.Forms.Button();
            this.sosinFormButton1 = new System.Windows.Forms.Button();
            this.sosinFileTextBox1 = new System.Windows.Forms.TextBox();
            this.sosinFormTextBox1 = new System.Windows.Forms.TextBox();
            this.sosinFilelabel = new ThreeDLabel();
            this.sosinFormLabel = new ThreeDLabel();
            this.sosinLabel = new ThreeDLabel();
            this.sosinKindLabel1 = new ThreeDLabel();
            this.jusinGroupBox = new System.Windows.Forms.GroupBox();
            this.jusinFileButton5 = new System.Windows.Forms.Button();
            this.jusinFormButton5 = new System.Windows.Forms.Button();
            this.jusinFileTextBox5 = new System.Windows.Forms.TextBox();
            this.jusinFormTextBox5 = new System.Windows.Forms.TextBox();
            this.jusinKindLabel5 = new ThreeDLabel();
            this.jusinFileButton4 = new System.Windows.Forms.Button();
            this.jusinFormButton4 = new System.Windows.Forms.Button();
            this.jusinFileTextBox4 = new System.Windows.Forms.TextBox();
            this.jusinFormTextBox4 = new System.Windows.Forms.TextBox();
            this.jusinKindLabel4 = new ThreeDLabel();
            this.jusinFileButton3 = new System.Windows.Forms.Button();
            this.jusinFormButton3 = new System.Windows.Forms.Button();
            this.jusinFileTextBox3 = new System.Windows.Forms.TextBox();
            this.jusinFormTextBox3 = new System.Windows.Forms.TextBox();
            this.jusinKindLabel3 = new ThreeDLabel();
            this.jusinFileButton2 = new System.Windows.Forms.Button();
            this.jusinFormButton2 = new System.Windows.Forms.Button();
            this.jusinFileTextBox2 = new System.Windows.Forms.TextBox();
            this.jusinFormTextBox2 = new System.Windows.Forms.TextBox();
            this.jusinKindLabel2 = new ThreeDLabel();
            this.jusinFileButton1 = new System.Windows.Forms.Button();
            this.jusinFormButton1 = new System.Windows.Forms.Button();
            this.jusinFileTextBox1 = new System.Windows.Forms.TextBox();
            this.jusinFormTextBox1 = new System.Windows.Forms.TextBox();
            this.jusinFilelabel = new ThreeDLabel();
            this.jusinFormLabel = new ThreeDLabel();
            this.jusinLabel = new ThreeDLabel();
            this.jusinKindLabel1 = new ThreeDLabel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.szetrmGroupBox = new System.Windows.Forms.GroupBox();
            this.szetrmGomboBox = new System.Windows.Forms.ComboBox();
            this.tokusyoOptionGroupBox = new System.Windows.Forms.GroupBox();
            this.tokusyoOptNameTextBox2 = new FenviVan.MultiByteTextBox();
            this.tokusyoOptLenLabel2 = new System.Windows.Forms.Label();
            this.tokusyoOptLenNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.tokusyoOptNameLabel2 = new System.Windows.Forms.Label();
            this.tokusyoOptNameTextBox1 = new FenviVan.MultiByteTextBox();
            this.tokusyoOptLenLabel1 = new System.Windows.Forms.Label();
            this.tokusyoOptLenNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.tokusyoOptNameLabel1 = new System.Windows.Forms.Label();
            this.keppinGroupBox = new System.Windows.Forms.GroupBox();
            this.kpnnamTextBox8 = new FenviVan.MultiByteTextBox();
            this.kpncodTextBox8 = new FenviVan.NumericTextBox();
            this.kpnnamTextBox7 = new FenviVan.MultiByteTextBox();
            this.kpncodTextBox7 = new FenviVan.NumericTextBox();
            this.kpnnamTextBox6 = new FenviVan.MultiByteTextBox();
            this.kpncodTextBox6 = new FenviVan.NumericTextBox();
            this.kpnnamTextBox5 = new FenviVan.MultiByteTextBox();
            this.kpncodTextBox5 = new FenviVan.NumericTextBox();
            this.kpnnamTextBox4 = new FenviVan.MultiByteTextBox();
            this.kpncodTextBox4 = new FenviVan.NumericTextBox();
            this.kpnnamTextBox3 = new FenviVan.MultiByteTextBox();
            this.kpncodTextBox3 = new FenviVan.NumericTextBox();
            this.kpnnamTextBox2 = new FenviVan.MultiByteTextBox();
            this.kpncodTextBox2 = new FenviVan.NumericTextBox();
            this.kpnnamTextBox1 = new FenviVan.MultiByteTextBox();
            this.kpncodTextBox1 = new FenviVan.NumericTextBox();
            this.denkbnGroupBox = new System.Windows.Forms.GroupBox();
            this.denkbnButton2 = new System.Windows.Forms.Button();
            this.dkbnamTextBox2 = new FenviVan.MultiByteTextBox();
            this.dkbcodTextBox2 = new FenviVan.NumericTextBox();
            this.denkbnButton1 = new System.Windows.Forms.Button();
            this.dkbnamTextBox1 = new FenviVan.MultiByteTextBox();
            this.dkbcodTextBox1 = new FenviVan.NumericTextBox();
            this.denkbnLabel2 = new System.Windows.Forms.Label();
            this.denkbnLabel1 = new System.Windows.Forms.Label();
            this.seikyusakiGroupBox = new System.Windows.Forms.GroupBox();
            this.skscodTextBox = new FenviVan.MultiByteTextBox();
            this.seikyusakiButton = new System.Windows.Forms.Button();
            this.sksnamTextBox = new FenviVan.MultiByteTextBox();
            this.keisyoComboBox = new System.Windows.Forms.ComboBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tskcodTextBox = new FenviVan.MultiByteTextBox();
            this.tsscodTextBox = new FenviVan.MultiByteTextBox();
            this.tsknamTextBox = new FenviVan.MultiByteTextBox();
            this.mitsumoriSendCheckBox = new System.Windows.Forms.CheckBox();
            this.toolStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.sendGroupBox.SuspendLayout();
            this.biko3GroupBox.SuspendLayout();
            this.biko2GroupBox.SuspendLayout();
            this.bikoGroupBox.SuspendLayout();
            this.zandakGroupBox.SuspendLayout();
            this.formGroupBox.SuspendLayout();
            this.kkkGroupBox.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.calcGroupBox.SuspendLayout();
            this.tnkmodGroupBox.SuspendLayout();
            this.tankaGroupBox.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.bankGroupBox.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.eosGroupBox.SuspendLayout();
            this.sosinGroupBox.SuspendLayout();
            this.jusinGroupBox.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.szetrmGroupBox.SuspendLayout();
            this.tokusyoOptionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tokusyoOptLenNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokusyoOptLenNumericUpDown1)).BeginInit();
            this.keppinGroupBox.SuspendLayout();
            this.denkbnGroupBox.SuspendLayout();
            this.seikyusakiGroupBox.SuspendLayout();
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
            this.toolStrip.Size = new System.Drawing.Size(488, 25);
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
            this.closeButton.Location = new System.Drawing.Point(248, 521);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 28);
            this.closeButton.TabIndex = 10;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.saveButton.Location = new System.Drawing.Point(168, 521);
            this.saveButton.Margin = new System.Windows.Forms.Padding(4);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(72, 28);
            this.saveButton.TabIndex = 9;
            this.saveButton.Text = "登録";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // addressToZipButton
            // 
            this.addressToZipButton.Location = new System.Drawing.Point(264, 61);
            this.addressToZipButton.Name = "addressToZipButton";
            this.addressToZipButton.Size = new System.Drawing.Size(80, 22);
            this.addressToZipButton.TabIndex = 7;
            this.addressToZipButton.TabStop = false;
            this.addressToZipButton.Text = "住所→〒";
            this.addressToZipButton.UseVisualStyleBackColor = true;
            this.addressToZipButton.Click += new System.EventHandler(this.addressToZipButton_Click);
            // 
            // keskbnComboBox
            // 
            this.keskbnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.keskbnComboBox.FormattingEnabled = true;
            this.keskbnComboBox.Items.AddRange(new object[] {
            "掛け",
            "現金"});
            this.keskbnComboBox.Location = new System.Drawing.Point(108, 202);
            this.keskbnComboBox.Name = "keskbnComboBox";
            this.keskbnComboBox.Size = new System.Drawing.Size(74, 23);
            this.keskbnComboBox.TabIndex = 18;
            // 
            // keskbnLabel
            // 
            this.keskbnLabel.AutoSize = true;
            this.keskbnLabel.Location = new System.Drawing.Point(8, 205);
            this.keskbnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.keskbnLabel.Name = "keskbnLabel";
            this.keskbnLabel.Size = new System.Drawing.Size(67, 15);
            this.keskbnLabel.TabIndex = 17;
            this.keskbnLabel.Text = "決済区分";
            // 
            // kubunButton2
            // 
            this.kubunButton2.Location = new System.Drawing.Point(343, 344);
            this.kubunButton2.Name = "kubunButton2";
            this.kubunButton2.Size = new System.Drawing.Size(22, 22);
            this.kubunButton2.TabIndex = 42;
            this.kubunButton2.TabStop = false;
            this.kubunButton2.Text = "...";
            this.kubunButton2.UseVisualStyleBackColor = true;
            this.kubunButton2.Click += new System.EventHandler(this.kubunButton2_Click);
            // 
            // kubunButton1
            // 
            this.kubunButton1.Location = new System.Drawing.Point(343, 316);
            this.kubunButton1.Name = "kubunButton1";
            this.kubunButton1.Size = new System.Drawing.Size(22, 22);
            this.kubunButton1.TabIndex = 38;
            this.kubunButton1.TabStop = false;
            this.kubunButton1.Text = "...";
            this.kubunButton1.UseVisualStyleBackColor = true;
            this.kubunButton1.Click += new System.EventHandler(this.kubunButton1_Click);
            // 
            // kubunLabel2
            // 
            this.kubunLabel2.AutoSize = true;
            this.kubunLabel2.Location = new System.Drawing.Point(8, 348);
            this.kubunLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kubunLabel2.Name = "kubunLabel2";
            this.kubunLabel2.Size = new System.Drawing.Size(92, 15);
            this.kubunLabel2.TabIndex = 39;
            this.kubunLabel2.Text = "取引先区分２";
            // 
            // kubunLabel1
            // 
            this.kubunLabel1.AutoSize = true;
            this.kubunLabel1.Location = new System.Drawing.Point(8, 319);
            this.kubunLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kubunLabel1.Name = "kubunLabel1";
            this.kubunLabel1.Size = new System.Drawing.Size(92, 15);
            this.kubunLabel1.TabIndex = 35;
            this.kubunLabel1.Text = "取引先区分１";
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(8, 177);
            this.emailLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(47, 15);
            this.emailLabel.TabIndex = 15;
            this.emailLabel.Text = "EMAIL";
            // 
            // faxnoLabel
            // 
            this.faxnoLabel.AutoSize = true;
            this.faxnoLabel.Location = new System.Drawing.Point(245, 149);
            this.faxnoLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.faxnoLabel.Name = "faxnoLabel";
            this.faxnoLabel.Size = new System.Drawing.Size(63, 15);
            this.faxnoLabel.TabIndex = 13;
            this.faxnoLabel.Text = "FAX番号";
            // 
            // telenoLabel
            // 
            this.telenoLabel.AutoSize = true;
            this.telenoLabel.Location = new System.Drawing.Point(8, 149);
            this.telenoLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.telenoLabel.Name = "telenoLabel";
            this.telenoLabel.Size = new System.Drawing.Size(67, 15);
            this.telenoLabel.TabIndex = 11;
            this.telenoLabel.Text = "電話番号";
            // 
            // adressLabel
            // 
            this.adressLabel.AutoSize = true;
            this.adressLabel.Location = new System.Drawing.Point(8, 93);
            this.adressLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.adressLabel.Name = "adressLabel";
            this.adressLabel.Size = new System.Drawing.Size(37, 15);
            this.adressLabel.TabIndex = 8;
            this.adressLabel.Text = "住所";
            // 
            // zipcodLabel
            // 
            this.zipcodLabel.AutoSize = true;
            this.zipcodLabel.Location = new System.Drawing.Point(8, 65);
            this.zipcodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zipcodLabel.Name = "zipcodLabel";
            this.zipcodLabel.Size = new System.Drawing.Size(67, 15);
            this.zipcodLabel.TabIndex = 4;
            this.zipcodLabel.Text = "郵便番号";
            // 
            // tntnamLabel
            // 
            this.tntnamLabel.AutoSize = true;
            this.tntnamLabel.Location = new System.Drawing.Point(8, 37);
            this.tntnamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tntnamLabel.Name = "tntnamLabel";
            this.tntnamLabel.Size = new System.Drawing.Size(67, 15);
            this.tntnamLabel.TabIndex = 2;
            this.tntnamLabel.Text = "担当者名";
            // 
            // tsscodLabel
            // 
            this.tsscodLabel.AutoSize = true;
            this.tsscodLabel.Location = new System.Drawing.Point(12, 59);
            this.tsscodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tsscodLabel.Name = "tsscodLabel";
            this.tsscodLabel.Size = new System.Drawing.Size(50, 15);
            this.tsscodLabel.TabIndex = 3;
            this.tsscodLabel.Text = "フリガナ";
            // 
            // tsknamLabel
            // 
            this.tsknamLabel.AutoSize = true;
            this.tsknamLabel.Location = new System.Drawing.Point(12, 87);
            this.tsknamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tsknamLabel.Name = "tsknamLabel";
            this.tsknamLabel.Size = new System.Drawing.Size(67, 15);
            this.tsknamLabel.TabIndex = 5;
            this.tsknamLabel.Text = "取引先名";
            // 
            // tskcodLabel
            // 
            this.tskcodLabel.AutoSize = true;
            this.tskcodLabel.Location = new System.Drawing.Point(12, 31);
            this.tskcodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tskcodLabel.Name = "tskcodLabel";
            this.tskcodLabel.Size = new System.Drawing.Size(40, 15);
            this.tskcodLabel.TabIndex = 1;
            this.tskcodLabel.Text = "コード";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Controls.Add(this.tabPage6);
            this.tabControl.Controls.Add(this.tabPage7);
            this.tabControl.Controls.Add(this.tabPage9);
            this.tabControl.Controls.Add(this.tabPage8);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Location = new System.Drawing.Point(0, 112);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(482, 404);
            this.tabControl.TabIndex = 8;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.sknhouComboBox2);
            this.tabPage1.Controls.Add(this.sknlmtTextBox);
            this.tabPage1.Controls.Add(this.sknhouComboBox1);
            this.tabPage1.Controls.Add(this.ijyoLabel);
            this.tabPage1.Controls.Add(this.mimanLabel);
            this.tabPage1.Controls.Add(this.noteLabel);
            this.tabPage1.Controls.Add(this.shtnamLabel);
            this.tabPage1.Controls.Add(this.shtnamTextBox);
            this.tabPage1.Controls.Add(this.szehasComboBox);
            this.tabPage1.Controls.Add(this.szehasLabel);
            this.tabPage1.Controls.Add(this.szecalComboBox);
            this.tabPage1.Controls.Add(this.szecalLabel);
            this.tabPage1.Controls.Add(this.dayLabel);
            this.tabPage1.Controls.Add(this.sknmonComboBox);
            this.tabPage1.Controls.Add(this.sknkbnTextBox);
            this.tabPage1.Controls.Add(this.sknkbnLabel);
            this.tabPage1.Controls.Add(this.sknhouLabel);
            this.tabPage1.Controls.Add(this.simkbnTextBox);
            this.tabPage1.Controls.Add(this.simkbnLabel);
            this.tabPage1.Controls.Add(this.tntnamLabel);
            this.tabPage1.Controls.Add(this.zipToAddressButton);
            this.tabPage1.Controls.Add(this.tntnamTextBox);
            this.tabPage1.Controls.Add(this.addressToZipButton);
            this.tabPage1.Controls.Add(this.zipcodLabel);
            this.tabPage1.Controls.Add(this.keskbnComboBox);
            this.tabPage1.Controls.Add(this.adressLabel);
            this.tabPage1.Controls.Add(this.keskbnLabel);
            this.tabPage1.Controls.Add(this.adres1TextBox);
            this.tabPage1.Controls.Add(this.zipcodTextBox);
            this.tabPage1.Controls.Add(this.adres2TextBox);
            this.tabPage1.Controls.Add(this.kubunButton2);
            this.tabPage1.Controls.Add(this.telenoLabel);
            this.tabPage1.Controls.Add(this.kbnnamTextBox2);
            this.tabPage1.Controls.Add(this.telenoTextBox);
            this.tabPage1.Controls.Add(this.kbncodTextBox2);
            this.tabPage1.Controls.Add(this.faxnoLabel);
            this.tabPage1.Controls.Add(this.kubunButton1);
            this.tabPage1.Controls.Add(this.faxnoTextBox);
            this.tabPage1.Controls.Add(this.kbnnamTextBox1);
            this.tabPage1.Controls.Add(this.kbncodTextBox1);
            this.tabPage1.Controls.Add(this.kubunLabel2);
            this.tabPage1.Controls.Add(this.emailLabel);
            this.tabPage1.Controls.Add(this.kubunLabel1);
            this.tabPage1.Controls.Add(this.emailTextBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(474, 375);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本情報";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // sknhouComboBox2
            // 
            this.sknhouComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sknhouComboBox2.FormattingEnabled = true;
            this.sknhouComboBox2.Location = new System.Drawing.Point(368, 259);
            this.sknhouComboBox2.Name = "sknhouComboBox2";
            this.sknhouComboBox2.Size = new System.Drawing.Size(68, 23);
            this.sknhouComboBox2.TabIndex = 30;
            // 
            // sknlmtTextBox
            // 
            this.sknlmtTextBox.Format = "#,###,###";
            this.sknlmtTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sknlmtTextBox.Location = new System.Drawing.Point(108, 259);
            this.sknlmtTextBox.MaxLength = 2;
            this.sknlmtTextBox.Name = "sknlmtTextBox";
            this.sknlmtTextBox.Sign = false;
            this.sknlmtTextBox.Size = new System.Drawing.Size(74, 22);
            this.sknlmtTextBox.TabIndex = 26;
            this.sknlmtTextBox.Text = "99";
            this.sknlmtTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sknlmtTextBox.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // sknhouComboBox1
            // 
            this.sknhouComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sknhouComboBox1.FormattingEnabled = true;
            this.sknhouComboBox1.Location = new System.Drawing.Point(248, 259);
            this.sknhouComboBox1.Name = "sknhouComboBox1";
            this.sknhouComboBox1.Size = new System.Drawing.Size(68, 23);
            this.sknhouComboBox1.TabIndex = 28;
            // 
            // ijyoLabel
            // 
            this.ijyoLabel.AutoSize = true;
            this.ijyoLabel.Location = new System.Drawing.Point(183, 262);
            this.ijyoLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ijyoLabel.Name = "ijyoLabel";
            this.ijyoLabel.Size = new System.Drawing.Size(65, 15);
            this.ijyoLabel.TabIndex = 27;
            this.ijyoLabel.Text = "円以上は";
            // 
            // mimanLabel
            // 
            this.mimanLabel.AutoSize = true;
            this.mimanLabel.Location = new System.Drawing.Point(317, 262);
            this.mimanLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mimanLabel.Name = "mimanLabel";
            this.mimanLabel.Size = new System.Drawing.Size(50, 15);
            this.mimanLabel.TabIndex = 29;
            this.mimanLabel.Text = "未満は";
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(312, 9);
            this.noteLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(62, 15);
            this.noteLabel.TabIndex = 39;
            this.noteLabel.Text = "(省略可)";
            // 
            // shtnamLabel
            // 
            this.shtnamLabel.AutoSize = true;
            this.shtnamLabel.Location = new System.Drawing.Point(8, 9);
            this.shtnamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shtnamLabel.Name = "shtnamLabel";
            this.shtnamLabel.Size = new System.Drawing.Size(97, 15);
            this.shtnamLabel.TabIndex = 0;
            this.shtnamLabel.Text = "短縮取引先名";
            // 
            // shtnamTextBox
            // 
            this.shtnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shtnamTextBox.Location = new System.Drawing.Point(108, 6);
            this.shtnamTextBox.MaxLength = 24;
            this.shtnamTextBox.Name = "shtnamTextBox";
            this.shtnamTextBox.Size = new System.Drawing.Size(200, 22);
            this.shtnamTextBox.TabIndex = 1;
            // 
            // szehasComboBox
            // 
            this.szehasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.szehasComboBox.FormattingEnabled = true;
            this.szehasComboBox.Items.AddRange(new object[] {
            "切り捨て",
            "切り上げ",
            "四捨五入"});
            this.szehasComboBox.Location = new System.Drawing.Point(345, 287);
            this.szehasComboBox.Name = "szehasComboBox";
            this.szehasComboBox.Size = new System.Drawing.Size(91, 23);
            this.szehasComboBox.TabIndex = 34;
            // 
            // szehasLabel
            // 
            this.szehasLabel.AutoSize = true;
            this.szehasLabel.Location = new System.Drawing.Point(226, 290);
            this.szehasLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.szehasLabel.Name = "szehasLabel";
            this.szehasLabel.Size = new System.Drawing.Size(112, 15);
            this.szehasLabel.TabIndex = 33;
            this.szehasLabel.Text = "消費税端数処理";
            // 
            // szecalComboBox
            // 
            this.szecalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.szecalComboBox.FormattingEnabled = true;
            this.szecalComboBox.Items.AddRange(new object[] {
            "締日毎",
            "伝票毎",
            "明細毎",
            "支店別",
            "支店別分類別",
            "その他"});
            this.szecalComboBox.Location = new System.Drawing.Point(108, 287);
            this.szecalComboBox.Name = "szecalComboBox";
            this.szecalComboBox.Size = new System.Drawing.Size(91, 23);
            this.szecalComboBox.TabIndex = 32;
            // 
            // szecalLabel
            // 
            this.szecalLabel.AutoSize = true;
            this.szecalLabel.Location = new System.Drawing.Point(8, 290);
            this.szecalLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.szecalLabel.Name = "szecalLabel";
            this.szecalLabel.Size = new System.Drawing.Size(82, 15);
            this.szecalLabel.TabIndex = 31;
            this.szecalLabel.Text = "消費税計算";
            // 
            // dayLabel
            // 
            this.dayLabel.AutoSize = true;
            this.dayLabel.Location = new System.Drawing.Point(347, 233);
            this.dayLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dayLabel.Name = "dayLabel";
            this.dayLabel.Size = new System.Drawing.Size(22, 15);
            this.dayLabel.TabIndex = 24;
            this.dayLabel.Text = "日";
            // 
            // sknmonComboBox
            // 
            this.sknmonComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "当月",
            "翌月",
            "翌々月"});
            this.sknmonComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sknmonComboBox.FormattingEnabled = true;
            this.sknmonComboBox.Items.AddRange(new object[] {
            "当月",
            "翌月",
            "翌々月"});
            this.sknmonComboBox.Location = new System.Drawing.Point(248, 230);
            this.sknmonComboBox.Name = "sknmonComboBox";
            this.sknmonComboBox.Size = new System.Drawing.Size(68, 23);
            this.sknmonComboBox.TabIndex = 22;
            // 
            // sknkbnTextBox
            // 
            this.sknkbnTextBox.Format = "##";
            this.sknkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sknkbnTextBox.Location = new System.Drawing.Point(321, 231);
            this.sknkbnTextBox.MaxLength = 2;
            this.sknkbnTextBox.Name = "sknkbnTextBox";
            this.sknkbnTextBox.Sign = false;
            this.sknkbnTextBox.Size = new System.Drawing.Size(24, 22);
            this.sknkbnTextBox.TabIndex = 23;
            this.sknkbnTextBox.Text = "9";
            this.sknkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sknkbnTextBox.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // sknkbnLabel
            // 
            this.sknkbnLabel.AutoSize = true;
            this.sknkbnLabel.Location = new System.Drawing.Point(183, 234);
            this.sknkbnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sknkbnLabel.Name = "sknkbnLabel";
            this.sknkbnLabel.Size = new System.Drawing.Size(52, 15);
            this.sknkbnLabel.TabIndex = 21;
            this.sknkbnLabel.Text = "集金日";
            // 
            // sknhouLabel
            // 
            this.sknhouLabel.AutoSize = true;
            this.sknhouLabel.Location = new System.Drawing.Point(9, 265);
            this.sknhouLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sknhouLabel.Name = "sknhouLabel";
            this.sknhouLabel.Size = new System.Drawing.Size(67, 15);
            this.sknhouLabel.TabIndex = 25;
            this.sknhouLabel.Text = "集金方法";
            // 
            // simkbnTextBox
            // 
            this.simkbnTextBox.Format = "##";
            this.simkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.simkbnTextBox.Location = new System.Drawing.Point(108, 231);
            this.simkbnTextBox.MaxLength = 2;
            this.simkbnTextBox.Name = "simkbnTextBox";
            this.simkbnTextBox.Sign = false;
            this.simkbnTextBox.Size = new System.Drawing.Size(24, 22);
            this.simkbnTextBox.TabIndex = 20;
            this.simkbnTextBox.Text = "99";
            this.simkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.simkbnTextBox.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // simkbnLabel
            // 
            this.simkbnLabel.AutoSize = true;
            this.simkbnLabel.Location = new System.Drawing.Point(8, 234);
            this.simkbnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.simkbnLabel.Name = "simkbnLabel";
            this.simkbnLabel.Size = new System.Drawing.Size(67, 15);
            this.simkbnLabel.TabIndex = 19;
            this.simkbnLabel.Text = "締日区分";
            // 
            // zipToAddressButton
            // 
            this.zipToAddressButton.Location = new System.Drawing.Point(178, 61);
            this.zipToAddressButton.Name = "zipToAddressButton";
            this.zipToAddressButton.Size = new System.Drawing.Size(80, 22);
            this.zipToAddressButton.TabIndex = 6;
            this.zipToAddressButton.TabStop = false;
            this.zipToAddressButton.Text = "〒→住所";
            this.zipToAddressButton.UseVisualStyleBackColor = true;
            this.zipToAddressButton.Click += new System.EventHandler(this.zipToAddressButton_Click);
            // 
            // tntnamTextBox
            // 
            this.tntnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tntnamTextBox.Location = new System.Drawing.Point(108, 34);
            this.tntnamTextBox.MaxLength = 40;
            this.tntnamTextBox.Name = "tntnamTextBox";
            this.tntnamTextBox.Size = new System.Drawing.Size(328, 22);
            this.tntnamTextBox.TabIndex = 3;
            // 
            // adres1TextBox
            // 
            this.adres1TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.adres1TextBox.Location = new System.Drawing.Point(108, 90);
            this.adres1TextBox.MaxLength = 40;
            this.adres1TextBox.Name = "adres1TextBox";
            this.adres1TextBox.Size = new System.Drawing.Size(328, 22);
            this.adres1TextBox.TabIndex = 9;
            // 
            // zipcodTextBox
            // 
            this.zipcodTextBox.Format = "0000000;0000000;#";
            this.zipcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.zipcodTextBox.Location = new System.Drawing.Point(108, 62);
            this.zipcodTextBox.MaxLength = 7;
            this.zipcodTextBox.Name = "zipcodTextBox";
            this.zipcodTextBox.Sign = true;
            this.zipcodTextBox.Size = new System.Drawing.Size(64, 22);
            this.zipcodTextBox.TabIndex = 5;
            this.zipcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.zipcodTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // adres2TextBox
            // 
            this.adres2TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.adres2TextBox.Location = new System.Drawing.Point(108, 118);
            this.adres2TextBox.MaxLength = 40;
            this.adres2TextBox.Name = "adres2TextBox";
            this.adres2TextBox.Size = new System.Drawing.Size(328, 22);
            this.adres2TextBox.TabIndex = 10;
            // 
            // kbnnamTextBox2
            // 
            this.kbnnamTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kbnnamTextBox2.Location = new System.Drawing.Point(150, 344);
            this.kbnnamTextBox2.Name = "kbnnamTextBox2";
            this.kbnnamTextBox2.ReadOnly = true;
            this.kbnnamTextBox2.Size = new System.Drawing.Size(191, 22);
            this.kbnnamTextBox2.TabIndex = 41;
            this.kbnnamTextBox2.TabStop = false;
            // 
            // telenoTextBox
            // 
            this.telenoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.telenoTextBox.Location = new System.Drawing.Point(108, 146);
            this.telenoTextBox.MaxLength = 14;
            this.telenoTextBox.Name = "telenoTextBox";
            this.telenoTextBox.Size = new System.Drawing.Size(121, 22);
            this.telenoTextBox.TabIndex = 12;
            // 
            // kbncodTextBox2
            // 
            this.kbncodTextBox2.Format = "####";
            this.kbncodTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kbncodTextBox2.Location = new System.Drawing.Point(108, 344);
            this.kbncodTextBox2.MaxLength = 4;
            this.kbncodTextBox2.Name = "kbncodTextBox2";
            this.kbncodTextBox2.Sign = false;
            this.kbncodTextBox2.Size = new System.Drawing.Size(39, 22);
            this.kbncodTextBox2.TabIndex = 40;
            this.kbncodTextBox2.Text = "9999";
            this.kbncodTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kbncodTextBox2.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.kbncodTextBox2.DoubleClick += new System.EventHandler(this.kubunButton2_Click);
            this.kbncodTextBox2.Leave += new System.EventHandler(this.kbncodTextBox2_Leave);
            // 
            // faxnoTextBox
            // 
            this.faxnoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.faxnoTextBox.Location = new System.Drawing.Point(315, 146);
            this.faxnoTextBox.MaxLength = 14;
            this.faxnoTextBox.Name = "faxnoTextBox";
            this.faxnoTextBox.Size = new System.Drawing.Size(121, 22);
            this.faxnoTextBox.TabIndex = 14;
            // 
            // kbnnamTextBox1
            // 
            this.kbnnamTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kbnnamTextBox1.Location = new System.Drawing.Point(150, 316);
            this.kbnnamTextBox1.Name = "kbnnamTextBox1";
            this.kbnnamTextBox1.ReadOnly = true;
            this.kbnnamTextBox1.Size = new System.Drawing.Size(191, 22);
            this.kbnnamTextBox1.TabIndex = 37;
            this.kbnnamTextBox1.TabStop = false;
            // 
            // kbncodTextBox1
            // 
            this.kbncodTextBox1.Format = "####";
            this.kbncodTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kbncodTextBox1.Location = new System.Drawing.Point(108, 316);
            this.kbncodTextBox1.MaxLength = 4;
            this.kbncodTextBox1.Name = "kbncodTextBox1";
            this.kbncodTextBox1.Sign = false;
            this.kbncodTextBox1.Size = new System.Drawing.Size(39, 22);
            this.kbncodTextBox1.TabIndex = 36;
            this.kbncodTextBox1.Text = "9999";
            this.kbncodTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kbncodTextBox1.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.kbncodTextBox1.DoubleClick += new System.EventHandler(this.kubunButton1_Click);
            this.kbncodTextBox1.Leave += new System.EventHandler(this.kbncodTextBox1_Leave);
            // 
            // emailTextBox
            // 
            this.emailTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.emailTextBox.Location = new System.Drawing.Point(108, 174);
            this.emailTextBox.MaxLength = 50;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(328, 22);
            this.emailTextBox.TabIndex = 16;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.sendGroupBox);
            this.tabPage2.Controls.Add(this.biko3GroupBox);
            this.tabPage2.Controls.Add(this.biko2GroupBox);
            this.tabPage2.Controls.Add(this.bikoGroupBox);
            this.tabPage2.Controls.Add(this.zandakGroupBox);
            this.tabPage2.Controls.Add(this.formGroupBox);
            this.tabPage2.Controls.Add(this.kkkGroupBox);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(474, 375);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "拡張情報";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // sendGroupBox
            // 
            this.sendGroupBox.Controls.Add(this.mitsumoriSendCheckBox);
            this.sendGroupBox.Controls.Add(this.seikyusyoSendCheckBox);
            this.sendGroupBox.Controls.Add(this.nouhinsyoSendCheckBox);
            this.sendGroupBox.Location = new System.Drawing.Point(8, 258);
            this.sendGroupBox.Name = "sendGroupBox";
            this.sendGroupBox.Size = new System.Drawing.Size(118, 104);
            this.sendGroupBox.TabIndex = 6;
            this.sendGroupBox.TabStop = false;
            this.sendGroupBox.Text = "メール送付";
            // 
            // seikyusyoSendCheckBox
            // 
            this.seikyusyoSendCheckBox.AutoSize = true;
            this.seikyusyoSendCheckBox.Location = new System.Drawing.Point(8, 49);
            this.seikyusyoSendCheckBox.Name = "seikyusyoSendCheckBox";
            this.seikyusyoSendCheckBox.Size = new System.Drawing.Size(71, 19);
            this.seikyusyoSendCheckBox.TabIndex = 1;
            this.seikyusyoSendCheckBox.Text = "請求書";
            this.seikyusyoSendCheckBox.UseVisualStyleBackColor = true;
            // 
            // nouhinsyoSendCheckBox
            // 
            this.nouhinsyoSendCheckBox.AutoSize = true;
            this.nouhinsyoSendCheckBox.Location = new System.Drawing.Point(8, 21);
            this.nouhinsyoSendCheckBox.Name = "nouhinsyoSendCheckBox";
            this.nouhinsyoSendCheckBox.Size = new System.Drawing.Size(86, 19);
            this.nouhinsyoSendCheckBox.TabIndex = 0;
            this.nouhinsyoSendCheckBox.Text = "売上伝票";
            this.nouhinsyoSendCheckBox.UseVisualStyleBackColor = true;
            // 
            // biko3GroupBox
            // 
            this.biko3GroupBox.Controls.Add(this.biko3TextBox);
            this.biko3GroupBox.Location = new System.Drawing.Point(132, 313);
            this.biko3GroupBox.Name = "biko3GroupBox";
            this.biko3GroupBox.Size = new System.Drawing.Size(332, 49);
            this.biko3GroupBox.TabIndex = 5;
            this.biko3GroupBox.TabStop = false;
            this.biko3GroupBox.Text = "備考３";
            // 
            // biko3TextBox
            // 
            this.biko3TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.biko3TextBox.Location = new System.Drawing.Point(6, 21);
            this.biko3TextBox.MaxLength = 50;
            this.biko3TextBox.Name = "biko3TextBox";
            this.biko3TextBox.Size = new System.Drawing.Size(320, 22);
            this.biko3TextBox.TabIndex = 0;
            // 
            // biko2GroupBox
            // 
            this.biko2GroupBox.Controls.Add(this.biko2TextBox);
            this.biko2GroupBox.Location = new System.Drawing.Point(132, 258);
            this.biko2GroupBox.Name = "biko2GroupBox";
            this.biko2GroupBox.Size = new System.Drawing.Size(332, 49);
            this.biko2GroupBox.TabIndex = 4;
            this.biko2GroupBox.TabStop = false;
            this.biko2GroupBox.Text = "備考２";
            // 
            // biko2TextBox
            // 
            this.biko2TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.biko2TextBox.Location = new System.Drawing.Point(6, 21);
            this.biko2TextBox.MaxLength = 50;
            this.biko2TextBox.Name = "biko2TextBox";
            this.biko2TextBox.Size = new System.Drawing.Size(320, 22);
            this.biko2TextBox.TabIndex = 0;
            // 
            // bikoGroupBox
            // 
            this.bikoGroupBox.Controls.Add(this.bikoTextBox);
            this.bikoGroupBox.Location = new System.Drawing.Point(132, 203);
            this.bikoGroupBox.Name = "bikoGroupBox";
            this.bikoGroupBox.Size = new System.Drawing.Size(332, 49);
            this.bikoGroupBox.TabIndex = 3;
            this.bikoGroupBox.TabStop = false;
            this.bikoGroupBox.Text = "備考";
            // 
            // bikoTextBox
            // 
            this.bikoTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.bikoTextBox.Location = new System.Drawing.Point(6, 21);
            this.bikoTextBox.MaxLength = 50;
            this.bikoTextBox.Name = "bikoTextBox";
            this.bikoTextBox.Size = new System.Drawing.Size(320, 22);
            this.bikoTextBox.TabIndex = 0;
            // 
            // zandakGroupBox
            // 
            this.zandakGroupBox.Controls.Add(this.krdateDateTimePicker);
            this.zandakGroupBox.Controls.Add(this.genzaiLabel);
            this.zandakGroupBox.Controls.Add(this.yenLabel);
            this.zandakGroupBox.Controls.Add(this.zandakTextBox);
            this.zandakGroupBox.Location = new System.Drawing.Point(132, 148);
            this.zandakGroupBox.Name = "zandakGroupBox";
            this.zandakGroupBox.Size = new System.Drawing.Size(332, 49);
            this.zandakGroupBox.TabIndex = 2;
            this.zandakGroupBox.TabStop = false;
            this.zandakGroupBox.Text = "売掛金残高";
            // 
            // krdateDateTimePicker
            // 
            this.krdateDateTimePicker.Location = new System.Drawing.Point(10, 21);
            this.krdateDateTimePicker.Name = "krdateDateTimePicker";
            this.krdateDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.krdateDateTimePicker.TabIndex = 0;
            // 
            // genzaiLabel
            // 
            this.genzaiLabel.AutoSize = true;
            this.genzaiLabel.Location = new System.Drawing.Point(158, 24);
            this.genzaiLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.genzaiLabel.Name = "genzaiLabel";
            this.genzaiLabel.Size = new System.Drawing.Size(37, 15);
            this.genzaiLabel.TabIndex = 1;
            this.genzaiLabel.Text = "現在";
            this.genzaiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yenLabel
            // 
            this.yenLabel.AutoSize = true;
            this.yenLabel.Location = new System.Drawing.Point(306, 24);
            this.yenLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.yenLabel.Name = "yenLabel";
            this.yenLabel.Size = new System.Drawing.Size(22, 15);
            this.yenLabel.TabIndex = 3;
            this.yenLabel.Text = "円";
            // 
            // zandakTextBox
            // 
            this.zandakTextBox.Format = "##,###,##0";
            this.zandakTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.zandakTextBox.Location = new System.Drawing.Point(203, 21);
            this.zandakTextBox.MaxLength = 10;
            this.zandakTextBox.Name = "zandakTextBox";
            this.zandakTextBox.Sign = true;
            this.zandakTextBox.Size = new System.Drawing.Size(96, 22);
            this.zandakTextBox.TabIndex = 2;
            this.zandakTextBox.Text = "99,999,999";
            this.zandakTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.zandakTextBox.Value = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            // 
            // formGroupBox
            // 
            this.formGroupBox.Controls.Add(this.mitsumoriFormComboBox);
            this.formGroupBox.Controls.Add(this.mitsumoriFormLabel);
            this.formGroupBox.Controls.Add(this.okurijyoFormComboBox);
            this.formGroupBox.Controls.Add(this.okurijyoFormLabel);
            this.formGroupBox.Controls.Add(this.seikyusyoFormComboBox);
            this.formGroupBox.Controls.Add(this.seikyusyoFormLabel);
            this.formGroupBox.Controls.Add(this.nouhinsyoFormComboBox);
            this.formGroupBox.Controls.Add(this.nouhinsyoFormLabel);
            this.formGroupBox.Location = new System.Drawing.Point(132, 6);
            this.formGroupBox.Name = "formGroupBox";
            this.formGroupBox.Size = new System.Drawing.Size(332, 136);
            this.formGroupBox.TabIndex = 1;
            this.formGroupBox.TabStop = false;
            this.formGroupBox.Text = "帳票様式";
            // 
            // mitsumoriFormComboBox
            // 
            this.mitsumoriFormComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mitsumoriFormComboBox.FormattingEnabled = true;
            this.mitsumoriFormComboBox.Location = new System.Drawing.Point(112, 108);
            this.mitsumoriFormComboBox.Name = "mitsumoriFormComboBox";
            this.mitsumoriFormComboBox.Size = new System.Drawing.Size(214, 23);
            this.mitsumoriFormComboBox.TabIndex = 7;
            this.mitsumoriFormComboBox.SelectedIndexChanged += new System.EventHandler(this.formComboBox_SelectedIndexChanged);
            // 
            // mitsumoriFormLabel
            // 
            this.mitsumoriFormLabel.AutoSize = true;
            this.mitsumoriFormLabel.Location = new System.Drawing.Point(8, 111);
            this.mitsumoriFormLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mitsumoriFormLabel.Name = "mitsumoriFormLabel";
            this.mitsumoriFormLabel.Size = new System.Drawing.Size(82, 15);
            this.mitsumoriFormLabel.TabIndex = 6;
            this.mitsumoriFormLabel.Text = "見積書様式";
            // 
            // okurijyoFormComboBox
            // 
            this.okurijyoFormComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.okurijyoFormComboBox.FormattingEnabled = true;
            this.okurijyoFormComboBox.Location = new System.Drawing.Point(112, 79);
            this.okurijyoFormComboBox.Name = "okurijyoFormComboBox";
            this.okurijyoFormComboBox.Size = new System.Drawing.Size(214, 23);
            this.okurijyoFormComboBox.TabIndex = 5;
            this.okurijyoFormComboBox.SelectedIndexChanged += new System.EventHandler(this.formComboBox_SelectedIndexChanged);
            // 
            // okurijyoFormLabel
            // 
            this.okurijyoFormLabel.AutoSize = true;
            this.okurijyoFormLabel.Location = new System.Drawing.Point(8, 82);
            this.okurijyoFormLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.okurijyoFormLabel.Name = "okurijyoFormLabel";
            this.okurijyoFormLabel.Size = new System.Drawing.Size(76, 15);
            this.okurijyoFormLabel.TabIndex = 4;
            this.okurijyoFormLabel.Text = "送り状様式";
            // 
            // seikyusyoFormComboBox
            // 
            this.seikyusyoFormComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seikyusyoFormComboBox.FormattingEnabled = true;
            this.seikyusyoFormComboBox.Location = new System.Drawing.Point(112, 50);
            this.seikyusyoFormComboBox.Name = "seikyusyoFormComboBox";
            this.seikyusyoFormComboBox.Size = new System.Drawing.Size(214, 23);
            this.seikyusyoFormComboBox.TabIndex = 3;
            this.seikyusyoFormComboBox.SelectedIndexChanged += new System.EventHandler(this.formComboBox_SelectedIndexChanged);
            // 
            // seikyusyoFormLabel
            // 
            this.seikyusyoFormLabel.AutoSize = true;
            this.seikyusyoFormLabel.Location = new System.Drawing.Point(8, 53);
            this.seikyusyoFormLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.seikyusyoFormLabel.Name = "seikyusyoFormLabel";
            this.seikyusyoFormLabel.Size = new System.Drawing.Size(82, 15);
            this.seikyusyoFormLabel.TabIndex = 2;
            this.seikyusyoFormLabel.Text = "請求書様式";
            // 
            // nouhinsyoFormComboBox
            // 
            this.nouhinsyoFormComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nouhinsyoFormComboBox.FormattingEnabled = true;
            this.nouhinsyoFormComboBox.Location = new System.Drawing.Point(112, 21);
            this.nouhinsyoFormComboBox.Name = "nouhinsyoFormComboBox";
            this.nouhinsyoFormComboBox.Size = new System.Drawing.Size(214, 23);
            this.nouhinsyoFormComboBox.TabIndex = 1;
            this.nouhinsyoFormComboBox.SelectedIndexChanged += new System.EventHandler(this.formComboBox_SelectedIndexChanged);
            // 
            // nouhinsyoFormLabel
            // 
            this.nouhinsyoFormLabel.AutoSize = true;
            this.nouhinsyoFormLabel.Location = new System.Drawing.Point(8, 24);
            this.nouhinsyoFormLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nouhinsyoFormLabel.Name = "nouhinsyoFormLabel";
            this.nouhinsyoFormLabel.Size = new System.Drawing.Size(97, 15);
            this.nouhinsyoFormLabel.TabIndex = 0;
            this.nouhinsyoFormLabel.Text = "売上伝票様式";
            // 
            // kkkGroupBox
            // 
            this.kkkGroupBox.Controls.Add(this.kkkflgCheckBox8);
            this.kkkGroupBox.Controls.Add(this.kkkflgCheckBox7);
            this.kkkGroupBox.Controls.Add(this.kkkflgCheckBox6);
            this.kkkGroupBox.Controls.Add(this.kkkflgCheckBox5);
            this.kkkGroupBox.Controls.Add(this.kkkflgCheckBox4);
            this.kkkGroupBox.Controls.Add(this.kkkflgCheckBox3);
            this.kkkGroupBox.Controls.Add(this.kkkflgCheckBox2);
            this.kkkGroupBox.Controls.Add(this.kkkflgCheckBox1);
            this.kkkGroupBox.Location = new System.Drawing.Point(8, 6);
            this.kkkGroupBox.Name = "kkkGroupBox";
            this.kkkGroupBox.Size = new System.Drawing.Size(118, 246);
            this.kkkGroupBox.TabIndex = 0;
            this.kkkGroupBox.TabStop = false;
            this.kkkGroupBox.Text = "顧客管理";
            // 
            // kkkflgCheckBox8
            // 
            this.kkkflgCheckBox8.AutoSize = true;
            this.kkkflgCheckBox8.Location = new System.Drawing.Point(8, 217);
            this.kkkflgCheckBox8.Name = "kkkflgCheckBox8";
            this.kkkflgCheckBox8.Size = new System.Drawing.Size(98, 19);
            this.kkkflgCheckBox8.TabIndex = 7;
            this.kkkflgCheckBox8.Text = "checkBox8";
            this.kkkflgCheckBox8.UseVisualStyleBackColor = true;
            // 
            // kkkflgCheckBox7
            // 
            this.kkkflgCheckBox7.AutoSize = true;
            this.kkkflgCheckBox7.Location = new System.Drawing.Point(8, 189);
            this.kkkflgCheckBox7.Name = "kkkflgCheckBox7";
            this.kkkflgCheckBox7.Size = new System.Drawing.Size(98, 19);
            this.kkkflgCheckBox7.TabIndex = 6;
            this.kkkflgCheckBox7.Text = "checkBox7";
            this.kkkflgCheckBox7.UseVisualStyleBackColor = true;
            // 
            // kkkflgCheckBox6
            // 
            this.kkkflgCheckBox6.AutoSize = true;
            this.kkkflgCheckBox6.Location = new System.Drawing.Point(8, 161);
            this.kkkflgCheckBox6.Name = "kkkflgCheckBox6";
            this.kkkflgCheckBox6.Size = new System.Drawing.Size(98, 19);
            this.kkkflgCheckBox6.TabIndex = 5;
            this.kkkflgCheckBox6.Text = "checkBox6";
            this.kkkflgCheckBox6.UseVisualStyleBackColor = true;
            // 
            // kkkflgCheckBox5
            // 
            this.kkkflgCheckBox5.AutoSize = true;
            this.kkkflgCheckBox5.Location = new System.Drawing.Point(8, 133);
            this.kkkflgCheckBox5.Name = "kkkflgCheckBox5";
            this.kkkflgCheckBox5.Size = new System.Drawing.Size(98, 19);
            this.kkkflgCheckBox5.TabIndex = 4;
            this.kkkflgCheckBox5.Text = "checkBox5";
            this.kkkflgCheckBox5.UseVisualStyleBackColor = true;
            // 
            // kkkflgCheckBox4
            // 
            this.kkkflgCheckBox4.AutoSize = true;
            this.kkkflgCheckBox4.Location = new System.Drawing.Point(8, 105);
            this.kkkflgCheckBox4.Name = "kkkflgCheckBox4";
            this.kkkflgCheckBox4.Size = new System.Drawing.Size(98, 19);
            this.kkkflgCheckBox4.TabIndex = 3;
            this.kkkflgCheckBox4.Text = "checkBox4";
            this.kkkflgCheckBox4.UseVisualStyleBackColor = true;
            // 
            // kkkflgCheckBox3
            // 
            this.kkkflgCheckBox3.AutoSize = true;
            this.kkkflgCheckBox3.Location = new System.Drawing.Point(8, 77);
            this.kkkflgCheckBox3.Name = "kkkflgCheckBox3";
            this.kkkflgCheckBox3.Size = new System.Drawing.Size(98, 19);
            this.kkkflgCheckBox3.TabIndex = 2;
            this.kkkflgCheckBox3.Text = "checkBox3";
            this.kkkflgCheckBox3.UseVisualStyleBackColor = true;
            // 
            // kkkflgCheckBox2
            // 
            this.kkkflgCheckBox2.AutoSize = true;
            this.kkkflgCheckBox2.Location = new System.Drawing.Point(8, 49);
            this.kkkflgCheckBox2.Name = "kkkflgCheckBox2";
            this.kkkflgCheckBox2.Size = new System.Drawing.Size(98, 19);
            this.kkkflgCheckBox2.TabIndex = 1;
            this.kkkflgCheckBox2.Text = "checkBox2";
            this.kkkflgCheckBox2.UseVisualStyleBackColor = true;
            // 
            // kkkflgCheckBox1
            // 
            this.kkkflgCheckBox1.AutoSize = true;
            this.kkkflgCheckBox1.Location = new System.Drawing.Point(8, 21);
            this.kkkflgCheckBox1.Name = "kkkflgCheckBox1";
            this.kkkflgCheckBox1.Size = new System.Drawing.Size(98, 19);
            this.kkkflgCheckBox1.TabIndex = 0;
            this.kkkflgCheckBox1.Text = "checkBox1";
            this.kkkflgCheckBox1.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.calcGroupBox);
            this.tabPage4.Controls.Add(this.tnkmodGroupBox);
            this.tabPage4.Controls.Add(this.tankaGroupBox);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(474, 375);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "単価設定";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // calcGroupBox
            // 
            this.calcGroupBox.Controls.Add(this.underLabel2);
            this.calcGroupBox.Controls.Add(this.tnkhasComboBox);
            this.calcGroupBox.Controls.Add(this.tnkhasLabel);
            this.calcGroupBox.Controls.Add(this.tnkuntComboBox);
            this.calcGroupBox.Controls.Add(this.knghasLabel);
            this.calcGroupBox.Controls.Add(this.knghasComboBox);
            this.calcGroupBox.Controls.Add(this.bzehasComboBox);
            this.calcGroupBox.Controls.Add(this.bzehasLabel);
            this.calcGroupBox.Location = new System.Drawing.Point(8, 257);
            this.calcGroupBox.Name = "calcGroupBox";
            this.calcGroupBox.Size = new System.Drawing.Size(455, 111);
            this.calcGroupBox.TabIndex = 7;
            this.calcGroupBox.TabStop = false;
            this.calcGroupBox.Text = "計算方法";
            // 
            // underLabel2
            // 
            this.underLabel2.AutoSize = true;
            this.underLabel2.Location = new System.Drawing.Point(262, 82);
            this.underLabel2.Name = "underLabel2";
            this.underLabel2.Size = new System.Drawing.Size(37, 15);
            this.underLabel2.TabIndex = 6;
            this.underLabel2.Text = "以下";
            // 
            // tnkhasComboBox
            // 
            this.tnkhasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnkhasComboBox.FormattingEnabled = true;
            this.tnkhasComboBox.Items.AddRange(new object[] {
            "切り捨て",
            "切り上げ",
            "四捨五入"});
            this.tnkhasComboBox.Location = new System.Drawing.Point(301, 79);
            this.tnkhasComboBox.Name = "tnkhasComboBox";
            this.tnkhasComboBox.Size = new System.Drawing.Size(84, 23);
            this.tnkhasComboBox.TabIndex = 7;
            // 
            // tnkhasLabel
            // 
            this.tnkhasLabel.AutoSize = true;
            this.tnkhasLabel.Location = new System.Drawing.Point(8, 82);
            this.tnkhasLabel.Name = "tnkhasLabel";
            this.tnkhasLabel.Size = new System.Drawing.Size(124, 15);
            this.tnkhasLabel.TabIndex = 4;
            this.tnkhasLabel.Text = "率単価の端数処理";
            // 
            // tnkuntComboBox
            // 
            this.tnkuntComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnkuntComboBox.FormattingEnabled = true;
            this.tnkuntComboBox.Items.AddRange(new object[] {
            "0.01円",
            "0.1円",
            "1円",
            "10円",
            "100円",
            "1,000円",
            "10,000円"});
            this.tnkuntComboBox.Location = new System.Drawing.Point(172, 79);
            this.tnkuntComboBox.Name = "tnkuntComboBox";
            this.tnkuntComboBox.Size = new System.Drawing.Size(84, 23);
            this.tnkuntComboBox.TabIndex = 5;
            // 
            // knghasLabel
            // 
            this.knghasLabel.AutoSize = true;
            this.knghasLabel.Location = new System.Drawing.Point(8, 53);
            this.knghasLabel.Name = "knghasLabel";
            this.knghasLabel.Size = new System.Drawing.Size(154, 15);
            this.knghasLabel.TabIndex = 2;
            this.knghasLabel.Text = "数量×単価の端数処理";
            // 
            // knghasComboBox
            // 
            this.knghasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.knghasComboBox.FormattingEnabled = true;
            this.knghasComboBox.Items.AddRange(new object[] {
            "切り捨て",
            "切り上げ",
            "四捨五入"});
            this.knghasComboBox.Location = new System.Drawing.Point(172, 50);
            this.knghasComboBox.Name = "knghasComboBox";
            this.knghasComboBox.Size = new System.Drawing.Size(84, 23);
            this.knghasComboBox.TabIndex = 3;
            // 
            // bzehasComboBox
            // 
            this.bzehasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bzehasComboBox.FormattingEnabled = true;
            this.bzehasComboBox.Items.AddRange(new object[] {
            "切り捨て",
            "切り上げ",
            "四捨五入"});
            this.bzehasComboBox.Location = new System.Drawing.Point(172, 21);
            this.bzehasComboBox.Name = "bzehasComboBox";
            this.bzehasComboBox.Size = new System.Drawing.Size(84, 23);
            this.bzehasComboBox.TabIndex = 1;
            // 
            // bzehasLabel
            // 
            this.bzehasLabel.AutoSize = true;
            this.bzehasLabel.Location = new System.Drawing.Point(8, 24);
            this.bzehasLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bzehasLabel.Name = "bzehasLabel";
            this.bzehasLabel.Size = new System.Drawing.Size(142, 15);
            this.bzehasLabel.TabIndex = 0;
            this.bzehasLabel.Text = "売価消費税端数処理";
            // 
            // tnkmodGroupBox
            // 
            this.tnkmodGroupBox.Controls.Add(this.tnkmodComboBox);
            this.tnkmodGroupBox.Controls.Add(this.btkmodLabel);
            this.tnkmodGroupBox.Controls.Add(this.tnkmodLabel);
            this.tnkmodGroupBox.Controls.Add(this.btkmodComboBox);
            this.tnkmodGroupBox.Location = new System.Drawing.Point(8, 6);
            this.tnkmodGroupBox.Name = "tnkmodGroupBox";
            this.tnkmodGroupBox.Size = new System.Drawing.Size(286, 83);
            this.tnkmodGroupBox.TabIndex = 6;
            this.tnkmodGroupBox.TabStop = false;
            this.tnkmodGroupBox.Text = "単価表示";
            // 
            // tnkmodComboBox
            // 
            this.tnkmodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnkmodComboBox.FormattingEnabled = true;
            this.tnkmodComboBox.Items.AddRange(new object[] {
            "税抜単価",
            "税込単価",
            "商品設定に準拠"});
            this.tnkmodComboBox.Location = new System.Drawing.Point(125, 21);
            this.tnkmodComboBox.Name = "tnkmodComboBox";
            this.tnkmodComboBox.Size = new System.Drawing.Size(150, 23);
            this.tnkmodComboBox.TabIndex = 3;
            // 
            // btkmodLabel
            // 
            this.btkmodLabel.AutoSize = true;
            this.btkmodLabel.Location = new System.Drawing.Point(8, 53);
            this.btkmodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btkmodLabel.Name = "btkmodLabel";
            this.btkmodLabel.Size = new System.Drawing.Size(67, 15);
            this.btkmodLabel.TabIndex = 4;
            this.btkmodLabel.Text = "売価単価";
            // 
            // tnkmodLabel
            // 
            this.tnkmodLabel.AutoSize = true;
            this.tnkmodLabel.Location = new System.Drawing.Point(8, 24);
            this.tnkmodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tnkmodLabel.Name = "tnkmodLabel";
            this.tnkmodLabel.Size = new System.Drawing.Size(67, 15);
            this.tnkmodLabel.TabIndex = 2;
            this.tnkmodLabel.Text = "売上単価";
            // 
            // btkmodComboBox
            // 
            this.btkmodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.btkmodComboBox.FormattingEnabled = true;
            this.btkmodComboBox.Items.AddRange(new object[] {
            "税抜単価",
            "税込単価",
            "商品設定に準拠"});
            this.btkmodComboBox.Location = new System.Drawing.Point(125, 50);
            this.btkmodComboBox.Name = "btkmodComboBox";
            this.btkmodComboBox.Size = new System.Drawing.Size(150, 23);
            this.btkmodComboBox.TabIndex = 5;
            // 
            // tankaGroupBox
            // 
            this.tankaGroupBox.Controls.Add(this.tnkrnkComboBox1);
            this.tankaGroupBox.Controls.Add(this.tnkritTextBox4);
            this.tankaGroupBox.Controls.Add(this.bmnnamLabel1);
            this.tankaGroupBox.Controls.Add(this.tnkritTextBox3);
            this.tankaGroupBox.Controls.Add(this.bmnnamLabel2);
            this.tankaGroupBox.Controls.Add(this.tnkritTextBox2);
            this.tankaGroupBox.Controls.Add(this.bmnnamLabel3);
            this.tankaGroupBox.Controls.Add(this.tnkritTextBox1);
            this.tankaGroupBox.Controls.Add(this.bmnnamLabel4);
            this.tankaGroupBox.Controls.Add(this.tnkrnkComboBox4);
            this.tankaGroupBox.Controls.Add(this.rankLabel);
            this.tankaGroupBox.Controls.Add(this.tnkrnkComboBox3);
            this.tankaGroupBox.Controls.Add(this.ritsuLabel);
            this.tankaGroupBox.Controls.Add(this.tnkrnkComboBox2);
            this.tankaGroupBox.Location = new System.Drawing.Point(8, 95);
            this.tankaGroupBox.Name = "tankaGroupBox";
            this.tankaGroupBox.Size = new System.Drawing.Size(286, 156);
            this.tankaGroupBox.TabIndex = 0;
            this.tankaGroupBox.TabStop = false;
            this.tankaGroupBox.Text = "ランク設定";
            // 
            // tnkrnkComboBox1
            // 
            this.tnkrnkComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnkrnkComboBox1.FormattingEnabled = true;
            this.tnkrnkComboBox1.Items.AddRange(new object[] {
            "標準",
            "Ａランク",
            "Ｂランク",
            "Ｃランク",
            "掛率指定"});
            this.tnkrnkComboBox1.Location = new System.Drawing.Point(125, 36);
            this.tnkrnkComboBox1.Name = "tnkrnkComboBox1";
            this.tnkrnkComboBox1.Size = new System.Drawing.Size(99, 23);
            this.tnkrnkComboBox1.TabIndex = 3;
            // 
            // tnkritTextBox4
            // 
            this.tnkritTextBox4.Format = "##.#";
            this.tnkritTextBox4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tnkritTextBox4.Location = new System.Drawing.Point(233, 124);
            this.tnkritTextBox4.MaxLength = 4;
            this.tnkritTextBox4.Name = "tnkritTextBox4";
            this.tnkritTextBox4.Sign = false;
            this.tnkritTextBox4.Size = new System.Drawing.Size(42, 22);
            this.tnkritTextBox4.TabIndex = 13;
            this.tnkritTextBox4.Text = "99.9";
            this.tnkritTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tnkritTextBox4.Value = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            // 
            // bmnnamLabel1
            // 
            this.bmnnamLabel1.AutoSize = true;
            this.bmnnamLabel1.Location = new System.Drawing.Point(8, 39);
            this.bmnnamLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bmnnamLabel1.Name = "bmnnamLabel1";
            this.bmnnamLabel1.Size = new System.Drawing.Size(77, 15);
            this.bmnnamLabel1.TabIndex = 2;
            this.bmnnamLabel1.Text = "商品部門１";
            // 
            // tnkritTextBox3
            // 
            this.tnkritTextBox3.Format = "##.#";
            this.tnkritTextBox3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tnkritTextBox3.Location = new System.Drawing.Point(233, 95);
            this.tnkritTextBox3.MaxLength = 4;
            this.tnkritTextBox3.Name = "tnkritTextBox3";
            this.tnkritTextBox3.Sign = false;
            this.tnkritTextBox3.Size = new System.Drawing.Size(42, 22);
            this.tnkritTextBox3.TabIndex = 10;
            this.tnkritTextBox3.Text = "99.9";
            this.tnkritTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tnkritTextBox3.Value = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            // 
            // bmnnamLabel2
            // 
            this.bmnnamLabel2.AutoSize = true;
            this.bmnnamLabel2.Location = new System.Drawing.Point(8, 68);
            this.bmnnamLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bmnnamLabel2.Name = "bmnnamLabel2";
            this.bmnnamLabel2.Size = new System.Drawing.Size(77, 15);
            this.bmnnamLabel2.TabIndex = 5;
            this.bmnnamLabel2.Text = "商品部門２";
            // 
            // tnkritTextBox2
            // 
            this.tnkritTextBox2.Format = "##.#";
            this.tnkritTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tnkritTextBox2.Location = new System.Drawing.Point(233, 65);
            this.tnkritTextBox2.MaxLength = 4;
            this.tnkritTextBox2.Name = "tnkritTextBox2";
            this.tnkritTextBox2.Sign = false;
            this.tnkritTextBox2.Size = new System.Drawing.Size(42, 22);
            this.tnkritTextBox2.TabIndex = 7;
            this.tnkritTextBox2.Text = "99.9";
            this.tnkritTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tnkritTextBox2.Value = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            // 
            // bmnnamLabel3
            // 
            this.bmnnamLabel3.AutoSize = true;
            this.bmnnamLabel3.Location = new System.Drawing.Point(8, 97);
            this.bmnnamLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bmnnamLabel3.Name = "bmnnamLabel3";
            this.bmnnamLabel3.Size = new System.Drawing.Size(77, 15);
            this.bmnnamLabel3.TabIndex = 8;
            this.bmnnamLabel3.Text = "商品部門３";
            // 
            // tnkritTextBox1
            // 
            this.tnkritTextBox1.Format = "###.#";
            this.tnkritTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tnkritTextBox1.Location = new System.Drawing.Point(233, 36);
            this.tnkritTextBox1.MaxLength = 5;
            this.tnkritTextBox1.Name = "tnkritTextBox1";
            this.tnkritTextBox1.Sign = true;
            this.tnkritTextBox1.Size = new System.Drawing.Size(42, 22);
            this.tnkritTextBox1.TabIndex = 4;
            this.tnkritTextBox1.Text = "99.9";
            this.tnkritTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tnkritTextBox1.Value = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            // 
            // bmnnamLabel4
            // 
            this.bmnnamLabel4.AutoSize = true;
            this.bmnnamLabel4.Location = new System.Drawing.Point(8, 126);
            this.bmnnamLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bmnnamLabel4.Name = "bmnnamLabel4";
            this.bmnnamLabel4.Size = new System.Drawing.Size(77, 15);
            this.bmnnamLabel4.TabIndex = 11;
            this.bmnnamLabel4.Text = "商品部門４";
            // 
            // tnkrnkComboBox4
            // 
            this.tnkrnkComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnkrnkComboBox4.FormattingEnabled = true;
            this.tnkrnkComboBox4.Items.AddRange(new object[] {
            "標準",
            "Ａランク",
            "Ｂランク",
            "Ｃランク",
            "掛率指定"});
            this.tnkrnkComboBox4.Location = new System.Drawing.Point(125, 123);
            this.tnkrnkComboBox4.Name = "tnkrnkComboBox4";
            this.tnkrnkComboBox4.Size = new System.Drawing.Size(99, 23);
            this.tnkrnkComboBox4.TabIndex = 12;
            // 
            // rankLabel
            // 
            this.rankLabel.AutoSize = true;
            this.rankLabel.Location = new System.Drawing.Point(126, 18);
            this.rankLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.rankLabel.Name = "rankLabel";
            this.rankLabel.Size = new System.Drawing.Size(68, 15);
            this.rankLabel.TabIndex = 0;
            this.rankLabel.Text = "単価ランク";
            // 
            // tnkrnkComboBox3
            // 
            this.tnkrnkComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnkrnkComboBox3.FormattingEnabled = true;
            this.tnkrnkComboBox3.Items.AddRange(new object[] {
            "標準",
            "Ａランク",
            "Ｂランク",
            "Ｃランク",
            "掛率指定"});
            this.tnkrnkComboBox3.Location = new System.Drawing.Point(125, 94);
            this.tnkrnkComboBox3.Name = "tnkrnkComboBox3";
            this.tnkrnkComboBox3.Size = new System.Drawing.Size(99, 23);
            this.tnkrnkComboBox3.TabIndex = 9;
            // 
            // ritsuLabel
            // 
            this.ritsuLabel.AutoSize = true;
            this.ritsuLabel.Location = new System.Drawing.Point(230, 18);
            this.ritsuLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ritsuLabel.Name = "ritsuLabel";
            this.ritsuLabel.Size = new System.Drawing.Size(49, 15);
            this.ritsuLabel.TabIndex = 1;
            this.ritsuLabel.Text = "掛け率";
            // 
            // tnkrnkComboBox2
            // 
            this.tnkrnkComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tnkrnkComboBox2.FormattingEnabled = true;
            this.tnkrnkComboBox2.Items.AddRange(new object[] {
            "標準",
            "Ａランク",
            "Ｂランク",
            "Ｃランク",
            "掛率指定"});
            this.tnkrnkComboBox2.Location = new System.Drawing.Point(125, 65);
            this.tnkrnkComboBox2.Name = "tnkrnkComboBox2";
            this.tnkrnkComboBox2.Size = new System.Drawing.Size(99, 23);
            this.tnkrnkComboBox2.TabIndex = 6;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.sitenList);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(474, 375);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "支店";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // sitenList
            // 
            this.sitenList.BackColor = System.Drawing.Color.White;
            this.sitenList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sitenList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sitenList.Location = new System.Drawing.Point(0, 0);
            this.sitenList.Margin = new System.Windows.Forms.Padding(4);
            this.sitenList.Name = "sitenList";
            this.sitenList.Size = new System.Drawing.Size(474, 375);
            this.sitenList.TabIndex = 4;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.hassosakiList);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(474, 375);
            this.tabPage6.TabIndex = 7;
            this.tabPage6.Text = "発送先";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // hassosakiList
            // 
            this.hassosakiList.BackColor = System.Drawing.Color.White;
            this.hassosakiList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hassosakiList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hassosakiList.Location = new System.Drawing.Point(0, 0);
            this.hassosakiList.Margin = new System.Windows.Forms.Padding(4);
            this.hassosakiList.Name = "hassosakiList";
            this.hassosakiList.Size = new System.Drawing.Size(474, 375);
            this.hassosakiList.TabIndex = 0;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.tokusyoList);
            this.tabPage7.Location = new System.Drawing.Point(4, 25);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(474, 375);
            this.tabPage7.TabIndex = 5;
            this.tabPage7.Text = "商品情報";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tokusyoList
            // 
            this.tokusyoList.BackColor = System.Drawing.Color.White;
            this.tokusyoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tokusyoList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tokusyoList.Location = new System.Drawing.Point(0, 0);
            this.tokusyoList.Margin = new System.Windows.Forms.Padding(4);
            this.tokusyoList.Name = "tokusyoList";
            this.tokusyoList.Size = new System.Drawing.Size(474, 375);
            this.tokusyoList.TabIndex = 0;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.bankGroupBox);
            this.tabPage9.Location = new System.Drawing.Point(4, 25);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(474, 375);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "口座振替";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // bankGroupBox
            // 
            this.bankGroupBox.Controls.Add(this.kozkbnLabel);
            this.bankGroupBox.Controls.Add(this.meiguiTextBox);
            this.bankGroupBox.Controls.Add(this.meiguiLabel);
            this.bankGroupBox.Controls.Add(this.kozkbnComboBox);
            this.bankGroupBox.Controls.Add(this.kozanoLabel);
            this.bankGroupBox.Controls.Add(this.kozanoTextBox);
            this.bankGroupBox.Controls.Add(this.branchButton);
            this.bankGroupBox.Controls.Add(this.bbrnamTextBox);
            this.bankGroupBox.Controls.Add(this.bbrcodTextBox);
            this.bankGroupBox.Controls.Add(this.bankButton);
            this.bankGroupBox.Controls.Add(this.bnknamTextBox);
            this.bankGroupBox.Controls.Add(this.bnkcodTextBox);
            this.bankGroupBox.Controls.Add(this.branchLabel);
            this.bankGroupBox.Controls.Add(this.bankLabel);
            this.bankGroupBox.Location = new System.Drawing.Point(8, 6);
            this.bankGroupBox.Name = "bankGroupBox";
            this.bankGroupBox.Size = new System.Drawing.Size(455, 106);
            this.bankGroupBox.TabIndex = 5;
            this.bankGroupBox.TabStop = false;
            this.bankGroupBox.Text = "振替口座";
            // 
            // kozkbnLabel
            // 
            this.kozkbnLabel.AutoSize = true;
            this.kozkbnLabel.Location = new System.Drawing.Point(325, 53);
            this.kozkbnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kozkbnLabel.Name = "kozkbnLabel";
            this.kozkbnLabel.Size = new System.Drawing.Size(67, 15);
            this.kozkbnLabel.TabIndex = 8;
            this.kozkbnLabel.Text = "口座区分";
            // 
            // meiguiTextBox
            // 
            this.meiguiTextBox.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.meiguiTextBox.Location = new System.Drawing.Point(236, 77);
            this.meiguiTextBox.MaxLength = 30;
            this.meiguiTextBox.Name = "meiguiTextBox";
            this.meiguiTextBox.Size = new System.Drawing.Size(213, 22);
            this.meiguiTextBox.TabIndex = 13;
            // 
            // meiguiLabel
            // 
            this.meiguiLabel.AutoSize = true;
            this.meiguiLabel.Location = new System.Drawing.Point(162, 80);
            this.meiguiLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.meiguiLabel.Name = "meiguiLabel";
            this.meiguiLabel.Size = new System.Drawing.Size(67, 15);
            this.meiguiLabel.TabIndex = 12;
            this.meiguiLabel.Text = "口座名義";
            // 
            // kozkbnComboBox
            // 
            this.kozkbnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kozkbnComboBox.FormattingEnabled = true;
            this.kozkbnComboBox.Items.AddRange(new object[] {
            "",
            "普通",
            "当座"});
            this.kozkbnComboBox.Location = new System.Drawing.Point(397, 49);
            this.kozkbnComboBox.Name = "kozkbnComboBox";
            this.kozkbnComboBox.Size = new System.Drawing.Size(52, 23);
            this.kozkbnComboBox.TabIndex = 9;
            // 
            // kozanoLabel
            // 
            this.kozanoLabel.AutoSize = true;
            this.kozanoLabel.Location = new System.Drawing.Point(5, 80);
            this.kozanoLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.kozanoLabel.Name = "kozanoLabel";
            this.kozanoLabel.Size = new System.Drawing.Size(67, 15);
            this.kozanoLabel.TabIndex = 10;
            this.kozanoLabel.Text = "口座番号";
            // 
            // kozanoTextBox
            // 
            this.kozanoTextBox.Format = "0000000;#;#";
            this.kozanoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kozanoTextBox.Location = new System.Drawing.Point(79, 77);
            this.kozanoTextBox.MaxLength = 7;
            this.kozanoTextBox.Name = "kozanoTextBox";
            this.kozanoTextBox.Sign = true;
            this.kozanoTextBox.Size = new System.Drawing.Size(66, 22);
            this.kozanoTextBox.TabIndex = 11;
            this.kozanoTextBox.Text = "0000123";
            this.kozanoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kozanoTextBox.Value = new decimal(new int[] {
            123,
            0,
            0,
            0});
            // 
            // branchButton
            // 
            this.branchButton.Location = new System.Drawing.Point(296, 49);
            this.branchButton.Name = "branchButton";
            this.branchButton.Size = new System.Drawing.Size(22, 22);
            this.branchButton.TabIndex = 7;
            this.branchButton.TabStop = false;
            this.branchButton.Text = "...";
            this.branchButton.UseVisualStyleBackColor = true;
            this.branchButton.Click += new System.EventHandler(this.branchButton_Click);
            // 
            // bbrnamTextBox
            // 
            this.bbrnamTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bbrnamTextBox.Location = new System.Drawing.Point(119, 49);
            this.bbrnamTextBox.Name = "bbrnamTextBox";
            this.bbrnamTextBox.ReadOnly = true;
            this.bbrnamTextBox.Size = new System.Drawing.Size(176, 22);
            this.bbrnamTextBox.TabIndex = 6;
            this.bbrnamTextBox.TabStop = false;
            // 
            // bbrcodTextBox
            // 
            this.bbrcodTextBox.Format = "####";
            this.bbrcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bbrcodTextBox.Location = new System.Drawing.Point(79, 49);
            this.bbrcodTextBox.MaxLength = 4;
            this.bbrcodTextBox.Name = "bbrcodTextBox";
            this.bbrcodTextBox.Sign = false;
            this.bbrcodTextBox.Size = new System.Drawing.Size(39, 22);
            this.bbrcodTextBox.TabIndex = 5;
            this.bbrcodTextBox.Text = "9999";
            this.bbrcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bbrcodTextBox.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.bbrcodTextBox.DoubleClick += new System.EventHandler(this.branchButton_Click);
            this.bbrcodTextBox.Leave += new System.EventHandler(this.bbrcodTextBox_Leave);
            // 
            // bankButton
            // 
            this.bankButton.Location = new System.Drawing.Point(296, 21);
            this.bankButton.Name = "bankButton";
            this.bankButton.Size = new System.Drawing.Size(22, 22);
            this.bankButton.TabIndex = 3;
            this.bankButton.TabStop = false;
            this.bankButton.Text = "...";
            this.bankButton.UseVisualStyleBackColor = true;
            this.bankButton.Click += new System.EventHandler(this.bankButton_Click);
            // 
            // bnknamTextBox
            // 
            this.bnknamTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bnknamTextBox.Location = new System.Drawing.Point(119, 21);
            this.bnknamTextBox.Name = "bnknamTextBox";
            this.bnknamTextBox.ReadOnly = true;
            this.bnknamTextBox.Size = new System.Drawing.Size(176, 22);
            this.bnknamTextBox.TabIndex = 2;
            this.bnknamTextBox.TabStop = false;
            // 
            // bnkcodTextBox
            // 
            this.bnkcodTextBox.Format = "####";
            this.bnkcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bnkcodTextBox.Location = new System.Drawing.Point(79, 21);
            this.bnkcodTextBox.MaxLength = 4;
            this.bnkcodTextBox.Name = "bnkcodTextBox";
            this.bnkcodTextBox.Sign = false;
            this.bnkcodTextBox.Size = new System.Drawing.Size(39, 22);
            this.bnkcodTextBox.TabIndex = 1;
            this.bnkcodTextBox.Text = "9999";
            this.bnkcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bnkcodTextBox.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.bnkcodTextBox.DoubleClick += new System.EventHandler(this.bankButton_Click);
            this.bnkcodTextBox.Leave += new System.EventHandler(this.bnkcodTextBox_Leave);
            // 
            // branchLabel
            // 
            this.branchLabel.AutoSize = true;
            this.branchLabel.Location = new System.Drawing.Point(5, 53);
            this.branchLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.branchLabel.Name = "branchLabel";
            this.branchLabel.Size = new System.Drawing.Size(67, 15);
            this.branchLabel.TabIndex = 4;
            this.branchLabel.Text = "銀行支店";
            // 
            // bankLabel
            // 
            this.bankLabel.AutoSize = true;
            this.bankLabel.Location = new System.Drawing.Point(5, 24);
            this.bankLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bankLabel.Name = "bankLabel";
            this.bankLabel.Size = new System.Drawing.Size(67, 15);
            this.bankLabel.TabIndex = 0;
            this.bankLabel.Text = "取引銀行";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.noulstRadioButton2);
            this.tabPage8.Controls.Add(this.noulstRadioButton1);
            this.tabPage8.Controls.Add(this.eosGroupBox);
            this.tabPage8.Controls.Add(this.noulstLabel);
            this.tabPage8.Controls.Add(this.sosinGroupBox);
            this.tabPage8.Controls.Add(this.jusinGroupBox);
            this.tabPage8.Location = new System.Drawing.Point(4, 25);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(474, 375);
            this.tabPage8.TabIndex = 6;
            this.tabPage8.Text = "EOS";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // noulstRadioButton2
            // 
            this.noulstRadioButton2.AutoSize = true;
            this.noulstRadioButton2.Location = new System.Drawing.Point(230, 353);
            this.noulstRadioButton2.Name = "noulstRadioButton2";
            this.noulstRadioButton2.Size = new System.Drawing.Size(130, 19);
            this.noulstRadioButton2.TabIndex = 20;
            this.noulstRadioButton2.TabStop = true;
            this.noulstRadioButton2.Text = "店別納品明細書";
            this.noulstRadioButton2.UseVisualStyleBackColor = true;
            // 
            // noulstRadioButton1
            // 
            this.noulstRadioButton1.AutoSize = true;
            this.noulstRadioButton1.Location = new System.Drawing.Point(125, 353);
            this.noulstRadioButton1.Name = "noulstRadioButton1";
            this.noulstRadioButton1.Size = new System.Drawing.Size(100, 19);
            this.noulstRadioButton1.TabIndex = 19;
            this.noulstRadioButton1.TabStop = true;
            this.noulstRadioButton1.Text = "出荷一覧表";
            this.noulstRadioButton1.UseVisualStyleBackColor = true;
            // 
            // eosGroupBox
            // 
            this.eosGroupBox.Controls.Add(this.jcucodTextBox);
            this.eosGroupBox.Controls.Add(this.jcucodLabel);
            this.eosGroupBox.Controls.Add(this.buncodTextBox);
            this.eosGroupBox.Controls.Add(this.buncodLabel);
            this.eosGroupBox.Controls.Add(this.syacodTextBox);
            this.eosGroupBox.Controls.Add(this.syscodLabel);
            this.eosGroupBox.Location = new System.Drawing.Point(8, 6);
            this.eosGroupBox.Name = "eosGroupBox";
            this.eosGroupBox.Size = new System.Drawing.Size(456, 51);
            this.eosGroupBox.TabIndex = 0;
            this.eosGroupBox.TabStop = false;
            this.eosGroupBox.Text = "指定コード";
            // 
            // jcucodTextBox
            // 
            this.jcucodTextBox.Format = "#######";
            this.jcucodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.jcucodTextBox.Location = new System.Drawing.Point(372, 21);
            this.jcucodTextBox.MaxLength = 7;
            this.jcucodTextBox.Name = "jcucodTextBox";
            this.jcucodTextBox.Sign = false;
            this.jcucodTextBox.Size = new System.Drawing.Size(67, 22);
            this.jcucodTextBox.TabIndex = 5;
            this.jcucodTextBox.Text = "9999999";
            this.jcucodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.jcucodTextBox.Value = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            // 
            // jcucodLabel
            // 
            this.jcucodLabel.AutoSize = true;
            this.jcucodLabel.Location = new System.Drawing.Point(272, 24);
            this.jcucodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.jcucodLabel.Name = "jcucodLabel";
            this.jcucodLabel.Size = new System.Drawing.Size(100, 15);
            this.jcucodLabel.TabIndex = 4;
            this.jcucodLabel.Text = "受注企業コード";
            // 
            // buncodTextBox
            // 
            this.buncodTextBox.Format = "####";
            this.buncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.buncodTextBox.Location = new System.Drawing.Point(213, 21);
            this.buncodTextBox.MaxLength = 4;
            this.buncodTextBox.Name = "buncodTextBox";
            this.buncodTextBox.Sign = false;
            this.buncodTextBox.Size = new System.Drawing.Size(42, 22);
            this.buncodTextBox.TabIndex = 3;
            this.buncodTextBox.Text = "9999";
            this.buncodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.buncodTextBox.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            // 
            // buncodLabel
            // 
            this.buncodLabel.AutoSize = true;
            this.buncodLabel.Location = new System.Drawing.Point(143, 24);
            this.buncodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.buncodLabel.Name = "buncodLabel";
            this.buncodLabel.Size = new System.Drawing.Size(70, 15);
            this.buncodLabel.TabIndex = 2;
            this.buncodLabel.Text = "分類コード";
            // 
            // syacodTextBox
            // 
            this.syacodTextBox.Format = "####";
            this.syacodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.syacodTextBox.Location = new System.Drawing.Point(78, 21);
            this.syacodTextBox.MaxLength = 4;
            this.syacodTextBox.Name = "syacodTextBox";
            this.syacodTextBox.Sign = false;
            this.syacodTextBox.Size = new System.Drawing.Size(42, 22);
            this.syacodTextBox.TabIndex = 1;
            this.syacodTextBox.Text = "9999";
            this.syacodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.syacodTextBox.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            // 
            // syscodLabel
            // 
            this.syscodLabel.AutoSize = true;
            this.syscodLabel.Location = new System.Drawing.Point(8, 24);
            this.syscodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.syscodLabel.Name = "syscodLabel";
            this.syscodLabel.Size = new System.Drawing.Size(70, 15);
            this.syscodLabel.TabIndex = 0;
            this.syscodLabel.Text = "法人コード";
            // 
            // noulstLabel
            // 
            this.noulstLabel.AutoSize = true;
            this.noulstLabel.Location = new System.Drawing.Point(16, 355);
            this.noulstLabel.Name = "noulstLabel";
            this.noulstLabel.Size = new System.Drawing.Size(97, 15);
            this.noulstLabel.TabIndex = 18;
            this.noulstLabel.Text = "納品一覧表名";
            // 
            // sosinGroupBox
            // 
            this.sosinGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sosinGroupBox.Controls.Add(this.snddatRadioButton4);
            this.sosinGroupBox.Controls.Add(this.snddatRadioButton3);
            this.sosinGroupBox.Controls.Add(this.snddatRadioButton2);
            this.sosinGroupBox.Controls.Add(this.snddatRadioButton1);
            this.sosinGroupBox.Controls.Add(this.snddatLabel);
            this.sosinGroupBox.Controls.Add(this.sosinFileButton2);
            this.sosinGroupBox.Controls.Add(this.sosinFormButton2);
            this.sosinGroupBox.Controls.Add(this.sosinFileTextBox2);
            this.sosinGroupBox.Controls.Add(this.sosinFormTextBox2);
            this.sosinGroupBox.Controls.Add(this.sosinKindLabel2);
            this.sosinGroupBox.Controls.Add(this.sosinFileButton1);
            this.sosinGroupBox.Controls.Add(this.sosinFormButton1);
            this.sosinGroupBox.Controls.Add(this.sosinFileTextBox1);
            this.sosinGroupBox.Controls.Add(this.sosinFormTextBox1);
            this.sosinGroupBox.Controls.Add(this.sosinFilelabel);
            this.sosinGroupBox.Controls.Add(this.sosinFormLabel);
            this.sosinGroupBox.Controls.Add(this.sosinLabel);
            this.sosinGroupBox.Controls.Add(this.sosinKindLabel1);
            this.sosinGroupBox.Location = new System.Drawing.Point(8, 235);
            this.sosinGroupBox.Name = "sosinGroupBox";
            this.sosinGroupBox.Size = new System.Drawing.Size(456, 116);
            this.sosinGroupBox.TabIndex = 2;
            this.sosinGroupBox.TabStop = false;
            this.sosinGroupBox.Text = "送信データ";
            // 
            // snddatRadioButton4
            // 
            this.snddatRadioButton4.AutoSize = true;
            this.snddatRadioButton4.Location = new System.Drawing.Point(364, 93);
            this.snddatRadioButton4.Name = "snddatRadioButton4";
            this.snddatRadioButton4.Size = new System.Drawing.Size(85, 19);
            this.snddatRadioButton4.TabIndex = 17;
            this.snddatRadioButton4.TabStop = true;
            this.snddatRadioButton4.Text = "両方別々";
            this.snddatRadioButton4.UseVisualStyleBackColor = true;
            // 
            // snddatRadioButton3
            // 
            this.snddatRadioButton3.AutoSize = true;
            this.snddatRadioButton3.Location = new System.Drawing.Point(264, 93);
            this.snddatRadioButton3.Name = "snddatRadioButton3";
            this.snddatRadioButton3.Size = new System.Drawing.Size(93, 19);
            this.snddatRadioButton3.TabIndex = 16;
            this.snddatRadioButton3.TabStop = true;
            this.snddatRadioButton3.Text = "EOS外のみ";
            this.snddatRadioButton3.UseVisualStyleBackColor = true;
            // 
            // snddatRadioButton2
            // 
            this.snddatRadioButton2.AutoSize = true;
            this.snddatRadioButton2.Location = new System.Drawing.Point(179, 93);
            this.snddatRadioButton2.Name = "snddatRadioButton2";
            this.snddatRadioButton2.Size = new System.Drawing.Size(78, 19);
            this.snddatRadioButton2.TabIndex = 15;
            this.snddatRadioButton2.TabStop = true;
            this.snddatRadioButton2.Text = "EOSのみ";
            this.snddatRadioButton2.UseVisualStyleBackColor = true;
            // 
            // snddatRadioButton1
            // 
            this.snddatRadioButton1.AutoSize = true;
            this.snddatRadioButton1.Location = new System.Drawing.Point(117, 93);
            this.snddatRadioButton1.Name = "snddatRadioButton1";
            this.snddatRadioButton1.Size = new System.Drawing.Size(55, 19);
            this.snddatRadioButton1.TabIndex = 14;
            this.snddatRadioButton1.TabStop = true;
            this.snddatRadioButton1.Text = "同時";
            this.snddatRadioButton1.UseVisualStyleBackColor = true;
            // 
            // snddatLabel
            // 
            this.snddatLabel.AutoSize = true;
            this.snddatLabel.Location = new System.Drawing.Point(8, 95);
            this.snddatLabel.Name = "snddatLabel";
            this.snddatLabel.Size = new System.Drawing.Size(101, 15);
            this.snddatLabel.TabIndex = 13;
            this.snddatLabel.Text = "送信納品データ";
            // 
            // sosinFileButton2
            // 
            this.sosinFileButton2.Location = new System.Drawing.Point(424, 67);
            this.sosinFileButton2.Name = "sosinFileButton2";
            this.sosinFileButton2.Size = new System.Drawing.Size(22, 22);
            this.sosinFileButton2.TabIndex = 12;
            this.sosinFileButton2.TabStop = false;
            this.sosinFileButton2.Text = "...";
            this.sosinFileButton2.UseVisualStyleBackColor = true;
            this.sosinFileButton2.Click += new System.EventHandler(this.selectFileButton_Click);
            // 
            // sosinFormButton2
            // 
            this.sosinFormButton2.Location = new System.Drawing.Point(228, 67);
            this.sosinFormButton2.Name = "sosinFormButton2";
            this.sosinFormButton2.Size = new System.Drawing.Size(22, 22);
            this.sosinFormButton2.TabIndex = 10;
            this.sosinFormButton2.TabStop = false;
            this.sosinFormButton2.Text = "...";
            this.sosinFormButton2.UseVisualStyleBackColor = true;
            this.sosinFormButton2.Click += new System.EventHandler(this.selectFormButton_Click);
            // 
            // sosinFileTextBox2
            // 
            this.sosinFileTextBox2.Location = new System.Drawing.Point(250, 67);
            this.sosinFileTextBox2.MaxLength = 50;
            this.sosinFileTextBox2.Name = "sosinFileTextBox2";
            this.sosinFileTextBox2.Size = new System.Drawing.Size(174, 22);
            this.sosinFileTextBox2.TabIndex = 11;
            // 
            // sosinFormTextBox2
            // 
            this.sosinFormTextBox2.Location = new System.Drawing.Point(54, 67);
            this.sosinFormTextBox2.Name = "sosinFormTextBox2";
            this.sosinFormTextBox2.ReadOnly = true;
            this.sosinFormTextBox2.Size = new System.Drawing.Size(174, 22);
            this.sosinFormTextBox2.TabIndex = 9;
            // 
            // sosinKindLabel2
            // 
            this.sosinKindLabel2.Alignment = System.Drawing.StringAlignment.Center;
            this.sosinKindLabel2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.sosinKindLabel2.EvenAlignment = true;
            this.sosinKindLabel2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sosinKindLabel2.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.sosinKindLabel2.LineAlignment = System.Drawing.StringAlignment.Center;
            this.sosinKindLabel2.Location = new System.Drawing.Point(6, 67);
            this.sosinKindLabel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.sosinKindLabel2.Name = "sosinKindLabel2";
            this.sosinKindLabel2.Size = new System.Drawing.Size(48, 23);
            this.sosinKindLabel2.TabIndex = 8;
            this.sosinKindLabel2.TabStop = false;
            this.sosinKindLabel2.Text = "請求";
            // 
            // sosinFileButton1
            // 
            this.sosinFileButton1.Location = new System.Drawing.Point(424, 44);
            this.sosinFileButton1.Name = "sosinFileButton1";
            this.sosinFileButton1.Size = new System.Drawing.Size(22, 22);
            this.sosinFileButton1.TabIndex = 7;
            this.sosinFileButton1.TabStop = false;
            this.sosinFileButton1.Text = "...";
            this.sosinFileButton1.UseVisualStyleBackColor = true;
            this.sosinFileButton1.Click += new System.EventHandler(this.selectFileButton_Click);
            // 
            // sosinFormButton1
            // 
            this.sosinFormButton1.Location = new System.Drawing.Point(228, 44);
            this.sosinFormButton1.Name = "sosinFormButton1";
            this.sosinFormButton1.Size = new System.Drawing.Size(22, 22);
            this.sosinFormButton1.TabIndex = 5;
            this.sosinFormButton1.TabStop = false;
            this.sosinFormButton1.Text = "...";
            this.sosinFormButton1.UseVisualStyleBackColor = true;
            this.sosinFormButton1.Click += new System.EventHandler(this.selectFormButton_Click);
            // 
            // sosinFileTextBox1
            // 
            this.sosinFileTextBox1.Location = new System.Drawing.Point(250, 44);
            this.sosinFileTextBox1.MaxLength = 50;
            this.sosinFileTextBox1.Name = "sosinFileTextBox1";
            this.sosinFileTextBox1.Size = new System.Drawing.Size(174, 22);
            this.sosinFileTextBox1.TabIndex = 6;
            // 
            // sosinFormTextBox1
            // 
            this.sosinFormTextBox1.Location = new System.Drawing.Point(54, 44);
            this.sosinFormTextBox1.Name = "sosinFormTextBox1";
            this.sosinFormTextBox1.ReadOnly = true;
            this.sosinFormTextBox1.Size = new System.Drawing.Size(174, 22);
            this.sosinFormTextBox1.TabIndex = 4;
            // 
            // sosinFilelabel
            // 
            this.sosinFilelabel.Alignment = System.Drawing.StringAlignment.Center;
            this.sosinFilelabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.sosinFilelabel.EvenAlignment = true;
            this.sosinFilelabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sosinFilelabel.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.sosinFilelabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.sosinFilelabel.Location = new System.Drawing.Point(250, 21);
            this.sosinFilelabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.sosinFilelabel.Name = "sosinFilelabel";
            this.sosinFilelabel.Size = new System.Drawing.Size(196, 23);
            this.sosinFilelabel.TabIndex = 2;
            this.sosinFilelabel.TabStop = false;
            this.sosinFilelabel.Text = "データファイル名";
            // 
            // sosinFormLabel
            // 
            this.sosinFormLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.sosinFormLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.sosinFormLabel.EvenAlignment = true;
            this.sosinFormLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sosinFormLabel.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.sosinFormLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.sosinFormLabel.Location = new System.Drawing.Point(54, 21);
            this.sosinFormLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.sosinFormLabel.Name = "sosinFormLabel";
            this.sosinFormLabel.Size = new System.Drawing.Size(196, 23);
            this.sosinFormLabel.TabIndex = 1;
            this.sosinFormLabel.TabStop = false;
            this.sosinFormLabel.Text = "フォーム名";
            // 
            // sosinLabel
            // 
            this.sosinLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.sosinLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.sosinLabel.EvenAlignment = true;
            this.sosinLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sosinLabel.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.sosinLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.sosinLabel.Location = new System.Drawing.Point(6, 21);
            this.sosinLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.sosinLabel.Name = "sosinLabel";
            this.sosinLabel.Size = new System.Drawing.Size(48, 23);
            this.sosinLabel.TabIndex = 0;
            this.sosinLabel.TabStop = false;
            // 
            // sosinKindLabel1
            // 
            this.sosinKindLabel1.Alignment = System.Drawing.StringAlignment.Center;
            this.sosinKindLabel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.sosinKindLabel1.EvenAlignment = true;
            this.sosinKindLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sosinKindLabel1.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.sosinKindLabel1.LineAlignment = System.Drawing.StringAlignment.Center;
            this.sosinKindLabel1.Location = new System.Drawing.Point(6, 44);
            this.sosinKindLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.sosinKindLabel1.Name = "sosinKindLabel1";
            this.sosinKindLabel1.Size = new System.Drawing.Size(48, 23);
            this.sosinKindLabel1.TabIndex = 3;
            this.sosinKindLabel1.TabStop = false;
            this.sosinKindLabel1.Text = "納品";
            // 
            // jusinGroupBox
            // 
            this.jusinGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jusinGroupBox.Controls.Add(this.jusinFileButton5);
            this.jusinGroupBox.Controls.Add(this.jusinFormButton5);
            this.jusinGroupBox.Controls.Add(this.jusinFileTextBox5);
            this.jusinGroupBox.Controls.Add(this.jusinFormTextBox5);
            this.jusinGroupBox.Controls.Add(this.jusinKindLabel5);
            this.jusinGroupBox.Controls.Add(this.jusinFileButton4);
            this.jusinGroupBox.Controls.Add(this.jusinFormButton4);
            this.jusinGroupBox.Controls.Add(this.jusinFileTextBox4);
            this.jusinGroupBox.Controls.Add(this.jusinFormTextBox4);
            this.jusinGroupBox.Controls.Add(this.jusinKindLabel4);
            this.jusinGroupBox.Controls.Add(this.jusinFileButton3);
            this.jusinGroupBox.Controls.Add(this.jusinFormButton3);
            this.jusinGroupBox.Controls.Add(this.jusinFileTextBox3);
            this.jusinGroupBox.Controls.Add(this.jusinFormTextBox3);
            this.jusinGroupBox.Controls.Add(this.jusinKindLabel3);
            this.jusinGroupBox.Controls.Add(this.jusinFileButton2);
            this.jusinGroupBox.Controls.Add(this.jusinFormButton2);
            this.jusinGroupBox.Controls.Add(this.jusinFileTextBox2);
            this.jusinGroupBox.Controls.Add(this.jusinFormTextBox2);
            this.jusinGroupBox.Controls.Add(this.jusinKindLabel2);
            this.jusinGroupBox.Controls.Add(this.jusinFileButton1);
            this.jusinGroupBox.Controls.Add(this.jusinFormButton1);
            this.jusinGroupBox.Controls.Add(this.jusinFileTextBox1);
            this.jusinGroupBox.Controls.Add(this.jusinFormTextBox1);
            this.jusinGroupBox.Controls.Add(this.jusinFilelabel);
            this.jusinGroupBox.Controls.Add(this.jusinFormLabel);
            this.jusinGroupBox.Controls.Add(this.jusinLabel);
            this.jusinGroupBox.Controls.Add(this.jusinKindLabel1);
            this.jusinGroupBox.Location = new System.Drawing.Point(8, 63);
            this.jusinGroupBox.Name = "jusinGroupBox";
            this.jusinGroupBox.Size = new System.Drawing.Size(456, 166);
            this.jusinGroupBox.TabIndex = 1;
            this.jusinGroupBox.TabStop = false;
            this.jusinGroupBox.Text = "受信データ";
            this.jusinGroupBox.SizeChanged += new System.EventHandler(this.jusinGroupBox_SizeChanged);
            // 
            // jusinFileButton5
            // 
            this.jusinFileButton5.Location = new System.Drawing.Point(424, 136);
            this.jusinFileButton5.Name = "jusinFileButton5";
            this.jusinFileButton5.Size = new System.Drawing.Size(22, 22);
            this.jusinFileButton5.TabIndex = 27;
            this.jusinFileButton5.TabStop = false;
            this.jusinFileButton5.Text = "...";
            this.jusinFileButton5.UseVisualStyleBackColor = true;
            this.jusinFileButton5.Click += new System.EventHandler(this.selectFileButton_Click);
            // 
            // jusinFormButton5
            // 
            this.jusinFormButton5.Location = new System.Drawing.Point(228, 136);
            this.jusinFormButton5.Name = "jusinFormButton5";
            this.jusinFormButton5.Size = new System.Drawing.Size(22, 22);
            this.jusinFormButton5.TabIndex = 25;
            this.jusinFormButton5.TabStop = false;
            this.jusinFormButton5.Text = "...";
            this.jusinFormButton5.UseVisualStyleBackColor = true;
            this.jusinFormButton5.Click += new System.EventHandler(this.selectFormButton_Click);
            // 
            // jusinFileTextBox5
            // 
            this.jusinFileTextBox5.Location = new System.Drawing.Point(250, 136);
            this.jusinFileTextBox5.MaxLength = 50;
            this.jusinFileTextBox5.Name = "jusinFileTextBox5";
            this.jusinFileTextBox5.Size = new System.Drawing.Size(174, 22);
            this.jusinFileTextBox5.TabIndex = 26;
            // 
            // jusinFormTextBox5
            // 
            this.jusinFormTextBox5.Location = new System.Drawing.Point(54, 136);
            this.jusinFormTextBox5.Name = "jusinFormTextBox5";
            this.jusinFormTextBox5.ReadOnly = true;
            this.jusinFormTextBox5.Size = new System.Drawing.Size(174, 22);
            this.jusinFormTextBox5.TabIndex = 24;
            // 
            // jusinKindLabel5
            // 
            this.jusinKindLabel5.Alignment = System.Drawing.StringAlignment.Center;
            this.jusinKindLabel5.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.jusinKindLabel5.EvenAlignment = true;
            this.jusinKindLabel5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jusinKindLabel5.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.jusinKindLabel5.LineAlignment = System.Drawing.StringAlignment.Center;
            this.jusinKindLabel5.Location = new System.Drawing.Point(6, 136);
            this.jusinKindLabel5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.jusinKindLabel5.Name = "jusinKindLabel5";
            this.jusinKindLabel5.Size = new System.Drawing.Size(48, 23);
            this.jusinKindLabel5.TabIndex = 23;
            this.jusinKindLabel5.TabStop = false;
            this.jusinKindLabel5.Text = "支払";
            // 
            // jusinFileButton4
            // 
            this.jusinFileButton4.Location = new System.Drawing.Point(424, 113);
            this.jusinFileButton4.Name = "jusinFileButton4";
            this.jusinFileButton4.Size = new System.Drawing.Size(22, 22);
            this.jusinFileButton4.TabIndex = 22;
            this.jusinFileButton4.TabStop = false;
            this.jusinFileButton4.Text = "...";
            this.jusinFileButton4.UseVisualStyleBackColor = true;
            this.jusinFileButton4.Click += new System.EventHandler(this.selectFileButton_Click);
            // 
            // jusinFormButton4
            // 
            this.jusinFormButton4.Location = new System.Drawing.Point(228, 113);
            this.jusinFormButton4.Name = "jusinFormButton4";
            this.jusinFormButton4.Size = new System.Drawing.Size(22, 22);
            this.jusinFormButton4.TabIndex = 20;
            this.jusinFormButton4.TabStop = false;
            this.jusinFormButton4.Text = "...";
            this.jusinFormButton4.UseVisualStyleBackColor = true;
            this.jusinFormButton4.Click += new System.EventHandler(this.selectFormButton_Click);
            // 
            // jusinFileTextBox4
            // 
            this.jusinFileTextBox4.Location = new System.Drawing.Point(250, 113);
            this.jusinFileTextBox4.MaxLength = 50;
            this.jusinFileTextBox4.Name = "jusinFileTextBox4";
            this.jusinFileTextBox4.Size = new System.Drawing.Size(174, 22);
            this.jusinFileTextBox4.TabIndex = 21;
            // 
            // jusinFormTextBox4
            // 
            this.jusinFormTextBox4.Location = new System.Drawing.Point(54, 113);
            this.jusinFormTextBox4.Name = "jusinFormTextBox4";
            this.jusinFormTextBox4.ReadOnly = true;
            this.jusinFormTextBox4.Size = new System.Drawing.Size(174, 22);
            this.jusinFormTextBox4.TabIndex = 19;
            // 
            // jusinKindLabel4
            // 
            this.jusinKindLabel4.Alignment = System.Drawing.StringAlignment.Center;
            this.jusinKindLabel4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.jusinKindLabel4.EvenAlignment = true;
            this.jusinKindLabel4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jusinKindLabel4.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.jusinKindLabel4.LineAlignment = System.Drawing.StringAlignment.Center;
            this.jusinKindLabel4.Location = new System.Drawing.Point(6, 113);
            this.jusinKindLabel4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.jusinKindLabel4.Name = "jusinKindLabel4";
            this.jusinKindLabel4.Size = new System.Drawing.Size(48, 23);
            this.jusinKindLabel4.TabIndex = 18;
            this.jusinKindLabel4.TabStop = false;
            this.jusinKindLabel4.Text = "値引";
            // 
            // jusinFileButton3
            // 
            this.jusinFileButton3.Location = new System.Drawing.Point(424, 90);
            this.jusinFileButton3.Name = "jusinFileButton3";
            this.jusinFileButton3.Size = new System.Drawing.Size(22, 22);
            this.jusinFileButton3.TabIndex = 17;
            this.jusinFileButton3.TabStop = false;
            this.jusinFileButton3.Text = "...";
            this.jusinFileButton3.UseVisualStyleBackColor = true;
            this.jusinFileButton3.Click += new System.EventHandler(this.selectFileButton_Click);
            // 
            // jusinFormButton3
            // 
            this.jusinFormButton3.Location = new System.Drawing.Point(228, 90);
            this.jusinFormButton3.Name = "jusinFormButton3";
            this.jusinFormButton3.Size = new System.Drawing.Size(22, 22);
            this.jusinFormButton3.TabIndex = 15;
            this.jusinFormButton3.TabStop = false;
            this.jusinFormButton3.Text = "...";
            this.jusinFormButton3.UseVisualStyleBackColor = true;
            this.jusinFormButton3.Click += new System.EventHandler(this.selectFormButton_Click);
            // 
            // jusinFileTextBox3
            // 
            this.jusinFileTextBox3.Location = new System.Drawing.Point(250, 90);
            this.jusinFileTextBox3.MaxLength = 50;
            this.jusinFileTextBox3.Name = "jusinFileTextBox3";
            this.jusinFileTextBox3.Size = new System.Drawing.Size(174, 22);
            this.jusinFileTextBox3.TabIndex = 16;
            // 
            // jusinFormTextBox3
            // 
            this.jusinFormTextBox3.Location = new System.Drawing.Point(54, 90);
            this.jusinFormTextBox3.Name = "jusinFormTextBox3";
            this.jusinFormTextBox3.ReadOnly = true;
            this.jusinFormTextBox3.Size = new System.Drawing.Size(174, 22);
            this.jusinFormTextBox3.TabIndex = 14;
            // 
            // jusinKindLabel3
            // 
            this.jusinKindLabel3.Alignment = System.Drawing.StringAlignment.Center;
            this.jusinKindLabel3.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.jusinKindLabel3.EvenAlignment = true;
            this.jusinKindLabel3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jusinKindLabel3.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.jusinKindLabel3.LineAlignment = System.Drawing.StringAlignment.Center;
            this.jusinKindLabel3.Location = new System.Drawing.Point(6, 90);
            this.jusinKindLabel3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.jusinKindLabel3.Name = "jusinKindLabel3";
            this.jusinKindLabel3.Size = new System.Drawing.Size(48, 23);
            this.jusinKindLabel3.TabIndex = 13;
            this.jusinKindLabel3.TabStop = false;
            this.jusinKindLabel3.Text = "返品";
            // 
            // jusinFileButton2
            // 
            this.jusinFileButton2.Location = new System.Drawing.Point(424, 67);
            this.jusinFileButton2.Name = "jusinFileButton2";
            this.jusinFileButton2.Size = new System.Drawing.Size(22, 22);
            this.jusinFileButton2.TabIndex = 12;
            this.jusinFileButton2.TabStop = false;
            this.jusinFileButton2.Text = "...";
            this.jusinFileButton2.UseVisualStyleBackColor = true;
            this.jusinFileButton2.Click += new System.EventHandler(this.selectFileButton_Click);
            // 
            // jusinFormButton2
            // 
            this.jusinFormButton2.Location = new System.Drawing.Point(228, 67);
            this.jusinFormButton2.Name = "jusinFormButton2";
            this.jusinFormButton2.Size = new System.Drawing.Size(22, 22);
            this.jusinFormButton2.TabIndex = 10;
            this.jusinFormButton2.TabStop = false;
            this.jusinFormButton2.Text = "...";
            this.jusinFormButton2.UseVisualStyleBackColor = true;
            this.jusinFormButton2.Click += new System.EventHandler(this.selectFormButton_Click);
            // 
            // jusinFileTextBox2
            // 
            this.jusinFileTextBox2.Location = new System.Drawing.Point(250, 67);
            this.jusinFileTextBox2.MaxLength = 50;
            this.jusinFileTextBox2.Name = "jusinFileTextBox2";
            this.jusinFileTextBox2.Size = new System.Drawing.Size(174, 22);
            this.jusinFileTextBox2.TabIndex = 11;
            // 
            // jusinFormTextBox2
            // 
            this.jusinFormTextBox2.Location = new System.Drawing.Point(54, 67);
            this.jusinFormTextBox2.Name = "jusinFormTextBox2";
            this.jusinFormTextBox2.ReadOnly = true;
            this.jusinFormTextBox2.Size = new System.Drawing.Size(174, 22);
            this.jusinFormTextBox2.TabIndex = 9;
            // 
            // jusinKindLabel2
            // 
            this.jusinKindLabel2.Alignment = System.Drawing.StringAlignment.Center;
            this.jusinKindLabel2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.jusinKindLabel2.EvenAlignment = true;
            this.jusinKindLabel2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jusinKindLabel2.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.jusinKindLabel2.LineAlignment = System.Drawing.StringAlignment.Center;
            this.jusinKindLabel2.Location = new System.Drawing.Point(6, 67);
            this.jusinKindLabel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.jusinKindLabel2.Name = "jusinKindLabel2";
            this.jusinKindLabel2.Size = new System.Drawing.Size(48, 23);
            this.jusinKindLabel2.TabIndex = 8;
            this.jusinKindLabel2.TabStop = false;
            this.jusinKindLabel2.Text = "確定";
            // 
            // jusinFileButton1
            // 
            this.jusinFileButton1.Location = new System.Drawing.Point(424, 44);
            this.jusinFileButton1.Name = "jusinFileButton1";
            this.jusinFileButton1.Size = new System.Drawing.Size(22, 22);
            this.jusinFileButton1.TabIndex = 7;
            this.jusinFileButton1.TabStop = false;
            this.jusinFileButton1.Text = "...";
            this.jusinFileButton1.UseVisualStyleBackColor = true;
            this.jusinFileButton1.Click += new System.EventHandler(this.selectFileButton_Click);
            // 
            // jusinFormButton1
            // 
            this.jusinFormButton1.Location = new System.Drawing.Point(228, 44);
            this.jusinFormButton1.Name = "jusinFormButton1";
            this.jusinFormButton1.Size = new System.Drawing.Size(22, 22);
            this.jusinFormButton1.TabIndex = 5;
            this.jusinFormButton1.TabStop = false;
            this.jusinFormButton1.Text = "...";
            this.jusinFormButton1.UseVisualStyleBackColor = true;
            this.jusinFormButton1.Click += new System.EventHandler(this.selectFormButton_Click);
            // 
            // jusinFileTextBox1
            // 
            this.jusinFileTextBox1.Location = new System.Drawing.Point(250, 44);
            this.jusinFileTextBox1.MaxLength = 50;
            this.jusinFileTextBox1.Name = "jusinFileTextBox1";
            this.jusinFileTextBox1.Size = new System.Drawing.Size(174, 22);
            this.jusinFileTextBox1.TabIndex = 6;
            // 
            // jusinFormTextBox1
            // 
            this.jusinFormTextBox1.Location = new System.Drawing.Point(54, 44);
            this.jusinFormTextBox1.Name = "jusinFormTextBox1";
            this.jusinFormTextBox1.ReadOnly = true;
            this.jusinFormTextBox1.Size = new System.Drawing.Size(174, 22);
            this.jusinFormTextBox1.TabIndex = 4;
            // 
            // jusinFilelabel
            // 
            this.jusinFilelabel.Alignment = System.Drawing.StringAlignment.Center;
            this.jusinFilelabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.jusinFilelabel.EvenAlignment = true;
            this.jusinFilelabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jusinFilelabel.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.jusinFilelabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.jusinFilelabel.Location = new System.Drawing.Point(250, 21);
            this.jusinFilelabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.jusinFilelabel.Name = "jusinFilelabel";
            this.jusinFilelabel.Size = new System.Drawing.Size(196, 23);
            this.jusinFilelabel.TabIndex = 2;
            this.jusinFilelabel.TabStop = false;
            this.jusinFilelabel.Text = "データファイル名";
            // 
            // jusinFormLabel
            // 
            this.jusinFormLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.jusinFormLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.jusinFormLabel.EvenAlignment = true;
            this.jusinFormLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jusinFormLabel.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.jusinFormLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.jusinFormLabel.Location = new System.Drawing.Point(54, 21);
            this.jusinFormLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.jusinFormLabel.Name = "jusinFormLabel";
            this.jusinFormLabel.Size = new System.Drawing.Size(196, 23);
            this.jusinFormLabel.TabIndex = 1;
            this.jusinFormLabel.TabStop = false;
            this.jusinFormLabel.Text = "フォーム名";
            // 
            // jusinLabel
            // 
            this.jusinLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.jusinLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.jusinLabel.EvenAlignment = true;
            this.jusinLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jusinLabel.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.jusinLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.jusinLabel.Location = new System.Drawing.Point(6, 21);
            this.jusinLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.jusinLabel.Name = "jusinLabel";
            this.jusinLabel.Size = new System.Drawing.Size(48, 23);
            this.jusinLabel.TabIndex = 0;
            this.jusinLabel.TabStop = false;
            // 
            // jusinKindLabel1
            // 
            this.jusinKindLabel1.Alignment = System.Drawing.StringAlignment.Center;
            this.jusinKindLabel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.jusinKindLabel1.EvenAlignment = true;
            this.jusinKindLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jusinKindLabel1.FrameStyle = FenviVan.DrawFrameStyle.OverLapped;
            this.jusinKindLabel1.LineAlignment = System.Drawing.StringAlignment.Center;
            this.jusinKindLabel1.Location = new System.Drawing.Point(6, 44);
            this.jusinKindLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.jusinKindLabel1.Name = "jusinKindLabel1";
            this.jusinKindLabel1.Size = new System.Drawing.Size(48, 23);
            this.jusinKindLabel1.TabIndex = 3;
            this.jusinKindLabel1.TabStop = false;
            this.jusinKindLabel1.Text = "発注";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.szetrmGroupBox);
            this.tabPage3.Controls.Add(this.tokusyoOptionGroupBox);
            this.tabPage3.Controls.Add(this.keppinGroupBox);
            this.tabPage3.Controls.Add(this.denkbnGroupBox);
            this.tabPage3.Controls.Add(this.seikyusakiGroupBox);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(474, 375);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "オプション";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // szetrmGroupBox
            // 
            this.szetrmGroupBox.Controls.Add(this.szetrmGomboBox);
            this.szetrmGroupBox.Location = new System.Drawing.Point(8, 319);
            this.szetrmGroupBox.Name = "szetrmGroupBox";
            this.szetrmGroupBox.Size = new System.Drawing.Size(160, 49);
            this.szetrmGroupBox.TabIndex = 3;
            this.szetrmGroupBox.TabStop = false;
            this.szetrmGroupBox.Text = "期間消費税計算単位";
            // 
            // szetrmGomboBox
            // 
            this.szetrmGomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.szetrmGomboBox.FormattingEnabled = true;
            this.szetrmGomboBox.Items.AddRange(new object[] {
            "期間毎",
            "伝票毎",
            "明細毎"});
            this.szetrmGomboBox.Location = new System.Drawing.Point(60, 20);
            this.szetrmGomboBox.Name = "szetrmGomboBox";
            this.szetrmGomboBox.Size = new System.Drawing.Size(91, 23);
            this.szetrmGomboBox.TabIndex = 33;
            // 
            // tokusyoOptionGroupBox
            // 
            this.tokusyoOptionGroupBox.Controls.Add(this.tokusyoOptNameTextBox2);
            this.tokusyoOptionGroupBox.Controls.Add(this.tokusyoOptLenLabel2);
            this.tokusyoOptionGroupBox.Controls.Add(this.tokusyoOptLenNumericUpDown2);
            this.tokusyoOptionGroupBox.Controls.Add(this.tokusyoOptNameLabel2);
            this.tokusyoOptionGroupBox.Controls.Add(this.tokusyoOptNameTextBox1);
            this.tokusyoOptionGroupBox.Controls.Add(this.tokusyoOptLenLabel1);
            this.tokusyoOptionGroupBox.Controls.Add(this.tokusyoOptLenNumericUpDown1);
            this.tokusyoOptionGroupBox.Controls.Add(this.tokusyoOptNameLabel1);
            this.tokusyoOptionGroupBox.Location = new System.Drawing.Point(8, 233);
            this.tokusyoOptionGroupBox.Name = "tokusyoOptionGroupBox";
            this.tokusyoOptionGroupBox.Size = new System.Drawing.Size(368, 80);
            this.tokusyoOptionGroupBox.TabIndex = 2;
            this.tokusyoOptionGroupBox.TabStop = false;
            this.tokusyoOptionGroupBox.Text = "取引先別商品情報オプション";
            // 
            // tokusyoOptNameTextBox2
            // 
            this.tokusyoOptNameTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tokusyoOptNameTextBox2.Location = new System.Drawing.Point(160, 49);
            this.tokusyoOptNameTextBox2.MaxLength = 10;
            this.tokusyoOptNameTextBox2.Name = "tokusyoOptNameTextBox2";
            this.tokusyoOptNameTextBox2.Size = new System.Drawing.Size(92, 22);
            this.tokusyoOptNameTextBox2.TabIndex = 5;
            // 
            // tokusyoOptLenLabel2
            // 
            this.tokusyoOptLenLabel2.AutoSize = true;
            this.tokusyoOptLenLabel2.Location = new System.Drawing.Point(280, 52);
            this.tokusyoOptLenLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tokusyoOptLenLabel2.Name = "tokusyoOptLenLabel2";
            this.tokusyoOptLenLabel2.Size = new System.Drawing.Size(32, 15);
            this.tokusyoOptLenLabel2.TabIndex = 6;
            this.tokusyoOptLenLabel2.Text = "長さ";
            // 
            // tokusyoOptLenNumericUpDown2
            // 
            this.tokusyoOptLenNumericUpDown2.Location = new System.Drawing.Point(319, 50);
            this.tokusyoOptLenNumericUpDown2.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.tokusyoOptLenNumericUpDown2.Name = "tokusyoOptLenNumericUpDown2";
            this.tokusyoOptLenNumericUpDown2.Size = new System.Drawing.Size(40, 22);
            this.tokusyoOptLenNumericUpDown2.TabIndex = 7;
            this.tokusyoOptLenNumericUpDown2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tokusyoOptLenNumericUpDown2.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // tokusyoOptNameLabel2
            // 
            this.tokusyoOptNameLabel2.AutoSize = true;
            this.tokusyoOptNameLabel2.Location = new System.Drawing.Point(8, 52);
            this.tokusyoOptNameLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tokusyoOptNameLabel2.Name = "tokusyoOptNameLabel2";
            this.tokusyoOptNameLabel2.Size = new System.Drawing.Size(145, 15);
            this.tokusyoOptNameLabel2.TabIndex = 4;
            this.tokusyoOptNameLabel2.Text = "商品情報オプション名２";
            // 
            // tokusyoOptNameTextBox1
            // 
            this.tokusyoOptNameTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tokusyoOptNameTextBox1.Location = new System.Drawing.Point(160, 21);
            this.tokusyoOptNameTextBox1.MaxLength = 10;
            this.tokusyoOptNameTextBox1.Name = "tokusyoOptNameTextBox1";
            this.tokusyoOptNameTextBox1.Size = new System.Drawing.Size(92, 22);
            this.tokusyoOptNameTextBox1.TabIndex = 1;
            // 
            // tokusyoOptLenLabel1
            // 
            this.tokusyoOptLenLabel1.AutoSize = true;
            this.tokusyoOptLenLabel1.Location = new System.Drawing.Point(279, 24);
            this.tokusyoOptLenLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tokusyoOptLenLabel1.Name = "tokusyoOptLenLabel1";
            this.tokusyoOptLenLabel1.Size = new System.Drawing.Size(32, 15);
            this.tokusyoOptLenLabel1.TabIndex = 2;
            this.tokusyoOptLenLabel1.Text = "長さ";
            // 
            // tokusyoOptLenNumericUpDown1
            // 
            this.tokusyoOptLenNumericUpDown1.Location = new System.Drawing.Point(318, 22);
            this.tokusyoOptLenNumericUpDown1.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.tokusyoOptLenNumericUpDown1.Name = "tokusyoOptLenNumericUpDown1";
            this.tokusyoOptLenNumericUpDown1.Size = new System.Drawing.Size(40, 22);
            this.tokusyoOptLenNumericUpDown1.TabIndex = 3;
            this.tokusyoOptLenNumericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tokusyoOptLenNumericUpDown1.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // tokusyoOptNameLabel1
            // 
            this.tokusyoOptNameLabel1.AutoSize = true;
            this.tokusyoOptNameLabel1.Location = new System.Drawing.Point(8, 24);
            this.tokusyoOptNameLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tokusyoOptNameLabel1.Name = "tokusyoOptNameLabel1";
            this.tokusyoOptNameLabel1.Size = new System.Drawing.Size(145, 15);
            this.tokusyoOptNameLabel1.TabIndex = 0;
            this.tokusyoOptNameLabel1.Text = "商品情報オプション名１";
            // 
            // keppinGroupBox
            // 
            this.keppinGroupBox.Controls.Add(this.kpnnamTextBox8);
            this.keppinGroupBox.Controls.Add(this.kpncodTextBox8);
            this.keppinGroupBox.Controls.Add(this.kpnnamTextBox7);
            this.keppinGroupBox.Controls.Add(this.kpncodTextBox7);
            this.keppinGroupBox.Controls.Add(this.kpnnamTextBox6);
            this.keppinGroupBox.Controls.Add(this.kpncodTextBox6);
            this.keppinGroupBox.Controls.Add(this.kpnnamTextBox5);
            this.keppinGroupBox.Controls.Add(this.kpncodTextBox5);
            this.keppinGroupBox.Controls.Add(this.kpnnamTextBox4);
            this.keppinGroupBox.Controls.Add(this.kpncodTextBox4);
            this.keppinGroupBox.Controls.Add(this.kpnnamTextBox3);
            this.keppinGroupBox.Controls.Add(this.kpncodTextBox3);
            this.keppinGroupBox.Controls.Add(this.kpnnamTextBox2);
            this.keppinGroupBox.Controls.Add(this.kpncodTextBox2);
            this.keppinGroupBox.Controls.Add(this.kpnnamTextBox1);
            this.keppinGroupBox.Controls.Add(this.kpncodTextBox1);
            this.keppinGroupBox.Location = new System.Drawing.Point(11, 90);
            this.keppinGroupBox.Name = "keppinGroupBox";
            this.keppinGroupBox.Size = new System.Drawing.Size(368, 137);
            this.keppinGroupBox.TabIndex = 1;
            this.keppinGroupBox.TabStop = false;
            this.keppinGroupBox.Text = "欠品理由";
            // 
            // kpnnamTextBox8
            // 
            this.kpnnamTextBox8.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kpnnamTextBox8.Location = new System.Drawing.Point(217, 105);
            this.kpnnamTextBox8.MaxLength = 24;
            this.kpnnamTextBox8.Name = "kpnnamTextBox8";
            this.kpnnamTextBox8.Size = new System.Drawing.Size(142, 22);
            this.kpnnamTextBox8.TabIndex = 15;
            this.kpnnamTextBox8.TabStop = false;
            // 
            // kpncodTextBox8
            // 
            this.kpncodTextBox8.Format = "##";
            this.kpncodTextBox8.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kpncodTextBox8.Location = new System.Drawing.Point(193, 105);
            this.kpncodTextBox8.MaxLength = 4;
            this.kpncodTextBox8.Name = "kpncodTextBox8";
            this.kpncodTextBox8.Sign = false;
            this.kpncodTextBox8.Size = new System.Drawing.Size(24, 22);
            this.kpncodTextBox8.TabIndex = 14;
            this.kpncodTextBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kpncodTextBox8.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // kpnnamTextBox7
            // 
            this.kpnnamTextBox7.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kpnnamTextBox7.Location = new System.Drawing.Point(217, 77);
            this.kpnnamTextBox7.MaxLength = 24;
            this.kpnnamTextBox7.Name = "kpnnamTextBox7";
            this.kpnnamTextBox7.Size = new System.Drawing.Size(142, 22);
            this.kpnnamTextBox7.TabIndex = 13;
            this.kpnnamTextBox7.TabStop = false;
            // 
            // kpncodTextBox7
            // 
            this.kpncodTextBox7.Format = "##";
            this.kpncodTextBox7.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kpncodTextBox7.Location = new System.Drawing.Point(193, 77);
            this.kpncodTextBox7.MaxLength = 4;
            this.kpncodTextBox7.Name = "kpncodTextBox7";
            this.kpncodTextBox7.Sign = false;
            this.kpncodTextBox7.Size = new System.Drawing.Size(24, 22);
            this.kpncodTextBox7.TabIndex = 12;
            this.kpncodTextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kpncodTextBox7.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // kpnnamTextBox6
            // 
            this.kpnnamTextBox6.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kpnnamTextBox6.Location = new System.Drawing.Point(217, 49);
            this.kpnnamTextBox6.MaxLength = 24;
            this.kpnnamTextBox6.Name = "kpnnamTextBox6";
            this.kpnnamTextBox6.Size = new System.Drawing.Size(142, 22);
            this.kpnnamTextBox6.TabIndex = 11;
            this.kpnnamTextBox6.TabStop = false;
            // 
            // kpncodTextBox6
            // 
            this.kpncodTextBox6.Format = "##";
            this.kpncodTextBox6.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kpncodTextBox6.Location = new System.Drawing.Point(193, 49);
            this.kpncodTextBox6.MaxLength = 4;
            this.kpncodTextBox6.Name = "kpncodTextBox6";
            this.kpncodTextBox6.Sign = false;
            this.kpncodTextBox6.Size = new System.Drawing.Size(24, 22);
            this.kpncodTextBox6.TabIndex = 10;
            this.kpncodTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kpncodTextBox6.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // kpnnamTextBox5
            // 
            this.kpnnamTextBox5.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kpnnamTextBox5.Location = new System.Drawing.Point(217, 21);
            this.kpnnamTextBox5.MaxLength = 24;
            this.kpnnamTextBox5.Name = "kpnnamTextBox5";
            this.kpnnamTextBox5.Size = new System.Drawing.Size(142, 22);
            this.kpnnamTextBox5.TabIndex = 9;
            this.kpnnamTextBox5.TabStop = false;
            // 
            // kpncodTextBox5
            // 
            this.kpncodTextBox5.Format = "##";
            this.kpncodTextBox5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kpncodTextBox5.Location = new System.Drawing.Point(193, 21);
            this.kpncodTextBox5.MaxLength = 4;
            this.kpncodTextBox5.Name = "kpncodTextBox5";
            this.kpncodTextBox5.Sign = false;
            this.kpncodTextBox5.Size = new System.Drawing.Size(24, 22);
            this.kpncodTextBox5.TabIndex = 8;
            this.kpncodTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kpncodTextBox5.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // kpnnamTextBox4
            // 
            this.kpnnamTextBox4.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kpnnamTextBox4.Location = new System.Drawing.Point(36, 105);
            this.kpnnamTextBox4.MaxLength = 24;
            this.kpnnamTextBox4.Name = "kpnnamTextBox4";
            this.kpnnamTextBox4.Size = new System.Drawing.Size(142, 22);
            this.kpnnamTextBox4.TabIndex = 7;
            this.kpnnamTextBox4.TabStop = false;
            // 
            // kpncodTextBox4
            // 
            this.kpncodTextBox4.Format = "##";
            this.kpncodTextBox4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kpncodTextBox4.Location = new System.Drawing.Point(12, 105);
            this.kpncodTextBox4.MaxLength = 4;
            this.kpncodTextBox4.Name = "kpncodTextBox4";
            this.kpncodTextBox4.Sign = false;
            this.kpncodTextBox4.Size = new System.Drawing.Size(24, 22);
            this.kpncodTextBox4.TabIndex = 6;
            this.kpncodTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kpncodTextBox4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // kpnnamTextBox3
            // 
            this.kpnnamTextBox3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kpnnamTextBox3.Location = new System.Drawing.Point(36, 77);
            this.kpnnamTextBox3.MaxLength = 24;
            this.kpnnamTextBox3.Name = "kpnnamTextBox3";
            this.kpnnamTextBox3.Size = new System.Drawing.Size(142, 22);
            this.kpnnamTextBox3.TabIndex = 5;
            this.kpnnamTextBox3.TabStop = false;
            // 
            // kpncodTextBox3
            // 
            this.kpncodTextBox3.Format = "##";
            this.kpncodTextBox3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kpncodTextBox3.Location = new System.Drawing.Point(12, 77);
            this.kpncodTextBox3.MaxLength = 4;
            this.kpncodTextBox3.Name = "kpncodTextBox3";
            this.kpncodTextBox3.Sign = false;
            this.kpncodTextBox3.Size = new System.Drawing.Size(24, 22);
            this.kpncodTextBox3.TabIndex = 4;
            this.kpncodTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kpncodTextBox3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // kpnnamTextBox2
            // 
            this.kpnnamTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kpnnamTextBox2.Location = new System.Drawing.Point(36, 49);
            this.kpnnamTextBox2.MaxLength = 24;
            this.kpnnamTextBox2.Name = "kpnnamTextBox2";
            this.kpnnamTextBox2.Size = new System.Drawing.Size(142, 22);
            this.kpnnamTextBox2.TabIndex = 3;
            this.kpnnamTextBox2.TabStop = false;
            // 
            // kpncodTextBox2
            // 
            this.kpncodTextBox2.Format = "##";
            this.kpncodTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kpncodTextBox2.Location = new System.Drawing.Point(12, 49);
            this.kpncodTextBox2.MaxLength = 4;
            this.kpncodTextBox2.Name = "kpncodTextBox2";
            this.kpncodTextBox2.Sign = false;
            this.kpncodTextBox2.Size = new System.Drawing.Size(24, 22);
            this.kpncodTextBox2.TabIndex = 2;
            this.kpncodTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kpncodTextBox2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // kpnnamTextBox1
            // 
            this.kpnnamTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kpnnamTextBox1.Location = new System.Drawing.Point(36, 21);
            this.kpnnamTextBox1.MaxLength = 24;
            this.kpnnamTextBox1.Name = "kpnnamTextBox1";
            this.kpnnamTextBox1.Size = new System.Drawing.Size(142, 22);
            this.kpnnamTextBox1.TabIndex = 1;
            this.kpnnamTextBox1.TabStop = false;
            // 
            // kpncodTextBox1
            // 
            this.kpncodTextBox1.Format = "##";
            this.kpncodTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kpncodTextBox1.Location = new System.Drawing.Point(12, 21);
            this.kpncodTextBox1.MaxLength = 4;
            this.kpncodTextBox1.Name = "kpncodTextBox1";
            this.kpncodTextBox1.Sign = false;
            this.kpncodTextBox1.Size = new System.Drawing.Size(24, 22);
            this.kpncodTextBox1.TabIndex = 0;
            this.kpncodTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kpncodTextBox1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // denkbnGroupBox
            // 
            this.denkbnGroupBox.Controls.Add(this.denkbnButton2);
            this.denkbnGroupBox.Controls.Add(this.dkbnamTextBox2);
            this.denkbnGroupBox.Controls.Add(this.dkbcodTextBox2);
            this.denkbnGroupBox.Controls.Add(this.denkbnButton1);
            this.denkbnGroupBox.Controls.Add(this.dkbnamTextBox1);
            this.denkbnGroupBox.Controls.Add(this.dkbcodTextBox1);
            this.denkbnGroupBox.Controls.Add(this.denkbnLabel2);
            this.denkbnGroupBox.Controls.Add(this.denkbnLabel1);
            this.denkbnGroupBox.Location = new System.Drawing.Point(8, 6);
            this.denkbnGroupBox.Name = "denkbnGroupBox";
            this.denkbnGroupBox.Size = new System.Drawing.Size(368, 78);
            this.denkbnGroupBox.TabIndex = 0;
            this.denkbnGroupBox.TabStop = false;
            this.denkbnGroupBox.Text = "伝票区分規定値";
            // 
            // denkbnButton2
            // 
            this.denkbnButton2.Location = new System.Drawing.Point(337, 49);
            this.denkbnButton2.Name = "denkbnButton2";
            this.denkbnButton2.Size = new System.Drawing.Size(22, 22);
            this.denkbnButton2.TabIndex = 7;
            this.denkbnButton2.TabStop = false;
            this.denkbnButton2.Text = "...";
            this.denkbnButton2.UseVisualStyleBackColor = true;
            this.denkbnButton2.Click += new System.EventHandler(this.denkbnButton2_Click);
            // 
            // dkbnamTextBox2
            // 
            this.dkbnamTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dkbnamTextBox2.Location = new System.Drawing.Point(144, 50);
            this.dkbnamTextBox2.Name = "dkbnamTextBox2";
            this.dkbnamTextBox2.ReadOnly = true;
            this.dkbnamTextBox2.Size = new System.Drawing.Size(191, 22);
            this.dkbnamTextBox2.TabIndex = 6;
            this.dkbnamTextBox2.TabStop = false;
            // 
            // dkbcodTextBox2
            // 
            this.dkbcodTextBox2.Format = "####";
            this.dkbcodTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dkbcodTextBox2.Location = new System.Drawing.Point(103, 49);
            this.dkbcodTextBox2.MaxLength = 4;
            this.dkbcodTextBox2.Name = "dkbcodTextBox2";
            this.dkbcodTextBox2.Sign = false;
            this.dkbcodTextBox2.Size = new System.Drawing.Size(39, 22);
            this.dkbcodTextBox2.TabIndex = 5;
            this.dkbcodTextBox2.Text = "9999";
            this.dkbcodTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dkbcodTextBox2.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.dkbcodTextBox2.DoubleClick += new System.EventHandler(this.denkbnButton2_Click);
            this.dkbcodTextBox2.Leave += new System.EventHandler(this.dkbcodTextBox2_Leave);
            // 
            // denkbnButton1
            // 
            this.denkbnButton1.Location = new System.Drawing.Point(337, 21);
            this.denkbnButton1.Name = "denkbnButton1";
            this.denkbnButton1.Size = new System.Drawing.Size(22, 22);
            this.denkbnButton1.TabIndex = 3;
            this.denkbnButton1.TabStop = false;
            this.denkbnButton1.Text = "...";
            this.denkbnButton1.UseVisualStyleBackColor = true;
            this.denkbnButton1.Click += new System.EventHandler(this.denkbnButton1_Click);
            // 
            // dkbnamTextBox1
            // 
            this.dkbnamTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dkbnamTextBox1.Location = new System.Drawing.Point(144, 21);
            this.dkbnamTextBox1.Name = "dkbnamTextBox1";
            this.dkbnamTextBox1.ReadOnly = true;
            this.dkbnamTextBox1.Size = new System.Drawing.Size(191, 22);
            this.dkbnamTextBox1.TabIndex = 2;
            this.dkbnamTextBox1.TabStop = false;
            // 
            // dkbcodTextBox1
            // 
            this.dkbcodTextBox1.Format = "####";
            this.dkbcodTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dkbcodTextBox1.Location = new System.Drawing.Point(103, 21);
            this.dkbcodTextBox1.MaxLength = 4;
            this.dkbcodTextBox1.Name = "dkbcodTextBox1";
            this.dkbcodTextBox1.Sign = false;
            this.dkbcodTextBox1.Size = new System.Drawing.Size(39, 22);
            this.dkbcodTextBox1.TabIndex = 1;
            this.dkbcodTextBox1.Text = "9999";
            this.dkbcodTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dkbcodTextBox1.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.dkbcodTextBox1.DoubleClick += new System.EventHandler(this.denkbnButton1_Click);
            this.dkbcodTextBox1.Leave += new System.EventHandler(this.dkbcodTextBox1_Leave);
            // 
            // denkbnLabel2
            // 
            this.denkbnLabel2.AutoSize = true;
            this.denkbnLabel2.Location = new System.Drawing.Point(8, 53);
            this.denkbnLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.denkbnLabel2.Name = "denkbnLabel2";
            this.denkbnLabel2.Size = new System.Drawing.Size(77, 15);
            this.denkbnLabel2.TabIndex = 4;
            this.denkbnLabel2.Text = "伝票区分２";
            // 
            // denkbnLabel1
            // 
            this.denkbnLabel1.AutoSize = true;
            this.denkbnLabel1.Location = new System.Drawing.Point(8, 24);
            this.denkbnLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.denkbnLabel1.Name = "denkbnLabel1";
            this.denkbnLabel1.Size = new System.Drawing.Size(77, 15);
            this.denkbnLabel1.TabIndex = 0;
            this.denkbnLabel1.Text = "伝票区分１";
            // 
            // seikyusakiGroupBox
            // 
            this.seikyusakiGroupBox.Controls.Add(this.skscodTextBox);
            this.seikyusakiGroupBox.Controls.Add(this.seikyusakiButton);
            this.seikyusakiGroupBox.Controls.Add(this.sksnamTextBox);
            this.seikyusakiGroupBox.Location = new System.Drawing.Point(174, 319);
            this.seikyusakiGroupBox.Name = "seikyusakiGroupBox";
            this.seikyusakiGroupBox.Size = new System.Drawing.Size(290, 49);
            this.seikyusakiGroupBox.TabIndex = 4;
            this.seikyusakiGroupBox.TabStop = false;
            this.seikyusakiGroupBox.Text = "請求先";
            this.seikyusakiGroupBox.Visible = false;
            // 
            // skscodTextBox
            // 
            this.skscodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.skscodTextBox.Location = new System.Drawing.Point(12, 21);
            this.skscodTextBox.MaxLength = 8;
            this.skscodTextBox.Name = "skscodTextBox";
            this.skscodTextBox.Size = new System.Drawing.Size(70, 22);
            this.skscodTextBox.TabIndex = 0;
            this.skscodTextBox.DoubleClick += new System.EventHandler(this.seikyusakiButton_Click);
            this.skscodTextBox.Leave += new System.EventHandler(this.skscodTextBox_Leave);
            // 
            // seikyusakiButton
            // 
            this.seikyusakiButton.Location = new System.Drawing.Point(262, 21);
            this.seikyusakiButton.Name = "seikyusakiButton";
            this.seikyusakiButton.Size = new System.Drawing.Size(22, 22);
            this.seikyusakiButton.TabIndex = 2;
            this.seikyusakiButton.TabStop = false;
            this.seikyusakiButton.Text = "...";
            this.seikyusakiButton.UseVisualStyleBackColor = true;
            this.seikyusakiButton.Click += new System.EventHandler(this.seikyusakiButton_Click);
            // 
            // sksnamTextBox
            // 
            this.sksnamTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sksnamTextBox.Location = new System.Drawing.Point(84, 21);
            this.sksnamTextBox.Name = "sksnamTextBox";
            this.sksnamTextBox.ReadOnly = true;
            this.sksnamTextBox.Size = new System.Drawing.Size(176, 22);
            this.sksnamTextBox.TabIndex = 1;
            this.sksnamTextBox.TabStop = false;
            // 
            // keisyoComboBox
            // 
            this.keisyoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.keisyoComboBox.FormattingEnabled = true;
            this.keisyoComboBox.Location = new System.Drawing.Point(421, 83);
            this.keisyoComboBox.Name = "keisyoComboBox";
            this.keisyoComboBox.Size = new System.Drawing.Size(54, 23);
            this.keisyoComboBox.TabIndex = 7;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(402, 346);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "コード";
            this.columnHeader3.Width = 57;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "支店名";
            this.columnHeader4.Width = 275;
            // 
            // tskcodTextBox
            // 
            this.tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tskcodTextBox.Location = new System.Drawing.Point(87, 28);
            this.tskcodTextBox.MaxLength = 8;
            this.tskcodTextBox.Name = "tskcodTextBox";
            this.tskcodTextBox.Size = new System.Drawing.Size(70, 22);
            this.tskcodTextBox.TabIndex = 2;
            // 
            // tsscodTextBox
            // 
            this.tsscodTextBox.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.tsscodTextBox.Location = new System.Drawing.Point(87, 56);
            this.tsscodTextBox.MaxLength = 16;
            this.tsscodTextBox.Name = "tsscodTextBox";
            this.tsscodTextBox.Size = new System.Drawing.Size(149, 22);
            this.tsscodTextBox.TabIndex = 4;
            // 
            // tsknamTextBox
            // 
            this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tsknamTextBox.Location = new System.Drawing.Point(88, 84);
            this.tsknamTextBox.MaxLength = 40;
            this.tsknamTextBox.Name = "tsknamTextBox";
            this.tsknamTextBox.Size = new System.Drawing.Size(328, 22);
            this.tsknamTextBox.TabIndex = 6;
            // 
            // mitsumoriSendCheckBox
            // 
            this.mitsumoriSendCheckBox.AutoSize = true;
            this.mitsumoriSendCheckBox.Location = new System.Drawing.Point(8, 77);
            this.mitsumoriSendCheckBox.Name = "mitsumoriSendCheckBox";
            this.mitsumoriSendCheckBox.Size = new System.Drawing.Size(71, 19);
            this.mitsumoriSendCheckBox.TabIndex = 2;
            this.mitsumoriSendCheckBox.Text = "見積書";
            this.mitsumoriSendCheckBox.UseVisualStyleBackColor = true;
            // 
            // TorisakiDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 557);
            this.Controls.Add(this.keisyoComboBox);
            this.Controls.Add(this.tskcodTextBox);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.tsscodTextBox);
            this.Controls.Add(this.tsscodLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.tsknamTextBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.tsknamLabel);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.tskcodLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(496, 592);
            this.Name = "TorisakiDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "取引先登録";
            this.Load += new System.EventHandler(this.TorisakiDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TorisakiDialog_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TorisakiDialog_KeyPress);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.sendGroupBox.ResumeLayout(false);
            this.sendGroupBox.PerformLayout();
            this.biko3GroupBox.ResumeLayout(false);
            this.biko3GroupBox.PerformLayout();
            this.biko2GroupBox.ResumeLayout(false);
            this.biko2GroupBox.PerformLayout();
            this.bikoGroupBox.ResumeLayout(false);
            this.bikoGroupBox.PerformLayout();
            this.zandakGroupBox.ResumeLayout(false);
            this.zandakGroupBox.PerformLayout();
            this.formGroupBox.ResumeLayout(false);
            this.formGroupBox.PerformLayout();
            this.kkkGroupBox.ResumeLayout(false);
            this.kkkGroupBox.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.calcGroupBox.ResumeLayout(false);
            this.calcGroupBox.PerformLayout();
            this.tnkmodGroupBox.ResumeLayout(false);
            this.tnkmodGroupBox.PerformLayout();
            this.tankaGroupBox.ResumeLayout(false);
            this.tankaGroupBox.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.bankGroupBox.ResumeLayout(false);
            this.bankGroupBox.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.eosGroupBox.ResumeLayout(false);
            this.eosGroupBox.PerformLayout();
            this.sosinGroupBox.ResumeLayout(false);
            this.sosinGroupBox.PerformLayout();
            this.jusinGroupBox.ResumeLayout(false);
            this.jusinGroupBox.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.szetrmGroupBox.ResumeLayout(false);
            this.tokusyoOptionGroupBox.ResumeLayout(false);
            this.tokusyoOptionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tokusyoOptLenNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokusyoOptLenNumericUpDown1)).EndInit();
            this.keppinGroupBox.ResumeLayout(false);
            this.keppinGroupBox.PerformLayout();
            this.denkbnGroupBox.ResumeLayout(false);
            this.denkbnGroupBox.PerformLayout();
            this.seikyusakiGroupBox.ResumeLayout(false);
            this.seikyusakiGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
