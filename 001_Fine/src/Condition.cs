/*
 * Holds the fixed code values written into sales data and trading partners when external order
 * data is imported, grouped in nested static classes by the field they belong to. The byte
 * constants are field values, while SKbn and ImportKbn are int indexes into settings arrays. In
 * SyohizKbn two names share each number, one labelled for the import file and one for the stored
 * value, so both sides use 1 and 2.
 */
namespace Fine
{
	/// <summary>
	/// 外部データ取込(Orders)で販売データ・取引先に設定する区分値
	/// </summary>
	public static class Condition
	{
		/// <summary>取引先区分(tskkbn)</summary>
		public static class TskKbn
		{
			/// <summary>得意先</summary>
			public const byte Mae = 1;
		}

		/// <summary>取引区分(trdkbn)</summary>
		public static class TrdKbn
		{
			/// <summary>売上</summary>
			public const byte Roj = 2;
			/// <summary>入金</summary>
			public const byte Nky = 3;
		}

		/// <summary>取引タイプ(trdtyp)</summary>
		public static class TrdTyp
		{
			/// <summary>通常</summary>
			public const byte Jyusin = 0;
		}

		/// <summary>CompanySetting の取引先別配列の添字</summary>
		public static class SKbn
		{
			/// <summary>仕入先</summary>
			public const int Buy = 0;
			/// <summary>得意先</summary>
			public const int Seik = 1;
		}

		/// <summary>単価モード(tnkmod)</summary>
		public static class TnkMod
		{
			/// <summary>税抜</summary>
			public const byte Fix = 0;
			/// <summary>税込</summary>
			public const byte Koj = 1;
		}

		/// <summary>変換先の単価モード</summary>
		public static class DecNum
		{
			/// <summary>税抜</summary>
			public const byte Now = 0;
		}

		/// <summary>消費税区分(szekbn)</summary>
		public static class SyohizKbn
		{
			/// <summary>通常課税</summary>
			public const byte Soto = 0;
			/// <summary>非課税(取込ファイル)</summary>
			public const byte Not = 1;
			/// <summary>非課税</summary>
			public const byte Nuk = 1;
			/// <summary>軽減課税(取込ファイル)</summary>
			public const byte Huk = 2;
			/// <summary>軽減課税</summary>
			public const byte Nst = 2;
		}

		/// <summary>端数処理</summary>
		public static class Round
		{
			/// <summary>
			/// This is the only rounding constant here. Its value, 0, is also what an unset byte
			/// field holds.
			/// </summary>
			public const byte Hon = 0;
		}

		/// <summary>明細区分(meikbn)</summary>
		public static class MeiKbn
		{
			/// <summary>消費税</summary>
			public const byte Zei = 3;
		}

		/// <summary>UserSetting.ImportFile の添字</summary>
		public static class ImportKbn
		{
			/// <summary>アスクル売上</summary>
			public const int Askul = 4;
			/// <summary>アスクル入金</summary>
			public const int AskulN = 5;
		}
	}
}
