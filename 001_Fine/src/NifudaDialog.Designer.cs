using System.Drawing;
using DialogResult = System.Windows.Forms.DialogResult;

namespace Fine
{
    partial class NifudaDialog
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cancelButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.settingCheckBox = new System.Windows.Forms.CheckBox();
            this.meisaiContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meisaiGrid = new FenviVan.HyperGrid();
            this.srcnamTextBox = new FenviVan.MultiByteTextBox();
            this.dkbnamTextBox = new FenviVan.MultiByteTextBox();
            this.dstkbnTextBox = new FenviVan.NumericTextBox();
            this.bincodTextBox = new FenviVan.NumericTextBox();
            this.binnamTextBox = new FenviVan.MultiByteTextBox();
            this.akbnamTextBox = new FenviVan.MultiByteTextBox();
            this.ahnkbnTextBox = new FenviVan.NumericTextBox();
            this.dstcodTextBox = new FenviVan.MultiByteTextBox();
            this.dstnamTextBox = new FenviVan.MultiByteTextBox();
            this.skbnamTextBox = new FenviVan.MultiByteTextBox();
            this.srckbnTextBox = new FenviVan.NumericTextBox();
            this.srccodTextBox = new FenviVan.NumericTextBox();
            this.copyLabel = new System.Windows.Forms.Label();
            this.copyNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.dsscodTextBox = new FenviVan.NumericTextBox();
            this.dssnamTextBox = new FenviVan.MultiByteTextBox();
            this.srscodTextBox = new FenviVan.NumericTextBox();
            this.srsnamTextBox = new FenviVan.MultiByteTextBox();
            this.binkbnButton = new System.Windows.Forms.Button();
            this.destButton = new System.Windows.Forms.Button();
            this.destsButton = new System.Windows.Forms.Button();
            this.sourceButton = new System.Windows.Forms.Button();
            this.sourcesButton = new System.Windows.Forms.Button();
            this.enumSelectBox = new EnumSelectBox();
            this.sourceLabel = new FenviVan.ThreeDLabel();
            this.destLabel = new FenviVan.ThreeDLabel();
            this.binkbnLabel = new FenviVan.ThreeDLabel();
            this.ahnkbnLabel = new FenviVan.ThreeDLabel();
            this.meisaiContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(691, 506);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 30;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // printButton
            // 
            this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.printButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.printButton.Location = new System.Drawing.Point(611, 507);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(72, 28);
            this.printButton.TabIndex = 29;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // settingCheckBox
            // 
            this.settingCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.settingCheckBox.AutoSize = true;
            this.settingCheckBox.Location = new System.Drawing.Point(12, 513);
            this.settingCheckBox.Name = "settingCheckBox";
            this.settingCheckBox.Size = new System.Drawing.Size(86, 19);
            this.settingCheckBox.TabIndex = 26;
            this.settingCheckBox.Text = "印刷設定";
            this.settingCheckBox.UseVisualStyleBackColor = true;
            // 
            // meisaiContextMenuStrip
            // 
            this.meisaiContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertLineMenuItem,
            this.deleteLineMenuItem,
            this.copyLineMenuItem});
            this.meisaiContextMenuStrip.Name = "meisaiContextMenuStrip";
            this.meisaiContextMenuStrip.Size = new System.Drawing.Size(142, 70);
            this.meisaiContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.meisaiContextMenuStrip_Opening);
            // 
            // insertLineMenuItem
            // 
            this.insertLineMenuItem.Name = "insertLineMenuItem";
            this.insertLineMenuItem.Size = new System.Drawing.Size(141, 22);
            this.insertLineMenuItem.Text = "行挿入";
            this.insertLineMenuItem.Click += new System.EventHandler(this.insertLineMenuItem_Click);
            // 
            // deleteLineMenuItem
            // 
            this.deleteLineMenuItem.Name = "deleteLineMenuItem";
            this.deleteLineMenuItem.Size = new System.Drawing.Size(141, 22);
            this.deleteLineMenuItem.Text = "行削除";
            this.deleteLineMenuItem.Click += new System.EventHandler(this.deleteLineMenuItem_Click);
            // 
            // copyLineMenuItem
            // 
            this.copyLineMenuItem.Name = "copyLineMenuItem";
            this.copyLineMenuItem.Size = new System.Drawing.Size(141, 22);
            this.copyLineMenuItem.Text = "上の行を複写";
            this.copyLineMenuItem.Click += new System.EventHandler(this.copyLineMenuItem_Click);
            // 
            // meisaiGrid
            // 
            this.meisaiGrid.DataPos = new System.Drawing.Point(0, 0);
            this.meisaiGrid.DataSize = new System.Drawing.Size(100, 100);
            this.meisaiGrid.DataUnitHeight = 15;
            this.meisaiGrid.DataUnitWidth = 100;
            this.meisaiGrid.FooterHeight = 0;
            this.meisaiGrid.HeaderHeight = 20;
            this.meisaiGrid.Location = new System.Drawing.Point(8, 164);
            this.meisaiGrid.Name = "meisaiGrid";
            this.meisaiGrid.NameWidth = 200;
            this.meisaiGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.meisaiGrid.SelectedColumnIndex = -1;
            this.meisaiGrid.SelectedColumnRecord = null;
            this.meisaiGrid.SelectedRowIndex = -1;
            this.meisaiGrid.SelectedRowRecord = null;
            this.meisaiGrid.Size = new System.Drawing.Size(738, 338);
            this.meisaiGrid.TabIndex = 25;
            this.meisaiGrid.Text = "hyperGrid1";
            this.meisaiGrid.CellValueNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueNeeded);
            this.meisaiGrid.CellFunctionKeyDown += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellFunctionKeyDown);
            this.meisaiGrid.CellValidating += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValidating);
            this.meisaiGrid.CellValueChanged += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellValueChanged);
            this.meisaiGrid.CellClick += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellClick);
            this.meisaiGrid.CellEntering += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_CellEntering);
            this.meisaiGrid.NewRowNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(this.meisaiGrid_NewRowNeeded);
            // 
            // srcnamTextBox
            // 
            this.srcnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.srcnamTextBox.Location = new System.Drawing.Point(236, 87);
            this.srcnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.srcnamTextBox.Name = "srcnamTextBox";
            this.srcnamTextBox.ReadOnly = true;
            this.srcnamTextBox.Size = new System.Drawing.Size(328, 22);
            this.srcnamTextBox.TabIndex = 17;
            this.srcnamTextBox.TabStop = false;
            // 
            // dkbnamTextBox
            // 
            this.dkbnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.dkbnamTextBox.Location = new System.Drawing.Point(104, 38);
            this.dkbnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dkbnamTextBox.Name = "dkbnamTextBox";
            this.dkbnamTextBox.ReadOnly = true;
            this.dkbnamTextBox.Size = new System.Drawing.Size(63, 22);
            this.dkbnamTextBox.TabIndex = 6;
            this.dkbnamTextBox.TabStop = false;
            // 
            // dstkbnTextBox
            // 
            this.dstkbnTextBox.Format = "0";
            this.dstkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dstkbnTextBox.Location = new System.Drawing.Point(88, 38);
            this.dstkbnTextBox.MaxLength = 1;
            this.dstkbnTextBox.Name = "dstkbnTextBox";
            this.dstkbnTextBox.Sign = false;
            this.dstkbnTextBox.Size = new System.Drawing.Size(17, 22);
            this.dstkbnTextBox.TabIndex = 5;
            this.dstkbnTextBox.Text = "0";
            this.dstkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dstkbnTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.dstkbnTextBox.TextChanged += new System.EventHandler(this.dstkbnTextBox_TextChanged);
            this.dstkbnTextBox.Enter += new System.EventHandler(this.dstkbnTextBox_Enter);
            this.dstkbnTextBox.Leave += new System.EventHandler(this.dstkbnTextBox_Leave);
            // 
            // bincodTextBox
            // 
            this.bincodTextBox.Format = "####";
            this.bincodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bincodTextBox.Location = new System.Drawing.Point(88, 10);
            this.bincodTextBox.MaxLength = 4;
            this.bincodTextBox.Name = "bincodTextBox";
            this.bincodTextBox.Sign = false;
            this.bincodTextBox.Size = new System.Drawing.Size(48, 22);
            this.bincodTextBox.TabIndex = 1;
            this.bincodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bincodTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.bincodTextBox.DoubleClick += new System.EventHandler(this.binkbnButton_Click);
            this.bincodTextBox.Leave += new System.EventHandler(this.bincodTextBox_Leave);
            // 
            // binnamTextBox
            // 
            this.binnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.binnamTextBox.Location = new System.Drawing.Point(135, 10);
            this.binnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.binnamTextBox.Name = "binnamTextBox";
            this.binnamTextBox.ReadOnly = true;
            this.binnamTextBox.Size = new System.Drawing.Size(168, 22);
            this.binnamTextBox.TabIndex = 2;
            this.binnamTextBox.TabStop = false;
            // 
            // akbnamTextBox
            // 
            this.akbnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.akbnamTextBox.Location = new System.Drawing.Point(104, 136);
            this.akbnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.akbnamTextBox.Name = "akbnamTextBox";
            this.akbnamTextBox.ReadOnly = true;
            this.akbnamTextBox.Size = new System.Drawing.Size(63, 22);
            this.akbnamTextBox.TabIndex = 24;
            this.akbnamTextBox.TabStop = false;
            this.akbnamTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ahnkbnTextBox
            // 
            this.ahnkbnTextBox.Format = "0";
            this.ahnkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ahnkbnTextBox.Location = new System.Drawing.Point(88, 136);
            this.ahnkbnTextBox.MaxLength = 1;
            this.ahnkbnTextBox.Name = "ahnkbnTextBox";
            this.ahnkbnTextBox.Sign = false;
            this.ahnkbnTextBox.Size = new System.Drawing.Size(17, 22);
            this.ahnkbnTextBox.TabIndex = 23;
            this.ahnkbnTextBox.Text = "0";
            this.ahnkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ahnkbnTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.ahnkbnTextBox.TextChanged += new System.EventHandler(this.ahnkbnTextBox_TextChanged);
            this.ahnkbnTextBox.Enter += new System.EventHandler(this.ahnkbnTextBox_Enter);
            this.ahnkbnTextBox.Leave += new System.EventHandler(this.ahnkbnTextBox_Leave);
            // 
            // dstcodTextBox
            // 
            this.dstcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dstcodTextBox.Location = new System.Drawing.Point(166, 38);
            this.dstcodTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dstcodTextBox.MaxLength = 8;
            this.dstcodTextBox.Name = "dstcodTextBox";
            this.dstcodTextBox.Size = new System.Drawing.Size(71, 22);
            this.dstcodTextBox.TabIndex = 7;
            this.dstcodTextBox.DoubleClick += new System.EventHandler(this.destButton_Click);
            this.dstcodTextBox.Leave += new System.EventHandler(this.dstcodTextBox_Leave);
            // 
            // dstnamTextBox
            // 
            this.dstnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.dstnamTextBox.Location = new System.Drawing.Point(236, 38);
            this.dstnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dstnamTextBox.Name = "dstnamTextBox";
            this.dstnamTextBox.ReadOnly = true;
            this.dstnamTextBox.Size = new System.Drawing.Size(328, 22);
            this.dstnamTextBox.TabIndex = 8;
            this.dstnamTextBox.TabStop = false;
            // 
            // skbnamTextBox
            // 
            this.skbnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.skbnamTextBox.Location = new System.Drawing.Point(104, 87);
            this.skbnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.skbnamTextBox.Name = "skbnamTextBox";
            this.skbnamTextBox.ReadOnly = true;
            this.skbnamTextBox.Size = new System.Drawing.Size(63, 22);
            this.skbnamTextBox.TabIndex = 15;
            this.skbnamTextBox.TabStop = false;
            // 
            // srckbnTextBox
            // 
            this.srckbnTextBox.Format = "0";
            this.srckbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.srckbnTextBox.Location = new System.Drawing.Point(88, 87);
            this.srckbnTextBox.MaxLength = 1;
            this.srckbnTextBox.Name = "srckbnTextBox";
            this.srckbnTextBox.Sign = false;
            this.srckbnTextBox.Size = new System.Drawing.Size(17, 22);
            this.srckbnTextBox.TabIndex = 14;
            this.srckbnTextBox.Text = "0";
            this.srckbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.srckbnTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.srckbnTextBox.TextChanged += new System.EventHandler(this.srckbnTextBox_TextChanged);
            this.srckbnTextBox.Enter += new System.EventHandler(this.srckbnTextBox_Enter);
            this.srckbnTextBox.Leave += new System.EventHandler(this.srckbnTextBox_Leave);
            // 
            // srccodTextBox
            // 
            this.srccodTextBox.Format = "#####";
            this.srccodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.srccodTextBox.Location = new System.Drawing.Point(166, 87);
            this.srccodTextBox.MaxLength = 5;
            this.srccodTextBox.Name = "srccodTextBox";
            this.srccodTextBox.Sign = false;
            this.srccodTextBox.Size = new System.Drawing.Size(71, 22);
            this.srccodTextBox.TabIndex = 16;
            this.srccodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.srccodTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.srccodTextBox.DoubleClick += new System.EventHandler(this.sourceButton_Click);
            this.srccodTextBox.Leave += new System.EventHandler(this.srccodTextBox_Leave);
            // 
            // copyLabel
            // 
            this.copyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.copyLabel.AutoSize = true;
            this.copyLabel.Location = new System.Drawing.Point(143, 516);
            this.copyLabel.Name = "copyLabel";
            this.copyLabel.Size = new System.Drawing.Size(37, 15);
            this.copyLabel.TabIndex = 27;
            this.copyLabel.Text = "部数";
            // 
            // copyNumericUpDown
            // 
            this.copyNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.copyNumericUpDown.Location = new System.Drawing.Point(186, 511);
            this.copyNumericUpDown.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.copyNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.copyNumericUpDown.Name = "copyNumericUpDown";
            this.copyNumericUpDown.Size = new System.Drawing.Size(40, 22);
            this.copyNumericUpDown.TabIndex = 28;
            this.copyNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.copyNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dsscodTextBox
            // 
            this.dsscodTextBox.Format = "#####";
            this.dsscodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dsscodTextBox.Location = new System.Drawing.Point(166, 59);
            this.dsscodTextBox.MaxLength = 5;
            this.dsscodTextBox.Name = "dsscodTextBox";
            this.dsscodTextBox.Sign = false;
            this.dsscodTextBox.Size = new System.Drawing.Size(71, 22);
            this.dsscodTextBox.TabIndex = 10;
            this.dsscodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dsscodTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.dsscodTextBox.DoubleClick += new System.EventHandler(this.destsButton_Click);
            this.dsscodTextBox.Leave += new System.EventHandler(this.dsscodTextBox_Leave);
            // 
            // dssnamTextBox
            // 
            this.dssnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.dssnamTextBox.Location = new System.Drawing.Point(236, 59);
            this.dssnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dssnamTextBox.Name = "dssnamTextBox";
            this.dssnamTextBox.ReadOnly = true;
            this.dssnamTextBox.Size = new System.Drawing.Size(328, 22);
            this.dssnamTextBox.TabIndex = 11;
            this.dssnamTextBox.TabStop = false;
            // 
            // srscodTextBox
            // 
            this.srscodTextBox.Format = "#####";
            this.srscodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.srscodTextBox.Location = new System.Drawing.Point(166, 108);
            this.srscodTextBox.MaxLength = 5;
            this.srscodTextBox.Name = "srscodTextBox";
            this.srscodTextBox.Sign = false;
            this.srscodTextBox.Size = new System.Drawing.Size(71, 22);
            this.srscodTextBox.TabIndex = 19;
            this.srscodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.srscodTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.srscodTextBox.DoubleClick += new System.EventHandler(this.sourcesButton_Click);
            this.srscodTextBox.Leave += new System.EventHandler(this.srscodTextBox_Leave);
            // 
            // srsnamTextBox
            // 
            this.srsnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.srsnamTextBox.Location = new System.Drawing.Point(236, 108);
            this.srsnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.srsnamTextBox.Name = "srsnamTextBox";
            this.srsnamTextBox.ReadOnly = true;
            this.srsnamTextBox.Size = new System.Drawing.Size(328, 22);
            this.srsnamTextBox.TabIndex = 20;
            this.srsnamTextBox.TabStop = false;
            // 
            // binkbnButton
            // 
            this.binkbnButton.Location = new System.Drawing.Point(303, 10);
            this.binkbnButton.Name = "binkbnButton";
            this.binkbnButton.Size = new System.Drawing.Size(22, 22);
            this.binkbnButton.TabIndex = 3;
            this.binkbnButton.TabStop = false;
            this.binkbnButton.Text = "...";
            this.binkbnButton.UseVisualStyleBackColor = true;
            this.binkbnButton.Click += new System.EventHandler(this.binkbnButton_Click);
            // 
            // destButton
            // 
            this.destButton.Location = new System.Drawing.Point(564, 38);
            this.destButton.Name = "destButton";
            this.destButton.Size = new System.Drawing.Size(22, 22);
            this.destButton.TabIndex = 9;
            this.destButton.TabStop = false;
            this.destButton.Text = "...";
            this.destButton.UseVisualStyleBackColor = true;
            this.destButton.Click += new System.EventHandler(this.destButton_Click);
            // 
            // destsButton
            // 
            this.destsButton.Location = new System.Drawing.Point(564, 59);
            this.destsButton.Name = "destsButton";
            this.destsButton.Size = new System.Drawing.Size(22, 22);
            this.destsButton.TabIndex = 12;
            this.destsButton.TabStop = false;
            this.destsButton.Text = "...";
            this.destsButton.UseVisualStyleBackColor = true;
            this.destsButton.Click += new System.EventHandler(this.destsButton_Click);
            // 
            // sourceButton
            // 
            this.sourceButton.Location = new System.Drawing.Point(564, 87);
            this.sourceButton.Name = "sourceButton";
            this.sourceButton.Size = new System.Drawing.Size(22, 22);
            this.sourceButton.TabIndex = 18;
            this.sourceButton.TabStop = false;
            this.sourceButton.Text = "...";
            this.sourceButton.UseVisualStyleBackColor = true;
            this.sourceButton.Click += new System.EventHandler(this.sourceButton_Click);
            // 
            // sourcesButton
            // 
            this.sourcesButton.Location = new System.Drawing.Point(564, 108);
            this.sourcesButton.Name = "sourcesButton";
            this.sourcesButton.Size = new System.Drawing.Size(22, 22);
            this.sourcesButton.TabIndex = 21;
            this.sourcesButton.TabStop = false;
            this.sourcesButton.Text = "...";
            this.sourcesButton.UseVisualStyleBackColor = true;
            this.sourcesButton.Click += new System.EventHandler(this.sourcesButton_Click);
            // 
            // enumSelectBox
            // 
            this.enumSelectBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.enumSelectBox.Kind = 0;
            this.enumSelectBox.Location = new System.Drawing.Point(691, 109);
            this.enumSelectBox.Name = "enumSelectBox";
            this.enumSelectBox.SelectedIndex = 0;
            this.enumSelectBox.Size = new System.Drawing.Size(28, 34);
            this.enumSelectBox.TabIndex = 31;
            this.enumSelectBox.Visible = false;
            this.enumSelectBox.SelectedIndexChanged += new System.EventHandler(this.enumSelectBox_SelectedIndexChanged);
            // 
            // sourceLabel
            // 
            this.sourceLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.sourceLabel.BackColor = System.Drawing.Color.FromArgb(160, 202, 240);
            this.sourceLabel.EvenAlignment = true;
            this.sourceLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sourceLabel.FrameStyle = FenviVan.DrawFrameStyle.LeftTop;
            this.sourceLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.sourceLabel.Location = new System.Drawing.Point(8, 87);
            this.sourceLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Size = new System.Drawing.Size(80, 22);
            this.sourceLabel.TabIndex = 13;
            this.sourceLabel.TabStop = false;
            this.sourceLabel.Text = "発送人";
            // 
            // destLabel
            // 
            this.destLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.destLabel.BackColor = System.Drawing.Color.FromArgb(160, 202, 240);
            this.destLabel.EvenAlignment = true;
            this.destLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.destLabel.FrameStyle = FenviVan.DrawFrameStyle.LeftTop;
            this.destLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.destLabel.Location = new System.Drawing.Point(8, 38);
            this.destLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.destLabel.Name = "destLabel";
            this.destLabel.Size = new System.Drawing.Size(80, 22);
            this.destLabel.TabIndex = 4;
            this.destLabel.TabStop = false;
            this.destLabel.Text = "出荷先";
            // 
            // binkbnLabel
            // 
            this.binkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.binkbnLabel.BackColor = System.Drawing.Color.FromArgb(160, 202, 240);
            this.binkbnLabel.EvenAlignment = true;
            this.binkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.binkbnLabel.FrameStyle = FenviVan.DrawFrameStyle.LeftTop;
            this.binkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.binkbnLabel.Location = new System.Drawing.Point(8, 10);
            this.binkbnLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.binkbnLabel.Name = "binkbnLabel";
            this.binkbnLabel.Size = new System.Drawing.Size(80, 22);
            this.binkbnLabel.TabIndex = 0;
            this.binkbnLabel.TabStop = false;
            this.binkbnLabel.Text = "運送便";
            // 
            // ahnkbnLabel
            // 
            this.ahnkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.ahnkbnLabel.BackColor = System.Drawing.Color.FromArgb(160, 202, 240);
            this.ahnkbnLabel.EvenAlignment = true;
            this.ahnkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ahnkbnLabel.FrameStyle = FenviVan.DrawFrameStyle.LeftTop;
            this.ahnkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.ahnkbnLabel.Location = new System.Drawing.Point(8, 136);
            this.ahnkbnLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
            this.ahnkbnLabel.Name = "ahnkbnLabel";
            this.ahnkbnLabel.Size = new System.Drawing.Size(80, 22);
            this.ahnkbnLabel.TabIndex = 22;
            this.ahnkbnLabel.TabStop = false;
            this.ahnkbnLabel.Text = "相手品番";
            // 
            // NifudaDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(176, 208, 192);
            this.ClientSize = new System.Drawing.Size(768, 538);
            this.Controls.Add(this.enumSelectBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.copyNumericUpDown);
            this.Controls.Add(this.settingCheckBox);
            this.Controls.Add(this.sourcesButton);
            this.Controls.Add(this.sourceButton);
            this.Controls.Add(this.destsButton);
            this.Controls.Add(this.destButton);
            this.Controls.Add(this.binkbnButton);
            this.Controls.Add(this.srscodTextBox);
            this.Controls.Add(this.srsnamTextBox);
            this.Controls.Add(this.dsscodTextBox);
            this.Controls.Add(this.dssnamTextBox);
            this.Controls.Add(this.copyLabel);
            this.Controls.Add(this.srccodTextBox);
            this.Controls.Add(this.skbnamTextBox);
            this.Controls.Add(this.srckbnTextBox);
            this.Controls.Add(this.sourceLabel);
            this.Controls.Add(this.meisaiGrid);
            this.Controls.Add(this.srcnamTextBox);
            this.Controls.Add(this.dkbnamTextBox);
            this.Controls.Add(this.dstkbnTextBox);
            this.Controls.Add(this.destLabel);
            this.Controls.Add(this.bincodTextBox);
            this.Controls.Add(this.binkbnLabel);
            this.Controls.Add(this.binnamTextBox);
            this.Controls.Add(this.akbnamTextBox);
            this.Controls.Add(this.ahnkbnTextBox);
            this.Controls.Add(this.ahnkbnLabel);
            this.Controls.Add(this.dstcodTextBox);
            this.Controls.Add(this.dstnamTextBox);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NifudaDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "荷札";
            this.Load += new System.EventHandler(this.NifudaDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NifudaDialog_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NifudaDialog_KeyPress);
            this.meisaiContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.copyNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button printButton;
        private FenviVan.MultiByteTextBox dstcodTextBox;
        private FenviVan.MultiByteTextBox dstnamTextBox;
        private FenviVan.ThreeDLabel ahnkbnLabel;
        private FenviVan.NumericTextBox ahnkbnTextBox;
        private FenviVan.MultiByteTextBox akbnamTextBox;
        private FenviVan.ThreeDLabel binkbnLabel;
        private FenviVan.MultiByteTextBox binnamTextBox;
        private FenviVan.NumericTextBox bincodTextBox;
        private FenviVan.MultiByteTextBox dkbnamTextBox;
        private FenviVan.NumericTextBox dstkbnTextBox;
        private FenviVan.ThreeDLabel destLabel;
        private System.Windows.Forms.CheckBox settingCheckBox;
        private FenviVan.MultiByteTextBox srcnamTextBox;
        private FenviVan.HyperGrid meisaiGrid;
        private EnumSelectBox enumSelectBox;
        private System.Windows.Forms.ContextMenuStrip meisaiContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem insertLineMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteLineMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyLineMenuItem;
        private FenviVan.MultiByteTextBox skbnamTextBox;
        private FenviVan.NumericTextBox srckbnTextBox;
        private FenviVan.ThreeDLabel sourceLabel;
        private FenviVan.NumericTextBox srccodTextBox;
        private System.Windows.Forms.Label copyLabel;
        private System.Windows.Forms.NumericUpDown copyNumericUpDown;
        private FenviVan.NumericTextBox dsscodTextBox;
        private FenviVan.MultiByteTextBox dssnamTextBox;
        private FenviVan.NumericTextBox srscodTextBox;
        private FenviVan.MultiByteTextBox srsnamTextBox;
        private System.Windows.Forms.Button binkbnButton;
        private System.Windows.Forms.Button destButton;
        private System.Windows.Forms.Button destsButton;
        private System.Windows.Forms.Button sourceButton;
        private System.Windows.Forms.Button sourcesButton;

        public short BinCode
        {
            set { this.bincod = value; }
        }

        public byte DestKubun
        {
            set { this.dstkbn = value; }
        }

        public string DestCode
        {
            set { this.dstcod = value; }
        }

        public short DestSubCode
        {
            set { this.dsscod = value; }
        }

        public byte SourceKubun
        {
            set { this.srckbn = value; }
        }

        public string SourceCode
        {
            set { this.srccod = value; }
        }

        public short SourceSubCode
        {
            set { this.srscod = value; }
        }

        public string BinName
        {
            get { return this.binName; }
        }

        public string DestName
        {
            get { return this.destName; }
        }

        public string DestAdres1
        {
            get { return this.destAdres1; }
        }

        public string DestAdres2
        {
            get { return this.destAdres2; }
        }

        public string SourceName
        {
            get { return this.sourceName; }
        }

        public string SourceAdres1
        {
            get { return this.sourceAdres1; }
        }

        public string SourceAdres2
        {
            get { return this.sourceAdres2; }
        }

        public byte AiteHinbanKubun
        {
            get { return this.ahnkbn; }
        }

        public int Copy
        {
            get { return (int)this.copyNumericUpDown.Value; }
        }

        public bool NeedSetting
        {
            get { return this.settingCheckBox.Checked; }
        }


        private short bincod;
        private byte dstkbn;
        private byte dsttkb;
        private short dsscod;
        private byte srckbn;
        private byte srctkb;
        private short srscod;
        private Font drawFont;

        int maxLine = 6;
        byte binKubunID = 8;        // 運送便
        private string dstcod = "";
        private string srccod = "";
        byte ahnkbn = (byte)1;      // 相手品番区分
        private System.Collections.Generic.List<NIFUDAREC> nifudaRecList = new System.Collections.Generic.List<NIFUDAREC>();

        // 荷札明細レコード
        public class NIFUDAREC
        {
            public string shncod = "";
            public string hinban = "";
            public string aitecd = "";
            public string shnnam1 = "";
            public string shnnam2 = "";
            public decimal suryo = default(decimal);

            public void Clear()
            {
                this.shncod = "";
                this.hinban = "";
                this.aitecd = "";
                this.shnnam1 = "";
                this.shnnam2 = "";
                this.suryo = default(decimal);
            }

            public object Clone()
            {
                return this.MemberwiseClone();
            }
        }

        public System.Collections.Generic.List<NIFUDAREC> NifudaRecList
        {
            get { return this.nifudaRecList; }
        }

        private string binName = "";
        private string destName = "";
        private string destAdres1 = "";
        private string destAdres2 = "";
        private string sourceName = "";
        private string sourceAdres1 = "";
        private string sourceAdres2 = "";

        private KubunMst kubunMst = new KubunMst();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private HassosakiMst hassosakiMst = new HassosakiMst();
        private SyohinMst syohinMst = new SyohinMst();
        private TokusyoMst tokusyoMst = new TokusyoMst();
    }
}
