namespace FenviVan
{
	/// <summary>
	/// 市区町村レコードの情報を格納するクラスです。
	/// </summary>
	public class CityRec
	{
		/// <summary>
		/// 市区町村コードです。
		/// </summary>
		public ushort CityCode;
		/// <summary>
		/// 町域データ テーブル内でのこの市区町村で最も小さな郵便番号を格納している位置です。
		/// </summary>
		public int ZipCode;
		/// <summary>
		/// 変更前の最小郵便番号です。
		/// </summary>
		public int MinZipCode;
		/// <summary>
		/// 変更前の最大郵便番号です。
		/// </summary>
		public int MaxZipCode;
		/// <summary>
		/// GunDataPos を基にした郡データ テーブルの格納位置です。
		/// </summary>
		public int GunDataIndex; 
		/// <summary>
		/// 町域データ テーブルの格納位置です。
		/// </summary>
		public int TownDataPos;
		/// <summary>
		/// 町域データ テーブルのデータサイズです。
		/// </summary>
		public ushort TownDataSize;
		/// <summary>
		/// 町域データ テーブルのレコード数です。
		/// </summary>
		public ushort TownDataCount;
		/// <summary>
		/// オプション情報です。
		/// </summary>
		public ushort[] OptionData;
		/// <summary>
		/// 市区町村名カナ数です。
		/// </summary>
		public byte Kana;
		/// <summary>
		/// 市区町村名です。
		/// </summary>
		public string CityName;
	}
}
