/*
 * Holds one row of the Siten table as a record and maps that record to SQL Server through a table
 * class. The table class builds one shared static schema on first use, then uses command strings
 * prepared from it to run keyed lookups, ordered or ranged reads, inserts, updates and deletes.
 * Record fields go into SQL parameters by name and come back from the reader by column position.
 * Reads follow an open, read, close sequence on the one data reader each instance holds. Records
 * can also be copied, compared field by field, and written to or read from a binary stream in a
 * fixed order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// Mutable row record whose 21 fields follow the schema column order, the reader column indices
	/// and the binary field order used below.
	/// </summary>
	public class SITENREC : ICloneable
	{
		public byte						tskkbn;
		public string					tskcod;
		public short					stncod;
		public string					stnnam;
		public string					shtnam;
		public int						zipcod;
		public string					adres1;
		public string					adres2;
		public string					teleno;
		public string					faxno;
		public int						msecod;
		public string					msekgo;
		public short					buncod;
		public string					eosinf;
		public short					kbncod1;
		public short					kbncod2;
		public short					denkbn1;
		public short					denkbn2;
		public string					biko;
		/// <summary>
		/// Cleared to MyApplication.NullDate rather than DateTime.MinValue, so it round-trips
		/// through Serialize and parameter binding with that value.
		/// </summary>
		public DateTime					krdate;
		public int						zandak;

		public SITENREC()
		{
			Clear();
		}

		/// <summary>
		/// Sets every string to "" rather than null, so Serialize, Eqauls and GetShortName's
		/// string.Empty test work on a fresh or cleared record.
		/// </summary>
		public void Clear()
		{
			tskkbn		= 0;
			tskcod		= "";
			stncod		= 0;
			stnnam		= "";
			shtnam		= "";
			zipcod		= 0;
			adres1		= "";
			adres2		= "";
			teleno		= "";
			faxno		= "";
			msecod		= 0;
			msekgo		= "";
			buncod		= 0;
			eosinf		= "";
			kbncod1		= 0;
			kbncod2		= 0;
			denkbn1		= 0;
			denkbn2		= 0;
			biko		= "";
			krdate		= MyApplication.NullDate;
			zandak		= 0;
		}

		/// <summary>
		/// Every field is a value type or an immutable string, so the shallow copy can be changed
		/// without affecting the source.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}
		
		/// <summary>
		/// Compares all 21 fields with value equality; rhs must not be null, since its fields are
		/// read directly.
		/// </summary>
		public bool Eqauls(SITENREC rhs)
		{
			return (tskkbn == rhs.tskkbn &&
				tskcod == rhs.tskcod &&
				stncod == rhs.stncod &&
				stnnam == rhs.stnnam &&
				shtnam == rhs.shtnam &&
				zipcod == rhs.zipcod &&
				adres1 == rhs.adres1 &&
				adres2 == rhs.adres2 &&
				teleno == rhs.teleno &&
				faxno == rhs.faxno &&
				msecod == rhs.msecod &&
				msekgo == rhs.msekgo &&
				buncod == rhs.buncod &&
				eosinf == rhs.eosinf &&
				kbncod1 == rhs.kbncod1 &&
				kbncod2 == rhs.kbncod2 &&
				denkbn1 == rhs.denkbn1 &&
				denkbn2 == rhs.denkbn2 &&
				biko == rhs.biko &&
				krdate == rhs.krdate &&
				zandak == rhs.zandak);
		}
		
		/// <summary>
		/// Field order and width must match Deserialize exactly; BinaryWriter rejects null strings,
		/// so string fields must be set, as Clear guarantees.
		/// </summary>
		public void Serialize(BinaryWriter writer)
		{
			writer.Write(tskkbn);
			writer.Write(tskcod);
			writer.Write(stncod);
			writer.Write(stnnam);
			writer.Write(shtnam);
			writer.Write(zipcod);
			writer.Write(adres1);
			writer.Write(adres2);
			writer.Write(teleno);
			writer.Write(faxno);
			writer.Write(msecod);
			writer.Write(msekgo);
			writer.Write(buncod);
			writer.Write(eosinf);
			writer.Write(kbncod1);
			writer.Write(kbncod2);
			writer.Write(denkbn1);
			writer.Write(denkbn2);
			writer.Write(biko);
			// ToBinary keeps the DateTime Kind in one Int64, which FromBinary restores.
			writer.Write(krdate.ToBinary());
			writer.Write(zandak);
		}

		/// <summary>
		/// Reads the same sequence Serialize writes, with short fields as Int16 and int fields as
		/// Int32; any mismatch shifts every later field.
		/// </summary>
		public void Deserialize(BinaryReader reader)
		{
			tskkbn		= reader.ReadByte();
			tskcod		= reader.ReadString();
			stncod		= reader.ReadInt16();
			stnnam		= reader.ReadString();
			shtnam		= reader.ReadString();
			zipcod		= reader.ReadInt32();
			adres1		= reader.ReadString();
			adres2		= reader.ReadString();
			teleno		= reader.ReadString();
			faxno		= reader.ReadString();
			msecod		= reader.ReadInt32();
			msekgo		= reader.ReadString();
			buncod		= reader.ReadInt16();
			eosinf		= reader.ReadString();
			kbncod1		= reader.ReadInt16();
			kbncod2		= reader.ReadInt16();
			denkbn1		= reader.ReadInt16();
			denkbn2		= reader.ReadInt16();
			biko		= reader.ReadString();
			krdate		= DateTime.FromBinary(reader.ReadInt64());
			zandak		= reader.ReadInt32();
		}
	}

	public class SitenMst : MdoTable
	{
		/// <summary>
		/// Shared by all instances and built once by whichever of the constructor or CreateTable
		/// runs first.
		/// </summary>
		static MdoSchema	schema = null;

		public SitenMst()
		{
			if (schema == null)
				SetSchema();
			// Gives the base class the shared schema before the command strings are built from it,
			// so this order must stay.
			base.schema = schema;
			CreateUpdateCommandString();
			CreateSelectCommandString(null);
		}

		static void SetSchema()
		{
			schema = new MdoSchema();

			schema.TableName = "Siten";

			// ReadSqlDataReader reads columns by index 0 to 20 in this same order, so adding or
			// moving a column here means changing it too.
			schema.AddColumn("tskkbn", "tinyint");
			schema.AddColumn("tskcod", "varchar(8)");
			schema.AddColumn("stncod", "smallint");
			schema.AddColumn("stnnam", "varchar(40)");
			schema.AddColumn("shtnam", "varchar(8)");
			schema.AddColumn("zipcod", "int");
			schema.AddColumn("adres1", "varchar(40)");
			schema.AddColumn("adres2", "varchar(40)");
			schema.AddColumn("teleno", "varchar(14)");
			schema.AddColumn("faxno", "varchar(14)");
			schema.AddColumn("msecod", "int");
			schema.AddColumn("msekgo", "varchar(8)");
			schema.AddColumn("buncod", "smallint");
			schema.AddColumn("eosinf", "varchar(100)");
			schema.AddColumn("kbncod1", "smallint");
			schema.AddColumn("kbncod2", "smallint");
			schema.AddColumn("denkbn1", "smallint");
			schema.AddColumn("denkbn2", "smallint");
			schema.AddColumn("biko", "varchar(40)");
			schema.AddColumn("krdate", "smalldatetime");
			schema.AddColumn("zandak", "int");

			schema.PrimaryKeyName = "PK_Siten";
			// The three key columns are the fields GetRecord sets and Compare orders by for
			// keyKind 0.
			schema.AddPrimaryKey("tskkbn");
			schema.AddPrimaryKey("tskcod");
			schema.AddPrimaryKey("stncod");
		}

		public static void CreateTable(SqlConnection connection)
		{
			CreateTable(connection, false);
		}

		/// <summary>
		/// PrimaryKeyOption is set on the shared static schema and never reset, so once true it
		/// stays for later CreateTable calls.
		/// </summary>
		public static void CreateTable(SqlConnection connection, bool clusteredIndex)
		{
			if (schema == null)
				SetSchema();

			if (clusteredIndex)
				schema.PrimaryKeyOption = "CLUSTERED";

			schema.CreateTable(connection);
		}

		public void OpenSqlDataReader(SITENREC keyRecord)
		{
			SqlCommand	sqlCommand = new SqlCommand(EqCommandString, MdoConnection.GetOpenedConnection());
			SetParameters(sqlCommand, keyRecord);
			// CloseConnection ties the connection's life to the reader, so CloseSqlDataReader also
			// releases the connection.
			sqlDataReader = sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// keyKind indexes the command string arrays; a mode not listed leaves sqlString null and
		/// the count branch then fails.
		/// </summary>
		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, SITENREC sitenRec, int count)
		{
			string		sqlString = null;

			switch (openMode)
			{
				case OpenSqlDataReaderMode.Lt:
					sqlString = LtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Le:
					sqlString = LeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Gt:
					sqlString = GtCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.Ge:
					sqlString = GeCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.AscAll:
					sqlString = AscAllCommandString[keyKind];
					break;
				case OpenSqlDataReaderMode.DescAll:
					sqlString = DescAllCommandString[keyKind];
					break;
			}

			SqlCommand	sqlCommand;

			// A count of 0 means no row limit; otherwise the first six characters, the SELECT
			// keyword, are replaced, so "SELECT a FROM t" with count 5 becomes "SELECT TOP 5 a
			// FROM t".
			if (count == 0)
				sqlCommand = new SqlCommand(sqlString, MdoConnection.GetOpenedConnection());
			else
				sqlCommand = new SqlCommand("SELECT TOP " + count.ToString() + sqlString.Substring(6), MdoConnection.GetOpenedConnection());

			// A null sitenRec is bound as a blank record by SetParameters.
			SetParameters(sqlCommand, sitenRec);
			sqlDataReader = sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public void OpenSqlDataReader(OpenSqlDataReaderMode openMode, int keyKind, SITENREC sitenRec)
		{
			OpenSqlDataReader(openMode, keyKind, sitenRec, 0);
		}

		/// <summary>
		/// Returns false with sitenRec untouched at end of data; each cast requires the column type
		/// to match the field and the value not to be NULL.
		/// </summary>
		public bool ReadSqlDataReader(SITENREC sitenRec)
		{
			if (!sqlDataReader.Read())
				return false;

			sitenRec.tskkbn		= (byte)sqlDataReader[0];
			sitenRec.tskcod		= (string)sqlDataReader[1];
			sitenRec.stncod		= (short)sqlDataReader[2];
			sitenRec.stnnam		= (string)sqlDataReader[3];
			sitenRec.shtnam		= (string)sqlDataReader[4];
			sitenRec.zipcod		= (int)sqlDataReader[5];
			sitenRec.adres1		= (string)sqlDataReader[6];
			sitenRec.adres2		= (string)sqlDataReader[7];
			sitenRec.teleno		= (string)sqlDataReader[8];
			sitenRec.faxno		= (string)sqlDataReader[9];
			sitenRec.msecod		= (int)sqlDataReader[10];
			sitenRec.msekgo		= (string)sqlDataReader[11];
			sitenRec.buncod		= (short)sqlDataReader[12];
			sitenRec.eosinf		= (string)sqlDataReader[13];
			sitenRec.kbncod1	= (short)sqlDataReader[14];
			sitenRec.kbncod2	= (short)sqlDataReader[15];
			sitenRec.denkbn1	= (short)sqlDataReader[16];
			sitenRec.denkbn2	= (short)sqlDataReader[17];
			sitenRec.biko		= (string)sqlDataReader[18];
			sitenRec.krdate		= (DateTime)sqlDataReader[19];
			sitenRec.zandak		= (int)sqlDataReader[20];
			return true;
		}

		/// <summary>
		/// Reads only the first row; on a miss the target is cleared so stale data is not mistaken
		/// for a hit, and the reader is closed on both paths.
		/// </summary>
		public bool GetRecord(SITENREC sitenRec, SITENREC keyRecord)
		{
			OpenSqlDataReader(keyRecord);

			if (!ReadSqlDataReader(sitenRec))
			{
				sitenRec.Clear();
				CloseSqlDataReader();
				return false;
			}

			CloseSqlDataReader();
			return true;
		}

		/// <summary>
		/// Builds a key record from the three key fields; the other fields stay at their cleared
		/// values and are bound too.
		/// </summary>
		public bool GetRecord(SITENREC sitenRec, byte tskkbn, string tskcod, short stncod)
		{
			SITENREC	keyRecord = new SITENREC();

			keyRecord.tskkbn 	= tskkbn;
			keyRecord.tskcod 	= tskcod;
			keyRecord.stncod 	= stncod;

			OpenSqlDataReader(keyRecord);

			if (!ReadSqlDataReader(sitenRec))
			{
				sitenRec.Clear();
				CloseSqlDataReader();
				return false;
			}

			CloseSqlDataReader();
			return true;
		}

		/// <summary>
		/// Reads into the key record itself, so on a miss it keeps the "" that the constructor set
		/// and the name comes back empty.
		/// </summary>
		public string GetName(byte tskkbn, string tskcod, short stncod)
		{
			SITENREC	keyRecord = new SITENREC();

			keyRecord.tskkbn 	= tskkbn;
			keyRecord.tskcod 	= tskcod;
			keyRecord.stncod 	= stncod;

			OpenSqlDataReader(keyRecord);

			ReadSqlDataReader(keyRecord);

			CloseSqlDataReader();
			return keyRecord.stnnam;
		}

		public bool InsertRecord(SITENREC sitenRec)
		{
			// Without a command already opened by BeginInsertRecord, one is opened here and closed
			// in finally; with one open it is reused and left open.
			bool	singleCommand;

			if (insertCommand == null)
			{
				singleCommand = true;
				BeginInsertRecord();
			}
			else
				singleCommand = false;

			int rowCount;
			try
			{
				SetParameters(insertCommand, sitenRec);
				rowCount = insertCommand.ExecuteNonQuery();
			}
			finally
			{
				if (singleCommand)					EndInsertRecord();
			}
			// True only when exactly one row was affected.
			return rowCount == 1;
		}

		/// <summary>
		/// Same open, reuse and close pattern as InsertRecord, with the update command.
		/// </summary>
		public bool UpdateRecord(SITENREC sitenRec)
		{
			bool	singleCommand;

			if (updateCommand == null)
			{
				singleCommand = true;
				BeginUpdateRecord();
			}
			else
				singleCommand = false;

			int rowCount;
			try
			{
				SetParameters(updateCommand, sitenRec);
				rowCount = updateCommand.ExecuteNonQuery();
			}
			finally
			{
				if (singleCommand)					EndUpdateRecord();
			}
			return rowCount == 1;
		}

		/// <summary>
		/// Same pattern again with the delete command; the record needs only valid key fields to
		/// match.
		/// </summary>
		public bool DeleteRecord(SITENREC sitenRec)
		{
			bool	singleCommand;

			if (deleteCommand == null)
			{
				singleCommand = true;
				BeginDeleteRecord();
			}
			else
				singleCommand = false;

			int rowCount;
			try
			{
				SetParameters(deleteCommand, sitenRec);
				rowCount = deleteCommand.ExecuteNonQuery();
			}
			finally
			{
				if (singleCommand)					EndDeleteRecord();
			}
			return rowCount == 1;
		}

		public static void SetParameters(System.Data.SqlClient.SqlCommand command, SITENREC sitenRec)
		{
			// Commands whose text has no parameter markers are left alone.
			if (command.CommandText.IndexOf('@') == -1)
				return;

			if (sitenRec == null)
			{
				sitenRec = new SITENREC();
			}

			System.Data.SqlClient.SqlParameterCollection parameters = command.Parameters;
			// Clearing first stops parameters piling up when a prepared command is reused across
			// many records.
			parameters.Clear();

			parameters.AddWithValue("@tskkbn", sitenRec.tskkbn);
			parameters.AddWithValue("@tskcod", sitenRec.tskcod);
			parameters.AddWithValue("@stncod", sitenRec.stncod);
			parameters.AddWithValue("@stnnam", sitenRec.stnnam);
			parameters.AddWithValue("@shtnam", sitenRec.shtnam);
			parameters.AddWithValue("@zipcod", sitenRec.zipcod);
			parameters.AddWithValue("@adres1", sitenRec.adres1);
			parameters.AddWithValue("@adres2", sitenRec.adres2);
			parameters.AddWithValue("@teleno", sitenRec.teleno);
			parameters.AddWithValue("@faxno", sitenRec.faxno);
			parameters.AddWithValue("@msecod", sitenRec.msecod);
			parameters.AddWithValue("@msekgo", sitenRec.msekgo);
			parameters.AddWithValue("@buncod", sitenRec.buncod);
			parameters.AddWithValue("@eosinf", sitenRec.eosinf);
			parameters.AddWithValue("@kbncod1", sitenRec.kbncod1);
			parameters.AddWithValue("@kbncod2", sitenRec.kbncod2);
			parameters.AddWithValue("@denkbn1", sitenRec.denkbn1);
			parameters.AddWithValue("@denkbn2", sitenRec.denkbn2);
			parameters.AddWithValue("@biko", sitenRec.biko);
			parameters.AddWithValue("@krdate", sitenRec.krdate);
			parameters.AddWithValue("@zandak", sitenRec.zandak);
		}

		/// <summary>
		/// A null record sorts first; with both null the result is -1, since rec1 is checked first.
		/// </summary>
		public static int Compare(int keyKind, SITENREC rec1, SITENREC rec2)
		{
			if (rec1 == null)
				return -1;

			if (rec2 == null)
				return 1;

			// Only keyKind 0 is handled; any other kind returns 0, equal.
			switch (keyKind)
			{
			case 0:
				{
					if (rec1.tskkbn > rec2.tskkbn)
						return 1;
					if (rec1.tskkbn < rec2.tskkbn)
						return -1;
					// String.Compare here uses the current culture.
					int ret01 = String.Compare(rec1.tskcod, rec2.tskcod);
					if (ret01 != 0)
						return ret01;
					if (rec1.stncod > rec2.stncod)
						return 1;
					if (rec1.stncod < rec2.stncod)
						return -1;
				}
				break;
			}
			return 0;
		}

		/// <summary>
		/// Get short name
		/// </summary>
		/// <returns>Short name</returns>
		public string GetShortName(byte tskkbn, string tskcod, short stncod)
		{
			// GetRecord clears the record on a miss, so an unknown key gives "".
			SITENREC sitenRec = new SITENREC();
			GetRecord(sitenRec, tskkbn, tskcod, stncod);

			return GetShortName(sitenRec);
		}

		/// <summary>
		/// Get short name
		/// </summary>
		/// <returns>Short name</returns>
		public string GetShortName(SITENREC sitenRec)
		{

			// A non-empty short name wins; a null one is not equal to string.Empty and is returned
			// as null.
			if (sitenRec.shtnam != string.Empty)
			    return sitenRec.shtnam;

			// Pairs match by index and run in order, so "（株）ABC支店" becomes "(株)ABC支店", then
			// "㈱ABC支店", then "㈱ABC" once "支店" is removed.
			string[] before = new string[] {"（", "）", "(株)", "株式会社", "(有)", "有限会社", "協同組合", "支店"};
			string[] after  = new string[] {"(", ")", "㈱", "㈱", "㈲", "㈲", "(協)", ""};
			string tmpname = sitenRec.stnnam;

			for (int i = 0; i < before.Length; ++i)
				tmpname = tmpname.Replace(before[i], after[i]);

			return tmpname;
		}

	}
}
