/*
 * Shows the HASSOSAKIREC rows of HassosakiMst that belong to one tskkbn and tskcod pair in a
 * virtually scrolled ScrollWnd, with a code column and a name column. It lets the user jump to a
 * start code, filter by name keywords, and add, modify, duplicate or delete rows. ScrollWnd pulls
 * rows on demand through GetRowRecordSet and orders them through CompareRowRecord, both keyed on
 * dispOrder, while the draw handlers paint headers and rows from the ScrollWndField layout built
 * in the constructor. Every query goes through the one hassosakiMst instance, and each method
 * closes the reader it opens before returning. A host sets TorisakiKubun and TorisakiCode before
 * calling ShowData, since every query reads them, and can set IsSelectDialog to turn the control
 * into a picker that reports through SelectButtonClick and CancelButtonClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine {
    /// <summary>
    /// 発送先リストコントローラ
    /// </summary>
    public class HassosakiList : System.Windows.Forms.UserControl {

        /// <summary>
        /// 発送先ダイアログの編集モード(新規追加)
        /// </summary>
        public const int ADDITIONALMODE = EDITMODE.NEW;
        /// <summary>
        /// 発送先ダイアログの編集モード(修正)
        /// </summary>
        public const int EDITEXISTINGMODE = EDITMODE.MODIFY;
        /// <summary>
        /// 発送先ダイアログの編集モード(複写して追加)
        /// </summary>
        public const int DIRECTEDITMODE = EDITMODE.DUPLICATE;

        /// <summary>
        /// 選択ダイアログの場合はtrue、そうでない場合はfalseを設定します。
        /// </summary>
        private bool isSelectDialog;

        /// <summary>
        /// 選択ダイアログの場合はtrue、そうでない場合はfalseを設定します。
        /// </summary>
        public bool IsSelectDialog {

            set {

                this.isSelectDialog = value;
                // Write-only. It shows or hides the select and cancel buttons together, and the
                // stored flag makes Enter and a left double-click on a row select it instead of
                // opening the modify dialog.
                this.selectButton.Visible = this.cancelButton.Visible = value;
            }
        }

        /// <summary>
        /// 取引先区分を設定します。
        /// </summary>
        public byte TorisakiKubun {

            set {

                tskkbn = value;
                // SetCaption rewrites the column title and menu texts from CompanySetting.hsknam
                // indexed by this value, so the value must be a valid index into that array;
                // scrollWndField already exists here because the constructor builds it.
                SetCaption();
            }
        }

        /// <summary>
        /// 取引先コードを設定します。
        /// </summary>
        public string TorisakiCode {

            set {

                // Only stored; the list is not reloaded, so call ShowData afterwards. A null value
                // becomes an empty string in the filter text of showButton_Click but is copied as
                // is into the key records.
                tskcod = value;
            }
        }

        /// <summary>
        /// 画面の表示順を設定します
        /// </summary>
        private int dispOrder;

        /// <summary>
        /// 取引先コード
        /// </summary>
        private string tskcod = "";
        /// <summary>
        /// 取引先区分
        /// </summary>
        private byte tskkbn;

        /// <summary>
        /// 選択ボタンのクリックイベントです。
        /// </summary>
        public event EventHandler SelectButtonClick;

        /// <summary>
        /// 中止ボタンのクリックイベントです。
        /// </summary>    
        public event EventHandler CancelButtonClick;

        /// <summary>
        /// 選択されている行の情報を取得します。
        /// </summary>
        public HASSOSAKIREC SelectedRecord {

            get {

                // Returns the row object ScrollWnd holds for the selection, as last loaded, or
                // null when nothing is selected; unlike selectButton_Click it does not re-read the
                // row from the master.
                return (HASSOSAKIREC)scrollWnd.SelectedRowRecord;
            }
        }

        /// <summary>
        /// 取引先発送先マスタレコードセットです。
        /// </summary>
        private HassosakiMst hassosakiMst = new HassosakiMst();

        /// <summary>
        /// 表示用フォントです
        /// </summary>
        private Font drawFont;

        /// <summary>
        /// 表示情報配列です。
        /// </summary>
        private ScrollWndField scrollWndField;
        /// <summary>
        /// Controls created in InitializeComponent; the constructor and the handlers below reach
        /// them through these fields.
        /// </summary>
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Button showButton;
        private FenviVan.NumericTextBox beginCodeTextBox;
        private System.Windows.Forms.Label beginCodeLabel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button selectButton;
        private System.Windows.Forms.Button editButton;
        private FenviVan.ScrollWnd scrollWnd;
        private System.Windows.Forms.ContextMenuStrip editMenu;
        private System.Windows.Forms.ToolStripMenuItem addNewCommand;
        private System.Windows.Forms.ToolStripMenuItem modifyCommand;
        private System.Windows.Forms.ToolStripMenuItem deleteCommand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem duplicateCommand;
        /// <summary>
        /// Holds the name keywords; it is visible only while hsknamCheckBox is checked, and its
        /// text is applied to the search only then.
        /// </summary>
        private System.Windows.Forms.TextBox hsknamTextBox;
        private System.Windows.Forms.CheckBox hsknamCheckBox;

        /// <summary>
        /// 使用するコンポーネントに必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 「発送先リスト」コントローラのインスタンスを初期化します。
        /// </summary>
        public HassosakiList() {

            InitializeComponent();

            drawFont = ApplicationFont.CreateFixedPitchFont(new System.Drawing.Font("MS ゴシック", Convert.ToSingle(11.0), System.Drawing.GraphicsUnit.Point));
            Graphics g = this.scrollWnd.CreateGraphics();
            // Measuring "MM" minus "M" gives the advance of one character without the padding
            // MeasureString adds around a string; for example 24 and 16 pixels give a unit width
            // of 8.
            int unitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // Row height is the character height plus 40 percent plus one pixel, in integer
            // arithmetic: a height of 15 gives 15 * 14 / 10 + 1 = 22.
            int unitHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
            scrollWndField = new ScrollWndField(unitWidth, unitHeight);
            // Each field list is declared in column order, and the draw handlers depend on that
            // order: DrawData writes the code into data field 0 and the name into data field 1,
            // and the last field gets only a frame.
            scrollWndField.AddNameTitleField("H", 0.0, 0.0, 1.0, 1.0, 0.5, 0.0, 0.5, 0.0, "", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 7.0, 1.0, 0.5, 0.0, 0.5, 0.0, "コード", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 41.0, 1.0, 0.5, 0.0, 0.5, 0.0, "発送先名", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 0.0, 1.0, 0.5, 0.0, 0.5, 0.0, "", true);
            scrollWndField.AddNameField("H", 0.0, 0.0, 1.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 7.0, 1.0, 0.3, 0.0, 0.3, 0.0, "コード", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 41.0, 1.0, 0.3, 0.0, 0.3, 0.0, "発送先名", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 0.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);
            // Runs after every field is added and before NameWidth and DataWidth are read below.
            scrollWndField.RecalcLayout();

            this.scrollWnd.HeaderHeight = unitHeight;
            this.scrollWnd.NameWidth = scrollWndField.NameWidth;
            this.scrollWnd.DataUnitWidth = unitWidth;
            this.scrollWnd.DataUnitHeight = unitHeight;
            // Width is DataWidth in pixels rounded up to whole units, (DataWidth - 1) / unit + 1:
            // 100 pixels at 8 per unit gives 99 / 8 + 1 = 13. The height is left at int.MaxValue;
            // rows come from GetRowRecordSet as ScrollWnd asks for them.
            this.scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, int.MaxValue);

            // Here tskkbn still holds its default 0, so the check box label uses entry 0 of
            // CompanySetting.hsknam, and SetCaption does not touch this text; the text box is then
            // placed right after the auto-sized check box.
            hsknamCheckBox.Text = CompanySetting.hsknam[tskkbn] + "名選択";
            hsknamTextBox.Left = hsknamCheckBox.Right;

        }

        /// <summary>
        /// 「発送先リスト」コントローラが最初に表示されるときに実行される処理です。
        /// </summary>
        private void HassosakiList_Load(object sender, EventArgs e) {

            // Gives the list keyboard focus when the control first loads, so Enter reaches
            // scrollWnd_KeyDown at once.
            this.ActiveControl = this.scrollWnd;
        }

        /// <summary>
        /// 「発送先名選択」チェックイベントです。
        /// </summary>
        private void hsknamCheckBox_CheckedChanged(object sender, EventArgs e) {

            // Toggling the filter reloads the list straight away; unchecking also drops the
            // keyword clauses, because showButton_Click adds them only while the box is checked.
            this.hsknamTextBox.Visible = this.hsknamCheckBox.Checked;
            this.showButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 「発送先名」テキストボックスキーダウンイベントです。
        /// </summary>
        private void hsknamTextBox_KeyDown(object sender, KeyEventArgs e) {

            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down) {

                // Enter or Down arrow runs the same search as the show button; showButton_Click
                // does not read the null EventArgs.
                this.showButton_Click(this, null);
            }
        }

        /// <summary>
        /// 「表示開始」テキストボックスキーダウンイベントです。
        /// </summary>
        private void beginCodeTextBox_KeyDown(object sender, KeyEventArgs e) {

            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down) {

                // As in the name box, Enter or Down re-runs the search from the entered start
                // code.
                this.showButton_Click(this, null);
            }
        }

        /// <summary>
        /// 「表示」ボタンが押されたときに実行される処理です。
        /// </summary>
        private void showButton_Click(object sender, EventArgs e) {

            HASSOSAKIREC keyRecord = new HASSOSAKIREC();
            // The base filter limits rows to the current tskkbn and tskcod; single quotes in the
            // code are doubled to stay inside the SQL literal, and a null code becomes an empty
            // string.
            string selectSql = string.Format("tskkbn = {0} and tskcod = '{1}'", this.tskkbn, (this.tskcod ?? "").Replace("'", "''"));
            if (this.hsknamCheckBox.Checked && this.hsknamTextBox.Text.Trim() != string.Empty) {

                // Keywords are split on both the ASCII space and the full-width space, dropping
                // empty pieces. Each one adds its own AND clause matching either hsknam or shtnam,
                // so "A B" needs both A and B, each in either column.
                String[] keywords = hsknamTextBox.Text.Trim().Split(new Char[] { ' ', '　' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var keyword in keywords) {

                    selectSql += string.Format(" and (hsknam like '%{0}%' or shtnam like '%{0}%')", keyword.Replace("'", "''"));
                }
            }

            // The filter is handed to hassosakiMst before any of the readers below is opened.
            hassosakiMst.CreateSelectCommandStringWithOption(selectSql);

            keyRecord = new HASSOSAKIREC();
            keyRecord.tskkbn = this.tskkbn;
            keyRecord.tskcod = this.tskcod;
            // The start code is a decimal clamped into the short range before the cast, so the
            // cast cannot overflow: 99999 becomes 32767 and -99999 becomes -32768.
            keyRecord.hskcod = (short)Math.Min(Math.Max(beginCodeTextBox.Value, short.MinValue), short.MaxValue);
            // Looks up one row from the start code with the UpperEqualBackward mode. If none comes
            // back, the reader is closed and reopened with UpperMin, and if that finds nothing
            // either, keyRecord is set to null and the selection is cleared.
            hassosakiMst.OpenSqlDataReader(OpenSqlDataReaderMode.UpperEqualBackward, dispOrder, keyRecord, 1);
            if (hassosakiMst.SqlDataReaderHasRows) {

                hassosakiMst.ReadSqlDataReader(keyRecord);
            }
            else {

                hassosakiMst.CloseSqlDataReader();
                hassosakiMst.OpenSqlDataReader(OpenSqlDataReaderMode.UpperMin, dispOrder, keyRecord, 1);
                if (hassosakiMst.SqlDataReaderHasRows) {

                    hassosakiMst.ReadSqlDataReader(keyRecord);
                }
                else {

                    keyRecord = null;
                }
            }

            // Closed on every path, including after the one-row read, before ScrollWnd starts its
            // own reads through GetRowRecordSet.
            hassosakiMst.CloseSqlDataReader();

            // Selecting the found row and moving to it makes ScrollWnd bring that row into view;
            // with null nothing is selected.
            scrollWnd.SelectedRowRecord = keyRecord;
            scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.Default);
            // Focus goes to the list so Enter and the mouse act on the found row.
            scrollWnd.Focus();

        }

        /// <summary>
        /// フォーム上でキーが押された際のイベントです。
        /// </summary>
        private void scrollWnd_KeyDown(object sender, KeyEventArgs e) {

            // Enter on the list acts like a left double-click on a row. It selects in a select
            // dialog, or otherwise opens the dialog in modify mode, because editCommand_Click
            // picks the mode from the sender it is given.
            if (e.KeyCode == Keys.Return) {

                if (this.isSelectDialog) {

                    this.selectButton_Click(sender, null);
                }
                else {

                    this.editCommand_Click(this.modifyCommand, null);
                }
            }
        }

        /// <summary>
        /// リスト内でマウスボタンが押された際のイベントです。
        /// </summary>
        private void scrollWnd_MouseClick(object sender, MouseEventArgs e) {

            if (e.Button == MouseButtons.Right) {

                int pointedColumnIndex = 0;
                int pointedRowIndex = 0;
                Rectangle pointedRect = Rectangle.Empty;
                // GetPointDataInfo reports which part of the list was hit; the menu opens only for
                // area codes 2 and 3, the same ones that react to a double-click.
                int pointedArea = scrollWnd.GetPointDataInfo(e.Location, ref pointedColumnIndex, ref pointedRowIndex, ref pointedRect);
                switch (pointedArea) {

                    case 2:
                    case 3:
                        HASSOSAKIREC record = new HASSOSAKIREC();
                        // The selected row is re-read from the master by its key, and modify,
                        // delete and duplicate are enabled only when that read succeeds; the add
                        // command is never disabled here.
                        bool isExist = scrollWnd.SelectedRowRecord != null && hassosakiMst.GetRecord(record, (HASSOSAKIREC)scrollWnd.SelectedRowRecord);
                        this.modifyCommand.Enabled = isExist;
                        this.deleteCommand.Enabled = isExist;
                        this.duplicateCommand.Enabled = isExist;
                        // The menu opens at the click point, in scrollWnd coordinates.
                        this.editMenu.Show(this.scrollWnd, e.Location);
                        break;
                }
            }
        }

        /// <summary>
        /// リスト内でマウスボタンがダブルクリックされた際のイベントです。
        /// </summary>
        private void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e) {

            if (e.Button == MouseButtons.Left) {

                int pointedColumnIndex = 0;
                int pointedRowIndex = 0;
                Rectangle pointedRect = Rectangle.Empty;
                int pointedArea = scrollWnd.GetPointDataInfo(e.Location, ref pointedColumnIndex, ref pointedRowIndex, ref pointedRect);
                switch (pointedArea) {

                    case 2:
                    case 3:
                        // A left double-click on the same areas as the context menu picks the row
                        // in a select dialog, or else opens it for modification.
                        if (this.isSelectDialog) {

                            this.selectButton_Click(sender, null);
                        }
                        else {

                            this.editCommand_Click(this.modifyCommand, null);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 編集ボタンのクリックイベントの処理です。
        /// </summary>
        private void editButton_Click(object sender, EventArgs e) {

            HASSOSAKIREC record = new HASSOSAKIREC();
            // Same enabling rule as the right-click menu; here the menu opens upward from the edit
            // button, whose location is given in bottomPanel coordinates.
            bool isExist = scrollWnd.SelectedRowRecord != null && hassosakiMst.GetRecord(record, (HASSOSAKIREC)scrollWnd.SelectedRowRecord);
            this.modifyCommand.Enabled = isExist;
            this.deleteCommand.Enabled = isExist;
            this.duplicateCommand.Enabled = isExist;
            this.editMenu.Show(this.bottomPanel, this.editButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        /// <summary>
        /// 選択ボタンのクリックイベントの処理です。
        /// </summary>
        private void selectButton_Click(object sender, EventArgs e) {

            HASSOSAKIREC record = new HASSOSAKIREC();
            // The event is raised only when a row is selected and can still be read from the
            // master; the read record is not passed on, so a handler reads SelectedRecord instead.
            if (scrollWnd.SelectedRowRecord == null || !hassosakiMst.GetRecord(record, (HASSOSAKIREC)scrollWnd.SelectedRowRecord)) return;
            if (this.SelectButtonClick != null) this.SelectButtonClick(sender, e);
        }

        /// <summary>
        /// 中止ボタンのクリックイベントの処理です。
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e) {

            // Forwards the click to any subscriber with no further check.
            if (this.CancelButtonClick != null) this.CancelButtonClick(sender, e);
        }

        /// <summary>
        /// ヘッダーリスト０の描画で実行される処理です。
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e) {

            // Paints the header cell above the name column; NameTitleFields holds just the one
            // field added in the constructor.
            foreach (ScrollWndField.FIELDINFO fieldInfo in this.scrollWndField.NameTitleFields) {

                this.scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
                this.scrollWnd.DrawText(e.Graphics, fieldInfo.Text, this.drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// ヘッダーリスト部分の描画で実行される処理です。
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e) {

            foreach (ScrollWndField.FIELDINFO fieldInfo in this.scrollWndField.DataTitleFields) {

                Rectangle frameRect = fieldInfo.FrameRect;
                Rectangle textRect = fieldInfo.TextRect;
                // Header cells are shifted by the horizontal scroll offset only, so titles move
                // sideways with the data columns but never vertically.
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                // A field whose frame width is 0 and that starts inside the control is stretched
                // to the right edge; for example, at Left 400 in a 636-pixel control it becomes
                // 236 wide.
                if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width) {

                    frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                }
                this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
                this.scrollWnd.DrawText(e.Graphics, fieldInfo.Text, this.drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// データリスト０の描画で実行される処理です。
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e) {

            // Paints only the frame of the name column for each visible row, with no text; drawing
            // starts at e.DrawRect.Y and steps down by e.DrawRect.Height for each row.
            int drawY = e.DrawRect.Y;
            for (int drawRowIndex = e.DrawRange.Top; drawRowIndex < e.DrawRange.Bottom; drawRowIndex++) {
                for (int fieldIndex = 0; fieldIndex < this.scrollWndField.NameFields.Count; fieldIndex++) {

                    ScrollWndField.FIELDINFO fieldInfo = this.scrollWndField.NameFields[fieldIndex];
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.Y += drawY;
                    textRect.Y += drawY;
                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
                }
                drawY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// データ部分の描画で実行される処理です。
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e) {

            int drawY = e.DrawRect.Y;
            for (int drawRowIndex = e.DrawRange.Top; drawRowIndex < e.DrawRange.Bottom; drawRowIndex++) {

                // r can be null, and then the row's frames are still painted but the text is
                // skipped.
                HASSOSAKIREC r = (HASSOSAKIREC)this.scrollWnd.GetRowRecord(drawRowIndex);
                // A row is highlighted when HassosakiMst.Compare in the current dispOrder finds it
                // equal to the selected record, so the match is by key and not by object
                // reference.
                Brush frameBrush = HassosakiMst.Compare(dispOrder, r, (HASSOSAKIREC)scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
                Brush textBrush = HassosakiMst.Compare(dispOrder, r, (HASSOSAKIREC)scrollWnd.SelectedRowRecord) == 0 ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;
                for (int fieldIndex = 0; fieldIndex < this.scrollWndField.DataFields.Count; fieldIndex++) {

                    ScrollWndField.FIELDINFO fieldInfo = this.scrollWndField.DataFields[fieldIndex];
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    // Each data cell is shifted by the horizontal scroll offset and by the row's
                    // vertical position.
                    frameRect.X += e.Offset.X;
                    frameRect.Y += drawY;
                    textRect.X += e.Offset.X;
                    textRect.Y += drawY;
                    if (frameRect.Width == 0 && frameRect.Left < this.scrollWnd.Width) {

                        frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                    }
                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, frameBrush, null, DrawFrameStyle.None);
                    if (r != null) {

                        // Text goes only into data field 0, the code as a plain integer aligned
                        // right, and data field 1, the name aligned left.
                        switch (fieldIndex) {

                            case 0:
                                this.scrollWnd.DrawText(e.Graphics, r.hskcod.ToString("0"), this.drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;

                            case 1:
                                this.scrollWnd.DrawText(e.Graphics, r.hsknam, this.drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                break;
                        }
                    }
                }
                drawY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// スクロールウィンドウコントローラに行単位で表示するレコード情報が必要となったときに実行される処理です。
        /// </summary>
        private System.Collections.Generic.List<Object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e) {

            List<Object> result = new List<Object>();
            // ScrollWnd passes the key to read from in e.Record; when it passes none, an empty
            // record is used as the key.
            if (e.Record == null) {
                e.Record = new HASSOSAKIREC();
            }
            ((HASSOSAKIREC)e.Record).tskkbn = this.tskkbn;
            ((HASSOSAKIREC)e.Record).tskcod = this.tskcod;
            // The key is forced to the current tskkbn and tskcod, and up to e.RecordCount rows are
            // read in the mode ScrollWnd asks for. The loop stops early when the reader runs out,
            // so the list can be shorter than asked for, or empty.
            hassosakiMst.OpenSqlDataReader(e.openMode, dispOrder, (HASSOSAKIREC)e.Record, e.RecordCount);
            for (int index = 0; index < e.RecordCount; index++) {

                HASSOSAKIREC rec = new HASSOSAKIREC();
                if (!hassosakiMst.ReadSqlDataReader(rec)) break;
                result.Add(rec);
            }
            // Each call opens and closes its own reader on the shared hassosakiMst, so none is
            // left open for the next lookup.
            hassosakiMst.CloseSqlDataReader();
            return result;
        }

        /// <summary>
        /// スクロールウィンドウコントローラに行単位でのレコードの比較が必要になったときに実行される処理です。
        /// </summary>
        private int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e) {

            // Uses the same dispOrder as the readers, so the order ScrollWnd compares in matches
            // the order in which rows are fetched.
            return HassosakiMst.Compare(dispOrder, (HASSOSAKIREC)e.Record, (HASSOSAKIREC)e.Record2);
        }

        /// <summary>
        /// 編集メニューボタンのクリックイベントの処理です。
        /// </summary>
        private void editCommand_Click(object sender, EventArgs e) {

            // The mode comes from the sender: modifyCommand gives MODIFY, duplicateCommand gives
            // DUPLICATE, and any other sender, such as addNewCommand, gives NEW. The dialog is
            // shown modally and receives this control through its HassosakiList property.
            new HassosakiDialog(tskkbn, tskcod) {
                EditMode = sender == this.modifyCommand ? EDITMODE.MODIFY : sender == this.duplicateCommand ? EDITMODE.DUPLICATE : EDITMODE.NEW,
                HassosakiList = this
            }.ShowDialog();
        }

        /// <summary>
        /// 削除メニューボタンのクリックイベントの処理です。
        /// </summary>
        private void deleteCommand_Click(object sender, EventArgs e) {

            HASSOSAKIREC record = new HASSOSAKIREC();
            // The row is re-read from the master, and that fresh copy, not the cached row, is
            // passed to DeleteRecord, which asks for confirmation.
            if (scrollWnd.SelectedRowRecord != null && hassosakiMst.GetRecord(record, (HASSOSAKIREC)scrollWnd.SelectedRowRecord)) {

                DeleteRecord(record);
            }
        }

        /// <summary>
        /// 選択ダイアログの必要な幅と高さを取得します。
        /// </summary>
        public Size GetSelectDialogClientSize() {

            // The size ScrollWnd reports it needs, plus the heights of the top and bottom panels
            // docked around it.
            Size clientSize = this.scrollWnd.GetNeedSize(0, 16);
            clientSize.Height += this.topPanel.Height + this.bottomPanel.Height;
            return clientSize;
        }

        /// <summary>
        /// データを表示します。
        /// </summary>
        public void ShowData() {

            // Resets the start code to 0 before the search. Focus ends on the start code box
            // because it is set after showButton_Click has focused the list.
            this.beginCodeTextBox.Value = 0M;
            this.showButton_Click(null, EventArgs.Empty);
            this.beginCodeTextBox.Focus();
        }

        /// <summary>
        /// 指定のレコードの直前にレコードがあるかを調べます。
        /// </summary>
        public bool HasPreviousRecord(HASSOSAKIREC keyRecord) {

            // Opens a one-row reader from the key in the LowerThanBackward mode and returns only
            // whether it has a row; nothing is read from it.
            hassosakiMst.OpenSqlDataReader(OpenSqlDataReaderMode.LowerThanBackward, dispOrder, keyRecord, 1);
            bool result = hassosakiMst.SqlDataReaderHasRows;
            hassosakiMst.CloseSqlDataReader();
            return result;
        }

        /// <summary>
        /// 指定のレコードの次にレコードがあるかを調べます。
        /// </summary>
        public bool HasNextRecord(HASSOSAKIREC keyRecord) {

            // Same check as HasPreviousRecord, but with the LowerThanForward mode.
            hassosakiMst.OpenSqlDataReader(OpenSqlDataReaderMode.LowerThanForward, dispOrder, keyRecord, 1);
            bool result = hassosakiMst.SqlDataReaderHasRows;
            hassosakiMst.CloseSqlDataReader();
            return result;
        }

        /// <summary>
        /// 選択中の行を指定の方向に移動します。
        /// </summary>
        public bool MoveSelectedRecord(SetViewRecordMode setMode) {

            // Delegates to ScrollWnd and returns its result.
            return this.scrollWnd.MoveSelectedRowRecord(setMode);
        }

        /// <summary>
        /// 指定のレコードを更新します。
        /// </summary>
        /// <param name="exist">新規追加レコードの場合はfalseを指定します。</param>
        /// <returns>処理が成功した場合はtrue、そうでない場合はfalseを返します。</returns>
        public bool UpdateRecord(HASSOSAKIREC hassosakiRec, bool exist) {

            // exist false inserts and true updates. On failure an error naming the
            // CompanySetting.hsknam label for tskkbn is shown, false is returned, and the
            // selection is left alone.
            if (!exist) {

                if (!hassosakiMst.InsertRecord(hassosakiRec)) {

                    ApplicationMessage.ShowErrorMessage(CompanySetting.hsknam[tskkbn] + "レコードの追加ができません");
                    return false;
                }
            }
            else if (!hassosakiMst.UpdateRecord(hassosakiRec)) {

                ApplicationMessage.ShowErrorMessage(CompanySetting.hsknam[tskkbn] + "レコードの更新ができません");
                return false;
            }
            // On success the saved record becomes the selection. If ScrollWnd then reports index
            // -1 for it, the selection is moved with After; otherwise the loaded row at that index
            // is replaced in place.
            scrollWnd.SelectedRowRecord = hassosakiRec;
            int selectedIndex = scrollWnd.SelectedRowIndex;
            if (selectedIndex == -1) {
                MoveSelectedRecord(SetViewRecordMode.After);
            }
            else {
                scrollWnd.SetRowRecord(selectedIndex, hassosakiRec);
            }
            return true;

        }

        /// <summary>
        /// 指定のレコードを削除します。
        /// </summary>
        public bool DeleteRecord(HASSOSAKIREC hassosakiRec) {

            // Only a Yes answer goes on; the prompt shows the code and name of the record passed
            // in.
            if (ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」を削除しますか？", hassosakiRec.hskcod, hassosakiRec.hsknam), MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return false;
            }
            if (!hassosakiMst.DeleteRecord(hassosakiRec)) {

                ApplicationMessage.ShowErrorMessage(CompanySetting.hsknam[tskkbn] + "レコードが削除ができません");
                return false;
            }
            // After a successful delete the selection is moved with After.
            MoveSelectedRecord(SetViewRecordMode.After);
            return true;

        }

        /// <summary>
        /// コントロールのタイトルを設定します。
        /// </summary>
        private void SetCaption() {

            // Index 1 of DataTitleFields is the name column title, and the other titles keep their
            // constructor text; every label set here comes from CompanySetting.hsknam indexed by
            // tskkbn.
            scrollWndField.DataTitleFields[1].Text = CompanySetting.hsknam[tskkbn] + "名";

            addNewCommand.Text = "新規" + CompanySetting.hsknam[tskkbn];
            modifyCommand.Text = CompanySetting.hsknam[tskkbn] + "変更";
            deleteCommand.Text = CompanySetting.hsknam[tskkbn] + "削除";
            duplicateCommand.Text = "新規" + CompanySetting.hsknam[tskkbn] + "へ複写";

        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {

            // Disposes the designer's component container, which owns editMenu, and then the base
            // control.
            if (disposing && components != null) {

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード 

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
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
            this.hsknamTextBox = new System.Windows.Forms.TextBox();
            this.hsknamCheckBox = new System.Windows.Forms.CheckBox();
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
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.SystemColors.Control;
            this.topPanel.Controls.Add(this.hsknamTextBox);
            this.topPanel.Controls.Add(this.hsknamCheckBox);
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
            this.beginCodeTextBox.Format = "#####";
            this.beginCodeTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.beginCodeTextBox.Location = new System.Drawing.Point(531, 4);
            this.beginCodeTextBox.MaxLength = 5;
            this.beginCodeTextBox.Name = "beginCodeTextBox";
            this.beginCodeTextBox.Sign = true;
            this.beginCodeTextBox.Size = new System.Drawing.Size(48, 22);
            this.beginCodeTextBox.TabIndex = 1;
            this.beginCodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.beginCodeTextBox.Value = 0;
            this.beginCodeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.beginCodeTextBox_KeyDown);
            // 
            // showButton
            // 
            this.showButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showButton.Location = new System.Drawing.Point(580, 3);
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
            this.editMenu.Size = new System.Drawing.Size(169, 98);
            // 
            // addNewCommand
            // 
            this.addNewCommand.Name = "addNewCommand";
            this.addNewCommand.Size = new System.Drawing.Size(168, 22);
            this.addNewCommand.Text = "新規発送先";
            this.addNewCommand.Click += new System.EventHandler(this.editCommand_Click);
            // 
            // modifyCommand
            // 
            this.modifyCommand.Name = "modifyCommand";
            this.modifyCommand.Size = new System.Drawing.Size(168, 22);
            this.modifyCommand.Text = "発送先変更";
            this.modifyCommand.Click += new System.EventHandler(this.editCommand_Click);
            // 
            // deleteCommand
            // 
            this.deleteCommand.Name = "deleteCommand";
            this.deleteCommand.Size = new System.Drawing.Size(168, 22);
            this.deleteCommand.Text = "発送先削除";
            this.deleteCommand.Click += new System.EventHandler(this.deleteCommand_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // duplicateCommand
            // 
            this.duplicateCommand.Name = "duplicateCommand";
            this.duplicateCommand.Size = new System.Drawing.Size(168, 22);
            this.duplicateCommand.Text = "新規発送先へ複写";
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
            // hsknamTextBox
            // 
            this.hsknamTextBox.Location = new System.Drawing.Point(124, 4);
            this.hsknamTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.hsknamTextBox.MaxLength = 16;
            this.hsknamTextBox.Name = "hsknamTextBox";
            this.hsknamTextBox.Size = new System.Drawing.Size(100, 22);
            this.hsknamTextBox.TabIndex = 7;
            this.hsknamTextBox.Visible = false;
            this.hsknamTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hsknamTextBox_KeyDown);
            // 
            // hsknamCheckBox
            // 
            this.hsknamCheckBox.AutoSize = true;
            this.hsknamCheckBox.Location = new System.Drawing.Point(8, 6);
            this.hsknamCheckBox.Name = "hsknamCheckBox";
            this.hsknamCheckBox.Size = new System.Drawing.Size(116, 19);
            this.hsknamCheckBox.TabIndex = 6;
            this.hsknamCheckBox.Text = "発送先名選択";
            this.hsknamCheckBox.UseVisualStyleBackColor = true;
            this.hsknamCheckBox.CheckedChanged += new System.EventHandler(this.hsknamCheckBox_CheckedChanged);
            // 
            // HassosakiList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "HassosakiList";
            this.Size = new System.Drawing.Size(636, 384);
            this.Load += new System.EventHandler(this.HassosakiList_Load);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.editMenu.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
