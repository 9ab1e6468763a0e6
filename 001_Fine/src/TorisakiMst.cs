/*
 * Maps the Torisaki table onto TORISAKIREC records on top of the MdoTable base. A static schema,
 * shared by every instance, describes the columns, the primary key and two indexes, and each
 * instance builds its command strings from it. Reads go through OpenSqlDataReader, which picks a
 * command string and binds parameters from a record. ReadSqlDataReader then copies one row into a
 * record by column position, and the caller closes the reader afterwards, as GetRecord does.
 * Insert, update and delete bind every field of a record and succeed only when exactly one row is
 * affected. Compare orders records by the same column sets as the key and indexes, and
 * SyohinOption packs a description into an id:value string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// TorisakiMstに関するクラス
	/// </summary>
	public class TorisakiMst : MdoTable
	{
		/// <summary>
		/// 発注区分(hatkbn)
		/// </summary>
		public enum Hatsin
		{
			/// <summary>EOS</summary>
			EOS = 1,
		}

		/// <summary>
		/// Shared by all instances and built lazily by whichever of the constructor or CreateTable
		/// runs first; it stays null until then.
		/// </summary>
		static MdoSchema schema = null;

		/// <summary>
		/// The shared schema is handed to the base before the base is asked to build the update and
		/// select command strings (the select ones with a null argument).
		/// </summary>
		public TorisakiMst()
		{
			if (schema == null)
				SetSchema();

			base.schema = schema;
			CreateUpdateCommandString();
			CreateSelectCommandString(null);
		}

		/// <summary>
		/// The 73 columns are added in the order ReadSqlDataReader reads them by ordinal (0 to 72),
		/// and SetParameters binds one parameter per column, so adding, removing or reordering a
		/// column here must be matched in both methods.
		/// </summary>
		static void SetSchema()
		{
			schema = new MdoSchema();

			schema.TableName = "Torisaki";

			schema.AddColumn("tskkbn", "tinyint", null);
			schema.AddColumn("tskcod", "varchar(8)", null);
			schema.AddColumn("tsscod", "varchar(16)", null);
			schema.AddColumn("telnum", "smallint", null);
			schema.AddColumn("tsknam", "varchar(40)", null);
			schema.AddColumn("shtnam", "varchar(24)", null);
			schema.AddColumn("keisyo", "tinyint", null);
			schema.AddColumn("tntnam", "varchar(40)", null);
			schema.AddColumn("zipcod", "int", null);
			schema.AddColumn("adres1", "varchar(40)", null);
			schema.AddColumn("adres2", "varchar(40)", null);
			schema.AddColumn("teleno", "varchar(14)", null);
			schema.AddColumn("faxno", "varchar(14)", null);
			schema.AddColumn("email", "varchar(50)", null);
			schema.AddColumn("keskbn", "tinyint", null);
			schema.AddColumn("simkbn", "tinyint", null);
			schema.AddColumn("sknmon", "tinyint", null);
			schema.AddColumn("sknkbn", "tinyint", null);
			schema.AddColumn("sknlmt", "int", null);
			schema.AddColumn("sknhou1", "tinyint", null);
			schema.AddColumn("sknhou2", "tinyint", null);
			schema.AddColumn("sight", "smallint", null);
			schema.AddColumn("tnkmod", "tinyint", null);
			schema.AddColumn("szecal", "tinyint", null);
			schema.AddColumn("szetrm", "tinyint", null);
			schema.AddColumn("szehas", "tinyint", null);
			schema.AddColumn("btkmod", "tinyint", null);
			schema.AddColumn("bzehas", "tinyint", null);
			schema.AddColumn("knghas", "tinyint", null);
			schema.AddColumn("tnkunt", "tinyint", null);
			schema.AddColumn("tnkhas", "tinyint", null);
			schema.AddColumn("psncod", "smallint", null);
			schema.AddColumn("kbncod1", "smallint", null);
			schema.AddColumn("kbncod2", "smallint", null);
			schema.AddColumn("kkkflg1", "tinyint", null);
			schema.AddColumn("kkkflg2", "tinyint", null);
			schema.AddColumn("kkkflg3", "tinyint", null);
			schema.AddColumn("kkkflg4", "tinyint", null);
			schema.AddColumn("kkkflg5", "tinyint", null);
			schema.AddColumn("kkkflg6", "tinyint", null);
			schema.AddColumn("kkkflg7", "tinyint", null);
			schema.AddColumn("kkkflg8", "tinyint", null);
			schema.AddColumn("nouform", "tinyint", null);
			schema.AddColumn("seiform", "tinyint", null);
			schema.AddColumn("okrform", "tinyint", null);
			schema.AddColumn("rsvform", "tinyint", null);
			schema.AddColumn("denkbn1", "smallint", null);
			schema.AddColumn("denkbn2", "smallint", null);
			schema.AddColumn("dinkbn", "tinyint", null);
			schema.AddColumn("sform", "tinyint", null);
			schema.AddColumn("syacod", "smallint", null);
			schema.AddColumn("buncod", "smallint", null);
			schema.AddColumn("jcucod", "int", null);
			schema.AddColumn("eosinf", "varchar(200)", null);
			schema.AddColumn("skscod", "varchar(8)", null);
			schema.AddColumn("bnkcod", "smallint", null);
			schema.AddColumn("bbrcod", "smallint", null);
			schema.AddColumn("kozkbn", "tinyint", null);
			schema.AddColumn("kozano", "int", null);
			schema.AddColumn("meigui", "varchar(30)", null);
			schema.AddColumn("biko", "varchar(50)", null);
			schema.AddColumn("tnkrnk1", "tinyint", null);
			schema.AddColumn("tnkrnk2", "tinyint", null);
			schema.AddColumn("tnkrnk3", "tinyint", null);
			schema.AddColumn("tnkrnk4", "tinyint", null);
			schema.AddColumn("tnkrit1", "decimal(4,1)", null);
			schema.AddColumn("tnkrit2", "decimal(4,1)", null);
			schema.AddColumn("tnkrit3", "decimal(4,1)", null);
			schema.AddColumn("tnkrit4", "decimal(4,1)", null);
			schema.AddColumn("stnzan", "tinyint", null);
			schema.AddColumn("optstr", "varchar(400)", null);
			schema.AddColumn("krdate", "smalldatetime", null);
			schema.AddColumn("zandak", "int", null);

			// The key (tskkbn, tskcod) matches the fields Compare uses for keyKind 0.
			schema.PrimaryKeyName = "PK_Torisaki";
			schema.AddPrimaryKey("tskkbn", null);
			schema.AddPrimaryKey("tskcod", null);

			// The column sequence tskkbn, tsscod, tskcod matches Compare keyKind 1.
			schema.AddIndex("IX1_Torisaki", null);
			schema.AddIndexField("tskkbn", null);
			schema.AddIndexField("tsscod", null);
			schema.AddIndexField("tskcod", null);

			// The column sequence tskkbn, telnum, tskcod matches Compare keyKind 2.
			schema.AddIndex("IX2_Torisaki", null);
			schema.AddIndexField("tskkbn", null);
			schema.AddIndexField("telnum", null);
			schema.AddIndexField("tskcod", null);
		}

		/// <summary>
		/// Creates the table with no PrimaryKeyOption set by this call.
		/// </summary>
		public static void CreateTable(SqlConnection connection)
		{
			CreateTable(connection, false);
		}

		public static void CreateTable(SqlConnection connection, bool clusteredIndex)
		{
			if (schema == null)
				SetSchema();

			// The option is written to the shared static schema and is never reset here, so it
			// stays set for any later CreateTable call in the same process.
			if (clusteredIndex)
				schema.PrimaryKeyOption = "CLUSTERED";
			schema.CreateTable(connection);			
		}

		// キーレコードを指定したSqlDataReaderのオープン
		public void OpenSqlDataReader(TORISAKIREC keyRecord)
		{
			// Exact-key lookup: the key fields of keyRecord are bound through SetParameters, along
			// with every other field.
			SqlCommand command = new SqlCommand(EqCommandString, MdoConnection.GetOpenedConnection());

			SetParameters(command, keyRecord);

			// With CloseConnection, closing the reader through CloseSqlDataReader also closes the
			// connection obtained on the line above.
			sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
			return;
		}

		// 使用キー種別、キーレコードを指定したSqlDataReaderのオープン
		// count : 読み込む件数（0＝全部）
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, TORISAKIREC torisakiRec, int count)
		{
			// Stays null if openMode matches none of the six cases below; keyKind selects an entry
			// of the chosen command string array.
			string commandText = null;

			switch (openMode)
			{
				case OpenSqlDataReaderMode.Lt:
					commandText = LtCommandString[keyKind];
					break;

				case OpenSqlDataReaderMode.Le:
					commandText = LeCommandString[keyKind];
					break;

				case OpenSqlDataReaderMode.Gt:
					commandText = GtCommandString[keyKind];
					break;

				case OpenSqlDataReaderMode.Ge:
					commandText = GeCommandString[keyKind];
					break;

				case OpenSqlDataReaderMode.AscAll:
					commandText = AscAllCommandString[keyKind];
					break;

				case OpenSqlDataReaderMode.DescAll:
					commandText = DescAllCommandString[keyKind];
					break;
			}

			SqlCommand command;

			// A count of 0 runs the command as stored; any other count limits the rows.
			if (count == 0)
				command = new SqlCommand(commandText, MdoConnection.GetOpenedConnection());
			else
				command = new SqlCommand(string.Format("SELECT TOP {0}", count) + commandText.Substring(6),	MdoConnection.GetOpenedConnection());

			// A null torisakiRec is bound as a fresh TORISAKIREC by SetParameters.
			SetParameters(command, torisakiRec);

			sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
			return;
		}

		// 使用キー種別、キーレコードを指定したSqlDataReaderのオープン
		// 取得件数を指定しない場合
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, TORISAKIREC torisakiRec)
		{
			// Passing 0 reads every row the command returns.
			OpenSqlDataReader(openMode, keyKind, torisakiRec, 0);
		}

		// 引数に指定したインスタンスに読んだデータを設定
		public bool ReadSqlDataReader(TORISAKIREC torisakiRec)
		{
			// At the end of the rows, false is returned and torisakiRec is left as it was.
			if (!sqlDataReader.Read())
				return false;

			// Ordinals follow the schema's column order. tinyint maps to byte, smallint to short,
			// int to int, varchar to string, decimal to decimal and smalldatetime to DateTime.
			// These are direct casts, so a NULL column arrives as DBNull and the cast throws
			// InvalidCastException.
			torisakiRec.tskkbn = (byte)sqlDataReader[0];
			torisakiRec.tskcod = (string)sqlDataReader[1];
			torisakiRec.tsscod = (string)sqlDataReader[2];
			torisakiRec.telnum = (short)sqlDataReader[3];
			torisakiRec.tsknam = (string)sqlDataReader[4];
			torisakiRec.shtnam = (string)sqlDataReader[5];
			torisakiRec.keisyo = (byte)sqlDataReader[6];
			torisakiRec.tntnam = (string)sqlDataReader[7];
			torisakiRec.zipcod = (int)sqlDataReader[8];
			torisakiRec.adres1 = (string)sqlDataReader[9];
			torisakiRec.adres2 = (string)sqlDataReader[10];
			torisakiRec.teleno = (string)sqlDataReader[11];
			torisakiRec.faxno = (string)sqlDataReader[12];
			torisakiRec.email = (string)sqlDataReader[13];
			torisakiRec.keskbn = (byte)sqlDataReader[14];
			torisakiRec.simkbn = (byte)sqlDataReader[15];
			torisakiRec.sknmon = (byte)sqlDataReader[16];
			torisakiRec.sknkbn = (byte)sqlDataReader[17];
			torisakiRec.sknlmt = (int)sqlDataReader[18];
			torisakiRec.sknhou1 = (byte)sqlDataReader[19];
			torisakiRec.sknhou2 = (byte)sqlDataReader[20];
			torisakiRec.sight = (short)sqlDataReader[21];
			torisakiRec.tnkmod = (byte)sqlDataReader[22];
			torisakiRec.szecal = (byte)sqlDataReader[23];
			torisakiRec.szetrm = (byte)sqlDataReader[24];
			torisakiRec.szehas = (byte)sqlDataReader[25];
			torisakiRec.btkmod = (byte)sqlDataReader[26];
			torisakiRec.bzehas = (byte)sqlDataReader[27];
			torisakiRec.knghas = (byte)sqlDataReader[28];
			torisakiRec.tnkunt = (byte)sqlDataReader[29];
			torisakiRec.tnkhas = (byte)sqlDataReader[30];
			torisakiRec.psncod = (short)sqlDataReader[31];
			torisakiRec.kbncod1 = (short)sqlDataReader[32];
			torisakiRec.kbncod2 = (short)sqlDataReader[33];
			torisakiRec.kkkflg1 = (byte)sqlDataReader[34];
			torisakiRec.kkkflg2 = (byte)sqlDataReader[35];
			torisakiRec.kkkflg3 = (byte)sqlDataReader[36];
			torisakiRec.kkkflg4 = (byte)sqlDataReader[37];
			torisakiRec.kkkflg5 = (byte)sqlDataReader[38];
			torisakiRec.kkkflg6 = (byte)sqlDataReader[39];
			torisakiRec.kkkflg7 = (byte)sqlDataReader[40];
			torisakiRec.kkkflg8 = (byte)sqlDataReader[41];
			torisakiRec.nouform = (byte)sqlDataReader[42];
			torisakiRec.seiform = (byte)sqlDataReader[43];
			torisakiRec.okrform = (byte)sqlDataReader[44];
			torisakiRec.rsvform = (byte)sqlDataReader[45];
			torisakiRec.denkbn1 = (short)sqlDataReader[46];
			torisakiRec.denkbn2 = (short)sqlDataReader[47];
			torisakiRec.dinkbn = (byte)sqlDataReader[48];
			torisakiRec.sform = (byte)sqlDataReader[49];
			torisakiRec.syacod = (short)sqlDataReader[50];
			torisakiRec.buncod = (short)sqlDataReader[51];
			torisakiRec.jcucod = (int)sqlDataReader[52];
			torisakiRec.eosinf = (string)sqlDataReader[53];
			torisakiRec.skscod = (string)sqlDataReader[54];
			torisakiRec.bnkcod = (short)sqlDataReader[55];
			torisakiRec.bbrcod = (short)sqlDataReader[56];
			torisakiRec.kozkbn = (byte)sqlDataReader[57];
			torisakiRec.kozano = (int)sqlDataReader[58];
			torisakiRec.meigui = (string)sqlDataReader[59];
			torisakiRec.biko = (string)sqlDataReader[60];
			torisakiRec.tnkrnk1 = (byte)sqlDataReader[61];
			torisakiRec.tnkrnk2 = (byte)sqlDataReader[62];
			torisakiRec.tnkrnk3 = (byte)sqlDataReader[63];
			torisakiRec.tnkrnk4 = (byte)sqlDataReader[64];
			torisakiRec.tnkrit1 = (decimal)sqlDataReader[65];
			torisakiRec.tnkrit2 = (decimal)sqlDataReader[66];
			torisakiRec.tnkrit3 = (decimal)sqlDataReader[67];
			torisakiRec.tnkrit4 = (decimal)sqlDataReader[68];
			torisakiRec.stnzan = (byte)sqlDataReader[69];
			torisakiRec.optstr = (string)sqlDataReader[70];
			torisakiRec.krdate = (DateTime)sqlDataReader[71];
			torisakiRec.zandak = (int)sqlDataReader[72];
			return true;
		}

		// キーレコードを指定して、レコードの読み込み
		public bool GetRecord(TORISAKIREC torisakiRec, TORISAKIREC keyRecord)
		{
			// The reader is closed on both the hit and the miss path. On a miss the output record
			// is cleared, so callers can test the return value instead of the fields.
			OpenSqlDataReader(keyRecord);

			if (!ReadSqlDataReader(torisakiRec))
			{
				torisakiRec.Clear();
				CloseSqlDataReader();
				return false;
			}

			CloseSqlDataReader();
			return true;
		}

		/// <summary>
		/// Only tskkbn and tskcod are set on the key record; the remaining fields keep whatever a
		/// new TORISAKIREC holds.
		/// </summary>
		public bool GetRecord(TORISAKIREC torisakiRec, byte tskkbn, string tskcod)
		{
			TORISAKIREC keyRecord = new TORISAKIREC();
			keyRecord.tskkbn = tskkbn;
			keyRecord.tskcod = tskcod;
			OpenSqlDataReader(keyRecord);

			if (!ReadSqlDataReader(torisakiRec))
			{
				torisakiRec.Clear();
				CloseSqlDataReader();
				return false;
			}

			CloseSqlDataReader();
			return true;
		}

		// 名前の取得
		public string GetName(byte tskkbn, string tskcod)
		{
			// The key record doubles as the output record. The result of ReadSqlDataReader is
			// ignored, so on a miss the tsknam returned is the one the new record started with.
			var keyRecord = new TORISAKIREC { tskkbn = tskkbn, tskcod = tskcod };
			OpenSqlDataReader(keyRecord);
			ReadSqlDataReader(keyRecord);
			CloseSqlDataReader();
			return keyRecord.tsknam;
		}

		// 登録
		public bool InsertRecord(TORISAKIREC torisakiRec)
		{
			// A null insertCommand means no insert batch is open. This call then opens one and
			// closes it itself. If a caller already began a batch, the existing command is reused
			// and left open for further inserts.
			bool beginningInsert = insertCommand == null;

			if (beginningInsert)
				BeginInsertRecord();

			int count;
			// The finally block closes a batch this call opened, even when binding or
			// ExecuteNonQuery throws.
			try
			{
				SetParameters(insertCommand, torisakiRec);
				count = insertCommand.ExecuteNonQuery();
			}
			finally
			{
				if (beginningInsert)
					EndInsertRecord();
			}

			// Succeeds only when exactly one row was inserted.
			return count == 1;
		}

		// 更新
		public bool UpdateRecord(TORISAKIREC torisakiRec)
		{
			// Same batch rule as InsertRecord: an update batch begun by the caller is reused and
			// left open.
			bool beginningUpdate = updateCommand == null;

			if (beginningUpdate)
				BeginUpdateRecord();

			int count;
			try
			{
				SetParameters(updateCommand, torisakiRec);
				count = updateCommand.ExecuteNonQuery();
			}
			finally
			{
				if (beginningUpdate)
					EndUpdateRecord();
			}

			// Zero rows affected, for example when no row has the record's key, gives false.
			return count == 1;
		}

		// 削除
		public bool DeleteRecord(TORISAKIREC torisakiRec)
		{
			// Same batch rule as InsertRecord, applied to the delete command.
			bool beginningDelete = deleteCommand == null;

			if (beginningDelete)
				BeginDeleteRecord();

			int count;
			try
			{
				SetParameters(deleteCommand, torisakiRec);
				count = deleteCommand.ExecuteNonQuery();
			}
			finally
			{
				if (beginningDelete)
					EndDeleteRecord();
			}

			// Returns false when no row or more than one row was deleted.
			return count == 1;
		}

		// SqlCommandにSqlParameterを設定する
		public static void SetParameters(SqlCommand command, TORISAKIREC torisakiRec)
		{
			// A command text with no '@' has no placeholders, so it is left untouched and its
			// existing parameters are kept.
			if (command.CommandText.IndexOf('@') == -1)
				return;

			if (torisakiRec == null)
				torisakiRec = new TORISAKIREC();

			SqlParameterCollection parameters = command.Parameters;
			// Clearing is needed because insert, update and delete commands are reused across
			// calls. Without it, a second call would add the same parameter names again.
			parameters.Clear();

			// Every field is bound whether or not the command text uses it, and AddWithValue
			// infers each SQL type from the field's .NET type.
			parameters.AddWithValue("@tskkbn", torisakiRec.tskkbn);
			parameters.AddWithValue("@tskcod", torisakiRec.tskcod);
			parameters.AddWithValue("@tsscod", torisakiRec.tsscod);
			parameters.AddWithValue("@telnum", torisakiRec.telnum);
			parameters.AddWithValue("@tsknam", torisakiRec.tsknam);
			parameters.AddWithValue("@shtnam", torisakiRec.shtnam);
			parameters.AddWithValue("@keisyo", torisakiRec.keisyo);
			parameters.AddWithValue("@tntnam", torisakiRec.tntnam);
			parameters.AddWithValue("@zipcod", torisakiRec.zipcod);
			parameters.AddWithValue("@adres1", torisakiRec.adres1);
			parameters.AddWithValue("@adres2", torisakiRec.adres2);
			parameters.AddWithValue("@teleno", torisakiRec.teleno);
			parameters.AddWithValue("@faxno", torisakiRec.faxno);
			parameters.AddWithValue("@email", torisakiRec.email);
			parameters.AddWithValue("@keskbn", torisakiRec.keskbn);
			parameters.AddWithValue("@simkbn", torisakiRec.simkbn);
			parameters.AddWithValue("@sknmon", torisakiRec.sknmon);
			parameters.AddWithValue("@sknkbn", torisakiRec.sknkbn);
			parameters.AddWithValue("@sknlmt", torisakiRec.sknlmt);
			parameters.AddWithValue("@sknhou1", torisakiRec.sknhou1);
			parameters.AddWithValue("@sknhou2", torisakiRec.sknhou2);
			parameters.AddWithValue("@sight", torisakiRec.sight);
			parameters.AddWithValue("@tnkmod", torisakiRec.tnkmod);
			parameters.AddWithValue("@szecal", torisakiRec.szecal);
			parameters.AddWithValue("@szetrm", torisakiRec.szetrm);
			parameters.AddWithValue("@szehas", torisakiRec.szehas);
			parameters.AddWithValue("@btkmod", torisakiRec.btkmod);
			parameters.AddWithValue("@bzehas", torisakiRec.bzehas);
			parameters.AddWithValue("@knghas", torisakiRec.knghas);
			parameters.AddWithValue("@tnkunt", torisakiRec.tnkunt);
			parameters.AddWithValue("@tnkhas", torisakiRec.tnkhas);
			parameters.AddWithValue("@psncod", torisakiRec.psncod);
			parameters.AddWithValue("@kbncod1", torisakiRec.kbncod1);
			parameters.AddWithValue("@kbncod2", torisakiRec.kbncod2);
			parameters.AddWithValue("@kkkflg1", torisakiRec.kkkflg1);
			parameters.AddWithValue("@kkkflg2", torisakiRec.kkkflg2);
			parameters.AddWithValue("@kkkflg3", torisakiRec.kkkflg3);
			parameters.AddWithValue("@kkkflg4", torisakiRec.kkkflg4);
			parameters.AddWithValue("@kkkflg5", torisakiRec.kkkflg5);
			parameters.AddWithValue("@kkkflg6", torisakiRec.kkkflg6);
			parameters.AddWithValue("@kkkflg7", torisakiRec.kkkflg7);
			parameters.AddWithValue("@kkkflg8", torisakiRec.kkkflg8);
			parameters.AddWithValue("@nouform", torisakiRec.nouform);
			parameters.AddWithValue("@seiform", torisakiRec.seiform);
			parameters.AddWithValue("@okrform", torisakiRec.okrform);
			parameters.AddWithValue("@rsvform", torisakiRec.rsvform);
			parameters.AddWithValue("@denkbn1", torisakiRec.denkbn1);
			parameters.AddWithValue("@denkbn2", torisakiRec.denkbn2);
			parameters.AddWithValue("@dinkbn", torisakiRec.dinkbn);
			parameters.AddWithValue("@sform", torisakiRec.sform);
			parameters.AddWithValue("@syacod", torisakiRec.syacod);
			parameters.AddWithValue("@buncod", torisakiRec.buncod);
			parameters.AddWithValue("@jcucod", torisakiRec.jcucod);
			parameters.AddWithValue("@eosinf", torisakiRec.eosinf);
			parameters.AddWithValue("@skscod", torisakiRec.skscod);
			parameters.AddWithValue("@bnkcod", torisakiRec.bnkcod);
			parameters.AddWithValue("@bbrcod", torisakiRec.bbrcod);
			parameters.AddWithValue("@kozkbn", torisakiRec.kozkbn);
			parameters.AddWithValue("@kozano", torisakiRec.kozano);
			parameters.AddWithValue("@meigui", torisakiRec.meigui);
			parameters.AddWithValue("@biko", torisakiRec.biko);
			parameters.AddWithValue("@tnkrnk1", torisakiRec.tnkrnk1);
			parameters.AddWithValue("@tnkrnk2", torisakiRec.tnkrnk2);
			parameters.AddWithValue("@tnkrnk3", torisakiRec.tnkrnk3);
			parameters.AddWithValue("@tnkrnk4", torisakiRec.tnkrnk4);
			parameters.AddWithValue("@tnkrit1", torisakiRec.tnkrit1);
			parameters.AddWithValue("@tnkrit2", torisakiRec.tnkrit2);
			parameters.AddWithValue("@tnkrit3", torisakiRec.tnkrit3);
			parameters.AddWithValue("@tnkrit4", torisakiRec.tnkrit4);
			parameters.AddWithValue("@stnzan", torisakiRec.stnzan);
			parameters.AddWithValue("@optstr", torisakiRec.optstr);
			parameters.AddWithValue("@krdate", torisakiRec.krdate);
			parameters.AddWithValue("@zandak", torisakiRec.zandak);
		}

		// 指定したキー区分で、2つのレコードの大小を比較
		//  返値： rec1がrec2より小さい場合  → -1
		//　　　：        〃     等しい場合  →  0
		//         　      〃     大きい場合  →  1
		public static int Compare(int keyKind, TORISAKIREC rec1, TORISAKIREC rec2)
		{
			// rec1 is checked first, so Compare(k, null, null) returns -1, not 0; a null record
			// sorts before any non-null one.
			if (rec1 == null)
				return -1;
			if (rec2 == null)
				return 1;

			int compare; 

			// Any keyKind other than 0, 1 or 2 falls through to return 0, so every pair compares
			// equal.
			switch (keyKind)
			{
				case 0:
					if (rec1.tskkbn > rec2.tskkbn)
						return 1;
					if (rec1.tskkbn < rec2.tskkbn)
						return -1;
					// String.Compare uses the current culture, and a null code sorts before any
					// non-null code. For example, tskkbn 1 against tskkbn 2 returns -1 here before
					// the codes are looked at.
					compare = String.Compare(rec1.tskcod, rec2.tskcod);
					if (compare != 0)
						return compare;
					break;

				case 1:
					if (rec1.tskkbn > rec2.tskkbn)
						return 1;
					if (rec1.tskkbn < rec2.tskkbn)
						return -1;
					// tsscod decides before tskcod, so ("B", "01") sorts after ("A", "99") when
					// tskkbn is equal.
					compare = String.Compare(rec1.tsscod, rec2.tsscod);
					if (compare != 0)
						return compare;
					compare = String.Compare(rec1.tskcod, rec2.tskcod);
					if (compare != 0)
						return compare;
					break;

				case 2:
					if (rec1.tskkbn > rec2.tskkbn)
						return 1;
					if (rec1.tskkbn < rec2.tskkbn)
						return -1;
					// telnum is compared as a number ahead of tskcod. For example, telnum 5
					// against telnum 3 returns 1 even if rec1's tskcod is smaller.
					if (rec1.telnum > rec2.telnum)
						return 1;
					if (rec1.telnum < rec2.telnum)
						return -1;
					compare = String.Compare(rec1.tskcod, rec2.tskcod);
					if (compare != 0)
						return compare;
					break;
			}

			return 0;
		}

		// 指定したコードの略式名称を求める
		public string GetShortName(byte tskkbn, string tskcod)
		{
			// When no row matches, GetRecord clears the record, and the short name is built from
			// the cleared fields.
			TORISAKIREC torisakiRec = new TORISAKIREC();
			GetRecord(torisakiRec, tskkbn, tskcod);
			return GetShortName(torisakiRec);
		}

		// 指定したコードの略式名称を求める
		public string GetShortName(TORISAKIREC torisakiRec)
		{
			// A non-empty shtnam is returned as stored; the abbreviation rules apply only when it
			// is empty.
			if (torisakiRec.shtnam != string.Empty)
				return torisakiRec.shtnam;

			// The pairs are applied in order, and the full-width brackets are converted first. As
			// a result "（株）ABC" first becomes "(株)ABC" and then "㈱ABC". Likewise "株式会社ABC" becomes
			// "㈱ABC" and "協同組合ABC" becomes "(協)ABC".
			string[] org = { "（", "）", "(株)", "株式会社", "(有)", "有限会社", "協同組合" };
			string[] rep = { "(", ")", "㈱", "㈱", "㈲", "㈲", "(協)" };

			string shortName = torisakiRec.tsknam;
			for (int i = 0; i < org.Length; i++)
				shortName = shortName.Replace(org[i], rep[i]);
			return shortName;
		}

	}

	#region SyohinOptionクラス
	/// <summary>
	/// SyohinOptionに関するクラス
	/// </summary>
	public class SyohinOption : ICloneable
	{
		/// <summary>
		/// The field numbered 10 in the option string; empty when that entry is absent.
		/// </summary>
		public string description = string.Empty;

		public SyohinOption()
		{
		}

		/// <summary>
		/// Entries are split on commas, and entries without ':' are skipped, so an empty string
		/// leaves description empty. int.Parse throws FormatException on a non-numeric id. Ids
		/// other than 10 are ignored, and a later id 10 overwrites an earlier one. For example,
		/// "10:a&amp;#x2cb" gives the description "a,b".
		/// </summary>
		public SyohinOption(string optionStr)
		{
			string[] attribs = optionStr.Split(new char[] { ',' });

			foreach (string attrib in attribs)
			{
				int index = attrib.IndexOf(':');
				if (index < 0)
					continue;

				int id = int.Parse(attrib.Substring(0, index));
				string value = attrib.Substring(index + 1);

				switch (id)
				{
					case 10:	// 摘要情報（カンマは&#x2cにする） 
						description = value.Replace("&#x2c", ",");
						break;
				}
			}
		}

		/// <summary>
		/// Commas in the description are encoded as &amp;#x2c so they cannot split the entry. The
		/// leading comma is then dropped, so "a,b" becomes "10:a&amp;#x2cb". The constructor reads
		/// this format back, and an empty description yields an empty string.
		/// </summary>
		public override string ToString()
		{
			string optionStr = string.Empty;

			if (description != string.Empty)
				optionStr += ",10:" + description.Replace(",", "&#x2c");

			if (optionStr != string.Empty)
				return optionStr.Substring(1);
			else
				return string.Empty;
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy; the only field is an immutable string, so the copy
		/// and the original change independently.
		/// </summary>
		public object Clone()
		{
			return base.MemberwiseClone();
		}
	}
	#endregion
}
