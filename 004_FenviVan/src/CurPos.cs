namespace FenviVan
{
	/// <summary>
	/// カーソルの位置を格納するクラスです。
	/// </summary>
	public class CurPos
	{
		/// <summary>
		/// 現在のレコード位置です。
		/// </summary>
		public int RecNo;
		/// <summary>
		/// 現在のテーブルの格納位置です。
		/// </summary>
		public int RecPos;
	}
}
