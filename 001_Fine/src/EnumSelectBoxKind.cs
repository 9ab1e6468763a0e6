namespace Fine
{
	/// <summary>
	/// EnumSelectBox の一覧の種類(Kind)。0 以上は EnumSelectBox の一覧の番号です。
	/// </summary>
	public enum EnumSelectBoxKind
	{
		/// <summary>一覧なし</summary>
		None = -1,
	}
}
