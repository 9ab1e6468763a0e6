namespace Fine
{
	/// <summary>
	/// インポート・エクスポート・印刷の項目(DataSchema の列)
	/// </summary>
	public class DataColumn
	{
		/// <summary>
		/// 項目の用途(ConditionPaneColumn の usage)
		/// </summary>
		public enum Kind
		{
			/// <summary>顧客リストの出力項目</summary>
			Kokyaku = 1,
		}

		private int id;
		private string columnName;
		private string shortName;
		private int width;
		private int align;

		/// <param name="id">項目ID</param>
		/// <param name="name">項目名</param>
		/// <param name="shortName">見出し(null なら項目名)</param>
		/// <param name="width">桁数</param>
		/// <param name="kind">配置(0:左 1:右 2:中央 3:均等)</param>
		public DataColumn(int id, string name, string shortName, int width, int kind)
		{
			this.id = id;
			this.columnName = name;
			this.shortName = shortName ?? name;
			this.width = width;
			this.align = kind;
		}

		public int Id { get { return id; } }
		public string ColumnName { get { return columnName; } }
		public string ShortName { get { return shortName; } }
		public int Width { get { return width; } }
		public int Align { get { return align; } }

		/// <summary>一覧(ListBox)には項目名を表示します。</summary>
		public override string ToString()
		{
			return columnName;
		}
	}
}
