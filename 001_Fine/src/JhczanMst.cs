/*
 * Maps the Jhczan SQL Server table onto JCHZANREC records through the MdoTable base class. The
 * table has seven columns and a five-column key. SetSchema builds one static MdoSchema, which
 * every instance and CreateTable share. The constructor hands that schema to the base class so the
 * command strings can be generated. Reads run OpenSqlDataReader, then ReadSqlDataReader until it
 * returns false, then CloseSqlDataReader; GetRecord runs that sequence for one key, and insert,
 * update and delete bind the whole record to a base-class command.
 */
using System;
using System.Data.SqlClient;
using FenviVan;

namespace Fine
{
	//**********************************************************************
	// －－ JhczanMst.cs －－
	//	[SQL server] 公団処理済残データテーブルクラス
	//**********************************************************************
	public class JhczanMst : MdoTable
	{
		/// <summary>
		/// このクラスで使用するスキーマ
		/// </summary>
		static MdoSchema schema;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JhczanMst()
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
			schema.TableName = "Jhczan";
			
			//----- 各列 -----
			schema.AddColumn("tskkbn", "tinyint");	//	月処理区分
			schema.AddColumn("tskcod", "varchar(8)");	//	処理者コード
			schema.AddColumn("stncod", "smallint");	//	駅コード
			schema.AddColumn("hskcod", "smallint");	//	判定符号コード
			schema.AddColumn("shncod", "varchar(16)");	//	商品コード
			schema.AddColumn("jhzhzk", "smalldatetime");	//	受払日付
			schema.AddColumn("chuzan", "decimal(10,3)");	//	処理後残高

			//----- 主キー -----
			schema.PrimaryKeyName = "PK_Jhczan";
			// The key order tskkbn, tskcod, stncod, hskcod, shncod is the order the PrimaryKey
			// case of Compare follows; jhzhzk and chuzan are data columns.
			schema.AddPrimaryKey("tskkbn");
			schema.AddPrimaryKey("tskcod");
			schema.AddPrimaryKey("stncod");
			schema.AddPrimaryKey("hskcod");
			schema.AddPrimaryKey("shncod");

			//----- 索引 -----
			schema.AddIndex("IX1_Jhczan");
			// This index orders by tskkbn, shncod, tskcod, stncod, hskcod, the same field order
			// the Key1 case of Compare uses.
			schema.AddIndexField("tskkbn");
			schema.AddIndexField("shncod");
			schema.AddIndexField("tskcod");
			schema.AddIndexField("stncod");
			schema.AddIndexField("hskcod");
		}

		/// <summary>
		/// 表を作成する
		/// </summary>
		//	接続を渡すので static
		static public void CreateTable(SqlConnection connection, bool clusteredIndex)
		{
			if (schema == null)
				SetSchema();

			// The option is written onto the shared static schema and not reset here, so it stays
			// in effect for later CreateTable calls.
			if (clusteredIndex)
				schema.PrimaryKeyOption = "CLUSTERED";

			schema.CreateTable(connection);
		}

		/// <summary>
		/// 指定キーに等しいレコードを読むためのデータリーダを開く
		/// </summary>
		public void OpenSqlDataReader(JCHZANREC keyRecord)
		{
			SqlCommand command = new SqlCommand(EqCommandString, MdoConnection.GetOpenedConnection());
			SetParameters(command, keyRecord);
			sqlDataReader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// 指定の条件に合致するレコードを読むためのデータリーダを開く
		/// </summary>
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, JCHZANREC jhczanRec, int count)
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
			// A non-zero count drops the first six characters of the chosen string and puts SELECT
			// TOP count in front, so the string must begin with SELECT. For example, count 10
			// gives SELECT TOP 10 followed by the rest of the string, and count 0 leaves the query
			// unlimited.
			if (count != 0)
				command = new SqlCommand("SELECT TOP " + count + commandString.Substring(6), MdoConnection.GetOpenedConnection());
			else
				command = new SqlCommand(commandString, MdoConnection.GetOpenedConnection());
			SetParameters(command, jhczanRec);
			// With CloseConnection, closing the reader through CloseSqlDataReader also closes the
			// connection opened for this command.
			sqlDataReader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
		}
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, JCHZANREC jhczanRec)
		{
			OpenSqlDataReader(openMode, keyKind, jhczanRec, 0);
		}

		/// <summary>
		/// OpenSqlDataReader() で開いたデータリーダからレコードを読む
		/// </summary>
		/// <param name="jhczanRec"></param>
		/// <returns>falseは読めなかった（読むものがなかった）ことを示す</returns>
		public bool ReadSqlDataReader(JCHZANREC jhczanRec)
		{
			// After a successful Read, ordinals 0 to 6 are assigned in SetSchema's column order.
			// Each unboxing cast throws on DBNull or on any type other than byte, string, short,
			// DateTime or decimal as listed.
			if (!sqlDataReader.Read())
				return false;

			//	WARNING: レコードの内容に nulll は無いものとして読む
			jhczanRec.tskkbn = (byte)sqlDataReader[0];
			jhczanRec.tskcod = (string)sqlDataReader[1];
			jhczanRec.stncod = (short)sqlDataReader[2];
			jhczanRec.hskcod = (short)sqlDataReader[3];
			jhczanRec.shncod = (string)sqlDataReader[4];
			jhczanRec.jhzhzk = (DateTime)sqlDataReader[5];
			jhczanRec.chuzan = (decimal)sqlDataReader[6];

			return true;
		}

		/// <summary>
		/// 指定キーのレコードをJCHZANRECに読む
		/// </summary>
		/// <param name="jhczanRec"></param>	読んだレコードを格納する
		/// <param name="keyRecord"></param>
		/// <returns></returns>
		public bool GetRecord(JCHZANREC jhczanRec, JCHZANREC keyRecord)
		{
			OpenSqlDataReader(keyRecord);

			// On a miss the output record is cleared so no stale values remain, and the reader is
			// closed on both paths.
			if (!ReadSqlDataReader(jhczanRec))
			{
				jhczanRec.Clear();
				CloseSqlDataReader();
				return false;
			}
			CloseSqlDataReader();

			return true;
		}
		public bool GetRecord(JCHZANREC jhczanRec,
			byte tskkbn, string tskcod, short stncod, short hskcod, string shncod)
		{
			// Only the five key fields are set; jhzhzk and chuzan keep their cleared values, which
			// SetParameters still binds.
			JCHZANREC keyRecord = new JCHZANREC();
			keyRecord.tskkbn = tskkbn;
			keyRecord.tskcod = tskcod;
			keyRecord.stncod = stncod;
			keyRecord.hskcod = hskcod;
			keyRecord.shncod = shncod;

			OpenSqlDataReader(keyRecord);

			if (!ReadSqlDataReader(jhczanRec))
			{
				jhczanRec.Clear();
				CloseSqlDataReader();
				return false;
			}
			CloseSqlDataReader();

			return true;
		}

		/// <summary>
		/// レコードを挿入する
		/// </summary>
		public bool InsertRecord(JCHZANREC jhczanRec)
		{
			// If no insert command exists yet, this call begins one and ends it in finally, even
			// when execution throws. A command that a caller began is reused and left open for
			// further inserts.
			bool doEndInsertRecord = (insertCommand == null);
			if (doEndInsertRecord)
				BeginInsertRecord();

			int reco;
			try
			{
				SetParameters(insertCommand, jhczanRec);
				reco = insertCommand.ExecuteNonQuery();
			}
			finally
			{
				if (doEndInsertRecord)
					EndInsertRecord();
			}

			// True only when exactly one row was affected.
			return (reco == 1);
		}
		
		/// <summary>
		/// レコードを更新する
		/// </summary>
		public bool UpdateRecord(JCHZANREC jhczanRec)
		{
			bool doEndUpdateRecord = (updateCommand == null);
			if (doEndUpdateRecord)
				BeginUpdateRecord();

			int reco;
			try
			{
				SetParameters(updateCommand, jhczanRec);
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
		public bool DeleteRecord(JCHZANREC jhczanRec)
		{
			bool doEndDeleteRecord = (deleteCommand == null);
			if (doEndDeleteRecord)
				BeginDeleteRecord();

			int reco;
			try
			{
				SetParameters(deleteCommand, jhczanRec);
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
		static public void SetParameters(SqlCommand command, JCHZANREC jhczanRec)
		{
			// Text without @ takes no parameters and is left as is; a null record binds the
			// defaults of a fresh JCHZANREC.
			if (command.CommandText.IndexOf('@') == -1)
				return;	//	パラメータなしのコマンドである

			if (jhczanRec == null)
				jhczanRec = new JCHZANREC();

			SqlParameterCollection parameters = command.Parameters;

			// Old parameters are cleared first because one command object is rebound for each
			// record; all seven fields are bound even if the text names only key fields.
			parameters.Clear();
			parameters.AddWithValue("@tskkbn", jhczanRec.tskkbn);
			parameters.AddWithValue("@tskcod", jhczanRec.tskcod);
			parameters.AddWithValue("@stncod", jhczanRec.stncod);
			parameters.AddWithValue("@hskcod", jhczanRec.hskcod);
			parameters.AddWithValue("@shncod", jhczanRec.shncod);
			parameters.AddWithValue("@jhzhzk", jhczanRec.jhzhzk);
			parameters.AddWithValue("@chuzan", jhczanRec.chuzan);
		}

		/// <summary>
		/// レコードのキーフィールドの比較をする（staticなサブルーチン）
		///		奇妙なことだが、もしrec1がnullなら-1を、rec2がnullなら+1を
		///		返す。
		/// </summary>
		static public int Compare(int keyKind, JCHZANREC rec1, JCHZANREC rec2)
		{
			// rec1 is tested first, so two null records give -1.
			if (rec1 == null)
				return -1;

			if (rec2 == null)
				return 1;

			int cmp;

			switch (keyKind)
			{
				case (int)KeyKind.PrimaryKey:
					if (rec1.tskkbn > rec2.tskkbn)
						return 1;
					if (rec1.tskkbn < rec2.tskkbn)
						return -1;
				
					// string.Compare uses the current culture, and its result is returned
					// unchanged, so it may be any negative or positive number.
					cmp = string.Compare(rec1.tskcod, rec2.tskcod);
					if (cmp != 0)
						return cmp;
				
					if (rec1.stncod > rec2.stncod)
						return 1;
					if (rec1.stncod < rec2.stncod)
						return -1;
				
					if (rec1.hskcod > rec2.hskcod)
						return 1;
					if (rec1.hskcod < rec2.hskcod)
						return -1;
				
					cmp = string.Compare(rec1.shncod, rec2.shncod);
					if (cmp != 0)
						return cmp;

					break;

				case (int)KeyKind.Key1:
					if (rec1.tskkbn > rec2.tskkbn)
						return 1;
					if (rec1.tskkbn < rec2.tskkbn)
						return -1;
				
					cmp = string.Compare(rec1.shncod, rec2.shncod);
					if (cmp != 0)
						return cmp;
				
					cmp = string.Compare(rec1.tskcod, rec2.tskcod);
					if (cmp != 0)
						return cmp;
				
					if (rec1.stncod > rec2.stncod)
						return 1;
					if (rec1.stncod < rec2.stncod)
						return -1;
				
					if (rec1.hskcod > rec2.hskcod)
						return 1;
					if (rec1.hskcod < rec2.hskcod)
						return -1;
				
					break;
			}
			// Equal keys, or a keyKind matching neither case, give 0.
			return 0;
		}
	}
}
