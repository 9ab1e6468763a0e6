/*
 * Sums Hanbai rows for one tskcod and one delivery date (nouhzk) into one SYUKEIREC per stncod
 * plus a closing total row, shows them in a ScrollWnd grid, and lets the user type cagosu and kosu
 * for each store row. Startup runs the condition dialog, which fills syukeiRecList from the binary
 * work file when its stored date matches nouhzk, and otherwise rebuilds it from the database. A
 * NumericTextBox is laid over the grid cell being edited. BeginEdit opens it for currentIndex and
 * currentColumn, and EndEdit writes the value back and keeps the total row in step. dataModified
 * decides whether SaveData rewrites the work file on condition change, close button or form close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// ゲンキー出荷処理クラスです。
    /// </summary>
    public class Prg503Form : Form
    {
        #region 画面項目

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button conditionButton;
        private ScrollWnd scrollWnd;
        private Button closeButton;
        private Panel topPanel;
        private Panel bottomPanel;
        private Label conditionLabel;
        private Button recalcButton;
        private NumericTextBox numericBox;
        private Timer timer;
        private ContextMenuStrip printMenu;
        private ToolStripMenuItem printKakuninhyoMenuItem;
        private ToolStripMenuItem printDenpyoMenuItem;

        #endregion

        /// <summary>
        /// One grid row; recdid 0 marks a store row and any other value (99 when built here) marks
        /// the total row, which drawing and editing treat differently.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid;
            public short stncod;
            public int cagosu;
            public int kosu;
            public int kingak;
        }

        private Conditions conditions;
        /// <summary>
        /// Fixed at 1 and used as an index into the condition dates and the name lookup for stncod.
        /// </summary>
        private byte tskkbn = 1;
        private string tskcod = "";
        /// <summary>
        /// Delivery date picked in the condition dialog; it filters the query and is stored as the
        /// first value of the work file, where LoadData compares it.
        /// </summary>
        private DateTime nouhzk;
        /// <summary>
        /// True once the input box text changes after BeginEdit; EndEdit writes back only when this
        /// is set.
        /// </summary>
        private bool editModified;
        /// <summary>
        /// True once an edit has been written into syukeiRecList; SaveData skips writing while it
        /// is false.
        /// </summary>
        private bool dataModified;
        private Font drawFont;
        private ScrollWndField scrollWndField;
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        /// <summary>
        /// Row being edited, or -1 for none; EndEdit commits to this row even after the grid
        /// selection has moved on.
        /// </summary>
        private int currentIndex = -1;
        /// <summary>
        /// Data column being edited, kept at 2 (cagosu) or 3 (kosu), the only columns the box
        /// accepts.
        /// </summary>
        private int currentColumn = 2;
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();
        private const string datafileName = "Prg503.dat";

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public Prg503Form(string[] args)
        {
            // 引数からパラメータを求める
            tskcod = "2000";
            // A "/T" argument, matched without regard to case, replaces the default tskcod;
            // "/T1234" gives "1234", and the last such argument wins.
            foreach (string arg in args) {
                if (arg.StartsWith("/T", StringComparison.CurrentCultureIgnoreCase)) {
                    tskcod = arg.Substring(2);
                }
            }
            InitializeComponent();
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));

            // 画面項目の作成
            var gh = scrollWnd.CreateGraphics();
            // Width of "MM" minus width of "M" gives one character's advance without the padding
            // MeasureString adds to a single measurement.
            int dataUnitWidth = (int)gh.MeasureString("MM", drawFont).Width - (int)gh.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the text height plus one pixel; a text height of 15 gives
            // 15*14/10+1 = 22.
            int dataUnitHeight = (int)gh.MeasureString("M", drawFont).Height * 14 / 10 + 1;
            scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
            // Column widths in character units for the six data columns; the final 0-width column
            // is stretched by the draw handlers to the window's right edge.
            double[] cw = new double[] { 7.0, 21.0, 13.0, 13.0, 21.0, 0.0 };
            string[] text = new string[] { "店番", "店名", "カーゴ車数", "個数", "総仕入原価", "" };
            scrollWndField.AddNameTitleField("H", 0.0, 0.0, 1.0, 1, 0.3, 0.0, 0.3, 0.0, "", true);
            for (int i = 0; i < cw.Length; i++) {
                scrollWndField.AddDataTitleField("H", 0.0, 0.0, cw[i], 1, 0.3, 0.0, 0.3, 0.0, text[i], true);
            }
            scrollWndField.AddNameField("H", 0.0, 0.0, 1.0, 1, 0.3, 0.0, 0.3, 0.0, "", true);
            for (int i = 0; i < cw.Length; i++) {
                scrollWndField.AddDataField("H", 0.0, 0.0, cw[i], 1, 0.3, 0.0, 0.3, 0.0, text[i], true);
            }
            scrollWndField.RecalcLayout();

            // ScrollWndにパラメータ設定
            scrollWnd.HeaderHeight = dataUnitHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = dataUnitWidth;
            scrollWnd.DataUnitHeight = dataUnitHeight;
            // Ceiling division of the pixel width into data units: DataWidth 75 with unit 8 gives
            // 74/8+1 = 10 units. Row count stays 0 until data is loaded.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);

            // NumericBoxの設定
            numericBox.Font = drawFont;
            // Replaces the format set in InitializeComponent.
            numericBox.Format = MyApplication.SuryoFormat;
        }

        /// <summary>
        /// 画面が初めて表示された時に発生します。
        /// </summary>
        private void Prg503Form_Shown(object sender, EventArgs e)
        {
            // Passing this as sender lets the handler close the form when the first dialog is
            // cancelled.
            conditionButton_Click(this, null);
        }

        /// <summary>
        /// 画面フォームが閉じた後に発生します。
        /// </summary>
        private void Prg503Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Its result is ignored here because the form is already closing; a failure is only
            // reported by SaveData's message.
            SaveData();
        }

        /// <summary>
        /// [条件]ボタンのクリック時に発生します。
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e)
        {
            // 条件入力ウィンドウの初期化
            var window = new ConditionWnd(ConditionWnd.Usage.Display);
            window.AddPane(new ConditionPaneHizuke(tskkbn, 4));

            // 条件入力ダイアログの起動
            var dialog = new ConditionDialog(Text + "の条件設定", window);
            if (dialog.ShowDialog() == DialogResult.OK) {
                // 条件の保存
                window.SaveConditions();
                // Saves pending edits under the current nouhzk before nouhzk is replaced.
                SaveData();
                conditions = MyApplication.Conditions.Clone();
                nouhzk = conditions.hizuke[tskkbn, 4];

                // コントロールの初期化
                conditionLabel.Text = string.Format("納品日:{0}", MyApplication.GetDateString(nouhzk));
                // A missing file, a file for another date or a read error falls back to rebuilding
                // from the database, which discards what the file held.
                if (!LoadData()) {
                    CreateSyukeiRecList(true);
                }
                scrollWnd.SelectedRowIndex = -1;
                scrollWnd.DataPos = new Point(0, 0);
                // Grid row count follows the list, including the total row when present.
                scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
                scrollWnd.Invalidate();
                return;
            }

            // Load時からの呼出しだった場合プログラムを終了する
            if (sender == this) {
                Close();
            }
        }

        /// <summary>
        /// [再計算]ボタンのクリック時に発生します。
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            // 再集計の確認
            if (ApplicationMessage.ConfirmExecution("支店別に再集計しますか？入力データも初期化されます。", MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }

            // コントロールの初期化
            CreateSyukeiRecList(true);
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new System.Drawing.Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// [印刷]ボタンのクリック時に発生します。
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            // The menu opens upward from the print button's position inside bottomPanel.
            printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        /// <summary>
        /// [閉じる]ボタンのクリック時に発生します。
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            // If the work file cannot be written, the form stays open.
            if (SaveData()) {
                Close();
            }
        }

        /// <summary>
        /// [個数確認表]メニューのクリック時に発生します。
        /// </summary>
        private void printKakuninhyoMenuItem_Click(object sender, EventArgs e)
        {
            var miniRpt = new Prg503Report();
            // This report receives the list as currently edited, total row included.
            miniRpt.Print(tskcod, nouhzk, syukeiRecList);
        }

        /// <summary>
        /// [仕入伝票]メニューのクリック時に発生します。
        /// </summary>
        private void printDenpyoMenuItem_Click(object sender, EventArgs e)
        {
            var miniRpt = new Prg503Report2();
            miniRpt.Print(tskcod, nouhzk);
        }

        /// <summary>
        /// 集計画面の描画を行います。(項目名)
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Name title cells are drawn without the scroll offset, so they stay fixed while the
            // data scrolls horizontally.
            foreach (var field in scrollWndField.NameTitleFields) {
                if (!field.Visible) {
                    continue;
                }
                scrollWnd.DrawFrame(e.Graphics, field.FrameRect, MyApplication.TitleBackBrush, null, 0);
                scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// 集計画面の描画を行います。(項目名以外)
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (var field in scrollWndField.DataTitleFields) {
                if (!field.Visible) {
                    continue;
                }
                var frameRect = field.FrameRect;
                var textRect = field.TextRect;
                // Horizontal scroll offset moves the title cells together with the data columns
                // below them.
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                // A zero-width field is widened to reach the right edge of the window, so the
                // filler column fills any leftover space.
                if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
                    frameRect.Width = scrollWnd.Width - frameRect.Left;
                }
                scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
                scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
            }
        }

        /// <summary>
        /// 集計画面の描画を行います。(データ名)
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            int dataY = e.DrawRect.Y;
            // Draws one row per iteration, moving dataY down by one row height each time.
            for (int r = e.DrawRange.Top; r < e.DrawRange.Bottom; r++, dataY += e.DrawRect.Height) {
                var backBrush = (r == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
                for (int n = 0; n < scrollWndField.NameFields.Count; n++) {
                    var field = scrollWndField.NameFields[n];
                    if (!field.Visible) {
                        continue;
                    }
                    var frameRect = field.FrameRect;
                    var textRect = field.TextRect;
                    frameRect.Y += dataY;
                    textRect.Y += dataY;
                    // Only frames are drawn in the name area; it carries no text, just the
                    // selected-row color.
                    scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
                }
            }
        }

        /// <summary>
        /// 集計画面の描画を行います。(データ名以外)
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int dataY = e.DrawRect.Y;
            for (int r = e.DrawRange.Top; r < e.DrawRange.Bottom; r++, dataY += e.DrawRect.Height) {
                // Rows past the end of the list are drawn as empty frames.
                var rec = (r < syukeiRecList.Count) ? syukeiRecList[r] : null;
                // The selected row gets the cursor colors, the total row its own colors, and other
                // rows the normal data colors.
                var backBrush = (r == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : (rec == null || rec.recdid == 0) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
                var textBrush = (r == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : (rec == null || rec.recdid == 0) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
                for (int n = 0; n < scrollWndField.DataFields.Count; n++) {
                    var field = scrollWndField.DataFields[n];
                    if (!field.Visible) {
                        continue;
                    }
                    var frameRect = field.FrameRect;
                    var textRect = field.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += dataY;
                    textRect.X += e.Offset.X;
                    textRect.Y += dataY;
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
                    // The last field is the filler column and never gets text.
                    if (rec == null || n > scrollWndField.DataFields.Count - 2) {
                        continue;
                    }
                    switch (n) {
                        case 0:
                            // The total row leaves the stncod column blank.
                            if (rec.recdid != 0) {
                                break;
                            }
                            scrollWnd.DrawText(e.Graphics, rec.stncod.ToString(), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                            break;
                        case 1:
                            if (rec.recdid == 0) {
                                scrollWnd.DrawText(e.Graphics, sitenMst.GetName(tskkbn, tskcod, rec.stncod), drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                            } else {
                                scrollWnd.DrawText(e.Graphics, "※合    計※", drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                            }
                            break;
                        case 2:
                            // Custom format "#" prints an empty string for 0, so zero counts show
                            // as blank cells.
                            scrollWnd.DrawText(e.Graphics, rec.cagosu.ToString("#"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                            break;
                        case 3:
                            scrollWnd.DrawText(e.Graphics, rec.kosu.ToString("#"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                            break;
                        case 4:
                            // 1234567 prints as "1,234,567"; 0 still prints as "0" because the
                            // last digit placeholder is 0.
                            scrollWnd.DrawText(e.Graphics, rec.kingak.ToString("##,###,###0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// ScrollWndで選択行が変更された時に発生します。
        /// </summary>
        private void scrollWnd_RowIndexChanged(object sender, EventArgs e)
        {
            EndEdit();
            // BeginEdit runs on the next timer tick rather than inside this event, and the tick
            // handler stops the timer so it runs once.
            timer.Start();
        }

        /// <summary>
        /// ScrollWndで表示先頭位置が変更される前に発生します。
        /// </summary>
        private void scrollWnd_DataPositionChanging(object sender, EventArgs e)
        {
            EndEdit();
        }

        /// <summary>
        /// ScrollWndで表示先頭位置が変更された後に発生します。
        /// </summary>
        private void scrollWnd_DataPositionChanged(object sender, EventArgs e)
        {
            EndEdit();
            // Reopens the box at its new pixel position after scrolling, since its location is
            // fixed in form coordinates.
            BeginEdit();
        }

        /// <summary>
        /// ScrollWndでマウスがクリックされた時に発生します。
        /// </summary>
        private void scrollWnd_MouseClick(object sender, MouseEventArgs e)
        {
            int namfld = 0, dtafld = 0;
            Rectangle textRect = Rectangle.Empty;
            // Only a result of 3 is handled; other results leave the editor as it is.
            int result = scrollWnd.GetPointDataInfo(e.Location, ref namfld, ref dtafld, ref textRect);
            if (result == 3) {
                var pt = e.Location;
                // Converts to data coordinates: subtract the name area width, then add the
                // horizontal scroll in pixels (DataPos.X units times DataUnitWidth).
                pt.X -= scrollWnd.NameWidth - scrollWnd.DataPos.X * scrollWnd.DataUnitWidth;
                // Reduces Y to an offset within a single row, so the point can be tested against
                // the one-row field rectangles; with header 22 and row height 22, a click at Y 70
                // gives 48 % 22 = 4.
                pt.Y = (pt.Y - scrollWnd.HeaderHeight) % scrollWnd.DataUnitHeight;
                int col = GetFieldIndex(pt);
                // Columns 2 and 3 are the only editable ones; clicks elsewhere leave the editor
                // alone.
                if (col >= 2 && col <= 3) {
                    EndEdit();
                    currentColumn = col;
                    BeginEdit();
                }
            }
        }

        /// <summary>
        /// 時間が経過した時に発生します。
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            BeginEdit();
        }

        /// <summary>
        /// TextBoxのTextプロパティが変更された時に発生します。
        /// </summary>
        private void numericBox_TextChanged(object sender, EventArgs e)
        {
            editModified = true;
        }

        /// <summary>
        /// 数値入力ボックスでキーが押された時に発生します。
        /// </summary>
        private void numericBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides the box without writing back; clearing currentIndex makes a later
            // EndEdit skip the write.
            if (e.KeyCode == Keys.Escape) {
                numericBox.Visible = false;
                currentIndex = -1;
                return;
            }
            // Tab or Return commits and moves from cagosu to kosu; from kosu it wraps back to
            // cagosu and sends Down then Left to the grid to move to the next row.
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return) {
                EndEdit();
                if (currentColumn < 3) {
                    currentColumn++;
                    BeginEdit();
                } else {
                    currentColumn = 2;
                    scrollWnd.Focus();
                    // SendKeys queues the keys, so the grid handles them after it has focus; the
                    // row change then reaches scrollWnd_RowIndexChanged and the timer reopens the
                    // box.
                    SendKeys.Send("{Down}{Left}");
                }
            } else if (e.KeyCode == Keys.Left && currentColumn > 2) {
                EndEdit();
                currentColumn--;
                BeginEdit();
                // Marked handled so the text box does not also move its caret; Left in column 2
                // falls through to normal caret movement.
                e.Handled = true;
                return;
            } else if (e.KeyCode == Keys.Down) {
                scrollWnd.Focus();
                SendKeys.Send("{Down}{Left}");
            } else if (e.KeyCode == Keys.Up) {
                scrollWnd.Focus();
                SendKeys.Send("{Up}");
            }
        }

        /// <summary>
        /// 数値入力ボックスからフォーカスが外れた時に発生します。
        /// </summary>
        private void numericBox_Leave(object sender, EventArgs e)
        {
            // When focus moves to the grid, the commit is left to the row-change handler; any
            // other focus change commits here.
            if (this.ActiveControl != scrollWnd) {
                EndEdit();
            }
        }

        /// <summary>
        /// 指定した座標に対応するフィールドのインデックスを取得します。
        /// </summary>
        public int GetFieldIndex(Point point)
        {
            // Returns the first visible data field whose frame holds the point, or -1 if none
            // does; the point must already be in one-row data coordinates.
            for (int i = 0; i < scrollWndField.DataFields.Count; i++) {
                var field = scrollWndField.DataFields[i];
                if (field.Visible && field.FrameRect.Contains(point)) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 集計リストを作成するメソッドです。
        /// </summary>
        private bool CreateSyukeiRecList(bool showProgress)
        {
            // 集計リストのクリア
            syukeiRecList.Clear();

            // 該当店の伝票を読む
            string where = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = 1 and trdtyp = 0 and tskcod = '{0}' and nouhzk = '{1}' and noukbn <> 2 and meikbn = 0 order by stncod", tskcod.Replace("'", "''"), nouhzk.ToShortDateString());
            hanbaiDat.OpenSqlDataReader(where);
            if (!hanbaiDat.SqlDataReaderHasRows) {
                hanbaiDat.CloseSqlDataReader();
                // No matching rows leaves an empty list with no total row and still returns true.
                return true;
            }

            // 進行状況ダイアログの起動
            ProgressDialog dialog = null;
            if (showProgress) {
                // Progress range is the row count of the same query; it advances by one per source
                // row read.
                dialog = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(where));
                dialog.UpperMessage = "表示するデータを集計中です...";
                dialog.CancelButtonEnabled = true;
                dialog.Start();
            }

            // 店番ごとにループ
            var hanbaiRec = new HANBAIREC();
            bool isMoreData = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            SYUKEIREC totalRec = new SYUKEIREC();
            totalRec.recdid = 99;
            // Rows arrive sorted by stncod, so each run of equal stncod becomes one record. Rows
            // (3,100),(3,200),(5,50) as (stncod,kingak) give records 3:300 and 5:50, and a total
            // with kingak 350 and kosu 2.
            while (isMoreData) {
                var syukeiRec = new SYUKEIREC();
                syukeiRec.stncod = hanbaiRec.stncod;
                syukeiRec.cagosu = 0;
                // Each new store record starts with kosu 1 and cagosu 0, and the total kosu adds
                // these starting values.
                syukeiRec.kosu = 1;
                // 売上データのループ
                while (isMoreData) {
                    // A changed stncod ends the inner loop without reading further; the pending
                    // row starts the next record.
                    if (hanbaiRec.stncod != syukeiRec.stncod) {
                        break;
                    }
                    syukeiRec.kingak += hanbaiRec.kingak;
                    isMoreData = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                    if (showProgress) {
                        dialog.Value++;
                        if (dialog.CancelButtonClicked) {
                            syukeiRecList.Clear();
                            hanbaiDat.CloseSqlDataReader();
                            dialog.Close();
                            return false;
                        }
                    }
                }
                syukeiRecList.Add(syukeiRec);
                totalRec.kosu += syukeiRec.kosu;
                totalRec.kingak += syukeiRec.kingak;
            } // whileループの末尾
            hanbaiDat.CloseSqlDataReader();
            if (showProgress) {
                dialog.Close();
            }
            // The total row is appended only when at least one store row exists, so it is always
            // last when present, as EndEdit expects.
            if (syukeiRecList.Count > 0) {
                syukeiRecList.Add(totalRec);
            }
            return true;
        }

        /// <summary>
        /// 入力ボックスで編集を開始するメソッドです。
        /// </summary>
        private void BeginEdit()
        {
            // Already open: only refocus, keeping the current value and editModified.
            if (numericBox.Visible) {
                numericBox.Focus();
                return;
            }
            currentIndex = scrollWnd.SelectedRowIndex;
            // Rows outside the fully visible range, including -1 for no selection, are not edited.
            if (currentIndex < scrollWnd.DataPos.Y || currentIndex >= scrollWnd.DataPos.Y + scrollWnd.FullRowCount) {
                return;
            }
            var rec = syukeiRecList[currentIndex];
            // The total row is derived from the store rows and is not edited directly.
            if (rec.recdid != 0) {
                return;
            }
            var unitRect = scrollWndField.DataFields[currentColumn].TextUnitRect;
            // Replaces the unit rectangle's Y with the row index, so GetDrawRectangle gives the
            // cell's pixel rectangle in scrollWnd.
            unitRect.Location = new PointF(unitRect.X, currentIndex);
            var rect = scrollWnd.GetDrawRectangle(unitRect);
            // The box is a child of the form, not of scrollWnd, so the rectangle is shifted by
            // scrollWnd's position.
            rect.Offset(scrollWnd.Location);
            numericBox.Location = rect.Location;
            numericBox.Size = rect.Size;
            // Column 2 loads cagosu and column 3 loads kosu.
            numericBox.Value = new int[] { rec.cagosu, rec.kosu }[currentColumn - 2];
            numericBox.Visible = true;
            numericBox.Focus();
            numericBox.SelectAll();
            // Cleared last, so a text change raised while the value was loaded does not count as
            // an edit.
            editModified = false;
        }

        /// <summary>
        /// 入力ボックスで編集中の情報を確定するメソッドです。
        /// </summary>
        private void EndEdit()
        {
            // Writes back only when a row is open and its text changed; otherwise it just hides
            // the box.
            if (currentIndex != -1 && editModified) {
                if (numericBox.Visible) {
                    var rec = syukeiRecList[currentIndex];
                    // The total row is assumed to be the last list entry.
                    var totalRec = syukeiRecList[syukeiRecList.Count - 1];
                    switch (currentColumn) {
                        case 2:
                            // Total is kept by replacing this row's share: total kosu 10 with row
                            // kosu 2 set to 5 gives 10-2+5 = 13.
                            totalRec.cagosu -= rec.cagosu;
                            // The decimal Value is cast to int, which truncates toward zero, so
                            // 2.7 becomes 2.
                            rec.cagosu = (int)numericBox.Value;
                            totalRec.cagosu += rec.cagosu;
                            break;
                        case 3:
                            totalRec.kosu -= rec.kosu;
                            rec.kosu = (int)numericBox.Value;
                            totalRec.kosu += rec.kosu;
                            break;
                    }
                    var unitRect = scrollWndField.DataFields[currentColumn].TextUnitRect;
                    // Repaints only that column's cell in the total row.
                    unitRect.Location = new PointF(unitRect.X, syukeiRecList.Count - 1);
                    scrollWnd.Invalidate(scrollWnd.GetDrawRectangle(unitRect));
                    dataModified = true;
                }
            }
            editModified = false;
            numericBox.Visible = false;
        }

        /// <summary>
        /// ワークファイルのデータを読み込むメソッドです。
        /// </summary>
        private bool LoadData()
        {
            // The list is cleared first; after a failed read the caller rebuilds it anyway.
            syukeiRecList.Clear();
            try {
                if (!File.Exists(Path.Combine(UserSetting.ApplicationFolder, datafileName))) {
                    return false;
                }
                using (var reader = new BinaryReader(File.OpenRead(Path.Combine(UserSetting.ApplicationFolder, datafileName)))) {
                    // File layout: the date as Int64, an Int32 record count, then per record one
                    // byte, one Int16 and three Int32 values (15 bytes), in SaveData's order.
                    var readDate = DateTime.FromBinary(reader.ReadInt64());
                    // The file holds only one date; a different date counts as no saved data.
                    if (readDate != nouhzk) {
                        return false;
                    }
                    int dataCount = reader.ReadInt32();
                    for (int i = 0; i < dataCount; i++) {
                        var rec = new SYUKEIREC();
                        rec.recdid = reader.ReadByte();
                        rec.stncod = reader.ReadInt16();
                        rec.cagosu = reader.ReadInt32();
                        rec.kosu = reader.ReadInt32();
                        rec.kingak = reader.ReadInt32();
                        syukeiRecList.Add(rec);
                    }
                }
            } catch (Exception e) {
                ApplicationMessage.ShowErrorMessage(e.Message);
                return false;
            }
            // Freshly loaded data matches the file, so nothing is pending to save.
            dataModified = false;
            return true;
        }

        /// <summary>
        /// ワークファイルのデータを保存するメソッドです。
        /// </summary>
        private bool SaveData()
        {
            // Nothing changed since the last load or save: report success without touching the
            // file.
            if (!dataModified) {
                return true;
            }
            try {
                // File.Create replaces any previous file, so the file holds only the latest date
                // saved.
                using (var writer = new BinaryWriter(File.Create(Path.Combine(UserSetting.ApplicationFolder, datafileName)))) {
                    writer.Write(nouhzk.ToBinary());
                    writer.Write(syukeiRecList.Count);
                    foreach (var rec in syukeiRecList) {
                        writer.Write(rec.recdid);
                        writer.Write(rec.stncod);
                        writer.Write(rec.cagosu);
                        writer.Write(rec.kosu);
                        writer.Write(rec.kingak);
                    }
                }
            } catch (Exception e) {
                ApplicationMessage.ShowErrorMessage(e.Message);
                // Returning false keeps dataModified set, so the next close or condition change
                // retries the write.
                return false;
            }
            dataModified = false;
            return true;
        }

        /// <summary>
        /// Disposes the designer container, which owns the timer and the print menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every handler above. The box is added to the form's
        /// Controls before the grid, which puts it in front of the grid, and the timer runs at a 10
        /// ms interval.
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
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.numericBox = new FenviVan.NumericTextBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printKakuninhyoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDenpyoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.closeButton.Location = new System.Drawing.Point(184, 3);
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
            this.numericBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            this.printKakuninhyoMenuItem,
            this.printDenpyoMenuItem});
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new System.Drawing.Size(153, 70);
            // 
            // printKakuninhyoMenuItem
            // 
            this.printKakuninhyoMenuItem.Name = "printKakuninhyoMenuItem";
            this.printKakuninhyoMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printKakuninhyoMenuItem.Text = "個数確認表";
            this.printKakuninhyoMenuItem.Click += new System.EventHandler(this.printKakuninhyoMenuItem_Click);
            // 
            // printDenpyoMenuItem
            // 
            this.printDenpyoMenuItem.Name = "printDenpyoMenuItem";
            this.printDenpyoMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printDenpyoMenuItem.Text = "仕入伝票";
            this.printDenpyoMenuItem.Click += new System.EventHandler(this.printDenpyoMenuItem_Click);
            // 
            // Prg503Form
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
            this.Name = "Prg503Form";
            this.Text = "ゲンキー出荷処理";
            this.Shown += new System.EventHandler(this.Prg503Form_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Prg503Form_FormClosed);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.printMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
