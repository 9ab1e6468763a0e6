/*
 * Maps the Combine table, keyed by cmbcod and linnum, to COMBINEREC objects through the MdoTable
 * base class. A static schema is built on first use and shared by every instance and by
 * CreateTable. Reads bind a record's fields as parameters in OpenSqlDataReader, copy rows with
 * ReadSqlDataReader, then close with CloseSqlDataReader; GetRecord wraps that sequence for
 * single-key lookups. Insert, update and delete bind a record to a base-class command and report
 * success only when exactly one row changed.
 */
using System;
using FenviVan;
using System.Data;
using System.Data.SqlClient;


namespace Fine
{
    public class CombineMst : MdoTable
    {
        /// <summary>
        /// Shared by every instance; SetSchema builds it lazily and the constructor hands it to the
        /// base class.
        /// </summary>
        static MdoSchema schema;

        public CombineMst()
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
            schema.TableName = "Combine";

            schema.AddColumn("cmbcod", "varchar(16)");  // 組み合わせコード
            schema.AddColumn("linnum", "tinyint");      // 行N
            schema.AddColumn("shncod", "varchar(16)");  // 商品コード
            // Up to 10 digits, 3 after the point, matching the decimal field suryo.
            schema.AddColumn("suryo", "decimal(10,3)");   // 数量
            schema.AddColumn("fixkbn", "tinyint");      // 固定区分

            // cmbcod then linnum form the composite key, the same order Compare uses for keyKind
            // 0.
            schema.PrimaryKeyName = "PK_Combine";
            schema.AddPrimaryKey("cmbcod");
            schema.AddPrimaryKey("linnum");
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

        public void OpenSqlDataReader(COMBINEREC keyRecord)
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
        public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind,
                                                COMBINEREC combineRec, int count)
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
            // 5, "SELECT cmbcod ..." becomes "SELECT TOP 5 cmbcod ...", keeping the space after
            // SELECT.
            if (count == 0)
                command = new SqlCommand(commandString, MdoConnection.GetOpenedConnection());
            else
                command = new SqlCommand("SELECT TOP " + count + commandString.Substring(6), 
                                                    MdoConnection.GetOpenedConnection());
            SetParameters(command, combineRec);
            this.sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind,
                                                COMBINEREC combineRec)
        {
            OpenSqlDataReader(openMode, keyKind, combineRec, 0);
        }

        /// <summary>
        /// Advances one row and copies it into combineRec, or returns false at the end without
        /// touching the record; the ordinal casts expect non-null varchar, tinyint, varchar,
        /// decimal and tinyint values in schema column order.
        /// </summary>
        public bool ReadSqlDataReader(COMBINEREC combineRec)
        {
            if (this.sqlDataReader.Read() == false)
                return false;

            combineRec.cmbcod = (string)this.sqlDataReader[0];
            combineRec.linnum = (byte)this.sqlDataReader[1];
            combineRec.shncod = (string)this.sqlDataReader[2];
            combineRec.suryo = (decimal)this.sqlDataReader[3];
            combineRec.fixkbn = (byte)this.sqlDataReader[4];

            return true;
        }

        /// <summary>
        /// On a miss combineRec is cleared; in both outcomes the reader is closed before returning.
        /// </summary>
        public bool GetRecord(COMBINEREC combineRec, COMBINEREC keyRecord)
        {
            OpenSqlDataReader(keyRecord);

            if (ReadSqlDataReader(combineRec) == false)
            {
                combineRec.Clear();
                CloseSqlDataReader();
                return false;
            }
            else
            {
                CloseSqlDataReader();
                return true;
            }
        }

        public bool GetRecord(COMBINEREC combineRec, string cmbcod, byte linnum = 0)
        {
            COMBINEREC keyRecord = new COMBINEREC();

            keyRecord.cmbcod = cmbcod;
            keyRecord.linnum = linnum;

            OpenSqlDataReader(keyRecord);

            if (ReadSqlDataReader(combineRec) == false)
            {
                combineRec.Clear();
                CloseSqlDataReader();
                return false;
            }
            else
            {
                CloseSqlDataReader();
                return true;
            }
        }

        public bool InsertRecord(COMBINEREC combineRec)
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
                SetParameters(this.insertCommand, combineRec);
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
        public bool UpdateRecord(COMBINEREC combineRec)
        {
            bool openHere = (this.updateCommand == null);

            if (openHere == true)
                BeginUpdateRecord();

            int count;
            try
            {
                SetParameters(this.updateCommand, combineRec);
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
        public bool DeleteRecord(COMBINEREC combineRec)
        {
            bool openHere = (this.deleteCommand == null);

            if (openHere == true)
                BeginDeleteRecord();

            int count;
            try
            {
                SetParameters(this.deleteCommand, combineRec);
                count = this.deleteCommand.ExecuteNonQuery();
            }
            finally
            {
                if (openHere == true)
                    EndDeleteRecord();
            }

            return (count == 1);
        }

        public static void SetParameters(SqlCommand command, COMBINEREC combineRec)
        {
            // Commands without an @ placeholder take no parameters and are left untouched.
            if (command.CommandText.IndexOf('@') == -1)
                return;

            // A null record binds the values of a new, cleared COMBINEREC: empty strings and
            // zeros.
            if (combineRec == null)
                combineRec = new COMBINEREC();

            SqlParameterCollection parameters = command.Parameters;

            // Clearing first lets one command be rebound for each record without duplicate
            // parameter names.
            parameters.Clear();

            // All five fields are bound even when the command text uses only some of them.
            parameters.AddWithValue("@cmbcod", combineRec.cmbcod);
            parameters.AddWithValue("@linnum", combineRec.linnum);
            parameters.AddWithValue("@shncod", combineRec.shncod);
            parameters.AddWithValue("@suryo", combineRec.suryo);
            parameters.AddWithValue("@fixkbn", combineRec.fixkbn);
        }

        /// <summary>
        /// A null rec1 sorts first, even when both are null; a null rec2 sorts last.
        /// </summary>
        public static int Compare(int keyKind, COMBINEREC rec1, COMBINEREC rec2)
        {
            if (rec1 == null)
                return -1;
            
            if (rec2 == null)
                return 1;

            switch(keyKind)
            {
                case 0:
                    
                    // String.Compare is culture-sensitive and may return any negative or positive
                    // value, not just -1 or 1; ("A01",9) against ("A02",0) is decided here as
                    // negative.
                    int cmp = String.Compare(rec1.cmbcod, rec2.cmbcod);

                    if (cmp != 0)
                        return cmp;

                    // Reached only for equal codes: ("A01",2) against ("A01",1) returns 1.
                    if (rec1.linnum > rec2.linnum)
                        return 1;
                    else if (rec1.linnum < rec2.linnum)
                        return -1;

                    return 0;
            }

            // Any keyKind other than 0 treats the records as equal.
            return 0;
        }
    }
}
