/*
 * Keeps per-user program settings in static fields and stores them in a User.xml file under the
 * roaming application-data folder. Clear sets the settings back to their defaults. Load calls
 * Clear first, then overwrites fields from whichever elements the file holds, so any element that
 * is absent keeps its default. Save writes the same elements back, grouped into sections, but only
 * when Modified is true; Load matches elements by name alone and ignores the grouping. Small
 * helpers turn the ID lists into comma-separated text and back, and each analysis-setting item
 * reads and writes its own XML.
 */
using System;
using System.Xml;

namespace Fine {
    public static class UserSetting {
        /// <summary>
        /// Expected identification value; Load shows an error and returns false when the file names
        /// a different one.
        /// </summary>
        private const string FILEID = "FINE(USER)";
        /// <summary>
        /// Version that Clear assigns. Load reads a version from the file but never compares it
        /// with this value.
        /// </summary>
        private const int VERSION = 10;
        /// <summary>
        /// Identification and version as last read from the file, or the constants after Clear;
        /// Save writes them back as they stand.
        /// </summary>
        private static string fileID;
        private static int fileVersion;

        /// <summary>
        /// Built from the roaming application-data folder on every access rather than cached, so it
        /// always reflects the current SubFolder.
        /// </summary>
        public static string UserSettingFolder {
            get {
                // With SubFolder empty the path is ApplicationData\Vallanex\Fine. With SubFolder
                // "A" it is ApplicationData\Vallanex\Fine\A, so each subfolder keeps its own
                // User.xml.
                string folder = System.IO.Path.Combine("Vallanex", "Fine");
                // SubFolder must not be null here: null passes this test and Path.Combine then
                // throws ArgumentNullException, which is why the static constructor assigns an
                // empty string before anything reads this property.
                if (SubFolder != string.Empty)
                    folder = System.IO.Path.Combine(folder, SubFolder);
                return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
            }
        }

        /// <summary>
        /// Recomputed on each access, so changing SubFolder changes both the file Load reads and
        /// the file Save writes.
        /// </summary>
        private static string userSettingFile =>
            System.IO.Path.Combine(UserSettingFolder, "User.xml");

        /// <summary>
        /// Defaults to the settings folder as it was when Clear ran, so its default depends on
        /// SubFolder at that moment.
        /// </summary>
        public static string ApplicationFolder;
        public static string CompanyName;
        public static int AuthenticationMode;
        public static string UserID;
        public static string Password;
        public static byte WorkGroup;
        public static bool NoSelectCompany;
        public static bool NoCertify;

        public static string BackgroundFile;
        /// <summary>
        /// Two slots sharing one array: index 0 is stored under the supplier display-order element
        /// and index 1 under the customer one.
        /// </summary>
        public static int[] TorisakiDispOrder;
        public static int SyohinDispOrder;
        public static int TokusyoDispOrder;

        public static bool ExitBackup;
        public static string ServerBackupFolder;
        public static string LocalBackupFolder;

        /// <summary>
        /// Six row counts, one per slip element, at fixed indexes that Load and Save both use.
        /// </summary>
        public static int[] DenpyoLines;

        /// <summary>
        /// Element names carry a one-based number, so import or export file N maps to index N - 1;
        /// the arrays hold 6 and 24 slots.
        /// </summary>
        public static string[] ImportFile;
        public static string[] ExportFile;
        public static int Separator;
        public static bool AddHeader;

        /// <summary>
        /// Twelve lists of column IDs, each stored as comma-separated text. Load replaces a whole
        /// list rather than merging into it, so a stored empty element yields an empty list and
        /// drops that list's defaults.
        /// </summary>
        public static System.Collections.Generic.List<int>[] ColumnIdList;

        public static string EOSReceiveFolder;
        public static string EOSSendFolder;
        public static string ASNReceiveFolder;
        /// <summary>
        /// Stored as a single comma-separated element of 64-bit numbers.
        /// </summary>
        public static System.Collections.Generic.List<long> IdNumberList;

        public static string NouhinMailTemplateName;
        public static string SeikyuMailTemplateName;
        public static string MitumoriMailTemplateName;

        /// <summary>
        /// Two lists: index 0 is filled from the purchase analysis section of the file and index 1
        /// from the sales section.
        /// </summary>
        public static System.Collections.Generic.List<MDASetting>[] MDASettingList;

        /// <summary>
        /// Save does nothing unless this is true. Clear and a completed Save reset it, and Load
        /// leaves it false, so code that changes a setting must set it for the change to reach
        /// disk.
        /// </summary>
        public static bool Modified;

        /// <summary>
        /// Runs once before first use. SubFolder has to be non-null before Clear runs, because
        /// Clear evaluates UserSettingFolder to set ApplicationFolder.
        /// </summary>
        static UserSetting() {
            SubFolder = "";
            Clear();
        }

        /// <summary>
        /// Set this before calling Load or Save. Clear does not reset it, so it picks the User.xml
        /// that every later call uses.
        /// </summary>
        public static string SubFolder;

        /// <summary>
        /// Resets the settings to their defaults without touching the file or SubFolder. New arrays
        /// and lists are allocated on each call, so a reference taken before a Clear still holds
        /// the old values.
        /// </summary>
        public static void Clear() {
            fileID = FILEID;
            fileVersion = VERSION;
            ApplicationFolder = UserSettingFolder;
            CompanyName = "";
            AuthenticationMode = 0;
            UserID = "";
            Password = "";
            WorkGroup = 1;
            NoSelectCompany = false;
            NoCertify = false;
            BackgroundFile = "";
            TorisakiDispOrder = new int[] { 0, 0 };
            SyohinDispOrder = 0;
            TokusyoDispOrder = 0;
            ExitBackup = false;
            ServerBackupFolder = "";
            LocalBackupFolder = "";
            DenpyoLines = new int[6];
            for (int i = 0; i < DenpyoLines.Length; ++i) {
                DenpyoLines[i] = 0;
            }
            ImportFile = new string[6];
            for (int i = 0; i < ImportFile.Length; ++i) {
                ImportFile[i] = "";
            }
            ExportFile = new string[24];
            for (int i = 0; i < ExportFile.Length; ++i) {
                ExportFile[i] = "";
            }
            Separator = 0;
            AddHeader = true;
            // Every slot gets an empty list first, so no index is null even where no default IDs
            // are added below; the IDs keep the order they are given in.
            ColumnIdList = new System.Collections.Generic.List<int>[12];
            for (int i = 0; i < ColumnIdList.Length; i++) {
                ColumnIdList[i] = new System.Collections.Generic.List<int>();
            }
            ColumnIdList[0].AddRange(new int[] { 2, 5, 9, 10 });
            ColumnIdList[1].AddRange(new int[] { 2, 5, 9, 10 });
            ColumnIdList[2].AddRange(new int[] { 1, 4, 5, 6 });
            ColumnIdList[3].AddRange(new int[] { 3, 4, 5, 8, 91, 9, 10, 12, 14, 15, 16, 17, 18, 92, 19, 20, 21, 22, 23, 24, 25, 26, 36, 38, 39, 45, 46, 47, 48, 49, 50, 51, 53 });
            ColumnIdList[4].AddRange(new int[] { 3, 4, 5, 8, 91, 9, 10, 12, 14, 15, 16, 17, 36, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 51, 53 });
            ColumnIdList[6].AddRange(new int[] { 2, 3, 4, 8, 9, 10 });
            ColumnIdList[7].AddRange(new int[] { 2, 3, 4, 8, 9, 10 });
            ColumnIdList[8].AddRange(new int[] { 2, 3, 4, 5 });
            ColumnIdList[9].AddRange(new int[] { 2, 3, 4, 5 });
            ColumnIdList[10].AddRange(new int[] { 2, 3, 4, 5 });
            ColumnIdList[11].AddRange(new int[] { 2, 3, 4, 5 });
            // The three message folders default to named subfolders of the user's documents
            // folder, resolved when Clear runs.
            EOSReceiveFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "受信");
            EOSSendFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "送信");
            ASNReceiveFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "ASN");
            IdNumberList = new System.Collections.Generic.List<long>();
            NouhinMailTemplateName = "";
            SeikyuMailTemplateName = "";
            MitumoriMailTemplateName = "";
            // Two empty lists, matching the two analysis sections that Load fills and Save writes.
            MDASettingList = new System.Collections.Generic.List<MDASetting>[] { new System.Collections.Generic.List<MDASetting>(), new System.Collections.Generic.List<MDASetting>() };
            Modified = false;
        }

        /// <summary>
        /// Returns true when the file is missing, leaving the defaults in place, or when the file
        /// parses with the expected identification. Malformed numbers or booleans throw from
        /// Convert or Parse, and any fields read before that point stay changed.
        /// </summary>
        public static bool Load() {
            Clear();
            if (!System.IO.File.Exists(userSettingFile)) {
                return true;
            }
            // The reader opens only after the existence check. A file that is not well-formed XML
            // makes Read throw an XmlException partway through, after some fields may already be
            // set.
            System.Xml.XmlTextReader txtReader = new System.Xml.XmlTextReader(userSettingFile);
            // With no resolver, the reader does not fetch external resources such as a DTD that
            // the file refers to.
            txtReader.XmlResolver = null;
            // Parsing state for the analysis sections: the list now being filled, and the item
            // that receives elements no case matches.
            System.Collections.Generic.List<MDASetting> MDASettingList1 = null;
            MDASetting mdaItem = null;
            // Visits every node in document order and handles only start elements. Wrappers such
            // as the root and the group sections fall through to default, where they are ignored
            // unless an analysis item is open.
            while (txtReader.Read()) {
                if (!txtReader.IsStartElement()) continue;
                switch (txtReader.LocalName) {
                    case "ファイル識別":
                        // ReadString returns the element's text, so an empty element yields an
                        // empty string; the numeric cases below throw FormatException on such
                        // text.
                        fileID = txtReader.ReadString();
                        break;
                    case "ファイルバージョン":
                        fileVersion = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "アプリケーションフォルダ":
                        ApplicationFolder = txtReader.ReadString();
                        break;
                    case "会社名":
                        CompanyName = txtReader.ReadString();
                        break;
                    case "認証モード":
                        AuthenticationMode = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "ユーザーID":
                        UserID = txtReader.ReadString();
                        break;
                    case "パスワード":
                        Password = txtReader.ReadString();
                        break;
                    case "作業グループ":
                        // Convert.ToByte accepts only 0 to 255; a larger stored value makes Load
                        // throw OverflowException.
                        WorkGroup = Convert.ToByte(txtReader.ReadString());
                        break;
                    case "会社選択ダイアログを表示しない":
                        // The comparison ignores case, so the True or False text that Save writes
                        // with bool.ToString reads back correctly; any other text counts as false.
                        NoSelectCompany = string.Compare(txtReader.ReadString(), "true", true) == 0;
                        break;
                    case "認証ダイアログを表示しない":
                        NoCertify = string.Compare(txtReader.ReadString(), "true", true) == 0;
                        break;
                    case "背景画像ファイル":
                        BackgroundFile = txtReader.ReadString();
                        break;
                    case "仕入先表示順":
                        TorisakiDispOrder[0] = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "得意先表示順":
                        TorisakiDispOrder[1] = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "商品表示順":
                        SyohinDispOrder = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "終了時にバックアップをする":
                        ExitBackup = string.Compare(txtReader.ReadString(), "true", true) == 0;
                        break;
                    case "サーバーバックアップフォルダ":
                        ServerBackupFolder = txtReader.ReadString();
                        break;
                    case "ローカルバックアップフォルダ":
                        LocalBackupFolder = txtReader.ReadString();
                        break;
                    case "依頼伝票表示行数":
                        // The six slip elements fill DenpyoLines at fixed indexes 0 to 5, the same
                        // order Save writes them in.
                        DenpyoLines[0] = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "見積伝票表示行数":
                        DenpyoLines[1] = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "発注伝票表示行数":
                        DenpyoLines[2] = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "受注伝票表示行数":
                        DenpyoLines[3] = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "仕入伝票表示行数":
                        DenpyoLines[4] = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "売上伝票表示行数":
                        DenpyoLines[5] = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "インポートファイル1":
                        ImportFile[0] = txtReader.ReadString();
                        break;
                    case "インポートファイル2":
                        ImportFile[1] = txtReader.ReadString();
                        break;
                    case "インポートファイル3":
                        ImportFile[2] = txtReader.ReadString();
                        break;
                    case "インポートファイル4":
                        ImportFile[3] = txtReader.ReadString();
                        break;
                    case "インポートファイル5":
                        ImportFile[4] = txtReader.ReadString();
                        break;
                    case "インポートファイル6":
                        ImportFile[5] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル1":
                        ExportFile[0] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル2":
                        ExportFile[1] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル3":
                        ExportFile[2] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル4":
                        ExportFile[3] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル5":
                        ExportFile[4] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル6":
                        ExportFile[5] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル7":
                        ExportFile[6] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル8":
                        ExportFile[7] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル9":
                        ExportFile[8] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル10":
                        ExportFile[9] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル11":
                        ExportFile[10] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル12":
                        ExportFile[11] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル13":
                        ExportFile[12] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル14":
                        ExportFile[13] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル15":
                        ExportFile[14] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル16":
                        ExportFile[15] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル17":
                        ExportFile[16] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル18":
                        ExportFile[17] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル19":
                        ExportFile[18] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル20":
                        ExportFile[19] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル21":
                        ExportFile[20] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル22":
                        ExportFile[21] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル23":
                        ExportFile[22] = txtReader.ReadString();
                        break;
                    case "エクスポートファイル24":
                        ExportFile[23] = txtReader.ReadString();
                        break;
                    case "セパレータ":
                        Separator = Convert.ToInt32(txtReader.ReadString());
                        break;
                    case "ヘッダー付加":
                        // Unlike the other flags, Convert.ToBoolean throws a FormatException on
                        // text that is not true or false in some letter case.
                        AddHeader = Convert.ToBoolean(txtReader.ReadString());
                        break;
                    case "仕入先選択列IDリスト":
                        // Replaces the list outright: the text "3, 5,8" gives [3, 5, 8].
                        ColumnIdList[0] = GetIdListFromText(txtReader.ReadString());
                        break;
                    case "得意先選択列IDリスト":
                        ColumnIdList[1] = GetIdListFromText(txtReader.ReadString());
                        break;
                    case "商品選択列IDリスト":
                        ColumnIdList[2] = GetIdListFromText(txtReader.ReadString());
                        break;
                    case "仕入データIDリスト":
                        ColumnIdList[3] = GetIdListFromText(txtReader.ReadString());
                        break;
                    case "売上データIDリスト":
                        ColumnIdList[4] = GetIdListFromText(txtReader.ReadString());
                        break;
                    case "仕入発送先IDリスト":
                        ColumnIdList[6] = GetIdListFromText(txtReader.ReadString());
                        break;
                    case "売上発送先IDリスト":
                        ColumnIdList[7] = GetIdListFromText(txtReader.ReadString());
                        break;
                    case "仕入先別商品IDリスト":
                        ColumnIdList[8] = GetIdListFromText(txtReader.ReadString());
                        break;
                    case "得意先別商品IDリスト":
                        ColumnIdList[9] = GetIdListFromText(txtReader.ReadString());
                        break;
                    case "仕入先支店IDリスト":
                        ColumnIdList[10] = GetIdListFromText(txtReader.ReadString());
                        break;
                    case "得意先支店IDリスト":
                        ColumnIdList[11] = GetIdListFromText(txtReader.ReadString());
                        break;
                    case "EOS受信フォルダ":
                        EOSReceiveFolder = txtReader.ReadString();
                        break;
                    case "EOS送信フォルダ":
                        EOSSendFolder = txtReader.ReadString();
                        break;
                    case "ASN受信フォルダ":
                        ASNReceiveFolder = txtReader.ReadString();
                        break;
                    case "個体識別番号リスト":
                        // A stored empty element gives an empty list, which replaces the list
                        // Clear created.
                        IdNumberList = GetLongIdListFromText(txtReader.ReadString());
                        break;
                    case "納品メールテンプレート名":
                        NouhinMailTemplateName = txtReader.ReadString();
                        break;
                    case "請求メールテンプレート名":
                        SeikyuMailTemplateName = txtReader.ReadString();
                        break;
                    case "見積メールテンプレート名":
                        MitumoriMailTemplateName = txtReader.ReadString();
                        break;
                    // Entering an analysis section selects its target list and closes any open
                    // item, so later unmatched elements are not attached to an item from the
                    // previous section.
                    case "多次元仕入分析表":
                        MDASettingList1 = MDASettingList[0];
                        mdaItem = null;
                        break;
                    case "多次元売上分析表":
                        MDASettingList1 = MDASettingList[1];
                        mdaItem = null;
                        break;
                    // Each setting element starts a new item and appends it to the current
                    // section's list; outside a section the element is skipped and no item opens.
                    case "多次元分析設定":
                        if (MDASettingList1 == null)
                            break;
                        mdaItem = new MDASetting();
                        MDASettingList1.Add(mdaItem);
                        break;
                    // Once an item is open, any element not named above goes to that item to read.
                    // An element inside an item whose name equals one of the cases above is taken
                    // by that case instead.
                    default:
                        if (mdaItem != null)
                            mdaItem.Load(txtReader);
                        break;
                }
            }
            txtReader.Close();
            // An absent identification element leaves the value Clear set, so this check fails
            // only when the file names a different identification. The fields already read stay as
            // they are.
            if (fileID != FILEID) {
                FenviVan.ApplicationMessage.ShowErrorMessage("初期設定ファイルが違います");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true both when nothing changed and after writing. The whole file is rewritten
        /// from the current fields, indented by four spaces and encoded as UTF-8 without a byte
        /// order mark.
        /// </summary>
        public static bool Save() {
            if (!Modified) return true;

            // Creates the settings folder and any missing parent folders; it does nothing if the
            // folder already exists.
            System.IO.Directory.CreateDirectory(UserSettingFolder);

            System.Xml.XmlTextWriter txtWriter = new System.Xml.XmlTextWriter(
                userSettingFile,
                new System.Text.UTF8Encoding()
                );
            txtWriter.Formatting = System.Xml.Formatting.Indented;
            txtWriter.Indentation = 4;

            // Writes the XML declaration with standalone set to yes.
            txtWriter.WriteStartDocument(true);
            txtWriter.WriteStartElement("UserSetting");

            // The group elements from here on only structure the file. Load ignores them and
            // matches the inner elements by name, so moving an element to another group keeps it
            // readable.
            txtWriter.WriteElementString("ファイル識別", fileID);
            txtWriter.WriteElementString("ファイルバージョン", fileVersion.ToString());
            txtWriter.WriteStartElement("データベース");

            txtWriter.WriteElementString("アプリケーションフォルダ", ApplicationFolder);
            txtWriter.WriteElementString("会社名", CompanyName);
            txtWriter.WriteElementString("認証モード", AuthenticationMode.ToString());
            txtWriter.WriteElementString("ユーザーID", UserID);
            txtWriter.WriteElementString("パスワード", Password);
            txtWriter.WriteElementString("作業グループ", WorkGroup.ToString());
            txtWriter.WriteElementString("会社選択ダイアログを表示しない", NoSelectCompany.ToString());
            txtWriter.WriteElementString("認証ダイアログを表示しない", NoCertify.ToString());

            txtWriter.WriteEndElement();
            txtWriter.WriteStartElement("表示");

            txtWriter.WriteElementString("背景画像ファイル", BackgroundFile);
            txtWriter.WriteElementString("仕入先表示順", TorisakiDispOrder[0].ToString());
            txtWriter.WriteElementString("得意先表示順", TorisakiDispOrder[1].ToString());
            txtWriter.WriteElementString("商品表示順", SyohinDispOrder.ToString());

            txtWriter.WriteEndElement();
            txtWriter.WriteStartElement("バックアップ");

            txtWriter.WriteElementString("終了時にバックアップをする", ExitBackup.ToString());
            txtWriter.WriteElementString("サーバーバックアップフォルダ", ServerBackupFolder);
            txtWriter.WriteElementString("ローカルバックアップフォルダ", LocalBackupFolder);

            txtWriter.WriteEndElement();
            txtWriter.WriteStartElement("プログラム");

            // Index order matches the one Load uses for the same element names.
            txtWriter.WriteElementString("依頼伝票表示行数", DenpyoLines[0].ToString());
            txtWriter.WriteElementString("見積伝票表示行数", DenpyoLines[1].ToString());
            txtWriter.WriteElementString("発注伝票表示行数", DenpyoLines[2].ToString());
            txtWriter.WriteElementString("受注伝票表示行数", DenpyoLines[3].ToString());
            txtWriter.WriteElementString("仕入伝票表示行数", DenpyoLines[4].ToString());
            txtWriter.WriteElementString("売上伝票表示行数", DenpyoLines[5].ToString());

            txtWriter.WriteElementString("インポートファイル1", ImportFile[0]);
            txtWriter.WriteElementString("インポートファイル2", ImportFile[1]);
            txtWriter.WriteElementString("インポートファイル3", ImportFile[2]);
            txtWriter.WriteElementString("インポートファイル4", ImportFile[3]);
            txtWriter.WriteElementString("インポートファイル5", ImportFile[4]);
            txtWriter.WriteElementString("インポートファイル6", ImportFile[5]);

            txtWriter.WriteElementString("エクスポートファイル1", ExportFile[0]);
            txtWriter.WriteElementString("エクスポートファイル2", ExportFile[1]);
            txtWriter.WriteElementString("エクスポートファイル3", ExportFile[2]);
            txtWriter.WriteElementString("エクスポートファイル4", ExportFile[3]);
            txtWriter.WriteElementString("エクスポートファイル5", ExportFile[4]);
            txtWriter.WriteElementString("エクスポートファイル6", ExportFile[5]);
            txtWriter.WriteElementString("エクスポートファイル7", ExportFile[6]);
            txtWriter.WriteElementString("エクスポートファイル8", ExportFile[7]);
            txtWriter.WriteElementString("エクスポートファイル9", ExportFile[8]);
            txtWriter.WriteElementString("エクスポートファイル10", ExportFile[9]);
            txtWriter.WriteElementString("エクスポートファイル11", ExportFile[10]);
            txtWriter.WriteElementString("エクスポートファイル12", ExportFile[11]);
            txtWriter.WriteElementString("エクスポートファイル13", ExportFile[12]);
            txtWriter.WriteElementString("エクスポートファイル14", ExportFile[13]);
            txtWriter.WriteElementString("エクスポートファイル15", ExportFile[14]);
            txtWriter.WriteElementString("エクスポートファイル16", ExportFile[15]);
            txtWriter.WriteElementString("エクスポートファイル17", ExportFile[16]);
            txtWriter.WriteElementString("エクスポートファイル18", ExportFile[17]);
            txtWriter.WriteElementString("エクスポートファイル19", ExportFile[18]);
            txtWriter.WriteElementString("エクスポートファイル20", ExportFile[19]);
            txtWriter.WriteElementString("エクスポートファイル21", ExportFile[20]);
            txtWriter.WriteElementString("エクスポートファイル22", ExportFile[21]);
            txtWriter.WriteElementString("エクスポートファイル23", ExportFile[22]);
            txtWriter.WriteElementString("エクスポートファイル24", ExportFile[23]);
            txtWriter.WriteElementString("セパレータ", Separator.ToString());
            txtWriter.WriteElementString("ヘッダー付加", AddHeader.ToString());
            // Each list is written as comma-separated text, which GetIdListFromText turns back
            // into the same list.
            txtWriter.WriteElementString("仕入先選択列IDリスト", GetTextFromIdList(ColumnIdList[0]));
            txtWriter.WriteElementString("得意先選択列IDリスト", GetTextFromIdList(ColumnIdList[1]));
            txtWriter.WriteElementString("商品選択列IDリスト", GetTextFromIdList(ColumnIdList[2]));
            txtWriter.WriteElementString("仕入データIDリスト", GetTextFromIdList(ColumnIdList[3]));
            txtWriter.WriteElementString("売上データIDリスト", GetTextFromIdList(ColumnIdList[4]));
            txtWriter.WriteElementString("仕入発送先IDリスト", GetTextFromIdList(ColumnIdList[6]));
            txtWriter.WriteElementString("売上発送先IDリスト", GetTextFromIdList(ColumnIdList[7]));
            txtWriter.WriteElementString("仕入先別商品IDリスト", GetTextFromIdList(ColumnIdList[8]));
            txtWriter.WriteElementString("得意先別商品IDリスト", GetTextFromIdList(ColumnIdList[9]));
            txtWriter.WriteElementString("仕入先支店IDリスト", GetTextFromIdList(ColumnIdList[10]));
            txtWriter.WriteElementString("得意先支店IDリスト", GetTextFromIdList(ColumnIdList[11]));

            txtWriter.WriteElementString("EOS受信フォルダ", EOSReceiveFolder);
            txtWriter.WriteElementString("EOS送信フォルダ", EOSSendFolder);
            txtWriter.WriteElementString("ASN受信フォルダ", ASNReceiveFolder);
            txtWriter.WriteElementString("個体識別番号リスト", GetTextFromLongIdList(IdNumberList));
            txtWriter.WriteElementString("納品メールテンプレート名", NouhinMailTemplateName);
            txtWriter.WriteElementString("請求メールテンプレート名", SeikyuMailTemplateName);
            txtWriter.WriteElementString("見積メールテンプレート名", MitumoriMailTemplateName);

            txtWriter.WriteEndElement();
            // These section names must match the two cases in Load that select MDASettingList[0]
            // and [1]; each item writes its own content inside its section.
            txtWriter.WriteStartElement("多次元仕入分析表");
            foreach (MDASetting mdaItem in MDASettingList[0])
                mdaItem.Save(txtWriter);
            txtWriter.WriteEndElement();
            txtWriter.WriteStartElement("多次元売上分析表");
            foreach (MDASetting mdaItem in MDASettingList[1])
                mdaItem.Save(txtWriter);
            txtWriter.WriteEndElement();

            txtWriter.WriteEndElement();
            txtWriter.Close();
            // Reset only after the writer closes, so an exception while writing leaves the
            // settings marked as changed.
            Modified = false;
            return true;
        }

        /// <summary>
        /// Splits on commas, trims each piece and parses it as an int, skipping pieces that are
        /// empty before trimming: "2,5,,9," gives [2, 5, 9], and an empty string gives an empty
        /// list. A piece of only spaces is not empty before trimming, so int.Parse throws
        /// FormatException on it, as it does on any text that is not a number.
        /// </summary>
        private static System.Collections.Generic.List<int> GetIdListFromText(string text) {
            System.Collections.Generic.List<int> idList = new System.Collections.Generic.List<int>();
            foreach (string id in text.Split(',')) {
                if (id != string.Empty)
                    idList.Add(int.Parse(id.Trim()));
            }
            return idList;
        }

        /// <summary>
        /// Joins the IDs with commas and no spaces: [2, 5, 9] becomes "2,5,9", and an empty list
        /// becomes an empty string, which reads back as an empty list.
        /// </summary>
        private static string GetTextFromIdList(System.Collections.Generic.List<int> idList) {
            string text = "";
            foreach (int id in idList) {
                if (text.Length > 0)
                    text += ",";
                text += id.ToString();
            }
            return text;
        }

        /// <summary>
        /// Same rules as GetIdListFromText but for 64-bit values; a number outside the long range
        /// throws OverflowException.
        /// </summary>
        private static System.Collections.Generic.List<long> GetLongIdListFromText(string text) {
            System.Collections.Generic.List<long> idList = new System.Collections.Generic.List<long>();
            foreach (string id in text.Split(',')) {
                if (id != string.Empty)
                    idList.Add(long.Parse(id.Trim()));
            }
            return idList;
        }

        /// <summary>
        /// Joins 64-bit IDs the same way as GetTextFromIdList, so the output reads back through
        /// GetLongIdListFromText.
        /// </summary>
        private static string GetTextFromLongIdList(System.Collections.Generic.List<long> idList) {
            string text = "";
            foreach (long id in idList) {
                if (text.Length > 0)
                    text += ",";
                text += id.ToString();
            }
            return text;
        }
    }
}
