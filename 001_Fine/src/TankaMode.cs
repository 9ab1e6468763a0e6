namespace Fine
{
	/// <summary>
	/// 単価モード(tnkmod、btkmod)
	/// </summary>
	public enum TankaMode
	{
		/// <summary>税抜単価</summary>
		ZEINUKI = 0,
		/// <summary>税込単価</summary>
		ZEIKOMI = 1,
		/// <summary>商品マスターの設定に従う(取引先のみ)</summary>
		SYOHINBETU = 2,
	}
}
