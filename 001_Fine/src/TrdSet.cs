namespace Fine
{
	/// <summary>
	/// 伝票設定
	/// </summary>
	public static class TrdSet
	{
		/// <summary>
		/// 発注区分(CompanySetting.hden[].hkbinp、Conditions.hcukbn)
		/// </summary>
		public enum HachuKbn
		{
			/// <summary>発注区分を入力する</summary>
			TYPE_MULTIPLE = 1,
			/// <summary>全て(条件)</summary>
			TYPE_BOTH = 3,
		}
	}
}
