namespace Fine
{
	/// <summary>
	/// 伝票の区分 ID(得意先の伝票区分１・２)
	/// </summary>
	public enum TankaKubunValue
	{
		/// <summary>売上区分１</summary>
		Tanka1 = 8,
		/// <summary>売上区分２</summary>
		ShineTanka1 = 9,
	}
}
