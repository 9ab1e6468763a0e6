namespace Fine
{
	/// <summary>
	/// 期間条件(Conditions.bgnday2/endday2)の添字
	/// </summary>
	public enum DATEINPUT
	{
		/// <summary>入出庫期間</summary>
		UriageHi = 1,
	}
}
