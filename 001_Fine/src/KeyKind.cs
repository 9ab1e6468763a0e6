namespace Fine
{
	/// <summary>
	/// マスターのキー順(0:主キー、1 以降:インデックス)。各 Mst の CommandString 配列の添字です。
	/// </summary>
	public enum KeyKind
	{
		PrimaryKey = 0,
		Key1 = 1,
		Key2 = 2,
	}
}
