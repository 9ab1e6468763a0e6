/*
 * Shows how many complete sets of a combined product the current stock allows, listing each
 * component with its stock, its quantity per set and the sets it alone could supply. The user
 * picks a set code in one of three ways: typing it, choosing it in the picker dialog, or stepping
 * through combine rows with linnum 0. Each way fills the product fields and ends in
 * recalcButton_Click, which rebuilds syukeiRecList through CreateSyukeiRecList and shows the
 * smallest per-component quotient as the set count. The grid then repaints through four ScrollWnd
 * draw handlers. These read syukeiRecList and the column geometry that the constructor builds once
 * in scrollWndField. The code box's Tag holds the last code looked up, so leaving the box
 * unchanged repeats no work.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using FenviVan;

namespace Fine
{
    public class Prg048Form : Form
    {
        private IContainer components;

        private Button printButton;
        private ScrollWnd scrollWnd;
        private Button closeButton;
        private Panel topPanel;
        private Panel bottomPanel;
        private Label conditionLabel;
        private Button recalcButton;
        private Button nextButton;
        private Button prevButton;
        private Button syohinButton;
        private Label syohinLabel;
        private MultiByteTextBox shnnamTextBox;
        private TextBox shncodTextBox;
        private NumericTextBox irisuTextBox;
        private MultiByteTextBox kikakuTextBox;
        private Label zaikosuLabel;
        private NumericTextBox zaikosuTextBox;
        /// <summary>
        /// Grid rows for the current set, one per combine row in linnum order; cleared and refilled
        /// on every recalculation, and row i of the grid draws element i.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        private SyohinMst syohinMst = new SyohinMst();
        private CombineMst combineMst = new CombineMst();
        /// <summary>
        /// Set count shown in zaikosuTextBox: the minimum of ssuryo over components with a nonzero
        /// per-set quantity, or decimal.MaxValue when there is no such component.
        /// </summary>
        private decimal zaikosu;
        /// <summary>
        /// True only while CreateSyukeiRecList runs from recalcButton_Click, so a second
        /// recalculation cannot start inside the first.
        /// </summary>
        private bool syukeiNow;
        private Font drawFont;
        /// <summary>
        /// Column layout in character-width units, built once in the constructor and read by every
        /// draw handler; DataFields indices 0 to 7 match the switch in scrollWnd_DrawData.
        /// </summary>
        private ScrollWndField scrollWndField;

        public Prg048Form(string[] args)
        {
            InitializeComponent();

            this.shncodTextBox.ImeMode = (ImeMode)CompanySetting.scdime;

            string numericFormat = "#,###,##0";
            // Adds qpoint decimal places to the stock format; for qpoint 2, Substring(0, 3) of
            // ".000" gives ".00", so the format becomes "#,###,##0.00".
            if (CompanySetting.qpoint > 0) numericFormat += ".000".Substring(0, CompanySetting.qpoint + 1);
            this.zaikosuTextBox.Format = numericFormat;

            // Lays the header controls out right to left from the picker button, skipping hidden
            // ones. With the designer sizes and both optional boxes shown, posX goes 777, 690,
            // 554, 226, 90 and the label lands at 53.
            int posX = this.syohinButton.Left - 4;
            if (CompanySetting.irskbn == 0)
                this.irisuTextBox.Visible = false;
            else
                posX = this.irisuTextBox.Left = posX - this.irisuTextBox.Width;
            if (CompanySetting.kkkkbn == 0)
                this.kikakuTextBox.Visible = false;
            else
                posX = this.kikakuTextBox.Left = posX - this.kikakuTextBox.Width;
            posX = this.shnnamTextBox.Left = posX - this.shnnamTextBox.Width;
            posX = this.shncodTextBox.Left = posX - this.shncodTextBox.Width;
            this.syohinLabel.Left = posX - this.syohinLabel.Width;

            this.drawFont = ApplicationFont.CreateFixedPitchFont(
                new Font("MS ゴシック", 11, GraphicsUnit.Point));
            Graphics g = this.scrollWnd.CreateGraphics();
            // Subtracting the width of "M" from "MM" leaves the advance of one fixed-pitch
            // character without the padding MeasureString adds, and this is the unit for every
            // column width.
            int nw = (int)g.MeasureString("MM", this.drawFont).Width
                     - (int)g.MeasureString("M", this.drawFont).Width;
            // Row height is 1.4 times the text height plus one; a 15-pixel text height gives 15 *
            // 14 / 10 + 1 = 22.
            int dh = (int)g.MeasureString("M", this.drawFont).Height * 14 / 10 + 1;

            this.scrollWndField = new ScrollWndField(nw, dh);
            // Title and data fields are added in the same order with the same widths, so header
            // cells line up with data cells; the last width 0 marks a filler column that the draw
            // handlers stretch to the window's right edge.
            this.scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0, 0, 0, 0, "", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "内訳商品コード", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 0.5, 0, 0.5, 0, "内訳商品名", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "規格", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "入数", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "在庫数量", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "数量／セット", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "在庫セット数", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);
            this.scrollWndField.AddNameField("H", 0, 0, 1, 1, 0, 0, 0, 0, "", true);
            this.scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "内訳商品コード", true);
            this.scrollWndField.AddDataField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "内訳商品名", true);
            this.scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", true);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入数", true);
            this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "在庫数量", true);
            this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "数量／セット", true);
            this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "在庫セット数", true);
            this.scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            this.scrollWndField.RecalcLayout();

            this.scrollWnd.HeaderHeight = dh;
            this.scrollWnd.NameWidth = this.scrollWndField.NameWidth;
            this.scrollWnd.DataUnitWidth = nw;
            this.scrollWnd.DataUnitHeight = dh;
            // Horizontal size in units, rounded up: a DataWidth of 1000 with nw 8 gives 999 / 8 +
            // 1 = 125.
            this.scrollWnd.DataSize = new Size((this.scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, 0);

            this.irisuTextBox.Format = MyApplication.IrisuFormat;
        }

        private void Prg048Form_Shown(object sender, EventArgs e)
        {
            // Starts from an empty list and no cached code, so the first Leave of the code box
            // always runs a lookup.
            ClearScreen();
        }

        private void Prg048Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the code box moves focus onward, which raises Leave and so the lookup;
            // KeyPreview lets the form see the key first, and Handled stops further processing of
            // it.
            if (e.KeyChar == '\r' && this.shncodTextBox.Focused)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void shncodTextBox_Leave(object sender, EventArgs e)
        {
            // Skips the lookup and recalculation when the text equals the last code processed;
            // other paths set Tag before Text for the same reason.
            if (this.shncodTextBox.Tag != null && (string)this.shncodTextBox.Tag == this.shncodTextBox.Text)
                return;
            this.shncodTextBox.Tag = this.shncodTextBox.Text;
            SYOHINREC rec = new SYOHINREC();
            // Whatever GetRecord leaves in the fresh record is shown, so a code not found in the
            // product master still triggers a recalculation for that typed code.
            this.syohinMst.GetRecord(rec, this.shncodTextBox.Text.Trim());
            this.shnnamTextBox.Text = rec.shnnam;
            this.kikakuTextBox.Text = rec.kikaku;
            this.irisuTextBox.Value = rec.irisu;
            recalcButton_Click(this, EventArgs.Empty);
            return;
        }

        private void syohinButton_Click(object sender, EventArgs e)
        {
            // Also runs on a double click in the code box; the chosen code goes into Tag first, so
            // the focus change that follows does not recalculate a second time.
            SyohinForm form = new SyohinForm(true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.shncodTextBox.Tag = form.SelectedRecord.shncod;
                this.shncodTextBox.Text = form.SelectedRecord.shncod;
                this.shnnamTextBox.Text = form.SelectedRecord.shnnam;
                this.kikakuTextBox.Text = form.SelectedRecord.kikaku;
                this.irisuTextBox.Value = form.SelectedRecord.irisu;
                recalcButton_Click(this, EventArgs.Empty);
            }
            return;
        }

        private void prevButton_Click(object sender, EventArgs e)
        {
            // Finds the nearest set code below the current one among combine rows with linnum 0.
            // With an empty box it takes the highest code, and when nothing is found the screen is
            // left as it is.
            string selMtbl = "select top 1 * from combine where linnum = 0";
            if (this.shncodTextBox.Text.Trim() != string.Empty)
                selMtbl += string.Format(" and cmbcod < '{0}'", this.shncodTextBox.Text.Trim().Replace("'", "''"));
            selMtbl += " order by cmbcod desc";
            this.combineMst.OpenSqlDataReader(selMtbl);
            COMBINEREC rec = new COMBINEREC();
            bool ret = this.combineMst.ReadSqlDataReader(rec);
            this.combineMst.CloseSqlDataReader();
            if (ret)
            {
                this.shncodTextBox.Tag = rec.cmbcod;
                this.shncodTextBox.Text = rec.cmbcod;
                SYOHINREC rec1 = new SYOHINREC();
                this.syohinMst.GetRecord(rec1, rec.cmbcod);
                this.shnnamTextBox.Text = rec1.shnnam;
                this.kikakuTextBox.Text = rec1.kikaku;
                this.irisuTextBox.Value = rec1.irisu;
                recalcButton_Click(this, EventArgs.Empty);
            }
            return;
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // Mirror of prevButton_Click: nearest set code above the current one in ascending
            // order, or the lowest code when the box is empty.
            string selMtbl = "select top 1 * from combine where linnum = 0";
            if (this.shncodTextBox.Text.Trim() != string.Empty)
                selMtbl += string.Format(" and cmbcod > '{0}'", this.shncodTextBox.Text.Trim().Replace("'", "''"));
            selMtbl += " order by cmbcod";
            this.combineMst.OpenSqlDataReader(selMtbl);
            COMBINEREC rec = new COMBINEREC();
            bool ret = this.combineMst.ReadSqlDataReader(rec);
            this.combineMst.CloseSqlDataReader();
            if (ret)
            {
                this.shncodTextBox.Tag = rec.cmbcod;
                this.shncodTextBox.Text = rec.cmbcod;
                SYOHINREC rec1 = new SYOHINREC();
                this.syohinMst.GetRecord(rec1, rec.cmbcod);
                this.shnnamTextBox.Text = rec1.shnnam;
                this.kikakuTextBox.Text = rec1.kikaku;
                this.irisuTextBox.Value = rec1.irisu;
                recalcButton_Click(this, EventArgs.Empty);
            }
            return;
        }

        private void recalcButton_Click(object sender, EventArgs e)
        {
            if (this.syukeiNow)
                return;
            this.syukeiNow = true;

            // The return value is not checked, so after a cancel the rows read so far and their
            // minimum are still shown.
            CreateSyukeiRecList(this.shncodTextBox.Text.Trim());

            this.syukeiNow = false;

            // MaxValue means no component had a nonzero per-set quantity (including an empty
            // list), and a dash is shown in place of a number.
            if (this.zaikosu == decimal.MaxValue)
                this.zaikosuTextBox.Text = "-";
            else
                this.zaikosuTextBox.Value = this.zaikosu;
            // Resets selection and scroll position and sizes the grid to the new row count before
            // repainting.
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.DataPos = new Point(0, 0);
            this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, this.syukeiRecList.Count);
            this.scrollWnd.Invalidate();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            return;
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
            return;
        }

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Draws the top-left corner cell; it takes no horizontal offset because the name
            // column does not scroll sideways.
            foreach (ScrollWndField.FIELDINFO fd in this.scrollWndField.NameTitleFields)
            {
                if (!fd.Visible)
                    continue;
                scrollWnd.DrawFrame(e.Graphics, fd.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Overwrite);
                scrollWnd.DrawText(e.Graphics, fd.Text, this.drawFont, MyApplication.TitleTextBrush, fd.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fd in this.scrollWndField.DataTitleFields)
            {
                if (!fd.Visible)
                    continue;
                Rectangle frcRect = fd.FrameRect;
                Rectangle txtRect = fd.TextRect;
                // Title cells shift by the horizontal scroll offset so they stay above their data
                // columns.
                frcRect.X += e.Offset.X;
                txtRect.X += e.Offset.X;
                // A zero-width frame (the filler column) is widened to reach the window's right
                // edge, but only when it starts inside the window.
                if (frcRect.Width == 0 && frcRect.Left < this.scrollWnd.Width)
                    frcRect.Width = this.scrollWnd.Width - frcRect.Left;
                scrollWnd.DrawFrame(e.Graphics, frcRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Overwrite);
                scrollWnd.DrawText(e.Graphics, fd.Text, this.drawFont, MyApplication.TitleTextBrush, txtRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            // DrawRange covers the visible row indices and DrawRect.Height is one row, so y steps
            // down one row per index; the name column shows only a background, highlighted on the
            // selected row.
            for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++)
            {
                Brush backBrush = i == this.scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
                for (int j = 0; j < this.scrollWndField.NameFields.Count; j++)
                {
                    ScrollWndField.FIELDINFO fd = this.scrollWndField.NameFields[j];
                    if (!fd.Visible)
                        continue;
                    Rectangle frcRect = fd.FrameRect;
                    Rectangle txtRect = fd.TextRect;
                    frcRect.Y += y;
                    txtRect.Y += y;
                    scrollWnd.DrawFrame(e.Graphics, frcRect, backBrush, null, DrawFrameStyle.Overwrite);
                }
                y += e.DrawRect.Height;
            }
        }

        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            // One product record is reused for every row, and each row is looked up again by its
            // component code on each repaint.
            SYOHINREC srec = new SYOHINREC();
            for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++)
            {
                // Indices past the end of the list draw empty frames, so the visible area is
                // filled even with few rows.
                SYUKEIREC fr = i < this.syukeiRecList.Count ? (SYUKEIREC)this.syukeiRecList[i] : null;
                if (fr != null)
                    this.syohinMst.GetRecord(srec, fr.shncod);
                Brush backBrush = i == this.scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
                Brush textBrush = i == this.scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
                for (int j = 0; j < this.scrollWndField.DataFields.Count; j++)
                {
                    ScrollWndField.FIELDINFO fd = this.scrollWndField.DataFields[j];
                    if (!fd.Visible)
                        continue;
                    Rectangle frcRect = fd.FrameRect;
                    Rectangle txtRect = fd.TextRect;
                    frcRect.X += e.Offset.X;
                    frcRect.Y += y;
                    txtRect.X += e.Offset.X;
                    txtRect.Y += y;
                    if (frcRect.Width == 0 && frcRect.Left < this.scrollWnd.Width)
                        frcRect.Width = this.scrollWnd.Width - frcRect.Left;
                    scrollWnd.DrawFrame(e.Graphics, frcRect, backBrush, null, DrawFrameStyle.Overwrite);
                    if (fr != null)
                    {
                        // j is the DataFields index: 0 to 2 are left-aligned text, 3 to 6 are
                        // right-aligned numbers, and 7 is the filler with no text.
                        switch (j)
                        {
                            case 0:
                                scrollWnd.DrawText(e.Graphics, fr.shncod, this.drawFont, textBrush, txtRect, StringAlignment.Near, StringAlignment.Center, false);
                                break;
                            case 1:
                                scrollWnd.DrawText(e.Graphics, srec.shnnam, this.drawFont, textBrush, txtRect, StringAlignment.Near, StringAlignment.Center, false);
                                break;
                            case 2:
                                scrollWnd.DrawText(e.Graphics, srec.kikaku, this.drawFont, textBrush, txtRect, StringAlignment.Near, StringAlignment.Center, false);
                                break;
                            case 3:
                                scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(srec.irisu), this.drawFont, textBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 4:
                                // Columns 4 to 6 show stock, quantity per set and sets supplied; a
                                // component with quantity 0 carries decimal.MaxValue as its sets
                                // value.
                                scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(fr.zsuryo), this.drawFont, textBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 5:
                                scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(fr.usuryo), this.drawFont, textBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 6:
                                scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(fr.ssuryo), this.drawFont, textBrush, txtRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                        }
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        private void ClearScreen()
        {
            this.syukeiRecList.Clear();
            // Clearing Tag forces the next Leave of the code box to look the code up again.
            this.shncodTextBox.Tag = null;
            this.shncodTextBox.Text = "";
            this.shnnamTextBox.Text = "";
            this.kikakuTextBox.Text = "";
            this.irisuTextBox.Value = 0;
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.DataPos = new Point(0, 0);
            this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, 0);
            this.scrollWnd.Invalidate();
            return;
        }

        /// <summary>
        /// Builds one row per combine row of the given set code and keeps the minimum quotient in
        /// zaikosu. Returns false when the user cancels through the progress dialog, with the
        /// reader closed and the rows read so far still in the list. A null code is formatted as an
        /// empty string in the query.
        /// </summary>
        public bool CreateSyukeiRecList(string cmbcod)
        {
            this.syukeiRecList.Clear();
            // Starts at MaxValue so the first nonzero quotient always becomes the minimum.
            this.zaikosu = decimal.MaxValue;

            string selMtbl = string.Format("select * from combine where cmbcod = '{0}' order by linnum", cmbcod == null ? cmbcod : cmbcod.Replace("'", "''"));
            ProgressDialog pd
                = new ProgressDialog(this.Text, 0,
                                     MdoTable.GetSelRecordCount(selMtbl));
            pd.UpperMessage = "表示するデータを集計中です...";
            pd.CancelButtonEnabled = true;
            pd.Start();

            SYOHINREC rec1 = new SYOHINREC();
            COMBINEREC combine = new COMBINEREC();
            this.combineMst.OpenSqlDataReader(selMtbl);
            while(this.combineMst.ReadSqlDataReader(combine))
            {
                this.syohinMst.GetRecord(rec1, combine.shncod);
                SYUKEIREC rec = new SYUKEIREC();
                rec.shncod = combine.shncod;
                // zsuryo is the component's stock from the product master, and usuryo is the
                // quantity one set consumes.
                rec.zsuryo = rec1.zikosu4;
                rec.usuryo = combine.suryo;
                if (rec.usuryo != 0)
                {
                    // Decimal division keeps fractions, so 10 in stock at 4 per set gives 2.5, and
                    // a set with components at 2.5 and 7 shows 2.5.
                    rec.ssuryo = rec.zsuryo / rec.usuryo;
                    if (rec.ssuryo < this.zaikosu)
                        this.zaikosu = rec.ssuryo;
                }
                else
                    rec.ssuryo = decimal.MaxValue;
                this.syukeiRecList.Add(rec);
                pd.Value++;
                if (pd.CancelButtonClicked)
                {
                    // The reader and the dialog are closed on cancel just as on a normal finish.
                    this.combineMst.CloseSqlDataReader();
                    pd.Close();
                    return false;
                }
            }
            this.combineMst.CloseSqlDataReader();

            pd.Close();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components, then lets Form release the rest.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Designer layout and event wiring; the four ScrollWnd draw events, the code box's Leave
        /// and DoubleClick handlers and the form's Shown and KeyPress handlers are attached here.
        /// </summary>
        private void InitializeComponent()
		{
            this.printButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.zaikosuTextBox = new FenviVan.NumericTextBox();
            this.zaikosuLabel = new System.Windows.Forms.Label();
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
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // printButton
            // 
            this.printButton.Enabled = false;
            this.printButton.Location = new System.Drawing.Point(96, 3);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(80, 24);
            this.printButton.TabIndex = 1;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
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
            this.topPanel.Controls.Add(this.zaikosuTextBox);
            this.topPanel.Controls.Add(this.zaikosuLabel);
            this.topPanel.Controls.Add(this.irisuTextBox);
            this.topPanel.Controls.Add(this.kikakuTextBox);
            this.topPanel.Controls.Add(this.nextButton);
            this.topPanel.Controls.Add(this.prevButton);
            this.topPanel.Controls.Add(this.syohinButton);
            this.topPanel.Controls.Add(this.syohinLabel);
            this.topPanel.Controls.Add(this.shnnamTextBox);
            this.topPanel.Controls.Add(this.shncodTextBox);
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
            // 
            // zaikosuTextBox
            // 
            this.zaikosuTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zaikosuTextBox.Format = "##,###,##0";
            this.zaikosuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.zaikosuTextBox.Location = new System.Drawing.Point(923, 4);
            this.zaikosuTextBox.Name = "zaikosuTextBox";
            this.zaikosuTextBox.Sign = true;
            this.zaikosuTextBox.Size = new System.Drawing.Size(88, 22);
            this.zaikosuTextBox.TabIndex = 14;
            this.zaikosuTextBox.Text = "999,999,999";
            this.zaikosuTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.zaikosuTextBox.Value = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            // 
            // zaikosuLabel
            // 
            this.zaikosuLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zaikosuLabel.AutoSize = true;
            this.zaikosuLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.zaikosuLabel.Location = new System.Drawing.Point(854, 8);
            this.zaikosuLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.zaikosuLabel.Name = "zaikosuLabel";
            this.zaikosuLabel.Size = new System.Drawing.Size(67, 15);
            this.zaikosuLabel.TabIndex = 13;
            this.zaikosuLabel.Text = "在庫数量";
            // 
            // irisuTextBox
            // 
            this.irisuTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.irisuTextBox.Format = "#,###,###";
            this.irisuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.irisuTextBox.Location = new System.Drawing.Point(691, 4);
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
            this.kikakuTextBox.Location = new System.Drawing.Point(555, 4);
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
            this.nextButton.Location = new System.Drawing.Point(825, 4);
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
            this.prevButton.Location = new System.Drawing.Point(803, 4);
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
            this.syohinButton.Location = new System.Drawing.Point(781, 4);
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
            this.syohinLabel.Location = new System.Drawing.Point(54, 8);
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
            this.shnnamTextBox.Location = new System.Drawing.Point(227, 4);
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
            this.shncodTextBox.Location = new System.Drawing.Point(91, 4);
            this.shncodTextBox.MaxLength = 16;
            this.shncodTextBox.Name = "shncodTextBox";
            this.shncodTextBox.Size = new System.Drawing.Size(136, 22);
            this.shncodTextBox.TabIndex = 3;
            this.shncodTextBox.DoubleClick += new System.EventHandler(this.syohinButton_Click);
            this.shncodTextBox.Leave += new System.EventHandler(this.shncodTextBox_Leave);
            // 
            // conditionLabel
            // 
            this.conditionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            // 
            // Prg048Form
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
            this.Name = "Prg048Form";
            this.Text = "セット在庫数";
            this.Shown += new System.EventHandler(this.Prg048Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Prg048Form_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// One grid row: a component of the set and the numbers computed for it in
        /// CreateSyukeiRecList.
        /// </summary>
        public class SYUKEIREC
        {
            public string shncod = "";
            /// <summary>
            /// Component stock read from the product master's zikosu4.
            /// </summary>
            public decimal zsuryo = 0;
            /// <summary>
            /// Quantity of this component needed for one set.
            /// </summary>
            public decimal usuryo = 0;
            /// <summary>
            /// zsuryo / usuryo, or decimal.MaxValue when usuryo is 0.
            /// </summary>
            public decimal ssuryo = 0;
        }
	}
}
