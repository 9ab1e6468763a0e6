/*
 * Maps the Bank table, with columns for code and name, to BANKREC objects. BankMst builds a static
 * schema once and shares it across all instances; its constructor then asks the base class to
 * build the command strings. Reads follow OpenSqlDataReader, then ReadSqlDataReader, then
 * CloseSqlDataReader, and GetRecord and GetName wrap that sequence. Insert, update and delete
 * reuse a prepared command if one exists, and otherwise create one and release it within the call.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using FenviVan;

namespace Fine
{
	///////////////////////////////////////////////////////////////////////////////
	//
	// 構造体 BANKREC
	//
	///////////////////////////////////////////////////////////////////////////////
	public class BANKREC : ICloneable
	{
		//
		// フィールド
		//
		public short bnkcod;		// 銀行コード[INT2]
		public string bnknam;		// 銀行名[CHAR](20)

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BANKREC()
		{
			// New and cleared records hold 0 and "" rather than null, so SetParameters always has
			// non-null values to bind.
			Clear();
		}

		/// <summary>
		/// クリア
		/// </summary>
		public void Clear()
		{
			this.bnkcod = 0;
			this.bnknam = "";
		}

		/// <summary>
		/// 複製
		/// </summary>
		/// <returns>複製された BANKREC オブジェクト</returns>
		public Object Clone()
		{
			// A shallow copy is enough here, because the fields are a short and an immutable
			// string.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// 値の比較
		/// </summary>
		public bool Eqauls(BANKREC rhs)
		{
			if(this.bnkcod != rhs.bnkcod)
				 return false;
			if(this.bnknam != rhs.bnknam)
				 return false;

			return true;
		}

		/// <summary>
		/// BinaryWriter へ書き込む
		/// </summary>
		/// <param name="writer">BinaryWriter オブジェクト</param>
		public void Serialize(BinaryWriter writer)
		{
			// The write order must match Deserialize: an Int16 first, then a length-prefixed
			// string.
			writer.Write(this.bnkcod);							// 銀行コード
			writer.Write(this.bnknam);							// 銀行名
		}

		/// <summary>
		/// BinaryReader から読み込む
		/// </summary>
		/// <param name="reader">BinaryReader オブジェクト</param>
		public void Deserialize(BinaryReader reader)
		{
			this.bnkcod = reader.ReadInt16();					// 銀行コード
			this.bnknam = reader.ReadString();					// 銀行名
		}
	}

	///////////////////////////////////////////////////////////////////////////////
	//
	// クラス BankMst
	//
	///////////////////////////////////////////////////////////////////////////////
	public class BankMst : MdoTable
	{
		/// <summary>
		/// Built lazily by the first constructor or CreateTable call, and shared by every instance.
		/// </summary>
		private static MdoSchema schema = null;

		public BankMst()
		{
			if(BankMst.schema == null)
			{
				BankMst.SetSchema();
			}

			base.schema = BankMst.schema;
			CreateUpdateCommandString();
			CreateSelectCommandString(null);
		}

		//
		// スキーマ設定
		//
		private static void SetSchema()
		{
			// Create MdoSchema object
			BankMst.schema = new MdoSchema();
			BankMst.schema.TableName = "Bank";							// テーブル名

			BankMst.schema.AddColumn("bnkcod", "smallint", null);		// 銀行コード
			// ReadSqlDataReader reads bnkcod at position 0 and bnknam at position 1, so the
			// reader's columns must come in this order.
			BankMst.schema.AddColumn("bnknam", "varchar(20)", null);		// 銀行名

			BankMst.schema.PrimaryKeyName = "PK_Bank";					// Primary Key 名
			BankMst.schema.AddPrimaryKey("bnkcod", null);				// Primary Key: [bnkcod] 銀行コード
		}

		public static void CreateTable(SqlConnection connection)
		{
			CreateTable(connection, false);
		}

		public static void CreateTable(SqlConnection connection, bool clusteredIndex)
		{
			if(BankMst.schema == null)
			{
				BankMst.SetSchema();
			}

			if(clusteredIndex)
			{
				// The option is set on the shared static schema and never reset, so it stays in
				// effect for later CreateTable calls.
				BankMst.schema.PrimaryKeyOption = "CLUSTERED";
			}

			BankMst.schema.CreateTable(connection);
		}

		// キーレコード
		//		[in]	keyRecord	キーレコード
		public void OpenSqlDataReader(BANKREC keyRecord)
		{
			SqlCommand command = new SqlCommand(this.EqCommandString, MdoConnection.GetOpenedConnection());
			SetParameters(command, keyRecord);
			// CloseConnection ties the connection's lifetime to the reader, so CloseSqlDataReader
			// also closes the connection.
			this.sqlDataReader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
		}

		// BANKRECオブジェクト
		//		[in]	bankRec		BANKRECオブジェクト
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, BANKREC bankRec, int count)
		{
			string cmdString = null;
			switch(openMode)
			{
				case OpenSqlDataReaderMode.Lt:
					cmdString = this.LtCommandString[keyKind];
					break;

				case OpenSqlDataReaderMode.Le:
					cmdString = this.LeCommandString[keyKind];
					break;

				case OpenSqlDataReaderMode.Gt:
					cmdString = this.GtCommandString[keyKind];
					break;

				case OpenSqlDataReaderMode.Ge:
					cmdString = this.GeCommandString[keyKind];
					break;

				case OpenSqlDataReaderMode.AscAll:
					cmdString = this.AscAllCommandString[keyKind];
					break;

				case OpenSqlDataReaderMode.DescAll:
					cmdString = this.DescAllCommandString[keyKind];
					break;
			}

			SqlCommand command;
			if(count == 0)
			{
				command = new SqlCommand(cmdString, MdoConnection.GetOpenedConnection());
			}
			else
			{
				// Example: with count 10, "SELECT bnkcod ..." becomes "SELECT TOP 10 bnkcod ...".
				// This relies on the command text starting with the six characters "SELECT", with
				// Substring(6) keeping the following space.
				command = new SqlCommand(string.Format("SELECT TOP {0}", count) + cmdString.Substring(6), MdoConnection.GetOpenedConnection());
			}

			SetParameters(command, bankRec);
			this.sqlDataReader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
		}

		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, BANKREC bankRec)
		{
			OpenSqlDataReader(openMode, keyKind, bankRec, 0);
		}

		// データを１行読み込む
		//		[out]	bankRec		BANKRECオブジェクト
		public bool ReadSqlDataReader(BANKREC bankRec)
		{
			// At end of data the output record is left untouched.
			if(!this.sqlDataReader.Read() )
			{
				return false;
			}

			// The casts expect non-null values; a NULL column would make the unboxing cast throw.
			bankRec.bnkcod = (Int16)this.sqlDataReader[0];							// 銀行コード
			bankRec.bnknam = (string)this.sqlDataReader[1];							// 銀行名

			return true;
		}

		// キーレコードを指定して 1 件データを取得する
		//		[out]	bankRec		BANKRECオブジェクト
		//		[in]	keyRecord	BANKRECオブジェクト
		public bool GetRecord(BANKREC bankRec, BANKREC keyRecord)
		{
			OpenSqlDataReader(keyRecord);

			// On a miss, the output record is cleared so the caller sees 0 and "". The reader is
			// closed on both paths.
			if(!ReadSqlDataReader(bankRec))
			{
				bankRec.Clear();
				CloseSqlDataReader();
				return false;
			}
	
			// Close the SqlDataReader.
			CloseSqlDataReader();
			return true;
		}

		public bool GetRecord(BANKREC bankRec, Int16 bnkcod)
		{
			BANKREC bankrec = new BANKREC();

			bankrec.bnkcod = bnkcod;

			OpenSqlDataReader(bankrec);

			if(!ReadSqlDataReader(bankRec))
			{
				bankRec.Clear();
				CloseSqlDataReader();
				return false;
			}
	
			// Close the SqlDataReader.
			CloseSqlDataReader();
			return true;
		}

		public string GetName(Int16 bnkcod)
		{
			BANKREC bankRec = new BANKREC();

			bankRec.bnkcod = bnkcod;

			OpenSqlDataReader(bankRec);

			// The result is ignored, so an unknown code returns the constructor's empty name; for
			// example, GetName(99) with no row returns "".
			ReadSqlDataReader(bankRec);
	
			// Close the SqlDataReader.
			CloseSqlDataReader();
			return bankRec.bnknam;
		}

		//
		// データを追加
		//		[in] : bankRec BANKRECオブジェクト
		//
		public bool InsertRecord(BANKREC bankRec)
		{
			// flag is true only when no command was prepared beforehand. The temporary command is
			// then released in finally, even if execution throws, while a prepared one stays for
			// reuse.
			bool flag = (this.insertCommand == null);
			if(flag)
			{
				// INSERT文のSqlCommand構造を自動的に生成してメンバーinsertCommandに保存する
				BeginInsertRecord();
			}

			// パラメータを設定
			int count;
			try
			{
				SetParameters(this.insertCommand, bankRec);
				count = this.insertCommand.ExecuteNonQuery();
			}
			finally
			{
				if(flag)
				{
					// insertCommandが取ったリソースを開放する
					EndInsertRecord();
				}
			}

			// Success means exactly one affected row; a key with no matching row gives 0 and
			// returns false.
			return (count == 1);
		}

		//
		// データを更新
		//		[in] : bankRec BANKRECオブジェクト
		//
		public bool UpdateRecord(BANKREC bankRec)
		{
			bool flag = (this.updateCommand == null);
			if(flag)
			{
				// UPDATE文のSqlCommand構造を自動的に生成してメンバーupdateCommandに保存する
				BeginUpdateRecord();
			}

			// パラメータを設定
			int count;
			try
			{
				SetParameters(this.updateCommand, bankRec);
				count = this.updateCommand.ExecuteNonQuery();
			}
			finally
			{
				if(flag)
				{
					// updateCommandが取ったリソースを開放する
					EndUpdateRecord();
				}
			}

			return (count == 1);
		}

		//
		// データを削除
		//		[in] : bankRec BANKRECオブジェクト
		//
		public bool DeleteRecord(BANKREC bankRec)
		{
			bool flag = (this.deleteCommand == null);
			if(flag)
			{
				// DELETE文のSqlCommand構造を自動的に生成してメンバーdeleteCommandに保存する
				BeginDeleteRecord();
			}

			// パラメータを設定
			int count;
			try
			{
				SetParameters(this.deleteCommand, bankRec);
				count = deleteCommand.ExecuteNonQuery();
			}
			finally
			{
				if(flag)
				{
					// deleteCommandが取ったリソースを開放する
					EndDeleteRecord();
				}
			}

			return (count == 1);
		}

		// SqlCommand にパラメータを設定する
		//		[in,out]	command		SqlCommand オブジェクト
		//		[in]		bankRec	BANKRECオブジェクト
		public static void SetParameters(SqlCommand command, BANKREC bankRec)
		{
			// A command text with no '@' takes no parameters, so it is left unchanged.
			if(command.CommandText.IndexOf('@') == -1)
			{
				return;
			}
			
			if(bankRec == null)
			{
				bankRec = new BANKREC();
			}

			SqlParameterCollection parameters = command.Parameters;

			// The same command object is reused across calls, so the old parameters are removed
			// before the same names are added again.
			parameters.Clear();

			parameters.AddWithValue("@bnkcod", bankRec.bnkcod);		// 銀行コード
			parameters.AddWithValue("@bnknam", bankRec.bnknam);		// 銀行名
		}

		// BANKRECオブジェクトを比較
		//		[in]	keyKind		比較キーの種類(1...)  0=unsort
		//		[in]	rec1		比較対象BANKRECオブジェクト
		//		[in]	rec2		比較対象BANKRECオブジェクト
		// 戻り値						-1 : rec1 < rec2
		//								0 : rec1 = rec2
		//								1 : rec1 > rec2
		public static int Compare(int keyKind, BANKREC rec1, BANKREC rec2)
		{
			// null sorts first; when both records are null, the result is -1 because rec1 is
			// checked first.
			if(rec1 == null)
				return (-1);

			if(rec2 == null)
				return 1;
			
			// Only keyKind 0 compares anything; any other value falls through and reports the
			// records as equal.
			switch(keyKind)
			{
				case 0:		// 銀行コード
				if(rec1.bnkcod > rec2.bnkcod)
					return 1;
				if(rec1.bnkcod < rec2.bnkcod)
					return (-1);
				break;
			}
			return 0;
		}
	}
}
