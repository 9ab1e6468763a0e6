/*
 * Builds a summary of stock values and transaction amounts for a chosen period, grouped by
 * category and group with a grand total, then lets the user print it or export it as delimited
 * text. When the form is shown it opens the condition dialog. Accepting that dialog fixes the
 * period and runs CreateSyukeiRecList, which walks products in kbncod2 order, replays their Hanbai
 * rows and accumulates the results into SYUKEIREC rows in syukeiRecList. That list is the shared
 * state: the scroll window's draw handlers, the file export and the report all read it by row
 * index, and recalculation rebuilds it in place. Command-line switches read in the constructor
 * decide the tanka mode, whether GetSyohizei amounts are added to stock values, and whether stock
 * is valued from the newest purchase rows.
 */
namespace Fine
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using FenviVan;

    public class Prg516Form : Form
    {
        /// <summary>
        /// Rows in display order. For groups 1 and 2, each category row comes before its group row.
        /// Groups 3 to 5 add only a group row. One grand-total row closes the list when anything
        /// was added.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        /// <summary>
        /// 0 by default, 1 with /ZT and 2 with /ZK. It picks the tanka mode for transaction amounts
        /// and valuation, and decides whether GetSyohizei is added to stock values.
        /// </summary>
        private int printZeikomi;
        /// <summary>
        /// Set by /FIFO; makes GetTanka value stock from the newest tskkbn 0 rows instead of from
        /// GetGenkaTanka alone.
        /// </summary>
        private bool fifo;
        /// <summary>
        /// Created again on each recalculation. It supplies the Hanbai where-clause for a product
        /// code, used both by the period query and inside GetTanka.
        /// </summary>
        private HimozukeSyohin himozukeSyohin = new HimozukeSyohin();
        private Conditions conditions;
        /// <summary>
        /// Inclusive period bounds copied from the saved conditions; both keep their default value
        /// until the condition dialog is first accepted.
        /// </summary>
        private DateTime bgnday;
        private DateTime endday;
        /// <summary>
        /// Group labels indexed by buncod, 1 to 5; index 0 stays empty.
        /// </summary>
        private string[] bunruiName = new string[6];
        private KubunMst kubunMst = new KubunMst();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SyohinMst syohinMst = new SyohinMst();
        /// <summary>
        /// A single reader object shared by CreateSyukeiRecList and GetTanka, so each must close
        /// its reader before the other opens one.
        /// </summary>
        private HanbaiDat hanbaiDat = new HanbaiDat();
        /// <summary>
        /// Fixed-pitch font whose one-character width and row height become the scroll window's
        /// layout units.
        /// </summary>
        private Font drawFont;
        private ScrollWndField scrollWndField;
        private IContainer components;
        private Button printButton;
        private Button conditionButton;
        private ScrollWnd scrollWnd;
        private Button closeButton;
        private Panel topPanel;
        private Panel bottomPanel;
        private Label conditionLabel;
        private Button recalcButton;
        private Button fileButton;

        /// <summary>
        /// Parses the switches, then derives layout units from the font and registers the header
        /// and data fields; no data is loaded until conditions are chosen.
        /// </summary>
        public Prg516Form(string[] args)
        {
            this.InitializeComponent();
            this.printZeikomi = 0;
            // Switches match case-insensitively. If both /ZT and /ZK are given, the later one
            // wins, because each match overwrites printZeikomi.
            foreach (string str in args)
            {
                if (string.Compare(str, "/ZT", true) == 0)
                {
                    this.printZeikomi = 1;
                }
                if (string.Compare(str, "/ZK", true) == 0)
                {
                    this.printZeikomi = 2;
                }
                if (string.Compare(str, "/FIFO", true) == 0)
                {
                    this.fifo = true;
                }
            }
            this.drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));
            Graphics graphics = this.scrollWnd.CreateGraphics();
            // Subtracting the width of one M from that of two leaves the advance of a single
            // character, without the padding MeasureString adds to both.
            int dataWidth = ((int) graphics.MeasureString("MM", this.drawFont).Width) - ((int) graphics.MeasureString("M", this.drawFont).Width);
            // Row height is 1.4 times the text height plus one pixel, using integer division; a
            // text height of 15 gives 15*14/10+1 = 22.
            int dataHeight = (((int) graphics.MeasureString("M", this.drawFont).Height) * 14) / 10 + 1;
            this.scrollWndField = new ScrollWndField(dataWidth, dataHeight);
            // The title list has nine entries and the data list eight, so DrawData's column
            // indexes 0 to 6 refer only to the data list. Each list ends with a zero-width field
            // that the draw handlers stretch to the window's right edge.
            this.scrollWndField.AddNameTitleField("H", (double) 0, (double) 0, (double) 1, (double) 2, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "", true);
            this.scrollWndField.AddDataTitleField("H", (double) 0, (double) 0, (double) 0x15, (double) 2, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "品目", true);
            this.scrollWndField.AddDataTitleField("H", (double) 0, (double) 0, (double) 15, (double) 2, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "期首繰越高", true);
            this.scrollWndField.AddDataTitleField("H", (double) 0, (double) 0, (double) 30, (double) 1, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "当期受入高", true);
            this.scrollWndField.AddDataTitleField("V", (double) 0, (double) 0, (double) 15, (double) 1, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "受入高合計", true);
            this.scrollWndField.AddDataTitleField("H", (double) 0, (double) 0, (double) 15, (double) 1, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "内系統利用高", true);
            this.scrollWndField.AddDataTitleField("H", (double) 0, (double) -1, (double) 15, (double) 2, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "期末棚卸高", true);
            this.scrollWndField.AddDataTitleField("H", (double) 0, (double) 0, (double) 15, (double) 2, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "当期供給原価", true);
            this.scrollWndField.AddDataTitleField("H", (double) 0, (double) 0, (double) 15, (double) 2, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "当期供給高", true);
            this.scrollWndField.AddDataTitleField("H", (double) 0, (double) 0, (double) 0, (double) 2, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "", true);
            this.scrollWndField.AddNameField("H", (double) 0, (double) 0, (double) 1, (double) 1, (double) 0.3, (double) 0, (double) 0.3, (double) 0, "", true);
            this.scrollWndField.AddDataField("H", (double) 0, (double) 0, (double) 0x15, (double) 1, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "品目", true);
            this.scrollWndField.AddDataField("H", (double) 0, (double) 0, (double) 15, (double) 1, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "期首繰越高", true);
            this.scrollWndField.AddDataField("H", (double) 0, (double) 0, (double) 15, (double) 1, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "受入高合計", true);
            this.scrollWndField.AddDataField("H", (double) 0, (double) 0, (double) 15, (double) 1, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "内系統利用高", true);
            this.scrollWndField.AddDataField("H", (double) 0, (double) 0, (double) 15, (double) 1, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "期末棚卸高", true);
            this.scrollWndField.AddDataField("H", (double) 0, (double) 0, (double) 15, (double) 1, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "当期供給原価", true);
            this.scrollWndField.AddDataField("H", (double) 0, (double) 0, (double) 15, (double) 1, (double) 0.5, (double) 0, (double) 0.5, (double) 0, "当期供給高", true);
            this.scrollWndField.AddDataField("H", (double) 0, (double) 0, (double) 0, (double) 1, (double) 0.3, (double) 0, (double) 0.3, (double) 0, "", true);
            // Layout is computed once all fields exist; the widths copied into the scroll window
            // below are read after it.
            this.scrollWndField.RecalcLayout();
            this.scrollWnd.HeaderHeight = dataHeight * 2;
            this.scrollWnd.NameWidth = this.scrollWndField.NameWidth;
            this.scrollWnd.DataUnitWidth = dataWidth;
            this.scrollWnd.DataUnitHeight = dataHeight;
            // Width in character units, rounded up: a DataWidth of 1000 with a unit of 9 gives
            // 999/9+1 = 112 units. The height stays 0 rows until data is built.
            this.scrollWnd.DataSize = new Size((this.scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, 0);
            // Entries 1 to 3 are fixed text, while entries 4 and 5 are looked up from kubunMst.
            this.bunruiName[0] = "";
            this.bunruiName[1] = "石油類計";
            this.bunruiName[2] = "資材類計";
            this.bunruiName[3] = "生活物資";
            this.bunruiName[4] = this.kubunMst.GetName(5, 0x191);
            this.bunruiName[5] = this.kubunMst.GetName(5, 0x1f5);
        }

        /// <summary>
        /// Rebuilds syukeiRecList for the current period. Each stock quantity starts from a
        /// snapshot field and is moved to the period boundary by replaying Hanbai rows. Amounts
        /// dated within the period are summed per product and then rolled up into category, group
        /// and grand totals.
        /// </summary>
        private void CreateSyukeiRecList()
        {
            this.syukeiRecList.Clear();
            // The index, 0 to 2, picks both the snapshot field (zikosu1 to zikosu3) and its
            // matching date (krdate, tndate1, tndate2). A value of -1 shows a message and leaves
            // the list empty.
            int startZaikoIndex = MyApplication.GetStartZaikoIndex(this.bgnday);
            if (startZaikoIndex == -1)
            {
                ApplicationMessage.ShowErrorMessage("期首の在庫が計算できません。");
            }
            else
            {
                DateTime time = new DateTime[] { MyApplication.SystemRec.krdate, MyApplication.SystemRec.tndate1, MyApplication.SystemRec.tndate2 }[startZaikoIndex];
                // The closing snapshot is chosen as if opening on the day after endday.
                int endZaikoIndex = MyApplication.GetStartZaikoIndex(this.endday.AddDays(1.0));
                if (endZaikoIndex == -1)
                {
                    ApplicationMessage.ShowErrorMessage("期末の在庫が計算できません。");
                }
                else
                {
                    DateTime time2 = new DateTime[] { MyApplication.SystemRec.krdate, MyApplication.SystemRec.tndate1, MyApplication.SystemRec.tndate2 }[endZaikoIndex];
                    // Query window: from the earlier of bgnday and the day after the opening
                    // snapshot date, to the later of endday and the closing snapshot date. This
                    // fetches every row needed to move either quantity to its boundary.
                    DateTime time3 = time.AddDays(1.0);
                    if (this.bgnday < time3)
                    {
                        time3 = this.bgnday;
                    }
                    DateTime time4 = time2;
                    if (this.endday > time4)
                    {
                        time4 = this.endday;
                    }
                    // Only products with zkokbn 1, an empty zkoshn and kbncod2 from 100 to 599 are
                    // read. Ordering by kbncod2 is what lets the nested loops detect category and
                    // group breaks.
                    string sql = "select * from syohin where kbncod2 >= 100 and kbncod2 <= 599 and zkokbn = 1 and zkoshn = '' order by kbncod2";
                    // The progress maximum is the product count from the same query; it advances
                    // once per product.
                    ProgressDialog dialog = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sql));
                    dialog.UpperMessage = "表示するデータを集計中です...";
                    dialog.CancelButtonEnabled = true;
                    dialog.Start();
                    this.himozukeSyohin.Create();
                    // Row amounts are compared against tanka mode 0 when printZeikomi is 0, and
                    // against mode 1 otherwise.
                    TankaMode origTanka = (TankaMode) ((byte) ((this.printZeikomi == 0) ? 0 : 1));
                    List<string> list = new List<string>();
                    // Collects torisaki codes with tskkbn 0 and kbncod1 1; purchase amounts from
                    // these codes are also added to keitouAmount.
                    this.torisakiMst.OpenSqlDataReader("select * from torisaki where tskkbn = 0 and kbncod1 = 1");
                    TORISAKIREC torisakiRec = new TORISAKIREC();
                    while (this.torisakiMst.ReadSqlDataReader(torisakiRec))
                    {
                        list.Add(torisakiRec.tskcod);
                    }
                    this.torisakiMst.CloseSqlDataReader();
                    SYOHINREC pRec = new SYOHINREC();
                    HANBAIREC hanbaiRec = new HANBAIREC();
                    SYUKEIREC item = new SYUKEIREC();
                    // Grand-total row, marked by recdid 0x63. Group rows use 0x62 and category
                    // rows keep 0; the drawing and export code picks labels and brushes by these
                    // values.
                    item.recdid = 0x63;
                    this.syohinMst.OpenSqlDataReader(sql);
                    // Control-break reading: all three loops share flag and pRec. A loop that
                    // breaks on a key change leaves pRec holding the first product of the next
                    // category or group, and the outer loop uses it without reading again. For
                    // kbncod2 values 105, 105, 110, 201 this gives categories 105 and 110 in group
                    // 1, then group 2.
                    bool flag = this.syohinMst.ReadSqlDataReader(pRec);
                    while (flag)
                    {
                        SYUKEIREC groupRec = new SYUKEIREC();
                        groupRec.recdid = 0x62;
                        groupRec.buncod = (byte) (pRec.kbncod2 / 100);
                        int categoryCount = 0;
                        while (flag)
                        {
                            if (((byte) (pRec.kbncod2 / 100)) != groupRec.buncod)
                            {
                                break;
                            }
                            SYUKEIREC categoryRec = new SYUKEIREC();
                            categoryRec.buncod = (byte) (pRec.kbncod2 / 100);
                            categoryRec.kbncod = pRec.kbncod2;
                            int productCount = 0;
                            while (flag)
                            {
                                if (((byte) (pRec.kbncod2 / 100)) != groupRec.buncod)
                                {
                                    break;
                                }
                                if (pRec.kbncod2 != categoryRec.kbncod)
                                {
                                    break;
                                }
                                // The zikosu field order matches the order of the date array
                                // above, so the same index selects the matching snapshot.
                                decimal openingSuryo = new decimal[] { pRec.zikosu1, pRec.zikosu2, pRec.zikosu3 }[startZaikoIndex];
                                decimal closingSuryo = new decimal[] { pRec.zikosu1, pRec.zikosu2, pRec.zikosu3 }[endZaikoIndex];
                                int purchaseAmount = 0;
                                int keitouAmount = 0;
                                int supplyAmount = 0;
                                string syohinCondition = this.himozukeSyohin.GetSyohinCondition(pRec.shncod);
                                // Only trdkbn 2 rows inside the query window that match this
                                // product's where-clause are read.
                                sql = string.Format("select * from Hanbai where {0} and nouhzk >= '{1}' and nouhzk <= '{2}' and trdkbn = 2 and (noukbn = 0 or noukbn = 2) and (meikbn = 0 or meikbn = 2)", syohinCondition, time3.ToShortDateString(), time4.ToShortDateString());
                                this.hanbaiDat.OpenSqlDataReader(sql);
                                while (this.hanbaiDat.ReadSqlDataReader(hanbaiRec))
                                {
                                    // The replay treats a snapshot as already holding every row
                                    // dated on or before its date. Rows up to time are undone
                                    // first, then rows before bgnday are applied, so a row that is
                                    // both cancels out. With time on the 31st and bgnday on the
                                    // 10th of the next month, rows from the 1st to the 9th end up
                                    // added.
                                    if (hanbaiRec.nouhzk <= time)
                                    {
                                        // tskkbn 0 rows raise stock and all other rows lower it,
                                        // so undoing a row reverses that sign.
                                        openingSuryo += (hanbaiRec.tskkbn == 0) ? -hanbaiRec.suryo : hanbaiRec.suryo;
                                    }
                                    if (hanbaiRec.nouhzk < this.bgnday)
                                    {
                                        openingSuryo += (hanbaiRec.tskkbn == 0) ? hanbaiRec.suryo : -hanbaiRec.suryo;
                                    }
                                    // Closing works the other way: rows after endday are undone
                                    // and rows after time2 are applied. When endday is later than
                                    // time2, only the rows between them are added.
                                    if (hanbaiRec.nouhzk > this.endday)
                                    {
                                        closingSuryo += (hanbaiRec.tskkbn == 0) ? -hanbaiRec.suryo : hanbaiRec.suryo;
                                    }
                                    if (hanbaiRec.nouhzk > time2)
                                    {
                                        closingSuryo += (hanbaiRec.tskkbn == 0) ? hanbaiRec.suryo : -hanbaiRec.suryo;
                                    }
                                    // Only rows inside the period contribute amounts.
                                    if ((hanbaiRec.nouhzk >= this.bgnday) && (hanbaiRec.nouhzk <= this.endday))
                                    {
                                        // Amounts recorded under another tanka mode are recomputed
                                        // as quantity times the adjusted tanka, rounded to whole
                                        // units. Rows with zero tanka or zero quantity keep their
                                        // recorded kingak.
                                        if (((hanbaiRec.tnkmod != ((byte) origTanka)) && (hanbaiRec.tanka != 0M)) && (hanbaiRec.suryo != 0M))
                                        {
                                            decimal adjustedTanka = MyApplication.GetAdjustedTanka(hanbaiRec.tanka, hanbaiRec.tnkmod, (byte) origTanka, hanbaiRec.szekbn, hanbaiRec.hizuke, 0);
                                            hanbaiRec.kingak = MyApplication.Round(hanbaiRec.suryo * adjustedTanka, 0);
                                        }
                                        // tskkbn 0 amounts count as purchases, and also as
                                        // keitouAmount when the torisaki code was collected above;
                                        // all other amounts count as supply.
                                        if (hanbaiRec.tskkbn == 0)
                                        {
                                            purchaseAmount += hanbaiRec.kingak;
                                            if (list.Contains(hanbaiRec.tskcod))
                                            {
                                                keitouAmount += hanbaiRec.kingak;
                                            }
                                        }
                                        else
                                        {
                                            supplyAmount += hanbaiRec.kingak;
                                        }
                                    }
                                }
                                this.hanbaiDat.CloseSqlDataReader();
                                // Products with no stock and no movement are skipped entirely and
                                // don't count toward productCount.
                                if ((((openingSuryo != 0M) || (closingSuryo != 0M)) || ((purchaseAmount != 0) || (keitouAmount != 0))) || (supplyAmount != 0))
                                {
                                    // GetTanka opens its own reader on hanbaiDat, so it can only
                                    // run after the period reader has been closed. Opening stock
                                    // is valued as of the day before bgnday, closing stock as of
                                    // endday.
                                    int openingValue = MyApplication.Round(openingSuryo * this.GetTanka(pRec, openingSuryo, this.bgnday.AddDays(-1.0)), 0);
                                    // With /ZK the GetSyohizei amount is added on top of the
                                    // value; GetTanka itself uses mode 0 in that case.
                                    if (this.printZeikomi == 2)
                                    {
                                        int syohizei = MyApplication.GetSyohizei(openingValue, pRec.szekbn, this.bgnday, 0, 0);
                                        openingValue += syohizei;
                                    }
                                    int closingValue = MyApplication.Round(closingSuryo * this.GetTanka(pRec, closingSuryo, this.endday), 0);
                                    if (this.printZeikomi == 2)
                                    {
                                        int syohizei = MyApplication.GetSyohizei(closingValue, pRec.szekbn, this.endday, 0, 0);
                                        closingValue += syohizei;
                                    }
                                    productCount++;
                                    categoryRec.kzaiko += openingValue;
                                    categoryRec.skngak += purchaseAmount;
                                    categoryRec.keitou += keitouAmount;
                                    categoryRec.mzaiko += closingValue;
                                    categoryRec.ukngak += supplyAmount;
                                }
                                // Cancelling closes the product reader and the dialog and returns
                                // before the grand-total row is added and before the scroll window
                                // is updated.
                                dialog.Value++;
                                if (dialog.CancelButtonClicked)
                                {
                                    this.syohinMst.CloseSqlDataReader();
                                    dialog.Close();
                                    return;
                                }
                                flag = this.syohinMst.ReadSqlDataReader(pRec);
                            }
                            // categoryCount counts categories even when every product in them was
                            // skipped, so a group with no activity still gets a zero subtotal row.
                            categoryCount++;
                            // Category rows are listed only for groups 1 and 2; in groups 3 to 5
                            // their sums still feed the group row.
                            if (categoryRec.buncod < 3)
                            {
                                this.syukeiRecList.Add(categoryRec);
                            }
                            groupRec.kzaiko += categoryRec.kzaiko;
                            groupRec.skngak += categoryRec.skngak;
                            groupRec.keitou += categoryRec.keitou;
                            groupRec.mzaiko += categoryRec.mzaiko;
                            groupRec.ukngak += categoryRec.ukngak;
                        }
                        if (categoryCount > 0)
                        {
                            this.syukeiRecList.Add(groupRec);
                            item.kzaiko += groupRec.kzaiko;
                            item.skngak += groupRec.skngak;
                            item.keitou += groupRec.keitou;
                            item.mzaiko += groupRec.mzaiko;
                            item.ukngak += groupRec.ukngak;
                        }
                    }
                    this.syohinMst.CloseSqlDataReader();
                    // The grand-total row is added only when at least one group row exists.
                    if (this.syukeiRecList.Count > 0)
                    {
                        this.syukeiRecList.Add(item);
                    }
                    dialog.Close();
                    // Clears the selection, scrolls to the top, sets the row count to the new list
                    // length and repaints.
                    this.scrollWnd.SelectedRowIndex = -1;
                    this.scrollWnd.DataPos = new Point(0, 0);
                    this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, this.syukeiRecList.Count);
                    this.scrollWnd.Invalidate();
                }
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Shows the period dialog. On OK it saves the conditions, copies them into this form,
        /// updates the label and rebuilds the summary.
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            conditionWnd.AddPane(new ConditionPaneKikan(2, 1));
            ConditionDialog dialog = new ConditionDialog("購買事業報告書の条件設定", conditionWnd);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                conditionWnd.SaveConditions();
                // The form keeps its own Clone of the shared conditions and reads element 1 of the
                // period arrays.
                this.conditions = MyApplication.Conditions.Clone();
                this.bgnday = this.conditions.bgnday2[1];
                this.endday = this.conditions.endday2[1];
                this.conditionLabel.Text = string.Format("期間:自{0}～至{1}", MyApplication.GetDateString(this.bgnday, null), MyApplication.GetDateString(this.endday, null));
                this.CreateSyukeiRecList();
            }
            else if (sender == this)
            {
                // Only the automatic call from Shown passes the form itself as sender. Cancelling
                // that first dialog closes the form, while cancelling from the button keeps the
                // current data.
                base.Close();
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Exports syukeiRecList as delimited text to export slot 15; does nothing while the list
        /// is empty.
        /// </summary>
        private void fileButton_Click(object sender, EventArgs e)
        {
            if (this.syukeiRecList.Count != 0)
            {
                ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
                conditionWnd.AddPane(new ConditionPaneExport(15));
                ConditionDialog dialog = new ConditionDialog(this.Text, conditionWnd);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    conditionWnd.SaveConditions();
                    ProgressDialog progressDialog = new ProgressDialog(this.Text, 0, this.syukeiRecList.Count);
                    progressDialog.UpperMessage = this.Text + "をファイルに出力中です...";
                    progressDialog.CancelButtonEnabled = true;
                    progressDialog.Start();
                    // UserSetting.Separator indexes this array: 0 is tab, 1 semicolon, 2 comma.
                    string[] strArray = new string[] { "\t", ";", "," };
                    try
                    {
                        // The file is overwritten, not appended to, and is written in Shift_JIS.
                        using (StreamWriter writer = new StreamWriter(UserSetting.ExportFile[15], false, Encoding.GetEncoding("Shift_JIS")))
                        {
                            string separator = strArray[UserSetting.Separator];
                            // The optional header is one line with the title and period dates,
                            // then one line of column names in the same order as the row values.
                            if (UserSetting.AddHeader)
                            {
                                writer.Write(this.Text + separator);
                                writer.Write(this.bgnday.ToShortDateString() + separator);
                                writer.Write(this.endday.ToShortDateString());
                                writer.WriteLine();
                                writer.Write("品目" + separator);
                                writer.Write("期首繰越高" + separator);
                                writer.Write("受入高合計" + separator);
                                writer.Write("内系統利用高" + separator);
                                writer.Write("期末棚卸高" + separator);
                                writer.Write("当期供給原価" + separator);
                                writer.Write("当期供給高");
                                writer.WriteLine();
                            }
                            foreach (SYUKEIREC syukeirec in this.syukeiRecList)
                            {
                                progressDialog.Value++;
                                // Cancelling returns from inside the using block, so the writer is
                                // disposed and the file keeps the rows written so far.
                                if (progressDialog.CancelButtonClicked)
                                {
                                    progressDialog.Close();
                                    return;
                                }
                                string itemName = "";
                                // Labels follow the same rules as on screen: category rows use the
                                // kbncod name, 0x62 rows use bunruiName, and any other row uses
                                // 合計.
                                if (syukeirec.recdid == 0)
                                {
                                    itemName = this.kubunMst.GetName(5, syukeirec.kbncod);
                                }
                                else if (syukeirec.recdid == 0x62)
                                {
                                    itemName = this.bunruiName[syukeirec.buncod];
                                }
                                else
                                {
                                    itemName = "合計";
                                }
                                writer.Write(itemName + separator);
                                writer.Write(syukeirec.kzaiko.ToString() + separator);
                                writer.Write(syukeirec.skngak.ToString() + separator);
                                writer.Write(syukeirec.keitou.ToString() + separator);
                                writer.Write(syukeirec.mzaiko.ToString() + separator);
                                // This column is not stored. It is computed as kzaiko + skngak -
                                // mzaiko, the same formula as screen column 5; 1000 + 500 - 300
                                // gives 1200.
                                int supplyCost = (syukeirec.kzaiko + syukeirec.skngak) - syukeirec.mzaiko;
                                writer.Write(supplyCost.ToString() + separator);
                                writer.Write(syukeirec.ukngak.ToString());
                                writer.WriteLine();
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Errors are reported by message, and the completion text below still
                        // shows the full list count.
                        ApplicationMessage.ShowErrorMessage(exception.Message);
                    }
                    progressDialog.LowerMessage = string.Format(this.Text + "をファイルに {0} 件出力しました", this.syukeiRecList.Count);
                    progressDialog.WaitClose();
                }
            }
        }

        /// <summary>
        /// Returns a unit price for msuryo units of a product as of endday. Without /FIFO this is
        /// GetGenkaTanka. With /FIFO it walks tskkbn 0 rows up to endday, newest first, using up
        /// quantity until msuryo is covered. Any shortfall is valued at GetGenkaTanka, and the
        /// total is divided by msuryo. Example: msuryo 10, with a newest row of 6 at 100 and a next
        /// row of 8 at 90, gives 600 + 360 = 960, so 96.
        /// </summary>
        private decimal GetTanka(SYOHINREC syohinRec, decimal msuryo, DateTime endday)
        {
            // Mode 1 is used only with /ZT. With /ZK valuation stays in mode 0 and the caller adds
            // GetSyohizei.
            TankaMode mode = (TankaMode) (byte) ((this.printZeikomi == 1) ? 1 : 0);
            if (!this.fifo)
            {
                return MyApplication.GetGenkaTanka(syohinRec, endday, mode);
            }
            string syohinCondition = this.himozukeSyohin.GetSyohinCondition(syohinRec.shncod);
            decimal num = msuryo;
            // This query takes trdkbn 2 or 5, unlike the period query, which takes only trdkbn 2.
            string sql = string.Format("select * from Hanbai where tskkbn = 0 and {0} and nouhzk <= '{1}' and (trdkbn = 2 or trdkbn = 5) and (noukbn = 0 or noukbn = 2) and (meikbn = 0 or meikbn = 2) order by nouhzk desc", syohinCondition, endday.ToShortDateString());
            this.hanbaiDat.OpenSqlDataReader(sql);
            HANBAIREC rec = new HANBAIREC();
            decimal d = 0M;
            while (this.hanbaiDat.ReadSqlDataReader(rec))
            {
                decimal tanka = MyApplication.GetAdjustedTanka(rec.tanka, rec.tnkmod, (byte) mode, rec.szekbn, endday, 0);
                // The row that covers the remainder contributes only the quantity still needed and
                // ends the walk.
                if (rec.suryo >= num)
                {
                    d += MyApplication.Round(tanka * num, 0);
                    num = 0M;
                    break;
                }
                d += MyApplication.Round(tanka * rec.suryo, 0);
                num -= rec.suryo;
            }
            this.hanbaiDat.CloseSqlDataReader();
            // Quantity still left after all rows is valued at GetGenkaTanka.
            if (num != 0M)
            {
                d += MyApplication.Round(MyApplication.GetGenkaTanka(syohinRec, endday, mode) * num, 0);
            }
            // When no quantity was used up, the plain GetGenkaTanka is returned instead of a
            // quotient; with msuryo 0 this also avoids dividing by zero.
            if (num == msuryo)
            {
                return MyApplication.GetGenkaTanka(syohinRec, endday, mode);
            }
            // Average over all units. The caller multiplies it by the same quantity and rounds
            // again.
            return (d / msuryo);
        }

        /// <summary>
        /// Lays out the form: the condition button and label in the top panel, the recalculation,
        /// print, file and close buttons in the bottom panel, and the scroll window filling the
        /// rest. It also wires the four draw events and the Shown event that opens the first
        /// condition dialog.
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
            this.fileButton = new System.Windows.Forms.Button();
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
            this.closeButton.Location = new System.Drawing.Point(272, 3);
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
            this.bottomPanel.Controls.Add(this.fileButton);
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
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            // 
            // fileButton
            // 
            this.fileButton.Location = new System.Drawing.Point(184, 3);
            this.fileButton.Margin = new System.Windows.Forms.Padding(4);
            this.fileButton.Name = "fileButton";
            this.fileButton.Size = new System.Drawing.Size(80, 24);
            this.fileButton.TabIndex = 4;
            this.fileButton.Text = "ファイル";
            this.fileButton.UseVisualStyleBackColor = true;
            this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
            // 
            // Prg516Form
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
            this.Name = "Prg516Form";
            this.Text = "購買事業報告書";
            this.Shown += new System.EventHandler(this.Prg516Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Hands the current conditions, period, rows and group labels to Prg516Report; the list is
        /// printed as it stands, without recalculating.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            Prg516Report report = new Prg516Report();
            report.Print(this.conditions, this.bgnday, this.endday, this.syukeiRecList, this.bunruiName);
        }

        /// <summary>
        /// Passing this as sender makes conditionButton_Click close the form if the first dialog is
        /// cancelled.
        /// </summary>
        private void Prg516Form_Shown(object sender, EventArgs e)
        {
            this.conditionButton_Click(this, null);
        }

        /// <summary>
        /// Rebuilds the list with the same period, so data changed since the last run is picked up.
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            this.CreateSyukeiRecList();
        }

        /// <summary>
        /// Paints the rows in DrawRange, one per syukeiRecList index. Indexes past the end of the
        /// list get empty frames, so the area below the last row is still filled.
        /// </summary>
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            int top = e.DrawRange.Top;
            while (top < e.DrawRange.Bottom)
            {
                SYUKEIREC syukeirec = (top < this.syukeiRecList.Count) ? this.syukeiRecList[top] : null;
                // The selected row uses cursor brushes. Group rows of groups 1 and 2 and the
                // grand-total row use total brushes. Category rows, group rows of groups 3 to 5
                // and empty rows use the plain brushes.
                Brush dataBackBrush = (top == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : (((syukeirec == null) || (syukeirec.recdid == 0)) || (syukeirec.buncod >= 3)) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
                Brush dataTextBrush = (top == this.scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : (((syukeirec == null) || (syukeirec.recdid == 0)) || (syukeirec.buncod >= 3)) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
                for (int i = 0; i < this.scrollWndField.DataFields.Count; i++)
                {
                    ScrollWndField.FIELDINFO fieldinfo = this.scrollWndField.DataFields[i];
                    if (fieldinfo.Visible)
                    {
                        Rectangle frameRect = fieldinfo.FrameRect;
                        Rectangle textRect = fieldinfo.TextRect;
                        // Field rectangles are relative: X is shifted by the horizontal scroll
                        // offset and Y by the row's position.
                        frameRect.X += e.Offset.X;
                        frameRect.Y += y;
                        textRect.X += e.Offset.X;
                        textRect.Y += y;
                        // A zero-width field that starts inside the window is stretched to its
                        // right edge.
                        if ((frameRect.Width == 0) && (frameRect.Left < this.scrollWnd.Width))
                        {
                            frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                        }
                        this.scrollWnd.DrawFrame(e.Graphics, frameRect, dataBackBrush, null, DrawFrameStyle.None);
                        // The last field is the stretched filler and gets no text; indexes 0 to 6
                        // map to the data fields registered in the constructor.
                        if ((syukeirec != null) && (i < (this.scrollWndField.DataFields.Count - 1)))
                        {
                            switch (i)
                            {
                                case 0:
                                {
                                    string s = "";
                                    if (syukeirec.recdid == 0)
                                    {
                                        s = this.kubunMst.GetName(5, syukeirec.kbncod);
                                    }
                                    else if (syukeirec.recdid == 0x62)
                                    {
                                        s = this.bunruiName[syukeirec.buncod];
                                    }
                                    else
                                    {
                                        s = "合計";
                                    }
                                    this.scrollWnd.DrawText(e.Graphics, s, this.drawFont, dataTextBrush, textRect, StringAlignment.Near, StringAlignment.Center, syukeirec.recdid != 0);
                                    break;
                                }
                                case 1:
                                    // The format #,###,##0 adds thousands separators and keeps a
                                    // single 0 for zero; 1234567 shows as 1,234,567.
                                    this.scrollWnd.DrawText(e.Graphics, syukeirec.kzaiko.ToString("#,###,##0"), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;

                                case 2:
                                    this.scrollWnd.DrawText(e.Graphics, syukeirec.skngak.ToString("#,###,##0"), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;

                                case 3:
                                    this.scrollWnd.DrawText(e.Graphics, syukeirec.keitou.ToString("#,###,##0"), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;

                                case 4:
                                    this.scrollWnd.DrawText(e.Graphics, syukeirec.mzaiko.ToString("#,###,##0"), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;

                                case 5:
                                    // Computed on the fly as kzaiko + skngak - mzaiko, matching
                                    // the export.
                                    this.scrollWnd.DrawText(e.Graphics, ((syukeirec.kzaiko + syukeirec.skngak) - syukeirec.mzaiko).ToString("#,###,##0"), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;

                                case 6:
                                    this.scrollWnd.DrawText(e.Graphics, syukeirec.ukngak.ToString("#,###,##0"), this.drawFont, dataTextBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                            }
                        }
                    }
                }
                top++;
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Fills the name column of each row in DrawRange with blank title-colored frames. No text
        /// is drawn and no horizontal offset is applied.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            for (int i = e.DrawRange.Top; i < e.DrawRange.Bottom; i++)
            {
                for (int j = 0; j < this.scrollWndField.NameFields.Count; j++)
                {
                    ScrollWndField.FIELDINFO fieldinfo = this.scrollWndField.NameFields[j];
                    if (fieldinfo.Visible)
                    {
                        Rectangle frameRect = fieldinfo.FrameRect;
                        Rectangle textRect = fieldinfo.TextRect;
                        frameRect.Y += y;
                        textRect.Y += y;
                        this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Draws each visible data title with the horizontal scroll offset and the same zero-width
        /// stretch as the data rows, so the titles stay aligned with the columns.
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldinfo in this.scrollWndField.DataTitleFields)
            {
                if (fieldinfo.Visible)
                {
                    Rectangle frameRect = fieldinfo.FrameRect;
                    Rectangle textRect = fieldinfo.TextRect;
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;
                    if ((frameRect.Width == 0) && (frameRect.Left < this.scrollWnd.Width))
                    {
                        frameRect.Width = this.scrollWnd.Width - frameRect.Left;
                    }
                    this.scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
                    this.scrollWnd.DrawText(e.Graphics, fieldinfo.Text, this.drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Draws the name title fields at their layout positions, without any scroll offset.
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO fieldinfo in this.scrollWndField.NameTitleFields)
            {
                if (fieldinfo.Visible)
                {
                    this.scrollWnd.DrawFrame(e.Graphics, fieldinfo.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.None);
                    this.scrollWnd.DrawText(e.Graphics, fieldinfo.Text, this.drawFont, MyApplication.TitleTextBrush, fieldinfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Summary row built by CreateSyukeiRecList. recdid gives the row kind (0, 0x62 or 0x63),
        /// and buncod is kbncod2/100 for category and group rows. kzaiko sums openingValue, skngak
        /// sums purchaseAmount, keitou sums keitouAmount, mzaiko sums closingValue and ukngak sums
        /// supplyAmount.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid;
            public byte buncod;
            public short kbncod;
            public int kzaiko;
            public int skngak;
            public int keitou;
            public int mzaiko;
            public int ukngak;
        }
    }
}
