/*
 * Edits the properties of one report form item. SetForm loads the form and builds a custom color
 * palette from its items. SetFormItem shows only the group boxes that apply to the item's numeric
 * Type, stacks them and copies the item's values into the controls. Each control handler writes
 * its value back into the current ReportFormItem and raises ValueChanged, and the position, size,
 * thickness and repetition handlers raise BeginResize first. The shared eventEnable flag is off
 * while the code fills the controls itself, so that filling does not echo back into the item or
 * raise events. SetForm must run before an item is shown, because SetFormItem reads the form's
 * color list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MapleReport
{
    /// <summary>
    /// UserControl whose controls are built in InitializeComponent and reached both through fields
    /// and, for layout, through groupBoxes.
    /// </summary>
    class PropertyEdit : UserControl
    {
        /// <summary>
        /// Group boxes in stacking order; the index order here, not the designer's Controls order,
        /// decides the top-to-bottom layout in SetFormItem.
        /// </summary>
        private GroupBox[] groupBoxes = new GroupBox[14];
        /// <summary>
        /// Win32 color values offered as custom colors in both color dialogs; AddCustomColors keeps
        /// them free of duplicates, and SetForm rebuilds them.
        /// </summary>
        private List<int> customColors = new List<int>();

        /// <summary>
        /// Item being edited, assigned by SetFormItem only when it gets a non-null item; a null
        /// argument hides the editors and leaves this field as it was.
        /// </summary>
        private ReportFormItem reportFormItem;
        /// <summary>
        /// Supplies the color list for the color combo boxes and the ImageFolder for the image file
        /// dialog, and is passed to every ExpressionDialog.
        /// </summary>
        private ReportForm reportForm;
        /// <summary>
        /// Gate for the handlers. It is false by default until the first non-null SetFormItem
        /// finishes, and false again while SetFormItem or OnMoveCurrentItem set control values, so
        /// those settings neither change the item nor raise events.
        /// </summary>
        private bool eventEnable;
        /// <summary>
        /// When false, SetFormItem hides the usage group box; set through DetailSetting and read
        /// only at the next SetFormItem call.
        /// </summary>
        private bool detailSetting = true;

        /// <summary>
        /// Raised before position, size, thickness, repeat count or repeat offset is stored, while
        /// the item still holds its old values.
        /// </summary>
        public event EventHandler BeginResize;
        /// <summary>
        /// Raised after an edit has been stored in the item; sender is the control that triggered
        /// it, and e is passed on unchanged.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// InitializeComponent must run first, because the group box fields are null until it
        /// creates them.
        /// </summary>
        public PropertyEdit()
        {
            InitializeComponent();
            
            // Array order matches the boxes' designer TabIndex 0 through 13 and sets the order in
            // which SetFormItem stacks them.
            groupBoxes[0] = usageGroupBox;
            groupBoxes[1] = positionGroupBox;
            groupBoxes[2] = sizeGroupBox;
            groupBoxes[3] = thicknessGroupBox;
            groupBoxes[4] = roundGroupBox;
            groupBoxes[5] = repeatGroupBox;
            groupBoxes[6] = textGroupBox;
            groupBoxes[7] = alignGroupBox;
            groupBoxes[8] = marginGroupBox;
            groupBoxes[9] = fontGroupBox;
            groupBoxes[10] = colorGroupBox;
            groupBoxes[11] = imageGroupBox;
            groupBoxes[12] = barcodeGroupBox;
            groupBoxes[13] = conditionGroupBox;
        }

        #region Public Setting

        /// <summary>
        /// レポートフォームの設定
        /// </summary>
        /// <param name="reportForm">レポートフォーム</param>
        public void SetForm(ReportForm reportForm)
        {
            // Stored first, because SetFormItem reads FormColorList from it.
            this.reportForm = reportForm;
            // The palette is rebuilt for each form from every item's back and fore colors. Three
            // items all drawn white on black yield two entries, because AddCustomColors drops
            // repeats.
            customColors.Clear();
            foreach (ReportFormItem formItem in reportForm.FormItemList)
            {
                AddCustomColors(formItem.BackColor);
                AddCustomColors(formItem.ForeColor);
            }

            // Leaves no item selected, so the type label and every group box stay hidden until the
            // host passes an item.
            SetFormItem(null);
        }

        /// <summary>
        /// 個別項目の設定
        /// </summary>
        /// <param name="reportFormItem">個別項目</param>
        public void SetFormItem(ReportFormItem reportFormItem)
        {
            // A null item hides the label and all 14 group boxes and returns without touching
            // eventEnable or the stored item.
            if (reportFormItem == null)
            {
                itemTypeLabel.Visible = false;

                foreach (GroupBox groupBox in groupBoxes)
                {
                    groupBox.Visible = false;
                }
            }
            else
            {
                itemTypeLabel.Visible = true;
                // Type indexes this eight-entry table: 2 text, 3 line, 4 rectangle, 6 image and 7
                // barcode, while 0, 1 and 5 get an empty label. A Type outside 0..7 throws
                // IndexOutOfRangeException.
                itemTypeLabel.Text = new string[] { "", "", "文字", "直線", "矩形", "", "イメージ", "バーコード" }[reportFormItem.Type];

                // Handlers are switched off before any control value is set below, because each
                // change of a value raises that control's Changed event.
                eventEnable = false;

                this.reportFormItem = reportFormItem;

                // GroupBoxの表示切替
                usageGroupBox.Visible = this.detailSetting;
                // Position, size and condition are always shown. Thickness shows for Type 3 and
                // above, corner rounding only for 4, repetition for 3 through 6, text for 2 and 7,
                // alignment, margin and font for 2 and below, color for 4 and below, image for 6
                // and barcode for 7.
                positionGroupBox.Visible = true;
                sizeGroupBox.Visible = true;
                thicknessGroupBox.Visible = (reportFormItem.Type >= 3 || reportFormItem.Type == 4);
                roundGroupBox.Visible = (reportFormItem.Type == 4);
                repeatGroupBox.Visible = (reportFormItem.Type >= 3 && reportFormItem.Type <= 6);
                textGroupBox.Visible = (reportFormItem.Type == 2 || reportFormItem.Type == 7);
                alignGroupBox.Visible = (reportFormItem.Type <= 2);
                marginGroupBox.Visible = (reportFormItem.Type <= 2);
                fontGroupBox.Visible = (reportFormItem.Type <= 2);
                colorGroupBox.Visible = (reportFormItem.Type <= 4);
                imageGroupBox.Visible = (reportFormItem.Type == 6);
                barcodeGroupBox.Visible = (reportFormItem.Type == 7);
                conditionGroupBox.Visible = true;

                // The color rows are relabeled by Type. Text shows background and text, a line (3)
                // hides the background row and calls the foreground the line, and a rectangle (4)
                // shows fill and line.
                if (reportFormItem.Type == 2)
                {
                    backColorLabel.Visible = true;
                    backColorComboBox.Visible = true;
                    backColorPanel.Visible = true;
                    backColorButton.Visible = true;
                    backColorLabel.Text = "背景";
                    foreColorLabel.Text = "文字";
                }

                if (reportFormItem.Type == 3)
                {
                    backColorLabel.Visible = false;
                    backColorComboBox.Visible = false;
                    backColorPanel.Visible = false;
                    backColorButton.Visible = false;
                    foreColorLabel.Text = "線";
                }

                if (reportFormItem.Type == 4)
                {
                    backColorLabel.Visible = true;
                    backColorComboBox.Visible = true;
                    backColorPanel.Visible = true;
                    backColorButton.Visible = true;
                    backColorLabel.Text = "塗潰し";
                    foreColorLabel.Text = "線";
                }

                // GroupBoxの配置位置
                int top = 4;
                // Visible boxes are stacked from y = 4 with a 4-pixel gap. For a line (Type 3)
                // with detail setting on, and heights of 43 except repeat 68 and color 69, the
                // tops are usage 4, position 51, size 98, thickness 145, repeat 192, color 264 and
                // condition 337.
                foreach (GroupBox groupBox in groupBoxes)
                {
                    if (groupBox.Visible)
                    {
                        groupBox.Top = top;
                        top += groupBox.Height + 4;
                    }
                }

                // 「用途」
                usageRadioButton1.Checked = !reportFormItem.Detail;
                // Both buttons are set explicitly, and a true Detail selects the second (detail
                // row) button.
                usageRadioButton2.Checked = reportFormItem.Detail;

                // 「表示位置」
                xPositionNumericUpDown.Value = (decimal)reportFormItem.Location.X;
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
                // The designer gives position and size -10000..10000, so item values must lie in
                // that range.
                yPositionNumericUpDown.Value = (decimal)reportFormItem.Location.Y;

                // 「表示大きさ」
                widthNumericUpDown.Value = (decimal)reportFormItem.Size.Width;
                heightNumericUpDown.Value = (decimal)reportFormItem.Size.Height;

                // 「線の太さ」
                thicknessNumericUpDown.Value = (decimal)reportFormItem.Thickness;

                // 「角の丸み」
                roundedCornerCheckBox1.Checked = reportFormItem.RoundedCorner[0];
                // RoundedCorner indexes 0 to 3 map in order to the check boxes labeled top-left,
                // top-right, bottom-right and bottom-left. Setting them runs the corner handler,
                // which enables the radius box even with events off.
                roundedCornerCheckBox2.Checked = reportFormItem.RoundedCorner[1];
                roundedCornerCheckBox3.Checked = reportFormItem.RoundedCorner[2];
                roundedCornerCheckBox4.Checked = reportFormItem.RoundedCorner[3];
                // Round must lie within 0.1..10, the designer range of this spin box.
                roundNumericUpDown.Value = (decimal)reportFormItem.Round;

                // 「繰返し」
                repeatTimeNumericUpDown.Value = reportFormItem.RepeatTime;
                // The count must be 1..99 and the offsets 0..10000. Setting the count has already
                // run its handler, which enables the offset boxes only for counts above 1.
                repeatWidthNumericUpDown.Value = (decimal)reportFormItem.RepeatSize.Width;
                repeatHeightNumericUpDown.Value = (decimal)reportFormItem.RepeatSize.Height;

                // 「テキスト」
                textTypeRadioButton1.Checked = !reportFormItem.IsExpression;
                // The text and image radio pairs both read IsExpression, and both text boxes show
                // Value; no Type shows both group boxes. Setting textTypeRadioButton1 runs
                // textTypeRadioButton_CheckedChanged, which lays out the text box even with events
                // off.
                textTypeRadioButton2.Checked = reportFormItem.IsExpression;
                textTextBox.Text = reportFormItem.Value;

                // 「配置」
                horizontalAlignComboBox.SelectedIndex = reportFormItem.HolizontalAlign;
                // SelectedIndex must be -1..3 for these four-entry lists, and BarcodeType below
                // must be -1..14 for the 15 barcode entries; other values throw
                // ArgumentOutOfRangeException.
                verticalAlignComboBox.SelectedIndex = reportFormItem.VerticalAlign;

                // 「余白」
                leftMarginNumericUpDown.Value = (decimal)reportFormItem.Margin.X;
                topMarginNumericUpDown.Value = (decimal)reportFormItem.Margin.Y;
                // Margin is a rectangle: X and Y are the left and top margins, and its Right and
                // Bottom edges, not its width and height, fill the right and bottom boxes.
                // marginNumericUpDown_ValueChanged rebuilds it the same way.
                rightMarginNumericUpDown.Value = (decimal)reportFormItem.Margin.Right;
                bottomMarginNumericUpDown.Value = (decimal)reportFormItem.Margin.Bottom;

                // 「フォント」
                if (reportFormItem.Font != null)
                {
                    // A vertical GDI font gets an @ prefix, so a 12-point vertical font named X
                    // reads "@X, 12pt". With no font, the box keeps its earlier text.
                    fontTextBox.Text = string.Format("{0}{1}, {2}pt",
                        (reportFormItem.Font.GdiVerticalFont ? "@" : ""), reportFormItem.Font.Name, reportFormItem.Font.Size);
                }

                // 「色」
                backColorPanel.BackColor = reportFormItem.BackColor;
                // These panel colors are provisional; the loop below overwrites them when a form
                // color matches the item's color type.
                foreColorPanel.BackColor = reportFormItem.ForeColor;

                // 「画像」
                imageTypeRadioButton1.Checked = !reportFormItem.IsExpression;
                imageTypeRadioButton2.Checked = reportFormItem.IsExpression;
                imageTextBox.Text = reportFormItem.Value;
                fixedRatioCheckBox.Checked = reportFormItem.FixedRatio;

                // 「バーコード」
                barcodeTypeComboBox.SelectedIndex = reportFormItem.BarcodeType;
                drawMessageCheckBox.Checked = reportFormItem.DrawMessage;

                // 「表示条件」
                conditionTextBox.Text = reportFormItem.Condition;

                // 色の設定
                backColorComboBox.Items.Clear();
                // Both lists are rebuilt for each item, which replaces the placeholder entries
                // from the designer.
                foreColorComboBox.Items.Clear();

                ReportFormColor noColor = ReportFormColor.Transparent;
                // Transparent is added to the form's list only for this loop, so it is offered in
                // both lists and can match a color type. noColor is removed again once the loop is
                // done.
                reportForm.FormColorList.Add(noColor);

                foreach (ReportFormColor formColor in reportForm.FormColorList)
                {
                    backColorComboBox.Items.Add(formColor);
                    foreColorComboBox.Items.Add(formColor);

                    // Each entry is compared with the item's stored type name in both lists. If
                    // several entries share a ColorType, the last one stays selected and its color
                    // replaces the panel color.
                    if (formColor.ColorType == reportFormItem.BackColorType)
                    {
                        backColorComboBox.SelectedItem = formColor;
                        backColorPanel.BackColor = formColor.Color;
                    }

                    if (formColor.ColorType == reportFormItem.ForeColorType)
                    {
                        foreColorComboBox.SelectedItem = formColor;
                        foreColorPanel.BackColor = formColor.Color;
                    }
                }

                // SelectedIndex is still -1 only when no form color matched, and only then is the
                // dialog button enabled for a free color.
                backColorButton.Enabled = (backColorComboBox.SelectedIndex < 0);
                foreColorButton.Enabled = (foreColorComboBox.SelectedIndex < 0);

                reportForm.FormColorList.Remove(noColor);

                // The custom entry is added after Transparent is removed, so it is always last;
                // the fallbacks below select it when nothing matched.
                backColorComboBox.Items.Add("指定色");
                foreColorComboBox.Items.Add("指定色");

                if (backColorComboBox.SelectedIndex < 0)
                {
                    backColorComboBox.SelectedIndex = backColorComboBox.Items.Count - 1;
                }

                if (foreColorComboBox.SelectedIndex < 0)
                {
                    foreColorComboBox.SelectedIndex = foreColorComboBox.Items.Count - 1;
                }

                // Handlers are switched back on only once every control holds the item's values.
                eventEnable = true;
            }
        }

        /// <summary>
        /// コントロールが選択されているときの移動
        /// </summary>
        public void OnMoveCurrentItem()
        {
            // The host calls this after moving or resizing the current item. With handlers off,
            // refreshing the four spin boxes raises neither BeginResize nor ValueChanged and
            // writes nothing back. It needs an earlier non-null SetFormItem, because it reads
            // reportFormItem.
            this.eventEnable = false;

            xPositionNumericUpDown.Value = (decimal)reportFormItem.Location.X;
            yPositionNumericUpDown.Value = (decimal)reportFormItem.Location.Y;
            widthNumericUpDown.Value = (decimal)reportFormItem.Size.Width;
            heightNumericUpDown.Value = (decimal)reportFormItem.Size.Height;

            this.eventEnable = true;
        }

        #endregion

        #region Events

        /// <summary>
        /// 用途の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void usageRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            // Both buttons of the group use this handler, so one switch runs it for the cleared
            // and the checked button; each run stores the same value and raises ValueChanged.
            reportFormItem.Detail = this.usageRadioButton2.Checked;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 表示位置の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void locationNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            if (this.BeginResize != null)
            {
                // BeginResize is raised before Location is replaced, so listeners can still read
                // the old position.
                this.BeginResize(sender, e);
            }

            // Both boxes are read together, so changing X alone still rebuilds Location with the
            // current Y.
            reportFormItem.Location = new PointF((float)xPositionNumericUpDown.Value, (float)yPositionNumericUpDown.Value);

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 表示大きさの変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void sizeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            if (this.BeginResize != null)
            {
                this.BeginResize(sender, e);
            }

            // Same pattern as the position handler: BeginResize, then one SizeF built from both
            // boxes, then ValueChanged.
            reportFormItem.Size = new SizeF((float)widthNumericUpDown.Value, (float)heightNumericUpDown.Value);

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 線の太さの変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void thicknessNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            if (this.BeginResize != null)
            {
                this.BeginResize(sender, e);
            }

            reportFormItem.Thickness = (float)thicknessNumericUpDown.Value;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 角の丸みの変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void roundedCornerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling runs before the eventEnable check, so it also follows values loaded by
            // SetFormItem. The radius box is usable while at least one corner is checked.
            this.roundNumericUpDown.Enabled = (this.roundedCornerCheckBox1.Checked
                || this.roundedCornerCheckBox2.Checked
                || this.roundedCornerCheckBox3.Checked
                || this.roundedCornerCheckBox4.Checked);

            if (!this.eventEnable)
            {
                return;
            }

            // All four flags are copied on every change into the item's existing RoundedCorner
            // array rather than a new one.
            reportFormItem.RoundedCorner[0] = this.roundedCornerCheckBox1.Checked;
            reportFormItem.RoundedCorner[1] = this.roundedCornerCheckBox2.Checked;
            reportFormItem.RoundedCorner[2] = this.roundedCornerCheckBox3.Checked;
            reportFormItem.RoundedCorner[3] = this.roundedCornerCheckBox4.Checked;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 角の丸みの変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void roundNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            reportFormItem.Round = (float)roundNumericUpDown.Value;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 繰返し回数の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void repeatTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Offsets are enabled only for counts of 2 to 99. Like the corner handler, this runs
            // before the eventEnable check.
            this.repeatWidthNumericUpDown.Enabled = (this.repeatTimeNumericUpDown.Value > 1);
            this.repeatHeightNumericUpDown.Enabled = (this.repeatTimeNumericUpDown.Value > 1);

            if (!this.eventEnable)
            {
                return;
            }

            if (this.BeginResize != null)
            {
                this.BeginResize(sender, e);
            }

            // The spin box has no decimal places and a range of 1..99, so the cast to int keeps
            // the value exactly.
            reportFormItem.RepeatTime = (int)repeatTimeNumericUpDown.Value;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 繰返し表示オフセットの変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void repeatSizeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            if (this.BeginResize != null)
            {
                this.BeginResize(sender, e);
            }

            // Both offset boxes share this handler and are read together into one SizeF.
            reportFormItem.RepeatSize = new SizeF(
                (float)repeatWidthNumericUpDown.Value, (float)repeatHeightNumericUpDown.Value);

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// テキストの種類の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void textTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only textTypeRadioButton1 is wired here, but switching the pair changes its Checked
            // state either way. Constant text is editable and spans the box width minus 20. An
            // expression is read-only, 24 pixels narrower and shows the ... button; at the
            // designer width of 250, that gives 230 or 206 pixels.
            if (textTypeRadioButton1.Checked)
            {
                textTextBox.ReadOnly = false;
                textTextBox.TabStop = true;
                textTextBox.Width = textGroupBox.Width - 20;
                expressionButton.Visible = false;
            }
            else
            {
                textTextBox.ReadOnly = true;
                textTextBox.TabStop = false;
                textTextBox.Width = textGroupBox.Width - 44;
                expressionButton.Visible = true;
            }

            if (!this.eventEnable)
            {
                return;
            }

            // IsExpression is shared with the image radio pair, and Value is left unchanged here.
            reportFormItem.IsExpression = textTypeRadioButton2.Checked;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// テキストの変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void textTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            // Each edit stores the whole text into Value and raises ValueChanged.
            reportFormItem.Value = textTextBox.Text;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 文字列式ボタンがクリックされた時のイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void ExpressionButton_Click(object sender, EventArgs e)
        {
            // Opens the expression editor on the current Value without checking eventEnable. On
            // OK, setting textTextBox.Text runs textTextBox_TextChanged whenever the text differs,
            // which already stores Value and raises ValueChanged before the assignment and event
            // below.
            ExpressionDialog expForm = new ExpressionDialog("文字列式", this.reportForm);
            expForm.ExpressionText = reportFormItem.Value;
            if (expForm.ShowDialog() == DialogResult.OK)
            {
                textTextBox.Text = expForm.ExpressionText;
                reportFormItem.Value = expForm.ExpressionText;

                if (this.ValueChanged != null)
                {
                    this.ValueChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// 横配置の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void horizontalAlignComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            // The index is stored as is: 0 left, 1 right, 2 center and 3 justified, following the
            // list order.
            reportFormItem.HolizontalAlign = horizontalAlignComboBox.SelectedIndex;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 縦配置の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void verticalAlignComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            // The index is stored as is: 0 top, 1 bottom, 2 center and 3 justified, following the
            // list order.
            reportFormItem.VerticalAlign = verticalAlignComboBox.SelectedIndex;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// テキスト周りの余白の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void marginNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            // Rebuilds the rectangle from its edges. Left 2, top 3, right 10 and bottom 20 give
            // RectangleF(2, 3, 8, 17), whose Right and Bottom are 10 and 20 again. A right value
            // below the left one gives a negative width.
            reportFormItem.Margin = new RectangleF(
                (float)leftMarginNumericUpDown.Value,
                (float)topMarginNumericUpDown.Value,
                (float)(rightMarginNumericUpDown.Value - leftMarginNumericUpDown.Value),
                (float)(bottomMarginNumericUpDown.Value - topMarginNumericUpDown.Value));

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// フォントの変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void fontButton_Click(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            // The dialog opens on the item's font. On OK, the font is stored and the text is
            // rebuilt in the format SetFormItem uses. ValueChanged is raised whether or not the
            // dialog was confirmed.
            FontDialog dialog = new FontDialog();
            dialog.Font = reportFormItem.Font;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                reportFormItem.Font = dialog.Font;
                fontTextBox.Text =
                    string.Format("{0}{1}, {2}pt", (reportFormItem.Font.GdiVerticalFont ? "@" : ""), reportFormItem.Font.Name, reportFormItem.Font.Size);
            }

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 背景色の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void backColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            // Form color entries are ReportFormColor objects and the last entry is a string, so
            // the runtime type tells them apart. Picking a form color copies its type name and
            // color into the item and disables the dialog button.
            if (backColorComboBox.SelectedItem.GetType() == typeof(ReportFormColor))
            {
                reportFormItem.BackColorType = ((ReportFormColor)backColorComboBox.SelectedItem).ColorType;
                reportFormItem.BackColor = ((ReportFormColor)backColorComboBox.SelectedItem).Color;
                backColorPanel.BackColor = ((ReportFormColor)backColorComboBox.SelectedItem).Color;
                backColorButton.Enabled = false;
            }
            else
            {
                // The custom entry stores the literal type name and keeps the item's current
                // BackColor, so a color picked earlier from the list stays until the dialog is
                // used.
                reportFormItem.BackColorType = "指定色";
                backColorPanel.BackColor = reportFormItem.BackColor;
                backColorButton.Enabled = true;
            }

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 背景色の設定
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void backColorButton_Click(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            ColorDialog dialog = new ColorDialog();
            // The dialog opens on the item's color with the palette gathered so far. A confirmed
            // choice is stored, shown and added to the palette for later dialogs. ValueChanged is
            // raised whether or not OK was chosen.
            dialog.Color = reportFormItem.BackColor;
            dialog.CustomColors = this.customColors.ToArray();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                reportFormItem.BackColor = dialog.Color;
                backColorPanel.BackColor = dialog.Color;
                AddCustomColors(dialog.Color);
            }

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 文字色の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void foreColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            // Same rules as the background list, applied to ForeColorType and ForeColor.
            if (foreColorComboBox.SelectedItem.GetType() == typeof(ReportFormColor))
            {
                reportFormItem.ForeColorType = ((ReportFormColor)foreColorComboBox.SelectedItem).ColorType;
                reportFormItem.ForeColor = ((ReportFormColor)foreColorComboBox.SelectedItem).Color;
                foreColorPanel.BackColor = ((ReportFormColor)foreColorComboBox.SelectedItem).Color;
                foreColorButton.Enabled = false;
            }
            else
            {
                reportFormItem.ForeColorType = "指定色";
                foreColorPanel.BackColor = reportFormItem.ForeColor;
                foreColorButton.Enabled = true;
            }

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 文字色の設定
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void foreColorButton_Click(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            ColorDialog dialog = new ColorDialog();
            // Mirrors backColorButton_Click for the foreground color and shares the same
            // customColors palette.
            dialog.Color = reportFormItem.ForeColor;
            dialog.CustomColors = this.customColors.ToArray();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                reportFormItem.ForeColor = dialog.Color;
                foreColorPanel.BackColor = dialog.Color;
                AddCustomColors(dialog.Color);
            }

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// イメージ表示内容の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void imageTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            // Only imageTypeRadioButton1 is wired here, as with the text pair. Switching kind
            // stores IsExpression and empties Value; imageTextBox is not updated here.
            reportFormItem.IsExpression = imageTypeRadioButton2.Checked;
            reportFormItem.Value = "";

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// ファイル名定数・ファイル名式ボタンがクリックされた時のイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void imageButton_Click(object sender, EventArgs e)
        {
            // The radio choice picks the editor: a file dialog for a constant file name, or
            // ExpressionDialog for a file name expression. Neither branch checks eventEnable.
            if (imageTypeRadioButton1.Checked)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.FileName = imageTextBox.Text;
                openFileDialog.InitialDirectory = reportForm.ImageFolder;
                openFileDialog.Filter = "画像ファイル(*.jpg;*.bmp;*.png;*.gif)|*.jpg;*.bmp;*.png;*.gif|すべてのファイル(*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.Title = "画像ファイルを選択してください";
                openFileDialog.RestoreDirectory = true;
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = openFileDialog.FileName;
                    string folder = reportForm.ImageFolder;
                    // A file inside ImageFolder is stored relative to it, with a case-insensitive
                    // prefix test that includes the separator. With folder D:\forms and file
                    // D:\FORMS\logo\a.png, Substring(9) leaves logo\a.png. A file in D:\forms2
                    // keeps its full path, and an empty ImageFolder keeps every path absolute.
                    if (folder.Length > 0 && fileName.StartsWith(folder + @"\", true, null))
                    {
                        fileName = fileName.Substring(folder.Length + 1);
                    }

                    imageTextBox.Text = fileName;
                    reportFormItem.Value = fileName;

                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged(sender, e);
                    }
                }
            }
            else
            {
                ExpressionDialog expForm = new ExpressionDialog("ファイル名式", this.reportForm);
                expForm.ExpressionText = reportFormItem.Value;
                if (expForm.ShowDialog() == DialogResult.OK)
                {
                    imageTextBox.Text = expForm.ExpressionText;
                    reportFormItem.Value = expForm.ExpressionText;

                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// 縦横比固定の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void fixedRatioCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            reportFormItem.FixedRatio = fixedRatioCheckBox.Checked;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// バーコードタイプの変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void barcodeTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            // The index runs from 0 for the 13-digit JAN code to 14 for PDF417, following the list
            // order.
            reportFormItem.BarcodeType = barcodeTypeComboBox.SelectedIndex;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// メッセージ付加の変更
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void drawMessageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.eventEnable)
            {
                return;
            }

            reportFormItem.DrawMessage = this.drawMessageCheckBox.Checked;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// 表示条件ボタンがクリックされた時のイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void conditionButton_Click(object sender, EventArgs e)
        {
            // The condition box is read-only, so this dialog is the only editor for Condition
            // here; the handler does not check eventEnable.
            ExpressionDialog expForm = new ExpressionDialog("表示条件", this.reportForm);
            expForm.ExpressionText = reportFormItem.Condition;
            if (expForm.ShowDialog() == DialogResult.OK)
            {
                conditionTextBox.Text = expForm.ExpressionText;
                this.reportFormItem.Condition = expForm.ExpressionText;

                if (this.ValueChanged != null)
                {
                    this.ValueChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// [色設定] → [指定色] 時にカスタムカラーを追加する
        /// </summary>
        /// <param name="color">カスタムカラー追加色</param>
        private void AddCustomColors(Color color)
        {
            // ToWin32 drops alpha and packs red, green and blue into the integer form that
            // ColorDialog.CustomColors takes, so colors that differ only in alpha are kept once.
            int colorValue = ColorTranslator.ToWin32(color);

            // A linear scan keeps the list free of duplicates and in the order colors are first
            // seen.
            foreach (int value in this.customColors)
            {
                if (colorValue == value)
                {
                    return;
                }
            }

            this.customColors.Add(colorValue);
        }

        #endregion

        /// <summary>
        /// 個別項目の詳細設定時はtrue
        /// </summary>
        public bool DetailSetting
        {
            // Write-only; it takes effect at the next SetFormItem call, which shows or hides the
            // usage group box from it.
            set
            {
                this.detailSetting = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not create components, so it stays null, and only
            // base.Dispose does work by disposing the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. These spin box limits bound every value SetFormItem sets: position and
        /// size -10000..10000, margins and repeat offsets 0..10000, radius 0.1..10, thickness 0..10
        /// in 0.01 steps, and repeat count 1..99. The placeholder entries of both color combo boxes
        /// are replaced by SetFormItem.
        /// </summary>
        private void InitializeComponent()
        {
            this.roundGroupBox = new System.Windows.Forms.GroupBox();
            this.roundedCornerCheckBox3 = new System.Windows.Forms.CheckBox();
            this.roundedCornerCheckBox4 = new System.Windows.Forms.CheckBox();
            this.roundedCornerCheckBox2 = new System.Windows.Forms.CheckBox();
            this.roundedCornerCheckBox1 = new System.Windows.Forms.CheckBox();
            this.roundNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.marginGroupBox = new System.Windows.Forms.GroupBox();
            this.bottomMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.bottomMarginLabel = new System.Windows.Forms.Label();
            this.topMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.topMarginLabel = new System.Windows.Forms.Label();
            this.rightMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.rightMarginLabel = new System.Windows.Forms.Label();
            this.leftMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.leftMarginLabel = new System.Windows.Forms.Label();
            this.sizeGroupBox = new System.Windows.Forms.GroupBox();
            this.heightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.heightLabel = new System.Windows.Forms.Label();
            this.widthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.widthLabel = new System.Windows.Forms.Label();
            this.positionGroupBox = new System.Windows.Forms.GroupBox();
            this.yPositionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.yPositionLabel = new System.Windows.Forms.Label();
            this.xPositionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.xPositionLabel = new System.Windows.Forms.Label();
            this.textGroupBox = new System.Windows.Forms.GroupBox();
            this.textTypeRadioButton2 = new System.Windows.Forms.RadioButton();
            this.textTypeRadioButton1 = new System.Windows.Forms.RadioButton();
            this.expressionButton = new System.Windows.Forms.Button();
            this.textTextBox = new System.Windows.Forms.TextBox();
            this.colorGroupBox = new System.Windows.Forms.GroupBox();
            this.foreColorComboBox = new System.Windows.Forms.ComboBox();
            this.backColorComboBox = new System.Windows.Forms.ComboBox();
            this.foreColorButton = new System.Windows.Forms.Button();
            this.backColorButton = new System.Windows.Forms.Button();
            this.foreColorLabel = new System.Windows.Forms.Label();
            this.foreColorPanel = new System.Windows.Forms.Panel();
            this.backColorLabel = new System.Windows.Forms.Label();
            this.backColorPanel = new System.Windows.Forms.Panel();
            this.thicknessGroupBox = new System.Windows.Forms.GroupBox();
            this.thicknessNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.fontGroupBox = new System.Windows.Forms.GroupBox();
            this.fontButton = new System.Windows.Forms.Button();
            this.fontTextBox = new System.Windows.Forms.TextBox();
            this.alignGroupBox = new System.Windows.Forms.GroupBox();
            this.verticalAlignComboBox = new System.Windows.Forms.ComboBox();
            this.verticalAlignLabel = new System.Windows.Forms.Label();
            this.horizontalAlignComboBox = new System.Windows.Forms.ComboBox();
            this.horizontalAlignLabel = new System.Windows.Forms.Label();
            this.conditionGroupBox = new System.Windows.Forms.GroupBox();
            this.conditionButton = new System.Windows.Forms.Button();
            this.conditionTextBox = new System.Windows.Forms.TextBox();
            this.repeatGroupBox = new System.Windows.Forms.GroupBox();
            this.repeatTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.repeatTimeLabel = new System.Windows.Forms.Label();
            this.repeatHeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.repeatYLabel = new System.Windows.Forms.Label();
            this.repeatWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.repeatXlabel = new System.Windows.Forms.Label();
            this.imageGroupBox = new System.Windows.Forms.GroupBox();
            this.imageTypeRadioButton2 = new System.Windows.Forms.RadioButton();
            this.imageTypeRadioButton1 = new System.Windows.Forms.RadioButton();
            this.fixedRatioCheckBox = new System.Windows.Forms.CheckBox();
            this.imageButton = new System.Windows.Forms.Button();
            this.imageTextBox = new System.Windows.Forms.TextBox();
            this.usageGroupBox = new System.Windows.Forms.GroupBox();
            this.usageRadioButton2 = new System.Windows.Forms.RadioButton();
            this.usageRadioButton1 = new System.Windows.Forms.RadioButton();
            this.barcodeGroupBox = new System.Windows.Forms.GroupBox();
            this.drawMessageCheckBox = new System.Windows.Forms.CheckBox();
            this.barcodeTypeComboBox = new System.Windows.Forms.ComboBox();
            this.itemTypeLabel = new System.Windows.Forms.Label();
            this.propertyPanel = new System.Windows.Forms.Panel();
            this.roundGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roundNumericUpDown)).BeginInit();
            this.marginGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMarginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topMarginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightMarginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftMarginNumericUpDown)).BeginInit();
            this.sizeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heightNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumericUpDown)).BeginInit();
            this.positionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yPositionNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPositionNumericUpDown)).BeginInit();
            this.textGroupBox.SuspendLayout();
            this.colorGroupBox.SuspendLayout();
            this.thicknessGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thicknessNumericUpDown)).BeginInit();
            this.fontGroupBox.SuspendLayout();
            this.alignGroupBox.SuspendLayout();
            this.conditionGroupBox.SuspendLayout();
            this.repeatGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repeatTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatHeightNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatWidthNumericUpDown)).BeginInit();
            this.imageGroupBox.SuspendLayout();
            this.usageGroupBox.SuspendLayout();
            this.barcodeGroupBox.SuspendLayout();
            this.propertyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // roundGroupBox
            // 
            this.roundGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.roundGroupBox.Controls.Add(this.roundedCornerCheckBox3);
            this.roundGroupBox.Controls.Add(this.roundedCornerCheckBox4);
            this.roundGroupBox.Controls.Add(this.roundedCornerCheckBox2);
            this.roundGroupBox.Controls.Add(this.roundedCornerCheckBox1);
            this.roundGroupBox.Controls.Add(this.roundNumericUpDown);
            this.roundGroupBox.Location = new System.Drawing.Point(8, 199);
            this.roundGroupBox.Name = "roundGroupBox";
            this.roundGroupBox.Size = new System.Drawing.Size(250, 65);
            this.roundGroupBox.TabIndex = 4;
            this.roundGroupBox.TabStop = false;
            this.roundGroupBox.Text = "角の丸み(半径)";
            // 
            // roundedCornerCheckBox3
            // 
            this.roundedCornerCheckBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.roundedCornerCheckBox3.AutoSize = true;
            this.roundedCornerCheckBox3.Location = new System.Drawing.Point(118, 43);
            this.roundedCornerCheckBox3.Name = "roundedCornerCheckBox3";
            this.roundedCornerCheckBox3.Size = new System.Drawing.Size(48, 16);
            this.roundedCornerCheckBox3.TabIndex = 3;
            this.roundedCornerCheckBox3.Text = "右下";
            this.roundedCornerCheckBox3.UseVisualStyleBackColor = true;
            this.roundedCornerCheckBox3.CheckedChanged += new System.EventHandler(this.roundedCornerCheckBox_CheckedChanged);
            // 
            // roundedCornerCheckBox4
            // 
            this.roundedCornerCheckBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.roundedCornerCheckBox4.AutoSize = true;
            this.roundedCornerCheckBox4.Location = new System.Drawing.Point(64, 43);
            this.roundedCornerCheckBox4.Name = "roundedCornerCheckBox4";
            this.roundedCornerCheckBox4.Size = new System.Drawing.Size(48, 16);
            this.roundedCornerCheckBox4.TabIndex = 2;
            this.roundedCornerCheckBox4.Text = "左下";
            this.roundedCornerCheckBox4.UseVisualStyleBackColor = true;
            this.roundedCornerCheckBox4.CheckedChanged += new System.EventHandler(this.roundedCornerCheckBox_CheckedChanged);
            // 
            // roundedCornerCheckBox2
            // 
            this.roundedCornerCheckBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.roundedCornerCheckBox2.AutoSize = true;
            this.roundedCornerCheckBox2.Location = new System.Drawing.Point(118, 21);
            this.roundedCornerCheckBox2.Name = "roundedCornerCheckBox2";
            this.roundedCornerCheckBox2.Size = new System.Drawing.Size(48, 16);
            this.roundedCornerCheckBox2.TabIndex = 1;
            this.roundedCornerCheckBox2.Text = "右上";
            this.roundedCornerCheckBox2.UseVisualStyleBackColor = true;
            this.roundedCornerCheckBox2.CheckedChanged += new System.EventHandler(this.roundedCornerCheckBox_CheckedChanged);
            // 
            // roundedCornerCheckBox1
            // 
            this.roundedCornerCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.roundedCornerCheckBox1.AutoSize = true;
            this.roundedCornerCheckBox1.Location = new System.Drawing.Point(64, 21);
            this.roundedCornerCheckBox1.Name = "roundedCornerCheckBox1";
            this.roundedCornerCheckBox1.Size = new System.Drawing.Size(48, 16);
            this.roundedCornerCheckBox1.TabIndex = 0;
            this.roundedCornerCheckBox1.Text = "左上";
            this.roundedCornerCheckBox1.UseVisualStyleBackColor = true;
            this.roundedCornerCheckBox1.CheckedChanged += new System.EventHandler(this.roundedCornerCheckBox_CheckedChanged);
            // 
            // roundNumericUpDown
            // 
            this.roundNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.roundNumericUpDown.DecimalPlaces = 1;
            this.roundNumericUpDown.Enabled = false;
            this.roundNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.roundNumericUpDown.Location = new System.Drawing.Point(172, 40);
            this.roundNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.roundNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.roundNumericUpDown.Name = "roundNumericUpDown";
            this.roundNumericUpDown.Size = new System.Drawing.Size(68, 19);
            this.roundNumericUpDown.TabIndex = 4;
            this.roundNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.roundNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            this.roundNumericUpDown.ValueChanged += new System.EventHandler(this.roundNumericUpDown_ValueChanged);
            // 
            // marginGroupBox
            // 
            this.marginGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.marginGroupBox.Controls.Add(this.bottomMarginNumericUpDown);
            this.marginGroupBox.Controls.Add(this.bottomMarginLabel);
            this.marginGroupBox.Controls.Add(this.topMarginNumericUpDown);
            this.marginGroupBox.Controls.Add(this.topMarginLabel);
            this.marginGroupBox.Controls.Add(this.rightMarginNumericUpDown);
            this.marginGroupBox.Controls.Add(this.rightMarginLabel);
            this.marginGroupBox.Controls.Add(this.leftMarginNumericUpDown);
            this.marginGroupBox.Controls.Add(this.leftMarginLabel);
            this.marginGroupBox.Location = new System.Drawing.Point(8, 462);
            this.marginGroupBox.Name = "marginGroupBox";
            this.marginGroupBox.Size = new System.Drawing.Size(250, 68);
            this.marginGroupBox.TabIndex = 8;
            this.marginGroupBox.TabStop = false;
            this.marginGroupBox.Text = "テキスト周りの余白";
            // 
            // bottomMarginNumericUpDown
            // 
            this.bottomMarginNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomMarginNumericUpDown.DecimalPlaces = 1;
            this.bottomMarginNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.bottomMarginNumericUpDown.Location = new System.Drawing.Point(188, 43);
            this.bottomMarginNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.bottomMarginNumericUpDown.Name = "bottomMarginNumericUpDown";
            this.bottomMarginNumericUpDown.Size = new System.Drawing.Size(52, 19);
            this.bottomMarginNumericUpDown.TabIndex = 7;
            this.bottomMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bottomMarginNumericUpDown.ValueChanged += new System.EventHandler(this.marginNumericUpDown_ValueChanged);
            // 
            // bottomMarginLabel
            // 
            this.bottomMarginLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomMarginLabel.AutoSize = true;
            this.bottomMarginLabel.Location = new System.Drawing.Point(149, 45);
            this.bottomMarginLabel.Name = "bottomMarginLabel";
            this.bottomMarginLabel.Size = new System.Drawing.Size(17, 12);
            this.bottomMarginLabel.TabIndex = 6;
            this.bottomMarginLabel.Text = "下";
            this.bottomMarginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // topMarginNumericUpDown
            // 
            this.topMarginNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMarginNumericUpDown.DecimalPlaces = 1;
            this.topMarginNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.topMarginNumericUpDown.Location = new System.Drawing.Point(89, 43);
            this.topMarginNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.topMarginNumericUpDown.Name = "topMarginNumericUpDown";
            this.topMarginNumericUpDown.Size = new System.Drawing.Size(47, 19);
            this.topMarginNumericUpDown.TabIndex = 5;
            this.topMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.topMarginNumericUpDown.ValueChanged += new System.EventHandler(this.marginNumericUpDown_ValueChanged);
            // 
            // topMarginLabel
            // 
            this.topMarginLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.topMarginLabel.AutoSize = true;
            this.topMarginLabel.Location = new System.Drawing.Point(45, 45);
            this.topMarginLabel.Name = "topMarginLabel";
            this.topMarginLabel.Size = new System.Drawing.Size(17, 12);
            this.topMarginLabel.TabIndex = 4;
            this.topMarginLabel.Text = "上";
            this.topMarginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rightMarginNumericUpDown
            // 
            this.rightMarginNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rightMarginNumericUpDown.DecimalPlaces = 1;
            this.rightMarginNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.rightMarginNumericUpDown.Location = new System.Drawing.Point(188, 18);
            this.rightMarginNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.rightMarginNumericUpDown.Name = "rightMarginNumericUpDown";
            this.rightMarginNumericUpDown.Size = new System.Drawing.Size(52, 19);
            this.rightMarginNumericUpDown.TabIndex = 3;
            this.rightMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rightMarginNumericUpDown.ValueChanged += new System.EventHandler(this.marginNumericUpDown_ValueChanged);
            // 
            // rightMarginLabel
            // 
            this.rightMarginLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rightMarginLabel.AutoSize = true;
            this.rightMarginLabel.Location = new System.Drawing.Point(149, 20);
            this.rightMarginLabel.Name = "rightMarginLabel";
            this.rightMarginLabel.Size = new System.Drawing.Size(17, 12);
            this.rightMarginLabel.TabIndex = 2;
            this.rightMarginLabel.Text = "右";
            this.rightMarginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // leftMarginNumericUpDown
            // 
            this.leftMarginNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.leftMarginNumericUpDown.DecimalPlaces = 1;
            this.leftMarginNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.leftMarginNumericUpDown.Location = new System.Drawing.Point(89, 18);
            this.leftMarginNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.leftMarginNumericUpDown.Name = "leftMarginNumericUpDown";
            this.leftMarginNumericUpDown.Size = new System.Drawing.Size(47, 19);
            this.leftMarginNumericUpDown.TabIndex = 1;
            this.leftMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.leftMarginNumericUpDown.ValueChanged += new System.EventHandler(this.marginNumericUpDown_ValueChanged);
            // 
            // leftMarginLabel
            // 
            this.leftMarginLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.leftMarginLabel.AutoSize = true;
            this.leftMarginLabel.Location = new System.Drawing.Point(45, 20);
            this.leftMarginLabel.Name = "leftMarginLabel";
            this.leftMarginLabel.Size = new System.Drawing.Size(17, 12);
            this.leftMarginLabel.TabIndex = 0;
            this.leftMarginLabel.Text = "左";
            this.leftMarginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sizeGroupBox
            // 
            this.sizeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sizeGroupBox.Controls.Add(this.heightNumericUpDown);
            this.sizeGroupBox.Controls.Add(this.heightLabel);
            this.sizeGroupBox.Controls.Add(this.widthNumericUpDown);
            this.sizeGroupBox.Controls.Add(this.widthLabel);
            this.sizeGroupBox.Location = new System.Drawing.Point(8, 101);
            this.sizeGroupBox.Name = "sizeGroupBox";
            this.sizeGroupBox.Size = new System.Drawing.Size(250, 43);
            this.sizeGroupBox.TabIndex = 2;
            this.sizeGroupBox.TabStop = false;
            this.sizeGroupBox.Text = "表示大きさ";
            // 
            // heightNumericUpDown
            // 
            this.heightNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.heightNumericUpDown.DecimalPlaces = 1;
            this.heightNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.heightNumericUpDown.Location = new System.Drawing.Point(172, 18);
            this.heightNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.heightNumericUpDown.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.heightNumericUpDown.Name = "heightNumericUpDown";
            this.heightNumericUpDown.Size = new System.Drawing.Size(68, 19);
            this.heightNumericUpDown.TabIndex = 3;
            this.heightNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.heightNumericUpDown.ValueChanged += new System.EventHandler(this.sizeNumericUpDown_ValueChanged);
            // 
            // heightLabel
            // 
            this.heightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point(141, 20);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(25, 12);
            this.heightLabel.TabIndex = 2;
            this.heightLabel.Text = "高さ";
            this.heightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // widthNumericUpDown
            // 
            this.widthNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.widthNumericUpDown.DecimalPlaces = 1;
            this.widthNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.widthNumericUpDown.Location = new System.Drawing.Point(68, 18);
            this.widthNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.widthNumericUpDown.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.widthNumericUpDown.Name = "widthNumericUpDown";
            this.widthNumericUpDown.Size = new System.Drawing.Size(68, 19);
            this.widthNumericUpDown.TabIndex = 1;
            this.widthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.widthNumericUpDown.ValueChanged += new System.EventHandler(this.sizeNumericUpDown_ValueChanged);
            // 
            // widthLabel
            // 
            this.widthLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(45, 20);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(17, 12);
            this.widthLabel.TabIndex = 0;
            this.widthLabel.Text = "幅";
            this.widthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // positionGroupBox
            // 
            this.positionGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.positionGroupBox.Controls.Add(this.yPositionNumericUpDown);
            this.positionGroupBox.Controls.Add(this.yPositionLabel);
            this.positionGroupBox.Controls.Add(this.xPositionNumericUpDown);
            this.positionGroupBox.Controls.Add(this.xPositionLabel);
            this.positionGroupBox.Location = new System.Drawing.Point(8, 52);
            this.positionGroupBox.Name = "positionGroupBox";
            this.positionGroupBox.Size = new System.Drawing.Size(250, 43);
            this.positionGroupBox.TabIndex = 1;
            this.positionGroupBox.TabStop = false;
            this.positionGroupBox.Text = "表示位置";
            // 
            // yPositionNumericUpDown
            // 
            this.yPositionNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.yPositionNumericUpDown.DecimalPlaces = 1;
            this.yPositionNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.yPositionNumericUpDown.Location = new System.Drawing.Point(172, 18);
            this.yPositionNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.yPositionNumericUpDown.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.yPositionNumericUpDown.Name = "yPositionNumericUpDown";
            this.yPositionNumericUpDown.Size = new System.Drawing.Size(68, 19);
            this.yPositionNumericUpDown.TabIndex = 3;
            this.yPositionNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.yPositionNumericUpDown.ValueChanged += new System.EventHandler(this.locationNumericUpDown_ValueChanged);
            // 
            // yPositionLabel
            // 
            this.yPositionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.yPositionLabel.AutoSize = true;
            this.yPositionLabel.Location = new System.Drawing.Point(154, 20);
            this.yPositionLabel.Name = "yPositionLabel";
            this.yPositionLabel.Size = new System.Drawing.Size(12, 12);
            this.yPositionLabel.TabIndex = 2;
            this.yPositionLabel.Text = "Y";
            this.yPositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xPositionNumericUpDown
            // 
            this.xPositionNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xPositionNumericUpDown.DecimalPlaces = 1;
            this.xPositionNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.xPositionNumericUpDown.Location = new System.Drawing.Point(68, 18);
            this.xPositionNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.xPositionNumericUpDown.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.xPositionNumericUpDown.Name = "xPositionNumericUpDown";
            this.xPositionNumericUpDown.Size = new System.Drawing.Size(68, 19);
            this.xPositionNumericUpDown.TabIndex = 1;
            this.xPositionNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.xPositionNumericUpDown.ValueChanged += new System.EventHandler(this.locationNumericUpDown_ValueChanged);
            // 
            // xPositionLabel
            // 
            this.xPositionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xPositionLabel.AutoSize = true;
            this.xPositionLabel.Location = new System.Drawing.Point(50, 20);
            this.xPositionLabel.Name = "xPositionLabel";
            this.xPositionLabel.Size = new System.Drawing.Size(12, 12);
            this.xPositionLabel.TabIndex = 0;
            this.xPositionLabel.Text = "X";
            this.xPositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textGroupBox
            // 
            this.textGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textGroupBox.Controls.Add(this.textTypeRadioButton2);
            this.textGroupBox.Controls.Add(this.textTypeRadioButton1);
            this.textGroupBox.Controls.Add(this.expressionButton);
            this.textGroupBox.Controls.Add(this.textTextBox);
            this.textGroupBox.Location = new System.Drawing.Point(8, 344);
            this.textGroupBox.Name = "textGroupBox";
            this.textGroupBox.Size = new System.Drawing.Size(250, 63);
            this.textGroupBox.TabIndex = 6;
            this.textGroupBox.TabStop = false;
            this.textGroupBox.Text = "テキスト";
            // 
            // textTypeRadioButton2
            // 
            this.textTypeRadioButton2.AutoSize = true;
            this.textTypeRadioButton2.Checked = true;
            this.textTypeRadioButton2.Location = new System.Drawing.Point(108, 18);
            this.textTypeRadioButton2.Name = "textTypeRadioButton2";
            this.textTypeRadioButton2.Size = new System.Drawing.Size(71, 16);
            this.textTypeRadioButton2.TabIndex = 1;
            this.textTypeRadioButton2.TabStop = true;
            this.textTypeRadioButton2.Text = "文字列式";
            this.textTypeRadioButton2.UseVisualStyleBackColor = true;
            // 
            // textTypeRadioButton1
            // 
            this.textTypeRadioButton1.AutoSize = true;
            this.textTypeRadioButton1.Location = new System.Drawing.Point(10, 18);
            this.textTypeRadioButton1.Name = "textTypeRadioButton1";
            this.textTypeRadioButton1.Size = new System.Drawing.Size(83, 16);
            this.textTypeRadioButton1.TabIndex = 0;
            this.textTypeRadioButton1.Text = "文字列定数";
            this.textTypeRadioButton1.UseVisualStyleBackColor = true;
            this.textTypeRadioButton1.CheckedChanged += new System.EventHandler(this.textTypeRadioButton_CheckedChanged);
            // 
            // expressionButton
            // 
            this.expressionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.expressionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.expressionButton.Location = new System.Drawing.Point(219, 38);
            this.expressionButton.Name = "expressionButton";
            this.expressionButton.Size = new System.Drawing.Size(21, 18);
            this.expressionButton.TabIndex = 3;
            this.expressionButton.Text = "...";
            this.expressionButton.UseVisualStyleBackColor = true;
            this.expressionButton.Click += new System.EventHandler(this.ExpressionButton_Click);
            // 
            // textTextBox
            // 
            this.textTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textTextBox.Location = new System.Drawing.Point(10, 38);
            this.textTextBox.Name = "textTextBox";
            this.textTextBox.ReadOnly = true;
            this.textTextBox.Size = new System.Drawing.Size(206, 19);
            this.textTextBox.TabIndex = 2;
            this.textTextBox.TextChanged += new System.EventHandler(this.textTextBox_TextChanged);
            // 
            // colorGroupBox
            // 
            this.colorGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.colorGroupBox.Controls.Add(this.foreColorComboBox);
            this.colorGroupBox.Controls.Add(this.backColorComboBox);
            this.colorGroupBox.Controls.Add(this.foreColorButton);
            this.colorGroupBox.Controls.Add(this.backColorButton);
            this.colorGroupBox.Controls.Add(this.foreColorLabel);
            this.colorGroupBox.Controls.Add(this.foreColorPanel);
            this.colorGroupBox.Controls.Add(this.backColorLabel);
            this.colorGroupBox.Controls.Add(this.backColorPanel);
            this.colorGroupBox.Location = new System.Drawing.Point(8, 585);
            this.colorGroupBox.Name = "colorGroupBox";
            this.colorGroupBox.Size = new System.Drawing.Size(250, 69);
            this.colorGroupBox.TabIndex = 10;
            this.colorGroupBox.TabStop = false;
            this.colorGroupBox.Text = "色";
            // 
            // foreColorComboBox
            // 
            this.foreColorComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.foreColorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.foreColorComboBox.FormattingEnabled = true;
            this.foreColorComboBox.Items.AddRange(new object[] {
            "左",
            "右",
            "中央",
            "均等"});
            this.foreColorComboBox.Location = new System.Drawing.Point(75, 42);
            this.foreColorComboBox.Name = "foreColorComboBox";
            this.foreColorComboBox.Size = new System.Drawing.Size(106, 20);
            this.foreColorComboBox.TabIndex = 5;
            this.foreColorComboBox.SelectedIndexChanged += new System.EventHandler(this.foreColorComboBox_SelectedIndexChanged);
            // 
            // backColorComboBox
            // 
            this.backColorComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.backColorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.backColorComboBox.FormattingEnabled = true;
            this.backColorComboBox.Items.AddRange(new object[] {
            "左",
            "右",
            "中央",
            "均等"});
            this.backColorComboBox.Location = new System.Drawing.Point(75, 18);
            this.backColorComboBox.Name = "backColorComboBox";
            this.backColorComboBox.Size = new System.Drawing.Size(106, 20);
            this.backColorComboBox.TabIndex = 1;
            this.backColorComboBox.SelectedIndexChanged += new System.EventHandler(this.backColorComboBox_SelectedIndexChanged);
            // 
            // foreColorButton
            // 
            this.foreColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.foreColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.foreColorButton.Location = new System.Drawing.Point(219, 42);
            this.foreColorButton.Name = "foreColorButton";
            this.foreColorButton.Size = new System.Drawing.Size(21, 18);
            this.foreColorButton.TabIndex = 7;
            this.foreColorButton.Text = "...";
            this.foreColorButton.UseVisualStyleBackColor = true;
            this.foreColorButton.Click += new System.EventHandler(this.foreColorButton_Click);
            // 
            // backColorButton
            // 
            this.backColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.backColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.backColorButton.Location = new System.Drawing.Point(219, 18);
            this.backColorButton.Name = "backColorButton";
            this.backColorButton.Size = new System.Drawing.Size(21, 18);
            this.backColorButton.TabIndex = 3;
            this.backColorButton.Text = "...";
            this.backColorButton.UseVisualStyleBackColor = true;
            this.backColorButton.Click += new System.EventHandler(this.backColorButton_Click);
            // 
            // foreColorLabel
            // 
            this.foreColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.foreColorLabel.Location = new System.Drawing.Point(22, 45);
            this.foreColorLabel.Name = "foreColorLabel";
            this.foreColorLabel.Size = new System.Drawing.Size(48, 12);
            this.foreColorLabel.TabIndex = 4;
            this.foreColorLabel.Text = "文字";
            this.foreColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // foreColorPanel
            // 
            this.foreColorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.foreColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.foreColorPanel.Location = new System.Drawing.Point(187, 42);
            this.foreColorPanel.Name = "foreColorPanel";
            this.foreColorPanel.Size = new System.Drawing.Size(28, 18);
            this.foreColorPanel.TabIndex = 6;
            // 
            // backColorLabel
            // 
            this.backColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.backColorLabel.Location = new System.Drawing.Point(22, 21);
            this.backColorLabel.Name = "backColorLabel";
            this.backColorLabel.Size = new System.Drawing.Size(48, 12);
            this.backColorLabel.TabIndex = 0;
            this.backColorLabel.Text = "背景";
            this.backColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // backColorPanel
            // 
            this.backColorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.backColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backColorPanel.Location = new System.Drawing.Point(187, 18);
            this.backColorPanel.Name = "backColorPanel";
            this.backColorPanel.Size = new System.Drawing.Size(28, 18);
            this.backColorPanel.TabIndex = 2;
            // 
            // thicknessGroupBox
            // 
            this.thicknessGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.thicknessGroupBox.Controls.Add(this.thicknessNumericUpDown);
            this.thicknessGroupBox.Location = new System.Drawing.Point(8, 150);
            this.thicknessGroupBox.Name = "thicknessGroupBox";
            this.thicknessGroupBox.Size = new System.Drawing.Size(250, 43);
            this.thicknessGroupBox.TabIndex = 3;
            this.thicknessGroupBox.TabStop = false;
            this.thicknessGroupBox.Text = "線の太さ";
            // 
            // thicknessNumericUpDown
            // 
            this.thicknessNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.thicknessNumericUpDown.DecimalPlaces = 2;
            this.thicknessNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.thicknessNumericUpDown.Location = new System.Drawing.Point(172, 18);
            this.thicknessNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.thicknessNumericUpDown.Name = "thicknessNumericUpDown";
            this.thicknessNumericUpDown.Size = new System.Drawing.Size(68, 19);
            this.thicknessNumericUpDown.TabIndex = 0;
            this.thicknessNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.thicknessNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            this.thicknessNumericUpDown.ValueChanged += new System.EventHandler(this.thicknessNumericUpDown_ValueChanged);
            // 
            // fontGroupBox
            // 
            this.fontGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fontGroupBox.Controls.Add(this.fontButton);
            this.fontGroupBox.Controls.Add(this.fontTextBox);
            this.fontGroupBox.Location = new System.Drawing.Point(8, 536);
            this.fontGroupBox.Name = "fontGroupBox";
            this.fontGroupBox.Size = new System.Drawing.Size(250, 43);
            this.fontGroupBox.TabIndex = 9;
            this.fontGroupBox.TabStop = false;
            this.fontGroupBox.Text = "フォント";
            // 
            // fontButton
            // 
            this.fontButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fontButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.fontButton.Location = new System.Drawing.Point(219, 18);
            this.fontButton.Name = "fontButton";
            this.fontButton.Size = new System.Drawing.Size(21, 18);
            this.fontButton.TabIndex = 1;
            this.fontButton.Text = "...";
            this.fontButton.UseVisualStyleBackColor = true;
            this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
            // 
            // fontTextBox
            // 
            this.fontTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fontTextBox.Location = new System.Drawing.Point(10, 18);
            this.fontTextBox.Name = "fontTextBox";
            this.fontTextBox.ReadOnly = true;
            this.fontTextBox.Size = new System.Drawing.Size(206, 19);
            this.fontTextBox.TabIndex = 0;
            // 
            // alignGroupBox
            // 
            this.alignGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.alignGroupBox.Controls.Add(this.verticalAlignComboBox);
            this.alignGroupBox.Controls.Add(this.verticalAlignLabel);
            this.alignGroupBox.Controls.Add(this.horizontalAlignComboBox);
            this.alignGroupBox.Controls.Add(this.horizontalAlignLabel);
            this.alignGroupBox.Location = new System.Drawing.Point(8, 413);
            this.alignGroupBox.Name = "alignGroupBox";
            this.alignGroupBox.Size = new System.Drawing.Size(250, 43);
            this.alignGroupBox.TabIndex = 7;
            this.alignGroupBox.TabStop = false;
            this.alignGroupBox.Text = "文字配置";
            // 
            // verticalAlignComboBox
            // 
            this.verticalAlignComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalAlignComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.verticalAlignComboBox.FormattingEnabled = true;
            this.verticalAlignComboBox.Items.AddRange(new object[] {
            "上",
            "下",
            "中央",
            "均等"});
            this.verticalAlignComboBox.Location = new System.Drawing.Point(172, 18);
            this.verticalAlignComboBox.Name = "verticalAlignComboBox";
            this.verticalAlignComboBox.Size = new System.Drawing.Size(68, 20);
            this.verticalAlignComboBox.TabIndex = 3;
            this.verticalAlignComboBox.SelectedIndexChanged += new System.EventHandler(this.verticalAlignComboBox_SelectedIndexChanged);
            // 
            // verticalAlignLabel
            // 
            this.verticalAlignLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalAlignLabel.AutoSize = true;
            this.verticalAlignLabel.Location = new System.Drawing.Point(149, 21);
            this.verticalAlignLabel.Name = "verticalAlignLabel";
            this.verticalAlignLabel.Size = new System.Drawing.Size(17, 12);
            this.verticalAlignLabel.TabIndex = 2;
            this.verticalAlignLabel.Text = "縦";
            this.verticalAlignLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // horizontalAlignComboBox
            // 
            this.horizontalAlignComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalAlignComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.horizontalAlignComboBox.FormattingEnabled = true;
            this.horizontalAlignComboBox.Items.AddRange(new object[] {
            "左",
            "右",
            "中央",
            "均等"});
            this.horizontalAlignComboBox.Location = new System.Drawing.Point(75, 18);
            this.horizontalAlignComboBox.Name = "horizontalAlignComboBox";
            this.horizontalAlignComboBox.Size = new System.Drawing.Size(61, 20);
            this.horizontalAlignComboBox.TabIndex = 1;
            this.horizontalAlignComboBox.SelectedIndexChanged += new System.EventHandler(this.horizontalAlignComboBox_SelectedIndexChanged);
            // 
            // horizontalAlignLabel
            // 
            this.horizontalAlignLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalAlignLabel.AutoSize = true;
            this.horizontalAlignLabel.Location = new System.Drawing.Point(45, 21);
            this.horizontalAlignLabel.Name = "horizontalAlignLabel";
            this.horizontalAlignLabel.Size = new System.Drawing.Size(17, 12);
            this.horizontalAlignLabel.TabIndex = 0;
            this.horizontalAlignLabel.Text = "横";
            this.horizontalAlignLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // conditionGroupBox
            // 
            this.conditionGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionGroupBox.Controls.Add(this.conditionButton);
            this.conditionGroupBox.Controls.Add(this.conditionTextBox);
            this.conditionGroupBox.Location = new System.Drawing.Point(8, 818);
            this.conditionGroupBox.Name = "conditionGroupBox";
            this.conditionGroupBox.Size = new System.Drawing.Size(250, 43);
            this.conditionGroupBox.TabIndex = 13;
            this.conditionGroupBox.TabStop = false;
            this.conditionGroupBox.Text = "表示条件";
            // 
            // conditionButton
            // 
            this.conditionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.conditionButton.Location = new System.Drawing.Point(219, 18);
            this.conditionButton.Name = "conditionButton";
            this.conditionButton.Size = new System.Drawing.Size(21, 18);
            this.conditionButton.TabIndex = 1;
            this.conditionButton.Text = "...";
            this.conditionButton.UseVisualStyleBackColor = true;
            this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
            // 
            // conditionTextBox
            // 
            this.conditionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionTextBox.Location = new System.Drawing.Point(10, 18);
            this.conditionTextBox.Name = "conditionTextBox";
            this.conditionTextBox.ReadOnly = true;
            this.conditionTextBox.Size = new System.Drawing.Size(206, 19);
            this.conditionTextBox.TabIndex = 0;
            // 
            // repeatGroupBox
            // 
            this.repeatGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.repeatGroupBox.Controls.Add(this.repeatTimeNumericUpDown);
            this.repeatGroupBox.Controls.Add(this.repeatTimeLabel);
            this.repeatGroupBox.Controls.Add(this.repeatHeightNumericUpDown);
            this.repeatGroupBox.Controls.Add(this.repeatYLabel);
            this.repeatGroupBox.Controls.Add(this.repeatWidthNumericUpDown);
            this.repeatGroupBox.Controls.Add(this.repeatXlabel);
            this.repeatGroupBox.Location = new System.Drawing.Point(8, 270);
            this.repeatGroupBox.Name = "repeatGroupBox";
            this.repeatGroupBox.Size = new System.Drawing.Size(250, 68);
            this.repeatGroupBox.TabIndex = 5;
            this.repeatGroupBox.TabStop = false;
            this.repeatGroupBox.Text = "繰返し";
            // 
            // repeatTimeNumericUpDown
            // 
            this.repeatTimeNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.repeatTimeNumericUpDown.Location = new System.Drawing.Point(188, 18);
            this.repeatTimeNumericUpDown.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.repeatTimeNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.repeatTimeNumericUpDown.Name = "repeatTimeNumericUpDown";
            this.repeatTimeNumericUpDown.Size = new System.Drawing.Size(52, 19);
            this.repeatTimeNumericUpDown.TabIndex = 1;
            this.repeatTimeNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.repeatTimeNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.repeatTimeNumericUpDown.ValueChanged += new System.EventHandler(this.repeatTimeNumericUpDown_ValueChanged);
            // 
            // repeatTimeLabel
            // 
            this.repeatTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.repeatTimeLabel.AutoSize = true;
            this.repeatTimeLabel.Location = new System.Drawing.Point(137, 20);
            this.repeatTimeLabel.Name = "repeatTimeLabel";
            this.repeatTimeLabel.Size = new System.Drawing.Size(29, 12);
            this.repeatTimeLabel.TabIndex = 0;
            this.repeatTimeLabel.Text = "回数";
            this.repeatTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // repeatHeightNumericUpDown
            // 
            this.repeatHeightNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.repeatHeightNumericUpDown.DecimalPlaces = 1;
            this.repeatHeightNumericUpDown.Enabled = false;
            this.repeatHeightNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.repeatHeightNumericUpDown.Location = new System.Drawing.Point(188, 43);
            this.repeatHeightNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.repeatHeightNumericUpDown.Name = "repeatHeightNumericUpDown";
            this.repeatHeightNumericUpDown.Size = new System.Drawing.Size(52, 19);
            this.repeatHeightNumericUpDown.TabIndex = 5;
            this.repeatHeightNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.repeatHeightNumericUpDown.ValueChanged += new System.EventHandler(this.repeatSizeNumericUpDown_ValueChanged);
            // 
            // repeatYLabel
            // 
            this.repeatYLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.repeatYLabel.AutoSize = true;
            this.repeatYLabel.Location = new System.Drawing.Point(150, 45);
            this.repeatYLabel.Name = "repeatYLabel";
            this.repeatYLabel.Size = new System.Drawing.Size(16, 12);
            this.repeatYLabel.TabIndex = 4;
            this.repeatYLabel.Text = "Y ";
            this.repeatYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // repeatWidthNumericUpDown
            // 
            this.repeatWidthNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.repeatWidthNumericUpDown.DecimalPlaces = 1;
            this.repeatWidthNumericUpDown.Enabled = false;
            this.repeatWidthNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.repeatWidthNumericUpDown.Location = new System.Drawing.Point(84, 43);
            this.repeatWidthNumericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.repeatWidthNumericUpDown.Name = "repeatWidthNumericUpDown";
            this.repeatWidthNumericUpDown.Size = new System.Drawing.Size(52, 19);
            this.repeatWidthNumericUpDown.TabIndex = 3;
            this.repeatWidthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.repeatWidthNumericUpDown.ValueChanged += new System.EventHandler(this.repeatSizeNumericUpDown_ValueChanged);
            // 
            // repeatXlabel
            // 
            this.repeatXlabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.repeatXlabel.AutoSize = true;
            this.repeatXlabel.Location = new System.Drawing.Point(20, 45);
            this.repeatXlabel.Name = "repeatXlabel";
            this.repeatXlabel.Size = new System.Drawing.Size(58, 12);
            this.repeatXlabel.TabIndex = 2;
            this.repeatXlabel.Text = "オフセット X";
            this.repeatXlabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageGroupBox
            // 
            this.imageGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.imageGroupBox.Controls.Add(this.imageTypeRadioButton2);
            this.imageGroupBox.Controls.Add(this.imageTypeRadioButton1);
            this.imageGroupBox.Controls.Add(this.fixedRatioCheckBox);
            this.imageGroupBox.Controls.Add(this.imageButton);
            this.imageGroupBox.Controls.Add(this.imageTextBox);
            this.imageGroupBox.Location = new System.Drawing.Point(8, 660);
            this.imageGroupBox.Name = "imageGroupBox";
            this.imageGroupBox.Size = new System.Drawing.Size(250, 83);
            this.imageGroupBox.TabIndex = 11;
            this.imageGroupBox.TabStop = false;
            this.imageGroupBox.Text = "画像";
            // 
            // imageTypeRadioButton2
            // 
            this.imageTypeRadioButton2.AutoSize = true;
            this.imageTypeRadioButton2.Location = new System.Drawing.Point(108, 18);
            this.imageTypeRadioButton2.Name = "imageTypeRadioButton2";
            this.imageTypeRadioButton2.Size = new System.Drawing.Size(81, 16);
            this.imageTypeRadioButton2.TabIndex = 1;
            this.imageTypeRadioButton2.TabStop = true;
            this.imageTypeRadioButton2.Text = "ファイル名式";
            this.imageTypeRadioButton2.UseVisualStyleBackColor = true;
            // 
            // imageTypeRadioButton1
            // 
            this.imageTypeRadioButton1.AutoSize = true;
            this.imageTypeRadioButton1.Checked = true;
            this.imageTypeRadioButton1.Location = new System.Drawing.Point(10, 18);
            this.imageTypeRadioButton1.Name = "imageTypeRadioButton1";
            this.imageTypeRadioButton1.Size = new System.Drawing.Size(93, 16);
            this.imageTypeRadioButton1.TabIndex = 0;
            this.imageTypeRadioButton1.TabStop = true;
            this.imageTypeRadioButton1.Text = "ファイル名定数";
            this.imageTypeRadioButton1.UseVisualStyleBackColor = true;
            this.imageTypeRadioButton1.CheckedChanged += new System.EventHandler(this.imageTypeRadioButton_CheckedChanged);
            // 
            // fixedRatioCheckBox
            // 
            this.fixedRatioCheckBox.AutoSize = true;
            this.fixedRatioCheckBox.Location = new System.Drawing.Point(10, 63);
            this.fixedRatioCheckBox.Name = "fixedRatioCheckBox";
            this.fixedRatioCheckBox.Size = new System.Drawing.Size(93, 16);
            this.fixedRatioCheckBox.TabIndex = 4;
            this.fixedRatioCheckBox.Text = "縦横比を固定";
            this.fixedRatioCheckBox.UseVisualStyleBackColor = true;
            this.fixedRatioCheckBox.CheckedChanged += new System.EventHandler(this.fixedRatioCheckBox_CheckedChanged);
            // 
            // imageButton
            // 
            this.imageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imageButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.imageButton.Location = new System.Drawing.Point(219, 38);
            this.imageButton.Name = "imageButton";
            this.imageButton.Size = new System.Drawing.Size(21, 18);
            this.imageButton.TabIndex = 3;
            this.imageButton.Text = "...";
            this.imageButton.UseVisualStyleBackColor = true;
            this.imageButton.Click += new System.EventHandler(this.imageButton_Click);
            // 
            // imageTextBox
            // 
            this.imageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.imageTextBox.Location = new System.Drawing.Point(10, 38);
            this.imageTextBox.Name = "imageTextBox";
            this.imageTextBox.ReadOnly = true;
            this.imageTextBox.Size = new System.Drawing.Size(206, 19);
            this.imageTextBox.TabIndex = 2;
            // 
            // usageGroupBox
            // 
            this.usageGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.usageGroupBox.Controls.Add(this.usageRadioButton2);
            this.usageGroupBox.Controls.Add(this.usageRadioButton1);
            this.usageGroupBox.Location = new System.Drawing.Point(8, 3);
            this.usageGroupBox.Name = "usageGroupBox";
            this.usageGroupBox.Size = new System.Drawing.Size(250, 43);
            this.usageGroupBox.TabIndex = 0;
            this.usageGroupBox.TabStop = false;
            this.usageGroupBox.Text = "用途";
            // 
            // usageRadioButton2
            // 
            this.usageRadioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.usageRadioButton2.AutoSize = true;
            this.usageRadioButton2.Location = new System.Drawing.Point(151, 18);
            this.usageRadioButton2.Name = "usageRadioButton2";
            this.usageRadioButton2.Size = new System.Drawing.Size(59, 16);
            this.usageRadioButton2.TabIndex = 1;
            this.usageRadioButton2.Text = "明細行";
            this.usageRadioButton2.UseVisualStyleBackColor = true;
            this.usageRadioButton2.CheckedChanged += new System.EventHandler(this.usageRadioButton_CheckedChanged);
            // 
            // usageRadioButton1
            // 
            this.usageRadioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.usageRadioButton1.AutoSize = true;
            this.usageRadioButton1.Checked = true;
            this.usageRadioButton1.Location = new System.Drawing.Point(52, 18);
            this.usageRadioButton1.Name = "usageRadioButton1";
            this.usageRadioButton1.Size = new System.Drawing.Size(53, 16);
            this.usageRadioButton1.TabIndex = 0;
            this.usageRadioButton1.TabStop = true;
            this.usageRadioButton1.Text = "ページ";
            this.usageRadioButton1.UseVisualStyleBackColor = true;
            this.usageRadioButton1.CheckedChanged += new System.EventHandler(this.usageRadioButton_CheckedChanged);
            // 
            // barcodeGroupBox
            // 
            this.barcodeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.barcodeGroupBox.Controls.Add(this.drawMessageCheckBox);
            this.barcodeGroupBox.Controls.Add(this.barcodeTypeComboBox);
            this.barcodeGroupBox.Location = new System.Drawing.Point(8, 749);
            this.barcodeGroupBox.Name = "barcodeGroupBox";
            this.barcodeGroupBox.Size = new System.Drawing.Size(250, 63);
            this.barcodeGroupBox.TabIndex = 12;
            this.barcodeGroupBox.TabStop = false;
            this.barcodeGroupBox.Text = "バーコード形式";
            // 
            // drawMessageCheckBox
            // 
            this.drawMessageCheckBox.AutoSize = true;
            this.drawMessageCheckBox.Location = new System.Drawing.Point(10, 43);
            this.drawMessageCheckBox.Name = "drawMessageCheckBox";
            this.drawMessageCheckBox.Size = new System.Drawing.Size(93, 16);
            this.drawMessageCheckBox.TabIndex = 3;
            this.drawMessageCheckBox.Text = "メッセージ付加";
            this.drawMessageCheckBox.UseVisualStyleBackColor = true;
            this.drawMessageCheckBox.CheckedChanged += new System.EventHandler(this.drawMessageCheckBox_CheckedChanged);
            // 
            // barcodeTypeComboBox
            // 
            this.barcodeTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.barcodeTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.barcodeTypeComboBox.FormattingEnabled = true;
            this.barcodeTypeComboBox.Items.AddRange(new object[] {
            "JAN コード (13 桁)",
            "JAN コード (8 桁)",
            "UPC-A",
            "UPC-E",
            "ITF (6 桁)",
            "ITF (14 桁)",
            "ITF (16 桁)",
            "ITF (自由桁) ",
            "CodaBar(NW-7) ",
            "Code39",
            "Code128",
            "GS1-128(UCC/EAN-128) ",
            "カスタマバーコード ",
            "QR コード ",
            "PDF417"});
            this.barcodeTypeComboBox.Location = new System.Drawing.Point(10, 17);
            this.barcodeTypeComboBox.Name = "barcodeTypeComboBox";
            this.barcodeTypeComboBox.Size = new System.Drawing.Size(230, 20);
            this.barcodeTypeComboBox.TabIndex = 1;
            this.barcodeTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.barcodeTypeComboBox_SelectedIndexChanged);
            // 
            // itemTypeLabel
            // 
            this.itemTypeLabel.BackColor = System.Drawing.Color.Blue;
            this.itemTypeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemTypeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemTypeLabel.ForeColor = System.Drawing.Color.White;
            this.itemTypeLabel.Location = new System.Drawing.Point(0, 0);
            this.itemTypeLabel.Name = "itemTypeLabel";
            this.itemTypeLabel.Size = new System.Drawing.Size(267, 22);
            this.itemTypeLabel.TabIndex = 14;
            this.itemTypeLabel.Text = "label1";
            this.itemTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // propertyPanel
            // 
            this.propertyPanel.AutoScroll = true;
            this.propertyPanel.Controls.Add(this.usageGroupBox);
            this.propertyPanel.Controls.Add(this.positionGroupBox);
            this.propertyPanel.Controls.Add(this.conditionGroupBox);
            this.propertyPanel.Controls.Add(this.barcodeGroupBox);
            this.propertyPanel.Controls.Add(this.sizeGroupBox);
            this.propertyPanel.Controls.Add(this.imageGroupBox);
            this.propertyPanel.Controls.Add(this.thicknessGroupBox);
            this.propertyPanel.Controls.Add(this.repeatGroupBox);
            this.propertyPanel.Controls.Add(this.colorGroupBox);
            this.propertyPanel.Controls.Add(this.fontGroupBox);
            this.propertyPanel.Controls.Add(this.alignGroupBox);
            this.propertyPanel.Controls.Add(this.roundGroupBox);
            this.propertyPanel.Controls.Add(this.marginGroupBox);
            this.propertyPanel.Controls.Add(this.textGroupBox);
            this.propertyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyPanel.Location = new System.Drawing.Point(0, 22);
            this.propertyPanel.Name = "propertyPanel";
            this.propertyPanel.Size = new System.Drawing.Size(267, 880);
            this.propertyPanel.TabIndex = 15;
            // 
            // PropertyEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.propertyPanel);
            this.Controls.Add(this.itemTypeLabel);
            this.Name = "PropertyEdit";
            this.Size = new System.Drawing.Size(267, 902);
            this.roundGroupBox.ResumeLayout(false);
            this.roundGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roundNumericUpDown)).EndInit();
            this.marginGroupBox.ResumeLayout(false);
            this.marginGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMarginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topMarginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightMarginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftMarginNumericUpDown)).EndInit();
            this.sizeGroupBox.ResumeLayout(false);
            this.sizeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heightNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumericUpDown)).EndInit();
            this.positionGroupBox.ResumeLayout(false);
            this.positionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yPositionNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPositionNumericUpDown)).EndInit();
            this.textGroupBox.ResumeLayout(false);
            this.textGroupBox.PerformLayout();
            this.colorGroupBox.ResumeLayout(false);
            this.thicknessGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.thicknessNumericUpDown)).EndInit();
            this.fontGroupBox.ResumeLayout(false);
            this.fontGroupBox.PerformLayout();
            this.alignGroupBox.ResumeLayout(false);
            this.alignGroupBox.PerformLayout();
            this.conditionGroupBox.ResumeLayout(false);
            this.conditionGroupBox.PerformLayout();
            this.repeatGroupBox.ResumeLayout(false);
            this.repeatGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repeatTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatHeightNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatWidthNumericUpDown)).EndInit();
            this.imageGroupBox.ResumeLayout(false);
            this.imageGroupBox.PerformLayout();
            this.usageGroupBox.ResumeLayout(false);
            this.usageGroupBox.PerformLayout();
            this.barcodeGroupBox.ResumeLayout(false);
            this.barcodeGroupBox.PerformLayout();
            this.propertyPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox roundGroupBox;
        private System.Windows.Forms.NumericUpDown roundNumericUpDown;
        private System.Windows.Forms.GroupBox marginGroupBox;
        private System.Windows.Forms.NumericUpDown bottomMarginNumericUpDown;
        private System.Windows.Forms.Label bottomMarginLabel;
        private System.Windows.Forms.NumericUpDown topMarginNumericUpDown;
        private System.Windows.Forms.Label topMarginLabel;
        private System.Windows.Forms.NumericUpDown rightMarginNumericUpDown;
        private System.Windows.Forms.Label rightMarginLabel;
        private System.Windows.Forms.NumericUpDown leftMarginNumericUpDown;
        private System.Windows.Forms.Label leftMarginLabel;
        private System.Windows.Forms.GroupBox sizeGroupBox;
        private System.Windows.Forms.NumericUpDown heightNumericUpDown;
        private System.Windows.Forms.Label heightLabel;
        private System.Windows.Forms.NumericUpDown widthNumericUpDown;
        private System.Windows.Forms.Label widthLabel;
        private System.Windows.Forms.GroupBox positionGroupBox;
        private System.Windows.Forms.NumericUpDown yPositionNumericUpDown;
        private System.Windows.Forms.Label yPositionLabel;
        private System.Windows.Forms.NumericUpDown xPositionNumericUpDown;
        private System.Windows.Forms.Label xPositionLabel;
        private System.Windows.Forms.GroupBox textGroupBox;
        private System.Windows.Forms.TextBox textTextBox;
        private System.Windows.Forms.GroupBox colorGroupBox;
        private System.Windows.Forms.Label foreColorLabel;
        private System.Windows.Forms.Panel foreColorPanel;
        private System.Windows.Forms.Label backColorLabel;
        private System.Windows.Forms.Panel backColorPanel;
        private System.Windows.Forms.GroupBox thicknessGroupBox;
        private System.Windows.Forms.NumericUpDown thicknessNumericUpDown;
        private System.Windows.Forms.Button foreColorButton;
        private System.Windows.Forms.Button backColorButton;
        private System.Windows.Forms.GroupBox fontGroupBox;
        private System.Windows.Forms.Button fontButton;
        private System.Windows.Forms.TextBox fontTextBox;
        private System.Windows.Forms.GroupBox alignGroupBox;
        private System.Windows.Forms.ComboBox verticalAlignComboBox;
        private System.Windows.Forms.Label verticalAlignLabel;
        private System.Windows.Forms.ComboBox horizontalAlignComboBox;
        private System.Windows.Forms.Label horizontalAlignLabel;
        private System.Windows.Forms.GroupBox conditionGroupBox;
        private System.Windows.Forms.Button conditionButton;
        private System.Windows.Forms.TextBox conditionTextBox;
        private System.Windows.Forms.GroupBox repeatGroupBox;
        private System.Windows.Forms.NumericUpDown repeatTimeNumericUpDown;
        private System.Windows.Forms.Label repeatTimeLabel;
        private System.Windows.Forms.NumericUpDown repeatHeightNumericUpDown;
        private System.Windows.Forms.Label repeatYLabel;
        private System.Windows.Forms.NumericUpDown repeatWidthNumericUpDown;
        private System.Windows.Forms.Label repeatXlabel;
        private System.Windows.Forms.GroupBox imageGroupBox;
        private System.Windows.Forms.Button imageButton;
        private System.Windows.Forms.TextBox imageTextBox;
        private System.Windows.Forms.CheckBox fixedRatioCheckBox;
        private System.Windows.Forms.Button expressionButton;
        private System.Windows.Forms.GroupBox usageGroupBox;
        private System.Windows.Forms.RadioButton usageRadioButton2;
        private System.Windows.Forms.RadioButton usageRadioButton1;
        private System.Windows.Forms.ComboBox foreColorComboBox;
        private System.Windows.Forms.ComboBox backColorComboBox;
        private System.Windows.Forms.CheckBox roundedCornerCheckBox3;
        private System.Windows.Forms.CheckBox roundedCornerCheckBox4;
        private System.Windows.Forms.CheckBox roundedCornerCheckBox2;
        private System.Windows.Forms.CheckBox roundedCornerCheckBox1;
        private System.Windows.Forms.GroupBox barcodeGroupBox;
        private System.Windows.Forms.ComboBox barcodeTypeComboBox;
        private System.Windows.Forms.RadioButton textTypeRadioButton2;
        private System.Windows.Forms.RadioButton textTypeRadioButton1;
        private System.Windows.Forms.RadioButton imageTypeRadioButton2;
        private System.Windows.Forms.RadioButton imageTypeRadioButton1;
        private System.Windows.Forms.Label itemTypeLabel;
        /// <summary>
        /// AutoScroll panel that fills the control below the docked type label and holds all 14
        /// stacked group boxes.
        /// </summary>
        private System.Windows.Forms.Panel propertyPanel;
        private System.Windows.Forms.CheckBox drawMessageCheckBox;
    }
}
