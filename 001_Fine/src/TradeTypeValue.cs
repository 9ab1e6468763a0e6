namespace Fine
{
	/// <summary>
	/// 取引タイプ(trdtyp)
	/// </summary>
	public enum TradeTypeValue
	{
		/// <summary>通常の伝票入力</summary>
		Uriage = 0,
	}
}
