/*
 * Shows a modal form where the user picks paper size, orientation and margins for a
 * PrintDocumentEx before a PDF is created or previewed. The constructor restores saved settings
 * for the document name through the static store, or falls back to the passed paper kind and
 * orientation. Load then copies the margins field into the inch spinners, and ShowPrinterInfo
 * fills the paper list. On either the create or the preview button, GetSetting writes the controls
 * back into the document's DefaultPageSettings, the Preview flag is set, and the store saves the
 * result. An optional caller control is placed under the orientation box, and the form is resized
 * around it.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace FenviVan
{
    public class CreatePDFDialog : Form
    {
        /// <summary>
        /// Write-only and shared by every dialog. It must be set before the first constructor runs,
        /// because RestoreDocumentSettings and the button handler call into it without a null
        /// check.
        /// </summary>
        public static DocumentSettingStore DocumentSettingStore
        {
            set { documentSettingStore = value; }
        }
        private static DocumentSettingStore documentSettingStore;

        private PrintDocumentEx printDocument;
        private UserControl printConditionWnd;

        private System.ComponentModel.IContainer components;

        private GroupBox marginsGroupBox;
        private Label rightMarginLabel;
        private Label leftMarginLabel;
        private Label bottomMarginLabel;
        private Label topMarginLabel;
        private NumericUpDown rightMarginNumericUpDown;
        private NumericUpDown leftMarginNumericUpDown;
        private NumericUpDown bottomMarginNumericUpDown;
        private NumericUpDown topMarginNumericUpDown;
        private Button cancelButton;
        private Button printButton;
        private Button previewButton;
        private GroupBox paperGroupBox;
        private Label paperSizeLabel;
        private ComboBox paperSizeComboBox;
        private GroupBox DirectionGroupBox;
        private RadioButton landscapeRadioButton;
        private RadioButton portrateRadioButton;
        private HelpProvider helpProvider1;


        public CreatePDFDialog(PrintDocumentEx printDocument, string documentName, PaperKind paperKind, 
            bool landscape, UserControl printConditionWnd)
        {
            InitializeComponent();

            this.printDocument = printDocument;
            this.printConditionWnd = printConditionWnd;

            // Settings go into the document before Load runs, so Load and ShowPrinterInfo display
            // the restored paper, orientation and margins.
            RestoreDocumentSettings(documentName, paperKind, landscape);

            if (printConditionWnd != null)
            {
                printConditionWnd.SizeChanged += new System.EventHandler(printConditionWnd_SizeChanged);
                // With the designer layout the direction box ends at 150, so the extra control
                // starts at y 156, left-aligned with that box.
                printConditionWnd.Location = new Point(DirectionGroupBox.Left, DirectionGroupBox.Bottom + 6);
                printConditionWnd.TabIndex = 6;
                Controls.Add(printConditionWnd);
                // RecalcLayout is reached only when printConditionWnd is not null, both here and
                // through the SizeChanged handler hooked above.
                RecalcLayout();
            }
        }


        private void ApplicationPrintDialog_Load(object sender, System.EventArgs e)
        {
            Text = this.printDocument.DocumentName + "PDFの作成";

            // 印刷範囲に全ページ
            this.printDocument.PrinterSettings.PrintRange = PrintRange.AllPages;

            // The field holds hundredths of an inch and the spinners show inches, so 50 becomes
            // 0.50. A value above 900 exceeds the spinner Maximum of 9, and setting Value then
            // throws.
            leftMarginNumericUpDown.Value   = (decimal)margins.Left / 100;
            topMarginNumericUpDown.Value    = (decimal)margins.Top / 100;
            rightMarginNumericUpDown.Value  = (decimal)margins.Right / 100;
            bottomMarginNumericUpDown.Value = (decimal)margins.Bottom / 100;

            ShowPrinterInfo();
        }


        private void PrintPDFDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Shift+Enter moves focus backward, while Enter alone or with any other modifier
                // moves forward. KeyPreview lets the form see the key before the focused control
                // does.
                bool forward = (e.Modifiers != Keys.Shift);

                SelectNextControl(ActiveControl, forward, true, true, true);
                e.Handled = true;
            }
        }


        private void printerButton_Click(object sender, System.EventArgs e)
        {
            // Current control values are pushed into the document first, so the print dialog
            // starts from them and the margins field keeps them.
            GetSetting();

            int rawKind   = this.printDocument.DefaultPageSettings.PaperSize.RawKind;
            int sourceKind  = this.printDocument.DefaultPageSettings.PaperSource.RawKind;

            PrintDialog printDialog = new PrintDialog();
            printDialog.Document        = this.printDocument;
            printDialog.AllowSelection  = false;
            printDialog.AllowSomePages  = false;
            printDialog.UseEXDialog     = true;

            if (printDialog.ShowDialog() != DialogResult.OK)
                return;

            // A RawKind of 0 after the dialog is treated by looking up the size chosen before the
            // dialog, by RawKind, in the new printer's list; it is kept only if found.
            if (this.printDocument.DefaultPageSettings.PaperSize.RawKind == 0)
            {
                foreach (PaperSize paperSize in this.printDocument.PrinterSettings.PaperSizes)
                {
                    if (paperSize.RawKind == rawKind)
                    {
                        this.printDocument.DefaultPageSettings.PaperSize = paperSize;
                        break;
                    }
                }
            }

            ShowPrinterInfo();
        }


        private void printButton_Click(object sender, System.EventArgs e)
        {
            GetSetting();

            // Both the create and preview buttons use this handler, and their DialogResult is OK,
            // so the form closes after it returns.
            this.printDocument.Preview = (sender == this.previewButton);

            documentSettingStore.StoreDocumentSettings(this.printDocument);
        }


        private void printConditionWnd_SizeChanged(object sender, System.EventArgs e)
        {
            RecalcLayout();
        }


        private void RestoreDocumentSettings(string documentName, PaperKind paperKind, bool landscape)
        {
            this.printDocument.DocumentName = documentName;

            // With nothing stored for this document, the first printer paper size whose Kind
            // matches paperKind is used, and if none matches the current size stays. Color is
            // turned off and the given orientation applied, and the margins field keeps its
            // defaults.
            if (!documentSettingStore.RestoreDocumentSettings(this.printDocument))
            {
                foreach (PaperSize paperSize in this.printDocument.PrinterSettings.PaperSizes)
                {
                    if (paperSize.Kind == paperKind)
                    {
                        this.printDocument.DefaultPageSettings.PaperSize = paperSize;
                        break;
                    }
                }

                this.printDocument.DefaultPageSettings.Color     = false;
                this.printDocument.DefaultPageSettings.Landscape = landscape;
            }
            else if (resumeMargin)
            {
                // Margins come from the restored settings so that Load shows them.
                margins = this.printDocument.DefaultPageSettings.Margins;
            }
        }


        /// <summary>
        /// 左右に並べているサブウィンドウの配置を行う。
        /// </summary>
        private void RecalcLayout()
        {
            int width  = paperGroupBox.Width;

            // The width is the larger of the paper box and the extra control, and the control is
            // stretched to at least the paper box width.
            if (printConditionWnd.Width < width)
            {
                printConditionWnd.Width = width;
            }
            else
            {
                width = printConditionWnd.Width;
            }

            // Example: a paper box 322 wide and a narrower control at left 16 give width 322 and a
            // client width of 322 + 32 = 354. The 44 below the control leaves room for the
            // bottom-anchored buttons.
            int clientWidth  = width + printConditionWnd.Left * 2;

            ClientSize = new Size(clientWidth, printConditionWnd.Bottom + 44);
        }


        private void ShowPrinterInfo()
        {
            paperSizeComboBox.Items.Clear();
            foreach (PaperSize paperSize in this.printDocument.PrinterSettings.PaperSizes)
            {
                paperSizeComboBox.Items.Add(new ComboBoxItem(paperSize.PaperName, paperSize));

                // If several entries share the RawKind, the last one stays selected. If none
                // match, Clear has left the list with no selection, and GetSetting then keeps the
                // paper size unchanged.
                if (paperSize.RawKind == this.printDocument.DefaultPageSettings.PaperSize.RawKind)
                {
                    paperSizeComboBox.SelectedIndex = paperSizeComboBox.Items.Count - 1;
                }
            }

            portrateRadioButton.Checked  = !this.printDocument.DefaultPageSettings.Landscape;
            landscapeRadioButton.Checked = this.printDocument.DefaultPageSettings.Landscape;
        }


        private void GetSetting()
        {
            if (paperSizeComboBox.SelectedIndex != -1)
                this.printDocument.DefaultPageSettings.PaperSize = (PaperSize)((ComboBoxItem)paperSizeComboBox.SelectedItem).Tag;

            this.printDocument.DefaultPageSettings.Landscape = landscapeRadioButton.Checked;

            // Spinner inches are scaled to hundredths and truncated, so 0.75 becomes 75. Each
            // value goes both into the document and into the margins field that Load reads.
            margins.Left   = this.printDocument.DefaultPageSettings.Margins.Left = 
                (int)(leftMarginNumericUpDown.Value * 100);
            margins.Top    = this.printDocument.DefaultPageSettings.Margins.Top = 
                (int)(topMarginNumericUpDown.Value * 100);
            margins.Right  = this.printDocument.DefaultPageSettings.Margins.Right = 
                (int)(rightMarginNumericUpDown.Value * 100);
            margins.Bottom = this.printDocument.DefaultPageSettings.Margins.Bottom = 
                (int)(bottomMarginNumericUpDown.Value * 100);
        }


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            marginsGroupBox = new GroupBox();
            rightMarginLabel = new Label();
            leftMarginLabel = new Label();
            bottomMarginLabel = new Label();
            topMarginLabel = new Label();
            rightMarginNumericUpDown = new NumericUpDown();
            leftMarginNumericUpDown = new NumericUpDown();
            bottomMarginNumericUpDown = new NumericUpDown();
            topMarginNumericUpDown = new NumericUpDown();
            cancelButton = new Button();
            printButton = new Button();
            previewButton = new Button();
            paperGroupBox = new GroupBox();
            paperSizeLabel = new Label();
            paperSizeComboBox = new ComboBox();
            DirectionGroupBox = new GroupBox();
            landscapeRadioButton = new RadioButton();
            portrateRadioButton = new RadioButton();
            helpProvider1 = new HelpProvider();
            marginsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rightMarginNumericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)leftMarginNumericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bottomMarginNumericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)topMarginNumericUpDown).BeginInit();
            paperGroupBox.SuspendLayout();
            DirectionGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // marginsGroupBox
            // 
            marginsGroupBox.Controls.Add(rightMarginLabel);
            marginsGroupBox.Controls.Add(leftMarginLabel);
            marginsGroupBox.Controls.Add(bottomMarginLabel);
            marginsGroupBox.Controls.Add(topMarginLabel);
            marginsGroupBox.Controls.Add(rightMarginNumericUpDown);
            marginsGroupBox.Controls.Add(leftMarginNumericUpDown);
            marginsGroupBox.Controls.Add(bottomMarginNumericUpDown);
            marginsGroupBox.Controls.Add(topMarginNumericUpDown);
            marginsGroupBox.Location = new Point(117, 70);
            marginsGroupBox.Margin = new Padding(4);
            marginsGroupBox.Name = "marginsGroupBox";
            marginsGroupBox.Padding = new Padding(4);
            marginsGroupBox.Size = new Size(221, 82);
            marginsGroupBox.TabIndex = 2;
            marginsGroupBox.TabStop = false;
            marginsGroupBox.Text = "余白(インチ)";
            // 
            // rightMarginLabel
            // 
            rightMarginLabel.AutoSize = true;
            rightMarginLabel.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            rightMarginLabel.Location = new Point(16, 54);
            rightMarginLabel.Margin = new Padding(4, 0, 4, 0);
            rightMarginLabel.Name = "rightMarginLabel";
            rightMarginLabel.Size = new Size(17, 12);
            rightMarginLabel.TabIndex = 2;
            rightMarginLabel.Text = "右";
            // 
            // leftMarginLabel
            // 
            leftMarginLabel.AutoSize = true;
            leftMarginLabel.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            leftMarginLabel.Location = new Point(16, 24);
            leftMarginLabel.Margin = new Padding(4, 0, 4, 0);
            leftMarginLabel.Name = "leftMarginLabel";
            leftMarginLabel.Size = new Size(17, 12);
            leftMarginLabel.TabIndex = 0;
            leftMarginLabel.Text = "左";
            // 
            // bottomMarginLabel
            // 
            bottomMarginLabel.AutoSize = true;
            bottomMarginLabel.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            bottomMarginLabel.Location = new Point(115, 54);
            bottomMarginLabel.Margin = new Padding(4, 0, 4, 0);
            bottomMarginLabel.Name = "bottomMarginLabel";
            bottomMarginLabel.Size = new Size(17, 12);
            bottomMarginLabel.TabIndex = 6;
            bottomMarginLabel.Text = "下";
            // 
            // topMarginLabel
            // 
            topMarginLabel.AutoSize = true;
            topMarginLabel.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            topMarginLabel.Location = new Point(115, 24);
            topMarginLabel.Margin = new Padding(4, 0, 4, 0);
            topMarginLabel.Name = "topMarginLabel";
            topMarginLabel.Size = new Size(17, 12);
            topMarginLabel.TabIndex = 4;
            topMarginLabel.Text = "上";
            // 
            // rightMarginNumericUpDown
            // 
            rightMarginNumericUpDown.DecimalPlaces = 2;
            rightMarginNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            rightMarginNumericUpDown.Location = new Point(41, 50);
            rightMarginNumericUpDown.Margin = new Padding(4);
            rightMarginNumericUpDown.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            rightMarginNumericUpDown.Name = "rightMarginNumericUpDown";
            rightMarginNumericUpDown.Size = new Size(59, 22);
            rightMarginNumericUpDown.TabIndex = 3;
            rightMarginNumericUpDown.TextAlign = HorizontalAlignment.Right;
            rightMarginNumericUpDown.Value = new decimal(new int[] { 9, 0, 0, 0 });
            // 
            // leftMarginNumericUpDown
            // 
            leftMarginNumericUpDown.DecimalPlaces = 2;
            leftMarginNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            leftMarginNumericUpDown.Location = new Point(41, 20);
            leftMarginNumericUpDown.Margin = new Padding(4);
            leftMarginNumericUpDown.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            leftMarginNumericUpDown.Name = "leftMarginNumericUpDown";
            leftMarginNumericUpDown.Size = new Size(59, 22);
            leftMarginNumericUpDown.TabIndex = 1;
            leftMarginNumericUpDown.TextAlign = HorizontalAlignment.Right;
            leftMarginNumericUpDown.Value = new decimal(new int[] { 9, 0, 0, 0 });
            // 
            // bottomMarginNumericUpDown
            // 
            bottomMarginNumericUpDown.DecimalPlaces = 2;
            bottomMarginNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            bottomMarginNumericUpDown.Location = new Point(141, 50);
            bottomMarginNumericUpDown.Margin = new Padding(4);
            bottomMarginNumericUpDown.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            bottomMarginNumericUpDown.Name = "bottomMarginNumericUpDown";
            bottomMarginNumericUpDown.Size = new Size(59, 22);
            bottomMarginNumericUpDown.TabIndex = 7;
            bottomMarginNumericUpDown.TextAlign = HorizontalAlignment.Right;
            bottomMarginNumericUpDown.Value = new decimal(new int[] { 9, 0, 0, 0 });
            // 
            // topMarginNumericUpDown
            // 
            topMarginNumericUpDown.DecimalPlaces = 2;
            topMarginNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            topMarginNumericUpDown.Location = new Point(141, 20);
            topMarginNumericUpDown.Margin = new Padding(4);
            topMarginNumericUpDown.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            topMarginNumericUpDown.Name = "topMarginNumericUpDown";
            topMarginNumericUpDown.Size = new Size(59, 22);
            topMarginNumericUpDown.TabIndex = 5;
            topMarginNumericUpDown.TextAlign = HorizontalAlignment.Right;
            topMarginNumericUpDown.Value = new decimal(new int[] { 9, 0, 0, 0 });
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(225, 160);
            cancelButton.Margin = new Padding(4);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(80, 32);
            cancelButton.TabIndex = 9;
            cancelButton.Text = "中止";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // printButton
            // 
            printButton.Anchor = AnchorStyles.Bottom;
            printButton.DialogResult = DialogResult.OK;
            printButton.Location = new Point(137, 160);
            printButton.Margin = new Padding(4);
            printButton.Name = "printButton";
            printButton.Size = new Size(80, 32);
            printButton.TabIndex = 8;
            printButton.Text = "作成";
            printButton.UseVisualStyleBackColor = true;
            printButton.Click += new System.EventHandler(printButton_Click);
            // 
            // previewButton
            // 
            previewButton.Anchor = AnchorStyles.Bottom;
            previewButton.DialogResult = DialogResult.OK;
            previewButton.Location = new Point(49, 160);
            previewButton.Margin = new Padding(4);
            previewButton.Name = "previewButton";
            previewButton.Size = new Size(80, 32);
            previewButton.TabIndex = 7;
            previewButton.Text = "プレビュー";
            previewButton.UseVisualStyleBackColor = true;
            previewButton.Click += new System.EventHandler(printButton_Click);
            // 
            // paperGroupBox
            // 
            paperGroupBox.Controls.Add(paperSizeLabel);
            paperGroupBox.Controls.Add(paperSizeComboBox);
            paperGroupBox.Location = new Point(16, 13);
            paperGroupBox.Margin = new Padding(4);
            paperGroupBox.Name = "paperGroupBox";
            paperGroupBox.Padding = new Padding(4);
            paperGroupBox.Size = new Size(322, 49);
            paperGroupBox.TabIndex = 0;
            paperGroupBox.TabStop = false;
            paperGroupBox.Text = "用紙";
            // 
            // paperSizeLabel
            // 
            paperSizeLabel.AutoSize = true;
            paperSizeLabel.Location = new Point(16, 19);
            paperSizeLabel.Margin = new Padding(4, 0, 4, 0);
            paperSizeLabel.Name = "paperSizeLabel";
            paperSizeLabel.Size = new Size(60, 15);
            paperSizeLabel.TabIndex = 0;
            paperSizeLabel.Text = "サイズ(&Z)";
            // 
            // paperSizeComboBox
            // 
            paperSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            paperSizeComboBox.FormattingEnabled = true;
            paperSizeComboBox.Location = new Point(84, 16);
            paperSizeComboBox.Margin = new Padding(4);
            paperSizeComboBox.Name = "paperSizeComboBox";
            paperSizeComboBox.Size = new Size(217, 23);
            paperSizeComboBox.TabIndex = 1;
            // 
            // DirectionGroupBox
            // 
            DirectionGroupBox.Controls.Add(landscapeRadioButton);
            DirectionGroupBox.Controls.Add(portrateRadioButton);
            DirectionGroupBox.Location = new Point(16, 70);
            DirectionGroupBox.Margin = new Padding(4);
            DirectionGroupBox.Name = "DirectionGroupBox";
            DirectionGroupBox.Padding = new Padding(4);
            DirectionGroupBox.Size = new Size(93, 80);
            DirectionGroupBox.TabIndex = 1;
            DirectionGroupBox.TabStop = false;
            DirectionGroupBox.Text = "印刷方向";
            // 
            // landscapeRadioButton
            // 
            landscapeRadioButton.AutoSize = true;
            landscapeRadioButton.Location = new Point(19, 51);
            landscapeRadioButton.Margin = new Padding(4);
            landscapeRadioButton.Name = "landscapeRadioButton";
            landscapeRadioButton.Size = new Size(58, 19);
            landscapeRadioButton.TabIndex = 1;
            landscapeRadioButton.Text = "横(&E)";
            landscapeRadioButton.UseVisualStyleBackColor = true;
            // 
            // portrateRadioButton
            // 
            portrateRadioButton.AutoSize = true;
            portrateRadioButton.Checked = true;
            portrateRadioButton.Location = new Point(19, 20);
            portrateRadioButton.Margin = new Padding(4);
            portrateRadioButton.Name = "portrateRadioButton";
            portrateRadioButton.Size = new Size(59, 19);
            portrateRadioButton.TabIndex = 0;
            portrateRadioButton.TabStop = true;
            portrateRadioButton.Text = "縦(&P)";
            portrateRadioButton.UseVisualStyleBackColor = true;
            // 
            // PrintPDFDialog
            // 
            AutoScaleDimensions = new SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(354, 197);
            Controls.Add(DirectionGroupBox);
            Controls.Add(paperGroupBox);
            Controls.Add(cancelButton);
            Controls.Add(printButton);
            Controls.Add(previewButton);
            Controls.Add(marginsGroupBox);
            Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrintPDFDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PDFの作成";
            Load += new System.EventHandler(ApplicationPrintDialog_Load);
            KeyDown += new KeyEventHandler(PrintPDFDialog_KeyDown);
            marginsGroupBox.ResumeLayout(false);
            marginsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)rightMarginNumericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)leftMarginNumericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)bottomMarginNumericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)topMarginNumericUpDown).EndInit();
            paperGroupBox.ResumeLayout(false);
            paperGroupBox.PerformLayout();
            DirectionGroupBox.ResumeLayout(false);
            DirectionGroupBox.PerformLayout();
            ResumeLayout(false);

        }

        #endregion


        /// <summary>
        ///  <プリンタを再指定>ボタンから戻った時に余白設定を残すために必要
        /// </summary>

        private bool resumeMargin = true;
        /// <summary>
        /// Margins in hundredths of an inch: 50 on each side is half an inch, which Load shows
        /// unless restored settings replace it.
        /// </summary>
        private Margins margins = new Margins(50, 50, 50, 50);
    }


}
