namespace Fine
{
	/// <summary>
	/// 納品区分(noukbn)
	/// </summary>
	public enum NOUKBN
	{
		/// <summary>通常(金額・在庫とも計上)</summary>
		NAI = 0,
		/// <summary>在庫を動かさない伝票</summary>
		KOUKYOKU = 1,
		/// <summary>納品のみ(金額なし。元帳・請求に含めない)</summary>
		NOUHIN = 2,
	}
}
