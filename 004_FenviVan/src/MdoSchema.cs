/*
 * Holds a table definition that is built up with AddColumn, AddPrimaryKey, AddIndex and
 * AddIndexField, and turns it into SQL text. CreateUpdateCommandString builds the INSERT, UPDATE,
 * DELETE and single-row SELECT strings. CreateSelectCommandString builds ordered range SELECTs for
 * each key. CreateTable issues CREATE TABLE, the primary key and each index on a given connection.
 * All of these read the same column, key and index lists, so the table name and every column and
 * key must be added before any Create method is called. SetDataTableColumns maps the same columns
 * onto a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace FenviVan
{
	public class MdoSchema
	{
		private string tableName;
		/// <summary>
		/// Columns in the order added. That order sets the column order of CREATE TABLE, of the
		/// INSERT field and VALUES lists, and of the UPDATE SET list.
		/// </summary>
		private List<Column> columnList = new List<Column>();
		/// <summary>
		/// Used as the constraint name in CreateTable, and stays empty unless set.
		/// </summary>
		private string primaryKeyName = "";
		/// <summary>
		/// CreateTable replaces an empty value with NONCLUSTERED and keeps that replacement here.
		/// </summary>
		private string primaryKeyOption = "";
		/// <summary>
		/// Key columns in order. They form the WHERE clause of the UPDATE, DELETE and equality
		/// SELECT, and they are key set 0 in CreateSelectCommandString.
		/// </summary>
		private List<KeyField> primaryKeyList = new List<KeyField>();
		/// <summary>
		/// Index definitions in the order added; the n-th index becomes key set n in
		/// CreateSelectCommandString.
		/// </summary>
		private List<Index> indexList = new List<Index>();

		private class Column
		{
			public string ColumnName;
			public string ColumnType;
			/// <summary>
			/// Text placed after the type in CREATE TABLE in place of NOT NULL. A value of
			/// IDENTITY, in any letter case, also keeps the column out of the INSERT and UPDATE
			/// strings.
			/// </summary>
			public string Option;
		}

		private class KeyField
		{
			public string ColumnName;
			/// <summary>
			/// Appended after the column name in the primary key or index column list.
			/// </summary>
			public string Option;
		}

		private class Index
		{
			public string IndexName;
			/// <summary>
			/// Keyword placed between CREATE and INDEX. CreateTable substitutes NONCLUSTERED when
			/// it is empty or null.
			/// </summary>
			public string IndexOption;
			public List<KeyField> IndexFieldList = new List<KeyField>();
		}

		/// <summary>
		/// These four strings stay null until CreateUpdateCommandString runs.
		/// </summary>
		private string insertCommandString;
		private string updateCommandString;
		private string deleteCommandString;
		private string eqCommandString;

		public string TableName
		{
			set
			{
				this.tableName = value;
			}
		}

		public string PrimaryKeyName
		{
			set
			{
				this.primaryKeyName = value;
			}
		}

		public string PrimaryKeyOption
		{
			set
			{
				this.primaryKeyOption = value;
			}
		}

		public string InsertCommandString
		{
			get
			{
				return this.insertCommandString;
			}
		}

		public string UpdateCommandString
		{
			get
			{
				return this.updateCommandString;
			}
		}

		public string DeleteCommandString
		{
			get
			{
				return this.deleteCommandString;
			}
		}

		public string EqCommandString
		{
			get
			{
				return this.eqCommandString;
			}
		}

		public void AddColumn(string columnName, string columnType, string option = null)
		{
			Column col = new Column();
			col.ColumnName = columnName;
			col.ColumnType = columnType;
			col.Option = option;
			this.columnList.Add(col);
		}

		public void AddPrimaryKey(string columnName, string option = null)
		{
			KeyField field = new KeyField();
			field.ColumnName = columnName;
			field.Option = option;
			this.primaryKeyList.Add(field);
		}

		public void AddIndex(string indexName, string indexOption = null)
		{
			Index index = new Index();
			index.IndexName = indexName;
			index.IndexOption = indexOption;
			this.indexList.Add(index);
		}

		/// <summary>
		/// Attaches the column to the most recently added index, so it must follow the matching
		/// AddIndex call. With no index added yet, the column is dropped.
		/// </summary>
		public void AddIndexField(string columnName, string option = null)
		{
			KeyField field = new KeyField();
			field.ColumnName = columnName;
			field.Option = option;

			if (this.indexList.Count > 0)
			{
				Index index = this.indexList[this.indexList.Count - 1];
				index.IndexFieldList.Add(field);
			}
		}

		/// <summary>
		/// Adds one DataTable column per schema column, in order, typed by GetDotNetColumnType.
		/// Types it does not match, such as numeric or an upper-case INT, become object columns.
		/// </summary>
		public void SetDataTableColumns(DataTable dt)
		{
			foreach (Column col in this.columnList)
			{
				Type t = this.GetDotNetColumnType(col.ColumnType);
				if (t == null) t = typeof(object);
				dt.Columns.Add(col.ColumnName, t);
			}
		}

		public void CreateUpdateCommandString()
		{
			bool fFirst = true;
			StringBuilder field = new StringBuilder();
			StringBuilder value = new StringBuilder();

			for (int i = 0; i < this.columnList.Count; i++)
			{
				// Identity columns are left out of the insert list. A plain column's null Option
				// compares as unequal to IDENTITY, so that column is kept.
				if (string.Compare(this.columnList[i].Option, "IDENTITY", true) == 0)
				{
					continue;
				}
				field.Append((fFirst ? " (" : ", "));
				field.Append(this.columnList[i].ColumnName);
				fFirst = false;
			}

			fFirst = true;
			// Second pass over the same columns with the same skip rule, so each @parameter lines
			// up with the field in the same position.
			for (int i = 0; i < this.columnList.Count; i++)
			{
				if (string.Compare(this.columnList[i].Option, "IDENTITY", true) == 0)
				{
					continue;
				}
				value.Append((fFirst ? ") VALUES (@" : ", @"));
				value.Append(this.columnList[i].ColumnName);
				fFirst = false;
			}
			value.Append(")");
			this.insertCommandString = "INSERT INTO " + this.tableName + field.ToString() + value.ToString();

			fFirst = true;
			StringBuilder setField = new StringBuilder();
			for (int i = 0; i < this.columnList.Count; i++)
			{
				if (string.Compare(this.columnList[i].Option, "IDENTITY", true) == 0)
				{
					continue;
				}
				setField.Append((fFirst ? " SET " : ", "));
				setField.Append(this.columnList[i].ColumnName);
				setField.Append(" = @");
				setField.Append(this.columnList[i].ColumnName);
				fFirst = false;
			}

			// With no primary key columns this stays empty, so the UPDATE, like the DELETE below,
			// has no WHERE clause and applies to every row.
			StringBuilder waraFieldData = new StringBuilder();
			for (int i = 0; i < this.primaryKeyList.Count; i++)
			{
				waraFieldData.Append((i == 0 ? " WHERE " : " AND "));
				waraFieldData.Append(this.primaryKeyList[i].ColumnName);
				waraFieldData.Append(" = @");
				waraFieldData.Append(this.primaryKeyList[i].ColumnName);
			}
			this.updateCommandString = "UPDATE " + this.tableName + setField.ToString() + waraFieldData.ToString();

			StringBuilder deleteWaraFieldData = new StringBuilder();
			for (int i = 0; i < this.primaryKeyList.Count; i++)
			{
				deleteWaraFieldData.Append((i == 0 ? " WHERE " : " AND "));
				deleteWaraFieldData.Append(this.primaryKeyList[i].ColumnName);
				deleteWaraFieldData.Append(" = @");
				deleteWaraFieldData.Append(this.primaryKeyList[i].ColumnName);
			}
			this.deleteCommandString = "DELETE " + this.tableName + deleteWaraFieldData.ToString();

			StringBuilder eqWaraFieldData = new StringBuilder();
			for (int i = 0; i < this.primaryKeyList.Count; i++)
			{
				eqWaraFieldData.Append((i == 0 ? " WHERE " : " AND "));
				eqWaraFieldData.Append(this.primaryKeyList[i].ColumnName);
				eqWaraFieldData.Append(" = @");
				eqWaraFieldData.Append(this.primaryKeyList[i].ColumnName);
			}
			this.eqCommandString = "SELECT * FROM " + this.tableName + eqWaraFieldData.ToString();
		}

		/// <summary>
		/// Lt・Le・Gt・Ge・AscAll・DescAll の SELECT 文を、主キー(0)と各インデックス(1～)の順に作ります。
		/// equalFields の列は「列 = @列」で固定し、残りのキー列をキーの値と比べます。Lt・Le・DescAll は降順です。
		/// </summary>
		public void CreateSelectCommandString(string[] equalFields, string[][] selectCommandString)
		{
			// Key set 0 is the primary key and set n is the n-th index added; k below indexes this
			// list and the second dimension of the result.
			List<List<KeyField>> keys = new List<List<KeyField>>();
			keys.Add(this.primaryKeyList);
			foreach (Index index in this.indexList)
			{
				keys.Add(index.IndexFieldList);
			}
			// One entry per mode: 0 Lt, 1 Le, 2 Gt, 3 Ge, 4 AscAll, 5 DescAll. The null entries
			// add no range condition, so those modes select every row that matches equalFields.
			// The caller's array needs at least six rows.
			string[] ops = { "<", "<=", ">", ">=", null, null };
			for (int mode = 0; mode < ops.Length; mode++)
			{
				selectCommandString[mode] = new string[keys.Count];
				for (int k = 0; k < keys.Count; k++)
				{
					List<string> fields = new List<string>();
					List<string> conditions = new List<string>();
					foreach (KeyField key in keys[k])
					{
						// Key columns pinned by equalFields take no part in the range comparison;
						// only the remaining columns do.
						if (equalFields == null || Array.IndexOf(equalFields, key.ColumnName) < 0)
						{
							fields.Add(key.ColumnName);
						}
					}
					if (equalFields != null)
					{
						// Every equal field becomes a condition, even one that is not part of this
						// key.
						foreach (string field in equalFields)
						{
							conditions.Add(field + " = @" + field);
						}
					}
					if (ops[mode] != null && fields.Count > 0)
					{
						// (k1 > @k1 OR (k1 = @k1 AND k2 > @k2) ...)、最後のキー列だけが <= や >= になる
						List<string> terms = new List<string>();
						for (int i = 0; i < fields.Count; i++)
						{
							StringBuilder term = new StringBuilder();
							for (int j = 0; j < i; j++)
							{
								term.Append(fields[j] + " = @" + fields[j] + " AND ");
							}
							// Only the last column keeps the = of <= or >=; earlier columns use
							// the strict first character. Example: key (a, b) in mode Ge gives (a
							// > @a OR (a = @a AND b >= @b)), which selects rows at or after (@a,
							// @b) in key order.
							string op = i == fields.Count - 1 ? ops[mode] : ops[mode].Substring(0, 1);
							term.Append(fields[i] + " " + op + " @" + fields[i]);
							terms.Add(i == 0 ? term.ToString() : "(" + term + ")");
						}
						conditions.Add("(" + string.Join(" OR ", terms) + ")");
					}
					// Lt, Le and DescAll sort descending, so rows below the key value come out
					// nearest first. The sort uses every key column, including the equal fields.
					string desc = (mode == 0 || mode == 1 || mode == 5) ? " DESC" : "";
					List<string> orders = keys[k].ConvertAll(key => key.ColumnName + desc);
					selectCommandString[mode][k] = "SELECT * FROM " + this.tableName
						+ (conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : "")
						+ " ORDER BY " + string.Join(", ", orders);
				}
			}
		}

		/// <summary>
		/// Runs DDL on the given connection, which must already be open. It runs CREATE TABLE, then
		/// a primary key constraint if any key column was added, then each index in order. A
		/// failing statement is rethrown as ApplicationException with the original exception
		/// inside. Statements that already ran are not undone, so a failed primary key leaves the
		/// table in place.
		/// </summary>
		public void CreateTable(SqlConnection connection)
		{
			string sqlString = "CREATE TABLE " + this.tableName + "(";
			for (int i = 0; i < this.columnList.Count; i++)
			{
				if (i > 0) sqlString += ",";
				Column c = this.columnList[i];
				sqlString += c.ColumnName + " " + c.ColumnType;
				// A non-empty option replaces NOT NULL instead of adding to it. Example: name int
				// with no option gives "name int NOT NULL", while id int with option IDENTITY
				// gives "id int IDENTITY".
				if (c.Option != null && c.Option != "")
				{
					sqlString += " " + c.Option;
				}
				else
				{
					sqlString += " NOT NULL";
				}
			}
			sqlString += ")";

			try
			{
				SqlCommand command = new SqlCommand(sqlString, connection);
				command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new ApplicationException("テーブル" + this.tableName + "が作成できません。", ex);
			}

			if (this.primaryKeyList.Count > 0)
			{
				if (this.primaryKeyOption == "") this.primaryKeyOption = "NONCLUSTERED";
				// Example: table T, key name PK_T, and key columns a and b with option DESC on b
				// give ALTER TABLE T WITH NOCHECK ADD CONSTRAINT PK_T PRIMARY KEY NONCLUSTERED(a,b
				// DESC).
				sqlString = string.Format("ALTER TABLE {0} WITH NOCHECK ADD CONSTRAINT {1} PRIMARY KEY {2}(", this.tableName, this.primaryKeyName, this.primaryKeyOption);
				for (int i = 0; i < this.primaryKeyList.Count; i++)
				{
					if (i > 0) sqlString += ",";
					KeyField kf = this.primaryKeyList[i];
					sqlString += kf.ColumnName;
					if (kf.Option != null && kf.Option != "")
					{
						sqlString += " " + kf.Option;
					}
				}
				sqlString += ")";

				try
				{
					SqlCommand command = new SqlCommand(sqlString, connection);
					command.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new ApplicationException("主キー" + this.primaryKeyName + "が作成できません。", ex);
				}
			}

			for (int i = 0; i < this.indexList.Count; i++)
			{
				Index index = this.indexList[i];
				// The default is written back into the Index object, so later reads see
				// NONCLUSTERED rather than an empty option.
				if (index.IndexOption == "" || index.IndexOption == null) index.IndexOption = "NONCLUSTERED";

				sqlString = string.Format("CREATE {0} INDEX {1} ON {2}(", index.IndexOption, index.IndexName, this.tableName);
				for (int j = 0; j < index.IndexFieldList.Count; j++)
				{
					if (j > 0) sqlString += ",";
					KeyField kf = index.IndexFieldList[j];
					sqlString += kf.ColumnName;
					if (kf.Option != null && kf.Option != "")
					{
						sqlString += " " + kf.Option;
					}
				}
				sqlString += ")";

				try
				{
					SqlCommand command = new SqlCommand(sqlString, connection);
					command.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					throw new ApplicationException("インデックス" + index.IndexName + "が作成できません。", ex);
				}
			}
		}

		/// <summary>
		/// Matching is case-sensitive on lowercase type names. Any other type gives null.
		/// </summary>
		private Type GetDotNetColumnType(string sqlColumnType)
		{
			if (sqlColumnType.StartsWith("char(")) return typeof(string);
			if (sqlColumnType.StartsWith("varchar(")) return typeof(string);
			if (sqlColumnType.StartsWith("nchar(")) return typeof(string);
			if (sqlColumnType.StartsWith("nvarchar(")) return typeof(string);
			if (sqlColumnType == "bit") return typeof(bool);
			if (sqlColumnType == "bigint") return typeof(long);
			if (sqlColumnType == "tinyint") return typeof(byte);
			if (sqlColumnType == "smallint") return typeof(short);
			if (sqlColumnType == "int") return typeof(int);
			if (sqlColumnType == "datetime") return typeof(DateTime);
			if (sqlColumnType == "smalldatetime") return typeof(DateTime);
			// Both a bare decimal and one with precision, such as decimal(10,2), map to decimal.
			if (sqlColumnType == "decimal" || sqlColumnType.StartsWith("decimal(")) return typeof(decimal);
			return null;
		}
	}
}
