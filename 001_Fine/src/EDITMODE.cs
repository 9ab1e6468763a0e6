namespace Fine
{
	/// <summary>
	/// 編集ダイアログの編集モード(EditMode プロパティの値)
	/// </summary>
	public static class EDITMODE
	{
		/// <summary>新規登録</summary>
		public const int NEW = 0;
		/// <summary>修正</summary>
		public const int MODIFY = 1;
		/// <summary>複写して追加</summary>
		public const int DUPLICATE = 2;
	}
}
