/*
 * Lists rows of the Hanbai table for one trading partner within a chosen period, restricted to
 * rows with a non-zero idnum, in a scrolling grid. The constructor fixes the partner kind from the
 * first argument, measures a fixed-pitch font to size the grid units, and builds the title and
 * data field layout. On first show the condition dialog sets the period and closing category, and
 * cancelling it there closes the form. Typing a code, picking from the search dialog, or stepping
 * with the arrow buttons each end in recalcButton_Click, which refills hanbaiRecList; the draw
 * handlers read that list by row number, and printing hands the list or just the period to
 * Prg047Report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public partial class Prg047Form : Form
    {
        /// <summary>
        /// Rows shown in the grid, in query order. The draw handlers index it by row number, and
        /// printThisMenuItem_Click passes it to the report as it stands.
        /// </summary>
        private List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();
        /// <summary>
        /// Partner kind, kept at 0 or 1 by the constructor; it is used as an index into the
        /// conditions arrays and CompanySetting.tcdime.
        /// </summary>
        private byte tskkbn;
        /// <summary>
        /// Null until the condition dialog is first confirmed; the arrow buttons read simkbn2 from
        /// it.
        /// </summary>
        private Conditions conditions;
        private TorisakiMst torisakiMst = new TorisakiMst();
        /// <summary>
        /// Period bounds copied from conditions slot 8 on each confirmed dialog; used by the query
        /// and by both print paths.
        /// </summary>
        private DateTime bgnday;
        private DateTime endday;
        /// <summary>
        /// Two readers are needed because hanbaiDat's reader stays open while hanbaiDat2 runs the
        /// inner lookup in CreateSyukeiRecList.
        /// </summary>
        private HanbaiDat hanbaiDat = new HanbaiDat();
        private HanbaiDat hanbaiDat2 = new HanbaiDat();
        /// <summary>
        /// Re-entrancy guard so a recalculation triggered during another one returns at once.
        /// </summary>
        private bool syukeiNow = false;
        private Font drawFont;
        private ScrollWndField scrollWndField;

        public Prg047Form(string[] args)
        {
            InitializeComponent();
            // A missing, unparsable or out-of-range argument falls back to kind 0; for example "2"
            // or "abc" both give 0.
            if (args.Length == 0 || !byte.TryParse(args[0], out tskkbn) || tskkbn < 0 || tskkbn > 1)
                tskkbn = 0;
            Text = MyApplication.GetTorisakiKindName(tskkbn) + "別個体管理表";
            torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);
            tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];
            // ワードの表示に使うフォントを準備
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
            // The unit width is the width of "MM" minus that of "M", which cancels the padding
            // MeasureString adds to each call; for example 24 minus 16 gives an 8-pixel unit.
            Graphics g = scrollWnd.CreateGraphics();
            int dataUnitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the text height plus one pixel; a 15-pixel height gives
            // 15*14/10+1 = 22.
            int dataUnitHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
            // ワード欄のレイアウトを設定
            scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
            // Widths are in character units: one name column, then six titled columns, then a
            // zero-width column that the draw handlers stretch to the window's right edge.
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0, 0, 0, 0, "");
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "納品日");
            scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号");
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "商品コード");
            scrollWndField.AddDataTitleField("H", 0, 0, 32, 1, 0.5, 0, 0.5, 0, "商品名");
            scrollWndField.AddDataTitleField("H", 0, 0, 11, 1, 0.5, 0, 0.5, 0, "識別番号");
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "数量");
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "");

            // Data fields are added in the same order as the title fields because
            // scrollWnd_DrawData chooses what to print by field index 0 to 5; the seventh field
            // only gets a frame.
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "");
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "納品日");
            scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, "伝票番号");
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "商品コード");
            scrollWndField.AddDataField("H", 0, 0, 32, 1, 0.3, 0, 0.3, 0, "商品名");
            scrollWndField.AddDataField("H", 0, 0, 11, 1, 0.3, 0, 0.3, 0, "識別番号");
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "数量");
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "");
            // Must run before NameWidth and DataWidth are read just below.
            scrollWndField.RecalcLayout();
            scrollWnd.HeaderHeight = dataUnitHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = dataUnitWidth;
            scrollWnd.DataUnitHeight = dataUnitHeight;
            // Ceiling division from pixels to units, e.g. DataWidth 800 with unit 8 gives 799/8+1
            // = 100; the row count stays 0 until a recalculation.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);

            // Uses Text, so it has to follow the line that sets the window title.
            printThisMenuItem.Text = "この" + Text + "を印刷 ";
            printbatchMenuItem.Text = " 条件指定で" + Text + "を印刷";

        }

        private void Prg047Form_Shown(object sender, EventArgs e)
        {
            // Passing the form itself as sender makes a cancelled dialog close the form.
            conditionButton_Click(this, null);
        }

        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            // The panes use slot 8 for the period and 2 for the closing category, matching the
            // indexes read back after OK.
            conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, 8));
            conditionWnd.AddPane(new ConditionPaneSimeKubun(tskkbn, 2));
            ConditionDialog conditionDialog = new ConditionDialog(Text + "の条件設定", conditionWnd);
            if (conditionDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                conditionWnd.SaveConditions();
                // A clone, so later edits to the application-wide conditions do not change this
                // form until the dialog is confirmed again.
                conditions = MyApplication.Conditions.Clone();
                bgnday = conditions.bgnday[tskkbn, 8];
                endday = conditions.endday[tskkbn, 8];
                conditionLabel.Text = string.Format("期間:自{0}～至{1}"
                    + " 締日区分:{2:00}", MyApplication.GetDateString(bgnday), MyApplication.GetDateString(endday), conditions.simkbn2[tskkbn]);
                // Drops the current partner and rows, since they were computed for the old period.
                ClearScreen();
            }
            else if (sender == this)
            {
                // Only on first show; a cancel from the button leaves the old conditions and rows
                // in place.
                Close();
            }
        }

        private void Prg047Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the code box moves focus on, which raises Leave and so the lookup and
            // recalculation.
            if (e.KeyChar == '\r' && tskcodTextBox.Focused)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void tskcodTextBox_Leave(object sender, EventArgs e)
        {
            // Tag holds the last code looked up, so leaving with unchanged text skips the query;
            // Tag is null at first, so even an empty code is looked up once.
            if (tskcodTextBox.Tag != null && ((string)tskcodTextBox.Tag) == tskcodTextBox.Text)
                return;
            tskcodTextBox.Tag = tskcodTextBox.Text;
            tsknamTextBox.Text = torisakiMst.GetShortName(tskkbn, tskcodTextBox.Text.Trim());
            recalcButton_Click(this, EventArgs.Empty);
        }

        private void torisakiButton_Click(object sender, EventArgs e)
        {
            TorisakiForm tenkiSearchForm = new TorisakiForm(tskkbn, true);
            if (tenkiSearchForm.ShowDialog() == DialogResult.OK)
            {
                // Tag is set before Text so the later Leave sees no change and does not recompute
                // a second time.
                tskcodTextBox.Tag = tenkiSearchForm.SelectedRecord.tskcod;
                tskcodTextBox.Text = tenkiSearchForm.SelectedRecord.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(tenkiSearchForm.SelectedRecord);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        private void prevButton_Click(object sender, EventArgs e)
        {
            // Takes the highest code below the current one; with an empty box there is no bound,
            // so it returns the highest code of this kind. Single quotes are doubled for the SQL
            // literal.
            string sqlCommandText = string.Format("select top 1 * from torisaki where tskkbn = {0}", tskkbn);
            if (tskcodTextBox.Text.Trim() != string.Empty)
                sqlCommandText += string.Format(" and tskcod < '{0}'", tskcodTextBox.Text.Trim().Replace("'", "''"));
            // A closing category of 0 means no filter on simkbn.
            if (conditions.simkbn2[tskkbn] != 0)
                sqlCommandText += string.Format(" and simkbn = {0}", conditions.simkbn2[tskkbn]);
            sqlCommandText += " order by tskcod desc";
            torisakiMst.OpenSqlDataReader(sqlCommandText);
            TORISAKIREC record = new TORISAKIREC();
            bool found = torisakiMst.ReadSqlDataReader(record);
            torisakiMst.CloseSqlDataReader();
            // When nothing is found the screen is left as it was. Tag is not updated here, so a
            // later Leave looks the code up once more.
            if (found)
            {
                tskcodTextBox.Text = record.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(record);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // Takes the lowest code above the current one; an empty box compares against '' and so
            // gives the lowest code.
            string sqlCommandText = string.Format("select top 1 * from torisaki where tskkbn = {0} and tskcod > '{1}'",
                tskkbn, tskcodTextBox.Text.Trim().Replace("'", "''"));
            if (conditions.simkbn2[tskkbn] != 0)
                sqlCommandText += string.Format(" and simkbn = {0}", conditions.simkbn2[tskkbn]);
            sqlCommandText += " order by tskcod";
            torisakiMst.OpenSqlDataReader(sqlCommandText);
            TORISAKIREC record = new TORISAKIREC();
            bool found = torisakiMst.ReadSqlDataReader(record);
            torisakiMst.CloseSqlDataReader();
            if (found)
            {
                tskcodTextBox.Text = record.tskcod;
                tsknamTextBox.Text = torisakiMst.GetShortName(record);
                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        private void recalcButton_Click(object sender, EventArgs e)
        {
            if (syukeiNow) return;
            syukeiNow = true;
            // The return value is ignored; after a cancel the partially filled list is shown.
            CreateSyukeiRecList(tskcodTextBox.Text.Trim(), hanbaiRecList, true);
            syukeiNow = false;
            // Selection and scroll position are reset because row indexes refer to the old list.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, hanbaiRecList.Count);
            scrollWnd.Invalidate();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            // Printing a single partner needs a code, so that item is hidden when the box is
            // empty.
            printThisMenuItem.Visible = (tskcodTextBox.Text.Trim() != string.Empty);
            // The menu opens upward from the print button inside the bottom panel.
            printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void printThisMenuItem_Click(object sender, EventArgs e)
        {
            Prg047Report report = new Prg047Report(tskkbn, this);
            report.Print(tskcodTextBox.Text.Trim(), hanbaiRecList, bgnday, endday);
        }

        private void printbatchMenuItem_Click(object sender, EventArgs e)
        {
            Prg047Report report = new Prg047Report(tskkbn, this);
            // Batch printing takes only the period; partner selection is left to Prg047Report.
            report.PrintBatch(bgnday, endday);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
            {
                if (!fieldInfo.Visible)
                    continue;
                scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, 0);
                scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect,
                    StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
            {
                if (!fieldInfo.Visible)
                    continue;
                Rectangle frameRect = fieldInfo.FrameRect;
                Rectangle textRect = fieldInfo.TextRect;
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                // A zero-width field is widened to reach the window's right edge; if it already
                // starts beyond that edge it keeps width 0.
                if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    frameRect.Width = scrollWnd.Width - frameRect.Left;
                scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
                scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect,
                    StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            int offsetY = e.DrawRect.Y;
            // offsetY steps by one row height for each row in the visible range.
            for (int recordNo = e.DrawRange.Top; recordNo < e.DrawRange.Bottom; recordNo++, offsetY += e.DrawRect.Height)
            {
                // The name column draws only a frame, highlighted for the selected row.
                Brush brush = recordNo == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
                for (int fieldNo = 0; fieldNo < scrollWndField.NameFields.Count; fieldNo++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[fieldNo];
                    if (!fieldInfo.Visible)
                        continue;
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.Y += offsetY;
                    textRect.Y += offsetY;
                    scrollWnd.DrawFrame(e.Graphics, frameRect, brush, null, 0);
                }
            }
        }

        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int offsetY = e.DrawRect.Y;
            for (int recordNo = e.DrawRange.Top; recordNo < e.DrawRange.Bottom; recordNo++, offsetY += e.DrawRect.Height)
            {
                // Rows past the end of the list get null and draw empty frames only.
                HANBAIREC record = recordNo < hanbaiRecList.Count ? hanbaiRecList[recordNo] : null;
                Brush backBrush = recordNo == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
                Brush textBrush = recordNo == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
                // meikbn 1 draws in blue and any other non-zero meikbn in green, overriding the
                // selected-row text colour.
                if (record != null && record.meikbn != 0)
                    textBrush = (record.meikbn == 1) ? Brushes.Blue : Brushes.Green;
                for (int fieldNo = 0; fieldNo < scrollWndField.DataFields.Count; fieldNo++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[fieldNo];
                    if (!fieldInfo.Visible)
                        continue;
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += offsetY;
                    textRect.X += e.Offset.X;
                    textRect.Y += offsetY;
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
                    if (record != null)
                    {
                        switch (fieldNo)
                        {
                            case 0: // 納品日
                                // The date is printed only on the first of consecutive rows with
                                // the same date; rows 0 to 2 sharing one date show it on row 0
                                // alone.
                                if (recordNo != 0 && record.nouhzk == hanbaiRecList[recordNo - 1].nouhzk)
                                    break;
                                string s = MyApplication.GetDateString(record.nouhzk, "yy/MM/dd");
                                scrollWnd.DrawText(e.Graphics, s, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
                                break;
                            case 1:// 伝票番号
                                // The "#" format prints nothing for a slip number of 0.
                                scrollWnd.DrawText(e.Graphics, record.denpno.ToString("#"), drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 2:// 商品コード
                                scrollWnd.DrawText(e.Graphics, record.shncod, drawFont, textBrush, textRect,
                                    StringAlignment.Near, StringAlignment.Center, false);
                                break;
                            case 3:// 商品名称
                                scrollWnd.DrawText(e.Graphics, record.shnnam, drawFont, textBrush, textRect,
                                    StringAlignment.Near, StringAlignment.Center, false);
                                break;
                            case 4:// 個体番号
                                // Always ten digits, zero padded, e.g. 42 becomes 0000000042.
                                scrollWnd.DrawText(e.Graphics, record.idnum.ToString("0000000000"), drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 5:// 数量
                                scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(record.suryo), drawFont, textBrush, textRect,
                                    StringAlignment.Far, StringAlignment.Center, false);
                                break;
                        }
                    }
                }
            }
        }

        private void ClearScreen()
        {
            hanbaiRecList.Clear();
            tskcodTextBox.Tag = null;
            tskcodTextBox.Text = "";
            tsknamTextBox.Text = "";
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// Clears and refills the list passed in, not necessarily the field, using tskkbn, bgnday
        /// and endday from this form. Returns false if the progress dialog is cancelled, leaving
        /// the rows read so far in the list.
        /// </summary>
        public bool CreateSyukeiRecList(string tskcod, List<HANBAIREC> hanbaiRecList, bool showProgress)
        {
            hanbaiRecList.Clear();
            // A null tskcod formats as an empty code. Dates are written with ToShortDateString
            // inside quotes.
            string sqlCommandText = string.Format("select * from Hanbai"
                + " where tskkbn = {0} and tskcod = '{1}' and nouhzk >= '{2}' and nouhzk <= '{3}'"
                + " and trdkbn = 2 and (noukbn = 0 or noukbn = 2 or noukbn = 3) and meikbn <= 2 and idnum <> 0"
                + " order by nouhzk, denpno, linnum",
                tskkbn, tskcod == null ? null : tskcod.Replace("'", "''"), bgnday.ToShortDateString(), endday.ToShortDateString());
            ProgressDialog progressDialog = null;
            if (showProgress)
            {
                // The progress maximum comes from a row count of the same query, and each row read
                // adds one.
                progressDialog = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(sqlCommandText));
                progressDialog.UpperMessage = "表示するデータを集計中です...";
                progressDialog.CancelButtonEnabled = true;
                progressDialog.Start();
            }
            // torihikiRecord is reused for every read; prevTorihikiRecord starts as a fresh
            // record, so the first meikbn 2 row is compared against its default values.
            HANBAIREC torihikiRecord = new HANBAIREC();
            HANBAIREC prevTorihikiRecord = new HANBAIREC();
            hanbaiDat.OpenSqlDataReader(sqlCommandText);
            while (hanbaiDat.ReadSqlDataReader(torihikiRecord))
            {
                // A meikbn 2 row that starts a new slip or a new uwknum gets the matching meikbn 1
                // row inserted before it, found by the same slip keys and uwknum, with the idnum
                // of the meikbn 2 row copied onto it.
                if (torihikiRecord.meikbn == 2)
                {
                    if (!SameDenpyo(torihikiRecord, prevTorihikiRecord) || torihikiRecord.uwknum != prevTorihikiRecord.uwknum)
                    {
                        sqlCommandText = string.Format("select * from Hanbai"
                            + " where tskkbn = {0} and trdkbn = {1} and trdtyp = {2} and inphzk = '{3}' and grpnum = {4} and inpnum = {5} and meikbn = 1 and uwknum = {6}", 
                            torihikiRecord.tskkbn, torihikiRecord.trdkbn, torihikiRecord.trdtyp, torihikiRecord.inphzk.ToShortDateString(), 
                            torihikiRecord.grpnum, torihikiRecord.inpnum, torihikiRecord.uwknum);
                        hanbaiDat2.OpenSqlDataReader(sqlCommandText);
                        if (hanbaiDat2.SqlDataReaderHasRows)
                        {
                            HANBAIREC record2 = new HANBAIREC();
                            // Only the first matching row is used.
                            hanbaiDat2.ReadSqlDataReader(record2);
                            record2.idnum = torihikiRecord.idnum;
                            hanbaiRecList.Add(record2);
                        }
                        hanbaiDat2.CloseSqlDataReader();
                    }
                }
                // A clone is stored because the reader overwrites torihikiRecord on the next read;
                // the clone also becomes the comparison base for the next row.
                hanbaiRecList.Add(prevTorihikiRecord = (HANBAIREC)torihikiRecord.Clone());
                if (showProgress)
                {
                    progressDialog.Value++;
                    if (progressDialog.CancelButtonClicked)
                    {
                        // The reader and dialog are closed before returning so no reader is left
                        // open.
                        hanbaiDat.CloseSqlDataReader();
                        progressDialog.Close();
                        return false;
                    }
                }
            }
            hanbaiDat.CloseSqlDataReader();
            if (showProgress)
                progressDialog.Close();
            return true;
        }

        private bool SameDenpyo(HANBAIREC hanbaiRec1, HANBAIREC hanbaiRec2)
        {
            // Two rows belong to the same slip when these five keys match; uwknum and meikbn are
            // not compared.
            if (hanbaiRec1.trdkbn == hanbaiRec2.trdkbn && hanbaiRec1.trdtyp == hanbaiRec2.trdtyp &&
                hanbaiRec1.inphzk == hanbaiRec2.inphzk && hanbaiRec1.grpnum == hanbaiRec2.grpnum && hanbaiRec1.inpnum == hanbaiRec2.inpnum)
                return true;
            else
                return false;
        }
    }
}
