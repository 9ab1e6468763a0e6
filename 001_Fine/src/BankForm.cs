/*
 * Shows bank master records in a scrolling grid, either as a plain list or, when built in select
 * mode, as a modal dialog that returns the chosen row through SelectedRecord. InitializeForm
 * builds the column layout once in scrollWndField; after that the ScrollWnd asks for rows through
 * scrollWnd_GetRowRecordSet and paints them through the Draw handlers, which all read the same
 * scrollWndField and drawFont. Every database read goes through the single bankMst, and each
 * method that opens its reader closes it again before returning. Add, change, copy and delete are
 * reached from editMenu, and the public record methods at the end move or refresh the grid's
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
    public partial class BankForm : Form
    {
        #region プロパティ

        /// <summary>
        /// 選択した行に応じたレコードを返す。
        /// </summary>
        public BANKREC SelectedRecord
        {
            // A null selection stays null when no row is selected; callers must check for it
            // before reading fields.
            get { return (BANKREC)scrollWnd.SelectedRowRecord; }
        }

        #endregion
        #region メンバ変数
        /// <summary>
        /// The only BankMst the form uses, so its data reader is shared by every handler and must
        /// be closed before the next one opens it.
        /// </summary>
        private BankMst bankMst = new BankMst();

        #endregion
        #region 一般処理
        private bool isSelectDialog;                        // 選択ダイアログか
        /// <summary>
        /// Passed to every reader call and to every BankMst.Compare call, so the order rows are
        /// fetched in and the order used to match them stay the same.
        /// </summary>
        private int dispOrder;                              // 表示順序
        private Font drawFont;                              // 描画フォント
        /// <summary>
        /// Built once in InitializeForm; the four Draw handlers only read its field lists and
        /// rectangles.
        /// </summary>
        ScrollWndField scrollWndField;                      // ScrollWnd
        /// <summary>
        /// 本体アプリから呼ばれるコンストラクタ
        /// </summary>
        /// <param name="subMode">選択ダイアログか</param>
        public BankForm(bool subMode)
        {
            // Both constructors funnel into InitializeForm so the layout code exists in one place.
            InitializeForm(subMode);
        }
        /// <summary>
        /// 起動引数を受け取るコンストラクタ
        /// </summary>
        /// <param name="args"></param>
        public BankForm(string[] args)
        {
            // The arguments are not read; a form built this way always opens in list mode.
            InitializeForm(false);
        }
        /// <summary>
        /// 初期化する。
        /// </summary>
        /// <param name="isSelectDialog">選択ダイアログか</param>
        private void InitializeForm(bool isSelectDialog)
        {
            // Must run first, because every later step changes controls that InitializeComponent
            // creates.
            InitializeComponent();
            this.isSelectDialog = isSelectDialog;

            // スクロールWndの設定
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
            Graphics gr = scrollWnd.CreateGraphics();
            // MeasureString pads its result, so subtracting the width of "M" from that of "MM"
            // leaves the width of one character; for example 24.6 and 13.4 truncate to 24 and 13,
            // giving a unit of 11 pixels.
            int dataUnitWidth = (int)gr.MeasureString("MM", drawFont).Width - (int)gr.MeasureString("M", drawFont).Width;
            // Row height is the character height times 1.4 plus one, in integer math: a height of
            // 15 gives 15*14/10+1 = 22.
            int dataUnitHeight = ((int)gr.MeasureString("M", drawFont).Height) * 14 / 10 + 1;
            scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);

            // Title fields and data fields are given the same widths (1, 7, 21 and 0 units), so
            // the header cells line up over the data cells; the width-0 last column is stretched
            // to the right edge at draw time.
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, ""    , true);
            scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.5, 0, 0.5, 0, "コード"  , true);
            scrollWndField.AddDataTitleField("H", 0, 0,21, 1, 0.5, 0, 0.5, 0, "銀行名"  , true);
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, ""    , true);

            scrollWndField.AddNameField     ("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, ""    , true);
            scrollWndField.AddDataField     ("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "コード"  , true);
            scrollWndField.AddDataField     ("H", 0, 0,21, 1, 0.3, 0, 0.3, 0, "銀行名"  , true);
            scrollWndField.AddDataField     ("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, ""    , true);

            // RecalcLayout has to run after all fields are added and before NameWidth and
            // DataWidth are read below.
            scrollWndField.RecalcLayout();
            scrollWnd.HeaderHeight = dataUnitHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = dataUnitWidth;
            scrollWnd.DataUnitHeight = dataUnitHeight;
            // Rounds the data width up to whole units: a DataWidth of 290 with a unit of 10 gives
            // 289/10+1 = 29 and 291 gives 30. The height is int.MaxValue because the rows are
            // fetched on demand.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, int.MaxValue);

            // 選択ダイアログ時の設定
            if (isSelectDialog)
            {
                Text = "銀行選択";
                // The dialog's client size is what the scroll window asks for, plus the heights of
                // the top and bottom panels it shares the form with.
                Size needSize = scrollWnd.GetNeedSize(0, 16);
                needSize.Height += topPanel.Height + bottomPanel.Height;
                ClientSize = needSize;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                // Select and cancel take over the places of print and close, which are hidden, so
                // the bottom row has no gaps.
                selectButton.Location = printButton.Location;
                cancelButton.Location = closeButton.Location;
                printButton.Visible = false;
                closeButton.Visible = false;
                selectButton.Visible = true;
                cancelButton.Visible = true;
            }
            else
            {
                Text = "銀行一覧";
            }
            addNewCommand.Text = "新規銀行";
            modifyCommand.Text = "銀行変更";
            deleteCommand.Text = "銀行削除";
            duplicateCommand.Text = "新規銀行へ複写";
        }

        private void BankForm_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so the grid is only the initial active control; the handler
            // below then moves focus to the code box once the form is visible.
            ActiveControl = scrollWnd;
        }

        private void BankForm_Shown(object sender, EventArgs e)
        {
            beginCodeTextBox.Focus();
        }

        private void BankForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Enter before the code box does and runs the same
            // search as the show button.
            if ((e.KeyCode == Keys.Return) && beginCodeTextBox.Focused)
            {
                showButton_Click(this, null);
            }
        }

        private void BankForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled stops the carriage return from reaching the code box after
            // focus has moved on.
            if ((e.KeyChar == '\r') && beginCodeTextBox.Focused)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

		/// <summary>
		/// Looks up the row whose code equals the typed value, first with mode One and, when no
		/// rows come back, again with NextOrEqual; if both are empty the selection becomes null.
		/// The key object is filled in place by ReadSqlDataReader, and the reader is closed on
		/// every path before the grid is moved.
		/// </summary>
		private void showButton_Click(object sender, EventArgs e)
		{
			BANKREC key = new BANKREC();
            // The box allows four unsigned digits (at most 9999), so the cast to short cannot
            // overflow.
            key.bnkcod = (short)beginCodeTextBox.Value;
			bankMst.OpenSqlDataReader(OpenSqlDataReaderMode.One, dispOrder, key, 1);
			if (bankMst.SqlDataReaderHasRows)
				bankMst.ReadSqlDataReader(key);
			else
			{
				bankMst.CloseSqlDataReader();
				bankMst.OpenSqlDataReader(OpenSqlDataReaderMode.NextOrEqual, dispOrder, key, 1);
				if (bankMst.SqlDataReaderHasRows)
					bankMst.ReadSqlDataReader(key);
				else
					key = null;
			}
			bankMst.CloseSqlDataReader();
			scrollWnd.SelectedRowRecord = key;
			scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.Begin);
			scrollWnd.Focus();
		}

        private void scrollWnd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the grid means "change this bank" in list mode and "choose this bank"
                // in select mode, the same as a double click.
                if (!isSelectDialog)
                    editCommand_Click(modifyCommand, null);
                else
                    selectButton_Click(sender, null);
            }
        }

        private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int dataIndex = 0;
                int dataLevel = 0;
                Rectangle dataRect = new Rectangle();
                // Only the results 2 and 3 of GetPointDataInfo open the menu; other results leave
                // the click ignored.
                int areaFlag = scrollWnd.GetPointDataInfo(e.Location, ref dataIndex, ref dataLevel, ref dataRect);
                if (areaFlag == 2 || areaFlag == 3)
                {
                    BANKREC bankRec = new BANKREC();
                    // A selected row counts only if GetRecord still finds it through bankMst, so
                    // change, delete and copy are disabled when that lookup fails.
                    bool hasRecord = (scrollWnd.SelectedRowRecord != null && bankMst.GetRecord(bankRec, (BANKREC)scrollWnd.SelectedRowRecord));
                    modifyCommand.Enabled = hasRecord;
                    deleteCommand.Enabled = hasRecord;
                    duplicateCommand.Enabled = hasRecord;
                    editMenu.Show(scrollWnd, e.Location);
                }
            }
        }

        private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int dataIndex = 0;
                int dataLevel = 0;
                Rectangle dataRect = new Rectangle();
                int areaFlag = scrollWnd.GetPointDataInfo(e.Location, ref dataIndex, ref dataLevel, ref dataRect);
                if (areaFlag == 2 || areaFlag == 3)
                {
                    if (!isSelectDialog)
                        editCommand_Click(modifyCommand, null);
                    else
                        selectButton_Click(sender, null);
                }
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            BANKREC bankRec = new BANKREC();
            bool hasRecord = (scrollWnd.SelectedRowRecord != null && bankMst.GetRecord(bankRec, (BANKREC)scrollWnd.SelectedRowRecord));
            modifyCommand.Enabled = hasRecord;
            deleteCommand.Enabled = hasRecord;
            duplicateCommand.Enabled = hasRecord;
            // Same enabling rule as the right-click menu; the menu opens upward from the edit
            // button because the button sits in the bottom panel.
            editMenu.Show(bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            BankReport report = new BankReport();
            report.Print();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void selectButton_Click(object sender, EventArgs e)
        {
            BANKREC bankRec = new BANKREC();
            // Setting DialogResult to None keeps the modal dialog open when no valid row is
            // selected; OK closes it and SelectedRecord then gives the row.
            if (scrollWnd.SelectedRowRecord == null || !bankMst.GetRecord(bankRec, (BANKREC)scrollWnd.SelectedRowRecord))
                DialogResult = DialogResult.None;
            else
                DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
            {
                scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Outside);
                scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// Header cells move with horizontal scrolling through e.Offset.X but never vertically.
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
            {
                Rectangle frameRect = fieldInfo.FrameRect;
                Rectangle textRect = fieldInfo.TextRect;
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                // A width-0 column that starts inside the control is widened to the right edge:
                // Left 290 in a 700-pixel control gives a width of 410.
                if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    frameRect.Width = scrollWnd.Width - frameRect.Left;
                scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Outside);
                scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// Draws only the row-name frames, with no text; y advances by one row height per visible
        /// row.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            for (int nameLevel = e.DrawRange.Top; nameLevel < e.DrawRange.Bottom; nameLevel++)
            {
                foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameFields)
                {
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.Y += y;
                    textRect.Y += y;
                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Outside);
                }
                y += e.DrawRect.Height;
            }
        }

        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            for (int dataIndex = e.DrawRange.Top; dataIndex < e.DrawRange.Bottom; dataIndex++)
            {
                // GetRowRecord may return null; the frames are still drawn so empty rows look like
                // blank cells, and text is skipped further down.
                BANKREC bankRec = (BANKREC)scrollWnd.GetRowRecord(dataIndex);
                // A row is highlighted when it compares equal to the selected record in the
                // current display order.
                Brush backBrush = ((BankMst.Compare(dispOrder, bankRec, (BANKREC)scrollWnd.SelectedRowRecord) == 0) ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush);
                Brush textBrush = ((BankMst.Compare(dispOrder, bankRec, (BANKREC)scrollWnd.SelectedRowRecord) == 0) ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush);
                for (int i = 0; i < scrollWndField.DataFields.Count; i++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[i];
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += y;
                    textRect.X += e.Offset.X;
                    textRect.Y += y;
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.Outside);
                    if (bankRec != null)
                    {
                        // Only the code and name columns get text; the code is right-aligned, the
                        // name left-aligned, and the width-0 filler column stays empty.
                        switch (i)
                        {
                            case 0: scrollWnd.DrawText(e.Graphics, bankRec.bnkcod.ToString("0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false); break;
                            case 1: scrollWnd.DrawText(e.Graphics, bankRec.bnknam, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false); break;
                        }
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Reads at most e.RecordCount rows from the position and mode the ScrollWnd gives,
        /// stopping early when ReadSqlDataReader returns false, so the list may be shorter than
        /// asked for or empty.
        /// </summary>
        private List<object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e)
        {
            List<object> records = new List<object>();
            bankMst.OpenSqlDataReader(e.openMode, dispOrder, (BANKREC)e.Record, e.RecordCount);
            for (int i = 0; i < e.RecordCount; i++)
            {
                BANKREC bankRec = new BANKREC();
                if (!bankMst.ReadSqlDataReader(bankRec))
                    break;
                records.Add(bankRec);
            }
            bankMst.CloseSqlDataReader();
            return records;
        }

        private int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e)
        {
            return BankMst.Compare(dispOrder, (BANKREC)e.Record, (BANKREC)e.Record2);
        }

        /// <summary>
        /// One handler serves three menu items; the sender picks the edit mode, and any sender
        /// other than modifyCommand or duplicateCommand opens the dialog in NEW mode.
        /// </summary>
        private void editCommand_Click(object sender, EventArgs e)
        {
            BankDialog editDialog = new BankDialog();
            editDialog.EditMode = (sender == modifyCommand) ? EDITMODE.MODIFY : ((sender == duplicateCommand) ? EDITMODE.DUPLICATE : EDITMODE.NEW);
            editDialog.BankForm = this;
            editDialog.ShowDialog();
        }

        private void deleteCommand_Click(object sender, EventArgs e)
        {
            BANKREC bankRec = new BANKREC();
            // The selected row is looked up again so DeleteRecord receives the record as GetRecord
            // returns it, not the grid's cached copy.
            if (scrollWnd.SelectedRowRecord != null && bankMst.GetRecord(bankRec, (BANKREC)scrollWnd.SelectedRowRecord))
                DeleteRecord(bankRec);
        }

        /// <summary>
        /// 前のレコードが存在するかを判定する。
        /// </summary>
        /// <param name="keyRecord">現在位置のレコード</param>
        /// <returns>前のレコードが存在するか</returns>
        public bool HasPreviousRecord(BANKREC keyRecord)
        {
            // Asks for at most one record and only tests whether any came back; the reader is
            // closed before returning.
            bankMst.OpenSqlDataReader(OpenSqlDataReaderMode.Previous, dispOrder, keyRecord, 1);
            bool hasRecord = bankMst.SqlDataReaderHasRows;
            bankMst.CloseSqlDataReader();
            return hasRecord;
        }

        /// <summary>
        /// 次のレコードが存在するかを判定する。
        /// </summary>
        /// <param name="keyRecord">現在位置のレコード</param>
        /// <returns>次のレコードが存在するか</returns>
        public bool HasNextRecord(BANKREC keyRecord)
        {
            bankMst.OpenSqlDataReader(OpenSqlDataReaderMode.Next, dispOrder, keyRecord, 1);
            bool hasRecord = bankMst.SqlDataReaderHasRows;
            bankMst.CloseSqlDataReader();
            return hasRecord;
        }

        /// <summary>
        /// 選択しているレコードの位置を指定された方法で移動する。
        /// </summary>
        /// <param name="setMode">位置移動方法</param>
        public bool MoveSelectedRecord(SetViewRecordMode setMode)
        {
            return scrollWnd.MoveSelectedRowRecord(setMode);
        }

        /// <summary>
        /// レコードの更新を行う。
        /// </summary>
        /// <param name="bankRec">対象のレコード</param>
        /// <param name="exist">すでにレコードがある場合はtrue、新規に挿入する場合はfalse</param>
        /// <returns>成功ならtrueを返す。</returns>
        public bool UpdateRecord(BANKREC bankRec, bool exist)
        {
            // On a failed insert or update the error is shown and the grid's selection is left
            // unchanged.
            if (!exist)
            {
                if (!bankMst.InsertRecord(bankRec))
                {
                    ApplicationMessage.ShowErrorMessage("銀行レコードの追加ができません");
                    return false;
                }
            }
            else
            {
                if (!bankMst.UpdateRecord(bankRec))
                {
                    ApplicationMessage.ShowErrorMessage("銀行レコードの更新ができません");
                    return false;
                }
            }
            scrollWnd.SelectedRowRecord = bankRec;
            int dataIndex = scrollWnd.SelectedRowIndex;
            // An index of -1 means the record is not among the rows the grid holds, so the grid is
            // repositioned around it; otherwise the cached row at that index is replaced in place.
            if (dataIndex == -1)
                MoveSelectedRecord(SetViewRecordMode.Set);
            else
                scrollWnd.SetRowRecord(dataIndex, bankRec);
            return true;
        }

        /// <summary>
        /// レコードの削除を行う。
        /// </summary>
        /// <param name="bankRec">対象のレコード</param>
        /// <returns>成功ならtrueを返す。</returns>
        public bool DeleteRecord(BANKREC bankRec)
        {
            // Any answer other than Yes returns false without touching the database.
            if (ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」を削除しますか？", bankRec.bnkcod, bankRec.bnknam), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return false;
            if (!bankMst.DeleteRecord(bankRec))
            {
                ApplicationMessage.ShowErrorMessage("銀行レコードが削除ができません");
                return false;
            }
            // After a successful delete the selection is repositioned with Set so the grid stops
            // showing the removed row.
            MoveSelectedRecord(SetViewRecordMode.Set);
            return true;
        }

        #endregion
    }
}
