namespace FenviVan
{
	/// <summary>
	/// 字データの情報を格納するクラスです。
	/// </summary>
	public class AzaRec
	{
		/// <summary>
		/// 郵便番号です。
		/// </summary>
		public int ZipCode;
		/// <summary>
		/// 字名カナの文字数です。
		/// </summary>
		public byte Kana;
		/// <summary>
		/// 字名です。
		/// </summary>
		public string AzaName;
	}
}
