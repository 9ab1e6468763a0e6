/*
 * Edits the page layout settings of a ReportForm: paper size, orientation, margins, grid, piece
 * and detail layout, and copies. The constructor copies each ReportForm value into a control.
 * Event handlers keep dependent controls in step while the user edits. okButton_Click writes every
 * control back to the same ReportForm. Between those two steps the controls are the only state, so
 * the ReportForm changes only when OK is clicked and is left as it was if the form is closed any
 * other way.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MapleReport {
    /// <summary>
    /// 用紙設定ダイアログクラスです。
    /// </summary>
    internal class PaperSettingDialog : Form {
        /// <summary>
        /// One preset in the paper size list, with width and height in the units the dialog labels
        /// "in". A preset with a width or height of 0 marks the user-defined entry, whose size
        /// boxes stay editable.
        /// </summary>
        private class PaperSize {
            public string PaperName;
            public float Width;
            public float Height;
            public PaperSize(string paperName, float width, float height) {
                this.PaperName = paperName;
                this.Width = width;
                this.Height = height;
            }

            /// <summary>
            /// The combo box shows this name, and its Text is later saved as PaperSizeName. That is
            /// how the constructor finds the same entry again by name.
            /// </summary>
            public override string ToString() {
                return this.PaperName;
            }
        }

        public PaperSettingDialog(ReportForm reportForm) {
            InitializeComponent();
            // Rebuilds the preset list on every construction, so the list order decides which
            // index each name gets. The last entry, with a size of 0×0, is the user-defined one.
            this.paperSizeComboBox.Items.Clear();
            this.paperSizeComboBox.Items.Add(new PaperSize("A3", 11.692914f, 16.535433f));
            this.paperSizeComboBox.Items.Add(new PaperSize("B4", 10.118111f, 14.3307085f));
            this.paperSizeComboBox.Items.Add(new PaperSize("A4", 8.267716f, 11.692914f));
            this.paperSizeComboBox.Items.Add(new PaperSize("B5", 7.1653543f, 10.118111f));
            this.paperSizeComboBox.Items.Add(new PaperSize("A5", 5.8267717f, 8.267716f));
            this.paperSizeComboBox.Items.Add(new PaperSize("はがき", 3.937008f, 5.8267717f));
            this.paperSizeComboBox.Items.Add(new PaperSize("15x11ｲﾝﾁ", 15, 11));
            this.paperSizeComboBox.Items.Add(new PaperSize("10x11ｲﾝﾁ", 10, 11));
            this.paperSizeComboBox.Items.Add(new PaperSize("利用者定義", 0, 0));

            this.reportForm = reportForm;
            // Selects the first preset whose name equals the stored PaperSizeName. If no name
            // matches, nothing is selected, the selection handler never runs, and both size boxes
            // keep their designer state.
            for(int i = 0 ; i < this.paperSizeComboBox.Items.Count ; i++) {
                if(((PaperSize)this.paperSizeComboBox.Items[i]).PaperName == reportForm.PaperSizeName) {
                    // Setting SelectedIndex raises paperSizeComboBox_SelectedIndexChanged. That
                    // handler writes the preset size into the boxes and enables or disables them.
                    this.paperSizeComboBox.SelectedIndex = i;
                    break;
                }
            }
            // Runs after the selection so the stored size overwrites the preset size just written
            // by the handler. A value outside the box's Minimum/Maximum throws
            // ArgumentOutOfRangeException; the height box has no Maximum set, so it keeps the
            // NumericUpDown default.
            this.paperWidthNumericUpDown.Value = (decimal)reportForm.PaperSize.Width;
            this.paperHeightNumericUpDown.Value = (decimal)reportForm.PaperSize.Height;
            this.orientationRadioButton1.Checked = reportForm.Orientation == PrinterOrientation.Portrait;
            this.orientationRadioButton2.Checked = !(reportForm.Orientation == PrinterOrientation.Portrait);
            this.leftMarginNumericUpDown.Value = (decimal)reportForm.Margin.Left;
            this.topMarginNumericUpDown.Value = (decimal)reportForm.Margin.Top;
            // Margin stores Left and Top as X and Y, and the two sums as Width and Height, so
            // right and bottom are recovered by subtraction. Example: Left 0.5 and Width 0.8 give
            // a right margin of 0.3.
            this.rightMarginNumericUpDown.Value = (decimal)(reportForm.Margin.Width - reportForm.Margin.Left);
            this.bottomMarginNumericUpDown.Value = (decimal)(reportForm.Margin.Height - reportForm.Margin.Top);
            this.gridUnitRadioButton1.Checked = reportForm.GridUnit == GridUnit.Inch;
            this.gridUnitRadioButton2.Checked = !(reportForm.GridUnit == GridUnit.Inch);
            // Called explicitly because of how the events are wired. Only gridUnitRadioButton1
            // raises the handler, and only when its Checked value actually changes. In the
            // millimetre case it stays unchecked, so without this call the unit labels would keep
            // their designer text "in".
            this.gridUnitRadioButton_CheckedChanged(this, EventArgs.Empty);
            this.gridWidthNumNumericUpDown.Value = (decimal)reportForm.GridWidthNum;
            this.gridWidthDenNumericUpDown.Value = (decimal)reportForm.GridWidthDen;
            this.gridHeightNumNumericUpDown.Value = (decimal)reportForm.GridHeightNum;
            this.gridHeightDenNumericUpDown.Value = (decimal)reportForm.GridHeightDen;
            this.largeColorPanel.BackColor = reportForm.LargeGridColor;
            this.smallColorPanel.BackColor = reportForm.SmallGridColor;
            this.pieceWidthNumericUpDown.Value = (decimal)reportForm.PieceSize.Width;
            this.pieceHeightNumericUpDown.Value = (decimal)reportForm.PieceSize.Height;
            // Changing either count raises pieceCountUpDown_ValueChanged, which enables or
            // disables allowStartPieceCheckBox. The stored AllowStartPiece is applied on the next
            // line, after the counts are set.
            this.horizontalPieceCountUpDown.Value = (decimal)reportForm.HorizontalPieceCount;
            this.verticalPieceCountUpDown.Value = (decimal)reportForm.VerticalPieceCount;
            this.allowStartPieceCheckBox.Checked = reportForm.AllowStartPiece;
            this.detailWidthNumericUpDown.Value = (decimal)reportForm.DetailSize.Width;
            this.detailHeightNumericUpDown.Value = (decimal)reportForm.DetailSize.Height;
            this.horizontalDetailCountUpDown.Value = (decimal)reportForm.HorizontalDetailCount;
            this.verticalDetailCountUpDown.Value = (decimal)reportForm.VerticalDetailCount;
            this.startDecreaceNumericUpDown.Value = (decimal)reportForm.StartDecreace;
            this.endDecreaceNumericUpDown.Value = (decimal)reportForm.EndDecreace;
            this.copiesNumericUpDown.Value = (decimal)reportForm.Copies;
        }

        /// <summary>
        /// Write-only switch that shows or hides the piece controls. Hidden controls still hold
        /// values, and okButton_Click still writes them back.
        /// </summary>
        public bool PieceSetting {
            set {
                this.pieceGroupBox.Visible = value;
                this.allowStartPieceCheckBox.Visible = value;
            }
        }
        public bool DetailSetting {
            set {
                this.detailGroupBox.Visible = value;
            }
        }
        public bool CopySetting {
            set {
                this.copiesGroupBox.Visible = value;
            }
        }

        /// <summary>
        /// Fills the size boxes from the chosen preset and allows editing only for a zero
        /// dimension. Example: picking "A4" writes 8.27 and 11.69 and disables both boxes; picking
        /// the 0×0 entry writes 0 and enables both.
        /// </summary>
        private void paperSizeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if(this.paperSizeComboBox.SelectedItem != null) {
                PaperSize paperSize = (PaperSize)this.paperSizeComboBox.SelectedItem;
                this.paperWidthNumericUpDown.Value = (decimal)paperSize.Width;
                this.paperHeightNumericUpDown.Value = (decimal)paperSize.Height;
                this.paperWidthNumericUpDown.Enabled = paperSize.Width == 0;
                this.paperHeightNumericUpDown.Enabled = paperSize.Height == 0;
            }
        }

        private void gridUnitRadioButton_CheckedChanged(object sender, EventArgs e) {
            // "in" when the inch button is checked, otherwise "mm". This matches the GridUnit that
            // okButton_Click will store.
            this.gridWidthUnitLabel.Text = this.gridUnitRadioButton1.Checked ? "in" : "mm";
            this.gridHeightUnitLabel.Text = this.gridUnitRadioButton1.Checked ? "in" : "mm";
        }

        /// <summary>
        /// The colour dialog opens on the panel's current colour, and the panel's BackColor is
        /// where the choice is kept until OK copies it to LargeGridColor. Cancelling leaves the
        /// colour unchanged.
        /// </summary>
        private void largeColorButton_Click(object sender, EventArgs e) {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = this.largeColorPanel.BackColor;
            if(dialog.ShowDialog() == DialogResult.OK) {
                this.largeColorPanel.BackColor = dialog.Color;
            }
        }

        /// <summary>
        /// Same pattern as the large-grid colour, using smallColorPanel and SmallGridColor.
        /// </summary>
        private void smallColorButton_Click(object sender, EventArgs e) {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = this.smallColorPanel.BackColor;
            if(dialog.ShowDialog() == DialogResult.OK) {
                this.smallColorPanel.BackColor = dialog.Color;
            }
        }

        private void pieceCountUpDown_ValueChanged(object sender, EventArgs e) {
            // The start-piece option is enabled only when there is more than one piece. Example:
            // 2×1 gives 2 and enables it; 1×1 gives 1, so it is disabled and unchecked. The
            // designer starts this box disabled.
            this.allowStartPieceCheckBox.Enabled = this.horizontalPieceCountUpDown.Value * this.verticalPieceCountUpDown.Value > 1;
            if(!this.allowStartPieceCheckBox.Enabled) this.allowStartPieceCheckBox.Checked = false;
        }

        /// <summary>
        /// The designer gives okButton DialogResult.OK, so this handler runs first and the form
        /// then closes with OK.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e) {
            // With DropDownList style, Text is the selected preset's name. It is empty when
            // nothing is selected.
            reportForm.PaperSizeName = this.paperSizeComboBox.Text.Trim();
            reportForm.PaperSize = new SizeF((float)this.paperWidthNumericUpDown.Value, (float)this.paperHeightNumericUpDown.Value);
            reportForm.Orientation = this.orientationRadioButton1.Checked ? PrinterOrientation.Portrait : PrinterOrientation.Landscape;
            // Rebuilds the X/Y/Width/Height layout that the constructor decodes. Example: left 0.5
            // and right 0.3 give X 0.5 and Width 0.8.
            reportForm.Margin = new RectangleF(
                                (float)this.leftMarginNumericUpDown.Value, 
                                (float)this.topMarginNumericUpDown.Value, 
                                (float)(this.leftMarginNumericUpDown.Value + this.rightMarginNumericUpDown.Value), 
                                (float)(this.topMarginNumericUpDown.Value + this.bottomMarginNumericUpDown.Value)
                                );
            reportForm.GridUnit = this.gridUnitRadioButton1.Checked ? GridUnit.Inch : GridUnit.Millimeter;
            // The (int) casts drop any fraction. The grid, count and copies boxes have no
            // DecimalPlaces set, so their values are normally whole numbers.
            reportForm.GridWidthNum = (int)this.gridWidthNumNumericUpDown.Value;
            reportForm.GridWidthDen = (int)this.gridWidthDenNumericUpDown.Value;
            reportForm.GridHeightNum = (int)this.gridHeightNumNumericUpDown.Value;
            reportForm.GridHeightDen = (int)this.gridHeightDenNumericUpDown.Value;
            reportForm.LargeGridColor = this.largeColorPanel.BackColor;
            reportForm.SmallGridColor = this.smallColorPanel.BackColor;
            reportForm.PieceSize = new SizeF((float)this.pieceWidthNumericUpDown.Value, (float)this.pieceHeightNumericUpDown.Value);
            reportForm.HorizontalPieceCount = (int)this.horizontalPieceCountUpDown.Value;
            reportForm.VerticalPieceCount = (int)this.verticalPieceCountUpDown.Value;
            reportForm.AllowStartPiece = this.allowStartPieceCheckBox.Checked;
            reportForm.DetailSize = new SizeF((float)this.detailWidthNumericUpDown.Value, (float)this.detailHeightNumericUpDown.Value);
            reportForm.HorizontalDetailCount = (int)this.horizontalDetailCountUpDown.Value;
            reportForm.VerticalDetailCount = (int)this.verticalDetailCountUpDown.Value;
            reportForm.StartDecreace = (int)this.startDecreaceNumericUpDown.Value;
            reportForm.EndDecreace = (int)this.endDecreaceNumericUpDown.Value;
            reportForm.Copies = (int)this.copiesNumericUpDown.Value;
        }

        #region 処理項目
        /// <summary>
        /// The form being edited. It is read once in the constructor and written only in
        /// okButton_Click.
        /// </summary>
        private ReportForm reportForm;
        #endregion

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// Disposes the designer components container when disposing managed resources and it
        /// exists, then lets Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.gridWidthUnitLabel = new System.Windows.Forms.Label();
            this.paperSizeGroupBox = new System.Windows.Forms.GroupBox();
            this.paperHeightUnitLabel = new System.Windows.Forms.Label();
            this.paperWidthUnitLabel = new System.Windows.Forms.Label();
            this.paperHeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.paperWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.paperHeightLabel = new System.Windows.Forms.Label();
            this.paperWidthLabel = new System.Windows.Forms.Label();
            this.paperSizeComboBox = new System.Windows.Forms.ComboBox();
            this.orientationRadioButton1 = new System.Windows.Forms.RadioButton();
            this.orientationRadioButton2 = new System.Windows.Forms.RadioButton();
            this.orientationGroupBox = new System.Windows.Forms.GroupBox();
            this.marginGroupBox = new System.Windows.Forms.GroupBox();
            this.bottomMarginUnitLabel = new System.Windows.Forms.Label();
            this.topMarginUnitLabel = new System.Windows.Forms.Label();
            this.bottomMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.topMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.bottomMarginLabel = new System.Windows.Forms.Label();
            this.topMarginLabel = new System.Windows.Forms.Label();
            this.rightMarginUnitLabel = new System.Windows.Forms.Label();
            this.leftMarginUnitLabel = new System.Windows.Forms.Label();
            this.rightMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.leftMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.rightMarginLabel = new System.Windows.Forms.Label();
            this.leftMarginLabel = new System.Windows.Forms.Label();
            this.gridGroupBox = new System.Windows.Forms.GroupBox();
            this.smallColorButton = new System.Windows.Forms.Button();
            this.smallColorLabel = new System.Windows.Forms.Label();
            this.smallColorPanel = new System.Windows.Forms.Panel();
            this.largeColorButton = new System.Windows.Forms.Button();
            this.largeColorLabel = new System.Windows.Forms.Label();
            this.largeColorPanel = new System.Windows.Forms.Panel();
            this.gridHeightUnitLabel = new System.Windows.Forms.Label();
            this.gridHeightDivLabel = new System.Windows.Forms.Label();
            this.gridUnitLabel = new System.Windows.Forms.Label();
            this.gridUnitRadioButton2 = new System.Windows.Forms.RadioButton();
            this.gridUnitRadioButton1 = new System.Windows.Forms.RadioButton();
            this.gridHeightDenNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.gridWidthDenNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.gridWidthDivLabel = new System.Windows.Forms.Label();
            this.gridHeightNumNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.gridWidthNumNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.gridHeightLabel = new System.Windows.Forms.Label();
            this.gridWidthLabel = new System.Windows.Forms.Label();
            this.pieceGroupBox = new System.Windows.Forms.GroupBox();
            this.pieceHeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.pieceWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.pieceCountLabel = new System.Windows.Forms.Label();
            this.pieceSizeLabel = new System.Windows.Forms.Label();
            this.verticalPieceCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.horizontalPieceCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.verticalPieceLabel = new System.Windows.Forms.Label();
            this.horizontalPieceLabel = new System.Windows.Forms.Label();
            this.detailGroupBox = new System.Windows.Forms.GroupBox();
            this.endDecreaceNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.startDecreaceNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.endDecreaceLabel = new System.Windows.Forms.Label();
            this.startDecreaceLabel = new System.Windows.Forms.Label();
            this.detailHeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.detailWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.detailCountLabel = new System.Windows.Forms.Label();
            this.detailSizeLabel = new System.Windows.Forms.Label();
            this.verticalDetailCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.horizontalDetailCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.verticalDetailLabel = new System.Windows.Forms.Label();
            this.horizontalDetailLabel = new System.Windows.Forms.Label();
            this.copiesGroupBox = new System.Windows.Forms.GroupBox();
            this.copiesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.allowStartPieceCheckBox = new System.Windows.Forms.CheckBox();
            this.paperSizeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paperHeightNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paperWidthNumericUpDown)).BeginInit();
            this.orientationGroupBox.SuspendLayout();
            this.marginGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMarginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topMarginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightMarginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftMarginNumericUpDown)).BeginInit();
            this.gridGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHeightDenNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWidthDenNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHeightNumNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWidthNumNumericUpDown)).BeginInit();
            this.pieceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pieceHeightNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pieceWidthNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.verticalPieceCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalPieceCountUpDown)).BeginInit();
            this.detailGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endDecreaceNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDecreaceNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailHeightNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailWidthNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.verticalDetailCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalDetailCountUpDown)).BeginInit();
            this.copiesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copiesNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // gridWidthUnitLabel
            // 
            this.gridWidthUnitLabel.AutoSize = true;
            this.gridWidthUnitLabel.Location = new System.Drawing.Point(214, 42);
            this.gridWidthUnitLabel.Name = "gridWidthUnitLabel";
            this.gridWidthUnitLabel.Size = new System.Drawing.Size(14, 12);
            this.gridWidthUnitLabel.TabIndex = 7;
            this.gridWidthUnitLabel.Text = "in";
            // 
            // paperSizeGroupBox
            // 
            this.paperSizeGroupBox.Controls.Add(this.paperHeightUnitLabel);
            this.paperSizeGroupBox.Controls.Add(this.paperWidthUnitLabel);
            this.paperSizeGroupBox.Controls.Add(this.paperHeightNumericUpDown);
            this.paperSizeGroupBox.Controls.Add(this.paperWidthNumericUpDown);
            this.paperSizeGroupBox.Controls.Add(this.paperHeightLabel);
            this.paperSizeGroupBox.Controls.Add(this.paperWidthLabel);
            this.paperSizeGroupBox.Controls.Add(this.paperSizeComboBox);
            this.paperSizeGroupBox.Location = new System.Drawing.Point(12, 12);
            this.paperSizeGroupBox.Name = "paperSizeGroupBox";
            this.paperSizeGroupBox.Size = new System.Drawing.Size(240, 69);
            this.paperSizeGroupBox.TabIndex = 0;
            this.paperSizeGroupBox.TabStop = false;
            this.paperSizeGroupBox.Text = "用紙サイズ";
            // 
            // paperHeightUnitLabel
            // 
            this.paperHeightUnitLabel.AutoSize = true;
            this.paperHeightUnitLabel.Location = new System.Drawing.Point(214, 48);
            this.paperHeightUnitLabel.Name = "paperHeightUnitLabel";
            this.paperHeightUnitLabel.Size = new System.Drawing.Size(14, 12);
            this.paperHeightUnitLabel.TabIndex = 6;
            this.paperHeightUnitLabel.Text = "in";
            // 
            // paperWidthUnitLabel
            // 
            this.paperWidthUnitLabel.AutoSize = true;
            this.paperWidthUnitLabel.Location = new System.Drawing.Point(107, 48);
            this.paperWidthUnitLabel.Name = "paperWidthUnitLabel";
            this.paperWidthUnitLabel.Size = new System.Drawing.Size(14, 12);
            this.paperWidthUnitLabel.TabIndex = 3;
            this.paperWidthUnitLabel.Text = "in";
            // 
            // paperHeightNumericUpDown
            // 
            this.paperHeightNumericUpDown.DecimalPlaces = 2;
            this.paperHeightNumericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.paperHeightNumericUpDown.Location = new System.Drawing.Point(162, 44);
            this.paperHeightNumericUpDown.Name = "paperHeightNumericUpDown";
            this.paperHeightNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.paperHeightNumericUpDown.TabIndex = 5;
            this.paperHeightNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.paperHeightNumericUpDown.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // paperWidthNumericUpDown
            // 
            this.paperWidthNumericUpDown.DecimalPlaces = 2;
            this.paperWidthNumericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.paperWidthNumericUpDown.Location = new System.Drawing.Point(54, 44);
            this.paperWidthNumericUpDown.Name = "paperWidthNumericUpDown";
            this.paperWidthNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.paperWidthNumericUpDown.TabIndex = 2;
            this.paperWidthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // paperHeightLabel
            // 
            this.paperHeightLabel.AutoSize = true;
            this.paperHeightLabel.Location = new System.Drawing.Point(134, 48);
            this.paperHeightLabel.Name = "paperHeightLabel";
            this.paperHeightLabel.Size = new System.Drawing.Size(25, 12);
            this.paperHeightLabel.TabIndex = 4;
            this.paperHeightLabel.Text = "高さ";
            // 
            // paperWidthLabel
            // 
            this.paperWidthLabel.AutoSize = true;
            this.paperWidthLabel.Location = new System.Drawing.Point(36, 48);
            this.paperWidthLabel.Name = "paperWidthLabel";
            this.paperWidthLabel.Size = new System.Drawing.Size(17, 12);
            this.paperWidthLabel.TabIndex = 1;
            this.paperWidthLabel.Text = "幅";
            // 
            // paperSizeComboBox
            // 
            this.paperSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paperSizeComboBox.FormattingEnabled = true;
            this.paperSizeComboBox.Location = new System.Drawing.Point(8, 18);
            this.paperSizeComboBox.Name = "paperSizeComboBox";
            this.paperSizeComboBox.Size = new System.Drawing.Size(224, 20);
            this.paperSizeComboBox.TabIndex = 0;
            this.paperSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.paperSizeComboBox_SelectedIndexChanged);
            // 
            // orientationRadioButton1
            // 
            this.orientationRadioButton1.AutoSize = true;
            this.orientationRadioButton1.Location = new System.Drawing.Point(98, 18);
            this.orientationRadioButton1.Name = "orientationRadioButton1";
            this.orientationRadioButton1.Size = new System.Drawing.Size(35, 16);
            this.orientationRadioButton1.TabIndex = 0;
            this.orientationRadioButton1.TabStop = true;
            this.orientationRadioButton1.Text = "縦";
            this.orientationRadioButton1.UseVisualStyleBackColor = true;
            // 
            // orientationRadioButton2
            // 
            this.orientationRadioButton2.AutoSize = true;
            this.orientationRadioButton2.Location = new System.Drawing.Point(162, 18);
            this.orientationRadioButton2.Name = "orientationRadioButton2";
            this.orientationRadioButton2.Size = new System.Drawing.Size(35, 16);
            this.orientationRadioButton2.TabIndex = 1;
            this.orientationRadioButton2.TabStop = true;
            this.orientationRadioButton2.Text = "横";
            this.orientationRadioButton2.UseVisualStyleBackColor = true;
            // 
            // orientationGroupBox
            // 
            this.orientationGroupBox.Controls.Add(this.orientationRadioButton2);
            this.orientationGroupBox.Controls.Add(this.orientationRadioButton1);
            this.orientationGroupBox.Location = new System.Drawing.Point(12, 86);
            this.orientationGroupBox.Name = "orientationGroupBox";
            this.orientationGroupBox.Size = new System.Drawing.Size(240, 40);
            this.orientationGroupBox.TabIndex = 1;
            this.orientationGroupBox.TabStop = false;
            this.orientationGroupBox.Text = "印刷方向";
            // 
            // marginGroupBox
            // 
            this.marginGroupBox.Controls.Add(this.bottomMarginUnitLabel);
            this.marginGroupBox.Controls.Add(this.topMarginUnitLabel);
            this.marginGroupBox.Controls.Add(this.bottomMarginNumericUpDown);
            this.marginGroupBox.Controls.Add(this.topMarginNumericUpDown);
            this.marginGroupBox.Controls.Add(this.bottomMarginLabel);
            this.marginGroupBox.Controls.Add(this.topMarginLabel);
            this.marginGroupBox.Controls.Add(this.rightMarginUnitLabel);
            this.marginGroupBox.Controls.Add(this.leftMarginUnitLabel);
            this.marginGroupBox.Controls.Add(this.rightMarginNumericUpDown);
            this.marginGroupBox.Controls.Add(this.leftMarginNumericUpDown);
            this.marginGroupBox.Controls.Add(this.rightMarginLabel);
            this.marginGroupBox.Controls.Add(this.leftMarginLabel);
            this.marginGroupBox.Location = new System.Drawing.Point(12, 132);
            this.marginGroupBox.Name = "marginGroupBox";
            this.marginGroupBox.Size = new System.Drawing.Size(240, 68);
            this.marginGroupBox.TabIndex = 2;
            this.marginGroupBox.TabStop = false;
            this.marginGroupBox.Text = "余白";
            // 
            // bottomMarginUnitLabel
            // 
            this.bottomMarginUnitLabel.AutoSize = true;
            this.bottomMarginUnitLabel.Location = new System.Drawing.Point(214, 45);
            this.bottomMarginUnitLabel.Name = "bottomMarginUnitLabel";
            this.bottomMarginUnitLabel.Size = new System.Drawing.Size(14, 12);
            this.bottomMarginUnitLabel.TabIndex = 11;
            this.bottomMarginUnitLabel.Text = "in";
            // 
            // topMarginUnitLabel
            // 
            this.topMarginUnitLabel.AutoSize = true;
            this.topMarginUnitLabel.Location = new System.Drawing.Point(214, 22);
            this.topMarginUnitLabel.Name = "topMarginUnitLabel";
            this.topMarginUnitLabel.Size = new System.Drawing.Size(14, 12);
            this.topMarginUnitLabel.TabIndex = 5;
            this.topMarginUnitLabel.Text = "in";
            // 
            // bottomMarginNumericUpDown
            // 
            this.bottomMarginNumericUpDown.DecimalPlaces = 2;
            this.bottomMarginNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.bottomMarginNumericUpDown.Location = new System.Drawing.Point(162, 43);
            this.bottomMarginNumericUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.bottomMarginNumericUpDown.Name = "bottomMarginNumericUpDown";
            this.bottomMarginNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.bottomMarginNumericUpDown.TabIndex = 10;
            this.bottomMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // topMarginNumericUpDown
            // 
            this.topMarginNumericUpDown.DecimalPlaces = 2;
            this.topMarginNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.topMarginNumericUpDown.Location = new System.Drawing.Point(162, 18);
            this.topMarginNumericUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.topMarginNumericUpDown.Name = "topMarginNumericUpDown";
            this.topMarginNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.topMarginNumericUpDown.TabIndex = 4;
            this.topMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bottomMarginLabel
            // 
            this.bottomMarginLabel.AutoSize = true;
            this.bottomMarginLabel.Location = new System.Drawing.Point(143, 45);
            this.bottomMarginLabel.Name = "bottomMarginLabel";
            this.bottomMarginLabel.Size = new System.Drawing.Size(17, 12);
            this.bottomMarginLabel.TabIndex = 9;
            this.bottomMarginLabel.Text = "下";
            // 
            // topMarginLabel
            // 
            this.topMarginLabel.AutoSize = true;
            this.topMarginLabel.Location = new System.Drawing.Point(143, 22);
            this.topMarginLabel.Name = "topMarginLabel";
            this.topMarginLabel.Size = new System.Drawing.Size(17, 12);
            this.topMarginLabel.TabIndex = 3;
            this.topMarginLabel.Text = "上";
            // 
            // rightMarginUnitLabel
            // 
            this.rightMarginUnitLabel.AutoSize = true;
            this.rightMarginUnitLabel.Location = new System.Drawing.Point(107, 45);
            this.rightMarginUnitLabel.Name = "rightMarginUnitLabel";
            this.rightMarginUnitLabel.Size = new System.Drawing.Size(14, 12);
            this.rightMarginUnitLabel.TabIndex = 8;
            this.rightMarginUnitLabel.Text = "in";
            // 
            // leftMarginUnitLabel
            // 
            this.leftMarginUnitLabel.AutoSize = true;
            this.leftMarginUnitLabel.Location = new System.Drawing.Point(107, 22);
            this.leftMarginUnitLabel.Name = "leftMarginUnitLabel";
            this.leftMarginUnitLabel.Size = new System.Drawing.Size(14, 12);
            this.leftMarginUnitLabel.TabIndex = 2;
            this.leftMarginUnitLabel.Text = "in";
            // 
            // rightMarginNumericUpDown
            // 
            this.rightMarginNumericUpDown.DecimalPlaces = 2;
            this.rightMarginNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.rightMarginNumericUpDown.Location = new System.Drawing.Point(54, 43);
            this.rightMarginNumericUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.rightMarginNumericUpDown.Name = "rightMarginNumericUpDown";
            this.rightMarginNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.rightMarginNumericUpDown.TabIndex = 7;
            this.rightMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // leftMarginNumericUpDown
            // 
            this.leftMarginNumericUpDown.DecimalPlaces = 2;
            this.leftMarginNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.leftMarginNumericUpDown.Location = new System.Drawing.Point(54, 18);
            this.leftMarginNumericUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.leftMarginNumericUpDown.Name = "leftMarginNumericUpDown";
            this.leftMarginNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.leftMarginNumericUpDown.TabIndex = 1;
            this.leftMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rightMarginLabel
            // 
            this.rightMarginLabel.AutoSize = true;
            this.rightMarginLabel.Location = new System.Drawing.Point(36, 45);
            this.rightMarginLabel.Name = "rightMarginLabel";
            this.rightMarginLabel.Size = new System.Drawing.Size(17, 12);
            this.rightMarginLabel.TabIndex = 6;
            this.rightMarginLabel.Text = "右";
            // 
            // leftMarginLabel
            // 
            this.leftMarginLabel.AutoSize = true;
            this.leftMarginLabel.Location = new System.Drawing.Point(36, 22);
            this.leftMarginLabel.Name = "leftMarginLabel";
            this.leftMarginLabel.Size = new System.Drawing.Size(17, 12);
            this.leftMarginLabel.TabIndex = 0;
            this.leftMarginLabel.Text = "左";
            // 
            // gridGroupBox
            // 
            this.gridGroupBox.Controls.Add(this.smallColorButton);
            this.gridGroupBox.Controls.Add(this.smallColorLabel);
            this.gridGroupBox.Controls.Add(this.smallColorPanel);
            this.gridGroupBox.Controls.Add(this.largeColorButton);
            this.gridGroupBox.Controls.Add(this.largeColorLabel);
            this.gridGroupBox.Controls.Add(this.largeColorPanel);
            this.gridGroupBox.Controls.Add(this.gridHeightUnitLabel);
            this.gridGroupBox.Controls.Add(this.gridWidthUnitLabel);
            this.gridGroupBox.Controls.Add(this.gridHeightDivLabel);
            this.gridGroupBox.Controls.Add(this.gridUnitLabel);
            this.gridGroupBox.Controls.Add(this.gridUnitRadioButton2);
            this.gridGroupBox.Controls.Add(this.gridUnitRadioButton1);
            this.gridGroupBox.Controls.Add(this.gridHeightDenNumericUpDown);
            this.gridGroupBox.Controls.Add(this.gridWidthDenNumericUpDown);
            this.gridGroupBox.Controls.Add(this.gridWidthDivLabel);
            this.gridGroupBox.Controls.Add(this.gridHeightNumNumericUpDown);
            this.gridGroupBox.Controls.Add(this.gridWidthNumNumericUpDown);
            this.gridGroupBox.Controls.Add(this.gridHeightLabel);
            this.gridGroupBox.Controls.Add(this.gridWidthLabel);
            this.gridGroupBox.Location = new System.Drawing.Point(12, 206);
            this.gridGroupBox.Name = "gridGroupBox";
            this.gridGroupBox.Size = new System.Drawing.Size(240, 114);
            this.gridGroupBox.TabIndex = 3;
            this.gridGroupBox.TabStop = false;
            this.gridGroupBox.Text = "グリッド";
            // 
            // smallColorButton
            // 
            this.smallColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.smallColorButton.Location = new System.Drawing.Point(193, 90);
            this.smallColorButton.Name = "smallColorButton";
            this.smallColorButton.Size = new System.Drawing.Size(21, 18);
            this.smallColorButton.TabIndex = 18;
            this.smallColorButton.Text = "...";
            this.smallColorButton.UseVisualStyleBackColor = true;
            this.smallColorButton.Click += new System.EventHandler(this.smallColorButton_Click);
            // 
            // smallColorLabel
            // 
            this.smallColorLabel.AutoSize = true;
            this.smallColorLabel.Location = new System.Drawing.Point(143, 93);
            this.smallColorLabel.Name = "smallColorLabel";
            this.smallColorLabel.Size = new System.Drawing.Size(17, 12);
            this.smallColorLabel.TabIndex = 16;
            this.smallColorLabel.Text = "小";
            this.smallColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // smallColorPanel
            // 
            this.smallColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.smallColorPanel.Location = new System.Drawing.Point(163, 90);
            this.smallColorPanel.Name = "smallColorPanel";
            this.smallColorPanel.Size = new System.Drawing.Size(28, 18);
            this.smallColorPanel.TabIndex = 17;
            // 
            // largeColorButton
            // 
            this.largeColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.largeColorButton.Location = new System.Drawing.Point(117, 90);
            this.largeColorButton.Name = "largeColorButton";
            this.largeColorButton.Size = new System.Drawing.Size(21, 18);
            this.largeColorButton.TabIndex = 15;
            this.largeColorButton.Text = "...";
            this.largeColorButton.UseVisualStyleBackColor = true;
            this.largeColorButton.Click += new System.EventHandler(this.largeColorButton_Click);
            // 
            // largeColorLabel
            // 
            this.largeColorLabel.AutoSize = true;
            this.largeColorLabel.Location = new System.Drawing.Point(36, 93);
            this.largeColorLabel.Name = "largeColorLabel";
            this.largeColorLabel.Size = new System.Drawing.Size(49, 12);
            this.largeColorLabel.TabIndex = 13;
            this.largeColorLabel.Text = "線色  大";
            this.largeColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // largeColorPanel
            // 
            this.largeColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.largeColorPanel.Location = new System.Drawing.Point(87, 90);
            this.largeColorPanel.Name = "largeColorPanel";
            this.largeColorPanel.Size = new System.Drawing.Size(28, 18);
            this.largeColorPanel.TabIndex = 14;
            // 
            // gridHeightUnitLabel
            // 
            this.gridHeightUnitLabel.AutoSize = true;
            this.gridHeightUnitLabel.Location = new System.Drawing.Point(214, 67);
            this.gridHeightUnitLabel.Name = "gridHeightUnitLabel";
            this.gridHeightUnitLabel.Size = new System.Drawing.Size(14, 12);
            this.gridHeightUnitLabel.TabIndex = 12;
            this.gridHeightUnitLabel.Text = "in";
            // 
            // gridHeightDivLabel
            // 
            this.gridHeightDivLabel.AutoSize = true;
            this.gridHeightDivLabel.Location = new System.Drawing.Point(141, 67);
            this.gridHeightDivLabel.Name = "gridHeightDivLabel";
            this.gridHeightDivLabel.Size = new System.Drawing.Size(17, 12);
            this.gridHeightDivLabel.TabIndex = 10;
            this.gridHeightDivLabel.Text = "／";
            // 
            // gridUnitLabel
            // 
            this.gridUnitLabel.AutoSize = true;
            this.gridUnitLabel.Location = new System.Drawing.Point(36, 20);
            this.gridUnitLabel.Name = "gridUnitLabel";
            this.gridUnitLabel.Size = new System.Drawing.Size(29, 12);
            this.gridUnitLabel.TabIndex = 0;
            this.gridUnitLabel.Text = "単位";
            // 
            // gridUnitRadioButton2
            // 
            this.gridUnitRadioButton2.AutoSize = true;
            this.gridUnitRadioButton2.Location = new System.Drawing.Point(162, 18);
            this.gridUnitRadioButton2.Name = "gridUnitRadioButton2";
            this.gridUnitRadioButton2.Size = new System.Drawing.Size(37, 16);
            this.gridUnitRadioButton2.TabIndex = 2;
            this.gridUnitRadioButton2.TabStop = true;
            this.gridUnitRadioButton2.Text = "ミリ";
            this.gridUnitRadioButton2.UseVisualStyleBackColor = true;
            // 
            // gridUnitRadioButton1
            // 
            this.gridUnitRadioButton1.AutoSize = true;
            this.gridUnitRadioButton1.Location = new System.Drawing.Point(98, 18);
            this.gridUnitRadioButton1.Name = "gridUnitRadioButton1";
            this.gridUnitRadioButton1.Size = new System.Drawing.Size(50, 16);
            this.gridUnitRadioButton1.TabIndex = 1;
            this.gridUnitRadioButton1.TabStop = true;
            this.gridUnitRadioButton1.Text = "インチ";
            this.gridUnitRadioButton1.UseVisualStyleBackColor = true;
            this.gridUnitRadioButton1.CheckedChanged += new System.EventHandler(this.gridUnitRadioButton_CheckedChanged);
            // 
            // gridHeightDenNumericUpDown
            // 
            this.gridHeightDenNumericUpDown.Location = new System.Drawing.Point(162, 65);
            this.gridHeightDenNumericUpDown.Name = "gridHeightDenNumericUpDown";
            this.gridHeightDenNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.gridHeightDenNumericUpDown.TabIndex = 11;
            this.gridHeightDenNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gridWidthDenNumericUpDown
            // 
            this.gridWidthDenNumericUpDown.Location = new System.Drawing.Point(162, 40);
            this.gridWidthDenNumericUpDown.Name = "gridWidthDenNumericUpDown";
            this.gridWidthDenNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.gridWidthDenNumericUpDown.TabIndex = 6;
            this.gridWidthDenNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gridWidthDivLabel
            // 
            this.gridWidthDivLabel.AutoSize = true;
            this.gridWidthDivLabel.Location = new System.Drawing.Point(141, 42);
            this.gridWidthDivLabel.Name = "gridWidthDivLabel";
            this.gridWidthDivLabel.Size = new System.Drawing.Size(17, 12);
            this.gridWidthDivLabel.TabIndex = 5;
            this.gridWidthDivLabel.Text = "／";
            // 
            // gridHeightNumNumericUpDown
            // 
            this.gridHeightNumNumericUpDown.Location = new System.Drawing.Point(87, 65);
            this.gridHeightNumNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.gridHeightNumNumericUpDown.Name = "gridHeightNumNumericUpDown";
            this.gridHeightNumNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.gridHeightNumNumericUpDown.TabIndex = 9;
            this.gridHeightNumNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.gridHeightNumNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gridWidthNumNumericUpDown
            // 
            this.gridWidthNumNumericUpDown.Location = new System.Drawing.Point(87, 40);
            this.gridWidthNumNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.gridWidthNumNumericUpDown.Name = "gridWidthNumNumericUpDown";
            this.gridWidthNumNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.gridWidthNumNumericUpDown.TabIndex = 4;
            this.gridWidthNumNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.gridWidthNumNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gridHeightLabel
            // 
            this.gridHeightLabel.AutoSize = true;
            this.gridHeightLabel.Location = new System.Drawing.Point(36, 67);
            this.gridHeightLabel.Name = "gridHeightLabel";
            this.gridHeightLabel.Size = new System.Drawing.Size(17, 12);
            this.gridHeightLabel.TabIndex = 8;
            this.gridHeightLabel.Text = "縦";
            // 
            // gridWidthLabel
            // 
            this.gridWidthLabel.AutoSize = true;
            this.gridWidthLabel.Location = new System.Drawing.Point(36, 42);
            this.gridWidthLabel.Name = "gridWidthLabel";
            this.gridWidthLabel.Size = new System.Drawing.Size(17, 12);
            this.gridWidthLabel.TabIndex = 3;
            this.gridWidthLabel.Text = "横";
            // 
            // pieceGroupBox
            // 
            this.pieceGroupBox.Controls.Add(this.pieceHeightNumericUpDown);
            this.pieceGroupBox.Controls.Add(this.pieceWidthNumericUpDown);
            this.pieceGroupBox.Controls.Add(this.pieceCountLabel);
            this.pieceGroupBox.Controls.Add(this.pieceSizeLabel);
            this.pieceGroupBox.Controls.Add(this.verticalPieceCountUpDown);
            this.pieceGroupBox.Controls.Add(this.horizontalPieceCountUpDown);
            this.pieceGroupBox.Controls.Add(this.verticalPieceLabel);
            this.pieceGroupBox.Controls.Add(this.horizontalPieceLabel);
            this.pieceGroupBox.Location = new System.Drawing.Point(260, 12);
            this.pieceGroupBox.Name = "pieceGroupBox";
            this.pieceGroupBox.Size = new System.Drawing.Size(182, 82);
            this.pieceGroupBox.TabIndex = 4;
            this.pieceGroupBox.TabStop = false;
            this.pieceGroupBox.Text = "面(サイズはグリッド単位)";
            // 
            // pieceHeightNumericUpDown
            // 
            this.pieceHeightNumericUpDown.DecimalPlaces = 2;
            this.pieceHeightNumericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.pieceHeightNumericUpDown.Location = new System.Drawing.Point(44, 57);
            this.pieceHeightNumericUpDown.Name = "pieceHeightNumericUpDown";
            this.pieceHeightNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.pieceHeightNumericUpDown.TabIndex = 6;
            this.pieceHeightNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pieceWidthNumericUpDown
            // 
            this.pieceWidthNumericUpDown.DecimalPlaces = 2;
            this.pieceWidthNumericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.pieceWidthNumericUpDown.Location = new System.Drawing.Point(44, 32);
            this.pieceWidthNumericUpDown.Name = "pieceWidthNumericUpDown";
            this.pieceWidthNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.pieceWidthNumericUpDown.TabIndex = 3;
            this.pieceWidthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pieceCountLabel
            // 
            this.pieceCountLabel.AutoSize = true;
            this.pieceCountLabel.Location = new System.Drawing.Point(138, 17);
            this.pieceCountLabel.Name = "pieceCountLabel";
            this.pieceCountLabel.Size = new System.Drawing.Size(29, 12);
            this.pieceCountLabel.TabIndex = 1;
            this.pieceCountLabel.Text = "面数";
            // 
            // pieceSizeLabel
            // 
            this.pieceSizeLabel.AutoSize = true;
            this.pieceSizeLabel.Location = new System.Drawing.Point(58, 17);
            this.pieceSizeLabel.Name = "pieceSizeLabel";
            this.pieceSizeLabel.Size = new System.Drawing.Size(34, 12);
            this.pieceSizeLabel.TabIndex = 0;
            this.pieceSizeLabel.Text = "サイズ";
            // 
            // verticalPieceCountUpDown
            // 
            this.verticalPieceCountUpDown.Location = new System.Drawing.Point(119, 57);
            this.verticalPieceCountUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.verticalPieceCountUpDown.Name = "verticalPieceCountUpDown";
            this.verticalPieceCountUpDown.Size = new System.Drawing.Size(50, 19);
            this.verticalPieceCountUpDown.TabIndex = 7;
            this.verticalPieceCountUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.verticalPieceCountUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.verticalPieceCountUpDown.ValueChanged += new System.EventHandler(this.pieceCountUpDown_ValueChanged);
            // 
            // horizontalPieceCountUpDown
            // 
            this.horizontalPieceCountUpDown.Location = new System.Drawing.Point(119, 32);
            this.horizontalPieceCountUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.horizontalPieceCountUpDown.Name = "horizontalPieceCountUpDown";
            this.horizontalPieceCountUpDown.Size = new System.Drawing.Size(50, 19);
            this.horizontalPieceCountUpDown.TabIndex = 4;
            this.horizontalPieceCountUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.horizontalPieceCountUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.horizontalPieceCountUpDown.ValueChanged += new System.EventHandler(this.pieceCountUpDown_ValueChanged);
            // 
            // verticalPieceLabel
            // 
            this.verticalPieceLabel.AutoSize = true;
            this.verticalPieceLabel.Location = new System.Drawing.Point(21, 59);
            this.verticalPieceLabel.Name = "verticalPieceLabel";
            this.verticalPieceLabel.Size = new System.Drawing.Size(17, 12);
            this.verticalPieceLabel.TabIndex = 5;
            this.verticalPieceLabel.Text = "縦";
            // 
            // horizontalPieceLabel
            // 
            this.horizontalPieceLabel.AutoSize = true;
            this.horizontalPieceLabel.Location = new System.Drawing.Point(21, 36);
            this.horizontalPieceLabel.Name = "horizontalPieceLabel";
            this.horizontalPieceLabel.Size = new System.Drawing.Size(17, 12);
            this.horizontalPieceLabel.TabIndex = 2;
            this.horizontalPieceLabel.Text = "横";
            // 
            // detailGroupBox
            // 
            this.detailGroupBox.Controls.Add(this.endDecreaceNumericUpDown);
            this.detailGroupBox.Controls.Add(this.startDecreaceNumericUpDown);
            this.detailGroupBox.Controls.Add(this.endDecreaceLabel);
            this.detailGroupBox.Controls.Add(this.startDecreaceLabel);
            this.detailGroupBox.Controls.Add(this.detailHeightNumericUpDown);
            this.detailGroupBox.Controls.Add(this.detailWidthNumericUpDown);
            this.detailGroupBox.Controls.Add(this.detailCountLabel);
            this.detailGroupBox.Controls.Add(this.detailSizeLabel);
            this.detailGroupBox.Controls.Add(this.verticalDetailCountUpDown);
            this.detailGroupBox.Controls.Add(this.horizontalDetailCountUpDown);
            this.detailGroupBox.Controls.Add(this.verticalDetailLabel);
            this.detailGroupBox.Controls.Add(this.horizontalDetailLabel);
            this.detailGroupBox.Location = new System.Drawing.Point(260, 132);
            this.detailGroupBox.Name = "detailGroupBox";
            this.detailGroupBox.Size = new System.Drawing.Size(182, 132);
            this.detailGroupBox.TabIndex = 6;
            this.detailGroupBox.TabStop = false;
            this.detailGroupBox.Text = "明細(サイズはグリッド単位)";
            // 
            // endDecreaceNumericUpDown
            // 
            this.endDecreaceNumericUpDown.Location = new System.Drawing.Point(119, 107);
            this.endDecreaceNumericUpDown.Name = "endDecreaceNumericUpDown";
            this.endDecreaceNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.endDecreaceNumericUpDown.TabIndex = 11;
            this.endDecreaceNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // startDecreaceNumericUpDown
            // 
            this.startDecreaceNumericUpDown.Location = new System.Drawing.Point(119, 82);
            this.startDecreaceNumericUpDown.Name = "startDecreaceNumericUpDown";
            this.startDecreaceNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.startDecreaceNumericUpDown.TabIndex = 9;
            this.startDecreaceNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // endDecreaceLabel
            // 
            this.endDecreaceLabel.AutoSize = true;
            this.endDecreaceLabel.Location = new System.Drawing.Point(21, 109);
            this.endDecreaceLabel.Name = "endDecreaceLabel";
            this.endDecreaceLabel.Size = new System.Drawing.Size(89, 12);
            this.endDecreaceLabel.TabIndex = 10;
            this.endDecreaceLabel.Text = "末尾頁減少行数";
            // 
            // startDecreaceLabel
            // 
            this.startDecreaceLabel.AutoSize = true;
            this.startDecreaceLabel.Location = new System.Drawing.Point(21, 84);
            this.startDecreaceLabel.Name = "startDecreaceLabel";
            this.startDecreaceLabel.Size = new System.Drawing.Size(89, 12);
            this.startDecreaceLabel.TabIndex = 8;
            this.startDecreaceLabel.Text = "先頭頁減少行数";
            // 
            // detailHeightNumericUpDown
            // 
            this.detailHeightNumericUpDown.DecimalPlaces = 2;
            this.detailHeightNumericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.detailHeightNumericUpDown.Location = new System.Drawing.Point(44, 57);
            this.detailHeightNumericUpDown.Name = "detailHeightNumericUpDown";
            this.detailHeightNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.detailHeightNumericUpDown.TabIndex = 6;
            this.detailHeightNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // detailWidthNumericUpDown
            // 
            this.detailWidthNumericUpDown.DecimalPlaces = 2;
            this.detailWidthNumericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.detailWidthNumericUpDown.Location = new System.Drawing.Point(44, 32);
            this.detailWidthNumericUpDown.Name = "detailWidthNumericUpDown";
            this.detailWidthNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.detailWidthNumericUpDown.TabIndex = 3;
            this.detailWidthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // detailCountLabel
            // 
            this.detailCountLabel.AutoSize = true;
            this.detailCountLabel.Location = new System.Drawing.Point(126, 17);
            this.detailCountLabel.Name = "detailCountLabel";
            this.detailCountLabel.Size = new System.Drawing.Size(41, 12);
            this.detailCountLabel.TabIndex = 1;
            this.detailCountLabel.Text = "明細数";
            // 
            // detailSizeLabel
            // 
            this.detailSizeLabel.AutoSize = true;
            this.detailSizeLabel.Location = new System.Drawing.Point(58, 17);
            this.detailSizeLabel.Name = "detailSizeLabel";
            this.detailSizeLabel.Size = new System.Drawing.Size(34, 12);
            this.detailSizeLabel.TabIndex = 0;
            this.detailSizeLabel.Text = "サイズ";
            // 
            // verticalDetailCountUpDown
            // 
            this.verticalDetailCountUpDown.Location = new System.Drawing.Point(119, 57);
            this.verticalDetailCountUpDown.Name = "verticalDetailCountUpDown";
            this.verticalDetailCountUpDown.Size = new System.Drawing.Size(50, 19);
            this.verticalDetailCountUpDown.TabIndex = 7;
            this.verticalDetailCountUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // horizontalDetailCountUpDown
            // 
            this.horizontalDetailCountUpDown.Location = new System.Drawing.Point(119, 32);
            this.horizontalDetailCountUpDown.Name = "horizontalDetailCountUpDown";
            this.horizontalDetailCountUpDown.Size = new System.Drawing.Size(50, 19);
            this.horizontalDetailCountUpDown.TabIndex = 4;
            this.horizontalDetailCountUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // verticalDetailLabel
            // 
            this.verticalDetailLabel.AutoSize = true;
            this.verticalDetailLabel.Location = new System.Drawing.Point(21, 59);
            this.verticalDetailLabel.Name = "verticalDetailLabel";
            this.verticalDetailLabel.Size = new System.Drawing.Size(17, 12);
            this.verticalDetailLabel.TabIndex = 5;
            this.verticalDetailLabel.Text = "縦";
            // 
            // horizontalDetailLabel
            // 
            this.horizontalDetailLabel.AutoSize = true;
            this.horizontalDetailLabel.Location = new System.Drawing.Point(21, 34);
            this.horizontalDetailLabel.Name = "horizontalDetailLabel";
            this.horizontalDetailLabel.Size = new System.Drawing.Size(17, 12);
            this.horizontalDetailLabel.TabIndex = 2;
            this.horizontalDetailLabel.Text = "横";
            // 
            // copiesGroupBox
            // 
            this.copiesGroupBox.Controls.Add(this.copiesNumericUpDown);
            this.copiesGroupBox.Location = new System.Drawing.Point(258, 277);
            this.copiesGroupBox.Name = "copiesGroupBox";
            this.copiesGroupBox.Size = new System.Drawing.Size(182, 43);
            this.copiesGroupBox.TabIndex = 7;
            this.copiesGroupBox.TabStop = false;
            this.copiesGroupBox.Text = "部数";
            // 
            // copiesNumericUpDown
            // 
            this.copiesNumericUpDown.Location = new System.Drawing.Point(119, 18);
            this.copiesNumericUpDown.Name = "copiesNumericUpDown";
            this.copiesNumericUpDown.Size = new System.Drawing.Size(50, 19);
            this.copiesNumericUpDown.TabIndex = 0;
            this.copiesNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(185, 326);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 28);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // allowStartPieceCheckBox
            // 
            this.allowStartPieceCheckBox.AutoSize = true;
            this.allowStartPieceCheckBox.Enabled = false;
            this.allowStartPieceCheckBox.Location = new System.Drawing.Point(281, 100);
            this.allowStartPieceCheckBox.Name = "allowStartPieceCheckBox";
            this.allowStartPieceCheckBox.Size = new System.Drawing.Size(152, 16);
            this.allowStartPieceCheckBox.TabIndex = 5;
            this.allowStartPieceCheckBox.Text = "印刷開始面の指定が可能";
            this.allowStartPieceCheckBox.UseVisualStyleBackColor = true;
            // 
            // PaperSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(450, 359);
            this.Controls.Add(this.allowStartPieceCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.copiesGroupBox);
            this.Controls.Add(this.detailGroupBox);
            this.Controls.Add(this.pieceGroupBox);
            this.Controls.Add(this.gridGroupBox);
            this.Controls.Add(this.marginGroupBox);
            this.Controls.Add(this.orientationGroupBox);
            this.Controls.Add(this.paperSizeGroupBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperSettingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用紙設定";
            this.paperSizeGroupBox.ResumeLayout(false);
            this.paperSizeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paperHeightNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paperWidthNumericUpDown)).EndInit();
            this.orientationGroupBox.ResumeLayout(false);
            this.orientationGroupBox.PerformLayout();
            this.marginGroupBox.ResumeLayout(false);
            this.marginGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMarginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topMarginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightMarginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftMarginNumericUpDown)).EndInit();
            this.gridGroupBox.ResumeLayout(false);
            this.gridGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHeightDenNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWidthDenNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHeightNumNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWidthNumNumericUpDown)).EndInit();
            this.pieceGroupBox.ResumeLayout(false);
            this.pieceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pieceHeightNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pieceWidthNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.verticalPieceCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalPieceCountUpDown)).EndInit();
            this.detailGroupBox.ResumeLayout(false);
            this.detailGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endDecreaceNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDecreaceNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailHeightNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailWidthNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.verticalDetailCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalDetailCountUpDown)).EndInit();
            this.copiesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.copiesNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox paperSizeGroupBox;
        private System.Windows.Forms.RadioButton orientationRadioButton2;
        private System.Windows.Forms.RadioButton orientationRadioButton1;
        /// <summary>
        /// Holds PaperSize objects. Code elsewhere casts SelectedItem and Items to PaperSize, so
        /// nothing else may be added to it.
        /// </summary>
        private System.Windows.Forms.ComboBox paperSizeComboBox;
        private System.Windows.Forms.Label paperHeightLabel;
        private System.Windows.Forms.Label paperWidthLabel;
        /// <summary>
        /// Enabled only while the user-defined preset is selected, or when no preset matched the
        /// stored name.
        /// </summary>
        private System.Windows.Forms.NumericUpDown paperWidthNumericUpDown;
        private System.Windows.Forms.Label paperHeightUnitLabel;
        private System.Windows.Forms.Label paperWidthUnitLabel;
        private System.Windows.Forms.NumericUpDown paperHeightNumericUpDown;
        private System.Windows.Forms.GroupBox orientationGroupBox;
        private System.Windows.Forms.GroupBox marginGroupBox;
        private System.Windows.Forms.Label rightMarginUnitLabel;
        private System.Windows.Forms.Label leftMarginUnitLabel;
        private System.Windows.Forms.NumericUpDown rightMarginNumericUpDown;
        private System.Windows.Forms.NumericUpDown leftMarginNumericUpDown;
        private System.Windows.Forms.Label rightMarginLabel;
        private System.Windows.Forms.Label leftMarginLabel;
        private System.Windows.Forms.Label bottomMarginUnitLabel;
        private System.Windows.Forms.Label topMarginUnitLabel;
        private System.Windows.Forms.NumericUpDown bottomMarginNumericUpDown;
        private System.Windows.Forms.NumericUpDown topMarginNumericUpDown;
        private System.Windows.Forms.Label bottomMarginLabel;
        private System.Windows.Forms.Label topMarginLabel;
        private System.Windows.Forms.GroupBox gridGroupBox;
        /// <summary>
        /// The denominator boxes have no Minimum set, so 0 is allowed. The numerator boxes start at
        /// a minimum of 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown gridHeightDenNumericUpDown;
        private System.Windows.Forms.NumericUpDown gridWidthDenNumericUpDown;
        private System.Windows.Forms.NumericUpDown gridHeightNumNumericUpDown;
        private System.Windows.Forms.NumericUpDown gridWidthNumNumericUpDown;
        private System.Windows.Forms.Label gridHeightLabel;
        private System.Windows.Forms.Label gridWidthLabel;
        private System.Windows.Forms.RadioButton gridUnitRadioButton2;
        private System.Windows.Forms.RadioButton gridUnitRadioButton1;
        private System.Windows.Forms.Label gridUnitLabel;
        private System.Windows.Forms.Label gridHeightUnitLabel;
        private System.Windows.Forms.Label gridHeightDivLabel;
        private System.Windows.Forms.Label gridWidthDivLabel;
        private System.Windows.Forms.GroupBox pieceGroupBox;
        private System.Windows.Forms.NumericUpDown verticalPieceCountUpDown;
        private System.Windows.Forms.NumericUpDown horizontalPieceCountUpDown;
        private System.Windows.Forms.Label verticalPieceLabel;
        private System.Windows.Forms.Label horizontalPieceLabel;
        private System.Windows.Forms.Label pieceSizeLabel;
        private System.Windows.Forms.NumericUpDown pieceHeightNumericUpDown;
        private System.Windows.Forms.NumericUpDown pieceWidthNumericUpDown;
        private System.Windows.Forms.Label pieceCountLabel;
        private System.Windows.Forms.GroupBox detailGroupBox;
        private System.Windows.Forms.NumericUpDown detailHeightNumericUpDown;
        private System.Windows.Forms.NumericUpDown detailWidthNumericUpDown;
        private System.Windows.Forms.Label detailCountLabel;
        private System.Windows.Forms.Label detailSizeLabel;
        private System.Windows.Forms.NumericUpDown verticalDetailCountUpDown;
        private System.Windows.Forms.NumericUpDown horizontalDetailCountUpDown;
        private System.Windows.Forms.Label verticalDetailLabel;
        private System.Windows.Forms.Label horizontalDetailLabel;
        private System.Windows.Forms.NumericUpDown endDecreaceNumericUpDown;
        private System.Windows.Forms.NumericUpDown startDecreaceNumericUpDown;
        private System.Windows.Forms.Label endDecreaceLabel;
        private System.Windows.Forms.Label startDecreaceLabel;
        private System.Windows.Forms.GroupBox copiesGroupBox;
        private System.Windows.Forms.NumericUpDown copiesNumericUpDown;
        private System.Windows.Forms.Button okButton;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label gridWidthUnitLabel;
        private System.Windows.Forms.Button largeColorButton;
        private System.Windows.Forms.Label largeColorLabel;
        /// <summary>
        /// Acts as the holder for the large-grid colour as well as its preview.
        /// </summary>
        private System.Windows.Forms.Panel largeColorPanel;
        private System.Windows.Forms.Button smallColorButton;
        private System.Windows.Forms.Label smallColorLabel;
        private System.Windows.Forms.Panel smallColorPanel;
        /// <summary>
        /// Its Enabled state follows the product of the two piece counts.
        /// </summary>
        private System.Windows.Forms.CheckBox allowStartPieceCheckBox;
    }
}
