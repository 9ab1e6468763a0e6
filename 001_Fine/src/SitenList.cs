/*
 * Shows the SITENREC rows that match one tskkbn and tskcod pair in a scrolling grid, and adds,
 * changes, duplicates and deletes them. The constructor builds the column layout. After that the
 * scroll window only calls back into this control: GetRowRecordSet fetches rows by key,
 * CompareRowRecord orders them, and the Draw handlers paint headers and cells. Every database
 * access goes through the one sitenMst object, and each method opens, reads and closes its reader
 * before it returns. Set TorisakiKubun and TorisakiCode before calling ShowData, because every
 * query copies those values into its key record. In select-dialog mode, Enter and double-click
 * raise SelectButtonClick instead of opening the edit dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;


using SD = System.Drawing;

namespace Fine
{
    public class SitenList : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set only through IsSelectDialog. It decides whether Enter and double-click select the
        /// row or open the modify dialog.
        /// </summary>
        private bool isSelectDialog;
        /// <summary>
        /// Filter key, copied into every key record before a query, so each read and probe stays
        /// within one tskkbn and tskcod pair.
        /// </summary>
        private byte tskkbn;
        private string tskcod = "";
        /// <summary>
        /// Passed to every reader open and every Compare call, so fetching, highlighting and
        /// ordering all use the same order.
        /// </summary>
        private int dispOrder;
        /// <summary>
        /// Shared by every query in this control. Each method closes its reader before returning,
        /// so only one reader is open at a time.
        /// </summary>
        private SitenMst sitenMst = new SitenMst();
        /// <summary>
        /// Fixed-pitch font. The grid unit sizes in the constructor are measured with it, and all
        /// cell and header text is drawn with it.
        /// </summary>
        private System.Drawing.Font drawFont;
        private FenviVan.ScrollWndField scrollWndField;

        public bool IsSelectDialog
        {
            // Chained assignment: the flag and the visibility of both dialog buttons always change
            // together.
            set { isSelectDialog = selectButton.Visible = cancelButton.Visible = value; }
        }

        public byte TorisakiKubun
        {
            set { tskkbn = value; }
        }

        public string TorisakiCode
        {
            set { tskcod = value; }
        }

        public event System.EventHandler SelectButtonClick;
        public event System.EventHandler CancelButtonClick;

        /// <summary>
        /// Null when no row is selected, since casting a null reference yields null.
        /// </summary>
        public SITENREC SelectedRecord { get { return (SITENREC)scrollWnd.SelectedRowRecord; } }

        public SitenList()
        {
            InitializeComponent();
            // Prepares the select command on the two filter columns that every key record carries.
            sitenMst.CreateSelectCommandString(new string[] { "tskkbn", "tskcod" });

            drawFont = FenviVan.ApplicationFont.CreateFixedPitchFont(new System.Drawing.Font("MS ゴシック", 11, SD.GraphicsUnit.Point));
            SD.Graphics gr = scrollWnd.CreateGraphics();
            // The width of "MM" minus the width of "M" gives one character advance without the
            // padding that MeasureString adds. For example, 22 − 14 = 8 pixels per unit.
            int unitWidth = (int)gr.MeasureString("MM", drawFont).Width - (int)gr.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the text height plus 1, in integer math. For example, 15 *
            // 14 / 10 + 1 = 22.
            int unitHeight = (int)gr.MeasureString("M", drawFont).Height * 14 / 10 + 1;

            scrollWndField = new FenviVan.ScrollWndField(unitWidth, unitHeight);

            // タイトル
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, "", true);
            // Widths are in character units: 7 for the code and 41 for the name. The trailing
            // width 0 marks a filler column that the draw handlers stretch to the right edge.
            scrollWndField.AddDataTitleField("H", 0, 0, 7, 1, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, "支店名", true);			
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);

            // データ
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            // The data fields mirror the title fields so the columns line up. Indexes 0 and 1 are
            // the ones the switch in scrollWnd_DrawData draws text for.
            scrollWndField.AddDataField("H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, "コード", true);
            scrollWndField.AddDataField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "支店名", true);			
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

            // Must run before NameWidth and DataWidth are read below.
            scrollWndField.RecalcLayout();

            scrollWnd.HeaderHeight = unitHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = unitWidth;
            scrollWnd.DataUnitHeight = unitHeight;
            // Rounds the pixel width up to whole units. With DataWidth 401 and unit 8, (400 / 8) +
            // 1 = 51. With 400, it gives 50. The height Int32.MaxValue leaves the row count open,
            // so rows come only through GetRowRecordSet.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, Int32.MaxValue);
        }

        private void SitenList_Load(object sender, System.EventArgs e)
        {
            this.ActiveControl = scrollWnd;
        }

        private void showButton_Click(object sender, System.EventArgs e)
        {
            // The key combines the current filter with the typed start code. The text box allows
            // at most four digits, so the value fits in a short.
            SITENREC keyRecord = new SITENREC();
            keyRecord.tskkbn = tskkbn;
            keyRecord.tskcod = tskcod;
            keyRecord.stncod = (short)beginCodeTextBox.Value;

            // Looks for the first record at or after the typed code. If there is none, it falls
            // back to the last record. If even that is missing, keyRecord becomes null and the
            // selection is cleared.
            sitenMst.OpenSqlDataReader(OpenSqlDataReaderMode.GreaterThanEqual, dispOrder, keyRecord, 1);
            if (sitenMst.SqlDataReaderHasRows)
            {
                // Overwrites keyRecord with the row found, so the selection holds the full stored
                // record and not just the typed key.
                sitenMst.ReadSqlDataReader(keyRecord);
            }
            else
            {
                // Closed before reopening because sitenMst holds only one reader.
                sitenMst.CloseSqlDataReader();
                sitenMst.OpenSqlDataReader(OpenSqlDataReaderMode.Last, dispOrder, keyRecord, 1);
                if (sitenMst.SqlDataReaderHasRows)
                {
                    sitenMst.ReadSqlDataReader(keyRecord);
                }
                else
                {
                    keyRecord = null;
                }
            }
            sitenMst.CloseSqlDataReader();

            scrollWnd.SelectedRowRecord = keyRecord;
            scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.Seek);
            scrollWnd.Focus();
        }

        private void SitenList_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return && beginCodeTextBox.Focused)
            {
                showButton_Click(this, null);
            }
        }

        private void scrollWnd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!isSelectDialog)
                {
                    // Passing modifyCommand as the sender makes editCommand_Click open the dialog
                    // in MODIFY mode.
                    editCommand_Click(modifyCommand, null);
                }
                else
                {
                    selectButton_Click(sender, null);
                }
            }
        }

        private void scrollWnd_MouseClick(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int rowIndex = 0;
                int colIndex = 0;
                Rectangle rowRect = new Rectangle();
                int pointInfo = scrollWnd.GetPointDataInfo(e.Location, ref rowIndex, ref colIndex, ref rowRect);
                // The menu opens only for point results 2 and 3; the double-click handler uses the
                // same test.
                if (pointInfo == 2 || pointInfo == 3)
                {
                    SITENREC cur = new SITENREC();
                    // Modify, delete and duplicate are enabled only when a row is selected and
                    // GetRecord succeeds for it. Add-new stays enabled either way.
                    bool canEdit = scrollWnd.SelectedRowRecord != null && sitenMst.GetRecord(cur, (SITENREC)scrollWnd.SelectedRowRecord);
                    modifyCommand.Enabled = canEdit;
                    deleteCommand.Enabled = canEdit;
                    duplicateCommand.Enabled = canEdit;

                    editMenu.Show(scrollWnd, e.Location);
                }
            }
        }

        private void scrollWnd_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int rowIndex = 0;
                int colIndex = 0;
                Rectangle rowRect = new Rectangle();
                int pointInfo = scrollWnd.GetPointDataInfo(e.Location, ref rowIndex, ref colIndex, ref rowRect);
                if (pointInfo == 2 || pointInfo == 3)
                {
                    if (!isSelectDialog)
                    {
                        editCommand_Click(modifyCommand, null);
                    }
                    else
                    {
                        selectButton_Click(sender, null);
                    }
                }
            }
        }

        private void editButton_Click(object sender, System.EventArgs e)
        {
            SITENREC cur = new SITENREC();
            bool canEdit = scrollWnd.SelectedRowRecord != null && sitenMst.GetRecord(cur, (SITENREC)scrollWnd.SelectedRowRecord);
            modifyCommand.Enabled = canEdit;
            deleteCommand.Enabled = canEdit;
            duplicateCommand.Enabled = canEdit;

            // Opens upward, because the edit button sits in the panel docked to the bottom.
            editMenu.Show(bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void selectButton_Click(object sender, System.EventArgs e)
        {
            SITENREC cur = new SITENREC();
            // With no selection, or when GetRecord fails for it, no event is raised.
            if (scrollWnd.SelectedRowRecord == null || !sitenMst.GetRecord(cur, (SITENREC)scrollWnd.SelectedRowRecord))
            {
                return;
            }

            if (SelectButtonClick != null)
                SelectButtonClick(sender, e);
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            if (CancelButtonClick != null)
                CancelButtonClick(sender, e);
        }

        private void scrollWnd_DrawHeaderName(object sender, FenviVan.ScrollWndEventArgs e)
        {
            foreach (FenviVan.ScrollWndField.FIELDINFO f in scrollWndField.NameTitleFields)
            {
                // Drawn without e.Offset, so the name column header stays fixed while the data
                // header below scrolls sideways.
                scrollWnd.DrawFrame(e.Graphics, f.FrameRect, MyApplication.TitleBackBrush, null);
                scrollWnd.DrawText(e.Graphics, f.Text, drawFont, MyApplication.TitleTextBrush, f.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }
        private void scrollWnd_DrawHeader(object sender, FenviVan.ScrollWndEventArgs e)
        {
            foreach (FenviVan.ScrollWndField.FIELDINFO f in scrollWndField.DataTitleFields)
            {
                Rectangle frameRect = f.FrameRect;
                Rectangle textRect = f.TextRect;
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;

                // A zero-width field is stretched to the control's right edge when its left edge
                // is inside the control. For example, left 400 in a 636-wide window gets width
                // 236.
                if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    frameRect.Width = scrollWnd.Width - frameRect.Left;

                scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null);
                scrollWnd.DrawText(e.Graphics, f.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        private void scrollWnd_DrawDataName(object sender, FenviVan.ScrollWndEventArgs e)
        {
            // Rows are stacked from DrawRect.Y, one DrawRect.Height apart. The name column gets
            // only background frames and no text.
            int top = e.DrawRect.Y;
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; ++rowIndex)
            {
                for (int nameFieldIndex = 0; nameFieldIndex < scrollWndField.NameFields.Count; ++nameFieldIndex)
                {
                    FenviVan.ScrollWndField.FIELDINFO f = scrollWndField.NameFields[nameFieldIndex];
                    Rectangle frameRect = f.FrameRect;
                    Rectangle textRect = f.TextRect;
                    frameRect.Y += top;
                    textRect.Y += top;
                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null);
                }
                top += e.DrawRect.Height;
            }
        }
        private void scrollWnd_DrawData(object sender, FenviVan.ScrollWndEventArgs e)
        {
            int top = e.DrawRect.Y;
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; ++rowIndex)
            {
                // rec can be null. Its frame is still painted, but the text is skipped below.
                SITENREC rec = (SITENREC)scrollWnd.GetRowRecord(rowIndex);
                // The row that compares equal to the selection gets the cursor brushes; every
                // other row gets the data brushes.
                System.Drawing.Brush backBrush = (SitenMst.Compare(dispOrder, rec, (SITENREC)scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush);
                System.Drawing.Brush textBrush = (SitenMst.Compare(dispOrder, rec, (SITENREC)scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush);

                for (int dataFiledIndex = 0; dataFiledIndex < scrollWndField.DataFields.Count; ++dataFiledIndex)
                {
                    FenviVan.ScrollWndField.FIELDINFO f = scrollWndField.DataFields[dataFiledIndex];
                    Rectangle frameRect = f.FrameRect;
                    Rectangle textRect = f.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += top;
                    textRect.X += e.Offset.X;
                    textRect.Y += top;

                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }

                    scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null);

                    if (rec != null)
                    {
                        // Index 0 draws the code right-aligned and index 1 draws the name
                        // left-aligned. The filler column gets a frame only.
                        switch (dataFiledIndex)
                        {
                            case 0://コード
                                scrollWnd.DrawText(e.Graphics, rec.stncod.ToString("0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 1://支店名
                                scrollWnd.DrawText(e.Graphics, rec.stnnam, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                break;
                        }
                    }
                }
                top += e.DrawRect.Height;
            }
        }
        private  List<object> scrollWnd_GetRowRecordSet(System.Object sender, FenviVan.ScrollWndEventArgs e)
        {
            List<object> ret = new List<object>();
            // A null key means the window has no position yet, so the query uses a blank record
            // carrying only the filter.
            if (e.Record == null)
                e.Record = new SITENREC();
            ((SITENREC)e.Record).tskkbn = tskkbn;
            ((SITENREC)e.Record).tskcod = tskcod;

            // e.openMode chooses the direction of the read. The loop stops early when the reader
            // runs out, so the list may hold fewer than RecordCount rows, or none.
            sitenMst.OpenSqlDataReader(e.openMode, dispOrder, (SITENREC)e.Record, e.RecordCount);
            for (int i = 0; i < e.RecordCount; ++i)
            {
                SITENREC rec = new SITENREC();
                if (!sitenMst.ReadSqlDataReader(rec))
                    break;
                ret.Add(rec);
            }
            sitenMst.CloseSqlDataReader();
            return ret;
        }
        private int scrollWnd_CompareRowRecord(System.Object sender, FenviVan.ScrollWndEventArgs e)
        {
            // Uses the same comparer as the row highlight, so the window's ordering and its idea
            // of the selected row agree.
            return SitenMst.Compare(dispOrder, (SITENREC)e.Record, (SITENREC)e.Record2);
        }

        private void editCommand_Click(object sender, System.EventArgs e)
        {
            SitenDialog dialog = new SitenDialog(tskkbn, tskcod);
            // The sender picks the mode: modifyCommand gives MODIFY, duplicateCommand gives
            // DUPLICATE, and anything else, such as addNewCommand, gives NEW.
            dialog.EditMode = sender == modifyCommand ? EDITMODE.MODIFY : (sender == duplicateCommand ? EDITMODE.DUPLICATE : EDITMODE.NEW);
            // Gives the dialog this list, so it can reach the public methods below.
            dialog.SitenList = this;
            dialog.ShowDialog();
        }

        private void deleteCommand_Click(object sender, System.EventArgs e)
        {
            SITENREC cur = new SITENREC();
            // Passes cur, the copy filled by GetRecord, rather than the object held by the window.
            if (scrollWnd.SelectedRowRecord != null && sitenMst.GetRecord(cur, (SITENREC)scrollWnd.SelectedRowRecord))
                DeleteRecord(cur);
        }

        public System.Drawing.Size GetSelectDialogClientSize()
        {
            // Adds both panel heights to the size the scroll window needs, so a hosting dialog
            // fits the whole control.
            System.Drawing.Size sz = scrollWnd.GetNeedSize(0, 16);
            sz.Height += topPanel.Height + bottomPanel.Height;
            return sz;
        }

        public void ShowData()
        {
            // Resetting to 0 makes the seek start from the lowest code. Focus then moves back to
            // the text box, after showButton_Click has focused the grid.
            beginCodeTextBox.Value = 0;
            showButton_Click(null, System.EventArgs.Empty);
            beginCodeTextBox.Focus();
        }

        public bool HasPreviousRecord(SITENREC keyRecord)
        {
            // Opens with a count of 1 and only checks HasRows. Nothing is read; the reader is
            // closed right away.
            sitenMst.OpenSqlDataReader(OpenSqlDataReaderMode.LessThan, dispOrder, keyRecord, 1);
            bool ret = sitenMst.SqlDataReaderHasRows;
            sitenMst.CloseSqlDataReader();
            return ret;
        }

        public bool HasNextRecord(SITENREC keyRecord)
        {
            sitenMst.OpenSqlDataReader(OpenSqlDataReaderMode.GreaterThan, dispOrder, keyRecord, 1);
            bool ret = sitenMst.SqlDataReaderHasRows;
            sitenMst.CloseSqlDataReader();
            return ret;
        }

        public bool MoveSelectedRecord(SetViewRecordMode setMode)
        {
            return scrollWnd.MoveSelectedRowRecord(setMode);
        }

        /// <summary>
        /// exist chooses update or insert. On failure, an error is shown and false is returned, and
        /// the selection is left unchanged.
        /// </summary>
        public bool UpdateRecord(SITENREC sitenRec, bool exist)
        {
            if (!exist)
            {
                if (!sitenMst.InsertRecord(sitenRec))
                {
                    ApplicationMessage.ShowErrorMessage("支店レコードの追加ができません");
                    return false;
                }
            }
            else
            {
                if (!sitenMst.UpdateRecord(sitenRec))
                {
                    ApplicationMessage.ShowErrorMessage("支店レコードの更新ができません");
                    return false;
                }
            }
            scrollWnd.SelectedRowRecord = sitenRec;
            int rowIndex = scrollWnd.SelectedRowIndex;
            // -1 means the saved record is not among the rows the window holds, so the window
            // repositions. Otherwise the row is replaced in place and redrawn with the new values.
            if (rowIndex == -1)
            {
                MoveSelectedRecord(SetViewRecordMode.RelativeTop);
            }
            else
            {
                scrollWnd.SetRowRecord(rowIndex,sitenRec);
            }
            return true;
        }

        public bool DeleteRecord(SITENREC sitenRec)
        {
            // Any answer other than Yes returns false without touching the database.
            if (ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」を削除しますか？", sitenRec.stncod, sitenRec.stnnam), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }

            if (!sitenMst.DeleteRecord(sitenRec))
            {
                ApplicationMessage.ShowErrorMessage("支店レコードが削除ができません");
                return false;
            }
            // The selection still refers to the deleted record while the window repositions with
            // RelativeTop.
            MoveSelectedRecord(SetViewRecordMode.RelativeTop);
            return true;
        }

        #region コンポーネント デザイナで生成されたコード 
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// Creates the child controls and hooks up every scroll window event. Renaming a handler
		/// above means updating its hookup here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.topPanel = new System.Windows.Forms.Panel();
			this.beginCodeTextBox = new FenviVan.NumericTextBox();
			this.showButton = new System.Windows.Forms.Button();
			this.beginCodeLabel = new System.Windows.Forms.Label();
			this.editMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addNewCommand = new System.Windows.Forms.ToolStripMenuItem();
			this.modifyCommand = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCommand = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.duplicateCommand = new System.Windows.Forms.ToolStripMenuItem();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.selectButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.topPanel.SuspendLayout();
			this.editMenu.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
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
			this.scrollWnd.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.scrollWnd.Name = "scrollWnd";
			this.scrollWnd.NameWidth = 200;
			this.scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.scrollWnd.SelectedColumnIndex = -1;
			this.scrollWnd.SelectedColumnRecord = null;
			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.SelectedRowRecord = null;
			this.scrollWnd.Size = new System.Drawing.Size(636, 324);
			this.scrollWnd.TabIndex = 1;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseDoubleClick);
			this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scrollWnd_MouseClick);
			this.scrollWnd.GetRowRecordSet += new FenviVan.ScrollWnd.GetRowRecordSetEventHandler(this.scrollWnd_GetRowRecordSet);
			this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			this.scrollWnd.CompareRowRecord += new FenviVan.ScrollWnd.CompareRowRecordEventHandler(this.scrollWnd_CompareRowRecord);
			this.scrollWnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scrollWnd_KeyDown);
			this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.SystemColors.Control;
			this.topPanel.Controls.Add(this.beginCodeTextBox);
			this.topPanel.Controls.Add(this.showButton);
			this.topPanel.Controls.Add(this.beginCodeLabel);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(636, 30);
			this.topPanel.TabIndex = 0;
			// 
			// beginCodeTextBox
			// 
			this.beginCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.beginCodeTextBox.Format = "####";
			this.beginCodeTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.beginCodeTextBox.Location = new System.Drawing.Point(531, 4);
			this.beginCodeTextBox.MaxLength = 4;
			this.beginCodeTextBox.Name = "beginCodeTextBox";
			this.beginCodeTextBox.Size = new System.Drawing.Size(47, 22);
			this.beginCodeTextBox.TabIndex = 1;
			this.beginCodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.beginCodeTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// showButton
			// 
			this.showButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.showButton.Location = new System.Drawing.Point(581, 3);
			this.showButton.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.showButton.Name = "showButton";
			this.showButton.Size = new System.Drawing.Size(50, 24);
			this.showButton.TabIndex = 2;
			this.showButton.Text = "表示";
			this.showButton.UseVisualStyleBackColor = true;
			this.showButton.Click += new System.EventHandler(this.showButton_Click);
			// 
			// beginCodeLabel
			// 
			this.beginCodeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.beginCodeLabel.AutoSize = true;
			this.beginCodeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.beginCodeLabel.Location = new System.Drawing.Point(460, 8);
			this.beginCodeLabel.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.beginCodeLabel.Name = "beginCodeLabel";
			this.beginCodeLabel.Size = new System.Drawing.Size(67, 15);
			this.beginCodeLabel.TabIndex = 0;
			this.beginCodeLabel.Text = "表示開始";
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
			this.editMenu.Size = new System.Drawing.Size(161, 98);
			// 
			// addNewCommand
			// 
			this.addNewCommand.Name = "addNewCommand";
			this.addNewCommand.Size = new System.Drawing.Size(160, 22);
			this.addNewCommand.Text = "新規支店";
			this.addNewCommand.Click += new System.EventHandler(this.editCommand_Click);
			// 
			// modifyCommand
			// 
			this.modifyCommand.Name = "modifyCommand";
			this.modifyCommand.Size = new System.Drawing.Size(160, 22);
			this.modifyCommand.Text = "支店変更";
			this.modifyCommand.Click += new System.EventHandler(this.editCommand_Click);
			// 
			// deleteCommand
			// 
			this.deleteCommand.Name = "deleteCommand";
			this.deleteCommand.Size = new System.Drawing.Size(160, 22);
			this.deleteCommand.Text = "支店削除";
			this.deleteCommand.Click += new System.EventHandler(this.deleteCommand_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
			// 
			// duplicateCommand
			// 
			this.duplicateCommand.Name = "duplicateCommand";
			this.duplicateCommand.Size = new System.Drawing.Size(160, 22);
			this.duplicateCommand.Text = "新規支店へ複写";
			this.duplicateCommand.Click += new System.EventHandler(this.editCommand_Click);
			// 
			// bottomPanel
			// 
			this.bottomPanel.BackColor = System.Drawing.SystemColors.Control;
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.selectButton);
			this.bottomPanel.Controls.Add(this.editButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 354);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(636, 30);
			this.bottomPanel.TabIndex = 2;
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(184, 3);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 24);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Visible = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// selectButton
			// 
			this.selectButton.Location = new System.Drawing.Point(96, 3);
			this.selectButton.Margin = new System.Windows.Forms.Padding(4);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(80, 24);
			this.selectButton.TabIndex = 1;
			this.selectButton.Text = "選択";
			this.selectButton.UseVisualStyleBackColor = true;
			this.selectButton.Visible = false;
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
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
			// SitenList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.topPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "SitenList";
			this.Size = new System.Drawing.Size(636, 384);
			this.Load += new System.EventHandler(this.SitenList_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SitenList_KeyDown);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.editMenu.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Docked to Fill and added before both panels, so the panels dock first and the grid takes
        /// the space left between them.
        /// </summary>
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Button showButton;
        private System.Windows.Forms.Label beginCodeLabel;
        private System.Windows.Forms.ContextMenuStrip editMenu;
        private System.Windows.Forms.ToolStripMenuItem addNewCommand;
        private System.Windows.Forms.ToolStripMenuItem modifyCommand;
        private System.Windows.Forms.ToolStripMenuItem deleteCommand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem duplicateCommand;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button selectButton;
        private System.Windows.Forms.Button editButton;
        /// <summary>
        /// Holds at most four digits; showButton_Click casts its value to short.
        /// </summary>
        private FenviVan.NumericTextBox beginCodeTextBox;
        #endregion
    }
}
