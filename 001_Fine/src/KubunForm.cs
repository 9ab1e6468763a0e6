/*
 * Shows the records of one kubun ID in a scrolling grid, either as a list window with edit and
 * print or as a selection dialog that returns the chosen row through SelectedRecord. The
 * constructors funnel into InitializeForm, which measures one character cell, builds the column
 * layout and sizes the grid. The grid does not hold the data: it fetches rows on demand through
 * GetRowRecordSet and paints them through the Draw handlers using the shared scrollWndField layout
 * and drawFont. Every query goes through the single kubunMst instance, and each method opens its
 * reader and closes it before returning. editCommand_Click hands this form to KubunDialog, and the
 * public record methods write changes and refresh the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
    /// <summary>
    /// 区分一覧フォームのクラス
    /// </summary>
    public class KubunForm : Form
    {
        /// <summary>
        /// 選択された区分レコード
        /// </summary>
        public KUBUNREC SelectedRecord
        {
            // A cast of a null selection yields null, so callers of a closed dialog must check for
            // null before using the record.
            get { return (KUBUNREC)(scrollWnd.SelectedRowRecord); }
        }
        //--------------------------------------------------
        //フィールド
        //--------------------------------------------------

        /// <summary>
        /// データベースアクセス用のクラス
        /// </summary>
        private KubunMst kubunMst = new KubunMst();

        /// <summary>
        /// 区分ＩＤ
        /// </summary>
        private byte kubunID;

        /// <summary>
        /// ダイアログ表示かどうか
        /// </summary>
        private bool isSelectDialog;

        /// <summary>
        /// データレコードの表示順
        /// </summary>
        private int dispOrder;

        /// <summary>
        /// データレコードの表示内容の描画用のフォント
        /// </summary>
        private Font drawFont;

        /// <summary>
        /// 一行分の情報
        /// </summary>
        private ScrollWndField scrollWndField;

        //--------------------------------------------------
        //コンストラクタ
        //--------------------------------------------------

        #region 公開コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="kbnID">区分ＩＤ</param>
        /// <param name="subMode">ダイアログとして表示するかどうか</param>
        public KubunForm(byte kbnID, bool subMode)
        {
            // Used when the form is opened as a dialog, or as a list from other code, with an
            // explicit kubun ID.
            InitializeForm(kbnID, subMode);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KubunForm(string[] args)
        {
            // A missing, non-numeric or out-of-byte-range first argument falls back to ID 0. For
            // example, "300" fails byte.TryParse.
            if (args.Length == 0 || !byte.TryParse(args[0], out byte kbnID))
            {
                // Needed for definite assignment, because when args is empty the short-circuit
                // skips TryParse and leaves kbnID unset.
                kbnID = 0;
            }

            // Started from the command line, the form always opens as a list and never as a
            // selection dialog.
            InitializeForm(kbnID, false);
        }

        #endregion 公開コンストラクタ

        /// <summary>
        /// フォームの初期化の共通処理
        /// </summary>
        /// <param name="kbnID">区分ＩＤ</param>
        /// <param name="isSelectDialog">ダイアログとして表示するかどうか</param>
        private void InitializeForm(byte kbnID, bool isSelectDialog)
        {
            // Must run first, because every later step touches scrollWnd, the panels or the
            // buttons created here.
            InitializeComponent();

            //区分IDの初期化
            this.kubunID = MyApplication.GetRealKubunId(kbnID);
            // kubunID holds the mapped ID used for every query. The titles and menu texts below
            // are built from kbnID as it was passed in.
            this.isSelectDialog = isSelectDialog;

            //データベースアクセス用の初期化
            kubunMst.CreateSelectCommandString(new string[] { "kbnid" });

            //区分一覧の作成
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
            // Measuring "MM" minus "M" cancels the extra space MeasureString adds around a string
            // and leaves one glyph advance. For example, 30 - 19 = 11 px per cell.
            int dataUnitWidth;
            int dataUnitHeight;
            // The Graphics comes from the grid, so the measurements match the surface the rows are
            // drawn on. The using block disposes it.
            using (Graphics graphics = scrollWnd.CreateGraphics())
            {
                dataUnitWidth = ((int)(graphics.MeasureString("MM", drawFont).Width)) - ((int)(graphics.MeasureString("M", drawFont).Width));
                // The row height is 1.4 times the glyph height plus one, in integer math. For
                // example, 15 * 14 / 10 + 1 = 22.
                dataUnitHeight = ((int)(graphics.MeasureString("M", drawFont).Height)) * 14 / 10 + 1;

                // The layout is built from the measured cell size. Titles and data fields must
                // later line up index for index.
                scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);

                // One narrow name column sits on the left. It is followed by a code column, a name
                // column titled with the ID's name plus 名, and a width-0 column that the draw
                // handlers stretch to the grid's right edge.
                scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, "", true);
                scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.5, 0, 0.5, 0, "コード", true);
                scrollWndField.AddDataTitleField("H", 0, 0, 21, 1, 0.5, 0, 0.5, 0, MyApplication.GetKubunIdName(kbnID) + "名", true);
                scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);

                // These data fields mirror the titles one to one. In DrawData, index 0 is the
                // code, 1 is the name, and 2 is the filler that gets only a background.
                scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
                scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "コード", true);
                scrollWndField.AddDataField("H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, MyApplication.GetKubunIdName(kbnID) + "名", true);
                scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

                // Must come after all fields are added and before NameWidth and DataWidth are read
                // below.
                scrollWndField.RecalcLayout();
            }

            scrollWnd.HeaderHeight = dataUnitHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = dataUnitWidth;
            scrollWnd.DataUnitHeight = dataUnitHeight;
            // The width is the layout width in cells, rounded up. For example, DataWidth 320 with
            // unit 11 gives 319 / 11 + 1 = 30 cells. The height is int.MaxValue because rows are
            // not counted in advance.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, int.MaxValue);

            if (isSelectDialog)
            {
                //ダイアログとして表示するとき

                //フォームの大きさの変更
                this.Text = MyApplication.GetKubunIdName(kbnID) + "選択";

                // The client area becomes the size the grid reports plus both docked panels, so
                // nothing is cut off in the fixed-size dialog.
                Size size = scrollWnd.GetNeedSize(0, 16);
                size.Height += topPanel.Height + bottomPanel.Height;

                this.ClientSize = size;
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.ShowInTaskbar = false;

                // Select and Cancel take the spots of Print and Close, which are hidden in dialog
                // mode.
                selectButton.Location = printButton.Location;
                cancelButton.Location = closeButton.Location;

                printButton.Visible = false;
                closeButton.Visible = false;
                selectButton.Visible = true;
                cancelButton.Visible = true;
            }
            else
            {
                // In list mode only the title changes. The designer's buttons stay as they are.
                this.Text = MyApplication.GetKubunIdName(kbnID) + "一覧";
            }

            // Replaces the designer's placeholder menu texts with the name of this kubun ID.
            addNewCommand.Text = "新規" + MyApplication.GetKubunIdName(kbnID);
            modifyCommand.Text = MyApplication.GetKubunIdName(kbnID) + "変更";
            deleteCommand.Text = MyApplication.GetKubunIdName(kbnID) + "削除";
            duplicateCommand.Text = "新規" + MyApplication.GetKubunIdName(kbnID) + "へ複写";
        }

        /// <summary>
        /// フォームのロード時の処理
        /// </summary>
        private void KubunForm_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so the grid is the active control at first. Shown then moves
            // the caret to the start-code box.
            this.ActiveControl = scrollWnd;
        }

        /// <summary>
        /// フォームの表示時の処理
        /// </summary>
        private void KubunForm_Shown(object sender, EventArgs e)
        {
            // Lets the user type a start code right away.
            beginCodeTextBox.Focus();
        }

        /// <summary>
        /// フォームのキーを押したときの処理
        /// </summary>
        private void KubunForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Designer sets KeyPreview, so the form sees these keys before the text box does.
            // Enter or Down in the start-code box jumps the list to that code.
            if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                && beginCodeTextBox.Focused)
            {
                // The arguments are unused by showButton_Click, so passing null is accepted.
                showButton_Click(this, null);
            }
        }

        /// <summary>
        /// フォームのキー文字を押したときの処理
        /// </summary>
        private void KubunForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When Enter arrives as a character while the start-code box has focus, focus moves
            // on, and the key is marked handled so the box never receives it.
            if ((e.KeyChar == '\r') && beginCodeTextBox.Focused)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 「表示」ボタンのClickイベントの処理
        /// </summary>
        private void showButton_Click(object sender, EventArgs e)
        {
            // Seeks the first record whose code is at least the typed value, falls back to the
            // last record, and selects nothing when there are no rows. For example, with codes 3,
            // 8 and 15, typing 10 or 20 selects 15 and typing 2 selects 3.
            KUBUNREC rec = new KUBUNREC();
            rec.kbnid = kubunID;
            // The box is unsigned with at most four digits, so the value fits in a short.
            rec.kbncod = (short)beginCodeTextBox.Value;
            // Only one row is needed to decide where the list starts.
            kubunMst.OpenSqlDataReader(OpenSqlDataReaderMode.GreaterOrEqual, dispOrder, rec, 1);
            if (kubunMst.SqlDataReaderHasRows)
            {
                kubunMst.ReadSqlDataReader(rec);
            }
            else
            {
                // The first reader is closed before the second is opened, so every Open stays
                // paired with a Close.
                kubunMst.CloseSqlDataReader();
                kubunMst.OpenSqlDataReader(OpenSqlDataReaderMode.Last, dispOrder, rec, 1);
                if (kubunMst.SqlDataReaderHasRows)
                {
                    kubunMst.ReadSqlDataReader(rec);
                }
                else
                {
                    rec = null;
                }
            }
            // Closes whichever reader was opened last, on both the found and the fallback path.
            kubunMst.CloseSqlDataReader();

            // A null rec clears the selection when no record exists.
            scrollWnd.SelectedRowRecord = rec;
            scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.SelectTop);
            scrollWnd.Focus();
        }

        /// <summary>
        /// ScrollWndのKeyDownイベントの処理
        /// </summary>
        private void scrollWnd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter edits the selected record in list mode and confirms the selection in dialog
            // mode, matching a double-click.
            if (e.KeyCode == Keys.Return)
            {
                if (!isSelectDialog)
                {
                    editCommand_Click(modifyCommand, null);
                    return;
                }
                else
                {
                    selectButton_Click(sender, null);
                }
            }
        }

        /// <summary>
        /// ScrollWndのMouseClickイベントの処理
        /// </summary>
        private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
        {
            // Only right clicks that GetPointDataInfo reports with hit code 2 or 3 open the edit
            // menu. Clicks elsewhere do nothing.
            if (e.Button == MouseButtons.Right)
            {
                int rowIndex = 0;
                int columnIndex = 0;
                Rectangle dataRect = new Rectangle();
                int msgType = scrollWnd.GetPointDataInfo(e.Location, ref rowIndex, ref columnIndex, ref dataRect);
                if (msgType == 2 || msgType == 3)
                {
                    KUBUNREC rec = new KUBUNREC();
                    // The record-bound commands are enabled only when a row is selected and
                    // GetRecord can read it again. Add is never disabled here.
                    bool isRecord = (scrollWnd.SelectedRowRecord != null &&
                                    kubunMst.GetRecord(rec, (KUBUNREC)scrollWnd.SelectedRowRecord));
                    modifyCommand.Enabled = isRecord;
                    deleteCommand.Enabled = isRecord;
                    duplicateCommand.Enabled = isRecord;

                    editMenu.Show(scrollWnd, e.Location);
                }
            }
        }

        /// <summary>
        /// ScrollWndのMouseDoubleClickイベントの処理
        /// </summary>
        private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click with hit code 2 or 3 acts like Enter: edit in list mode, select
            // in dialog mode.
            if (e.Button == MouseButtons.Left)
            {
                int rowIndex = 0;
                int columnIndex = 0;
                Rectangle dataRect = new Rectangle();
                int msgType = scrollWnd.GetPointDataInfo(e.Location, ref rowIndex, ref columnIndex, ref dataRect);
                if (msgType == 2 || msgType == 3)
                {
                    if (!isSelectDialog)
                    {
                        editCommand_Click(modifyCommand, null);
                        return;
                    }
                    else
                    {
                        selectButton_Click(sender, null);
                    }
                }
            }
        }

        /// <summary>
        /// 編集ボタンのClickイベントの処理
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            // Uses the same enabling rule as the right-click menu, so both ways into the menu
            // behave alike.
            KUBUNREC rec = new KUBUNREC();
            bool isRecord = (scrollWnd.SelectedRowRecord != null &&
                            kubunMst.GetRecord(rec, (KUBUNREC)scrollWnd.SelectedRowRecord));
            modifyCommand.Enabled = isRecord;
            deleteCommand.Enabled = isRecord;
            duplicateCommand.Enabled = isRecord;

            // The button sits in the bottom panel, so the menu opens upward to stay on screen.
            editMenu.Show(bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        /// <summary>
        /// 「印刷」ボタンのClickイベントの処理
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            // Printing is scoped to this form's mapped kubun ID.
            KubunReport report = new KubunReport();
            report.Print(kubunID);
        }

        /// <summary>
        /// 「閉じる」ボタンのClickイベントの処理
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 「選択」ボタンのClickイベントの処理
        /// </summary>
        private void selectButton_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog with OK only when the selection can still be read. The
            // caller then reads SelectedRecord.
            KUBUNREC rec = new KUBUNREC();
            if (scrollWnd.SelectedRowRecord == null ||
                !kubunMst.GetRecord(rec, (KUBUNREC)scrollWnd.SelectedRowRecord))
            {
                // None keeps the modal form open, so an empty or unreadable selection cannot be
                // confirmed.
                DialogResult = DialogResult.None;
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 「中止」ボタンのClickイベントの処理
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Setting a result on the modal form closes it. The caller should ignore
            // SelectedRecord in this case.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// ScrollWndのDrawHeaderNameイベントの処理
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Paints the top-left corner cell above the name column with the title colors.
            foreach (ScrollWndField.FIELDINFO f in scrollWndField.NameTitleFields)
            {
                scrollWnd.DrawFrame(e.Graphics, f.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
                scrollWnd.DrawText(e.Graphics, f.Text, drawFont, MyApplication.TitleTextBrush, f.TextRect,
                                StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// ScrollWndのDrawHeaderイベントの処理
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO f in scrollWndField.DataTitleFields)
            {
                Rectangle rect = f.FrameRect;
                Rectangle textRect = f.TextRect;
                // e.Offset.X shifts the titles by the same amount as the data columns in DrawData,
                // so headers scroll with their columns.
                rect.X += e.Offset.X;
                textRect.X += e.Offset.X;

                // The width-0 filler is stretched to the grid's right edge, but only when it
                // starts left of that edge. For example, Left 308 and grid width 700 give 392.
                // Otherwise it stays 0 wide.
                if (rect.Width == 0 && rect.Left < scrollWnd.Width)
                {
                    rect.Width = scrollWnd.Width - rect.Left;
                }

                scrollWnd.DrawFrame(e.Graphics, rect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
                scrollWnd.DrawText(e.Graphics, f.Text, drawFont, MyApplication.TitleTextBrush, textRect,
                                StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// ScrollWndのDrawDataNameイベントの処理
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // Paints only the background of the left name column for each visible row. drawY steps
            // down by one row height for each row.
            int drawY = e.DrawRect.Y;
            // DrawRange.Top is inclusive and Bottom is exclusive, so Bottom - Top rows are
            // painted.
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                for (int columnIndex = 0; columnIndex < scrollWndField.NameFields.Count; columnIndex++)
                {
                    ScrollWndField.FIELDINFO f = scrollWndField.NameFields[columnIndex];
                    Rectangle rect = f.FrameRect;
                    Rectangle textRect = f.TextRect;
                    rect.Y += drawY;
                    textRect.Y += drawY;

                    scrollWnd.DrawFrame(e.Graphics, rect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
                }

                drawY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// ScrollWndのDrawDataイベントの処理
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int drawY = e.DrawRect.Y;
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                // Rows past the last record can come back null. Their frame is still painted but
                // no text is drawn.
                KUBUNREC rec = (KUBUNREC)scrollWnd.GetRowRecord(rowIndex);
                // The row that compares equal to the selection under the current order gets the
                // cursor colors. All other rows get the data colors.
                Brush backBrush =
                    (KubunMst.Compare(dispOrder, rec, (KUBUNREC)scrollWnd.SelectedRowRecord) == 0) ?
                        MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
                Brush textBrush =
                    (KubunMst.Compare(dispOrder, rec, (KUBUNREC)scrollWnd.SelectedRowRecord) == 0) ?
                        MyApplication.CursorTextBrush : MyApplication.DataTextBrush;

                for (int columnIndex = 0; columnIndex < scrollWndField.DataFields.Count; columnIndex++)
                {
                    ScrollWndField.FIELDINFO f = scrollWndField.DataFields[columnIndex];
                    Rectangle rect = f.FrameRect;
                    Rectangle textRect = f.TextRect;
                    rect.X += e.Offset.X;
                    rect.Y += drawY;
                    textRect.X += e.Offset.X;
                    textRect.Y += drawY;

                    // Same filler stretch as in the header, so the background reaches the right
                    // edge on every row.
                    if (rect.Width == 0 && rect.Left < scrollWnd.Width)
                    {
                        rect.Width = scrollWnd.Width - rect.Left;
                    }

                    scrollWnd.DrawFrame(e.Graphics, rect, backBrush, null, DrawFrameStyle.None);
                    if (rec != null)
                    {
                        // Code is right-aligned and name left-aligned. Column 2 is the filler and
                        // has no text.
                        switch (columnIndex)
                        {
                            case 0:
                                // The "0" format prints the short as a plain integer with no
                                // padding.
                                scrollWnd.DrawText(e.Graphics, rec.kbncod.ToString("0"), drawFont, textBrush, textRect,
                                                StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 1:
                                scrollWnd.DrawText(e.Graphics, rec.kbnnam, drawFont, textBrush, textRect,
                                                StringAlignment.Near, StringAlignment.Center, false);
                                break;
                        }
                    }
                }

                drawY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// ScrollWndのGetRowRecordSetイベントの処理
        /// </summary>
        private List<object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e)
        {
            // The grid supplies a key record, an open mode and a count. This returns up to that
            // many records, fewer when the data runs out.
            List<object> recordList = new List<object>();

            // A null key is replaced by an empty record, so the kbnid assignment below always has
            // a target.
            if (e.Record == null)
            {
                e.Record = new KUBUNREC();
            }

            ((KUBUNREC)e.Record).kbnid = kubunID;
            // The key's kbnid was just forced to this form's ID before the reader is opened with
            // the grid's mode and count.
            kubunMst.OpenSqlDataReader(e.openMode, dispOrder, (KUBUNREC)e.Record, e.RecordCount);

            // Stops at the first failed read. For example, a request for 20 with 5 rows remaining
            // returns 5.
            for (int cnt = 0; cnt < e.RecordCount; cnt++)
            {
                KUBUNREC rec = new KUBUNREC();

                //取得できなかったら終わる
                if (!kubunMst.ReadSqlDataReader(rec)) break;

                recordList.Add(rec);
            }

            // Closed before returning, so the next query on kubunMst can open its own reader.
            kubunMst.CloseSqlDataReader();
            return recordList;
        }

        /// <summary>
        /// ScrollWndのCompareRowRecord イベントの処理
        /// </summary>
        private int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e)
        {
            // Uses the same dispOrder ordering as the fetch and the highlight test, so the grid's
            // notion of equal rows matches the query.
            return KubunMst.Compare(dispOrder, (KUBUNREC)e.Record, (KUBUNREC)e.Record2);
        }

        /// <summary>
        /// 「新規区分」「区分変更」「新規区分へ複写」メニューのClickイベントの処理
        /// </summary>
        private void editCommand_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns.
            using (KubunDialog kubunDlg = new KubunDialog(kubunID))
            {
                // Modify maps to 1, duplicate to 2, and anything else to 0 (add). Enter and
                // double-click pass modifyCommand, so they open in mode 1.
                kubunDlg.EditMode = (sender == modifyCommand) ? 1 :
                                    (sender == duplicateCommand) ? 2 : 0;
                // Gives the dialog this form, whose public record methods write changes and
                // refresh the grid.
                kubunDlg.KubunForm = this;
                kubunDlg.ShowDialog();
            }
        }

        /// <summary>
        /// 区分削除メニューのClickイベントの処理
        /// </summary>
        private void deleteCommand_Click(object sender, EventArgs e)
        {
            // Reads the selected record again and deletes that fresh copy. It does nothing when
            // there is no selection or the read fails.
            KUBUNREC rec = new KUBUNREC();
            if (scrollWnd.SelectedRowRecord != null &&
                kubunMst.GetRecord(rec, (KUBUNREC)scrollWnd.SelectedRowRecord))
            {
                DeleteRecord(rec);
            }
        }

        /// <summary>
        /// 前に表示するデータがあるかどうかを返す。
        /// </summary>
        /// <param name="keyRecord">キーレコード</param>
        /// <returns>前に表示するデータがあればtrue,そうでなければfalse</returns>
        public bool HasPreviousRecord(KUBUNREC keyRecord)
        {
            // Opens a Less reader for one row and keeps only whether it has rows. It closes the
            // reader before returning.
            kubunMst.OpenSqlDataReader(OpenSqlDataReaderMode.Less, dispOrder, keyRecord, 1);
            bool resultCode = kubunMst.SqlDataReaderHasRows;
            kubunMst.CloseSqlDataReader();
            return resultCode;
        }

        /// <summary>
        /// 後に表示するデータがあるかどうかを返す。
        /// </summary>
        /// <param name="keyRecord">キーレコード</param>
        /// <returns>後に表示するデータがあればtrue,そうでなければfalse</returns>
        public bool HasNextRecord(KUBUNREC keyRecord)
        {
            // Mirrors HasPreviousRecord with Greater, for the row after the key.
            kubunMst.OpenSqlDataReader(OpenSqlDataReaderMode.Greater, dispOrder, keyRecord, 1);
            bool resultCode = kubunMst.SqlDataReaderHasRows;
            kubunMst.CloseSqlDataReader();
            return resultCode;
        }

        /// <summary>
        /// 現在選択されているデータを指定位置へ移動する
        /// </summary>
        /// <param name="setMode">移動位置を指定するモード</param>
        /// <returns>移動結果のフラグ</returns>
        public bool MoveSelectedRecord(SetViewRecordMode setMode)
        {
            // Passes straight to the grid. The result is whatever the grid reports for the move.
            return scrollWnd.MoveSelectedRowRecord(setMode);
        }

        /// <summary>
        /// 入力区分の修正または追加ができかどうかを返す
        /// </summary>
        /// <param name="kubunRec">修正データ</param>
        /// <param name="exist">修正フィールドの登録済みフラグ</param>
        /// <returns>修正追加結果のフラグ</returns>
        public bool UpdateRecord(KUBUNREC kubunRec, bool exist)
        {
            // exist false inserts and true updates. On failure it shows an error, returns false
            // and leaves the grid untouched.
            if (!exist)
            {
                if (!kubunMst.InsertRecord(kubunRec))
                {
                    ApplicationMessage.ShowErrorMessage(
                        MyApplication.GetKubunIdName(kubunID) + "レコードの追加ができません");
                    return false;
                }
            }
            else
            {
                if (!kubunMst.UpdateRecord(kubunRec))
                {
                    ApplicationMessage.ShowErrorMessage(
                        MyApplication.GetKubunIdName(kubunID) + "レコードの更新ができません");
                    return false;
                }
            }

            // Selects the saved record. Index -1 means the grid has no loaded row for it, so the
            // view is refreshed. Otherwise that row is replaced in place.
            scrollWnd.SelectedRowRecord = kubunRec;
            int recordIndex = scrollWnd.SelectedRowIndex;
            if (recordIndex == -1)
            {
                MoveSelectedRecord(SetViewRecordMode.Refresh);
            }
            else
            {
                scrollWnd.SetRowRecord(recordIndex, kubunRec);
            }

            return true;
        }

        /// <summary>
        /// 区分レコードを削除できるかどうかを返す
        /// </summary>
        /// <param name="kubunRec">削除データ</param>
        /// <returns>削除結果のフラグ</returns>
        public bool DeleteRecord(KUBUNREC kubunRec)
        {
            // Asks for confirmation first. Anything but Yes returns false before the database is
            // touched.
            if (ApplicationMessage.ConfirmExecution($"「{kubunRec.kbncod} {kubunRec.kbnnam}」を削除しますか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }

            if (!kubunMst.DeleteRecord(kubunRec))
            {
                ApplicationMessage.ShowErrorMessage(
                    MyApplication.GetKubunIdName(kubunID) + "レコードが削除ができません");
                return false;
            }

            // Refreshes after a delete so the removed row disappears and the selection moves.
            MoveSelectedRecord(SetViewRecordMode.Refresh);
            return true;
        }

        //--------------------------------------------------
        // Windows フォーム デザイナで生成されたコード
        //--------------------------------------------------

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースは破棄する場合 true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose, then lets the base form
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.printButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.beginCodeLabel = new System.Windows.Forms.Label();
            this.showButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.beginCodeTextBox = new FenviVan.NumericTextBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selectButton = new System.Windows.Forms.Button();
            this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNewCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.duplicateCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.editMenu.SuspendLayout();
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
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(8, 3);
            this.editButton.Margin = new System.Windows.Forms.Padding(4);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(80, 24);
            this.editButton.TabIndex = 0;
            this.editButton.Text = "編集";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // beginCodeLabel
            // 
            this.beginCodeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beginCodeLabel.AutoSize = true;
            this.beginCodeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.beginCodeLabel.Location = new System.Drawing.Point(530, 8);
            this.beginCodeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.beginCodeLabel.Name = "beginCodeLabel";
            this.beginCodeLabel.Size = new System.Drawing.Size(67, 15);
            this.beginCodeLabel.TabIndex = 0;
            this.beginCodeLabel.Text = "表示開始";
            // 
            // showButton
            // 
            this.showButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showButton.Location = new System.Drawing.Point(645, 3);
            this.showButton.Margin = new System.Windows.Forms.Padding(5);
            this.showButton.Name = "showButton";
            this.showButton.Size = new System.Drawing.Size(50, 24);
            this.showButton.TabIndex = 2;
            this.showButton.Text = "表示";
            this.showButton.UseVisualStyleBackColor = true;
            this.showButton.Click += new System.EventHandler(this.showButton_Click);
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
            this.topPanel.Controls.Add(this.beginCodeTextBox);
            this.topPanel.Controls.Add(this.showButton);
            this.topPanel.Controls.Add(this.beginCodeLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(700, 30);
            this.topPanel.TabIndex = 0;
            // 
            // beginCodeTextBox
            // 
            this.beginCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.beginCodeTextBox.Format = "####";
            this.beginCodeTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.beginCodeTextBox.Location = new System.Drawing.Point(597, 4);
            this.beginCodeTextBox.MaxLength = 4;
            this.beginCodeTextBox.Name = "beginCodeTextBox";
            this.beginCodeTextBox.Sign = false;
            this.beginCodeTextBox.Size = new System.Drawing.Size(47, 22);
            this.beginCodeTextBox.TabIndex = 1;
            this.beginCodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.beginCodeTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.selectButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Controls.Add(this.editButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(700, 30);
            this.bottomPanel.TabIndex = 2;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(360, 3);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 24);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // selectButton
            // 
            this.selectButton.Location = new System.Drawing.Point(272, 3);
            this.selectButton.Margin = new System.Windows.Forms.Padding(4);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(80, 24);
            this.selectButton.TabIndex = 3;
            this.selectButton.Text = "選択";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Visible = false;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // editMenu
            // 
            this.editMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewCommand,
            this.modifyCommand,
            this.deleteCommand,
            this.toolStripSeparator1,
            this.duplicateCommand});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new System.Drawing.Size(157, 98);
            // 
            // addNewCommand
            // 
            this.addNewCommand.Name = "addNewCommand";
            this.addNewCommand.Size = new System.Drawing.Size(156, 22);
            this.addNewCommand.Text = "新規区分";
            this.addNewCommand.Click += new System.EventHandler(this.editCommand_Click);
            // 
            // modifyCommand
            // 
            this.modifyCommand.Name = "modifyCommand";
            this.modifyCommand.Size = new System.Drawing.Size(156, 22);
            this.modifyCommand.Text = "区分変更";
            this.modifyCommand.Click += new System.EventHandler(this.editCommand_Click);
            // 
            // deleteCommand
            // 
            this.deleteCommand.Name = "deleteCommand";
            this.deleteCommand.Size = new System.Drawing.Size(156, 22);
            this.deleteCommand.Text = "区分削除";
            this.deleteCommand.Click += new System.EventHandler(this.deleteCommand_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
            // 
            // duplicateCommand
            // 
            this.duplicateCommand.Name = "duplicateCommand";
            this.duplicateCommand.Size = new System.Drawing.Size(156, 22);
            this.duplicateCommand.Text = "新規区分へ複写";
            this.duplicateCommand.Click += new System.EventHandler(this.editCommand_Click);
            // 
            // scrollWnd
            // 
            this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
            this.scrollWnd.DataSize = new System.Drawing.Size(100, 0);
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
            this.scrollWnd.Size = new System.Drawing.Size(700, 414);
            this.scrollWnd.TabIndex = 1;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.GetRowRecordSet += new FenviVan.ScrollWnd.GetRowRecordSetEventHandler(this.scrollWnd_GetRowRecordSet);
            this.scrollWnd.CompareRowRecord += new FenviVan.ScrollWnd.CompareRowRecordEventHandler(this.scrollWnd_CompareRowRecord);
            this.scrollWnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scrollWnd_KeyDown);
            this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
            this.scrollWnd.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseDoubleClick);
            // 
            // KubunForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 474);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(16, 128);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "KubunForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "区分一覧";
            this.Load += new System.EventHandler(this.KubunForm_Load);
            this.Shown += new System.EventHandler(this.KubunForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KubunForm_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KubunForm_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.editMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        //--------------------------------------------------
        // Windows フォーム デザイナで生成されたコンポーネント
        //--------------------------------------------------

        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Label beginCodeLabel;
        private System.Windows.Forms.Button showButton;
        /// <summary>
        /// Grid that pulls rows through GetRowRecordSet and paints them through the four Draw
        /// handlers wired in InitializeComponent.
        /// </summary>
        private ScrollWnd scrollWnd;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.ContextMenuStrip editMenu;
        private System.Windows.Forms.ToolStripMenuItem addNewCommand;
        private System.Windows.Forms.ToolStripMenuItem modifyCommand;
        private System.Windows.Forms.ToolStripMenuItem deleteCommand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem duplicateCommand;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button selectButton;
        /// <summary>
        /// Source of the start code for showButton_Click. Its unsigned four-digit format keeps the
        /// value within short range.
        /// </summary>
        private NumericTextBox beginCodeTextBox;
    }
}
