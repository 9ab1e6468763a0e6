/*
 * Reads and writes rows of the SQL Server table Hanbai through the MdoTable base, one HANBAIREC
 * per row. A static MdoSchema, built on first use and then shared, lists the 65 columns, the
 * seven-column primary key and three indexes. Reads pick a command string from the base, bind
 * values with SetParameters and copy each row into a HANBAIREC by column position. Writes either
 * reuse a command opened by the matching Begin call or open and close one around a single row.
 * Compare orders records in memory by the same column sequences as the key and indexes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenviVan;

namespace Fine {
	public class HanbaiDat: MdoTable {
		public HanbaiDat() {
			// The unqualified schema here is the static field declared below, not the base member;
			// it is built once, and every later instance reuses it.
			if (schema == null)
				SetSchema();
			// Set before the two Create calls below, so that the base already holds the Hanbai
			// schema when they run.
			base.schema = schema;

			CreateUpdateCommandString();
			CreateSelectCommandString(null);
		}

		/// <summary>
		/// The column order here matches the positions ReadSqlDataReader reads, tskkbn at 0 through
		/// kijitu at 64; adding, removing or moving a column needs the same change there and in
		/// SetParameters.
		/// </summary>
		static void SetSchema() {
			schema = new MdoSchema();
			schema.TableName = "Hanbai";
			schema.AddColumn("tskkbn", "tinyint");
			schema.AddColumn("trdkbn", "tinyint");
			schema.AddColumn("trdtyp", "tinyint");
			// smalldatetime stores values only to the minute, so a DateTime with seconds comes
			// back rounded, e.g. 10:15:40 reads back as 10:16.
			schema.AddColumn("inphzk", "smalldatetime");
			schema.AddColumn("grpnum", "tinyint");
			schema.AddColumn("inpnum", "int");
			schema.AddColumn("linnum", "smallint");
			schema.AddColumn("antcod", "smallint");
			schema.AddColumn("tskcod", "varchar(8)");
			schema.AddColumn("hizuke", "smalldatetime");
			schema.AddColumn("denpno", "int");
			schema.AddColumn("noukbn", "tinyint");
			schema.AddColumn("nouhzk", "smalldatetime");
			schema.AddColumn("snohzk", "smalldatetime");
			schema.AddColumn("keskbn", "tinyint");
			schema.AddColumn("kbncod1", "smallint");
			schema.AddColumn("kbncod2", "smallint");
			schema.AddColumn("stncod", "smallint");
			schema.AddColumn("hskcod", "smallint");
			schema.AddColumn("jchhzk", "smalldatetime");
			schema.AddColumn("jchuno", "int");
			schema.AddColumn("hatkbn", "tinyint");
			schema.AddColumn("msecod", "int");
			schema.AddColumn("buncod", "smallint");
			schema.AddColumn("dnpkbn", "tinyint");
			schema.AddColumn("binnum", "smallint");
			schema.AddColumn("datkbn", "tinyint");
			schema.AddColumn("tbnkbn", "tinyint");
			schema.AddColumn("ctruse", "tinyint");
			schema.AddColumn("dentyp", "tinyint");
			schema.AddColumn("sirhpn", "tinyint");
			schema.AddColumn("syaban", "smallint");
			schema.AddColumn("prtflg", "tinyint");
			schema.AddColumn("okrflg", "tinyint");
			schema.AddColumn("sndflg", "tinyint");
			schema.AddColumn("optstr", "varchar(40)");
			schema.AddColumn("meikbn", "tinyint");
			schema.AddColumn("uwknum", "tinyint");
			schema.AddColumn("shncod", "varchar(16)");
			schema.AddColumn("shnnam", "varchar(60)");
			schema.AddColumn("kikaku", "varchar(16)");
			schema.AddColumn("irisu", "decimal(9,3)");
			schema.AddColumn("hakosu", "int");
			// decimal(10,3) allows seven integer digits and three decimals, e.g. 1234567.125;
			// anything larger does not fit the column.
			schema.AddColumn("barasu", "decimal(10,3)");
			schema.AddColumn("jsuryo", "decimal(10,3)");
			schema.AddColumn("suryo", "decimal(10,3)");
			schema.AddColumn("tninam", "varchar(4)");
			schema.AddColumn("tanka", "decimal(9,2)");
			schema.AddColumn("kingak", "int");
			schema.AddColumn("szekbn", "tinyint");
			schema.AddColumn("tnkmod", "tinyint");
			schema.AddColumn("szegak", "int");
			schema.AddColumn("netgak", "int");
			schema.AddColumn("gtanka", "decimal(9,2)");
			schema.AddColumn("gkngak", "int");
			schema.AddColumn("btanka", "decimal(9,2)");
			schema.AddColumn("btkmod", "tinyint");
			schema.AddColumn("tekiyo", "varchar(24)");
			schema.AddColumn("kpncod", "tinyint");
			schema.AddColumn("idnum", "bigint");
			schema.AddColumn("extra", "decimal(16,3)");
			schema.AddColumn("nkncod", "tinyint");
			schema.AddColumn("bnkcod", "tinyint");
			schema.AddColumn("bango", "int");
			schema.AddColumn("kijitu", "smalldatetime");

			// These seven columns together identify one row. GetRecord's key overload takes
			// exactly these seven, and Compare key kind 0 orders by them in this sequence.
			schema.PrimaryKeyName = "PK_Hanbai";
			schema.AddPrimaryKey("tskkbn");
			schema.AddPrimaryKey("trdkbn");
			schema.AddPrimaryKey("trdtyp");
			schema.AddPrimaryKey("inphzk");
			schema.AddPrimaryKey("grpnum");
			schema.AddPrimaryKey("inpnum");
			schema.AddPrimaryKey("linnum");

			// Each AddIndexField call adds to the index named by the AddIndex before it, in key
			// order. IX1 is the primary key with hizuke inserted after trdtyp, which is the order
			// Compare key kind 1 uses.
			schema.AddIndex("IX1_Hanbai");
			schema.AddIndexField("tskkbn");
			schema.AddIndexField("trdkbn");
			schema.AddIndexField("trdtyp");
			schema.AddIndexField("hizuke");
			schema.AddIndexField("inphzk");
			schema.AddIndexField("grpnum");
			schema.AddIndexField("inpnum");
			schema.AddIndexField("linnum");

			// IX2 groups rows by tskkbn and tskcod, then by date and denpno; Compare key kind 2
			// follows the same sequence.
			schema.AddIndex("IX2_Hanbai");
			schema.AddIndexField("tskkbn");
			schema.AddIndexField("tskcod");
			schema.AddIndexField("hizuke");
			schema.AddIndexField("trdkbn");
			schema.AddIndexField("trdtyp");
			schema.AddIndexField("denpno");
			schema.AddIndexField("inphzk");
			schema.AddIndexField("grpnum");
			schema.AddIndexField("inpnum");
			schema.AddIndexField("linnum");

			// IX3 leads with shncod and nouhzk, ahead of the full primary key; Compare key kind 3
			// follows the same sequence.
			schema.AddIndex("IX3_Hanbai");
			schema.AddIndexField("shncod");
			schema.AddIndexField("nouhzk");
			schema.AddIndexField("tskkbn");
			schema.AddIndexField("trdkbn");
			schema.AddIndexField("trdtyp");
			schema.AddIndexField("inphzk");
			schema.AddIndexField("grpnum");
			schema.AddIndexField("inpnum");
			schema.AddIndexField("linnum");
		}

		/// <summary>
		/// Keeps whatever PrimaryKeyOption the shared schema already has.
		/// </summary>
		public static void CreateTable(SqlConnection connection) {
			CreateTable(connection, false);
		}

		public static void CreateTable(SqlConnection connection, bool clusteredIndex) {
			if (schema == null)
				SetSchema();
			// The option is written on the shared static schema, and a false flag never clears it,
			// so once it is set it stays for later CreateTable calls in the same process.
			if (clusteredIndex)
				schema.PrimaryKeyOption = "CLUSTERED";
			schema.CreateTable(connection);
		}

		/// <summary>
		/// Opens a reader on EqCommandString, using values from keyRecord.
		/// CommandBehavior.CloseConnection ties the connection from GetOpenedConnection to the
		/// reader, so CloseSqlDataReader must follow the reads, as GetRecord does.
		/// </summary>
		public void OpenSqlDataReader(HANBAIREC keyRecord) {
			SqlCommand command = new SqlCommand(EqCommandString, MdoConnection.GetOpenedConnection());

			SetParameters(command, keyRecord);

			sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// openMode picks one of six command-string sets and keyKind picks the entry within it;
		/// count limits the rows returned, with 0 meaning no limit.
		/// </summary>
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, HANBAIREC hanbaiRec, int count) {
			string commandString = null;
			switch (openMode) {
			case OpenSqlDataReaderMode.LessThan:
				commandString = LtCommandString[keyKind];
				break;
			case OpenSqlDataReaderMode.LessEqual:
				commandString = LeCommandString[keyKind];
				break;
			case OpenSqlDataReaderMode.GreaterThan:
				commandString = GtCommandString[keyKind];
				break;
			case OpenSqlDataReaderMode.GreaterEqual:
				commandString = GeCommandString[keyKind];
				break;
			case OpenSqlDataReaderMode.AscAll:
				commandString = AscAllCommandString[keyKind];
				break;
			case OpenSqlDataReaderMode.DescAll:
				commandString = DescAllCommandString[keyKind];
				break;
			}

			SqlCommand command;
			// A nonzero count is spliced in by dropping the first six characters, the SELECT
			// keyword, and prefixing SELECT TOP n. For count 20, SELECT a, b FROM Hanbai becomes
			// SELECT TOP 20 a, b FROM Hanbai. This depends on every chosen command string starting
			// with exactly SELECT.
			if (count == 0)
				command = new SqlCommand(commandString, MdoConnection.GetOpenedConnection());
			else
				command = new SqlCommand("SELECT TOP " + count + commandString.Substring(6), MdoConnection.GetOpenedConnection());

			SetParameters(command, hanbaiRec);
			// A CommandTimeout of 0 removes the time limit, so long range scans are not cut off.
			command.CommandTimeout = 0;
			sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Same as the four-argument overload with count 0, so it returns every matching row.
		/// </summary>
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, HANBAIREC hanbaiRec) {
			OpenSqlDataReader(openMode, keyKind, hanbaiRec, 0);
		}

		/// <summary>
		/// Returns false at the end of the rows and then leaves hanbaiRec unchanged. Otherwise each
		/// field is set from its column position with a direct cast, so the column types must match
		/// exactly: tinyint for byte, smallint for short, bigint for long, smalldatetime for
		/// DateTime, decimal and varchar for decimal and string. A NULL in any column comes back as
		/// DBNull, and the cast throws InvalidCastException.
		/// </summary>
		public bool ReadSqlDataReader(HANBAIREC hanbaiRec) {
			if (sqlDataReader.Read() == false)
				return false;

			hanbaiRec.tskkbn = (byte)sqlDataReader[0];
			hanbaiRec.trdkbn = (byte)sqlDataReader[1];
			hanbaiRec.trdtyp = (byte)sqlDataReader[2];
			hanbaiRec.inphzk = (DateTime)sqlDataReader[3];
			hanbaiRec.grpnum = (byte)sqlDataReader[4];
			hanbaiRec.inpnum = (int)sqlDataReader[5];
			hanbaiRec.linnum = (short)sqlDataReader[6];
			hanbaiRec.antcod = (short)sqlDataReader[7];
			hanbaiRec.tskcod = (string)sqlDataReader[8];
			hanbaiRec.hizuke = (DateTime)sqlDataReader[9];
			hanbaiRec.denpno = (int)sqlDataReader[10];
			hanbaiRec.noukbn = (byte)sqlDataReader[11];
			hanbaiRec.nouhzk = (DateTime)sqlDataReader[12];
			hanbaiRec.snohzk = (DateTime)sqlDataReader[13];
			hanbaiRec.keskbn = (byte)sqlDataReader[14];
			hanbaiRec.kbncod1 = (short)sqlDataReader[15];
			hanbaiRec.kbncod2 = (short)sqlDataReader[16];
			hanbaiRec.stncod = (short)sqlDataReader[17];
			hanbaiRec.hskcod = (short)sqlDataReader[18];
			hanbaiRec.jchhzk = (DateTime)sqlDataReader[19];
			hanbaiRec.jchuno = (int)sqlDataReader[20];
			hanbaiRec.hatkbn = (byte)sqlDataReader[21];
			hanbaiRec.msecod = (int)sqlDataReader[22];
			hanbaiRec.buncod = (short)sqlDataReader[23];
			hanbaiRec.dnpkbn = (byte)sqlDataReader[24];
			hanbaiRec.binnum = (short)sqlDataReader[25];
			hanbaiRec.datkbn = (byte)sqlDataReader[26];
			hanbaiRec.tbnkbn = (byte)sqlDataReader[27];
			hanbaiRec.ctruse = (byte)sqlDataReader[28];
			hanbaiRec.dentyp = (byte)sqlDataReader[29];
			hanbaiRec.sirhpn = (byte)sqlDataReader[30];
			hanbaiRec.syaban = (short)sqlDataReader[31];
			hanbaiRec.prtflg = (byte)sqlDataReader[32];
			hanbaiRec.okrflg = (byte)sqlDataReader[33];
			hanbaiRec.sndflg = (byte)sqlDataReader[34];
			hanbaiRec.optstr = (string)sqlDataReader[35];
			hanbaiRec.meikbn = (byte)sqlDataReader[36];
			hanbaiRec.uwknum = (byte)sqlDataReader[37];
			hanbaiRec.shncod = (string)sqlDataReader[38];
			hanbaiRec.shnnam = (string)sqlDataReader[39];
			hanbaiRec.kikaku = (string)sqlDataReader[40];
			hanbaiRec.irisu = (decimal)sqlDataReader[41];
			hanbaiRec.hakosu = (int)sqlDataReader[42];
			hanbaiRec.barasu = (decimal)sqlDataReader[43];
			hanbaiRec.jsuryo = (decimal)sqlDataReader[44];
			hanbaiRec.suryo = (decimal)sqlDataReader[45];
			hanbaiRec.tninam = (string)sqlDataReader[46];
			hanbaiRec.tanka = (decimal)sqlDataReader[47];
			hanbaiRec.kingak = (int)sqlDataReader[48];
			hanbaiRec.szekbn = (byte)sqlDataReader[49];
			hanbaiRec.tnkmod = (byte)sqlDataReader[50];
			hanbaiRec.szegak = (int)sqlDataReader[51];
			hanbaiRec.netgak = (int)sqlDataReader[52];
			hanbaiRec.gtanka = (decimal)sqlDataReader[53];
			hanbaiRec.gkngak = (int)sqlDataReader[54];
			hanbaiRec.btanka = (decimal)sqlDataReader[55];
			hanbaiRec.btkmod = (byte)sqlDataReader[56];
			hanbaiRec.tekiyo = (string)sqlDataReader[57];
			hanbaiRec.kpncod = (byte)sqlDataReader[58];
			hanbaiRec.idnum = (long)sqlDataReader[59];
			hanbaiRec.extra = (decimal)sqlDataReader[60];
			hanbaiRec.nkncod = (byte)sqlDataReader[61];
			hanbaiRec.bnkcod = (byte)sqlDataReader[62];
			hanbaiRec.bango = (int)sqlDataReader[63];
			hanbaiRec.kijitu = (DateTime)sqlDataReader[64];
			return true;
		}

		/// <summary>
		/// Looks up one row matching keyRecord. On a miss, hanbaiRec is cleared, so callers never
		/// see stale values from an earlier read. The reader, and with it the connection, is closed
		/// on both paths.
		/// </summary>
		public bool GetRecord(HANBAIREC hanbaiRec, HANBAIREC keyRecord) {
			OpenSqlDataReader(keyRecord);

			if (ReadSqlDataReader(hanbaiRec) == false) {
				hanbaiRec.Clear();
				CloseSqlDataReader();
				return false;
			}

			CloseSqlDataReader();
			return true;
		}

		/// <summary>
		/// Fills only the seven primary-key fields of a fresh HANBAIREC. The other fields keep the
		/// values new HANBAIREC() gives them, though SetParameters binds all of them.
		/// </summary>
		public bool GetRecord(HANBAIREC hanbaiRec, byte tskkbn, byte trdkbn, byte trdtyp, DateTime inphzk, byte grpnum, int inpnum, short linnum) {
			HANBAIREC keyRecord = new HANBAIREC();
			keyRecord.tskkbn = tskkbn;
			keyRecord.trdkbn = trdkbn;
			keyRecord.trdtyp = trdtyp;
			keyRecord.inphzk = inphzk;
			keyRecord.grpnum = grpnum;
			keyRecord.inpnum = inpnum;
			keyRecord.linnum = linnum;

			OpenSqlDataReader(keyRecord);

			if (ReadSqlDataReader(hanbaiRec) == false) {
				hanbaiRec.Clear();
				CloseSqlDataReader();
				return false;
			}

			CloseSqlDataReader();
			return true;
		}

		/// <summary>
		/// With no insert command open, this opens one for just this row and closes it in finally,
		/// even when ExecuteNonQuery throws. After BeginInsertRecord, the caller's command is
		/// reused across calls and left open, and the caller must end the batch with
		/// EndInsertRecord.
		/// </summary>
		public bool InsertRecord(HANBAIREC hanbaiRec) {
			bool oneLine = (insertCommand == null);
			if (oneLine)
				BeginInsertRecord();

			int count;
			try
			{
				SetParameters(insertCommand, hanbaiRec);
				count = insertCommand.ExecuteNonQuery();
			}
			finally
			{
				if (oneLine)
					EndInsertRecord();
			}

			// True only when exactly one row was affected; any other count gives false.
			return count == 1;
		}

		/// <summary>
		/// Same open-or-reuse pattern as InsertRecord, using updateCommand and the
		/// Begin/EndUpdateRecord pair; returns false when the command affected no row.
		/// </summary>
		public bool UpdateRecord(HANBAIREC hanbaiRec) {
			bool oneLine = (updateCommand == null);
			if (oneLine)
				BeginUpdateRecord();

			int count;
			try
			{
				SetParameters(updateCommand, hanbaiRec);
				count = updateCommand.ExecuteNonQuery();
			}
			finally
			{
				if (oneLine)
					EndUpdateRecord();
			}

			return count == 1;
		}

		/// <summary>
		/// Same pattern with deleteCommand and the Begin/EndDeleteRecord pair; the count is 1 when
		/// one row is removed and 0 when none was.
		/// </summary>
		public bool DeleteRecord(HANBAIREC hanbaiRec) {
			bool oneLine = (deleteCommand == null);
			if (oneLine)
				BeginDeleteRecord();

			int count;
			try
			{
				SetParameters(deleteCommand, hanbaiRec);
				count = deleteCommand.ExecuteNonQuery();
			}
			finally
			{
				if (oneLine)
					EndDeleteRecord();
			}

			return count == 1;
		}

		/// <summary>
		/// Binds every field of the record as a parameter named after its column, whatever subset
		/// of them the command text actually uses.
		/// </summary>
		public static void SetParameters(SqlCommand command, HANBAIREC hanbaiRec) {
			// A command whose text has no @ takes no parameters and is left as it is.
			if (command.CommandText.IndexOf('@') == -1)
				return;

			// A null record is replaced by a fresh HANBAIREC, so its default values are bound.
			if (hanbaiRec == null)
				hanbaiRec = new HANBAIREC();

			SqlParameterCollection parameters = command.Parameters;
			// Clearing first matters when a command is reused across rows after a Begin call;
			// without it, each row would add a second set of the same parameter names.
			parameters.Clear();
			// AddWithValue takes the SQL type from the .NET type of each field, e.g. byte becomes
			// tinyint and long becomes bigint.
			parameters.AddWithValue("@tskkbn", hanbaiRec.tskkbn);
			parameters.AddWithValue("@trdkbn", hanbaiRec.trdkbn);
			parameters.AddWithValue("@trdtyp", hanbaiRec.trdtyp);
			parameters.AddWithValue("@inphzk", hanbaiRec.inphzk);
			parameters.AddWithValue("@grpnum", hanbaiRec.grpnum);
			parameters.AddWithValue("@inpnum", hanbaiRec.inpnum);
			parameters.AddWithValue("@linnum", hanbaiRec.linnum);
			parameters.AddWithValue("@antcod", hanbaiRec.antcod);
			parameters.AddWithValue("@tskcod", hanbaiRec.tskcod);
			parameters.AddWithValue("@hizuke", hanbaiRec.hizuke);
			parameters.AddWithValue("@denpno", hanbaiRec.denpno);
			parameters.AddWithValue("@noukbn", hanbaiRec.noukbn);
			parameters.AddWithValue("@nouhzk", hanbaiRec.nouhzk);
			parameters.AddWithValue("@snohzk", hanbaiRec.snohzk);
			parameters.AddWithValue("@keskbn", hanbaiRec.keskbn);
			parameters.AddWithValue("@kbncod1", hanbaiRec.kbncod1);
			parameters.AddWithValue("@kbncod2", hanbaiRec.kbncod2);
			parameters.AddWithValue("@stncod", hanbaiRec.stncod);
			parameters.AddWithValue("@hskcod", hanbaiRec.hskcod);
			parameters.AddWithValue("@jchhzk", hanbaiRec.jchhzk);
			parameters.AddWithValue("@jchuno", hanbaiRec.jchuno);
			parameters.AddWithValue("@hatkbn", hanbaiRec.hatkbn);
			parameters.AddWithValue("@msecod", hanbaiRec.msecod);
			parameters.AddWithValue("@buncod", hanbaiRec.buncod);
			parameters.AddWithValue("@dnpkbn", hanbaiRec.dnpkbn);
			parameters.AddWithValue("@binnum", hanbaiRec.binnum);
			parameters.AddWithValue("@datkbn", hanbaiRec.datkbn);
			parameters.AddWithValue("@tbnkbn", hanbaiRec.tbnkbn);
			parameters.AddWithValue("@ctruse", hanbaiRec.ctruse);
			parameters.AddWithValue("@dentyp", hanbaiRec.dentyp);
			parameters.AddWithValue("@sirhpn", hanbaiRec.sirhpn);
			parameters.AddWithValue("@syaban", hanbaiRec.syaban);
			parameters.AddWithValue("@prtflg", hanbaiRec.prtflg);
			parameters.AddWithValue("@okrflg", hanbaiRec.okrflg);
			parameters.AddWithValue("@sndflg", hanbaiRec.sndflg);
			parameters.AddWithValue("@optstr", hanbaiRec.optstr);
			parameters.AddWithValue("@meikbn", hanbaiRec.meikbn);
			parameters.AddWithValue("@uwknum", hanbaiRec.uwknum);
			parameters.AddWithValue("@shncod", hanbaiRec.shncod);
			parameters.AddWithValue("@shnnam", hanbaiRec.shnnam);
			parameters.AddWithValue("@kikaku", hanbaiRec.kikaku);
			parameters.AddWithValue("@irisu", hanbaiRec.irisu);
			parameters.AddWithValue("@hakosu", hanbaiRec.hakosu);
			parameters.AddWithValue("@barasu", hanbaiRec.barasu);
			parameters.AddWithValue("@jsuryo", hanbaiRec.jsuryo);
			parameters.AddWithValue("@suryo", hanbaiRec.suryo);
			parameters.AddWithValue("@tninam", hanbaiRec.tninam);
			parameters.AddWithValue("@tanka", hanbaiRec.tanka);
			parameters.AddWithValue("@kingak", hanbaiRec.kingak);
			parameters.AddWithValue("@szekbn", hanbaiRec.szekbn);
			parameters.AddWithValue("@tnkmod", hanbaiRec.tnkmod);
			parameters.AddWithValue("@szegak", hanbaiRec.szegak);
			parameters.AddWithValue("@netgak", hanbaiRec.netgak);
			parameters.AddWithValue("@gtanka", hanbaiRec.gtanka);
			parameters.AddWithValue("@gkngak", hanbaiRec.gkngak);
			parameters.AddWithValue("@btanka", hanbaiRec.btanka);
			parameters.AddWithValue("@btkmod", hanbaiRec.btkmod);
			parameters.AddWithValue("@tekiyo", hanbaiRec.tekiyo);
			parameters.AddWithValue("@kpncod", hanbaiRec.kpncod);
			parameters.AddWithValue("@idnum", hanbaiRec.idnum);
			parameters.AddWithValue("@extra", hanbaiRec.extra);
			parameters.AddWithValue("@nkncod", hanbaiRec.nkncod);
			parameters.AddWithValue("@bnkcod", hanbaiRec.bnkcod);
			parameters.AddWithValue("@bango", hanbaiRec.bango);
			parameters.AddWithValue("@kijitu", hanbaiRec.kijitu);
		}

		/// <summary>
		/// Shared by all instances and by CreateTable; null until SetSchema first runs.
		/// </summary>
		private static MdoSchema schema;

		/// <summary>
		/// Orders two records by the columns of key kind 0 to 3, most significant first, and
		/// returns at the first difference. A null rec1 gives -1 before rec2 is checked, so two
		/// nulls also give -1. For key kind 1, with equal tskkbn, trdkbn and trdtyp and rec1.hizuke
		/// one day later than rec2.hizuke, the result is 1 whatever inphzk, grpnum, inpnum and
		/// linnum hold.
		/// </summary>
		public static int Compare(int keyKind, HANBAIREC rec1, HANBAIREC rec2) {
			if (rec1 == null)               //rec1がなければ
				return -1;
			if (rec2 == null)               //rec2がなければ
				return 1;

			int cmpVal;

			switch (keyKind) {
			case 0:
				if (rec1.tskkbn > rec2.tskkbn)
					return 1;
				if (rec1.tskkbn < rec2.tskkbn)
					return -1;
				if (rec1.trdkbn > rec2.trdkbn)
					return 1;
				if (rec1.trdkbn < rec2.trdkbn)
					return -1;
				if (rec1.trdtyp > rec2.trdtyp)
					return 1;
				if (rec1.trdtyp < rec2.trdtyp)
					return -1;
				if (rec1.inphzk > rec2.inphzk)
					return 1;
				if (rec1.inphzk < rec2.inphzk)
					return -1;
				if (rec1.grpnum > rec2.grpnum)
					return 1;
				if (rec1.grpnum < rec2.grpnum)
					return -1;
				if (rec1.inpnum > rec2.inpnum)
					return 1;
				if (rec1.inpnum < rec2.inpnum)
					return -1;
				if (rec1.linnum > rec2.linnum)
					return 1;
				if (rec1.linnum < rec2.linnum)
					return -1;
				break;
			case 1:
				if (rec1.tskkbn > rec2.tskkbn)
					return 1;
				if (rec1.tskkbn < rec2.tskkbn)
					return -1;
				if (rec1.trdkbn > rec2.trdkbn)
					return 1;
				if (rec1.trdkbn < rec2.trdkbn)
					return -1;
				if (rec1.trdtyp > rec2.trdtyp)
					return 1;
				if (rec1.trdtyp < rec2.trdtyp)
					return -1;
				if (rec1.hizuke > rec2.hizuke)
					return 1;
				if (rec1.hizuke < rec2.hizuke)
					return -1;
				if (rec1.inphzk > rec2.inphzk)
					return 1;
				if (rec1.inphzk < rec2.inphzk)
					return -1;
				if (rec1.grpnum > rec2.grpnum)
					return 1;
				if (rec1.grpnum < rec2.grpnum)
					return -1;
				if (rec1.inpnum > rec2.inpnum)
					return 1;
				if (rec1.inpnum < rec2.inpnum)
					return -1;
				if (rec1.linnum > rec2.linnum)
					return 1;
				if (rec1.linnum < rec2.linnum)
					return -1;
				break;
			case 2:
				if (rec1.tskkbn > rec2.tskkbn)
					return 1;
				if (rec1.tskkbn < rec2.tskkbn)
					return -1;
				// string.Compare is culture-sensitive and sorts null before any string; only the
				// sign of its result is meaningful, and that result is returned unchanged.
				cmpVal = string.Compare(rec1.tskcod, rec2.tskcod);
				if (cmpVal != 0)
					return cmpVal;
				if (rec1.hizuke > rec2.hizuke)
					return 1;
				if (rec1.hizuke < rec2.hizuke)
					return -1;
				if (rec1.trdkbn > rec2.trdkbn)
					return 1;
				if (rec1.trdkbn < rec2.trdkbn)
					return -1;
				if (rec1.trdtyp > rec2.trdtyp)
					return 1;
				if (rec1.trdtyp < rec2.trdtyp)
					return -1;
				if (rec1.denpno > rec2.denpno)
					return 1;
				if (rec1.denpno < rec2.denpno)
					return -1;
				if (rec1.inphzk > rec2.inphzk)
					return 1;
				if (rec1.inphzk < rec2.inphzk)
					return -1;
				if (rec1.grpnum > rec2.grpnum)
					return 1;
				if (rec1.grpnum < rec2.grpnum)
					return -1;
				if (rec1.inpnum > rec2.inpnum)
					return 1;
				if (rec1.inpnum < rec2.inpnum)
					return -1;
				if (rec1.linnum > rec2.linnum)
					return 1;
				if (rec1.linnum < rec2.linnum)
					return -1;
				break;
			case 3:
				// Key kind 3 starts from shncod rather than tskkbn, so records of every tskkbn
				// interleave by shncod.
				cmpVal = string.Compare(rec1.shncod, rec2.shncod);
				if (cmpVal != 0)
					return cmpVal;
				if (rec1.nouhzk > rec2.nouhzk)
					return 1;
				if (rec1.nouhzk < rec2.nouhzk)
					return -1;
				if (rec1.tskkbn > rec2.tskkbn)
					return 1;
				if (rec1.tskkbn < rec2.tskkbn)
					return -1;
				if (rec1.trdkbn > rec2.trdkbn)
					return 1;
				if (rec1.trdkbn < rec2.trdkbn)
					return -1;
				if (rec1.trdtyp > rec2.trdtyp)
					return 1;
				if (rec1.trdtyp < rec2.trdtyp)
					return -1;
				if (rec1.inphzk > rec2.inphzk)
					return 1;
				if (rec1.inphzk < rec2.inphzk)
					return -1;
				if (rec1.grpnum > rec2.grpnum)
					return 1;
				if (rec1.grpnum < rec2.grpnum)
					return -1;
				if (rec1.inpnum > rec2.inpnum)
					return 1;
				if (rec1.inpnum < rec2.inpnum)
					return -1;
				if (rec1.linnum > rec2.linnum)
					return 1;
				if (rec1.linnum < rec2.linnum)
					return -1;
				break;
			}
			// Reached when every compared field is equal, or when keyKind is not 0 to 3, in which
			// case all records compare as equal.
			return 0;
		}
	}
}
