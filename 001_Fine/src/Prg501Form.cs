/*
 * Shows a per-branch grid of package counts for one customer code and delivery date, lets the user
 * edit the counts, and prints or exports them. The rows live in syukeiRecList, built either by
 * grouping Hanbai query rows by branch (CreateSyukeiRecList, which appends a total row last) or
 * from a binary cache file (LoadData). Edits go through one floating NumericTextBox: BeginEdit
 * places it over the selected cell and EndEdit writes its value back and keeps the last (total)
 * row in step, so every row, scroll or column change calls EndEdit before BeginEdit. SaveData
 * writes the cache only after an edit, before new conditions are applied and on close. Export
 * writes a fixed-width Shift_JIS file with one header record, one record per branch and detail
 * records for sales lines whose suryo is below jsuryo.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
    public class Prg501Form : Form
    {
        /// <summary>
        /// Cache file in UserSetting.ApplicationFolder; its layout is defined by SaveData and must
        /// match LoadData field for field.
        /// </summary>
        private const string datafileName = "Prg501.dat";

        /// <summary>
        /// Passed as the first key to the condition panes, date lookups, master lookups and
        /// exports; never changed here.
        /// </summary>
        private byte tskkbn = 1;
        /// <summary>
        /// Replaced from a "/T" command-line argument in the constructor and used in every query,
        /// master lookup, print and export.
        /// </summary>
        private string tskcod = "";

        private Conditions conditions;

        /// <summary>
        /// Filled from the condition dialog; it selects the Hanbai rows and is the key that decides
        /// whether the cache file may be reused.
        /// </summary>
        private DateTime nouhzk;    // 納品日
        /// <summary>
        /// Shown in the condition label, passed to the printers and written into the export header.
        /// </summary>
        private DateTime cenhzk;    // センター納品日

        /// <summary>
        /// Set by every TextChanged of the edit box and cleared by BeginEdit and EndEdit, so
        /// EndEdit commits only when the user typed something.
        /// </summary>
        private bool editModified;  // 数量欄に対する対象行の変更有り
        /// <summary>
        /// Set by EndEdit when a value is committed and cleared after a successful load or save;
        /// SaveData does nothing while it is false.
        /// </summary>
        private bool dataModified;  // データ変更有り

        /// <summary>
        /// Branch rows have recdid 0 and are in the order of stncod; EndEdit, Export and
        /// BeginEdit's position math all treat the last element as the total row.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        /// <summary>
        /// Row of syukeiRecList the edit box belongs to, or -1 when no row is being edited (set by
        /// Escape or at start).
        /// </summary>
        private int currentIndex = -1;
        /// <summary>
        /// Index into scrollWndField.DataFields of the edited column, kept between 2 and 6, the
        /// five editable count fields.
        /// </summary>
        private int currentColumn = 2;

        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();

        private Font drawFont;
        private ScrollWndField scrollWndField;

        /// <summary>
        /// Reads the customer code from the arguments, then measures the fixed-pitch font to build
        /// the field layout of the grid in character units.
        /// </summary>
        public Prg501Form(string[] args)
        {
            tskcod = "1000";
            foreach (string arg in args)
            {
                // Matching ignores case and keeps the text after the two-character prefix, so
                // "/t2000" gives "2000"; with several such arguments the last one wins.
                if (arg.StartsWith("/T", StringComparison.CurrentCultureIgnoreCase)) { tskcod = arg.Substring(2); };
            }

            InitializeComponent();

            // 固定幅フォント "MS ゴシック" が存在すれば、それを固定幅フォントとして利用する。存在しない場合は、スペースの幅を調整する方法で固定幅フォントを作成する
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11.0F, GraphicsUnit.Point));

            // A Graphics from the grid is needed only to measure text in drawFont for the unit
            // sizes below.
            Graphics graphics = scrollWnd.CreateGraphics();

            // Width of "MM" minus width of "M" gives the advance of one character without the
            // padding MeasureString adds around a single string.
            int unitWidth = (int)graphics.MeasureString("MM", drawFont).Width - (int)graphics.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the text height plus one pixel, e.g. a text height of 15
            // gives 15*14/10+1 = 22.
            int unitHeight = (int)graphics.MeasureString("M", drawFont).Height * 14 / 10 + 1;

            this.scrollWndField = new ScrollWndField(unitWidth, unitHeight);

            // The header occupies two unit rows; these title fields must line up one-to-one with
            // the data fields added below, or the header and columns drift apart.
            this.scrollWndField.AddNameTitleField("H", 0, 0, 1, 2, 0.3, 0.0, 0.3, 0.0, "", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 7, 2, 0.3, 0.0, 0.3, 0.0, "コード", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 21, 2, 0.3, 0.0, 0.3, 0.0, "店名", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 18, 1, 0.5, 0.0, 0.5, 0.0, "ＥＯＳの口数", true);
            this.scrollWndField.AddDataTitleField("V", 0, 0, 9, 1, 0.5, 0.0, 0.5, 0.0, "正梱", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "バラ", true);
            this.scrollWndField.AddDataTitleField("H", 0, -1, 18, 1, 0.5, 0.0, 0.5, 0.0, "ＥＯＳ以外の口数", true);
            this.scrollWndField.AddDataTitleField("V", 0, 0, 9, 1, 0.5, 0.0, 0.5, 0.0, "正梱", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "バラ", true);
            this.scrollWndField.AddDataTitleField("H", 0, -1, 9, 2, 0.3, 0.0, 0.3, 0.0, "販促物", true);
            // A zero-width last field is stretched at draw time to fill the window up to its right
            // edge.
            this.scrollWndField.AddDataTitleField("H", 0, 0, 0, 2, 0.3, 0.0, 0.3, 0.0, "", true);

            // Data fields by index: 0 code, 1 name, 2 and 3 the two EOS counts, 4 and 5 the two
            // non-EOS counts, 6 promotional items, 7 the zero-width filler; the draw code,
            // GetFieldIndex checks, BeginEdit and EndEdit all rely on these indexes.
            this.scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0.0, 0.3, 0.0, "", true);
            this.scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.3, 0.0, 0.3, 0.0, "コード", true);
            this.scrollWndField.AddDataField("H", 0, 0, 21, 1, 0.3, 0.0, 0.3, 0.0, "店名", true);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.5, 0.0, 0.5, 0.0, "正梱", true);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "バラ", true);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.5, 0.0, 0.5, 0.0, "正梱", true);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "バラ", true);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "販促物", true);
            this.scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0.0, 0.3, 0.0, "", true);

            this.scrollWndField.RecalcLayout();

            // Two unit rows because the title fields above are two units tall.
            this.scrollWnd.HeaderHeight = unitHeight * 2;
            this.scrollWnd.NameWidth = this.scrollWndField.NameWidth;
            this.scrollWnd.DataUnitWidth = unitWidth;
            this.scrollWnd.DataUnitHeight = unitHeight;
            // Converts the layout width in pixels to whole units rounding up, e.g. DataWidth 250
            // with unitWidth 10 gives 249/10+1 = 25, and 251 gives 26; the row count stays 0 until
            // data is loaded.
            this.scrollWnd.DataSize = new System.Drawing.Size((this.scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, 0);

            numericBox.Font = drawFont;
            numericBox.Format = MyApplication.SuryoFormat;
        }

        #region "イベント ハンドラ"
        /// <summary>
        /// Opening the condition dialog with the form itself as sender lets conditionButton_Click
        /// close the form if that first dialog is cancelled.
        /// </summary>
        private void Prg501Form_Shown(object sender, EventArgs e)
        {
            conditionButton_Click(this, null);
        }

        /// <summary>
        /// Unsaved edits are written here; if the save fails the form still closes.
        /// </summary>
        private void Prg501Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // シート保存
            SaveData();
        }

        /// <summary>
        /// On OK, any open edit is committed and the current sheet saved before the conditions
        /// change, so edits belong to the old delivery date; a failed save leaves the old
        /// conditions and data in place.
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            conditionWnd.AddPane(new ConditionPaneHizuke(tskkbn, 4));
            conditionWnd.AddPane(new ConditionPaneHizuke(tskkbn, 7));

            ConditionDialog conditionDialog = new ConditionDialog(this.Text + "の条件設定", conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            {
                EndEdit();                  // 入力状態終了
                if (!SaveData())
                {
                    return;
                }
                conditionWnd.SaveConditions();
                conditions = MyApplication.Conditions.Clone();
                // The second indexes (4 and 7) pick which condition dates become the delivery date
                // and the center delivery date.
                nouhzk = conditions.hizuke[tskkbn, 4];
                cenhzk = conditions.hizuke[tskkbn, 7];

                conditionLabel.Text = string.Format("納品日:{0}[センター納品日:{1}]", MyApplication.GetDateString(nouhzk), MyApplication.GetDateString(cenhzk));

                // LoadData returns false when the file is missing, holds another delivery date or
                // cannot be read; the list is then rebuilt from the database.
                if (!LoadData())
                {
                    // 存在しないか日付が異なる場合は再集計
                    CreateSyukeiRecList(true);
                }

                // Clearing the selection and scrolling to the top keeps the old selected row index
                // from pointing past the new list.
                scrollWnd.SelectedRowIndex = -1;
                scrollWnd.DataPos = new System.Drawing.Point(0, 0);
                scrollWnd.DataSize = new System.Drawing.Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
                scrollWnd.Invalidate();
            }
            else if (sender == this)
            {
                // 起動時の条件画面でキャンセルされた場合は、終了する
                Close();
            }
        }

        /// <summary>
        /// Rebuilding replaces all typed values with freshly grouped counts; the rebuilt list is
        /// not saved until a later edit sets dataModified.
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            if (ApplicationMessage.ConfirmExecution("支店別に再集計しますか？入力データも初期化されます。", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            CreateSyukeiRecList(true);

            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new System.Drawing.Point(0, 0);
            scrollWnd.DataSize = new System.Drawing.Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            // The print choices are in a context menu shown above the print button.
            printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            Export();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            if (SaveData())
            {
                Close();
            }
        }

        /// <summary>
        /// The three print handlers pass the current list, total row included, with the code and
        /// dates; the first argument selects the label kind.
        /// </summary>
        private void printPDLabelMenuItem_Click(object sender, EventArgs e)
        {
            Prg501Label prn = new Prg501Label();
            prn.Print(0, tskcod, nouhzk, cenhzk, syukeiRecList);
        }

        private void printStoreLabelMenuItem_Click(object sender, EventArgs e)
        {
            Prg501Label prn = new Prg501Label();
            prn.Print(1, tskcod, nouhzk, cenhzk, syukeiRecList);
        }

        private void printMeisaihyoMenuItem_Click(object sender, EventArgs e)
        {
            Prg501Report prn = new Prg501Report();
            prn.Print(tskcod, nouhzk, cenhzk, syukeiRecList);
        }

        /// <summary>
        /// Draws only the title frames of the fixed name column; no scroll offset is applied
        /// because this column does not scroll.
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // ヘッダ部名称表示
            foreach (var fieldInfo in scrollWndField.NameTitleFields)
            {
                if (fieldInfo.Visible)
                {
                    scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Header cells move with the horizontal scroll offset; a zero-width cell that starts
        /// inside the window is widened to the right edge, e.g. Left 600 in a 1016-wide window
        /// gives Width 416.
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            // ヘッダ部データ表示
            foreach (var fieldInfo in scrollWndField.DataTitleFields)
            {
                if (fieldInfo.Visible)
                {
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Draws only row backgrounds for the name column, with the cursor colour on the selected
        /// row; offsetY advances one row height per row.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // データ部名称表示
            int offsetY = e.DrawRect.Y;
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                Brush backBrush = (rowIndex == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
                for (int fieldIndex = 0; fieldIndex < scrollWndField.NameFields.Count; fieldIndex++)
                {
                    var fieldInfo = scrollWndField.NameFields[fieldIndex];
                    if (fieldInfo.Visible)
                    {
                        Rectangle frameRect = fieldInfo.FrameRect;
                        Rectangle textRect = fieldInfo.TextRect;
                        frameRect.Y += offsetY;
                        textRect.Y += offsetY;
                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
                    }
                }
                offsetY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Rows past the end of the list are drawn as empty frames; the total row (recdid not 0)
        /// gets the total colours and hides its code.
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            // データ部データ表示
            int offsetY = e.DrawRect.Y;
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                // The visible range can extend below the last record, so rec may be null.
                var rec = (rowIndex < syukeiRecList.Count) ? syukeiRecList[rowIndex] : null;

                Brush backBrush = (rowIndex == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
                    (rec == null || rec.recdid == 0) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
                Brush textBrush = (rowIndex == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush :
                    (rec == null || rec.recdid == 0) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
                for (int fieldIndex = 0; fieldIndex < scrollWndField.DataFields.Count; fieldIndex++)
                {
                    var fieldInfo = scrollWndField.DataFields[fieldIndex];
                    if (fieldInfo.Visible)
                    {
                        Rectangle frameRect = fieldInfo.FrameRect;
                        Rectangle textRect = fieldInfo.TextRect;
                        frameRect.X += e.Offset.X;
                        frameRect.Y += offsetY;
                        textRect.X += e.Offset.X;
                        textRect.Y += offsetY;
                        if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        {
                            frameRect.Width = scrollWnd.Width - frameRect.Left;
                        }
                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);

                        if (rec == null || fieldIndex == scrollWndField.DataFields.Count - 1)
                        {
                            continue;   // 末尾の余白フィールドは描画しない
                        }

                        switch (fieldIndex)
                        {
                            case 0: // 支店コード
                                if (rec.recdid != 0)
                                {
                                    continue;
                                }
                                scrollWnd.DrawText(e.Graphics, rec.stncod.ToString(), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 1: // 支店名
                                if (rec.recdid == 0)
                                {
                                    scrollWnd.DrawText(e.Graphics, sitenMst.GetName(tskkbn, tskcod, rec.stncod), drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                }
                                else
                                {
                                    scrollWnd.DrawText(e.Graphics, "※合    計※", drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                                }
                                break;
                            case 2: // 正梱(EOS)
                                // The "#" format prints nothing for zero, so zero counts show as
                                // blank cells.
                                scrollWnd.DrawText(e.Graphics, rec.kucisu10.ToString("#"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 3: // バラ(EOS)
                                scrollWnd.DrawText(e.Graphics, rec.kucisu11.ToString("#"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 4: // 正梱(EOS以外)
                                scrollWnd.DrawText(e.Graphics, rec.kucisu20.ToString("#"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 5: // バラ(EOS以外)
                                scrollWnd.DrawText(e.Graphics, rec.kucisu21.ToString("#"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 6: // 販促物
                                scrollWnd.DrawText(e.Graphics, rec.kucisu3.ToString("#"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                        }
                    }
                }
                offsetY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Opening the editor is deferred to the 10 ms timer so it starts after the row change has
        /// been handled.
        /// </summary>
        private void scrollWnd_RowIndexChanged(object sender, EventArgs e)
        {
            EndEdit();                  // 入力状態終了

            timer.Start();              // タイマースタート
        }

        private void scrollWnd_DataPositionChanging(object sender, EventArgs e)
        {
            // データ表示方向変更前のイベント
            EndEdit();                  // 入力状態終了
        }

        /// <summary>
        /// Reopens the editor at the new scroll position so the box stays over the same cell.
        /// </summary>
        private void scrollWnd_DataPositionChanged(object sender, EventArgs e)
        {
            // データ表示方向変更後のイベント
            EndEdit();                  // 入力状態終了
            BeginEdit();                // 入力状態開始
        }

        /// <summary>
        /// Clicking one of the count columns moves the editor to that column on the current row;
        /// clicks elsewhere do nothing here.
        /// </summary>
        private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
        {
            int rowIndex = 0;
            int colmIndex = 0;
            Rectangle frameRect = Rectangle.Empty;

            // Only a result of 3 from GetPointDataInfo is handled as a data-area click.
            if (scrollWnd.GetPointDataInfo(e.Location, ref rowIndex, ref colmIndex, ref frameRect) == 3)
            {
                Point point = e.Location;
                // Turns the click into layout coordinates: remove the name column width and add
                // the scrolled-away width, e.g. NameWidth 20, DataPos.X 3 and unit 10 turn X 100
                // into 100-(20-30) = 110.
                point.X = point.X - (scrollWnd.NameWidth - scrollWnd.DataPos.X * scrollWnd.DataUnitWidth);
                // Field rectangles are laid out for one row, so only the position within the
                // clicked row matters.
                point.Y = (point.Y - scrollWnd.HeaderHeight) % scrollWnd.DataUnitHeight;
                int fieldIndex = GetFieldIndex(point);

                if (fieldIndex >= 2 && fieldIndex <= 6)
                {
                    EndEdit();                      // 入力状態終了
                    currentColumn = fieldIndex;
                    BeginEdit();                    // 入力状態開始
                }
            }
        }

        /// <summary>
        /// Stopping first makes each row change open the editor once.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // 一定時間マウスが停止したら入力状態を開始する
            timer.Stop();
            BeginEdit();                // 入力状態開始
        }

        private void numericBox_TextChanged(object sender, EventArgs e)
        {
            editModified = true;
        }

        private void numericBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Hides the box without committing; with the box hidden, EndEdit will not commit the
            // typed value either.
            if (e.KeyCode == Keys.Escape)
            {
                numericBox.Visible = false;
                currentIndex = -1;
            }
            else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                EndEdit();                      // 入力状態終了
                if (currentColumn < 6)
                {
                    currentColumn++;
                    BeginEdit();                // 入力状態開始>
                    return;                     // 右行に移動
                }

                // 行末なので次行に移動
                currentColumn = 2;
                scrollWnd.Focus();
                SendKeys.Send("{Down}{Left}");
            }
            else if (e.KeyCode == Keys.Left && currentColumn > 2)
            {
                EndEdit();                      // 入力状態終了
                currentColumn--;
                BeginEdit();                    // 入力状態開始
                e.Handled = true;               // 左行に移動
            }
            else if (e.KeyCode == Keys.Down)
            {
                // 下行に移動
                scrollWnd.Focus();
                SendKeys.Send("{Down}{Left}");
            }
            else if (e.KeyCode == Keys.Up)
            {
                // 上行に移動
                scrollWnd.Focus();
                SendKeys.Send("{Up}");
            }
        }

        /// <summary>
        /// When focus moves to the grid, the grid's row and scroll events end the edit instead, so
        /// it is not ended here.
        /// </summary>
        private void numericBox_Leave(object sender, EventArgs e)
        {
            if (ActiveControl != scrollWnd)
            {
                EndEdit();                      // 入力状態終了
            }
        }

        #endregion
        #region "メソッド"
        /// <summary>
        /// Point must be in layout coordinates of a single row, as built in scrollWnd_MouseClick;
        /// hidden fields never match.
        /// </summary>
        public int GetFieldIndex(Point point)
        {
            // 0 始まりのフィールドインデックスを返す、見つからない場合は -1 を返す

            for (int fieldIndex = 0; fieldIndex < scrollWndField.DataFields.Count; fieldIndex++)
            {
                ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[fieldIndex];
                if (fieldInfo.Visible && fieldInfo.FrameRect.Contains(point))
                {
                    return fieldIndex;
                }
            }
            return -1;
        }

        /// <summary>
        /// Reads the Hanbai rows for the delivery date ordered by stncod, folds each run of one
        /// branch into one row, then appends a total row (recdid 99) when any branch was found.
        /// Returns false only when cancelled, leaving the list empty; no rows returns true with an
        /// empty list.
        /// </summary>
        private bool CreateSyukeiRecList(bool showProgress)
        {
            syukeiRecList.Clear();

            // Single quotes in the code are doubled so the value stays one SQL string literal.
            string sql = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = 1 and trdtyp = 0 and tskcod = '{0}' and nouhzk = '{1}' and noukbn <> 2 and meikbn = 0 order by stncod", tskcod.Replace("'", "''"), nouhzk.ToShortDateString());

            SqlCommand cmd = new SqlCommand(sql, MdoConnection.GetOpenedConnection());
            cmd.CommandTimeout = 300;

            hanbaiDat.OpenSqlDataReader(cmd);
            if (!hanbaiDat.SqlDataReaderHasRows)
            {
                hanbaiDat.CloseSqlDataReader();
                return true;
            }

            // The progress maximum is the row count of the same query, so Value reaches it after
            // the last row is read.
            ProgressDialog pd = null;
            if (showProgress)
            {
                // プログレスダイアログ表示
                pd = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sql));
                pd.UpperMessage = "表示するデータを集計中です...";
                pd.CancelButtonEnabled = true;
                pd.Start();
            }

            HANBAIREC rec = new HANBAIREC();
            bool ret;
            ret = hanbaiDat.ReadSqlDataReader(rec);
            SYUKEIREC total = new SYUKEIREC();
            total.recdid = 99;
            while (ret)
            {
                SYUKEIREC srec = new SYUKEIREC();
                srec.stncod = rec.stncod;
                // Inner loop consumes rows while stncod stays the same; the first row of the next
                // branch stays in rec for the next outer pass.
                while (ret)
                {
                    if (rec.stncod != srec.stncod)
                    {
                        break;
                    }
                    // The count fields are set to 1, not added to, so each branch gets 0 or 1 in
                    // each bara field; a branch with both kinds of rows gets 1 in both.
                    if (rec.hatkbn == 1)
                    {
                        // 発生区分が 1 の場合は EOS のバラに計上
                        srec.kucisu11 = 1;
                    }
                    else
                    {
                        // それ以外は EOS 以外のバラに計上
                        srec.kucisu21 = 1;
                    }

                    ret = hanbaiDat.ReadSqlDataReader(rec);
                    if (showProgress)
                    {
                        pd.Value++;
                        if (pd.CancelButtonClicked)
                        {
                            // 処理取り消し
                            syukeiRecList.Clear();
                            hanbaiDat.CloseSqlDataReader();
                            pd.Close();
                            return false;
                        }
                    }
                }

                // Only the two bara counts come from the database; the other counts start at 0 and
                // are filled by editing.
                syukeiRecList.Add(srec);

                // 合計計上
                total.kucisu11 += srec.kucisu11;
                total.kucisu21 += srec.kucisu21;
            }

            hanbaiDat.CloseSqlDataReader();

            if (showProgress)
            {
                pd.Close();
            }

            // With no branches no total row is added, which keeps the empty list empty for the
            // checks in Export and the drawing code.
            if (syukeiRecList.Count > 0)
            {
                syukeiRecList.Add(total);
            }
            return true;
        }

        /// <summary>
        /// Opens the edit box over the selected row's current column, or just refocuses it when
        /// already open. Does nothing when the selected row is not fully visible (including -1) or
        /// is the total row.
        /// </summary>
        private void BeginEdit()
        {
            // 入力状態を開始する

            if (numericBox.Visible)
            {
                numericBox.Focus();
                return;
            }

            currentIndex = scrollWnd.SelectedRowIndex;
            // FullRowCount limits editing to rows shown in full, so the box never sits over a
            // clipped row.
            if (currentIndex < scrollWnd.DataPos.Y || currentIndex >= scrollWnd.DataPos.Y + scrollWnd.FullRowCount)
            {
                return;
            }

            SYUKEIREC srec = syukeiRecList[currentIndex];
            // The total row is calculated from the branch rows and cannot be edited.
            if (srec.recdid != 0)
            {
                return;
            }

            // Uses the field's X in units and the row index as Y; GetDrawRectangle maps this to
            // pixels inside the grid, and the grid's Location is then added because the box is a
            // child of the form.
            RectangleF rect = scrollWndField.DataFields[currentColumn].TextUnitRect;
            rect.Location = new PointF(rect.X, currentIndex);
            Rectangle parentRect = scrollWnd.GetDrawRectangle(rect);
            parentRect.Offset(scrollWnd.Location);
            numericBox.Location = parentRect.Location;
            numericBox.Size = parentRect.Size;

            // Array index is currentColumn - 2, e.g. column 4 reads kucisu20.
            int[] values = { srec.kucisu10, srec.kucisu11, srec.kucisu20, srec.kucisu21, srec.kucisu3 };
            numericBox.Value = values[currentColumn - 2];
            numericBox.Visible = true;
            numericBox.Focus();
            ((TextBox)numericBox).SelectAll();
            // Cleared after Value is loaded so only typing from here on marks the row as changed.
            editModified = false;
        }

        /// <summary>
        /// Commits the box value into the edited row when it was changed, then always hides the
        /// box.
        /// </summary>
        private void EndEdit()
        {
            // 入力状態を終了する

            // 数量に変更があった場合は入力値を確定する
            if (currentIndex != -1 && editModified && numericBox.Visible)
            {
                SYUKEIREC srec = syukeiRecList[currentIndex];
                // Assumes the total row is last, as CreateSyukeiRecList builds it.
                SYUKEIREC total = syukeiRecList[syukeiRecList.Count - 1];

                // Each case removes the old value from the total and adds the new one, e.g. total
                // 10, old 3, new 5 gives 10-3+5 = 12; the decimal value is cast to int, dropping
                // any fraction.
                switch (currentColumn)
                {
                    case 2: // 正梱(EOS)
                        total.kucisu10 -= srec.kucisu10;
                        srec.kucisu10 = (int)numericBox.Value;
                        total.kucisu10 += srec.kucisu10;
                        break;
                    case 3: // バラ(EOS)
                        total.kucisu11 -= srec.kucisu11;
                        srec.kucisu11 = (int)numericBox.Value;
                        total.kucisu11 += srec.kucisu11;
                        break;
                    case 4: // 正梱(EOS以外)
                        total.kucisu20 -= srec.kucisu20;
                        srec.kucisu20 = (int)numericBox.Value;
                        total.kucisu20 += srec.kucisu20;
                        break;
                    case 5: // バラ(EOS以外)
                        total.kucisu21 -= srec.kucisu21;
                        srec.kucisu21 = (int)numericBox.Value;
                        total.kucisu21 += srec.kucisu21;
                        break;
                    case 6: // 販促物
                        total.kucisu3 -= srec.kucisu3;
                        srec.kucisu3 = (int)numericBox.Value;
                        total.kucisu3 += srec.kucisu3;
                        break;
                }

                RectangleF rect = scrollWndField.DataFields[currentColumn].TextUnitRect;
                // Row index Count - 1 is the total row; only its cell in the edited column is
                // redrawn, the edited cell is redrawn by the grid.
                rect.Location = new PointF(rect.X, syukeiRecList.Count - 1);
                scrollWnd.Invalidate(scrollWnd.GetDrawRectangle(rect));     // 合計行だけを再描画
                dataModified = true;
            }

            editModified = false;
            numericBox.Visible = false;
        }

        /// <summary>
        /// Fills the list from the cache file written by SaveData. Returns false when the file is
        /// missing, holds another delivery date or fails to read; the caller then rebuilds, and any
        /// rows read before a failure are cleared by that rebuild.
        /// </summary>
        private bool LoadData()
        {
            syukeiRecList.Clear();

            try
            {
                if (!File.Exists(Path.Combine(UserSetting.ApplicationFolder, datafileName)))   { return false; }

                using (BinaryReader br = new BinaryReader(File.OpenRead(Path.Combine(UserSetting.ApplicationFolder, datafileName))))
                {
                    // 納品日不一致ならキャンセル
                    DateTime date = DateTime.FromBinary(br.ReadInt64());
                    // Compares the stored date with the chosen delivery date; a mismatch means the
                    // cache belongs to another day.
                    if (date != nouhzk)
                    {
                        return false;
                    }

                    // ファイルから読み込み
                    int cnt = br.ReadInt32();
                    // Each record is 23 bytes (1 byte recdid, 2 bytes stncod, five 4-byte counts)
                    // after an 8-byte date and 4-byte count, e.g. three branches plus total give
                    // 8+4+4*23 = 104 bytes.
                    for (int rowIndex = 0; rowIndex < cnt; rowIndex++)
                    {
                        SYUKEIREC rec = new SYUKEIREC();
                        rec.recdid = br.ReadByte();
                        rec.stncod = br.ReadInt16();
                        rec.kucisu10 = br.ReadInt32();
                        rec.kucisu11 = br.ReadInt32();
                        rec.kucisu20 = br.ReadInt32();
                        rec.kucisu21 = br.ReadInt32();
                        rec.kucisu3 = br.ReadInt32();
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

        /// <summary>
        /// Writes the whole list, total row included, to the cache file, replacing any earlier
        /// file; returns true without writing when nothing was edited, and false after showing the
        /// error when writing fails.
        /// </summary>
        private bool SaveData()
        {
            if (!dataModified)
            {
                return true;
            }

            try
            {
                using (BinaryWriter bw = new BinaryWriter(File.Create(Path.Combine(UserSetting.ApplicationFolder, datafileName))))
                {
                    // 処理日
                    bw.Write(nouhzk.ToBinary());

                    // データ
                    bw.Write(syukeiRecList.Count);
                    foreach (SYUKEIREC rec in syukeiRecList)
                    {
                        bw.Write(rec.recdid);
                        bw.Write(rec.stncod);
                        bw.Write(rec.kucisu10);
                        bw.Write(rec.kucisu11);
                        bw.Write(rec.kucisu20);
                        bw.Write(rec.kucisu21);
                        bw.Write(rec.kucisu3);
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
        /// Returns false without output when the list is empty or the export dialog is cancelled;
        /// otherwise writes the file named by the customer's option string and shows the line
        /// count.
        /// </summary>
        private bool Export()
        {
            if (syukeiRecList.Count == 0)
            {
                return false;
            }

            //条件入力画面の表示
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
            conditionWnd.AddPane(new ConditionPaneExport(tskkbn, tskcod, 0));

            ConditionDialog conditionDialog = new ConditionDialog(this.Text, conditionWnd);
            if (conditionDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            conditionWnd.SaveConditions();

            //コンバート
            ProgressDialog pd = new ProgressDialog(this.Text, 0, syukeiRecList.Count - 1);
            pd.UpperMessage = "ファイルに出力中です...";
            pd.CancelButtonEnabled = true;
            pd.Start();

            // 対象取引先レコード取得
            TORISAKIREC trec = new TORISAKIREC();
            torisakiMst.GetRecord(trec, tskkbn, tskcod);

            // The export file path comes from the customer master's option string.
            TorisakiOption tskopt = new TorisakiOption(trec.optstr);

            // Counts every line written, header included, e.g. two branches with three detail
            // lines each give 1+2+6 = 9.
            int cnt = 0;
            try
            {
            using (StreamWriter sw = new StreamWriter(tskopt.exportFile1, false, Encoding.GetEncoding("Shift_JIS")))
            {
                // ヘッダ
                sw.Write("A");
                sw.Write(new string(' ', 2));
                sw.Write("397199");
                sw.Write(new string(' ', 2));
                sw.Write(trec.jcucod.ToString("000000"));
                sw.Write("00000");
                sw.Write(cenhzk.ToString("yyyyMMdd"));
                sw.Write(DateTime.Now.ToString("yyyyMMddHHmmss"));
                sw.Write("ﾐﾄﾞﾘｼｬ", 6);
                sw.Write(new string(' ', 78));
                sw.WriteLine();
                cnt++;

                // Stops before the last element so the total row is never exported.
                for (int idx = 0; idx < syukeiRecList.Count - 1; idx++)
                {
                    SYUKEIREC rec = syukeiRecList[idx];

                    // ブレイクレコード出力
                    sw.Write("B");
                    sw.Write(new string(' ', 2));
                    sw.Write(trec.jcucod.ToString("000000"));
                    sw.Write("00000");
                    SITENREC srec = new SITENREC();
                    // The branch master supplies the store code and telephone number written in
                    // the branch record.
                    sitenMst.GetRecord(srec, tskkbn, tskcod, rec.stncod);
                    sw.Write(srec.msecod.ToString("00000"));
                    // Branch record carries the sum of the two EOS counts followed by each of
                    // them, five digits each, e.g. 2 and 3 give "00005", "00002", "00003".
                    sw.Write((rec.kucisu10 + rec.kucisu11).ToString("00000"));
                    sw.Write(rec.kucisu10.ToString("00000"));
                    sw.Write(rec.kucisu11.ToString("00000"));
                    sw.Write(MyApplication.GetLimitString(srec.teleno, 14).PadRight(14));
                    sw.Write(new string(' ', 80));
                    sw.WriteLine();
                    cnt++;

                    //対象レコードの抽出
                    string sql = string.Format(
                        "select * from Hanbai " +
                            "where tskkbn = 1 " +
                            "and trdkbn = 1 " +
                            "and trdtyp = 0 " +
                            "and tskcod = '{0}' " +
                            "and stncod = {1} " +
                            "and nouhzk = '{2}' " +
                            "and noukbn <> 2 " + //キャンセルは対象外
                            "and meikbn = 0 " +
                            "and suryo < jsuryo " +
                            "order by inphzk, grpnum, inpnum, linnum",
                        tskcod.Replace("'", "''"), rec.stncod, nouhzk.ToShortDateString());

                    hanbaiDat.OpenSqlDataReader(sql);

                    //取引レコードから出力
                    HANBAIREC hanrec = new HANBAIREC();
                    while (hanbaiDat.ReadSqlDataReader(hanrec))
                    {
                        // 明細レコード
                        sw.Write("D");
                        sw.Write(new string(' ', 2));
                        sw.Write(trec.jcucod.ToString("000000"));
                        sw.Write("00000");
                        sw.Write(MyApplication.GetLimitString(hanrec.shncod, 13).PadRight(13));
                        // Quantities are multiplied by 10 and written as seven digits, e.g. jsuryo
                        // 12 gives "0000120" and with suryo 9 the shortfall gives "0000030".
                        sw.Write((hanrec.jsuryo * 10).ToString("0000000"));
                        sw.Write("0010");
                        sw.Write(((hanrec.jsuryo - hanrec.suryo) * 10).ToString("0000000"));
                        // A kpncod of 0 is written as "01"; other values are written as two
                        // digits.
                        if (hanrec.kpncod == 0)
                        {
                            sw.Write("01");
                        }
                        else
                        {
                            sw.Write(hanrec.kpncod.ToString("00"));
                        }
                        sw.Write(hanrec.denpno.ToString("00000000000"));
                        // The line number is written one-based, e.g. linnum 0 gives "01".
                        sw.Write((hanrec.linnum + 1).ToString("00"));
                        sw.Write(hanrec.hizuke.ToString("yyyyMMdd"));
                        sw.Write(new string(' ', 60));
                        sw.WriteLine();
                        cnt++;
                    }
                    hanbaiDat.CloseSqlDataReader();

                    pd.Value++;
                }
            }
            }
            catch (Exception ex)
            {
                pd.Close();
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return false;
            }

            pd.LowerMessage = string.Format("ファイルに {0} 件出力しました", cnt);
            pd.WaitClose();
            return true;
        }
        #endregion
        /// <summary>
        /// One grid row: recdid is 0 for a branch row and 99 for the total row; field types must
        /// match the reads in LoadData and writes in SaveData.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid;
            public Int16 stncod;
            public int kucisu10;
            public int kucisu11;
            public int kucisu20;
            public int kucisu21;
            public int kucisu3;
        }

        #region "Windows フォーム デザイナーで生成されたコード"
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button conditionButton;
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label conditionLabel;
        private System.Windows.Forms.Button recalcButton;
        private FenviVan.NumericTextBox numericBox;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ContextMenuStrip printMenu;
        private System.Windows.Forms.ToolStripMenuItem printPDLabelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printStoreLabelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printMeisaihyoMenuItem;

        /// <summary>
        /// Releases the components container, which owns the timer and print menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the grid's draw, selection and scroll events and the edit
        /// box's key, text and focus events; the edit box starts hidden and, added before the grid,
        /// stays in front of it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.sendButton = new System.Windows.Forms.Button();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.numericBox = new FenviVan.NumericTextBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printPDLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printStoreLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMeisaihyoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.closeButton.Location = new System.Drawing.Point(272, 3);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 24);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            //
            // topPanel
            //
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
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
            this.bottomPanel.Controls.Add(this.sendButton);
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
            // sendButton
            //
            this.sendButton.Location = new System.Drawing.Point(184, 3);
            this.sendButton.Margin = new System.Windows.Forms.Padding(4);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(80, 24);
            this.sendButton.TabIndex = 3;
            this.sendButton.Text = "ファイル";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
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
            this.scrollWnd.RowIndexChanged += new System.EventHandler(this.scrollWnd_RowIndexChanged);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
            this.scrollWnd.DataPositionChanged += new System.EventHandler(this.scrollWnd_DataPositionChanged);
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DataPositionChanging += new System.EventHandler(this.scrollWnd_DataPositionChanging);
            //
            // numericBox
            //
            this.numericBox.BackColor = System.Drawing.Color.LightCyan;
            this.numericBox.Format = "##,###,##0";
            this.numericBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numericBox.Location = new System.Drawing.Point(458, 226);
            this.numericBox.Name = "numericBox";
            this.numericBox.Size = new System.Drawing.Size(100, 22);
            this.numericBox.TabIndex = 7;
            this.numericBox.Text = "0";
            this.numericBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericBox.Value = 0M;
            this.numericBox.Visible = false;
            this.numericBox.TextChanged += new System.EventHandler(this.numericBox_TextChanged);
            this.numericBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericBox_KeyDown);
            this.numericBox.Leave += new System.EventHandler(this.numericBox_Leave);
            //
            // timer
            //
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            //
            // printMenu
            //
            this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.printPDLabelMenuItem,
                this.printStoreLabelMenuItem,
                this.printMeisaihyoMenuItem});
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new System.Drawing.Size(155, 92);
            //
            // printPDLabelMenuItem
            //
            this.printPDLabelMenuItem.Name = "printPDLabelMenuItem";
            this.printPDLabelMenuItem.Size = new System.Drawing.Size(154, 22);
            this.printPDLabelMenuItem.Text = "ＰＤラベル";
            this.printPDLabelMenuItem.Click += new System.EventHandler(this.printPDLabelMenuItem_Click);
            //
            // printStoreLabelMenuItem
            //
            this.printStoreLabelMenuItem.Name = "printStoreLabelMenuItem";
            this.printStoreLabelMenuItem.Size = new System.Drawing.Size(154, 22);
            this.printStoreLabelMenuItem.Text = "店ラベル";
            this.printStoreLabelMenuItem.Click += new System.EventHandler(this.printStoreLabelMenuItem_Click);
            //
            // printMeisaihyoMenuItem
            //
            this.printMeisaihyoMenuItem.Name = "printMeisaihyoMenuItem";
            this.printMeisaihyoMenuItem.Size = new System.Drawing.Size(154, 22);
            this.printMeisaihyoMenuItem.Text = "出荷口数明細表";
            this.printMeisaihyoMenuItem.Click += new System.EventHandler(this.printMeisaihyoMenuItem_Click);
            //
            // Prg501Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 474);
            this.Controls.Add(this.numericBox);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Prg501Form";
            this.Text = "ミドリ薬局出荷処理";
            this.Shown += new System.EventHandler(this.Prg501Form_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Prg501Form_FormClosed);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.printMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
