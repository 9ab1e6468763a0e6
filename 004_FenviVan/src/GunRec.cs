namespace FenviVan
{
	/// <summary>
	/// 郡レコードの情報を格納するクラスです。
	/// </summary>
	public class GunRec
	{
		/// <summary>
		/// 郡データ テーブルの格納位置です。
		/// </summary>
		public ushort GunDataPos;
		/// <summary>
		/// 郡名カナの文字数です。
		/// </summary>
		public byte Kana;
		/// <summary>
		/// 郡名です。
		/// </summary>
		public string GunName;
	}
}
