using System;
using System.Data.SqlClient;
using FenviVan;
using System.Windows.Forms;


namespace Fine
{
	/// <summary>
	/// M.D.A.VIEWTのレコードを格納するクラスです。
	/// </summary>
	/// <remarks>
	/// </remarks>
	internal class MDAVIEWREC
	{
		/// <summary>日付</summary>
		public DateTime hizuke;
		/// <summary>取引先コード</summary>
		public string tskcod = "";
		/// <summary>商品コード</summary>
		public string shncod = "";
		/// <summary>数量</summary>
		public decimal suryo;
		/// <summary>金額</summary>
		public int kingak;
		/// <summary>消費税額</summary>
		public int szegak;
		/// <summary>原単価</summary>
		public decimal gtanka;
		/// <summary>支店コード</summary>
		public short stncod;
		/// <summary>発送先コード</summary>
		public short hskcod;
		/// <summary>作業場所</summary>
		public byte sbucod;
		/// <summary>軽減税率区分</summary>
		public byte keskbn;
		/// <summary>勘定科目区分(1～5)</summary>
		public short[] kbncod = new short[6];
	}
}
