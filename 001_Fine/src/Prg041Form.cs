/*
 * Lists products with one of four stock quantities in a scrollable grid, and lets the user edit,
 * zero, recalculate and import those quantities. The constructor picks the stock column from the
 * first argument: kind 0 to 3 selects zikosu1 to zikosu4 and the matching base date. It then
 * builds the field layout, and the ScrollWnd asks for rows page by page through
 * scrollWnd_GetRowRecordSet, ordered by the combo box index through SyohinMst.Compare. Inline
 * editing lays numericBox over the quantity cell of the selected row: BeginEdit places and fills
 * it, and EndEdit writes it back through syohinMst. The scroll, row-change, key and menu handlers
 * call these two in pairs, and currentRecord, currentIndex and editModified carry the edit state
 * between the calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using FenviVan;

namespace Fine
{
    /// <summary>
    /// 在庫一覧
    /// </summary>
    public partial class Prg041Form : Form
    {
        /// <summary>
        /// 在庫種類（２：棚卸在庫数、３：現在在庫数）
        /// </summary>
        int kind;

        /// <summary>
        /// 帳票に金額を表示する
        /// </summary>
        bool printKingaku;

        /// <summary>
        /// 印刷する商品（０：全て、１：税込商品、２：税抜商品）
        /// </summary>
        int printZeikomi;

        /// <summary>
        /// 表示順（0:コード順、1:商品種類順、2:商品属性順）
        /// </summary>
        int dispOrder {
            // The sort order is not kept in its own field; it is the combo box index. Reading it
            // during painting, paging or comparing always gives the current selection, and
            // assigning it changes the combo box selection.
            get { return orderComboBox.SelectedIndex; }
            set { orderComboBox.SelectedIndex = value; }
        }

        /// <summary>
        /// 編集可能かどうか
        /// </summary>
        bool editable;

        /// <summary>
        /// 商品マスタファイルアクセサ
        /// </summary>
        SyohinMst syohinMst = new SyohinMst();

        /// <summary>
        /// 販売データファイルアクセサ
        /// </summary>
        HanbaiDat hanbaiDat = new HanbaiDat();

        /// <summary>
        /// 編集対象商品レコード
        /// </summary>
        SYOHINREC currentRecord = null;

        /// <summary>
        /// 編集対象行インデックス
        /// </summary>
        int currentIndex = -1;

        /// <summary>
        /// 編集フラグ
        /// </summary>
        bool editModified;

        /// <summary>
        /// 描画用フォント
        /// </summary>
        Font drawFont;


        /// <summary>
        /// フィールド情報プロパティ
        /// </summary>
        ScrollWndField scrollWndField;

        /// <summary>
        /// 選択中の商品マスタレコードプロパティ
        /// </summary>
        public SYOHINREC SelectedRecord
        {
            // Casts whatever row object ScrollWnd holds as selected. This is null when nothing is
            // selected, for example after showButton_Click finds no record at all.
            get { return (SYOHINREC)scrollWnd.SelectedRowRecord; }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="args">アプリケーション引数（/PK/ZT/ZK）</param>
        public Prg041Form(string[] args)
        {
            // The designer controls must exist first, because everything below configures them.
            InitializeComponent();

            // The first argument selects the stock column. Kinds 0 and 1 use zikosu1 and zikosu2
            // with krdate and tndate1, kind 2 uses zikosu3 with tndate2, and kind 3 uses zikosu4
            // with today's date. A missing, non-numeric or out-of-range first argument gives 0.
            // For example, "/PK" as the first argument fails TryParse but is still seen as a flag
            // by the loop below.
            if (args.Length == 0 || !int.TryParse(args[0], out kind) || kind < 0 || kind > 3)
            {
                kind = 0;
            }

            // 印刷オプション
            printKingaku = false;
            printZeikomi = 0;
            // Flags are matched case-insensitively anywhere in args. /ZT and /ZK both write
            // printZeikomi, so the later one wins: "3 /ZK /ZT" ends with printZeikomi 1.
            foreach (string s in args)
            {
                if (String.Compare(s, "/PK", true) == 0) printKingaku = true;
                if (String.Compare(s, "/ZT", true) == 0) printZeikomi = 1;
                if (String.Compare(s, "/ZK", true) == 0) printZeikomi = 2;
            }

            // 棚卸しデータ日付が未入力ならば繰越在庫に変更
            if (kind == 2 && MyApplication.SystemRec.tndate2 == MyApplication.NullDate)
            {
                // Kind 2 without a second inventory date falls back to kind 1, and that fallback
                // then also goes through the tndate1 check below.
                kind = 1;
            }

            // 棚卸し基準日が未入力ならば繰越基準日を継承
            if (kind == 1 && MyApplication.SystemRec.tndate1 == MyApplication.NullDate)
            {
                // The inherited base date is persisted at once through SaveSystemRecord rather
                // than only changed in memory.
                MyApplication.SystemRec.tndate1 = MyApplication.SystemRec.krdate;
                MyApplication.SaveSystemRecord();
            }

            // 表示件数日付と基準日付の設定
            DateTime limitDate = DateTime.Today;
            // Here limitDate only feeds the label. calculateCommand_Click repeats the same
            // date-per-kind mapping in its limitDates array, so the two must be changed together.
            switch (kind)
            {
                case 0:
                    Text = "繰越在庫数";
                    limitDate = MyApplication.SystemRec.krdate;
                    break;
                case 1:
                    Text = "棚卸在庫数";
                    limitDate = MyApplication.SystemRec.tndate1;
                    break;
                case 2:
                    Text = "棚卸在庫数";
                    limitDate = MyApplication.SystemRec.tndate2;
                    break;
                case 3:
                    Text = "現在在庫数";
                    limitDate = DateTime.Today;
                    break;
            }

            // ラベル表示の設定
            hizukeLabel.Text = MyApplication.GetDateString(limitDate) + "末現在";

            // クエリー文の設定
            syohinMst.CreateSelectCommandString("zkokbn", "zkoshn");

            // 表示順コンボボックスの設定
            orderComboBox.Items.Clear();
            // The item order defines dispOrder values 0, 1 and 2. These select the key field in
            // showButton_Click, the comparator in SyohinMst.Compare and the IME mode in
            // orderComboBox_SelectedIndexChanged, so inserting or reordering items shifts all of
            // them.
            orderComboBox.Items.Add("コード順");
            orderComboBox.Items.Add(CompanySetting.shsnam + "順");
            orderComboBox.Items.Add(CompanySetting.shanam + "順");
            dispOrder = 0;

            // ScrollWndの行フィールドを初期化設定
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
            Graphics g = scrollWnd.CreateGraphics();
            // One character cell is taken as the width of "MM" minus the width of "M". This
            // cancels the fixed padding that Graphics.MeasureString adds to every measured string.
            int fieldWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // Row height is the glyph height plus 40 percent plus one pixel, using integer math: a
            // glyph height of 15 gives 15 * 14 / 10 + 1 = 22.
            int fieldHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1; // データタイトル高さ
            scrollWndField = new ScrollWndField(fieldWidth, fieldHeight);
            // The single name column is a narrow row-header cell. DrawHeaderName and DrawDataName
            // paint it without the horizontal offset, so it stays in place while the data columns
            // scroll.
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.5, 0, 0.5, 0, "", true);
            // Title fields and data fields are added in the same order and must stay aligned.
            // DataFields index 0 to 7 are the code, the two attribute codes, the name, the spec,
            // the pack count, the stock quantity and a trailing filler. scrollWnd_DrawData
            // switches on that index, and BeginEdit reads index 6 for the quantity cell.
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, CompanySetting.shsnam, true);
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, CompanySetting.shanam, true);
            scrollWndField.AddDataTitleField("H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, "商品名", true);
            // The spec and pack-count columns are always added, and only their last argument
            // depends on company settings. Field indexes therefore stay the same whichever columns
            // are shown.
            scrollWndField.AddDataTitleField("H", 0, 0, 17, 1, 0.5, 0, 0.5, 0, "規格", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "入り数", CompanySetting.irskbn == 1);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "在庫数量", true);
            // The last column is declared with width 0. The draw handlers stretch a zero-width
            // frame to the right edge of scrollWnd, so the header and row backgrounds fill the
            // window.
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataField("H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, "", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "", CompanySetting.irskbn == 1);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            // RecalcLayout runs after every Add call and before NameWidth and DataWidth are read
            // below.
            scrollWndField.RecalcLayout();

            // ScrollWndの属性を初期化設定
            scrollWnd.HeaderHeight = fieldHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = fieldWidth;
            scrollWnd.DataUnitHeight = fieldHeight;
            // DataSize is counted in units. The width is DataWidth in pixels rounded up to whole
            // cells: 1000 px with 8 px cells gives 999 / 8 + 1 = 125. The height is int.MaxValue
            // rows instead of a counted total, because rows are fetched on demand through
            // GetRowRecordSet.
            scrollWnd.DataSize = new Size(((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1), int.MaxValue);

            // 在庫計算可能メニューと新しい棚卸しデータの入力メニューのを表示項目状態
            calculateCommand.Visible = kind != 0;
            // Automatic calculation (set just above) is offered for kinds 1 to 3 only, because it
            // starts from the column before the current one. New inventory entry and date
            // correction are shown only for the two inventory kinds, whose dates are tndate1 and
            // tndate2.
            newDataCommand.Visible = kind == 1 || kind == 2;
            hizukeCommand.Visible = kind == 1 || kind == 2;

            // 在庫数入力テキストの初期化設定
            numericBox.Font = drawFont;
            // The editor uses the list's drawing font and quantity format, so the overlay text
            // matches the quantity drawn in the cell underneath.
            numericBox.Format = MyApplication.SuryoFormat;
        }


        /// <summary>
        /// ロードイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void ShohinForm_Load(object sender, EventArgs e)
        {
            // Focus goes to the list, so arrow keys and Enter act on rows as soon as the form
            // opens.
            ActiveControl = scrollWnd;
        }


        //=========================================================
        // フォーム上のコントロールのイベント ハンドラ定義
        //=========================================================
        #region コントロールのイベント ハンドラ定義

        /// <summary>
        /// 表示順コンボボックス・イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void orderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the order clears the start key, because its text belonged to the previous
            // key field. It then switches the IME mode to the one configured for the new field and
            // reloads the list. Focus finally returns to the text box so a new key can be typed,
            // overriding the focus that showButton_Click gives the list.
            beginCodeTextBox.Text = "";
            switch (dispOrder)
            {
                case 0: beginCodeTextBox.ImeMode = (ImeMode)CompanySetting.scdime; break;
                case 1: beginCodeTextBox.ImeMode = (ImeMode)CompanySetting.shsime; break;
                case 2: beginCodeTextBox.ImeMode = (ImeMode)CompanySetting.shaime; break;
            }
            showButton_Click(this, null);
            beginCodeTextBox.Focus();
        }


        /// <summary>
        /// 画面表示ボタンクリック・イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void showButton_Click(object sender, EventArgs e)
        {
            // The key record carries only the field of the current order. The reader is opened at
            // the first record whose key is greater than or equal to it, reading a single record.
            SYOHINREC keyRecord = new SYOHINREC();
            switch (dispOrder)
            {
                case 0: keyRecord.shncod = beginCodeTextBox.Text; break;
                case 1: keyRecord.shscod = beginCodeTextBox.Text; break;
                case 2: keyRecord.shacod = beginCodeTextBox.Text; break;
            }
            // zkokbn and zkoshn are the two column names passed to CreateSelectCommandString in
            // the constructor. scrollWnd_GetRowRecordSet presets them the same way, so both
            // starting keys hold identical values for them.
            keyRecord.zkokbn = 1;
            keyRecord.zkoshn = "";
            syohinMst.OpenSqlDataReader(OpenSqlDataReaderMode.GreaterEqual, dispOrder, keyRecord, 1);
            if (syohinMst.SqlDataReaderHasRows)
            {
                syohinMst.ReadSqlDataReader(keyRecord);
            }
            else
            {
                // When no record is at or after the key, for example a key past the last code, the
                // view is placed on the last record instead. If even that read is empty, keyRecord
                // becomes null, which clears the selection.
                syohinMst.CloseSqlDataReader();
                syohinMst.OpenSqlDataReader(OpenSqlDataReaderMode.Last, dispOrder, keyRecord, 1);
                if (syohinMst.SqlDataReaderHasRows)
                {
                    syohinMst.ReadSqlDataReader(keyRecord);
                }
                else
                {
                    keyRecord = null;
                }
            }
            syohinMst.CloseSqlDataReader();
            // ScrollWnd is given the record to select and then repositions so that row is
            // centered.
            scrollWnd.SelectedRowRecord = keyRecord;
            scrollWnd.MoveSelectedRowRecord(SetViewRecordMode.Center);
            scrollWnd.Focus();
        }


        /// <summary>
        /// キー押下のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void Prg041Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview on, so Enter pressed in the start key box arrives here and
            // runs the same search as the show button.
            if (e.KeyCode == Keys.Return && beginCodeTextBox.Focused)
            {
                showButton_Click(this, null);
            }
        }


        /// <summary>
        /// 編集ボタンクリックイベントハンドラ
        /// </summary>
        void editButton_Click(object sender, EventArgs e)
        {
            // The check mark mirrors editable, which only modifyCommand_Click changes. It is
            // refreshed just before each menu display, here and on right-click.
            modifyCommand.Checked = editable;
            // The menu opens upward from the button because the button bar is docked at the bottom
            // of the form.
            editMenu.Show(bottomPanel, editButton.Location, ToolStripDropDownDirection.AboveRight);
        }


        /// <summary>
        /// 印刷ボタン・イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void printButton_Click(object sender, EventArgs e)
        {
            Prg041Report report = new Prg041Report();
            // The report receives the stock kind and the command-line print options only; the
            // current sort order and start key are not passed.
            report.Print(kind, printKingaku, printZeikomi);
        }


        /// <summary>
        /// ファイルボタンクリックイベントハンドラ
        /// </summary>
        void fileButton_Click(object sender, EventArgs e)
        {
            fileMenu.Show(bottomPanel, fileButton.Location, ToolStripDropDownDirection.AboveRight);
        }


        /// <summary>
        /// 閉じるボタン・イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// フィールド名データ描画イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Name title cells get no X offset, so the row-header corner stays fixed during
            // horizontal scrolling.
            foreach (ScrollWndField.FIELDINFO info in scrollWndField.NameTitleFields)
            {
                if (info.Visible)
                {
                    scrollWnd.DrawFrame(e.Graphics, info.FrameRect, MyApplication.TitleBackBrush);
                    scrollWnd.DrawText(e.Graphics, info.Text, drawFont, MyApplication.TitleTextBrush, info.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }


        /// <summary>
        /// フィールドデータ描画イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO info in scrollWndField.DataTitleFields)
            {
                if (info.Visible)
                {
                    Rectangle rect = info.FrameRect;
                    Rectangle textRect = info.TextRect;
                    // Only X is shifted, by the horizontal scroll amount in e.Offset.
                    rect.X += e.Offset.X;
                    textRect.X += e.Offset.X;
                    // A zero-width frame that starts left of the window edge is stretched to that
                    // edge. With a window 700 wide and a frame at Left 650, the width becomes 50;
                    // a frame starting past the edge keeps width 0.
                    if (rect.Width == 0 && rect.Left < scrollWnd.Width)
                    {
                        rect.Width = scrollWnd.Width - rect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, rect, MyApplication.TitleBackBrush);
                    scrollWnd.DrawText(e.Graphics, info.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }


        /// <summary>
        /// 行名描画イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // Rows from DrawRange.Top up to, but not including, DrawRange.Bottom are painted one
            // below the other, stepping y by one row height. Only frames are drawn, so the name
            // column shows no text for data rows.
            int y = e.DrawRect.Y;
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                for (int fieldIndex = 0; fieldIndex < scrollWndField.NameFields.Count; fieldIndex++)
                {
                    ScrollWndField.FIELDINFO info = scrollWndField.NameFields[fieldIndex];
                    if (info.Visible)
                    {
                        Rectangle rect = info.FrameRect;
                        Rectangle textRect = info.TextRect;
                        rect.Y += y;
                        textRect.Y += y;
                        scrollWnd.DrawFrame(e.Graphics, rect, MyApplication.TitleBackBrush);
                    }
                }
                y += e.DrawRect.Height;
            }
        }


        /// <summary>
        /// 行データ描画イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            for (int rowIndex = e.DrawRange.Top; rowIndex < e.DrawRange.Bottom; rowIndex++)
            {
                // The loop allows a null record for a row; its frame is still painted, but the
                // text is skipped.
                SYOHINREC record = (SYOHINREC)(scrollWnd.GetRowRecord(rowIndex));
                // The selected row is found by comparing keys in the current order rather than by
                // reference. A row therefore stays highlighted after its record object is replaced
                // by a freshly read copy, as UpdateRecord does.
                Brush backBrush = SyohinMst.Compare(dispOrder, record, (SYOHINREC)scrollWnd.SelectedRowRecord) == 0 ?
                    MyApplication.CursorBackBrush : MyApplication.DataBackBrush;
                Brush textBrush = SyohinMst.Compare(dispOrder, record, (SYOHINREC)scrollWnd.SelectedRowRecord) == 0 ?
                    MyApplication.CursorTextBrush : MyApplication.DataTextBrush;

                for (int fieldIndex = 0; fieldIndex < scrollWndField.DataFields.Count; fieldIndex++)
                {
                    ScrollWndField.FIELDINFO info = scrollWndField.DataFields[fieldIndex];
                    if (info.Visible)
                    {
                        Rectangle rect = info.FrameRect;
                        Rectangle textRect = info.TextRect;
                        rect.X += e.Offset.X;
                        rect.Y += y;
                        textRect.X += e.Offset.X;
                        textRect.Y += y;
                        if (rect.Width == 0 && rect.Left < scrollWnd.Width)
                        {
                            rect.Width = scrollWnd.Width - rect.Left;
                        }
                        scrollWnd.DrawFrame(e.Graphics, rect, backBrush);
                        if (record != null)
                        {
                            switch (fieldIndex)
                            {
                                case 0://コード
                                    scrollWnd.DrawText(e.Graphics, record.shncod, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                case 1:
                                    scrollWnd.DrawText(e.Graphics, record.shscod, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                case 2:
                                    scrollWnd.DrawText(e.Graphics, record.shacod, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                case 3://商品名
                                    scrollWnd.DrawText(e.Graphics, record.shnnam, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                case 4://規格
                                    scrollWnd.DrawText(e.Graphics, record.kikaku, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    break;
                                case 5://入り数
                                    scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(record.irisu), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 6://在庫数量
                                    // kind indexes the four stock columns directly: kind 0 shows
                                    // zikosu1 and kind 3 shows zikosu4. BeginEdit, EndEdit and
                                    // allCrearCommand_Click use the same mapping.
                                    decimal zaikosu = new decimal[] {
                                        record.zikosu1, record.zikosu2, record.zikosu3, record.zikosu4,
                                    }[kind];
                                    scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(zaikosu), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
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
        /// 行レコードグループ取得イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        /// <returns>レコードグループリストオブジェクト</returns>
        List<object> scrollWnd_GetRowRecordSet(object sender, ScrollWndEventArgs e)
        {
            List<object> recordSet = new List<object>();

            // With no starting record, a default key with the same zkokbn and zkoshn as in
            // showButton_Click is used, and it is handed back through e.Record.
            if (e.Record == null)
            {
                SYOHINREC record = new SYOHINREC();
                e.Record = record;
                record.zkokbn = 1;
                record.zkoshn = "";
            }
            // e.openMode sets the direction relative to the key, and at most e.RecordCount rows
            // are read. Fewer come back when the reader runs out: 30 requested with 12 left
            // returns 12.
            syohinMst.OpenSqlDataReader(e.openMode, dispOrder, (SYOHINREC)e.Record, e.RecordCount);

            for (int i = 0; i < e.RecordCount; i++)
            {
                // Each row needs its own record object because every one is kept in the list.
                // Reusing one object would fill the list with references to the last row read.
                SYOHINREC record = new SYOHINREC();
                if (!syohinMst.ReadSqlDataReader(record))
                {
                    break;
                }
                recordSet.Add(record);
            }
            syohinMst.CloseSqlDataReader();

            return recordSet;
        }


        /// <summary>
        /// 行レコード並び比較イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        /// <returns>比較結果</returns>
        int scrollWnd_CompareRowRecord(object sender, ScrollWndEventArgs e)
        {
            // Ordering uses the same dispOrder and comparator as the database reader, so ScrollWnd
            // orders cached rows the same way the rows arrive.
            return SyohinMst.Compare(dispOrder, (SYOHINREC)e.Record, (SYOHINREC)e.Record2);
        }


        /// <summary>
        /// ScrollWnd・キー押下イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void scrollWnd_KeyDown(object sender, KeyEventArgs e)
        {
            // エンターキー押下による編集ダイアログ表示
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the list opens the entry dialog for the selected row, just like the
                // first menu command and a double-click on the data.
                editCommand_Click(editCommand, null);
            }
        }


        /// <summary>
        /// ScrollWnd・マウスクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void scrollWnd_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int
                    headerLevel = 0,
                    id = 0;
                Rectangle rect = new Rectangle();
                // Only areas 2 and 3 reported by GetPointDataInfo open the menu. headerLevel, id
                // and rect are required ref arguments and are not used afterwards.
                int area = scrollWnd.GetPointDataInfo(e.Location, ref headerLevel, ref id, ref rect);
                if (area == 2 || area == 3)
                {
                    modifyCommand.Checked = editable;
                    editMenu.Show(scrollWnd, e.Location);
                }
            }
        }


        /// <summary>
        /// ScrollWnd・マウスダブルクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void scrollWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int
                    headerLevel = 0,
                    id = 0;
                Rectangle rect = new Rectangle();
                int area = scrollWnd.GetPointDataInfo(e.Location, ref headerLevel, ref id, ref rect);
                if (area == 2 || area == 3)
                {
                    editCommand_Click(editCommand, null);
                }
            }
        }


        /// <summary>
        /// ScrollWnd・選択行位置変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void scrollWnd_RowIndexChanged(object sender, EventArgs e)
        {
            // Ending first saves the value typed for the previous row while currentRecord still
            // points to it. BeginEdit then takes the new selection and places the editor on it if
            // editing is on.
            EndEdit();
            BeginEdit();
            numericBox.Focus();
        }


        /// <summary>
        /// ScrollWnd・データ可視領域の相対位置変更中イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void scrollWnd_DataPositionChanging(object sender, EventArgs e)
        {
            // The overlay sits at fixed form coordinates, so any pending value is saved and the
            // box is hidden before the view moves.
            EndEdit();
        }


        /// <summary>
        /// ScrollWnd・データ可視領域の相対位置変更後イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void scrollWnd_DataPositionChanged(object sender, EventArgs e)
        {
            // After the move the box is placed again at the selected row's new screen position, or
            // stays hidden if that row is no longer fully in view. The EndEdit here finds the box
            // already hidden by the Changing handler and only clears the flag.
            EndEdit();
            BeginEdit();
        }


        /// <summary>
        /// ダイアログ表示単項目編集・クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void editCommand_Click(object sender, EventArgs e)
        {
            // A pending inline edit is saved first, so the dialog starts from the stored value.
            // The dialog receives this form as ParentList, through which it can reach the public
            // record methods below.
            EndEdit();
            ZaikoDialog dlg = new ZaikoDialog(kind);
            dlg.ParentList = this;
            dlg.ShowDialog();
        }


        /// <summary>
        /// ダイレクト表示編集の設定・クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void modifyCommand_Click(object sender, EventArgs e)
        {
            EndEdit();
            // The pending edit is saved under the old setting. When editing is switched off,
            // BeginEdit returns at once and the box stays hidden.
            editable = !editable;
            BeginEdit();
        }


        /// <summary>
        /// 在庫全消去・クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void allCrearCommand_Click(object sender, EventArgs e)
        {
            if (ApplicationMessage.ConfirmExecution("全ての在庫数を０にしますか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            EndEdit();
            // Every product row is read with no key filter, and a count from the same query sets
            // the size of the progress bar.
            string query = "select * from syohin";
            syohinMst.OpenSqlDataReader(query);
            ProgressDialog progress = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(query));
            progress.UpperMessage = "全ての在庫数を初期化中です...";
            progress.CancelButtonEnabled = true;
            progress.Start();
            SYOHINREC record = new SYOHINREC();
            // One record object is reused because each row is written back before the next read.
            while (syohinMst.ReadSqlDataReader(record))
            {
                // Only the column for the current kind is zeroed; the other three stock columns
                // keep their values.
                switch (kind)
                {
                    case 0: record.zikosu1 = 0; break;
                    case 1: record.zikosu2 = 0; break;
                    case 2: record.zikosu3 = 0; break;
                    case 3: record.zikosu4 = 0; break;
                }
                syohinMst.UpdateRecord(record);
                progress.Value++;
                // Cancelling stops after the current row. Rows already written keep their zero,
                // and the list is not reloaded.
                if (progress.CancelButtonClicked)
                {
                    syohinMst.CloseSqlDataReader();
                    progress.Close();
                    return;
                }
            }
            syohinMst.CloseSqlDataReader();
            progress.Close();
            // The list reloads around the start key so the zeroed values are shown.
            showButton_Click(this, null);
        }


        /// <summary>
        /// 在庫数自動計算・クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void calculateCommand_Click(object sender, EventArgs e)
        {
            if (ApplicationMessage.ConfirmExecution("在庫数を前回の棚卸数量より自動計算しますか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            EndEdit();
            // Only products with an empty zkoshn are recalculated.
            string query = "select * from syohin where zkoshn = ''";
            syohinMst.OpenSqlDataReader(query);
            ProgressDialog progress = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(query));
            progress.UpperMessage = "在庫数を自動計算中です...";
            progress.CancelButtonEnabled = true;
            progress.Start();
            // HimozukeSyohin gives, for each product code, the condition placed in the Hanbai
            // query. It is created once before the loop that uses it.
            HimozukeSyohin himozukeSyohin = new HimozukeSyohin();
            himozukeSyohin.Create();
            SYOHINREC shohinRec = new SYOHINREC();
            HANBAIREC hanbaiRec = new HANBAIREC();
            // limitDates[kind - 1] is the date after which rows count, and limitDates[kind] is the
            // date up to which they count. Kind 1 covers krdate < nouhzk <= tndate1, and kind 2
            // covers tndate1 < nouhzk <= tndate2. Kind 3 takes everything after tndate2 with no
            // upper limit. Kind 0 never reaches this code because the command is hidden for it.
            DateTime[] limitDates = new DateTime[] {
                MyApplication.SystemRec.krdate,
                MyApplication.SystemRec.tndate1,
                MyApplication.SystemRec.tndate2,
            };
            while (syohinMst.ReadSqlDataReader(shohinRec))
            {
                switch (kind)
                {
                    // The current column starts from the previous column's quantity; for example,
                    // for kind 2, zikosu3 is set to zikosu2.
                    case 1: shohinRec.zikosu2 = shohinRec.zikosu1; break;
                    case 2: shohinRec.zikosu3 = shohinRec.zikosu2; break;
                    case 3: shohinRec.zikosu4 = shohinRec.zikosu3; break;
                }
                string condition = himozukeSyohin.GetSyohinCondition(shohinRec.shncod);
                query = string.Format("select * from Hanbai where {0} and (trdkbn = 2" +
                    " Or trdkbn = 5) and (noukbn = 0 or noukbn = 2) and (meikbn = 0" +
                    " Or meikbn = 2) and nouhzk > '{1}'", condition, limitDates[kind - 1].ToShortDateString());
                if (kind != 3) query += string.Format(" and nouhzk <= '{0}'", limitDates[kind].ToShortDateString());

                hanbaiDat.OpenSqlDataReader(query);
                while (hanbaiDat.ReadSqlDataReader(hanbaiRec))
                {
                    // Rows with tskkbn 1 subtract their quantity, and all other rows add it.
                    // Starting from 10, a row of 3 and a row of 2 with tskkbn 1 give 10 + 3 - 2 =
                    // 11.
                    if (hanbaiRec.tskkbn == 1)
                    {
                        hanbaiRec.suryo *= -1m;
                    }
                    switch (kind)
                    {
                        case 1: shohinRec.zikosu2 += hanbaiRec.suryo; break;
                        case 2: shohinRec.zikosu3 += hanbaiRec.suryo; break;
                        case 3: shohinRec.zikosu4 += hanbaiRec.suryo; break;
                    }
                }
                // The sales reader is closed for each product before that product is written back
                // and the next product is read.
                hanbaiDat.CloseSqlDataReader();
                syohinMst.UpdateRecord(shohinRec);
                progress.Value++;
                if (progress.CancelButtonClicked)
                {
                    syohinMst.CloseSqlDataReader();
                    progress.Close();
                    return;
                }
            }
            syohinMst.CloseSqlDataReader();
            progress.Close();
            showButton_Click(this, null);
        }


        /// <summary>
        /// 新しい棚卸日入力・クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void newDataCommand_Click(object sender, EventArgs e)
        {
            // The dialog supplies the new inventory date; if it is cancelled, nothing changes.
            TanaorosiHizukeDialog dlg = new TanaorosiHizukeDialog(0, kind);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // When a second inventory already exists, its quantities and date move into the first
            // inventory slot, discarding the older one. This frees zikosu3 and tndate2 for the new
            // inventory.
            if (kind == 2)
            {
                if (ApplicationMessage.ConfirmExecution("新しい棚卸しデータを入力すると"
                    + "前々回(" + MyApplication.GetDateString(MyApplication.SystemRec.tndate1)
                    + ")は消去されます。いいですか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                string query = "select * from syohin";
                syohinMst.OpenSqlDataReader(query);
                ProgressDialog progress = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(query));
                progress.UpperMessage = "前々回の棚卸しを削除中です...";
                // Cancel is disabled so every row gets shifted. If the shift stopped part way, the
                // same columns would hold the old inventory for some products and the new one for
                // others.
                progress.CancelButtonEnabled = false;
                progress.Start();
                SYOHINREC record = new SYOHINREC();
                while (syohinMst.ReadSqlDataReader(record))
                {
                    record.zikosu2 = record.zikosu3;
                    record.zikosu3 = 0;
                    syohinMst.UpdateRecord(record);
                    progress.Value++;
                }
                syohinMst.CloseSqlDataReader();
                progress.Close();
                MyApplication.SystemRec.tndate1 = MyApplication.SystemRec.tndate2;
            }
            // In both cases the form now works on the second inventory column. The new date is
            // saved immediately, and the list is reloaded.
            kind = 2;
            MyApplication.SystemRec.tndate2 = dlg.Hizuke;
            MyApplication.SaveSystemRecord();
            hizukeLabel.Text = MyApplication.GetDateString(dlg.Hizuke) + "末現在";

            showButton_Click(this, null);
        }


        /// <summary>
        /// 棚卸日修正・クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void hizukeCommand_Click(object sender, EventArgs e)
        {
            TanaorosiHizukeDialog dlg = new TanaorosiHizukeDialog(1, kind);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Kind 1 edits tndate1, and any other kind edits tndate2; the command is shown
                // only for kinds 1 and 2. Stock quantities are not touched.
                if (kind == 1)
                {
                    MyApplication.SystemRec.tndate1 = dlg.Hizuke;
                }
                else
                {
                    MyApplication.SystemRec.tndate2 = dlg.Hizuke;
                }
                MyApplication.SaveSystemRecord();
                hizukeLabel.Text = MyApplication.GetDateString(dlg.Hizuke) + "末現在";
            }
        }


        /// <summary>
        /// インポートメニュー表示イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void importMenuItem_Click(object sender, EventArgs e)
        {
            FileImportWizard dlg = new FileImportWizard(FileImportWizard.FileImportKINDS.Zaiko);
            // The wizard is told which stock column the form shows, and the list reloads only when
            // the wizard ends with OK.
            dlg.ZaikoKind = kind;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                showButton_Click(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// NumericBox・テキスト変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        private void numericBox_TextChanged(object sender, EventArgs e)
        {
            // Any text change marks the edit as dirty. BeginEdit clears the flag after loading the
            // value, so loading on its own does not count as a change.
            editModified = true;
        }


        /// <summary>
        /// NumericBox・キー押下イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        private void numericBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape hides the box and forgets the row. EndEdit needs a visible box, so it
                // later discards the typed value.
                numericBox.Visible = false;
                currentIndex = -1;
            }
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                // The list gets focus before the keys are sent. The Leave handler saves only when
                // focus has gone to something other than the list, so saving is left to
                // scrollWnd_RowIndexChanged once the row changes.
                scrollWnd.Focus();
                SendKeys.Send("{Down}{Left}");
            }

            if (e.KeyCode == Keys.Up)
            {
                scrollWnd.Focus();
                SendKeys.Send("{Up}");
            }
        }


        /// <summary>
        /// NumericBox・フォーカス消失イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        void numericBox_Leave(object sender, EventArgs e)
        {
            // Leaving for any control other than the list, such as a button or the start key box,
            // saves and hides the editor. Moving to the list leaves that work to the row-change
            // and scroll handlers.
            if (ActiveControl != scrollWnd)
            {
                EndEdit();
            }
        }
        #endregion


        //=========================================================
        // 画面表示メソッド
        //=========================================================
        #region データベースアクセッサの利用

        /// <summary>
        /// 商品マスタレコードの前のレコードの有無判定メソッド
        /// </summary>
        /// <param name="keyRecord">キーレコード</param>
        /// <returns>前のレコードが存在すれば真</returns>
        public bool HasPreviousRecord(SYOHINREC keyRecord)
        {
            // Opens a reader for at most one record strictly before the key in the current order
            // and checks only whether it exists. HasNextRecord does the same with GreaterThan.
            syohinMst.OpenSqlDataReader(OpenSqlDataReaderMode.LessThan, dispOrder, keyRecord, 1);
            bool hasPrevRecord = syohinMst.SqlDataReaderHasRows;
            syohinMst.CloseSqlDataReader();

            return hasPrevRecord;
        }


        /// <summary>
        /// 商品マスタレコードの次のレコードの有無判定メソッド
        /// </summary>
        /// <param name="keyRecord">キーレコード</param>
        /// <returns>次のレコードが存在すれば真</returns>
        public bool HasNextRecord(SYOHINREC keyRecord)
        {
            syohinMst.OpenSqlDataReader(OpenSqlDataReaderMode.GreaterThan, dispOrder, keyRecord, 1);
            bool hasNextRecord = syohinMst.SqlDataReaderHasRows;
            syohinMst.CloseSqlDataReader();

            return hasNextRecord;
        }


        /// <summary>
        /// カレントの商品マスタレコードを移動する
        /// </summary>
        /// <param name="setMode">表示位置設定方法</param>
        /// <returns>初期化の成否</returns>
        public bool MoveSelectedRecord(SetViewRecordMode setMode)
        {
            // 指定モードによる表示位置の再計算
            return scrollWnd.MoveSelectedRowRecord(setMode);
        }


        /// <summary>
        /// 商品マスタ・レコード更新メソッド
        /// </summary>
        /// <param name="syohinRec">商品レコード</param>
        /// <returns>成否</returns>
        public bool UpdateRecord(SYOHINREC syohinRec)
        {
            // 商品マスタの登録
            if (!syohinMst.UpdateRecord(syohinRec))
            {
                // On failure, the selection and the displayed row stay as they were.
                ApplicationMessage.ShowErrorMessage("商品レコードの更新ができません");
                return false;
            }
            // The saved record becomes the selection before SelectedRowIndex is read. When the
            // index is -1, the view is repositioned with the record at the top; otherwise, only
            // that row's cached record is replaced.
            scrollWnd.SelectedRowRecord = syohinRec;
            // 更新したレコードの一覧表示
            int index = scrollWnd.SelectedRowIndex;
            if (index == -1)
            {
                MoveSelectedRecord(SetViewRecordMode.Topping);
            }
            else
            {
                scrollWnd.SetRowRecord(index, syohinRec);
            }
            return true;
        }


        /// <summary>
        /// 商品マスタ・レコードを削除する
        /// </summary>
        /// <param name="syohinRec">削除対象の商品レコード</param>
        /// <returns>成否</returns>
        public bool DeleteRecord(SYOHINREC syohinRec)
        {
            // 削除の確認
            if (ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」を削除しますか？", syohinRec.shncod, syohinRec.shnnam), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }

            // 商品マスタの削除
            if (!syohinMst.DeleteRecord(syohinRec))
            {
                ApplicationMessage.ShowErrorMessage("商品レコードが削除ができません");
                return false;
            }

            // ビューを先頭にして再ロード
            MoveSelectedRecord(SetViewRecordMode.Topping);
            return true;
        }
        #endregion
        // 画面表示メソッドここまで


        //=========================================================
        // 表示設定メソッド
        //=========================================================
        #region 表示設定メソッド

        /// <summary>
        /// 入力を開始する
        /// </summary>
        void BeginEdit()
        {
            // 非表示設定ならば終了する
            if (!editable)
            {
                // Inline editing happens only while the direct-change mode set by
                // modifyCommand_Click is on.
                return;
            }

            // あらかじめ表示済みならば前に戻る
            if (numericBox.Visible)
            {
                // A visible box already holds an edit in progress, so it is refocused rather than
                // reloaded, which would throw away the typed text.
                numericBox.Focus();
                return;
            }

            // 編集対象行の位置情報を取得する
            currentRecord = (SYOHINREC)scrollWnd.SelectedRowRecord;
            currentIndex = scrollWnd.SelectedRowIndex;
            // The row must be fully on screen. With DataPos.Y 40 and FullRowCount 20, rows 40 to
            // 59 qualify, while row 60 leaves the box hidden.
            if (currentIndex < scrollWnd.DataPos.Y ||
                currentIndex >= scrollWnd.DataPos.Y + scrollWnd.FullRowCount)
            {
                return;
            }

            // ScrollWnd表示位置に合わせてnumericTextBoxを配置する
            RectangleF rect = scrollWndField.DataFields[6].TextUnitRect;
            // The quantity cell, DataFields[6], is given in data units with Y set to the row
            // index. GetDrawRectangle turns it into scrollWnd pixels, and offsetting by
            // scrollWnd.Location gives form coordinates, because numericBox is a child of the
            // form, not of scrollWnd.
            rect.Location = new PointF(rect.X, currentIndex);
            Rectangle drawRect = scrollWnd.GetDrawRectangle(rect);
            drawRect.Offset(scrollWnd.Location);
            numericBox.Location = drawRect.Location;
            numericBox.Size = drawRect.Size;

            // 編集値を設定する
            numericBox.Value = new decimal[]{
                currentRecord.zikosu1, currentRecord.zikosu2, currentRecord.zikosu3, currentRecord.zikosu4,
            }[kind];
            numericBox.Visible = true;

            // テキストボックスをフォーカスしてテキスト内容を選択する
            numericBox.Focus();
            // Selecting all the text lets typing replace the old quantity.
            numericBox.SelectAll();

            // 編集済みフラグをクリアする
            editModified = false;
        }


        /// <summary>
        /// 入力を終了する
        /// </summary>
        void EndEdit()
        {
            // The value is written back only when a row is set, the text changed since BeginEdit,
            // and the box was not dismissed with Escape. The column written follows kind, as in
            // BeginEdit.
            if (currentRecord != null && editModified && numericBox.Visible)
            {
                switch (kind)
                {
                    case 0: currentRecord.zikosu1 = numericBox.Value; break;
                    case 1: currentRecord.zikosu2 = numericBox.Value; break;
                    case 2: currentRecord.zikosu3 = numericBox.Value; break;
                    case 3: currentRecord.zikosu4 = numericBox.Value; break;
                }
                syohinMst.UpdateRecord(currentRecord);
            }
            // The flag is cleared and the box hidden on every call, so a second EndEdit in a row
            // does nothing more, as happens in scrollWnd_DataPositionChanged after
            // DataPositionChanging.
            editModified = false;
            numericBox.Visible = false;
        }
        #endregion
    }
}
