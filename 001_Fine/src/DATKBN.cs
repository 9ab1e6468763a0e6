namespace Fine
{
	/// <summary>
	/// 払込データのデータ区分(datkbn)
	/// </summary>
	public enum DATKBN
	{
		/// <summary>速報</summary>
		SOKUHO = 1,
		/// <summary>確定</summary>
		KAKUTEI = 2,
		/// <summary>速報取消</summary>
		SOKUHO_CANCEL = 3,
		/// <summary>郵便振替</summary>
		YUSEN_SAIKEN = 12,
		/// <summary>金額訂正</summary>
		RECEIPT_FIX = 22,
	}
}
