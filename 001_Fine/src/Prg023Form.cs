/*
 * Builds a grid that lists one row per torisaki record for one tskkbn, optionally grouped by
 * kbncod1 or kbncod2 with subtotal rows, and ends with a grand total row when at least one row
 * qualifies and the run is not cancelled. The constructor reads the command-line switches and
 * defines the header and data columns in scrollWndField. On first show the condition dialog runs,
 * and accepting it stores the conditions and calls CreateSyukeiRecList. That method sums each
 * torisaki's hanbai rows through TorisakiSum, fills syukeiRecList, hides tax columns whose grand
 * totals are zero and resizes scrollWnd. The four draw handlers then paint straight from
 * scrollWndField and syukeiRecList, and printing passes the same list and settings to
 * Prg023Report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// Form that owns both the summed rows and the column layout, so the grid and the report always
    /// see the same syukeiRecList produced by the last CreateSyukeiRecList call.
    /// </summary>
    public class Prg023Form : Form
    {
        /// <summary>
        /// One grid row. The code uses recdid 0 for a detail row, 96 for a kbncod subtotal row and
        /// 99 for the grand total row. Only detail rows get tskcod, and only subtotal rows get
        /// kbncod. All amount fields are summed field by field into the subtotal and total rows.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid;
            public short kbncod;
            public long zenzan;
            public long kessai;
            public long chosei;
            public long krikos;
            public long syohin;
            public long kaztai1;
            public long kaztai2;
            public long szegak1;
            public long szegak2;
            public long uzeshn1;
            public long uzeshn2;
            public long uzegak1;
            public long uzegak2;
            public long hikazei;
            public long kzegak;
            public long touzan;
            public string tskcod = "";
        }

        /// <summary>
        /// Taken from the first command-line argument and limited to 0 or 1. It is used as the
        /// first index into the conditions arrays and in every hanbai query.
        /// </summary>
        private byte tskkbn;
        /// <summary>
        /// Combined code passed to kubunMst.GetName for subtotal labels and to the report; computed
        /// once in the constructor as tskkbn * 2 + kubunKind.
        /// </summary>
        private byte kubunID;
        /// <summary>
        /// -1 means no grouping, 0 groups by kbncod1 (/K1) and 1 groups by kbncod2 (/K2). It also
        /// selects the mode argument passed to GetTorisakiSelectStr.
        /// </summary>
        private int kubunKind = -1;
        /// <summary>
        /// Set by /SH; adds the sknhou condition pane and restricts the torisaki selection to
        /// matching sknhou1 or sknhou2.
        /// </summary>
        private bool shosel;
        /// <summary>
        /// Set by /J; makes syohin exclude the inner-tax amounts uzegak1 and uzegak2.
        /// </summary>
        private bool junUriage;
        /// <summary>
        /// Set by /ZK; makes the syohin column show syohin plus szegak1, szegak2 and kzegak. It is
        /// also passed to the report.
        /// </summary>
        private bool zeikomi;
        /// <summary>
        /// Rows in display order: details, each followed after its group by a subtotal when
        /// grouping, then the total row. It is cleared and refilled by every CreateSyukeiRecList
        /// call.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        /// <summary>
        /// Snapshot cloned from MyApplication.Conditions when the dialog is accepted, so later
        /// edits elsewhere do not change an on-screen result until the next recalculation.
        /// </summary>
        private Conditions conditions;
        private DateTime bgnday;
        private DateTime endday;
        private KubunMst kubunMst = new KubunMst();
        private TorisakiMst torisakiMst = new TorisakiMst();
        /// <summary>
        /// Separate instance used only for name lookups while painting, apart from torisakiMst,
        /// which CreateSyukeiRecList reads through.
        /// </summary>
        private TorisakiMst torisakiMst2 = new TorisakiMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();
        /// <summary>
        /// Fixed-pitch font whose character size sets the grid's unit width and height in the
        /// constructor.
        /// </summary>
        private Font drawFont;
        /// <summary>
        /// Holds the column definitions in order. The indices used by CreateSyukeiRecList and the
        /// switch in scrollWnd_DrawData depend on this order, so inserting a field shifts all of
        /// them.
        /// </summary>
        private ScrollWndField scrollWndField;
        private System.ComponentModel.IContainer components;
        private Button printButton;
        private Button conditionButton;
        private ScrollWnd scrollWnd;
        private Button closeButton;
        private Panel topPanel;
        private Panel bottomPanel;
        private Label conditionLabel;
        private Button recalcButton;

        /// <summary>
        /// The first argument gives tskkbn, and switches anywhere in args set the flags; for
        /// example "1 /K2 /ZK" gives tskkbn 1, kubunKind 1 and zeikomi true. A first argument that
        /// is itself a switch fails to parse, so tskkbn falls back to 0.
        /// </summary>
        public Prg023Form(string[] args)
        {
            // Runs first because scrollWnd must exist before CreateGraphics and the layout
            // properties below are used. The values set here override the designer's placeholder
            // sizes.
            InitializeComponent();

            if (args.Length == 0 || !byte.TryParse(args[0], out tskkbn) || tskkbn < 0 || tskkbn > 1)
            {
                tskkbn = 0;
            }

            kubunKind = -1;
            shosel = false;
            junUriage = false;
            zeikomi = false;

            // Each switch is compared case-insensitively. If both /K1 and /K2 are given, the one
            // that comes later in args wins.
            foreach (string arg in args)
            {
                if (string.Compare(arg, "/K1", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    kubunKind = 0;
                }
                if (string.Compare(arg, "/K2", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    kubunKind = 1;
                }
                if (string.Compare(arg, "/SH", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    shosel = true;
                }
                if (string.Compare(arg, "/J", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    junUriage = true;
                }
                if (string.Compare(arg, "/ZK", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    zeikomi = true;
                }
            }

            // Example: tskkbn 1 with /K1 gives 1 * 2 + 0 = 2. The grid uses this only to label
            // subtotal rows, which are created only when a /K switch was given.
            kubunID = (byte)(tskkbn * 2 + kubunKind);
            Text = "請求一覧表";

            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11F));
            Graphics g = scrollWnd.CreateGraphics();
            // Measuring "MM" minus "M" cancels the padding MeasureString adds, leaving the advance
            // of one fixed-pitch character as the horizontal unit.
            int unitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // The row height is 1.4 character heights plus one pixel, using integer arithmetic; a
            // height of 15 gives 15 * 14 / 10 + 1 = 22.
            int unitHeight = ((int)g.MeasureString("M", drawFont).Height) * 14 / 10 + 1;
            scrollWndField = new ScrollWndField(unitWidth, unitHeight);

            // The two name titles stay fixed on the left, while the data titles below scroll
            // horizontally. The title list must keep the same column order as the data fields
            // added afterwards.
            scrollWndField.AddNameTitleField("H", 0.0, 0.0, 9.0, 2.0, 0.5, 0.0, 0.5, 0.0, "コード", true);
            scrollWndField.AddNameTitleField("H", 0.0, 0.0, 25.0, 2.0, 0.5, 0.0, 0.5, 0.0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 15.0, 2.0, 0.5, 0.0, 0.5, 0.0, "前月残高", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 15.0, 2.0, 0.5, 0.0, 0.5, 0.0, MyApplication.GetKessaiKindName(tskkbn) + "額", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 15.0, 2.0, 0.5, 0.0, 0.5, 0.0, "調整額", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 15.0, 2.0, 0.5, 0.0, 0.5, 0.0, "繰越額", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 15.0, 2.0, 0.5, 0.0, 0.5, 0.0, MyApplication.GetHasseiKindName(tskkbn) + "額", true);
            // Each tax group is a header on one line followed by a "V" and an "H" sub-header on
            // the next. The following group starts with Y -1, and CreateSyukeiRecList later
            // rewrites Y for indices 18 and 19 by the same rule.
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 29.0, 1.0, 0.5, 0.0, 0.5, 0.0, "標準課税(外税)", true);
            scrollWndField.AddDataTitleField("V", 0.0, 0.0, 15.0, 1.0, 0.5, 0.0, 0.5, 0.0, "課税対象額", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 14.0, 1.0, 0.5, 0.0, 0.5, 0.0, "消費税額", true);
            scrollWndField.AddDataTitleField("H", 0.0, -1.0, 29.0, 1.0, 0.5, 0.0, 0.5, 0.0, "軽減課税(外税)", true);
            scrollWndField.AddDataTitleField("V", 0.0, 0.0, 15.0, 1.0, 0.5, 0.0, 0.5, 0.0, "課税対象額", true);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 14.0, 1.0, 0.5, 0.0, 0.5, 0.0, "消費税額", true);
            // The two inner-tax groups start with visibility false. CreateSyukeiRecList switches
            // them on only when their grand totals are non-zero.
            scrollWndField.AddDataTitleField("H", 0.0, -1.0, 29.0, 1.0, 0.5, 0.0, 0.5, 0.0, "標準課税(内税)", false);
            scrollWndField.AddDataTitleField("V", 0.0, 0.0, 15.0, 1.0, 0.5, 0.0, 0.5, 0.0, "課税対象額", false);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 14.0, 1.0, 0.5, 0.0, 0.5, 0.0, "消費税額", false);
            scrollWndField.AddDataTitleField("H", 0.0, -1.0, 29.0, 1.0, 0.5, 0.0, 0.5, 0.0, "軽減課税(内税)", false);
            scrollWndField.AddDataTitleField("V", 0.0, 0.0, 15.0, 1.0, 0.5, 0.0, 0.5, 0.0, "課税対象額", false);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 14.0, 1.0, 0.5, 0.0, 0.5, 0.0, "消費税額", false);
            scrollWndField.AddDataTitleField("H", 0.0, -1.0, 14.0, 2.0, 0.5, 0.0, 0.5, 0.0, "非課税額", true);
            // The 軽油税額 column is shown only when CompanySetting.kzbcod is non-empty.
            // CreateSyukeiRecList never changes this column's visibility.
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 14.0, 2.0, 0.5, 0.0, 0.5, 0.0, "軽油税額", CompanySetting.kzbcod != string.Empty);
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 15.0, 2.0, 0.5, 0.0, 0.5, 0.0, "当月残高", true);
            // A zero-width last title that the draw handlers stretch to the window's right edge so
            // the header has no gap.
            scrollWndField.AddDataTitleField("H", 0.0, 0.0, 0.0, 2.0, 0.5, 0.0, 0.5, 0.0, "", true);

            // Data fields 0 to 15 map one to one onto the switch cases in scrollWnd_DrawData.
            // Field 16 is the zero-width filler and receives no text.
            scrollWndField.AddNameField("H", 0.0, 0.0, 9.0, 1.0, 0.3, 0.0, 0.3, 0.0, "コード", true);
            scrollWndField.AddNameField("H", 0.0, 0.0, 25.0, 1.0, 0.3, 0.0, 0.3, 0.0, "取引先名", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 15.0, 1.0, 0.3, 0.0, 0.3, 0.0, "前月残高", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 15.0, 1.0, 0.3, 0.0, 0.3, 0.0, "決済額", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 15.0, 1.0, 0.3, 0.0, 0.3, 0.0, "調整額", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 15.0, 1.0, 0.3, 0.0, 0.3, 0.0, "繰越額", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 15.0, 1.0, 0.3, 0.0, 0.3, 0.0, "商品額", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 15.0, 1.0, 0.5, 0.0, 0.5, 0.0, "課税対象額", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 14.0, 1.0, 0.5, 0.0, 0.5, 0.0, "消費税額", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 15.0, 1.0, 0.5, 0.0, 0.5, 0.0, "課税対象額", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 14.0, 1.0, 0.5, 0.0, 0.5, 0.0, "消費税額", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 15.0, 1.0, 0.5, 0.0, 0.5, 0.0, "課税対象額", false);
            scrollWndField.AddDataField("H", 0.0, 0.0, 14.0, 1.0, 0.5, 0.0, 0.5, 0.0, "消費税額", false);
            scrollWndField.AddDataField("H", 0.0, 0.0, 15.0, 1.0, 0.5, 0.0, 0.5, 0.0, "課税対象額", false);
            scrollWndField.AddDataField("H", 0.0, 0.0, 14.0, 1.0, 0.5, 0.0, 0.5, 0.0, "消費税額", false);
            scrollWndField.AddDataField("H", 0.0, 0.0, 14.0, 1.0, 0.5, 0.0, 0.5, 0.0, "非課税額", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 14.0, 1.0, 0.3, 0.0, 0.3, 0.0, "軽油税額", CompanySetting.kzbcod != string.Empty);
            scrollWndField.AddDataField("H", 0.0, 0.0, 15.0, 1.0, 0.3, 0.0, 0.3, 0.0, "当月残高", true);
            scrollWndField.AddDataField("H", 0.0, 0.0, 0.0, 1.0, 0.3, 0.0, 0.3, 0.0, "", true);

            // The layout must be recalculated after all fields are added so NameWidth and
            // DataWidth are valid for the scrollWnd settings below.
            scrollWndField.RecalcLayout();
            scrollWnd.HeaderHeight = unitHeight * 2;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = unitWidth;
            scrollWnd.DataUnitHeight = unitHeight;
            // Rounds DataWidth up to whole units; a width of 250 with a unit of 8 gives 249 / 8 +
            // 1 = 32. The row count stays 0 until data is built.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

        /// <summary>
        /// Passes the form itself as sender, so cancelling this first dialog closes the form
        /// instead of leaving an empty grid.
        /// </summary>
        private void Prg023Form_Shown(object sender, EventArgs e)
        {
            conditionButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// On OK it saves the panes, snapshots the conditions, reads the period from index 5 of the
        /// date arrays, rebuilds the label and recalculates. On cancel it does nothing unless it
        /// was the initial call from Prg023Form_Shown.
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            conditionWnd.AddPane(new ConditionPaneSeikyuKikan(tskkbn));
            conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));
            if (shosel)
            {
                conditionWnd.AddPane(new ConditionPaneSyukinhou(tskkbn));
            }
            ConditionDialog conditionDialog = new ConditionDialog("請求一覧表の条件設定", conditionWnd);
            if (conditionDialog.ShowDialog() == DialogResult.OK)
            {
                conditionWnd.SaveConditions();
                conditions = MyApplication.Conditions.Clone();
                bgnday = conditions.bgnday[tskkbn, 5];
                endday = conditions.endday[tskkbn, 5];
                conditionLabel.Text = $"期間:自{MyApplication.GetDateString(bgnday, null)}～至{MyApplication.GetDateString(endday, null)} 締日区分:{conditions.simkbn[tskkbn]:00}";
                if (shosel)
                {
                    // A sknhou of 0 means all. Any other value n is shown as
                    // CompanySetting.shonam[n - 1], so 1 maps to the first name.
                    conditionLabel.Text += " 集金方法:" + (conditions.sknhou[tskkbn] == 0 ? "全部" : CompanySetting.shonam[conditions.sknhou[tskkbn] - 1]);
                }
                CreateSyukeiRecList();
            }
            else
            {
                if (sender == this)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Reruns the summation with the stored conditions and does not reopen the dialog, so data
        /// changes since the last run are picked up.
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            CreateSyukeiRecList();
        }

        /// <summary>
        /// Prints whatever syukeiRecList currently holds, including the subtotal and total rows,
        /// together with the same flags and period used to build it.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            Prg023Report prg023Report = new Prg023Report();
            prg023Report.Print(tskkbn, kubunID, shosel, conditions, bgnday, endday, syukeiRecList, zeikomi);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Paints the fixed name headers without any horizontal offset, because the name column
        /// does not scroll.
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
            {
                if (fieldInfo.Visible)
                {
                    scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Works on copies of the stored rectangles shifted by e.Offset.X, so scrolling never
        /// changes the layout kept in scrollWndField.
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
            {
                if (fieldInfo.Visible)
                {
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;
                    // A zero-width field, which here is only the trailing filler, is widened to
                    // reach the window's right edge when it starts inside the visible width.
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Paints one row at a time for the rows in DrawRange, advancing y by the row height. Rows
        /// past the end of syukeiRecList get only a background frame.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++)
            {
                SYUKEIREC syukeiRec = i < syukeiRecList.Count ? syukeiRecList[i] : null;
                // The selected row uses the cursor colours. Detail rows and empty rows use the
                // normal colours, and subtotal and total rows use the total colours.
                Brush brush = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : (syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.NameBackBrush : MyApplication.NameTotalBackBrush);
                Brush brush2 = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : (syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.NameTextBrush : MyApplication.NameTotalTextBrush);
                for (int j = 0; j < scrollWndField.NameFields.Count; j++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[j];
                    if (fieldInfo.Visible)
                    {
                        Rectangle frameRect = fieldInfo.FrameRect;
                        Rectangle textRect = fieldInfo.TextRect;
                        frameRect.Y += y;
                        textRect.Y += y;
                        scrollWnd.DrawFrame(e.Graphics, frameRect, brush, null, 0);
                        if (syukeiRec != null)
                        {
                            switch (j)
                            {
                                case 0:
                                    if (syukeiRec.recdid == 0)
                                    {
                                        // Only detail rows show a code; subtotal and total rows
                                        // leave column 0 blank.
                                        scrollWnd.DrawText(e.Graphics, syukeiRec.tskcod, drawFont, brush2, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    }
                                    break;
                                case 1:
                                    if (syukeiRec.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, torisakiMst2.GetShortName(tskkbn, syukeiRec.tskcod), drawFont, brush2, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                    }
                                    else
                                    {
                                        // A recdid of 96 shows the kubun name for its kbncod
                                        // followed by 計; any other non-zero recdid, which here is
                                        // only the total row with 99, shows the fixed total label.
                                        string text = syukeiRec.recdid == 96 ? kubunMst.GetName(kubunID, syukeiRec.kbncod) + "計" : "※合　　　計※";
                                        scrollWnd.DrawText(e.Graphics, text, drawFont, brush2, textRect, StringAlignment.Center, StringAlignment.Center, true);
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
        /// Same row walk as the name pane, but the rectangles are also shifted by e.Offset.X for
        /// horizontal scrolling.
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++)
            {
                SYUKEIREC syukeiRec = i < syukeiRecList.Count ? syukeiRecList[i] : null;
                Brush brush = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : (syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush);
                Brush brush2 = i == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : (syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush);
                for (int j = 0; j < scrollWndField.DataFields.Count; j++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[j];
                    if (fieldInfo.Visible)
                    {
                        Rectangle frameRect = fieldInfo.FrameRect;
                        Rectangle textRect = fieldInfo.TextRect;
                        frameRect.X += e.Offset.X;
                        frameRect.Y += y;
                        textRect.X += e.Offset.X;
                        textRect.Y += y;
                        if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        {
                            frameRect.Width = scrollWnd.Width - frameRect.Left;
                        }
                        scrollWnd.DrawFrame(e.Graphics, frameRect, brush, null, 0);
                        // Skips the last field, the filler, and skips rows with no record, so only
                        // frames are drawn there.
                        if (syukeiRec != null && j != scrollWndField.DataFields.Count - 1)
                        {
                            switch (j)
                            {
                                case 0:
                                    // The format shows 0 as "0", groups thousands, and prefixes
                                    // negatives with a minus sign; for example 1234567 prints as
                                    // "1,234,567".
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.zenzan.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 1:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.kessai.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 2:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.chosei.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 3:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.krikos.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 4:
                                    if (zeikomi)
                                    {
                                        // In tax-included mode the amount adds the outer taxes and
                                        // kzegak; for example syohin 10000, szegak1 800, szegak2 0
                                        // and kzegak 300 show 11100.
                                        scrollWnd.DrawText(e.Graphics, (syukeiRec.syohin + syukeiRec.szegak1 + syukeiRec.szegak2 + syukeiRec.kzegak).ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    }
                                    else
                                    {
                                        scrollWnd.DrawText(e.Graphics, syukeiRec.syohin.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    }
                                    break;
                                case 5:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.kaztai1.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 6:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.szegak1.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 7:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.kaztai2.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 8:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.szegak2.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 9:
                                    // The inner-tax taxable amount is shown net of its tax; for
                                    // example uzeshn1 11000 with uzegak1 1000 shows 10000.
                                    scrollWnd.DrawText(e.Graphics, (syukeiRec.uzeshn1 - syukeiRec.uzegak1).ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 10:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.uzegak1.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 11:
                                    scrollWnd.DrawText(e.Graphics, (syukeiRec.uzeshn2 - syukeiRec.uzegak2).ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 12:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.uzegak2.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 13:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.hikazei.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 14:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.kzegak.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 15:
                                    scrollWnd.DrawText(e.Graphics, syukeiRec.touzan.ToString("#,###,##0"), drawFont, brush2, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                            }
                        }
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Rebuilds syukeiRecList from the current conditions. It streams torisaki rows, sums each
        /// one's hanbai rows, keeps rows that have a zenzan or a non-zero kkncnt, builds subtotals
        /// and a total, then updates column titles, visibility and grid size. It must run after
        /// conditions, bgnday and endday are set.
        /// </summary>
        private void CreateSyukeiRecList()
        {
            syukeiRecList.Clear();

            // With /SH and a non-zero sknhou, either of the two sknhou columns may match. With a
            // sknhou of 0, no extra filter is applied.
            string selSql = shosel && conditions.sknhou[tskkbn] != 0 ? $"(sknhou1 = {conditions.sknhou[tskkbn]} or sknhou2 = {conditions.sknhou[tskkbn]})" : null;
            // The mode argument is 0 without grouping, 2 for /K1 and 4 for /K2.
            string selectStr = MyApplication.GetTorisakiSelectStr(tskkbn, conditions, kubunKind == -1 ? 0 : (kubunKind == 0 ? 2 : 4), 1, selSql);

            // The progress maximum is the count for the same select string, and each torisaki row
            // read below advances the dialog by one.
            ProgressDialog progressDialog = new ProgressDialog(Text, 0, MdoTable.GetSelRecordCount(selectStr));
            progressDialog.UpperMessage = "表示するデータを集計中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            TORISAKIREC tr = new TORISAKIREC();
            HANBAIREC hr = new HANBAIREC();
            TorisakiSum t = new TorisakiSum();
            SYUKEIREC curSyukeiRec = null;
            SYUKEIREC totalSyukeiRec = new SYUKEIREC();
            // The total row is created up front so every kept detail row can be added into it
            // during the single pass.
            totalSyukeiRec.recdid = 99;

            torisakiMst.OpenSqlDataReader(selectStr);
            while (torisakiMst.ReadSqlDataReader(tr))
            {
                if (kubunKind != -1)
                {
                    // Grouping depends on the reader returning rows with equal codes next to each
                    // other; each change of code closes the pending subtotal. While no subtotal is
                    // pending, comparing with a null kbncod counts as a change, which is harmless
                    // because nothing is added.
                    if ((kubunKind == 0 ? tr.kbncod1 : tr.kbncod2) != curSyukeiRec?.kbncod)
                    {
                        if (curSyukeiRec != null)
                        {
                            syukeiRecList.Add(curSyukeiRec);
                        }
                        // The next subtotal is created only when a row in the new group is kept,
                        // so a group whose rows are all filtered out gets no subtotal row.
                        curSyukeiRec = null;
                    }
                }

                t.Clear();
                t.bgnday = bgnday;
                t.endday = endday;
                // The torisaki's stored balance is the opening balance. Only hanbai rows dated
                // strictly after tr.krdate and up to endday inclusive are added on top of it.
                t.zenzan = tr.zandak;

                // Doubles single quotes so a code containing one keeps the quoted SQL literal
                // intact.
                string tskcodSql = tr.tskcod == null ? null : tr.tskcod.Replace("'", "''");
                // This reuses selectStr, which the progress count has already consumed, for the
                // per-torisaki hanbai query. The query filters on trdkbn from 2 to 4, keskbn 0,
                // noukbn not 2, and meikbn at most 4 but not 2.
                selectStr = $"select * from hanbai where tskkbn = {tskkbn} and tskcod = '{tskcodSql}' and hizuke > '{tr.krdate.ToShortDateString()}' and hizuke <= '{endday.ToShortDateString()}' and trdkbn >= 2 and trdkbn <= 4 and keskbn = 0 and noukbn <> 2 and meikbn <= 4 and meikbn <> 2";
                hanbaiDat.OpenSqlDataReader(selectStr);
                while (hanbaiDat.ReadSqlDataReader(hr))
                {
                    t.Add(hr);
                }
                hanbaiDat.CloseSqlDataReader();

                // Calc must run after all hanbai rows are added, because the fields copied below
                // are read from its results.
                t.Calc();

                SYUKEIREC syukeiRec = new SYUKEIREC();
                syukeiRec.tskcod = tr.tskcod;
                syukeiRec.zenzan = t.zenzan;
                syukeiRec.kessai = t.kessai;
                syukeiRec.chosei = t.chosei;
                syukeiRec.krikos = t.krikos;
                syukeiRec.syohin = t.shngak[0];
                syukeiRec.kaztai1 = t.kaztai1[0];
                syukeiRec.kaztai2 = t.kaztai2[0];
                syukeiRec.szegak1 = t.szegak1[0];
                syukeiRec.szegak2 = t.szegak2[0];
                syukeiRec.uzeshn1 = t.uzeshn1[0];
                syukeiRec.uzeshn2 = t.uzeshn2[0];
                syukeiRec.uzegak1 = t.uzegak1[0];
                syukeiRec.uzegak2 = t.uzegak2[0];
                syukeiRec.hikazei = t.hikazei[0];
                syukeiRec.kzegak = t.kzegak[0];
                syukeiRec.touzan = t.touzan;
                syukeiRec.kzegak = t.kzegak[0];
                syukeiRec.touzan = t.touzan;
                if (junUriage)
                {
                    // Removes inner-tax amounts from syohin; for example syohin 11000 with uzegak1
                    // 1000 and uzegak2 0 becomes 10000. Subtotals and totals then sum this
                    // adjusted value.
                    syukeiRec.syohin -= t.uzegak1[0] + t.uzegak2[0];
                }

                // A torisaki with a zero opening balance and a zero kkncnt is left out of both the
                // list and all sums.
                if (syukeiRec.zenzan != 0 || t.kkncnt != 0)
                {
                    // The detail row goes into the list at once, while its subtotal is held back
                    // in curSyukeiRec until the group ends, so each subtotal follows its group's
                    // details.
                    syukeiRecList.Add(syukeiRec);
                    if (kubunKind != -1)
                    {
                        if (curSyukeiRec == null)
                        {
                            curSyukeiRec = new SYUKEIREC();
                            curSyukeiRec.recdid = 96;
                            curSyukeiRec.kbncod = (kubunKind == 0 ? tr.kbncod1 : tr.kbncod2);
                        }
                        curSyukeiRec.zenzan += syukeiRec.zenzan;
                        curSyukeiRec.kessai += syukeiRec.kessai;
                        curSyukeiRec.chosei += syukeiRec.chosei;
                        curSyukeiRec.krikos += syukeiRec.krikos;
                        curSyukeiRec.syohin += syukeiRec.syohin;
                        curSyukeiRec.kaztai1 += syukeiRec.kaztai1;
                        curSyukeiRec.kaztai2 += syukeiRec.kaztai2;
                        curSyukeiRec.szegak1 += syukeiRec.szegak1;
                        curSyukeiRec.szegak2 += syukeiRec.szegak2;
                        curSyukeiRec.uzeshn1 += syukeiRec.uzeshn1;
                        curSyukeiRec.uzeshn2 += syukeiRec.uzeshn2;
                        curSyukeiRec.uzegak1 += syukeiRec.uzegak1;
                        curSyukeiRec.uzegak2 += syukeiRec.uzegak2;
                        curSyukeiRec.hikazei += syukeiRec.hikazei;
                        curSyukeiRec.kzegak += syukeiRec.kzegak;
                        curSyukeiRec.touzan += syukeiRec.touzan;
                    }
                    totalSyukeiRec.zenzan += syukeiRec.zenzan;
                    totalSyukeiRec.kessai += syukeiRec.kessai;
                    totalSyukeiRec.chosei += syukeiRec.chosei;
                    totalSyukeiRec.krikos += syukeiRec.krikos;
                    totalSyukeiRec.syohin += syukeiRec.syohin;
                    totalSyukeiRec.kaztai1 += syukeiRec.kaztai1;
                    totalSyukeiRec.kaztai2 += syukeiRec.kaztai2;
                    totalSyukeiRec.szegak1 += syukeiRec.szegak1;
                    totalSyukeiRec.szegak2 += syukeiRec.szegak2;
                    totalSyukeiRec.uzeshn1 += syukeiRec.uzeshn1;
                    totalSyukeiRec.uzeshn2 += syukeiRec.uzeshn2;
                    totalSyukeiRec.uzegak1 += syukeiRec.uzegak1;
                    totalSyukeiRec.uzegak2 += syukeiRec.uzegak2;
                    totalSyukeiRec.hikazei += syukeiRec.hikazei;
                    totalSyukeiRec.kzegak += syukeiRec.kzegak;
                    totalSyukeiRec.touzan += syukeiRec.touzan;
                }

                ++progressDialog.Value;
                // On cancel the reader and dialog are closed and the method returns early. The
                // list then holds only the detail rows kept so far, with no pending subtotal or
                // total, and the grid's size and titles are left unchanged.
                if (progressDialog.CancelButtonClicked)
                {
                    torisakiMst.CloseSqlDataReader();
                    progressDialog.Close();
                    return;
                }
            }
            torisakiMst.CloseSqlDataReader();
            // With no kept rows, no subtotal or total is appended and the list stays empty.
            if (syukeiRecList.Count > 0)
            {
                if (curSyukeiRec != null)
                {
                    syukeiRecList.Add(curSyukeiRec);
                }
                syukeiRecList.Add(totalSyukeiRec);
            }
            progressDialog.Close();

            // Update column header title
            scrollWndField.DataTitleFields[5].Text = $"標準課税({MyApplication.GetSyohizeiRitu(0, endday) * 100:0}%外税)";
            scrollWndField.DataTitleFields[8].Text = $"軽減課税({MyApplication.GetSyohizeiRitu(2, endday) * 100:0}%外税)";
            scrollWndField.DataTitleFields[11].Text = $"標準課税({MyApplication.GetSyohizeiRitu(0, endday) * 100:0}%内税)";
            scrollWndField.DataTitleFields[14].Text = $"軽減課税({MyApplication.GetSyohizeiRitu(2, endday) * 100:0}%内税)";

            // Visibility is updated only when there is data, so an empty result keeps the previous
            // run's column visibility.
            if (syukeiRecList.Count > 0)
            {
                // レコード表示欄の可視/不可視を決める
                bool[] isVisible = new bool[5];
                // Each flag looks at the grand totals, so a tax group appears when any kept row
                // has a non-zero amount in it; for example, all-zero uzeshn1 and uzegak1 totals
                // hide the inner standard-tax columns.
                isVisible[0] = totalSyukeiRec.kaztai1 != 0 || totalSyukeiRec.szegak1 != 0;
                isVisible[1] = totalSyukeiRec.kaztai2 != 0 || totalSyukeiRec.szegak2 != 0;
                isVisible[2] = totalSyukeiRec.uzeshn1 != 0 || totalSyukeiRec.uzegak1 != 0;
                isVisible[3] = totalSyukeiRec.uzeshn2 != 0 || totalSyukeiRec.uzegak2 != 0;
                isVisible[4] = totalSyukeiRec.hikazei != 0;

                // Each title group is three entries, a header plus two sub-headers, so i from 0 to
                // 2 covers indices 8 to 10, 11 to 13 and 14 to 16. Data groups have two fields
                // each, handled in the loop below.
                for (int i = 0; i < 3; i++)
                {
                    scrollWndField.DataTitleFields[8 + i].Visible = isVisible[1];
                    scrollWndField.DataTitleFields[11 + i].Visible = isVisible[2];
                    scrollWndField.DataTitleFields[14 + i].Visible = isVisible[3];
                }

                scrollWndField.DataTitleFields[17].Visible = isVisible[4];
                // The title after 非課税額 uses Y 0 when 非課税額 is shown and -1 otherwise, and 当月残高
                // follows the same rule based on either of the two titles before it.
                scrollWndField.DataTitleFields[18].Y = scrollWndField.DataTitleFields[17].Visible ? 0 : -1;
                scrollWndField.DataTitleFields[19].Y = scrollWndField.DataTitleFields[17].Visible || scrollWndField.DataTitleFields[18].Visible ? 0 : -1;

                for (int i = 0; i < 2; i++)
                {
                    scrollWndField.DataFields[7 + i].Visible = isVisible[1];
                    scrollWndField.DataFields[9 + i].Visible = isVisible[2];
                    scrollWndField.DataFields[11 + i].Visible = isVisible[3];
                }
                scrollWndField.DataFields[13].Visible = isVisible[4];

                // Recalculates positions so hidden fields take no space before the grid width is
                // recomputed below.
                scrollWndField.RecalcLayout();
            }

            // Clears the selection and scrolls to the top left, because the old row indices no
            // longer refer to the same records.
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            // Sets the width in whole units, rounded up as in the constructor, and the row count
            // to the list size, then repaints.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, syukeiRecList.Count);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// Disposes any designer-created components, then lets the base Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the buttons, panels, label and scrollWnd and docks them. It wires the click
        /// handlers, the four scrollWnd draw events and Shown, which opens the condition dialog.
        /// The scrollWnd sizes set here are placeholders that the constructor replaces.
        /// </summary>
        private void InitializeComponent()
        {
            printButton = new Button();
            conditionButton = new Button();
            closeButton = new Button();
            topPanel = new Panel();
            conditionLabel = new Label();
            bottomPanel = new Panel();
            recalcButton = new Button();
            scrollWnd = new ScrollWnd();
            topPanel.SuspendLayout();
            bottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // printButton
            // 
            printButton.Location = new Point(96, 3);
            printButton.Margin = new Padding(4);
            printButton.Name = "printButton";
            printButton.Size = new Size(80, 24);
            printButton.TabIndex = 0;
            printButton.Text = "印刷";
            printButton.UseVisualStyleBackColor = true;
            printButton.Click += printButton_Click;
            // 
            // conditionButton
            // 
            conditionButton.Location = new Point(4, 3);
            conditionButton.Margin = new Padding(5);
            conditionButton.Name = "conditionButton";
            conditionButton.Size = new Size(50, 24);
            conditionButton.TabIndex = 0;
            conditionButton.Text = "条件";
            conditionButton.UseVisualStyleBackColor = true;
            conditionButton.Click += conditionButton_Click;
            // 
            // closeButton
            // 
            closeButton.Location = new Point(184, 3);
            closeButton.Margin = new Padding(4);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(80, 24);
            closeButton.TabIndex = 2;
            closeButton.Text = "閉じる";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += closeButton_Click;
            // 
            // topPanel
            // 
            topPanel.Controls.Add(conditionLabel);
            topPanel.Controls.Add(conditionButton);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Margin = new Padding(5);
            topPanel.Name = "topPanel";
            topPanel.Size = new Size(1016, 30);
            topPanel.TabIndex = 3;
            // 
            // conditionLabel
            // 
            conditionLabel.AutoSize = true;
            conditionLabel.Location = new Point(56, 7);
            conditionLabel.Name = "conditionLabel";
            conditionLabel.Size = new Size(0, 15);
            conditionLabel.TabIndex = 1;
            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(recalcButton);
            bottomPanel.Controls.Add(closeButton);
            bottomPanel.Controls.Add(printButton);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Location = new Point(0, 444);
            bottomPanel.Margin = new Padding(5);
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Size = new Size(1016, 30);
            bottomPanel.TabIndex = 5;
            // 
            // recalcButton
            // 
            recalcButton.Location = new Point(8, 3);
            recalcButton.Margin = new Padding(4);
            recalcButton.Name = "recalcButton";
            recalcButton.Size = new Size(80, 24);
            recalcButton.TabIndex = 3;
            recalcButton.Text = "再計算";
            recalcButton.UseVisualStyleBackColor = true;
            recalcButton.Click += recalcButton_Click;
            // 
            // scrollWnd
            // 
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(100, 100);
            scrollWnd.DataUnitHeight = 16;
            scrollWnd.DataUnitWidth = 100;
            scrollWnd.Dock = DockStyle.Fill;
            scrollWnd.FooterHeight = 0;
            scrollWnd.HeaderHeight = 20;
            scrollWnd.Location = new Point(0, 30);
            scrollWnd.Margin = new Padding(5);
            scrollWnd.Name = "scrollWnd";
            scrollWnd.NameWidth = 200;
            scrollWnd.ScrollBars = ScrollBars.Both;
            scrollWnd.SelectedColumnIndex = -1;
            scrollWnd.SelectedColumnRecord = null;
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.SelectedRowRecord = null;
            scrollWnd.Size = new Size(1016, 414);
            scrollWnd.TabIndex = 4;
            scrollWnd.Text = "scrollWnd1";
            scrollWnd.DrawDataName += scrollWnd_DrawDataName;
            scrollWnd.DrawHeaderName += scrollWnd_DrawHeaderName;
            scrollWnd.DrawData += scrollWnd_DrawData;
            scrollWnd.DrawHeader += scrollWnd_DrawHeader;
            // 
            // Prg023Form
            // 
            AutoScaleDimensions = new SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1016, 474);
            Controls.Add(scrollWnd);
            Controls.Add(topPanel);
            Controls.Add(bottomPanel);
            Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            KeyPreview = true;
            Margin = new Padding(4);
            Name = "Prg023Form";
            Text = "請求一覧表";
            Shown += Prg023Form_Shown;
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            bottomPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
