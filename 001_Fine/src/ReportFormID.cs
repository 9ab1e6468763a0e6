namespace Fine
{
	/// <summary>
	/// 帳票フォーム
	/// </summary>
	public static class ReportFormID
	{
		/// <summary>
		/// 取引先の帳票フォームの種類(MyApplication.GetReportFormName の種類)
		/// </summary>
		public enum Id
		{
			/// <summary>発生伝票</summary>
			Hassei = 0,
			/// <summary>送り状</summary>
			Hacc = 2,
		}
	}
}
