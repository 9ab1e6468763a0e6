namespace Fine
{
	/// <summary>
	/// 発生伝票の種類(trdkbn*2+tskkbn、CompanySetting.hden の添字)
	/// </summary>
	public enum HdenKindValue
	{
		/// <summary>売上伝票</summary>
		Uriage = 5,
	}
}
