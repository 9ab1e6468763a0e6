namespace Fine
{
	/// <summary>
	/// 在庫管理区分(zkokbn)
	/// </summary>
	public enum Zaiko
	{
		在庫する = 1,
	}
}
