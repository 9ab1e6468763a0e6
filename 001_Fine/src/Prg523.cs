/*
 * Reads a Shift_JIS CSV of orders in one of three fixed column layouts and turns each row that is
 * wide enough into a sales record. It then writes those records to the sales table with input and
 * line numbers, optional store and product code conversion, cost and tax figures, and a stock
 * decrement. The constructor picks the layout from the window title and takes the customer code,
 * file path and conversion switches from the arguments. Import then runs in order: layout setup,
 * customer check, file choice and confirmation. Next it parses the whole file into a list. Only
 * after that does it write to the database under a cancellable progress dialog.
 */
using FenviVan;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// 事前(出荷)注文・事前振替注文データを取り込みます。
    /// </summary>
    class Prg523
    {
        /// <summary>
        /// Layout selector set from the title; 0 means no pattern matched, and Import then stops
        /// with an error.
        /// </summary>
        int dataKind;   //0:不明 1:ﾌﾟﾗﾝﾄ 2:Max 3:ﾔｽｻｷ
        string tskcod = "";
        string fileName = "";
        /// <summary>
        /// Chooses how the imported product code is replaced before saving. 1 and 2 look it up in
        /// the product master by shscod or shacod. 3 looks it up in the customer product table by
        /// ashcod. 0 keeps the code as read. When several /SC switches are given, the last one
        /// wins.
        /// </summary>
        int scdcnv = 0; ////商品コード変換する場合 1:品番 2:社品番 3:特商品番
        /// <summary>
        /// When true, each record's store code is replaced by that of the store whose msecod
        /// matches the value read from the file, if such a store exists for this customer.
        /// </summary>
        Boolean stncnv = false;//店舗コード変換する場合

        SitenMst sitenMst = new SitenMst();
        SyohinMst syohinMst = new SyohinMst();
        TorisakiMst torisakiMst = new TorisakiMst();
        TokusyoMst tokusyoMst = new TokusyoMst();
        HanbaiDat hanbaiDat = new HanbaiDat();

        /// <summary>
        /// The title tests run in sequence, so a title matching more than one pattern gets the kind
        /// of the last matching test.
        /// </summary>
        public Prg523(string title, string[] args)
        {
            if (title.Contains("プラント")) dataKind = 1;
            if (title.Contains("Max") || title.Contains("Ｍａｘ") || title.Contains("MAX") || title.Contains("ＭＡＸ") || title.Contains("マックス")) dataKind = 2;
            if (title.Contains("garbefen")) dataKind = 3;

            //パラメータ処理
            foreach (string arg in args)
            {
                // Only the first two characters are compared, ignoring case, so "/t00123" sets
                // tskcod to "00123". The /SC and /STC switches below must match the whole
                // argument.
                if (string.Compare(arg, 0, "/T", 0, 2, true) == 0)
                {
                    tskcod = arg.Substring(2);
                }
                if (string.Compare(arg, 0, "/F", 0, 2, true) == 0)
                {
                    fileName = arg.Substring(2);
                }
                if (string.Compare(arg, "/SC1", true) == 0)
                {
                    scdcnv = 1;
                }
                if (string.Compare(arg, "/SC2", true) == 0)
                {
                    scdcnv = 2;
                }
                if (string.Compare(arg, "/SC3", true) == 0)
                {
                    scdcnv = 3;
                }
                if (string.Compare(arg, "/STC", true) == 0)
                {
                    stncnv = true;
                }
            }
        }

        /// <summary>
        /// Runs the whole import. Each early return before the insert loop leaves the sales table
        /// untouched. Picking a file in the dialog, however, has already saved its path in the
        /// customer record.
        /// </summary>
        public void Import()
        {
            string dataKindName = "";
            int fistHzksColumnIndex = 0;
            int minimumColumnCount = 0;
            bool firstRow = false;
            // Each layout fixes three things: the column holding the date, the field count a row
            // must exceed to be used, and whether a header line is skipped.
            switch (dataKind)
            {
                case 1:
                    dataKindName = "プラント受注";
                    fistHzksColumnIndex = 37;
                    minimumColumnCount = 123;
                    firstRow = true;
                    break;
                case 2:
                    dataKindName = "soltetro出荷";
                    fistHzksColumnIndex = 3;
                    minimumColumnCount = 64;
                    firstRow = true;
                    break;
                case 3:
                    dataKindName = "ヤスサキ出荷";
                    fistHzksColumnIndex = 54;
                    minimumColumnCount = 136;
                    firstRow = false;
                    break;
                default:
                    ApplicationMessage.ShowErrorMessage("データ種別が特定できません");
                    return;
            }

            TORISAKIREC torisakiRec = new TORISAKIREC();
            // The code must name an existing sales customer. Its record supplies the remembered
            // file path, the amount and tax rounding settings, and the price modes used later.
            if (!torisakiMst.GetRecord(torisakiRec, (byte)TSKKBN.URIAGE, tskcod))
            {
                ApplicationMessage.ShowErrorMessage("得意先コードが間違っています");
                return;
            }
            // Without a usable /F path the user picks a file, starting from the path stored in the
            // customer options.
            if (fileName == string.Empty || !File.Exists(fileName))
            {
                TorisakiOption torisakiOption = new TorisakiOption(torisakiRec.optstr);
                string filePath = torisakiOption.exportFile1;
                OpenFileDialog importDlg = new OpenFileDialog();
                if (filePath != string.Empty)
                {
                    importDlg.FileName = Path.GetFileName(filePath);
                    importDlg.InitialDirectory = Path.GetDirectoryName(filePath);
                }
                // The first filter shows only .csv files; the second shows all files.
                importDlg.Filter = dataKindName + "ファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*";
                importDlg.FilterIndex = 1;
                importDlg.Title = dataKindName + "データのインポート";
                if (importDlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The chosen path is written back to the customer record so the next run opens at
                // the same file.
                torisakiOption.exportFile1 = importDlg.FileName;
                torisakiRec.optstr = torisakiOption.ToString();
                torisakiMst.UpdateRecord(torisakiRec);
                fileName = torisakiOption.exportFile1;
            }

            if (ApplicationMessage.ConfirmExecution(dataKindName + "データとして" + fileName + "をインポートします。いいですか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();
            // Fields are comma-separated, may be quoted and are kept untrimmed.
            using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(fileName, Encoding.GetEncoding("Shift_JIS")))
            {
                parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = false;
                // Layouts 1 and 2 begin with a header line; layout 3 has none, so its first line
                // is read as data.
                if (firstRow && !parser.EndOfData)
                {
                    parser.ReadFields(); // 最初の行はヘッダなので読み飛ばす
                }
                while (!parser.EndOfData)
                {
                    string[] cols = parser.ReadFields();
                    // A row needs more than minimumColumnCount fields because each layout reads
                    // the field at that index, e.g. cols[123] in layout 1. Shorter rows are
                    // skipped without any message.
                    if (cols.Length > minimumColumnCount)
                    {
                        DateTime hzks;
                        // The date is tried first with the current culture's general parsing, then
                        // as eight digits in yyyyMMdd. If both fail, the import is abandoned
                        // before anything is written to the sales table.
                        if (!DateTime.TryParse(cols[fistHzksColumnIndex], out hzks))
                        {
                            if (!DateTime.TryParseExact(cols[fistHzksColumnIndex], "yyyyMMdd", new CultureInfo("ja-JP"), DateTimeStyles.None, out hzks))
                            {
                                ApplicationMessage.ShowErrorMessage("日付の形式が違います");
                                return;
                            }
                        }
                        HANBAIREC hanbaiRec = new HANBAIREC();
                        // Only the date part is kept; it becomes both the sale date and the
                        // delivery date.
                        hanbaiRec.hizuke = hanbaiRec.nouhzk = hzks.Date;
                        // int.Parse and short.Parse throw on non-numeric text, ending Import with
                        // an exception before any sales row is written. Blank numeric fields are
                        // first turned into "0" by NotEmpty.
                        switch (dataKind)
                        {
                            case 1:
                                hanbaiRec.denpno = int.Parse(cols[10]);
                                // Store code and msecod come from the same column. msecod is the
                                // value the optional store conversion later matches on, and
                                // layouts 2 and 3 do the same.
                                hanbaiRec.stncod = short.Parse(cols[27]);
                                hanbaiRec.msecod = int.Parse(cols[27]);
                                hanbaiRec.buncod = short.Parse(cols[28]);
                                hanbaiRec.shncod = cols[92];          // 商品コード
                                hanbaiRec.shnnam = cols[87];          // 商品名
                                hanbaiRec.irisu = decimal.Parse(NotEmpty(cols[111]));    // 入数
                                // The case count is parsed as a decimal and then truncated, so
                                // "3.7" is stored as 3.
                                hanbaiRec.hakosu = (int)decimal.Parse(NotEmpty(cols[113]));   // ケース数
                                hanbaiRec.jsuryo = decimal.Parse(NotEmpty(cols[101]));    // 受注数量
                                hanbaiRec.suryo = decimal.Parse(NotEmpty(cols[118]));    // ヘッダ数量
                                hanbaiRec.tanka = decimal.Parse(NotEmpty(cols[121]));    // 単価
                                hanbaiRec.kingak = int.Parse(NotEmpty(cols[122]));    // 金額
                                hanbaiRec.btanka = decimal.Parse(NotEmpty(cols[123]));    // B品単価
                                break;
                            case 2:
                                hanbaiRec.denpno = int.Parse(cols[0]);
                                hanbaiRec.stncod = short.Parse(cols[21]);
                                hanbaiRec.msecod = int.Parse(cols[21]);
                                hanbaiRec.binnum = short.Parse(cols[12]);
                                hanbaiRec.buncod = short.Parse(cols[19]);
                                hanbaiRec.shncod = cols[38];
                                hanbaiRec.shnnam = cols[42];
                                hanbaiRec.kikaku = cols[43];
                                hanbaiRec.irisu = (decimal)int.Parse(NotEmpty(cols[52]));
                                hanbaiRec.hakosu = int.Parse(NotEmpty(cols[53]));
                                hanbaiRec.jsuryo = decimal.Parse(NotEmpty(cols[54]));
                                hanbaiRec.suryo = decimal.Parse(NotEmpty(cols[55]));
                                hanbaiRec.tanka = decimal.Parse(NotEmpty(cols[63]));
                                hanbaiRec.kingak = int.Parse(NotEmpty(cols[61]));
                                hanbaiRec.btanka = decimal.Parse(NotEmpty(cols[64]));
                                break;
                            case 3:
                                hanbaiRec.denpno = int.Parse(cols[6]);
                                hanbaiRec.stncod = short.Parse(cols[13]);
                                hanbaiRec.msecod = int.Parse(cols[13]);
                                hanbaiRec.shncod = cols[92];
                                // Product name and spec pass through GetCompactString with the
                                // configured name length and with 16.
                                hanbaiRec.shnnam = MyApplication.GetCompactString(cols[95], CompanySetting.snmlen);
                                hanbaiRec.kikaku = MyApplication.GetCompactString(cols[98], 16);
                                hanbaiRec.irisu = (decimal)int.Parse(NotEmpty(cols[130]));
                                hanbaiRec.hakosu = int.Parse(NotEmpty(cols[135]));
                                hanbaiRec.jsuryo = decimal.Parse(NotEmpty(cols[134]));
                                hanbaiRec.suryo = decimal.Parse(NotEmpty(cols[136]));
                                hanbaiRec.tanka = decimal.Parse(NotEmpty(cols[125]));
                                hanbaiRec.kingak = int.Parse(NotEmpty(cols[126]));
                                hanbaiRec.btanka = decimal.Parse(NotEmpty(cols[127]));
                                break;
                        }
                        // The record is kept even if the amount check below does not match.
                        hanbaiRecList.Add(hanbaiRec);

                        // 検算
                        var kingaku = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.tanka, torisakiRec.knghas);
                        if(hanbaiRec.kingak != kingaku)
                        {
                            ApplicationMessage.ShowInfomation("***");
                        }
                    }
                }
            }

            // A file with no usable row writes nothing.
            if (hanbaiRecList.Count == 0)
            {
                ApplicationMessage.ShowErrorMessage(dataKindName + "データがありません");
                return;
            }

            // The progress range is 0 to the record count; the value is advanced once per record,
            // before the cancel check.
            ProgressDialog progressDlg = new ProgressDialog(dataKindName + "データのインポート", 0, hanbaiRecList.Count);
            progressDlg.UpperMessage = dataKindName + "データのインポート中です...";
            progressDlg.CancelButtonEnabled = true;
            progressDlg.Start();

            DateTime inphzk = DateTime.Today;
            int inpnum = 0;
            short linnum = 0;
            // Finds today's highest input number for sales, transaction kind 2, type 0 and the
            // user's work group. The numbers assigned below continue after it; with no such row
            // they start from 1.
            string strsql = string.Format( "select top 1 * from hanbai where tskkbn = {0} and trdkbn = 2 and trdtyp = 0 and inphzk = '{1}' and grpnum = {2} order by inpnum desc",
                                            (byte)TSKKBN.URIAGE, inphzk.ToShortDateString(), UserSetting.WorkGroup );
            hanbaiDat.OpenSqlDataReader(strsql);
            if (hanbaiDat.SqlDataReaderHasRows)
            {
                HANBAIREC hanbaiRec = new HANBAIREC();
                hanbaiDat.ReadSqlDataReader(hanbaiRec);
                inpnum = hanbaiRec.inpnum;
            }
            // The reader is closed before the loop, which opens its own readers on the master
            // tables.
            hanbaiDat.CloseSqlDataReader();

            SITENREC sitenRec = new SITENREC();
            SYOHINREC syohinRec = new SYOHINREC();
            TOKUSYOREC tokusyoRec = new TOKUSYOREC();
            // Records are handled in file order; the input-number grouping below relies on that
            // order.
            for (int i = 0; i < hanbaiRecList.Count; i++)
            {
                progressDlg.Value++;
                // Cancelling stops at the current record. Records inserted in earlier iterations
                // stay in the table.
                if (progressDlg.CancelButtonClicked)
                {
                    progressDlg.Close();
                    return;
                }

                HANBAIREC hanbaiRec = hanbaiRecList[i];
                //店舗コード変換する場合
                if(stncnv == true)
                {
                    // Restricted to this customer's stores, with quotes in the code doubled inside
                    // the SQL literal. When no store matches, the store code read from the file is
                    // kept.
                    strsql = string.Format("select * from siten where tskkbn = 1 And tskcod = '{0}' And msecod = {1}", tskcod.Replace("'", "''"), hanbaiRec.msecod);
                    sitenMst.OpenSqlDataReader(strsql);
                    if (sitenMst.ReadSqlDataReader(sitenRec))
                    {
                        hanbaiRec.stncod = sitenRec.stncod;
                    }
                    sitenMst.CloseSqlDataReader();
                }
                // A product code with no match in the chosen table is saved as read.
                switch (scdcnv)
                {
                    //品番が受発注レイアウトに入ってる場合
                    case 1:
                        {
                            // The file's code is matched against shscod, and the master's own
                            // shncod replaces it.
                            strsql = string.Format("select * from syohin where shscod = '{0}'", hanbaiRec.shncod.Replace("'", "''"));
                            syohinMst.OpenSqlDataReader(strsql);
                            if (syohinMst.ReadSqlDataReader(syohinRec))
                            {
                                hanbaiRec.shncod = syohinRec.shncod;
                            }
                            syohinMst.CloseSqlDataReader();
                            break;
                        }
                    //社品番が受発注レイアウトに入ってる場合
                    case 2:
                        {
                            strsql = string.Format("select * from syohin where shacod = '{0}'", hanbaiRec.shncod.Replace("'", "''"));
                            syohinMst.OpenSqlDataReader(strsql);
                            if (syohinMst.ReadSqlDataReader(syohinRec))
                            {
                                hanbaiRec.shncod = syohinRec.shncod;
                            }
                            syohinMst.CloseSqlDataReader();
                            break;
                        }
                    //得意先商品コードが受発注レイアウトに入ってる場合
                    case 3:
                        {
                            // Customer-specific mapping: the file's code is matched against ashcod
                            // for this customer.
                            strsql = string.Format("select * from tokusyo where tskkbn = 1 And tskcod = '{0}' And ashcod = '{1}'", tskcod.Replace("'", "''"), hanbaiRec.shncod.Replace("'", "''"));
                            tokusyoMst.OpenSqlDataReader(strsql);
                            if (tokusyoMst.ReadSqlDataReader(tokusyoRec))
                            {
                                hanbaiRec.shncod = tokusyoRec.shncod;
                            }
                            tokusyoMst.CloseSqlDataReader();
                            break;
                        }
                    default:
                        break;
                }
                // Every record becomes a sales transaction of type 0, with today as input date and
                // the user's work group. These are the same keys the maximum-number query above
                // filters on.
                hanbaiRec.tskkbn = (byte)TSKKBN.URIAGE;
                hanbaiRec.trdkbn = (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE;
                hanbaiRec.trdtyp = 0;
                hanbaiRec.inphzk = inphzk;
                hanbaiRec.grpnum = UserSetting.WorkGroup;
                // A new input number starts at the first record and whenever date, slip number or
                // store code differs from the previous record; line numbers restart at 0 under it.
                // Example: last existing number 7, and rows (slip 100, store 5), (100, 5), (101,
                // 5) on one date. They get 8/0, 8/1 and 9/0.
                if (i == 0 || hanbaiRec.hizuke != hanbaiRecList[i - 1].hizuke || hanbaiRec.denpno != hanbaiRecList[i - 1].denpno || hanbaiRec.stncod != hanbaiRecList[i - 1].stncod)
                {
                    inpnum++;
                    linnum = 0;
                }
                hanbaiRec.inpnum = inpnum;
                hanbaiRec.linnum = linnum++;
                hanbaiRec.tskcod = tskcod;
                // This product record supplies the tax class, price mode, cost price and the stock
                // flag tested below.
                syohinMst.GetRecord(syohinRec, hanbaiRec.shncod);
                hanbaiRec.szekbn = syohinRec.szekbn;
                // When the customer's price mode is per-product, the product's own mode is used;
                // btkmod below follows the same rule.
                hanbaiRec.tnkmod = torisakiRec.tnkmod == (byte)TankaMode.SYOHINBETU ? syohinRec.utkmod : torisakiRec.tnkmod;
                hanbaiRec.gtanka = MyApplication.GetGenkaTanka(syohinRec, hanbaiRec.hizuke);
                // Cost amount is quantity times the cost price valid on the sale date, rounded
                // with 0 as the rounding argument.
                hanbaiRec.gkngak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.gtanka, 0);
                hanbaiRec.btkmod = torisakiRec.btkmod == (byte)TankaMode.SYOHINBETU ? syohinRec.btkmod : torisakiRec.btkmod;
                // Tax is set for the sale date with the customer's tax rounding before the insert,
                // so the stored row carries it.
                MyApplication.SetSyohizei(hanbaiRec, hanbaiRec.hizuke, torisakiRec.szehas);
                hanbaiDat.InsertRecord(hanbaiRec);

                // For products with zkokbn 1, the product is read again and zikosu4 is reduced by
                // the sold quantity. The && skips the update when that read fails.
                if( syohinRec.zkokbn == 1 &&  syohinMst.GetRecord(syohinRec, hanbaiRec.shncod) )
                {
                    syohinRec.zikosu4 -= hanbaiRec.suryo;
                    syohinMst.UpdateRecord(syohinRec);
                }
            }
            progressDlg.LowerMessage = dataKindName + "受注データのインポートが完了しました";
            progressDlg.WaitClose();
        }

        /// <summary>
        /// Maps an empty field to "0" so blank numeric columns parse as zero. A field holding only
        /// spaces is returned unchanged.
        /// </summary>
        private string NotEmpty(string text)
        {
            if (text == string.Empty) return "0";
            return text;
        }
    }
}
