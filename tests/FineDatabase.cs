/*
 * Builds an empty company database for the tests that need SQL Server and points the program's
 * static connection at it. Create drops any database of the same name and creates it again. It
 * then adds each table through the program's own CreateTable calls, sets MdoConnection, resets
 * CompanySetting, and writes and reloads a SYSTEM record, so each caller starts from the same
 * data. Server, user and password come from environment variables, with fixed values used when
 * these are unset.
 */
using System;
using System.Data.SqlClient;
using FenviVan;
using Fine;
using Xunit;

// The program keeps its settings and connection in static classes: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh company database on the SQL Server stand-in (scripts/services.sh), made with the calls
/// NewDatabaseDialog makes: the database, the 15 tables, the SYSTEM record; MdoConnection then points at it.
/// </summary>
static class FineDatabase
{
    /// <summary>
    /// SqlClient reads "host,port" as a TCP port, taken from SQLSERVER_PORT or 1433 when that is
    /// unset.
    /// </summary>
    public static readonly string Server = "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433");
    public static readonly string User = Environment.GetEnvironmentVariable("SQLSERVER_USER") ?? "sa";
    public static readonly string Password = Environment.GetEnvironmentVariable("SQLSERVER_PASSWORD") ?? "Fine-sa-1";

    static string ConnectionString(string database)
    {
        // An empty database name connects to the login's default database, which is how Create
        // reaches the server before its own database exists.
        return new SqlConnectionStringBuilder { DataSource = Server, InitialCatalog = database, UserID = User, Password = Password }.ConnectionString;
    }

    public static void Create(string database)
    {
        // Pooled connections left over from earlier tests could still hold the old database open
        // and make the DROP fail.
        SqlConnection.ClearAllPools();
        using (SqlConnection connection = new SqlConnection(ConnectionString("")))
        {
            connection.Open();
            // The DROP fails when the database does not exist yet; that SqlException is ignored
            // and the create still runs.
            try { new SqlCommand("DROP DATABASE [" + database + "]", connection).ExecuteNonQuery(); } catch (SqlException) { }
            new SqlCommand("CREATE DATABASE [" + database + "] COLLATE Japanese_CI_AS", connection).ExecuteNonQuery();
        }
        using (SqlConnection connection = new SqlConnection(ConnectionString(database)))
        {
            connection.Open();
            SystemMst.CreateTable(connection, false);
            AccountMst.CreateTable(connection, false);
            KubunMst.CreateTable(connection, false);
            BankMst.CreateTable(connection, false);
            BranchMst.CreateTable(connection, false);
            TorisakiMst.CreateTable(connection, false);
            SitenMst.CreateTable(connection, false);
            HassosakiMst.CreateTable(connection, false);
            SyohinMst.CreateTable(connection, false);
            TokusyoMst.CreateTable(connection, false);
            CombineMst.CreateTable(connection, false);
            JhczanMst.CreateTable(connection, false);
            AzukariMst.CreateTable(connection, false);
            KikanDat.CreateTable(connection, false);
            HanbaiDat.CreateTable(connection, false);
        }
        // These are set before the SystemMst and LoadSystemRecord calls below, which take no
        // connection argument of their own.
        MdoConnection.DataSource = Server;
        MdoConnection.IntegratedSecurity = false;
        MdoConnection.InitialCatalog = database;
        MdoConnection.UserID = User;
        MdoConnection.Password = Password;
        CompanySetting.SetDefault();
        SYSTEMREC systemRec = new SYSTEMREC();
        systemRec.syskbn = "SAL7";
        systemRec.syamei = "テスト商事";
        systemRec.kisgap = 101;
        systemRec.kmtgap = 1231;
        systemRec.krdate = new DateTime(2023, 12, 31);
        systemRec.tndate1 = systemRec.tndate2 = systemRec.jhzhzk1 = systemRec.jhzhzk2 = systemRec.azzhzk = systemRec.krdate;
        // Date fields that are not in use get NullDate rather than a real date.
        systemRec.dmodate = systemRec.delhzk = MyApplication.NullDate;
        systemRec.delmon = 1;
        new SystemMst().InsertRecord(systemRec);
        // Reads the inserted record back into MyApplication, where later tests read SystemRec.
        MyApplication.LoadSystemRecord();
    }
}
