/*
 * Maps SYOHINREC onto the Syohin table in SQL Server through the MdoTable base class. The column
 * list, primary key and two secondary indexes are built once into a static schema, which all
 * instances and CreateTable share; each instance then has the base class build its command
 * strings. Reads use a data reader held by the base class: an OpenSqlDataReader overload opens it,
 * ReadSqlDataReader fills one record per row, and CloseSqlDataReader must follow. Inserts, updates
 * and deletes bind every field through SetParameters, and Compare orders records in memory by the
 * same keys the indexes use.
 */
using FenviVan;
using System;
using System.Data.SqlClient;

namespace Fine
{
	public class SyohinMst : MdoTable
	{
		/// <summary>
		/// Built lazily by SetSchema and then shared by every instance and by CreateTable.
		/// </summary>
		private static MdoSchema schema = null;

		public SyohinMst()
		{
			if (schema == null)
				SetSchema();
			base.schema = schema;
			CreateUpdateCommandString();
			CreateSelectCommandString(null);
		}

		private static void SetSchema()
		{
			schema = new MdoSchema();

			// ReadSqlDataReader takes columns by position 0 to 33 in exactly the order they are
			// added here, and SetParameters uses the same names with an @ prefix. A new or
			// reordered column has to be matched in both places and in SYOHINREC.
			schema.TableName = "Syohin";
			schema.AddColumn("shncod", "varchar(16)");
			schema.AddColumn("shscod", "varchar(16)");
			schema.AddColumn("shacod", "varchar(16)");
			schema.AddColumn("shnnam", "varchar(40)");
			schema.AddColumn("kikaku", "varchar(16)");
			schema.AddColumn("tninam", "varchar(4)");
			schema.AddColumn("irisu", "decimal(9,3)");
			schema.AddColumn("sbucod", "tinyint");
			schema.AddColumn("kbncod1", "smallint");
			schema.AddColumn("kbncod2", "smallint");
			schema.AddColumn("szekbn", "tinyint");
			schema.AddColumn("zkokbn", "tinyint");
			schema.AddColumn("zkoshn", "varchar(16)");
			schema.AddColumn("syubai", "tinyint");
			schema.AddColumn("tskcod", "varchar(8)");
			schema.AddColumn("stkkbn", "tinyint");
			schema.AddColumn("stkmod", "tinyint");
			schema.AddColumn("stanka", "decimal(9,2)");
			schema.AddColumn("utkkbn", "tinyint");
			schema.AddColumn("utkmod", "tinyint");
            schema.AddColumn("utanka1", "decimal(9,2)");
            schema.AddColumn("utanka2", "decimal(9,2)");
            schema.AddColumn("utanka3", "decimal(9,2)");
            schema.AddColumn("utanka4", "decimal(9,2)");
            schema.AddColumn("btkmod", "tinyint");
            schema.AddColumn("btanka", "decimal(9,2)");
            schema.AddColumn("hackbn", "tinyint");
            schema.AddColumn("hpoint", "decimal(10,3)");
            schema.AddColumn("hsuryo", "decimal(10,3)");
            schema.AddColumn("optstr", "varchar(400)");
            schema.AddColumn("zikosu1", "decimal(10,3)");
            schema.AddColumn("zikosu2", "decimal(10,3)");
            schema.AddColumn("zikosu3", "decimal(10,3)");
            schema.AddColumn("zikosu4", "decimal(10,3)");
            // shncod alone is the primary key. Both indexes list shncod second, so rows that share
            // shscod or shacod still have a fixed order; Compare uses the same tiebreak for key
            // kinds 1 and 2.
            schema.PrimaryKeyName = "PK_Syohin";
			schema.AddPrimaryKey("shncod");
			schema.AddIndex("IX1_Syohin");
			schema.AddIndexField("shscod");
			schema.AddIndexField("shncod");
			schema.AddIndex("IX2_Syohin");
			schema.AddIndexField("shacod");
			schema.AddIndexField("shncod");
		}

		public static void CreateTable(SqlConnection connection)
		{
			CreateTable(connection, false);
		}

		/// <summary>
		/// The CLUSTERED option is written into the shared static schema and never cleared. Once
		/// set, it also applies to any later CreateTable call in the same process.
		/// </summary>
		public static void CreateTable(SqlConnection connection, bool clusteredIndex)
		{
			if (schema == null)
				SetSchema();
			if (clusteredIndex)
				schema.PrimaryKeyOption = "CLUSTERED";
			schema.CreateTable(connection);
		}

		public void OpenSqlDataReader(SYOHINREC keyRecord)
		{
			// CloseConnection ties the connection's lifetime to the reader. CloseSqlDataReader
			// must therefore be called once reading ends, or the connection stays open.
			SqlCommand command = new SqlCommand(this.EqCommandString, MdoConnection.GetOpenedConnection());
			SetParameters(command, keyRecord);
			this.sqlDataReader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// keyKind picks one of the base class's prepared command strings for the chosen comparison
		/// or full-ordering mode. syohinRec supplies the key values for any @ placeholders in that
		/// command.
		/// </summary>
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, SYOHINREC syohinRec, int count)
		{
			string commandString = null;
			switch (openMode)
			{
				case OpenSqlDataReaderMode.Less:
					commandString = this.LtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.EqualLess:
					commandString = this.LeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Greater:
					commandString = this.GtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.EqualGreater:
					commandString = this.GeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.AscAll:
					commandString = this.AscAllCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.DescAll:
					commandString = this.DescAllCommandString[keyKind];
					break;
			}

			SqlCommand command;
			// A count of 0 means no row limit.
			if (count == 0)
			{
				command = new SqlCommand(commandString, MdoConnection.GetOpenedConnection());
			}
			else
			{
				// Substring(6) drops the leading SELECT keyword and keeps everything after it,
				// including the space that follows. For example, with count 50 a command beginning
				// SELECT shncod becomes SELECT TOP 50 shncod and so on.
				command = new SqlCommand("SELECT TOP " + count.ToString() + commandString.Substring(6), MdoConnection.GetOpenedConnection());
			}

			SetParameters(command, syohinRec);
			this.sqlDataReader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
		}

		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, SYOHINREC syohinRec)
		{
			OpenSqlDataReader(openMode, keyKind, syohinRec, 0);
		}

		/// <summary>
		/// Returns false when no rows remain, and leaves syohinRec untouched in that case. Columns
		/// are read by position with direct casts, so a database NULL in any column throws
		/// InvalidCastException instead of yielding a default.
		/// </summary>
		public bool ReadSqlDataReader(SYOHINREC syohinRec)
		{
			if (this.sqlDataReader.Read() == false)
				return false;
			syohinRec.shncod = (string)this.sqlDataReader[0];
			syohinRec.shscod = (string)this.sqlDataReader[1];
			syohinRec.shacod = (string)this.sqlDataReader[2];
			syohinRec.shnnam = (string)this.sqlDataReader[3];
			syohinRec.kikaku = (string)this.sqlDataReader[4];
			syohinRec.tninam = (string)this.sqlDataReader[5];
			syohinRec.irisu = (decimal)this.sqlDataReader[6];
			syohinRec.sbucod = (byte)this.sqlDataReader[7];
			syohinRec.kbncod1 = (Int16)this.sqlDataReader[8];
			syohinRec.kbncod2 = (Int16)this.sqlDataReader[9];
			syohinRec.szekbn = (byte)this.sqlDataReader[10];
			syohinRec.zkokbn = (byte)this.sqlDataReader[11];
			syohinRec.zkoshn = (string)this.sqlDataReader[12];
			syohinRec.syubai = (byte)this.sqlDataReader[13];
			syohinRec.tskcod = (string)this.sqlDataReader[14];
			syohinRec.stkkbn = (byte)this.sqlDataReader[15];
			syohinRec.stkmod = (byte)this.sqlDataReader[16];
			syohinRec.stanka = (decimal)this.sqlDataReader[17];
			syohinRec.utkkbn = (byte)this.sqlDataReader[18];
            syohinRec.utkmod = (byte)this.sqlDataReader[19];
            syohinRec.utanka1 = (decimal)this.sqlDataReader[20];
            syohinRec.utanka2 = (decimal)this.sqlDataReader[21];
            syohinRec.utanka3 = (decimal)this.sqlDataReader[22];
            syohinRec.utanka4 = (decimal)this.sqlDataReader[23];
            syohinRec.btkmod = (byte)this.sqlDataReader[24];
            syohinRec.btanka = (decimal)this.sqlDataReader[25];
            syohinRec.hackbn = (byte)this.sqlDataReader[26];
            syohinRec.hpoint = (decimal)this.sqlDataReader[27];
            syohinRec.hsuryo = (decimal)this.sqlDataReader[28];
            syohinRec.optstr = (string)this.sqlDataReader[29];
            syohinRec.zikosu1 = (decimal)this.sqlDataReader[30];
            syohinRec.zikosu2 = (decimal)this.sqlDataReader[31];
            syohinRec.zikosu3 = (decimal)this.sqlDataReader[32];
            syohinRec.zikosu4 = (decimal)this.sqlDataReader[33];
            return true;
		}
		/// <summary>
		/// On a miss the output record is cleared rather than left holding earlier data. The reader
		/// is closed on both paths.
		/// </summary>
		public bool GetRecord(SYOHINREC syohinRec, SYOHINREC keyRecord)
		{
			OpenSqlDataReader(keyRecord);

			if (ReadSqlDataReader(syohinRec) == false)
			{
				syohinRec.Clear();
				this.CloseSqlDataReader();
				return false;
			}

			this.CloseSqlDataReader();
			return true;
		}

		public bool GetRecord(SYOHINREC syohinRec, string shncod)
		{
			// Only shncod is set; the other fields keep the values Clear gave them in the
			// constructor.
			SYOHINREC keyRecord = new SYOHINREC();
			keyRecord.shncod = shncod;

			OpenSqlDataReader(keyRecord);

			if (ReadSqlDataReader(syohinRec) == false)
			{
				syohinRec.Clear();
				this.CloseSqlDataReader();
				return false;
			}

			this.CloseSqlDataReader();
			return true;
		}

		/// <summary>
		/// When no row matches, ReadSqlDataReader leaves the record as it was built, so the method
		/// returns the empty string that Clear put into shnnam.
		/// </summary>
		public string GetName(string shncod)
		{
			SYOHINREC syohinRec = new SYOHINREC();
			syohinRec.shncod = shncod;

			OpenSqlDataReader(syohinRec);

			ReadSqlDataReader(syohinRec);
			this.CloseSqlDataReader();

			return syohinRec.shnnam;
		}

		public bool InsertRecord(SYOHINREC syohinRec)
		{
			// If a batch was opened earlier with BeginInsertRecord, the prepared command is reused
			// and left open. Otherwise this call opens a command just for itself, and the finally
			// block closes it even when ExecuteNonQuery throws.
			bool beginFlag = (insertCommand == null);
			if (beginFlag)
				BeginInsertRecord();
			int count;
			try
			{
				SetParameters(insertCommand, syohinRec);
				count = insertCommand.ExecuteNonQuery();
			}
			finally
			{
				if (beginFlag)
					EndInsertRecord();
			}
			// True only when exactly one row was affected.
			return count == 1;
		}

		public bool UpdateRecord(SYOHINREC syohinRec)
		{
			// Follows the same batch rule as InsertRecord. If no row is affected the result is
			// false, and no exception is raised.
			bool beginFlag = (updateCommand == null);
			if (beginFlag)
				BeginUpdateRecord();
			int count;
			try
			{
				SetParameters(updateCommand, syohinRec);
				count = updateCommand.ExecuteNonQuery();
			}
			finally
			{
				if (beginFlag)
					EndUpdateRecord();
			}
			return count == 1;
		}

		public bool DeleteRecord(SYOHINREC syohinRec)
		{
			// Follows the same batch rule and one-row result as InsertRecord and UpdateRecord.
			bool beginFlag = (deleteCommand == null);
			if (beginFlag)
				BeginDeleteRecord();
			int count;
			try
			{
				SetParameters(deleteCommand, syohinRec);
				count = deleteCommand.ExecuteNonQuery();
			}
			finally
			{
				if (beginFlag)
					EndDeleteRecord();
			}
			return count == 1;
		}

		public static void SetParameters(SqlCommand command, SYOHINREC syohinRec)
		{
			// A command whose text has no @ placeholder gets no parameters and is left unchanged.
			if (command.CommandText.IndexOf('@') == -1)
				return;
			// A null record binds the cleared defaults: empty strings and zeros.
			if (syohinRec == null)
				syohinRec = new SYOHINREC();

			SqlParameterCollection parameters = command.Parameters;
			// Clearing first lets a reused batch command be rebound for each record without its
			// parameter list growing. All 34 fields are bound every time, whichever ones the
			// command text actually uses.
			parameters.Clear();
			parameters.AddWithValue("@shncod", syohinRec.shncod);
			parameters.AddWithValue("@shscod", syohinRec.shscod);
			parameters.AddWithValue("@shacod", syohinRec.shacod);
			parameters.AddWithValue("@shnnam", syohinRec.shnnam);
			parameters.AddWithValue("@kikaku", syohinRec.kikaku);
			parameters.AddWithValue("@tninam", syohinRec.tninam);
			parameters.AddWithValue("@irisu", syohinRec.irisu);
			parameters.AddWithValue("@sbucod", syohinRec.sbucod);
			parameters.AddWithValue("@kbncod1", syohinRec.kbncod1);
			parameters.AddWithValue("@kbncod2", syohinRec.kbncod2);
			parameters.AddWithValue("@szekbn", syohinRec.szekbn);
			parameters.AddWithValue("@zkokbn", syohinRec.zkokbn);
			parameters.AddWithValue("@zkoshn", syohinRec.zkoshn);
			parameters.AddWithValue("@syubai", syohinRec.syubai);
			parameters.AddWithValue("@tskcod", syohinRec.tskcod);
			parameters.AddWithValue("@stkkbn", syohinRec.stkkbn);
			parameters.AddWithValue("@stkmod", syohinRec.stkmod);
			parameters.AddWithValue("@stanka", syohinRec.stanka);
			parameters.AddWithValue("@utkkbn", syohinRec.utkkbn);
            parameters.AddWithValue("@utkmod", syohinRec.utkmod);
            parameters.AddWithValue("@utanka1", syohinRec.utanka1);
            parameters.AddWithValue("@utanka2", syohinRec.utanka2);
            parameters.AddWithValue("@utanka3", syohinRec.utanka3);
            parameters.AddWithValue("@utanka4", syohinRec.utanka4);
            parameters.AddWithValue("@btkmod", syohinRec.btkmod);
            parameters.AddWithValue("@btanka", syohinRec.btanka);
            parameters.AddWithValue("@hackbn", syohinRec.hackbn);
            parameters.AddWithValue("@hpoint", syohinRec.hpoint);
            parameters.AddWithValue("@hsuryo", syohinRec.hsuryo);
            parameters.AddWithValue("@optstr", syohinRec.optstr);
            parameters.AddWithValue("@zikosu1", syohinRec.zikosu1);
            parameters.AddWithValue("@zikosu2", syohinRec.zikosu2);
            parameters.AddWithValue("@zikosu3", syohinRec.zikosu3);
            parameters.AddWithValue("@zikosu4", syohinRec.zikosu4);
        }

		/// <summary>
		/// Kind 0 orders by shncod, kind 1 by shscod then shncod, and kind 2 by shacod then shncod.
		/// For example, with kind 1, shscod "A" on both records and shncod "002" against "001", the
		/// result is positive. A null rec1 returns -1 even when rec2 is also null, and any other
		/// keyKind returns 0.
		/// </summary>
		public static int Compare(int keyKind, SYOHINREC rec1, SYOHINREC rec2)
		{
			int ret;
			if (rec1 == null)
				return -1;
			if (rec2 == null)
				return 1;
			switch (keyKind)
			{
				case 0:
					ret = string.Compare(rec1.shncod, rec2.shncod);
					if (ret != 0)
						return ret;
					break;
				case 1:
					ret = string.Compare(rec1.shscod, rec2.shscod);
					if (ret != 0)
						return ret;
					ret = string.Compare(rec1.shncod, rec2.shncod);
					if (ret != 0)
						return ret;
					break;
				case 2:
					ret = string.Compare(rec1.shacod, rec2.shacod);
					if (ret != 0)
						return ret;
					ret = string.Compare(rec1.shncod, rec2.shncod);
					if (ret != 0)
						return ret;
					break;
			}
			return 0;
		}
	}
}
