namespace Fine
{
	/// <summary>
	/// 設定値の意味
	/// </summary>
	public static class SystemSetting
	{
		/// <summary>
		/// 消費税計算法(取引先 szecal：0 締日毎 1 伝票毎 2 明細毎 …)のうち伝票で税を求めるもの
		/// </summary>
		public enum ValueForAZecal
		{
			/// <summary>伝票毎</summary>
			For = 1,
			/// <summary>明細毎</summary>
			While = 2,
		}

		/// <summary>
		/// 軽油単価表示区分(会社設定 ktkmod)
		/// </summary>
		public enum ValueForKTKMOD
		{
			/// <summary>税抜単価(軽油税を伝票で加算する)</summary>
			CheckDenpyo = 0,
		}

		/// <summary>
		/// 軽油税計算法(会社設定 kzecal：0 締日毎 1 伝票毎 2 明細毎)
		/// </summary>
		public enum ValueForKZECAL
		{
			/// <summary>伝票毎</summary>
			Yes = 1,
			/// <summary>明細毎</summary>
			Meisai = 2,
		}
	}
}
