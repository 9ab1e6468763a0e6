/*
 * Shows, for one customer code and one delivery date, the Hanbai rows whose suryo is below jsuryo,
 * in a scrolling grid, and can print them or write them to a file. When the form is first shown
 * the condition dialog opens, and cancelling it closes the form. Typing a code, using the picker
 * or stepping with the prev/next buttons fills the code and name boxes and then calls
 * recalcButton_Click, which rebuilds syukeiRecList through CreateSyukeiRecList. The grid's draw
 * handlers, printing and Export all read that same list. Printing also uses the trdkbn value that
 * the last query left behind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using FenviVan;

namespace Fine
{
    public class Prg084Form : System.Windows.Forms.Form
    {
        #region 初期化

        /// <summary>
        /// Holds the Clone of MyApplication.Conditions that is taken each time the condition dialog
        /// is accepted.
        /// </summary>
        private Conditions conditions;
        /// <summary>
        /// The delivery date read from the accepted conditions. It feeds the query, the condition
        /// label, printing and the header line of the export file.
        /// </summary>
        private DateTime nouhzk;
        /// <summary>
        /// Fixed at 1. It indexes CompanySetting.tcdime and the hizuke table and is passed to every
        /// master lookup, although the Hanbai queries write tskkbn = 1 into their SQL text
        /// directly.
        /// </summary>
        private byte tskkbn = 1;
        /// <summary>
        /// Set to 1 or 2 by CreateSyukeiRecList, depending on which query found rows, and handed to
        /// the report. After a search that finds nothing it stays at 2, and clearing the list on an
        /// empty name leaves it unchanged.
        /// </summary>
        private byte trdkbn = 1;
        /// <summary>
        /// Re-entrancy guard for recalcButton_Click, so that a recalculation started while another
        /// is running returns at once.
        /// </summary>
        private bool syukeiNow = false;
        /// <summary>
        /// The rows currently shown. Drawing, printing and export all read it, and the list is
        /// cleared and refilled in place rather than replaced.
        /// </summary>
        private List<HANBAIREC> syukeiRecList = new List<HANBAIREC>();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();

        /// <summary>
        /// Fixed-pitch font, so that one measured character advance can size every column.
        /// </summary>
        private Font drawFont;
        /// <summary>
        /// Holds the title and data cell rectangles that the draw handlers offset by scroll
        /// position and row.
        /// </summary>
        private ScrollWndField scrollWndField;

        /// <summary>
        /// Sets up the IME, the label text and the grid column layout. The grid starts with zero
        /// rows until a customer is chosen.
        /// </summary>
        public Prg084Form(string[] args)
        {
            // このメソッドは、ユーザー インターフェイス デザイナで必要です。
            InitializeComponent();

            this.tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];
            this.torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);


            this.drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11));
            // MeasureString adds padding to each measurement, so subtracting the width of "M" from
            // that of "MM" leaves one character's advance. For example, 22 minus 14 gives a unit
            // of 8.
            Int32 dataUnitWidth = (Int32)this.scrollWnd.CreateGraphics().MeasureString("MM", this.drawFont).Width - (Int32)this.scrollWnd.CreateGraphics().MeasureString("M", this.drawFont).Width;
            // Height is cast to an integer before scaling. A text height of 15 gives 15 * 14 / 10
            // + 1 = 22, which is used both for the header and for each data row.
            Int32 headerHeight = (Int32)this.scrollWnd.CreateGraphics().MeasureString("M", this.drawFont).Height * 14 / 10 + 1;
            this.scrollWndField = new ScrollWndField(dataUnitWidth, headerHeight);

            // The fourth argument differs per column and looks like a width in character units.
            // The last column has width 0 and is stretched to the window edge at draw time. The
            // final argument is visibility, so the 規格 and 入り数 columns appear only when their
            // CompanySetting flag equals 1.
            this.scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "コード", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "支店名", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 3, 1, 0.3, 0, 0.3, 0, "行", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 16, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "受注数量", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "納品数量", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "欠品数量", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 6, 1, 0.3, 0, 0.3, 0, "理由", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

            // Data fields must match the title fields one for one and in the same order.
            // scrollWnd_DrawData picks a column's content by its index in DataFields, hidden
            // fields included, so inserting or reordering a field shifts every case of its switch.
            this.scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            this.scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "コード", true);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "支店名", true);
            this.scrollWndField.AddDataField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, "伝票番号", true);
            this.scrollWndField.AddDataField("H", 0, 0, 3, 1, 0.3, 0, 0.3, 0, "行", true);
            this.scrollWndField.AddDataField("H", 0, 0, 16, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            this.scrollWndField.AddDataField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            this.scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", CompanySetting.kkkkbn == 1);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", CompanySetting.irskbn == 1);
            this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "受注数量", true);
            this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "納品数量", true);
            this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "欠品数量", true);
            this.scrollWndField.AddDataField("H", 0, 0, 6, 1, 0.3, 0, 0.3, 0, "理由", true);
            this.scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

            // Must run before NameWidth and DataWidth are read below.
            this.scrollWndField.RecalcLayout();

            this.scrollWnd.HeaderHeight = headerHeight;
            this.scrollWnd.NameWidth = this.scrollWndField.NameWidth;
            this.scrollWnd.DataUnitWidth = dataUnitWidth;
            this.scrollWnd.DataUnitHeight = headerHeight;
            // Rounds the data width up to whole units. A DataWidth of 800 with a unit of 8 gives
            // 799 / 8 + 1 = 100, and a width of 801 gives 101.
            this.scrollWnd.DataSize = new Size((this.scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, 0);
        }

        /// <summary>
        /// Passes the form itself as sender, so cancelling this first condition dialog closes the
        /// form.
        /// </summary>
        private void Prg083Form_Shown(object sender, EventArgs e)
        {
            this.conditionButton_Click(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button conditionButton;
        private ScrollWnd scrollWnd;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label conditionLabel;
        private System.Windows.Forms.Button recalcButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button prevButton;
        private System.Windows.Forms.Button torisakiButton;
        private System.Windows.Forms.Label torisakiLabel;
        private FenviVan.MultiByteTextBox tsknamTextBox;
        private System.Windows.Forms.TextBox tskcodTextBox;
        private System.Windows.Forms.Button fileButton;


        /// <summary>
        /// Besides layout, this wires the event handlers: double-click and Leave on the code box,
        /// the four grid draw events, Shown and KeyPress. KeyPreview lets the form see Enter before
        /// the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.nextButton = new System.Windows.Forms.Button();
            this.prevButton = new System.Windows.Forms.Button();
            this.torisakiButton = new System.Windows.Forms.Button();
            this.torisakiLabel = new System.Windows.Forms.Label();
            this.tsknamTextBox = new FenviVan.MultiByteTextBox();
            this.tskcodTextBox = new System.Windows.Forms.TextBox();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.fileButton = new System.Windows.Forms.Button();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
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
            this.closeButton.Location = new System.Drawing.Point(272, 3);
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
            this.topPanel.Controls.Add(this.nextButton);
            this.topPanel.Controls.Add(this.prevButton);
            this.topPanel.Controls.Add(this.torisakiButton);
            this.topPanel.Controls.Add(this.torisakiLabel);
            this.topPanel.Controls.Add(this.tsknamTextBox);
            this.topPanel.Controls.Add(this.tskcodTextBox);
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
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
            // torisakiButton
            // 
            this.torisakiButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.torisakiButton.Location = new System.Drawing.Point(946, 4);
            this.torisakiButton.Name = "torisakiButton";
            this.torisakiButton.Size = new System.Drawing.Size(22, 22);
            this.torisakiButton.TabIndex = 5;
            this.torisakiButton.TabStop = false;
            this.torisakiButton.Text = "...";
            this.torisakiButton.UseVisualStyleBackColor = true;
            this.torisakiButton.Click += new System.EventHandler(this.torisakiButton_Click);
            // 
            // torisakiLabel
            // 
            this.torisakiLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.torisakiLabel.AutoSize = true;
            this.torisakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.torisakiLabel.Location = new System.Drawing.Point(621, 8);
            this.torisakiLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.torisakiLabel.Name = "torisakiLabel";
            this.torisakiLabel.Size = new System.Drawing.Size(52, 15);
            this.torisakiLabel.TabIndex = 2;
            this.torisakiLabel.Text = "取引先";
            // 
            // tsknamTextBox
            // 
            this.tsknamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tsknamTextBox.Location = new System.Drawing.Point(746, 4);
            this.tsknamTextBox.MaxLength = 40;
            this.tsknamTextBox.Name = "tsknamTextBox";
            this.tsknamTextBox.ReadOnly = true;
            this.tsknamTextBox.Size = new System.Drawing.Size(200, 22);
            this.tsknamTextBox.TabIndex = 4;
            this.tsknamTextBox.TabStop = false;
            // 
            // tskcodTextBox
            // 
            this.tskcodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tskcodTextBox.Location = new System.Drawing.Point(677, 4);
            this.tskcodTextBox.MaxLength = 8;
            this.tskcodTextBox.Name = "tskcodTextBox";
            this.tskcodTextBox.Size = new System.Drawing.Size(69, 22);
            this.tskcodTextBox.TabIndex = 3;
            this.tskcodTextBox.DoubleClick += new System.EventHandler(this.torisakiButton_Click);
            this.tskcodTextBox.Leave += new System.EventHandler(this.tskcodTextBox_Leave);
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
            this.bottomPanel.Controls.Add(this.fileButton);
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
            // fileButton
            // 
            this.fileButton.Location = new System.Drawing.Point(184, 3);
            this.fileButton.Margin = new System.Windows.Forms.Padding(4);
            this.fileButton.Name = "fileButton";
            this.fileButton.Size = new System.Drawing.Size(80, 24);
            this.fileButton.TabIndex = 3;
            this.fileButton.Text = "ファイル";
            this.fileButton.UseVisualStyleBackColor = true;
            this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
            // 
            // Prg083Form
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
            this.Name = "Prg083Form";
            this.Text = "欠品一覧表";
            this.Shown += new System.EventHandler(this.Prg083Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg083Form_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


        #region メソッド

        /// <summary>
        /// Asks for the delivery date. Accepting it replaces the stored conditions and wipes the
        /// current customer and rows.
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            conditionWnd.AddPane(new ConditionPaneHizuke(tskkbn, (Byte)Conditions.HIZUKE.納品));
            ConditionDialog conditionDialog = new ConditionDialog(this.Text + "の条件設定", conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            {
                // Called before the conditions are cloned from MyApplication.Conditions on the
                // next line.
                conditionWnd.SaveConditions();
                this.conditions = MyApplication.Conditions.Clone();
                this.nouhzk = this.conditions.hizuke[tskkbn, (Byte)Conditions.HIZUKE.納品];
                this.conditionLabel.Text = String.Format("納品日 {0}", MyApplication.GetDateString(this.nouhzk, null));
                // Clears the old customer and rows so that results from the previous date are not
                // shown under the new date.
                this.ClearScreen();
                this.tskcodTextBox.Focus();
            }
            else if (sender == this)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Enter in the code box moves focus to the next control, and the resulting Leave event
        /// runs the customer lookup. Setting Handled keeps the key from being processed further.
        /// </summary>
        private void Prg083Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && this.tskcodTextBox.Focused)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Tag holds the last code text that was already processed, so leaving the box with an
        /// unchanged code does not query again. ClearScreen sets Tag to null, so the first Leave
        /// after it always runs.
        /// </summary>
        private void tskcodTextBox_Leave(object sender, EventArgs e)
        {
            if (this.tskcodTextBox.Tag != null && (String)this.tskcodTextBox.Tag == this.tskcodTextBox.Text)
                return;
            this.tskcodTextBox.Tag = this.tskcodTextBox.Text;
            // An unknown code presumably yields an empty name, which recalcButton_Click treats as
            // "no customer" and answers by clearing the list.
            this.tsknamTextBox.Text = this.torisakiMst.GetShortName(tskkbn, this.tskcodTextBox.Text.Trim());
            this.recalcButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Tag is set before Text so that a later Leave of the code box sees a match and does not
        /// recalculate a second time.
        /// </summary>
        private void torisakiButton_Click(object sender, EventArgs e)
        {
            TorisakiForm torisakiForm = new TorisakiForm(this.tskkbn, true);
            if (torisakiForm.ShowDialog() == DialogResult.OK)
            {
                this.tskcodTextBox.Tag = torisakiForm.SelectedRecord.tskcod;
                this.tskcodTextBox.Text = torisakiForm.SelectedRecord.tskcod;
                this.tsknamTextBox.Text = this.torisakiMst.GetShortName(torisakiForm.SelectedRecord);
                this.recalcButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// With an empty code this takes the highest code for tskkbn. Otherwise it takes the
        /// largest code below the typed one, with single quotes doubled inside the SQL literal. If
        /// nothing is found, the screen is left unchanged.
        /// </summary>
        private void prevButton_Click(object sender, EventArgs e)
        {
            if (this.tskcodTextBox.Text.Trim() == String.Empty)
            {
                String commandText = String.Format("select top 1 * from torisaki where tskkbn = {0} order by tskcod desc", this.tskkbn);
                this.torisakiMst.OpenSqlDataReader(commandText);
            }
            else
            {
                String commandText = String.Format("select top 1 * from torisaki where tskkbn = {0} and tskcod < '{1}' order by tskcod desc", this.tskkbn, this.tskcodTextBox.Text.Trim().Replace("'", "''"));
                this.torisakiMst.OpenSqlDataReader(commandText);
            }
            TORISAKIREC torisakiRec = new TORISAKIREC();
            // The reader is closed before the screen is updated, because recalcButton_Click opens
            // another reader right after.
            Boolean found = this.torisakiMst.ReadSqlDataReader(torisakiRec);
            this.torisakiMst.CloseSqlDataReader();
            if (found)
            {
                this.tskcodTextBox.Tag = torisakiRec.tskcod;
                this.tskcodTextBox.Text = torisakiRec.tskcod;
                this.tsknamTextBox.Text = this.torisakiMst.GetShortName(torisakiRec);
                this.recalcButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Takes the smallest code above the typed one. With an empty box, every non-empty code
        /// compares greater than '', so the first code is chosen.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            String commandText = String.Format("select top 1 * from torisaki where tskkbn = {0} and tskcod > '{1}' order by tskcod", this.tskkbn, this.tskcodTextBox.Text.Trim().Replace("'", "''"));
            this.torisakiMst.OpenSqlDataReader(commandText);
            TORISAKIREC torisakiRec = new TORISAKIREC();
            Boolean found = this.torisakiMst.ReadSqlDataReader(torisakiRec);
            this.torisakiMst.CloseSqlDataReader();
            if (found)
            {
                this.tskcodTextBox.Tag = torisakiRec.tskcod;
                this.tskcodTextBox.Text = torisakiRec.tskcod;
                this.tsknamTextBox.Text = this.torisakiMst.GetShortName(torisakiRec);
                this.recalcButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rebuilds and redisplays the list for the current customer. An empty name clears it
        /// without querying. The selection and scroll position are reset, and the row count is set
        /// to the list size.
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            if (this.syukeiNow)
                return;
            this.syukeiNow = true;
            if (this.tsknamTextBox.Text == String.Empty)
            {
                this.syukeiRecList.Clear();
            }
            else
            {
                // The result is not checked. A cancelled build leaves the list empty, so the grid
                // just shows no rows.
                this.CreateSyukeiRecList(true);
            }
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.DataPos = new Point(0, 0);
            this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, this.syukeiRecList.Count);
            this.scrollWnd.Invalidate();
            this.syukeiNow = false;
        }

        /// <summary>
        /// Passes trdkbn from the most recent CreateSyukeiRecList, so the report is for whichever
        /// trdkbn actually produced the rows.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            Prg084Report report = new Prg084Report();
            report.Print(this.trdkbn, this.tskcodTextBox.Text.Trim(), this.nouhzk, this.syukeiRecList);
        }

        private void fileButton_Click(object sender, EventArgs e)
        {
            this.Export();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Draws the fixed left title cell. It does not scroll horizontally, so no offset is
        /// applied.
        /// </summary>
        void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach (var item in this.scrollWndField.NameTitleFields)
            {
                if (!item.Visible)
                    continue;
                this.scrollWnd.DrawFrame(e.Graphics, item.FrameRect, MyApplication.TitleBackBrush);
                this.scrollWnd.DrawText(e.Graphics, item.Text, this.drawFont, MyApplication.TitleTextBrush, item.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// Shifts each title by the horizontal scroll offset. A zero-width title whose left edge is
        /// still inside the window is widened to reach the right edge, for example 1016 - 900 = 116
        /// pixels.
        /// </summary>
        void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (var item in this.scrollWndField.DataTitleFields)
            {
                if (!item.Visible)
                    continue;
                Rectangle frameRect = item.FrameRect;
                Rectangle textRect = item.TextRect;
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width)
                    frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush);
                this.scrollWnd.DrawText(e.Graphics, item.Text, this.drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// Draws only the frames of the left name column, one per row, with the cursor brush on the
        /// selected row. No text is written there.
        /// </summary>
        void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            Int32 y = e.DrawRect.Y;
            for (int iRow = e.DrawRange.Top; iRow < e.DrawRange.Bottom; iRow++)
            {
                Brush backBrush = iRow == this.scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
                for (int iName = 0; iName < this.scrollWndField.NameFields.Count; iName++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = this.scrollWndField.NameFields[iName];
                    if (!fieldInfo.Visible)
                        continue;
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.Y += y;
                    textRect.Y += y;
                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush);
                }
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Draws each visible row and column. Rows in DrawRange beyond the list end get a null
        /// record, so they show empty frames that fill the visible area.
        /// </summary>
        void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            Int32 y = e.DrawRect.Y;
            SYOHINREC syohinRec = new SYOHINREC();
            for (int iRow = e.DrawRange.Top; iRow < e.DrawRange.Bottom; iRow++)
            {
                // DrawRange can extend past the data, so the index is checked before the list is
                // indexed.
                HANBAIREC rec = iRow < this.syukeiRecList.Count ? this.syukeiRecList[iRow] : null;
                Brush backBrush = iRow == this.scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
                Brush textBrush = iRow == this.scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;

                for (int iData = 0; iData < this.scrollWndField.DataFields.Count; iData++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = this.scrollWndField.DataFields[iData];
                    if (!fieldInfo.Visible)
                        continue;
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += y;
                    textRect.X += e.Offset.X;
                    textRect.Y += y;
                    // The zero-width last column is stretched to the window edge, exactly as in
                    // the header.
                    if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width)
                        frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush);

                    // The last field is the zero-width filler and never receives text.
                    if (rec != null && iData < this.scrollWndField.DataFields.Count - 1)
                    {
                        switch (iData)
                        {
                            case 0:
                                this.scrollWnd.DrawText(e.Graphics, rec.stncod.ToString(), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                break;
                            case 1:
                                // Looks up the branch short name from stncod each time a cell is
                                // drawn, rather than storing it in the row.
                                this.scrollWnd.DrawText(e.Graphics, this.sitenMst.GetShortName(this.tskkbn, rec.tskcod, rec.stncod), this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                break;
                            case 2:
                                this.scrollWnd.DrawText(e.Graphics, rec.denpno.ToString(), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                break;
                            case 3:
                                this.scrollWnd.DrawText(e.Graphics, rec.linnum.ToString(), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                break;
                            case 4:
                                this.scrollWnd.DrawText(e.Graphics, rec.shncod, this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                break;
                            case 5:
                                this.scrollWnd.DrawText(e.Graphics, rec.shnnam, this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                break;
                            case 6:
                                this.scrollWnd.DrawText(e.Graphics, rec.kikaku, this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                break;
                            case 7:
                                this.scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(rec.irisu), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                break;
                            case 8:
                                this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(rec.jsuryo), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                break;
                            case 9:
                                this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(rec.suryo), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                break;
                            case 10:
                                // The shortfall. The query keeps only rows with suryo below
                                // jsuryo, so it is positive; for example jsuryo 10 and suryo 7
                                // show 3.
                                this.scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(rec.jsuryo - rec.suryo), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                break;
                            case 11:
                                this.scrollWnd.DrawText(e.Graphics, rec.kpncod.ToString(), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                break;
                        }
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Resets the customer fields and empties the grid. The null Tag makes the next Leave look
        /// up the code even if the same text is typed again.
        /// </summary>
        private void ClearScreen()
        {
            this.tskcodTextBox.Tag = null;
            this.tskcodTextBox.Text = "";
            this.tsknamTextBox.Text = "";
            this.syukeiRecList.Clear();
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.DataPos = new Point(0, 0);
            this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, 0);
            this.scrollWnd.Invalidate();
        }

        /// <summary>
        /// Fills syukeiRecList from Hanbai. It tries trdkbn 1 first and falls back to trdkbn 2 only
        /// when the first query has no rows. It returns true when it finishes or finds nothing, and
        /// false when the user cancels.
        /// </summary>
        private Boolean CreateSyukeiRecList(Boolean showProgress)
        {
            this.syukeiRecList.Clear();

            this.trdkbn = 1;
            // Keeps rows with trdtyp 0, meikbn 0, noukbn other than 2 and suryo below jsuryo,
            // sorted by stncod, denpno and linnum. The date literal comes from ToShortDateString,
            // so it follows the current culture's format.
            String commandText = String.Format(
                "select * from Hanbai where tskkbn = 1 and trdkbn = 1 and trdtyp = 0 and tskcod = '{0}' and nouhzk = '{1}' and noukbn <> 2 and meikbn = 0 and suryo < jsuryo order by stncod, denpno, linnum",
                this.tskcodTextBox.Text.Trim().Replace("'", "''"), this.nouhzk.ToShortDateString());
            hanbaiDat.OpenSqlDataReader(commandText);
            if (!hanbaiDat.SqlDataReaderHasRows)
            {
                hanbaiDat.CloseSqlDataReader();
                this.trdkbn = 2;
                commandText = String.Format(
                        "select * from Hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = 0 and tskcod = '{0}' and nouhzk = '{1}' and noukbn <> 2 and meikbn = 0 and suryo < jsuryo order by stncod, denpno, linnum",
                        this.tskcodTextBox.Text.Trim().Replace("'", "''"), this.nouhzk.ToShortDateString());
                hanbaiDat.OpenSqlDataReader(commandText);
                if (!hanbaiDat.SqlDataReaderHasRows)
                {
                    hanbaiDat.CloseSqlDataReader();
                    // No rows under either value. The list stays empty, trdkbn is left at 2 and no
                    // progress dialog is shown.
                    return true;
                }
            }

            ProgressDialog progressDialog = null;
            if (showProgress)
            {
                // commandText holds whichever query produced rows at this point, so the count used
                // for the progress maximum matches the rows about to be read.
                progressDialog = new ProgressDialog(this.Text, 0, FenviVan.MdoTable.GetSelRecordCount(commandText));
                progressDialog.UpperMessage = "表示するデータを集計中です...";
                progressDialog.CancelButtonEnabled = true;
                progressDialog.Start();
            }

            // A single buffer is refilled on every read. Each row is cloned before being added,
            // otherwise every entry would refer to the same object.
            HANBAIREC rec = new HANBAIREC();
            while (hanbaiDat.ReadSqlDataReader(rec))
            {
                this.syukeiRecList.Add((HANBAIREC)rec.Clone());
                if (showProgress)
                {
                    progressDialog.Value++;
                    // On cancel, the partial list is discarded, the reader and dialog are closed,
                    // and false is returned.
                    if (progressDialog.CancelButtonClicked)
                    {
                        this.syukeiRecList.Clear();
                        hanbaiDat.CloseSqlDataReader();
                        progressDialog.Close();
                        return false;
                    }
                }
            }

            hanbaiDat.CloseSqlDataReader();
            if (showProgress)
            {
                progressDialog.Close();
            }
            return true;
        }

        /// <summary>
        /// Writes the shown rows to the customer's export file. It returns false when the list is
        /// empty or the file dialog is cancelled.
        /// </summary>
        private Boolean Export()
        {
            // 表示している受注
            if (this.syukeiRecList.Count == 0)
                return false;

            // ファイル名を取得
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
            // The pane receives the customer code and a report type value, which presumably define
            // the options the dialog offers.
            conditionWnd.AddPane(new ConditionPaneExport(this.tskkbn, this.tskcodTextBox.Text.Trim(), (Byte)Prg008Report.ReportType.欠品一覧表なし));
            ConditionDialog conditionDialog = new ConditionDialog(this.Text, conditionWnd);
            if (conditionDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            conditionWnd.SaveConditions();

            ProgressDialog progressDialog = new ProgressDialog(this.Text, 0, this.syukeiRecList.Count);
            progressDialog.UpperMessage = "ファイルに出力中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            TORISAKIREC torisakiRec = new TORISAKIREC();
            // The output path is read from the customer's optstr through TorisakiOption rather
            // than from the dialog.
            torisakiMst.GetRecord(torisakiRec, this.tskkbn, this.tskcodTextBox.Text.Trim());
            var torisakiOption = new TorisakiOption(torisakiRec.optstr);
            // Overwrites the file rather than appending, and writes it as Shift_JIS.
            using (StreamWriter sw = new StreamWriter(torisakiOption.exportFile2, false, Encoding.GetEncoding("Shift_JIS")))
            {
                // ヘッダ部
                sw.WriteLine(this.nouhzk.ToString("yy/MM/dd"));

                // 詳細部
                for (int iRec = 0; iRec < this.syukeiRecList.Count; iRec++)
                {
                    // Each line holds stncod, the quoted full branch name, denpno, linnum, the
                    // quoted shncod and shnnam, the shortfall and a two-digit reason code.
                    HANBAIREC rec = this.syukeiRecList[iRec];
                    sw.Write(rec.stncod.ToString() + ",");
                    sw.Write("\"" + this.sitenMst.GetName(tskkbn, this.tskcodTextBox.Text.Trim(), rec.stncod) + "\",");
                    sw.Write(rec.denpno.ToString() + ",");
                    sw.Write(rec.linnum.ToString() + ",");
                    sw.Write("\"" + rec.shncod + "\",");
                    sw.Write("\"" + rec.shnnam + "\",");
                    // The shortfall is written with no decimal places.
                    sw.Write((rec.jsuryo - rec.suryo).ToString("0") + ",");
                    // A kpncod of 0 is written as "01". Other values are zero-padded to two
                    // digits, so 3 becomes "03".
                    if (rec.kpncod == 0)
                    {
                        sw.Write("01");
                    }
                    else
                    {
                        sw.Write(rec.kpncod.ToString("00"));
                    }
                    sw.WriteLine();
                    progressDialog.Value++;
                }
            }

            // Reports the number of lines written, which equals the list count, and waits for the
            // user to close the dialog.
            progressDialog.LowerMessage = String.Format("ファイルに {0} 件出力しました", this.syukeiRecList.Count);
            progressDialog.WaitClose();

            return true;
        }

        #endregion

    }
}
