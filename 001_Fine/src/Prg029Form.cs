/*
 * Shows a collection schedule for one billing date, with one row per torisaki record. Each row
 * splits its seikyu across the billing month, three earlier months and an older bucket, and adds
 * nyukin, kaisyu and a total row at the end. Startup arguments set tskkbn and, through /K1 or /K2,
 * whether rows are filtered by a kubun code picked in the top bar. The condition dialog sets
 * seihzk and simkbn. The code box, picker, arrow buttons and condition dialog then call
 * recalcButton_Click, which rebuilds syukeiRecList through CreateSyukeiRecList and resizes the
 * grid. The four scrollWnd draw handlers paint straight from that list and from the field layout
 * built in the constructor, and printing passes the list, or only the date and simkbn, to
 * Prg029Report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;

using FenviVan;

namespace Fine {
    /// <summary>
    /// 回収予定表・各担当者別
    /// </summary>
    public partial class Prg029Form : Form {
        /// <summary>
        /// The constructor always reassigns this from args, so the initializer value never
        /// survives. Only 0 and 1 are kept, and the value also indexes conditions.hizuke and
        /// conditions.simkbn.
        /// </summary>
        private byte tskkbn = 1;            // 0:仕入明細表示、1:受注明細表示
        /// <summary>
        /// Set from a /K1 or /K2 argument. -1 hides the whole kubun bar and drops the kubun filter
        /// from the torisaki query; 0 or 1 picks the kbncod1 or kbncod2 column.
        /// </summary>
        private int kubunKind = -1;         // 区分ＩＤの種類（-1:指定なし）
        /// <summary>
        /// Meaningful only when kubunKind is 0 or 1; it is passed as kbnid to the KubunMst lookups,
        /// the KubunForm picker and the prev/next queries.
        /// </summary>
        private byte kubunID;               // 区分ＩＤ

        /// <summary>
        /// Drives every date on this screen: the bucket bounds, the upper date of unbilled rows,
        /// the lower date of later payments, the collection date and the header month names. It is
        /// replaced each time the condition dialog returns OK.
        /// </summary>
        private DateTime seihzk = DateTime.Today;   // 請求日付
        /// <summary>
        /// Stays null until the condition dialog first returns OK; cancelling that first dialog
        /// closes the form.
        /// </summary>
        private Conditions conditions;
        /// <summary>
        /// Re-entry guard that stops a second rebuild from starting while one is still running.
        /// </summary>
        private bool syukeiNow;

        /// <summary>
        /// Fixed-pitch font used both for every cell and for the measurements that set the grid
        /// units, so text widths line up with the unit counts.
        /// </summary>
        private Font drawFont;
        /// <summary>
        /// Built once in the constructor and read by index in the draw handlers, so the order of
        /// the Add calls fixes the switch cases there.
        /// </summary>
        private ScrollWndField scrollWndField;

        /// <summary>
        /// Rows shown in the grid, in tskcod order, with the recdid 99 total row last when there is
        /// at least one row. ClearScreen empties it, and recalcButton_Click refills it in place.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        private KubunMst kubunMst = new KubunMst();
        /// <summary>
        /// torisakiMst reads torisaki rows during a rebuild. torisakiMst2 is a separate instance
        /// used only for name lookups while painting.
        /// </summary>
        private TorisakiMst torisakiMst = new TorisakiMst();
        private TorisakiMst torisakiMst2 = new TorisakiMst();
        /// <summary>
        /// Reused for two queries per torisaki row; each reader is closed before the next one
        /// opens.
        /// </summary>
        private HanbaiDat hanbaiDat = new HanbaiDat();

        /// <summary>
        /// パラメータ付きコンストラクタ
        /// </summary>
        /// <param name="args">起動時の指定パラメータ</param>
        public Prg029Form(string[] args) {
            InitializeComponent();

            // Any first argument other than 0 or 1 falls back to 0, as do no arguments and text
            // that is not a number.
            if (args.Length == 0 || !byte.TryParse(args[0], out tskkbn) ||
                    tskkbn < 0 || tskkbn > 1) {
                tskkbn = 0;
            }

            kubunKind = -1;
            // Arguments are compared case-insensitively and later ones override earlier ones, so
            // "/k1 /K2" ends with kubunKind 1.
            foreach (string arg in args) {
                if (String.Compare(arg, "/K1", true) == 0) {
                    kubunKind = 0;
                }
                if (String.Compare(arg, "/K2", true) == 0) {
                    kubunKind = 1;
                }
            }
            if (kubunKind == -1) {              // 区分ＩＤの指定なし
                kubunLabel.Visible = false;
                kbncodTextBox.Visible = false;
                kbnnamTextBox.Visible = false;
                kubunButton.Visible = false;
                prevButton.Visible = false;
                nextButton.Visible = false;
            }
            else {                              // 区分ＩＤの指定あり
                // Combines the two switches into one kbnid, e.g. tskkbn 1 with /K2 gives 1 * 2 + 1
                // = 3; the range is 0 to 3.
                kubunID = (byte)(tskkbn * 2 + kubunKind);
                kubunLabel.Text = MyApplication.GetKubunIdName(kubunID);
                // Re-anchors the auto-sized label 4 pixels left of the code box after its text,
                // and so its width, has changed.
                kubunLabel.Left = kbncodTextBox.Left - kubunLabel.Width - 4;
            }

            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));

            Graphics gra = scrollWnd.CreateGraphics();
            // Row height is one character height scaled by 1.4 in integer steps plus one pixel,
            // e.g. a measured height of 15 gives 15 * 14 / 10 + 1 = 22.
            int dataUnitHeight = (int)gra.MeasureString("M", drawFont).Height * 14 / 10 + 1;
            int dataUnitWidth = (int)gra.MeasureString("MM", drawFont).Width;
            int digitWidth = (int)gra.MeasureString("M", drawFont).Width;

            // Subtracting the width of one M from that of two cancels any fixed padding in the
            // measurement, leaving one character's width as the horizontal unit.
            dataUnitWidth -= digitWidth;

            // The trailing title and data fields pass 0 where the amount fields pass 13. The draw
            // handlers widen any zero-width frame to the window's right edge, so the background
            // fills past the last amount column.
            scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
            scrollWndField.AddNameTitleField("H",
                0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
            scrollWndField.AddNameTitleField("H",
                0, 0, 25, 1, 0.3, 0, 0.3, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            scrollWndField.AddNameTitleField("H",
                0, 0, 9, 1, 0.3, 0, 0.3, 0, "回収日", true);
            scrollWndField.AddNameTitleField("H",
                0, 0, 7, 1, 0.3, 0, 0.3, 0, "集金法", true);
            // The 5月 to 2月 texts are replaced on every paint: scrollWnd_DrawHeader rewrites the
            // first four title texts from seihzk.
            scrollWndField.AddDataTitleField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "5月", true);
            scrollWndField.AddDataTitleField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "4月", true);
            scrollWndField.AddDataTitleField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "3月", true);
            scrollWndField.AddDataTitleField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "2月", true);
            scrollWndField.AddDataTitleField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "それ以前", true);
            scrollWndField.AddDataTitleField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "請求金額", true);
            scrollWndField.AddDataTitleField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "〆後入金額", true);
            scrollWndField.AddDataTitleField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "回収予定額", true);
            scrollWndField.AddDataTitleField("H",
                0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);

            // Uses the same column order as the title fields. scrollWnd_DrawDataName picks code,
            // name, collection date and method by index 0 to 3 and never draws the texts given
            // here.
            scrollWndField.AddNameField("H",
                0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
            scrollWndField.AddNameField("H",
                0, 0, 25, 1, 0.3, 0, 0.3, 0, "取引先名", true);
            scrollWndField.AddNameField("H",
                0, 0, 9, 1, 0.3, 0, 0.3, 0, "回収日", true);
            scrollWndField.AddNameField("H",
                0, 0, 7, 1, 0.3, 0, 0.3, 0, "集金法", true);
            scrollWndField.AddDataField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "5月", true);
            scrollWndField.AddDataField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "4月", true);
            scrollWndField.AddDataField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "3月", true);
            scrollWndField.AddDataField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "2月", true);
            scrollWndField.AddDataField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "それ以前", true);
            scrollWndField.AddDataField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "請求金額", true);
            scrollWndField.AddDataField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "〆後入金額", true);
            scrollWndField.AddDataField("H",
                0, 0, 13, 1, 0.3, 0, 0.3, 0, "回収予定額", true);
            scrollWndField.AddDataField("H",
                0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);
            // NameWidth and DataWidth are read only after this call, once every field has been
            // added.
            scrollWndField.RecalcLayout();

            scrollWnd.HeaderHeight = dataUnitHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = dataUnitWidth;
            scrollWnd.DataUnitHeight = dataUnitHeight;
            // Converts the data width in pixels to whole units, rounding up, e.g. 1000 pixels at 9
            // per unit gives 999 / 9 + 1 = 112. The row count stays 0 until a list is built.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

        private void Prg029Form_Shown(object sender, EventArgs e) {
            // Passing the form itself as sender is how the condition handler knows to close the
            // form if this first dialog is cancelled.
            this.conditionButton_Click(this, null);
        }

        private void conditionButton_Click(object sender, EventArgs e) {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            ConditionDialog conditionDialog;

            conditionWnd.AddPane(new ConditionPaneSeikyuHizuke(tskkbn));

            conditionDialog = new ConditionDialog("回収予定表の条件設定", conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK) {
                conditionWnd.SaveConditions();
                conditions = MyApplication.Conditions.Clone();

                // Slot 5 of the hizuke row for this tskkbn becomes the billing date. simkbn for
                // the same tskkbn is shown with two digits, e.g. 5 appears as 05.
                seihzk = conditions.hizuke[tskkbn, 5];  // 請求日付
                conditionLabel.Text = String.Format("請求日:{0} 締日区分:{1:00}", MyApplication.GetDateString(seihzk, null), conditions.simkbn[tskkbn]);

                // Without a kubun filter the list is built at once. With one, the grid and code
                // box are cleared, and the rebuild waits until a code is entered, picked or
                // stepped to.
                if (kubunKind == -1) {
                    recalcButton_Click(this, EventArgs.Empty);
                }
                else {
                    ClearScreen();
                }
            }
            else {
                // Only the first-show call passes the form as sender, so a cancel from the button
                // keeps the previous conditions and rows.
                if (sender == this) {
                    this.Close();
                }
            }
        }

        private void Prg029Form_KeyPress(object sender, KeyPressEventArgs e) {
            const char CR = (char)13;           // キャリッジリターンキー

            // 独自のキー処理
            if (e.KeyChar == CR && kbncodTextBox.Focused) {    // CR
                // KeyPreview lets the form see Enter before the code box does. Moving focus on
                // fires kbncodTextBox_Leave, which looks up the name and rebuilds; marking the key
                // handled keeps the box from processing it too.
                SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void kbncodTextBox_Leave(object sender, EventArgs e) {
            // Tag holds the code last used, so leaving the box without changing it does not repeat
            // the queries; a null Tag always lets the leave run. The Int16 cast fits because the
            // box takes at most four unsigned digits, 9999 at most.
            if (kbncodTextBox.Tag != null && (Int16)kbncodTextBox.Tag == (Int16)kbncodTextBox.Value) {
                return;
            }
            kbncodTextBox.Tag = (Int16)kbncodTextBox.Value;

            kbnnamTextBox.Text = kubunMst.GetName(kubunID, (Int16)kbncodTextBox.Value);

            recalcButton_Click(this, EventArgs.Empty);
        }

        private void kubunButton_Click(object sender, EventArgs e) {
            // Also runs on a double-click in the code box.
            KubunForm form = new KubunForm(kubunID, true);
            if (form.ShowDialog() == DialogResult.OK) {
                // Tag receives the picked code, so the code box's Leave handler can compare
                // against it as the code already used.
                kbncodTextBox.Tag = form.SelectedRecord.kbncod;
                kbncodTextBox.Value = form.SelectedRecord.kbncod;
                kbnnamTextBox.Text = form.SelectedRecord.kbnnam;

                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        private void prevButton_Click(object sender, EventArgs e) {
            // With no code chosen (0), the previous code is the highest one for this kbnid, so the
            // up arrow starts from the end of the list.
            if (kbncodTextBox.Value == 0) {
                kubunMst.OpenSqlDataReader(String.Format(
                    "select top 1 * from kubun where kbnid = {0} order by kbncod desc", kubunID));
            }
            else {
                // Otherwise the greatest code below the current one is taken, e.g. with codes 3, 7
                // and 12 and 12 shown, it gives 7.
                kubunMst.OpenSqlDataReader(String.Format(
                    "select top 1 * from kubun where kbnid = {0} and kbncod < {1} order by kbncod desc",
                    kubunID, kbncodTextBox.Value));
            }
            KUBUNREC kubunPrevRec = new KUBUNREC();
            // The reader is closed before the result is used. If no row exists, e.g. at the lowest
            // code, nothing changes and no rebuild happens.
            bool result = kubunMst.ReadSqlDataReader(kubunPrevRec);
            kubunMst.CloseSqlDataReader();

            if (result) {
                kbncodTextBox.Value = kubunPrevRec.kbncod;
                kbnnamTextBox.Text = kubunPrevRec.kbnnam;
                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        private void nextButton_Click(object sender, EventArgs e) {
            // Takes the smallest code above the current one, so starting from 0 it gives the
            // lowest code. At the highest code no row is found and the screen stays as it is.
            kubunMst.OpenSqlDataReader(String.Format(
                "select top 1 * from kubun where kbnid = {0} and kbncod > {1} order by kbncod",
                kubunID, kbncodTextBox.Value));
            KUBUNREC kubunNextRec = new KUBUNREC();
            bool result = kubunMst.ReadSqlDataReader(kubunNextRec);
            kubunMst.CloseSqlDataReader();

            if (result) {
                kbncodTextBox.Value = kubunNextRec.kbncod;
                kbnnamTextBox.Text = kubunNextRec.kbnnam;
                recalcButton_Click(this, EventArgs.Empty);
            }
        }

        private void recalcButton_Click(object sender, EventArgs e) {
            if (syukeiNow) {
                return;
            }
            syukeiNow = true;

            // The code is 0 when no kubun filter is in use, and the unfiltered query ignores it.
            // The cancel result is not checked, so after a cancel the grid shows the rows gathered
            // so far, without a total row.
            CreateSyukeiRecList((Int16)kbncodTextBox.Value, this.syukeiRecList, true);

            // Selection and scroll position are reset because old row indexes no longer match the
            // list. The row count becomes the list length, total row included.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();

            syukeiNow = false;
        }

        private void printButton_Click(object sender, EventArgs e) {
            // 条件指定で印刷
            if (kubunKind == -1) {
                // With no kubun filter, the code argument is 0 and the rows already on screen are
                // printed.
                Prg029Report prt = new Prg029Report(tskkbn, kubunKind, this);
                prt.Print(0, seihzk, conditions.simkbn[tskkbn], syukeiRecList);
                return;
            }

            // 個別印刷と条件指定で印刷をメニュー表示
            printThisMenuItem.Visible = kbncodTextBox.Value != 0;
            // The single-code item is hidden while no code is chosen. The menu opens upward from
            // the print button's position, given relative to bottomPanel, which holds the button.
            printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void printThisMenuItem_Click(object sender, EventArgs e) {
            // 個別印刷
            Prg029Report prt = new Prg029Report(tskkbn, kubunKind, this);
            prt.Print((short)kbncodTextBox.Value, seihzk, conditions.simkbn[tskkbn], syukeiRecList);
        }

        private void printbatchMenuItem_Click(object sender, EventArgs e) {
            // 条件指定で印刷
            Prg029Report prt = new Prg029Report(tskkbn, kubunKind, this);
            // Only the billing date and simkbn are passed, not the on-screen list.
            // CreateSyukeiRecList is public and fills whatever list it is given, with the progress
            // display optional.
            prt.PrintBatch(seihzk, conditions.simkbn[tskkbn]);
        }

        private void closeButton_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e) {
            // Name titles are drawn without the scroll offset, so they stay in place when the data
            // area scrolls sideways.
            foreach (ScrollWndField.FIELDINFO fi in scrollWndField.NameTitleFields) {
                if (!fi.Visible) {
                    continue;
                }
                scrollWnd.DrawFrame(e.Graphics, fi.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
                scrollWnd.DrawText(e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, (RectangleF)fi.TextRect,
                    StringAlignment.Center, StringAlignment.Center, true);
            }
        }
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e) {
            for (int i = 0; i < scrollWndField.DataTitleFields.Count; i++) {
                ScrollWndField.FIELDINFO fi = scrollWndField.DataTitleFields[i];
                if (!fi.Visible) {
                    continue;
                }
                if (i < 4) {
                    // Rebuilt from seihzk on every paint: a billing date in May gives 5月, 4月, 3月
                    // and 2月, and index 4 keeps its fixed text.
                    fi.Text = seihzk.AddMonths(-i).ToString("M月");
                }
                Rectangle frameRect = fi.FrameRect;
                Rectangle textRect = fi.TextRect;
                // Adding the horizontal scroll offset makes the titles move with the data columns.
                frameRect.X += e.Offset.X;
                textRect.X += e.Offset.X;
                // The zero-width trailing field is stretched to the window's right edge, but only
                // while it starts inside the window.
                if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
                    frameRect.Width = scrollWnd.Width - frameRect.Left;
                }
                scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
                scrollWnd.DrawText(e.Graphics, fi.Text, drawFont, MyApplication.TitleTextBrush, textRect,
                    StringAlignment.Center, StringAlignment.Center, true);
            }
        }
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e) {
            int y = e.DrawRect.Y;
            // DrawRange can reach past the list; those rows get an empty frame in the normal
            // background.
            for (int drawRow = e.DrawRange.Top; drawRow < e.DrawRange.Bottom; drawRow++) {
                SYUKEIREC driRec = drawRow < syukeiRecList.Count ? syukeiRecList[drawRow] : null;

                // The selection colour wins over row type; otherwise the total row, whose recdid
                // is not 0, is shaded LightCyan.
                Brush back = (drawRow == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
                    ((driRec == null || driRec.recdid == 0) ? MyApplication.NameBackBrush : Brushes.LightCyan);
                Brush text = (drawRow == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : MyApplication.NameTextBrush;

                for (int i = 0; i < scrollWndField.NameFields.Count; i++) {
                    ScrollWndField.FIELDINFO fi = scrollWndField.NameFields[i];
                    if (!fi.Visible) {
                        continue;
                    }
                    Rectangle frameRect = fi.FrameRect;
                    Rectangle textRect = fi.TextRect;
                    frameRect.Y += y;
                    textRect.Y += y;
                    scrollWnd.DrawFrame(e.Graphics, frameRect, back, null, DrawFrameStyle.None);
                    if (driRec != null) {
                        switch (i) {
                        case 0:     // コード
                            // Only detail rows show a code; the total row draws its label in
                            // column 1 instead.
                            if (driRec.recdid == 0) {
                                scrollWnd.DrawText(e.Graphics, driRec.tskcod.ToString(), drawFont, text,
                                    (RectangleF)textRect, StringAlignment.Near, StringAlignment.Center, false);
                            }
                            break;
                        case 1:     // 取引先名
                            if (driRec.recdid == 0) {
                                // Names are not stored in the list; each paint looks them up by
                                // tskkbn and tskcod.
                                scrollWnd.DrawText(e.Graphics,
                                    torisakiMst2.GetShortName(tskkbn, driRec.tskcod), drawFont, text,
                                    (RectangleF)textRect, StringAlignment.Near, StringAlignment.Center, false);
                            }
                            else {
                                scrollWnd.DrawText(e.Graphics, "※合　　　計※", drawFont, text,
                                    (RectangleF)textRect, StringAlignment.Center, StringAlignment.Center, true);
                            }
                            break;
                        case 2:     // 回収日
                            if (driRec.recdid == 0) {
                                scrollWnd.DrawText(e.Graphics, driRec.syuhzk.ToString("M月dd日"), drawFont, text,
                                    (RectangleF)textRect, StringAlignment.Far, StringAlignment.Center, false);
                            }
                            break;
                        case 3:     // 集金方法
                            // An sknhou of 0 shows nothing, and a value n shows shonam[n - 1],
                            // e.g. 1 shows the first entry.
                            if (driRec.recdid == 0 && driRec.sknhou > 0) {
                                scrollWnd.DrawText(e.Graphics, CompanySetting.shonam[driRec.sknhou - 1], drawFont, text,
                                    (RectangleF)textRect, StringAlignment.Center, StringAlignment.Center, true);
                            }
                            break;
                        }
                    }
                }
                y += e.DrawRect.Height;
            }
        }
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e) {
            int y = e.DrawRect.Y;
            for (int drawRow = e.DrawRange.Top; drawRow < e.DrawRange.Bottom; drawRow++) {
                SYUKEIREC driRec = drawRow < syukeiRecList.Count ? syukeiRecList[drawRow] : null;

                Brush back = (drawRow == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
                    ((driRec == null || driRec.recdid == 0) ? MyApplication.DataBackBrush : Brushes.LightCyan);
                Brush text = (drawRow == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : MyApplication.DataTextBrush;

                for (int i = 0; i < scrollWndField.DataFields.Count; i++) {
                    ScrollWndField.FIELDINFO fi = scrollWndField.DataFields[i];
                    if (!fi.Visible) {
                        continue;
                    }
                    Rectangle frameRect = fi.FrameRect;
                    Rectangle textRect = fi.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += y;
                    textRect.X += e.Offset.X;
                    textRect.Y += y;
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width) {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, frameRect, back, null, DrawFrameStyle.None);
                    if (driRec != null) {
                        switch (i) {
                        case 0:     // 5月
                        case 1:     // 4月
                        case 2:     // 3月
                        case 3:     // 2月
                        case 4:     // それ以前
                            // Column i shows bucket i of ucwake row 2, the sum of rows 0 and 1.
                            // The ###,### format prints nothing for 0 and a leading minus for
                            // negatives, e.g. -1234 shows as -1,234.
                            scrollWnd.DrawText(e.Graphics, driRec.ucwake[2, i].ToString("###,###"), drawFont, text,
                                (RectangleF)textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 5:     // 請求金額
                            scrollWnd.DrawText(e.Graphics, driRec.seikyu.ToString("###,###"), drawFont, text,
                                (RectangleF)textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 6:     // 〆後入金額
                            scrollWnd.DrawText(e.Graphics, driRec.nyukin.ToString("###,###"), drawFont, text,
                                (RectangleF)textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 7:     // 回収予定額
                            scrollWnd.DrawText(e.Graphics, driRec.kaisyu.ToString("###,###"), drawFont, text,
                                (RectangleF)textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        }
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        private void ClearScreen() {
            syukeiRecList.Clear();

            // Clearing Tag makes the next leave of the code box rebuild even if the same code is
            // typed again.
            kbncodTextBox.Tag = null;
            kbncodTextBox.Value = 0;
            kbnnamTextBox.Text = "";

            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, 0);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// 集計レコードリストを作成
        /// </summary>
        /// <param name="kbncod">区分コード</param>
        /// <param name="syukeiRecList">集計レコード</param>
        /// <param name="showProgress">true:進行状況表示</param>
        /// <returns>true:成功、false:キャンセル</returns>
        public bool CreateSyukeiRecList(Int16 kbncod, List<SYUKEIREC> syukeiRecList, bool showProgress) {
            // The list is cleared first, so after a cancel it holds only the rows added before the
            // cancel.
            syukeiRecList.Clear();

            // 各月の範囲
            DateTime[] dateOfMonth = new DateTime[5];
            // Entry 0 is seihzk itself and entry 4 lies four months back; these dates are the
            // upper bounds of the five buckets.
            for (int i = 0; i < 5; i++) {
                // Each entry is the billing date stepped back i months. A month end stays on the
                // month end, e.g. 2024-03-31 gives 03-31, 02-29, 01-31, 12-31, 11-30: adding a
                // day first and subtracting it after does that, which AddMonths alone would not.
                // Any other day steps back with AddMonths (05-30 gives 04-30).
                dateOfMonth[i] = MyApplication.AddMonthsKeepingMonthEnd(seihzk, -i);
            }

            // 取引先SQL
            string sql;
            // All three queries keep only rows with this tskkbn and the chosen simkbn, ordered by
            // tskcod, which fixes the row order. kubunKind 0 or 1 adds a test on kbncod1 or
            // kbncod2.
            switch (kubunKind) {
            case 0:     // kbncod1
                sql = String.Format(
                    "select * from torisaki where tskkbn = {0} and kbncod1 = {1} and simkbn = {2} order by tskcod",
                    tskkbn, kbncod, conditions.simkbn[tskkbn]);
                break;
            case 1:     // kbncod2
                sql = String.Format(
                    "select * from torisaki where tskkbn = {0} and kbncod2 = {1} and simkbn = {2} order by tskcod",
                    tskkbn, kbncod, conditions.simkbn[tskkbn]);
                break;
            default:    // 区分ＩＤの指定なし → 条件指定
                sql = String.Format(
                    "select * from torisaki where tskkbn = {0} and simkbn = {1} order by tskcod",
                    tskkbn, conditions.simkbn[tskkbn]);
                break;
            }

            // 進行状況ダイアログ表示
            ProgressDialog progressDialog = null;
            if (showProgress) {
                // The bar's maximum is the number of rows the same query returns, and it advances
                // once per torisaki row.
                progressDialog = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sql));
                progressDialog.UpperMessage = "表示するデータを集計中です...";
                progressDialog.CancelButtonEnabled = true;
                progressDialog.Start();
            }

            TORISAKIREC toriRec = new TORISAKIREC();
            HANBAIREC hanRec = new HANBAIREC();
            TorisakiSum torisakiSum = new TorisakiSum();
            SYUKEIREC syukeiRec;
            SYUKEIREC sumRec = new SYUKEIREC();
            // 99 marks the total row; the draw handlers treat any non-zero recdid as a total.
            sumRec.recdid = 99;           // 集計レコードのキー

            torisakiMst.OpenSqlDataReader(sql);
            while (torisakiMst.ReadSqlDataReader(toriRec)) {
                syukeiRec = new SYUKEIREC();
                syukeiRec.tskcod = toriRec.tskcod;
                syukeiRec.syuhzk = GetSyukinbi(toriRec.sknmon, toriRec.sknkbn);
                // Starts from the balance zandak; the unbilled rows then add to or subtract from
                // it.
                syukeiRec.seikyu = toriRec.zandak;  // 〆後残高

                // 未請求の明細分
                sql = String.Format(
                    "select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and hizuke <= '{3}' and trdkbn >= 2 and trdkbn <= 4 and keskbn = 0 and noukbn <> 2 and meikbn <= 4 and meikbn <> 2",
                    tskkbn, (toriRec.tskcod ?? "").Replace("'", "''"), toriRec.krdate.ToShortDateString(), seihzk.ToShortDateString());
                // The sql string is reused, but the torisaki reader was already opened from its
                // earlier text. This query takes hanbai rows dated after krdate and up to seihzk
                // with trdkbn 2 to 4, and doubling quotes in tskcod keeps the code inside its
                // literal.
                hanbaiDat.OpenSqlDataReader(sql);
                while (hanbaiDat.ReadSqlDataReader(hanRec)) {
                    switch (hanRec.trdkbn) {
                    case 2:     // 受注
                    case 4:     // 入金＋相殺
                        int col;
                        // Picks the oldest bucket whose upper bound still covers the date. With
                        // seihzk 05-20 the bounds are 05-20, 04-20, 03-20, 02-20 and 01-20, so
                        // 04-25 lands in bucket 0, 03-10 in bucket 2, and anything up to 01-20 in
                        // bucket 4.
                        for (col = 4; col > 0; col--) {
                            if (hanRec.hizuke <= dateOfMonth[col]) {
                                break;
                            }
                        }
                        // meikbn 3 goes to ucwake row 1 and every other meikbn to row 0; both also
                        // add to seikyu.
                        if (hanRec.meikbn != 3) {   // 売掛
                            syukeiRec.ucwake[0, col] += hanRec.kingak;
                        }
                        else {                      // 現金
                            syukeiRec.ucwake[1, col] += hanRec.kingak;
                        }
                        syukeiRec.seikyu += hanRec.kingak;
                        break;
                    case 3:     // 入金
                        // trdkbn 3 lowers seikyu but goes into no bucket.
                        syukeiRec.seikyu -= hanRec.kingak;
                        break;
                    }
                }
                hanbaiDat.CloseSqlDataReader();

                // 〆後入金額を集計
                sql = String.Format(
                    "select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke > '{2}' and trdkbn = 3",
                    tskkbn, (toriRec.tskcod ?? "").Replace("'", "''"), seihzk.ToShortDateString());
                // Rows with trdkbn 3 dated after seihzk, with no upper date, add up to nyukin,
                // which is then subtracted from seikyu to give kaisyu.
                hanbaiDat.OpenSqlDataReader(sql);
                while (hanbaiDat.ReadSqlDataReader(hanRec)) {
                    syukeiRec.nyukin += hanRec.kingak;
                }
                hanbaiDat.CloseSqlDataReader();

                // 回収予定額 を集計
                syukeiRec.kaisyu = syukeiRec.seikyu - syukeiRec.nyukin;

                // 請求金額を配分(5月、4月、…それ以前の順)
                int joho = syukeiRec.seikyu;
                // Spreads seikyu over the buckets from newest (0) to oldest (4). A bucket stays
                // whole while the remainder covers it; the first one it cannot cover is scaled
                // down, and later ones become 0. E.g. seikyu 1500, bucket 0 at 1000, bucket 1 at
                // 600 and 400: bucket 0 stays, bucket 1 becomes 300 and 200, buckets 2 to 4 become
                // 0. A seikyu of 0 or less zeroes every bucket.
                for (int col = 0; col < 5; col++) {
                    int data = syukeiRec.ucwake[0, col] + syukeiRec.ucwake[1, col];
                    if (joho > 0) {
                        if (joho >= data) {
                            joho -= data;
                            // An amount left after the oldest bucket is covered goes into its row
                            // 0, so the buckets then add up to seikyu.
                            if (col == 4 && joho != 0) {
                                syukeiRec.ucwake[0, col] += joho;
                            }
                        }
                        else {
                            // This branch runs only when 0 < joho < data, so data is never 0 here.
                            // The product is taken in decimal so it cannot overflow int, the cast
                            // truncates, and row 1 takes the rest so the pair sums exactly to
                            // joho.
                            syukeiRec.ucwake[0, col] = (int)((decimal)syukeiRec.ucwake[0, col] * joho / data);
                            syukeiRec.ucwake[1, col] = joho - syukeiRec.ucwake[0, col];
                            joho = 0;
                        }
                    }
                    else {
                        syukeiRec.ucwake[0, col] = 0;
                        syukeiRec.ucwake[1, col] = 0;
                    }
                    syukeiRec.ucwake[2, col] = syukeiRec.ucwake[0, col] + syukeiRec.ucwake[1, col];
                }

                // Rows with a zero seikyu are dropped and stay out of the total. sknhou1 is chosen
                // when seikyu reaches sknlmt and sknhou2 below it, e.g. a limit of 10000 with
                // seikyu 10000 picks sknhou1.
                if (syukeiRec.seikyu != 0) {
                    syukeiRec.sknhou = (byte)(syukeiRec.seikyu >= toriRec.sknlmt ? toriRec.sknhou1 : toriRec.sknhou2);
                    syukeiRecList.Add(syukeiRec);

                    for (int col = 0; col < 5; col++) {
                        sumRec.ucwake[0, col] += syukeiRec.ucwake[0, col];
                        sumRec.ucwake[1, col] += syukeiRec.ucwake[1, col];
                        sumRec.ucwake[2, col] += syukeiRec.ucwake[2, col];
                    }
                    sumRec.seikyu += syukeiRec.seikyu;
                    sumRec.nyukin += syukeiRec.nyukin;
                    sumRec.kaisyu += syukeiRec.kaisyu;
                }

                if (showProgress) {
                    progressDialog.Value++;
                    // Cancel is checked after each torisaki row; the reader and the dialog are
                    // closed and false is returned, leaving a partial list with no total row.
                    if (progressDialog.CancelButtonClicked) {
                        torisakiMst.CloseSqlDataReader();
                        progressDialog.Close();
                        return false;
                    }
                }
            }
            torisakiMst.CloseSqlDataReader();

            // The total row is added only when at least one detail row exists, so an empty result
            // leaves the grid empty.
            if (syukeiRecList.Count > 0) {
                syukeiRecList.Add(sumRec);
            }
            if (showProgress) {
                progressDialog.Close();
            }
            return true;
        }

        /// <summary>
        /// 集金日を求める
        /// </summary>
        /// <param name="sknmon">集金月</param>
        /// <param name="sknkbn">集金日</param>
        /// <returns>集金日</returns>
        private DateTime GetSyukinbi(int sknmon, int sknkbn) {
            DateTime dt;
            // A day outside 1 to the length of seihzk's month becomes that month's last day, e.g.
            // sknkbn 31 or 0 with seihzk in February 2024 gives 29.
            if (sknkbn < 1 || sknkbn > DateTime.DaysInMonth(seihzk.Year, seihzk.Month)) {
                sknkbn = DateTime.DaysInMonth(seihzk.Year, seihzk.Month);
            }
            dt = new DateTime(seihzk.Year, seihzk.Month, sknkbn);
            // sknmon 0 keeps this month unless the day falls before seihzk, in which case it moves
            // to next month: with seihzk 05-20, day 10 gives 06-10 and day 25 gives 05-25. A
            // negative sknmon adds nothing and stays in seihzk's month.
            if (sknmon == 0 && dt < seihzk) {
                sknmon = 1;
            }
            if (sknmon > 0) {
                // A month-end day takes the add-a-day, add-months, subtract-a-day step, which keeps
                // it on the month end, e.g. 01-31 plus 1 month gives 02-29 or 02-28. Any other day
                // adds the months directly, e.g. 03-30 plus 1 month gives 04-30.
                dt = MyApplication.AddMonthsKeepingMonthEnd(dt, sknmon);
            }
            return dt;
        }

        /// <summary>
        /// 集計レコード
        /// </summary>
        public class SYUKEIREC {
            /// <summary>
            /// Detail rows keep the default 0; only the total row is set to 99.
            /// </summary>
            public byte recdid;                         // 0:明細、99:合計
            public DateTime syuhzk;                     // 回収日
            public byte sknhou;                         // 集金方法
            /// <summary>
            /// Starts at zandak and moves with the unbilled rows; it decides both whether the row
            /// is kept and which sknhou is used.
            /// </summary>
            public int seikyu;                          // 請求金額
            public int nyukin;                          // 〆後入金額
            public int kaisyu;                          // 回収予定額
            public string tskcod = "";                  // 取引先コード
            /// <summary>
            /// The first index selects row 0, 1 or 2, and the second selects buckets 0 to 4 in
            /// dateOfMonth order, newest first. Row 2 is filled only by the allocation step.
            /// </summary>
            public int[,] ucwake = new int[3, 5];       // 月別内訳（0:売掛、1:現金、2:合計）
        }

    }
}
