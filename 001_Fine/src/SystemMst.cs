/*
 * Maps the System table to SYSTEMREC records. A static schema of 24 columns keyed on syskbn is
 * built once and handed to the MdoTable base by each constructor. OpenSqlDataReader binds
 * parameters through SetParameters and stores a reader in the inherited sqlDataReader field.
 * ReadSqlDataReader then copies one row per call, and GetRecord wraps that for a single-key
 * lookup. Insert, update and delete bind the same full parameter set and report success only when
 * exactly one row is affected.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using FenviVan;

namespace Fine
{
	public class SystemMst : MdoTable
	{
		/// <summary>
		/// Shared by every instance and by the static CreateTable; it is built lazily by whichever
		/// of the constructor or CreateTable runs first.
		/// </summary>
		private static MdoSchema schema;

		public SystemMst()
		{
			if (schema == null)
			{
				SetSchema();
			}
			// The shared schema is handed to the base before the command-string builders are
			// called.
			base.schema = schema;
			CreateUpdateCommandString();
			CreateSelectCommandString(null);
		}

		/// <summary>
		/// The order of the AddColumn calls matters: ReadSqlDataReader reads ordinals 0 to 23 in
		/// this same order.
		/// </summary>
		private static void SetSchema()
		{
			schema = new MdoSchema();
			schema.TableName = "System";
			schema.AddColumn("syskbn", "char(4)", null);
			schema.AddColumn("sysver", "smallint", null);
			schema.AddColumn("spcver", "smallint", null);
			schema.AddColumn("syamei", "varchar(40)", null);
			schema.AddColumn("zipcod", "int", null);
			schema.AddColumn("adres1", "varchar(40)", null);
			schema.AddColumn("adres2", "varchar(40)", null);
			schema.AddColumn("teleno", "varchar(14)", null);
			schema.AddColumn("faxno", "varchar(14)", null);
			schema.AddColumn("email", "varchar(50)", null);
			schema.AddColumn("paswrd", "varchar(50)", null);
			schema.AddColumn("cfmwrd", "varchar(50)", null);
			schema.AddColumn("kisgap", "smallint", null);
			schema.AddColumn("kmtgap", "smallint", null);
			schema.AddColumn("krdate", "smalldatetime", null);
			schema.AddColumn("tndate1", "smalldatetime", null);
			schema.AddColumn("tndate2", "smalldatetime", null);
			schema.AddColumn("jhzhzk1", "smalldatetime", null);
			schema.AddColumn("jhzhzk2", "smalldatetime", null);
			schema.AddColumn("azzhzk", "smalldatetime", null);
			schema.AddColumn("dmodate", "smalldatetime", null);
			schema.AddColumn("delhzk", "smalldatetime", null);
			schema.AddColumn("delmon", "smallint", null);
			schema.AddColumn("updstu", "smallint", null);
			schema.PrimaryKeyName = "PK_System";
			schema.AddPrimaryKey("syskbn", null);
		}

		public static void CreateTable(SqlConnection connection)
		{
			CreateTable(connection, false);
		}
		/// <summary>
		/// The CLUSTERED option is written into the shared static schema, so it stays set for any
		/// later use of that schema in the process.
		/// </summary>
		public static void CreateTable(SqlConnection connection, bool clusteredIndex)
		{
			if (schema == null)
			{
				SetSchema();
			}
			if (clusteredIndex)
			{
				schema.PrimaryKeyOption = "CLUSTERED";
			}
			schema.CreateTable(connection);
		}

		/// <summary>
		/// CommandBehavior.CloseConnection ties the connection to the reader, so closing the reader
		/// also closes the connection opened here.
		/// </summary>
		public void OpenSqlDataReader(SYSTEMREC keyRecord)
		{
			SqlCommand command = new SqlCommand(this.EqCommandString, MdoConnection.GetOpenedConnection());
			SetParameters(command, keyRecord);
			sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// openMode picks one of the inherited command-string arrays and keyKind indexes into it; a
		/// count of zero means no row limit.
		/// </summary>
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, SYSTEMREC systemRec, int count)
		{
			string commandString = null;
			switch (openMode)
			{
				case OpenSqlDataReaderMode.LtMode:
					commandString = this.LtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.LeMode:
					commandString = this.LeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.GtMode:
					commandString = this.GtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.GeMode:
					commandString = this.GeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.AscAllMode:
					commandString = this.AscAllCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.DescAllMode:
					commandString = this.DescAllCommandString[keyKind];
					break;
			}
			SqlCommand command;
			if (count == 0)
			{
				command = new SqlCommand(commandString, MdoConnection.GetOpenedConnection());
			}
			else
			{
				// Substring(6) drops the leading "SELECT", which is six characters. For count 5,
				// "SELECT * FROM ..." becomes "SELECT TOP 5 * FROM ...".
				command = new SqlCommand("SELECT TOP " + count.ToString() + commandString.Substring(6), MdoConnection.GetOpenedConnection());
			}
			SetParameters(command, systemRec);
			sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
		}
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, SYSTEMREC systemRec)
		{
			OpenSqlDataReader(openMode, keyKind, systemRec, 0);
		}

		/// <summary>
		/// Returns false once the reader is exhausted and leaves systemRec unchanged in that case.
		/// </summary>
		public bool ReadSqlDataReader(SYSTEMREC systemRec)
		{
			if (sqlDataReader.Read() == false) return false;
			// Each value is cast directly to its field type, so a database NULL in any column
			// raises InvalidCastException instead of being mapped.
			systemRec.syskbn = (string)sqlDataReader[0];
			systemRec.sysver = (short)sqlDataReader[1];
			systemRec.spcver = (short)sqlDataReader[2];
			systemRec.syamei = (string)sqlDataReader[3];
			systemRec.zipcod = (int)sqlDataReader[4];
			systemRec.adres1 = (string)sqlDataReader[5];
			systemRec.adres2 = (string)sqlDataReader[6];
			systemRec.teleno = (string)sqlDataReader[7];
			systemRec.faxno = (string)sqlDataReader[8];
			systemRec.email = (string)sqlDataReader[9];
			systemRec.paswrd = (string)sqlDataReader[10];
			systemRec.cfmwrd = (string)sqlDataReader[11];
			systemRec.kisgap = (short)sqlDataReader[12];
			systemRec.kmtgap = (short)sqlDataReader[13];
			systemRec.krdate = (DateTime)sqlDataReader[14];
			systemRec.tndate1 = (DateTime)sqlDataReader[15];
			systemRec.tndate2 = (DateTime)sqlDataReader[16];
			systemRec.jhzhzk1 = (DateTime)sqlDataReader[17];
			systemRec.jhzhzk2 = (DateTime)sqlDataReader[18];
			systemRec.azzhzk = (DateTime)sqlDataReader[19];
			systemRec.dmodate = (DateTime)sqlDataReader[20];
			systemRec.delhzk = (DateTime)sqlDataReader[21];
			systemRec.delmon = (short)sqlDataReader[22];
			systemRec.updstu = (short)sqlDataReader[23];
			return true;
		}

		/// <summary>
		/// Opens, reads at most one row and closes again; on a miss, systemRec is cleared so no
		/// stale values from an earlier call remain.
		/// </summary>
		public bool GetRecord(SYSTEMREC systemRec, SYSTEMREC keyRecord)
		{
			OpenSqlDataReader(keyRecord);
			if (ReadSqlDataReader(systemRec) == false)
			{
				systemRec.Clear();
				CloseSqlDataReader();
				return false;
			}
			CloseSqlDataReader();
			return true;
		}

		/// <summary>
		/// Same as the overload above, but builds a key record holding only syskbn. The other key
		/// fields keep their defaults when SetParameters binds them.
		/// </summary>
		public bool GetRecord(SYSTEMREC systemRec, string syskbn)
		{
			SYSTEMREC keyRecord = new SYSTEMREC();
			keyRecord.syskbn = syskbn;
			OpenSqlDataReader(keyRecord);
			if (ReadSqlDataReader(systemRec) == false)
			{
				systemRec.Clear();
				CloseSqlDataReader();
				return false;
			}
			CloseSqlDataReader();
			return true;
		}

		public bool InsertRecord(SYSTEMREC systemRec)
		{
			// When no insert command exists yet, one is set up here and ended in the finally block
			// even if execution throws. If a caller already began one, it is reused and left open
			// for that caller to end.
			bool temporary = (insertCommand == null);
			if (temporary)
			{
				BeginInsertRecord();
			}
			int ret;
			try
			{
				SetParameters(insertCommand, systemRec);
				ret = insertCommand.ExecuteNonQuery();
			}
			finally
			{
				if (temporary)
				{
					EndInsertRecord();
				}
			}
			// Success means exactly one affected row; zero or several rows both give false.
			return ret == 1;
		}

		/// <summary>
		/// Follows the same temporary-command pattern as InsertRecord, applied to the update
		/// command.
		/// </summary>
		public bool UpdateRecord(SYSTEMREC systemRec)
		{
			bool temporary = (updateCommand == null);
			if (temporary)
			{
				BeginUpdateRecord();
			}
			int ret;
			try
			{
				SetParameters(updateCommand, systemRec);
				ret = updateCommand.ExecuteNonQuery();
			}
			finally
			{
				if (temporary)
				{
					EndUpdateRecord();
				}
			}
			return ret == 1;
		}

		/// <summary>
		/// Follows the same temporary-command pattern as InsertRecord. All fields are bound, though
		/// the command text decides which of them are used.
		/// </summary>
		public bool DeleteRecord(SYSTEMREC systemRec)
		{
			bool temporary = (deleteCommand == null);
			if (temporary)
			{
				BeginDeleteRecord();
			}
			int ret;
			try
			{
				SetParameters(deleteCommand, systemRec);
				ret = deleteCommand.ExecuteNonQuery();
			}
			finally
			{
				if (temporary)
				{
					EndDeleteRecord();
				}
			}
			return ret == 1;
		}

		public static void SetParameters(SqlCommand command, SYSTEMREC systemRec)
		{
			// Command text with no '@' placeholder gets no parameters at all, and any parameters
			// it already holds are kept.
			if (command.CommandText.IndexOf('@') == -1) return;
			// A null record is replaced by a default one, so every placeholder still receives a
			// value.
			if (systemRec == null) systemRec = new SYSTEMREC();
			SqlParameterCollection parameters = command.Parameters;
			// Clearing first lets a reused command be bound again without adding duplicate
			// parameter names.
			parameters.Clear();
			parameters.AddWithValue("@syskbn", systemRec.syskbn);
			parameters.AddWithValue("@sysver", systemRec.sysver);
			parameters.AddWithValue("@spcver", systemRec.spcver);
			parameters.AddWithValue("@syamei", systemRec.syamei);
			parameters.AddWithValue("@zipcod", systemRec.zipcod);
			parameters.AddWithValue("@adres1", systemRec.adres1);
			parameters.AddWithValue("@adres2", systemRec.adres2);
			parameters.AddWithValue("@teleno", systemRec.teleno);
			parameters.AddWithValue("@faxno", systemRec.faxno);
			parameters.AddWithValue("@email", systemRec.email);
			parameters.AddWithValue("@paswrd", systemRec.paswrd);
			parameters.AddWithValue("@cfmwrd", systemRec.cfmwrd);
			parameters.AddWithValue("@kisgap", systemRec.kisgap);
			parameters.AddWithValue("@kmtgap", systemRec.kmtgap);
			parameters.AddWithValue("@krdate", systemRec.krdate);
			parameters.AddWithValue("@tndate1", systemRec.tndate1);
			parameters.AddWithValue("@tndate2", systemRec.tndate2);
			parameters.AddWithValue("@jhzhzk1", systemRec.jhzhzk1);
			parameters.AddWithValue("@jhzhzk2", systemRec.jhzhzk2);
			parameters.AddWithValue("@azzhzk", systemRec.azzhzk);
			parameters.AddWithValue("@dmodate", systemRec.dmodate);
			parameters.AddWithValue("@delhzk", systemRec.delhzk);
			parameters.AddWithValue("@delmon", systemRec.delmon);
			parameters.AddWithValue("@updstu", systemRec.updstu);
		}

		public static int Compare(int keyKind, SYSTEMREC rec1, SYSTEMREC rec2)
		{
			// A null rec1 sorts first even when rec2 is also null; a null rec2 alone sorts last.
			if (rec1 == null)
			{
				return -1;
			}
			else
			if (rec2 == null)
			{
				return 1;
			}
			if (keyKind == 0)
			{
				// Only keyKind 0 compares anything, using culture-sensitive String.Compare on
				// syskbn. For example, "A001" against "B001" gives a negative result.
				int cmp = String.Compare(rec1.syskbn, rec2.syskbn);
				if (cmp != 0)
				{
					return cmp;
				}
			}
			// Equal keys, and every keyKind other than 0, give 0.
			return 0;
		}
	}
}
