namespace FenviVan
{
	/// <summary>
	/// 辞書ファイルのヘッダです。
	/// </summary>
	public class DicInfo
	{
		/// <summary>
		/// 識別子
		/// </summary>
		public byte[] FileID;
		/// <summary>
		/// 辞書データのバージョンです。
		/// </summary>
		public int DicVersion;
		/// <summary>
		/// 県データ テーブル レコード数です。
		/// </summary>
		public int KenDataCount;
		/// <summary>
		/// 県データ テーブルのデータ総数です。
		/// </summary>
		public int KenDataSize;
		/// <summary>
		/// 郡データ テーブル レコード数です。
		/// </summary>
		public int GunDataCount;
		/// <summary>
		/// 郡データ テーブルのデータ総数です。
		/// </summary>
		public int GunDataSize;
		/// <summary>
		/// 市区町村データ テーブル レコード数です。
		/// </summary>
		public int CityDataCount;
		/// <summary>
		/// 市区町村データ テーブルのデータ総数です。
		/// </summary>
		public int CityDataSize;
		/// <summary>
		/// 町域データ テーブル レコード数です。
		/// </summary>
		public int TownDataCount;
		/// <summary>
		/// 町域データ テーブルのデータ総数です。
		/// </summary>
		public int TownDataSize;
		/// <summary>
		/// 字データ テーブル レコード数です。
		/// </summary>
		public int AzaDataCount;
		/// <summary>
		/// 字データ テーブルのデータ総数です。
		/// </summary>
		public int AzaDataSize;
		/// <summary>
		/// 番地テーブル レコード数です。
		/// </summary>
		public int BilDataCount;
		/// <summary>
		/// 番地データ テーブルのデータ総数です。
		/// </summary>
		public int BilDataSize;
		/// <summary>
		/// 街区データ テーブル レコード数です。
		/// </summary>
		public int KaiDataCount;
		/// <summary>
		/// 街区データ テーブルのデータ総数です。
		/// </summary>
		public int KaiDataSize;
		/// <summary>
		/// 最大町域データ テーブルのデータ総数です。
		/// </summary>
		public int MaxTownDataSize;
	}
}
