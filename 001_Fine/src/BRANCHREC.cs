using System;
using System.Data.SqlClient;
using System.IO;
using FenviVan;

namespace Fine
{
	///////////////////////////////////////////////////////////////////////////////
	//
	// 構造体 BRANCHREC
	//
	///////////////////////////////////////////////////////////////////////////////
	public class BRANCHREC : ICloneable
	{
		//
		// フィールド
		//
		public short bnkcod;		// 銀行コード[INT2]
		public short bbrcod;		// 支店コード[INT2]
		public string bbrnam;		// 支店名[CHAR](20)

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BRANCHREC()
		{
			Clear();
		}

		/// <summary>
		/// クリア
		/// </summary>
		public void Clear()
		{
			this.bnkcod = 0;
			this.bbrcod = 0;
			this.bbrnam = "";
		}

		/// <summary>
		/// 複製
		/// </summary>
		/// <returns>複製された BRANCHREC オブジェクト</returns>
		public Object Clone()
		{
			// A shallow copy is enough: the shorts are values and strings are immutable, so
			// changing a field on the copy leaves the original as it was.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// 値の比較
		/// </summary>
		public bool Eqauls(BRANCHREC rhs)
		{
			if(this.bnkcod != rhs.bnkcod)
				 return false;
			if(this.bbrcod != rhs.bbrcod)
				 return false;
			if(this.bbrnam != rhs.bbrnam)
				 return false;

			return true;
		}

		/// <summary>
		/// BinaryWriter へ書き込む
		/// </summary>
		/// <param name="writer">BinaryWriter オブジェクト</param>
		public void Serialize(BinaryWriter writer)
		{
			// The write order must match Deserialize. Strings go out length-prefixed, so "" is
			// written as a single zero byte.
			writer.Write(this.bnkcod);							// 銀行コード
			writer.Write(this.bbrcod);							// 支店コード
			writer.Write(this.bbrnam);							// 支店名
		}

		/// <summary>
		/// BinaryReader から読み込む
		/// </summary>
		/// <param name="reader">BinaryReader オブジェクト</param>
		public void Deserialize(BinaryReader reader)
		{
			// Reads fields in the order Serialize writes them; reordering either method misreads
			// the stream.
			this.bnkcod = reader.ReadInt16();					// 銀行コード
			this.bbrcod = reader.ReadInt16();					// 支店コード
			this.bbrnam = reader.ReadString();					// 支店名
		}
	}
}
