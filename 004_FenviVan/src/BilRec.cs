namespace FenviVan
{
	/// <summary>
	/// 番地データの情報を格納するクラス。
	/// </summary>
	public class BilRec
	{
		/// <summary>
		/// 郵便番号です。
		/// </summary>
		public int ZipCode;
		/// <summary>
		/// 街区データの位置です。
		/// </summary>
		public int KaiDataStart;
		/// <summary>
		/// 街区データ数です。
		/// </summary>
		public byte KaiDataCount;
		/// <summary>
		/// 番地名カナの文字数です。
		/// </summary>
		public byte Kana;
		/// <summary>
		/// 番地名です。
		/// </summary>
		public string BilName;
	}
}
