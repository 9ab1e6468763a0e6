// SQL Server stand-in: SQL Server cannot run here, so this small server takes its place. It speaks
// TDS (SQL Server's wire protocol, as the System.Data.SqlClient of Mono 6.8 uses it) on 127.0.0.1
// and hands every statement on to a local PostgreSQL through Npgsql, one PostgreSQL database per
// SQL Server database ("master" is PostgreSQL's maintenance database "postgres"). Logins are SQL
// authentication: the user name and password are PostgreSQL's own, checked by PostgreSQL.
// Settings (environment): SQLSERVER_PORT (TDS port, 1433; or the first argument), SQLSERVER_PGHOST
// (127.0.0.1), SQLSERVER_PGPORT (55432), SQLSERVER_PGBIN (folder of pg_dump/pg_restore, the newest
// /usr/lib/postgresql/*/bin), SQLSERVER_BACKUP_DIR (where a relative BACKUP .. TO DISK path goes).
// scripts/services.sh starts PostgreSQL and this program.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
	static class Program
	{
		public static readonly string PgHost = Setting("SQLSERVER_PGHOST", "127.0.0.1");
		public static readonly int PgPort = int.Parse(Setting("SQLSERVER_PGPORT", "55432"));
		public static readonly string PgBin = Setting("SQLSERVER_PGBIN",
			Directory.Exists("/usr/lib/postgresql") ? Directory.GetDirectories("/usr/lib/postgresql").OrderBy(d => d.Length).ThenBy(d => d).Last() + "/bin" : "/usr/bin");
		public static readonly string BackupFolder = Setting("SQLSERVER_BACKUP_DIR", Path.Combine(Path.GetTempPath(), "sqlserver-standin", "backup"));
		static readonly object logLock = new object();

		static string Setting(string name, string fallback)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? fallback : v;
		}

		public static void Log(string text)
		{
			lock (logLock) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + text);
		}

		static void Main(string[] args)
		{
			int port = int.Parse(args.Length > 0 ? args[0] : Setting("SQLSERVER_PORT", "1433"));
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Log("SQL Server stand-in on 127.0.0.1:" + port + ", PostgreSQL at " + PgHost + ":" + PgPort);
			for (short spid = 51; ; spid = (short)(spid == short.MaxValue ? 51 : spid + 1))
			{
				TcpClient client = listener.AcceptTcpClient();
				client.NoDelay = true;
				new Thread(new TdsSession(client, spid).Run) { IsBackground = true }.Start();
			}
		}
	}
}
