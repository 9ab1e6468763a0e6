/*
 * Keeps the company-wide settings in public static fields and moves them to and from an XML file.
 * Save builds a tree with the root element, one element per group, an optional struct element with
 * an index attribute per record, and one data element per value; it writes only values that are
 * not zero, empty or MyApplication.NullDate. Load rebuilds each field through XPath queries on the
 * same names, and anything absent or unparsable becomes 0, an empty string or
 * MyApplication.NullDate. Clear resets everything by loading from no file, and SetDefault clears
 * and then fills starter values. Modified controls whether Save writes, so the group, struct and
 * element names and index ranges in Save and Load must match exactly for a value to survive a
 * round trip.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Xml;

namespace Fine
{
    /// <summary>
    /// Every member is static, so the whole program shares one copy of these settings. The arrays
    /// are fixed-length, and Save and Load walk them with literal bounds such as 13, 8, 4, 3 and 2.
    /// Any code that assigns a shorter array to one of them makes those loops throw
    /// IndexOutOfRangeException on the next Save or Load.
    /// </summary>
    public static class CompanySetting
    {
        /// <summary>
        /// ファイル識別
        /// </summary>
        private const string FILEID = "FINE(COMPANY)";

        /// <summary>
        /// ファイルバージョン
        /// </summary>
        private const int VERSION = 11;

        #region フィールド

        /// <summary>
        /// ファイル識別
        /// </summary>
        public static string FileID = "";

        /// <summary>
        /// ファイルバージョン
        /// </summary>
        public static int FileVersion = 0;

        /// <summary>
        /// 変更フラグ
        /// </summary>
        public static bool Modified = false;

        #endregion フィールド

        #region データベース

        /// <summary>
        /// サーバー名
        /// </summary>
        public static string ServerName = "";

        /// <summary>
        /// データベース名
        /// </summary>
        public static string DatabaseName = "";

        /// <summary>
        /// ライセンス数
        /// </summary>
        public static int LicenceCount = 0;

        /// <summary>
        /// ライセンスオプション
        /// </summary>
        public static int LicenceOption = 0;

        /// <summary>
        /// ライセンス番号
        /// </summary>
        public static long LicenceNum = 0;

        #endregion データベース

        #region 環境

        /// <summary>
        /// 年度表記法(1:総暦 2:平成)
        /// </summary>
        public static byte nenmod = 0;

        /// <summary>
        /// 伝票変更禁止法(0:無効 1:発生伝票 2:決済伝票 4:振替伝票)
        /// </summary>
        public static byte dmomod = 0;

        #endregion 環境

        #region 名称

        /// <summary>
        /// 区分名称
        /// </summary>
        public static string[] kidnam = new string[13];

        /// <summary>
        /// 取引先副コードの用途
        /// </summary>
        public static string[] tssnam = new string[2];

        /// <summary>
        /// 商品副コード1の用途
        /// </summary>
        public static string shsnam = "";

        /// <summary>
        /// 商品副コード2の用途
        /// </summary>
        public static string shanam = "";

        /// <summary>
        /// 受発注の用途
        /// </summary>
        public static string[] jhcnam = new string[2];

        /// <summary>
        /// 発送先の用途
        /// </summary>
        public static string[] hsknam = new string[2];

        /// <summary>
        /// 入り数の用途
        /// </summary>
        public static string irsnam = "";

        /// <summary>
        /// 箱数の用途
        /// </summary>
        public static string hksnam = "";

        /// <summary>
        /// 集金方法名
        /// </summary>
        public static string[] shonam = new string[8];

        /// <summary>
        /// 取引先管理項目名
        /// </summary>
        public static string[] tkbnam = new string[8];

        /// <summary>
        /// 敬称(「様」、「御中」、「殿」の３つ)
        /// </summary>
        public static string[] keisyo = new string[3];

        /// <summary>
        /// 単位名(JANコードの単位名に対応するもの)
        /// 「個」、「袋」、「箱」、「函」、「巻」、「組」、「台」、「機」、「式」、「件」「ｔ」、「Kg」、「ｇ」、「mg」、「cc」「㎡」、「Km」、「ｍ」、「cm」、「mm」
        /// </summary>
        public static string[] tninam = new string[20];

        /// <summary>
        /// 商品部門の使用
        /// </summary>
        public static byte sbuuse = 0;

        /// <summary>
        /// 部門名
        /// </summary>
        public static string[] sbunam = new string[4];

        #endregion 名称

        #region 書式

        /// <summary>
        /// 商品名分割位置
        /// </summary>
        public static byte ssppos = 0;

        /// <summary>
        /// 規格分割位置
        /// </summary>
        public static byte ksppos = 0;

        /// <summary>
        /// 規格の有無(0:規格無し 1:規格有り)
        /// </summary>
        public static byte kkkkbn = 0;

        /// <summary>
        /// 入数の有無(0:入数無し 1:入数有り)
        /// </summary>
        public static byte irskbn = 0;

        /// <summary>
        /// 値引き開始商品コード
        /// </summary>
        public static string nbbcod = "";

        /// <summary>
        /// 値引き終了商品コード
        /// </summary>
        public static string nbecod = "";

        /// <summary>
        /// 小計開始商品コード
        /// </summary>
        public static string stbcod = "";

        /// <summary>
        /// 小計終了商品コード
        /// </summary>
        public static string stecod = "";

        #endregion 書式

        #region 取引先

        /// <summary>
        /// 締日区分
        /// </summary>
        public static byte[] simkbn = new byte[2];

        /// <summary>
        /// 集金月
        /// </summary>
        public static byte[] sknmon = new byte[2];

        /// <summary>
        /// 集金日
        /// </summary>
        public static byte[] sknkbn = new byte[2];

        /// <summary>
        /// 取引先コード長
        /// </summary>
        public static byte[] tcdlen = new byte[2];

        /// <summary>
        /// 取引先副コード長
        /// </summary>
        public static byte[] tsslen = new byte[2];

        /// <summary>
        /// 取引先名長
        /// </summary>
        public static byte[] tnmlen = new byte[2];

        /// <summary>
        /// 取引先コード入力モード(0:入力任意 1:自動付番)
        /// </summary>
        public static byte[] tcdime = new byte[2];

        /// <summary>
        /// 取引先副コード入力モード(0:入力任意 1:入力必須)
        /// </summary>
        public static byte[] tssime = new byte[2];

        /// <summary>
        /// 取引先名入力モード(0:入力任意 1:入力必須)
        /// </summary>
        public static byte[] tnmime = new byte[2];

        /// <summary>
        /// 取引先備考名
        /// </summary>
        public static string[] tbknam = new string[2];

        /// <summary>
        /// 取引先備考名2
        /// </summary>
        public static string[] tbknam2 = new string[2];

        /// <summary>
        /// 取引先備考名3
        /// </summary>
        public static string[] tbknam3 = new string[2];

        /// <summary>
        /// 取引先オプション表示(0:無効 1:有効)
        /// </summary>
        public static byte[] tskopt = new byte[2];

        /// <summary>
        /// 取引先一覧選択(0:すべて 1:得意先 2:納入先 4:出荷倉庫 8:請求先 16:入庫倉庫 3:得意先と納入先)
        /// </summary>
        public static byte[] tsksel = new byte[2];

        /// <summary>
        /// 支店区分(0:単一支店 1:複数支店)
        /// </summary>
        public static byte[] stnkbn = new byte[4];

        /// <summary>
        /// 取引先一覧備考
        /// </summary>
        public static byte[] tbkdsp = new byte[2];

        #endregion 取引先

        #region 商品

        /// <summary>
        /// 商品コード長
        /// </summary>
        public static byte scdlen = 0;

        /// <summary>
        /// 商品副コード1長
        /// </summary>
        public static byte shslen = 0;

        /// <summary>
        /// 商品副コード2長
        /// </summary>
        public static byte shalen = 0;

        /// <summary>
        /// 相手先商品コード長
        /// </summary>
        public static byte asclen = 0;

        /// <summary>
        /// 商品名長
        /// </summary>
        public static byte snmlen = 0;

        /// <summary>
        /// 入数表示小数点位置
        /// </summary>
        public static byte ipoint = 0;

        /// <summary>
        /// 数量表示小数点位置
        /// </summary>
        public static byte qpoint = 0;

        /// <summary>
        /// 単価表示小数点位置
        /// </summary>
        public static byte ppoint = 0;

        /// <summary>
        /// 原価単価(0:入力のみ 1:標準単価 2:最終原価単価 3:標準原価単価)
        /// </summary>
        public static byte gnktnk = 0;

        /// <summary>
        /// 商品コード入力モード(0:入力任意 1:自動付番)
        /// </summary>
        public static byte scdime = 0;

        /// <summary>
        /// 商品副コード1入力モード(0:入力任意 1:入力必須)
        /// </summary>
        public static byte shsime = 0;

        /// <summary>
        /// 商品副コード2入力モード(0:入力任意 1:入力必須)
        /// </summary>
        public static byte shaime = 0;

        /// <summary>
        /// 商品名入力モード(0:入力任意 1:入力必須)
        /// </summary>
        public static byte[] snmime = new byte[2];

        /// <summary>
        /// 規格入力モード(0:入力任意 1:入力必須)
        /// </summary>
        public static byte kkkime = 0;

        /// <summary>
        /// 商品副コード1重複チェック
        /// </summary>
        public static byte shschk = 0;

        /// <summary>
        /// 商品副コード2重複チェック
        /// </summary>
        public static byte shachk = 0;

        /// <summary>
        /// 商品オプション表示(0:無効 1:有効)
        /// </summary>
        public static byte shnopt = 0;

        /// <summary>
        /// 商品一覧選択(0:有効 1:無効)
        /// </summary>
        public static byte shnsel = 0;

        #endregion 商品

        #region 決済

        /// <summary>
        /// 決済科目名
        /// </summary> 
        public static string[] kamoku = new string[8];

        /// <summary>
        /// 補助科目名
        /// </summary>        
        public static string[] bnknam = new string[8];

        /// <summary>
        /// 手形科目コード
        /// </summary>
        public static byte tgtcod = 0;

        /// <summary>
        /// 調整科目の開始コード
        /// </summary>
        public static byte chobgn = 0;

        #endregion 決済

        #region 金額計算規則

        /// <summary>
        /// 金額端数処理法(0:切り捨て 1:切り上げ 2:四捨五入)
        /// </summary>
        public static byte[] knghas = new byte[2];

        /// <summary>
        /// 率単価端数処理単位(0:合計金額を計算し１円未満を端数処理単位とする 1:明細ごとに端数処理を行い１円未満を端数処理単位とする　2:単価を計算し小数点以下を単位とする)
        /// </summary> 
        public static byte[] tnkunt = new byte[2];

        /// <summary>
        /// 率単価端数処理法(0：切り捨て 1:切り上げ 2:四捨五入)
        /// </summary>
        public static byte[] tnkhas = new byte[2];

        #endregion 金額計算規則

        #region 消費税

        /// <summary>
        /// 消費税改訂日
        /// </summary>
        public static DateTime szeday = new DateTime();

        /// <summary>
        /// 消費税税率
        /// </summary>
        public static decimal[] szerit = new decimal[2];

        /// <summary>
        /// 軽減消費税
        /// </summary>
        public static decimal[] szerit2 = new decimal[2];

        /// <summary>
        /// 消費税計算法(0:明細計算 1:迅速計算)
        /// </summary> 
        public static byte[] szecal = new byte[2];

        /// <summary>
        /// 消費税端数処理(0:切り捨て 1:切り上げ 2:四捨五入)
        /// </summary>
        public static byte[] szehas = new byte[3];

        /// <summary>
        /// 消費税区分(0:伝票単位 1:明細単位)
        /// </summary> 
        public static byte szekbn = 0;

        /// <summary>
        /// 単価表示区分(0:本体単価 1:内税単価 2:外税単価)
        /// </summary> 
        public static byte[] tnkmod = new byte[3];

        /// <summary>
        /// 適格請求書適用開始日
        /// </summary>
        public static DateTime quaday = new DateTime();

        #endregion 消費税

        #region 軽油税

        /// <summary>
        /// 軽油税開始商品コード
        /// </summary>
        public static string kzbcod = "";

        /// <summary>
        /// 軽油税終了商品コード
        /// </summary>
        public static string kzecod = "";

        /// <summary>
        /// 軽油税改定日
        /// </summary>
        public static DateTime kzeday = new DateTime();

        /// <summary>
        /// 軽油税税額
        /// </summary>
        public static decimal[] kzegak = new decimal[2];

        /// <summary>
        /// 軽油単価表示区分
        /// </summary>
        public static byte ktkmod = 0;

        /// <summary>
        /// 軽油税計算法(0:一般商品と同じ 1:軽油数量集計)
        /// </summary>
        public static byte kzecal = 0;

        /// <summary>
        /// 軽油税端数処理
        /// </summary>
        public static byte kzehas = 0;

        #endregion 軽油税

        #region 特記事項

        /// <summary>
        /// 特記事項(項目)
        /// </summary>
        public static s_mit[] mit = new s_mit[4];

        #endregion 特記事項

        #region 発生伝票

        /// <summary>
        /// 発生伝票
        /// </summary>
        public static s_hden[] hden = new s_hden[6];

        /// <summary>
        /// その他の入力項目名
        /// </summary>
        public static string[] otrnam = new string[6];

        #endregion 発生伝票

        #region 決済伝票

        /// <summary>
        /// 決済伝票
        /// </summary>
        public static s_kden[] kden = new s_kden[2];

        #endregion 決済伝票

        #region 日報

        /// <summary>
        /// 日報印刷設定
        /// </summary> 
        public static s_nip[] nip = new s_nip[6];

        #endregion 日報

        #region 受発注残高

        /// <summary>
        /// 受発注残高(受注残／発注残)
        /// </summary>
        public static s_jch[] jch = new s_jch[2];

        #endregion 受発注残高

        #region 帳票フォーム

        /// <summary>
        /// 帳表の表題
        /// </summary>
        public static string[] hyodai = new string[8];

        /// <summary>
        /// インボイス番号
        /// </summary>
        public static decimal invnum = 0;

        /// <summary>
        /// 見積書のフォーム
        /// </summary>
        public static string[] mitfrm = new string[8];

        /// <summary>
        /// 発注書のフォーム
        /// </summary>
        public static string[] hchfrm = new string[8];

        /// <summary>
        /// 受注書のフォーム
        /// </summary>
        public static string[] jchfrm = new string[8];

        /// <summary>
        /// 納品書のフォーム
        /// </summary>
        public static string[] noufrm = new string[8];

        /// <summary>
        /// 請求書のフォーム
        /// </summary>
        public static string[] seifrm = new string[8];

        /// <summary>
        /// 送り状のフォーム
        /// </summary>
        public static string[] okrfrm = new string[8];

        /// <summary>
        /// 元帳フォーム(0:ＡＢＣ版 1:ＤＥＦ版)
        /// </summary>
        public static string[] motfrm = new string[2];

        /// <summary>
        /// 決済伝票のフォーム(0:ＡＢＣ版 1:ＤＥＦ版)
        /// </summary>
        public static string[] kesfrm = new string[2];

        /// <summary>
        /// 顧客管理のフォーム
        /// </summary>
        public static string[] kkkfrm = new string[8];

        /// <summary>
        /// 値札のフォーム
        /// </summary>
        public static string[] prcfrm = new string[8];

        /// <summary>
        /// 配送伝票のフォーム
        /// </summary>
        public static string[] hsofrm = new string[8];

        /// <summary>
        /// 帳票オプション名
        /// </summary>
        public static string optnam = "";

        /// <summary>
        /// 帳票オプション値
        /// </summary>
        public static decimal optval = 0;

        #endregion 帳票フォーム

        #region メール

        /// <summary>
        /// メール利用者名
        /// </summary>
        public static string MailUserName = "";

        /// <summary>
        /// メールアドレス
        /// </summary>
        public static string MailAddress = "";

        /// <summary>
        /// 受信サーバー
        /// </summary>
        public static string ReceiveMailServer = "";

        /// <summary>
        /// 受信ポート
        /// </summary>
        public static int ReceiveMailPort = 0;

        /// <summary>
        /// 受信アカウント名
        /// </summary>
        public static string ReceiveMailAccount = "";

        /// <summary>
        /// 受信パスワード
        /// </summary>
        public static string ReceiveMailPassword = "";

        /// <summary>
        /// 送信サーバー
        /// </summary>
        public static string SendMailServer = "";

        /// <summary>
        /// 送信ポート
        /// </summary>
        public static int SendMailPort = 0;

        /// <summary>
        /// 認証の必要性
        /// </summary>
        public static byte NeedAuthentication = 0;

        /// <summary>
        /// SSL認証の必要性
        /// </summary>
        public static byte NeedSslAuthentication = 0;

        /// <summary>
        /// 認証に別のアカウントを用いる
        /// </summary>
        public static byte UseAnotherAccount = 0;

        /// <summary>
        /// 認証アカウント名
        /// </summary>
        public static string AuthenticationAccount = "";

        /// <summary>
        /// 認証パスワード
        /// </summary>
        public static string AuthenticationPassword = "";

        /// <summary>
        /// テストモード
        /// </summary>
        public static byte TestMode = 0;

        /// <summary>
        /// テスト用送付先
        /// </summary>
        public static string TestUserAddress = "";

        /// <summary>
        /// 納品メールテンプレート名
        /// </summary>
        public static List<string> NouhinMailTemplateName = new List<string>();

        /// <summary>
        /// 請求メールテンプレート名
        /// </summary>
        public static List<string> SeikyuMailTemplateName = new List<string>();

        /// <summary>
        /// 見積メールテンプレート名
        /// </summary>
        public static List<string> MitumoriMailTemplateName = new List<string>();

        #endregion メール

        #region 振込

        /// <summary>
        /// Save writes the transfer fields as single elements without an index attribute under the
        /// 振込 group, except frisho. A value of 0 or "" produces no element, and Load turns the
        /// missing element back into 0 or "".
        /// </summary>
        public static int itakcd = 0;
        public static string itaknm = "";
        /// <summary>
        /// Load reads this through GetShortFromElement, so file text outside the short range, for
        /// example "40000", comes back as 0 instead of failing.
        /// </summary>
        public static short sbnkcd = 0;
        public static string sbnknm = "";
        /// <summary>
        /// Handled the same way as sbnkcd: it is stored as a short, and text that will not parse as
        /// a short loads as 0.
        /// </summary>
        public static short sbbrcd = 0;
        public static string sbbrnm = "";
        /// <summary>
        /// A byte flag, so Save writes nothing when it is 0, and any text outside 0 to 255 in the
        /// file loads back as 0.
        /// </summary>
        public static byte kozkbn = 0;
        /// <summary>
        /// Held as an int, so leading zeros are not kept. If the file holds "0012345", int.TryParse
        /// yields 12345, and the next Save writes "12345".
        /// </summary>
        public static int kozano = 0;
        /// <summary>
        /// Both slots are written as 口座振替集金方法 elements with index attributes 0 and 1, and Load
        /// reads them back by those same indexes.
        /// </summary>
        public static byte[] frisho = new byte[2];
        /// <summary>
        /// Like the other byte settings, a value of 0 is written as no element and read back as 0.
        /// </summary>
        public static byte frikmk = 0;

        #endregion 振込

        #region 財務振替

        /// <summary>
        /// 振替コード設定
        /// </summary>
        public static s_acd[] acd = new s_acd[2];

        #endregion 財務振替

        #region EOS

        /// <summary>
        /// 受信ファイル削除
        /// </summary>
        public static byte rcvrmv = 0;

        /// <summary>
        /// 送信ファイル削除
        /// </summary>
        public static byte sndrmv = 0;

        /// <summary>
        /// 送信日選択
        /// </summary>
        public static byte sndsel = 0;

        #endregion EOS

        #region 印刷条件

        /// <summary>
        /// 管理帳票出力日時印刷
        /// </summary>
        public static byte ohzprt = 0;

        /// <summary>
        /// 管理帳票罫線印刷
        /// </summary>
        public static byte keiprt = 0;

        /// <summary>
        /// 管理帳票網掛印刷
        /// </summary>
        public static byte amiprt = 0;

        /// <summary>
        /// 請求書の出力条件
        /// </summary>
        public static byte seicnd = 0;

        /// <summary>
        /// 元帳の出力条件(0:昇順 1:降順)
        /// </summary>
        public static byte[] motcnd = new byte[2];

        /// <summary>
        /// 発生額から内税額を控除
        /// </summary>
        public static byte[] uzeprt = new byte[2];

        /// <summary>
        /// プリンタの自動選択
        /// </summary>
        public static byte ptrsel = 0;

        #endregion 印刷条件

        #region メソッド

        /// <summary>
        /// クリア
        /// </summary>
        public static void Clear()
        {
            // Load with a null name skips the file check and the read, so every lookup runs
            // against an empty XmlDocument and finds nothing. Each field becomes 0, "", an empty
            // list or MyApplication.NullDate, each record slot gets a new instance, and Modified
            // ends false.
            Load(null);
        }

        /// <summary>
        /// ファイルに保存
        /// </summary>
        /// <param name="fileName">ファイルフルパス</param>
        /// <returns></returns>
        public static bool Save(string fileName)
        {
            // When nothing has been flagged as changed, no file is touched and true is returned.
            // The caller therefore cannot tell a skipped write from a real one by the result.
            if (Modified == false)
            {
                return true;
            }

            // The identity fields are taken from the constants just before writing. The file
            // written here therefore carries FILEID and VERSION, whatever values an earlier Load
            // put into these fields.
            FileID = FILEID;
            FileVersion = VERSION;

            // The whole tree is built in memory first, and the file is opened only by
            // xmlDocument.Save near the end. An exception while building the tree leaves an
            // existing file as it was.
            XmlDocument xmlDocument = new XmlDocument();

            // XmlDocument.Save to a path uses the encoding named in this declaration, so the
            // Japanese element names and values are written as UTF-8.
            XmlDeclaration xmlDeclaration = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDocument.AppendChild(xmlDeclaration);

            // The root name is the first step of every XPath that GetNodesFromElement builds. A
            // different name here would make every lookup in Load find nothing, so all settings
            // would load as defaults.
            XmlElement rootNode = xmlDocument.CreateElement("会社設定");
            xmlDocument.AppendChild(rootNode);

            {
                // The group is written first, but its position does not matter to Load, which
                // finds groups by name. Each braced block below scopes its own parentNode to one
                // group.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "ファイル");

                AppendDataNode(xmlDocument, parentNode, "ファイル識別", FileID, -1);
                AppendDataNode(xmlDocument, parentNode, "ファイルバージョン", FileVersion, -1);
            }

            {
                // LicenceNum is a long and LicenceCount and LicenceOption are ints. Each is
                // written with ToString, and a value of 0 produces no element.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "データベース");

                AppendDataNode(xmlDocument, parentNode, "サーバー名", ServerName, -1);
                AppendDataNode(xmlDocument, parentNode, "データベース名", DatabaseName, -1);
                AppendDataNode(xmlDocument, parentNode, "ライセンス数", LicenceCount, -1);
                AppendDataNode(xmlDocument, parentNode, "ライセンスオプション", LicenceOption, -1);
                AppendDataNode(xmlDocument, parentNode, "ライセンス番号", LicenceNum, -1);
            }

            {
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "環境");

                AppendDataNode(xmlDocument, parentNode, "年度表記法", nenmod, -1);
                AppendDataNode(xmlDocument, parentNode, "伝票変更禁止法", dmomod, -1);
            }

            {
                // Each array slot becomes its own element, with an index attribute equal to the
                // slot number. Null or empty slots produce no element, so the group may hold fewer
                // than 13 区分の用途 elements; Load fills the gaps with "".
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "用途");

                // This bound must match the length of kidnam and the bound of the Load loop.
                // SetDefault's Split yields exactly 13 pieces, two of them empty.
                for (int i = 0; i < 13; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "区分の用途", kidnam[i], i);
                }
                // The two-slot string arrays in this group are written the same way: index 0 and
                // 1, with a null or empty slot left out.
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先副コードの用途", tssnam[i], i);
                }
                // Scalar values are written with index -1, so the element has no index attribute.
                // Load queries them with -1 too, which matches the element by name alone.
                AppendDataNode(xmlDocument, parentNode, "商品副コード1の用途", shsnam, -1);
                AppendDataNode(xmlDocument, parentNode, "商品副コード2の用途", shanam, -1);
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "受発注の用途", jhcnam[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "発送先の用途", hsknam[i], i);
                }
                AppendDataNode(xmlDocument, parentNode, "入数の用途", irsnam, -1);
                AppendDataNode(xmlDocument, parentNode, "箱数の用途", hksnam, -1);
            }

            {
                // This group mixes the string arrays with the byte arrays of the 取引先 fields. A
                // byte slot holding 0, such as tcdime after SetDefault, is not written and loads
                // back as 0.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "取引先");

                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "集金方法名", shonam[i], i);
                }
                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先管理項目名", tkbnam[i], i);
                }
                for (int i = 0; i < 3; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "敬称", keisyo[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    // With SetDefault's values this emits <締日区分 index="0">20</締日区分> and <締日区分
                    // index="1">31</締日区分>.
                    AppendDataNode(xmlDocument, parentNode, "締日区分", simkbn[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "集金月", sknmon[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "集金日", sknkbn[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先コード長", tcdlen[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先副コード長", tsslen[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先名長", tnmlen[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先コード入力モード", tcdime[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先副コード入力モード", tssime[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先名入力モード", tnmime[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先備考名", tbknam[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先備考名2", tbknam2[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先備考名3", tbknam3[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先オプション表示", tskopt[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先一覧選択", tsksel[i], i);
                }
                // stnkbn is the one four-slot byte array in this group, so its loop runs to 4,
                // while the others stop at 2.
                for (int i = 0; i < 4; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "支店区分", stnkbn[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "取引先一覧備考表示", tbkdsp[i], i);
                }
            }

            {
                // The fields declared in the 書式 region, such as ssppos and the discount and
                // subtotal code ranges, are stored in this 商品 group. Load reads them from 商品 as
                // well.
                XmlElement groupNode = AppendGroupElement(xmlDocument, rootNode, "商品");

                AppendDataNode(xmlDocument, groupNode, "商品名分割位置", ssppos, -1);
                AppendDataNode(xmlDocument, groupNode, "規格分割位置", ksppos, -1);
                AppendDataNode(xmlDocument, groupNode, "規格の有無", kkkkbn, -1);
                AppendDataNode(xmlDocument, groupNode, "入数の有無", irskbn, -1);
                AppendDataNode(xmlDocument, groupNode, "入数表示小数点位置", ipoint, -1);
                AppendDataNode(xmlDocument, groupNode, "数量表示小数点位置", qpoint, -1);
                AppendDataNode(xmlDocument, groupNode, "単価表示小数点位置", ppoint, -1);
                AppendDataNode(xmlDocument, groupNode, "値引き開始商品コード", nbbcod, -1);
                AppendDataNode(xmlDocument, groupNode, "値引き終了商品コード", nbecod, -1);
                AppendDataNode(xmlDocument, groupNode, "小計開始商品コード", stbcod, -1);
                AppendDataNode(xmlDocument, groupNode, "小計終了商品コード", stecod, -1);

                // Twenty slots, matching the length of tninam and the twenty comma-separated names
                // SetDefault assigns.
                for (int i = 0; i < 20; i++)
                {
                    AppendDataNode(xmlDocument, groupNode, "単位名", tninam[i], i);
                }

                // A single byte switch is written just before the four 商品部門名 slots. If it is 0 it
                // is left out, while the names are still written when they are not empty.
                AppendDataNode(xmlDocument, groupNode, "商品部門の使用", sbuuse, -1);
                for (int i = 0; i < 4; i++)
                {
                    AppendDataNode(xmlDocument, groupNode, "商品部門名", sbunam[i], i);
                }

                AppendDataNode(xmlDocument, groupNode, "商品コード長", scdlen, -1);
                AppendDataNode(xmlDocument, groupNode, "商品副コード1長", shslen, -1);
                AppendDataNode(xmlDocument, groupNode, "商品副コード2長", shalen, -1);
                AppendDataNode(xmlDocument, groupNode, "相手先商品コード長", asclen, -1);
                AppendDataNode(xmlDocument, groupNode, "商品名長", snmlen, -1);
                AppendDataNode(xmlDocument, groupNode, "商品コード入力モード", scdime, -1);
                AppendDataNode(xmlDocument, groupNode, "商品副コード1入力モード", shsime, -1);
                AppendDataNode(xmlDocument, groupNode, "商品副コード2入力モード", shaime, -1);
                // snmime is the only two-slot array in this group. All the other product settings
                // are scalars without an index attribute.
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, groupNode, "商品名入力モード", snmime[i], i);
                }
                AppendDataNode(xmlDocument, groupNode, "規格入力モード", kkkime, -1);
                AppendDataNode(xmlDocument, groupNode, "商品副コード1重複チェック", shschk, -1);
                AppendDataNode(xmlDocument, groupNode, "商品副コード2重複チェック", shachk, -1);
                AppendDataNode(xmlDocument, groupNode, "原価単価", gnktnk, -1);
                AppendDataNode(xmlDocument, groupNode, "商品オプション表示", shnopt, -1);
                AppendDataNode(xmlDocument, groupNode, "商品一覧選択", shnsel, -1);
            }

            {
                // Eight 科目名 and eight 補助科目名 slots are written by index. With SetDefault, kamoku's
                // eighth slot is empty and bnknam is all empty, so only seven 科目名 elements appear.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "決済科目");

                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "科目名", kamoku[i], i);
                }
                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "補助科目名", bnknam[i], i);
                }
                // tgtcod and chobgn are bytes, so they are written only when not 0.
                AppendDataNode(xmlDocument, parentNode, "手形科目コード", tgtcod, -1);
                AppendDataNode(xmlDocument, parentNode, "調整科目の開始コード", chobgn, -1);
            }

            {
                // Three two-slot byte arrays, each written by index. A slot left at 0 is not
                // written and loads back as 0.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "金額計算規則");

                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "金額端数処理法", knghas[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "率単価端数処理単位", tnkunt[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "率単価端数処理法", tnkhas[i], i);
                }
            }

            {
                // The dates in this group are formatted by AppendDataNode with ToShortDateString,
                // and MyApplication.NullDate is left out.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "消費税");

                // ToShortDateString here and DateTime.TryParse in GetDateFromElement both use the
                // current culture. The text form therefore follows the machine's date settings,
                // and parsing works when the reading machine uses the same settings.
                AppendDataNode(xmlDocument, parentNode, "消費税改訂日", szeday, -1);
                for (int i = 0; i < 2; i++)
                {
                    // Decimals are written with ToString. 0.08M becomes "0.08", and since decimal
                    // keeps trailing zeros, 0.080M would be written as "0.080" but parse back to
                    // an equal value.
                    AppendDataNode(xmlDocument, parentNode, "消費税税率", szerit[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "軽減消費税税率", szerit2[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "消費税計算法", szecal[i], i);
                }
                // szehas has three slots while szecal has two. Each loop bound follows its own
                // array, and Load uses the same bounds.
                for (int i = 0; i < 3; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "消費税端数処理", szehas[i], i);
                }
                AppendDataNode(xmlDocument, parentNode, "消費税区分", szekbn, -1);
                for (int i = 0; i < 3; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "単価表示区分", tnkmod[i], i);
                }
                // quaday is written only when it differs from MyApplication.NullDate, so an unset
                // date leaves no element.
                AppendDataNode(xmlDocument, parentNode, "適格請求書適用開始日", quaday, -1);
            }

            {
                // Gas-oil tax settings: two code strings, a date, two decimal amounts and three
                // byte switches. Each is omitted when it is empty or zero.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "軽油税");

                AppendDataNode(xmlDocument, parentNode, "軽油税開始商品コード", kzbcod, -1);
                AppendDataNode(xmlDocument, parentNode, "軽油税終了商品コード", kzecod, -1);
                AppendDataNode(xmlDocument, parentNode, "軽油税改定日", kzeday, -1);
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "軽油税税額", kzegak[i], i);
                }
                AppendDataNode(xmlDocument, parentNode, "軽油単価表示区分", ktkmod, -1);
                AppendDataNode(xmlDocument, parentNode, "軽油税計算法", kzecal, -1);
                AppendDataNode(xmlDocument, parentNode, "軽油税端数処理", kzehas, -1);
            }

            {
                // Records are nested one level deeper: each record becomes a struct element with
                // an index attribute, and its values go inside it. Load addresses them with both
                // the struct index and the value name.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "見積書");

                for (int i = 0; i < 4; i++)
                {
                    // The struct element is appended before any of its values are read. A record
                    // whose values are all empty still produces an empty 見積書特記事項 element with its
                    // index.
                    XmlElement groupNode = AppendStructElement(xmlDocument, parentNode, "見積書特記事項", i);

                    // tokmds is a scalar inside the record, so it has no index attribute of its
                    // own. Load finds it under the struct element with that record's index.
                    AppendDataNode(xmlDocument, groupNode, "特記事項見出", mit[i].tokmds, -1);
                    // The inner index j applies to the data element. mit[i].tokki must hold at
                    // least four entries, as it does after SetDefault's four-piece Split.
                    for (int j = 0; j < 4; j++)
                    {
                        AppendDataNode(xmlDocument, groupNode, "特記事項項目", mit[i].tokki[j], j);
                    }
                }
            }

            {
                // Six records of input and display switches, then the six 'other item' names,
                // which sit directly under the group instead of inside a record.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "発生伝票");

                for (int i = 0; i < 6; i++)
                {
                    XmlElement groupNode = AppendStructElement(xmlDocument, parentNode, "発生伝票設定", i);

                    // linmax is a short, so it is written through the short branch of
                    // AppendDataNode. Load reads it with GetShortFromElement, so 100 survives the
                    // round trip, while text above 32767 would load as 0.
                    AppendDataNode(xmlDocument, groupNode, "入力行数", hden[i].linmax, -1);
                    AppendDataNode(xmlDocument, groupNode, "支店入力", hden[i].stninp, -1);
                    AppendDataNode(xmlDocument, groupNode, "発送先入力", hden[i].hsoinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "決済区分入力", hden[i].kkbinp, -1);
                    for (int j = 0; j < 2; j++)
                    {
                        // dkbinp is a two-slot array inside each record. Its elements carry index
                        // 0 and 1 inside the struct element, whose own index is i.
                        AppendDataNode(xmlDocument, groupNode, "伝票区分入力", hden[i].dkbinp[j], j);
                    }
                    AppendDataNode(xmlDocument, groupNode, "納品日入力", hden[i].nouinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "指定納品日入力", hden[i].snoinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "注文日入力", hden[i].chzinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "車番入力", hden[i].sbninp, -1);
                    AppendDataNode(xmlDocument, groupNode, "納品区分入力", hden[i].nkbinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "分類コード入力", hden[i].buninp, -1);
                    AppendDataNode(xmlDocument, groupNode, "EOS伝票区分入力", hden[i].dpkinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "便コード入力", hden[i].bininp, -1);
                    AppendDataNode(xmlDocument, groupNode, "発注区分入力", hden[i].hkbinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "データ区分入力", hden[i].dakinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "伝票形式入力", hden[i].dtpinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "仕入返品区分入力", hden[i].shpinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "センター利用区分入力", hden[i].cntinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "外貨入力", hden[i].gaiinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "記事入力", hden[i].kijinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "規格入力", hden[i].kkkinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "固体識別番号入力", hden[i].cidinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "入数入力", hden[i].irsinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "箱数入力", hden[i].hksinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "バラ数入力", hden[i].brsinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "受注数量入力", hden[i].jsuinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "消費税区分入力", hden[i].skbinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "単価表示区分入力", hden[i].tmdinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "欠品理由入力", hden[i].kpninp, -1);
                    AppendDataNode(xmlDocument, groupNode, "原価単価入力", hden[i].gtkinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "売価単価入力", hden[i].btkinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "摘要入力", hden[i].tekinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "備考入力", hden[i].bkoinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "記事入力モード", hden[i].kijime, -1);
                    AppendDataNode(xmlDocument, groupNode, "摘要入力モード", hden[i].tekime, -1);
                    AppendDataNode(xmlDocument, groupNode, "備考入力モード", hden[i].bkoime, -1);
                    AppendDataNode(xmlDocument, groupNode, "取引先住所表示", hden[i].adrdsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "取引先電話番号表示", hden[i].teldsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "取引先備考表示", hden[i].tbkdsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "取引先締日表示", hden[i].simdsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "商品副コード1表示", hden[i].shsdsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "商品副コード2表示", hden[i].shadsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "相手先商品コード表示", hden[i].ashdsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "標準単価表示", hden[i].stkdsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "標準単価率表示", hden[i].trtdsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "粗利額表示", hden[i].aradsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "粗利率表示", hden[i].artdsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "在庫数表示", hden[i].zkodsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "軽油税表示", hden[i].kzedsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "在庫不足警告表示", hden[i].zwndsp, -1);
                    // denprt is set to 1 by SetDefault only for records 3 and 5. The other records
                    // write no 伝票発行 element and load 0.
                    AppendDataNode(xmlDocument, groupNode, "伝票発行", hden[i].denprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "送り状発行", hden[i].okrprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "商品名スキップ無し", hden[i].nsnskp, -1);
                    AppendDataNode(xmlDocument, groupNode, "契約単価登録", hden[i].keireg, -1);
                    AppendDataNode(xmlDocument, groupNode, "売価単価登録", hden[i].btkreg, -1);
                    AppendDataNode(xmlDocument, groupNode, "単価履歴表示", hden[i].tnkhis, -1);
                    AppendDataNode(xmlDocument, groupNode, "契約単価のみ表示", hden[i].keioly, -1);
                    AppendDataNode(xmlDocument, groupNode, "新規伝票日付", hden[i].newhzk, -1);
                    AppendDataNode(xmlDocument, groupNode, "伝票番号生成法", hden[i].dnogen, -1);
                    AppendDataNode(xmlDocument, groupNode, "伝票番号変更不可", hden[i].dnofix, -1);
                }
                // These elements are children of the group, not of any record. Load reads them
                // with a null structName, so the XPath goes straight from the group to the name
                // and never descends into the 発生伝票設定 elements.
                for (int i = 0; i < 6; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "その他の入力項目名", otrnam[i], i);
                }
            }

            {
                // Two records with the same struct layout as 発生伝票 but a smaller set of switches.
                // linmax is again a short.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "決済伝票");

                for (int i = 0; i < 2; i++)
                {
                    XmlElement groupNode = AppendStructElement(xmlDocument, parentNode, "決済伝票設定", i);

                    AppendDataNode(xmlDocument, groupNode, "入力行数", kden[i].linmax, -1);
                    AppendDataNode(xmlDocument, groupNode, "支店入力", kden[i].stninp, -1);
                    AppendDataNode(xmlDocument, groupNode, "補助科目入力", kden[i].altinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "証標番号入力", kden[i].tnoinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "手形期日入力", kden[i].kjtinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "摘要入力", kden[i].tekinp, -1);
                    AppendDataNode(xmlDocument, groupNode, "対応発生伝票入力", kden[i].hdninp, -1);
                    AppendDataNode(xmlDocument, groupNode, "摘要入力モード", kden[i].tekime, -1);
                    AppendDataNode(xmlDocument, groupNode, "取引先住所表示", kden[i].adrdsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "取引先電話番号表示", kden[i].teldsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "取引先備考表示", kden[i].tbkdsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "取引先締日表示", kden[i].simdsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "請求額表示", kden[i].seidsp, -1);
                    AppendDataNode(xmlDocument, groupNode, "伝票発行", kden[i].denprt, -1);
                }
            }

            {
                // Six print-setting records. dkbprt is the one array inside each record and is
                // written with inner indexes 0 and 1.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "日報");

                for (int i = 0; i < 6; i++)
                {
                    XmlElement groupNode = AppendStructElement(xmlDocument, parentNode, "日報印刷設定", i);

                    AppendDataNode(xmlDocument, groupNode, "入力番号印刷", nip[i].inoprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "伝票番号印刷", nip[i].dnoprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "得意先コード印刷", nip[i].tcdprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "支店名印刷", nip[i].stnprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "発送先名印刷", nip[i].hskprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "決済区分印刷", nip[i].kkbprt, -1);
                    for (int j = 0; j < 2; j++)
                    {
                        AppendDataNode(xmlDocument, groupNode, "伝票区分印刷", nip[i].dkbprt[j], j);
                    }
                    AppendDataNode(xmlDocument, groupNode, "納品日印刷", nip[i].nouprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "車番印刷", nip[i].sbnprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "商品コード印刷", nip[i].scdprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "相手先商品コード印刷", nip[i].ashprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "規格印刷", nip[i].kkkprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "入数印刷", nip[i].irsprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "箱数印刷", nip[i].hksprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "数量印刷", nip[i].surprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "単位印刷", nip[i].tniprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "単価印刷", nip[i].tnkprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "金額印刷", nip[i].kngprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "原価単価印刷", nip[i].gtkprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "原価金額印刷", nip[i].gknprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "売価単価印刷", nip[i].btkprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "売価金額印刷", nip[i].bknprt, -1);
                    AppendDataNode(xmlDocument, groupNode, "摘要印刷", nip[i].tekprt, -1);
                }
            }

            {
                // Two records, each holding two byte levels. A record whose levels are both 0 is
                // written as an empty struct element.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "受発注残高");

                for (int i = 0; i < 2; i++)
                {
                    XmlElement groupNode = AppendStructElement(xmlDocument, parentNode, "受発注残高設定", i);

                    AppendDataNode(xmlDocument, groupNode, "取引先レベル", jch[i].tsklvl, -1);
                    AppendDataNode(xmlDocument, groupNode, "発送先レベル", jch[i].hsklvl, -1);
                }
            }

            {
                // hyodai is saved under the element name 帳票の自社名欄, and Load queries the same name,
                // so the two stay consistent.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "帳票フォーム");

                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "帳票の自社名欄", hyodai[i], i);
                }
                // invnum is a decimal and is omitted when it is 0, so a file without it loads as
                // 0.
                AppendDataNode(xmlDocument, parentNode, "インボイス番号", invnum, -1);
                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "見積書フォーム", mitfrm[i], i);
                }
                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "発注書フォーム", hchfrm[i], i);
                }
                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "受注書フォーム", jchfrm[i], i);
                }
                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "納品書フォーム", noufrm[i], i);
                }
                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "請求書フォーム", seifrm[i], i);
                }
                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "送り状フォーム", okrfrm[i], i);
                }
                // The two two-slot form arrays, motfrm and kesfrm, stop at 2, while every other
                // form array here runs to 8.
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "元帳フォーム", motfrm[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "決済伝票フォーム", kesfrm[i], i);
                }
                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "顧客管理フォーム", kkkfrm[i], i);
                }
                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "値札フォーム", prcfrm[i], i);
                }
                for (int i = 0; i < 8; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "配送伝票フォーム", hsofrm[i], i);
                }
                // optval is a decimal and optnam a string. Each is written only when it is not
                // zero or empty.
                AppendDataNode(xmlDocument, parentNode, "帳票オプション名", optnam, -1);
                AppendDataNode(xmlDocument, parentNode, "帳票オプション値", optval, -1);
            }

            {
                // Mail settings are written as plain scalars without an index. Ports are ints and
                // are omitted when 0.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "メール");

                AppendDataNode(xmlDocument, parentNode, "メール利用者名", MailUserName, -1);
                AppendDataNode(xmlDocument, parentNode, "メールアドレス", MailAddress, -1);
                AppendDataNode(xmlDocument, parentNode, "受信サーバー", ReceiveMailServer, -1);
                AppendDataNode(xmlDocument, parentNode, "受信ポート", ReceiveMailPort, -1);
                AppendDataNode(xmlDocument, parentNode, "受信アカウント名", ReceiveMailAccount, -1);
                AppendDataNode(xmlDocument, parentNode, "受信パスワード", ReceiveMailPassword, -1);
                AppendDataNode(xmlDocument, parentNode, "送信サーバー", SendMailServer, -1);
                AppendDataNode(xmlDocument, parentNode, "送信ポート", SendMailPort, -1);
                AppendDataNode(xmlDocument, parentNode, "認証の必要性", NeedAuthentication, -1);
                AppendDataNode(xmlDocument, parentNode, "SSL認証の必要性", NeedSslAuthentication, -1);
                AppendDataNode(xmlDocument, parentNode, "認証に別のアカウントを用いる", UseAnotherAccount, -1);
                AppendDataNode(xmlDocument, parentNode, "認証アカウント名", AuthenticationAccount, -1);
                AppendDataNode(xmlDocument, parentNode, "認証パスワード", AuthenticationPassword, -1);
                AppendDataNode(xmlDocument, parentNode, "テストモード", TestMode, -1);
                AppendDataNode(xmlDocument, parentNode, "テスト用送付先", TestUserAddress, -1);
                // List entries are passed with index -1, so each becomes an element without an
                // index attribute, repeated once per entry in list order. GetStringListFromElement
                // returns all of them in document order. An empty entry is skipped here, so ["A",
                // "", "B"] reloads as ["A", "B"].
                for (int i = 0; i < NouhinMailTemplateName.Count; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "納品メールテンプレート名", NouhinMailTemplateName[i], -1);
                }
                for (int i = 0; i < SeikyuMailTemplateName.Count; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "請求メールテンプレート名", SeikyuMailTemplateName[i], -1);
                }
                for (int i = 0; i < MitumoriMailTemplateName.Count; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "見積メールテンプレート名", MitumoriMailTemplateName[i], -1);
                }
            }

            {
                // Transfer settings. Only frisho is an array, and it is written with index 0 and
                // 1.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "振込");

                AppendDataNode(xmlDocument, parentNode, "委託者番号", itakcd, -1);
                AppendDataNode(xmlDocument, parentNode, "委託者名", itaknm, -1);
                AppendDataNode(xmlDocument, parentNode, "取引銀行番号", sbnkcd, -1);
                AppendDataNode(xmlDocument, parentNode, "取引銀行名", sbnknm, -1);
                AppendDataNode(xmlDocument, parentNode, "取引支店番号", sbbrcd, -1);
                AppendDataNode(xmlDocument, parentNode, "取引支店名", sbbrnm, -1);
                AppendDataNode(xmlDocument, parentNode, "口座区分", kozkbn, -1);
                AppendDataNode(xmlDocument, parentNode, "口座番号", kozano, -1);
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "口座振替集金方法", frisho[i], i);
                }
                AppendDataNode(xmlDocument, parentNode, "口座振替科目コード", frikmk, -1);
            }

            {
                // Two records of account codes. The codes are strings, so leading zeros and
                // non-numeric codes are kept exactly as text.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "財務振替");

                for (int i = 0; i < 2; i++)
                {
                    XmlElement groupNode = AppendStructElement(xmlDocument, parentNode, "振替コード設定", i);

                    AppendDataNode(xmlDocument, groupNode, "発生科目コード", acd[i].hassei, -1);
                    AppendDataNode(xmlDocument, groupNode, "残高科目コード", acd[i].kakzan, -1);
                    AppendDataNode(xmlDocument, groupNode, "現金科目コード", acd[i].genkin, -1);
                    // Eight 決済科目コード slots per record. SetDefault fills all eight from a Split,
                    // while the eight 補助科目コード slots stay empty and are not written.
                    for (int j = 0; j < 8; j++)
                    {
                        AppendDataNode(xmlDocument, groupNode, "決済科目コード", acd[i].kessai[j], j);
                    }
                    for (int j = 0; j < 8; j++)
                    {
                        AppendDataNode(xmlDocument, groupNode, "補助科目コード", acd[i].hojyo[j], j);
                    }
                }
            }

            {
                // Three byte switches, omitted when 0.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "EOS");

                AppendDataNode(xmlDocument, parentNode, "受信ファイル削除", rcvrmv, -1);
                AppendDataNode(xmlDocument, parentNode, "送信ファイル削除", sndrmv, -1);
                AppendDataNode(xmlDocument, parentNode, "送信日選択", sndsel, -1);
            }

            {
                // Print conditions: single bytes plus the two-slot motcnd and uzeprt arrays, each
                // written by index.
                XmlElement parentNode = AppendGroupElement(xmlDocument, rootNode, "印刷条件");

                AppendDataNode(xmlDocument, parentNode, "管理帳票出力日時印刷", ohzprt, -1);
                AppendDataNode(xmlDocument, parentNode, "管理帳票罫線印刷", keiprt, -1);
                AppendDataNode(xmlDocument, parentNode, "管理帳票網掛印刷", amiprt, -1);
                AppendDataNode(xmlDocument, parentNode, "請求書の出力条件", seicnd, -1);
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "元帳の出力条件", motcnd[i], i);
                }
                for (int i = 0; i < 2; i++)
                {
                    AppendDataNode(xmlDocument, parentNode, "発生額から内税額を控除", uzeprt[i], i);
                }
                AppendDataNode(xmlDocument, parentNode, "プリンタの自動選択", ptrsel, -1);
            }

            // Only the file write is guarded. An I/O or permission error is shown through the
            // application's error-message routine, and false is returned with Modified still true,
            // so a later Save attempts the write again.
            try
            {
                xmlDocument.Save(fileName);
            }
            catch (Exception exp)
            {
                FenviVan.ApplicationMessage.ShowErrorMessage(exp.Message);
                return false;
            }

            // Cleared only after the write succeeded, so the flag tells whether the in-memory
            // settings differ from the last file written.
            Modified = false;

            return true;
        }

        /// <summary>
        /// ファイルから読み込む
        /// </summary>
        /// <param name="fileName">ファイルフルパス。nullならクリア</param>
        /// <returns></returns>
        public static bool Load(string fileName)
        {
            // An empty document is created first. When fileName is null it stays empty, and every
            // lookup below falls through to its default; Clear relies on this.
            XmlDocument xmlDocument = new XmlDocument();

            if (fileName != null)
            {
                // A missing file is reported and false is returned before any field is assigned,
                // so the current settings are left as they were.
                if (File.Exists(fileName) == false)
                {
                    FenviVan.ApplicationMessage.ShowErrorMessage("会社設定ファイルがありません");
                    return false;
                }

                try
                {
                    // XmlDocument.Load either parses the whole file or throws. On a malformed file
                    // the catch reports the message and returns false, again before any field
                    // changes.
                    xmlDocument.Load(fileName);
                }
                catch (Exception exp)
                {
                    FenviVan.ApplicationMessage.ShowErrorMessage(exp.Message);
                    return false;
                }
            }

            //ファイル識別とバージョン
            FileID = GetStringFromElement(xmlDocument, "ファイル", null, -1, "ファイル識別", -1);
            // The identity values are read like any other value, and nothing in Load compares them
            // with FILEID or VERSION. A file without them loads with "" and 0.
            FileVersion = GetIntFromElement(xmlDocument, "ファイル", null, -1, "ファイルバージョン", -1);

            //データベース
            ServerName = GetStringFromElement(xmlDocument, "データベース", null, -1, "サーバー名", -1);
            DatabaseName = GetStringFromElement(xmlDocument, "データベース", null, -1, "データベース名", -1);
            LicenceCount = GetIntFromElement(xmlDocument, "データベース", null, -1, "ライセンス数", -1);
            LicenceOption = GetIntFromElement(xmlDocument, "データベース", null, -1, "ライセンスオプション", -1);
            // GetLongFromElement accepts the full long range. Text that fails to parse, including
            // an absent element, gives 0.
            LicenceNum = GetLongFromElement(xmlDocument, "データベース", null, -1, "ライセンス番号", -1);

            //環境
            nenmod = GetByteFromElement(xmlDocument, "環境", null, -1, "年度表記法", -1);
            // Both values go through byte.TryParse, so any text outside 0 to 255 in the file loads
            // as 0.
            dmomod = GetByteFromElement(xmlDocument, "環境", null, -1, "伝票変更禁止法", -1);

            //用途
            for (int i = 0; i < 13; i++)
            {
                // Arrays are filled in place by index, so the same array instances stay in use
                // after Load. The loop writes up to index 12 and therefore requires kidnam to hold
                // 13 slots.
                kidnam[i] = GetStringFromElement(xmlDocument, "用途", null, -1, "区分の用途", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tssnam[i] = GetStringFromElement(xmlDocument, "用途", null, -1, "取引先副コードの用途", i);
            }
            // A scalar lookup with index -1 adds no attribute filter, so the first element with
            // this name in the group is taken.
            shsnam = GetStringFromElement(xmlDocument, "用途", null, -1, "商品副コード1の用途", -1);
            shanam = GetStringFromElement(xmlDocument, "用途", null, -1, "商品副コード2の用途", -1);
            for (int i = 0; i < 2; i++)
            {
                jhcnam[i] = GetStringFromElement(xmlDocument, "用途", null, -1, "受発注の用途", i);
            }
            for (int i = 0; i < 2; i++)
            {
                hsknam[i] = GetStringFromElement(xmlDocument, "用途", null, -1, "発送先の用途", i);
            }
            irsnam = GetStringFromElement(xmlDocument, "用途", null, -1, "入数の用途", -1);
            hksnam = GetStringFromElement(xmlDocument, "用途", null, -1, "箱数の用途", -1);

            //取引先
            for (int i = 0; i < 8; i++)
            {
                // A slot with no element in the file, including one Save skipped because it was
                // empty, comes back as "" rather than null.
                shonam[i] = GetStringFromElement(xmlDocument, "取引先", null, -1, "集金方法名", i);
            }
            for (int i = 0; i < 8; i++)
            {
                tkbnam[i] = GetStringFromElement(xmlDocument, "取引先", null, -1, "取引先管理項目名", i);
            }
            for (int i = 0; i < 3; i++)
            {
                keisyo[i] = GetStringFromElement(xmlDocument, "取引先", null, -1, "敬称", i);
            }
            for (int i = 0; i < 2; i++)
            {
                // The XPath is /会社設定/取引先/締日区分[@index='0'] for i = 0. If the text is absent, empty
                // or outside 0 to 255, for example "300" or "-1", the slot gets 0.
                simkbn[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "締日区分", i);
            }
            for (int i = 0; i < 2; i++)
            {
                sknmon[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "集金月", i);
            }
            for (int i = 0; i < 2; i++)
            {
                sknkbn[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "集金日", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tcdlen[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "取引先コード長", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tsslen[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "取引先副コード長", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tnmlen[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "取引先名長", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tcdime[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "取引先コード入力モード", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tssime[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "取引先副コード入力モード", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tnmime[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "取引先名入力モード", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tbknam[i] = GetStringFromElement(xmlDocument, "取引先", null, -1, "取引先備考名", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tbknam2[i] = GetStringFromElement(xmlDocument, "取引先", null, -1, "取引先備考名2", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tbknam3[i] = GetStringFromElement(xmlDocument, "取引先", null, -1, "取引先備考名3", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tskopt[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "取引先オプション表示", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tsksel[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "取引先一覧選択", i);
            }
            for (int i = 0; i < 4; i++)
            {
                // stnkbn is the only four-slot byte array here. A file written with fewer slots
                // leaves the missing ones at 0.
                stnkbn[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "支店区分", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tbkdsp[i] = GetByteFromElement(xmlDocument, "取引先", null, -1, "取引先一覧備考表示", i);
            }

            //商品
            ssppos = GetByteFromElement(xmlDocument, "商品", null, -1, "商品名分割位置", -1);
            ksppos = GetByteFromElement(xmlDocument, "商品", null, -1, "規格分割位置", -1);
            kkkkbn = GetByteFromElement(xmlDocument, "商品", null, -1, "規格の有無", -1);
            irskbn = GetByteFromElement(xmlDocument, "商品", null, -1, "入数の有無", -1);
            ipoint = GetByteFromElement(xmlDocument, "商品", null, -1, "入数表示小数点位置", -1);
            qpoint = GetByteFromElement(xmlDocument, "商品", null, -1, "数量表示小数点位置", -1);
            ppoint = GetByteFromElement(xmlDocument, "商品", null, -1, "単価表示小数点位置", -1);
            nbbcod = GetStringFromElement(xmlDocument, "商品", null, -1, "値引き開始商品コード", -1);
            nbecod = GetStringFromElement(xmlDocument, "商品", null, -1, "値引き終了商品コード", -1);
            stbcod = GetStringFromElement(xmlDocument, "商品", null, -1, "小計開始商品コード", -1);
            stecod = GetStringFromElement(xmlDocument, "商品", null, -1, "小計終了商品コード", -1);

            for (int i = 0; i < 20; i++)
            {
                // The 20 unit names are read by index. Slots the file lacks become "", not the
                // names SetDefault would supply.
                tninam[i] = GetStringFromElement(xmlDocument, "商品", null, -1, "単位名", i);
            }

            sbuuse = GetByteFromElement(xmlDocument, "商品", null, -1, "商品部門の使用", -1);
            for (int i = 0; i < 4; i++)
            {
                sbunam[i] = GetStringFromElement(xmlDocument, "商品", null, -1, "商品部門名", i);
            }

            scdlen = GetByteFromElement(xmlDocument, "商品", null, -1, "商品コード長", -1);
            shslen = GetByteFromElement(xmlDocument, "商品", null, -1, "商品副コード1長", -1);
            shalen = GetByteFromElement(xmlDocument, "商品", null, -1, "商品副コード2長", -1);
            asclen = GetByteFromElement(xmlDocument, "商品", null, -1, "相手先商品コード長", -1);
            snmlen = GetByteFromElement(xmlDocument, "商品", null, -1, "商品名長", -1);
            scdime = GetByteFromElement(xmlDocument, "商品", null, -1, "商品コード入力モード", -1);
            shsime = GetByteFromElement(xmlDocument, "商品", null, -1, "商品副コード1入力モード", -1);
            shaime = GetByteFromElement(xmlDocument, "商品", null, -1, "商品副コード2入力モード", -1);
            for (int i = 0; i < 2; i++)
            {
                // The two slots of snmime are read by index; every other product setting here is a
                // scalar read with index -1.
                snmime[i] = GetByteFromElement(xmlDocument, "商品", null, -1, "商品名入力モード", i);
            }
            kkkime = GetByteFromElement(xmlDocument, "商品", null, -1, "規格入力モード", -1);
            shschk = GetByteFromElement(xmlDocument, "商品", null, -1, "商品副コード1重複チェック", -1);
            shachk = GetByteFromElement(xmlDocument, "商品", null, -1, "商品副コード2重複チェック", -1);
            gnktnk = GetByteFromElement(xmlDocument, "商品", null, -1, "原価単価", -1);
            shnopt = GetByteFromElement(xmlDocument, "商品", null, -1, "商品オプション表示", -1);
            shnsel = GetByteFromElement(xmlDocument, "商品", null, -1, "商品一覧選択", -1);

            //決済科目
            for (int i = 0; i < 8; i++)
            {
                // Eight 科目名 slots by index. A file that held only seven leaves the eighth as "".
                kamoku[i] = GetStringFromElement(xmlDocument, "決済科目", null, -1, "科目名", i);
            }
            for (int i = 0; i < 8; i++)
            {
                bnknam[i] = GetStringFromElement(xmlDocument, "決済科目", null, -1, "補助科目名", i);
            }
            // tgtcod and chobgn go through byte.TryParse, so text that is not a whole number from
            // 0 to 255 loads as 0.
            tgtcod = GetByteFromElement(xmlDocument, "決済科目", null, -1, "手形科目コード", -1);
            chobgn = GetByteFromElement(xmlDocument, "決済科目", null, -1, "調整科目の開始コード", -1);

            //金額計算規則
            for (int i = 0; i < 2; i++)
            {
                // Each of the three rounding arrays gets two slots. A missing slot becomes 0, the
                // same value Save omitted.
                knghas[i] = GetByteFromElement(xmlDocument, "金額計算規則", null, -1, "金額端数処理法", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tnkunt[i] = GetByteFromElement(xmlDocument, "金額計算規則", null, -1, "率単価端数処理単位", i);
            }
            for (int i = 0; i < 2; i++)
            {
                tnkhas[i] = GetByteFromElement(xmlDocument, "金額計算規則", null, -1, "率単価端数処理法", i);
            }

            //消費税
            szeday = GetDateFromElement(xmlDocument, "消費税", null, -1, "消費税改訂日", -1);
            for (int i = 0; i < 2; i++)
            {
                // decimal.TryParse uses the current culture, as decimal.ToString did when the file
                // was written, so "0.08" parses back to 0.08 on a machine with the same settings.
                szerit[i] = GetDecimalFromElement(xmlDocument, "消費税", null, -1, "消費税税率", i);
            }
            for (int i = 0; i < 2; i++)
            {
                szerit2[i] = GetDecimalFromElement(xmlDocument, "消費税", null, -1, "軽減消費税税率", i);
            }
            for (int i = 0; i < 2; i++)
            {
                szecal[i] = GetByteFromElement(xmlDocument, "消費税", null, -1, "消費税計算法", i);
            }
            for (int i = 0; i < 3; i++)
            {
                // Three slots here, matching szehas' length and the three written by Save.
                szehas[i] = GetByteFromElement(xmlDocument, "消費税", null, -1, "消費税端数処理", i);
            }
            szekbn = GetByteFromElement(xmlDocument, "消費税", null, -1, "消費税区分", -1);
            for (int i = 0; i < 3; i++)
            {
                tnkmod[i] = GetByteFromElement(xmlDocument, "消費税", null, -1, "単価表示区分", i);
            }
            // quaday is read the same way as szeday, and an absent element gives
            // MyApplication.NullDate.
            quaday = GetDateFromElement(xmlDocument, "消費税", null, -1, "適格請求書適用開始日", -1);

            //軽油税
            kzbcod = GetStringFromElement(xmlDocument, "軽油税", null, -1, "軽油税開始商品コード", -1);
            kzecod = GetStringFromElement(xmlDocument, "軽油税", null, -1, "軽油税終了商品コード", -1);
            kzeday = GetDateFromElement(xmlDocument, "軽油税", null, -1, "軽油税改定日", -1);
            for (int i = 0; i < 2; i++)
            {
                // Two decimal slots read by index. A missing slot becomes 0.
                kzegak[i] = GetDecimalFromElement(xmlDocument, "軽油税", null, -1, "軽油税税額", i);
            }
            ktkmod = GetByteFromElement(xmlDocument, "軽油税", null, -1, "軽油単価表示区分", -1);
            kzecal = GetByteFromElement(xmlDocument, "軽油税", null, -1, "軽油税計算法", -1);
            kzehas = GetByteFromElement(xmlDocument, "軽油税", null, -1, "軽油税端数処理", -1);

            //見積書
            for (int i = 0; i < 4; i++)
            {
                // A new instance replaces each slot before its fields are filled, so values from
                // an earlier load do not carry over. The code then writes mit[i].tokki[j]
                // directly, so the new instance needs a tokki array of at least four entries.
                mit[i] = new s_mit();
                // The query here is /会社設定/見積書/見積書特記事項[@index='0']/特記事項見出 for i = 0, with no index
                // on the data element.
                mit[i].tokmds = GetStringFromElement(xmlDocument, "見積書", "見積書特記事項", i, "特記事項見出", -1);
                for (int j = 0; j < 4; j++)
                {
                    // Both levels are filtered; for i = 1 and j = 2 the path ends in
                    // 見積書特記事項[@index='1']/特記事項項目[@index='2'].
                    mit[i].tokki[j] = GetStringFromElement(xmlDocument, "見積書", "見積書特記事項", i, "特記事項項目", j);
                }
            }

            //発生伝票
            for (int i = 0; i < 6; i++)
            {
                // Each record is rebuilt from scratch, and a field the file lacks keeps 0 from the
                // new instance's read. Save wrote a struct element for all six records, so all six
                // indexes are looked up.
                hden[i] = new s_hden();
                // The line count is read as a short, matching the short Save wrote. For example,
                // "100" gives 100.
                hden[i].linmax = GetShortFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "入力行数", -1);
                hden[i].stninp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "支店入力", -1);
                hden[i].hsoinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "発送先入力", -1);
                hden[i].kkbinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "決済区分入力", -1);
                for (int j = 0; j < 2; j++)
                {
                    // The two dkbinp slots are read from inside the record with index i, so the
                    // same index numbers under different records do not collide.
                    hden[i].dkbinp[j] = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "伝票区分入力", j);
                }
                hden[i].nouinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "納品日入力", -1);
                hden[i].snoinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "指定納品日入力", -1);
                hden[i].chzinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "注文日入力", -1);
                hden[i].sbninp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "車番入力", -1);
                hden[i].nkbinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "納品区分入力", -1);
                hden[i].buninp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "分類コード入力", -1);
                hden[i].dpkinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "EOS伝票区分入力", -1);
                hden[i].bininp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "便コード入力", -1);
                hden[i].hkbinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "発注区分入力", -1);
                hden[i].dakinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "データ区分入力", -1);
                hden[i].dtpinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "伝票形式入力", -1);
                hden[i].shpinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "仕入返品区分入力", -1);
                hden[i].cntinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "センター利用区分入力", -1);
                hden[i].gaiinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "外貨入力", -1);
                hden[i].kijinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "記事入力", -1);
                hden[i].kkkinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "規格入力", -1);
                hden[i].cidinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "固体識別番号入力", -1);
                hden[i].irsinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "入数入力", -1);
                hden[i].hksinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "箱数入力", -1);
                hden[i].brsinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "バラ数入力", -1);
                hden[i].jsuinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "受注数量入力", -1);
                hden[i].skbinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "消費税区分入力", -1);
                hden[i].tmdinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "単価表示区分入力", -1);
                hden[i].kpninp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "欠品理由入力", -1);
                hden[i].gtkinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "原価単価入力", -1);
                hden[i].btkinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "売価単価入力", -1);
                hden[i].tekinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "摘要入力", -1);
                hden[i].bkoinp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "備考入力", -1);
                hden[i].kijime = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "記事入力モード", -1);
                hden[i].tekime = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "摘要入力モード", -1);
                hden[i].bkoime = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "備考入力モード", -1);
                hden[i].adrdsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "取引先住所表示", -1);
                hden[i].teldsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "取引先電話番号表示", -1);
                hden[i].tbkdsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "取引先備考表示", -1);
                hden[i].simdsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "取引先締日表示", -1);
                hden[i].shsdsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "商品副コード1表示", -1);
                hden[i].shadsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "商品副コード2表示", -1);
                hden[i].ashdsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "相手先商品コード表示", -1);
                hden[i].stkdsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "標準単価表示", -1);
                hden[i].trtdsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "標準単価率表示", -1);
                hden[i].aradsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "粗利額表示", -1);
                hden[i].artdsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "粗利率表示", -1);
                hden[i].zkodsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "在庫数表示", -1);
                hden[i].kzedsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "軽油税表示", -1);
                hden[i].zwndsp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "在庫不足警告表示", -1);
                hden[i].denprt = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "伝票発行", -1);
                hden[i].okrprt = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "送り状発行", -1);
                hden[i].nsnskp = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "商品名スキップ無し", -1);
                hden[i].keireg = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "契約単価登録", -1);
                hden[i].btkreg = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "売価単価登録", -1);
                hden[i].tnkhis = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "単価履歴表示", -1);
                hden[i].keioly = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "契約単価のみ表示", -1);
                hden[i].newhzk = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "新規伝票日付", -1);
                hden[i].dnogen = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "伝票番号生成法", -1);
                hden[i].dnofix = GetByteFromElement(xmlDocument, "発生伝票", "発生伝票設定", i, "伝票番号変更不可", -1);
            }
            // With structName null the path is /会社設定/発生伝票/その他の入力項目名[@index='i']. It matches only
            // direct children of the group, not values inside the 発生伝票設定 records.
            for (int i = 0; i < 6; i++)
            {
                otrnam[i] = GetStringFromElement(xmlDocument, "発生伝票", null, -1, "その他の入力項目名", i);
            }

            //決済伝票
            for (int i = 0; i < 2; i++)
            {
                // Same pattern as the occurrence-slip records: a new instance per slot, a short
                // line count, then byte switches.
                kden[i] = new s_kden();
                kden[i].linmax = GetShortFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "入力行数", -1);
                kden[i].stninp = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "支店入力", -1);
                kden[i].altinp = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "補助科目入力", -1);
                kden[i].tnoinp = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "証標番号入力", -1);
                kden[i].kjtinp = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "手形期日入力", -1);
                kden[i].tekinp = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "摘要入力", -1);
                kden[i].hdninp = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "対応発生伝票入力", -1);
                kden[i].tekime = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "摘要入力モード", -1);
                kden[i].adrdsp = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "取引先住所表示", -1);
                kden[i].teldsp = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "取引先電話番号表示", -1);
                kden[i].tbkdsp = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "取引先備考表示", -1);
                kden[i].simdsp = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "取引先締日表示", -1);
                kden[i].seidsp = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "請求額表示", -1);
                kden[i].denprt = GetByteFromElement(xmlDocument, "決済伝票", "決済伝票設定", i, "伝票発行", -1);
            }

            //日報
            for (int i = 0; i < 6; i++)
            {
                // Six print-setting records. Each nip[i].dkbprt array on the new instance receives
                // two slots below.
                nip[i] = new s_nip();
                nip[i].inoprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "入力番号印刷", -1);
                nip[i].dnoprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "伝票番号印刷", -1);
                nip[i].tcdprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "得意先コード印刷", -1);
                nip[i].stnprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "支店名印刷", -1);
                nip[i].hskprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "発送先名印刷", -1);
                nip[i].kkbprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "決済区分印刷", -1);
                for (int j = 0; j < 2; j++)
                {
                    nip[i].dkbprt[j] = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "伝票区分印刷", j);
                }
                nip[i].nouprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "納品日印刷", -1);
                nip[i].sbnprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "車番印刷", -1);
                nip[i].scdprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "商品コード印刷", -1);
                nip[i].ashprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "相手先商品コード印刷", -1);
                nip[i].kkkprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "規格印刷", -1);
                nip[i].irsprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "入数印刷", -1);
                nip[i].hksprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "箱数印刷", -1);
                nip[i].surprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "数量印刷", -1);
                nip[i].tniprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "単位印刷", -1);
                nip[i].tnkprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "単価印刷", -1);
                nip[i].kngprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "金額印刷", -1);
                nip[i].gtkprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "原価単価印刷", -1);
                nip[i].gknprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "原価金額印刷", -1);
                nip[i].btkprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "売価単価印刷", -1);
                nip[i].bknprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "売価金額印刷", -1);
                nip[i].tekprt = GetByteFromElement(xmlDocument, "日報", "日報印刷設定", i, "摘要印刷", -1);
            }

            //受発注残高
            for (int i = 0; i < 2; i++)
            {
                // Two records with two byte levels each. A level absent from the file becomes 0.
                jch[i] = new s_jch();
                jch[i].tsklvl = GetByteFromElement(xmlDocument, "受発注残高", "受発注残高設定", i, "取引先レベル", -1);
                jch[i].hsklvl = GetByteFromElement(xmlDocument, "受発注残高", "受発注残高設定", i, "発送先レベル", -1);
            }

            //帳票フォーム
            for (int i = 0; i < 8; i++)
            {
                // Eight names read by index. The first slot holds whatever SetDefault copied from
                // UserSetting.CompanyName, if it was not empty when saved.
                hyodai[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "帳票の自社名欄", i);
            }
            // A decimal read. An absent element, which is what Save writes for 0, gives 0.
            invnum = GetDecimalFromElement(xmlDocument, "帳票フォーム", null, -1, "インボイス番号", -1);
            for (int i = 0; i < 8; i++)
            {
                mitfrm[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "見積書フォーム", i);
            }
            for (int i = 0; i < 8; i++)
            {
                hchfrm[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "発注書フォーム", i);
            }
            for (int i = 0; i < 8; i++)
            {
                jchfrm[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "受注書フォーム", i);
            }
            for (int i = 0; i < 8; i++)
            {
                noufrm[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "納品書フォーム", i);
            }
            for (int i = 0; i < 8; i++)
            {
                seifrm[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "請求書フォーム", i);
            }
            for (int i = 0; i < 8; i++)
            {
                okrfrm[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "送り状フォーム", i);
            }
            for (int i = 0; i < 2; i++)
            {
                // Two slots each for motfrm and kesfrm, matching their array lengths and the loops
                // in Save.
                motfrm[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "元帳フォーム", i);
            }
            for (int i = 0; i < 2; i++)
            {
                kesfrm[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "決済伝票フォーム", i);
            }
            for (int i = 0; i < 8; i++)
            {
                kkkfrm[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "顧客管理フォーム", i);
            }
            for (int i = 0; i < 8; i++)
            {
                prcfrm[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "値札フォーム", i);
            }
            for (int i = 0; i < 8; i++)
            {
                hsofrm[i] = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "配送伝票フォーム", i);
            }
            // optnam and optval are single values, so the first matching element is used.
            optnam = GetStringFromElement(xmlDocument, "帳票フォーム", null, -1, "帳票オプション名", -1);
            optval = GetDecimalFromElement(xmlDocument, "帳票フォーム", null, -1, "帳票オプション値", -1);

            //メール
            MailUserName = GetStringFromElement(xmlDocument, "メール", null, -1, "メール利用者名", -1);
            MailAddress = GetStringFromElement(xmlDocument, "メール", null, -1, "メールアドレス", -1);
            ReceiveMailServer = GetStringFromElement(xmlDocument, "メール", null, -1, "受信サーバー", -1);
            // Ports are ints. An absent element, which is what Save writes for port 0, loads as 0.
            ReceiveMailPort = GetIntFromElement(xmlDocument, "メール", null, -1, "受信ポート", -1);
            ReceiveMailAccount = GetStringFromElement(xmlDocument, "メール", null, -1, "受信アカウント名", -1);
            ReceiveMailPassword = GetStringFromElement(xmlDocument, "メール", null, -1, "受信パスワード", -1);
            SendMailServer = GetStringFromElement(xmlDocument, "メール", null, -1, "送信サーバー", -1);
            SendMailPort = GetIntFromElement(xmlDocument, "メール", null, -1, "送信ポート", -1);
            NeedAuthentication = GetByteFromElement(xmlDocument, "メール", null, -1, "認証の必要性", -1);
            NeedSslAuthentication = GetByteFromElement(xmlDocument, "メール", null, -1, "SSL認証の必要性", -1);
            UseAnotherAccount = GetByteFromElement(xmlDocument, "メール", null, -1, "認証に別のアカウントを用いる", -1);
            AuthenticationAccount = GetStringFromElement(xmlDocument, "メール", null, -1, "認証アカウント名", -1);
            AuthenticationPassword = GetStringFromElement(xmlDocument, "メール", null, -1, "認証パスワード", -1);
            TestMode = GetByteFromElement(xmlDocument, "メール", null, -1, "テストモード", -1);
            TestUserAddress = GetStringFromElement(xmlDocument, "メール", null, -1, "テスト用送付先", -1);
            // These assignments replace the list objects instead of filling them, unlike the
            // arrays above. Any reference taken to an earlier list keeps its old contents.
            NouhinMailTemplateName = GetStringListFromElement(xmlDocument, "メール", null, -1, "納品メールテンプレート名", -1);
            SeikyuMailTemplateName = GetStringListFromElement(xmlDocument, "メール", null, -1, "請求メールテンプレート名", -1);
            MitumoriMailTemplateName = GetStringListFromElement(xmlDocument, "メール", null, -1, "見積メールテンプレート名", -1);

            //振込
            itakcd = GetIntFromElement(xmlDocument, "振込", null, -1, "委託者番号", -1);
            itaknm = GetStringFromElement(xmlDocument, "振込", null, -1, "委託者名", -1);
            // The two bank numbers are shorts, so the file text must fit from -32768 to 32767 or
            // the value becomes 0.
            sbnkcd = GetShortFromElement(xmlDocument, "振込", null, -1, "取引銀行番号", -1);
            sbnknm = GetStringFromElement(xmlDocument, "振込", null, -1, "取引銀行名", -1);
            sbbrcd = GetShortFromElement(xmlDocument, "振込", null, -1, "取引支店番号", -1);
            sbbrnm = GetStringFromElement(xmlDocument, "振込", null, -1, "取引支店名", -1);
            kozkbn = GetByteFromElement(xmlDocument, "振込", null, -1, "口座区分", -1);
            // Parsed as an int, so "0012345" loads as 12345. The leading zeros are not restored on
            // the next Save.
            kozano = GetIntFromElement(xmlDocument, "振込", null, -1, "口座番号", -1);
            for (int i = 0; i < 2; i++)
            {
                // frisho's two slots are read by index 0 and 1, as Save wrote them.
                frisho[i] = GetByteFromElement(xmlDocument, "振込", null, -1, "口座振替集金方法", i);
            }
            frikmk = GetByteFromElement(xmlDocument, "振込", null, -1, "口座振替科目コード", -1);

            //財務振替
            for (int i = 0; i < 2; i++)
            {
                // A new instance per record. Its kessai and hojyo arrays are written by index
                // below and need at least eight entries each.
                acd[i] = new s_acd();
                acd[i].hassei = GetStringFromElement(xmlDocument, "財務振替", "振替コード設定", i, "発生科目コード", -1);
                acd[i].kakzan = GetStringFromElement(xmlDocument, "財務振替", "振替コード設定", i, "残高科目コード", -1);
                acd[i].genkin = GetStringFromElement(xmlDocument, "財務振替", "振替コード設定", i, "現金科目コード", -1);
                for (int j = 0; j < 8; j++)
                {
                    // Codes are read as strings, so "0100" keeps its leading zero, unlike the
                    // numeric transfer fields.
                    acd[i].kessai[j] = GetStringFromElement(xmlDocument, "財務振替", "振替コード設定", i, "決済科目コード", j);
                }
                for (int j = 0; j < 8; j++)
                {
                    acd[i].hojyo[j] = GetStringFromElement(xmlDocument, "財務振替", "振替コード設定", i, "補助科目コード", j);
                }
            }

            //EOS
            rcvrmv = GetByteFromElement(xmlDocument, "EOS", null, -1, "受信ファイル削除", -1);
            sndrmv = GetByteFromElement(xmlDocument, "EOS", null, -1, "送信ファイル削除", -1);
            sndsel = GetByteFromElement(xmlDocument, "EOS", null, -1, "送信日選択", -1);

            //印刷条件
            ohzprt = GetByteFromElement(xmlDocument, "印刷条件", null, -1, "管理帳票出力日時印刷", -1);
            keiprt = GetByteFromElement(xmlDocument, "印刷条件", null, -1, "管理帳票罫線印刷", -1);
            amiprt = GetByteFromElement(xmlDocument, "印刷条件", null, -1, "管理帳票網掛印刷", -1);
            seicnd = GetByteFromElement(xmlDocument, "印刷条件", null, -1, "請求書の出力条件", -1);
            for (int i = 0; i < 2; i++)
            {
                // Two slots by index. A file lacking a slot leaves it at 0.
                motcnd[i] = GetByteFromElement(xmlDocument, "印刷条件", null, -1, "元帳の出力条件", i);
            }
            for (int i = 0; i < 2; i++)
            {
                uzeprt[i] = GetByteFromElement(xmlDocument, "印刷条件", null, -1, "発生額から内税額を控除", i);
            }
            ptrsel = GetByteFromElement(xmlDocument, "印刷条件", null, -1, "プリンタの自動選択", -1);

            // State that was just loaded or cleared counts as unchanged, so a Save right after
            // Load or Clear writes nothing.
            Modified = false;

            // Reached both after a successful file read and for a null fileName. A file whose
            // groups or names do not match still returns true, with every field set to its
            // default.
            return true;
        }

        #region Save関係

        /// <summary>
        /// グループ要素を追加
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="rootNode">ルート要素</param>
        /// <param name="elementName">グループ要素名</param>
        /// <returns>グループ要素</returns>
        private static XmlElement AppendGroupElement(XmlDocument xmlDocument, XmlElement rootNode, string elementName)
        {
            // New groups are appended as the last child, so they appear in the file in the order
            // Save calls this. Load finds them by name, so the order is not significant.
            XmlElement groupElement = xmlDocument.CreateElement(elementName);
            rootNode.AppendChild(groupElement);
            return groupElement;
        }

        /// <summary>
        /// 構造要素を追加
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="parentNode">親要素</param>
        /// <param name="elementName">構造要素名</param>
        /// <param name="index">インデックス</param>
        /// <returns>構造要素</returns>
        private static XmlElement AppendStructElement(XmlDocument xmlDocument, XmlElement parentNode, string elementName, int index)
        {
            XmlElement structElement = xmlDocument.CreateElement(elementName);
            // Struct elements always get an index here, because Save passes loop counters that are
            // 0 or more. A negative index would omit the attribute, and Load could then find the
            // element only with structIndex -1.
            if (index >= 0)
            {
                XmlAttribute attribute = xmlDocument.CreateAttribute("index");
                attribute.Value = index.ToString();
                structElement.Attributes.Append(attribute);
            }
            parentNode.AppendChild(structElement);
            return structElement;
        }

        /// <summary>
        /// データ要素(ノード)を追加
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="parentNode">親要素</param>
        /// <param name="elementName">データ要素名</param>
        /// <param name="value">データ</param>
        /// <param name="index">インデックス</param>
        private static void AppendDataNode(XmlDocument xmlDocument, XmlElement parentNode, string elementName, object value, int index)
        {
            // A null value, such as an unset slot of a string array created with new, produces no
            // element, the same as an empty value.
            if (value == null)
            {
                return;
            }

            //文字列変換
            string svalue = null;
            // Each branch matches the exact runtime type of the boxed value, so an argument of any
            // other type, such as bool or float, leaves svalue null and writes nothing. A value of
            // zero also counts as no data: a byte 0 is never written, and Load restores 0 from its
            // absence.
            if (value.GetType() == typeof(byte) && (byte)value != 0)
            {
                svalue = ((byte)value).ToString();
            }
            // Only one of these type checks can match a given value. The later checks run but
            // cannot overwrite an svalue already set by a different type.
            if (value.GetType() == typeof(short) && (short)value != 0)
            {
                svalue = ((short)value).ToString();
            }
            if (value.GetType() == typeof(int) && (int)value != 0)
            {
                svalue = ((int)value).ToString();
            }
            if (value.GetType() == typeof(long) && (long)value != 0)
            {
                svalue = ((long)value).ToString();
            }
            // Decimal comparison ignores scale, so 0.00M equals 0 and is omitted, while 0.05M is
            // written as "0.05".
            if (value.GetType() == typeof(decimal) && (decimal)value != 0)
            {
                svalue = ((decimal)value).ToString();
            }
            // Only the exact empty string is skipped. A string of spaces is written as is and
            // loads back as the same spaces.
            if (value.GetType() == typeof(string) && (string)value != string.Empty)
            {
                svalue = (string)value;
            }
            // The NullDate comparison is what lets unset dates disappear from the file. Any other
            // date, including default(DateTime) if it differs from NullDate, is written in the
            // culture's short format.
            if (value.GetType() == typeof(DateTime) && (DateTime)value != MyApplication.NullDate)
            {
                svalue = ((DateTime)value).ToShortDateString();
            }

            // Null here means the value was null, zero, empty, NullDate or of an unhandled type.
            // In each case no element is created, and Load falls back to its default.
            if (svalue == null)
            {
                return; //データ無し
            }

            //ノード追加
            XmlElement dataElement = xmlDocument.CreateElement(elementName);
            // Callers pass -1 for scalars and the loop counter for array slots. This split decides
            // whether Load needs an index filter to find the value.
            if (index >= 0)
            {
                XmlAttribute attribute = xmlDocument.CreateAttribute("index");
                attribute.Value = index.ToString();
                dataElement.Attributes.Append(attribute);
            }
            // The value goes in as a text node, so the DOM escapes characters such as & and < on
            // output. InnerText returns the original string on Load.
            dataElement.AppendChild(xmlDocument.CreateTextNode(svalue));
            parentNode.AppendChild(dataElement);
        }

        #endregion Save関係

        #region Load関係

        /// <summary>
        /// データ要素を取得(Byte)
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="groupName">グループ要素名</param>
        /// <param name="structName">構造要素名。nullではなし</param>
        /// <param name="structIndex">構造要素のインデックス。-1なら指定なし</param>
        /// <param name="variableName">データ要素名</param>
        /// <param name="variableIndex">データ要素のインデックス。-1なら指定なし</param>
        /// <returns>データ</returns>
        private static byte GetByteFromElement(XmlDocument xmlDocument, string groupName, string structName, int structIndex, string variableName, int variableIndex)
        {
            byte value;
            // The text comes from GetStringFromElement, which returns "" when nothing matches.
            // byte.TryParse fails on "" and on values outside 0 to 255, and surrounding whitespace
            // is accepted, so " 12 " gives 12.
            if (byte.TryParse(GetStringFromElement(xmlDocument, groupName, structName, structIndex, variableName, variableIndex), out value) == false)
            {
                // TryParse already leaves 0 in value when it fails. The assignment makes the
                // fallback explicit and matches what Save writes, or leaves out, for zero.
                value = 0;
            }
            return value;
        }

        /// <summary>
        /// データ要素を取得(Short)
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="groupName">グループ要素名</param>
        /// <param name="structName">構造要素名。nullではなし</param>
        /// <param name="structIndex">構造要素のインデックス。-1なら指定なし</param>
        /// <param name="variableName">データ要素名</param>
        /// <param name="variableIndex">データ要素のインデックス。-1なら指定なし</param>
        /// <returns>データ</returns>
        private static short GetShortFromElement(XmlDocument xmlDocument, string groupName, string structName, int structIndex, string variableName, int variableIndex)
        {
            short value;
            // Same scheme with the short range -32768 to 32767. "40000" fails and gives 0, not a
            // truncated number.
            if (short.TryParse(GetStringFromElement(xmlDocument, groupName, structName, structIndex, variableName, variableIndex), out value) == false)
            {
                value = 0;
            }
            return value;
        }

        /// <summary>
        /// データ要素を取得(Int)
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="groupName">グループ要素名</param>
        /// <param name="structName">構造要素名。nullではなし</param>
        /// <param name="structIndex">構造要素のインデックス。-1なら指定なし</param>
        /// <param name="variableName">データ要素名</param>
        /// <param name="variableIndex">データ要素のインデックス。-1なら指定なし</param>
        /// <returns>データ</returns>
        private static int GetIntFromElement(XmlDocument xmlDocument, string groupName, string structName, int structIndex, string variableName, int variableIndex)
        {
            int value;
            // The int variant, used for ports, license counts and the account number. Text beyond
            // the int range gives 0.
            if (int.TryParse(GetStringFromElement(xmlDocument, groupName, structName, structIndex, variableName, variableIndex), out value) == false)
            {
                value = 0;
            }
            return value;
        }

        /// <summary>
        /// データ要素を取得(Long)
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="groupName">グループ要素名</param>
        /// <param name="structName">構造要素名。nullではなし</param>
        /// <param name="structIndex">構造要素のインデックス。-1なら指定なし</param>
        /// <param name="variableName">データ要素名</param>
        /// <param name="variableIndex">データ要素のインデックス。-1なら指定なし</param>
        /// <returns>データ</returns>
        private static long GetLongFromElement(XmlDocument xmlDocument, string groupName, string structName, int structIndex, string variableName, int variableIndex)
        {
            long value;
            // The long variant, used only for LicenceNum in the code shown.
            if (long.TryParse(GetStringFromElement(xmlDocument, groupName, structName, structIndex, variableName, variableIndex), out value) == false)
            {
                value = 0;
            }
            return value;
        }

        /// <summary>
        /// データ要素を取得(Decimal)
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="groupName">グループ要素名</param>
        /// <param name="structName">構造要素名。nullではなし</param>
        /// <param name="structIndex">構造要素のインデックス。-1なら指定なし</param>
        /// <param name="variableName">データ要素名</param>
        /// <param name="variableIndex">データ要素のインデックス。-1なら指定なし</param>
        /// <returns>データ</returns>
        private static decimal GetDecimalFromElement(XmlDocument xmlDocument, string groupName, string structName, int structIndex, string variableName, int variableIndex)
        {
            decimal value;
            // decimal.TryParse uses the current culture's separators, the same ones
            // decimal.ToString used in AppendDataNode. A file written and read under the same
            // settings therefore parses back exactly.
            if (decimal.TryParse(GetStringFromElement(xmlDocument, groupName, structName, structIndex, variableName, variableIndex), out value) == false)
            {
                value = 0;
            }
            return value;
        }

        /// <summary>
        /// データ要素を取得(DateTime)
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="groupName">グループ要素名</param>
        /// <param name="structName">構造要素名。nullではなし</param>
        /// <param name="structIndex">構造要素のインデックス。-1なら指定なし</param>
        /// <param name="variableName">データ要素名</param>
        /// <param name="variableIndex">データ要素のインデックス。-1なら指定なし</param>
        /// <returns>データ</returns>
        private static DateTime GetDateFromElement(XmlDocument xmlDocument, string groupName, string structName, int structIndex, string variableName, int variableIndex)
        {
            DateTime value;
            // The fallback is MyApplication.NullDate rather than zero. This matches the value
            // AppendDataNode treats as empty and keeps unset dates unset across a round trip.
            if (DateTime.TryParse(GetStringFromElement(xmlDocument, groupName, structName, structIndex, variableName, variableIndex), out value) == false)
            {
                value = MyApplication.NullDate;
            }
            return value;
        }

        /// <summary>
        /// データ要素を取得(String)
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="groupName">グループ要素名</param>
        /// <param name="structName">構造要素名。nullではなし</param>
        /// <param name="structIndex">構造要素のインデックス。-1なら指定なし</param>
        /// <param name="variableName">データ要素名</param>
        /// <param name="variableIndex">データ要素のインデックス。-1なら指定なし</param>
        /// <returns>データ</returns>
        private static string GetStringFromElement(XmlDocument xmlDocument, string groupName, string structName, int structIndex, string variableName, int variableIndex)
        {
            // All the typed getters go through this method, so their fallbacks start from the ""
            // it returns when no element matches.
            XmlNodeList dataNodeList = GetNodesFromElement(xmlDocument, groupName, structName, structIndex, variableName, variableIndex);
            if (dataNodeList.Count > 0)
            {
                // With duplicate matches, for example several elements of the same name without an
                // index, only the first in document order is used.
                return dataNodeList[0].InnerText;
            }
            // Returned for a missing group, struct or element, and for every lookup on the empty
            // document of Load(null).
            return "";
        }

        /// <summary>
        /// リスト取得
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="groupName">グループ要素名</param>
        /// <param name="structName">構造要素名。nullではなし</param>
        /// <param name="structIndex">構造要素のインデックス。-1なら指定なし</param>
        /// <param name="variableName">データ要素名</param>
        /// <param name="variableIndex">データ要素のインデックス。-1なら指定なし</param>
        /// <returns>データのリスト</returns>
        private static List<short> GetShortListFromElement(XmlDocument xmlDocument, string groupName, string structName, int structIndex, string variableName, int variableIndex)
        {
            // Entries that fail short.TryParse are skipped instead of becoming 0, so the list can
            // be shorter than the number of matching elements.
            XmlNodeList dataNodeList = GetNodesFromElement(xmlDocument, groupName, structName, structIndex, variableName, variableIndex);
            List<short> list = new List<short>();
            foreach (XmlNode node in dataNodeList)
            {
                short value;
                if (short.TryParse(node.InnerText, out value) == true)
                {
                    list.Add(value);
                }
            }
            return list;
        }

        /// <summary>
        /// リスト取得
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="groupName">グループ要素名</param>
        /// <param name="structName">構造要素名。nullではなし</param>
        /// <param name="structIndex">構造要素のインデックス。-1なら指定なし</param>
        /// <param name="variableName">データ要素名</param>
        /// <param name="variableIndex">データ要素のインデックス。-1なら指定なし</param>
        /// <returns>データのリスト</returns>
        private static List<string> GetStringListFromElement(XmlDocument xmlDocument, string groupName, string structName, int structIndex, string variableName, int variableIndex)
        {
            // Every matching element is added in document order, which gives back lists written as
            // repeated elements without an index.
            XmlNodeList dataNodeList = GetNodesFromElement(xmlDocument, groupName, structName, structIndex, variableName, variableIndex);
            List<string> list = new List<string>();
            foreach (XmlNode node in dataNodeList)
            {
                list.Add(node.InnerText);
            }
            return list;
        }

        /// <summary>
        /// データ要素(ノード)を取得
        /// </summary>
        /// <param name="xmlDocument">XmlDocument</param>
        /// <param name="groupName">グループ要素名</param>
        /// <param name="structName">構造要素名。nullではなし</param>
        /// <param name="structIndex">構造要素のインデックス。-1なら指定なし</param>
        /// <param name="variableName">データ要素名</param>
        /// <param name="variableIndex">データ要素のインデックス。-1なら指定なし</param>
        /// <returns>XmlNodeList</returns>
        private static XmlNodeList GetNodesFromElement(XmlDocument xmlDocument, string groupName, string structName, int structIndex, string variableName, int variableIndex)
        {
            //構造式の作成
            string expression = "/会社設定/" + groupName;
            // With structName null the path goes straight from the group to the value name. Only
            // direct children of the group match, and values nested in struct elements stay out of
            // the result.
            if (structName != null)
            {
                expression += "/" + structName;
                // A structIndex of -1 adds no filter, so values from every struct element of that
                // name would match. GetStringFromElement would then take the first one.
                if (structIndex != -1)
                {
                    // For structName 発生伝票設定 and structIndex 2, this step becomes
                    // 発生伝票設定[@index='2'], which selects the record Save wrote for hden[2].
                    expression += string.Format("[@index='{0}']", structIndex);
                }
            }
            expression += "/" + variableName;
            // The value index works like the struct index. For a scalar it stays -1 and the path
            // ends at the bare element name.
            if (variableIndex != -1)
            {
                expression += string.Format("[@index='{0}']", variableIndex);
            }
            // SelectNodes returns an empty list, not null, when nothing matches, including on an
            // empty document. Callers can therefore check Count or iterate without a null test.
            return xmlDocument.SelectNodes(expression);
        }

        #endregion Load関係

        /// <summary>
        /// デフォルト値でセット
        /// </summary>
        /// <remarks>最初にClearするので、未初期設定項目はゼロ or NullDateになっている</remarks>
        public static void SetDefault()
        {
            // Clearing first sets every field to its zero value and gives each record slot a new
            // instance. The writes below into mit[0], hden[2].dkbinp[0] and the like depend on
            // those instances.
            Clear();
            // Split gives 13 pieces, 11 names and two trailing empty strings, matching the bound
            // of 13 that Save and Load use for kidnam. The two empty slots are not written on
            // Save.
            kidnam = "仕入先区分１,仕入先区分２,得意先区分１,得意先区分２,商品区分１,商品区分２,仕入区分１,仕入区分２,売上区分１,売上区分２,発送先区分,,".Split(',');
            // Both two-slot name arrays get the same text. Each Split here yields exactly two
            // pieces.
            tssnam = "カナ名,カナ名".Split(',');
            shsnam = "カナ名";
            shanam = "品番";
            jhcnam = "発注,受注".Split(',');
            hsknam = "発送先,発送先".Split(',');
            irsnam = "入り数";
            hksnam = "箱数";

            // Five method names plus three empty strings make the eight slots Save and Load
            // expect. The empty ones are left out of the file.
            shonam = "集金,振込,振替,持込,郵送,,,".Split(',');

            // Eight names, matching the eight slots of the 取引先管理項目名 loops.
            tkbnam = "年賀状,暑中見,お歳暮,お中元,会員,ゴルフ,麻雀,酒".Split(',');
            keisyo = "様,御中,殿".Split(',');
            // Both two-slot arrays get their numbers by index, and Save writes them as text, for
            // example "20".
            simkbn[0] = 20;
            simkbn[1] = 31;
            sknmon[0] = 1;
            sknmon[1] = 1;
            sknkbn[0] = 10;
            sknkbn[1] = 10;
            // The lengths are set per slot: slot 0 and slot 1 each get code length 8, sub-code
            // length 16 and name length 30.
            tcdlen[0] = 8;
            tsslen[0] = 16;
            tnmlen[0] = 30;
            tcdlen[1] = 8;
            tsslen[1] = 16;
            tnmlen[1] = 30;
            // These zero assignments repeat what Clear already did. Being 0, they produce no
            // element on Save.
            tcdime[0] = 0;
            tcdime[1] = 0;
            tssime[0] = 1;
            tssime[1] = 1;
            tnmime[0] = 1;
            tnmime[1] = 1;

            // Twenty pieces, matching the tninam bound in Save and Load.
            tninam = "個,袋,箱,函,巻,組,台,機,式,件,ｔ,Kg,ｇ,mg,cc,㎡,Km,ｍ,cm,mm".Split(',');
            sbunam = "部門１,部門２,部門３,部門４".Split(',');

            // Product code lengths are single bytes, so each must stay within 0 to 255 to survive
            // the byte parse on Load.
            scdlen = 16;
            shslen = 16;
            shalen = 16;
            asclen = 16;
            snmlen = 40;
            // Zero assignments again. With qpoint and ppoint both 0, Save writes no element for
            // them.
            qpoint = 0;
            ppoint = 0;
            scdime = 0;
            shsime = 1;
            shaime = 0;
            snmime[0] = 1;
            snmime[1] = 1;
            kkkime = 0;

            // Seven names and one trailing empty string make eight slots. The last one is not
            // written.
            kamoku = "現金,小切手,振込,手形,相殺,値引き,調整,".Split(',');
            tgtcod = 4;
            chobgn = 6;

            // The revision date and the two rates are written under 消費税, and the rates go into
            // slots 0 and 1 of 消費税税率 in the order given.
            szeday = new DateTime(2014, 4, 1);
            szerit = new decimal[] { 0.05M, 0.08M };
            // New zero-filled arrays with the same lengths (2, 3 and 3) keep the bounds Save and
            // Load use. Their contents match what Clear already left.
            szecal = new byte[2];
            szehas = new byte[3];
            szekbn = 0;
            tnkmod = new byte[3];

            // Each of the four records gets a heading and a four-piece Split for its items, which
            // fills the four slots Save writes per record.
            mit[0].tokmds = "納期";
            // The item texts contain spaces as blanks to fill in. They are not empty, so they are
            // written verbatim and reload with the spaces intact.
            mit[0].tokki = "即納,平成\u3000年  月  日,受注後    日,御打ち合せの上".Split(',');
            mit[1].tokmds = "納入場所";
            mit[1].tokki = "貴社御指定場所,店頭渡し,現場渡し,御打ち合せの上".Split(',');
            mit[2].tokmds = "支払条件";
            mit[2].tokki = "全額翌月現金,    日手形,半分現金残り手形,御打ち合せの上".Split(',');
            mit[3].tokmds = "有効期限";
            mit[3].tokki = "平成  年  月  日まで,見積日より１５日以内,在庫品限り,御打ち合せの上".Split(',');

            // All six records get a line count: 100 for the first two and 6 for the rest. Records
            // 2 to 5 also switch on dkbinp[0], and records 3 and 5 also set denprt.
            hden[0].linmax = 100;
            hden[1].linmax = 100;
            hden[2].linmax = 6;
            hden[2].dkbinp[0] = 1;
            hden[3].linmax = 6;
            hden[3].dkbinp[0] = 1;
            hden[3].denprt = 1;
            hden[4].linmax = 6;
            hden[4].dkbinp[0] = 1;
            hden[5].linmax = 6;
            hden[5].dkbinp[0] = 1;
            hden[5].denprt = 1;

            // Both settlement records get the same values: six lines plus five input switches set
            // to 1. Every other switch stays 0 and is not written.
            kden[0].linmax = 6;
            kden[0].altinp = 1;
            kden[0].tnoinp = 1;
            kden[0].kjtinp = 1;
            kden[0].tekinp = 1;
            kden[0].tekime = 1;
            kden[1].linmax = 6;
            kden[1].altinp = 1;
            kden[1].tnoinp = 1;
            kden[1].kjtinp = 1;
            kden[1].tekinp = 1;
            kden[1].tekime = 1;

            // This copies whatever UserSetting.CompanyName holds at call time. A null or empty
            // value gives no 帳票の自社名欄 element on Save, and slot 0 then loads as "".
            hyodai[0] = UserSetting.CompanyName;
            // Only slot 0 of each form array is given a name. The other slots keep "" from Clear
            // and are not written.
            mitfrm[0] = "見積書(A4縦)";
            hchfrm[0] = "発注書(A4縦2分割)";
            jchfrm[0] = "受注書(A4縦2分割)";
            noufrm[0] = "納品書(A4縦2分割)";
            seifrm[0] = "請求書(A4縦)";
            okrfrm[0] = "送り状(ゆうパック)";
            motfrm[0] = "元帳(A4横)";
            motfrm[0] = "元帳(A4横)";
            // Three of the eight 顧客管理 slots get names, and the rest stay empty.
            kkkfrm[0] = "宛名ラベル";
            kkkfrm[1] = "はがき";
            kkkfrm[2] = "封筒";
            prcfrm[0] = "値札";

            // Account codes are stored as strings for both records and are written verbatim, since
            // none is empty.
            acd[0].hassei = "2220";
            acd[0].kakzan = "1510";
            acd[0].genkin = "1000";
            // Eight pieces, matching the eight 決済科目コード slots. The hojyo array is left as Clear set
            // it, with every slot "", so no 補助科目コード element is written.
            acd[0].kessai = "1000,1010,1010,1500,1110,2227,2227,9999".Split(',');
            acd[1].hassei = "2000";
            acd[1].kakzan = "1110";
            acd[1].genkin = "1000";
            acd[1].kessai = "1000,1010,1010,1100,1510,2007,2007,9999".Split(',');

            // These switches default to 1, so unlike the zero defaults above they appear in the
            // saved file.
            rcvrmv = 1;
            sndrmv = 1;
            ohzprt = 1;
            keiprt = 1;
            amiprt = 1;
            uzeprt[0] = 1;
            uzeprt[1] = 1;
            ptrsel = 1;

            // Marked as changed so the next Save actually writes these defaults instead of
            // returning early.
            Modified = true;
        }

        #endregion メソッド

    }
}
