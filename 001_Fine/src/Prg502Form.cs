/*
 * Sums the ordered quantities of sales rows for one customer code and delivery date into one row
 * per product code plus a trailing total row, shows them in a scrollable grid and lets the
 * delivery quantity be edited in place. The condition dialog sets the delivery date; LoadData then
 * restores the saved list if the file's stored date matches, and otherwise CreateSyukeiRecList
 * rebuilds it from the database. The draw handlers read syukeiRecList directly, while the grid's
 * row and scroll events move a floating numeric box through BeginEdit and EndEdit, which keeps the
 * total row in step with each edit. SaveData writes pending edits before new conditions are
 * loaded, on the close button and on form close, and Export writes the list as a fixed-width
 * Shift_JIS file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using FenviVan;

namespace Fine
{
    /// <summary>
    /// 出荷処理
    /// </summary>
    public partial class Prg502Form: Form
    {
        /// <summary>
        /// Taken from MyApplication.Conditions.Clone() once the condition dialog is confirmed; only
        /// its hizuke entry is read here.
        /// </summary>
        private Conditions conditions;
        /// <summary>
        /// Delivery date chosen in the condition dialog. It filters the sales query, is the first
        /// value stored in the data file and checked by LoadData, and goes to the report and the
        /// export header.
        /// </summary>
        private DateTime nouhzk;
        /// <summary>
        /// Set by every text change in numericBox. EndEdit writes the box value back only while
        /// this is true, so merely visiting a cell changes nothing.
        /// </summary>
        private bool editModified;
        /// <summary>
        /// True once an edit has been written into syukeiRecList. SaveData writes the file only
        /// then and clears it, and a successful LoadData clears it too.
        /// </summary>
        private bool dataModified;
        private Font drawFont;
        /// <summary>
        /// Column layout shared by the constructor, the draw handlers and the editor. DataFields
        /// index 5 is the delivery quantity cell that BeginEdit and EndEdit position against.
        /// </summary>
        private ScrollWndField scrollWndField;
        /// <summary>
        /// There is a single file under UserSetting.ApplicationFolder, so saving the list for
        /// another delivery date replaces its contents.
        /// </summary>
        private const string datafileName = "Prg502.dat";

        /// <summary>
        /// Passed to the date pane, the export pane and the customer lookup. The query text uses
        /// its own literal value for this column.
        /// </summary>
        private byte tskkbn = 1;
        /// <summary>
        /// Customer code used in the sales query, the report and the customer lookup for export.
        /// </summary>
        private string tskcod = "";
        /// <summary>
        /// One row per product code in ascending code order, then one total row with recdid 99
        /// whenever at least one product row exists. EndEdit and Export both rely on the total
        /// being the last entry.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        /// <summary>
        /// Index of the row whose delivery quantity is open in numericBox, or -1. Escape resets it
        /// so that EndEdit skips the write-back.
        /// </summary>
        private int currentIndex = -1;

        private TorisakiMst torisakiMst = new TorisakiMst();
        private SyohinMst syohinMst = new SyohinMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();

        /// <summary>
        /// Takes the customer code from arguments and builds a column layout measured in the
        /// fixed-pitch font. The prefix test ignores case, and if several /T arguments are given
        /// the last one wins; for example {"/t2000"} sets tskcod to "2000".
        /// </summary>
        public Prg502Form(string[] args)
        {
            tskcod = "1400";
            foreach (string s in args)
            {
                if (s.StartsWith("/T", StringComparison.CurrentCultureIgnoreCase))
                {
                    tskcod = s.Substring(2);
                }
            }

            //
            // Form クラスのデザイナ サポートに必要です。
            //
            InitializeComponent();

            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11));

            // pw is one character's width, taken as the difference between "MM" and "M" so that
            // MeasureString's own padding cancels out. ph is 1.4 character heights plus one pixel;
            // for example a height of 15 gives 15*14/10+1 = 22.
            Graphics g = scrollWnd.CreateGraphics();
            int pw = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            int ph = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;

            scrollWndField = new ScrollWndField(pw, ph);

            // Title fields and data fields are added in the same order with the same widths so
            // that the columns line up. The 規格 and 入り数 columns show only when their CompanySetting
            // flag is 1, and the final zero-width field is stretched to the grid's right edge when
            // drawn.
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "規格", (CompanySetting.kkkkbn == 1));
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "入り数", (CompanySetting.irskbn == 1));
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "受注数量", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "納品数量", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            // Data field indexes 0 to 6 are code, name, spec, count, ordered quantity, delivery
            // quantity and filler. Hidden fields keep their slots, so these indexes hold
            // regardless of the company flags, and scrollWnd_DrawData and BeginEdit depend on
            // them.
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "商品コード", true);
            scrollWndField.AddDataField("H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, "商品名", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "規格", (CompanySetting.kkkkbn == 1));
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "入り数", (CompanySetting.irskbn == 1));
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "受注数量", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "納品数量", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

            scrollWndField.RecalcLayout();

            scrollWnd.HeaderHeight = ph;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = pw;
            scrollWnd.DataUnitHeight = ph;
            // Converts the pixel width to character units, rounding up; for example a DataWidth of
            // 800 with pw 8 gives 799/8+1 = 100. The row count stays 0 until data is loaded.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);

            numericBox.Font = drawFont;
            // Replaces the designer's format with the application's quantity format.
            numericBox.Format = MyApplication.SuryoFormat;
        }

        /// <summary>
        /// Passing this as the sender lets conditionButton_Click close the form when the first
        /// condition dialog is cancelled.
        /// </summary>
        private void Prg502Form_Shown(object sender, EventArgs e)
        {
            //
            // 条件設定
            //
            conditionButton_Click(this, null);
        }

        /// <summary>
        /// Pending edits are saved here. If the save fails, an error is shown, but the form still
        /// closes.
        /// </summary>
        private void Prg502Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// On OK it saves pending edits first and abandons the change if that save fails, so the
        /// current list is not lost. It then stores the conditions, reads the delivery date from
        /// the same hizuke slot the pane was given, and either loads the saved list or aggregates a
        /// new one. Finally it resets selection and scrolling and sets the grid row count to the
        /// list length.
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd cond = new ConditionWnd(ConditionWnd.Usage.Display);

            cond.AddPane(new ConditionPaneHizuke(tskkbn, 4));

            ConditionDialog pd = new ConditionDialog(this.Text + "の条件設定", cond);

            if (pd.ShowDialog() == DialogResult.OK)
            {
                if (!SaveData())
                {
                    return;
                }
                cond.SaveConditions();
                conditions = (Conditions)MyApplication.Conditions.Clone();

                nouhzk = conditions.hizuke[tskkbn, 4];
                conditionLabel.Text = string.Format("納品日 {0}", MyApplication.GetDateString(nouhzk, null));

                // LoadData fails when the file is missing, was saved for another date or cannot be
                // read. The list is then rebuilt with a progress dialog, and if that is cancelled
                // the grid shows no rows.
                if (!LoadData())
                {
                    CreateSyukeiRecList(true);
                }

                scrollWnd.SelectedRowIndex = -1;
                scrollWnd.DataPos = new Point(0, 0);
                scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
                scrollWnd.Invalidate();
            }
            else if (sender == this)
            {
                Close();
            }
        }

        private void recalcButton_Click(object sender, EventArgs e)
        {
            if (ApplicationMessage.ConfirmExecution("商品別に再集計しますか？入力データも初期化されます。", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // Every rebuilt row starts with a delivery quantity of 0, which is why the prompt
            // warns that entered data is reset.
            CreateSyukeiRecList(true);

            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            Prg502Report report = new Prg502Report();
            // Prints the in-memory list, including unsaved edits and the total row.
            report.Print(tskcod, nouhzk, syukeiRecList);
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            Export();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // The form stays open when the save fails, so edits are not lost.
            if (SaveData())
            {
                Close();
            }
        }

        /// <summary>
        /// Paints the title cell above the row-name column.
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fi in scrollWndField.NameTitleFields)
            {
                if (fi.Visible)
                {
                    scrollWnd.DrawFrame(e.Graphics, fi.FrameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, fi.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Shifts the title cells by the horizontal scroll offset so they move with the data
        /// columns. A zero-width field that starts inside the window is widened to the window's
        /// right edge.
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fi in scrollWndField.DataTitleFields)
            {
                if (fi.Visible)
                {
                    Rectangle frameRect = fi.FrameRect;
                    Rectangle textRect = fi.TextRect;
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;

                    if ((frameRect.Width == 0) && (frameRect.Left < scrollWnd.Width))
                    {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }

                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Paints only the background of each visible row's name cell, using the cursor colour on
        /// the selected row. No text is drawn in this column.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;

            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                Brush backBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;

                for (int col = 0; col < scrollWndField.NameFields.Count; col++)
                {
                    ScrollWndField.FIELDINFO fi = scrollWndField.NameFields[col];

                    if (fi.Visible)
                    {
                        Rectangle frameRect = fi.FrameRect;
                        Rectangle textRect = fi.TextRect;
                        frameRect.Y += y;
                        textRect.Y += y;

                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
                    }
                }

                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// For each visible row it looks up the product master by code to get name, spec and pack
        /// count. The selected row uses cursor colours, the total row (recdid not 0) uses total
        /// colours, and rows past the end of the list are drawn as empty cells in data colours.
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            SYOHINREC syohinRec = new SYOHINREC();

            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                SYUKEIREC syukeiRec = (row < syukeiRecList.Count) ? syukeiRecList[row] : null;

                if (syukeiRec != null)
                {
                    syohinMst.GetRecord(syohinRec, syukeiRec.shncod);
                }

                Brush backBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush
                                : (syukeiRec == null) ? MyApplication.DataBackBrush
                                : (syukeiRec.recdid == 0) ? MyApplication.DataBackBrush
                                : MyApplication.DataTotalBackBrush;

                Brush textBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush
                                : (syukeiRec == null) ? MyApplication.DataTextBrush
                                : (syukeiRec.recdid == 0) ? MyApplication.DataTextBrush
                                : MyApplication.DataTotalTextBrush;

                for (int col = 0; col < scrollWndField.DataFields.Count; col++)
                {
                    ScrollWndField.FIELDINFO fi = scrollWndField.DataFields[col];

                    if (fi.Visible)
                    {
                        Rectangle frameRect = fi.FrameRect;
                        Rectangle textRect = fi.TextRect;
                        frameRect.X += e.Offset.X;
                        frameRect.Y += y;
                        textRect.X += e.Offset.X;
                        textRect.Y += y;

                        if ((frameRect.Width == 0) && (frameRect.Left < scrollWnd.Width))
                        {
                            frameRect.Width = scrollWnd.Width - frameRect.Left;
                        }

                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);

                        // The filler column never gets text. On the total row, columns 2 and 3
                        // stay empty and column 1 shows a centred total label instead of a product
                        // name.
                        if ((syukeiRec != null) && (col < scrollWndField.DataFields.Count - 1))
                        {
                            switch (col)
                            {
                                case 0:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.shncod, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                case 1:
                                    if (syukeiRec.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, syohinRec.shnnam, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    }
                                    else
                                    {
                                        scrollWnd.DrawText(e.Graphics, "※  合    　　　　計  ※", drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                                    }
                                    break;
                                case 2:
                                    if (syukeiRec.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, syohinRec.kikaku, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    }
                                    break;
                                case 3:
                                    if (syukeiRec.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(syohinRec.irisu), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    }
                                    break;
                                case 4:
                                    scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(syukeiRec.jsuryo), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 5:
                                    scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(syukeiRec.nsuryo), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Commits any edit on the previous row, then opens the editor on the newly selected row.
        /// </summary>
        private void scrollWnd_RowIndexChanged(object sender, EventArgs e)
        {
            EndEdit();
            BeginEdit();
            numericBox.Focus();
        }

        private void scrollWnd_DataPositionChanging(object sender, EventArgs e)
        {
            // The box is placed in pixels for the current scroll position, so the edit is
            // committed before the grid scrolls.
            EndEdit();
        }

        private void scrollWnd_DataPositionChanged(object sender, EventArgs e)
        {
            EndEdit();
            // Reopens the editor at the new scroll position. BeginEdit leaves it closed if the
            // selected row has scrolled out of view.
            BeginEdit();
        }

        private void numericBox_TextChanged(object sender, EventArgs e)
        {
            editModified = true;
        }

        private void numericBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Hiding the box and clearing currentIndex makes the next EndEdit discard the typed
            // value.
            if (e.KeyCode == Keys.Escape)
            {
                numericBox.Visible = false;
                currentIndex = -1;
            }
            else if ((e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Down))
            {
                // Focusing the grid first makes numericBox_Leave skip EndEdit, so the commit is
                // left to the grid's row and scroll handlers once the keystrokes reach it.
                scrollWnd.Focus();
                SendKeys.Send("{Down}{left}");
            }
            else if (e.KeyCode == Keys.Up)
            {
                scrollWnd.Focus();
                SendKeys.Send("{Up}");
            }
        }

        private void numericBox_Leave(object sender, EventArgs e)
        {
            // When focus goes to another control, such as a button, the edit is committed here.
            // When it goes to the grid, the grid's handlers commit it instead.
            if (ActiveControl != scrollWnd)
            {
                EndEdit();
            }
        }

        /// <summary>
        /// Reads the matching sales rows in product code order and sums ordered quantity for each
        /// run of equal codes, then appends the total. For example, rows A:3, A:2, B:5 give [A 5, B
        /// 5, total 10]. It returns true with an empty list when no rows match, and false only when
        /// the user cancels.
        /// </summary>
        private bool CreateSyukeiRecList(bool showProgress)
        {
            syukeiRecList.Clear();

            // Single quotes in tskcod are doubled so the code stays inside its SQL literal. The
            // date is formatted with ToShortDateString, which follows the current culture.
            string cmdstr = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = 1 and trdtyp = 0 and tskcod = '{0}' and nouhzk = '{1}' and noukbn <> 2 and meikbn = 0 order by shncod", (tskcod ?? "").Replace("'", "''"), nouhzk.ToShortDateString());

            hanbaiDat.OpenSqlDataReader(cmdstr);

            if (hanbaiDat.SqlDataReaderHasRows == false)
            {
                hanbaiDat.CloseSqlDataReader();
                return true;
            }

            ProgressDialog progressDialog = null;

            if (showProgress)
            {
                // The maximum is the number of rows the query selects, and Value is advanced once
                // for each sales row read.
                progressDialog = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(cmdstr));
                progressDialog.UpperMessage = "表示するデータを集計中です...";
                progressDialog.CancelButtonEnabled = true;
                progressDialog.Start();
            }

            HANBAIREC hanbaiRec = new HANBAIREC();
            // One record is read ahead. The inner loop consumes rows while the code is unchanged,
            // and the row that breaks the run starts the next group.
            bool hasRows = hanbaiDat.ReadSqlDataReader(hanbaiRec);

            SYUKEIREC totalRec = new SYUKEIREC();
            totalRec.recdid = 99;

            while (hasRows)
            {
                SYUKEIREC syukeiRec = new SYUKEIREC();

                syukeiRec.shncod = hanbaiRec.shncod;

                while (hasRows)
                {
                    if (hanbaiRec.shncod != syukeiRec.shncod)
                    {
                        break;
                    }

                    syukeiRec.jsuryo += hanbaiRec.jsuryo;

                    hasRows = hanbaiDat.ReadSqlDataReader(hanbaiRec);

                    if (showProgress)
                    {
                        progressDialog.Value++;
                        if (progressDialog.CancelButtonClicked)
                        {
                            // On cancel the partly built list is cleared, so no incomplete totals
                            // are shown.
                            syukeiRecList.Clear();
                            hanbaiDat.CloseSqlDataReader();
                            progressDialog.Close();
                            return false;
                        }
                    }
                }

                syukeiRecList.Add(syukeiRec);

                totalRec.jsuryo += syukeiRec.jsuryo;
            }

            hanbaiDat.CloseSqlDataReader();

            if (showProgress)
            {
                progressDialog.Close();
            }

            // No total row is added for an empty result, which keeps the list empty.
            if (syukeiRecList.Count > 0)
            {
                syukeiRecList.Add(totalRec);
            }

            return true;
        }

        /// <summary>
        /// If the box is already showing, it is only refocused. currentIndex is set even when the
        /// method returns early; EndEdit still writes nothing in that case because the box stays
        /// hidden.
        /// </summary>
        private void BeginEdit()
        {
            if (numericBox.Visible)
            {
                numericBox.Focus();
                return;
            }

            currentIndex = scrollWnd.SelectedRowIndex;

            // Only rows fully inside the visible area are edited; for example, with DataPos.Y 10
            // and FullRowCount 20, rows 10 to 29 qualify.
            if ((currentIndex < scrollWnd.DataPos.Y) || (currentIndex >= scrollWnd.DataPos.Y + scrollWnd.FullRowCount))
            {
                return;
            }

            // The total row is calculated from the product rows and cannot be edited.
            if (syukeiRecList[currentIndex].recdid != 0)
            {
                return;
            }

            // Takes field 5's rectangle in character and row units and replaces its Y with the row
            // index. The grid converts it to pixels, and the result is offset by the grid's
            // location because the box belongs to the form, not the grid.
            RectangleF floatRect = scrollWndField.DataFields[5].TextUnitRect;
            floatRect.Location = new PointF(floatRect.X, currentIndex);

            Rectangle showRect = scrollWnd.GetDrawRectangle(floatRect);
            showRect.Offset(scrollWnd.Location);

            numericBox.Location = showRect.Location;
            numericBox.Size = showRect.Size;
            numericBox.Value = syukeiRecList[currentIndex].nsuryo;
            numericBox.Visible = true;
            numericBox.Focus();
            numericBox.SelectAll();
            // This is cleared after Value is set so that the TextChanged raised while loading the
            // value does not count as an edit.
            editModified = false;
        }

        private void EndEdit()
        {
            if ((currentIndex != -1) && editModified && numericBox.Visible)
            {
                SYUKEIREC rec = syukeiRecList[currentIndex];

                // The total is adjusted by removing the old value and adding the new one. For
                // example, with a total of 50 and a row changed from 5 to 8, the total becomes
                // 50-5+8 = 53.
                syukeiRecList[syukeiRecList.Count-1].nsuryo -= rec.nsuryo;

                rec.nsuryo = (int)numericBox.Value;

                syukeiRecList[syukeiRecList.Count-1].nsuryo += rec.nsuryo;

                RectangleF floatRect = scrollWndField.DataFields[5].TextUnitRect;
                floatRect.Location = new PointF(floatRect.X, syukeiRecList.Count - 1);

                // Only the total's delivery quantity cell is invalidated, so that it repaints with
                // the new sum.
                scrollWnd.Invalidate(scrollWnd.GetDrawRectangle(floatRect));

                dataModified = true;
            }

            editModified = false;
            numericBox.Visible = false;
        }

        /// <summary>
        /// The file holds an Int64 from DateTime.ToBinary, an Int32 record count, then for each
        /// record a byte, a length-prefixed string and two decimals, in the order SaveData writes
        /// them; a change to one method needs the same change in the other. It returns false for a
        /// missing file, a different date or a read error, and the caller then rebuilds the list.
        /// </summary>
        private bool LoadData()
        {
            syukeiRecList.Clear();

            try
            {
                if (!File.Exists(Path.Combine(UserSetting.ApplicationFolder, datafileName)))
                {
                    return false;
                }

                using (BinaryReader reader = new BinaryReader(File.OpenRead(Path.Combine(UserSetting.ApplicationFolder, datafileName))))
                {
                    if (DateTime.FromBinary(reader.ReadInt64()) != nouhzk)
                    {
                        return false;
                    }

                    int cnt = reader.ReadInt32();

                    for (int n = 0; n < cnt; n++)
                    {
                        SYUKEIREC rec = new SYUKEIREC();
                        rec.recdid = reader.ReadByte();
                        rec.shncod = reader.ReadString();
                        rec.jsuryo = reader.ReadDecimal();
                        rec.nsuryo = reader.ReadDecimal();
                        syukeiRecList.Add(rec);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return false;
            }

            dataModified = false;
            return true;
        }

        private bool SaveData()
        {
            // With nothing pending the file is left alone and true is returned, so callers can
            // always proceed.
            if (!dataModified)
            {
                return true;
            }

            try
            {
                // File.Create overwrites any earlier file.
                using (BinaryWriter writer = new BinaryWriter(File.Create(Path.Combine(UserSetting.ApplicationFolder, datafileName))))
                {
                    writer.Write(nouhzk.ToBinary());
                    writer.Write(syukeiRecList.Count);

                    foreach (SYUKEIREC rec in syukeiRecList)
                    {
                        writer.Write(rec.recdid);
                        writer.Write(rec.shncod);
                        writer.Write(rec.jsuryo);
                        writer.Write(rec.nsuryo);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return false;
            }

            dataModified = false;
            return true;
        }

        /// <summary>
        /// Returns false when the list is empty or the export dialog is cancelled. The output path
        /// comes from the customer's option string. One 'J' line and one 'H' line are written, then
        /// one 'M' line for each product row; the total row is skipped by the loop bound.
        /// </summary>
        private bool Export()
        {
            if (syukeiRecList.Count == 0)
            {
                return false;
            }

            ConditionWnd cond = new ConditionWnd(ConditionWnd.Usage.Export);
            cond.AddPane(new ConditionPaneExport(tskkbn, tskcod, 0));
            ConditionDialog pd = new ConditionDialog(this.Text, cond);

            if (pd.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            cond.SaveConditions();

            // The maximum is the number of product rows, which is the list length minus the total
            // row, and matches one step per 'M' line.
            ProgressDialog progressDialog = new ProgressDialog(this.Text, 0, syukeiRecList.Count - 1);
            progressDialog.UpperMessage = "ファイルに出力中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            TORISAKIREC torisakiRec = new TORISAKIREC();
            torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
            TorisakiOption option = new TorisakiOption(torisakiRec.optstr);

            try
            {
            using (StreamWriter writer = new StreamWriter(option.exportFile1, false, Encoding.GetEncoding("Shift_JIS")))
            {
                // 確定／未確定識別
                writer.Write('J');

                // データ区分
                writer.Write("00");

                // 処理日時
                writer.Write(DateTime.Now.ToString("yyMMddHHmmss"));

                // データ作成日
                writer.Write(DateTime.Today.ToString("yyMMdd"));

                // 送信元／送信先 EDI 識別ＩＤ
                writer.Write(new string(' ', 24));

                // 固定値
                writer.Write("128");

                // レコード数
                int cnt = syukeiRecList.Count + 1;
                // With n product rows the list holds n+1 entries, so Count+1 equals n+2, the
                // number of lines written including the 'J' and 'H' lines.
                writer.Write(cnt.ToString("000000"));

                // 予備
                writer.Write(new string(' ', 74));

                writer.WriteLine();

                //
                // データヘッダー
                //

                // 確定／未確定識別
                writer.Write('H');

                // データ区分
                writer.Write("00");

                // 予備
                writer.Write(new string(' ', 9));

                // 連携番号
                writer.Write("000000000");

                // 受信者コード
                writer.Write(torisakiRec.jcucod.ToString("00000000"));

                // 企業コード
                writer.Write("GT080013");

                // 取引日付（YYMMDD）
                writer.Write(nouhzk.ToString("yyMMdd"));

                // 予備
                writer.Write(new string(' ', 18));

                // 受信者内指示情報
                writer.Write("ｳｴﾙｼｱｶﾝﾄｳ ");
                writer.Write("ｵﾌｲｽﾜﾝ         ");

                // 予備
                writer.Write(new string(' ', 42));

                writer.WriteLine();

                //
                // データ部
                //
                for (int i = 0; i < syukeiRecList.Count - 1; i++)
                {
                    // Quantities are written zero-padded to six digits and the code is padded with
                    // spaces to 13 characters. The delivery quantity fills both the delivery and
                    // shipping fields.
                    SYUKEIREC syukeiRec = syukeiRecList[i];

                    // 確定／未確定識別
                    writer.Write('M');

                    // データ区分
                    writer.Write("00");

                    // 商品コード
                    writer.Write(syukeiRec.shncod.PadRight(13));

                    // 受注数量
                    writer.Write(syukeiRec.jsuryo.ToString("000000"));

                    // 納品数量
                    writer.Write(syukeiRec.nsuryo.ToString("000000"));

                    // 出荷数量
                    writer.Write(syukeiRec.nsuryo.ToString("000000"));

                    // 欠品数量
                    writer.Write("00");

                    // 欠品区分
                    writer.Write("0");

                    // 予備
                    writer.Write(new string('0', 52));

                    // 伝票番号
                    writer.Write(new string(' ', 16));

                    // 予備
                    writer.Write(new string('0', 17));

                    // 予備
                    writer.Write(new string(' ', 6));

                    writer.WriteLine();

                    progressDialog.Value++;
                }
            }
            }
            catch (Exception ex)
            {
                // Any failure while writing closes the progress dialog and shows the message.
                // Lines already written stay in the file.
                progressDialog.Close();
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return false;
            }

            // The reported count is the same value as the record count written in the 'J' line.
            progressDialog.LowerMessage = string.Format("ファイルに {0} 件出力しました", syukeiRecList.Count + 1);
            progressDialog.WaitClose();

            return true;
        }

        /// <summary>
        /// 商品別集計レコードのクラス
        /// </summary>
        public class SYUKEIREC
        {
            /// <summary>
            /// 0 marks a product row and 99 the total row. Drawing, editing and export treat any
            /// non-zero value as the total.
            /// </summary>
            public byte recdid;
            public string shncod = "";
            /// <summary>
            /// The sum of ordered quantities from the sales rows with this code, or, on the total
            /// row, the sum over all product rows.
            /// </summary>
            public decimal jsuryo;
            /// <summary>
            /// The delivery quantity entered in the grid. It starts at 0 after aggregation, and on
            /// the total row EndEdit keeps it equal to the sum over all product rows.
            /// </summary>
            public decimal nsuryo;
        }
    }
}
