/*
 * Wraps an MdoSchema with ready-to-run commands. The Create methods fill the schema's statement
 * strings and a mode-by-key table of SELECT strings. OpenSqlDataReader runs a query into one
 * shared reader. Each Begin/End pair creates and later disposes an INSERT, UPDATE or DELETE
 * command built from the schema's strings. The schema field must be assigned, and the matching
 * Create method called, before the properties or Begin methods are used. Connections taken from
 * MdoConnection are closed by the reader or the End method; connections passed in by the caller
 * stay open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace FenviVan
{
	public class MdoTable
	{
		protected MdoSchema schema;
		/// <summary>
		/// The first index is the mode (0 Lt, 1 Le, 2 Gt, 3 Ge, 4 AscAll, 5 DescAll) and the second
		/// is the key set (0 for the primary key, then the indexes).
		/// </summary>
		protected string[][] selectCommandString = new string[6][];
		/// <summary>
		/// Holds at most one reader; each OpenSqlDataReader call overwrites this reference.
		/// </summary>
		protected SqlDataReader sqlDataReader;

		protected SqlCommand insertCommand;
		protected SqlCommand updateCommand;
		protected SqlCommand deleteCommand;
		/// <summary>
		/// True when the command's connection came from MdoConnection, so the matching End method
		/// closes it. False when the caller supplied the connection and transaction and still owns
		/// them.
		/// </summary>
		private bool autoInsertConnection;
		private bool autoUpdateConnection;
		private bool autoDeleteConnection;

		public string EqCommandString { get { return schema.EqCommandString; } }
		public string[] LtCommandString { get { return this.selectCommandString[0]; } }
		public string[] LeCommandString { get { return this.selectCommandString[1]; } }
		public string[] GtCommandString { get { return selectCommandString[2]; } }
		public string[] GeCommandString { get { return this.selectCommandString[3]; } }
		public string[] AscAllCommandString { get { return this.selectCommandString[4]; } }
		public string[] DescAllCommandString { get { return this.selectCommandString[5]; } }
		public bool SqlDataReaderHasRows { get { return (sqlDataReader != null && sqlDataReader.HasRows); } }

		public void CreateUpdateCommandString()
		{
			this.schema.CreateUpdateCommandString();
		}

		public void CreateSelectCommandString(params string[] equalFields)
		{
			this.schema.CreateSelectCommandString(equalFields, selectCommandString);
		}

		public void CreateSelectCommandStringWithOption(string option)
		{
			this.schema.CreateSelectCommandString(null, selectCommandString);

			if (option == "") return;

			for (int i = 0; i < selectCommandString.Length; i++)
			{
				for (int j = 0; j < selectCommandString[i].Length; j++)
				{
					string sqlString = selectCommandString[i][j];
					// Every generated string has an ORDER BY, so pos_Order is found. A WHERE
					// appears only in the range modes 0 to 3. The offset 7 is the length of "
					// where ".
					int pos_Where = sqlString.IndexOf(" where ", StringComparison.OrdinalIgnoreCase);
					int pos_Order = sqlString.IndexOf(" order ", StringComparison.OrdinalIgnoreCase);

					if (pos_Where < 0)
					{
						sqlString = sqlString.Substring(0, pos_Order) + " where " + option + sqlString.Substring(pos_Order);
					}
					else
					{
						sqlString = sqlString.Substring(0, pos_Where + 7) + option + " and " + sqlString.Substring(pos_Where + 7);
					}

					selectCommandString[i][j] = sqlString;
				}
			}
		}

		public void OpenSqlDataReader(string sqlString)
		{
			SqlConnection connection = MdoConnection.GetOpenedConnection();
			SqlCommand command = new SqlCommand(sqlString, connection);
			command.CommandTimeout = 0;
			// CloseConnection ties the connection's life to the reader, so CloseSqlDataReader also
			// closes the connection. A timeout of 0 removes the time limit.
			sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public void OpenSqlDataReader(SqlCommand command)
		{
			// The caller's command runs the same way, so closing the reader also closes that
			// command's connection.
			sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public void CloseSqlDataReader()
		{
			sqlDataReader.Close();
			sqlDataReader = null;
		}

		/// <summary>
		/// The command text is read from the schema at this point, so CreateUpdateCommandString
		/// must already have run; the same holds for the update and delete Begin methods.
		/// </summary>
		public void BeginInsertRecord()
		{
			this.insertCommand = new SqlCommand(this.schema.InsertCommandString, MdoConnection.GetOpenedConnection());
			this.autoInsertConnection = true;
		}

		public void BeginInsertRecord(SqlConnection connection, SqlTransaction transaction)
		{
			this.insertCommand = new SqlCommand(this.schema.InsertCommandString, connection, transaction);
			this.autoInsertConnection = false;
		}

		/// <summary>
		/// Must follow a Begin call. It closes the connection only when that Begin fetched it from
		/// MdoConnection.
		/// </summary>
		public void EndInsertRecord()
		{
			if (this.autoInsertConnection) this.insertCommand.Connection.Close();
			this.insertCommand.Dispose();
			this.insertCommand = null;
		}

		public void BeginUpdateRecord()
		{
			this.updateCommand = new SqlCommand(this.schema.UpdateCommandString, MdoConnection.GetOpenedConnection());
			this.autoUpdateConnection = true;
		}

		public void BeginUpdateRecord(SqlConnection connection, SqlTransaction transaction)
		{
			this.updateCommand = new SqlCommand(this.schema.UpdateCommandString, connection, transaction);
			this.autoUpdateConnection = false;
		}

		public void EndUpdateRecord()
		{
			if (this.autoUpdateConnection) this.updateCommand.Connection.Close();
			this.updateCommand.Dispose();
			this.updateCommand = null;
		}

		public void BeginDeleteRecord()
		{
			this.deleteCommand = new SqlCommand(this.schema.DeleteCommandString, MdoConnection.GetOpenedConnection());
			this.autoDeleteConnection = true;
		}

		public void BeginDeleteRecord(SqlConnection connection, SqlTransaction transaction)
		{
			this.deleteCommand = new SqlCommand(this.schema.DeleteCommandString, connection, transaction);
			this.autoDeleteConnection = false;
		}

		public void EndDeleteRecord()
		{
			if (this.autoDeleteConnection) this.deleteCommand.Connection.Close();
			this.deleteCommand.Dispose();
			this.deleteCommand = null;
		}

		/// <summary>
		/// Select文からレコード件数を取得する。
		/// </summary>
		/// <param name="selectCommandStr">Select文</param>
		/// <returns>件数</returns>
		public static int GetSelRecordCount(string selectCommandStr)
		{
			// Builds a count query over the same FROM and WHERE and runs it on a fresh connection.
			// Example: SELECT * FROM T WHERE a = 1 ORDER BY a becomes select count(*) FROM T WHERE
			// a = 1. Returns -1 when no " from " is found or no row comes back.
			int pos_From = selectCommandStr.IndexOf(" from ", StringComparison.OrdinalIgnoreCase);
			int pos_Where = selectCommandStr.IndexOf(" where ", StringComparison.OrdinalIgnoreCase);
			int pos_Order = selectCommandStr.IndexOf(" order ", StringComparison.OrdinalIgnoreCase);

			if (pos_From < 0) return -1;
			// The ORDER BY tail is cut off before count(*) is put in front. When there is no
			// WHERE, pos_Where is -1, so any ORDER BY found is cut.
			if (pos_Order > pos_Where) selectCommandStr = selectCommandStr.Substring(0, pos_Order);
			string str = "select count(*)" + selectCommandStr.Substring(pos_From);

			SqlConnection connection = MdoConnection.GetOpenedConnection();
			SqlCommand command = new SqlCommand(str, connection);
			command.CommandTimeout = 0;
			SqlDataReader dr = command.ExecuteReader(CommandBehavior.CloseConnection);
			int ret = -1;
			if (dr.Read()) ret = (int)dr[0];
			dr.Close();
			return ret;
		}
	}
}
