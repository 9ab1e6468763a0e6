/*
 * Maps AZUKARIREC objects to the Azukari SQL table through the MdoTable base, whose command
 * strings are built from one shared static schema. A reader is opened either by exact key or by a
 * comparison or order mode with a key kind; rows are then read one at a time into a caller's
 * record. Insert, update and delete bind all six fields and succeed only when exactly one row is
 * affected. Compare orders records in memory by key kind 0 (tskkbn, tskcod, shncod, the primary
 * key columns) or 1 (shncod, tskkbn, tskcod, the IX1_Azukari columns).
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FenviVan;

namespace Fine
{
	public class AzukariMst: MdoTable
	{
		/// <summary>
		/// Built once on first use and shared by every instance. A CLUSTERED option set by
		/// CreateTable stays on this object for later instances.
		/// </summary>
		private static MdoSchema schema;

		public AzukariMst()
		{
			if (schema == null)
			{
				SetSchema();
			}
			// The schema is given to the base before the command strings are created from it.
			base.schema = schema;
			this.CreateUpdateCommandString();
			this.CreateSelectCommandString(null);
		}

		private static void SetSchema()
		{
			schema = new MdoSchema();
			schema.TableName = "Azukari";
			schema.AddColumn("tskkbn", "tinyint");
			schema.AddColumn("tskcod", "varchar(8)");
			schema.AddColumn("shncod", "varchar(16)");
			schema.AddColumn("krdate", "smalldatetime");
			schema.AddColumn("krikos", "decimal(10,3)");
			schema.AddColumn("genzai", "decimal(10,3)");
			schema.PrimaryKeyName = "PK_Azukari";
			schema.AddPrimaryKey("tskkbn");
			schema.AddPrimaryKey("tskcod");
			schema.AddPrimaryKey("shncod");
			schema.AddIndex("IX1_Azukari");
			schema.AddIndexField("shncod");
			schema.AddIndexField("tskkbn");
			schema.AddIndexField("tskcod");
		}

		public static void CreateTable(SqlConnection connection, bool clusteredIndex)
		{
			if (schema == null)
			{
				SetSchema();
			}
			// When clusteredIndex is false the option is left untouched, so a CLUSTERED set by an
			// earlier call is kept.
			if (clusteredIndex)
			{
				schema.PrimaryKeyOption = "CLUSTERED";
			}
			schema.CreateTable(connection);
		}

		public void OpenSqlDataReader( AZUKARIREC keyRecord)
		{
			// With CommandBehavior.CloseConnection, closing the reader also closes this
			// connection.
			SqlCommand command = new SqlCommand(this.EqCommandString, MdoConnection.GetOpenedConnection());
			SetParameters(command, keyRecord);
			this.sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public void OpenSqlDataReader( OpenSqlDataReaderMode openMode, int keyKind, AZUKARIREC azukariRec, int count)
		{
			string t_commandText = null;

			// A mode outside these six cases leaves the text null, so the command fails when it is
			// built or run.
			switch (openMode)
			{
				case OpenSqlDataReaderMode.LT:
					t_commandText = this.LtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.LE:
					t_commandText = this.LeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.GT:
					t_commandText = this.GtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.GE:
					t_commandText = this.GeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.ASC:
					t_commandText = this.AscAllCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.DESC:
					t_commandText = this.DescAllCommandString[keyKind];
					break;
			}

			SqlCommand command;
			// A count of 0 means no row limit.
			if (count == 0)
            {
				command = new SqlCommand(t_commandText, MdoConnection.GetOpenedConnection());
			}
			else
            {
				// Substring(6) drops the first six characters, which the text must have as SELECT;
				// e.g. count 10 turns "SELECT tskkbn..." into "SELECT TOP 10 tskkbn...".
				command = new SqlCommand(String.Format("SELECT TOP {0}", count) + t_commandText.Substring(6), MdoConnection.GetOpenedConnection());
			}
			SetParameters(command, azukariRec);
			this.sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public void OpenSqlDataReader( OpenSqlDataReaderMode openMode, int keyKind, AZUKARIREC azukariRec)
		{
			OpenSqlDataReader(openMode, keyKind, azukariRec, 0);
		}

		public bool ReadSqlDataReader(AZUKARIREC azukariRec)
        {
            // At the end of the rows this returns false and leaves azukariRec unchanged.
            if (!this.sqlDataReader.Read())
            {
                return false;
            }
			// Columns are read by position in schema order, so the select list must keep that
			// order; a NULL value fails these casts.
			azukariRec.tskkbn = (byte)sqlDataReader[0];
			azukariRec.tskcod = (string)sqlDataReader[1];
			azukariRec.shncod = (string)sqlDataReader[2];
			azukariRec.krdate = (DateTime)sqlDataReader[3];
			azukariRec.krikos = (decimal)sqlDataReader[4];
			azukariRec.genzai = (decimal)sqlDataReader[5];
			return true;
		}

        public bool GetRecord(AZUKARIREC azukariRec , AZUKARIREC keyRecord)
        {
			// The reader is closed on both paths. When no row matches, azukariRec is cleared so no
			// old values remain.
			OpenSqlDataReader(keyRecord);
			if (!this.ReadSqlDataReader(azukariRec))
			{
				azukariRec.Clear();
				this.CloseSqlDataReader();
                return false;
			}
			this.CloseSqlDataReader();
			return true;
		}

		public bool GetRecord(AZUKARIREC azukariRec, byte tskkbn, string tskcod, string shncod)
		{
			// The non-key fields keep their Clear defaults; SetParameters still binds them.
			AZUKARIREC keyRecord = new AZUKARIREC();
			keyRecord.tskkbn = tskkbn;
			keyRecord.tskcod = tskcod;
			keyRecord.shncod = shncod;
			OpenSqlDataReader(keyRecord);
			if (!this.ReadSqlDataReader(azukariRec))
			{
				azukariRec.Clear();
				this.CloseSqlDataReader();
				return false;
			}
			this.CloseSqlDataReader();
			return true;
		}

		public bool InsertRecord(AZUKARIREC azukariRec)
		{
			// If no insert command is prepared, one is opened just for this call and ended in
			// finally, even when ExecuteNonQuery throws.
			bool tempConnection = (this.insertCommand == null);
			if (tempConnection)
			{
				this.BeginInsertRecord();
			}
			int count;
			try
			{
				SetParameters(this.insertCommand, azukariRec);
				count = this.insertCommand.ExecuteNonQuery();
			}
			finally
			{
				if (tempConnection)
				{
					this.EndInsertRecord();
				}
			}
			// True only when exactly one row was written.
			return (count == 1);
		}

		public bool UpdateRecord(AZUKARIREC azukariRec)
		{
			bool tempConnection = (this.updateCommand == null);
			if (tempConnection)
			{
				this.BeginUpdateRecord();
			}
			int count;
			try
			{
				SetParameters(this.updateCommand, azukariRec);
				count = this.updateCommand.ExecuteNonQuery();
			}
			finally
			{
				if (tempConnection)
				{
					this.EndUpdateRecord();
				}
			}
			// A count of 0, for example when no row has the key, returns false instead of
			// throwing.
			return (count == 1);
		}

		public bool DeleteRecord(AZUKARIREC azukariRec)
		{
			bool tempConnection = (this.deleteCommand == null);
			if (tempConnection)
			{
				this.BeginDeleteRecord();
			}
			int count;
			try
			{
				SetParameters(this.deleteCommand, azukariRec);
				count = this.deleteCommand.ExecuteNonQuery();
			}
			finally
			{
				if (tempConnection)
				{
					this.EndDeleteRecord();
				}
			}
			return (count == 1);
		}

		public static void SetParameters(SqlCommand command, AZUKARIREC azukariRec)
		{
			// Text without any '@' has no parameters, so binding is skipped.
			if (command.CommandText.IndexOf('@') == -1)
			{
				return;
			}

			// A null record binds the defaults set by Clear.
			if (azukariRec == null)
			{
				azukariRec = new AZUKARIREC();
			}
			SqlParameterCollection parameters = command.Parameters;
			// Clearing first lets a reused insert, update or delete command take fresh values on
			// every call.
			parameters.Clear();
			parameters.AddWithValue("@tskkbn", azukariRec.tskkbn);
			parameters.AddWithValue("@tskcod", azukariRec.tskcod);
			parameters.AddWithValue("@shncod", azukariRec.shncod);
			parameters.AddWithValue("@krdate", azukariRec.krdate);
			parameters.AddWithValue("@krikos", azukariRec.krikos);
			parameters.AddWithValue("@genzai", azukariRec.genzai);
		}

		public static int Compare(int keyKind, AZUKARIREC rec1, AZUKARIREC rec2)
		{
			// A null rec1 sorts first even when rec2 is also null, returning -1 and never 0.
			if (rec1 == null)
			{
				return (-1);
			}
			if (rec2 == null)
			{
				return 1;
			}

			int comp;
			switch (keyKind)
            {
				case 0:
					// e.g. tskkbn 1 against 2 returns -1 whatever the codes; equal tskkbn falls
					// through to tskcod, then shncod.
					if (rec1.tskkbn > rec2.tskkbn)
					{
						return 1;
					}
					else if (rec1.tskkbn < rec2.tskkbn)
					{
						return -1;
					}

					comp = string.Compare(rec1.tskcod, rec2.tskcod);
                    if (comp != 0)
                    {
						return comp;
					}

					comp = string.Compare(rec1.shncod, rec2.shncod);
					if (comp != 0)
					{
						return comp;
					}
					break;

				case 1:
					comp = string.Compare(rec1.shncod, rec2.shncod);
					if (comp != 0)
					{
						return comp;
					}

					if (rec1.tskkbn > rec2.tskkbn)
					{
						return 1;
					}
					else if (rec1.tskkbn < rec2.tskkbn)
					{
						return -1;
					}

					comp = string.Compare(rec1.tskcod, rec2.tskcod);
					if (comp != 0)
					{
						return comp;
					}
					break;
			}
			// An unknown keyKind, or all key fields equal, gives 0.
			return 0;
        }
	}
}
