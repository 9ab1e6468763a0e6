/*
 * Builds a per-supplier purchase list or a per-customer sales list, chosen by the first startup
 * argument, and hands the same rows to Prg052Report for printing. The constructor reads the
 * arguments and lays out a grid on scrollWnd: two fixed name columns, then scrolling amount
 * columns. When the form is first shown, the condition dialog opens. Accepting it stores the
 * period and calls CreateSyukeiRecList, which reads matching trading partners from torisakiMst,
 * sums each one's hanbai rows into a SYUKEIREC, and adds optional group subtotal rows and a grand
 * total row. The four scrollWnd draw handlers paint straight from syukeiRecList by row index, so
 * the list and scrollWnd.DataSize must be changed together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;
using MapleReport;

namespace Fine
{
    /// <summary>
    /// 仕入先別仕入一覧表または得意先別売上一覧表の印刷のフォーム
    /// </summary>
    public class Prg052Form : Form
    {
        /// <summary>
        /// 仕入先区分(0:仕入先別仕入一覧表 1:得意先別売上一覧表)
        /// </summary>
        private byte tskkbn;

        /// <summary>
        /// 区分別集計の種類(-1:区分別集計なし 0:区分１別 1:区分２別)
        /// </summary>
        private int kubunKind = -1;

        /// <summary>集計データリスト</summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();

        /// <summary>集計データレコード</summary>
        public class SYUKEIREC
        {
            /// <summary>レコード区分(0:通常データ 96:小計データ（区分単位） 99:合計データ）</summary>
            public byte recdid;

            /// <summary>仕入先又は得意先のコード</summary>
            public string tskcod = "";

            /// <summary>仕入先又は得意先の区分コード</summary>
            public short kbncod;

            /// <summary>掛額または売掛額</summary>
            public Int64 kingak1;

            /// <summary>現金額または現金売上額</summary>
            public Int64 kingak2;

            /// <summary>掛の内税額</summary>
            public Int64 uchize1;

            /// <summary>現金の内税額</summary>
            public Int64 uchize2;

            /// <summary>掛の外税額</summary>
            public Int64 sotoze1;

            /// <summary>現金の外税額</summary>
            public Int64 sotoze2;

            /// <summary>合計額</summary>
            public Int64 goukei;
        }

        /// <summary>区分Ｍ</summary>
        private KubunMst kubunMst = new KubunMst();

        /// <summary>取引先Ｍ</summary>
        private TorisakiMst torisakiMst = new TorisakiMst();

        /// <summary>取引先名称表示用の取引先Ｍ</summary>
        private TorisakiMst torisakiMst2 = new TorisakiMst();

        /// <summary>販売テーブル</summary>
        private HanbaiDat hanbaiDat = new HanbaiDat();

        /// <summary>区分Ｍの区分ID</summary>
        private byte kubunID;

        /// <summary>ゼロを印刷するか</summary>
        private bool printZero;

        /// <summary>消費税抜きで印刷するか</summary>
        private bool printZeinuki;

        /// <summary>印刷条件</summary>
        private Conditions conditions;

        /// <summary>印刷開始日</summary>
        private DateTime bgnday;

        /// <summary>印刷終了日</summary>
        private DateTime endday;

        /// <summary>印刷／プレビューのフォント</summary>
        private Font drawFont;

        /// <summary>スクロールウィンドウ基本項目</summary>
        private ScrollWndField scrollWndField;

        /// <summary>
        /// Holds designer components; InitializeComponent never assigns it, so it stays null and
        /// Dispose checks for that.
        /// </summary>
        private IContainer components = null;

        /// <summary>印刷ボタン</summary>
        private Button printButton;

        /// <summary>条件ボタン</summary>
        private Button conditionButton;

        /// <summary>画面</summary>
        private ScrollWnd scrollWnd;

        /// <summary>閉じるボタン</summary>
        private Button closeButton;

        /// <summary>上パネル</summary>
        private Panel topPanel;

        /// <summary>下パネル</summary>
        private Panel bottomPanel;

        /// <summary>条件ラベル</summary>
        private Label conditionLabel;

        /// <summary>再計算ボタン</summary>
        private Button recalcButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="args">起動時に与えられた変数</param>
        public Prg052Form(string[] args)
        {
            // Must run first: it creates scrollWnd and the other controls that the rest of the
            // constructor measures with and configures, and it sets a fixed title that is replaced
            // below by the one chosen from tskkbn.
            InitializeComponent();

            // 起動引数に基づく設定
            const byte KUBUNID_MIN = 0;
            const byte KUBUNID_MAX = 1;
            // The first argument selects the report. A missing, non-numeric or out-of-range value
            // such as "/K1" or "2" falls back to 0, so only "0" or "1" make a choice.
            if (args.Length == 0 || !byte.TryParse(args[0], out tskkbn) || tskkbn < KUBUNID_MIN || tskkbn > KUBUNID_MAX)
            {
                tskkbn = 0;
            }
            // Options start as no grouping, zero rows hidden and tax-included amounts, and only
            // the flags below turn them on.
            kubunKind = -1;
            printZero = false;
            printZeinuki = false;
            // Every argument, the first included, is compared without regard to case, so "/pz"
            // works like "/PZ". When both /K1 and /K2 appear, the later one wins because each
            // assigns kubunKind in turn.
            foreach (string st in args)
            {
                if (string.Compare(st, "/K1", true) == 0)
                {
                    kubunKind = 0;
                }
                if (string.Compare(st, "/K2", true) == 0)
                {
                    kubunKind = 1;
                }
                if (string.Compare(st, "/PZ", true) == 0)
                {
                    printZero = true;
                }
                if (string.Compare(st, "/PN", true) == 0)
                {
                    printZeinuki = true;
                }
            }
            // Packs the report kind and the grouping into one KubunMst ID. For example, tskkbn 1
            // with /K2 gives 1*2+1 = 3, and tskkbn 0 with /K1 gives 0.
            kubunID = (byte)(tskkbn * 2 + kubunKind);

            // This title also prefixes the condition dialog caption and titles the progress
            // dialog.
            this.Text = tskkbn == 0 ? "仕入先別仕入一覧表" : "得意先別売上一覧表";

            // フォントの設定
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11));

            // 幅、高さの算出
            Graphics g = scrollWnd.CreateGraphics();
            // Subtracting the width of "M" from that of "MM" leaves the advance of one fixed-pitch
            // character, without the padding MeasureString adds to each measured string.
            int dataUnitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // The row height is 1.4 times the glyph height plus one pixel, in integer math; a
            // 15-pixel glyph gives 15*14/10+1 = 22.
            int dataUnitHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;

            // フィールド情報を作成
            scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);
            // Title fields and cell fields are added in the same order with the same widths (9 and
            // 25 for code and name, 15 for each amount), so headers line up over cells. The
            // trailing zero-width field in each list is stretched by the draw handlers to the
            // window's right edge. The cell field texts are never drawn, because the draw handlers
            // draw record values instead.
            scrollWndField.AddNameTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddNameTitleField("H", 0, 0, 25, 1, 0.5, 0, 0.5, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "掛" + MyApplication.GetTradeName(tskkbn, 2) + "額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "現金" + MyApplication.GetTradeName(tskkbn, 2) + "額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, MyApplication.GetTradeName(tskkbn, 2) + "合計", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "内税額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "外税額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "合計金額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 00, 1, 0.5, 0, 0.5, 0, "", true);
            scrollWndField.AddNameField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "コード", true);
            scrollWndField.AddNameField("H", 0, 0, 25, 1, 0.3, 0, 0.3, 0, "取引先名", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "掛売上額", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "現金売上額", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "売上合計", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "内税額", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "外税額", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "合計金額", true);
            scrollWndField.AddDataField("H", 0, 0, 00, 1, 0.3, 0, 0.3, 0, "", true);
            // Called once all fields are added, before NameWidth and DataWidth are read below.
            scrollWndField.RecalcLayout();

            // 画面にフィールド情報を設定
            scrollWnd.HeaderHeight = dataUnitHeight;
            // These measured sizes replace the fixed values set in InitializeComponent.
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = dataUnitWidth;
            scrollWnd.DataUnitHeight = dataUnitHeight;
            // The data width is turned into whole character units by rounding up: a DataWidth of
            // 901 with a unit of 9 gives (901-1)/9+1 = 101. The row count stays 0 until
            // CreateSyukeiRecList sets it.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

        /// <summary>
        /// フォームの表示開始時
        /// </summary>
        private void Prg052Form_Shown(object sender, EventArgs e)
        {
            // 画面を開いた時に自動的に条件ボタンを押したことにする
            conditionButton_Click(this, null);
        }

        /// <summary>
        /// 条件ボタンのマウスクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void conditionButton_Click(object sender, EventArgs e)
        {
            // 条件ウィンドウを作成
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            // Both panes use index 2, the same second index used below to read bgnday and endday
            // from the saved conditions.
            conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, 2));
            conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 2));

            // 条件ダイアログを作成、表示
            ConditionDialog conditionDialog = new ConditionDialog(this.Text + "の条件設定", conditionWnd);
            // Cancelling leaves the previous conditions and list as they were. Only when the call
            // came from the Shown handler, which passes this as sender, is the form closed, so the
            // report is not left open without any conditions.
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            {   // 条件が決められたとき
                // 条件を保存
                conditionWnd.SaveConditions();

                // 条件を取得
                conditions = MyApplication.Conditions.Clone();

                // 条件から印刷開始日と終了日の設定
                bgnday = conditions.bgnday[tskkbn, 2];
                // This period is what the hanbai query in CreateSyukeiRecList filters on,
                // inclusive at both ends.
                endday = conditions.endday[tskkbn, 2];

                // 現在の条件をラベルに表示
                conditionLabel.Text = string.Format("期間:自{0}～至{1}",
                    MyApplication.GetDateString(bgnday, null), MyApplication.GetDateString(endday, null));
                // A nonzero closing-day code is appended as two digits, so 5 shows as " 締日区分:05";
                // zero adds nothing.
                if (conditions.simkbn2[tskkbn] != 0)
                {
                    conditionLabel.Text += string.Format(" 締日区分:{0:00}", conditions.simkbn2[tskkbn]);
                }

                // 集計リストを作成
                CreateSyukeiRecList();
            }
            else if (sender == this)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 再計算ボタンのマウスクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            // 集計リストを作成
            CreateSyukeiRecList();
        }

        /// <summary>
        /// 印刷ボタンのマウスクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printButton_Click(object sender, EventArgs e)
        {
            Prg052Report prg052Report = new Prg052Report();
            // The report gets the same kubunID and list as the screen, so it prints exactly the
            // rows last built, subtotal and total rows included. Nothing is recalculated here.
            prg052Report.Print(tskkbn, kubunID, conditions, bgnday, endday, syukeiRecList);
        }

        /// <summary>
        /// 閉じるボタンのマウスクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 見出しの項目名の描画時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Name titles are drawn without the horizontal scroll offset, so the code and name
            // headers stay fixed while the amount headers scroll.
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
            {   // 見出しの項目名でループ
                if (fieldInfo.Visible)
                {   // 可視の時
                    scrollWnd.DrawFrame(e.Graphics,
                        fieldInfo.FrameRect, MyApplication.TitleBackBrush);
                    scrollWnd.DrawText(e.Graphics, fieldInfo.Text,
                        drawFont, MyApplication.TitleTextBrush,
                        fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// 見出しの描画時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
            {   // 見出しの項目名でループ
                if (fieldInfo.Visible)
                {   // 可視の時
                    Rectangle rect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    rect.X += e.Offset.X;
                    textRect.X += e.Offset.X;
                    // A zero-width field, here the trailing filler, is widened to reach the
                    // window's right edge so the header band has no gap. It stays zero-width if it
                    // starts beyond the window.
                    if (rect.Width == 0 && rect.Left < scrollWnd.Width)
                    {
                        rect.Width = scrollWnd.Width - rect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, rect, MyApplication.TitleBackBrush);
                    scrollWnd.DrawText(e.Graphics, fieldInfo.Text,
                        drawFont, MyApplication.TitleTextBrush,
                        textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// 明細の項目名の描画時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // y starts at the top of the first row to paint and advances by one row height each
            // pass, moving each field's row-relative rectangle down to its row.
            int y = e.DrawRect.Y;
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {   // 描画する行でループ
                // Rows past the end of the list get a null record and are painted with background
                // only, filling the window below the last row.
                SYUKEIREC rec = (row < syukeiRecList.Count) ? syukeiRecList[row] : null;
                // The selected row's cursor colours take priority; otherwise subtotal and total
                // rows (recdid not 0) use the total colours.
                Brush backBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
                    (rec == null || rec.recdid == 0) ? MyApplication.NameBackBrush : MyApplication.NameTotalBackBrush;
                Brush textBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush :
                    (rec == null || rec.recdid == 0) ? MyApplication.NameTextBrush : MyApplication.NameTotalTextBrush;
                for (int col = 0; col < scrollWndField.NameFields.Count; col++)
                {   // 項目名でループ
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[col];
                    if (fieldInfo.Visible)
                    {   // 可視の時
                        Rectangle rect = fieldInfo.FrameRect;
                        Rectangle textRect = fieldInfo.TextRect;
                        rect.Y += y;
                        textRect.Y += y;
                        scrollWnd.DrawFrame(e.Graphics, rect, backBrush);
                        if (rec != null)
                        {   // データがあるとき
                            switch (col)
                            {
                                case 0:
                                    // The code column stays blank on subtotal and total rows.
                                    if (rec.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, rec.tskcod,
                                            drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                    }
                                    break;
                                case 1:
                                    if (rec.recdid == 0)
                                    {   // 明細のとき
                                        // Names come from torisakiMst2, a separate instance from
                                        // torisakiMst, which CreateSyukeiRecList drives through
                                        // its own reader.
                                        scrollWnd.DrawText(e.Graphics, torisakiMst2.GetShortName(tskkbn, rec.tskcod),
                                            drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center);
                                    }
                                    else
                                    {   // 小計データまたは合計データのとき
                                        // Type 96 shows the group's KubunMst name, looked up with
                                        // the constructor's kubunID, followed by "計". Any other
                                        // non-zero type, which here is 99, shows the grand-total
                                        // caption.
                                        string s = rec.recdid == 96 ? kubunMst.GetName(kubunID, rec.kbncod) + "計" : "※合　　　　計※";
                                        scrollWnd.DrawText(e.Graphics, s,
                                            drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                                    }
                                    break;
                            }
                        }
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// 明細の描画時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {   // 描画する行でループ
                SYUKEIREC rec = (row < syukeiRecList.Count) ? syukeiRecList[row] : null;
                Brush backBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush :
                    (rec == null || rec.recdid == 0) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
                Brush textBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush :
                    (rec == null || rec.recdid == 0) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
                for (int col = 0; col < scrollWndField.DataFields.Count; col++)
                {   // 項目名でループ
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[col];
                    if (fieldInfo.Visible)
                    {   // 可視の時
                        Rectangle rect = fieldInfo.FrameRect;
                        Rectangle textRect = fieldInfo.TextRect;
                        // Unlike the name columns, data cells are shifted by e.Offset.X so they
                        // scroll horizontally.
                        rect.X += e.Offset.X;
                        rect.Y += y;
                        textRect.X += e.Offset.X;
                        textRect.Y += y;
                        if (rect.Width == 0 && rect.Left < scrollWnd.Width)
                        {
                            rect.Width = scrollWnd.Width - rect.Left;
                        }
                        scrollWnd.DrawFrame(e.Graphics, rect, backBrush);
                        // The last data field is the filler column, so it gets a frame but never
                        // text.
                        if (rec != null && col < scrollWndField.DataFields.Count - 1)
                        {   // データがあるとき
                            // Columns 2 to 4 are summed from the stored pairs at draw time, while
                            // column 5 shows goukei as accumulated. The format "#,###,##0" renders
                            // 1234567 as "1,234,567", zero as "0" and -1500 as "-1,500".
                            switch (col)
                            {
                                case 0:
                                    scrollWnd.DrawText(e.Graphics, rec.kingak1.ToString("#,###,##0"),
                                        drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                    break;
                                case 1:
                                    scrollWnd.DrawText(e.Graphics, rec.kingak2.ToString("#,###,##0"),
                                        drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                    break;
                                case 2:
                                    scrollWnd.DrawText(e.Graphics, (rec.kingak1 + rec.kingak2).ToString("#,###,##0"),
                                        drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                    break;
                                case 3:
                                    scrollWnd.DrawText(e.Graphics, (rec.uchize1 + rec.uchize2).ToString("#,###,##0"),
                                        drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                    break;
                                case 4:
                                    scrollWnd.DrawText(e.Graphics, (rec.sotoze1 + rec.sotoze2).ToString("#,###,##0"),
                                        drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                    break;
                                case 5:
                                    scrollWnd.DrawText(e.Graphics, rec.goukei.ToString("#,###,##0"),
                                        drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center);
                                    break;
                            }
                        }
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// 集計リストを作成
        /// </summary>
        private void CreateSyukeiRecList()
        {
            // 集計リストを除去
            syukeiRecList.Clear();

            // 仕入先又は得意先を選択するためのWHERE&ORDER BY句を作成
            string condition = MyApplication.GetTorisakiSelectStr(tskkbn, conditions, kubunKind == -1 ? 0 : kubunKind == 0 ? 2 : 4, 2);

            // 進行状態ダイアログの初期化
            ProgressDialog progressDialog = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(condition));
            // The range is what MdoTable.GetSelRecordCount returns for the partner select string.
            // That string was built with kubunKind -1, 0 and 1 mapped to 0, 2 and 4.
            progressDialog.UpperMessage = "表示するデータを集計中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            // 仕入先又は得意先の集計
            TORISAKIREC torisakiRec = new TORISAKIREC();
            // hanbaiRec and torisakiRec are reused for every read, and each read fills them again.
            HANBAIREC hanbaiRec = new HANBAIREC();
            TorisakiSum torisakiSum = new TorisakiSum();
            // subRec is null while no subtotal is open. It is created by the first listed partner
            // of a group and flushed into the list when the group code changes.
            SYUKEIREC subRec = null;          //小計データ
            // The grand total is marked 99 up front and accumulates every listed row. It is
            // appended only if the list ends non-empty.
            SYUKEIREC totalRec = new SYUKEIREC();
            totalRec.recdid = 99;
            // The partner reader stays open through the whole loop, and both the normal end and
            // the cancel path close it.
            torisakiMst.OpenSqlDataReader(condition);
            while (torisakiMst.ReadSqlDataReader(torisakiRec))
            {
                // A group break compares the new partner's kbncod1 (/K1) or kbncod2 (/K2) with the
                // open subtotal's code before this partner is summed, so the subtotal lands above
                // the new group's first row. Each code gets a single subtotal only if its partners
                // arrive together from the select string. A group whose partners are all skipped
                // as zero opens no subtotal.
                if (kubunKind != -1 && subRec != null)
                {   // 市内外区分または課税区分別に集計する場合で区分が変わったとき
                    if ((kubunKind == 0 ? torisakiRec.kbncod1 : torisakiRec.kbncod2) != subRec.kbncod)
                    {
                        if (subRec != null)
                        {
                            syukeiRecList.Add(subRec);
                        }
                        subRec = null;
                    }
                }

                SYUKEIREC rec = new SYUKEIREC();
                rec.tskcod = torisakiRec.tskcod;

                // 売上テーブルの集計
                condition = string.Format(
                    "select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke >= '{2}' and hizuke <= '{3}' and " +
                        "(trdkbn = 2 or trdkbn = 4) and noukbn <> 2 and meikbn < 4",
                    tskkbn, (torisakiRec.tskcod ?? "").Replace("'", "''"), bgnday.ToShortDateString(), endday.ToShortDateString());
                // The query reuses condition. It selects this partner's hanbai rows from bgnday to
                // endday inclusive, with trdkbn 2 or 4, noukbn not 2 and meikbn below 4. Single
                // quotes in the code are doubled so the code stays inside the SQL literal, and
                // dates use the current culture's short date format.
                hanbaiDat.OpenSqlDataReader(condition);
                while (hanbaiDat.ReadSqlDataReader(hanbaiRec))
                {
                    // Rows with meikbn 3 feed the outside-tax amounts and other rows feed the
                    // amounts. keskbn 0 selects the first (credit) field and any other value the
                    // second (cash). Example: a keskbn 0 row of 1000 with tnkmod 1 and szegak 90,
                    // plus a keskbn 1, meikbn 3 row of 50, give kingak1 1000, uchize1 90, sotoze2
                    // 50 and goukei 1050.
                    if (hanbaiRec.meikbn == 3)
                    {   // 増減額のとき
                        if (hanbaiRec.keskbn == 0)
                        {
                            rec.sotoze1 += hanbaiRec.kingak;
                        }
                        else
                        {
                            rec.sotoze2 += hanbaiRec.kingak;
                        }
                    }
                    else
                    {   // 通常のとき
                        if (hanbaiRec.keskbn == 0)
                        {
                            rec.kingak1 += hanbaiRec.kingak;
                            // Only rows with tnkmod 1 add szegak to the included-tax totals; other
                            // rows leave uchize1 and uchize2 unchanged.
                            if (hanbaiRec.tnkmod == 1)
                            {   // 単価印刷区分が「上代税抜き下代税込み」のとき
                                rec.uchize1 += hanbaiRec.szegak;
                            }
                        }
                        else
                        {
                            rec.kingak2 += hanbaiRec.kingak;
                            if (hanbaiRec.tnkmod == 1)
                            {   // 単価印刷区分が「上代税抜き下代税込み」のとき
                                rec.uchize2 += hanbaiRec.szegak;
                            }
                        }
                    }
                    // goukei takes every row's kingak, so it equals
                    // kingak1+kingak2+sotoze1+sotoze2 as accumulated.
                    rec.goukei += hanbaiRec.kingak;
                }
                hanbaiDat.CloseSqlDataReader();

                // 作成した集計データレコードを集計リストに追加
                if (printZero || rec.kingak1 != 0 || rec.kingak2 != 0 || rec.uchize1 != 0 || rec.uchize2 != 0 || rec.sotoze1 != 0 || rec.sotoze2 != 0)
                {   // ゼロを印刷しないチェックが入っていないかゼロでないとき
                    // The filter above tests every amount except goukei, which is their sum, so a
                    // row is skipped only when all of them are zero. With /PZ every partner is
                    // listed, even with no sales. With /PN the included tax is taken out of the
                    // amounts: kingak1 1100 with uchize1 100 becomes 1000, while uchize1 and
                    // goukei keep their values.
                    if (printZeinuki)
                    {   // 消費税抜の印刷指定がなされているとき、税額を減算しておく
                        rec.kingak1 -= rec.uchize1;
                        rec.kingak2 -= rec.uchize2;
                    }

                    // 作成した集計データレコードを集計リストに追加
                    syukeiRecList.Add(rec);

                    // 市内外区分または課税区分別に集計する場合、集計する
                    if (kubunKind != -1)
                    {
                        // The first listed partner of a group opens the subtotal and fixes its
                        // code. Subtotal and grand total both add the row after the /PN
                        // subtraction, so they match the sums of the listed detail rows.
                        if (subRec == null)
                        {
                            subRec = new SYUKEIREC();
                            subRec.recdid = 96;
                            subRec.kbncod = kubunKind == 0 ? torisakiRec.kbncod1 : torisakiRec.kbncod2;
                        }
                        subRec.kingak1 += rec.kingak1;
                        subRec.kingak2 += rec.kingak2;
                        subRec.uchize1 += rec.uchize1;
                        subRec.uchize2 += rec.uchize2;
                        subRec.sotoze1 += rec.sotoze1;
                        subRec.sotoze2 += rec.sotoze2;
                        subRec.goukei += rec.goukei;
                    }

                    // 合計データに加算
                    totalRec.kingak1 += rec.kingak1;
                    totalRec.kingak2 += rec.kingak2;
                    totalRec.uchize1 += rec.uchize1;
                    totalRec.uchize2 += rec.uchize2;
                    totalRec.sotoze1 += rec.sotoze1;
                    totalRec.sotoze2 += rec.sotoze2;
                    totalRec.goukei += rec.goukei;
                }

                // Value advances once per partner read, skipped ones included, so it reaches the
                // starting count when the loop completes.
                progressDialog.Value++;
                // Cancel closes the reader and the dialog and returns at once. The list keeps the
                // rows added so far, with no pending subtotal or total, and the grid's row count
                // and scroll position are left as before.
                if (progressDialog.CancelButtonClicked)
                {
                    torisakiMst.CloseSqlDataReader();
                    progressDialog.Close();
                    return;
                }
            }
            torisakiMst.CloseSqlDataReader();

            // An empty result gets no total row and leaves the grid with zero rows. Otherwise the
            // last open subtotal is flushed first, so the grand total stays the final row.
            if (syukeiRecList.Count > 0)
            {   // 集計リストに要素が存在するとき
                if (subRec != null)
                {   // 市内外区分または課税区分別に集計する場合で残っている小計データがあるとき
                    syukeiRecList.Add(subRec);
                }

                // 合計データを加算
                syukeiRecList.Add(totalRec);
            }

            progressDialog.Close();

            // Selection and scroll are reset because old row indexes no longer point at the same
            // partners. DataSize's height becomes the new row count, and Invalidate repaints
            // through the draw handlers.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, then lets Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容は
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(96, 3);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(80, 24);
            this.printButton.TabIndex = 0;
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
            this.closeButton.TabIndex = 2;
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
            this.topPanel.TabIndex = 3;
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
            this.bottomPanel.TabIndex = 5;
            // 
            // recalcButton
            // 
            this.recalcButton.Location = new System.Drawing.Point(8, 3);
            this.recalcButton.Margin = new System.Windows.Forms.Padding(4);
            this.recalcButton.Name = "recalcButton";
            this.recalcButton.Size = new System.Drawing.Size(80, 24);
            this.recalcButton.TabIndex = 3;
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
            this.scrollWnd.TabIndex = 4;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            // 
            // Prg052Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 474);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Prg052Form";
            this.Text = "得意先別売上一覧表";
            this.Shown += new System.EventHandler(this.Prg052Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
