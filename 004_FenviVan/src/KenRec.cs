namespace FenviVan
{
	/// <summary>
	/// 県レコードの情報を格納するクラスです。
	/// </summary>
	public class KenRec
	{
		/// <summary>
		/// 県コードです。
		/// </summary>
		public byte KenCode;
		/// <summary>
		/// 県に属する変更前の最小郵便番号です。
		/// </summary>
		public int MinZipCode;
		/// <summary>
		/// 県に属する変更前の最大郵便番号です。
		/// </summary>
		public int MaxZipCode;
		/// <summary>
		/// 市区町村データ テーブルの格納位置です。
		/// </summary>
		public int CityDataStart;
		/// <summary>
		/// この県の市区町村のレコード数です。
		/// </summary>
		public ushort CityDataCount;
		/// <summary>
		/// 県名カナの文字数です。
		/// </summary>
		public byte Kana;
		/// <summary>
		/// 県名です。
		/// </summary>
		public string KenName;
	}
}
