/*
 * Maps rows of the Kubun table, keyed by the pair (kbnid, kbncod), to KUBUNREC objects and back.
 * KubunMst builds one static schema on first use and hands it to the base table before building
 * its command strings. Reads open a data reader into the sqlDataReader field, copy rows into a
 * record the caller supplies, and then close it. Every command, whether a read, insert, update or
 * delete, gets its parameter values from a record through SetParameters. Each open assigns
 * sqlDataReader, so reads and closes act on the reader that was opened last.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// One Kubun row in memory. Clone uses MemberwiseClone, and because the fields are value types
    /// plus an immutable string, the copy is independent of the source.
    /// </summary>
    public class KUBUNREC : ICloneable
	{       
		public Byte kbnid;
		public Int16 kbncod;
		public String kbnnam;

		public KUBUNREC()
        {
            Clear();
        }        
        
        /// <summary>
        /// The record is reset to 0, 0 and an empty string. GetRecord calls this on a miss, so the
        /// caller never sees stale field values from an earlier read.
        /// </summary>
        public void Clear()
        {
            kbnid = 0;
            kbncod = 0;
            kbnnam = "";
        }

        public Object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Compares all three fields, with string != comparing by value. This does not override
        /// Equals, so collections and Equals(object) do not use it.
        /// </summary>
        public Boolean Eqauls(KUBUNREC rhs)
        {
            if (kbnid != rhs.kbnid) return false;
            if (kbncod != rhs.kbncod) return false;
            if (kbnnam != rhs.kbnnam) return false;
            return true;
        }

        /// <summary>
        /// Writes a byte, an Int16 and a length-prefixed string. Deserialize must read the same
        /// types in the same order. A null kbnnam would make BinaryWriter throw, and Clear's empty
        /// string prevents that.
        /// </summary>
        public void Serialize(BinaryWriter writer)
        {
            writer.Write(kbnid);
            writer.Write(kbncod);
            writer.Write(kbnnam);
        }
        
        public void Deserialize(BinaryReader reader)
        {
            kbnid = reader.ReadByte();
            kbncod = reader.ReadInt16();
            kbnnam = reader.ReadString();
        }
	}

    public class KubunMst : MdoTable
    {
        /// <summary>
        /// Shared by all instances and built once, either by the first constructor call or by the
        /// first CreateTable call.
        /// </summary>
        private static MdoSchema schema;

		public KubunMst()
		{
            if (schema == null) SetSchema();
            // base.schema is set before the command strings are created, so they are built from
            // this table's schema.
            base.schema = schema;
            CreateUpdateCommandString();
            CreateSelectCommandString();
		}

        private static void SetSchema()
        {
            schema = new MdoSchema();
            schema.TableName = "Kubun";            
            schema.AddColumn("kbnid", "tinyint");
            schema.AddColumn("kbncod", "smallint");
            schema.AddColumn("kbnnam", "varchar(20)");
            schema.PrimaryKeyName = "PK_Kubun";
            // The composite key (kbnid, kbncod) is the same pair that GetRecord looks up and that
            // Compare orders by.
            schema.AddPrimaryKey("kbnid");
            schema.AddPrimaryKey("kbncod");
		}

        public static void CreateTable(SqlConnection connection)
        {
            CreateTable(connection, false);
        }

        public static void CreateTable(SqlConnection connection, Boolean clusteredIndex)
        {
            if (schema == null) SetSchema();
			// This changes the shared static schema and is never reset. A later call with false
			// still creates the table with CLUSTERED.
			if (clusteredIndex) schema.PrimaryKeyOption = "CLUSTERED";
            schema.CreateTable(connection);
        }

        public void OpenSqlDataReader(KUBUNREC keyRecord)
        {
            SqlCommand command = new SqlCommand(EqCommandString, MdoConnection.GetOpenedConnection());
            SetParameters(command, keyRecord);
            // CloseConnection ties the connection to the reader, so CloseSqlDataReader also closes
            // the connection from GetOpenedConnection.
            sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, Int32 keyKind, KUBUNREC kubunRec)
        {
			OpenSqlDataReader(openMode, keyKind, kubunRec, 0);
		}

        /// <summary>
        /// keyKind picks an entry from the command-string arrays for the chosen comparison. A count
        /// of 0 means no row limit.
        /// </summary>
        public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, Int32 keyKind, KUBUNREC kubunRec, int count)
        {
            String commandString = null;
			switch (openMode)
			{
				case OpenSqlDataReaderMode.Lt: commandString = LtCommandString[keyKind]; break;
				case OpenSqlDataReaderMode.Le: commandString = LeCommandString[keyKind]; break;
				case OpenSqlDataReaderMode.Gt: commandString = GtCommandString[keyKind]; break;
				case OpenSqlDataReaderMode.Ge: commandString = GeCommandString[keyKind]; break;
				case OpenSqlDataReaderMode.AscAll: commandString = AscAllCommandString[keyKind]; break;
				case OpenSqlDataReaderMode.DescAll: commandString = DescAllCommandString[keyKind]; break;
			}

			SqlCommand command;
			if (count == 0)
			{
				command = new SqlCommand(commandString, MdoConnection.GetOpenedConnection());
			}
			else
			{
				// selectの次にdistinctが入る事がある。
				command = new SqlCommand(
				$"SELECT TOP {count}" + commandString.Substring(6), MdoConnection.GetOpenedConnection());
			}
            SetParameters(command, kubunRec);
            sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Columns are read by position 0 to 2 in schema order. At the end of the rows it returns
        /// false and leaves the record untouched.
        /// </summary>
        public Boolean ReadSqlDataReader(KUBUNREC kubunRec)
		{
			if (! sqlDataReader.Read()) return false;
			kubunRec.kbnid = (Byte)sqlDataReader[0];
			kubunRec.kbncod = (Int16)sqlDataReader[1];
			kubunRec.kbnnam = (String)sqlDataReader[2];
			return true;
		}

        /// <summary>
        /// Reads only the first matching row. The reader is closed on both paths, and on a miss the
        /// output record is cleared.
        /// </summary>
        public Boolean GetRecord(KUBUNREC kubunRec, KUBUNREC keyRecord)
        {
            OpenSqlDataReader(keyRecord);
            if (! ReadSqlDataReader(kubunRec))
            {
                kubunRec.Clear();
                CloseSqlDataReader();
                return false;
            }
            else
            {
                CloseSqlDataReader();
                return true;
            }
        }

		public Boolean GetRecord(KUBUNREC kubunRec, Byte kbnid,  Int16 kbncod)
        {
            KUBUNREC keyRec = new KUBUNREC();
            keyRec.kbnid = kbnid;
            keyRec.kbncod = kbncod;
            OpenSqlDataReader(keyRec);
            if (! ReadSqlDataReader(kubunRec))
            {
                kubunRec.Clear();
                CloseSqlDataReader();
                return false;
            }
            else
            {
                CloseSqlDataReader();
                return true;
            }
        }

		/// <summary>
		/// The key record is also the read target. On a miss its kbnnam keeps the constructor's
		/// empty string, so an unknown key returns "".
		/// </summary>
		public String GetName(Byte kbnid,  Int16 kbncod)
		{
			KUBUNREC kubunRec = new KUBUNREC();
			kubunRec.kbnid = kbnid;
			kubunRec.kbncod = kbncod;
			OpenSqlDataReader(kubunRec);
			ReadSqlDataReader(kubunRec);
			CloseSqlDataReader();
			return kubunRec.kbnnam;
		}

        /// <summary>
        /// When no insert command is open, one is opened for this call and ended in the finally
        /// block. A command opened earlier with BeginInsertRecord is reused and left open for
        /// further inserts. The result is true only when exactly one row was affected.
        /// </summary>
        public Boolean InsertRecord(KUBUNREC kubunRec)
        {
            Boolean closeCommand = (insertCommand == null);
            if (closeCommand) BeginInsertRecord();
            Int32 numRows;
            try
            {
                SetParameters(insertCommand, kubunRec);
                numRows = insertCommand.ExecuteNonQuery();
            }
            finally
            {
                if (closeCommand) EndInsertRecord();
            }
            return (numRows == 1);
        }

        /// <summary>
        /// Uses the same open-or-reuse pattern as InsertRecord, applied to the update command.
        /// </summary>
        public Boolean UpdateRecord(KUBUNREC kubunRec)
        {
            Boolean closeCommand = (updateCommand == null);
            if (closeCommand) BeginUpdateRecord();
            Int32 numRows;
            try
            {
                SetParameters(updateCommand, kubunRec);
                numRows = updateCommand.ExecuteNonQuery();
            }
            finally
            {
                if (closeCommand) EndUpdateRecord();
            }
            return (numRows == 1);
        }

        /// <summary>
        /// Uses the same open-or-reuse pattern as InsertRecord, applied to the delete command.
        /// </summary>
        public Boolean DeleteRecord(KUBUNREC kubunRec)
        {
            Boolean closeCommand = (deleteCommand == null);
            if (closeCommand) BeginDeleteRecord();
            Int32 numRows;
            try
            {
                SetParameters(deleteCommand, kubunRec);
                numRows = deleteCommand.ExecuteNonQuery();
            }
            finally
            {
                if (closeCommand) EndDeleteRecord();
            }
            return (numRows == 1);
        }                

		public static void SetParameters(SqlCommand command, KUBUNREC kubunRec)
        {
            // A command whose text has no '@' takes no parameters, so it is left as it is.
            if (command.CommandText.IndexOf('@') == -1) return;
            // A null record supplies 0, 0 and "" as the values.
            if (kubunRec == null) kubunRec = new KUBUNREC();
            SqlParameterCollection parameters = command.Parameters;
            // Clearing first lets the same command run again without duplicate parameter names.
            parameters.Clear();
            parameters.AddWithValue("@kbnid", kubunRec.kbnid);
            parameters.AddWithValue("@kbncod", kubunRec.kbncod);
            parameters.AddWithValue("@kbnnam", kubunRec.kbnnam);
        }

        /// <summary>
        /// A null rec1 returns -1, even when both are null. Key kind 0 orders by kbnid, then by
        /// kbncod: for example, (1,5) against (1,7) gives -1. Any other keyKind returns 0.
        /// </summary>
        public static Int32 Compare(Int32 keyKind, KUBUNREC rec1, KUBUNREC rec2)
        {
            if (rec1 == null) return -1;
            if (rec2 == null) return 1;
            switch (keyKind)
            {
                case 0:  
                    if (rec1.kbnid > rec2.kbnid) return 1;
                    if (rec1.kbnid < rec2.kbnid) return -1;
                    if (rec1.kbncod > rec2.kbncod) return 1;
                    if (rec1.kbncod < rec2.kbncod) return -1;
                    break;
            }
            return 0;
        }
    }
}
