namespace Fine
{
	/// <summary>
	/// 取引先区分(tskkbn)。CompanySetting の取引先別配列もこの値で引きます。
	/// </summary>
	public enum TSKKBN
	{
		/// <summary>仕入先</summary>
		Torisaki = 0,
		/// <summary>得意先</summary>
		URIAGE = 1,
	}
}
