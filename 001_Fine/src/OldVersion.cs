/*
 * Converts a folder of files from an older data format into the current company settings and into
 * the master and transaction tables. Import runs each converter in a fixed order under a progress
 * dialog. Company settings come from a Shift_JIS INI-style text file matched by key name, where
 * GetKey turns full-width numeric suffixes into array indexes. The other files are sequences of
 * fixed-width little-endian binary records, read field by field through ReadString, ReadDate and
 * ReadZipCode. Order matters because later steps use CompanySetting, MyApplication.SystemRec, the
 * product master and hassosakiList as filled by earlier steps.
 */
using FenviVan;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System;

namespace Fine
{
    /// <summary>
    /// An instance carries only the date base and hassosakiList. That list is how ImportHanbaiDat
    /// passes its delivery-code mapping to ImportHassosaki during one Import call, so both must run
    /// on the same instance.
    /// </summary>
    class OldVersion
    {
        /// <summary>
        /// Runs every conversion step in dependency order and advances the progress bar once per
        /// step; the thirteen increments match the dialog maximum of 13. Any exception from a step
        /// stops all later steps, shows its message and closes the dialog. Rows inserted by earlier
        /// steps stay in their tables, while CompanySetting.Save, the last step, is not reached. On
        /// success the dialog stays open with a completion message through WaitClose.
        /// </summary>
        public void Import(string folder)
        {
            ProgressDialog pd = new ProgressDialog("旧バージョンのインポート", 0, 13);
            pd.Start();
            pd.UpperMessage = "旧バージョンのデータベースを読込み中です。暫くお待ち下さい。";
            try
            {
                pd.LowerMessage = "会社設定ファイル";
                pd.Value++;
                // There is no existence check for Sysini.sav or System.sav, unlike the steps after
                // them. A missing file makes the StreamReader or FileStream throw, and the whole
                // import ends in the catch below.
                ImportCompanySetting(Path.Combine(folder, "Sysini.sav"));
                // These overrides run straight after the settings file is read, so they replace
                // whatever the file set. The sales-order label is blanked, slot 5 (the sales slip)
                // gets nkbinp 0 and tskopt[1] becomes 1. All six slip slots 0-5 get skbinp and
                // tmdinp set to 1; the six slots are three slip kinds times supplier and customer
                // side.
                if (MyApplication.SpecialEdition == SpecialEdition.DORNEVIA)
                {
                    CompanySetting.jhcnam[1] = string.Empty;
                    CompanySetting.hden[5].nkbinp = 0;
                    CompanySetting.tskopt[1] = 1;
                    for (int i = 0; i < 6; i++)
                    {
                        CompanySetting.hden[i].skbinp = 1;
                        CompanySetting.hden[i].tmdinp = 1;
                    }
                }

                pd.LowerMessage = "システム設定ファイル";
                pd.Value++;
                // Must come before the partner and order-balance imports. It fills
                // CompanySetting.knghas, tnkunt and tnkhas, and reloads MyApplication.SystemRec;
                // ImportTorisakiMst and ImportJhczanMst copy those settings and SystemRec's krdate
                // and jhzhzk1/jhzhzk2 into every record.
                ImportSystemMst(Path.Combine(folder, "System.sav"));

                pd.LowerMessage = "区分マスタ";
                pd.Value++;
                ImportKubunMst(Path.Combine(folder, "Kubun.sav"));

                pd.LowerMessage = "取引先マスタ";
                pd.Value++;
                ImportTorisakiMst(Path.Combine(folder, "Torisaki.sav"));

                pd.LowerMessage = "支店マスタ";
                pd.Value++;
                ImportSitenMst(Path.Combine(folder, "Siten.sav"));

                pd.LowerMessage = "商品マスタ";
                pd.Value++;
                ImportSyohinMst(Path.Combine(folder, "Syohin.sav"));

                pd.LowerMessage = "契約単価マスタ";
                pd.Value++;
                // Each contract price looks up its product through SyohinMst, so the product
                // master imported in the step above must already be in place.
                ImportTokusyoMst(Path.Combine(folder, "Tokusyo.sav"));

                pd.LowerMessage = "組合せ商品マスタ";
                ImportCombineMst(Path.Combine(folder, "Combine.sav"));
                pd.Value++;

                pd.LowerMessage = "受発注残高マスタ";
                pd.Value++;
                ImportJhczanMst(Path.Combine(folder, "Jhczan.sav"));

                pd.LowerMessage = "請求期間データ";
                pd.Value++;
                ImportKikanDat(Path.Combine(folder, "Kikan.sav"));

                pd.LowerMessage = "販売データ";
                pd.Value++;
                // Besides inserting sales rows, this step fills hassosakiList with each distinct
                // partner and delivery-code pair. ImportHassosaki on the next step turns that list
                // into delivery-destination records, so these two calls have to stay in this
                // order.
                ImportHanbaiDat(Path.Combine(folder, "Hanbai.sav"));

                pd.LowerMessage = "発送先マスタ";
                pd.Value++;
                ImportHassosaki();
                pd.Value++;
                // Settings changed by ImportCompanySetting and ImportSystemMst are written to the
                // company file only here, after every table step finished without an exception.
                CompanySetting.Save(MyApplication.GetCompanyFileFullName());

                pd.UpperMessage = "旧バージョンのデータを読み込みました";
                pd.LowerMessage = "";
                pd.WaitClose();
            }
            catch (Exception ex)
            {
                // Only the message of the first failure is shown; there is no rollback of rows
                // already inserted by the steps that completed.
                ApplicationMessage.ShowErrorMessage(ex.Message);
                pd.Close();
            }
        }

        /// <summary>
        /// Reads the settings file line by line as Shift_JIS. A line starting with '[' becomes the
        /// current section, and any other line is used only when splitting on '=' gives exactly two
        /// parts. That drops blank lines, lines without '=', and values that themselves contain
        /// '='. Unknown sections and keys fall through every check and are ignored. Numeric
        /// settings go through byte.Parse, so a non-numeric value or one above 255 throws and
        /// aborts the whole import.
        /// </summary>
        private void ImportCompanySetting(string fileName)
        {
            using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("Shift_JIS")))
            {
                string lineBuf;
                string sectionName = "";
                while ((lineBuf = sr.ReadLine()) != null)
                {
                    if (lineBuf.StartsWith("["))
                    {
                        // The header is kept verbatim, brackets included, and compared with exact
                        // string equality. A header with trailing spaces therefore matches no
                        // section below, and every key under it is ignored until the next header.
                        sectionName = lineBuf;
                    }
                    else
                    {
                        string[] words = lineBuf.Split('=');
                        if (words.Length == 2)
                        {
                            int index1, index2;
                            // GetKey removes a trailing full-width number and turns it into
                            // 0-based indexes. For example 区分の用途１２ gives key 区分の用途, index1 11 and
                            // index2 -1. A key with no number gets index1 -1, which the 伝票区分入力
                            // case below tests for.
                            string keyName = GetKey(words[0].Trim(), out index1, out index2);
                            string value = words[1].Trim();

                            // Sections are tested with separate ifs, not else-if, so one line can
                            // be handled by more than one block. A [見積書] line passes through both
                            // the remark block and the shared slip-settings block further down.
                            if (sectionName == "[用途]")
                            {
                                switch (keyName)
                                {
                                    case "区分の用途":
                                        CompanySetting.kidnam[index1] = value;
                                        break;
                                    case "仕入先副コードの用途":
                                        CompanySetting.tssnam[0] = value;
                                        break;
                                    case "得意先副コードの用途":
                                        CompanySetting.tssnam[1] = value;
                                        break;
                                    case "商品副コード１の用途":
                                        CompanySetting.shsnam = value;
                                        break;
                                    case "商品副コード２の用途":
                                        CompanySetting.shanam = value;
                                        break;
                                    case "発注の用途":
                                        CompanySetting.jhcnam[0] = value;
                                        break;
                                    case "受注の用途":
                                        CompanySetting.jhcnam[1] = value;
                                        break;
                                    case "仕入発送先の用途":
                                        CompanySetting.hsknam[0] = value;
                                        break;
                                    case "売上発送先の用途":
                                        CompanySetting.hsknam[1] = value;
                                        break;
                                    case "入数の用途":
                                        CompanySetting.irsnam = value;
                                        break;
                                    case "箱数の用途":
                                        CompanySetting.hksnam = value;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Supplier and customer variants of a setting fill slots 0 and 1 of
                            // the same two-element array. Numbered keys such as 集金方法名 and 敬称 use
                            // the suffix minus one as the slot; for example 敬称２ fills keisyo[1].
                            if (sectionName == "[取引先]")
                            {
                                switch (keyName)
                                {
                                    case "集金方法名":
                                        CompanySetting.shonam[index1] = value;
                                        break;
                                    case "取引先管理項目名":
                                        CompanySetting.tkbnam[index1] = value;
                                        break;
                                    case "敬称":
                                        CompanySetting.keisyo[index1] = value;
                                        break;
                                    case "仕入先コード長":
                                        CompanySetting.tcdlen[0] = byte.Parse(value);
                                        break;
                                    case "得意先コード長":
                                        CompanySetting.tcdlen[1] = byte.Parse(value);
                                        break;
                                    case "仕入先副コード長":
                                        CompanySetting.tsslen[0] = byte.Parse(value);
                                        break;
                                    case "得意先副コード長":
                                        CompanySetting.tsslen[1] = byte.Parse(value);
                                        break;
                                    case "仕入先名長":
                                        CompanySetting.tnmlen[0] = byte.Parse(value);
                                        break;
                                    case "得意先名長":
                                        CompanySetting.tnmlen[1] = byte.Parse(value);
                                        break;
                                    case "仕入先コード入力モード":
                                        CompanySetting.tcdime[0] = byte.Parse(value);
                                        break;
                                    case "得意先コード入力モード":
                                        CompanySetting.tcdime[1] = byte.Parse(value);
                                        break;
                                    case "仕入先副コード入力モード":
                                        CompanySetting.tssime[0] = byte.Parse(value);
                                        break;
                                    case "得意先副コード入力モード":
                                        CompanySetting.tssime[1] = byte.Parse(value);
                                        break;
                                    case "仕入先名入力モード":
                                        CompanySetting.tnmime[0] = byte.Parse(value);
                                        break;
                                    case "得意先名入力モード":
                                        CompanySetting.tnmime[1] = byte.Parse(value);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Most product settings are single bytes or strings. 単位名, 商品部門名 and
                            // 商品名入力モード carry a numbered suffix, so 単位名３ fills tninam[2].
                            if (sectionName == "[商品]")
                            {
                                switch (keyName)
                                {
                                    case "商品名分割位置":
                                        CompanySetting.ssppos = byte.Parse(value);
                                        break;
                                    case "規格分割位置":
                                        CompanySetting.ksppos = byte.Parse(value);
                                        break;
                                    case "規格の有無":
                                        CompanySetting.kkkkbn = byte.Parse(value);
                                        break;
                                    case "入数の有無":
                                        CompanySetting.irskbn = byte.Parse(value);
                                        break;
                                    case "入数表示小数点位置":
                                        CompanySetting.ipoint = byte.Parse(value);
                                        break;
                                    case "数量表示小数点位置":
                                        CompanySetting.qpoint = byte.Parse(value);
                                        break;
                                    case "単価表示小数点位置":
                                        CompanySetting.ppoint = byte.Parse(value);
                                        break;
                                    case "値引き開始商品コード":
                                        CompanySetting.nbbcod = value;
                                        break;
                                    case "値引き終了商品コード":
                                        CompanySetting.nbecod = value;
                                        break;
                                    case "単位名":
                                        CompanySetting.tninam[index1] = value;
                                        break;
                                    case "商品部門の使用":
                                        CompanySetting.sbuuse = byte.Parse(value);
                                        break;
                                    case "商品部門名":
                                        CompanySetting.sbunam[index1] = value;
                                        break;
                                    case "商品コード長":
                                        CompanySetting.scdlen = byte.Parse(value);
                                        break;
                                    case "商品副コード１長":
                                        CompanySetting.shslen = byte.Parse(value);
                                        break;
                                    case "商品副コード２長":
                                        CompanySetting.shalen = byte.Parse(value);
                                        break;
                                    case "相手先商品コード長":
                                        CompanySetting.asclen = byte.Parse(value);
                                        break;
                                    case "商品名長":
                                        CompanySetting.snmlen = byte.Parse(value);
                                        break;
                                    case "商品コード入力モード":
                                        CompanySetting.scdime = byte.Parse(value);
                                        break;
                                    case "商品副コード１入力モード":
                                        CompanySetting.shsime = byte.Parse(value);
                                        break;
                                    case "商品副コード２入力モード":
                                        CompanySetting.shaime = byte.Parse(value);
                                        break;
                                    case "商品名入力モード":
                                        CompanySetting.snmime[index1] = byte.Parse(value);
                                        break;
                                    case "商品副コード１重複チェック":
                                        CompanySetting.shschk = byte.Parse(value);
                                        break;
                                    case "商品副コード２重複チェック":
                                        CompanySetting.shachk = byte.Parse(value);
                                        break;
                                    case "原価単価":
                                        CompanySetting.gnktnk = byte.Parse(value);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // 科目名 and 補助科目名 are numbered lists, with the suffix minus one as the
                            // slot, so 科目名１０ fills kamoku[9]. The start code of adjustment
                            // accounts is one byte.
                            if (sectionName == "[決済科目]")
                            {
                                switch (keyName)
                                {
                                    case "科目名":
                                        CompanySetting.kamoku[index1] = value;
                                        break;
                                    case "補助科目名":
                                        CompanySetting.bnknam[index1] = value;
                                        break;
                                    case "調整科目の開始コード":
                                        CompanySetting.chobgn = byte.Parse(value);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            if (sectionName == "[見積書]")
                            {
                                switch (keyName)
                                {
                                    case "特記事項見出":
                                        CompanySetting.mit[index1].tokmds = value;
                                        break;
                                    // This key carries two numbers separated by '－'. GetKey reads
                                    // from the end, so 特記事項項目２－３ gives index1 2 and index2 1 and
                                    // fills mit[2].tokki[1].
                                    case "特記事項項目":
                                        CompanySetting.mit[index1].tokki[index2] = value;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            if (sectionName == "[見積書]" ||
                                sectionName == "[発注伝票]" ||
                                sectionName == "[受注伝票]" ||
                                sectionName == "[仕入伝票]" ||
                                sectionName == "[売上伝票]")
                            {
                                // All five slip sections share one array: the slot is slipType * 2
                                // + side, with side 0 for the supplier side and 1 for the customer
                                // side. Quotes go to slot 1, purchase orders to 2, sales orders to
                                // 3, purchases to 4 and sales to 5, so slot 0 gets nothing from
                                // this file. ImportHanbaiDat reads the same slots as 2 * trdkbn +
                                // tskkbn.
                                int side = 0;
                                int slipType = 0;
                                if (sectionName == "[見積書]") { side = 1; slipType = 0; }
                                if (sectionName == "[発注伝票]") { side = 0; slipType = 1; }
                                if (sectionName == "[受注伝票]") { side = 1; slipType = 1; }
                                if (sectionName == "[仕入伝票]") { side = 0; slipType = 2; }
                                if (sectionName == "[売上伝票]") { side = 1; slipType = 2; }

                                switch (keyName)
                                {
                                    case "入力行数":
                                        CompanySetting.hden[slipType * 2 + side].linmax = byte.Parse(value);
                                        break;
                                    case "支店入力":
                                        CompanySetting.hden[slipType * 2 + side].stninp = byte.Parse(value);
                                        break;
                                    case "発送先入力":
                                        CompanySetting.hden[slipType * 2 + side].hsoinp = byte.Parse(value);
                                        break;
                                    case "決済区分入力":
                                        CompanySetting.hden[slipType * 2 + side].kkbinp = byte.Parse(value);
                                        break;
                                    case "伝票区分入力":
                                        // The unnumbered key sets the slip-wide dpkinp. 伝票区分入力１, ２
                                        // and so on set single dkbinp entries; GetKey returns
                                        // index1 -1 only when there is no suffix.
                                        if (index1 >= 0)
                                        {
                                            CompanySetting.hden[slipType * 2 + side].dkbinp[index1] = byte.Parse(value);
                                        }
                                        else
                                        {
                                            CompanySetting.hden[slipType * 2 + side].dpkinp = byte.Parse(value);
                                        }
                                        break;
                                    case "納品日入力":
                                        CompanySetting.hden[slipType * 2 + side].nouinp = byte.Parse(value);
                                        break;
                                    case "注文日入力":
                                        CompanySetting.hden[slipType * 2 + side].chzinp = byte.Parse(value);
                                        break;
                                    case "車番入力":
                                        CompanySetting.hden[slipType * 2 + side].sbninp = byte.Parse(value);
                                        break;
                                    case "納品区分入力":
                                        CompanySetting.hden[slipType * 2 + side].nkbinp = byte.Parse(value);
                                        break;
                                    case "分類コード入力":
                                        CompanySetting.hden[slipType * 2 + side].buninp = byte.Parse(value);
                                        break;
                                    case "便コード入力":
                                        CompanySetting.hden[slipType * 2 + side].bininp = byte.Parse(value);
                                        break;
                                    case "発注区分入力":
                                        CompanySetting.hden[slipType * 2 + side].hkbinp = byte.Parse(value);
                                        break;
                                    case "データ区分入力":
                                        CompanySetting.hden[slipType * 2 + side].dakinp = byte.Parse(value);
                                        break;
                                    case "伝票形式入力":
                                        CompanySetting.hden[slipType * 2 + side].dtpinp = byte.Parse(value);
                                        break;
                                    case "仕入返品区分入力":
                                        CompanySetting.hden[slipType * 2 + side].shpinp = byte.Parse(value);
                                        break;
                                    case "センター利用区分入力":
                                        CompanySetting.hden[slipType * 2 + side].cntinp = byte.Parse(value);
                                        break;
                                    case "外貨入力":
                                        CompanySetting.hden[slipType * 2 + side].gaiinp = byte.Parse(value);
                                        break;
                                    case "記事入力":
                                        CompanySetting.hden[slipType * 2 + side].kijinp = byte.Parse(value);
                                        break;
                                    case "規格入力":
                                        CompanySetting.hden[slipType * 2 + side].kkkinp = byte.Parse(value);
                                        break;
                                    case "個体識別番号入力":
                                        CompanySetting.hden[slipType * 2 + side].cidinp = byte.Parse(value);
                                        break;
                                    case "入数入力":
                                        CompanySetting.hden[slipType * 2 + side].irsinp = byte.Parse(value);
                                        break;
                                    case "箱数入力":
                                        CompanySetting.hden[slipType * 2 + side].hksinp = byte.Parse(value);
                                        break;
                                    case "バラ数入力":
                                        CompanySetting.hden[slipType * 2 + side].brsinp = byte.Parse(value);
                                        break;
                                    case "受注数量入力":
                                        CompanySetting.hden[slipType * 2 + side].jsuinp = byte.Parse(value);
                                        break;
                                    case "原価単価入力":
                                        CompanySetting.hden[slipType * 2 + side].gtkinp = byte.Parse(value);
                                        break;
                                    case "売価単価入力":
                                        CompanySetting.hden[slipType * 2 + side].btkinp = byte.Parse(value);
                                        break;
                                    case "摘要入力":
                                        CompanySetting.hden[slipType * 2 + side].tekinp = byte.Parse(value);
                                        break;
                                    case "備考入力":
                                        CompanySetting.hden[slipType * 2 + side].bkoinp = byte.Parse(value);
                                        break;
                                    case "記事入力モード":
                                        CompanySetting.hden[slipType * 2 + side].kijime = byte.Parse(value);
                                        break;
                                    case "摘要入力モード":
                                        CompanySetting.hden[slipType * 2 + side].tekime = byte.Parse(value);
                                        break;
                                    case "備考入力モード":
                                        CompanySetting.hden[slipType * 2 + side].bkoime = byte.Parse(value);
                                        break;
                                    // The supplier-worded and customer-worded keys write the same
                                    // field, because the section already chose the side through
                                    // the slot index.
                                    case "仕入先住所表示":
                                    case "得意先住所表示":
                                        CompanySetting.hden[slipType * 2 + side].adrdsp = byte.Parse(value);
                                        break;
                                    case "仕入先電話番号表示":
                                    case "得意先電話番号表示":
                                        CompanySetting.hden[slipType * 2 + side].teldsp = byte.Parse(value);
                                        break;
                                    case "仕入先備考表示":
                                    case "得意先備考表示":
                                        CompanySetting.hden[slipType * 2 + side].tbkdsp = byte.Parse(value);
                                        break;
                                    case "仕入先締日表示":
                                    case "得意先締日表示":
                                        CompanySetting.hden[slipType * 2 + side].simdsp = byte.Parse(value);
                                        break;
                                    case "商品副コード１表示":
                                        CompanySetting.hden[slipType * 2 + side].shsdsp = byte.Parse(value);
                                        break;
                                    case "商品副コード２表示":
                                        CompanySetting.hden[slipType * 2 + side].shadsp = byte.Parse(value);
                                        break;
                                    case "相手先商品コード表示":
                                        CompanySetting.hden[slipType * 2 + side].ashdsp = byte.Parse(value);
                                        break;
                                    case "標準単価表示":
                                        CompanySetting.hden[slipType * 2 + side].stkdsp = byte.Parse(value);
                                        break;
                                    case "標準単価率表示":
                                        CompanySetting.hden[slipType * 2 + side].trtdsp = byte.Parse(value);
                                        break;
                                    case "粗利額表示":
                                        CompanySetting.hden[slipType * 2 + side].aradsp = byte.Parse(value);
                                        break;
                                    case "粗利率表示":
                                        CompanySetting.hden[slipType * 2 + side].artdsp = byte.Parse(value);
                                        break;
                                    case "在庫数表示":
                                        CompanySetting.hden[slipType * 2 + side].zkodsp = byte.Parse(value);
                                        break;
                                    case "軽油税表示":
                                        CompanySetting.hden[slipType * 2 + side].kzedsp = byte.Parse(value);
                                        break;
                                    case "在庫不足警告表示":
                                        CompanySetting.hden[slipType * 2 + side].zwndsp = byte.Parse(value);
                                        break;
                                    case "伝票発行":
                                        CompanySetting.hden[slipType * 2 + side].denprt = byte.Parse(value);
                                        break;
                                    case "契約単価登録":
                                        CompanySetting.hden[slipType * 2 + side].keireg = byte.Parse(value);
                                        break;
                                    case "売価単価登録":
                                        CompanySetting.hden[slipType * 2 + side].btkreg = byte.Parse(value);
                                        break;
                                    case "単価履歴表示":
                                        CompanySetting.hden[slipType * 2 + side].tnkhis = byte.Parse(value);
                                        break;
                                    case "契約単価のみ表示":
                                        CompanySetting.hden[slipType * 2 + side].keioly = byte.Parse(value);
                                        break;
                                    case "新規伝票日付":
                                        CompanySetting.hden[slipType * 2 + side].newhzk = byte.Parse(value);
                                        break;
                                    case "伝票番号生成法":
                                        CompanySetting.hden[slipType * 2 + side].dnogen = byte.Parse(value);
                                        break;
                                    case "伝票番号変更不可":
                                        CompanySetting.hden[slipType * 2 + side].dnofix = byte.Parse(value);
                                        break;
                                    // This writes a company-wide array, not the slot chosen above.
                                    // If several slip sections set the same numbered entry, the
                                    // one that comes later in the file wins.
                                    case "その他の入力項目名":
                                        CompanySetting.otrnam[index1] = value;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            if (sectionName == "[支払伝票]" || sectionName == "[入金伝票]")
                            {
                                // Payment slips use kden slot 0 and receipt slips slot 1. This
                                // matches the supplier-side 0 and customer-side 1 convention used
                                // for the other paired arrays.
                                int slipIndex = 0;
                                if (sectionName == "[支払伝票]") { slipIndex = 0; }
                                if (sectionName == "[入金伝票]") { slipIndex = 1; }

                                switch (keyName)
                                {
                                    case "支店入力":
                                        CompanySetting.kden[slipIndex].stninp = byte.Parse(value);
                                        break;
                                    case "補助科目入力":
                                        CompanySetting.kden[slipIndex].altinp = byte.Parse(value);
                                        break;
                                    case "証標番号入力":
                                        CompanySetting.kden[slipIndex].tnoinp = byte.Parse(value);
                                        break;
                                    case "手形期日入力":
                                        CompanySetting.kden[slipIndex].kjtinp = byte.Parse(value);
                                        break;
                                    case "摘要入力":
                                        CompanySetting.kden[slipIndex].tekinp = byte.Parse(value);
                                        break;
                                    case "摘要入力モード":
                                        CompanySetting.kden[slipIndex].tekime = byte.Parse(value);
                                        break;
                                    case "請求額表示":
                                        CompanySetting.kden[slipIndex].seidsp = byte.Parse(value);
                                        break;
                                    case "伝票発行":
                                        CompanySetting.kden[slipIndex].denprt = byte.Parse(value);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            if (sectionName == "[見積日報]" ||
                                sectionName == "[発注日報]" ||
                                sectionName == "[受注日報]" ||
                                sectionName == "[仕入日報]" ||
                                sectionName == "[売上日報]")
                            {
                                // Daily-report print settings use the same slot formula as the
                                // slip sections, reportType * 2 + side. The 売上日報 section therefore
                                // fills nip[5] and 見積日報 fills nip[1].
                                int side = 0;
                                int reportType = 0;
                                if (sectionName == "[見積日報]") { side = 1; reportType = 0; }
                                if (sectionName == "[発注日報]") { side = 0; reportType = 1; }
                                if (sectionName == "[受注日報]") { side = 1; reportType = 1; }
                                if (sectionName == "[仕入日報]") { side = 0; reportType = 2; }
                                if (sectionName == "[売上日報]") { side = 1; reportType = 2; }

                                switch (keyName)
                                {
                                    case "入力番号印刷":
                                        CompanySetting.nip[reportType * 2 + side].inoprt = byte.Parse(value);
                                        break;
                                    case "伝票番号印刷":
                                        CompanySetting.nip[reportType * 2 + side].dnoprt = byte.Parse(value);
                                        break;
                                    case "仕入先コード印刷":
                                    case "得意先コード印刷":
                                        CompanySetting.nip[reportType * 2 + side].tcdprt = byte.Parse(value);
                                        break;
                                    case "支店名印刷":
                                        CompanySetting.nip[reportType * 2 + side].stnprt = byte.Parse(value);
                                        break;
                                    case "発送先名印刷":
                                        CompanySetting.nip[reportType * 2 + side].hskprt = byte.Parse(value);
                                        break;
                                    case "決済区分印刷":
                                        CompanySetting.nip[reportType * 2 + side].kkbprt = byte.Parse(value);
                                        break;
                                    // The only numbered key in this block. 伝票区分印刷２ sets dkbprt[1]
                                    // of the slot chosen for the section.
                                    case "伝票区分印刷":
                                        CompanySetting.nip[reportType * 2 + side].dkbprt[index1] = byte.Parse(value);
                                        break;
                                    case "納品日印刷":
                                        CompanySetting.nip[reportType * 2 + side].nouprt = byte.Parse(value);
                                        break;
                                    case "車番印刷":
                                        CompanySetting.nip[reportType * 2 + side].sbnprt = byte.Parse(value);
                                        break;
                                    case "商品コード印刷":
                                        CompanySetting.nip[reportType * 2 + side].scdprt = byte.Parse(value);
                                        break;
                                    case "規格印刷":
                                        CompanySetting.nip[reportType * 2 + side].kkkprt = byte.Parse(value);
                                        break;
                                    case "入数印刷":
                                        CompanySetting.nip[reportType * 2 + side].irsprt = byte.Parse(value);
                                        break;
                                    case "箱数印刷":
                                        CompanySetting.nip[reportType * 2 + side].hksprt = byte.Parse(value);
                                        break;
                                    case "数量印刷":
                                        CompanySetting.nip[reportType * 2 + side].surprt = byte.Parse(value);
                                        break;
                                    case "単位印刷":
                                        CompanySetting.nip[reportType * 2 + side].tniprt = byte.Parse(value);
                                        break;
                                    case "単価印刷":
                                        CompanySetting.nip[reportType * 2 + side].tnkprt = byte.Parse(value);
                                        break;
                                    case "金額印刷":
                                        CompanySetting.nip[reportType * 2 + side].kngprt = byte.Parse(value);
                                        break;
                                    case "原価単価印刷":
                                        CompanySetting.nip[reportType * 2 + side].gtkprt = byte.Parse(value);
                                        break;
                                    case "原価金額印刷":
                                        CompanySetting.nip[reportType * 2 + side].gknprt = byte.Parse(value);
                                        break;
                                    case "売価単価印刷":
                                        CompanySetting.nip[reportType * 2 + side].btkprt = byte.Parse(value);
                                        break;
                                    case "売価金額印刷":
                                        CompanySetting.nip[reportType * 2 + side].bknprt = byte.Parse(value);
                                        break;
                                    case "摘要印刷":
                                        CompanySetting.nip[reportType * 2 + side].tekprt = byte.Parse(value);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Order balances keep a supplier-side entry jch[0] and a customer-side
                            // entry jch[1]. The shared key 発送先レベル is told apart only by which of
                            // the two sections it appears in.
                            if (sectionName == "[発注残高]")
                            {
                                switch (keyName)
                                {
                                    case "仕入先レベル":
                                        CompanySetting.jch[0].tsklvl = byte.Parse(value);
                                        break;
                                    case "発送先レベル":
                                        CompanySetting.jch[0].hsklvl = byte.Parse(value);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            if (sectionName == "[受注残高]")
                            {
                                switch (keyName)
                                {
                                    case "得意先レベル":
                                        CompanySetting.jch[1].tsklvl = byte.Parse(value);
                                        break;
                                    case "発送先レベル":
                                        CompanySetting.jch[1].hsklvl = byte.Parse(value);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            if (sectionName == "[帳票フォーム]")
                            {
                                switch (keyName)
                                {
                                    case "帳票の自社名欄":
                                        CompanySetting.hyodai[index1] = value;
                                        break;
                                    case "見積書フォーム":
                                        CompanySetting.mitfrm[index1] = value;
                                        break;
                                    case "発注書フォーム":
                                        CompanySetting.hchfrm[index1] = value;
                                        break;
                                    case "受注書フォーム":
                                        CompanySetting.jchfrm[index1] = value;
                                        break;
                                    case "納品書フォーム":
                                        // Only numbered entries below 8 are stored. A higher
                                        // delivery-note form number, such as 納品書フォーム１０ giving
                                        // index1 9, is dropped without an error.
                                        if (index1 < 8)
                                            CompanySetting.noufrm[index1] = value;
                                        break;
                                    case "請求書フォーム":
                                        CompanySetting.seifrm[index1] = value;
                                        break;
                                    case "送り状フォーム":
                                        CompanySetting.hsofrm[index1] = value;
                                        break;
                                    case "仕入先元帳フォーム":
                                        CompanySetting.motfrm[0] = value;
                                        break;
                                    case "得意先元帳フォーム":
                                        CompanySetting.motfrm[1] = value;
                                        break;
                                    case "支払伝票フォーム":
                                        CompanySetting.kesfrm[0] = value;
                                        break;
                                    case "入金伝票フォーム":
                                        CompanySetting.kesfrm[1] = value;
                                        break;
                                    case "宛名ラベルフォーム":
                                        CompanySetting.kkkfrm[0] = value;
                                        break;
                                    case "はがきフォーム":
                                        CompanySetting.kkkfrm[1] = value;
                                        break;
                                    case "カードフォーム":
                                        CompanySetting.kkkfrm[2] = value;
                                        break;
                                    case "顧客管理フォーム":
                                        CompanySetting.kkkfrm[3] = value;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            if (sectionName == "[仕入支払振替]" || sectionName == "[売上入金振替]")
                            {
                                // Purchase-to-payment transfer settings go to acd[0] and
                                // sales-to-receipt settings to acd[1]. Differently worded keys for
                                // the two sides write the same fields.
                                int side = sectionName == "[仕入支払振替]" ? 0 : 1;

                                switch (keyName)
                                {
                                    case "仕入科目コード":
                                    case "売上科目コード":
                                        CompanySetting.acd[side].hassei = value;
                                        break;
                                    case "買掛金科目コード":
                                    case "売掛金科目コード":
                                        CompanySetting.acd[side].kakzan = value;
                                        break;
                                    case "現金科目コード":
                                        CompanySetting.acd[side].genkin = value;
                                        break;
                                    case "支払科目コード":
                                    case "入金科目コード":
                                        CompanySetting.acd[side].kessai[index1] = value;
                                        break;
                                    case "補助科目コード":
                                        CompanySetting.acd[side].hojyo[index1] = value;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Both EOS receive sections write the same single flag, so when both
                            // are present the value from the section that comes later in the file
                            // wins.
                            if (sectionName == "[ＥＯＳ売上受信]" || sectionName == "[ＥＯＳ受信]")
                            {
                                if (keyName == "受信ファイル削除")
                                {
                                    CompanySetting.rcvrmv = byte.Parse(value);
                                }
                            }

                            if (sectionName == "[ＥＯＳ送信]" && keyName == "送信日選択")
                            {
                                CompanySetting.sndsel = byte.Parse(value);
                            }

                            if (sectionName == "[印刷条件]")
                            {
                                switch (keyName)
                                {
                                    case "管理帳票出力日時印刷":
                                        CompanySetting.ohzprt = byte.Parse(value);
                                        break;
                                    case "管理帳票罫線印刷":
                                        CompanySetting.keiprt = byte.Parse(value);
                                        break;
                                    case "管理帳票網掛印刷":
                                        CompanySetting.amiprt = byte.Parse(value);
                                        break;
                                    case "請求書の出力条件":
                                        CompanySetting.seicnd = byte.Parse(value);
                                        break;
                                    case "仕入先元帳の出力条件":
                                        CompanySetting.motcnd[0] = byte.Parse(value);
                                        break;
                                    case "得意先元帳の出力条件":
                                        CompanySetting.motcnd[1] = byte.Parse(value);
                                        break;
                                    case "仕入額から内税額を控除":
                                        CompanySetting.uzeprt[0] = byte.Parse(value);
                                        break;
                                    case "売上額から内税額を控除":
                                        CompanySetting.uzeprt[1] = byte.Parse(value);
                                        break;
                                    case "プリンタの自動選択":
                                        CompanySetting.ptrsel = byte.Parse(value);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
                // This is reached only when the whole file was read without an exception. After
                // that the flag is set regardless of how many keys actually matched.
                CompanySetting.Modified = true;
            }
        }

        /// <summary>
        /// Splits a trailing number written in full-width digits off a key and returns the rest of
        /// the key. Reading backwards, up to two digits form index1, the last digit being the units
        /// and the one before it the tens. If a full-width '－' follows, up to two more digits form
        /// index2. Both values are then lowered by one, so 1-based file numbers become 0-based and
        /// a missing number becomes -1.
        /// </summary>
        private string GetKey(string text, out int index1, out int index2)
        {
            char[] zenNumbers = new char[] { '０', '１', '２', '３', '４', '５', '６', '７', '８', '９' };
            index1 = 0;
            index2 = 0;
            // The n > 0 guards mean the first character is never taken as a digit. A key therefore
            // always keeps at least one character, even if it is made only of digits.
            int n = text.Length - 1;
            if (n > 0)
            {
                for (int i = 0; i < 10; i++)
                {
                    if (text[n] == zenNumbers[i])
                    {
                        index1 = i;
                        n--;
                        break;
                    }
                }
            }
            if (n > 0)
            {
                for (int i = 0; i < 10; i++)
                {
                    if (text[n] == zenNumbers[i])
                    {
                        index1 += i * 10;
                        n--;
                        break;
                    }
                }
            }
            // Only a full-width hyphen starts the second number. With no hyphen, index2 stays 0
            // and ends as -1, and any further digits stay part of the returned key.
            if (n > 0 && text[n] == '－')
            {
                n--;
                if (n > 0)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if (text[n] == zenNumbers[i])
                        {
                            index2 = i;
                            n--;
                            break;
                        }
                    }
                }
                if (n > 0)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if (text[n] == zenNumbers[i])
                        {
                            index2 += i * 10;
                            n--;
                            break;
                        }
                    }
                }
            }
            // Worked example: 科目名１０ reads '０' as 0, then '１' adds 10, giving index1 10 before this
            // step and 9 after it. The returned key is 科目名, because n now points at its last
            // character.
            index1--;
            index2--;
            return text.Substring(0, n + 1);
        }

        /// <summary>
        /// Loads the current system record stored under SAL7, overwrites the fields present in the
        /// old file, and writes the record back. Fields the old file lacks keep their current
        /// values. Company-wide tax and rounding values read in the middle of the file go straight
        /// into CompanySetting, not into the system record.
        /// </summary>
        private void ImportSystemMst(string fileName)
        {
            SystemMst systemMst = new SystemMst();
            SYSTEMREC systemRec = new SYSTEMREC();
            systemMst.GetRecord(systemRec, "SAL7");
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                // The first 19 bytes of header fields have no use in the new record. They are read
                // and discarded only so that the company name starts at the right offset.
                br.ReadBytes(5);
                br.ReadInt16();
                br.ReadInt16();
                br.ReadByte();
                br.ReadBytes(2);
                br.ReadBytes(2);
                br.ReadByte();
                br.ReadBytes(2);
                br.ReadByte();
                br.ReadByte();
                systemRec.syamei = ReadString(br, 41);
                systemRec.zipcod = ReadZipCode(br, 9);
                systemRec.adres1 = ReadString(br, 31);
                systemRec.adres2 = ReadString(br, 31);
                systemRec.teleno = ReadString(br, 15);
                systemRec.faxno = ReadString(br, 15);
                systemRec.paswrd = ReadString(br, 9);
                systemRec.kisgap = br.ReadInt16();
                systemRec.kmtgap = br.ReadInt16();
                CompanySetting.nenmod = br.ReadByte();
                CompanySetting.knghas = br.ReadBytes(2);
                CompanySetting.tnkunt = br.ReadBytes(2);
                CompanySetting.tnkhas = br.ReadBytes(2);
                CompanySetting.szeday = ReadDate(br);
                // Tax rates are stored as 16-bit integers in thousandths, so a stored 80 becomes
                // 0.080.
                CompanySetting.szerit[0] = (decimal)br.ReadInt16() / 1000;
                CompanySetting.szerit[1] = (decimal)br.ReadInt16() / 1000;
                CompanySetting.szecal = br.ReadBytes(2);
                // Calculation codes above 4 are collapsed to 5: values 0-4 pass through unchanged
                // and 5 through 255 all become 5. ImportTorisakiMst applies the same rule to each
                // partner.
                if (CompanySetting.szecal[0] > 4)
                    CompanySetting.szecal[0] = 5;
                if (CompanySetting.szecal[1] > 4)
                    CompanySetting.szecal[1] = 5;
                // The old file holds two rounding bytes while the new setting has three. The third
                // entry repeats the first, so a stored {2, 0} becomes {2, 0, 2}.
                byte[] w = br.ReadBytes(2);
                CompanySetting.szehas = new byte[] { w[0], w[1], w[0] };
                CompanySetting.kzbcod = ReadString(br, 17);
                CompanySetting.kzecod = ReadString(br, 17);
                CompanySetting.kzeday = ReadDate(br);
                // These amounts are stored in tenths, so a stored 325 becomes 32.5.
                CompanySetting.kzegak[0] = (decimal)br.ReadInt16() / 10;
                CompanySetting.kzegak[1] = (decimal)br.ReadInt16() / 10;
                // Only a stored 1 turns this mode on. Every other value, including 2, becomes 0.
                CompanySetting.ktkmod = (byte)(br.ReadByte() == 1 ? 1 : 0);
                CompanySetting.kzecal = br.ReadByte();
                CompanySetting.kzehas = br.ReadByte();
                systemRec.krdate = ReadDate(br);
                // This date has no field in the new record. It is still read, because otherwise
                // every later date would be taken from the wrong two bytes.
                ReadDate(br);
                systemRec.tndate1 = ReadDate(br);
                systemRec.tndate2 = ReadDate(br);
                systemRec.jhzhzk1 = ReadDate(br);
                systemRec.jhzhzk2 = ReadDate(br);
                systemRec.delhzk = ReadDate(br);
                systemRec.delmon = br.ReadInt16();
                systemRec.updstu = br.ReadInt16();
                systemMst.UpdateRecord(systemRec);
                // Reloads the in-memory system record from the updated table. ImportTorisakiMst
                // reads krdate from it and ImportJhczanMst reads jhzhzk1/jhzhzk2, which is why
                // this step runs before both.
                MyApplication.LoadSystemRecord();
                CompanySetting.Modified = true;
            }
        }

        /// <summary>
        /// Reads 24-byte category records: a 1-byte category id, a 2-byte code and a 21-byte name.
        /// A missing file is skipped without a message, and the same record object is refilled and
        /// inserted for each entry.
        /// </summary>
        private void ImportKubunMst(string fileName)
        {
            if (!File.Exists(fileName))
                return;

            KubunMst kubunMst = new KubunMst();
            KUBUNREC kubunRec = new KUBUNREC();
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                // Reads whole records until the stream position reaches the end of the file. A
                // file whose length is not a multiple of the record size throws on its last
                // partial record, and that ends the import through Import's catch.
                while (fs.Position < fs.Length)
                {
                    kubunRec.kbnid = br.ReadByte();
                    kubunRec.kbncod = br.ReadInt16();
                    kubunRec.kbnnam = ReadString(br, 21);
                    kubunMst.InsertRecord(kubunRec);
                }
            }
        }

        /// <summary>
        /// Reads 281-byte partner records. Some old bytes are skipped, old form numbers are
        /// shifted, and values the old file lacks are taken from the company settings and the
        /// system record loaded earlier. The same record object is refilled for each partner before
        /// it is inserted.
        /// </summary>
        private void ImportTorisakiMst(string fileName)
        {
            if (!File.Exists(fileName))
                return;

            TorisakiMst torisakiMst = new TorisakiMst();
            TORISAKIREC torisaki = new TORISAKIREC();
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                while (fs.Position < fs.Length)
                {
                    torisaki.tskkbn = br.ReadByte();
                    torisaki.tskcod = ReadString(br, 9);
                    torisaki.tsscod = ReadString(br, 17);
                    torisaki.telnum = br.ReadInt16();
                    torisaki.tsknam = ReadString(br, 41);
                    torisaki.zipcod = ReadZipCode(br, 9);
                    torisaki.adres1 = ReadString(br, 31);
                    torisaki.adres2 = ReadString(br, 31);
                    torisaki.teleno = ReadString(br, 15);
                    torisaki.faxno = ReadString(br, 15);
                    torisaki.keisyo = br.ReadByte();
                    torisaki.simkbn = br.ReadByte();
                    torisaki.sknkbn = br.ReadByte();
                    torisaki.sknhou1 = br.ReadByte();
                    torisaki.kbncod1 = br.ReadInt16();
                    torisaki.kbncod2 = br.ReadInt16();
                    torisaki.denkbn1 = br.ReadInt16();
                    torisaki.denkbn2 = br.ReadInt16();
                    torisaki.kkkflg1 = br.ReadByte();
                    torisaki.kkkflg2 = br.ReadByte();
                    torisaki.kkkflg3 = br.ReadByte();
                    torisaki.kkkflg4 = br.ReadByte();
                    torisaki.kkkflg5 = br.ReadByte();
                    torisaki.kkkflg6 = br.ReadByte();
                    torisaki.kkkflg7 = br.ReadByte();
                    torisaki.kkkflg8 = br.ReadByte();

                    torisaki.dinkbn = br.ReadByte();
                    br.ReadByte();
                    br.ReadByte();
                    torisaki.sform = br.ReadByte();
                    torisaki.syacod = br.ReadInt16();
                    torisaki.buncod = br.ReadInt16();
                    torisaki.jcucod = br.ReadInt32();
                    byte nouform = br.ReadByte();
                    byte seiform = br.ReadByte();
                    byte okrform = br.ReadByte();
                    br.ReadByte();
                    br.ReadByte();
                    // Old form numbers 0-6 become 1-7, and 7 or higher becomes 0; for example 6
                    // becomes 7 and 9 becomes 0. rsvform is set to 1 for every partner.
                    torisaki.nouform = (byte)(nouform < 7 ? nouform + 1 : 0);
                    torisaki.seiform = (byte)(seiform < 7 ? seiform + 1 : 0);
                    torisaki.okrform = (byte)(okrform < 7 ? okrform + 1 : 0);
                    torisaki.rsvform = 1;
                    torisaki.tnkrnk1 = br.ReadByte();
                    torisaki.tnkrnk2 = br.ReadByte();
                    torisaki.tnkrnk3 = br.ReadByte();
                    torisaki.tnkrnk4 = br.ReadByte();
                    // Rates are stored in tenths, so a stored 855 becomes 85.5.
                    torisaki.tnkrit1 = (decimal)br.ReadInt16() / 10;
                    torisaki.tnkrit2 = (decimal)br.ReadInt16() / 10;
                    torisaki.tnkrit3 = (decimal)br.ReadInt16() / 10;
                    torisaki.tnkrit4 = (decimal)br.ReadInt16() / 10;
                    torisaki.szecal = br.ReadByte();
                    torisaki.szehas = br.ReadByte();
                    torisaki.stnzan = br.ReadByte();
                    torisaki.skscod = ReadString(br, 9);
                    torisaki.biko = ReadString(br, 41);
                    torisaki.zandak = br.ReadInt32();
					// The second 32-bit value after the balance has no field in the new record. It
					// is read only to reach the end of the record.
					br.ReadInt32();

                    // tnkmod is taken from the calculation code before that code is clamped:
                    // exactly 5 gives 1 and anything else gives 2. Afterwards codes above 4 become
                    // 5. A stored 7 therefore gives tnkmod 2 and szecal 5.
                    if (torisaki.szecal == 5)
                        torisaki.tnkmod = 1;
                    else
                        torisaki.tnkmod = 2;
                    if (torisaki.szecal > 4)
                        torisaki.szecal = 5;
                    torisaki.btkmod = 2;

                    // Rounding and unit settings come from the company-wide two-byte arrays filled
                    // by ImportSystemMst, indexed by the partner side tskkbn. The registration
                    // date is copied from the reloaded system record.
                    torisaki.knghas = CompanySetting.knghas[torisaki.tskkbn];
                    torisaki.tnkunt = CompanySetting.tnkunt[torisaki.tskkbn];
                    torisaki.tnkhas = CompanySetting.tnkhas[torisaki.tskkbn];
                    torisaki.krdate = MyApplication.SystemRec.krdate;

                    torisakiMst.InsertRecord(torisaki);
                }
            }
        }

        /// <summary>
        /// Reads 133-byte branch records. A missing file is skipped without a message.
        /// </summary>
        private void ImportSitenMst(string fileName)
        {
            if (!File.Exists(fileName))
                return;

            SitenMst sitenMst = new SitenMst();
            SITENREC siten = new SITENREC();
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                while (fs.Position < fs.Length)
                {
                    siten.tskkbn = br.ReadByte();
                    siten.tskcod = ReadString(br, 9);
                    siten.stncod = br.ReadInt16();
                    siten.msecod = br.ReadInt32();
                    siten.stnnam = ReadString(br, 21);
                    siten.zipcod = ReadZipCode(br, 9);
                    siten.adres1 = ReadString(br, 31);
                    siten.adres2 = ReadString(br, 31);
                    siten.teleno = ReadString(br, 15);
                    siten.buncod = br.ReadInt16();

                    // Only the first of the two 32-bit values after the district code is kept, as
                    // the opening balance; the second is read to advance to the next record.
                    siten.zandak = br.ReadInt32();
                    br.ReadInt32();

                    sitenMst.InsertRecord(siten);
                }
            }
        }

        /// <summary>
        /// Reads 164-byte product records. A missing file is skipped without a message, and one
        /// record object is refilled for each product.
        /// </summary>
        private void ImportSyohinMst(string fileName)
        {
            if (!File.Exists(fileName))
                return;

            SyohinMst syohinMst = new SyohinMst();
            SYOHINREC syohin = new SYOHINREC();
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                while (fs.Position < fs.Length)
                {
                    syohin.shncod = ReadString(br, 17);
                    syohin.shscod = ReadString(br, 17);
                    syohin.shacod = ReadString(br, 17);
                    syohin.shnnam = ReadString(br, 33);
                    syohin.kikaku = ReadString(br, 17);
                    // In the QUAVEFEN edition the specification is appended to the product name,
                    // passed through GetLimitString with a limit of 32, and then cleared. The new
                    // record keeps one combined name field.
                    if (MyApplication.SpecialEdition == SpecialEdition.QUAVEFEN)
                    {
                        syohin.shnnam = MyApplication.GetLimitString(syohin.shnnam + syohin.kikaku, 32);
                        syohin.kikaku = "";
                    }
                    syohin.tninam = ReadString(br, 5);
                    // Pack counts are stored in thousandths, so a stored 12500 becomes 12.5. Stock
                    // counts below use the same scale.
                    syohin.irisu = (decimal)br.ReadInt32() / 1000;
                    syohin.sbucod = br.ReadByte();
                    syohin.kbncod1 = br.ReadInt16();
                    syohin.kbncod2 = br.ReadInt16();
                    // One old price-mode byte is spread over two flags: 2 sets szekbn to 1, 1 sets
                    // stkmod to 1, and anything else leaves both at 0. For the second byte only a
                    // 1 sets utkmod.
                    byte tanmod = br.ReadByte();
                    byte btkmod = br.ReadByte();
                    syohin.szekbn = (byte)(tanmod == 2 ? 1 : 0);
                    syohin.stkmod = (byte)(tanmod == 1 ? 1 : 0);
                    syohin.utkmod = (byte)(btkmod == 1 ? 1 : 0);
                    syohin.zkokbn = br.ReadByte();
                    syohin.utkkbn = br.ReadByte();
                    syohin.stkkbn = br.ReadByte();
                    // Prices are stored in hundredths, so a stored 12345 becomes 123.45.
                    syohin.utanka1 = (decimal)br.ReadInt32() / 100;
                    syohin.utanka2 = (decimal)br.ReadInt32() / 100;
                    syohin.utanka3 = (decimal)br.ReadInt32() / 100;
                    syohin.utanka4 = (decimal)br.ReadInt32() / 100;
                    syohin.btanka = (decimal)br.ReadInt32() / 100;
                    syohin.stanka = (decimal)br.ReadInt32() / 100;
                    syohin.zikosu1 = (decimal)br.ReadInt32() / 1000;
                    syohin.zikosu2 = (decimal)br.ReadInt32() / 1000;
                    syohin.zikosu3 = (decimal)br.ReadInt32() / 1000;
                    syohin.zikosu4 = (decimal)br.ReadInt32() / 1000;
					// Read for every product so the stream stays aligned, but stored only in the
					// DORNEVIA edition, where only a stored 1 sets the flag.
					int syubai = br.ReadInt32();
                    if (MyApplication.SpecialEdition == SpecialEdition.DORNEVIA)
                    {
                        syohin.syubai = (byte)(syubai == 1 ? 1 : 0);
                    }

                    // A product the table rejects is written to the console by code and then
                    // skipped. The loop continues, so one bad product does not stop the import.
                    try
                    {
                        syohinMst.InsertRecord(syohin);
                    }
                    catch (Exception)
                    {
						System.Console.WriteLine(syohin.shncod);
                    }
                }
            }
        }

        /// <summary>
        /// Reads 52-byte contract-price records and takes the price-mode fields from the product
        /// master. This needs ImportSyohinMst to have run first.
        /// </summary>
        private void ImportTokusyoMst(string fileName)
        {
            if (!File.Exists(fileName))
                return;

            SyohinMst syohinMst = new SyohinMst();
            SYOHINREC syohin = new SYOHINREC();
            TokusyoMst tokusyoMst = new TokusyoMst();
            TOKUSYOREC tokusyo = new TOKUSYOREC();
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                while (fs.Position < fs.Length)
                {
                    tokusyo.tskkbn = br.ReadByte();
                    tokusyo.tskcod = ReadString(br, 9);
                    tokusyo.shncod = ReadString(br, 17);
                    tokusyo.ashcod = ReadString(br, 17);
                    tokusyo.tanka = (decimal)br.ReadInt32() / 100;
                    tokusyo.btanka = (decimal)br.ReadInt32() / 100;

                    syohinMst.GetRecord(syohin, tokusyo.shncod);
                    // Supplier-side prices (tskkbn 0) take the product's stkkbn and customer-side
                    // prices take its utkmod. btkmod is copied from the same product record.
                    tokusyo.tnkmod = tokusyo.tskkbn == 0 ? syohin.stkkbn : syohin.utkmod;
                    tokusyo.btkmod = syohin.btkmod;

                    // An insert failure shows its message and the loop moves on, so each rejected
                    // contract price produces its own error dialog.
                    try
                    {
                        tokusyoMst.InsertRecord(tokusyo);
                    }
                    catch (Exception ex)
                    {
                        ApplicationMessage.ShowErrorMessage(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Reads 40-byte bundle records, one per component line. Component quantities are stored in
        /// thousandths, so a stored 2000 becomes 2.
        /// </summary>
        private void ImportCombineMst(string fileName)
        {
            if (!File.Exists(fileName))
                return;

            CombineMst combineMst = new CombineMst();
            COMBINEREC combine = new COMBINEREC();
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                while (fs.Position < fs.Length)
                {
                    combine.cmbcod = ReadString(br, 17);
                    combine.linnum = br.ReadByte();
                    combine.shncod = ReadString(br, 17);
                    combine.suryo = (decimal)br.ReadInt32() / 1000;
                    combine.fixkbn = br.ReadByte();
                    combineMst.InsertRecord(combine);
                }
            }
        }

        /// <summary>
        /// Reads 48-byte order-balance records. The old text delivery code is swapped for a numeric
        /// one taken from hassosakiList.
        /// </summary>
        private void ImportJhczanMst(string fileName)
        {
            if (!File.Exists(fileName))
                return;

            JhczanMst jhczanMst = new JhczanMst();
            JCHZANREC jchzan = new JCHZANREC();
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                while (fs.Position < fs.Length)
                {
                    jchzan.tskkbn = br.ReadByte();
                    jchzan.tskcod = ReadString(br, 9);
                    jchzan.stncod = br.ReadInt16();
                    string hskcod = ReadString(br, 9);
                    br.ReadInt16();
                    jchzan.hskcod = 0;
                    // The search is case-insensitive and compares only the delivery code, not the
                    // partner. The first matching entry supplies newcod, and with no match the
                    // code stays 0.
                    for (int i = 0; i < hassosakiList.Count; i++)
                    {
                        if (string.Compare(hskcod, hassosakiList[i].hskcod, true) == 0)
                        {
                            jchzan.hskcod = hassosakiList[i].newcod;
                            break;
                        }
                    }
                    jchzan.shncod = ReadString(br, 17);
                    jchzan.chuzan = (decimal)br.ReadInt32() / 1000;
                    // The second 32-bit value after the balance quantity has no field in the new
                    // record. It is read only to advance to the next record.
                    br.ReadInt32();
                    // Balances take the order-balance date from the reloaded system record for
                    // their side: jhzhzk1 for the supplier side, jhzhzk2 for the customer side.
                    jchzan.jhzhzk = jchzan.tskkbn == 0 ? MyApplication.SystemRec.jhzhzk1 : MyApplication.SystemRec.jhzhzk2;
                    jhczanMst.InsertRecord(jchzan);
                }
            }
        }

        /// <summary>
        /// Reads 6-byte billing-period records: side, closing-day code, and start and end dates in
        /// the two-byte day-count format read by ReadDate.
        /// </summary>
        private void ImportKikanDat(string fileName)
        {
            if (!File.Exists(fileName))
                return;

            KikanDat kikanDat = new KikanDat();
            KIKANREC kikanRec = new KIKANREC();
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                while (fs.Position < fs.Length)
                {
                    kikanRec.tskkbn = br.ReadByte();
                    kikanRec.simkbn = br.ReadByte();
                    kikanRec.bgnday = ReadDate(br);
                    kikanRec.endday = ReadDate(br);
                    kikanDat.InsertRecord(kikanRec);
                }
            }
        }

        /// <summary>
        /// Converts transaction lines. Each old record is read into a new work row; hanbai holds
        /// the header of the slip being built and inpnum1 the old entry number seen last, so
        /// consecutive lines are regrouped and renumbered. Delivery codes are mapped through
        /// hassosakiList, amounts and tax are recomputed for ordinary lines, and split comment
        /// lines can produce a second row. Grouping compares each record only with the one before
        /// it, so records must arrive in old file order.
        /// </summary>
        private void ImportHanbaiDat(string fileName)
        {
            if (!File.Exists(fileName))
                return;

            TorisakiMst torisakiMst = new TorisakiMst();
            SyohinMst syohinMst = new SyohinMst();
            HanbaiDat hanbaiDat = new HanbaiDat();
            TORISAKIREC torisaki = new TORISAKIREC();
            SYOHINREC syohin = new SYOHINREC();
            HANBAIREC hanbai = new HANBAIREC();
            // Holds the second half of a split comment line. It is written only for old kinds 11
            // and 12, the only kinds that map to 11 or 13, so the second-row check below sees a
            // value set in the same pass.
            string shnnam2 = "";
            // Starts at -1 so that the first record always counts as a change of entry number and
            // opens a slip.
            int inpnum1 = -1;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                while (fs.Position < fs.Length)
                {
                    // A fresh work row and option object are made for each record, because the row
                    // is inserted, may be cloned into the slip header, and may be inserted a
                    // second time.
                    HANBAIREC work = new HANBAIREC();
                    HasseiOption hasseiOption = new HasseiOption();
                    work.tskkbn = br.ReadByte();
                    work.trdkbn = br.ReadByte();
                    work.inphzk = ReadDate(br);
                    work.grpnum = br.ReadByte();
                    work.inpnum = br.ReadInt32();
                    work.linnum = br.ReadInt16();
                    work.tskcod = ReadString(br, 9);
                    work.hizuke = ReadDate(br);
                    work.nouhzk = ReadDate(br);
                    work.denpno = br.ReadInt32();
                    work.keskbn = br.ReadByte();
                    work.kbncod1 = br.ReadInt16();
                    work.kbncod2 = br.ReadInt16();
                    work.stncod = br.ReadInt16();
                    work.syaban = br.ReadInt16();

                    // The old delivery code is text; it is mapped to a number only when a new slip
                    // starts. The two bytes after it are skipped.
                    string hskcod = ReadString(br, 9);
                    br.ReadInt16();
                    // The tax-rate byte goes into the option object, which ends up in optstr on
                    // the first line of the slip only.
                    hasseiOption.szerit = (decimal)br.ReadByte();
                    work.msecod = br.ReadInt32();
                    work.buncod = br.ReadInt16();
                    work.dnpkbn = br.ReadByte();
                    work.binnum = br.ReadInt16();
                    work.hatkbn = br.ReadByte();
                    work.datkbn = br.ReadByte();
                    work.dentyp = br.ReadByte();
                    work.sirhpn = br.ReadByte();
                    byte sndflg = br.ReadByte();
                    // Only the lowest bit of the send flag is kept, so 3 becomes 1 and 2 becomes
                    // 0.
                    work.sndflg = (byte)(sndflg % 2);
                    work.ctruse = br.ReadByte();
                    byte meikbn = br.ReadByte();
                    // An invalid line kind skips the rest of this row; its remaining 137 bytes are
                    // read past, so the next read starts at the following record. Valid kinds are
                    // 0-4 and 10-16.
                    if (meikbn < 0 || (meikbn > 4 && meikbn < 10) || meikbn > 16)
                    {
                        // The 137 bytes skipped here are the full remainder of a record: 1 + 17 +
                        // 50 bytes of code and names, plus the 69-byte tail that both tail
                        // branches below read.
                        br.ReadBytes(137);
                        ApplicationMessage.ShowErrorMessage("明細区分に誤りがあります");
                        continue;
                    }
                    work.uwknum = br.ReadByte();
                    work.shncod = ReadString(br, 17);
                    // Every branch reads 50 bytes of name data (33 + 17, or 24 + 9 + 17), so the
                    // stream stays aligned whatever the line kind. Kinds 0-4 keep their number, 10
                    // stays 10, 13-16 move up by two to 15-18, 11 stays 11 and 12 becomes 13.
                    switch (meikbn)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        default:
                            work.meikbn = meikbn;
                            work.shnnam = ReadString(br, 33);
                            work.kikaku = ReadString(br, 17);
                            if (MyApplication.SpecialEdition == SpecialEdition.QUAVEFEN)
                            {
                                work.shnnam = MyApplication.GetLimitString(work.shnnam + work.kikaku, 32);
                                work.kikaku = "";
                            }
                            break;
                        case 10:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                            // Worked case: old kind 14 becomes 16. Both name fields are joined
                            // into shnnam, and the specification is left empty.
                            work.meikbn = meikbn == 10 ? meikbn : (byte)(meikbn + 2);
                            work.shnnam = ReadString(br, 33) + ReadString(br, 17);
                            work.kikaku = "";
                            break;
                        case 11:
                        case 12:
                            // A split comment keeps its first 24 bytes in this row and the other
                            // 26 in shnnam2. The second part is inserted after this row with the
                            // kind one higher, 12 or 14.
                            work.meikbn = (byte)(meikbn == 11 ? 11 : 13);
                            work.shnnam = ReadString(br, 24);
                            shnnam2 = ReadString(br, 9) + ReadString(br, 17);
                            work.kikaku = "";
                            break;
                    }
                    // Kind 3 lines have a different 69-byte tail of the same length as the
                    // ordinary one. Four counts and toku are joined into shnnam as comma-separated
                    // text such as "10,5,3,2,0". The other locals are read only to keep the stream
                    // aligned.
                    if (work.meikbn == 3)
                    {
                        int syozai_syuka = br.ReadInt32();
                        int syozai_sumi = br.ReadInt32();
                        int syohin_syuka = br.ReadInt32();
                        int syohin_sumi = br.ReadInt32();
                        string jmcod = ReadString(br, 5);
                        int basho = br.ReadInt32();
                        work.kingak = br.ReadInt32();
                        work.gkngak = br.ReadInt32();
                        work.netgak = br.ReadInt32();
                        string tcode = ReadString(br, 13);
                        br.ReadByte();
                        int toku = br.ReadInt32();
                        DateTime bikou = ReadDate(br);
                        int idou_ryou = br.ReadInt32();
                        br.ReadByte();
                        br.ReadByte();
                        work.szegak = br.ReadInt32();
                        DateTime bikou2 = ReadDate(br);
                        work.shnnam = string.Format("{0},{1},{2},{3},{4}", syozai_syuka, syozai_sumi, syohin_syuka, syohin_sumi, toku);
                    }
                    else
                    {
                        // Quantities are stored in thousandths and prices in hundredths: a stored
                        // 2500 quantity is 2.5 and a stored 12000 price is 120.
                        work.irisu = (decimal)br.ReadInt32() / 1000;
						work.hakosu = br.ReadInt32();
						work.jsuryo = (decimal)br.ReadInt32() / 1000;
                        work.suryo = (decimal)br.ReadInt32() / 1000;
                        work.tninam = ReadString(br, 5);
                        work.tanka = (decimal)br.ReadInt32() / 100;
                        work.kingak = br.ReadInt32();
                        work.gtanka = (decimal)br.ReadInt32() / 100;
                        // On customer-side lines of kinds 0-2 the cost price is passed through
                        // GetAdjustedTanka, using the product's stkmod and szekbn and the slip
                        // date. This needs one product lookup per such line.
                        if (work.tskkbn == 1 && work.trdkbn < 3)
                        {
                            syohinMst.GetRecord(syohin, work.shncod);
                            work.gtanka = MyApplication.GetAdjustedTanka(work.gtanka, syohin.stkmod, (byte)0, syohin.szekbn, work.hizuke, (byte)0);
                        }
                        work.btanka = (decimal)br.ReadInt32() / 100;
                        work.tekiyo = ReadString(br, 13);
						// The low four bits select the price type and the higher bits an exempt
						// flag. For example 18 gives 18 % 16 = 2, so szekbn is 1; 17 gives szekbn
						// 2 because it is at least 16, and tnkmod 1 because 17 % 16 = 1.
						byte szektnk = br.ReadByte();
						work.szekbn = (byte)(szektnk % 16 == 2 ? 1 : szektnk >= 16 ? 2 : 0);
                        work.tnkmod = (byte)(szektnk % 16 == 1 ? 1 : 0);
                        // One 32-bit field means different things depending on the flags of the
                        // slip slot 2 * trdkbn + tskkbn; trdkbn 2 with tskkbn 1 is slot 5, the
                        // sales slip. More than one flag can apply, each reading the same number
                        // with its own scale.
                        int syuti_syodai = br.ReadInt32();
                        if (work.trdkbn <= 2)
                        {
                            if (CompanySetting.hden[2 * work.trdkbn + work.tskkbn].gaiinp == 1)
                            {
                                work.extra = (decimal)syuti_syodai / 100;
                            }
                            if (CompanySetting.hden[2 * work.trdkbn + work.tskkbn].cidinp == 1)
                            {
                                // The stored number is treated as the first nine digits, and
                                // GetIDNum appends a check digit.
                                work.idnum = GetIDNum(syuti_syodai);
                            }
                            if (CompanySetting.hden[2 * work.trdkbn + work.tskkbn].brsinp == 1)
                            {
                                // 小数点位置はシステムなしで固定３とのこと
                                work.barasu = (decimal)syuti_syodai / 1000;
                            }
                            // In the QUAVEFEN edition this runs after the foreign-currency check
                            // and replaces its hundredths reading with a thousandths one. A stored
                            // 1500 becomes 1.5 instead of 15.
                            if (MyApplication.SpecialEdition == SpecialEdition.QUAVEFEN)
                            {
                                // 小数点位置はシステムなしで固定３とのこと
                                work.extra = (decimal)syuti_syodai / 1000;
                            }
                        }
                        work.jchhzk = ReadDate(br);
                        work.jchuno = br.ReadInt32();
                        work.nkncod = br.ReadByte();
                        work.bnkcod = br.ReadByte();
                        work.bango = br.ReadInt32();
                        work.kijitu = ReadDate(br);
                        // 単価の異常値を修正
                        if (work.tanka >= 10000000)
                            work.tanka = 0;
                        // The limit applies after dividing by 100, so the three prices are zeroed
                        // when their stored value is 1,000,000,000 or more.
                        if (work.gtanka >= 10000000)
                            work.gtanka = 0;
                        if (work.btanka >= 10000000)
                            work.btanka = 0;
                    }
                    // Only ordinary lines (kind 0 or 1) of transaction kinds 0-2 get recomputed
                    // amounts. The partner record is fetched again only when side or code differs
                    // from the one fetched last, so lines of the same slip reuse it.
                    if (work.trdkbn <= 2 && work.meikbn <= 1)
                    {
                        if (work.tskkbn != torisaki.tskkbn || work.tskcod != torisaki.tskcod)
                            torisakiMst.GetRecord(torisaki, work.tskkbn, work.tskcod);
                        // 金額を再計算
                        if (work.tskkbn == 1)
                        {
                            // The cost amount for customer-side lines is rebuilt from quantity and
                            // the adjusted cost price; for example 2.5 × 120.00 gives
                            // Round(300.00).
                            work.gkngak = MyApplication.Round(work.suryo * work.gtanka);
                        }
                        work.btkmod = 0;
                        // btkmod is cleared before the tax is set from the slip date and the
                        // partner's tax rounding setting szehas.
                        MyApplication.SetSyohizei(work, work.hizuke, torisaki.szehas);
                    }
                    // A new slip starts when side, transaction kind, entry date or group differs
                    // from the current header, or when the old entry number changes. All lines
                    // after that share the header's new entry number and delivery code.
                    if (work.tskkbn != hanbai.tskkbn || work.trdkbn != hanbai.trdkbn ||
                            work.inphzk != hanbai.inphzk || work.grpnum != hanbai.grpnum ||
                            work.inpnum != inpnum1)
                    {
                        inpnum1 = work.inpnum;
                        if (work.tskkbn != hanbai.tskkbn || work.trdkbn != hanbai.trdkbn ||
                                work.inphzk != hanbai.inphzk || work.grpnum != hanbai.grpnum)
                        {
                            // The header is filled from the first line of the new slip, and its
                            // inpnum replaces the old entry number.
                            hanbai = (HANBAIREC)work.Clone();
                            hanbai.inpnum = 1;
                        }
                        else
                        {
                            hanbai.inpnum++;
                        }
                        hanbai.linnum = 0;

                        // A slip with no old delivery code gets 0 and does not touch
                        // hassosakiList.
                        if (hskcod == string.Empty)
                        {
                            hanbai.hskcod = 0;
                        }
                        else
                        {
                            int i;
                            // hassosakiList is ordered by side, then by partner code compared
                            // without case, with each partner's delivery codes in first-seen
                            // order. The scan stops at an exact match or at the first entry of a
                            // later partner, and that position is also where a new entry goes.
                            for (i = 0; i < hassosakiList.Count; i++)
                            {
                                if ((work.tskkbn < hassosakiList[i].tskkbn) ||
                                        (work.tskkbn == hassosakiList[i].tskkbn && string.Compare(work.tskcod, hassosakiList[i].tskcod, true) < 0) ||
                                        (work.tskkbn == hassosakiList[i].tskkbn && string.Compare(work.tskcod, hassosakiList[i].tskcod, true) == 0 && string.Compare(hskcod, hassosakiList[i].hskcod, true) == 0))
                                {
                                    break;
                                }
                            }
                            if (i == hassosakiList.Count || work.tskkbn != hassosakiList[i].tskkbn
                                    || string.Compare(work.tskcod, hassosakiList[i].tskcod, true) != 0
                                    || string.Compare(hskcod, hassosakiList[i].hskcod, true) != 0)
                            {
                                HASSOSAKICONV hassosakiconv = new HASSOSAKICONV();
                                hassosakiconv.tskkbn = work.tskkbn;
                                hassosakiconv.tskcod = work.tskcod;
                                hassosakiconv.hskcod = hskcod;
                                // Codes are numbered per partner starting at 1: the partner's
                                // first delivery code gets 1 and each later one gets the previous
                                // entry's number plus one. Partner A using X, Y and then X again
                                // gets X = 1 and Y = 2, and the second X finds the existing 1.
                                if (i == 0 || work.tskkbn != hassosakiList[i - 1].tskkbn
                                        || string.Compare(work.tskcod, hassosakiList[i - 1].tskcod, true) != 0)
                                {
                                    hassosakiconv.newcod = 1;
                                }
                                else
                                {
                                    hassosakiconv.newcod = (short)(hassosakiList[i - 1].newcod + 1);
                                }
                                hassosakiList.Insert(i, hassosakiconv);
                            }
                            // Whether the entry was found or just inserted, index i points at it
                            // here, so the slip takes its new numeric code.
                            hanbai.hskcod = hassosakiList[i].newcod;
                        }
                    }
                    // Each line takes the slip's renumbered entry number and delivery code. linnum
                    // counts 0, 1, 2 and so on within the slip, and the header keeps the next free
                    // value.
                    work.inpnum = hanbai.inpnum;
                    work.linnum = hanbai.linnum++;
                    work.hskcod = hanbai.hskcod;
                    work.antcod = 0;
                    work.optstr = work.linnum == 0 ? hasseiOption.ToString() : "";
                    // Applied after grouping, so slips group by the original transaction kind. A
                    // customer-side kind-2 line moves its syaban value into noukbn, and a
                    // customer-side kind-1 line becomes kind 2 with noukbn 2. The kind-2 check
                    // runs first, so a converted line keeps its syaban.
                    if (MyApplication.SpecialEdition == SpecialEdition.DORNEVIA)
                    {
                        if (work.tskkbn == 1 && work.trdkbn == 2)
                        {
                            work.noukbn = (byte)work.syaban;
                            work.syaban = 0;
                        }
                        if (work.tskkbn == 1 && work.trdkbn == 1)
                        {
                            work.trdkbn = 2;
                            work.noukbn = 2;
                        }
                    }
                    hanbaiDat.InsertRecord(work);
                    // The same work object is inserted a second time as the second half of a split
                    // comment, with the kind raised by one, the saved text, the next line number
                    // and no option string. An empty second half adds no row.
                    if (work.meikbn == 11 || work.meikbn == 13)
                    {
                        if (shnnam2 != string.Empty)
                        {
                            work.meikbn++;
                            work.shnnam = shnnam2;
                            work.linnum = hanbai.linnum++;
                            work.optstr = "";
                            hanbaiDat.InsertRecord(work);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates one delivery-destination record per hassosakiList entry, numbered with its
        /// newcod. Name, address and contact fields are copied from the partner record found by the
        /// entry's side, using the old delivery code as the partner code; kbncod is set to 0. Runs
        /// after ImportHanbaiDat, which fills the list.
        /// </summary>
        private void ImportHassosaki()
        {
            TorisakiMst torisakiMst = new TorisakiMst();
            HassosakiMst hassosakiMst = new HassosakiMst();
            TORISAKIREC torisaki = new TORISAKIREC();
            HASSOSAKIREC hassosaki = new HASSOSAKIREC();
            for (int i = 0; i < hassosakiList.Count; i++)
            {
                // The same partner and delivery objects are refilled for every entry and then
                // inserted.
                torisakiMst.GetRecord(torisaki, hassosakiList[i].tskkbn, hassosakiList[i].hskcod);
                hassosaki.tskkbn = hassosakiList[i].tskkbn;
                hassosaki.tskcod = hassosakiList[i].tskcod;
                hassosaki.hskcod = hassosakiList[i].newcod;
                hassosaki.hsknam = torisaki.tsknam;
                hassosaki.shtnam = torisaki.shtnam;
                hassosaki.keisyo = torisaki.keisyo;
                hassosaki.tntnam = torisaki.tntnam;
                hassosaki.zipcod = torisaki.zipcod;
                hassosaki.adres1 = torisaki.adres1;
                hassosaki.adres2 = torisaki.adres2;
                hassosaki.teleno = torisaki.teleno;
                hassosaki.faxno = torisaki.faxno;
                hassosaki.kbncod = 0;
                hassosaki.biko = torisaki.biko;
                hassosakiMst.InsertRecord(hassosaki);
            }
        }

        /// <summary>
        /// Reads a fixed-width text field of length bytes, so the stream always moves on by the
        /// full width even when the text is shorter. The text ends at the first zero byte, is
        /// decoded as Shift_JIS and loses trailing whitespace; a 9-byte field holding "A12"
        /// followed by zeros gives "A12".
        /// </summary>
        private string ReadString(System.IO.BinaryReader br, int length)
        {
            byte[] buffer = br.ReadBytes(length);
            // With no zero byte, the whole width is decoded. A field that is completely zero gives
            // an empty string.
            for (int i = 0; i < length; i++)
            {
                if (buffer[i] == 0)
                {
                    length = i;
                    break;
                }
            }
            return Encoding.GetEncoding("Shift_JIS").GetString(buffer, 0, length).TrimEnd();
        }

        /// <summary>
        /// Old dates are unsigned 16-bit day counts. 0 means no date and maps to
        /// MyApplication.NullDate. Any other value has 2 subtracted and is added as days to the
        /// base date field, so a stored 2 gives the base date itself and a stored 32 gives thirty
        /// days later.
        /// </summary>
        private DateTime ReadDate(System.IO.BinaryReader br)
        {
            int days = br.ReadUInt16();
            if (days == 0)
                return MyApplication.NullDate;
            else
                return date19000101.AddDays(days - 2).Date;
        }

        /// <summary>
        /// Removes hyphens and parses the rest as a number, so "123-4567" becomes 1234567. A
        /// five-digit code is multiplied by 100, so "12345" becomes 1234500. Empty or non-numeric
        /// text gives 0.
        /// </summary>
        private int ReadZipCode(System.IO.BinaryReader br, int length)
        {
            string zipcodStr = ReadString(br, length).Replace("-", "");
            int zipcod;
            if (!int.TryParse(zipcodStr, out zipcod))
                return 0;
            if (zipcodStr.Length == 5)
                zipcod *= 100;
            return zipcod;
        }

        /// <summary>
        /// Appends a check digit computed over the nine lowest decimal digits. Digits are weighted
        /// 3 and 1 alternately, starting with 3 on the rightmost digit. For 123456789 the weighted
        /// sum is 95, so the check digit is (10 − 5) % 10 = 5 and the result is 1234567895. A sum
        /// ending in 0 gives check digit 0.
        /// </summary>
        private long GetIDNum(int num)
        {
            long bangou = (long)num;
            int wa = 0;
            for (int i = 0; i < 9; i++)
            {
                int j = num % 10;
                if (i % 2 == 1)
                {
                    wa += j;
                }
                else
                {
                    wa += j * 3;
                }
                num = num / 10;
            }
            // The outer % 10 turns a remainder of 0 into check digit 0 instead of 10.
            int check_digit = (10 - (wa % 10)) % 10;
            return bangou * 10 + check_digit;
        }

        /// <summary>
        /// Base date for ReadDate's day counts.
        /// </summary>
        DateTime date19000101 = new DateTime(1900, 1, 1);
        /// <summary>
        /// Filled by ImportHanbaiDat in sorted partner order, searched by ImportJhczanMst, and read
        /// back by ImportHassosaki to create the new delivery-destination rows.
        /// </summary>
        List<HASSOSAKICONV> hassosakiList = new List<HASSOSAKICONV>();

        /// <summary>
        /// One mapping entry: partner side and code plus the old text delivery code, mapped to
        /// newcod, the numeric code that is numbered from 1 within each partner.
        /// </summary>
        class HASSOSAKICONV
        {
            public byte tskkbn;
            public string tskcod;
            public string hskcod;
            public short newcod;
        }
    }
}
