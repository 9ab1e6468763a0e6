using System;
using System.ComponentModel;
using System.Windows.Forms;

using FenviVan;

namespace Fine {
    partial class Prg029Form {
        private IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.kbncodTextBox = new FenviVan.NumericTextBox();
            this.kubunButton = new System.Windows.Forms.Button();
            this.kubunLabel = new System.Windows.Forms.Label();
            this.kbnnamTextBox = new FenviVan.MultiByteTextBox();
            this.nextButton = new System.Windows.Forms.Button();
            this.prevButton = new System.Windows.Forms.Button();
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
            this.topPanel.Controls.Add(this.kbncodTextBox);
            this.topPanel.Controls.Add(this.kubunButton);
            this.topPanel.Controls.Add(this.kubunLabel);
            this.topPanel.Controls.Add(this.kbnnamTextBox);
            this.topPanel.Controls.Add(this.nextButton);
            this.topPanel.Controls.Add(this.prevButton);
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
            // 
            // kbncodTextBox
            // 
            this.kbncodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kbncodTextBox.Format = "####";
            this.kbncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kbncodTextBox.Location = new System.Drawing.Point(731, 4);
            this.kbncodTextBox.MaxLength = 4;
            this.kbncodTextBox.Name = "kbncodTextBox";
            this.kbncodTextBox.Sign = false;
            this.kbncodTextBox.Size = new System.Drawing.Size(44, 22);
            this.kbncodTextBox.TabIndex = 16;
            this.kbncodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kbncodTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.kbncodTextBox.DoubleClick += new System.EventHandler(this.kubunButton_Click);
            this.kbncodTextBox.Leave += new System.EventHandler(this.kbncodTextBox_Leave);
            // 
            // kubunButton
            // 
            this.kubunButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kubunButton.Location = new System.Drawing.Point(945, 4);
            this.kubunButton.Name = "kubunButton";
            this.kubunButton.Size = new System.Drawing.Size(22, 22);
            this.kubunButton.TabIndex = 18;
            this.kubunButton.TabStop = false;
            this.kubunButton.Text = "...";
            this.kubunButton.UseVisualStyleBackColor = true;
            this.kubunButton.Click += new System.EventHandler(this.kubunButton_Click);
            // 
            // kubunLabel
            // 
            this.kubunLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kubunLabel.AutoSize = true;
            this.kubunLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kubunLabel.Location = new System.Drawing.Point(675, 8);
            this.kubunLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.kubunLabel.Name = "kubunLabel";
            this.kubunLabel.Size = new System.Drawing.Size(52, 15);
            this.kubunLabel.TabIndex = 15;
            this.kubunLabel.Text = "担当者";
            this.kubunLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kbnnamTextBox
            // 
            this.kbnnamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kbnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kbnnamTextBox.Location = new System.Drawing.Point(775, 4);
            this.kbnnamTextBox.MaxLength = 40;
            this.kbnnamTextBox.Name = "kbnnamTextBox";
            this.kbnnamTextBox.ReadOnly = true;
            this.kbnnamTextBox.Size = new System.Drawing.Size(168, 22);
            this.kbnnamTextBox.TabIndex = 17;
            this.kbnnamTextBox.TabStop = false;
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nextButton.Location = new System.Drawing.Point(990, 4);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(22, 22);
            this.nextButton.TabIndex = 11;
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
            this.prevButton.TabIndex = 10;
            this.prevButton.TabStop = false;
            this.prevButton.Text = "▲";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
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
            this.printMenu.Size = new System.Drawing.Size(233, 48);
            // 
            // printThisMenuItem
            // 
            this.printThisMenuItem.Name = "printThisMenuItem";
            this.printThisMenuItem.Size = new System.Drawing.Size(232, 22);
            this.printThisMenuItem.Text = "この回収予定表を印刷";
            this.printThisMenuItem.Click += new System.EventHandler(this.printThisMenuItem_Click);
            // 
            // printbatchMenuItem
            // 
            this.printbatchMenuItem.Name = "printbatchMenuItem";
            this.printbatchMenuItem.Size = new System.Drawing.Size(232, 22);
            this.printbatchMenuItem.Text = "条件指定で回収予定表を印刷";
            this.printbatchMenuItem.Click += new System.EventHandler(this.printbatchMenuItem_Click);
            // 
            // Prg029Form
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
            this.Name = "Prg029Form";
            this.Text = "回収予定表";
            this.Shown += new System.EventHandler(this.Prg029Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg029Form_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.printMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Button printButton;
        private Button conditionButton;
        private ScrollWnd scrollWnd;
        private Button closeButton;
        private Panel topPanel;
        private Panel bottomPanel;
        private Label conditionLabel;
        private Button recalcButton;
        private Button nextButton;
        private Button prevButton;
        private ContextMenuStrip printMenu;
        private ToolStripMenuItem printThisMenuItem;
        private ToolStripMenuItem printbatchMenuItem;
        private NumericTextBox kbncodTextBox;
        private Button kubunButton;
        private Label kubunLabel;
        private MultiByteTextBox kbnnamTextBox;
    }
}
