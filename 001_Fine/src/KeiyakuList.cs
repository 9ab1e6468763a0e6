/*
 * Shows the TOKUSYOREC rows that match the host-set tskkbn and shncod as a scrollable grid, and
 * lets the user add, change, copy or delete them, or pick one when the control is used as a select
 * dialog. The ScrollWnd asks for rows page by page through GetRowRecordSet, orders them with
 * CompareRowRecord and paints them through the Draw handlers, using the column layout built in the
 * constructor. The Show button, or Enter in the code box, moves the selection to a record near the
 * typed code. Edit commands open a KeiyakuDialog that holds a reference back to this control. The
 * public insert, update, delete and neighbour-check methods let the selection follow each change.
 * All queries share one tokusyoMst, and each method opens and closes its reader before returning,
 * so two readers are never open at once.
 */
namespace Fine {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using FenviVan;

    public class KeiyakuList : UserControl {
        /// <summary>
        /// Decides what Enter and a double-click on a row do: edit the row in normal mode, or raise
        /// SelectButtonClick in select mode.
        /// </summary>
        private bool isSelectDialog;
        private byte tskkbn;
        private string shncod = "";
        private byte tnkmod;
        /// <summary>
        /// Passed both to every OpenSqlDataReader call and to every TokusyoMst.Compare call, so the
        /// fetch order and the selection matching use the same ordering; changing it in only one
        /// place would break row highlighting and selection lookup.
        /// </summary>
        private int dispOrder = 2;

        private TorisakiMst torisakiMst = new TorisakiMst();
        private TokusyoMst tokusyoMst = new TokusyoMst();

        private Font drawFont;
        private ScrollWndField scrollWndField;

        private System.ComponentModel.IContainer components;
        private ScrollWnd scrollWnd;
        private Panel topPanel;
        private Button showButton;
        private Label beginCodeLabel;
        private ContextMenuStrip editMenu;
        private ToolStripMenuItem addNewCommand;
        private ToolStripMenuItem modifyCommand;
        private ToolStripMenuItem deleteCommand;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem duplicateCommand;
        private Panel bottomPanel;
        private Button cancelButton;
        private Button selectButton;
        private Button editButton;
        private TextBox beginCodeTextBox;

        public KeiyakuList() {
            InitializeComponent();

            // Set up once, before any reader opens, with the two fields that every key record
            // below gets filled in before a query.
            this.tokusyoMst.CreateSelectCommandString(new string[] { "tskkbn", "shncod" });

            this.drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));
            Graphics g = this.scrollWnd.CreateGraphics();
            // Subtracting the width of one "M" from the width of "MM" removes the fixed padding
            // that MeasureString adds and leaves the advance of one character; for example, 30 −
            // 19 gives a unit of 11 pixels.
            int unitWidth = (int)g.MeasureString("MM", this.drawFont).Width - (int)g.MeasureString("M", this.drawFont).Width;
            // A row is 1.4 times the character height plus one pixel, using integer division; a
            // height of 15 gives 15*14/10 + 1 = 22.
            int unitHeight = (int)g.MeasureString("M", this.drawFont).Height * 14 / 10 + 1;

            this.scrollWndField = new ScrollWndField(unitWidth, unitHeight);

            // Widths are counted in character units: a 1-unit name column, then data columns of 9,
            // 25 and 13 units. The final 0-width column is a filler that the draw handlers stretch
            // to the right edge of the window.
            this.scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, "", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "コード", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 25, 1, 0.5, 0, 0.5, 0, "取引先名", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.5, 0, 0.5, 0, "契約単価", true);
            this.scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);

            this.scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            this.scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
            this.scrollWndField.AddDataField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "取引先名", true);
            this.scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, "契約単価", true);
            this.scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            // Must run after every field has been added and before NameWidth and DataWidth are
            // read below.
            this.scrollWndField.RecalcLayout();

            this.scrollWnd.HeaderHeight = unitHeight;
            this.scrollWnd.NameWidth = this.scrollWndField.NameWidth;
            this.scrollWnd.DataUnitWidth = unitWidth;
            this.scrollWnd.DataUnitHeight = unitHeight;
            // Converts the pixel width to whole units, rounding up: with a DataWidth of 518 and a
            // unit of 11, (517)/11 + 1 = 48. The height is int.MaxValue because the row count is
            // not known ahead of time and rows are fetched on demand.
            this.scrollWnd.DataSize = new Size((this.scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, int.MaxValue);
        }

        /// <summary>
        /// The select and cancel buttons start out hidden, so they appear only when the host sets
        /// this to true.
        /// </summary>
        public bool IsSelectDialog {
            set {
                this.isSelectDialog = value;
                this.selectButton.Visible = this.cancelButton.Visible = value;
            }
        }

        /// <summary>
        /// Must be set before Load, which uses it to index CompanySetting.tcdime and to build the
        /// name column title; every query also copies it into its key record.
        /// </summary>
        public byte TorisakiKubun {
            set { this.tskkbn = value; }
        }

        public string SyohinCode {
            set { this.shncod = value; }
        }

        public byte TankaMode {
            set { this.tnkmod = value; }
        }

        public event EventHandler SelectButtonClick;
        public event EventHandler CancelButtonClick;

        /// <summary>
        /// Returns the row cached by the grid, not a fresh read, and null when nothing is selected.
        /// </summary>
        public TOKUSYOREC SelectedRecord {
            get {
                return (TOKUSYOREC)this.scrollWnd.SelectedRowRecord;
            }
        }

        private void KeiyakuList_Load(object sender, EventArgs e) {
            // tskkbn must be a valid index into CompanySetting.tcdime, or Load throws.
            this.beginCodeTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[this.tskkbn];

            // DataTitleFields[1] is the name column, because the name-area title is kept in a
            // separate list.
            this.scrollWndField.DataTitleFields[1].Text = MyApplication.GetTorisakiKindName(this.tskkbn) + "名";
            this.ActiveControl = this.scrollWnd;
        }

        /// <summary>
        /// Looks for the first record at or after the typed code. If there is none, it tries again
        /// in MaxOrFixed mode, and if that also finds nothing it clears the selection. Reset then
        /// rebuilds the visible rows around the result. KeyDown and ShowData call this with null
        /// arguments.
        /// </summary>
        private void showButton_Click(object sender, EventArgs e) {
            TOKUSYOREC tokusyoRec = new TOKUSYOREC();
            tokusyoRec.tskkbn = this.tskkbn;
            tokusyoRec.shncod = this.shncod;
            tokusyoRec.tskcod = this.beginCodeTextBox.Text;

            // A count of 1 is enough here, because only the single record used to place the
            // selection is read.
            this.tokusyoMst.OpenSqlDataReader(OpenSqlDataReaderMode.FixedOrLater, this.dispOrder, tokusyoRec, 1);
            if (this.tokusyoMst.SqlDataReaderHasRows) {
                this.tokusyoMst.ReadSqlDataReader(tokusyoRec);
            } else {
                // The first reader is closed before the same tokusyoMst opens the fallback query.
                this.tokusyoMst.CloseSqlDataReader();
                this.tokusyoMst.OpenSqlDataReader(OpenSqlDataReaderMode.MaxOrFixed, this.dispOrder, tokusyoRec, 1);
                if (this.tokusyoMst.SqlDataReaderHasRows) {
                    this.tokusyoMst.ReadSqlDataReader(tokusyoRec);
                } else {
                    tokusyoRec = null;
                }
            }
            // Closes whichever reader is still open, including the fallback one.
            this.tokusyoMst.CloseSqlDataReader();

            this.scrollWnd.SelectedRowRecord = tokusyoRec;
            this.scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.Reset);
            scrollWnd.Focus();
        }

        private void KeiyakuList_KeyDown(object sender, KeyEventArgs e) {
            // Enter starts the search only while the code box has focus; anywhere else it is left
            // to the grid's own handler.
            if (e.KeyCode == Keys.Return && this.beginCodeTextBox.Focused) {
                this.showButton_Click(this, null);
            }
        }

        private void scrollWnd_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (!this.isSelectDialog) {
                    // modifyCommand is passed as the sender so that editCommand_Click picks MODIFY
                    // mode.
                    this.editCommand_Click(this.modifyCommand, null);
                } else {
                    this.selectButton_Click(sender, null);
                }
            }
        }

        private void scrollWnd_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                int kind = 0;
                int rowIndex = 0;
                Rectangle frameRect = new Rectangle();
                int hitCode = this.scrollWnd.GetPointDataInfo(e.Location, ref kind, ref rowIndex, ref frameRect);
                // Only hit codes 2 and 3 from GetPointDataInfo open the menu; kind, rowIndex and
                // frameRect are outputs that are not used here.
                if (hitCode == 2 || hitCode == 3) {
                    TOKUSYOREC tokusyoRec = new TOKUSYOREC();
                    // Short-circuits on an empty selection so that no null row is cast or looked
                    // up; otherwise the row counts as existing only when tokusyoMst.GetRecord
                    // returns true for it.
                    bool exist = this.scrollWnd.SelectedRowRecord != null && this.tokusyoMst.GetRecord(tokusyoRec, (TOKUSYOREC)this.scrollWnd.SelectedRowRecord);

                    // addNewCommand is never disabled, so a new record can be started even with no
                    // selection.
                    this.modifyCommand.Enabled = exist;
                    this.deleteCommand.Enabled = exist;
                    this.duplicateCommand.Enabled = exist;
                    this.editMenu.Show(this.scrollWnd, e.Location);
                }
            }
        }

        private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                int kind = 0;
                int rowIndex = 0;
                Rectangle frameRect = new Rectangle();
                int hitCode = this.scrollWnd.GetPointDataInfo(e.Location, ref kind, ref rowIndex, ref frameRect);
                if (hitCode == 2 || hitCode == 3) {
                    if (!this.isSelectDialog) {
                        this.editCommand_Click(this.modifyCommand, null);
                    } else {
                        this.selectButton_Click(sender, null);
                    }
                }
            }
        }

        private void editButton_Click(object sender, EventArgs e) {
            TOKUSYOREC tokusyoRec = new TOKUSYOREC();
            bool exist = this.scrollWnd.SelectedRowRecord != null && this.tokusyoMst.GetRecord(tokusyoRec, (TOKUSYOREC)this.scrollWnd.SelectedRowRecord);

            this.modifyCommand.Enabled = exist;
            this.deleteCommand.Enabled = exist;
            this.duplicateCommand.Enabled = exist;
            // Opens the same menu as a right-click, anchored at the Edit button and opening upward
            // because the button sits in the bottom panel.
            this.editMenu.Show(this.bottomPanel, this.editButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void selectButton_Click(object sender, System.EventArgs e) {
            TOKUSYOREC tokusyoRec = new TOKUSYOREC();
            // The host event is raised only when a row is selected and tokusyoMst.GetRecord still
            // returns true for it; otherwise the click does nothing.
            if (this.scrollWnd.SelectedRowRecord == null || !this.tokusyoMst.GetRecord(tokusyoRec, (TOKUSYOREC)this.scrollWnd.SelectedRowRecord)) {
                return;
            }
            if (this.SelectButtonClick != null) {
                this.SelectButtonClick(sender, e);
            }
        }

        private void cancelButton_Click(object sender, System.EventArgs e) {
            if (this.CancelButtonClick != null) {
                this.CancelButtonClick(sender, e);
            }
        }

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e) {
            foreach (ScrollWndField.FIELDINFO titleInfo in this.scrollWndField.NameTitleFields) {
                this.scrollWnd.DrawFrame(e.Graphics, titleInfo.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                this.scrollWnd.DrawText(e.Graphics, titleInfo.Text, this.drawFont, MyApplication.TitleTextBrush, titleInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// Title frames shift by the horizontal scroll offset so they stay lined up with the data
        /// columns.
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e) {
            foreach (ScrollWndField.FIELDINFO titleInfo in this.scrollWndField.DataTitleFields) {
                Rectangle frameRect = titleInfo.FrameRect;
                Rectangle textRect = titleInfo.TextRect;
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;

                // The 0-width filler is widened to the window's right edge. For example, a window
                // 636 wide with the filler at left 530 gives a width of 106. If the filler's left
                // edge is already past the window, it stays 0 wide.
                if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width) {
                    frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                }
                this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                this.scrollWnd.DrawText(e.Graphics, titleInfo.Text, this.drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// Draws empty frames in the name area for the rows from DrawRange.Top up to, but not
        /// including, DrawRange.Bottom, moving down DrawRect.Height per row; no text is drawn.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e) {
            int y = e.DrawRect.Y;
            for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++) {
                for (int j = 0; j < this.scrollWndField.NameFields.Count; j++) {
                    ScrollWndField.FIELDINFO fieldInfo = this.scrollWndField.NameFields[j];
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.Y += y;
                    textRect.Y += y;
                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                }
                y += e.DrawRect.Height;
            }
        }

        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e) {
            int y = e.DrawRect.Y;
            for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++) {
                // The row can be null, for example past the last record; its frames are still
                // painted, but the text is skipped below.
                TOKUSYOREC rowRecord = (TOKUSYOREC)this.scrollWnd.GetRowRecord(i);
                // A row is highlighted when it compares equal to the selection under dispOrder.
                Brush backBrush = TokusyoMst.Compare(this.dispOrder, rowRecord, (TOKUSYOREC)this.scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
                Brush textBrush = TokusyoMst.Compare(this.dispOrder, rowRecord, (TOKUSYOREC)this.scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
                for (int j = 0; j < this.scrollWndField.DataFields.Count; j++) {
                    ScrollWndField.FIELDINFO fieldInfo = this.scrollWndField.DataFields[j];
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += y;
                    textRect.X += e.Offset.X;
                    textRect.Y += y;

                    if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width) {
                        frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                    }
                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.Normal);

                    if (rowRecord != null) {
                        // j follows the order in which the data fields were added: 0 is the code,
                        // 1 the short name, 2 the formatted tanka. Index 3 is the filler and gets
                        // no text.
                        switch (j) {
                        case 0:
                            this.scrollWnd.DrawText(e.Graphics, rowRecord.tskcod, this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            break;
                        case 1:
                            // The name is looked up for each visible row every time the grid
                            // repaints.
                            this.scrollWnd.DrawText(e.Graphics, this.torisakiMst.GetShortName(this.tskkbn, rowRecord.tskcod), this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            break;
                        case 2:
                            this.scrollWnd.DrawText(e.Graphics, MyApplication.TankaString(rowRecord.tanka), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        }
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Called by the grid to fetch up to RecordCount rows in e.openMode relative to e.Record. A
        /// null key becomes a blank record. The key's tskkbn and shncod are overwritten so every
        /// page stays inside this control's filter. The loop stops when the reader runs out, so the
        /// list can be shorter than requested, or empty.
        /// </summary>
        private System.Collections.Generic.List<object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e) {
            System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
            if (e.Record == null) {
                e.Record = new TOKUSYOREC();
            }
            ((TOKUSYOREC)e.Record).tskkbn = this.tskkbn;
            ((TOKUSYOREC)e.Record).shncod = this.shncod;
            this.tokusyoMst.OpenSqlDataReader(e.openMode, this.dispOrder, (TOKUSYOREC)e.Record, e.RecordCount);
            for (int i = 0; i < e.RecordCount; i++) {
                TOKUSYOREC tokusyoRec = new TOKUSYOREC();
                if (!this.tokusyoMst.ReadSqlDataReader(tokusyoRec)) {
                    break;
                }
                list.Add(tokusyoRec);
            }
            this.tokusyoMst.CloseSqlDataReader();
            return list;
        }

        /// <summary>
        /// Must order rows the same way the reader does, which is why it uses the same dispOrder.
        /// </summary>
        private int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e) {
            return TokusyoMst.Compare(this.dispOrder, (TOKUSYOREC)e.Record, (TOKUSYOREC)e.Record2);
        }

        private void editCommand_Click(object sender, System.EventArgs e) {
            // The edit mode follows the sender: modifyCommand gives MODIFY, duplicateCommand gives
            // DUPLICATE, and anything else, including addNewCommand, gives NEW. ShowDialog blocks
            // until the dialog closes.
            KeiyakuDialog keDialog = new KeiyakuDialog(this.tskkbn, this.shncod, this.tnkmod);
            keDialog.EditMode = (sender == this.modifyCommand ? EDITMODE.MODIFY : (sender == this.duplicateCommand ? EDITMODE.DUPLICATE : EDITMODE.NEW));
            keDialog.KeiyakuList = this;
            keDialog.ShowDialog();
        }

        /// <summary>
        /// Deletes the freshly read copy from GetRecord, not the row cached in the grid, and does
        /// nothing if no row is selected or GetRecord returns false.
        /// </summary>
        private void deleteCommand_Click(object sender, EventArgs e) {
            TOKUSYOREC tokusyoRec = new TOKUSYOREC();
            if (this.scrollWnd.SelectedRowRecord != null && this.tokusyoMst.GetRecord(tokusyoRec, (TOKUSYOREC)this.scrollWnd.SelectedRowRecord)) {
                this.DeleteRecord(tokusyoRec);
            }
        }

        /// <summary>
        /// The top and bottom panels are docked outside the grid, so their heights are added to the
        /// size the grid reports it needs.
        /// </summary>
        public Size GetSelectDialogClientSize() {
            Size scrollWndSize = this.scrollWnd.GetNeedSize(0, 16);
            scrollWndSize.Height += this.topPanel.Height + this.bottomPanel.Height;
            return scrollWndSize;
        }

        /// <summary>
        /// Clears the code box so the search starts from an empty code, then moves focus back to
        /// the code box, because showButton_Click left focus on the grid.
        /// </summary>
        public void ShowData() {
            this.beginCodeTextBox.Text = "";
            this.showButton_Click(null, EventArgs.Empty);
            this.beginCodeTextBox.Focus();
        }

        /// <summary>
        /// Opens a one-record reader in Previous mode from keyRecord only to see whether any row
        /// exists; the selection is not moved.
        /// </summary>
        public bool HasPreviousRecord(TOKUSYOREC keyRecord) {
            this.tokusyoMst.OpenSqlDataReader(OpenSqlDataReaderMode.Previous, this.dispOrder, keyRecord, 1);
            bool hasRows = this.tokusyoMst.SqlDataReaderHasRows;
            this.tokusyoMst.CloseSqlDataReader();
            return hasRows;
        }

        /// <summary>
        /// Works like HasPreviousRecord, but checks in the Next direction.
        /// </summary>
        public bool HasNextRecord(TOKUSYOREC keyRecord) {
            this.tokusyoMst.OpenSqlDataReader(OpenSqlDataReaderMode.Next, this.dispOrder, keyRecord, 1);
            bool hasRows = this.tokusyoMst.SqlDataReaderHasRows;
            this.tokusyoMst.CloseSqlDataReader();
            return hasRows;
        }

        public bool MoveSelectedRecord(SetViewRecordMode setMode) {
            return this.scrollWnd.MoveSelectedRowRecord(setMode);
        }

        /// <summary>
        /// exist chooses between update and insert. On failure it shows an error and returns false,
        /// leaving the grid unchanged. On success the record becomes the selection. A
        /// SelectedRowIndex of -1 means it is not among the loaded rows, so the grid reloads with
        /// LatestRecord; otherwise only that row is replaced in place.
        /// </summary>
        public bool UpdateRecord(TOKUSYOREC tokusyoRec, bool exist) {
            if (!exist) {
                if (!this.tokusyoMst.InsertRecord(tokusyoRec)) {
                    ApplicationMessage.ShowErrorMessage("契約単価レコードの追加ができません");
                    return false;
                }
            } else if (!this.tokusyoMst.UpdateRecord(tokusyoRec)) {
                ApplicationMessage.ShowErrorMessage("契約単価レコードの更新ができません");
                return false;
            }

            this.scrollWnd.SelectedRowRecord = tokusyoRec;
            int index = this.scrollWnd.SelectedRowIndex;
            if (index == -1) {
                this.MoveSelectedRecord(SetViewRecordMode.LatestRecord);
            } else {
                this.scrollWnd.SetRowRecord(index, tokusyoRec);
            }
            return true;
        }

        public bool DeleteRecord(TOKUSYOREC tokusyoRec) {
            // The confirmation message shows the code and the full name from GetName, while the
            // grid shows the short name.
            string message = string.Format("「{0} {1}」を削除しますか？", tokusyoRec.tskcod, this.torisakiMst.GetName(this.tskkbn, tokusyoRec.tskcod));
            if (ApplicationMessage.ConfirmExecution(message, MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return false;
            }

            if (!this.tokusyoMst.DeleteRecord(tokusyoRec)) {
                ApplicationMessage.ShowErrorMessage("契約単価レコードが削除ができません");
                return false;
            }
            // After a successful delete, the grid reloads with LatestRecord so the removed row is
            // no longer shown.
            this.MoveSelectedRecord(SetViewRecordMode.LatestRecord);
            return true;
        }

        /// <summary>
        /// components owns editMenu, so the menu is released here along with the control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and wires their events. The scrollWnd unit sizes and header
        /// height set here are overwritten by the constructor once this returns. addNewCommand,
        /// modifyCommand and duplicateCommand share editCommand_Click and are told apart by the
        /// sender. scrollWnd is added to Controls before the docked panels, so its Fill docking
        /// takes only the space the panels leave.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.scrollWnd = new ScrollWnd();
            this.topPanel = new Panel();
            this.beginCodeTextBox = new TextBox();
            this.showButton = new Button();
            this.beginCodeLabel = new Label();
            this.editMenu = new ContextMenuStrip(this.components);
            this.addNewCommand = new ToolStripMenuItem();
            this.modifyCommand = new ToolStripMenuItem();
            this.deleteCommand = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.duplicateCommand = new ToolStripMenuItem();
            this.bottomPanel = new Panel();
            this.cancelButton = new Button();
            this.selectButton = new Button();
            this.editButton = new Button();
            this.topPanel.SuspendLayout();
            this.editMenu.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();

            this.scrollWnd.DataPos = new Point(0, 0);
            this.scrollWnd.DataSize = new Size(100, 0);
            this.scrollWnd.DataUnitHeight = 16;
            this.scrollWnd.DataUnitWidth = 100;
            this.scrollWnd.Dock = DockStyle.Fill;
            this.scrollWnd.FooterHeight = 0;
            this.scrollWnd.HeaderHeight = 20;
            this.scrollWnd.Location = new Point(0, 30);
            this.scrollWnd.Margin = new Padding(7, 6, 7, 6);
            this.scrollWnd.Name = "scrollWnd";
            this.scrollWnd.NameWidth = 200;
            this.scrollWnd.ScrollBars = ScrollBars.Both;
            this.scrollWnd.SelectedColumnIndex = -1;
            this.scrollWnd.SelectedColumnRecord = null;
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.SelectedRowRecord = null;
            this.scrollWnd.Size = new Size(636, 324);
            this.scrollWnd.TabIndex = 1;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.MouseDoubleClick += new MouseEventHandler(this.scrollWnd_MouseDoubleClick);
            this.scrollWnd.DrawDataName += new ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.MouseClick += new MouseEventHandler(this.scrollWnd_MouseClick);
            this.scrollWnd.GetRowRecordSet += new ScrollWnd.GetRowRecordSetEventHandler(this.scrollWnd_GetRowRecordSet);
            this.scrollWnd.DrawHeaderName += new ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawData += new ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.CompareRowRecord += new ScrollWnd.CompareRowRecordEventHandler(this.scrollWnd_CompareRowRecord);
            this.scrollWnd.KeyDown += new KeyEventHandler(this.scrollWnd_KeyDown);
            this.scrollWnd.DrawHeader += new ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);

            this.topPanel.BackColor = SystemColors.Control;
            this.topPanel.Controls.Add(this.beginCodeTextBox);
            this.topPanel.Controls.Add(this.showButton);
            this.topPanel.Controls.Add(this.beginCodeLabel);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.Margin = new Padding(7, 6, 7, 6);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new Size(636, 30);
            this.topPanel.TabIndex = 0;

            this.beginCodeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.beginCodeTextBox.ImeMode = ImeMode.Off;
            this.beginCodeTextBox.Location = new Point(508, 4);
            this.beginCodeTextBox.MaxLength = 8;
            this.beginCodeTextBox.Name = "beginCodeTextBox";
            this.beginCodeTextBox.Size = new Size(69, 22);
            this.beginCodeTextBox.TabIndex = 1;
            this.beginCodeTextBox.Text = "99999998";

            this.showButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.showButton.Location = new Point(581, 3);
            this.showButton.Margin = new Padding(7, 6, 7, 6);
            this.showButton.Name = "showButton";
            this.showButton.Size = new Size(50, 24);
            this.showButton.TabIndex = 2;
            this.showButton.Text = "表示";
            this.showButton.UseVisualStyleBackColor = true;
            this.showButton.Click += new EventHandler(this.showButton_Click);

            this.beginCodeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.beginCodeLabel.AutoSize = true;
            this.beginCodeLabel.Font = new Font("MS UI Gothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.beginCodeLabel.Location = new Point(437, 8);
            this.beginCodeLabel.Margin = new Padding(7, 0, 7, 0);
            this.beginCodeLabel.Name = "beginCodeLabel";
            this.beginCodeLabel.Size = new Size(67, 15);
            this.beginCodeLabel.TabIndex = 0;
            this.beginCodeLabel.Text = "表示開始";

            this.editMenu.Items.AddRange(new ToolStripItem[] { this.addNewCommand, this.modifyCommand, this.deleteCommand, this.toolStripSeparator1, this.duplicateCommand });
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new Size(177, 98);

            this.addNewCommand.Name = "addNewCommand";
            this.addNewCommand.Size = new Size(176, 22);
            this.addNewCommand.Text = "新規契約単価";
            this.addNewCommand.Click += new EventHandler(this.editCommand_Click);

            this.modifyCommand.Name = "modifyCommand";
            this.modifyCommand.Size = new Size(176, 22);
            this.modifyCommand.Text = "契約単価変更";
            this.modifyCommand.Click += new EventHandler(this.editCommand_Click);

            this.deleteCommand.Name = "deleteCommand";
            this.deleteCommand.Size = new Size(176, 22);
            this.deleteCommand.Text = "契約単価削除";
            this.deleteCommand.Click += new EventHandler(this.deleteCommand_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(173, 6);

            this.duplicateCommand.Name = "duplicateCommand";
            this.duplicateCommand.Size = new Size(176, 22);
            this.duplicateCommand.Text = "新規契約単価へ複写";
            this.duplicateCommand.Click += new EventHandler(this.editCommand_Click);

            this.bottomPanel.BackColor = SystemColors.Control;
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.selectButton);
            this.bottomPanel.Controls.Add(this.editButton);
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Location = new Point(0, 354);
            this.bottomPanel.Margin = new Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new Size(636, 30);
            this.bottomPanel.TabIndex = 2;

            this.cancelButton.Location = new Point(184, 3);
            this.cancelButton.Margin = new Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(80, 24);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);

            this.selectButton.Location = new Point(96, 3);
            this.selectButton.Margin = new Padding(4);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new Size(80, 24);
            this.selectButton.TabIndex = 1;
            this.selectButton.Text = "選択";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Visible = false;
            this.selectButton.Click += new EventHandler(this.selectButton_Click);

            this.editButton.Location = new Point(8, 3);
            this.editButton.Margin = new Padding(4);
            this.editButton.Name = "editButton";
            this.editButton.Size = new Size(80, 24);
            this.editButton.TabIndex = 0;
            this.editButton.Text = "編集";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new EventHandler(this.editButton_Click);

            this.AutoScaleDimensions = new SizeF(8f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Font = new Font("MS UI Gothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.Margin = new Padding(4);
            this.Name = "KeiyakuList";
            this.Size = new Size(636, 384);
            this.Load += new EventHandler(this.KeiyakuList_Load);
            this.KeyDown += new KeyEventHandler(this.KeiyakuList_KeyDown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.editMenu.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
