/*
 * Runs the library's table and backup classes against a live SQL Server. UseFreshDatabase points
 * the static MdoConnection settings at a newly created database, and every later call opens
 * connections through those settings. ItemTable builds its schema and generated SQL, creates the
 * table, and wraps each write between the base class's Begin and End calls. The tests then check
 * the generated statements by the rows, order and counts they return, and check that a backup file
 * restores a deleted row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using FenviVan;
using Xunit;

/// <summary>
/// FenviVan's data layer (MdoConnection, MdoSchema, MdoTable, SqlBackup) against the SQL Server
/// stand-in that scripts/services.sh starts, on a fresh database.
/// </summary>
public class SqlServerTests
{
    /// <summary>
    /// SqlClient takes "host,port" as a TCP address, so the port comes from the environment and
    /// defaults to 1433.
    /// </summary>
    static readonly string Server = "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433");
    static readonly string User = Environment.GetEnvironmentVariable("SQLSERVER_USER") ?? "sa";
    static readonly string Password = Environment.GetEnvironmentVariable("SQLSERVER_PASSWORD") ?? "Fine-sa-1";

    /// <summary>A table as the program's *Mst classes describe theirs, with the column types they use.</summary>
    class ItemTable : MdoTable
    {
        /// <summary>
        /// Must run after UseFreshDatabase, since the table is created in whatever catalog
        /// MdoConnection names. The two Create...CommandString calls fill the statement strings
        /// (Eq, Gt, Lt, Ge, AscAll, DescAll) that the tests read.
        /// </summary>
        public ItemTable()
        {
            schema = new MdoSchema();
            schema.TableName = "Item";
            schema.AddColumn("kbn", "tinyint");
            schema.AddColumn("code", "smallint");
            schema.AddColumn("name", "varchar(20)");
            schema.AddColumn("price", "decimal(9,2)");
            schema.AddColumn("day", "smalldatetime");
            schema.PrimaryKeyName = "PK_Item";
            schema.AddPrimaryKey("kbn");
            schema.AddPrimaryKey("code");
            schema.AddIndex("IX1_Item");
            schema.AddIndexField("name");
            schema.AddIndexField("code");
            CreateUpdateCommandString();
            CreateSelectCommandString();
            schema.CreateTable(MdoConnection.GetOpenedConnection());
        }

        /// <summary>
        /// Every command gets all five parameters, whether or not its SQL uses them; kbn is always
        /// 1. Price is derived from the code, so code 20 stores 25.00, which Read checks back.
        /// </summary>
        static void SetParameters(SqlCommand command, byte kbn, short code, string name)
        {
            command.Parameters.AddWithValue("@kbn", kbn);
            command.Parameters.AddWithValue("@code", code);
            command.Parameters.AddWithValue("@name", name);
            command.Parameters.AddWithValue("@price", code * 1.25m);
            command.Parameters.AddWithValue("@day", new DateTime(2024, 1, 31));
        }

        public int Insert(short code, string name)
        {
            // End runs in finally, so it still runs when ExecuteNonQuery throws, as the
            // duplicate-key insert does; the result is the affected row count.
            BeginInsertRecord();
            SetParameters(insertCommand, 1, code, name);
            try { return insertCommand.ExecuteNonQuery(); }
            finally { EndInsertRecord(); }
        }

        public int Update(short code, string name)
        {
            BeginUpdateRecord();
            SetParameters(updateCommand, 1, code, name);
            try { return updateCommand.ExecuteNonQuery(); }
            finally { EndUpdateRecord(); }
        }

        public int Delete(short code)
        {
            BeginDeleteRecord();
            // Only the key columns should matter for a delete, so the name is passed empty.
            SetParameters(deleteCommand, 1, code, "");
            try { return deleteCommand.ExecuteNonQuery(); }
            finally { EndDeleteRecord(); }
        }

        /// <summary>Rows as "code:name", read by ordinal with the program's casts.</summary>
        public List<string> Read(string sql, short code, string name = "")
        {
            SqlCommand command = new SqlCommand(sql, MdoConnection.GetOpenedConnection());
            SetParameters(command, 1, code, name);
            // Rows are read through the base class's shared sqlDataReader, which
            // CloseSqlDataReader releases before the next read.
            OpenSqlDataReader(command);
            var rows = new List<string>();
            while (sqlDataReader.Read())
            {
                // Each cast must match its column type (tinyint to byte, smallint to short,
                // smalldatetime to DateTime), or the unboxing throws.
                Assert.Equal((byte)1, (byte)sqlDataReader[0]);
                Assert.Equal((short)sqlDataReader[1] * 1.25m, (decimal)sqlDataReader[3]);
                Assert.Equal(new DateTime(2024, 1, 31), (DateTime)sqlDataReader[4]);
                rows.Add((short)sqlDataReader[1] + ":" + (string)sqlDataReader[2]);
            }
            CloseSqlDataReader();
            return rows;
        }
    }

    static void UseFreshDatabase(string name)
    {
        MdoConnection.DataSource = Server;
        MdoConnection.IntegratedSecurity = false;
        MdoConnection.UserID = User;
        MdoConnection.Password = Password;
        // An empty catalog connects to the server's default database, because the target database
        // may not exist yet.
        MdoConnection.InitialCatalog = "";
        using (SqlConnection master = MdoConnection.GetOpenedConnection())
        {
            // Dropping a database that is not there raises SqlException, which is ignored so each
            // run starts empty.
            try { new SqlCommand("DROP DATABASE [" + name + "]", master).ExecuteNonQuery(); }
            catch (SqlException) { }
            new SqlCommand("CREATE DATABASE [" + name + "] COLLATE Japanese_CI_AS", master).ExecuteNonQuery();
        }
        // Set only after CREATE, so later connections open the new database.
        MdoConnection.InitialCatalog = name;
    }

    [Fact]
    public void TableIsCreatedWrittenAndReadInKeyOrderThroughMdoTable()
    {
        UseFreshDatabase("FineTestTable");
        ItemTable table = new ItemTable();
        Assert.Equal(1, table.Insert(20, "みかん"));
        Assert.Equal(1, table.Insert(10, "りんご"));
        Assert.Equal(1, table.Insert(30, "ぶどう"));

        Assert.Equal(new[] { "10:りんご" }, table.Read(table.EqCommandString, 10));
        // Substring(6) drops the statement's first six characters so that "SELECT TOP 1" takes
        // their place; the greater-than read from code 10 then yields only the nearest key, 20.
        Assert.Equal(new[] { "20:みかん" }, table.Read("SELECT TOP 1" + table.GtCommandString[0].Substring(6), 10));
        // Less-than results come back in descending key order: from 30, first 20 and then 10.
        Assert.Equal(new[] { "20:みかん", "10:りんご" }, table.Read(table.LtCommandString[0], 30));
        Assert.Equal(new[] { "30:ぶどう", "20:みかん", "10:りんご" }, table.Read(table.DescAllCommandString[0], 0));
        // Index 1 is ordered by name and then code, so the order follows the names under the
        // database's Japanese collation rather than the codes.
        Assert.Equal(new[] { "20:みかん", "10:りんご" }, table.Read(table.GeCommandString[1], 0, "みかん"));
        Assert.Equal(3, MdoTable.GetSelRecordCount(table.AscAllCommandString[0]));

        Assert.Equal(1, table.Update(10, "林檎"));
        Assert.Equal(1, table.Delete(30));
        // The second delete finds no row and returns 0, not an error.
        Assert.Equal(0, table.Delete(30));
        Assert.Equal(new[] { "10:林檎", "20:みかん" }, table.Read(table.AscAllCommandString[0], 0));

        SqlException e = Assert.Throws<SqlException>(() => table.Insert(10, "重複"));
        // 2627 is SQL Server's error number for a primary or unique key violation.
        Assert.Equal(2627, e.Number);
        Assert.StartsWith("Violation of PRIMARY KEY constraint", e.Message);
    }

    [Fact]
    public void BackupIsRestoredThroughSqlBackup()
    {
        UseFreshDatabase("FineTestBackup");
        ItemTable table = new ItemTable();
        table.Insert(10, "りんご");
        string folder = Path.Combine(Path.GetTempPath(), "FineTestBackup");
        Directory.CreateDirectory(folder);
        SqlBackup backup = new SqlBackup();
        var percents = new List<int>();
        bool completed = false;
        // Percent is sampled on each progress event; the last sample must be 100.
        backup.BackupPercentCompleteChanging += (s, e) => percents.Add(backup.Percent);
        backup.RestoreComplete += (s, e) => completed = true;

        backup.Backup(Server, "FineTestBackup", folder, false, User, Password);
        Assert.True(File.Exists(Path.Combine(folder, "FineTestBackup.bak")));
        Assert.Equal(100, percents[percents.Count - 1]);
        // Deleting after the backup makes the row's return prove that the restore took effect.
        table.Delete(10);
        backup.Restore(Server, "FineTestBackup", folder, false, User, Password);
        Assert.True(completed);
        Assert.Equal(new[] { "10:りんご" }, table.Read(table.AscAllCommandString[0], 0));
    }
}
