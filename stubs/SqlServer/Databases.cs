// Part of the SQL Server stand-in (see Program.cs): the statements on whole databases, which the
// stand-in carries out itself: CREATE DATABASE, DROP DATABASE, USE, and BACKUP DATABASE .. TO DISK /
// RESTORE DATABASE .. FROM DISK through pg_dump / pg_restore on that file, with SQL Server's
// "NN percent processed" progress messages.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerStandIn
{
	partial class TdsSession
	{
		/// <summary>Carries out a statement on a whole database; null when the statement is not one.</summary>
		bool? DatabaseCommand(string sql)
		{
			Match m;
			if ((m = TSql.CreateDatabase.Match(sql)).Success)
			{
				string name = TSql.Unquote(m.Groups[1].Value);
				new NpgsqlCommand("CREATE DATABASE " + Quote(PgName(name)), pg).ExecuteNonQuery();
				using (NpgsqlConnection c = Open(name)) CreateDomains(c, null);
				return true;
			}
			if ((m = TSql.DropDatabase.Match(sql)).Success)
			{
				string name = PgName(TSql.Unquote(m.Groups[1].Value));
				new NpgsqlCommand("DROP DATABASE " + Quote(name) + " WITH (FORCE)", pg).ExecuteNonQuery();
				Forget(name);
				return true;
			}
			if ((m = TSql.Use.Match(sql)).Success)
			{
				string name = TSql.Unquote(m.Groups[1].Value);
				NpgsqlConnection c = Open(name);
				pg.Dispose();
				pg = c;
				w.EnvChange(1, name, database);
				w.Message(5701, 0, "Changed database context to '" + name + "'.");
				database = name;
				return true;
			}
			if ((m = TSql.Backup.Match(sql)).Success) return BackupRestore(true, TSql.Unquote(m.Groups[1].Value), m.Groups[2].Value.Replace("''", "'"));
			if ((m = TSql.Restore.Match(sql)).Success) return BackupRestore(false, TSql.Unquote(m.Groups[1].Value), m.Groups[2].Value.Replace("''", "'"));
			return null;
		}

		static string Quote(string identifier)
		{
			return "\"" + identifier.Replace("\"", "\"\"") + "\"";
		}

		static void Forget(string pgDatabase)
		{
			foreach (var key in columnTypes.Keys.Where(k => k.Item1 == pgDatabase).ToList()) columnTypes.TryRemove(key, out _);
		}

		/// <summary>
		/// BACKUP writes the database to the file with pg_dump (custom format); RESTORE replaces the
		/// database with the file's content through pg_restore. A relative path is taken in the
		/// server's backup folder, like SQL Server's default backup directory. Progress goes out as
		/// INFO messages while the tool runs.
		/// </summary>
		bool BackupRestore(bool backup, string name, string path)
		{
			string verb = backup ? "BACKUP" : "RESTORE";
			string file = path.Replace('\\', '/');
			if (!Path.IsPathRooted(file)) file = Path.Combine(Program.BackupFolder, file);
			string pgName = PgName(name);
			var watch = Stopwatch.StartNew();
			int total;
			if (backup)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
				using (NpgsqlConnection c = Open(name))
					total = Convert.ToInt32(new NpgsqlCommand("SELECT count(*) FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind = 'r' AND n.nspname NOT IN ('pg_catalog', 'information_schema')", c).ExecuteScalar());
			}
			else
			{
				if (!File.Exists(file))
				{
					w.Message(3201, 16, "Cannot open backup device '" + file + "'. Operating system error 2(The system cannot find the file specified.).");
					w.Message(3013, 16, "RESTORE DATABASE is terminating abnormally.");
					return false;
				}
				string list = Tool("pg_restore", "-l \"" + file + "\"", null, out int listExit);
				if (listExit != 0)
				{
					w.Message(3241, 16, "The media family on device '" + file + "' is incorrectly formed. " + list.Trim());
					w.Message(3013, 16, "RESTORE DATABASE is terminating abnormally.");
					return false;
				}
				total = list.Split('\n').Count(l => l.Length > 0 && !l.StartsWith(";"));
				new NpgsqlCommand("DROP DATABASE IF EXISTS " + Quote(pgName) + " WITH (FORCE)", pg).ExecuteNonQuery();
				new NpgsqlCommand("CREATE DATABASE " + Quote(pgName), pg).ExecuteNonQuery();
				Forget(pgName);
			}

			int done = 0, percent = 0;
			string args = backup
				? "-Fc -v -f \"" + file + "\" " + Connect(pgName)
				: "-v --no-owner " + Connect(pgName) + " \"" + file + "\"";
			string errors = Tool(backup ? "pg_dump" : "pg_restore", args, line =>
			{
				if (!Regex.IsMatch(line, backup ? "dumping contents of table" : "(creating|processing data|executing) ")) return;
				int now = Math.Min(99, ++done * 100 / Math.Max(total, 1));
				if (now <= percent) return;
				percent = now;
				Progress(percent);
			}, out int exit);
			if (exit != 0)
			{
				w.Message(backup ? 3201 : 3013, 16, errors.Trim());
				w.Message(3013, 16, verb + " DATABASE is terminating abnormally.");
				return false;
			}
			Progress(100);
			w.Message(3014, 0, verb + " DATABASE successfully processed " + total + " tables in " + watch.Elapsed.TotalSeconds.ToString("0.000") + " seconds.");
			return true;
		}

		/// <summary>SQL Server's STATS message, which FenviVan.SqlBackup reads the figure from.</summary>
		void Progress(int percent)
		{
			w.Message(3211, 0, percent + " パーセント処理しました。");
			w.Send(eom: false);
		}

		string Connect(string pgName)
		{
			return "-h " + Program.PgHost + " -p " + Program.PgPort + " -U \"" + user + "\" -d \"" + pgName + "\"";
		}

		/// <summary>Runs pg_dump or pg_restore with this login's password; each line of its error output goes to onLine. Returns standard output, or the error output when it fails.</summary>
		string Tool(string tool, string args, Action<string> onLine, out int exit)
		{
			var info = new ProcessStartInfo(Path.Combine(Program.PgBin, tool), args)
			{
				RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
			};
			info.Environment["PGPASSWORD"] = password;
			using (Process p = Process.Start(info))
			{
				var output = p.StandardOutput.ReadToEndAsync();
				var errors = new System.Text.StringBuilder();
				for (string line; (line = p.StandardError.ReadLine()) != null;)
				{
					errors.AppendLine(line);
					onLine?.Invoke(line);
				}
				p.WaitForExit();
				exit = p.ExitCode;
				if (exit == 0) return output.Result;
				string failed = string.Join("\n", errors.ToString().Split('\n').Where(l => l.Contains("error") || l.Contains("FATAL")));
				return failed != "" ? failed : errors.ToString();
			}
		}
	}
}
