/*
 * Stores one shipping-destination row (発送先) in HASSOSAKIREC and moves it between the Hassosaki SQL
 * table, a binary stream and the caller. HassosakiMst builds one static schema shared by all
 * instances and by CreateTable, then reads rows by key or by a range mode into a caller-supplied
 * record. Reads map columns by ordinal, so the column order in SetSchema, the field order in the
 * record and the reader indexes must stay aligned. Writes bind every record field through
 * SetParameters and report success only when exactly one row changed. GetShortName builds an
 * abbreviated name from the full name when no short name is stored.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;

using FenviVan;


namespace Fine
{
    // 発送先データのレコード
    public class HASSOSAKIREC : ICloneable
    {
        /// <summary>
        /// tskkbn, tskcod and hskcod together form the primary key set in SetSchema, and Compare
        /// uses the same order.
        /// </summary>
        public byte tskkbn;     // 取引先区分
        public string tskcod;   // 取引先コード
        public short hskcod;    // 発送先コード
        public string hsknam;   // +発送先名
        public string shtnam;   // +略称
        public byte keisyo;     // -敬称
        public string tntnam;   // +担当者名
        public int zipcod;      // +郵便番号
        public string adres1;   // +住所1
        public string adres2;   // -住所2
        public string teleno;   // -電話番号
        public string faxno;    // -FAX番号
        public short kbncod;    // -区分
        public string biko;     // -備考

        /// <summary>
        /// Clear leaves every string as "" and every number as 0, so a new record never holds null
        /// strings when it is bound or serialized.
        /// </summary>
        public HASSOSAKIREC()
        {
            Clear();
        }
        public void Clear()
        {
            tskkbn = 0;
            tskcod = "";
            hskcod = 0;
            hsknam = "";
            shtnam = "";
            keisyo = 0;
            tntnam = "";
            zipcod = 0;
            adres1 = "";
            adres2 = "";
            teleno = "";
            faxno = "";
            kbncod = 0;
            biko = "";
        }

        /// <summary>
        /// A memberwise copy is enough here because every field is a value type or an immutable
        /// string.
        /// </summary>
        public Object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// All fourteen fields must match, and strings are compared by value; rhs must not be null
        /// because its fields are read directly.
        /// </summary>
        public bool Eqauls(HASSOSAKIREC rhs)
        {
            if (
                this.tskkbn == rhs.tskkbn &&
                this.tskcod == rhs.tskcod &&
                this.hskcod == rhs.hskcod &&
                this.hsknam == rhs.hsknam &&
                this.shtnam == rhs.shtnam &&
                this.keisyo == rhs.keisyo &&
                this.tntnam == rhs.tntnam &&
                this.zipcod == rhs.zipcod &&
                this.adres1 == rhs.adres1 &&
                this.adres2 == rhs.adres2 &&
                this.teleno == rhs.teleno &&
                this.faxno == rhs.faxno &&
                this.kbncod == rhs.kbncod &&
                this.biko == rhs.biko)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Writes fields in a fixed order with length-prefixed strings; BinaryWriter rejects null
        /// strings, so the fields must be non-null, as Clear leaves them.
        /// </summary>
        public void Serialize(BinaryWriter writer)
        {
            writer.Write(this.tskkbn);
            writer.Write(this.tskcod);
            writer.Write(this.hskcod);
            writer.Write(this.hsknam);
            writer.Write(this.shtnam);
            writer.Write(this.keisyo);
            writer.Write(this.tntnam);
            writer.Write(this.zipcod);
            writer.Write(this.adres1);
            writer.Write(this.adres2);
            writer.Write(this.teleno);
            writer.Write(this.faxno);
            writer.Write(this.kbncod);
            writer.Write(this.biko);
        }
        /// <summary>
        /// Must read in exactly the order and types that Serialize writes; moving or retyping a
        /// field in one method alone shifts every later read.
        /// </summary>
        public void Deserialize(BinaryReader reader)
        {
            this.tskkbn = reader.ReadByte();
            this.tskcod = reader.ReadString();
            this.hskcod = reader.ReadInt16();
            this.hsknam = reader.ReadString();
            this.shtnam = reader.ReadString();
            this.keisyo = reader.ReadByte();
            this.tntnam = reader.ReadString();
            this.zipcod = reader.ReadInt32();
            this.adres1 = reader.ReadString();
            this.adres2 = reader.ReadString();
            this.teleno = reader.ReadString();
            this.faxno = reader.ReadString();
            this.kbncod = reader.ReadInt16();
            this.biko = reader.ReadString();
        }
    }

    // 発送先マスターファイルクラス
    public class HassosakiMst : MdoTable
    {
        /// <summary>
        /// Built once on first use and shared by every instance and by the static CreateTable.
        /// </summary>
        private static MdoSchema schema;

        public HassosakiMst() : base()
        {
            // The schema is assigned to the base before the command-string builders are called, so
            // it is already in place when they run.
            if (schema == null)
                SetSchema();

            base.schema = schema;
            CreateUpdateCommandString();
            CreateSelectCommandString();
        }

        /// <summary>
        /// ReadSqlDataReader reads ordinals 0 to 13 in this column order, so adding or moving a
        /// column here needs a matching change there and in SetParameters.
        /// </summary>
        private static void SetSchema()
        {
            schema = new MdoSchema();

            schema.TableName = "Hassosaki";

            schema.AddColumn("tskkbn", "tinyint");
            schema.AddColumn("tskcod", "varchar(8)");
            schema.AddColumn("hskcod", "smallint");
            schema.AddColumn("hsknam", "varchar(40)");
            schema.AddColumn("shtnam", "varchar(24)");
            schema.AddColumn("keisyo", "tinyint");
            schema.AddColumn("tntnam", "varchar(40)");
            schema.AddColumn("zipcod", "int");
            schema.AddColumn("adres1", "varchar(40)");
            schema.AddColumn("adres2", "varchar(40)");
            schema.AddColumn("teleno", "varchar(14)");
            schema.AddColumn("faxno", "varchar(14)");
            schema.AddColumn("kbncod", "smallint");
            schema.AddColumn("biko", "varchar(50)");
            // The key order tskkbn, tskcod, hskcod matches keyKind 0 in Compare.
            schema.PrimaryKeyName = "PK_Hassosaki";
            schema.AddPrimaryKey("tskkbn");
            schema.AddPrimaryKey("tskcod");
            schema.AddPrimaryKey("hskcod");
        }

        public static void CreateTable(SqlConnection connection)
        {
            CreateTable(connection, false);
        }
        // 20170203 速度に不安が生ずるので アレンジ対応を行う
        public static void CreateTable(SqlConnection connection, bool clusteredIndex)
        {
            if (schema == null)
                SetSchema();

            if (clusteredIndex)
                schema.PrimaryKeyOption = "CLUSTERED";

            schema.CreateTable(connection);
        }

        /// <summary>
        /// Binds keyRecord's fields to the equality query; with CommandBehavior.CloseConnection the
        /// connection closes only when the reader closes, so each open must be followed by
        /// CloseSqlDataReader.
        /// </summary>
        public void OpenSqlDataReader(HASSOSAKIREC keyRecord)
        {
            SqlCommand command = new SqlCommand(EqCommandString, MdoConnection.GetOpenedConnection());
            SetParameters(command, keyRecord);
            this.sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// openMode picks one of six command-string arrays and keyKind indexes into it; count 0
        /// means no row limit.
        /// </summary>
        public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, HASSOSAKIREC hassosakiRec, int count)
        {
            // コマンド文字列を得る
            string sql = null;
            switch (openMode)
            {
                case OpenSqlDataReaderMode.LT:
                    sql = LtCommandString[keyKind];
                    break;
                case OpenSqlDataReaderMode.LE:
                    sql = LeCommandString[keyKind];
                    break;
                case OpenSqlDataReaderMode.GT:
                    sql = GtCommandString[keyKind];
                    break;
                case OpenSqlDataReaderMode.GE:
                    sql = GeCommandString[keyKind];
                    break;
                case OpenSqlDataReaderMode.AscAll:
                    sql = AscAllCommandString[keyKind];
                    break;
                case OpenSqlDataReaderMode.DescAll:
                    sql = DescAllCommandString[keyKind];
                    break;
            }

            SqlCommand command;
            if (count == 0)
            {
                // SqlCommand生成
                command = new SqlCommand(sql, MdoConnection.GetOpenedConnection());
            }
            else
            {
                // 取込数に制限がある場合
                command = new SqlCommand(
                    String.Format("SELECT TOP {0}", count) + sql.Substring(6), MdoConnection.GetOpenedConnection());
            }
            // SetParameters does nothing when the chosen text contains no '@'.
            SetParameters(command, hassosakiRec);

            // SqlDataReader生成
            this.sqlDataReader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
        }
        public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, HASSOSAKIREC hassosakiRec)
        {
            // 取込数制限なし
            OpenSqlDataReader(openMode, keyKind, hassosakiRec, 0);
        }
        /// <summary>
        /// At the end of the rows this returns false and leaves the record untouched. Each cast
        /// expects a non-null value of the schema's type (tinyint to byte, smallint to short, int
        /// to int, varchar to string), so a NULL column fails the cast.
        /// </summary>
        public bool ReadSqlDataReader(HASSOSAKIREC hassosakiRec)
        {
            if (!this.sqlDataReader.Read())
                return false;

            hassosakiRec.tskkbn = (byte)this.sqlDataReader[0];
            hassosakiRec.tskcod = (string)this.sqlDataReader[1];
            hassosakiRec.hskcod = (short)this.sqlDataReader[2];
            hassosakiRec.hsknam = (string)this.sqlDataReader[3];
            hassosakiRec.shtnam = (string)this.sqlDataReader[4];
            hassosakiRec.keisyo = (byte)this.sqlDataReader[5];
            hassosakiRec.tntnam = (string)this.sqlDataReader[6];
            hassosakiRec.zipcod = (int)this.sqlDataReader[7];
            hassosakiRec.adres1 = (string)this.sqlDataReader[8];
            hassosakiRec.adres2 = (string)this.sqlDataReader[9];
            hassosakiRec.teleno = (string)this.sqlDataReader[10];
            hassosakiRec.faxno = (string)this.sqlDataReader[11];
            hassosakiRec.kbncod = (short)this.sqlDataReader[12];
            hassosakiRec.biko = (string)this.sqlDataReader[13];

            return true;
        }
        /// <summary>
        /// Reads at most one row and closes the reader on both paths; on a miss the output record
        /// is cleared, so callers see blank values rather than stale ones.
        /// </summary>
        public bool GetRecord(HASSOSAKIREC hassosakiRec, HASSOSAKIREC keyRecord)
        {
            OpenSqlDataReader(keyRecord);
            if (!ReadSqlDataReader(hassosakiRec))
            {
                hassosakiRec.Clear();
                CloseSqlDataReader();
                return false;
            }
            CloseSqlDataReader();
            return true;
        }
        public bool GetRecord(
            HASSOSAKIREC hassosakiRec,
            byte tskkbn,
            string tskcod,
            short hskcod)
        {
            // Only the three key fields are set; the rest stay blank from the constructor but are
            // still bound by SetParameters.
            HASSOSAKIREC keyRecord = new HASSOSAKIREC();
            keyRecord.tskkbn = tskkbn;
            keyRecord.tskcod = tskcod;
            keyRecord.hskcod = hskcod;
            OpenSqlDataReader(keyRecord);
            if (!ReadSqlDataReader(hassosakiRec))
            {
                hassosakiRec.Clear();
                CloseSqlDataReader();
                return false;
            }
            CloseSqlDataReader();
            return true;
        }
        /// <summary>
        /// The read result is ignored: on a missing key hsknam keeps the "" set by the constructor,
        /// so the method returns "".
        /// </summary>
        public string GetName(
            byte tskkbn,
            string tskcod,
            short hskcod)
        {
            HASSOSAKIREC hassosakiRec = new HASSOSAKIREC();
            hassosakiRec.tskkbn = tskkbn;
            hassosakiRec.tskcod = tskcod;
            hassosakiRec.hskcod = hskcod;
            OpenSqlDataReader(hassosakiRec);
            ReadSqlDataReader(hassosakiRec);
            CloseSqlDataReader();
            return hassosakiRec.hsknam;
        }

        public bool InsertRecord(HASSOSAKIREC hassosakiRec)
        {
            // When no insert command is open yet, Begin/End wrap this single call. When the caller
            // has already called BeginInsertRecord, the existing command is reused and left open
            // for further inserts.
            bool skipTrigger = (insertCommand == null);
            if (skipTrigger)
                BeginInsertRecord();

            int rowCount;
            try
            {
                SetParameters(insertCommand, hassosakiRec);
                rowCount = insertCommand.ExecuteNonQuery();
            }
            finally
            {
                // Runs in finally so a command opened here is ended even when ExecuteNonQuery
                // throws.
                if (skipTrigger)
                    EndInsertRecord();
            }

            // Returns true only when exactly one row was affected; 0 or more than 1 gives false.
            return (rowCount == 1);
        }
        public bool UpdateRecord(HASSOSAKIREC hassosakiRec)
        {
            // Same Begin/End pattern as InsertRecord, using the update command.
            bool skipTrigger = (updateCommand == null);
            if (skipTrigger)
                BeginUpdateRecord();

            int rowCount;
            try
            {
                SetParameters(updateCommand, hassosakiRec);
                rowCount = updateCommand.ExecuteNonQuery();
            }
            finally
            {
                if (skipTrigger)
                    EndUpdateRecord();
            }

            return (rowCount == 1);
        }
        public bool DeleteRecord(HASSOSAKIREC hassosakiRec)
        {
            // Same Begin/End pattern as InsertRecord; it returns false when the key matched no
            // row.
            bool skipTrigger = (deleteCommand == null);
            if (skipTrigger)
                BeginDeleteRecord();

            int rowCount;
            try
            {
                SetParameters(deleteCommand, hassosakiRec);
                rowCount = deleteCommand.ExecuteNonQuery();
            }
            finally
            {
                if (skipTrigger)
                    EndDeleteRecord();
            }

            return (rowCount == 1);
        }
        public static void SetParameters(SqlCommand command, HASSOSAKIREC hassosakiRec)
        {
            // Commands without any '@' take no parameters, so binding is skipped.
            if (command.CommandText.IndexOf('@') == -1)
                return;

            // A null record is bound as a blank one: numbers 0 and strings "".
            if (hassosakiRec == null)
                hassosakiRec = new HASSOSAKIREC();
            SqlParameterCollection parameters = command.Parameters;
            // Clearing first lets a reused command be bound again without keeping the previous
            // call's parameters.
            parameters.Clear();
            // All fourteen fields are bound whichever names the command text actually uses.
            parameters.AddWithValue("@tskkbn", hassosakiRec.tskkbn);
            parameters.AddWithValue("@tskcod", hassosakiRec.tskcod);
            parameters.AddWithValue("@hskcod", hassosakiRec.hskcod);
            parameters.AddWithValue("@hsknam", hassosakiRec.hsknam);
            parameters.AddWithValue("@shtnam", hassosakiRec.shtnam);
            parameters.AddWithValue("@keisyo", hassosakiRec.keisyo);
            parameters.AddWithValue("@tntnam", hassosakiRec.tntnam);
            parameters.AddWithValue("@zipcod", hassosakiRec.zipcod);
            parameters.AddWithValue("@adres1", hassosakiRec.adres1);
            parameters.AddWithValue("@adres2", hassosakiRec.adres2);
            parameters.AddWithValue("@teleno", hassosakiRec.teleno);
            parameters.AddWithValue("@faxno", hassosakiRec.faxno);
            parameters.AddWithValue("@kbncod", hassosakiRec.kbncod);
            parameters.AddWithValue("@biko", hassosakiRec.biko);
        }
        // キー比較・・・
        public static int Compare(int keyKind, HASSOSAKIREC rec1, HASSOSAKIREC rec2)
        {
            // A null rec1 always sorts first, even when rec2 is also null; a null rec2 alone sorts
            // last.
            if (rec1 == null)
                return (-1);
            else if (rec2 == null)
                return 1;

            switch (keyKind)
            {
                // Compares in primary-key order: for (1,"A001",2) against (1,"A001",5), tskkbn and
                // tskcod tie and hskcod gives -1.
                case 0:
                    if (rec1.tskkbn > rec2.tskkbn)
                        return (1);
                    else if (rec1.tskkbn < rec2.tskkbn)
                        return (-1);
                    else
                    {
                        // String.Compare with two arguments uses the current culture's ordering,
                        // not ordinal order.
                        int wkCompare = String.Compare(rec1.tskcod, rec2.tskcod);
                        if (wkCompare != 0)
                            return (wkCompare);
                        else
                        {
                            if (rec1.hskcod > rec2.hskcod)
                                return (1);
                            else if (rec1.hskcod < rec2.hskcod)
                                return (-1);
                            else
                                return (0);
                        }
                    }
                // Any other keyKind treats every pair of records as equal.
                default:
                    return (0);
            }
        }

        /// <summary>
        /// 略称取得。
        /// </summary>
        public string GetShortName(byte tskkbn, string tskcod, short hskcod)
        {
            // GetRecord clears the record on a miss, so an unknown key yields "".
            HASSOSAKIREC hassosakiRec = new HASSOSAKIREC();
            GetRecord(hassosakiRec, tskkbn, tskcod, hskcod);
            return GetShortName(hassosakiRec);
        }
        /// <summary>
        /// 略称取得。
        /// </summary>
        public string GetShortName(HASSOSAKIREC hassosakiRec)
        {
            // A stored short name wins; otherwise one is derived from hsknam.
            if (hassosakiRec.shtnam != string.Empty)
                return hassosakiRec.shtnam;

            // The two arrays are paired by index and applied in order. Full-width parentheses are
            // converted first so that "（株）" becomes "(株)" and is then replaced by "㈱"; "株式会社（本社）"
            // becomes "㈱(本社)", and "支店" is removed.
            string[] wordOrigin = { "（", "）", "(株)", "株式会社", "(有)", "有限会社", "協同組合", "支店" };
            string[] wordReplace = { "(", ")", "㈱", "㈱", "㈲", "㈲", "(協)", "" };

            string ret = hassosakiRec.hsknam;
            for (int i = 0; i < wordOrigin.Length; i++)
                ret = ret.Replace(wordOrigin[i], wordReplace[i]);
            return ret;
        }
    }
}
