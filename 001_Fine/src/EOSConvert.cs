/*
 * Converts EOS data between received or sent files and HANBAIREC sales slips, driven by a layout
 * script. LoadLayout must run before the other public methods: it resets every setting, parses the
 * script's "[section]" blocks into format fields and five RECORDLAYOUT lists (header, header 2,
 * detail, detail 2, trailer), and reports script errors through SetError, which always throws
 * ApplicationException. Import loads a fixed-length or CSV2 file into Row objects, turns them into
 * slips with ConvertFromText and master lookups, saves each slip through hasseiDenpyo, and appends
 * the raw rows to a per-tskcod daily file that SetDenpyo later searches for one slip. Export reads
 * Hanbai rows, groups them into slips, writes header, detail and trailer records through WriteText
 * into one or two send files, pads the last block and then marks the rows as sent. The layout
 * settings, the add-info slot arrays and the write counters are instance state shared by these
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data.SqlClient;
using System.Threading;
using System.Globalization;
using Microsoft.VisualBasic.FileIO;
using FenviVan;

namespace Fine
{
    public partial class EOSConvert
    {
        /// <summary>
        /// One received record. recKind is the index 0 to 4 into recId and recordLayoutList for
        /// fixed-length files, and always 0 for CSV2 rows. fields holds one string per layout item
        /// in layout order (fixed) or one string per CSV column (CSV2). bytes keeps the record as
        /// decoded for the daily file, and is null for CSV2 rows.
        /// </summary>
        public class Row
        {
            public int recKind;
            public string[] fields;
            public byte[] bytes;
            public Row(int recKind, string[] fields, byte[] bytes)
            {
                this.recKind = recKind;
                this.fields = fields;
                this.bytes = bytes;
            }
        }

        /// <summary>
        /// Entry of the item dictionary convInfoList. SetLayoutSection links a layout item to the
        /// entry whose itmnam equals the item name, and both ConvertFromText and WriteText pick
        /// their conversion by switching on that itmnam, so a name added here also needs a case in
        /// those switches.
        /// </summary>
        private class CONVINFO
        {
            public string itmnam;
            public Type type;
            public int datlen;
            public bool rcvuse;
            public bool snduse;
            public CONVINFO(string itmnam, Type type, int datlen, bool rcvuse, bool snduse)
            {
                this.itmnam = itmnam;
                this.type = type;
                this.datlen = datlen;
                this.rcvuse = rcvuse;
                this.snduse = snduse;
            }
        }

        /// <summary>
        /// One item line of a record-definition section. itmtyp is the first character of the type
        /// token (X, A, E, 9, J or D), itmpos is already reduced by positionOffset and is a byte
        /// offset for fixed records or a column index for CSV, and pointp is the count of implied
        /// decimal digits. literal is filled only for '*' items loaded for export, and infoIndex is
        /// the zero-based slot for 取引先情報/店舗情報 items and -1 for all others.
        /// </summary>
        private class RECORDLAYOUT
        {
            public string itmnam;
            public char itmtyp;
            public int itmpos;
            public int itmlen;
            public int pointp;
            public string literal;
            public CONVINFO convInfo;
            public int infoIndex;
        }

        /// <summary>
        /// Filled by LoadFixedFile or LoadCSV2File and cleared at the start of each Import, then
        /// read in order by the save methods and by SaveDailyFile.
        /// </summary>
        List<Row> rowList = new List<Row>();
        /// <summary>
        /// The slip being built during import: Clear starts a new one at each slip boundary, header
        /// items go into its HeaderRec and detail lines into its MeisaiRecList until Save is
        /// called.
        /// </summary>
        private HasseiDenpyo hasseiDenpyo = new HasseiDenpyo();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private SyohinMst syohinMst = new SyohinMst();
        private TokusyoMst tokusyoMst = new TokusyoMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();
        /// <summary>
        /// Partner record for tskcod, loaded at the start of Export and Import; its knghas, tnkmod,
        /// btkmod and szehas settings steer rounding, pricing modes and tax of every imported line.
        /// </summary>
        private TORISAKIREC torisakiRec = new TORISAKIREC();
        /// <summary>
        /// These four strings hold the raw lines of one slip found by SetDenpyo in the daily file;
        /// SetDenpyo empties them first, so they stay empty when no slip matches.
        /// </summary>
        private string headerRec1 = "";
        private string headerRec2 = "";
        private List<string> meisaiRecList = new List<string>();
        private string trailerRec = "";
        /// <summary>
        /// Taken once at the start of Export so that every record of one export carries the same
        /// creation date and HHmm time.
        /// </summary>
        private DateTime makeDate;
        private string makeTime;
        /// <summary>
        /// writer2 and writeCount2 are used only when optionRec.snddat is 3; each count is the
        /// number of records written to its file and drives the newline blocking and the
        /// record-count trailer.
        /// </summary>
        private BinaryWriter writer1;
        private BinaryWriter writer2;
        private int writeCount1;
        private int writeCount2;
        private byte trdkbn;
        private string tskcod;
        /// <summary>
        /// Copy of the first slip header saved; it is set only while still null, so it keeps the
        /// first header saved during the lifetime of this instance.
        /// </summary>
        private HANBAIREC fastHanbaiRec;
        private TorisakiOption optionRec;
        /// <summary>
        /// Partner code read from a 取引先コード item during import; SaveTorisakiAddInfo stores it in the
        /// partner record only when it is not 0.
        /// </summary>
        private int jcucod;
        /// <summary>
        /// 1 when the current header's dnpkbn is listed in hendkb; the save methods then negate
        /// suryo and kingak of every detail line of that slip.
        /// </summary>
        private byte sgnflg;
        /// <summary>
        /// MAXADDINFO slots each; a null slot means no value for it. On import they are filled from
        /// 取引先情報n/店舗情報n items and merged into the masters, and on export they are loaded from the
        /// tab-separated eosinf field of the master.
        /// </summary>
        private string[] torisakiAddInfo;
        private string[] sitenAddInfo;        
        /// <summary>
        /// The same constant also bounds the blocking count in SetFormatSection and is the divisor
        /// used once per decimal digit in ConvertFromText, so changing it changes those too.
        /// </summary>
        public const int MAXADDINFO = 10;
        /// <summary>
        /// Messages passed to SetError, which prefixes them with the current script line number in
        /// parentheses and throws.
        /// </summary>
        const string ERR_LAYOUT_NOT_FOUND = "レイアウト定義ファイルがありません";
        const string ERR_TOO_MANY_TOKEN = "スクリプトの１行にトークンが多すぎます";
        const string ERR_STR = "文字列の最後の \" がありません";
        const string ERR_SYNTAX = "文法が間違っています";
        const string ERR_SECTION_DUP = "このセクションは既に定義されています";
        const string ERR_UNDEFINE = "未定義の項目です";
        const string ERR_ITEM_LENGTH = "項目長が違います";
        const string ERR_SYAID = "社IDが違います";
        const string ERR_RCVFILE = "EOS受信ファイルがありません";
        const string ERR_RCVDATA = "EOSデータがありません";
        const string ERR_RECORD_LENGTH = "レコード長が違います";
        const string ERR_RECORD_ORDER = "レコードの順番が違います";
        const string ERR_SYACODE = "社コードに間違いがあります";
        const string ERR_HIZUKE = "納品日に間違いがあります";
        const string ERR_DATABASE_SAVE = "データベースへの書き込みができません";
        const string ERR_DAYFILE_OPEN = "日次ファイルがオープンできません";
        const string ERR_DAYFILE_WRITE = "日次ファイルへの書込みができません";
        const string ERR_NOSENDDATA = "EOS送信するデータがありません";
        const string ERR_SENDFILE_OPEN = "EOS送信ファイルがオープンできません";
        const string ERR_SENDFILE_WRITE = "EOS送信ファイルへの書込みができません";

        string datnam;
        // ファイル形式
        // 0 = JCA
        // 1 = CSV1
        // 2 = CSV2
        byte format;
        /// <summary>
        /// CSV2 records whose count is at or below sttlin are skipped; with sttlin 1 the first
        /// record, for example a column-title line, is not imported.
        /// </summary>
        int sttlin;
        // レコード長×５
        int[] reclen;
        /// <summary>
        /// Records per newline group, 1 to MAXADDINFO; with block 3 and cr/lf set, CR and LF follow
        /// every third record, and a fixed-length reader expects them at the same places.
        /// </summary>
        int block;
        // コード種別
        // 0 = ASCII
        // 1 = EBCDIC
        byte code;
        /// <summary>
        /// Both default to true in LoadLayout; they decide which of CR and LF is written after each
        /// block and how many newline bytes LoadFixedFile accepts after a block.
        /// </summary>
        bool cr;
        bool lf;
        /// <summary>
        /// First byte of each of the five record kinds; 0 means the kind has no identifier, and
        /// WriteText then leaves the first byte of that record as a space.
        /// </summary>
        byte[] recId;
        // 年度表記
        // 0 = 西暦
        // 1 = 和暦
        byte nenmod;
        // 支店コード変換
        // 0 = マスタを見ない
        // 1 = マスタを見る
        byte stncnv;
        // 商品コード変換
        // 0 = マスタを見ない
        // 1 = 副コード１
        // 2 = 副コード２
        // 3 = 相手先商品コード（取引先）
        // 4 = 自動登録
        byte scdcnv;
        // 単価自動設定
        // 0 = エクセサ登録単価を使用する
        // 1 = マスタ単価を使用する
        byte msttnk;
        /// <summary>
        /// When syaId is not 0, records starting with that byte carry a company code at syapos with
        /// syalen bytes, and LoadFixedFile keeps records only while the last code read equals
        /// syacod.
        /// </summary>
        byte syaId;
        // 以下は生データ配列に対しての位置と長さ
        int syapos;
        int syalen;
        int syacod;
        // 受注数量・納品数量をクリアするかどうか
        bool clrjsu;
        /// <summary>
        /// Set by 受注数量 = 0 and 納品数量 = 0; on import clrjsu stops jsuryo being copied from suryo, and
        /// clrnsu zeroes suryo and kingak of each line.
        /// </summary>
        bool clrnsu;
        // 返品値引の伝票区分
        int[] hendkb;
        /// <summary>
        /// True once a layout defines 原価金額; when false, the imported kingak is recomputed as suryo
        /// times tanka rounded with the partner's knghas.
        /// </summary>
        bool kngumu;
        // 伝票消費税追加
        // 0 = 無し
        // 1 = 有り
        byte addsze;
        // 発注明細２の位置と長さ
        int dt2pos;
        /// <summary>
        /// dt2pos and dt2len describe the 発注明細２ area of detail records; a dt2len of 0 turns the
        /// extra row in LoadFixedFile off.
        /// </summary>
        int dt2len;
        /// <summary>
        /// Number from オプション仕様, 0 when unset; values 1 to 5 switch special branches in Export,
        /// LoadFixedFile, SaveAsHasseiData and WriteText's callers.
        /// </summary>
        int option;
        /// <summary>
        /// Unit names from 単位変換; import replaces a numeric unit that is a valid index with the name
        /// at that index, and export writes the index back when the name is found.
        /// </summary>
        string[] taniArray;
        /// <summary>
        /// Five item lists indexed by section order minus one: 0 header, 1 header 2, 2 detail, 3
        /// detail 2, 4 trailer.
        /// </summary>
        List<RECORDLAYOUT>[] recordLayoutList;
        // パッチ適用があるかどうか
        bool[] patch;

        // レコード先頭位置
        int positionOffset;
        /// <summary>
        /// Only when LoadLayout is called with export true do '*' items keep their literal value.
        /// </summary>
        bool export;
        /// <summary>
        /// Current script line in LoadLayout; SetError reports lineIndex + 1, so errors raised
        /// after loading show the number of the last script line read.
        /// </summary>
        int lineIndex;

        /// <summary>
        /// Writes the send file or files for partner tskcod. LoadLayout must have been called so
        /// that reclen, block, recId and the layouts are set. Rows are read from Hanbai in slip
        /// order, each slip becomes a header, its detail lines and a trailer, and after the files
        /// are complete a second pass over the same query sets sndflg to 1 on every selected row.
        /// Any failure after the files are opened still closes them in the finally block.
        /// </summary>
        public void Export(byte trdkbn, string tskcod, string fileName, DateTime bgnday, DateTime endday, int bgndno, int enddno, bool resend)
        {
            this.trdkbn = trdkbn;
            this.tskcod = tskcod;
            makeDate = DateTime.Today;
            makeTime = DateTime.Now.ToString("HHmm");

            // The partner's option string decides which rows are sent (snddat) and whether the
            // output is split into two files.
            torisakiMst.GetRecord(torisakiRec, 1, tskcod);
            optionRec = new TorisakiOption(torisakiRec.optstr);
            // 登録されている最新の追加情報を得る
            GetTorisakiAddInfo();

            ProgressDialog progressDialog = new ProgressDialog("エクスポート", 0, 100);
            progressDialog.UpperMessage = "送信データを作成中です...";
            progressDialog.CancelButtonEnabled = false;
            progressDialog.Start();
            progressDialog.Value++;

            // tskcod goes through EscapeSql because it is spliced into the SQL text. snddat 1
            // keeps only hatkbn 1 rows, 2 keeps the others, and 3 keeps all of them and splits
            // them into two files below; without resend, rows already marked with sndflg are left
            // out.
            string text = string.Format("select * from Hanbai where tskkbn = 1 and trdkbn = {0} and tskcod = '{1}'", trdkbn, EscapeSql(tskcod));
            if (optionRec.snddat == 1)
            {
                text += " and hatkbn = 1";
            }
            if (optionRec.snddat == 2)
            {
                text += " and hatkbn != 1";
            }
            if (!resend)
            {
                text += " and sndflg = 0";
            }
            // An even CompanySetting.sndsel selects by nouhzk with the number range on denpno; an
            // odd one selects by inphzk and inpnum within the user's work group. Either way the
            // bounds are skipped when 0, and the rows are sorted by inphzk, grpnum, inpnum,
            // linnum.
            if (CompanySetting.sndsel % 2 == 0)
            {
                text += string.Format(" and nouhzk >= '{0}' and nouhzk <= '{1}'", bgnday.ToShortDateString(), endday.ToShortDateString());
                if (bgndno != 0)
                {
                    text += string.Format(" and denpno >= {0}", bgndno);
                }
                if (enddno != 0)
                {
                    text += string.Format(" and denpno <= {0}", enddno);
                }
                if (option == 4)
                {
                    // 商品券のみの場合は返品行以外を除く
                    text += " and ctruse = 0 And dnpkbn < 98";
                }
                // This ordering is required: the grouping loop below treats consecutive rows with
                // equal inphzk, grpnum and inpnum as one slip, so any other order would split
                // slips.
                text += " order by inphzk, grpnum, inpnum, linnum";
            }
            else
            {
                text += string.Format(" and inphzk >= '{0}' and inphzk <= '{1}' and grpnum = {2}", bgnday.ToShortDateString(), endday.ToShortDateString(), UserSetting.WorkGroup);
                if (bgndno != 0)
                {
                    text += string.Format(" and inpnum >= {0}", bgndno);
                }
                if (enddno != 0)
                {
                    text += string.Format(" and inpnum <= {0}", enddno);
                }
                if (option == 4)
                {
                    // 商品券のみの場合は返品行以外を除く
                    text += " and ctruse = 0 And dnpkbn < 98";
                }
                text += " order by inphzk, grpnum, inpnum, linnum";
            }

            SqlCommand command = new SqlCommand(text, MdoConnection.GetOpenedConnection());
            command.CommandTimeout = 300;// ５分
            hanbaiDat.OpenSqlDataReader(command);
            // SetError always throws, so nothing after this runs when the query is empty; the
            // reader and dialog are closed first because the finally block below is not yet
            // active.
            if (!hanbaiDat.SqlDataReaderHasRows)
            {
                hanbaiDat.CloseSqlDataReader();
                progressDialog.Close();
                SetError(EOSConvert.ERR_NOSENDDATA);
            }

            // The progress maximum comes from a separate count of the same query, and the value is
            // advanced once per row read.
            progressDialog.Maximum = MdoTable.GetSelRecordCount(text);
            progressDialog.Value = 0;

            FileStream fileStream1 = null;
            FileStream fileStream2 = null;
            string filePath1 = "";
            string filePath2 = "";
            writer1 = null;
            writer2 = null;
            HANBAIREC hanbaiRecKey = null;
            HANBAIREC hanbaiRec = new HANBAIREC();
            // hasMoreData holds whether hanbaiRec currently contains an unprocessed row; the loops
            // below read the next row only after using the current one.
            bool hasMoreData = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            List<HANBAIREC> hanbaiRecList = new List<HANBAIREC>();

            // With snddat 3 two files are made next to the given name: "send.txt" becomes
            // "send-1.txt" and "send-2.txt". Otherwise the given name is used as it is and writer2
            // stays null.
            if (optionRec.snddat != 3)
            {
                filePath1 = fileName;
                fileStream1 = new FileStream(filePath1, FileMode.Create, FileAccess.Write);
                writer1 = new BinaryWriter(fileStream1);
            }
            else
            {
                string extension = Path.GetExtension(fileName);
                filePath1 = fileName.Substring(0, fileName.Length - extension.Length) + "-1" + extension;
                filePath2 = fileName.Substring(0, fileName.Length - extension.Length) + "-2" + extension;
                fileStream1 = new FileStream(filePath1, FileMode.Create, FileAccess.Write);
                fileStream2 = new FileStream(filePath2, FileMode.Create, FileAccess.Write);
                writer1 = new BinaryWriter(fileStream1);
                writer2 = new BinaryWriter(fileStream2);
            }
            // Counts start at 0 so an empty file can be detected and deleted in the finally block.
            writeCount1 = 0;
            writeCount2 = 0;

            try
            {
                while (hasMoreData)
                {
                    // hanbaiRec is reused for every read, so a clone is kept as the slip key and
                    // header source; the break test compares each new row against it.
                    hanbaiRecKey = (HANBAIREC)hanbaiRec.Clone();
                    // Only the key copy is changed, so the header record of such a slip is written
                    // with hatkbn 2 and dnpkbn 1 while its detail lines keep their own values.
                    if (option == 4)        // 商品券
                    {
                        // 商品券行を強制的に返品行にする
                        if (hanbaiRecKey.dnpkbn == 97)
                        {
                            hanbaiRecKey.hatkbn = 2;
                            hanbaiRecKey.dnpkbn = 1;
                        }
                    }

                    // hasJsuryo becomes true when any detail line of the slip has a nonzero jsuryo
                    // that differs from suryo; WriteText then writes ordered and missing
                    // quantities from jsuryo for every line of the slip.
                    hanbaiRecList.Clear();
                    bool hasJsuryo = false;
                    // Collects all rows of one slip. Rows with meikbn above 1 are read past but
                    // not written, and the progress value advances for every row.
                    while (hasMoreData)
                    {
                        // ブレイク時
                        if (hanbaiRec.inphzk != hanbaiRecKey.inphzk || hanbaiRec.grpnum != hanbaiRecKey.grpnum || hanbaiRec.inpnum != hanbaiRecKey.inpnum)
                        {
                            break;
                        }
                        // 明細情報
                        if (hanbaiRec.meikbn <= 1)
                        {
                            hanbaiRecList.Add((HANBAIREC)hanbaiRec.Clone());
                            if (hanbaiRec.jsuryo != 0 && hanbaiRec.suryo != hanbaiRec.jsuryo)
                            {
                                hasJsuryo = true;
                            }
                        }
                        hasMoreData = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                        progressDialog.Value++;
                    }
                    // 送信ファイルを分ける
                    // A. trdkbn=1                                 -> 1ファイル目
                    // B. trdkbn=0 且つ hatkbn=1                   -> 1ファイル目
                    // C. trdkbn=0 且つ hatkbn<>1 且つ optionRec.snddat=1 -> 1ファイル目
                    // D. trdkbn=0 且つ hatkbn<>1 且つ optionRec.snddat=2 -> 2ファイル目
                    // E. trdkbn=0 且つ hatkbn<>1 且つ optionRec.snddat=3 -> 2ファイル目

                    // セパレートの時
                    int kind1 = (optionRec.snddat == 3) && (hanbaiRecKey.hatkbn != 1) ? 1 : 0;

                    // Branch add-info is reloaded per slip because 店舗情報 items of the header may
                    // differ by branch; kind1 above picks the second file only for snddat 3 and
                    // hatkbn other than 1.
                    GetSitenAddInfo(hanbaiRecKey.stncod);
                    // Header is written with linnum 0, detail i with linnum i + 1, and the trailer
                    // with linnum count + 1 together with the slip totals. For two lines of suryo
                    // 2 at btanka 150 and suryo 1 at btanka 100, gkngak is 300 + 100 = 400, while
                    // kngak sums the stored kingak.
                    WriteText(kind1, 0, 0, hanbaiRecKey, null, hasJsuryo, 0, 0);
                    int kngak = 0;
                    int gkngak = 0;
                    for (int i = 0; i < hanbaiRecList.Count; i++)
                    {
                        WriteText(kind1, 2, i + 1, hanbaiRecKey, hanbaiRecList[i], hasJsuryo, 0, 0);
                        kngak += hanbaiRecList[i].kingak;
                        gkngak += MyApplication.Round(hanbaiRecList[i].suryo * hanbaiRecList[i].btanka, 0);
                    }
                    WriteText(kind1, 4, hanbaiRecList.Count + 1, hanbaiRecKey, null, hasJsuryo, kngak, gkngak);
                }
                hanbaiDat.CloseSqlDataReader();

                // Neither file received a record, for example when every layout list is empty;
                // SetError throws and the finally block deletes both empty files.
                if (writeCount1 == 0 && writeCount2 == 0)
                {
                    SetError(EOSConvert.ERR_NOSENDDATA);
                }

                // For option 1 or 2 each non-empty file gets one more trailer-layout record whose
                // line-number items carry the record count, see WriteText for recKind 5.
                if (option == 1 || option == 2)
                {
                    // 整合性チェック
                    if (writeCount1 > 0)
                    {
                        hanbaiRecKey.hatkbn = 1;
                        WriteText(0, 5, 0, null, null, false, 0, 0);
                    }
                    if (writeCount2 > 0)
                    {
                        hanbaiRecKey.hatkbn = 2;
                        WriteText(1, 5, 0, null, null, false, 0, 0);
                    }
                }

                // ブロッキング処理
                byte[] buffer = new byte[reclen[0]];
                // A space-filled record of reclen[0] bytes is used for padding. With block 4 and 6
                // records written, 2 padding records are added to reach 8, and the missing newline
                // follows. A count of 0 is a multiple of block, so an empty or absent second
                // writer is never written to.
                for (int i = 0; i < buffer.Length; i++)
                {
                    buffer[i] = 0x20;
                }
                if (writeCount1 % block != 0)
                {
                    while (writeCount1 % block != 0)
                    {
                        writer1.Write(buffer);
                        writeCount1++;
                    }
                    if (cr)
                    {
                        writer1.Write((byte)13);
                    }
                    if (lf)
                    {
                        writer1.Write((byte)10);
                    }
                }
                if (writeCount2 % block != 0)
                {
                    while (writeCount2 % block != 0)
                    {
                        writer2.Write(buffer);
                        writeCount2++;
                    }
                    if (cr)
                    {
                        writer2.Write((byte)13);
                    }
                    if (lf)
                    {
                        writer2.Write((byte)10);
                    }
                }

                // 送信済フラグを立てる
                progressDialog.Maximum = MdoTable.GetSelRecordCount(text);
                // The same query text is run again so exactly the rows just selected, including
                // those with meikbn above 1, get sndflg 1.
                hanbaiDat.OpenSqlDataReader(text);
                progressDialog.Value = 0;

                // A separate HanbaiDat does the updates because hanbaiDat still has its reader
                // open; BeginUpdateRecord and EndUpdateRecord bracket all the updates.
                HanbaiDat hanbaiDatUp = new HanbaiDat();
                hanbaiDatUp.BeginUpdateRecord();
                while (hanbaiDat.ReadSqlDataReader(hanbaiRec))
                {
                    hanbaiRec.sndflg = 1;
                    hanbaiDatUp.UpdateRecord(hanbaiRec);
                    progressDialog.Value++;
                }
                hanbaiDatUp.EndUpdateRecord();
                hanbaiDat.CloseSqlDataReader();
            }
            finally
            {
                // Files that got no record are deleted, so a failed or empty export leaves no
                // empty send file behind. writer2 is closed only for snddat 3, the only case in
                // which it was opened.
                writer1.Close();
                if (writeCount1 == 0)
                {
                    File.Delete(filePath1);
                }
                if (optionRec.snddat == 3)
                {
                    writer2.Close();
                    if (writeCount2 == 0)
                    {
                        File.Delete(filePath2);
                    }
                }

                progressDialog.Close();
            }
        }

        /// <summary>
        /// 送信ファイル(kind 0:１ファイル目 1:２ファイル目)へレコードを１件書き出します。
        /// recKind はレイアウトの種類(0:ヘッダ 2:明細 4:トレーラ)で、5 は整合性チェック用に
        /// トレーラのレイアウトでそのファイルのレコード件数を書きます。レイアウトのない種類は書きません。
        /// 項目の値は受信(ConvertFromText)の逆に伝票のヘッダ headerRec と明細 meisaiRec から取ります。
        /// linnum は伝票内の行番号(ヘッダ 0、明細 1～、トレーラは明細数＋1)、kngak・gkngak は
        /// 伝票合計の原価金額・売価金額です。hasJsuryo なら受注数量・欠品数量は受注数から求めます。
        /// 数値は符号を除いて書き(符号は符号フラグ)、型 9 は小数桁分を桁上げして前ゼロで埋めます。
        /// </summary>
        private void WriteText(int kind, int recKind, int linnum, HANBAIREC headerRec, HANBAIREC meisaiRec, bool hasJsuryo, int kngak, int gkngak)
        {
            // The count record takes the trailer layout with linnum set to the file's count + 1;
            // with 12 records already in file 1, linnum is 13 and a 伝票行数 item writes 12.
            if (recKind == 5)
            {
                recKind = 4;
                linnum = (kind == 0 ? writeCount1 : writeCount2) + 1;
            }
            // A record kind without items in the script, for example header 2, produces no output
            // and leaves the write count unchanged.
            List<RECORDLAYOUT> layoutList = recordLayoutList[recKind];
            if (layoutList.Count == 0)
            {
                return;
            }
            // Null header or detail records become empty records so every switch case can read
            // default values; the master lookups run on each call, including for headers and
            // trailers, with whatever codes those records hold.
            headerRec = headerRec ?? new HANBAIREC();
            meisaiRec = meisaiRec ?? new HANBAIREC();
            SYOHINREC syohinRec = new SYOHINREC();
            syohinMst.GetRecord(syohinRec, meisaiRec.shncod);
            TOKUSYOREC tokusyoRec = new TOKUSYOREC();
            tokusyoMst.GetRecord(tokusyoRec, 1, tskcod, meisaiRec.shncod);
            SITENREC sitenRec = new SITENREC();
            sitenMst.GetRecord(sitenRec, 1, tskcod, headerRec.stncod);

            // 固定長はレコード長の空白にレコード区分を置き、ＣＳＶは位置を列番号とする
            byte[] data = new byte[format == 0 ? reclen[recKind] : 0];
            // Fixed-length records start as reclen[recKind] spaces with the record identifier in
            // byte 0, and items then overwrite their own byte ranges; for CSV, data stays empty
            // and columns is used instead.
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = 0x20;
            }
            if (data.Length > 0 && recId[recKind] != 0)
            {
                data[0] = recId[recKind];
            }
            // Column count is the highest item position + 1; items at columns 0, 3 and 7 give 8
            // columns, and columns without an item are written as empty strings.
            int columnCount = 0;
            foreach (RECORDLAYOUT layout in layoutList)
            {
                columnCount = Math.Max(columnCount, layout.itmpos + 1);
            }
            string[] columns = new string[columnCount];
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = "";
            }

            foreach (RECORDLAYOUT layout in layoutList)
            {
                object value = "";
                // '*' items write their literal; that literal is non-empty only when the layout
                // was loaded with export true.
                if (layout.itmnam[0] == '*')
                {
                    value = layout.literal;
                }
                else if (layout.itmnam == "取引先情報")
                {
                    // The slot index comes from the item name, e.g. 取引先情報3 reads slot 2; an unset
                    // slot is written as empty text.
                    value = torisakiAddInfo[layout.infoIndex] ?? "";
                }
                else if (layout.itmnam == "店舗情報")
                {
                    value = sitenAddInfo[layout.infoIndex] ?? "";
                }
                else if (layout.convInfo != null)
                {
                    switch (layout.convInfo.itmnam)
                    {
                        case "伝票番号": value = (decimal)headerRec.denpno; break;
                        // With stncnv 1 the partner's code msecod from the branch master is
                        // written; otherwise the own branch code is written as it is.
                        case "店コード": value = (decimal)(stncnv == 1 ? sitenRec.msecod : headerRec.stncod); break;
                        case "分類コード": value = (decimal)headerRec.buncod; break;
                        case "伝票区分": value = (decimal)headerRec.dnpkbn; break;
                        case "データ作成日": value = makeDate; break;
                        case "データ作成時刻": value = makeTime; break;
                        case "発注日": value = headerRec.jchhzk; break;
                        case "納品日": value = headerRec.nouhzk; break;
                        case "指定納品日": value = headerRec.snohzk; break;
                        case "計上日": value = headerRec.hizuke; break;
                        case "取引先コード": value = (decimal)torisakiRec.jcucod; break;
                        case "取引先名": value = MyApplication.SystemRec.syamei; break;
                        case "発注店舗名": value = sitenRec.stnnam; break;
                        case "便番号": value = (decimal)headerRec.binnum; break;
                        case "発注区分": value = (decimal)headerRec.hatkbn; break;
                        case "データ区分": value = (decimal)headerRec.datkbn; break;
                        // The sign is kept in this flag because every numeric value below is
                        // written as its absolute value; a negative suryo or kingak on the line
                        // sets it to 1.
                        case "符号フラグ": value = meisaiRec.suryo < 0 || meisaiRec.kingak < 0 ? 1m : 0m; break;
                        case "伝票形式": value = (decimal)headerRec.dentyp; break;
                        case "伝票行番号": value = (decimal)linnum; break;
                        case "商品コード": value = meisaiRec.shncod; break;
                        case "商品副コード１": value = syohinRec.shscod; break;
                        case "商品副コード２": value = syohinRec.shacod; break;
                        case "相手先商品コード": value = tokusyoRec.ashcod; break;
                        case "商品名": value = meisaiRec.shnnam; break;
                        case "規格": value = meisaiRec.kikaku; break;
                        case "入数": value = meisaiRec.irisu; break;
                        case "発注単位数": value = (decimal)meisaiRec.hakosu; break;
                        case "納品単位数": value = (decimal)meisaiRec.hakosu; break;
                        // When 単位変換 is set, a unit name found in taniArray is written as its
                        // index; with taniArray {"A","B"} and tninam "B" the text "1" is written,
                        // and an unknown name is written as it is.
                        case "単位":
                            // 単位変換があれば単位名をその番号に戻す
                            int kindex = taniArray == null ? -1 : Array.IndexOf(taniArray, meisaiRec.tninam);
                            value = kindex >= 0 ? kindex.ToString() : meisaiRec.tninam;
                            break;
                        case "数量": value = meisaiRec.suryo; break;
                        // With hasJsuryo, a line with suryo 8 and jsuryo 10 writes 受注数量 10 and
                        // 欠品数量 2; without it, 受注数量 equals suryo and 欠品数量 is 0.
                        case "受注数量": value = hasJsuryo ? meisaiRec.jsuryo : meisaiRec.suryo; break;
                        case "欠品数量": value = hasJsuryo ? meisaiRec.jsuryo - meisaiRec.suryo : 0m; break;
                        case "原価単価": value = meisaiRec.tanka; break;
                        case "原価金額": value = (decimal)meisaiRec.kingak; break;
                        case "売価単価": value = meisaiRec.btanka; break;
                        // The selling amount is recomputed from suryo and btanka for each line,
                        // matching the gkngak total Export passes to the trailer.
                        case "売価金額": value = (decimal)MyApplication.Round(meisaiRec.suryo * meisaiRec.btanka, 0); break;
                        case "摘要": value = meisaiRec.tekiyo; break;
                        // On trailers linnum is the line count + 1, so this writes the number of
                        // detail lines.
                        case "伝票行数": value = (decimal)(linnum - 1); break;
                        case "伝票合計原価金額": value = (decimal)kngak; break;
                        case "伝票合計売価金額": value = (decimal)gkngak; break;
                        case "センター利用区分": value = (decimal)headerRec.ctruse; break;
                        // 記事・備考と送信専用の区分は伝票の明細に元がないので空白
                        default: break;
                    }
                }

                string text;
                // Dates are formatted by field length: a length of 6 gives yyMMdd in the Gregorian
                // calendar or, with nenmod 1, in the Japanese-calendar culture; any other length
                // gives yyyyMMdd. MyApplication.NullDate is written as itmlen zeros.
                if (value is DateTime)
                {
                    DateTime date = (DateTime)value;
                    text = date == MyApplication.NullDate ? new string('0', layout.itmlen) : layout.itmlen == 6 ? date.ToString("yyMMdd", nenmod == 0 ? CultureInfo.InvariantCulture : culture) : date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                }
                else if (value is decimal)
                {
                    // Type 9 items carry implied decimals: the value is multiplied by ten once per
                    // pointp digit, so 1.5 with pointp 2 becomes 150, then padded with leading
                    // zeros to itmlen. Only the rightmost itmlen characters are kept, so a value
                    // too long for the field loses its leading digits.
                    decimal number = Math.Abs((decimal)value);
                    if (layout.itmtyp == '9')
                    {
                        for (int i = 0; i < layout.pointp; i++)
                        {
                            number *= 10;
                        }
                        text = MyApplication.Round(number, 2).ToString().PadLeft(layout.itmlen, '0');
                        text = text.Substring(text.Length - layout.itmlen);
                    }
                    else
                    {
                        // Other numeric types are written with up to three decimals and no
                        // padding; in fixed files SetBytes then cuts the text to the field length.
                        text = number.ToString("0.###");
                    }
                }
                else
                {
                    // Strings lose trailing spaces; in CSV they are quoted and inner quotes
                    // doubled, so a"b becomes "a""b".
                    text = ((string)value ?? "").TrimEnd();
                    if (format != 0)
                    {
                        text = "\"" + text.Replace("\"", "\"\"") + "\"";
                    }
                }

                // Fixed records get the text at its byte offset, and unused bytes of the field
                // stay spaces.
                if (format == 0)
                {
                    SetBytes(data, layout.itmpos, text, layout.itmlen);
                }
                else
                {
                    columns[layout.itmpos] = text;
                }
            }

            // For EBCDIC output the whole record is converted and then A and J items are copied
            // back from the unconverted copy; for ASCII output only E items are converted. The
            // copy must be taken before jis2ebc because it converts in place.
            if (format == 0)
            {
                // ＡＳＣＩＩのファイルは型 E の項目を、ＥＢＣＤＩＣのファイルは型 A・J 以外を変換する
                byte[] jisData = (byte[])data.Clone();
                if (code == 1)
                {
                    jis2ebc(data);
                }
                foreach (RECORDLAYOUT layout in layoutList)
                {
                    if (code == 1 && (layout.itmtyp == 'A' || layout.itmtyp == 'J'))
                    {
                        Array.Copy(jisData, layout.itmpos, data, layout.itmpos, layout.itmlen);
                    }
                    if (code == 0 && layout.itmtyp == 'E')
                    {
                        byte[] part = new byte[layout.itmlen];
                        Array.Copy(data, layout.itmpos, part, 0, layout.itmlen);
                        jis2ebc(part);
                        Array.Copy(part, 0, data, layout.itmpos, layout.itmlen);
                    }
                }
            }
            else
            {
                // CSV records are the columns joined by commas, encoded as Shift_JIS.
                data = sjisEncoding.GetBytes(string.Join(",", columns));
            }

            // 改行はブロッキング数のレコード毎に付ける
            BinaryWriter writer = kind == 0 ? writer1 : writer2;
            // Newlines are counted per file: after every block-th record of that file, CR and/or
            // LF are written as configured, and Export pads a partial last block.
            writer.Write(data);
            int count = kind == 0 ? ++writeCount1 : ++writeCount2;
            if (count % block == 0)
            {
                if (cr)
                {
                    writer.Write((byte)13);
                }
                if (lf)
                {
                    writer.Write((byte)10);
                }
            }
        }

        /// <summary>
        /// Writes text at pos in data, cut by GetLimitString to at most length Shift_JIS bytes on a
        /// character boundary so a double-byte character is never split; SetLayoutSection keeps pos
        /// + length within the record length.
        /// </summary>
        private void SetBytes(byte[] data, int pos, string text, int length)
        {
            byte[] b = this.sjisEncoding.GetBytes(MyApplication.GetLimitString(text, length));
            Array.Copy(b, 0, data, pos, b.Length);
        }

        // 登録済の取引先追加情報を得る
        private void GetTorisakiAddInfo()
        {
            // Slot i takes the i-th tab-separated value of the partner's eosinf; slots beyond the
            // stored values stay null, and a missing partner record or empty eosinf leaves every
            // slot null.
            torisakiAddInfo = new string[EOSConvert.MAXADDINFO];
            TORISAKIREC torisakiRec = new TORISAKIREC();
            if (torisakiMst.GetRecord(torisakiRec, 1, tskcod) && torisakiRec.eosinf != string.Empty)
            {
                string[] values = torisakiRec.eosinf.Split(new char[] { '\t' });
                for (int i = 0; i < values.Length; i++)
                {
                    torisakiAddInfo[i] = values[i];
                }
            }
        }

        // 登録済の支店追加情報を得る
        private void GetSitenAddInfo(short stncod)
        {
            // Same slot loading as GetTorisakiAddInfo, from the branch record of tskcod and
            // stncod; Export calls it for each slip before writing its header.
            sitenAddInfo = new string[EOSConvert.MAXADDINFO];
            SITENREC sitenRec = new SITENREC();
            if (sitenMst.GetRecord(sitenRec, 1, tskcod, stncod) && sitenRec.eosinf != string.Empty)
            {
                string[] values = sitenRec.eosinf.Split(new char[] { '\t' });
                for (int i = 0; i < values.Length; i++)
                {
                    sitenAddInfo[i] = values[i];
                }
            }
        }

        // SQLの文字列リテラル用にエスケープする
        private static string EscapeSql(string text)
        {
            // Doubles single quotes for SQL string literals, so O'K becomes O''K; a null text
            // gives an empty string.
            return text == null ? "" : text.Replace("'", "''");
        }

        /// <summary>
        /// Read-only views of the lines found by the last SetDenpyo call.
        /// </summary>
        public string HeaderRec1
        {
            get { return headerRec1; }
        }

        public string HeaderRec2
        {
            get { return headerRec2; }
        }

        public List<string> MeisaiRecList
        {
            get { return meisaiRecList; }
        }

        public string TrailerRec
        {
            get { return trailerRec; }
        }

        /// <summary>
        /// Imports a received file for partner tskcod. LoadLayout must have been called with the
        /// layout for this file. Only formats 0 and 2 are loaded and saved here; any error thrown
        /// while loading or saving skips SaveDailyFile, so the daily file receives rows only from
        /// an import that converted completely.
        /// </summary>
        public void Import(byte trdkbn, string tskcod, string fileName)
        {
            this.trdkbn = trdkbn;
            this.tskcod = tskcod;

            torisakiMst.GetRecord(torisakiRec, 1, tskcod);

            rowList.Clear();
            // 固定長は行単位でパース
            if (format == 0)
            {
                // Fixed-length files become one Row per record, CSV2 files one Row per data line.
                LoadFixedFile(fileName);
            }
            // ＣＳＶ２は行単位でパース
            if (format == 2)
            {
                LoadCSV2File(fileName);
            }

            ProgressDialog progressDialog = new ProgressDialog("EOSインポート", 0, rowList.Count);
            progressDialog.UpperMessage = torisakiRec.tsknam + "のデータを読込み中です...";
            progressDialog.CancelButtonEnabled = false;
            progressDialog.Start();

            try
            {
                if (format == 0)
                {
                    // The dialog maximum is the row count, and each save method advances it once
                    // per row.
                    SaveAsHasseiData(progressDialog);
                }
                if (format == 2)
                {
                    SaveAsHasseiDataCSV2(progressDialog);
                }
            }
            finally
            {
                progressDialog.Close();
            }
            SaveDailyFile();
        }

        /// <summary>
        /// Finds the raw lines of one received slip in today's daily file. It loads the partner's
        /// layout (the order form for trdkbn 1, otherwise the confirmation form), locates the 伝票番号
        /// and 店コード items, and scans R{tskcod}.txt. It returns false when the partner or either
        /// item is missing, and true otherwise, even when no slip matched and the strings stay
        /// empty.
        /// </summary>
        public bool SetDenpyo(byte trdkbn, string tskcod, int stncod, int denpno)
        {
            headerRec1 = "";
            headerRec2 = "";
            meisaiRecList.Clear();
            trailerRec = "";

            TORISAKIREC torisakiRec1 = new TORISAKIREC();
            if (!torisakiMst.GetRecord(torisakiRec1, 1, tskcod))
            {
                return false;
            }
            TorisakiOption torisakiOption = new TorisakiOption(torisakiRec1.optstr);
            string style = trdkbn == 1 ? torisakiOption.eosHatchuForm : torisakiOption.eosKakuteiForm;
            string layoutFile = MyApplication.GetApplicationFileFullName(style + ".rly");
            LoadLayout(layoutFile, false);

            // The daily file holds the partner's branch codes, so with stncnv 1 the own code is
            // first turned into the partner's msecod.
            if (stncnv == 1)
            {
                SITENREC sitenRec = new SITENREC();
                sitenMst.GetRecord(sitenRec, 1, tskcod, (short)stncod);
                stncod = sitenRec.msecod;
            }

            // 伝票番号と店コードは標準ヘッダ位置を使用する
            // 伝票番号を検索
            int recKind = format == 0 ? 0 : 2;
            // Fixed files take both items from the header layout, CSV files from the detail
            // layout.
            int i = 0;
            for (; i < recordLayoutList[recKind].Count && recordLayoutList[recKind][i].itmnam != "伝票番号"; i++) ;
            if (i == recordLayoutList[recKind].Count)
            {
                return false;
            }
            int denpnoOffset = recordLayoutList[recKind][i].itmpos;
            int denpnoLength = recordLayoutList[recKind][i].itmlen;

            i = 0;
            for (; i < recordLayoutList[recKind].Count && recordLayoutList[recKind][i].itmnam != "店コード"; i++) ;
            if (i == recordLayoutList[recKind].Count)
            {
                return false;
            }
            int stncodOffset = recordLayoutList[recKind][i].itmpos;
            int stncodLength = recordLayoutList[recKind][i].itmlen;

            string fileName = Path.Combine(Path.Combine(UserSetting.ApplicationFolder, "EOS"), string.Format("R{0}.txt", tskcod));
            using (StreamReader streamReader = new StreamReader(fileName, this.sjisEncoding))
            {
                string line;
                while((line = streamReader.ReadLine()) != null)
                {
                    // A fixed slip starts at a header line whose number and branch code match; the
                    // following lines up to the next header are sorted by their first byte into
                    // header 2, detail (kinds 2 and 3) and trailer. A line with a non-numeric
                    // number or code throws from int.Parse.
                    if (format == 0)
                    {
                        byte[] bytes = this.sjisEncoding.GetBytes(line);
                        if (bytes[0] != recId[recKind])
                        {
                            continue;
                        }

                        string text = this.sjisEncoding.GetString(bytes, denpnoOffset, denpnoLength);
                        if (int.Parse(text) != denpno)
                        {
                            continue;
                        }

                        text = this.sjisEncoding.GetString(bytes, stncodOffset, stncodLength);
                        if (int.Parse(text) != stncod)
                        {
                            continue;
                        }

                        headerRec1 = line;

                        while ((line = streamReader.ReadLine()) != null)
                        {
                            bytes = this.sjisEncoding.GetBytes(line);
                            if (bytes[0] == recId[recKind])
                            {
                                break;
                            }
                            if (bytes[0] == recId[1])
                            {
                                headerRec2 = line;
                            }
                            if (bytes[0] == recId[2] || bytes[0] == recId[3] || format == 2)
                            {
                                meisaiRecList.Add(line);
                            }
                            if (bytes[0] == recId[4])
                            {
                                trailerRec = line;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // CSV lines in the daily file are tab-separated, as SaveDailyFile writes
                        // them, and item positions are column indexes. All consecutive lines with
                        // the same number and branch are collected as detail lines, and headerRec1
                        // ends up as the last of them.
                        string[] values = line.Split(new char[] { '\t' });
                        if (int.Parse(values[denpnoOffset]) != denpno)
                        {
                            continue;
                        }
                        if (int.Parse(values[stncodOffset]) != stncod)
                        {
                            continue;
                        }

                        do
                        {
                            // 気をつけて回さないと無限ループにｗ
                            values = line.Split(new char[] { '\t' });
                            if (int.Parse(values[denpnoOffset]) != denpno)
                            {
                                break;
                            }
                            if (int.Parse(values[stncodOffset]) != stncod)
                            {
                                break;
                            }
                            headerRec1 = line;
                            meisaiRecList.Add(line);
                        } while ((line = streamReader.ReadLine()) != null);

                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads a fixed-length file into rowList. When all five record lengths are equal, records
        /// are read as blocks of that length with the newline bytes checked after each block;
        /// otherwise records are split at CR or LF and empty lines are skipped. Each record then
        /// goes through optional prefixing, EBCDIC decoding, company-code filtering and kind
        /// detection before being added.
        /// </summary>
        private void LoadFixedFile(string fileName)
        {
            // データ長を全レイアウト共通化
            bool sameLength = true;
            // Any differing length switches to line-based reading, since fixed blocks would then
            // fall out of step with the records.
            for (int i = 1; i < reclen.Length; i++)
            {
                if (reclen[i] != reclen[0])
                {
                    sameLength = false;
                    break;
                }
            }

            // count is the number of records read, including any later skipped by the company-code
            // filter, and it decides where the newline bytes are expected.
            int count = 0;
            // 直近に読んだ社コード
            int jumpCount = 0;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                BinaryReader reader = new BinaryReader(stream);
                while (stream.Position < stream.Length)
                {
                    count++;

                    byte[] buffer;
                    if (sameLength)
                    {
                        // A block shorter than the record length other than a lone end-of-file
                        // byte means the file is truncated or the length is wrong, and SetError
                        // throws.
                        buffer = reader.ReadBytes(reclen[0]);
                        // ファイル末尾にSUB(0x1A)が入っていた場合は終了とする
                        if (buffer.Length == 1 && buffer[0] == 26)
                        {
                            break;
                        }

                        if (buffer.Length != reclen[0])
                        {
                            SetError(EOSConvert.ERR_RECORD_LENGTH);
                        }

                        // After every block-th record up to as many bytes as CR and LF settings
                        // allow are read; with block 2 and both set, two bytes after every second
                        // record must each be CR or LF. End of file ends the check without error.
                        if (count % block == 0)
                        {
                            // ブロッキング処理
                            // ＣＲＬＦありの場合でも古いファイルでは不正な場合もあるのでチェック
                            for (int bc = 0, loopsize = (cr ? 1 : 0) + (lf ? 1 : 0); bc < loopsize; bc++)
                            {
                                if (reader.BaseStream.Position >= reader.BaseStream.Length)
                                {
                                    break;
                                }
                                else
                                {
                                    byte next = reader.ReadByte();
                                    // 改行以外はレコード長の誤りとする
                                    if (next != 0x0a && next != 0x0d)
                                    {
                                        SetError(ERR_RECORD_LENGTH);
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // 全レコード長設定がない場合も改行文字をチェックしないと最終行で正しく判定しない
                        List<byte> bytes = new List<byte>();
                        // A CR LF pair yields an empty record between them, which the empty check
                        // below skips.
                        while (stream.Position < stream.Length)
                        {
                            byte next = reader.ReadByte();
                            if (next == 0x0a || next == 0x0d)
                            {
                                break;
                            }
                            bytes.Add(next);
                        }
                        if (bytes.Count == 0)
                        {
                            continue;
                        }
                        buffer = bytes.ToArray();
                    }

                    // 振分返品の場合
                    if (option == 3)
                    {
                        // For option 3 the record is shifted right by one byte and the new first
                        // byte, a space unless one of the two checks below changes it, becomes the
                        // record identifier compared with recId.
                        byte[] temp = new byte[buffer.Length + 1];
                        Array.Copy(buffer, 0, temp, 1, buffer.Length);
                        temp[0] = 0x20;

                        // 値引き
                        if (temp[16] == 0x00 && temp[17] == 0x00)
                        {
                            temp[0] = 72;
                        }

                        // 消耗品返品
                        if (temp[16] == 0x00 && temp[17] >= 0x31 && temp[17] <= 0x39)
                        {
                            temp[0] = 68;
                        }

                        buffer = temp;
                    }

                    // EBCDICの場合は元データを作成
                    byte[] origBuffer = null;
                    // origBuffer keeps the raw EBCDIC bytes before buffer is converted in place,
                    // so the patch step can restore raw bytes of single items.
                    if (code == 1)
                    {
                        origBuffer = new byte[buffer.Length];
						Array.Copy(buffer, origBuffer, buffer.Length);
						ebc2jis(buffer);
                    }

                    // 社コードチェック
                    if (syaId != 0)
                    {
                        // jumpCount keeps the code from the latest record starting with syaId, and
                        // every following record is dropped while it differs from syacod. With
                        // syacod 12, records after a "12" record are kept until a record with
                        // another code appears; records before the first such record are dropped
                        // unless syacod is 0. A non-numeric code throws.
                        if (buffer[0] == syaId)
                        {
                            if (!int.TryParse(sjisEncoding.GetString(buffer, syapos, syalen), out jumpCount))
                            {
                                SetError(ERR_SYACODE);
                            }
                        }
                        if (jumpCount != syacod)
                        {
                            continue;
                        }
                    }

                    int recKind = 0;
                    for (; recKind < 5 && buffer[0] != recId[recKind]; recKind++) ;
                    if (recKind != 5)
                    {
                        // パッチを適用
                        if (patch[recKind])
                        {
                            // For an EBCDIC file, A and J items are put back to their raw bytes;
                            // for an ASCII file, E items are replaced by their EBCDIC-decoded
                            // form. The patch flags were set by LoadLayout only for record kinds
                            // that have such items.
                            byte target1 = (byte)'A';
                            byte target2 = (byte)'J';
                            if (code == 0)
                            {
                                origBuffer = new byte[buffer.Length];
                                Array.Copy(buffer, origBuffer, buffer.Length);
                                ebc2jis(origBuffer);
                                target1 = (byte)'E';
                                target2 = (byte)'E';
                            }
                            foreach (RECORDLAYOUT layout in recordLayoutList[recKind])
                            {
                                if (layout.itmtyp == target1 || layout.itmtyp == target2)
                                {
                                    Array.Copy(origBuffer, layout.itmpos, buffer, layout.itmpos, layout.itmlen);
                                }
                            }
                        }

                        // A record whose first byte matches no recId has recKind 5 and is dropped
                        // without error.
                        rowList.Add(new Row(recKind, ParseFields(recKind, buffer), buffer));
                        // 全行で発注明細２は使ってないけど、面倒なのでやっとく
                        if (dt2len != 0)
                        {
                            // For detail records a second row is added in which the dt2len bytes
                            // at dt2pos are copied over the field just before them; with dt2pos
                            // 100 and dt2len 6, bytes 100 to 105 overwrite 94 to 99. The second
                            // row keeps the unmodified bytes, so the daily file gets that record
                            // twice.
                            if (recKind == 2 || recKind == 3)
                            {
                                byte[] move = new byte[buffer.Length];
                                Array.Copy(buffer, move, buffer.Length);
                                // 納品数量をここにコピー
                                Array.Copy(buffer, dt2pos, move, dt2pos - dt2len, dt2len);
                                // 上書き発注ではなくて追加発注（レコードには取り出した値の表示にする）
                                rowList.Add(new Row(recKind, ParseFields(recKind, move), buffer));
                            }
                        }
                    }
                }
            }

            // A file without any usable record throws, so nothing is saved for it.
            if (rowList.Count == 0)
            {
                SetError(ERR_RCVDATA);
            }
        }

        /// <summary>
        /// Decodes each layout item of the record as Shift_JIS at its position and length; the
        /// field index equals the layout index, which ConvertFromText relies on for fixed files.
        /// </summary>
        private string[] ParseFields(int recKind, byte[] bytes)
        {
            string[] fields = new string[recordLayoutList[recKind].Count];

            for (int i = 0; i < recordLayoutList[recKind].Count; i++)
            {
                RECORDLAYOUT layout = recordLayoutList[recKind][i];
                fields[i] = sjisEncoding.GetString(bytes, layout.itmpos, layout.itmlen);
            }

            return fields;
        }

        // ＣＳＶ２対応ＥＯＳ受信処理
        private void LoadCSV2File(string fileName)
        {
            // readLineCount counts records returned by ReadFields, which already split on commas,
            // honour quotes and trim surrounding spaces; every record after sttlin becomes a Row
            // of kind 0 without raw bytes.
            int readLineCount = 0;
            using (TextFieldParser parser = new TextFieldParser(fileName, sjisEncoding))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(new string[] { "," });
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = true;
                // データ終了まで
                while (!parser.EndOfData)
                {
                    readLineCount++;
                    // 一行を読み込む
                    string[] fields = parser.ReadFields();
                    // 開始行以降
                    if (readLineCount > sttlin)
                    {
                        rowList.Add(new Row(0, fields, null));
                    }
                }
            }
        }

        /// <summary>
        /// Turns fixed-length rows into saved slips. A header row saves the slip built so far and
        /// starts a new one; a header-2 row adds header items; a detail row becomes one HANBAIREC
        /// line after code, unit, sign, quantity and amount handling; trailer rows only update
        /// lastRecKind. The last slip is saved after the loop and the partner add-info once at the
        /// end.
        /// </summary>
        private void SaveAsHasseiData(ProgressDialog progressDialog)
        {
            // 0xff marks that no header has been seen yet, so a detail before the first header
            // fails with the order error.
            int lastRecKind = 0xff;

            torisakiAddInfo = new string[EOSConvert.MAXADDINFO];
            jcucod = 0;

            for (int i = 0; i < rowList.Count; i++)
            {
                progressDialog.Value++;
                Row row = rowList[i];
                int recKind = row.recKind;

                if (recKind == 0)
                {
                    // 伝票が途切れる場合
                    if (hasseiDenpyo.MeisaiCount > 0)
                    {
                        // With addsze 1 totals and slip tax are recomputed before saving; calc is
                        // 1 when the company setting kzecal is 0 and trdkbn is 0 or 1 or the
                        // header's keskbn is 1, and kzecal itself otherwise.
                        if (addsze == 1)
                        {
                            // パッチ当て対象は内税明細・伝票外税・明細外税
                            byte calc = CompanySetting.kzecal == 0 && (trdkbn == 0 || trdkbn == 1 || hasseiDenpyo.HeaderRec.keskbn == 1) ? (byte)1 : CompanySetting.kzecal;
                            hasseiDenpyo.CalcTotal(1, calc, torisakiRec.szehas, true, false);
                        }

                        // A failed save throws, which ends the import before the daily file is
                        // written; slips saved earlier stay saved.
                        if (!hasseiDenpyo.Save())
                        {
                            SetError(EOSConvert.ERR_DATABASE_SAVE);
                        }
                        if (fastHanbaiRec == null)
                        {
                            fastHanbaiRec = (HANBAIREC)hasseiDenpyo.HeaderRec.Clone();
                        }
                        Thread.Sleep(100);
                    }

                    // The new slip starts with hatkbn 1, which a 発注区分 item of the header may
                    // overwrite.
                    hasseiDenpyo.Clear(1, trdkbn, 0, DateTime.Today, UserSetting.WorkGroup, MyApplication.NullDate);
                    hasseiDenpyo.HeaderRec.tskcod = tskcod;
                    hasseiDenpyo.HeaderRec.hatkbn = 1;
                    sgnflg = 0;     // 処理開始時にクリアしておく

                    // ヘッダレコード（０）
                    sitenAddInfo = new string[EOSConvert.MAXADDINFO];
                    // Branch slots are reset before the header is parsed, so the branch add-info
                    // saved for this slip comes only from its own records plus stored values.
                    ConvertFromText(0, row.fields, null);
                    // With hendkb {2,3} a header with dnpkbn 3 sets sgnflg, and every detail line
                    // of that slip is stored with negated quantity and amount.
                    for (int j = 0; j < hendkb.Length; j++)
                    {
                        if (hendkb[j] == hasseiDenpyo.HeaderRec.dnpkbn)
                        {
                            sgnflg = 1;     // 数量・金額のマイナス符号
                            break;
                        }
                    }
                    // For trdkbn 1, hizuke takes jchhzk (today when missing), nouhzk defaults to
                    // jchhzk, and snohzk follows nouhzk. Otherwise a missing nouhzk takes hizuke
                    // or today, and a missing hizuke takes nouhzk.
                    if (trdkbn == 1)
                    {
                        if (hasseiDenpyo.HeaderRec.jchhzk == MyApplication.NullDate)
                        {
                            hasseiDenpyo.HeaderRec.jchhzk = DateTime.Today;
                        }
                        hasseiDenpyo.HeaderRec.hizuke = hasseiDenpyo.HeaderRec.jchhzk;
                        if (hasseiDenpyo.HeaderRec.nouhzk == MyApplication.NullDate)
                        {
                            hasseiDenpyo.HeaderRec.nouhzk = hasseiDenpyo.HeaderRec.jchhzk;
                        }
                        hasseiDenpyo.HeaderRec.snohzk = hasseiDenpyo.HeaderRec.nouhzk;
                    }
                    else
                    {
                        if (hasseiDenpyo.HeaderRec.nouhzk == MyApplication.NullDate)
                        {
                            hasseiDenpyo.HeaderRec.nouhzk = hasseiDenpyo.HeaderRec.hizuke == MyApplication.NullDate ? DateTime.Today : hasseiDenpyo.HeaderRec.hizuke;
                        }
                        if (hasseiDenpyo.HeaderRec.hizuke == MyApplication.NullDate)
                        {
                            hasseiDenpyo.HeaderRec.hizuke = hasseiDenpyo.HeaderRec.nouhzk;
                        }
                        hasseiDenpyo.HeaderRec.snohzk = hasseiDenpyo.HeaderRec.nouhzk;
                    }
                    if (option == 5)    // IJCAは納品日を発注日の翌日にする
                    {
                        // This runs after the defaults above, so snohzk keeps the earlier nouhzk
                        // while nouhzk becomes the day after jchhzk.
                        hasseiDenpyo.HeaderRec.nouhzk = hasseiDenpyo.HeaderRec.jchhzk.AddDays(1);
                    }

                    if (stncnv == 1)
                    {
                        // 汎用バージョンはマスタを調べる
                        string text = string.Format("select * from Siten where tskkbn = 1 and tskcod = '{0}' and msecod = {1}", EscapeSql(tskcod), hasseiDenpyo.HeaderRec.msecod);
                        // The partner's code msecod is looked up in the branch master of this
                        // partner; when no branch matches, stncod is left as it is.
                        sitenMst.OpenSqlDataReader(text);
                        SITENREC sitenRec = new SITENREC();
                        if (sitenMst.ReadSqlDataReader(sitenRec))
                        {
                            hasseiDenpyo.HeaderRec.stncod = sitenRec.stncod;
                        }
                        sitenMst.CloseSqlDataReader();
                    }
                    else
                    {
                        // 送られてくるコードがこちらの管理コード
                        hasseiDenpyo.HeaderRec.stncod = (short)hasseiDenpyo.HeaderRec.msecod;
                    }
                    // Stored after each header record, using the branch just resolved.
                    SaveSitenAddInfo(hasseiDenpyo.HeaderRec.stncod);
                }

                if (recKind == 1)
                {
                    // ヘッダレコード２はヘッダレコードの直後でなければエラーとする
                    if (lastRecKind != 0)
                    {
                        // Header 2 must follow a header; since header-2 rows do not update
                        // lastRecKind, the check still sees the header after one header-2 row.
                        SetError(EOSConvert.ERR_RECORD_ORDER);
                    }

                    ConvertFromText(1, row.fields, null);
                    // Saved again because header 2 may also carry 店舗情報 items.
                    SaveSitenAddInfo(hasseiDenpyo.HeaderRec.stncod);
                }

                if (recKind == 2)
                {
                    if (lastRecKind == 0xff)
                    {
                        SetError(EOSConvert.ERR_RECORD_ORDER);
                    }

                    HANBAIREC hanbaiRec = new HANBAIREC();
                    ConvertFromText(2, row.fields, hanbaiRec);

                    // JCA売上対応
                    if (option == 5 && hanbaiRec.shncod == "9999999999999")
                    {
                        // The code is taken from the name after the first half-width or full-width
                        // point, limited to 16 bytes, and the name keeps the part before it;
                        // without a point the code stays empty and the name is unchanged.
                        hanbaiRec.shncod = "";
                        int pointIndex = hanbaiRec.shnnam.IndexOf(".");
                        if (pointIndex < 0)
                        {
                            pointIndex = hanbaiRec.shnnam.IndexOf("．");
                        }
                        if (pointIndex >= 0)
                        {
                            // 100-1234-56.きゅうり２個入り
                            //       ↑^
                            hanbaiRec.shncod = MyApplication.GetLimitString(hanbaiRec.shnnam.Substring(pointIndex + 1), 16);
                            hanbaiRec.shnnam = hanbaiRec.shnnam.Substring(0, pointIndex);
                        }
                    }

                    // 生鮮マスタ商品
                    SYOHINREC syohinRec = new SYOHINREC();
                    // For scdcnv 1 or 2 the received code is looked up as sub-code 1 or 2 of the
                    // product master and replaced by the master code when found; otherwise it
                    // stays the received code.
                    if (scdcnv == 1 || scdcnv == 2)
                    {
                        // 副コードによる検索
                        string text = string.Format("select * from Syohin where {0} = '{1}'", scdcnv == 1 ? "shscod" : "shacod", EscapeSql(hanbaiRec.shncod));
                        syohinMst.OpenSqlDataReader(text);
                        if (syohinMst.ReadSqlDataReader(syohinRec))
                        {
                            hanbaiRec.shncod = syohinRec.shncod;
                        }
                        syohinMst.CloseSqlDataReader();
                    }
                    if (scdcnv == 3)
                    {
                        // 相手先商品コード登録（取引先）による検索
                        string text = string.Format("select * from Tokusyo where tskkbn = 1 and tskcod = '{0}' and ashcod = '{1}'", EscapeSql(tskcod), EscapeSql(hanbaiRec.shncod));
                        tokusyoMst.OpenSqlDataReader(text);
                        TOKUSYOREC tokusyoRec = new TOKUSYOREC();
                        if (tokusyoMst.ReadSqlDataReader(tokusyoRec))
                        {
                            hanbaiRec.shncod = tokusyoRec.shncod;
                        }
                        tokusyoMst.CloseSqlDataReader();
                    }

                    // With taniArray {"A","B","C"} a received unit "2" becomes "C", cut to 4
                    // bytes; a non-numeric or out-of-range unit is kept.
                    if (taniArray != null)
                    {
                        int kindex;
                        if (int.TryParse(hanbaiRec.tninam, out kindex))
                        {
                            if (kindex >= 0 && kindex < taniArray.Length)
                            {
                                hanbaiRec.tninam = GetLimitString(taniArray[kindex], 4);
                            }
                        }
                    }

                    // The order matters: the sign is applied first, jsuryo then copies the signed
                    // suryo unless clrjsu, clrnsu then zeroes quantity and amount, and without a
                    // 原価金額 item kingak is recomputed last. Returned goods with suryo 5 at tanka
                    // 120 give suryo -5 and kingak -600.
                    if (sgnflg == 1)
                    {
                        hanbaiRec.suryo *= -1;
                        hanbaiRec.kingak *= -1;
                    }
                    if (!clrjsu)
                    {
                        hanbaiRec.jsuryo = hanbaiRec.suryo;
                    }
                    if (clrnsu)
                    {
                        hanbaiRec.suryo = 0;
                        hanbaiRec.kingak = 0;
                    }
                    if (kngumu != true)
                    {
                        hanbaiRec.kingak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.tanka, torisakiRec.knghas);
                    }
                    // In this SpecialEdition the values 999999 for unit prices and 99999999 for
                    // the amount are stored as 0.
                    if (MyApplication.SpecialEdition == SpecialEdition.QUAVEFEN) {
                        if ((int)hanbaiRec.tanka == 999999) {
                            hanbaiRec.tanka = 0;
                        }
                        if (hanbaiRec.kingak == 99999999) {
                            hanbaiRec.kingak = 0;
                        }
                        if ((int)hanbaiRec.btanka == 999999) {
                            hanbaiRec.btanka = 0;
                        }
                    }

                    // 自動登録（生鮮マスタ）
                    if (!syohinMst.GetRecord(syohinRec, hanbaiRec.shncod) && scdcnv == 4 && hanbaiRec.shncod != string.Empty)
                    {
                        // GetRecord above also fills syohinRec when the product exists, and that
                        // record feeds tax and pricing below. A new product is inserted only for
                        // scdcnv 4 with a non-empty code, and its prices are copied except in the
                        // special edition or with option 5.
                        syohinRec.shncod = hanbaiRec.shncod;
                        syohinRec.shnnam = hanbaiRec.shnnam;
                        syohinRec.kikaku = hanbaiRec.kikaku;
                        syohinRec.irisu = hanbaiRec.irisu;
                        syohinRec.tninam = hanbaiRec.tninam;
                        if (MyApplication.SpecialEdition != SpecialEdition.QUAVEFEN && option != 5) {
                            syohinRec.utanka1 = hanbaiRec.tanka;
                            syohinRec.btanka = hanbaiRec.btanka;
                        }
                        syohinMst.InsertRecord(syohinRec);
                    }

                    // A received partner product code differing from the stored one updates the
                    // partner's product record, or inserts one, with the line's prices and pricing
                    // modes.
                    if (hanbaiRec.optstr != string.Empty && hanbaiRec.shncod != string.Empty)
                    {
                        // 相手先商品コード登録（取引先）
                        TOKUSYOREC tokusyoRec = new TOKUSYOREC();
                        bool hasRecord = tokusyoMst.GetRecord(tokusyoRec, 1, tskcod, hanbaiRec.shncod);
                        if (tokusyoRec.ashcod != hanbaiRec.optstr)
                        {
                            tokusyoRec.tskkbn = 1;
                            tokusyoRec.tskcod = tskcod;
                            tokusyoRec.shncod = hanbaiRec.shncod;
                            tokusyoRec.ashcod = hanbaiRec.optstr;
                            tokusyoRec.tanka = hanbaiRec.tanka;
                            tokusyoRec.tnkmod = torisakiRec.tnkmod == 2 ? syohinRec.utkmod : torisakiRec.tnkmod;
                            tokusyoRec.btanka = hanbaiRec.btanka;
                            tokusyoRec.btkmod = torisakiRec.btkmod == 2 ? syohinRec.btkmod : torisakiRec.btkmod;
                            if (hasRecord)
                            {
                                tokusyoMst.UpdateRecord(tokusyoRec);
                            }
                            else
                            {
                                tokusyoMst.InsertRecord(tokusyoRec);
                            }
                        }
                    }

                    // 伝票を作成する
                    hanbaiRec.szekbn = syohinRec.szekbn;
                    // A partner mode of 2 means the product's own mode is used; cost price, cost
                    // amount and tax are then set from the product master and the line's hizuke.
                    hanbaiRec.tnkmod = torisakiRec.tnkmod == 2 ? syohinRec.utkmod : torisakiRec.tnkmod;
                    hanbaiRec.gtanka = MyApplication.GetGenkaTanka(syohinRec, hanbaiRec.hizuke);
                    hanbaiRec.gkngak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.gtanka, 0);
                    hanbaiRec.btkmod = torisakiRec.btkmod == 2 ? syohinRec.btkmod : torisakiRec.btkmod;
                    MyApplication.SetSyohizei(hanbaiRec, hanbaiRec.hizuke, torisakiRec.szehas);
                    hasseiDenpyo.MeisaiRecList.Add(hanbaiRec);
                }
                // Header-2 rows do not change lastRecKind, so order checks see the kind before
                // them.
                if (recKind != 1)
                {
                    lastRecKind = recKind;
                }
            }
            // 最後のファイルの伝票を保存する
            if (hasseiDenpyo.MeisaiCount > 0)
            {
                // The last slip is saved the same way as slips closed by a new header.
                if (addsze == 1)
                {
                    // 伝票消費税をパッチ
                    // パッチ当て対象は内税明細・伝票外税・明細外税
                    byte calc = CompanySetting.kzecal == 0 && (trdkbn == 0 || trdkbn == 1 || hasseiDenpyo.HeaderRec.keskbn == 1) ? (byte)1 : CompanySetting.kzecal;
                    hasseiDenpyo.CalcTotal(1, calc, torisakiRec.szehas, true, false);
                }

                if (!hasseiDenpyo.Save())
                {
                    SetError(EOSConvert.ERR_DATABASE_SAVE);
                }
                if (fastHanbaiRec == null)
                {
                    fastHanbaiRec = (HANBAIREC)hasseiDenpyo.HeaderRec.Clone();
                }
            }

            // 取引先追加情報
            SaveTorisakiAddInfo();
        }

        /// <summary>
        /// Turns CSV2 rows into saved slips. Every row is a detail line that also carries header
        /// items, and a new slip starts whenever the slip number column changes. Dates, branch
        /// code, product code, unit, sign and amounts are handled per row as in SaveAsHasseiData,
        /// with msttnk adding price lookup from the partner's product record.
        /// </summary>
        private void SaveAsHasseiDataCSV2(ProgressDialog progressDialog)
        {
            int i = 0;
            // The slip number column comes from the detail layout; without a 伝票番号 item nothing is
            // imported.
            for (; i < recordLayoutList[2].Count && recordLayoutList[2][i].itmnam != "伝票番号"; i++) ;
            // ありえない
            if (i == recordLayoutList[2].Count)
            {
                return;
            }
            int denpnoOffset = recordLayoutList[2][i].itmpos;

            torisakiAddInfo = new string[EOSConvert.MAXADDINFO];
            jcucod = 0;

            for (i = 0; i < rowList.Count; i++)
            {
                progressDialog.Value++;
                Row row = rowList[i];
                // Rows too short to hold the slip number column are skipped.
                if (row.fields.Length <= denpnoOffset)
                {
                    continue;
                }

                int denpno = int.Parse(row.fields[denpnoOffset]);
                // 伝票が途切れる場合
                if (hasseiDenpyo.MeisaiCount == 0 || denpno != hasseiDenpyo.HeaderRec.denpno)
                {
                    // The previous slip is saved with its branch add-info before the new one is
                    // cleared; branch slots are reset per slip, not per row.
                    if (hasseiDenpyo.MeisaiCount > 0)
                    {
                        if (addsze == 1)
                        {
                            // パッチ当て対象は内税明細・伝票外税・明細外税
                            byte calc = CompanySetting.kzecal == 0 && (trdkbn == 0 || trdkbn == 1 || hasseiDenpyo.HeaderRec.keskbn == 1) ? (byte)1 : CompanySetting.kzecal;
                            hasseiDenpyo.CalcTotal(1, calc, torisakiRec.szehas, true, false);
                        }

                        if (!hasseiDenpyo.Save())
                        {
                            SetError(EOSConvert.ERR_DATABASE_SAVE);
                        }
                        if (fastHanbaiRec == null)
                        {
                            fastHanbaiRec = (HANBAIREC)hasseiDenpyo.HeaderRec.Clone();
                        }
                        SaveSitenAddInfo(hasseiDenpyo.HeaderRec.stncod);
                        Thread.Sleep(100);
                    }

                    hasseiDenpyo.Clear(1, trdkbn, 0, DateTime.Today, UserSetting.WorkGroup, MyApplication.NullDate);
                    hasseiDenpyo.HeaderRec.tskcod = tskcod;
                    hasseiDenpyo.HeaderRec.hatkbn = 1;

                    // 支店追加情報
                    sitenAddInfo = new string[EOSConvert.MAXADDINFO];
                }

                HANBAIREC hanbaiRec = new HANBAIREC();
                // Biko is cleared per row so the remark merge in ConvertFromText starts from this
                // row's 備考 only.
                hasseiDenpyo.Biko = "";
                ConvertFromText(2, row.fields, hanbaiRec);

                // The sign flag is recomputed for every row because each row carries dnpkbn again.
                sgnflg = 0;
                for (int j = 0; j < hendkb.Length; j++)
                {
                    if (hendkb[j] == hasseiDenpyo.HeaderRec.dnpkbn)
                    {
                        sgnflg = 1;     // 数量・金額のマイナス符号
                        break;
                    }
                }

                if (trdkbn == 1)
                {
                    if (hasseiDenpyo.HeaderRec.jchhzk == MyApplication.NullDate)
                    {
                        hasseiDenpyo.HeaderRec.jchhzk = DateTime.Today;
                    }
                    hasseiDenpyo.HeaderRec.hizuke = hasseiDenpyo.HeaderRec.jchhzk;
                    if (hasseiDenpyo.HeaderRec.nouhzk == MyApplication.NullDate)
                    {
                        hasseiDenpyo.HeaderRec.nouhzk = hasseiDenpyo.HeaderRec.jchhzk;
                    }
                    hasseiDenpyo.HeaderRec.snohzk = hasseiDenpyo.HeaderRec.nouhzk;
                    // In this path jchhzk is cleared after it has been used for hizuke and nouhzk.
                    hasseiDenpyo.HeaderRec.jchhzk = MyApplication.NullDate;
                }
                else
                {
                    if (hasseiDenpyo.HeaderRec.nouhzk == MyApplication.NullDate)
                    {
                        hasseiDenpyo.HeaderRec.nouhzk = hasseiDenpyo.HeaderRec.hizuke == MyApplication.NullDate ? DateTime.Today : hasseiDenpyo.HeaderRec.hizuke;
                    }
                    if (hasseiDenpyo.HeaderRec.hizuke == MyApplication.NullDate)
                    {
                        hasseiDenpyo.HeaderRec.hizuke = hasseiDenpyo.HeaderRec.nouhzk;
                    }
                    hasseiDenpyo.HeaderRec.snohzk = hasseiDenpyo.HeaderRec.nouhzk;
                }

                if (stncnv == 1)
                {
                    // 汎用バージョンはマスタを調べる
                    string text = string.Format("select * from Siten where tskkbn = 1 and tskcod = '{0}' and msecod = {1}", EscapeSql(tskcod), hasseiDenpyo.HeaderRec.msecod);
                    sitenMst.OpenSqlDataReader(text);
                    SITENREC sitenRec = new SITENREC();
                    if (sitenMst.ReadSqlDataReader(sitenRec))
                    {
                        hasseiDenpyo.HeaderRec.stncod = sitenRec.stncod;
                    }
                    sitenMst.CloseSqlDataReader();
                }
                else
                {
                    // 送られてくるコードがこちらの管理コード
                    hasseiDenpyo.HeaderRec.stncod = (short)hasseiDenpyo.HeaderRec.msecod;
                }

                SYOHINREC syohinRec = new SYOHINREC();
                if (scdcnv == 1 || scdcnv == 2)
                {
                    // 副コードによる検索
                    string text = string.Format("select * from Syohin where {0} = '{1}'", scdcnv == 1 ? "shscod" : "shacod", EscapeSql(hanbaiRec.shncod));
                    syohinMst.OpenSqlDataReader(text);
                    if (syohinMst.ReadSqlDataReader(syohinRec))
                    {
                        hanbaiRec.shncod = syohinRec.shncod;
                    }
                    syohinMst.CloseSqlDataReader();
                }
                if (scdcnv == 3)
                {
                    // 相手先商品コード登録（取引先）による検索
                    string text = string.Format("select * from Tokusyo where tskkbn = 1 and tskcod = '{0}' and ashcod = '{1}'", EscapeSql(tskcod), EscapeSql(hanbaiRec.shncod));
                    tokusyoMst.OpenSqlDataReader(text);
                    TOKUSYOREC tokusyoRec = new TOKUSYOREC();
                    if (tokusyoMst.ReadSqlDataReader(tokusyoRec))
                    {
                        hanbaiRec.shncod = tokusyoRec.shncod;
                    }
                    tokusyoMst.CloseSqlDataReader();
                }
                // With msttnk 1 the unit price comes from the partner's product record and kingak
                // is recomputed from it before the sign and clearing steps below.
                if (msttnk == 1)
                {
                    TOKUSYOREC tokusyoRec = new TOKUSYOREC();
                    tokusyoMst.GetRecord(tokusyoRec, 1, tskcod, hanbaiRec.shncod);
                    hanbaiRec.tanka = tokusyoRec.tanka;
                    hanbaiRec.kingak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.tanka, torisakiRec.knghas);
                }

                if (taniArray != null)
                {
                    int kindex;
                    if (int.TryParse(hanbaiRec.tninam, out kindex))
                    {
                        if (kindex >= 0 && kindex < taniArray.Length)
                        {
                            hanbaiRec.tninam = GetLimitString(taniArray[kindex], 4);
                        }
                    }
                }

                if (sgnflg == 1)
                {
                    hanbaiRec.suryo *= -1;
                    hanbaiRec.kingak *= -1;
                }
                if (!clrjsu)
                {
                    hanbaiRec.jsuryo = hanbaiRec.suryo;
                }
                if (clrnsu)
                {
                    hanbaiRec.suryo = 0;
                    hanbaiRec.kingak = 0;
                }
                if (kngumu != true)
                {
                    hanbaiRec.kingak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.tanka, torisakiRec.knghas);
                }

                // 自動登録（生鮮マスタ）
                if (!syohinMst.GetRecord(syohinRec, hanbaiRec.shncod) && scdcnv == 4)
                {
                    syohinRec.shncod = hanbaiRec.shncod;
                    syohinRec.shnnam = hanbaiRec.shnnam;
                    syohinRec.kikaku = hanbaiRec.kikaku;
                    syohinRec.irisu = hanbaiRec.irisu;
                    syohinRec.tninam = hanbaiRec.tninam;
                    if (MyApplication.SpecialEdition != SpecialEdition.QUAVEFEN) {
                        syohinRec.utanka1 = hanbaiRec.tanka;
                        syohinRec.btanka = hanbaiRec.btanka;
                    }
                    syohinMst.InsertRecord(syohinRec);
                }

                if (hanbaiRec.optstr != string.Empty && hanbaiRec.shncod != string.Empty)
                {
                    TOKUSYOREC tokusyoRec = new TOKUSYOREC();
                    bool hasRecord = tokusyoMst.GetRecord(tokusyoRec, 1, tskcod, hanbaiRec.shncod);
                    if (tokusyoRec.ashcod != hanbaiRec.optstr)
                    {
                        tokusyoRec.tskkbn = 1;
                        tokusyoRec.tskcod = tskcod;
                        tokusyoRec.shncod = hanbaiRec.shncod;
                        tokusyoRec.ashcod = hanbaiRec.optstr;
                        tokusyoRec.tanka = hanbaiRec.tanka;
                        tokusyoRec.tnkmod = torisakiRec.tnkmod == 2 ? syohinRec.utkmod : torisakiRec.tnkmod;
                        tokusyoRec.btanka = hanbaiRec.btanka;
                        tokusyoRec.btkmod = torisakiRec.btkmod == 2 ? syohinRec.btkmod : torisakiRec.btkmod;
                        if (hasRecord)
                        {
                            tokusyoMst.UpdateRecord(tokusyoRec);
                        }
                        else
                        {
                            tokusyoMst.InsertRecord(tokusyoRec);
                        }
                    }
                }

                // 伝票を作成する
                hanbaiRec.szekbn = syohinRec.szekbn;
                // As in the fixed path, partner mode 2 defers to the product master, and cost
                // price, cost amount and tax come from the product master and hizuke.
                hanbaiRec.tnkmod = torisakiRec.tnkmod == 2 ? syohinRec.utkmod : torisakiRec.tnkmod;
                hanbaiRec.gtanka = MyApplication.GetGenkaTanka(syohinRec, hanbaiRec.hizuke);
                hanbaiRec.gkngak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.gtanka, 0);
                hanbaiRec.btkmod = torisakiRec.btkmod == 2 ? syohinRec.btkmod : torisakiRec.btkmod;
                MyApplication.SetSyohizei(hanbaiRec, hanbaiRec.hizuke, torisakiRec.szehas);
                hasseiDenpyo.MeisaiRecList.Add(hanbaiRec);
            }
            // The slip still open after the loop is saved, tax-patched first when addsze is 1, and
            // its branch add-info is stored.
            if (addsze == 1)
            {
                // 伝票消費税をパッチ
                // パッチ当て対象は内税明細・伝票外税・明細外税
                byte calc = CompanySetting.kzecal == 0 && (trdkbn == 0 || trdkbn == 1 || hasseiDenpyo.HeaderRec.keskbn == 1) ? (byte)1 : CompanySetting.kzecal;
                hasseiDenpyo.CalcTotal(1, calc, torisakiRec.szehas, true, false);
            }

            if (!hasseiDenpyo.Save())
            {
                SetError(EOSConvert.ERR_DATABASE_SAVE);
            }
            if (fastHanbaiRec == null)
            {
                fastHanbaiRec = (HANBAIREC)hasseiDenpyo.HeaderRec.Clone();
            }
            SaveSitenAddInfo(hasseiDenpyo.HeaderRec.stncod);

            // 取引先追加情報
            SaveTorisakiAddInfo();
        }

        /// <summary>
        /// Copies one record's fields into hasseiDenpyo.HeaderRec or hanbaiRec. Fixed fields match
        /// layout items by index; CSV2 fields match the item whose position equals the column
        /// index. Items without a dictionary entry are skipped except info slots, and any parse
        /// error is rethrown as ApplicationException prefixed with the item name. hanbaiRec may be
        /// null only when the record has no detail items.
        /// </summary>
        private void ConvertFromText(int recKind, string[] fields, HANBAIREC hanbaiRec)
        {
            string kiji = "";
            string biko = "";
            int fastGkingak = 0;
            byte signKbn = 0;
            for (int pos = 0; pos < fields.Length; pos++)
            {
                RECORDLAYOUT layout = null;
                // 形式が固定長の場合
                if (format == 0)
                {
                    // Fields and layout items have the same order here because ParseFields built
                    // the fields from this layout.
                    if (pos < recordLayoutList[recKind].Count)
                    {
                        layout = recordLayoutList[recKind][pos];
                    }
                }
                // 形式がＣＳＶ２の場合
                if (format == 2)
                {
                    // A CSV column without an item at that position is ignored.
                    int i = 0;
                    for (; i < recordLayoutList[recKind].Count && recordLayoutList[recKind][i].itmpos != pos; i++) ;
                    if (i < recordLayoutList[2].Count)
                    {
                        layout = recordLayoutList[recKind][i];
                    }
                }

                if (layout != null)
                {
                    CONVINFO convInfo = layout.convInfo;
                    // Items without a dictionary entry (予備, *literals, info slots) are only kept
                    // for info slots. Header records, and every row of a CSV2 file, copy them with
                    // trailing spaces trimmed.
                    if (convInfo == null)
                    {
                        // 受信ファイルに対応する情報がない場合はスルー
                        // ただし、取引先情報・店舗情報は文字列そのままコピー
                        if (recKind == 0 || recKind == 1 || format == 2)
                        {
                            // Stored with trailing spaces removed; only header records and CSV2
                            // rows fill these slots.
                            if (layout.itmnam == "取引先情報")
                            {
                                torisakiAddInfo[layout.infoIndex] = fields[pos].TrimEnd();
                            }
                            if (layout.itmnam == "店舗情報")
                            {
                                sitenAddInfo[layout.infoIndex] = fields[pos].TrimEnd();
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            switch (convInfo.itmnam)
                            {
                                case "伝票番号":
                                    hasseiDenpyo.HeaderRec.denpno = int.Parse(fields[pos]);
                                    break;
                                // Only digit characters are kept, so "A-012" gives 12; a field
                                // without digits leaves msecod unchanged.
                                case "店コード":
                                    string text = "";
                                    for (int i = 0; i < fields[pos].Length; i++)
                                    {
                                        if (!char.IsDigit(fields[pos][i]))
                                        {
                                            continue;
                                        }
                                        text += new string(fields[pos][i], 1);
                                    }
                                    if (text != string.Empty)
                                    {
                                        hasseiDenpyo.HeaderRec.msecod = int.Parse(text);
                                    }
                                    break;
                                case "分類コード":
                                    hasseiDenpyo.HeaderRec.buncod = short.Parse(fields[pos]);
                                    break;
                                case "伝票区分":
                                    hasseiDenpyo.HeaderRec.dnpkbn = byte.Parse(fields[pos]);
                                    break;
                                case "発注日":
                                    hasseiDenpyo.HeaderRec.jchhzk = GetDateTime(fields[pos]);
                                    break;
                                case "納品日":
                                    hasseiDenpyo.HeaderRec.nouhzk = GetDateTime(fields[pos]);
                                    break;
                                case "計上日":
                                    hasseiDenpyo.HeaderRec.hizuke = GetDateTime(fields[pos]);
                                    break;
                                case "取引先コード":
                                    jcucod = int.Parse(fields[pos]);
                                    break;
                                case "取引先名":
                                    GetLimitString(fields[pos], 40);
                                    break;
                                case "発注店舗名":
                                    GetLimitString(fields[pos], 20);
                                    break;
                                case "便番号":
                                    hasseiDenpyo.HeaderRec.binnum = short.Parse(fields[pos]);
                                    break;
                                case "発注区分":
                                    hasseiDenpyo.HeaderRec.hatkbn = byte.Parse(fields[pos]);
                                    break;
                                case "データ区分":
                                    hasseiDenpyo.HeaderRec.datkbn = byte.Parse(fields[pos]);
                                    break;
                                // The sign only affects 数量, 原価金額 and 売価金額 items that come after
                                // this item in field order; the save methods may negate again
                                // through sgnflg.
                                case "符号フラグ":
                                    signKbn = byte.Parse(fields[pos]);
                                    break;
                                case "伝票形式":
                                    hasseiDenpyo.HeaderRec.dentyp = byte.Parse(fields[pos]);
                                    break;
                                // 記事 and 備考 are limited to 60 bytes; 備考１ and 備考２ are kept locally
                                // and merged into Biko after the loop.
                                case "記事":
                                    hasseiDenpyo.Kiji = GetLimitString(fields[pos], 60);
                                    break;
                                case "備考":
                                    hasseiDenpyo.Biko = GetLimitString(fields[pos], 60);
                                    break;
                                case "備考１":
                                    kiji = GetLimitString(fields[pos], 60);
                                    break;
                                case "備考２":
                                    biko = GetLimitString(fields[pos], 60);
                                    break;
                                case "伝票行番号":
                                    // Only checked to be numeric; the value is not stored.
                                    short.Parse(fields[pos]);
                                    break;
                                case "相手先商品コード":
                                    hanbaiRec.optstr = GetLimitString(fields[pos], 16);
                                    break;
                                case "商品コード":
                                    hanbaiRec.shncod = GetLimitString(fields[pos], 16);
                                    break;
                                // Several 商品名 items are appended in layout order, trailing spaces
                                // included, so "ABC  " and "DEF" give "ABC  DEF"; the result is
                                // cut to 40 bytes after the loop.
                                case "商品名":
                                    // 商品名が複数の項目に分割される場合があるので連結する
                                    hanbaiRec.shnnam += fields[pos];
                                    break;
                                case "規格":
                                    hanbaiRec.kikaku = GetLimitString(fields[pos], 16);
                                    break;
                                // Type 9 values are divided by ten once per decimal digit, so
                                // "001250" with pointp 2 gives 12.5.
                                case "入数":
                                    hanbaiRec.irisu = decimal.Parse(fields[pos]);
                                    if (layout.itmtyp == '9')
                                    {
                                        for (int i = 0; i < layout.pointp; i++)
                                            hanbaiRec.irisu /= MAXADDINFO;
                                    }
                                    break;
                                case "発注単位数":
                                    // hakosu is an integer, so the division truncates: "125" with
                                    // pointp 1 gives 12.
                                    hanbaiRec.hakosu = int.Parse(fields[pos]);
                                    if (layout.itmtyp == '9')
                                    {
                                        for (int i = 0; i < layout.pointp; i++)
                                            hanbaiRec.hakosu /= MAXADDINFO;
                                    }
                                    break;
                                case "単位":
                                    hanbaiRec.tninam = GetLimitString(fields[pos], 4);
                                    break;
                                case "数量":
                                    hanbaiRec.suryo = decimal.Parse(fields[pos]);
                                    if (layout.itmtyp == '9')
                                    {
                                        for (int i = 0; i < layout.pointp; i++)
                                            hanbaiRec.suryo /= MAXADDINFO;
                                    }
                                    if (signKbn == 1)
                                    {
                                        hanbaiRec.suryo *= -1;
                                    }
                                    break;
                                // Ordered and missing quantities are not read on receive; jsuryo
                                // is set by the save methods instead.
                                case "受注数量":
                                    break;
                                case "欠品数量":
                                    break;
                                case "原価単価":
                                    hanbaiRec.tanka = decimal.Parse(fields[pos]);
                                    if (layout.itmtyp == '9')
                                    {
                                        for (int i = 0; i < layout.pointp; i++)
                                            hanbaiRec.tanka /= MAXADDINFO;
                                    }
                                    break;
                                case "原価金額":
                                    hanbaiRec.kingak = int.Parse(fields[pos]);
                                    if (signKbn == 1)
                                    {
                                        hanbaiRec.kingak *= -1;
                                    }
                                    break;
                                case "売価単価":
                                    hanbaiRec.btanka = decimal.Parse(fields[pos]);
                                    if (layout.itmtyp == '9')
                                    {
                                        for (int i = 0; i < layout.pointp; i++)
                                            hanbaiRec.btanka /= MAXADDINFO;
                                    }
                                    break;
                                case "売価金額":
                                    fastGkingak = int.Parse(fields[pos]);
                                    if (signKbn == 1)
                                    {
                                        fastGkingak *= -1;
                                    }
                                    break;
                                case "摘要":
                                    hanbaiRec.tekiyo = GetLimitString(fields[pos], 12);
                                    break;
                                case "伝票行数":
                                    short.Parse(fields[pos]);
                                    break;
                                case "伝票合計原価金額":
                                    int.Parse(fields[pos]);
                                    break;
                                case "伝票合計売価金額":
                                    int.Parse(fields[pos]);
                                    break;
                                case "センター利用区分":
                                    hasseiDenpyo.HeaderRec.ctruse = byte.Parse(fields[pos]);
                                    break;
                                // Dictionary items without a case here, such as send-only
                                // sub-codes, raise an error when used in a receive layout.
                                default:
                                    throw new ApplicationException("定義されていません");
                            }
                        }
                        catch (Exception e)
                        {
                            throw new ApplicationException(string.Format("({0}){1}", convInfo.itmnam, e.Message));
                        }
                    }
                }
            }

            if (hanbaiRec != null)
            {
                hanbaiRec.shnnam = GetLimitString(hanbaiRec.shnnam, 40);
            }
            // Joins 備考１, the existing Biko and 備考２ with single spaces between non-empty parts and
            // cuts the result to 60 bytes; "A", "" and "B" give "A B".
            if (kiji != string.Empty || biko != string.Empty)
            {
                string text = kiji;
                if (text != string.Empty && hasseiDenpyo.Biko != string.Empty)
                {
                    text += " ";
                }
                text += hasseiDenpyo.Biko;
                if (text != string.Empty && biko != string.Empty)
                {
                    text += " ";
                }
                text += biko;
                hasseiDenpyo.Biko = GetLimitString(text, 60);
            }
        }

        /// <summary>
        /// Appends the imported rows to R{tskcod}.txt in the EOS folder. Fixed rows are written as
        /// their bytes decoded as Shift_JIS; CSV2 rows are written as their fields each followed by
        /// a tab. SetDenpyo reads this file back.
        /// </summary>
        private void SaveDailyFile()
        {
            // ここでEOSフォルダのファイル状態管理もする
            string eosFolderName = Path.Combine(UserSetting.ApplicationFolder, "EOS");
            // The folder is created when missing, and CreateDirectory does nothing when it exists.
            Directory.CreateDirectory(eosFolderName);

            string fileName = Path.Combine(eosFolderName, String.Format("R{0}.txt", tskcod));
            if (File.Exists(fileName))
            {
                // 日付が変わっていたら削除
                if (File.GetLastWriteTime(fileName).Date != DateTime.Today)
                {
                    // A file last written on an earlier day is deleted first, so the file only
                    // holds today's imports.
                    File.Delete(fileName);
                }
            }

            using (StreamWriter writer = new StreamWriter(fileName, true, sjisEncoding))
            {
                for (int i = 0; i < rowList.Count; i++)
                {
                    if (format == 0)
                    {
                        writer.WriteLine(this.sjisEncoding.GetString(rowList[i].bytes));
                    }
                    if (format == 2)
                    {
                        foreach (string field in rowList[i].fields)
                        {
                            writer.Write(field + "\t");
                        }
                        writer.WriteLine();
                    }
                }
            }
        }

        // byte配列をJIS文字に変換
        private void ebc2jis(byte[] bytes)
        {
            // Replaces each byte in place by the jis table entry at its value.
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = jis[(int)bytes[i]];
            }
        }

        // byte配列をEBCDIC文字に変換
        private void jis2ebc(byte[] bytes)
        {
            // Replaces each byte in place by the ebc table entry at its value.
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = ebc[(int)bytes[i]];
            }
        }

        /// <summary>
        /// Removes trailing whitespace, then returns the longest prefix whose Shift_JIS length is
        /// at most maxByteCount. With a limit of 4 bytes, three double-byte characters (6 bytes)
        /// give the first two; an empty result is returned when not even one character fits.
        /// </summary>
        private string GetLimitString(string text, int maxByteCount)
        {
            text = text.TrimEnd();
            for (int i = text.Length; i > 0; i--)
            {
                if (sjisEncoding.GetByteCount(text.Substring(0, i)) <= maxByteCount)
                {
                    if (i == text.Length)
                    {
                        return text;
                    }
                    else
                    {
                        return text.Substring(0, i);
                    }
                }
            }
            return "";
        }


        // 日付フォーマットの則ったテキストをDateTime型に変換
        private DateTime GetDateTime(string text)
        {
            // Hyphens are removed first. Six characters are read as yyMMdd, in the invariant
            // culture or, for nenmod 1, in the Japanese-calendar culture; all zeros give NullDate;
            // any other length is read as yyyyMMdd. Invalid text throws from ParseExact.
            text = text.Replace("-", "");
            if (text.Length == 6)
            {
                if (text == "000000")
                {
                    return MyApplication.NullDate;
                }
                if (nenmod == 0)
                {
                    return DateTime.ParseExact(text, "yyMMdd", CultureInfo.InvariantCulture);
                }
                else
                {
                    return DateTime.ParseExact(text, "yyMMdd", this.culture);
                }
            }
            else
            {
                if (text == "00000000")
                {
                    return MyApplication.NullDate;
                }
                return DateTime.ParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture);
            }
        }

        // 伝票ヘッダを取引先追加情報に保存する
        private void SaveTorisakiAddInfo()
        {
            // Merges this import's partner slots into the stored eosinf: each slot takes the new
            // value when set, else the stored one, joined with tabs and trailing tabs removed.
            // Stored "a\tb" with a new slot 2 of "c" gives "a\tc". The record is updated only when
            // jcucod is set or the result is non-empty, and the last slip's value wins within one
            // import.
            TORISAKIREC torisakiRec = new TORISAKIREC();
            if (torisakiMst.GetRecord(torisakiRec, 1, tskcod))
            {
                string[] oldTorisakiAddInfo = new string[EOSConvert.MAXADDINFO];
                if (torisakiRec.eosinf != string.Empty)
                {
                    string[] values = torisakiRec.eosinf.Split(new char[] { '\t' });
                    for (int i = 0; i < values.Length; i++)
                    {
                        oldTorisakiAddInfo[i] = values[i];
                    }
                }

                // 今回受信分のみを保存する
                string addinf = "";
                // Every slot writes a tab, even when empty, so values keep their slot positions;
                // only the trailing tabs are trimmed.
                for (int i = 0; i < EOSConvert.MAXADDINFO; i++)
                {
                    if (torisakiAddInfo[i] != null)
                    {
                        addinf += torisakiAddInfo[i];
                    }
                    else if (oldTorisakiAddInfo[i] != null)
                    {
                        addinf += oldTorisakiAddInfo[i];
                    }
                    addinf += "\t";
                }
                addinf = addinf.TrimEnd(new char[] { '\t' });

                if (jcucod != 0 || addinf != string.Empty)
                {
                    if (jcucod != 0)
                    {
                        torisakiRec.jcucod = jcucod;
                    }
                    torisakiRec.eosinf = addinf;
                    torisakiMst.UpdateRecord(torisakiRec);
                }
            }
        }

        // 支店追加情報を保存
        private void SaveSitenAddInfo(short stncod)
        {
            // Same merge as SaveTorisakiAddInfo for the branch record of tskcod and stncod; when
            // no branch record exists a new one is inserted with just these keys and the add-info.
            SITENREC sitenRec = new SITENREC();
            sitenMst.GetRecord(sitenRec, 1, tskcod, stncod);
            string[] oldSitenAddInfo = new string[EOSConvert.MAXADDINFO];
            if (sitenRec.eosinf != string.Empty)
            {
                string[] values = sitenRec.eosinf.Split(new char[] { '\t' });
                for (int i = 0; i < values.Length; i++)
                {
                    oldSitenAddInfo[i] = values[i];
                }
            }

            // 今回受信分のみを保存する
            string addinf = "";
            for (int i = 0; i < EOSConvert.MAXADDINFO; i++)
            {
                if (sitenAddInfo[i] != null)
                {
                    addinf += sitenAddInfo[i];
                }
                else if (oldSitenAddInfo[i] != null)
                {
                    addinf += oldSitenAddInfo[i];
                }
                addinf += "\t";
            }
            addinf = addinf.TrimEnd(new char[] { '\t' });

            if (addinf != string.Empty)
            {
                if (sitenMst.GetRecord(sitenRec, 1, tskcod, stncod))
                {
                    sitenRec.eosinf = addinf;
                    sitenMst.UpdateRecord(sitenRec);
                }
                else
                {
                    sitenRec.tskkbn = 1;
                    sitenRec.tskcod = tskcod;
                    sitenRec.stncod = stncod;
                    sitenRec.eosinf = addinf;
                    sitenMst.InsertRecord(sitenRec);
                }
            }
        }

        /// <summary>
        /// 256-entry lookup used by ebc2jis, indexed by the source byte value.
        /// </summary>
        private byte[] jis = new byte[256]
        {
		32,1,2,3,156,9,134,127,151,141,142,11,12,13,14,15,
		16,17,18,19,157,10,8,135,24,25,146,143,28,29,30,31,
		128,129,130,131,132,133,23,27,136,137,138,139,140,5,6,7,
		144,145,22,147,148,149,150,4,152,153,154,155,20,21,158,26,
		32,161,162,163,164,165,166,167,168,169,91,46,60,40,43,33,
		38,170,171,172,173,174,175,97,176,98,93,92,42,41,59,94,
		45,47,99,100,101,102,103,104,105,106,124,44,37,95,62,63,
		107,108,109,110,111,112,113,114,115,96,58,35,64,39,61,34,
		116,177,178,179,180,181,182,183,184,185,186,117,187,188,189,190,
		191,192,193,194,195,196,197,198,199,200,201,118,119,202,203,204,
		120,126,205,206,207,208,209,210,211,212,213,121,214,215,216,217,
		122,160,224,225,226,227,228,229,230,231,218,219,220,221,222,223,
		123,65,66,67,68,69,70,71,72,73,232,233,234,235,236,237,
		125,74,75,76,77,78,79,80,81,82,238,239,240,241,242,243,
		36,159,83,84,85,86,87,88,89,90,244,245,246,247,248,249,
		48,49,50,51,52,53,54,55,56,57,250,251,252,253,254,255
        };

        /// <summary>
        /// 256-entry lookup used by jis2ebc, indexed by the source byte value.
        /// </summary>
        private byte[] ebc = new byte[256]
        {
		0,1,2,3,55,45,46,47,22,5,21,11,12,13,14,15,
        16,17,18,19,60,61,50,38,24,25,63,39,28,29,30,31,
		64,79,127,123,224,108,80,125,77,93,92,78,107,96,75,97,
		240,241,242,243,244,245,246,247,248,249,122,94,76,126,110,111,
		124,193,194,195,196,197,198,199,200,201,209,210,211,212,213,214,
		215,216,217,226,227,228,229,230,231,232,233,74,91,90,95,109,
		121,87,89,98,99,100,101,102,103,104,105,112,113,114,115,116,
		117,118,119,120,128,139,155,156,160,171,176,192,106,208,161,7,
		32,33,34,35,36,37,6,23,40,41,42,43,44,9,10,27,
        48,49,26,51,52,53,54,8,56,57,58,59,4,20,62,225,
        177,65,66,67,68,69,70,71,72,73,81,82,83,84,85,86,
		88,129,130,131,132,133,134,135,136,137,138,140,141,142,143,144,
		145,146,147,148,149,150,151,152,153,154,157,158,159,162,163,164,
		165,166,167,168,169,170,172,173,174,175,186,187,188,189,190,191,
		178,179,180,181,182,183,184,185,202,203,204,205,206,207,218,219,
		220,221,222,223,234,235,236,237,238,239,250,251,252,253,254,255
        };

        // 受信レイアウトの辞書・レイアウト
        CONVINFO[] convInfoList = new CONVINFO[]{
		    new CONVINFO("伝票番号", typeof(int), 0, true, true),
		    new CONVINFO("店コード", typeof(int), 0, true, true),
		    new CONVINFO("分類コード", typeof(short), 0, true, true),
		    new CONVINFO("伝票区分", typeof(byte), 0, true, true),
		    new CONVINFO("データ作成日", typeof(DateTime), 0, true, true),
		    new CONVINFO("データ作成時刻", typeof(string), 0, true, true),
		    new CONVINFO("発注日", typeof(DateTime), 0, true, true),
		    new CONVINFO("納品日", typeof(DateTime), 0, true, true),
		    new CONVINFO("指定納品日", typeof(DateTime), 0, true, true),
		    new CONVINFO("計上日", typeof(DateTime), 0, true, true),
		    new CONVINFO("取引先コード", typeof(int), 0, true, true),
		    new CONVINFO("取引先名", typeof(string), 40, true, true),
		    new CONVINFO("発注店舗名", typeof(string), 20, true, true),
		    new CONVINFO("便番号", typeof(short), 0, true, true),
		    new CONVINFO("発注区分", typeof(byte), 0, true, true),
		    new CONVINFO("データ区分", typeof(byte), 0, true, true),
		    new CONVINFO("符号フラグ", typeof(byte), 0, true, true),
		    new CONVINFO("伝票形式", typeof(byte), 0, true, true),
		    new CONVINFO("記事", typeof(string), 48, true, true),
		    new CONVINFO("備考", typeof(string), 48, true, true),
		    new CONVINFO("備考１", typeof(string), 48, true, true),
		    new CONVINFO("備考２", typeof(string), 48, true, true),
		    new CONVINFO("伝票行番号", typeof(short), 0, true, true),
		    new CONVINFO("商品コード", typeof(string), 16, true, true),
		    new CONVINFO("商品副コード１", typeof(string), 16, false, true),
		    new CONVINFO("商品副コード２", typeof(string), 16, false, true),
		    new CONVINFO("相手先商品コード", typeof(string), 16, false, true),
		    new CONVINFO("商品名", typeof(string), 32, true, true),
		    new CONVINFO("規格", typeof(string), 16, true, true),
		    new CONVINFO("入数", typeof(int), 3, true, true),
		    new CONVINFO("発注単位数", typeof(int), 0, true, true),
		    new CONVINFO("納品単位数", typeof(int), 0, false, true),
		    new CONVINFO("単位", typeof(string), 4, true, true),
     	    new CONVINFO("数量", typeof(int), 3, true, true),
		    new CONVINFO("受注数量", typeof(int), 3, false, true),
		    new CONVINFO("欠品数量", typeof(int), 3, false, true),
		    new CONVINFO("原価単価", typeof(int), 2, true, true),
		    new CONVINFO("原価金額", typeof(int), 0, true, true),
		    new CONVINFO("売価単価", typeof(int), 2, true, true),
		    new CONVINFO("売価金額", typeof(int), 0, true, true),
		    new CONVINFO("摘要", typeof(string), 12, true, true),
		    new CONVINFO("伝票行数", typeof(short), 0, true, true),
		    new CONVINFO("伝票合計原価金額", typeof(int), 0, true, true),
		    new CONVINFO("伝票合計売価金額", typeof(int), 0, true, true),
		    new CONVINFO("伝票種別", typeof(string), 1, false, true),
		    new CONVINFO("発注有無区分", typeof(string), 1, false, true),
		    new CONVINFO("返品理由コード", typeof(string), 2, false, true),
		    new CONVINFO("仕入返品区分", typeof(string), 1, false, true),
		    new CONVINFO("センター利用区分", typeof(byte), 0, true, true),
		    new CONVINFO("欠品区分", typeof(string), 2, false, true),
		    new CONVINFO("店舗区分", typeof(string), 1, false, true),
		};

        /// <summary>
        /// Every text conversion here, files, fields and byte limits, uses Shift_JIS.
        /// </summary>
        Encoding sjisEncoding = Encoding.GetEncoding("Shift_JIS");
        /// <summary>
        /// The constructor sets a Japanese calendar on this culture, so "yy" formats and parses era
        /// years when nenmod is 1.
        /// </summary>
        CultureInfo culture = new CultureInfo("ja-JP", false);

        public EOSConvert()
        {
            culture.DateTimeFormat.Calendar = new JapaneseCalendar();
        }

        // 出力レイアウト情報をファイルから読込み
        public void LoadLayout(string fileName, bool export)
        {
            // Loads a layout script and resets all settings to their defaults first: record
            // lengths 256 for the header and 255 for the others, one record per block, CR and LF
            // on, branch-code conversion on. Text after an apostrophe is dropped, even inside
            // quotes, then each line is tokenised. "[ name ]" lines select a section; lines in the
            // format section set the fields, and lines in the five record sections add items. A
            // missing file throws without a line number.
            this.export = export;

            if (!File.Exists(fileName))
            {
                throw new ApplicationException(fileName + "は存在しません");
            }

            datnam = "";
            format = 0;
            sttlin = 0;
            reclen = new int[] { 256, 255, 255, 255, 255 };
            block = 1;
            code = 0;
            cr = true;
            lf = true;
            recId = new byte[5];
            nenmod = 0;
            stncnv = 1;
            scdcnv = 0;
            msttnk = 0;
            syaId = 0;
            syapos = 0;
            syalen = 0;
            syacod = 0;
            clrjsu = false;
            clrnsu = false;
            hendkb = new int[] { };
            kngumu = false;
            addsze = 0;
            dt2pos = 0;
            dt2len = 0;
            option = 0;
            taniArray = null;
            recordLayoutList = new List<RECORDLAYOUT>[5];
            patch = new bool[5];
            positionOffset = 0;
            for (int k = 0; k < 5; k++) {
                recordLayoutList[k] = new List<RECORDLAYOUT>();
            }

            string[] sections = { "ファイル形式", "ヘッダレコード定義", "ヘッダレコード２定義", "明細レコード定義", "明細レコード２定義", "トレーラレコード定義" };

            string[] lines = File.ReadAllLines(fileName, sjisEncoding);
            // ヘッダの区分
            int reckbn = -1;
            // lineIndex stays at the last line read so SetError can report it.
            lineIndex = 0;
            for (; lineIndex < lines.Length; lineIndex++)
            {
                string line = lines[lineIndex];

                int cmtptr = line.IndexOf('\'');  // 行内にアポストロフィがあったら
                if (cmtptr >= 0)
                {
                    line = line.Substring(0, cmtptr);//アポストロフィ以降はコメントとして除去
                }

                List<string> tokens = GetToken(line);
                if (tokens.Count == 0) //アポストロフィのある行などの処理
                {
                    continue;
                }
                // A section line gives exactly three tokens, e.g. "[ 明細レコード定義 ]"; an unknown name
                // is a syntax error.
                if (tokens.Count == 3 && tokens[0] == "[" && tokens[2] == "]")
                {
                    int i = 0;
                    for (; i < sections.Length && tokens[1] != sections[i]; i++) ;
                    if (i == sections.Length)
                    {
                        //在りえない区分
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    // reckbn is 0 for the format section and 1 to 5 for record sections, which map
                    // to recordLayoutList index reckbn - 1.
                    reckbn = i;
                    continue;
                }
                if (reckbn == -1)
                {
                    //区分があるべきところにないスクリプトは異常
                    SetError(EOSConvert.ERR_SYNTAX);
                }
                // Lines before the first section were rejected above, so reckbn is at least 0
                // here.
                if (reckbn == 0)
                {
                    SetFormatSection(tokens);
                    continue;
                }
                //それ以外の区分の処理
                SetLayoutSection(reckbn - 1, tokens);
            }

            // レコード定義からパッチ定義を取得
            for (int i = 0; i < 5; i++)
            {
                // A record kind needs patching when it has an item whose type uses the other
                // encoding than the file: E items in ASCII files, or A and J items in EBCDIC
                // files.
                foreach (RECORDLAYOUT layout in recordLayoutList[i])
                {
                    if (code == 0 && layout.itmtyp == 'E' || code == 1 && (layout.itmtyp == 'A' || layout.itmtyp == 'J'))
                    {
                        patch[i] = true;
                        break;
                    }
                }
            }

            // The company code position is shifted like item positions, so it indexes the record
            // after the offset is removed.
            if (positionOffset > 0)
            {
                syapos -= positionOffset;
            }
        }

        // ひとつの文字列をトークンに分割する
        private List<string> GetToken(string text)
        {
            // Splits one script line into tokens: '[', ']' and '=' are single tokens, a
            // double-quoted string becomes one token without its quotes, and other text runs until
            // whitespace, an apostrophe, a bracket or '='. "レコード長=128" gives three tokens. A quote
            // without a closing quote throws.
            List<string> tokens = new List<string>();
            int idx = 0;
            while (idx < text.Length)
            {
                char c = text[idx];
                // 空要素は飛ばす
                if (c == ' ' || c == '\t' || c == '\r' || c == '\n')
                {
                    idx++;
                    continue;
                }
                // コメント以降は無視
                if (c == '\'')
                {
                    break;
                }
                // 区分
                if (c == '[' || c == ']' || c == '=')
                {
                    tokens.Add(new string(c, 1));
                    idx++;
                    continue;
                }
                // "で括られている文字
                int ptr = idx + 1;
                if (c == '"')
                {
                    for (; ptr < text.Length; ptr++)
                    {
                        c = text[ptr];
                        if (c == '"')
                        {
                            break;
                        }
                    }
                    if (ptr == text.Length)
                    {
                        SetError(ERR_STR);
                    }
                    tokens.Add(text.Substring(idx + 1, ptr - idx - 1));
                    idx = ptr + 1;
                    continue;
                }
                // 区切り文字までをひとつのトークンとする
                while (ptr < text.Length)
                {
                    c = text[ptr];
                    // 区切り文字 space / tab / アポストロフィ / CR / LF
                    // ['] / [ ] / [=]が続いた場合は、上記リストに加える
                    if (c == '\'' || c == ' ' || c == '\t' || c == '\r' || c == '\n' || c == '[' || c == ']' || c == '=')
                    {
                        break;
                    }
                    ptr++;
                }
                tokens.Add(text.Substring(idx, ptr - idx));
                idx = ptr;
            }

            return tokens;
        }

        // 全体設定を解釈
        private void SetFormatSection(List<string> tokens)
        {
            // Every line must be "key = value"; 社コード instead needs six tokens: key, '=',
            // identifier, position, length and code.
            if ((tokens[0] != "社コード" && tokens.Count != 3) || (tokens[0] == "社コード" && tokens.Count != 6) || tokens[1] != "=")
            {
                SetError(EOSConvert.ERR_SYNTAX);
            }
            switch (tokens[0])
            {
                case "データ名":
                    datnam = tokens[2];
                    break;
                case "ファイル形式":
                    if (String.Compare(tokens[2], "JCA", true) == 0)
                        format = 0;
                    else if (String.Compare(tokens[2], "CSV1", true) == 0)
                        format = 1;
                    else if (String.Compare(tokens[2], "CSV2", true) == 0)
                        format = 2;
                    else
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "レコード長":
                    int len;
                    if (!int.TryParse(tokens[2], out len))
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    // Lengths below 20 are rejected.
                    if (len < 20)
                        SetError(EOSConvert.ERR_SYNTAX);
                    // Only this key sets the header-2 and detail-2 lengths; the other length keys
                    // set the header, detail or trailer length alone, so they must follow it to
                    // override it.
                    for (int i = 0; i < 5; i++)
                        reclen[i] = len;
                    break;
                case "ヘッダレコード長":
                    if (!int.TryParse(tokens[2], out len))
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    if (len < 20)
                        SetError(EOSConvert.ERR_SYNTAX);
                    reclen[0] = len;
                    break;
                case "明細レコード長":
                    if (!int.TryParse(tokens[2], out len))
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    if (len < 20)
                        SetError(EOSConvert.ERR_SYNTAX);
                    reclen[2] = len;
                    break;
                case "トレーラレコード長":
                    if (!int.TryParse(tokens[2], out len))
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    if (len < 20)
                        SetError(EOSConvert.ERR_SYNTAX);
                    reclen[4] = len;
                    break;
                case "ブロッキング数":
                    // The count must be 1 to MAXADDINFO.
                    if (!int.TryParse(tokens[2], out block))
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    if (block < 1 || block > EOSConvert.MAXADDINFO)
                        SetError(EOSConvert.ERR_SYNTAX);
                    break;
                case "コード種別":
                    if (String.Compare(tokens[2], "ASCII", true) == 0)
                        code = 0;
                    else if (String.Compare(tokens[2], "EBCDIC", true) == 0)
                        code = 1;
                    else
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "ＣＲ文字":
                    if (String.Compare(tokens[2], "無し", true) == 0)
                        cr = false;
                    else if (String.Compare(tokens[2], "有り", true) == 0)
                        cr = true;
                    else
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "ＬＦ文字":
                    if (String.Compare(tokens[2], "無し", true) == 0)
                        lf = false;
                    else if (String.Compare(tokens[2], "有り", true) == 0)
                        lf = true;
                    else
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "ヘッダレコード区分":
                    // Only the first Shift_JIS byte of the value is kept as the record identifier.
                    recId[0] = sjisEncoding.GetBytes(tokens[2])[0];
                    break;
                case "ヘッダレコード２区分":
                    recId[1] = sjisEncoding.GetBytes(tokens[2])[0];
                    break;
                case "明細レコード区分":
                    recId[2] = sjisEncoding.GetBytes(tokens[2])[0];
                    break;
                case "明細レコード２区分":
                    recId[3] = sjisEncoding.GetBytes(tokens[2])[0];
                    break;
                case "トレーラレコード区分":
                    recId[4] = sjisEncoding.GetBytes(tokens[2])[0];
                    break;
                case "年度表記":
                    if (String.Compare(tokens[2], "西暦", true) == 0)
                        nenmod = 0;
                    else if (String.Compare(tokens[2], "和暦", true) == 0)
                        nenmod = 1;
                    else
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "支店コード変換":
                    if (String.Compare(tokens[2], "無し", true) == 0)
                        stncnv = 0;
                    else if (String.Compare(tokens[2], "有り", true) == 0)
                        stncnv = 1;
                    else
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "商品コード変換":
                    if (String.Compare(tokens[2], "無し", true) == 0)
                        scdcnv = 0;
                    else if (String.Compare(tokens[2], "副コード１", true) == 0)
                        scdcnv = 1;
                    else if (String.Compare(tokens[2], "副コード２", true) == 0)
                        scdcnv = 2;
                    else if (String.Compare(tokens[2], "相手先商品コード", true) == 0)
                        scdcnv = 3;
                    else if (String.Compare(tokens[2], "自動登録", true) == 0)
                        scdcnv = 4;
                    else
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "単価自動設定":
                    if (String.Compare(tokens[2], "無し", true) == 0)
                        msttnk = 0;
                    else if (String.Compare(tokens[2], "有り", true) == 0)
                        msttnk = 1;
                    else
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "単位変換":
                    // Comma-separated names; a name's index in this list is what the file carries.
                    taniArray = tokens[2].Split(new char[] { ',' });
                    break;
                case "社コード":
                    // The identifier must equal a record identifier defined earlier in this
                    // section, and position + length must be below that record's length, so record
                    // identifiers and lengths have to come before this key.
                    syaId = sjisEncoding.GetBytes(tokens[2])[0];
                    if (!int.TryParse(tokens[3], out syapos) || !int.TryParse(tokens[4], out syalen) || !int.TryParse(tokens[5], out syacod))
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    int k = 0;
                    for (; k < 5 && syaId != recId[k]; k++) ;
                    if (k == 5)
                    {
                        SetError(EOSConvert.ERR_SYAID);
                    }
                    if (syapos + syalen >= reclen[k])
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "オプション仕様":
                    if (!int.TryParse(tokens[2], out option))
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "開始行":
                    if (!int.TryParse(tokens[2], out sttlin))
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "レコード先頭位置":
                    if (!int.TryParse(tokens[2], out positionOffset))
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                case "受注数量":
                    // Only the value 0 sets the clear flag; any other value leaves the default of
                    // no clearing.
                    if (tokens[2] == "0")
                    {
                        clrjsu = true;
                    }
                    break;
                case "納品数量":
                    if (tokens[2] == "0")
                    {
                        clrnsu = true;
                    }
                    break;
                case "返品値引伝票区分":
                    // A comma-separated list of positive slip kinds, e.g. "2,3"; an empty or
                    // non-numeric entry is a syntax error.
                    string[] lames = tokens[2].Split(new char[] { ',' });
                    hendkb = new int[lames.Length];
                    for (int i = 0; i < lames.Length; i++)
                    {
                        if (!int.TryParse(lames[i], out hendkb[i]) || hendkb[i] <= 0)
                        {
                            SetError(EOSConvert.ERR_SYNTAX);
                        }
                    }
                    break;
                case "伝票消費税追加":
                    if (String.Compare(tokens[2], "無し", true) == 0)
                        addsze = 0;
                    else if (String.Compare(tokens[2], "有り", true) == 0)
                        addsze = 1;
                    else
                    {
                        SetError(EOSConvert.ERR_SYNTAX);
                    }
                    break;
                default:
                    SetError(EOSConvert.ERR_SYNTAX);
                    break;
            }
        }

        // レイアウト定義を解釈
        private void SetLayoutSection(int reckbn, List<string> tokens)
        {
            // Each item line has five tokens: name, type, position, length and decimal digits,
            // e.g. "数量 9 50 6 1".
            if (tokens.Count != 5)
            {
                SetError(EOSConvert.ERR_SYNTAX);
            }

            // Any 原価金額 item in any section means the received amount is kept instead of being
            // recomputed.
            if (tokens[0] == "原価金額")
            {
                kngumu = true;
            }

            // CSVの場合は別の処理としてるので誤魔化しで
            if (tokens[0] == "発注明細２")
            {
                // 発注明細２ only records its position and length, which must lie inside the detail
                // record; it adds no layout item.
                if (!int.TryParse(tokens[2], out dt2pos) ||
                    !int.TryParse(tokens[3], out dt2len) ||
                    dt2pos < 0 || dt2len < 0 || dt2pos + dt2len > reclen[2])
                {
                    SetError(EOSConvert.ERR_SYNTAX);
                }
                return;
            }

            CONVINFO convInfo = null;
            int infoIndex = 0;
            if (tokens[0].StartsWith("取引先情報") || tokens[0].StartsWith("店舗情報"))
            {
                // The prefix lengths 5 and 4 are the character counts of 取引先情報 and 店舗情報; "取引先情報3"
                // gives slot 3 and the name 取引先情報. A slot number missing or outside 1 to
                // MAXADDINFO is rejected.
                int length = tokens[0].StartsWith("取引先情報") ? 5 : 4;
                if (tokens[0].Length == length)
                {
                    SetError(EOSConvert.ERR_UNDEFINE);
                }
                if (!int.TryParse(tokens[0].Substring(length), out infoIndex) || infoIndex < 1 || infoIndex > MAXADDINFO)
                {
                    SetError(EOSConvert.ERR_UNDEFINE);
                }
                tokens[0] = tokens[0].Substring(0, length);
            }
            // '*' literals, 予備 and info slots need no dictionary entry; every other name must
            // match one.
            if (tokens[0][0] != '*' && tokens[0] != "予備" && !tokens[0].StartsWith("取引先情報") && !tokens[0].StartsWith("店舗情報"))
            {
                // 項目名で辞書からTypeを引く
                foreach (CONVINFO info in convInfoList)
                {
                    if (info.itmnam == tokens[0])
                    {
                        convInfo = info;
                        break;
                    }
                }
                if (convInfo == null)
                {
                    SetError(EOSConvert.ERR_UNDEFINE);
                }
            }

            // 型のチェック
            string[] itmtyps = { "X", "A", "E", "9", "J", "D" };
            int j = 0;
            for (; j < 6 && itmtyps[j] != tokens[1]; j++) ;
            if (j == 6)
            {
                SetError(EOSConvert.ERR_SYNTAX);
            }

            // 位置・長さのチェック
            int itmpos = 0;
            int itmlen = 0;
            if (!int.TryParse(tokens[2], out itmpos) || !int.TryParse(tokens[3], out itmlen))
            {
                SetError(EOSConvert.ERR_SYNTAX);
            }

            // 小数桁のチェック
            int pointp = 0;
            // The decimal-digit token is read only for dictionary items; for other items it may be
            // any text, such as a literal.
            if (convInfo != null)
            {
                if (!int.TryParse(tokens[4], out pointp))
                {
                    SetError(EOSConvert.ERR_SYNTAX);
                }
            }

            // 座標が配列の要素数を超えていないかチェック
            if (itmpos < 0 || itmlen < 0 || itmpos + itmlen > reclen[reckbn] + positionOffset || (tokens[1] == "J" && (itmlen % 2 != 0)))
            {
                SetError(EOSConvert.ERR_SYNTAX);
            }

            // 小数桁が長さ以下であるか
            if (pointp > itmlen)
            {
                SetError(EOSConvert.ERR_SYNTAX);
            }

            // 明らかにおかしい定義を起こさせない
            if (convInfo != null)
            {
                // Date items must be 6 long, or 8 long when the year is written in the Western
                // calendar.
                if (convInfo.itmnam == "発注日" || convInfo.itmnam == "納品日" || convInfo.itmnam == "指定納品日")
                {
                    if (itmlen != 6)
                    {
                        if (nenmod == 1 || itmlen != 8)
                        {
                            SetError(EOSConvert.ERR_ITEM_LENGTH);
                        }
                    }
                }
            }

            RECORDLAYOUT layout = new RECORDLAYOUT();
            layout.itmnam = tokens[0];
            layout.itmtyp = tokens[1][0];
            // Positions are stored relative to the record start, after removing positionOffset.
            layout.itmpos = itmpos - positionOffset;
            layout.itmlen = itmlen;
            layout.pointp = pointp;
            layout.convInfo = convInfo;
            // Surrounding quotes of a literal longer than two characters are removed.
            layout.literal = export && tokens[0][0] == '*' ? tokens[4] : "";
            if (layout.literal.Length > 2 && layout.literal.StartsWith("\"") && layout.literal.EndsWith("\""))
            {
                layout.literal = layout.literal.Substring(1, layout.literal.Length - 2);
            }
            layout.infoIndex = infoIndex - 1;
            recordLayoutList[reckbn].Add(layout);
        }

        /// <summary>
        /// Always throws ApplicationException with the script line in parentheses; callers rely on
        /// this to stop at the call, also outside LoadLayout, where the number shown is the last
        /// script line read.
        /// </summary>
        private void SetError(string errorMes)
        {
            throw new ApplicationException(string.Format("({0}){1}", lineIndex + 1, errorMes));
        }
    }
}
