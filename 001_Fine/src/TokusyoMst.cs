/*
 * Maps rows of the Tokusyo table to TOKUSYOREC objects and back. TOKUSYOREC holds one row's ten
 * columns and can copy, compare and write itself to a binary stream. TokusyoMst, built on
 * MdoTable, defines the table's columns and keys once in a static schema, fills SQL parameters
 * from a record, reads rows into a record, and runs single-row inserts, updates and deletes. Reads
 * follow an open, read, close order: an OpenSqlDataReader overload runs before ReadSqlDataReader,
 * and CloseSqlDataReader ends it. Compare orders records the same way as the primary key and the
 * two indexes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// One Tokusyo row; the field order matches the column order in SetSchema, which
	/// ReadSqlDataReader depends on.
	/// </summary>
	public class TOKUSYOREC : ICloneable
	{
		public byte tskkbn;
		public string tskcod;
		public string shncod;
		public string ashcod;
		public decimal tanka;
		public byte tnkmod;
		public decimal btanka;
		public byte btkmod;
		public string option1;
		public string option2;

		public TOKUSYOREC()
		{
			Clear();
		}

		/// <summary>
		/// Resets every field to zero or an empty string, so no string field is null after
		/// construction.
		/// </summary>
		public void Clear()
		{
			this.tskkbn = 0;
			this.tskcod = "";
			this.shncod = "";
			this.ashcod = "";
			this.tanka = 0;
			this.tnkmod = 0;
			this.btanka = 0;
			this.btkmod = 0;
			this.option1 = "";
			this.option2 = "";
		}

		/// <summary>
		/// A shallow copy is enough because every field is a value type or an immutable string.
		/// </summary>
		public Object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Compares all ten fields, with == on strings comparing contents; rhs must not be null.
		/// </summary>
		public bool Eqauls(TOKUSYOREC rhs)
		{
			if ((this.tskkbn == rhs.tskkbn) &&
				(this.tskcod == rhs.tskcod) &&
				(this.shncod == rhs.shncod) &&
				(this.ashcod == rhs.ashcod) &&
				(this.tanka == rhs.tanka) &&
				(this.tnkmod == rhs.tnkmod) &&
				(this.btanka == rhs.btanka) &&
				(this.btkmod == rhs.btkmod) &&
				(this.option1 == rhs.option1) &&
				(this.option2 == rhs.option2)) return true;
			return false;
		}

		/// <summary>
		/// Writes the fields in a fixed order with no field count or version. Deserialize reads
		/// them back in the same order, so a field that is added or moved must change both methods
		/// together.
		/// </summary>
		public void Serialize(BinaryWriter writer)
		{
			writer.Write(this.tskkbn);
			writer.Write(this.tskcod);
			writer.Write(this.shncod);
			writer.Write(this.ashcod);
			writer.Write(this.tanka);
			writer.Write(this.tnkmod);
			writer.Write(this.btanka);
			writer.Write(this.btkmod);
			writer.Write(this.option1);
			writer.Write(this.option2);
		}

		public void Deserialize(BinaryReader reader)
		{
			this.tskkbn = reader.ReadByte();
			this.tskcod = reader.ReadString();
			this.shncod = reader.ReadString();
			this.ashcod = reader.ReadString();
			this.tanka = reader.ReadDecimal();
			this.tnkmod = reader.ReadByte();
			this.btanka = reader.ReadDecimal();
			this.btkmod = reader.ReadByte();
			this.option1 = reader.ReadString();
			this.option2 = reader.ReadString();
		}
	}

	public class TokusyoMst : MdoTable
	{
		/// <summary>
		/// テーブル属性
		/// </summary>
		private static MdoSchema schema;

		/// <summary>
		/// コンストラクター
		/// </summary>
		public TokusyoMst():base()
		{
			// The schema is built once and shared by every instance and by CreateTable.
			if (schema == null) SetSchema();
			base.schema = TokusyoMst.schema;
			this.CreateUpdateCommandString();
			this.CreateSelectCommandString(null);
		}

		/// <summary>
		/// テーブル属性設定
		/// </summary>
		private static void SetSchema()
		{
			schema = new MdoSchema();
			schema.TableName = "Tokusyo";
			schema.AddColumn("tskkbn", "tinyint");
			schema.AddColumn("tskcod", "varchar(8)");
			schema.AddColumn("shncod", "varchar(16)");
			schema.AddColumn("ashcod", "varchar(16)");
			schema.AddColumn("tanka", "decimal(9,2)");
			schema.AddColumn("tnkmod", "tinyint");
			schema.AddColumn("btanka", "decimal(9,2)");
			schema.AddColumn("btkmod", "tinyint");
			schema.AddColumn("option1", "varchar(16)");
			schema.AddColumn("option2", "varchar(16)");
			// The primary key is (tskkbn, tskcod, shncod). IX1 adds ashcod before shncod, and IX2
			// puts shncod before tskcod. Compare mirrors these three orders as PrimaryKey, Key1
			// and Key2.
			schema.PrimaryKeyName = "PK_Tokusyo";
			schema.AddPrimaryKey("tskkbn");
			schema.AddPrimaryKey("tskcod");
			schema.AddPrimaryKey("shncod");
			schema.AddIndex("IX1_Tokusyo");
			schema.AddIndexField("tskkbn");
			schema.AddIndexField("tskcod");
			schema.AddIndexField("ashcod");
			schema.AddIndexField("shncod");
			schema.AddIndex("IX2_Tokusyo");
			schema.AddIndexField("tskkbn");
			schema.AddIndexField("shncod");
			schema.AddIndexField("tskcod");
		}

		/// <summary>
		/// テーブル作成
		/// </summary>
		/// <param name="connection"></param>
		public static void CreateTable(SqlConnection connection)
		{
			CreateTable(connection, false);
		}

		/// <summary>
		/// テーブル作成
		/// </summary>
		/// <param name="connection"></param>
		public static void CreateTable(SqlConnection connection, bool clusteredIndex)
		{
			if (schema == null) SetSchema();
			// This sets the option on the shared static schema, and nothing resets it, so it also
			// applies to later CreateTable calls in the process.
			if (clusteredIndex) schema.PrimaryKeyOption = "CLUSTERED";
			schema.CreateTable(connection);
		}

		/// <summary>
		/// レコードを指定してデータリーダーを開く
		/// </summary>
		/// <param name="keyRecord"></param>
		public void OpenSqlDataReader(TOKUSYOREC keyRecord)
		{
			SqlCommand command = new SqlCommand(EqCommandString, MdoConnection.GetOpenedConnection());
			SetParameters(command, keyRecord);
			// CloseConnection ties the connection's lifetime to the reader, so closing the reader
			// also closes the connection opened for it.
			this.sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// モードとキー種別を指定してデータリーダーを開く
		/// </summary>
		/// <param name="openMode"></param>
		/// <param name="keyKind"></param>
		/// <param name="tokusyoRec"></param>
		/// <param name="count"></param>
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, TOKUSYOREC tokusyoRec, int count)
		{
			string commandString = null;

			switch (openMode)
			{
				case OpenSqlDataReaderMode.Lt:
					commandString = this.LtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Le:
					commandString = this.LeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Gt:
					commandString = this.GtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Ge:
					commandString = this.GeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Asc:
					commandString = this.AscAllCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Desc:
					commandString = this.DescAllCommandString[keyKind];
					break;
			}

			SqlCommand command;

			// A count of zero means no row limit.
			if (count == 0)
			{
				command = new SqlCommand(commandString, MdoConnection.GetOpenedConnection());
			}
			else
			{
				// Substring(6) drops the first six characters, which this prefix takes to be
				// SELECT; with count 10, "SELECT a FROM t" becomes "SELECT TOP 10 a FROM t".
				command = new SqlCommand(String.Format("SELECT TOP {0}", count) + commandString.Substring(6),
					MdoConnection.GetOpenedConnection());
			}

			SetParameters(command, tokusyoRec);
			this.sqlDataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// モードとキー種別を指定してデータリーダーを開く
		/// </summary>
		/// <param name="openMode"></param>
		/// <param name="keyKind"></param>
		/// <param name="tokusyoRec"></param>
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, TOKUSYOREC tokusyoRec)
		{
			this.OpenSqlDataReader(openMode, keyKind, tokusyoRec, 0);
		}

		/// <summary>
		/// データリーダーを読み込む
		/// </summary>
		/// <param name="tokusyoRec"></param>
		/// <returns></returns>
		public bool ReadSqlDataReader(TOKUSYOREC tokusyoRec)
		{
			// Returns false at the end of the rows, and leaves tokusyoRec unchanged in that case.
			if (this.sqlDataReader.Read() == false) return false;

			// Columns are read by ordinal, so they must come back in the schema's column order.
			// Each cast expects the exact SQL type, such as tinyint as byte.
			tokusyoRec.tskkbn = (byte)this.sqlDataReader[0];
			tokusyoRec.tskcod = (string)this.sqlDataReader[1];
			tokusyoRec.shncod = (string)this.sqlDataReader[2];
			tokusyoRec.ashcod = (string)this.sqlDataReader[3];
			tokusyoRec.tanka = (decimal)this.sqlDataReader[4];
			tokusyoRec.tnkmod = (byte)this.sqlDataReader[5];
			tokusyoRec.btanka = (decimal)this.sqlDataReader[6];
			tokusyoRec.btkmod = (byte)this.sqlDataReader[7];
			tokusyoRec.option1 = (string)this.sqlDataReader[8];
			tokusyoRec.option2 = (string)this.sqlDataReader[9];

			return true;
		}

		/// <summary>
		/// レコードを取得する
		/// </summary>
		/// <param name="tokusyoRec"></param>
		/// <param name="keyRecord"></param>
		/// <returns></returns>
		public bool GetRecord(TOKUSYOREC tokusyoRec, TOKUSYOREC keyRecord)
		{
			this.OpenSqlDataReader(keyRecord);
			// On a miss the output record is cleared, so callers see default values rather than a
			// previous row. The reader is closed on both paths.
			if (this.ReadSqlDataReader(tokusyoRec) == false)
			{
				tokusyoRec.Clear();
				this.CloseSqlDataReader();
				return false;
			}
			this.CloseSqlDataReader();
			return true;
		}

		/// <summary>
		/// レコードを取得する
		/// </summary>
		/// <param name="tokusyoRec"></param>
		/// <param name="tskkbn"></param>
		/// <param name="tskcod"></param>
		/// <param name="shncod"></param>
		/// <returns></returns>
		public bool GetRecord(TOKUSYOREC tokusyoRec, byte tskkbn, string tskcod, string shncod)
		{
			// Only the three primary key fields are set; the rest keep their defaults.
			TOKUSYOREC keyRecord = new TOKUSYOREC();

			keyRecord.tskkbn = tskkbn;
			keyRecord.tskcod = tskcod;
			keyRecord.shncod = shncod;

			this.OpenSqlDataReader(keyRecord);
			if (this.ReadSqlDataReader(tokusyoRec) == false)
			{
				tokusyoRec.Clear();
				this.CloseSqlDataReader();
				return false;
			}
			this.CloseSqlDataReader();
			return true;
		}

		/// <summary>
		/// レコードを追加する
		/// </summary>
		/// <param name="tokusyoRec"></param>
		/// <returns></returns>
		public bool InsertRecord(TOKUSYOREC tokusyoRec)
		{
			// When no insert command is open, this call opens one and closes it in finally, even
			// if the query throws. When the caller has already opened one, it is reused and left
			// open for the caller to close.
			bool useTransaction = (this.insertCommand == null);
			if (useTransaction) this.BeginInsertRecord();
			int result;
			try
			{
				SetParameters(insertCommand, tokusyoRec);
				result = this.insertCommand.ExecuteNonQuery();
			}
			finally
			{
				if (useTransaction) this.EndInsertRecord();
			}
			// True only when exactly one row was affected.
			return (result == 1);
		}


		/// <summary>
		/// レコードを更新する
		/// </summary>
		/// <param name="tokusyoRec"></param>
		/// <returns></returns>
		public bool UpdateRecord(TOKUSYOREC tokusyoRec)
		{
			// Same open-if-needed pattern as InsertRecord, using the update command.
			bool useTransaction = (this.updateCommand == null);
			if (useTransaction) this.BeginUpdateRecord();
			int result;
			try
			{
				SetParameters(updateCommand, tokusyoRec);
				result = this.updateCommand.ExecuteNonQuery();
			}
			finally
			{
				if (useTransaction) this.EndUpdateRecord();
			}
			return (result == 1);
		}

		/// <summary>
		/// レコードを削除する
		/// </summary>
		/// <param name="tokusyoRec"></param>
		/// <returns></returns>
		public bool DeleteRecord(TOKUSYOREC tokusyoRec)
		{
			// Same open-if-needed pattern as InsertRecord, using the delete command.
			bool useTransaction = (this.deleteCommand == null);
			if (useTransaction) this.BeginDeleteRecord();
			int result;
			try
			{
				SetParameters(deleteCommand, tokusyoRec);
				result = this.deleteCommand.ExecuteNonQuery();
			}
			finally
			{
				if (useTransaction) this.EndDeleteRecord();
			}
			return (result == 1);
		}

		/// <summary>
		/// パラメーター設定
		/// </summary>
		/// <param name="command"></param>
		/// <param name="tokusyoRec"></param>
		public static void SetParameters(SqlCommand command, TOKUSYOREC tokusyoRec)
		{
			// Text without '@' has no parameters, so the command is left untouched.
			if (command.CommandText.IndexOf('@') == -1) return;

			// A null record binds the defaults from Clear: zeros and empty strings.
			if (tokusyoRec == null) tokusyoRec = new TOKUSYOREC();
			SqlParameterCollection parameters = command.Parameters;
			// Clearing first lets the same command be reused for many records without piling up
			// duplicate parameters. All ten are added whichever ones the text names.
			parameters.Clear();
			parameters.AddWithValue("@tskkbn", tokusyoRec.tskkbn);
			parameters.AddWithValue("@tskcod", tokusyoRec.tskcod);
			parameters.AddWithValue("@shncod", tokusyoRec.shncod);
			parameters.AddWithValue("@ashcod", tokusyoRec.ashcod);
			parameters.AddWithValue("@tanka", tokusyoRec.tanka);
			parameters.AddWithValue("@tnkmod", tokusyoRec.tnkmod);
			parameters.AddWithValue("@btanka", tokusyoRec.btanka);
			parameters.AddWithValue("@btkmod", tokusyoRec.btkmod);
			parameters.AddWithValue("@option1", tokusyoRec.option1);
			parameters.AddWithValue("@option2", tokusyoRec.option2);
		}

		/// <summary>
		/// キー比較
		/// </summary>
		/// <param name="keyKind"></param>
		/// <param name="rec1"></param>
		/// <param name="rec2"></param>
		/// <returns></returns>
		public static int Compare(int keyKind, TOKUSYOREC rec1, TOKUSYOREC rec2)
		{
			// A null rec1 sorts before anything, and a null rec2 sorts after a non-null rec1.
			if (rec1 == null) return -1;
			if (rec2 == null) return 1;

			int result;

			// Fields are compared in the order of the chosen key, and the first difference
			// decides. For Key2, records that differ in shncod are ordered by it whatever their
			// tskcod. String.Compare here uses the current culture. An unknown keyKind falls
			// through to 0.
			switch (keyKind)
			{
				case (int)KeyKind.PrimaryKey:
					if (rec1.tskkbn > rec2.tskkbn) return 1;
					if (rec1.tskkbn < rec2.tskkbn) return -1;
					result = String.Compare(rec1.tskcod, rec2.tskcod);
					if (result != 0) return result;
					result = String.Compare(rec1.shncod, rec2.shncod);
					if (result != 0) return result;
					break;
				case (int)KeyKind.Key1:
					if (rec1.tskkbn > rec2.tskkbn) return 1;
					if (rec1.tskkbn < rec2.tskkbn) return -1;
					result = String.Compare(rec1.tskcod, rec2.tskcod);
					if (result != 0) return result;
					result = String.Compare(rec1.ashcod, rec2.ashcod);
					if (result != 0) return result;
					result = String.Compare(rec1.shncod, rec2.shncod);
					if (result != 0) return result;
					break;
				case (int)KeyKind.Key2:
					if (rec1.tskkbn > rec2.tskkbn) return 1;
					if (rec1.tskkbn < rec2.tskkbn) return -1;
					result = String.Compare(rec1.shncod, rec2.shncod);
					if (result != 0) return result;
					result = String.Compare(rec1.tskcod, rec2.tskcod);
					if (result != 0) return result;
					break;
			}
			return 0;
		}
	}
}
