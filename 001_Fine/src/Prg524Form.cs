/*
 * Shows, prints and exports one customer's shipping data for a chosen entry date and delivery
 * date. When the form is shown, the customer code (default or from a /T argument) is checked and a
 * condition dialog picks the dates. CreateSyukeiRecList then reads the matching sales rows and
 * splits each into a shipped row under its case number, a shortage row, or both. It keeps
 * hanbaiRecList sorted by area, store and case, and appends one total row. The draw handlers, the
 * two print menu items and the two exports all read that same list, so they only see new data
 * after the conditions dialog or recalc rebuilds it.
 */
using FenviVan;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Fine
{
    public partial class Prg524Form : Form
    {
        /// <summary>
        /// Customer class used for every master lookup and export pane; its value 1 matches the
        /// tskkbn = 1 literal in the queries and the hizuke[1, 4] slot set in Prg524Form_Shown.
        /// </summary>
        byte tskkbn = 1;
        /// <summary>
        /// Customer code set in the constructor; it is quoted into the main query and passed to
        /// printing, store-name lookups and the export panes.
        /// </summary>
        string tskcod = "";
        TORISAKIREC torisakiRec = new TORISAKIREC();
        /// <summary>
        /// Rows are ordered by area, store and case number, and shortage rows (case 99) come last
        /// within each store. When the list is not empty, its last element is the total row.
        /// Drawing, printing and both exports rely on that order and on that last element.
        /// </summary>
        List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();
        Conditions conditions;
        /// <summary>
        /// Entry and delivery dates the current list was built from; nouhzk also feeds packing
        /// numbers and the dates in the advance shipping file.
        /// </summary>
        DateTime inphzk;
        DateTime nouhzk;
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        HanbaiDat hanbaiDat = new HanbaiDat();
        /// <summary>
        /// Separate reader so the comment-line query can run while hanbaiDat's reader is still open
        /// on the main query.
        /// </summary>
        HanbaiDat hanbaiDat2 = new HanbaiDat();

        /// <summary>
        /// Fixed-pitch font for all cell text; the unit width and height below are measured from
        /// it.
        /// </summary>
        private Font drawFont;
        /// <summary>
        /// Column layout; the index order of its data fields is what scrollWnd_DrawData switches
        /// on.
        /// </summary>
        private ScrollWndField scrollWndField;

        public Prg524Form(String[] args)
        {
            // Default code, replaced by any argument starting with /T (case ignored); the last one
            // wins, so "/t2000" gives "2000".
            tskcod = "1550";

            foreach (string arg in args)
            {
                if (arg.StartsWith(@"/T", StringComparison.CurrentCultureIgnoreCase))
                {
                    tskcod = arg.Substring(2);
                }
            }

            // Must run before scrollWnd is used below.
            InitializeComponent();

            drawFont = ApplicationFont.CreateFixedPitchFont(new Font(@"MS ゴシック", 11, GraphicsUnit.Point));

            Graphics g = scrollWnd.CreateGraphics();
            // The width of "MM" minus the width of "M" gives the advance of one character without
            // the padding MeasureString adds. Field widths are counted in these units.
            int unitWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the character height plus one pixel, in integer math: a
            // height of 15 gives 15*14/10+1 = 22.
            int unitHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;

            scrollWndField = new ScrollWndField(unitWidth, unitHeight);

            // The name column is one unit wide and has no title text.
            scrollWndField.AddNameTitleField(@"H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, @"", true);
            // Title fields and data fields are added in the same order with the same widths, so
            // each header cell lines up over its column. Their indexes 0 to 12 are the ones used
            // in scrollWnd_DrawData.
            scrollWndField.AddDataTitleField(@"H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, @"地区", true);
            scrollWndField.AddDataTitleField(@"H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, @"コード", true);
            scrollWndField.AddDataTitleField(@"H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, @"店名", true);
            scrollWndField.AddDataTitleField(@"H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, @"梱包№", true);
            scrollWndField.AddDataTitleField(@"H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, @"伝票番号", true);
            scrollWndField.AddDataTitleField(@"H", 0, 0, 14, 1, 0.3, 0, 0.3, 0, @"商品コード", true);
            scrollWndField.AddDataTitleField(@"H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, @"商品名", true);
            // The spec and pack-size columns are visible only when the CompanySetting flags equal
            // 1; a hidden field still keeps its index.
            scrollWndField.AddDataTitleField(@"H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, @"規格", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataTitleField(@"H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, @"入り数", CompanySetting.irskbn == 1);
            scrollWndField.AddDataTitleField(@"H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, @"受注数量", true);
            scrollWndField.AddDataTitleField(@"H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, @"出荷数量", true);
            scrollWndField.AddDataTitleField(@"H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, @"欠品数量", true);
            // The zero-width last field is a filler that the draw handlers stretch to the right
            // edge of the window.
            scrollWndField.AddDataTitleField(@"H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, @"", true);

            scrollWndField.AddNameField(@"H", 0, 0, 1, 1, 0.3, 0, 0.3, 0, @"", true);
            scrollWndField.AddDataField(@"H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, @"地区", true);
            scrollWndField.AddDataField(@"H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, @"コード", true);
            scrollWndField.AddDataField(@"H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, @"店名", true);
            scrollWndField.AddDataField(@"H", 0, 0, 7, 1, 0.3, 0, 0.3, 0, @"梱包№", true);
            scrollWndField.AddDataField(@"H", 0, 0, 10, 1, 0.3, 0, 0.3, 0, @"伝票番号", true);
            scrollWndField.AddDataField(@"H", 0, 0, 14, 1, 0.3, 0, 0.3, 0, @"商品コード", true);
            scrollWndField.AddDataField(@"H", 0, 0, 33, 1, 0.3, 0, 0.3, 0, @"商品名", true);
            scrollWndField.AddDataField(@"H", 0, 0, 17, 1, 0.3, 0, 0.3, 0, @"規格", CompanySetting.kkkkbn == 1);
            scrollWndField.AddDataField(@"H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, @"入り数", CompanySetting.irskbn == 1);
            scrollWndField.AddDataField(@"H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, @"受注数量", true);
            scrollWndField.AddDataField(@"H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, @"出荷数量", true);
            scrollWndField.AddDataField(@"H", 0, 0, 13, 1, 0.3, 0, 0.3, 0, @"欠品数量", true);
            scrollWndField.AddDataField(@"H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, @"", true);

            // Must run after all fields are added and before NameWidth and DataWidth are read.
            scrollWndField.RecalcLayout();

            scrollWnd.HeaderHeight = unitHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = unitWidth;
            scrollWnd.DataUnitHeight = unitHeight;
            // Ceiling division of the data width in pixels into whole units: 1000 pixels with a
            // unit of 9 gives 999/9+1 = 112. The row count stays 0 until a list is built.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

        private void Prg524Form_Shown(object sender, EventArgs e)
        {
            // An unknown customer shows a message and closes the form before any dialog opens.
            if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))
            {
                ApplicationMessage.ShowErrorMessage(@"得意先コードが間違っています");
                this.Close();
                return;
            }

            // 入力日と納品日のデフォルト値を設定
            MyApplication.Conditions.hizuke2[0] = DateTime.Today;

            // The delivery date defaults to tomorrow and moves to Monday if that is a Sunday; only
            // Sunday is skipped, so Saturday gives Monday.
            MyApplication.Conditions.hizuke[1, 4] = DateTime.Today.AddDays(1);
            if ((int)MyApplication.Conditions.hizuke[1, 4].DayOfWeek == (int)DayOfWeek.Sunday)
            {
                MyApplication.Conditions.hizuke[1, 4] = MyApplication.Conditions.hizuke[1, 4].AddDays(1);
            }

            // Passing this as sender makes a cancelled first dialog close the form.
            conditionButton_Click(this, null);
        }

        private void conditionButton_Click(object sender, EventArgs e)
        {
            // 条件設定画面を表示
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            conditionWnd.AddPane(new ConditionPaneHizuke(2, 0));
            conditionWnd.AddPane(new ConditionPaneHizuke(tskkbn, 4));
            ConditionDialog dlg = new ConditionDialog(this.Text + "の条件設定", conditionWnd);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // 入力された条件を保存
                conditionWnd.SaveConditions();

                // 現在の条件を取得
                conditions = MyApplication.Conditions.Clone();
                // The dates are read from the copy taken just above.
                inphzk = conditions.hizuke2[0];
                nouhzk = conditions.hizuke[tskkbn, 4];

                conditionLabel.Text = string.Format(@"入力日:{0} 納品日:{1}", MyApplication.GetDateString(inphzk), MyApplication.GetDateString(nouhzk));

                // 集計データリストを作成
                CreateSyukeiRecList();

                // The selection and scroll position are reset so an old row index cannot point
                // past a shorter list. The row count includes the total row.
                scrollWnd.SelectedRowIndex = -1;
                scrollWnd.DataPos = new Point(0, 0);
                scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, hanbaiRecList.Count);
                scrollWnd.Invalidate();
                // Printing and export stay disabled while the list is empty.
                printButton.Enabled = hanbaiRecList.Count > 0;
                fileButton.Enabled = hanbaiRecList.Count > 0;
            }
            else
            {
                // Only the automatic call from Prg524Form_Shown closes the form on cancel. A
                // button click passes the button as sender and keeps the previous list.
                if (sender == this)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Rebuilds the list with the dates already chosen, without a dialog, then applies the same
        /// view reset as the conditions dialog.
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            // 集計データリストを作成
            CreateSyukeiRecList();

            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, hanbaiRecList.Count);
            scrollWnd.Invalidate();
            printButton.Enabled = hanbaiRecList.Count > 0;
            fileButton.Enabled = hanbaiRecList.Count > 0;
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            // The menu opens upward from the button; the location is in bottomPanel coordinates.
            printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void fileButton_Click(object sender, EventArgs e)
        {
            fileMenu.Show(bottomPanel, fileButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void printSCMLabelMenuItem_Click(object sender, EventArgs e)
        {
            Prg524Label label = new Prg524Label();
            // The printer receives the whole list, total row included.
            label.Print(tskcod, hanbaiRecList);
        }

        private void printMeisaihyoMenuItem_Click(object sender, EventArgs e)
        {
            Prg524Report report = new Prg524Report();
            report.Print(tskcod, hanbaiRecList);
        }

        /// <summary>
        /// Writes one CSV line per packed case of each store inside the store range entered in the
        /// export dialog. Shortage rows and the total row are left out.
        /// </summary>
        private void exportSCMLabelMenuItem_Click(object sender, EventArgs e)
        {
            // 条件設定画面を表示
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
            conditionWnd.AddPane(new ConditionPaneSiten(tskkbn, tskcod));
            conditionWnd.AddPane(new ConditionPaneExport(tskkbn, tskcod, 0));
            ConditionDialog dlg = new ConditionDialog("ＳＣＭラベルデータエキスポート", conditionWnd);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            conditionWnd.SaveConditions();
            // Reads MyApplication.Conditions directly after SaveConditions, so bgnstn and endstn
            // are the values just entered.
            Conditions exportConditions = MyApplication.Conditions;

            // Re-reads the customer record to get the output path from its option string; the
            // return value is not checked.
            torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
            string fileName = new TorisakiOption(torisakiRec.optstr).exportFile1;

            // The maximum of Count - 1 matches the loop below, which stops before the total row.
            ProgressDialog progressDlg = new ProgressDialog("ＳＣＭラベルデータエキスポート", 0, hanbaiRecList.Count - 1);
            progressDlg.UpperMessage = "ファイルに出力中です...";
            progressDlg.CancelButtonEnabled = true;
            progressDlg.Start();

            int count = 0;
            // The file is overwritten (append is false) and written in Shift_JIS.
            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.GetEncoding("Shift_JIS")))
            {
                writer.Write("企業名,店舗コード,店舗名,個口数,連番,取引先名,梱包番号");
                writer.WriteLine();
                // Count - 1 excludes the total row.
                for (int i = 0; i < hanbaiRecList.Count - 1; i++)
                {
                    progressDlg.Value++;
                    HANBAIREC rec = hanbaiRecList[i];
                    // Shortage rows and stores below the start code are skipped; an end code of 0
                    // means there is no upper limit.
                    if (rec.bango == 99 || rec.stncod < exportConditions.bgnstn[tskkbn])
                    {
                        continue;
                    }
                    if (exportConditions.endstn[tskkbn] != 0 && rec.stncod > exportConditions.endstn[tskkbn])
                    {
                        continue;
                    }
                    // Only the first row of each store/case group gives a line, since the list is
                    // sorted by store and then case.
                    if (i != 0 && rec.stncod == hanbaiRecList[i - 1].stncod && rec.bango == hanbaiRecList[i - 1].bango)
                    {
                        continue;
                    }

                    // 店舗の個口数を数える
                    int caseCount = 0;
                    // Counts the store's cases as group starts with a case other than 99 across
                    // the whole list. For example, store 12 with rows for cases 1, 1, 2 and a
                    // shortage gives 2, and every line of that store carries that count.
                    for (int j = 0; j < hanbaiRecList.Count - 1; j++)
                    {
                        HANBAIREC other = hanbaiRecList[j];
                        if (other.bango != 99 && other.stncod == rec.stncod)
                        {
                            if (j == 0 || other.stncod != hanbaiRecList[j - 1].stncod || other.bango != hanbaiRecList[j - 1].bango)
                            {
                                caseCount++;
                            }
                        }
                    }

                    writer.Write("サンプルドラッグ,");
                    writer.Write(rec.stncod.ToString("000") + ",");
                    writer.Write(sitenMst.GetName(tskkbn, tskcod, rec.stncod) + ",");
                    writer.Write(caseCount.ToString() + ",");
                    // The case number is written in two digits; rows reaching this point have
                    // cases 1 to 98 or 0.
                    writer.Write(rec.bango.ToString("00") + ",");
                    writer.Write(MyApplication.SystemRec.syamei + ",");
                    // A 19-character packing number plus a trailing "0".
                    writer.Write(GetPakingNum(rec.stncod, rec.bango) + "0");
                    writer.WriteLine();
                    // The count excludes the heading line.
                    count++;
                }
            }

            progressDlg.LowerMessage = string.Format("ファイルに {0} 件出力しました", count);
            progressDlg.WaitClose();
        }

        /// <summary>
        /// Builds a nested record list: a header, then for each store a store summary, a case
        /// summary before each case's detail rows, and the store's shortage rows. It then writes
        /// each record as one fixed-width line.
        /// </summary>
        private void exportAsnMenuItem_Click(object sender, EventArgs e)
        {
            // 条件設定画面を表示
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
            conditionWnd.AddPane(new ConditionPaneExport(tskkbn, tskcod, 1));
            ConditionDialog dlg = new ConditionDialog("事前出荷データエキスポート", conditionWnd);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            conditionWnd.SaveConditions();

            torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
            // Re-reads the customer record; the output path comes from its second export file
            // option.
            string fileName = new TorisakiOption(torisakiRec.optstr).exportFile2;

            // 出力するレコードのリストを作成
            List<HANBAIREC> exportRecList = new List<HANBAIREC>();
            // Marked trdkbn 99; its bango sums the case counts of all stores. The markers 97 to 99
            // cannot clash with detail rows, which the CreateSyukeiRecList query limits to trdkbn
            // 1 or 2.
            HANBAIREC headerRec = new HANBAIREC();
            headerRec.trdkbn = 99;
            int index = 0;
            // Each pass handles one store; Count - 1 keeps the total row out. The list sort keeps
            // each store's rows contiguous.
            while (index < hanbaiRecList.Count - 1)
            {
                HANBAIREC storeRec = new HANBAIREC();
                // Store summary marked 98; its jchuno and buncod come from the store's first row.
                storeRec.trdkbn = 98;
                storeRec.stncod = hanbaiRecList[index].stncod;
                storeRec.buncod = hanbaiRecList[index].buncod;
                storeRec.jchuno = hanbaiRecList[index].jchuno;
                // The position is saved so the summary can be inserted ahead of the store's rows
                // once its totals are known.
                int storeIndex = exportRecList.Count;
                while (index < hanbaiRecList.Count - 1 && hanbaiRecList[index].stncod == storeRec.stncod)
                {
                    HANBAIREC caseRec = new HANBAIREC();
                    caseRec.trdkbn = 97;
                    caseRec.stncod = hanbaiRecList[index].stncod;
                    caseRec.buncod = hanbaiRecList[index].buncod;
                    caseRec.bango = hanbaiRecList[index].bango;
                    // Saved so the case summary can be placed ahead of its detail rows.
                    int caseIndex = exportRecList.Count;
                    while (index < hanbaiRecList.Count - 1 && hanbaiRecList[index].stncod == caseRec.stncod && hanbaiRecList[index].bango == caseRec.bango)
                    {
                        caseRec.hakosu += hanbaiRecList[index].hakosu;
                        caseRec.jsuryo += hanbaiRecList[index].jsuryo;
                        caseRec.suryo += hanbaiRecList[index].suryo;
                        // The same detail objects are added, not copies.
                        exportRecList.Add(hanbaiRecList[index]);
                        index++;
                    }
                    // The shortage group (case 99) gets no case record and does not count in the
                    // store totals; its rows are written as G records.
                    if (caseRec.bango != 99)
                    {
                        // The store's bango counts its cases.
                        storeRec.bango++;
                        storeRec.hakosu += caseRec.hakosu;
                        storeRec.jsuryo += caseRec.jsuryo;
                        storeRec.suryo += caseRec.suryo;
                        exportRecList.Insert(caseIndex, caseRec);
                    }
                }
                headerRec.bango += storeRec.bango;
                headerRec.hakosu += storeRec.hakosu;
                headerRec.jsuryo += storeRec.jsuryo;
                headerRec.suryo += storeRec.suryo;
                exportRecList.Insert(storeIndex, storeRec);
            }
            // Resulting order, for example: A header, B store 12, C case 1, D rows, C case 2, D
            // rows, G rows, then B for the next store.
            exportRecList.Insert(0, headerRec);

            // The maximum equals the number of lines to write.
            ProgressDialog progressDlg = new ProgressDialog("事前出荷データエキスポート", 0, exportRecList.Count);
            progressDlg.UpperMessage = "ファイルに出力中です...";
            progressDlg.CancelButtonEnabled = true;
            progressDlg.Start();

            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.GetEncoding("Shift_JIS")))
            {
                for (int i = 0; i < exportRecList.Count; i++)
                {
                    HANBAIREC rec = exportRecList[i];
                    switch (rec.trdkbn)
                    {
                        case 99:
                            writer.Write("  ");
                            writer.Write("A");
                            // i + 1 is the record's 1-based position in the file, so the header is
                            // always 000001.
                            writer.Write((i + 1).ToString("000000"));
                            // Two timestamps: now plus five minutes, then now.
                            writer.Write(DateTime.Now.AddMinutes(5).ToString("yyyyMMddHHmmss"));
                            writer.Write(DateTime.Now.ToString("yyyyMMddHHmmss"));
                            writer.Write(torisakiRec.jcucod.ToString("00000000"));
                            writer.Write(new string(' ', 8));
                            writer.Write(new string(' ', 8));
                            // The count covers every record, this header included.
                            writer.Write(exportRecList.Count.ToString("000000"));
                            writer.Write(new string(' ', 61));
                            break;
                        case 98:
                            writer.Write("77");
                            writer.Write("B");
                            writer.Write((i + 1).ToString("000000"));
                            // The order number comes from the slip's comment line, or the store
                            // code when none was found.
                            writer.Write(rec.jchuno.ToString("00000000"));
                            writer.Write(rec.buncod.ToString("00000"));
                            // The delivery date and the day before it, each followed by "0000".
                            writer.Write(nouhzk.ToString("yyyyMMdd"));
                            writer.Write("0000");
                            writer.Write(nouhzk.AddDays(-1).ToString("yyyyMMdd"));
                            writer.Write("0000");
                            writer.Write(rec.bango.ToString("00000"));
                            writer.Write(rec.hakosu.ToString("00000"));
                            // The shipped quantity times 1000 in six digits, so 12 gives 012000.
                            writer.Write((rec.suryo * 1000).ToString("000000"));
                            writer.Write("02");
                            writer.Write("00000");
                            writer.Write(rec.bango.ToString("00000"));
                            writer.Write(torisakiRec.jcucod.ToString("00000000"));
                            writer.Write(new string(' ', 15));
                            writer.Write(new string(' ', 31));
                            break;
                        case 97:
                            writer.Write("77");
                            writer.Write("C");
                            writer.Write((i + 1).ToString("000000"));
                            // The store code in eight digits.
                            writer.Write(rec.stncod.ToString("00000000"));
                            writer.Write(rec.buncod.ToString("00000"));
                            // The packing number plus "0" gives 20 characters; case 0 gives all
                            // zeros.
                            writer.Write(GetPakingNum(rec.stncod, rec.bango) + "0");
                            writer.Write("0001");
                            writer.Write(new string(' ', 4));
                            writer.Write(rec.hakosu.ToString("00000"));
                            // The case quantity is a whole number of five digits, like the
                            // quantity of each detail line, so the record stays 128 wide.
                            writer.Write(rec.suryo.ToString("00000"));
                            writer.Write("0000");
                            writer.Write("0000");
                            writer.Write("0000");
                            writer.Write("000000");
                            writer.Write("07");
                            // 28 zeros when the case number is 0, otherwise 28 spaces.
                            writer.Write(new string(rec.bango == 0 ? '0' : ' ', 28));
                            writer.Write(new string(' ', 20));
                            break;
                        default:
                            // Detail rows: D for shipped rows and G for shortage rows.
                            if (rec.bango != 99)
                            {
                                writer.Write("77");
                                writer.Write("D");
                                writer.Write((i + 1).ToString("000000"));
                                writer.Write(rec.stncod.ToString("00000000"));
                                writer.Write(rec.buncod.ToString("00000"));
                                // The item code is written twice, each padded to 13.
                                writer.Write(rec.shncod.PadRight(13));
                                writer.Write(rec.shncod.PadRight(13));
                                writer.Write(rec.denpno.ToString("0000000000"));
                                // The line number is stored zero-based.
                                writer.Write((rec.linnum + 1).ToString("000"));
                                writer.Write(rec.hizuke.ToString("yyyyMMdd"));
                                writer.Write(rec.nouhzk.ToString("yyyyMMdd"));
                                writer.Write(rec.irisu.ToString("0000"));
                                // Uses hakosu unless the shipped and ordered quantities differ;
                                // then it divides ordered by pack size as integers, so 25 and 12
                                // give 2, and a pack size of 0 gives 0.
                                int caseQty = rec.hakosu;
                                if (rec.suryo != rec.jsuryo)
                                {
                                    caseQty = rec.irisu == 0 ? 0 : (int)(rec.jsuryo / rec.irisu);
                                }
                                writer.Write(caseQty.ToString("0000"));
                                writer.Write(rec.suryo.ToString("00000"));
                                // The price times 100 in nine digits, so 150 gives 000015000.
                                writer.Write((rec.tanka * 100).ToString("000000000"));
                                writer.Write(rec.btanka.ToString("0000000"));
                                writer.Write(new string(' ', 13));
                                writer.Write(rec.hatkbn == 1 ? "5" : "1");
                                writer.Write(rec.dnpkbn.ToString("00"));
                                // Only the first character of datkbn's text is kept.
                                writer.Write(rec.datkbn.ToString("0").Substring(0, 1));
                                writer.Write(rec.szekbn == 0 ? "1" : "2");
                                writer.Write("0000");
                            }
                            else
                            {
                                writer.Write("77");
                                writer.Write("G");
                                writer.Write((i + 1).ToString("000000"));
                                writer.Write(rec.stncod.ToString("00000000"));
                                writer.Write(rec.buncod.ToString("00000"));
                                writer.Write(rec.shncod.PadRight(13));
                                writer.Write(rec.shncod.PadRight(13));
                                writer.Write(rec.denpno.ToString("0000000000"));
                                writer.Write((rec.linnum + 1).ToString("000"));
                                writer.Write(rec.hizuke.ToString("yyyyMMdd"));
                                writer.Write(rec.hakosu.ToString("0000"));
                                writer.Write(rec.jsuryo.ToString("00000"));
                                int orderCaseQty = rec.irisu == 0 ? 0 : (int)(rec.jsuryo / rec.irisu);
                                writer.Write(orderCaseQty.ToString("0000"));
                                // The shortage quantity, ordered minus shipped: 10 and 6 give
                                // 00004.
                                writer.Write((rec.jsuryo - rec.suryo).ToString("00000"));
                                // The reason code set in CreateSyukeiRecList, 99 when none was
                                // given.
                                writer.Write(rec.nkncod.ToString("00"));
                                writer.Write("00000000");
                                writer.Write((rec.tanka * 100).ToString("000000000"));
                                writer.Write(rec.btanka.ToString("0000000"));
                                writer.Write(new string(' ', 15));
                            }
                            break;
                    }
                    writer.WriteLine();
                    progressDlg.Value++;
                }
            }

            // The count includes header and summary records.
            progressDlg.LowerMessage = string.Format("ファイルに {0} 件出力しました", exportRecList.Count);
            progressDlg.WaitClose();
        }

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Name title cells are drawn without the scroll offset, so they stay fixed.
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields)
            {
                if (field.Visible)
                {
                    scrollWnd.DrawFrame(e.Graphics, field.FrameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                    scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, field.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.DataTitleFields)
            {
                if (field.Visible)
                {
                    Rectangle frameRect = field.FrameRect;
                    Rectangle textRect = field.TextRect;
                    // Shifting by the horizontal scroll offset keeps each header cell over its
                    // data column.
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;
                    // The zero-width filler is stretched to the window's right edge when it starts
                    // inside the window.
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, DrawFrameStyle.Normal);
                    scrollWnd.DrawText(e.Graphics, field.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // DrawRect.Y is the first row's top, and DrawRect.Height is used as the row pitch.
            int y = e.DrawRect.Y;
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                // The selected row's name cell uses the cursor colour.
                Brush backBrush = row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush;
                for (int col = 0; col < scrollWndField.NameFields.Count; col++)
                {
                    ScrollWndField.FIELDINFO field = scrollWndField.NameFields[col];
                    if (field.Visible)
                    {
                        Rectangle frameRect = field.FrameRect;
                        frameRect.Y += y;
                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.Normal);
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                // Rows past the end of the list, when the window is taller than the data, are
                // drawn as empty frames.
                HANBAIREC rec = row < hanbaiRecList.Count ? hanbaiRecList[row] : null;
                // Only the total row has tskkbn 99; data rows come from a query with tskkbn = 1.
                bool isTotal = rec != null && rec.tskkbn == 99;
                Brush backBrush = row == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : (isTotal ? MyApplication.DataTotalBackBrush : MyApplication.DataBackBrush);
                Brush textBrush = row == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush : (isTotal ? MyApplication.DataTotalTextBrush : MyApplication.DataTextBrush);
                for (int col = 0; col < scrollWndField.DataFields.Count; col++)
                {
                    ScrollWndField.FIELDINFO field = scrollWndField.DataFields[col];
                    if (!field.Visible)
                    {
                        continue;
                    }
                    Rectangle frameRect = field.FrameRect;
                    Rectangle textRect = field.TextRect;
                    frameRect.X += e.Offset.X;
                    frameRect.Y += y;
                    textRect.X += e.Offset.X;
                    textRect.Y += y;
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, DrawFrameStyle.Normal);

                    // Empty rows and the filler column get a frame only.
                    if (rec == null || col >= scrollWndField.DataFields.Count - 1)
                    {
                        continue;
                    }
                    // 合計行は地区・コード・商品関連の列を表示しない
                    if (isTotal && col < 9 && col != 2 && col != 3)
                    {
                        continue;
                    }

                    // The total row reaches only column 2 (its label), column 3 (the total case
                    // count) and the quantity columns 9 to 11.
                    switch (col)
                    {
                        case 0:
                            // The area is printed only on the first row of each area.
                            if (row == 0 || rec.extra != hanbaiRecList[row - 1].extra)
                            {
                                scrollWnd.DrawText(e.Graphics, rec.extra.ToString(), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            }
                            break;
                        case 1:
                            // The store code and name are printed only when the store changes.
                            if (row == 0 || rec.stncod != hanbaiRecList[row - 1].stncod)
                            {
                                scrollWnd.DrawText(e.Graphics, rec.stncod.ToString(), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            }
                            break;
                        case 2:
                            if (isTotal)
                            {
                                scrollWnd.DrawText(e.Graphics, "※合    計※", drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                            }
                            else if (row == 0 || rec.stncod != hanbaiRecList[row - 1].stncod)
                            {
                                scrollWnd.DrawText(e.Graphics, sitenMst.GetName(tskkbn, tskcod, rec.stncod), drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            }
                            break;
                        case 3:
                            // The case column prints only at the start of each store/case group.
                            // The total row always prints, because its bango holds the total case
                            // count.
                            if (row != 0 && rec.stncod == hanbaiRecList[row - 1].stncod && rec.bango == hanbaiRecList[row - 1].bango && !isTotal)
                            {
                                break;
                            }
                            if (rec.bango != 99 || isTotal)
                            {
                                scrollWnd.DrawText(e.Graphics, rec.bango.ToString(), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            }
                            else
                            {
                                // The shortage group is labelled instead of showing 99.
                                scrollWnd.DrawText(e.Graphics, "-欠品-", drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                            }
                            break;
                        case 4:
                            scrollWnd.DrawText(e.Graphics, rec.denpno.ToString(), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 5:
                            scrollWnd.DrawText(e.Graphics, rec.shncod, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            break;
                        case 6:
                            scrollWnd.DrawText(e.Graphics, rec.shnnam, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            break;
                        case 7:
                            scrollWnd.DrawText(e.Graphics, rec.kikaku, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                            break;
                        case 8:
                            scrollWnd.DrawText(e.Graphics, MyApplication.IrisuString(rec.irisu), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 9:
                            scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(rec.jsuryo), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 10:
                            scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(rec.suryo), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                        case 11:
                            // The shortage is ordered minus shipped; on the total row these are
                            // sums over all source rows.
                            scrollWnd.DrawText(e.Graphics, MyApplication.SuryoString(rec.jsuryo - rec.suryo), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                            break;
                    }
                }
                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Builds 19 characters: "0", the store in 3 digits, the delivery MMdd, the customer jcucod
        /// in 5 digits and the case in 6 digits. Store 12, 5 March, jcucod 345 and case 2 give
        /// "0012030500345000002". Case 0 gives all zeros. It depends on the current nouhzk and
        /// torisakiRec.
        /// </summary>
        public string GetPakingNum(short stncod, int caseno)
        {
            if (caseno == 0)
            {
                return new string('0', 19);
            }
            return "0" + stncod.ToString("000") + nouhzk.ToString("MMdd") + torisakiRec.jcucod.ToString("00000") + caseno.ToString("000000");
        }

        /// <summary>
        /// Rebuilds hanbaiRecList for the current customer and dates. It returns false if
        /// cancelled, leaving the list empty, and true otherwise, including when no rows match.
        /// </summary>
        private bool CreateSyukeiRecList()
        {
            // Cleared first so an empty or cancelled read leaves no old rows.
            hanbaiRecList.Clear();

            // Ordering by slip keys keeps each slip's rows consecutive, which the inner loop
            // needs. Single quotes in the code are doubled, and the dates use ToShortDateString,
            // which follows the current culture.
            string sql = string.Format("select * from Hanbai where tskkbn = 1 and (trdkbn = 1 or trdkbn = 2) and trdtyp = 0 and tskcod = '{0}' and inphzk = '{1}' and nouhzk = '{2}' and noukbn <> 2 and meikbn < 2 order by inphzk, grpnum, inpnum, linnum", tskcod.Replace("'", "''"), inphzk.ToShortDateString(), nouhzk.ToShortDateString());
            hanbaiDat.OpenSqlDataReader(sql);
            // No rows gives an empty list with no total row.
            if (!hanbaiDat.SqlDataReaderHasRows)
            {
                hanbaiDat.CloseSqlDataReader();
                return true;
            }

            // The progress maximum comes from a separate count of the same query.
            ProgressDialog progressDlg = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sql));
            progressDlg.UpperMessage = "表示するデータを集計中です...";
            progressDlg.CancelButtonEnabled = true;
            progressDlg.Start();

            // Every read reuses this object, so the list stores clones.
            HANBAIREC hanbaiRec = new HANBAIREC();
            bool hasRecord = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            HANBAIREC totalRec = new HANBAIREC();
            // tskkbn 99 marks the total row for drawing.
            totalRec.tskkbn = 99;
            while (hasRecord)
            {
                // 伝票のコメント行から受注番号を取得
                int jchuno = 0;
                // Looks up the same slip's comment line (meikbn 16).
                sql = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = {0} and inphzk = '{1}' and grpnum = {2} and inpnum = {3} and meikbn = 16", hanbaiRec.trdkbn, hanbaiRec.inphzk.ToShortDateString(), hanbaiRec.grpnum, hanbaiRec.inpnum);
                hanbaiDat2.OpenSqlDataReader(sql);
                if (hanbaiDat2.SqlDataReaderHasRows)
                {
                    HANBAIREC commentRec = new HANBAIREC();
                    hanbaiDat2.ReadSqlDataReader(commentRec);
                    // Takes the leading digits of the comment text, for example "123456 ..." gives
                    // 123456.
                    Match match = Regex.Match(commentRec.shnnam, @"^(\d+)");
                    if (match.Success)
                    {
                        jchuno = int.Parse(match.Groups[1].Value);
                    }
                }
                hanbaiDat2.CloseSqlDataReader();
                // Without an order number, the store code is used instead.
                if (jchuno == 0)
                {
                    jchuno = hanbaiRec.stncod;
                }

                SITENREC sitenRec = new SITENREC();
                sitenMst.GetRecord(sitenRec, tskkbn, tskcod, hanbaiRec.stncod);
                // The store's zipcod serves as the area, which is the first sort key and column 0.
                int area = sitenRec.zipcod;

                HANBAIREC headerRec = new HANBAIREC();
                // The copy is used only for the slip-key comparison below.
                MyApplication.CopyHanbaiHeader(headerRec, hanbaiRec);
                // Consumes every row of one slip. When it ends, the next slip's first row has
                // already been read for the outer loop.
                while (hasRecord && hanbaiRec.trdkbn == headerRec.trdkbn && hanbaiRec.grpnum == headerRec.grpnum && hanbaiRec.inpnum == headerRec.inpnum)
                {
                    hanbaiRec.jchuno = jchuno;
                    hanbaiRec.extra = area;

                    // 摘要から欠品理由コードを取得
                    int reasonCode = 0;
                    Match match = Regex.Match(hanbaiRec.tekiyo, @"k(\d+)", RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        reasonCode = int.Parse(match.Groups[1].Value);
                    }
                    // Reads the reason from "k<digits>" with case ignored. A missing code or one
                    // outside 1 to 99 becomes 99: "K05" gives 5 and "k0" gives 99.
                    hanbaiRec.nkncod = (byte)(reasonCode < 1 || reasonCode > 99 ? 99 : reasonCode);

                    // The shipped part, filed under its case number.
                    if (hanbaiRec.suryo > 0)
                    {
                        // 摘要から梱包番号を取得
                        int caseNo = 1;
                        // Reads the case from "c<digits>", default 1. Values over 99 become 1,
                        // since 99 marks shortage: "c3" gives 3 and "c120" gives 1.
                        match = Regex.Match(hanbaiRec.tekiyo, @"c(\d+)", RegexOptions.IgnoreCase);
                        if (match.Success)
                        {
                            caseNo = int.Parse(match.Groups[1].Value);
                        }
                        hanbaiRec.bango = caseNo > 99 ? 1 : caseNo;

                        // Inserts after every row with an equal or smaller (area, store, case)
                        // key, so rows with equal keys keep query order.
                        int pos = 0;
                        for (; pos < hanbaiRecList.Count; pos++)
                        {
                            HANBAIREC listRec = hanbaiRecList[pos];
                            if (hanbaiRec.extra < listRec.extra
                                || (hanbaiRec.extra == listRec.extra && hanbaiRec.stncod < listRec.stncod)
                                || (hanbaiRec.extra == listRec.extra && hanbaiRec.stncod == listRec.stncod && hanbaiRec.bango < listRec.bango))
                            {
                                break;
                            }
                        }
                        // Cloned because the next read and the shortage step below overwrite
                        // hanbaiRec.
                        hanbaiRecList.Insert(pos, (HANBAIREC)hanbaiRec.Clone());
                    }

                    // A partial shipment appears twice. Ordered 10 and shipped 6 with "c2" gives a
                    // case 2 row and a case 99 row, each carrying both quantities. Nothing shipped
                    // gives only the shortage row.
                    if (hanbaiRec.suryo < hanbaiRec.jsuryo || hanbaiRec.suryo <= 0)
                    {
                        // 欠品分
                        hanbaiRec.bango = 99;

                        int pos = 0;
                        for (; pos < hanbaiRecList.Count; pos++)
                        {
                            HANBAIREC listRec = hanbaiRecList[pos];
                            if (hanbaiRec.extra < listRec.extra
                                || (hanbaiRec.extra == listRec.extra && hanbaiRec.stncod < listRec.stncod)
                                || (hanbaiRec.extra == listRec.extra && hanbaiRec.stncod == listRec.stncod && hanbaiRec.bango < listRec.bango))
                            {
                                break;
                            }
                        }
                        hanbaiRecList.Insert(pos, (HANBAIREC)hanbaiRec.Clone());
                    }

                    // Totals add each source row once, not once per list row.
                    totalRec.jsuryo += hanbaiRec.jsuryo;
                    totalRec.suryo += hanbaiRec.suryo;

                    progressDlg.Value++;
                    // On cancel, the partial list is dropped and the reader closed before
                    // returning.
                    if (progressDlg.CancelButtonClicked)
                    {
                        hanbaiRecList.Clear();
                        hanbaiDat.CloseSqlDataReader();
                        progressDlg.Close();
                        return false;
                    }

                    // Reads into the same object; false ends both loops.
                    hasRecord = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                }
            }
            hanbaiDat.CloseSqlDataReader();

            if (hanbaiRecList.Count > 0)
            {
                // 梱包数を数えて合計行を追加
                for (int i = 0; i < hanbaiRecList.Count; i++)
                {
                    // Counts the case groups other than shortage: rows with cases 1, 1, 2, 99 for
                    // one store and 1 for another give 3.
                    if (i == 0 || hanbaiRecList[i].stncod != hanbaiRecList[i - 1].stncod || hanbaiRecList[i].bango != hanbaiRecList[i - 1].bango)
                    {
                        if (hanbaiRecList[i].bango != 99)
                        {
                            totalRec.bango++;
                        }
                    }
                }
                // The total row goes last; the exports stop at Count - 1 to skip it.
                hanbaiRecList.Add(totalRec);
            }

            progressDlg.Close();
            return true;
        }
    }
}
