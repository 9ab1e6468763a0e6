namespace FenviVan
{
	/// <summary>
	/// 街区データの情報を格納するクラスです。
	/// </summary>
	public class KaiRec
	{
		/// <summary>
		/// 郵便番号です。
		/// </summary>
		public int ZipCode;
		/// <summary>
		/// 街区名カナの文字数です。
		/// </summary>
		public byte Kana;
		/// <summary>
		/// 街区名です。
		/// </summary>
		public string KaiName;
	}
}
