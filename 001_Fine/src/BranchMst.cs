/*
 * Maps the Branch table, keyed by bnkcod and bbrcod, to BRANCHREC objects through the MdoTable
 * base class. A static schema is built on first use and shared by every instance and by
 * CreateTable. Reads bind a record's fields as parameters in OpenSqlDataReader, copy rows with
 * ReadSqlDataReader, then close with CloseSqlDataReader; GetRecord and GetName wrap that sequence
 * for single-key lookups. Insert, update and delete bind a record to a base-class command and
 * report success only when exactly one row changed.
 */
using FenviVan;
using System.Data;
using System.Data.SqlClient;


namespace Fine
{
    /// <summary>
    /// Bank and Branch List Master Table Maintenance Object
    /// </summary>
    public class BranchMst : MdoTable
    {
        /// <summary>
        /// Shared by every instance; SetSchema builds it lazily and the constructor hands it to the
        /// base class.
        /// </summary>
        static MdoSchema schema;

        public BranchMst()
        {
            if (schema == null)
                SetSchema();

            // base.schema is assigned before the two base-class command-string builders below run.
            base.schema = schema;

            CreateUpdateCommandString();
            CreateSelectCommandString();
        }

        static void SetSchema()
        {
            schema = new MdoSchema();
            schema.TableName = "Branch";

            schema.AddColumn("bnkcod", "smallint");
            schema.AddColumn("bbrcod", "smallint");
            schema.AddColumn("bbrnam", "varchar(20)");

            // bnkcod then bbrcod form the composite key, the same order Compare uses for keyKind
            // 0.
            schema.PrimaryKeyName = "PK_Branch";
            schema.AddPrimaryKey("bnkcod");
            schema.AddPrimaryKey("bbrcod");
        }

        public static void CreateTable(SqlConnection connection)
        {
            CreateTable(connection, false);
        }

        public static void CreateTable(SqlConnection connection, bool clusteredIndex)
        {
            if (schema == null)
                SetSchema();

            // The option is written to the shared static schema, so it stays set for anything that
            // uses the schema afterwards.
            if (clusteredIndex == true)
                schema.PrimaryKeyOption = "CLUSTERED";

            schema.CreateTable(connection);
        }

        public void OpenSqlDataReader(BRANCHREC keyRecord)
        {
            SqlCommand command = new SqlCommand(EqCommandString, MdoConnection.GetOpenedConnection());

            SetParameters(command, keyRecord);
            // CloseConnection ties the connection to the reader, so closing the reader also closes
            // the connection.
            this.sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// keyKind indexes the per-key command string arrays for the chosen comparison mode; a
        /// count of 0 means no row limit.
        /// </summary>
        public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, BRANCHREC branchRec, int count)
        {
            string commandString = null;

            switch(openMode)
            {
                case OpenSqlDataReaderMode.Less:
                    commandString = this.LtCommandString[keyKind]; break;
                case OpenSqlDataReaderMode.LessEqual:
                    commandString = this.LeCommandString[keyKind]; break;
                case OpenSqlDataReaderMode.Greater:
                    commandString = this.GtCommandString[keyKind]; break;
                case OpenSqlDataReaderMode.GreaterEqual:
                    commandString = this.GeCommandString[keyKind]; break;
                case OpenSqlDataReaderMode.AscAll:
                    commandString = this.AscAllCommandString[keyKind]; break;
                case OpenSqlDataReaderMode.DescAll:
                    commandString = this.DescAllCommandString[keyKind]; break;
            }

            SqlCommand command;
            // A positive count replaces the first six characters, taken to be SELECT: with count
            // 10, "SELECT bnkcod ..." becomes "SELECT TOP 10 bnkcod ...", keeping the space after
            // SELECT.
            if (count == 0)
                command = new SqlCommand(commandString, MdoConnection.GetOpenedConnection());
            else
                command = new SqlCommand("SELECT TOP " + count + commandString.Substring(6), 
                                                    MdoConnection.GetOpenedConnection());
            SetParameters(command, branchRec);
            this.sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, BRANCHREC branchRec)
        {
            OpenSqlDataReader(openMode, keyKind, branchRec, 0);
        }

        /// <summary>
        /// Advances one row and copies it into branchRec, or returns false at the end without
        /// touching the record; the ordinal casts expect non-null smallint, smallint and varchar
        /// values in schema column order.
        /// </summary>
        public bool ReadSqlDataReader(BRANCHREC branchRec)
        {
            if (this.sqlDataReader.Read() == false)
                return false;

            branchRec.bnkcod = (short)this.sqlDataReader[0];
            branchRec.bbrcod = (short)this.sqlDataReader[1];
            branchRec.bbrnam = (string)this.sqlDataReader[2];

            return true;
        }

        /// <summary>
        /// On a miss branchRec is cleared; in both outcomes the reader is closed before returning.
        /// </summary>
        public bool GetRecord(BRANCHREC branchRec, BRANCHREC keyRecord)
        {
            OpenSqlDataReader(keyRecord);

            if (ReadSqlDataReader(branchRec) == false)
            {
                branchRec.Clear();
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
        /// Same lookup as the record-key overload, with the key record built from the two codes.
        /// </summary>
        public bool GetRecord(BRANCHREC branchRec, short bnkcod, short bbrcod)
        {
            BRANCHREC keyRecord = new BRANCHREC();

            keyRecord.bnkcod = bnkcod;
            keyRecord.bbrcod = bbrcod;

            OpenSqlDataReader(keyRecord);

            if (ReadSqlDataReader(branchRec) == false)
            {
                branchRec.Clear();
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
        /// The read result is not checked, so when no row matches the returned name is whatever
        /// bbrnam a new BRANCHREC holds; the key record doubles as the output record.
        /// </summary>
        public string GetName(short bnkcod, short bbrcod)
        {
            BRANCHREC branchRec = new BRANCHREC();

            branchRec.bnkcod = bnkcod;
            branchRec.bbrcod = bbrcod;

            OpenSqlDataReader(branchRec);
            ReadSqlDataReader(branchRec);
            CloseSqlDataReader();

            return branchRec.bbrnam;
        }

        public bool InsertRecord(BRANCHREC branchRec)
        {
            // A null insertCommand means no insert span is open, so this call opens one and closes
            // it in finally even if execution throws; inside a caller's
            // BeginInsertRecord/EndInsertRecord span the open command is reused and left open.
            bool openHere = (this.insertCommand == null);

            if (openHere == true)
                BeginInsertRecord();

            int count;
            try
            {
                SetParameters(this.insertCommand, branchRec);
                count = this.insertCommand.ExecuteNonQuery();
            }
            finally
            {
                if (openHere == true)
                    EndInsertRecord();
            }

            // True only when exactly one row was affected.
            return (count == 1);
        }

        /// <summary>
        /// Same open-here pattern as InsertRecord, with the update command.
        /// </summary>
        public bool UpdateRecord(BRANCHREC branchRec)
        {
            bool openHere = (this.updateCommand == null);

            if (openHere == true)
                BeginUpdateRecord();

            int count;
            try
            {
                SetParameters(this.updateCommand, branchRec);
                count = this.updateCommand.ExecuteNonQuery();
            }
            finally
            {
                if (openHere == true)
                    EndUpdateRecord();
            }

            return (count == 1);
        }

        /// <summary>
        /// Same open-here pattern as InsertRecord, with the delete command.
        /// </summary>
        public bool DeleteRecord(BRANCHREC branchRec)
        {
            bool openHere = (this.deleteCommand == null);

            if (openHere == true)
                BeginDeleteRecord();

            int count;
            try
            {
                SetParameters(this.deleteCommand, branchRec);
                count = this.deleteCommand.ExecuteNonQuery();
            }
            finally
            {
                if (openHere == true)
                    EndDeleteRecord();
            }

            return (count == 1);
        }

        public static void SetParameters(SqlCommand command, BRANCHREC branchRec)
        {
            // Commands without an @ placeholder take no parameters and are left untouched.
            if (command.CommandText.IndexOf('@') == -1)
                return;

            // A null record binds the default values of a new BRANCHREC.
            if (branchRec == null)
                branchRec = new BRANCHREC();

            SqlParameterCollection parameters = command.Parameters;

            // Clearing first lets one command be rebound for each record without duplicate
            // parameter names.
            parameters.Clear();

            // All three fields are bound even when the command text uses only some of them.
            parameters.AddWithValue("@bnkcod", branchRec.bnkcod);
            parameters.AddWithValue("@bbrcod", branchRec.bbrcod);
            parameters.AddWithValue("@bbrnam", branchRec.bbrnam);
        }

        /// <summary>
        /// A null rec1 sorts first, even when both are null; a null rec2 sorts last.
        /// </summary>
        public static int Compare(int keyKind, BRANCHREC rec1, BRANCHREC rec2)
        {
            if (rec1 == null)
                return -1;
            
            if (rec2 == null)
                return 1;

            switch(keyKind)
            {
                // bnkcod decides first, then bbrcod: (1,5) against (1,3) returns 1, and (1,3)
                // against (2,0) returns -1.
                case 0:
                    
                    if (rec1.bnkcod > rec2.bnkcod)
                        return 1;
                    else if (rec1.bnkcod < rec2.bnkcod)
                        return -1;

                    if (rec1.bbrcod > rec2.bbrcod)
                        return 1;
                    else if (rec1.bbrcod < rec2.bbrcod)
                        return -1;

                    return 0;
            }

            // Any keyKind other than 0 treats the records as equal.
            return 0;
        }
    }
}
