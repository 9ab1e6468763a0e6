/*
 * Keeps one sales slip in memory, loads it from hanbaiDat rows sorted by meikbn, recomputes its
 * totals and tax, and writes it back as numbered rows inside one transaction. Clear or Load must
 * run first, because both build headerRec and take the old* snapshot that IsHeaderModified
 * compares against. Detail lines sit in meisaiRecList, and the breakdown rows of each meikbn 1
 * line sit in uchiwakeRecList, linked by uwknum. For URIAGE slips, zaikoRecList holds a stock
 * snapshot: UpdateZaiko(0) records the loaded quantities negated, and Save's UpdateZaiko(1) adds
 * the current quantities and posts the net change per product. CalcTotal feeds the cached szecal,
 * kzecal and szehas that Save and AddTotal later read.
 */
using System;
using System.Collections.Generic;
using FenviVan;

namespace Fine
{
    public class HasseiDenpyo
    {
        /// <summary>
        /// Set true by Clear and taken from the argument in Load; Save uses it to choose a fresh
        /// inpnum and denpno, set antcod and register tokusyo master rows.
        /// </summary>
        private bool newData;

        /// <summary>
        /// Header columns that Save copies onto every written row through CopyHanbaiHeader; Clear
        /// or Load must assign it before any other member reads it.
        /// </summary>
        private HANBAIREC headerRec;
        private HasseiOption hasseiOption;
        /// <summary>
        /// Tax amounts read back from meikbn 3 and 4 rows; CalcTotal recomputes them unless
        /// zeiFixed is set.
        /// </summary>
        private int syohize, keiyuze;

        private string kenmei = "";
        /// <summary>
        /// Four entries, written as meikbn 11 to 14 rows, and only for MITSUMORI slips.
        /// </summary>
        private string[] tokki = new string[4];
        private string kiji = "";
        private string biko = "";

        /// <summary>
        /// meisaiRecList holds rows with meikbn 0 or 1; uchiwakeRecList holds meikbn 2 rows tied to
        /// a meikbn 1 line by uwknum.
        /// </summary>
        private List<HANBAIREC> meisaiRecList = new List<HANBAIREC>();
        private List<HANBAIREC> uchiwakeRecList = new List<HANBAIREC>();

        /// <summary>
        /// Snapshot taken at the end of Clear and Load; nothing else refreshes it, so
        /// IsHeaderModified reports changes made since the last Clear or Load.
        /// </summary>
        private HANBAIREC oldHeaderRec;
        private HasseiOption oldHasseiOption;
        private int oldsyohize, oldkeiyuze;

        private string oldkenmei = "";
        private string[] oldtokki = new string[4];
        private string oldkiji = "";
        private string oldbiko = "";

        /// <summary>
        /// Running sums that CalcTotal resets and AddTotal adds to, one detail line at a time.
        /// </summary>
        private int hakosuGoukei;
        private decimal suryoGoukei;
        /// <summary>
        /// kazeTaisyo1 and kazeTaisyo2 come from TaxCompute's szeshn fields; syohize1 and syohize2
        /// are the two parts that make up syohize.
        /// </summary>
        private int kazeTaisyo1, kazeTaisyo2, syohize1, syohize2;

        private decimal keiyuSuryo;

        private int kingakuGoukei;
        private int netgakuGoukei;
        private int nebikiGoukei;
        private int genkaGoukei;
        private int baikaGoukei;
        private int zeikomiGoukei;

        private decimal jyuSuryoGoukei;
        private int jyuKingakuGoukei;
        private int jyuBaikaGoukei;

        /// <summary>
        /// Save stores these five values as comma-joined text in the shnnam of the meikbn 3 row.
        /// </summary>
        private int uchizeSyohin1, uchizeSyohin2, uchizeGoukei1, uchizeGoukei2, hikazeiKingaku;

        /// <summary>
        /// Cached from the last CalcTotal call, where any change forces a recalculation; Save tests
        /// szecal to decide whether the meikbn 3 row is written, and AddTotal reads kzecal.
        /// </summary>
        private byte szecal, kzecal, szehas;

        /// <summary>
        /// Last number issued by GetNewDenpyoNum; Save and SetDenpyoNum compare headerRec.denpno
        /// with it to tell an issued number from one set by hand.
        /// </summary>
        private int newdno;

        /// <summary>
        /// Per product code net quantity still to be posted to stock; only used for URIAGE slips.
        /// </summary>
        private List<ZAIKOREC> zaikoRecList = new List<ZAIKOREC>();

        public HasseiDenpyo()
        {
            // Field initializers run before this body, so hanbaiDat already exists when its select
            // command is built on the six key columns.
            hanbaiDat.CreateSelectCommandString("tskkbn", "trdkbn", "trdtyp", "inphzk", "grpnum", "inpnum");
        }

        // プロパティ取得メソッド

        public HANBAIREC HeaderRec { get { return headerRec; } }
        public HasseiOption HasseiOption { get { return hasseiOption; } }
        public int Syohize { get { return syohize; } set { syohize = value; } }
        public int Keiyuze { get { return keiyuze; } set { keiyuze = value; } }

        public string Kenmei { get { return kenmei; } set { kenmei = value; } }
        public string[] Tokki { get { return tokki; } set { tokki = value; } }
        public string Kiji { get { return kiji; } set { kiji = value; } }
        public string Biko { get { return biko; } set { biko = value; } }

        public int HakosuGoukei { get { return hakosuGoukei; } set { hakosuGoukei = value; } }
        public decimal SuryoGoukei { get { return suryoGoukei; } set { suryoGoukei = value; } }
        public int KazeTaisyo1 { get { return kazeTaisyo1; } set { kazeTaisyo1 = value; } }
        public int KazeTaisyo2 { get { return kazeTaisyo2; } set { kazeTaisyo2 = value; } }
        public int Syohize1 { get { return syohize1; } set { syohize1 = value; } }
        public int Syohize2 { get { return syohize2; } set { syohize2 = value; } }

        public decimal KeiyuSuryo { get { return keiyuSuryo; } set { keiyuSuryo = value; } }

        public int KingakuGoukei { get { return kingakuGoukei; } set { kingakuGoukei = value; } }
        public int NetgakuGoukei { get { return netgakuGoukei; } set { netgakuGoukei = value; } }
        public int NebikiGoukei { get { return nebikiGoukei; } set { nebikiGoukei = value; } }
        public int GenkaGoukei { get { return genkaGoukei; } set { genkaGoukei = value; } }
        public int BaikaGoukei { get { return baikaGoukei; } set { baikaGoukei = value; } }
        public int ZeikomiGoukei { get { return zeikomiGoukei; } set { zeikomiGoukei = value; } }

        public decimal JyuSuryoGoukei { get { return jyuSuryoGoukei; } set { jyuSuryoGoukei = value; } }
        public int JyuKingakuGoukei { get { return jyuKingakuGoukei; } set { jyuKingakuGoukei = value; } }
        public int JyuBaikaGoukei { get { return jyuBaikaGoukei; } set { jyuBaikaGoukei = value; } }

        public int UchizeSyohin1 { get { return uchizeSyohin1; } set { uchizeSyohin1 = value; } }
        public int UchizeSyohin2 { get { return uchizeSyohin2; } set { uchizeSyohin2 = value; } }
        public int UchizeGoukei1 { get { return uchizeGoukei1; } set { uchizeGoukei1 = value; } }
        public int UchizeGoukei2 { get { return uchizeGoukei2; } set { uchizeGoukei2 = value; } }
        public int HikazeiKingaku { get { return hikazeiKingaku; } set { hikazeiKingaku = value; } }

        public int MeisaiCount { get { return meisaiRecList.Count; } }
        public List<HANBAIREC> MeisaiRecList { get { return meisaiRecList; } }

        // データ入力メソッド

        public void Clear(byte tskkbn, byte trdkbn, byte trdtyp, DateTime inphzk, byte grpnum, DateTime hizuke)
        {
            // Starts an empty new slip for the given key values. Every total is zeroed, and the
            // snapshot is taken last, so a fresh slip reports no header change.
            newData = true;

            headerRec = new HANBAIREC();
            headerRec.tskkbn = tskkbn;
            headerRec.trdkbn = trdkbn;
            headerRec.trdtyp = trdtyp;
            headerRec.inphzk = inphzk;
            headerRec.grpnum = grpnum;
            headerRec.hizuke = hizuke;
            // GetNewDenpyoNum reads tskkbn, trdkbn, trdtyp and tskcod from headerRec, so the
            // number must be fetched after those fields are set above.
            headerRec.denpno = newdno = GetNewDenpyoNum();
            hasseiOption = new HasseiOption();
            meisaiRecList.Clear();
            uchiwakeRecList.Clear();
            syohize = 0;
            keiyuze = 0;

            kenmei = string.Empty;
            for (int index = 0; index < 4; index++)
            {
                tokki[index] = string.Empty;
            }
            kiji = string.Empty;
            biko = string.Empty;

            hakosuGoukei = 0;
            suryoGoukei = 0;
            kazeTaisyo1 = 0;
            kazeTaisyo2 = 0;
            syohize1 = 0;
            syohize2 = 0;

            keiyuSuryo = 0;

            kingakuGoukei = 0;
            netgakuGoukei = 0;
            nebikiGoukei = 0;
            genkaGoukei = 0;
            baikaGoukei = 0;
            zeikomiGoukei = 0;

            jyuSuryoGoukei = 0;
            jyuKingakuGoukei = 0;
            jyuBaikaGoukei = 0;

            uchizeSyohin1 = 0;
            uchizeSyohin2 = 0;
            uchizeGoukei1 = 0;
            uchizeGoukei2 = 0;
            hikazeiKingaku = 0;

            // meisaiRecList is empty at this point, so for URIAGE slips this only empties the
            // stock snapshot; for other trdkbn values UpdateZaiko returns without touching it.
            UpdateZaiko(0);

            oldHeaderRec = (HANBAIREC)headerRec.Clone();
            oldHasseiOption = (HasseiOption)hasseiOption.Clone();
            oldsyohize = 0;
            oldkeiyuze = 0;

            oldkenmei = "";
            oldtokki = new string[4];
            for (int index = 0; index < 4; index++)
            {
                oldtokki[index] = string.Empty;
            }
            oldkiji = "";
            oldbiko = "";
        }

        /// <summary>
        /// Clears to keyRec's key, then reads every row of that slip: the first row becomes the
        /// header and the rest are sorted by meikbn. The trailing key parameters are used only when
        /// newData is true, to turn the loaded slip into a template for a new one. If no rows come
        /// back, the header built by Clear stays.
        /// </summary>
        public void Load(HANBAIREC keyRec, bool newData, byte tskkbn, byte trdkbn, byte trdtyp, DateTime inphzk, byte grpnum, DateTime hizuke)
        {
            Clear(keyRec.tskkbn, keyRec.trdkbn, keyRec.trdtyp, keyRec.inphzk, keyRec.grpnum, keyRec.hizuke);

            this.newData = newData;

            hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.Denpyo, 0, keyRec);
            if (hanbaiDat.SqlDataReaderHasRows)
            {
                // Cleared so the first row read is taken as the header; the same drwRec object is
                // refilled by every read, so each kept row is cloned.
                headerRec = null;

                HANBAIREC drwRec = new HANBAIREC();
                while (hanbaiDat.ReadSqlDataReader(drwRec))
                {
                    if (headerRec == null)
                    {
                        headerRec = (HANBAIREC)drwRec.Clone();

                        if (headerRec.trdkbn == (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE && headerRec.nouhzk == headerRec.hizuke)
                        {
                            // 出荷以外で、納品日が発注日と同日の場合は、意図的に納品日を未確定に戻しておく。（注意）
                            headerRec.nouhzk = MyApplication.NullDate;
                        }

                        hasseiOption = new HasseiOption(headerRec.optstr);
                    }

                    // Several meikbn 3 rows would add up. Save writes kingak = syohize and szegak
                    // = syohize2, so a row with kingak 1000 and szegak 800 gives syohize 1000,
                    // syohize1 200 and syohize2 800.
                    if (drwRec.meikbn == 3)
                    {
                        syohize += drwRec.kingak;
                        syohize1 += drwRec.kingak - drwRec.szegak;
                        syohize2 += drwRec.szegak;
                    }
                    else if (drwRec.meikbn == 4)
                    {
                        keiyuze += drwRec.kingak;
                    }
                    else if (drwRec.meikbn == 10)
                    {
                        kenmei = drwRec.shnnam;
                    }
                    else if (drwRec.meikbn == 11)
                    {
                        tokki[0] = drwRec.shnnam;
                    }
                    else if (drwRec.meikbn == 12)
                    {
                        tokki[1] = drwRec.shnnam;
                    }
                    else if (drwRec.meikbn == 13)
                    {
                        tokki[2] = drwRec.shnnam;
                    }
                    else if (drwRec.meikbn == 14)
                    {
                        tokki[3] = drwRec.shnnam;
                    }
                    else if (drwRec.meikbn == 15)
                    {
                        kiji = drwRec.shnnam;
                    }
                    else if (drwRec.meikbn == 16)
                    {
                        biko = drwRec.shnnam;
                    }
                    else if (drwRec.meikbn == 2)
                    {
                        uchiwakeRecList.Add((HANBAIREC)drwRec.Clone());
                    }
                    else if (drwRec.meikbn < 3)
                    {
                        meisaiRecList.Add((HANBAIREC)drwRec.Clone());
                    }
                }
            }
            hanbaiDat.CloseSqlDataReader();

            // Copying as a new slip: the key, dates, number and the prtflg, okrflg and sndflg
            // flags are reset. When tskkbn changes, the fields and options tied to the previous
            // tskcod are cleared too, before GetNewDenpyoNum reads tskcod.
            if (newData)
            {
                if (tskkbn != headerRec.tskkbn)
                {
                    headerRec.tskkbn = tskkbn;
                    headerRec.tskcod = "";
                    headerRec.keskbn = 0;
                    headerRec.noukbn = 0;
                    headerRec.kbncod1 = 0;
                    headerRec.kbncod2 = 0;
                    headerRec.stncod = 0;
                    headerRec.hskcod = 0;
                    headerRec.jchhzk = MyApplication.NullDate;
                    headerRec.jchuno = 0;
                    headerRec.hatkbn = 0;
                    hasseiOption = new HasseiOption();
                }
                headerRec.trdkbn = trdkbn;
                headerRec.trdtyp = trdtyp;
                headerRec.inphzk = inphzk;
                headerRec.grpnum = grpnum;
                headerRec.inpnum = 0;
                headerRec.linnum = 0;
                headerRec.hizuke = hizuke;
                headerRec.nouhzk = MyApplication.NullDate;
                headerRec.denpno = newdno = GetNewDenpyoNum();
                headerRec.prtflg = 0;
                headerRec.okrflg = 0;
                headerRec.sndflg = 0;
            }
            else
            {
                // 月次伝票生成　とか一括で取込んだ伝票を参照したときは在庫を修正
                UpdateZaiko(0);
            }

            // The snapshot is taken after the template changes above, so those changes do not
            // count as edits in IsHeaderModified.
            oldHeaderRec = (HANBAIREC)headerRec.Clone();
            oldHasseiOption = (HasseiOption)hasseiOption.Clone();
            oldsyohize = syohize;
            oldkeiyuze = keiyuze;
            oldkenmei = kenmei;
            oldtokki[0] = tokki[0];
            oldtokki[1] = tokki[1];
            oldtokki[2] = tokki[2];
            oldtokki[3] = tokki[3];
            oldkiji = kiji;
            oldbiko = biko;
        }

        /// <summary>
        /// Checks the header, then writes the slip as rows numbered from linnum 0 in a fixed order:
        /// meikbn 10 to 15 text rows, then detail lines each followed by its breakdown rows, then
        /// meikbn 3, 4 and 16 rows. Rows of the slip that the DenpyoRemain query returns afterwards
        /// are deleted, stock is posted, and the transaction is committed. Returns false when the
        /// user declines a date warning or any write fails, and each failure after the transaction
        /// starts rolls back first.
        /// </summary>
        public bool Save()
        {
            // An empty tskcod stops the save before any transaction is opened.
            if (headerRec.tskcod == string.Empty)
            {
                ApplicationMessage.ShowErrorMessage(MyApplication.GetTorisakiKindName(headerRec.tskkbn) + "コードが設定されていません");
                return false;
            }

            if (headerRec.hizuke == MyApplication.NullDate)
            {
                ApplicationMessage.ShowErrorMessage(MyApplication.GetTradeName(headerRec.tskkbn, headerRec.trdkbn) + "日が設定されていません");
                return false;
            }

            // Dates more than 300 days from today in either direction are allowed only after the
            // user confirms.
            if (headerRec.hizuke < DateTime.Today.AddDays(-300) || headerRec.hizuke > DateTime.Today.AddDays(+300))
            {
                if (ApplicationMessage.ConfirmExecution(MyApplication.GetTradeName(headerRec.tskkbn, headerRec.trdkbn) + "日が正常な期間内ではありません。いいですか？", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }
            }

            // Load resets nouhzk to NullDate when it equals hizuke, and this puts it back, so a
            // slip whose delivery date equals hizuke stores that date and shows it as unset while
            // edited.
            if (headerRec.trdkbn == (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE)
            {
                if (headerRec.nouhzk == MyApplication.NullDate)
                {
                    headerRec.nouhzk = headerRec.hizuke;
                }
                if (headerRec.nouhzk != headerRec.hizuke)
                {
                    if (headerRec.nouhzk < DateTime.Today.AddDays(-300) || headerRec.nouhzk > DateTime.Today.AddDays(+300))
                    {
                        if (ApplicationMessage.ConfirmExecution("納品日が正常な期間内ではありません。いいですか？", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                }
            }

            // Every return after this point either rolls back or commits this transaction.
            System.Data.SqlClient.SqlTransaction sqlTransaction = FenviVan.MdoConnection.GetOpenedConnection().BeginTransaction();

            if (newData)
            {
                // The new inpnum is one above the highest inpnum in the same tskkbn, trdkbn,
                // trdtyp, inphzk and grpnum group; if that highest value is 7 the slip gets 8, and
                // an empty group gives 1.
                string sqlCommandText = string.Format("select top 1 * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {2} and inphzk = '{3}' and grpnum = {4} order by inpnum desc", headerRec.tskkbn, headerRec.trdkbn, headerRec.trdtyp, headerRec.inphzk.ToShortDateString(), headerRec.grpnum);
                hanbaiDat.OpenSqlDataReader(sqlCommandText);
                if (hanbaiDat.SqlDataReaderHasRows)
                {
                    HANBAIREC drwRec = new HANBAIREC();
                    hanbaiDat.ReadSqlDataReader(drwRec);
                    headerRec.inpnum = (short)(drwRec.inpnum + 1);
                }
                else
                {
                    headerRec.inpnum = 1;
                }
                hanbaiDat.CloseSqlDataReader();

                // A number that still equals the one issued at Clear or Load is replaced by a
                // fresh one fetched now; a number the user changed is kept as typed.
                if (headerRec.denpno == newdno)
                {
                    headerRec.denpno = GetNewDenpyoNum();   // 重複防止のため
                }

                headerRec.antcod = MyApplication.LoginAccount.actcod;
            }

            // Shared row counter for every row written below; the first row written gets linnum 0,
            // which makes UpdateRecord store the option string on it.
            short linnum = 0;


            // ヘッダの登録

            for (byte irowtyp = 10; irowtyp <= 15; irowtyp++)
            {
                HANBAIREC drwRec = new HANBAIREC();
                MyApplication.CopyHanbaiHeader(drwRec, headerRec);

                if (irowtyp == 10)
                {
                    if (headerRec.trdkbn != (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_MITSUMORI || kenmei == string.Empty)
                    {
                        continue;
                    }
                    drwRec.shnnam = kenmei;
                }

                if (irowtyp >= 11 && irowtyp <= 14)
                {
                    // Maps meikbn 11 to 14 onto tokki indexes 0 to 3.
                    int index = irowtyp - 11;
                    if (headerRec.trdkbn != (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_MITSUMORI || tokki[index] == string.Empty)
                    {
                        continue;
                    }
                    drwRec.shnnam = tokki[index];
                }

                if (irowtyp == 15)
                {
                    if (kiji == string.Empty)
                    {
                        continue;
                    }
                    drwRec.shnnam = kiji;
                }

                drwRec.meikbn = irowtyp;
                drwRec.linnum = linnum++;

                if (!UpdateRecord(drwRec))
                {
                    sqlTransaction.Rollback();
                    return false;
                }
            }

            // Trailing empty lines are left out: with five lines of which the last two are empty,
            // count becomes 3.
            int count = meisaiRecList.Count;
            while (count > 0 && IsMeisaiEmpty(count - 1))
            {
                count--;
            }

            for (int index = 0; index < count; index++)
            {
                // Within count, MITSUMORI slips keep empty lines as rows, while other slips skip
                // them.
                if (headerRec.trdkbn == (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_MITSUMORI || !IsMeisaiEmpty(index))
                {
                    HANBAIREC drwRec = meisaiRecList[index];

                    // drwRec is the list entry itself, so zeroing kingak, the header copy and the
                    // new linnum also change the line held in memory.
                    if (MyApplication.IsSubTotalCode(drwRec.shncod) && headerRec.trdkbn != (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_MITSUMORI)
                    {
                        drwRec.kingak = 0;
                    }

                    MyApplication.CopyHanbaiHeader(drwRec, headerRec);
                    drwRec.linnum = linnum++;

                    if (!UpdateRecord(drwRec))
                    {
                        sqlTransaction.Rollback();
                        return false;
                    }

                    // とくしょうマスター登録
                    if (newData && CompanySetting.hden[headerRec.trdkbn * 2 + headerRec.tskkbn].keireg == 1 && drwRec.shncod != string.Empty && !MyApplication.IsNebikiCode(drwRec.shncod) && !MyApplication.IsSubTotalCode(drwRec.shncod))
                    {
                        TOKUSYOREC tokusyoRec = new TOKUSYOREC();
                        if (!tokusyoMst.GetRecord(tokusyoRec, headerRec.tskkbn, headerRec.tskcod, drwRec.shncod))
                        {
                            tokusyoRec.tskkbn = headerRec.tskkbn;
                            tokusyoRec.tskcod = headerRec.tskcod;
                            tokusyoRec.shncod = drwRec.shncod;
                            // A zero tanka or btanka leaves the stored price and mode unchanged,
                            // both for a new master row and for an existing one.
                            if (drwRec.tanka != 0M)
                            {
                                tokusyoRec.tanka = drwRec.tanka;
                                tokusyoRec.tnkmod = drwRec.tnkmod;
                            }
                            if (CompanySetting.hden[headerRec.trdkbn * 2 + headerRec.tskkbn].btkreg == 1 && drwRec.btanka != 0M)
                            {
                                tokusyoRec.btanka = drwRec.btanka;
                                tokusyoRec.btkmod = drwRec.btkmod;
                            }
                            tokusyoMst.InsertRecord(tokusyoRec);
                        }
                        else
                        {
                            if (drwRec.tanka != 0M)
                            {
                                tokusyoRec.tanka = drwRec.tanka;
                                tokusyoRec.tnkmod = drwRec.tnkmod;
                            }
                            if (CompanySetting.hden[headerRec.trdkbn * 2 + headerRec.tskkbn].btkreg == 1 && drwRec.btanka != 0M)
                            {
                                tokusyoRec.btanka = drwRec.btanka;
                                tokusyoRec.btkmod = drwRec.btkmod;
                            }
                            tokusyoMst.UpdateRecord(tokusyoRec);
                        }
                    }

                    // 内訳明細
                    if (drwRec.meikbn == 1)
                    {
                        HANBAIREC uchiwakeRec = new HANBAIREC();
                        MyApplication.CopyHanbaiHeader(uchiwakeRec, headerRec);

                        for (int index2 = 0; index2 < uchiwakeRecList.Count; index2++)
                        {
                            if (uchiwakeRecList[index2].uwknum == drwRec.uwknum)
                            {
                                uchiwakeRec.linnum = linnum++;
                                uchiwakeRec.meikbn = 2;
                                uchiwakeRec.uwknum = drwRec.uwknum;
                                uchiwakeRec.shncod = uchiwakeRecList[index2].shncod;
                                uchiwakeRec.shnnam = uchiwakeRecList[index2].shnnam;
                                uchiwakeRec.kikaku = uchiwakeRecList[index2].kikaku;
                                uchiwakeRec.irisu = uchiwakeRecList[index2].irisu;
                                uchiwakeRec.hakosu = uchiwakeRecList[index2].hakosu;
                                uchiwakeRec.barasu = uchiwakeRecList[index2].barasu;
                                uchiwakeRec.suryo = uchiwakeRecList[index2].suryo;
                                uchiwakeRec.tninam = uchiwakeRecList[index2].tninam;

                                uchiwakeRec.idnum = uchiwakeRecList[index2].idnum;

                                if (!UpdateRecord(uchiwakeRec))
                                {
                                    sqlTransaction.Rollback();
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // Writes only meikbn 3, 4 and 16: after 4 the counter jumps to 16, and the increment
            // after 16 gives 17 and ends the loop.
            for (byte irowtyp = 3; irowtyp <= 16; irowtyp++)
            {
                if (irowtyp > 4)
                {
                    irowtyp = 16;
                }

                HANBAIREC drwRec = new HANBAIREC();
                MyApplication.CopyHanbaiHeader(drwRec, headerRec);

                if (irowtyp == 3)
                {
                    // The tax row is written whenever szecal is While or For, even at zero tax;
                    // under other settings it is written only when syohize is not zero. Load reads
                    // back only kingak and szegak from this row.
                    if (szecal != (byte)SystemSetting.ValueForAZecal.While && szecal != (byte)SystemSetting.ValueForAZecal.For && syohize == 0)
                    {
                        continue;
                    }
                    drwRec.kingak = syohize;
                    drwRec.szegak = syohize2;
                    drwRec.netgak = kazeTaisyo1;
                    drwRec.gkngak = kazeTaisyo2;
                    drwRec.shnnam = string.Format("{0},{1},{2},{3},{4}", uchizeSyohin1, uchizeSyohin2, uchizeGoukei1, uchizeGoukei2, hikazeiKingaku);
                }

                if (irowtyp == 4)
                {
                    if (keiyuze == 0)
                    {
                        continue;
                    }
                    drwRec.suryo = keiyuSuryo;
                    drwRec.kingak = keiyuze;
                }

                if (irowtyp == 16)
                {
                    if (biko == string.Empty)
                    {
                        continue;
                    }
                    drwRec.shnnam = biko;
                }

                drwRec.meikbn = irowtyp;
                drwRec.linnum = linnum++;

                if (!UpdateRecord(drwRec))
                {
                    sqlTransaction.Rollback();
                    return false;
                }
            }

            // The number of rows just written goes into headerRec.linnum before headerRec is
            // passed to the DenpyoRemain query, and each row that query returns is deleted.
            headerRec.linnum = linnum;

            hanbaiDat.OpenSqlDataReader(OpenSqlDataReaderMode.DenpyoRemain, 0, headerRec);
            if (hanbaiDat.SqlDataReaderHasRows)
            {
                HANBAIREC drwRec = new HANBAIREC();
                while (hanbaiDat.ReadSqlDataReader(drwRec))
                {
                    hanbaiDat.DeleteRecord(drwRec);
                }
            }
            hanbaiDat.CloseSqlDataReader();

            // Stock is adjusted after the slip rows are saved and inside the same transaction, so
            // a stock failure also discards the rows, and the snapshot is put back as it was.
            List<ZAIKOREC> zaikoSave = zaikoRecList.ConvertAll(r => new ZAIKOREC { shncod = r.shncod, suryo = r.suryo });
            // UpdateZaiko(1) changes suryo in place and may append entries, so restoring on
            // failure needs the copies of each entry made above. Example: a loaded line of product
            // A with suryo 5 leaves A at -5; changed to 8 it posts +3, and when noukbn has
            // meanwhile become neither NAI nor NOUHIN only the -5 is posted.
            if (!UpdateZaiko(1))
            {
                zaikoRecList = zaikoSave;
                sqlTransaction.Rollback();
                return false;
            }

            sqlTransaction.Commit();

            // The snapshot now starts from what was saved. A new slip stays new, and saving it
            // again writes another slip, so its snapshot starts empty as after Clear.
            if (newData)
            {
                zaikoRecList.Clear();
            }
            else
            {
                UpdateZaiko(0);
            }

            return true;
        }

        /// <summary>
        /// An out-of-range index makes List.Insert throw; otherwise this always returns true.
        /// </summary>
        public bool MeisaiInsert(int index)
        {
            HANBAIREC drwRec = new HANBAIREC();
            meisaiRecList.Insert(index, drwRec);

            return true;
        }

        public bool MeisaiDelete(int index)
        {
            // The breakdown rows are found by the line's uwknum, so they are freed before the line
            // is removed.
            if (meisaiRecList[index].meikbn == 1)
            {
                DeleteUchiwake(meisaiRecList[index].uwknum);
            }

            meisaiRecList.RemoveAt(index);

            return true;
        }

        /// <summary>
        /// Returns false only when recalc is false and none of szecal, kzecal and szehas changed; a
        /// changed setting forces a recalculation. The new settings are stored first because
        /// AddTotal reads kzecal during the loop.
        /// </summary>
        public bool CalcTotal(byte szecal, byte kzecal, byte szehas, bool recalc, bool zeiFixed)
        {
            if (this.szecal != szecal || this.kzecal != kzecal || this.szehas != szehas)
            {
                this.szecal = szecal;
                this.kzecal = kzecal;
                this.szehas = szehas;
                recalc = true;
            }

            if (!recalc)
            {
                return false;
            }

            // Kept so that zeiFixed can restore the tax amounts in effect before this call.
            int syohizeSave = syohize;
            int syohize1Save = syohize1;
            int syohize2Save = syohize2;
            int keiyuzeSave = keiyuze;

            syohize = 0;
            keiyuze = 0;

            hakosuGoukei = 0;
            suryoGoukei = 0;
            kazeTaisyo1 = 0;
            kazeTaisyo2 = 0;
            syohize1 = 0;
            syohize2 = 0;

            keiyuSuryo = 0;

            kingakuGoukei = 0;
            netgakuGoukei = 0;
            nebikiGoukei = 0;
            genkaGoukei = 0;
            baikaGoukei = 0;

            jyuSuryoGoukei = 0;
            jyuKingakuGoukei = 0;
            jyuBaikaGoukei = 0;

            uchizeSyohin1 = 0;
            uchizeSyohin2 = 0;
            uchizeGoukei1 = 0;
            uchizeGoukei2 = 0;
            hikazeiKingaku = 0;

            // For NOUHIN slips all totals stay zero and the zeiFixed values are not restored.
            if (headerRec.noukbn == (byte)NOUKBN.NOUHIN)
            {
                zeikomiGoukei = 0;
                return true;
            }

            int subtotal = 0;
            TaxCompute taxCompute = new TaxCompute();
            for (int line = 0; line < meisaiRecList.Count; line++)
            {
                if (!MyApplication.IsSubTotalCode(meisaiRecList[line].shncod))
                {
                    meisaiRecList[line].hizuke = headerRec.hizuke;
                    AddTotal(meisaiRecList[line]);
                    taxCompute.Add(meisaiRecList[line]);
                }
                else
                {
                    // A subtotal line gets the amount added since the previous subtotal: lines of
                    // 100 and 200, a subtotal, 50 and another subtotal give 300 and 50.
                    meisaiRecList[line].kingak = kingakuGoukei - subtotal;
                    subtotal = kingakuGoukei;
                }
            }

            // With ktkmod equal to 1, the keiyu tax on the whole slip's keiyu quantity is passed
            // to TaxCompute.Calc; otherwise 0 is passed.
            int keiyuSetsubi = (CompanySetting.ktkmod == 1 ? MyApplication.GetKeiyuzei(keiyuSuryo, headerRec.hizuke) : 0);

            taxCompute.Calc(headerRec.hizuke, szecal, szehas, keiyuSetsubi);

            kazeTaisyo1 = taxCompute.Tax.szeshn1;
            kazeTaisyo2 = taxCompute.Tax.szeshn2;

            uchizeSyohin1 = taxCompute.Tax.uzeshn1;
            uchizeSyohin2 = taxCompute.Tax.uzeshn2;
            hikazeiKingaku = taxCompute.Tax.hikazei;

            // Under other szecal settings syohize, syohize1, syohize2 and the uchize totals keep
            // the zeros set above.
            if (szecal == (byte)SystemSetting.ValueForAZecal.While || szecal == (byte)SystemSetting.ValueForAZecal.For)
            {
                syohize1 = taxCompute.Tax.szegak1;
                syohize2 = taxCompute.Tax.szegak2;
                syohize = syohize1 + syohize2;

                uchizeGoukei1 = taxCompute.Tax.uzegak1;
                uchizeGoukei2 = taxCompute.Tax.uzegak2;
            }

            // In the Yes mode keiyuze is computed once from the total quantity; in the Meisai mode
            // AddTotal has already added it line by line.
            if (CompanySetting.ktkmod == (byte)SystemSetting.ValueForKTKMOD.CheckDenpyo && kzecal == (byte)SystemSetting.ValueForKZECAL.Yes)
            {
                keiyuze = MyApplication.GetKeiyuzei(keiyuSuryo, headerRec.hizuke);
            }

            if (zeiFixed)
            {
                syohize = syohizeSave;
                syohize1 = syohize1Save;
                syohize2 = syohize2Save;
                keiyuze = keiyuzeSave;
            }

            // Example: kingak total 10000, syohize 1000 and keiyuze 0 give 11000.
            zeikomiGoukei = kingakuGoukei + syohize + keiyuze;

            return true;
        }

        public bool IsHeaderModified()
        {
            // Only header fields, the szerit and rate options and the slip-level texts and taxes
            // are compared; detail and breakdown lines are not.
            if (headerRec.tskkbn == oldHeaderRec.tskkbn &&
                headerRec.trdkbn == oldHeaderRec.trdkbn &&
                headerRec.trdtyp == oldHeaderRec.trdtyp &&
                headerRec.inphzk == oldHeaderRec.inphzk &&
                headerRec.grpnum == oldHeaderRec.grpnum &&
                headerRec.inpnum == oldHeaderRec.inpnum &&
                headerRec.linnum == oldHeaderRec.linnum &&
                headerRec.antcod == oldHeaderRec.antcod &&
                headerRec.tskcod == oldHeaderRec.tskcod &&
                headerRec.hizuke == oldHeaderRec.hizuke &&
                headerRec.denpno == oldHeaderRec.denpno &&
                headerRec.noukbn == oldHeaderRec.noukbn &&
                headerRec.nouhzk == oldHeaderRec.nouhzk &&
                headerRec.snohzk == oldHeaderRec.snohzk &&
                headerRec.keskbn == oldHeaderRec.keskbn &&
                headerRec.kbncod1 == oldHeaderRec.kbncod1 &&
                headerRec.kbncod2 == oldHeaderRec.kbncod2 &&
                headerRec.stncod == oldHeaderRec.stncod &&
                headerRec.hskcod == oldHeaderRec.hskcod &&
                headerRec.jchhzk == oldHeaderRec.jchhzk &&
                headerRec.jchuno == oldHeaderRec.jchuno &&
                headerRec.hatkbn == oldHeaderRec.hatkbn &&
                headerRec.msecod == oldHeaderRec.msecod &&
                headerRec.buncod == oldHeaderRec.buncod &&
                headerRec.dnpkbn == oldHeaderRec.dnpkbn &&
                headerRec.binnum == oldHeaderRec.binnum &&
                headerRec.datkbn == oldHeaderRec.datkbn &&
                headerRec.tbnkbn == oldHeaderRec.tbnkbn &&
                headerRec.ctruse == oldHeaderRec.ctruse &&
                headerRec.dentyp == oldHeaderRec.dentyp &&
                headerRec.sirhpn == oldHeaderRec.sirhpn &&
                headerRec.syaban == oldHeaderRec.syaban &&
                headerRec.prtflg == oldHeaderRec.prtflg &&
                headerRec.okrflg == oldHeaderRec.okrflg &&
                headerRec.sndflg == oldHeaderRec.sndflg &&
                hasseiOption.szerit == oldHasseiOption.szerit &&
                hasseiOption.rate == oldHasseiOption.rate &&
                syohize == oldsyohize &&
                keiyuze == oldkeiyuze &&
                kenmei == oldkenmei &&
                tokki[0] == oldtokki[0] &&
                tokki[1] == oldtokki[1] &&
                tokki[2] == oldtokki[2] &&
                tokki[3] == oldtokki[3] &&
                kiji == oldkiji &&
                biko == oldbiko)
            {
                return false;
            }
            return true;
        }

        public bool IsDenpyoEmpty()
        {
            // With no lines at all the slip counts as empty.
            for (int index = 0; index < meisaiRecList.Count; index++)
            {
                if (!IsMeisaiEmpty(index))
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsMeisaiEmpty(int index)
        {
            // An index of -1 means the last line; on an empty list it becomes -1 again and counts
            // as empty.
            if (index == -1)
            {
                index = meisaiRecList.Count - 1;
            }

            // Any out-of-range index counts as an empty line.
            if (index < 0 || index >= meisaiRecList.Count)
            {
                return true;
            }

            HANBAIREC drwRec = meisaiRecList[index];
            if (drwRec.shncod == string.Empty && drwRec.shnnam == string.Empty && drwRec.irisu == 0 && drwRec.hakosu == 0 && drwRec.barasu == 0 && drwRec.jsuryo == 0 && drwRec.suryo == 0 && drwRec.tninam == string.Empty && drwRec.tanka == 0 && drwRec.kingak == 0 && drwRec.gtanka == 0 && drwRec.btanka == 0 && drwRec.tekiyo == string.Empty)
            {
                return true;
            }

            return false;
        }

        public bool SetDenpyoNum(bool renum)
        {
            // Without renum the header is set back to the number last issued, and the result
            // reports whether the header number changed.
            if (renum)
            {
                newdno = GetNewDenpyoNum();
            }
            if (headerRec.denpno != newdno)
            {
                headerRec.denpno = newdno;
                return true;
            }
            return false;
        }

        public bool GetUchiwake(byte uwknum, List<HANBAIREC> compoRecList)
        {
            // The caller's list is emptied first and gets clones, so edits to it do not reach
            // uchiwakeRecList until SetUchiwake is called.
            compoRecList.Clear();

            for (int index = 0; index < uchiwakeRecList.Count; index++)
            {
                if (uchiwakeRecList[index].uwknum == uwknum)
                {
                    compoRecList.Add((HANBAIREC)uchiwakeRecList[index].Clone());
                }
            }

            return true;
        }

        public bool SetUchiwake(byte uwknum, List<HANBAIREC> compoRecList)
        {
            // Replaces every breakdown row of that number; the caller's records also get uwknum
            // set before being cloned in.
            DeleteUchiwake(uwknum);

            for (int index = 0; index < compoRecList.Count; index++)
            {
                compoRecList[index].uwknum = uwknum;
                uchiwakeRecList.Add((HANBAIREC)compoRecList[index].Clone());
            }

            return true;
        }

        public bool DeleteUchiwake(byte uwknum)
        {
            for (int index = 0; index < uchiwakeRecList.Count; index++)
            {
                if (uchiwakeRecList[index].uwknum == uwknum)
                {
                    uchiwakeRecList.RemoveAt(index);
                    // Stepping back after RemoveAt keeps the row that moved into this index from
                    // being skipped.
                    index--;
                }
            }

            return true;
        }

        public byte GetNewUchiwakeNum()
        {
            // Marks each uwknum used by a meikbn 1 line and returns the smallest free one from 1
            // to 255; with 1, 2 and 4 in use it returns 3, and with all in use it returns 0.
            byte[] counter = new byte[256];

            for (int index = 0; index < meisaiRecList.Count; index++)
            {
                if (meisaiRecList[index].meikbn == 1)
                {
                    counter[meisaiRecList[index].uwknum] = 1;
                }
            }

            for (int index = 1; index < 256; index++)
            {
                if (counter[index] == 0)
                {
                    return (byte)index;
                }
            }

            return 0;
        }

        /// <summary>
        /// Puts a line taken from another slip at index. The overwritten set line's breakdown is
        /// freed, and a taken set line's breakdown is read from its own slip and kept here under a
        /// new breakdown number.
        /// </summary>
        public void SetMeisaiFromOtherSlip(int index, HANBAIREC rec)
        {
            if (meisaiRecList[index].meikbn == 1)
            {
                DeleteUchiwake(meisaiRecList[index].uwknum);
            }
            // rec is stored before its uwknum is replaced, so the list entry takes the new number,
            // and the source number is marked as used while a new one is chosen.
            meisaiRecList[index] = rec;
            if (rec.meikbn == 1)
            {
                HasseiDenpyo srcDenpyo = new HasseiDenpyo();
                // The separate instance loads the source slip as existing data; its stock snapshot
                // and readers stay apart from this slip's.
                srcDenpyo.Load(rec, false, rec.tskkbn, rec.trdkbn, rec.trdtyp, rec.inphzk, rec.grpnum, rec.hizuke);
                List<HANBAIREC> list = new List<HANBAIREC>();
                srcDenpyo.GetUchiwake(rec.uwknum, list);
                rec.uwknum = GetNewUchiwakeNum();
                SetUchiwake(rec.uwknum, list);
            }
        }

        // プライベートメソッド

        private void AddTotal(HANBAIREC hanbaiRec)
        {
            // Only lines with a keiyu product code add to keiyuSuryo and, in the Meisai mode, to
            // keiyuze.
            decimal keiyuSuryoCur = 0;
            if (MyApplication.IsKeiyuCode(hanbaiRec.shncod))
            {
                keiyuSuryoCur = hanbaiRec.suryo;
            }


            if (CompanySetting.ktkmod == (byte)SystemSetting.ValueForKTKMOD.CheckDenpyo && kzecal == (byte)SystemSetting.ValueForKZECAL.Meisai && keiyuSuryoCur != 0)
            {
                keiyuze += MyApplication.GetKeiyuzei(keiyuSuryoCur, headerRec.hizuke);
            }

            hakosuGoukei += hanbaiRec.hakosu;
            suryoGoukei += hanbaiRec.suryo;
            keiyuSuryo += keiyuSuryoCur;

            kingakuGoukei += hanbaiRec.kingak;
            netgakuGoukei += hanbaiRec.netgak;
            if (MyApplication.IsNebikiCode(hanbaiRec.shncod))
            {
                // The kingak of nebiki lines is added negated, so a line of -500 raises
                // nebikiGoukei by 500.
                nebikiGoukei -= hanbaiRec.kingak;
            }
            genkaGoukei += hanbaiRec.gkngak;
            baikaGoukei += MyApplication.Round(hanbaiRec.suryo * hanbaiRec.btanka, 0);

            jyuSuryoGoukei += hanbaiRec.jsuryo;
            // jyuKingakuGoukei passes the knghas setting of the slip's tskkbn to
            // MyApplication.Round, while both baika sums pass 0.
            jyuKingakuGoukei += MyApplication.Round(hanbaiRec.jsuryo * hanbaiRec.tanka, CompanySetting.knghas[headerRec.tskkbn]);
            jyuBaikaGoukei += MyApplication.Round(hanbaiRec.jsuryo * hanbaiRec.btanka, 0);

        }

        private int GetNewDenpyoNum()
        {
            // Depends on headerRec's tskkbn, trdkbn, trdtyp and tskcod, so callers set those
            // first.
            return MyApplication.GetNewDenpyoNum(headerRec.tskkbn, headerRec.trdkbn, headerRec.trdtyp, headerRec.tskcod);
        }

        private bool UpdateRecord(HANBAIREC hanbaiRec)
        {
            // Only the row at linnum 0 carries the options, and Load rebuilds HasseiOption from
            // the optstr of the first row it reads.
            if (hanbaiRec.linnum == 0)
            {
                hanbaiRec.optstr = hasseiOption.ToString();
            }

            // The reader is opened on the record itself to check whether it exists, and closed
            // before the update or insert.
            hanbaiDat.OpenSqlDataReader(hanbaiRec);
            bool bret = hanbaiDat.SqlDataReaderHasRows;
            hanbaiDat.CloseSqlDataReader();

            if (bret)
            {
                return hanbaiDat.UpdateRecord(hanbaiRec);
            }
            return hanbaiDat.InsertRecord(hanbaiRec);
        }

        /// <summary>
        /// Net quantity per product code waiting to be posted to the product master.
        /// </summary>
        private class ZAIKOREC
        {
            public string shncod;
            public decimal suryo;
        }

        /// <summary>
        /// Mode 0 empties the snapshot and subtracts line quantities; mode 1 adds them and posts;
        /// mode 2 posts without reading lines. Lines count only while noukbn is NAI or NOUHIN. A
        /// set line counts through its breakdown rows, each under its own product code, not through
        /// its own suryo.
        /// </summary>
        private bool UpdateZaiko(int mode)
        {
            if (headerRec.trdkbn != (byte)Fine_hman.TORIHIKIKBN.TORIHIKIKBN_URIAGE)
            {
                return true;
            }

            if (mode == 0)
            {
                zaikoRecList.Clear();
            }

            if (mode != 2 && (headerRec.noukbn == (byte)NOUKBN.NAI || headerRec.noukbn == (byte)NOUKBN.NOUHIN))
            {
                for (int index = 0; index < meisaiRecList.Count; index++)
                {
                    HANBAIREC drwRec = meisaiRecList[index];
                    if (drwRec.meikbn == 0 && drwRec.shncod != string.Empty && !MyApplication.IsNebikiCode(drwRec.shncod) && !MyApplication.IsSubTotalCode(drwRec.shncod))
                    {
                        int subIndex = 0;
                        // Linear search by product code; when none matches, subIndex equals Count
                        // and the new entry appended below takes that index.
                        while (subIndex < zaikoRecList.Count && drwRec.shncod != zaikoRecList[subIndex].shncod)
                        {
                            subIndex++;
                        }

                        if (subIndex == zaikoRecList.Count)
                        {
                            ZAIKOREC lstRec = new ZAIKOREC();
                            lstRec.shncod = drwRec.shncod;
                            lstRec.suryo = 0;
                            zaikoRecList.Add(lstRec);
                        }

                        if (mode == 0)
                        {
                            zaikoRecList[subIndex].suryo -= drwRec.suryo;
                        }
                        else
                        {
                            zaikoRecList[subIndex].suryo += drwRec.suryo;
                        }
                    }

                    if (drwRec.meikbn == 1 && drwRec.shncod != string.Empty && !MyApplication.IsNebikiCode(drwRec.shncod) && !MyApplication.IsSubTotalCode(drwRec.shncod))
                    {
                        for (int subIndex = 0; subIndex < uchiwakeRecList.Count; subIndex++)
                        {
                            if (uchiwakeRecList[subIndex].uwknum == drwRec.uwknum)
                            {
                                HANBAIREC subRec = uchiwakeRecList[subIndex];
                                int zaiIndex = 0;
                                while (zaiIndex < zaikoRecList.Count && subRec.shncod != zaikoRecList[zaiIndex].shncod)
                                {
                                    zaiIndex++;
                                }

                                if (zaiIndex == zaikoRecList.Count)
                                {
                                    ZAIKOREC lstRec = new ZAIKOREC();
                                    lstRec.shncod = subRec.shncod;
                                    lstRec.suryo = 0;
                                    zaikoRecList.Add(lstRec);
                                }

                                if (mode == 0)
                                {
                                    zaikoRecList[zaiIndex].suryo -= subRec.suryo;
                                }
                                else
                                {
                                    zaikoRecList[zaiIndex].suryo += subRec.suryo;
                                }
                            }
                        }
                    }
                }
            }

            // Zero entries are skipped. A product whose zkoshn is set posts to that product's
            // record instead. Torisaki slips add the quantity to zikosu4, and other tskkbn values
            // subtract it.
            if (mode != 0)
            {
                SYOHINREC sohRec = new SYOHINREC();
                for (int index = 0; index < zaikoRecList.Count; index++)
                {
                    if (zaikoRecList[index].suryo == 0)
                    {
                        continue;
                    }

                    if (!syohinMst.GetRecord(sohRec, zaikoRecList[index].shncod))
                    {
                        continue;
                    }

                    if (sohRec.zkoshn != string.Empty)
                    {
                        if (!syohinMst.GetRecord(sohRec, sohRec.zkoshn))
                        {
                            continue;
                        }
                    }

                    if (headerRec.tskkbn == (byte)TSKKBN.Torisaki)
                    {
                        sohRec.zikosu4 += zaikoRecList[index].suryo;
                    }
                    else
                    {
                        sohRec.zikosu4 -= zaikoRecList[index].suryo;
                    }

                    if (!syohinMst.UpdateRecord(sohRec))
                    {
                        // A failed write stops at once; entries after it are not posted, and Save
                        // then rolls back and restores the snapshot.
                        return false;
                    }
                }
            }
            return true;
        }
        // サービス・モジュール

        SyohinMst syohinMst = new SyohinMst();
        TokusyoMst tokusyoMst = new TokusyoMst();
        /// <summary>
        /// Each method opens only one hanbaiDat reader at a time and closes it before the next
        /// OpenSqlDataReader call.
        /// </summary>
        HanbaiDat hanbaiDat = new HanbaiDat();
    }
}
