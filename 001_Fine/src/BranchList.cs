/*
 * Lists one bank's branch records in a ScrollWnd grid, with rows read from BranchMst on demand
 * through SQL data readers and painted through the grid's draw events. The constructor measures a
 * fixed-pitch font to turn field widths given in characters into pixel sizes for the grid. The
 * show button and ShowData select the first branch whose code is at or above the typed code, or
 * the last one below it. The edit menu, the edit button, Enter and double-click either open a
 * BranchDialog that is handed this control, or, once IsSelectDialog is set, raise
 * SelectButtonClick for the host instead.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    public partial class BranchList : UserControl
    {
        /// <summary>
        /// One BranchMst serves every query; each method opens a reader, reads and closes it before
        /// returning, so the next open starts from a closed reader.
        /// </summary>
        private BranchMst branchMst = new BranchMst();

        private bool isSelectDialog = false;
        /// <summary>
        /// Setter only: it shows or hides the select and cancel buttons and makes Enter and
        /// double-click select a record instead of opening the editor.
        /// </summary>
        public bool IsSelectDialog { set { this.isSelectDialog = value; this.selectButton.Visible = this.cancelButton.Visible = value; } }

        /// <summary>
        /// Copied into every key record before a query, so reads, lookups and new dialogs all use
        /// this bank code; it is 0 until BankCode is set.
        /// </summary>
        private short bnkcod = 0;
        public short BankCode { set { this.bnkcod = value; } }

        public event EventHandler SelectButtonClick = null;
        public event EventHandler CancelButtonClick = null;

        /// <summary>
        /// Display order passed to every reader and to Compare; nothing here changes it from 0.
        /// </summary>
        private int dispOrder = 0;

        /// <summary>
        /// Null when no row is selected or the selected record is not a BRANCHREC.
        /// </summary>
        public BRANCHREC SelectedRecord { get { return this.scrollWnd.SelectedRowRecord as BRANCHREC; } }

        private Font drawFont;

        ScrollWndField scrollWndField;

        public BranchList()
        {
            InitializeComponent();
            
            // The select command is built once, before any reader is opened.
            branchMst.CreateSelectCommandString("bnkcod");

            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
            Graphics g = this.scrollWnd.CreateGraphics();
            // One character's width is the difference between "MM" and "M", which cancels the
            // padding MeasureString adds; if "M" measured 15 and "MM" 23, each column unit would
            // be 8 pixels.
            int columnWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // Row and header height is 1.4 times the text height plus 1; a text height of 15 gives
            // 15*14/10+1 = 22.
            int headerHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;

            scrollWndField = new ScrollWndField(columnWidth, headerHeight);

            // Widths are in character units: code 7, name 21, and a last field of width 0 that the
            // draw handlers stretch to the right edge.
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, "", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 21, 1, 0.5, 0, 0.5, 0, "支店名", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);

            // Data rows reuse the title widths so cells line up under their headings.
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "コード", true);
            scrollWndField.AddDataField("H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, "支店名", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

            // Must run after every field is added and before NameWidth and DataWidth are read
            // below.
            scrollWndField.RecalcLayout();

            this.scrollWnd.HeaderHeight = headerHeight;
            this.scrollWnd.NameWidth = scrollWndField.NameWidth;
            this.scrollWnd.DataUnitWidth = columnWidth;
            this.scrollWnd.DataUnitHeight = headerHeight;
            // Width is DataWidth divided by the unit width, rounded up: 225 pixels with 8-pixel
            // units gives 224/8+1 = 29. Height is Int32.MaxValue because the row count is not
            // known in advance.
            this.scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, Int32.MaxValue);
        }

        private void BranchList_Load(object sender, EventArgs e)
        {
            this.ActiveControl = this.scrollWnd;
        }

        private void showButton_Click(object sender, EventArgs e)
        {
            BRANCHREC findRec = new BRANCHREC();
            findRec.bnkcod = bnkcod;
            findRec.bbrcod = (short)beginCodeTextBox.Value;
            // Looks for the first record at or after the key and reads it back into findRec.
            branchMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetFirstOrGreaterRecord, dispOrder, findRec, 1);
            if (branchMst.SqlDataReaderHasRows)
                branchMst.ReadSqlDataReader(findRec);
            else
            {
                // The first reader is closed before the second opens; with no record at or after
                // the code, the last one at or before it is taken, and findRec becomes null when
                // neither exists.
                branchMst.CloseSqlDataReader();
                branchMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetLastOrLessRecord, dispOrder, findRec, 1);
                if (branchMst.SqlDataReaderHasRows)
                    branchMst.ReadSqlDataReader(findRec);
                else
                    findRec = null;
            }
            branchMst.CloseSqlDataReader();

            scrollWnd.SelectedRowRecord = findRec;
            scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.MoveFirstPage);
            scrollWnd.Focus();
        }

        private void beginCodeTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the code box acts like the show button.
            if (e.KeyCode == System.Windows.Forms.Keys.Return) this.showButton_Click(this, null);
        }

        private void scrollWnd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the grid opens the editor in modify mode, or selects the record in
            // select-dialog mode.
            if (e.KeyCode == Keys.Return)
            {
                if (!this.isSelectDialog)
                    this.editCommand_Click(this.modifyCommand, null);
                else
                    this.selectButton_Click(sender, null);
            }
        }

        private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int rowIndex = 0;
                int colIndex = 0;
                Rectangle dataRect = Rectangle.Empty;

                // The menu only opens over a name or data cell, codes 2 and 3; codes 0 and 1 do
                // nothing.
                switch (this.scrollWnd.GetPointDataInfo(e.Location, ref rowIndex, ref colIndex, ref dataRect))
                {
                    case 0: // なし
                    case 1: // 名なし
                        break;
                    case 2: // 名
                    case 3: // データ
                        BRANCHREC findRec = new BRANCHREC();
                        // The selected row is reread from the table, so modify, delete and
                        // duplicate are enabled only if it still exists; add new is not touched
                        // here.
                        bool exist = this.scrollWnd.SelectedRowRecord != null && branchMst.GetRecord(findRec, this.scrollWnd.SelectedRowRecord as BRANCHREC);
                        this.modifyCommand.Enabled = exist;
                        this.deleteCommand.Enabled = exist;
                        this.duplicateCommand.Enabled = exist;
                        this.editMenu.Show(this.scrollWnd, e.Location);
                        break;
                }
            }
        }

        private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int rowIndex = 0;
                int colIndex = 0;
                Rectangle dataRect = Rectangle.Empty;

                switch (this.scrollWnd.GetPointDataInfo(e.Location, ref rowIndex, ref colIndex, ref dataRect))
                {
                    case 0: // なし
                    case 1: // 名なし
                        break;
                    case 2: // 名
                    case 3: // データ
                        if (!this.isSelectDialog)
                            this.editCommand_Click(this.modifyCommand, null);
                        else
                            this.selectButton_Click(sender, null);
                        break;
                }
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            BRANCHREC findRec = new BRANCHREC();
            bool exist = this.scrollWnd.SelectedRowRecord != null && branchMst.GetRecord(findRec, this.scrollWnd.SelectedRowRecord as BRANCHREC);
            this.modifyCommand.Enabled = exist;
            this.deleteCommand.Enabled = exist;
            this.duplicateCommand.Enabled = exist;
            // Opens the same menu above the edit button.
            this.editMenu.Show(this.bottomPanel, this.editButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void selectButton_Click(object sender, EventArgs e)
        {
            BRANCHREC findRec = new BRANCHREC();
            // Nothing is raised when there is no selection or the selected record is no longer in
            // the table.
            if (this.scrollWnd.SelectedRowRecord == null || !branchMst.GetRecord(findRec, this.scrollWnd.SelectedRowRecord as BRANCHREC))
                return;
            if (this.SelectButtonClick != null)
                this.SelectButtonClick(sender, e);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (this.CancelButtonClick != null)
                this.CancelButtonClick(sender, e);
        }

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
            {
                scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.FillFrame);
                scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
            {
                Rectangle frameRect = fieldInfo.FrameRect;
                Rectangle textRect = fieldInfo.TextRect;

                // Headers follow horizontal scrolling only; their Y stays fixed.
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                // The zero-width last title fills the space left: with Left 300 in a 636-pixel
                // control its width becomes 336.
                if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    frameRect.Width = scrollWnd.Width - frameRect.Left;

                scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.FillFrame);
                scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }
        
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // Each visible row is drawn one DrawRect.Height below the one before, starting at
            // DrawRect.Y; name cells get only a filled frame.
            int top = e.DrawRect.Y;

            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                for (int fieldIndex = 0; fieldIndex < scrollWndField.NameFields.Count; fieldIndex++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[fieldIndex];
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;

                    frameRect.Y += top;
                    textRect.Y += top;

                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.FillFrame);
                }

                top += e.DrawRect.Height;
            }
        }

        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int top = e.DrawRect.Y;

            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                // rec can be null, in which case the row's frames are painted with no text.
                BRANCHREC rec = scrollWnd.GetRowRecord(rowIndex) as BRANCHREC;

                // The row equal to the selected record under the display order gets the cursor
                // colours.
                Brush backBrush = BranchMst.Compare(dispOrder, rec, scrollWnd.SelectedRowRecord as BRANCHREC) == 0 ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
                Brush textBrush = BranchMst.Compare(dispOrder, rec, scrollWnd.SelectedRowRecord as BRANCHREC) == 0 ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;

                for (int fieldIndex = 0; fieldIndex < scrollWndField.DataFields.Count; fieldIndex++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[fieldIndex];
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    
                    frameRect.X += e.Offset.X;
                    frameRect.Y += top;
                    textRect.X += e.Offset.X;
                    textRect.Y += top;
                    // Same stretching of the zero-width last field as in the header.
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        frameRect.Width = scrollWnd.Width - frameRect.Left;

                    scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.FillFrame);

                    if (rec != null)
                    {
                        // Field 0 holds the code aligned right and field 1 the name aligned left;
                        // the stretched third field gets only its background.
                        switch (fieldIndex)
                        {
                            case 0:
                                scrollWnd.DrawText(e.Graphics, rec.bbrcod.ToString("0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 1:
                                scrollWnd.DrawText(e.Graphics, rec.bbrnam, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                break;
                        }
                    }
                }

                top += e.DrawRect.Height;
            }
        }

        private List<object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e)
        {
            List<object> rows = new List<object>();

            // A null key becomes an empty record, and its bank code is always set, so every fetch
            // runs with this control's bank.
            if (e.Record == null)
                e.Record = new BRANCHREC();

            ((BRANCHREC)e.Record).bnkcod = this.bnkcod;

            // Open mode and record count come from the grid; the loop stops when the reader runs
            // out, so fewer rows than RecordCount, or none, can be returned.
            branchMst.OpenSqlDataReader(e.openMode, dispOrder, e.Record as BRANCHREC, e.RecordCount);

            for (int index = 0; index < e.RecordCount; index++)
            {
                BRANCHREC rec = new BRANCHREC();
                if (!branchMst.ReadSqlDataReader(rec))
                    break;
                rows.Add(rec);
            }

            branchMst.CloseSqlDataReader();
            return rows;
        }

        private int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e)
        {
            // The grid orders and matches rows with the same comparison the draw handler uses for
            // the cursor row.
            return BranchMst.Compare(dispOrder, e.Record as BRANCHREC, e.Record2 as BRANCHREC);
        }

        private void editCommand_Click(object sender, EventArgs e)
        {
            BranchDialog dialog = new BranchDialog(this.bnkcod);
            // EditMode is 1 for modify, 2 for duplicate and 0 for add new; Enter and double-click
            // pass modifyCommand, so they give 1.
            dialog.EditMode = sender == this.modifyCommand ? 1 : sender == this.duplicateCommand ? 2 : 0;
            dialog.BranchList = this;
            dialog.ShowDialog();
        }

        private void deleteCommand_Click(object sender, EventArgs e)
        {
            BRANCHREC bankRec = new BRANCHREC();
            // The record is reread so the confirmation and the delete use the table's current
            // values.
            if (this.scrollWnd.SelectedRowRecord != null && branchMst.GetRecord(bankRec, this.scrollWnd.SelectedRowRecord as BRANCHREC))
                this.DeleteRecord(bankRec);
        }

        public Size GetSelectDialogClientSize()
        {
            // Height adds both panels to the size the grid asks for.
            Size size = scrollWnd.GetNeedSize(0, 16);
            size.Height += topPanel.Height + bottomPanel.Height;
            return size;
        }

        public void ShowData()
        {
            // Resetting the start code to 0 selects the first branch with code 0 or above.
            this.beginCodeTextBox.Value = 0;
            this.showButton_Click(null, EventArgs.Empty);
            this.beginCodeTextBox.Focus();
        }

        public bool HasPreviousRecord(BRANCHREC keyRecord)
        {
            // Probes for one record before the key; only whether a row exists is returned.
            branchMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetBackwardsRecord, dispOrder, keyRecord, 1);
            bool success = branchMst.SqlDataReaderHasRows;
            branchMst.CloseSqlDataReader();
            return success;
        }

        public bool HasNextRecord(BRANCHREC keyRecord)
        {
            // Same probe for a record after the key.
            branchMst.OpenSqlDataReader(OpenSqlDataReaderMode.GetForwardRecord, dispOrder, keyRecord, 1);
            bool success = branchMst.SqlDataReaderHasRows;
            branchMst.CloseSqlDataReader();
            return success;
        }

        public bool MoveSelectedRecord(SetViewRecordMode setMode)
        {
            return scrollWnd.MoveSelectedRowRecord(setMode);
        }

        public bool UpdateRecord(BRANCHREC branchRec, bool exist)
        {
            // exist chooses insert or update; on failure a message is shown and the grid is left
            // unchanged.
            if (!exist)
            {
                if (!branchMst.InsertRecord(branchRec))
                {
                    ApplicationMessage.ShowErrorMessage("銀行支店レコードの追加ができません");
                    return false;
                }
            }
            else
            {
                if (!branchMst.UpdateRecord(branchRec))
                {
                    ApplicationMessage.ShowErrorMessage("銀行支店レコードの更新ができません");
                    return false;
                }
            }
            // The saved record becomes the selection; if that row is loaded it is replaced in
            // place, otherwise the grid is repositioned with MoveLastPage.
            scrollWnd.SelectedRowRecord = branchRec;
            int index = this.scrollWnd.SelectedRowIndex;
            if (index == -1)
                this.MoveSelectedRecord(SetViewRecordMode.MoveLastPage);
            else
                this.scrollWnd.SetRowRecord(index, branchRec);
            return true;
        }

        public bool DeleteRecord(BRANCHREC branchRec)
        {
            // Any answer other than Yes cancels and returns false.
            if (ApplicationMessage.ConfirmExecution(String.Format("「{0} {1}」を削除しますか？", branchRec.bbrcod, branchRec.bbrnam), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return false;

            if (!branchMst.DeleteRecord(branchRec))
            {
                ApplicationMessage.ShowErrorMessage("銀行支店レコードが削除ができません");
                return false;
            }

            // After a delete the grid is repositioned with MoveLastPage.
            this.MoveSelectedRecord(SetViewRecordMode.MoveLastPage);
            return true;
        }
    }
}
