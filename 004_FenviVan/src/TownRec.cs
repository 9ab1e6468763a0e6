namespace FenviVan
{
	/// <summary>
	/// 町域データの情報を格納するクラスです。
	/// </summary>
	public class TownRec
	{
		/// <summary>
		/// 郵便番号です。
		/// </summary>
		public int ZipCode;
		/// <summary>
		/// 字データ テーブルの格納位置です。
		/// </summary>
		public int AzaDataStart;
		/// <summary>
		/// 字データ テーブルのレコード数です。
		/// </summary>
		public byte AzaDataCount;
		/// <summary>
		/// [0:なし、1:未整備、2:あり]
		/// </summary>
		public byte SaiKubun;
		/// <summary>
		/// 町域名カナの文字数です。
		/// </summary>
		public byte Kana;
		/// <summary>
		/// 町域名です。
		/// </summary>
		public string TownName;
	}
}
