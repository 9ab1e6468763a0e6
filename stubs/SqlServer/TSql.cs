// Part of the SQL Server stand-in (see Program.cs): turns the T-SQL that the program sends into
// PostgreSQL. Only the shapes the program uses are translated (TOP, DELETE without FROM, the DDL
// options CLUSTERED/NONCLUSTERED and WITH NOCHECK, count(*), string + and LEN, LIKE under a
// case-insensitive collation, N'..' literals, [names], @parameters); the rest passes unchanged.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	static class TSql
	{
		const string Name = @"(\[(?:[^\]]|\]\])+\]|[\w$#@]+)";
		const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;
		public static readonly Regex CreateDatabase = new Regex(@"^\s*CREATE\s+DATABASE\s+" + Name + @"(\s+COLLATE\s+\w+)?\s*;?\s*$", Opt);
		public static readonly Regex DropDatabase = new Regex(@"^\s*DROP\s+DATABASE\s+" + Name + @"\s*;?\s*$", Opt);
		public static readonly Regex Backup = new Regex(@"^\s*BACKUP\s+DATABASE\s+" + Name + @"\s+TO\s+DISK\s*=\s*N?'((?:[^']|'')*)'", Opt);
		public static readonly Regex Restore = new Regex(@"^\s*RESTORE\s+DATABASE\s+" + Name + @"\s+FROM\s+DISK\s*=\s*N?'((?:[^']|'')*)'", Opt);
		public static readonly Regex Use = new Regex(@"^\s*USE\s+" + Name + @"\s*;?\s*$", Opt);

		/// <summary>A database name as written: [a]]b] gives a]b.</summary>
		public static string Unquote(string name)
		{
			return name.StartsWith("[") ? name.Substring(1, name.Length - 2).Replace("]]", "]") : name;
		}

		/// <summary>
		/// Translates one statement. The @names of the given parameters become $1..$n in order of
		/// first use; used receives the names in that order (parameters the text does not use are
		/// left out, since PostgreSQL cannot type an unused one). Other @names stay, and fail there.
		/// </summary>
		public static string Translate(string sql, ICollection<string> parameters, List<string> used)
		{
			// Mask the literals as \x01n\x02 so the rewrites below only see code.
			var literals = new List<string>();
			var code = new StringBuilder();
			for (int i = 0; i < sql.Length; i++)
			{
				char ch = sql[i];
				bool national = (ch == 'N' || ch == 'n') && i + 1 < sql.Length && sql[i + 1] == '\'' && (i == 0 || !IsWord(sql[i - 1]));
				if (ch == '\'' || national)
				{
					int start = national ? i + 1 : i, j = start + 1;
					while (j < sql.Length && !(sql[j] == '\'' && (j + 1 >= sql.Length || sql[j + 1] != '\''))) j += sql[j] == '\'' ? 2 : 1;
					literals.Add(sql.Substring(start, Math.Min(j + 1, sql.Length) - start));
					code.Append('\x01').Append(literals.Count - 1).Append('\x02');
					i = j;
				}
				else if (ch == '[')
				{
					int j = sql.IndexOf(']', i);
					if (j < 0) { code.Append(ch); continue; }
					code.Append('"').Append(sql.Substring(i + 1, j - i - 1).ToLowerInvariant().Replace("\"", "\"\"")).Append('"');
					i = j;
				}
				else if (ch == '@' && i + 1 < sql.Length && IsWord(sql[i + 1]))
				{
					int j = i + 1;
					while (j < sql.Length && IsWord(sql[j])) j++;
					string name = sql.Substring(i, j - i);
					int k = used.FindIndex(u => string.Equals(u, name, StringComparison.OrdinalIgnoreCase));
					if (k < 0 && parameters.Contains(name)) { used.Add(name); k = used.Count - 1; }
					code.Append(k < 0 ? name : "$" + (k + 1));
					i = j - 1;
				}
				else code.Append(ch);
			}

			string s = code.ToString();
			// SELECT TOP n ... -> SELECT ... LIMIT n
			Match top = Regex.Match(s, @"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*\(?\s*(\d+)\s*\)?\s+", Opt);
			if (top.Success)
			{
				s = top.Groups[1].Value + s.Substring(top.Length);
				s = s.TrimEnd().TrimEnd(';').TrimEnd() + " LIMIT " + top.Groups[2].Value;
			}
			s = Regex.Replace(s, @"^(\s*)DELETE\s+(?!FROM\b)", "$1DELETE FROM ", Opt);
			s = Regex.Replace(s, @"\bWITH\s+NOCHECK\s+", "", Opt);
			s = Regex.Replace(s, @"\b(PRIMARY\s+KEY|UNIQUE)\s+(NON)?CLUSTERED\b", "$1", Opt);
			s = Regex.Replace(s, @"\bCREATE\s+(UNIQUE\s+)?(NON)?CLUSTERED\s+INDEX\b", "CREATE $1INDEX", Opt);
			s = Regex.Replace(s, @"\bcount\s*\(\s*\*\s*\)", "count(*)::int", Opt);
			// Japanese_CI_AS compares without case, and LIKE has no escape character in T-SQL.
			s = Regex.Replace(s, @"\bLIKE\s+(\x01\d+\x02)(?!\s*ESCAPE)", "ILIKE $1 ESCAPE ''", Opt);
			// String concatenation: a + next to a literal joins strings.
			s = Regex.Replace(s, @"(\x01\d+\x02)\s*\+", "$1 ||");
			s = Regex.Replace(s, @"\+\s*(\x01\d+\x02)", "|| $1");
			s = Regex.Replace(s, @"\)\s*\+\s*(?=(LEFT|RIGHT|SUBSTRING|LTRIM|RTRIM|UPPER|LOWER)\s*\()", ") || ", Opt);
			// LEN ignores trailing blanks.
			for (Match m = Regex.Match(s, @"\bLEN\s*\(", Opt); m.Success; m = Regex.Match(s, @"\bLEN\s*\(", Opt))
			{
				int depth = 1, j = m.Index + m.Length;
				while (j < s.Length && depth > 0) { depth += s[j] == '(' ? 1 : s[j] == ')' ? -1 : 0; j++; }
				s = s.Substring(0, m.Index) + "length(rtrim(" + s.Substring(m.Index + m.Length, j - m.Index - m.Length) + ")" + s.Substring(j);
			}
			return Regex.Replace(s, @"\x01(\d+)\x02", m => literals[int.Parse(m.Groups[1].Value)]);
		}

		static bool IsWord(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';
		}

		/// <summary>The DONE token's command code for a statement (SELECT counts are not rows affected).</summary>
		public static int CommandCode(string sql)
		{
			Match m = Regex.Match(sql, @"^\s*(\w+)");
			switch (m.Groups[1].Value.ToUpperInvariant())
			{
				case "SELECT": return 0xC1;
				case "INSERT": return 0xC3;
				case "DELETE": return 0xC4;
				case "UPDATE": return 0xC5;
				default: return 0;
			}
		}
	}
}
