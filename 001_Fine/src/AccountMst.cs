/*
 * Maps the Account table to ACCOUNTREC objects through the FenviVan.MdoTable base. A static
 * schema, built on first use, describes the five columns and the actcod primary key, and each
 * constructor hands that shared schema to the base before building its command strings. A read
 * opens a SqlDataReader on a newly opened connection, fills a record through ReadSqlDataReader and
 * is closed with CloseSqlDataReader; GetRecord and GetName do all three steps. Insert, update and
 * delete bind every column through SetParameters and report success only when exactly one row
 * changes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Fine
{
	public class AccountMst:FenviVan.MdoTable
	{
		/// <summary>
		/// Shared by every instance and by CreateTable, and built once by SetSchema when it is
		/// first needed.
		/// </summary>
		private static FenviVan.MdoSchema schema;
		public AccountMst()
		{
			if( schema==null ) SetSchema();
			base.schema=schema;
			CreateUpdateCommandString();
			CreateSelectCommandString(null);
		}
		private static void SetSchema()
		{
			schema=new FenviVan.MdoSchema();
			schema.TableName=@"Account";
			schema.AddColumn("actcod","smallint");
			schema.AddColumn("actnam","varchar(20)");
			schema.AddColumn("role","tinyint");
			schema.AddColumn("userid","varchar(40)");
			schema.AddColumn("paswrd","varchar(40)");
			schema.PrimaryKeyName="PK_Account";
			schema.AddPrimaryKey("actcod");
		}
		public static void CreateTable(SqlConnection connection,bool clusteredIndex)
		{
			if( schema==null ) SetSchema();
			// The option is set on the shared schema, so it stays in effect for later calls;
			// passing false does not undo an earlier true.
			if( clusteredIndex ) schema.PrimaryKeyOption="CLUSTERED";
			schema.CreateTable(connection);
		}
		public void OpenSqlDataReader(ACCOUNTREC keyRecord)
		{
			SqlCommand command=new SqlCommand(EqCommandString,FenviVan.MdoConnection.GetOpenedConnection());
			SetParameters(command,keyRecord);
			// Because of CloseConnection, closing the reader also closes the connection that was
			// opened for it.
			sqlDataReader=command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
		}
		public void OpenSqlDataReader(FenviVan.OpenSqlDataReaderMode openMode,int keyKind,ACCOUNTREC accountRec,int count)
		{
			string commandString=null;
			switch( openMode ){
			case FenviVan.OpenSqlDataReaderMode.LessThan:
				commandString=LtCommandString[keyKind];
				break;
			case FenviVan.OpenSqlDataReaderMode.LessThanEqual:
				commandString=LeCommandString[keyKind];
				break;
			case FenviVan.OpenSqlDataReaderMode.GreaterThan:
				commandString=GtCommandString[keyKind];
				break;
			case FenviVan.OpenSqlDataReaderMode.GreaterThanEqual:
				commandString=GeCommandString[keyKind];
				break;
			case FenviVan.OpenSqlDataReaderMode.AscAll:
				commandString=AscAllCommandString[keyKind];
				break;
			case FenviVan.OpenSqlDataReaderMode.DescAll:
				commandString=DescAllCommandString[keyKind];
				break;
			}
			SqlCommand command;
			// A count of zero means no row limit.
			if( count==0 ){
				command=new SqlCommand(commandString,FenviVan.MdoConnection.GetOpenedConnection());
			}else{
				// Replaces the first six characters of the chosen statement, so it relies on the
				// statement beginning with SELECT; with count 10, "SELECT ..." becomes "SELECT TOP
				// 10 ...".
				command=new SqlCommand("SELECT TOP "+count+commandString.Substring(6),FenviVan.MdoConnection.GetOpenedConnection());
			}
			SetParameters(command,accountRec);
			sqlDataReader=command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
		}
		public void OpenSqlDataReader(FenviVan.OpenSqlDataReaderMode openMode,int keyKind,ACCOUNTREC accountRec)
		{
			OpenSqlDataReader(openMode,keyKind,accountRec,0);
		}
		public bool ReadSqlDataReader(ACCOUNTREC accountRec)
		{
			// Columns are read by position, so the result must arrive in schema order: actcod,
			// actnam, role, userid, paswrd.
			if( !sqlDataReader.Read() ) return false;
			accountRec.actcod=(short)sqlDataReader[0];
			accountRec.actnam=(string)sqlDataReader[1];
			accountRec.role=(byte)sqlDataReader[2];
			accountRec.userid=(string)sqlDataReader[3];
			accountRec.paswrd=(string)sqlDataReader[4];
			return true;
		}
		public bool GetRecord(ACCOUNTREC accountRec,ACCOUNTREC keyRecord)
		{
			OpenSqlDataReader(keyRecord);
			if( !ReadSqlDataReader(accountRec) ){
				// When no row is found, the output record is cleared so the caller does not see
				// values left from an earlier read.
				accountRec.Clear();
				CloseSqlDataReader();
				return(false);
			}
			CloseSqlDataReader();
			return true;
		}
		public bool GetRecord(ACCOUNTREC accountRec,short actcod)
		{
			ACCOUNTREC keyRecord=new ACCOUNTREC();
			keyRecord.actcod=actcod;
			OpenSqlDataReader(keyRecord);
			if( !ReadSqlDataReader(accountRec) ){
				accountRec.Clear();
				CloseSqlDataReader();
				return(false);
			}
			CloseSqlDataReader();
			return true;
		}
		public string GetName(short actcod)
		{
			ACCOUNTREC accountRec=new ACCOUNTREC();
			accountRec.actcod=actcod;
			OpenSqlDataReader(accountRec);
			// The read result is not checked, so for an unknown code this returns the actnam of
			// the newly created record.
			ReadSqlDataReader(accountRec);
			CloseSqlDataReader();
			return accountRec.actnam;
		}
		public bool InsertRecord(ACCOUNTREC accountRec)
		{
			// If no insert command is prepared, one is begun and then ended in finally around this
			// single call; otherwise the caller's command is reused and left open.
			bool localCommandMode=(insertCommand==null);
			if( localCommandMode ) BeginInsertRecord();
			int n;
			try
			{
				SetParameters(insertCommand,accountRec);
				n=insertCommand.ExecuteNonQuery();
			}
			finally
			{
				if( localCommandMode ) EndInsertRecord();
			}
			// True only when exactly one row was inserted.
			return(n==1);
		}
		public bool UpdateRecord(ACCOUNTREC accountRec)
		{
			bool localCommandMode=(updateCommand==null);
			if( localCommandMode ) BeginUpdateRecord();
			int n;
			try
			{
				SetParameters(updateCommand,accountRec);
				n=updateCommand.ExecuteNonQuery();
			}
			finally
			{
				if( localCommandMode ) EndUpdateRecord();
			}
			return(n==1);
		}
		public bool DeleteRecord(ACCOUNTREC accountRec)
		{
			bool localCommandMode=(deleteCommand==null);
			if( localCommandMode ) BeginDeleteRecord();
			int n;
			try
			{
				SetParameters(deleteCommand,accountRec);
				n=deleteCommand.ExecuteNonQuery();
			}
			finally
			{
				if( localCommandMode ) EndDeleteRecord();
			}
			return(n==1);
		}
		public static void SetParameters(SqlCommand command,ACCOUNTREC accountRec)
		{
			// A statement without parameters needs nothing bound.
			if( command.CommandText.IndexOf('@')==-1 ) return;
			// A null record binds the values of a new ACCOUNTREC.
			if( accountRec==null ) accountRec=new ACCOUNTREC();
			SqlParameterCollection parameters=command.Parameters;
			// Clearing the collection lets the same command be bound again for each record.
			parameters.Clear();
			parameters.AddWithValue("@actcod",accountRec.actcod);
			parameters.AddWithValue("@actnam",accountRec.actnam);
			parameters.AddWithValue("@role",accountRec.role);
			parameters.AddWithValue("@userid",accountRec.userid);
			parameters.AddWithValue("@paswrd",accountRec.paswrd);
		}
		/// <summary>
		/// Only key kind 0 (actcod) is ordered, and every other key kind treats two records as
		/// equal. A null rec1 returns -1 even when rec2 is also null.
		/// </summary>
		public static int Compare(int keyKind,ACCOUNTREC rec1,ACCOUNTREC rec2)
		{
			if( rec1==null ) return(-1);
			if( rec2==null ) return(1);
			if( keyKind==0 ){
				if( rec1.actcod>rec2.actcod ) return(1);
				else if( rec1.actcod<rec2.actcod ) return(-1);
			}
			return(0);
		}
	}
}
