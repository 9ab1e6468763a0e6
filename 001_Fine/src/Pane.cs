namespace Fine
{
	/// <summary>
	/// HyperGrid のペインの番号(HyperGridEventArgs.PaneKind)
	/// </summary>
	public static class Pane
	{
		/// <summary>ヘッダの行名</summary>
		public const int RowNameHeader = 0;
		/// <summary>データ</summary>
		public const int Data = 3;
		/// <summary>フッタ</summary>
		public const int Footer = 5;
	}
}
