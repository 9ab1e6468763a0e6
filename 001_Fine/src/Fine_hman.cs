namespace Fine
{
	/// <summary>
	/// 販売明細(HANBAIREC)の区分値
	/// </summary>
	public static class Fine_hman
	{
		/// <summary>
		/// 明細区分(meikbn)。0～4 は伝票の明細行、20 以降は元帳・請求書の集計行で、
		/// 印刷選択配列(ReportFormSetting.PrintSel)の添字と同じ値です。
		/// </summary>
		public enum MEIKBN
		{
			/// <summary>内訳明細(組合せの構成品。金額なし)</summary>
			MEIKBN_UCHIWAKEMEISAI = 2,
			/// <summary>消費税</summary>
			MEIKBN_SHOHIZEI = 3,
			/// <summary>軽油税</summary>
			MEIKBN_KEIYUZEI = 4,
			/// <summary>決済明細(入金・支払)</summary>
			MEIKBN_NYUKIN = 20,
			/// <summary>発生伝票計</summary>
			MEIKBN_DENKEI2 = 21,
			/// <summary>決済伝票計</summary>
			MEIKBN_DENKEI = 22,
			/// <summary>日計</summary>
			MEIKBN_HIKEI = 23,
			/// <summary>期間合計</summary>
			MEIKBN_KIKANKEI = 24,
			/// <summary>支店ヘッダ</summary>
			MEIKBN_SITENKEI = 25,
			/// <summary>支店合計</summary>
			MEIKBN_SITENKINKEI = 26,
			/// <summary>発送先ヘッダ</summary>
			MEIKBN_HASSOSAKIKEI = 27,
			/// <summary>発送先合計</summary>
			MEIKBN_HASSOSAKIKINKEI = 28,
			/// <summary>車両ヘッダ</summary>
			MEIKBN_SYABANKEI = 29,
			/// <summary>車両合計</summary>
			MEIKBN_SYABANKINKEI = 30,
			/// <summary>繰越(前残)</summary>
			MEIKBN_KURIKOSHI = 32,
			/// <summary>月間合計</summary>
			MEIKBN_GEKKEI = 33,
		}

		/// <summary>
		/// 取引区分(trdkbn)。伝票の設定(CompanySetting.hden)は trdkbn*2+tskkbn で引きます。
		/// </summary>
		public enum TORIHIKIKBN
		{
			/// <summary>見積</summary>
			TORIHIKIKBN_MITSUMORI = 0,
			/// <summary>前残(元帳が作る集計行。データベースの明細は 2～4 のみを読む)</summary>
			TORIHIKIKBN_MAEZAN = 0,
			/// <summary>売上・仕入(発生)</summary>
			TORIHIKIKBN_URIAGE = 2,
			/// <summary>入金・支払(決済)</summary>
			TORIHIKIKBN_CHOUSEI = 3,
			/// <summary>請求時の消費税(Prg021Form が作成)</summary>
			TORIHIKIKBN_SYOHIZEI = 4,
		}
	}
}
