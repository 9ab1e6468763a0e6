namespace Fine
{
    partial class Prg045Form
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
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.irisuTextBox = new FenviVan.NumericTextBox();
            this.kikakuTextBox = new FenviVan.MultiByteTextBox();
            this.nextButton = new System.Windows.Forms.Button();
            this.prevButton = new System.Windows.Forms.Button();
            this.syohinButton = new System.Windows.Forms.Button();
            this.syohinLabel = new System.Windows.Forms.Label();
            this.shnnamTextBox = new FenviVan.MultiByteTextBox();
            this.shncodTextBox = new System.Windows.Forms.TextBox();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printbatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.printMenu.SuspendLayout();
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
            this.closeButton.Location = new System.Drawing.Point(184, 3);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 24);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            //
            // topPanel
            //
            this.topPanel.Controls.Add(this.irisuTextBox);
            this.topPanel.Controls.Add(this.kikakuTextBox);
            this.topPanel.Controls.Add(this.nextButton);
            this.topPanel.Controls.Add(this.prevButton);
            this.topPanel.Controls.Add(this.syohinButton);
            this.topPanel.Controls.Add(this.syohinLabel);
            this.topPanel.Controls.Add(this.shnnamTextBox);
            this.topPanel.Controls.Add(this.shncodTextBox);
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
            //
            // irisuTextBox
            //
            this.irisuTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.irisuTextBox.Format = "#,###,###";
            this.irisuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.irisuTextBox.Location = new System.Drawing.Point(856, 4);
            this.irisuTextBox.MaxLength = 9;
            this.irisuTextBox.Name = "irisuTextBox";
            this.irisuTextBox.ReadOnly = true;
            this.irisuTextBox.Sign = false;
            this.irisuTextBox.Size = new System.Drawing.Size(87, 22);
            this.irisuTextBox.TabIndex = 12;
            this.irisuTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.irisuTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            //
            // kikakuTextBox
            //
            this.kikakuTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kikakuTextBox.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.kikakuTextBox.Location = new System.Drawing.Point(720, 4);
            this.kikakuTextBox.MaxLength = 16;
            this.kikakuTextBox.Name = "kikakuTextBox";
            this.kikakuTextBox.ReadOnly = true;
            this.kikakuTextBox.Size = new System.Drawing.Size(136, 22);
            this.kikakuTextBox.TabIndex = 11;
            //
            // nextButton
            //
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nextButton.Location = new System.Drawing.Point(990, 4);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(22, 22);
            this.nextButton.TabIndex = 7;
            this.nextButton.TabStop = false;
            this.nextButton.Text = "▼";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            //
            // prevButton
            //
            this.prevButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prevButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.prevButton.Location = new System.Drawing.Point(968, 4);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(22, 22);
            this.prevButton.TabIndex = 6;
            this.prevButton.TabStop = false;
            this.prevButton.Text = "▲";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            //
            // syohinButton
            //
            this.syohinButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.syohinButton.Location = new System.Drawing.Point(946, 4);
            this.syohinButton.Name = "syohinButton";
            this.syohinButton.Size = new System.Drawing.Size(22, 22);
            this.syohinButton.TabIndex = 5;
            this.syohinButton.TabStop = false;
            this.syohinButton.Text = "...";
            this.syohinButton.UseVisualStyleBackColor = true;
            this.syohinButton.Click += new System.EventHandler(this.syohinButton_Click);
            //
            // syohinLabel
            //
            this.syohinLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.syohinLabel.AutoSize = true;
            this.syohinLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.syohinLabel.Location = new System.Drawing.Point(219, 8);
            this.syohinLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.syohinLabel.Name = "syohinLabel";
            this.syohinLabel.Size = new System.Drawing.Size(37, 15);
            this.syohinLabel.TabIndex = 2;
            this.syohinLabel.Text = "商品";
            //
            // shnnamTextBox
            //
            this.shnnamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.shnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shnnamTextBox.Location = new System.Drawing.Point(392, 4);
            this.shnnamTextBox.MaxLength = 40;
            this.shnnamTextBox.Name = "shnnamTextBox";
            this.shnnamTextBox.ReadOnly = true;
            this.shnnamTextBox.Size = new System.Drawing.Size(328, 22);
            this.shnnamTextBox.TabIndex = 4;
            this.shnnamTextBox.TabStop = false;
            //
            // shncodTextBox
            //
            this.shncodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.shncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.shncodTextBox.Location = new System.Drawing.Point(256, 4);
            this.shncodTextBox.MaxLength = 16;
            this.shncodTextBox.Name = "shncodTextBox";
            this.shncodTextBox.Size = new System.Drawing.Size(136, 22);
            this.shncodTextBox.TabIndex = 3;
            this.shncodTextBox.DoubleClick += new System.EventHandler(this.syohinButton_Click);
            this.shncodTextBox.Leave += new System.EventHandler(this.shncodTextBox_Leave);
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
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            //
            // printMenu
            //
            this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printThisMenuItem,
            this.printbatchMenuItem});
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new System.Drawing.Size(221, 48);
            //
            // printThisMenuItem
            //
            this.printThisMenuItem.Name = "printThisMenuItem";
            this.printThisMenuItem.Size = new System.Drawing.Size(220, 22);
            this.printThisMenuItem.Text = "この商品台帳を印刷";
            this.printThisMenuItem.Click += new System.EventHandler(this.printThisMenuItem_Click);
            //
            // printbatchMenuItem
            //
            this.printbatchMenuItem.Name = "printbatchMenuItem";
            this.printbatchMenuItem.Size = new System.Drawing.Size(220, 22);
            this.printbatchMenuItem.Text = "条件指定で商品台帳を印刷";
            this.printbatchMenuItem.Click += new System.EventHandler(this.printbatchMenuItem_Click);
            //
            // Prg045Form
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
            this.Name = "Prg045Form";
            this.Text = "商品台帳";
            this.Shown += new System.EventHandler(this.Prg045Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg045Form_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.printMenu.ResumeLayout(false);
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
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button prevButton;
        private System.Windows.Forms.Button syohinButton;
        private System.Windows.Forms.Label syohinLabel;
        private FenviVan.MultiByteTextBox shnnamTextBox;
        private System.Windows.Forms.TextBox shncodTextBox;
        private System.Windows.Forms.ContextMenuStrip printMenu;
        private System.Windows.Forms.ToolStripMenuItem printThisMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printbatchMenuItem;
        private FenviVan.NumericTextBox irisuTextBox;
        private FenviVan.MultiByteTextBox kikakuTextBox;
    }
}
