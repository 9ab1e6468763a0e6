namespace Fine
{
	/// <summary>
	/// 真偽を表す数値
	/// </summary>
	public static class TrueFalse
	{
		public const int False = 0;
	}
}
