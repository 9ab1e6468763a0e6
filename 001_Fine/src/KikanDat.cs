/*
 * Maps the Kikan SQL Server table onto KIKANREC records through the MdoTable base class; the table
 * has four columns and is keyed on tskkbn and simkbn. SetSchema builds one static MdoSchema, which
 * all instances and CreateTable share, and the constructor hands it to the base class to generate
 * command strings. Reads run OpenSqlDataReader, then ReadSqlDataReader until it returns false,
 * then CloseSqlDataReader, and GetRecord does this for one key. Insert, update and delete bind a
 * whole record and succeed when exactly one row changes.
 */
using System;
using System.Data.SqlClient;
using FenviVan;

namespace Fine
{
	//**********************************************************************
	// －－ KikanDat.cs －－
	//	[SQL server] 期間データファイルテーブルクラス
	//**********************************************************************
	public class KikanDat : MdoTable
	{
		/// <summary>
		/// このクラスで使用するスキーマ
		/// </summary>
		static MdoSchema schema;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KikanDat()
		{
			// The schema is built on first use and kept static, so it exists before the base class
			// builds command strings from it.
			if (schema == null)
				SetSchema();
			base.schema = schema;
			CreateUpdateCommandString();
			CreateSelectCommandString();
		}

		/// <summary>
		/// スキーマを作成する（サブルーチン）
		/// </summary>
		static private void SetSchema()
		{
			schema = new MdoSchema();

			//----- 表全体 -----
			schema.TableName = "Kikan";
			
			//----- 各列 -----
			schema.AddColumn("tskkbn", "tinyint");	//	Ｒ／Ｓ処理区分
			schema.AddColumn("simkbn", "tinyint");	//	仕入計上区分
			schema.AddColumn("bgnday", "smalldatetime");	//	期間開始日付
			schema.AddColumn("endday", "smalldatetime");	//	期間終了日付

			//----- 主キー -----
			schema.PrimaryKeyName = "PK_Kikan";
			schema.AddPrimaryKey("tskkbn");
			// No secondary index is added, and Compare handles only the PrimaryKey kind, which
			// orders by tskkbn and then simkbn.
			schema.AddPrimaryKey("simkbn");
		}

		/// <summary>
		/// 表を作成する
		/// </summary>
		//	接続を渡すので static
		static public void CreateTable(SqlConnection connection, bool clusteredIndex)
		{
			if (schema == null)
				SetSchema();

			// The option is written onto the shared schema and not reset here, so it persists for
			// later CreateTable calls.
			if (clusteredIndex)
				schema.PrimaryKeyOption = "CLUSTERED";

			schema.CreateTable(connection);
		}

		/// <summary>
		/// 指定キーに等しいレコードを読むためのデータリーダを開く
		/// </summary>
		public void OpenSqlDataReader(KIKANREC keyRecord)
		{
			SqlCommand command = new SqlCommand(EqCommandString, MdoConnection.GetOpenedConnection());
			SetParameters(command, keyRecord);
			sqlDataReader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// 指定の条件に合致するレコードを読むためのデータリーダを開く
		/// </summary>
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, KIKANREC kikanRec, int count)
		{
			string commandString = null;
			// keyKind picks one entry of the chosen base-class array of command strings; Compare
			// takes the same keyKind values.
			switch (openMode)
			{
				case OpenSqlDataReaderMode.Lt:
					commandString = LtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Le:
					commandString = LeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Gt:
					commandString = GtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Ge:
					commandString = GeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Asc:
					commandString = AscAllCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Desc:
					commandString = DescAllCommandString[keyKind];
					break;
			}
			SqlCommand command;
			// A non-zero count drops the first six characters of the string and prefixes SELECT
			// TOP count, so the string must begin with SELECT. For example, count 1 yields SELECT
			// TOP 1 plus the rest; count 0 leaves the query unlimited.
			if (count != 0)
				command = new SqlCommand("SELECT TOP " + count + commandString.Substring(6), MdoConnection.GetOpenedConnection());
			else
				command = new SqlCommand(commandString, MdoConnection.GetOpenedConnection());
			SetParameters(command, kikanRec);
			// With CloseConnection, closing the reader through CloseSqlDataReader also closes this
			// connection.
			sqlDataReader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
		}
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, KIKANREC kikanRec)
		{
			OpenSqlDataReader(openMode, keyKind, kikanRec, 0);
		}

		/// <summary>
		/// OpenSqlDataReader() で開いたデータリーダからレコードを読む
		/// </summary>
		/// <param name="kikanRec"></param>
		/// <returns>falseは読めなかった（読むものがなかった）ことを示す</returns>
		public bool ReadSqlDataReader(KIKANREC kikanRec)
		{
			// After Read succeeds, ordinals 0 to 3 are assigned in SetSchema's column order. Each
			// unboxing cast throws on DBNull or on a type other than byte for tinyint or DateTime
			// for smalldatetime.
			if (!sqlDataReader.Read())
				return false;

			//	WARNING: レコードの内容に nulll は無いものとして読む
			kikanRec.tskkbn = (byte)sqlDataReader[0];
			kikanRec.simkbn = (byte)sqlDataReader[1];
			kikanRec.bgnday = (DateTime)sqlDataReader[2];
			kikanRec.endday = (DateTime)sqlDataReader[3];

			return true;
		}

		/// <summary>
		/// 指定キーのレコードをKIKANRECに読む
		/// </summary>
		/// <param name="kikanRec"></param>	読んだレコードを格納する
		/// <param name="keyRecord"></param>
		/// <returns></returns>
		public bool GetRecord(KIKANREC kikanRec, KIKANREC keyRecord)
		{
			OpenSqlDataReader(keyRecord);

			if (!ReadSqlDataReader(kikanRec))
			{
				// A miss clears the output so no stale values remain, and the reader is closed on
				// both paths.
				kikanRec.Clear();
				CloseSqlDataReader();
				return false;
			}
			CloseSqlDataReader();

			return true;
		}
		public bool GetRecord(KIKANREC kikanRec,
			byte tskkbn, byte simkbn)
		{
			// Only the two key bytes are set; the dates stay NullDate and are still bound as
			// parameters.
			KIKANREC keyRecord = new KIKANREC();
			keyRecord.tskkbn = tskkbn;
			keyRecord.simkbn = simkbn;

			OpenSqlDataReader(keyRecord);

			if (!ReadSqlDataReader(kikanRec))
			{
				kikanRec.Clear();
				CloseSqlDataReader();
				return false;
			}
			CloseSqlDataReader();

			return true;
		}

		/// <summary>
		/// レコードを挿入する
		/// </summary>
		public bool InsertRecord(KIKANREC kikanRec)
		{
			// If no insert command exists yet, this call begins one and ends it in finally, even
			// if execution throws. A command that a caller began is reused and left open.
			bool doEndInsertRecord = (insertCommand == null);
			if (doEndInsertRecord)
				BeginInsertRecord();

			int reco;
			try
			{
				SetParameters(insertCommand, kikanRec);

				reco = insertCommand.ExecuteNonQuery();
			}
			finally
			{
				if (doEndInsertRecord)
					EndInsertRecord();
			}

			return (reco == 1);
		}
		
		/// <summary>
		/// レコードを更新する
		/// </summary>
		public bool UpdateRecord(KIKANREC kikanRec)
		{
			bool doEndUpdateRecord = (updateCommand == null);
			if (doEndUpdateRecord)
				BeginUpdateRecord();

			int reco;
			try
			{
				SetParameters(updateCommand, kikanRec);

				reco = updateCommand.ExecuteNonQuery();
			}
			finally
			{
				if (doEndUpdateRecord)
					EndUpdateRecord();
			}

			return (reco == 1);
		}

		/// <summary>
		/// レコードを削除する
		/// </summary>
		public bool DeleteRecord(KIKANREC kikanRec)
		{
			bool doEndDeleteRecord = (deleteCommand == null);
			if (doEndDeleteRecord)
				BeginDeleteRecord();

			int reco;
			try
			{
				SetParameters(deleteCommand, kikanRec);

				reco = deleteCommand.ExecuteNonQuery();
			}
			finally
			{
				if (doEndDeleteRecord)
					EndDeleteRecord();
			}

			return (reco == 1);
		}

		/// <summary>
		/// SqlCommand のパラメータを構成する（staticなサブルーチン）
		/// </summary>
		static public void SetParameters(SqlCommand command, KIKANREC kikanRec)
		{
			// Text without @ has no parameters and is left as is; a null record binds the defaults
			// of a fresh KIKANREC.
			if (command.CommandText.IndexOf('@') == -1)
				return;	//	パラメータなしのコマンドである

			if (kikanRec == null)
				kikanRec = new KIKANREC();

			SqlParameterCollection parameters = command.Parameters;

			// Old parameters are cleared first because one command object is rebound for each
			// record; all four fields are bound even if the text names only the key.
			parameters.Clear();
			parameters.AddWithValue("@tskkbn", kikanRec.tskkbn);
			parameters.AddWithValue("@simkbn", kikanRec.simkbn);
			parameters.AddWithValue("@bgnday", kikanRec.bgnday);
			parameters.AddWithValue("@endday", kikanRec.endday);
		}

		/// <summary>
		/// レコードのキーフィールドの比較をする（staticなサブルーチン）
		///		奇妙なことだが、もしrec1がnullなら-1を、rec2がnullなら+1を
		///		返す。
		/// </summary>
		static public int Compare(int keyKind, KIKANREC rec1, KIKANREC rec2)
		{
			// rec1 is checked first, so two nulls yield -1.
			if (rec1 == null)
				return -1;

			if (rec2 == null)
				return 1;

			if (keyKind == (int)KeyKind.PrimaryKey)
			{
				if (rec1.tskkbn > rec2.tskkbn)
					return 1;
				if (rec1.tskkbn < rec2.tskkbn)
					return -1;
				
				if (rec1.simkbn > rec2.simkbn)
					return 1;
				if (rec1.simkbn < rec2.simkbn)
					return -1;
			}
			// Equal keys, or any keyKind other than PrimaryKey, give 0. For example, tskkbn 1 with
			// simkbn 2 against tskkbn 1 with simkbn 3 returns -1.
			return 0;
		}
	}
}
