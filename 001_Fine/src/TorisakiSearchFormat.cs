namespace Fine
{
	/// <summary>
	/// 取引先検索ダイアログ(TorisakiSearchDialog)で検索するもの
	/// </summary>
	public static class TorisakiSearchFormat
	{
		/// <summary>取引先</summary>
		public const byte ToriCode = 0;
		/// <summary>支店</summary>
		public const byte SitenCode = 1;
		/// <summary>発送先</summary>
		public const byte HassoCode = 2;
	}
}
