// Part of the SQL Server stand-in (see Program.cs): one client connection. Reads TDS requests
// (PRELOGIN, LOGIN7, SQL batch, RPC sp_executesql, transaction manager, attention) and runs
// them on this connection's own PostgreSQL session.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
	partial class TdsSession
	{
		/// <summary>Declared type names (tinyint, smalldatetime, ...) of table columns, by database, table OID and column number.</summary>
		static readonly ConcurrentDictionary<(string, uint), Dictionary<short, string>> columnTypes = new ConcurrentDictionary<(string, uint), Dictionary<short, string>>();

		readonly TcpClient client;
		readonly NetworkStream stream;
		readonly TdsWriter w;
		readonly short spid;
		string user, password, loginDatabase, database;
		NpgsqlConnection pg;
		NpgsqlTransaction tran;
		long tranId;

		public TdsSession(TcpClient client, short spid)
		{
			this.client = client;
			this.spid = spid;
			stream = client.GetStream();
			w = new TdsWriter(stream, spid);
		}

		public void Run()
		{
			try
			{
				while (true)
				{
					byte type, status;
					byte[] data = ReadMessage(out type, out status);
					if (data == null) break;
					// Both reset bits lead to the same ResetConnection, which always rolls back an
					// open transaction. SQL Server keeps the transaction when only
					// RESETCONNECTIONSKIPTRAN (0x10) is set. Its reset also restores session
					// settings, which here happens only through a new PostgreSQL session when the
					// database changed or the session has dropped.
					if ((status & 0x18) != 0) ResetConnection();
					switch (type)
					{
						case 0x12: PreLogin(); break;
						case 0x10: if (!Login(data)) return; break;
						case 0x01: Batch(data); break;
						case 0x03: Rpc(data); break;
						case 0x0E: TransactionManager(data); break;
						// An attention is only answered with DONE_ATTN. Each request runs to its
						// end before the next message is read, so nothing is left to stop, whereas
						// SQL Server cancels the running batch.
						case 0x06: w.Done(TdsWriter.TOKEN_DONE, TdsWriter.DONE_ATTN, 0, 0); w.Send(); break;
						default: throw new InvalidDataException("TDS packet type " + type + " is not supported");
					}
				}
			}
			catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
			{
			}
			catch (Exception e)
			{
				Program.Log("spid " + spid + ": " + e);
			}
			finally
			{
				pg?.Dispose();
				client.Dispose();
			}
		}

		/// <summary>Reads one message (all its packets). Null at end of stream.</summary>
		byte[] ReadMessage(out byte type, out byte status)
		{
			var data = new MemoryStream();
			byte[] header = new byte[8];
			type = status = 0;
			bool first = true;
			while (true)
			{
				if (!ReadFully(header, 8)) return null;
				if (first) { type = header[0]; status = header[1]; first = false; }
				byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
				if (!ReadFully(body, body.Length)) return null;
				data.Write(body, 0, body.Length);
				if ((header[1] & 1) != 0) return data.ToArray();
			}
		}

		bool ReadFully(byte[] b, int n)
		{
			for (int got = 0, r; got < n; got += r)
				if ((r = stream.Read(b, got, n - got)) == 0) return false;
			return true;
		}

		void PreLogin()
		{
			// VERSION, ENCRYPTION = NOT_SUP (so the login comes in clear text), INSTOPT, MARS off
			w.U8(0); w.U16BE(21); w.U16BE(6);
			w.U8(1); w.U16BE(27); w.U16BE(1);
			w.U8(2); w.U16BE(28); w.U16BE(1);
			w.U8(4); w.U16BE(29); w.U16BE(1);
			w.U8(0xFF);
			w.Bytes(new byte[] { 15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 });
			w.Send();
		}

		bool Login(byte[] d)
		{
			string Str(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
			int packetSize = BitConverter.ToInt32(d, 8);
			if (packetSize >= 512 && packetSize <= 32767) w.PacketSize = packetSize;
			user = Str(40);
			byte[] pw = new byte[BitConverter.ToUInt16(d, 46) * 2];
			for (int i = 0; i < pw.Length; i++)
			{
				int b = d[BitConverter.ToUInt16(d, 44) + i] ^ 0xA5;
				pw[i] = (byte)((b << 4) | (b >> 4));
			}
			password = Encoding.Unicode.GetString(pw);
			loginDatabase = Str(68);
			// An empty database name means master here. SQL Server uses the login's own default
			// database, which need not be master.
			if (loginDatabase == "") loginDatabase = "master";
			// Integrated authentication (the fIntSecurity bit of OptionFlags2) is always refused,
			// whereas SQL Server accepts Windows logins when it is set up for them.
			if ((d[25] & 0x80) != 0)
			{
				w.Message(18452, 14, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.");
				w.Done(TdsWriter.TOKEN_DONE, TdsWriter.DONE_ERROR, 0, 0);
				w.Send();
				return false;
			}
			try
			{
				pg = Open(loginDatabase);
			}
			catch (PostgresException e)
			{
				if (e.SqlState == "3D000") w.Message(4060, 11, "Cannot open database \"" + loginDatabase + "\" requested by the login. The login failed.");
				w.Message(18456, 14, "Login failed for user '" + user + "'. (" + e.MessageText + ")");
				w.Done(TdsWriter.TOKEN_DONE, TdsWriter.DONE_ERROR, 0, 0);
				w.Send();
				return false;
			}
			database = loginDatabase;
			w.EnvChange(1, database, "master");
			w.EnvChange(7, TdsWriter.Collation, new byte[0]);
			w.EnvChange(4, w.PacketSize.ToString(), "4096");
			w.LoginAck();
			w.Done(TdsWriter.TOKEN_DONE, 0, 0, 0);
			w.Send();
			Program.Log("spid " + spid + ": login " + user + " to " + database);
			return true;
		}

		/// <summary>A PostgreSQL session for the SQL Server database (master is PostgreSQL's postgres), as the logged-in user.</summary>
		NpgsqlConnection Open(string sqlDatabase)
		{
			var b = new NpgsqlConnectionStringBuilder
			{
				Host = Program.PgHost, Port = Program.PgPort, Username = user, Password = password,
				Database = PgName(sqlDatabase), Pooling = false, IncludeErrorDetail = true,
				ServerCompatibilityMode = ServerCompatibilityMode.NoTypeLoading, ApplicationName = "sqlserver-standin",
			};
			var c = new NpgsqlConnection(b.ConnectionString);
			c.Open();
			return c;
		}

		static string PgName(string sqlDatabase)
		{
			return string.Equals(sqlDatabase, "master", StringComparison.OrdinalIgnoreCase) ? "postgres" : sqlDatabase.ToLowerInvariant();
		}

		/// <summary>A pooled connection taken again: back to the login database, no open transaction, a live session.</summary>
		void ResetConnection()
		{
			if (tran != null) { try { tran.Rollback(); } catch (Exception) { } tran = null; }
			if (pg.FullState != ConnectionState.Open || database != loginDatabase)
			{
				pg.Dispose();
				pg = Open(loginDatabase);
				if (database != loginDatabase) w.EnvChange(1, loginDatabase, database);
				database = loginDatabase;
			}
		}

		static int SkipAllHeaders(byte[] d)
		{
			return BitConverter.ToInt32(d, 0);
		}

		void Batch(byte[] d)
		{
			int at = SkipAllHeaders(d);
			string sql = Encoding.Unicode.GetString(d, at, d.Length - at);
			Execute(sql, new List<KeyValuePair<string, object>>(), false);
			w.Send();
		}

		void Rpc(byte[] d)
		{
			var c = new Cursor(d, SkipAllHeaders(d));
			int nameLength = c.U16();
			string proc = nameLength == 0xFFFF ? (c.U16() == 10 ? "sp_executesql" : "?") : c.Str(nameLength);
			c.U16();   // option flags
			var args = new List<KeyValuePair<string, object>>();
			while (c.Pos < d.Length && d[c.Pos] != 0xFF && d[c.Pos] != 0x80)
			{
				string name = c.Str(c.U8());
				c.U8();    // status flags
				args.Add(new KeyValuePair<string, object>(name, c.Value()));
			}
			// Only sp_executesql, given by name or by its procedure ID 10, is run. Any other
			// procedure gives error 2812, though SQL Server would run it if it exists.
			if (!proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
			{
				w.Message(2812, 16, "Could not find stored procedure '" + proc + "'.");
				w.Done(TdsWriter.TOKEN_DONEPROC, TdsWriter.DONE_ERROR, 0, 0);
			}
			else
			{
				// The second argument, sp_executesql's parameter declaration list, is skipped, so
				// parameters get no declared types and PostgreSQL infers them from their place in
				// the statement. Output parameters send back no values, unlike SQL Server, which
				// returns them in RETURNVALUE tokens.
				Execute(Convert.ToString(args[0].Value), args.Skip(2).ToList(), true);
			}
			w.Send();
		}

		void TransactionManager(byte[] d)
		{
			var c = new Cursor(d, SkipAllHeaders(d));
			int request = c.U16();
			byte[] descriptor = BitConverter.GetBytes(tranId);
			try
			{
				if (pg.FullState != ConnectionState.Open) { pg.Dispose(); pg = Open(database); }
				// Only begin (5), commit (7) and rollback (8) requests are handled. SQL Server
				// also handles others, such as save and promote, which here end in error 40000.
				if (request == 5)
				{
					int level = c.U8();
					tran = pg.BeginTransaction(level == 1 ? IsolationLevel.ReadUncommitted : level == 3 ? IsolationLevel.RepeatableRead
						: level == 4 ? IsolationLevel.Serializable : level == 5 ? IsolationLevel.Snapshot : IsolationLevel.ReadCommitted);
					tranId++;
					w.EnvChange(8, BitConverter.GetBytes(tranId), new byte[0]);
				}
				else if ((request == 7 || request == 8) && tran != null)
				{
					if (request == 7) tran.Commit(); else tran.Rollback();
					tran = null;
					w.EnvChange(request == 7 ? 9 : 10, new byte[0], descriptor);
				}
				else
				{
					w.Message(request == 7 || request == 8 ? 3902 : 40000, 16, request == 7 || request == 8
						? "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION." : "Transaction manager request " + request + " is not supported.");
					w.Done(TdsWriter.TOKEN_DONE, TdsWriter.DONE_ERROR, 0, 0);
					w.Send();
					return;
				}
				w.Done(TdsWriter.TOKEN_DONE, 0, 0, 0);
			}
			catch (NpgsqlException e)
			{
				tran = null;
				Error(e);
				w.Done(TdsWriter.TOKEN_DONE, TdsWriter.DONE_ERROR, 0, 0);
			}
			w.Send();
		}

		/// <summary>Runs one request's text and writes its tokens, ending with DONE (batch) or RETURNSTATUS + DONEPROC (RPC).</summary>
		void Execute(string sql, List<KeyValuePair<string, object>> args, bool rpc)
		{
			Program.Log("spid " + spid + " [" + database + "]: " + sql.Trim());
			bool ok;
			try
			{
				if (pg.FullState != ConnectionState.Open) { pg.Dispose(); pg = Open(database); }
				try
				{
					ok = DatabaseCommand(sql) ?? RunSql(sql, args, rpc);
				}
				catch (NpgsqlException) when (pg.FullState != ConnectionState.Open && tran == null)
				{
					// The PostgreSQL session was ended under an idle connection (DROP or RESTORE
					// of its database, a server restart): once more on a new session.
					pg.Dispose();
					pg = Open(database);
					ok = DatabaseCommand(sql) ?? RunSql(sql, args, rpc);
				}
			}
			catch (NpgsqlException e)
			{
				Error(e);
				ok = false;
			}
			catch (Exception e) when (!(e is IOException))
			{
				Program.Log("spid " + spid + ": " + e);
				w.Message(50000, 16, e.Message);
				ok = false;
			}
			ushort status = (ushort)((ok ? 0 : TdsWriter.DONE_ERROR) | (tran != null ? TdsWriter.DONE_INXACT : 0));
			if (rpc)
			{
				w.ReturnStatus(ok ? 0 : -6);
				w.Done(TdsWriter.TOKEN_DONEPROC, status, 0, 0);
			}
			else
			{
				w.Done(TdsWriter.TOKEN_DONE, status, 0, 0);
			}
		}

		/// <summary>Hands the statement to PostgreSQL and writes its result sets and row counts (each followed by DONE/DONEINPROC with DONE_MORE).</summary>
		bool RunSql(string sql, List<KeyValuePair<string, object>> args, bool rpc)
		{
			var used = new List<string>();
			string pgSql = TSql.Translate(sql, new HashSet<string>(args.Select(a => a.Key), StringComparer.OrdinalIgnoreCase), used);
			var cmd = new NpgsqlCommand(pgSql, pg, tran) { CommandTimeout = 0 };
			foreach (string name in used)
			{
				object v = args.First(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
				// Values go as text of unknown type, so PostgreSQL types them from where they stand.
				cmd.Parameters.Add(v is byte[]
					? new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Bytea, Value = v }
					: new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = v == null ? DBNull.Value : ToText(v) });
			}
			if (CreateTable.IsMatch(pgSql)) CreateDomains(pg, tran);

			var results = new List<(List<Npgsql.Schema.NpgsqlDbColumn>, List<object[]>)>();
			int affected;
			if (tran != null) tran.Save("stmt");
			try
			{
				using (var r = cmd.ExecuteReader())
				{
					do
					{
						if (r.FieldCount == 0) continue;
						var rows = new List<object[]>();
						while (r.Read())
						{
							object[] row = new object[r.FieldCount];
							r.GetValues(row);
							rows.Add(row);
						}
						results.Add((r.GetColumnSchema().ToList(), rows));
					} while (r.NextResult());
					affected = r.RecordsAffected;
				}
				if (tran != null) tran.Release("stmt");
			}
			catch (PostgresException e) when (pg.FullState == ConnectionState.Open)
			{
				if (tran != null) tran.Rollback("stmt");
				Error(e);
				return false;
			}

			byte done = rpc ? TdsWriter.TOKEN_DONEINPROC : TdsWriter.TOKEN_DONE;
			foreach (var (schema, rows) in results)
			{
				TdsColumn[] cols = Describe(schema, rows);
				w.ColMetadata(cols);
				foreach (object[] row in rows) w.Row(cols, row);
				w.Done(done, TdsWriter.DONE_MORE | TdsWriter.DONE_COUNT, 0xC1, rows.Count);
			}
			if (results.Count == 0 && affected >= 0)
				w.Done(done, TdsWriter.DONE_MORE | TdsWriter.DONE_COUNT, TSql.CommandCode(sql), affected);
			return true;
		}

		static readonly System.Text.RegularExpressions.Regex CreateTable = new System.Text.RegularExpressions.Regex(@"^\s*CREATE\s+TABLE\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

		/// <summary>tinyint and smalldatetime, which PostgreSQL lacks, as domains: the column keeps its SQL Server type name in the catalog.</summary>
		static void CreateDomains(NpgsqlConnection c, NpgsqlTransaction t)
		{
			new NpgsqlCommand(@"DO $$ BEGIN
IF to_regtype('tinyint') IS NULL THEN CREATE DOMAIN tinyint AS smallint CHECK (VALUE BETWEEN 0 AND 255); END IF;
IF to_regtype('smalldatetime') IS NULL THEN CREATE DOMAIN smalldatetime AS timestamp(0); END IF;
END $$", c, t).ExecuteNonQuery();
		}

		static string ToText(object v)
		{
			switch (v)
			{
				case DateTime d: return d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
				case bool b: return b ? "1" : "0";
				case double f: return f.ToString("R", CultureInfo.InvariantCulture);
				default: return Convert.ToString(v, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>The SQL Server type of each result column: from the declared type of a table column, else from the PostgreSQL type.</summary>
		TdsColumn[] Describe(List<Npgsql.Schema.NpgsqlDbColumn> schema, List<object[]> rows)
		{
			string db = PgName(database);
			var missing = schema.Where(s => s.TableOID != 0 && !columnTypes.ContainsKey((db, s.TableOID))).Select(s => (long)s.TableOID).Distinct().ToArray();
			if (missing.Length > 0)
			{
				var cmd = new NpgsqlCommand("SELECT a.attrelid::bigint, a.attnum, t.typname::text FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid WHERE a.attrelid::bigint = ANY($1) AND a.attnum > 0", pg, tran);
				cmd.Parameters.Add(new NpgsqlParameter { Value = missing });
				var found = missing.ToDictionary(m => (uint)m, m => new Dictionary<short, string>());
				using (var r = cmd.ExecuteReader())
					while (r.Read()) found[(uint)r.GetInt64(0)][r.GetInt16(1)] = r.GetString(2);
				foreach (var f in found) columnTypes[(db, f.Key)] = f.Value;
			}

			var cols = new TdsColumn[schema.Count];
			for (int i = 0; i < schema.Count; i++)
			{
				var s = schema[i];
				string declared = null;
				if (s.TableOID != 0 && columnTypes.TryGetValue((db, s.TableOID), out var types)) types.TryGetValue((short)(s.ColumnAttributeNumber ?? 0), out declared);
				var c = cols[i] = new TdsColumn { Name = s.ColumnName ?? "" };
				switch (s.TypeOID)
				{
					case 21: Set(c, TdsWriter.INTN, declared == "tinyint" ? 1 : 2); break;
					case 23: Set(c, TdsWriter.INTN, 4); break;
					case 20: case 26: Set(c, TdsWriter.INTN, 8); break;
					case 16: Set(c, TdsWriter.BITN, 1); break;
					case 700: case 701: Set(c, TdsWriter.FLTN, 8); break;
					case 1700:
						int scale = s.NumericScale ?? rows.Select(r => r[i] is decimal m ? (decimal.GetBits(m)[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max();
						c.Precision = (byte)(s.NumericPrecision ?? 38);
						c.Scale = (byte)scale;
						Set(c, TdsWriter.DECIMALN, TdsWriter.DecimalLength(c.Precision));
						break;
					case 1114: case 1184: case 1082:
						Set(c, TdsWriter.DATETIMN, declared == "smalldatetime" ? 4 : 8); break;
					case 1043: case 1042: case 25: case 19: case 18:
						int size = s.ColumnSize > 0 && s.ColumnSize <= 8000 ? s.ColumnSize.Value : 8000;
						Set(c, s.TypeOID == 1042 ? TdsWriter.BIGCHAR : TdsWriter.BIGVARCHAR, size); break;
					case 17: Set(c, TdsWriter.BIGVARBINARY, 8000); break;
					default: Set(c, TdsWriter.NVARCHAR, 8000); break;
				}
			}
			return cols;
		}

		static void Set(TdsColumn c, byte type, int length)
		{
			c.Type = type;
			c.Length = length;
		}

		static readonly Dictionary<string, int> errorNumbers = new Dictionary<string, int>
		{
			{ "42P01", 208 }, { "42703", 207 }, { "42601", 102 }, { "23502", 515 }, { "22001", 8152 },
			{ "22003", 8115 }, { "42P04", 1801 }, { "3D000", 911 }, { "28P01", 18456 }, { "23505", 2627 },
		};

		/// <summary>A PostgreSQL error as a TDS ERROR with its message; a duplicate key as SQL Server's own error 2627 (or 2601 for a unique index).</summary>
		void Error(NpgsqlException e)
		{
			var pe = e as PostgresException;
			string text = pe?.MessageText ?? e.Message;
			int number = pe != null && errorNumbers.TryGetValue(pe.SqlState, out int n) ? n : 50000;
			if (pe?.SqlState == "23505")
			{
				string kind = null;
				try
				{
					var cmd = new NpgsqlCommand("SELECT c.contype::text FROM pg_constraint c JOIN pg_class t ON t.oid = c.conrelid WHERE c.conname = $1 AND t.relname = $2", pg, tran);
					cmd.Parameters.Add(new NpgsqlParameter { Value = pe.ConstraintName ?? "" });
					cmd.Parameters.Add(new NpgsqlParameter { Value = pe.TableName ?? "" });
					kind = cmd.ExecuteScalar() as string;
				}
				catch (NpgsqlException) { }
				int at = (pe.Detail ?? "").IndexOf(")=(");
				string key = at < 0 ? "" : " The duplicate key value is " + pe.Detail.Substring(at + 2, pe.Detail.LastIndexOf(')') - at - 1) + ".";
				if (kind == "p" || kind == "u")
				{
					text = "Violation of " + (kind == "p" ? "PRIMARY KEY" : "UNIQUE KEY") + " constraint '" + pe.ConstraintName + "'. Cannot insert duplicate key in object 'dbo." + pe.TableName + "'." + key;
				}
				else
				{
					number = 2601;
					text = "Cannot insert duplicate key row in object 'dbo." + pe.TableName + "' with unique index '" + pe.ConstraintName + "'." + key;
				}
			}
			Program.Log("spid " + spid + ": error " + number + ": " + text);
			// Every error goes out at severity 16, while SQL Server gives some of these numbers
			// other levels, for example 15 for the syntax error 102 and 14 for the login failure
			// 18456.
			w.Message(number, 16, text);
			if (number == 2627 || number == 2601) w.Message(3621, 0, "The statement has been terminated.");
		}

		/// <summary>Reads RPC parameter values (TYPE_INFO then the value) as the client sends them.</summary>
		class Cursor
		{
			readonly byte[] d;
			public int Pos;
			public Cursor(byte[] d, int pos) { this.d = d; Pos = pos; }
			public int U8() { return d[Pos++]; }
			public int U16() { Pos += 2; return BitConverter.ToUInt16(d, Pos - 2); }
			public int I32() { Pos += 4; return BitConverter.ToInt32(d, Pos - 4); }
			public byte[] Bytes(int n) { byte[] b = new byte[n]; Array.Copy(d, Pos, b, 0, n); Pos += n; return b; }
			public string Str(int chars) { Pos += chars * 2; return Encoding.Unicode.GetString(d, Pos - chars * 2, chars * 2); }

			public object Value()
			{
				int type = U8();
				switch (type)
				{
					case 0x30: case 0x32: return Fixed(type, 1);
					case 0x34: return Fixed(type, 2);
					case 0x38: case 0x3A: case 0x3B: return Fixed(type, 4);
					case 0x7F: case 0x3D: case 0x3E: return Fixed(type, 8);
					case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24:
					{
						U8();
						int len = U8();
						return len == 0 ? null : Fixed(type, len);
					}
					case 0x6A: case 0x6C:
					{
						U8();
						U8();
						int scale = U8(), len = U8();
						if (len == 0) return null;
						bool positive = U8() == 1;
						var m = new BigInteger(Bytes(len - 1), isUnsigned: true);
						string digits = m.ToString().PadLeft(scale + 1, '0');
						return (positive ? "" : "-") + (scale == 0 ? digits : digits.Substring(0, digits.Length - scale) + "." + digits.Substring(digits.Length - scale));
					}
					case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
					{
						int max = U16();
						if (type == 0xE7 || type == 0xEF || type == 0xA7 || type == 0xAF) Bytes(5);
						byte[] b;
						if (max == 0xFFFF)
						{
							// PLP: total length, then chunks until a zero-length one
							long total = BitConverter.ToInt64(d, Pos);
							Pos += 8;
							if (total == -1) return null;
							var ms = new MemoryStream();
							for (int n; (n = I32()) != 0;) ms.Write(Bytes(n), 0, n);
							b = ms.ToArray();
						}
						else
						{
							int len = U16();
							if (len == 0xFFFF) return null;
							b = Bytes(len);
						}
						return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(b) : type == 0xA7 || type == 0xAF ? TdsWriter.Cp932.GetString(b) : (object)b;
					}
					case 0x28: case 0x2A:
					{
						int scale = type == 0x2A ? U8() : 0;
						int len = U8();
						if (len == 0) return null;
						long time = 0;
						for (int i = 0; i < len - 3; i++) time |= (long)U8() << (8 * i);
						int days = U8() | (U8() << 8) | (U8() << 16);
						return new DateTime(1, 1, 1).AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale));
					}
					default: throw new InvalidDataException("parameter type 0x" + type.ToString("X2") + " is not supported");
				}
			}

			object Fixed(int type, int len)
			{
				byte[] b = Bytes(len);
				switch (type)
				{
					case 0x24: return new Guid(b);
					case 0x32: case 0x68: return b[0] != 0;
					case 0x3B: return BitConverter.ToSingle(b, 0);
					case 0x3E: return BitConverter.ToDouble(b, 0);
					case 0x6D: return len == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
					case 0x3A: case 0x3D: case 0x6F:
						return len == 4
							? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
							: new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3));
					default:
						return len == 1 ? b[0] : len == 2 ? BitConverter.ToInt16(b, 0) : len == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
				}
			}
		}
	}
}
