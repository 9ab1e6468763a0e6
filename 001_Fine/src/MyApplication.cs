/*
 * Holds the program's shared state and common helpers for its supplier and customer trade records:
 * shared objects for conditions, the system record, zip dictionary, user menu and print settings,
 * plus formatting, naming, tax and rounding, slip numbering, SQL filter building, file lookup,
 * startup and login, licence flags and string encryption. Startup is expected to call
 * CheckMultipleStart, then SelectCompany (which loads UserSetting and CompanySetting, configures
 * MdoConnection and reads the system record), then UserLogin. Many helpers read CompanySetting or
 * SystemRec on every call, so they depend on that order, and a reloaded company setting takes
 * effect at once. The licence mask is cached and rebuilt whenever its inputs or the date change.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// アプリケーション全体で共有する状態と共通処理。
	/// 2 要素の配列設定は [0]=仕入先側 [1]=得意先側 です。
	/// </summary>
	public static class MyApplication
	{
		/// <summary>
		/// 取引区分(HANBAIREC.trdkbn)
		/// </summary>
		public enum TradeKind
		{
			/// <summary>決済(支払・入金)</summary>
			KESSAI = 3,
		}

		#region 定数

		/// <summary>日付の未設定値(データベースの smalldatetime に収まる 1900/01/01)</summary>
		public static readonly DateTime NullDate = new DateTime(1900, 1, 1);

		/// <summary>軽減税率の適用開始日</summary>
		public static readonly DateTime DateKeigen = new DateTime(2019, 10, 1);

		/// <summary>取引先区分：仕入先</summary>
		public const byte tskSir = 0;
		/// <summary>取引先区分：得意先</summary>
		public const byte tskUri = 1;

		/// <summary>在庫一覧の行種別(HANBAIREC.sndflg)</summary>
		public const byte FLAG_H0 = 0;
		public const byte FLAG_H1 = 1;
		public const byte FLAG_H9 = 9;

		/// <summary>口座種目(添字は kozkbn)</summary>
		public static readonly string[] KozaSyumokuStr = { "", "普通", "当座" };

		/// <summary>
		/// Key passed to SystemMst.GetRecord by LoadSystemRecord to pick the system record row.
		/// </summary>
		private const string SYSKBN = "SAL7";

		#endregion

		#region 状態

		/// <summary>
		/// These objects are created at type initialization, so the getters below never return null
		/// before anything is loaded.
		/// </summary>
		private static Conditions conditions = new Conditions();
		/// <summary>
		/// LoadSystemRecord passes this same instance to GetRecord, so code that keeps a reference
		/// from SystemRec sees the reloaded values.
		/// </summary>
		private static SYSTEMREC systemRec = new SYSTEMREC();
		private static ZipDic zipDic = new ZipDic();
		private static UserMenu userMenu = new UserMenu();
		/// <summary>
		/// Replaced by a fresh instance on every LoadDocumentSettingStore call.
		/// </summary>
		private static DocumentSettingStore documentSettingStore = new DocumentSettingStore();
		/// <summary>
		/// Kept in a static field so the mutex stays referenced for the life of the process; if it
		/// were held only in a local, it could be collected and the single-instance lock released.
		/// </summary>
		private static Mutex startMutex;
		private static readonly SpecialEdition specialEdition = SpecialEdition.None;

		/// <summary>条件設定の値</summary>
		public static Conditions Conditions { get { return conditions; } }

		/// <summary>システムレコード</summary>
		public static SYSTEMREC SystemRec { get { return systemRec; } }

		/// <summary>郵便番号辞書</summary>
		public static ZipDic ZipDic { get { return zipDic; } }

		/// <summary>利用者メニュー</summary>
		public static UserMenu UserMenu { get { return userMenu; } }

		/// <summary>ログイン中の利用者</summary>
		public static ACCOUNTREC LoginAccount { get; set; }

		/// <summary>ログイン中の利用者が管理者(role 2)かどうか</summary>
		public static bool LoginAccountIsAdmin { get { return LoginAccount != null && LoginAccount.role == 2; } }

		/// <summary>伝票画面間の複写用の伝票</summary>
		public static HANBAIREC ClipHanbaiRec { get; set; }

		/// <summary>特別版の種類(標準版は None)</summary>
		public static SpecialEdition SpecialEdition { get { return specialEdition; } }

		/// <summary>メインフォームのタイトル</summary>
		public static string MainFormTitle { get { return UserSetting.CompanyName + " - " + Application.ProductName; } }

		#endregion

		#region ブラシと書式

		/// <summary>
		/// These return shared system or stock brushes, which callers should not dispose.
		/// </summary>
		public static Brush TitleBackBrush { get { return SystemBrushes.Control; } }
		public static Brush TitleTextBrush { get { return SystemBrushes.ControlText; } }
		public static Brush NameBackBrush { get { return SystemBrushes.Control; } }
		public static Brush NameTextBrush { get { return SystemBrushes.ControlText; } }
		public static Brush NameTotalBackBrush { get { return Brushes.LightYellow; } }
		public static Brush NameTotalTextBrush { get { return Brushes.Black; } }
		public static Brush DataBackBrush { get { return Brushes.White; } }
		public static Brush DataTextBrush { get { return Brushes.Black; } }
		public static Brush DataTotalBackBrush { get { return Brushes.LightYellow; } }
		public static Brush DataTotalTextBrush { get { return Brushes.Black; } }
		public static Brush CursorBackBrush { get { return SystemBrushes.Highlight; } }
		public static Brush CursorTextBrush { get { return SystemBrushes.HighlightText; } }

		/// <summary>印刷の網掛け(会社設定 amiprt で白か灰色)</summary>
		public static Brush PrintHatchingBrush { get; set; } = Brushes.LightGray;

		/// <summary>数量の書式(小数点以下 qpoint 桁)</summary>
		public static string SuryoFormat { get { return "#,###,##0" + Decimals(CompanySetting.qpoint); } }

		/// <summary>単価の書式(小数点以下 ppoint 桁)</summary>
		public static string TankaFormat { get { return "#,###,###,##0" + Decimals(CompanySetting.ppoint); } }

		/// <summary>入数の書式(小数点以下 ipoint 桁)</summary>
		public static string IrisuFormat { get { return "#,##0" + Decimals(CompanySetting.ipoint); } }

		/// <summary>
		/// Builds the fractional part of a number format: point 0 gives an empty string and point 2
		/// gives ".00", so with qpoint 2 SuryoFormat becomes "#,###,##0.00".
		/// </summary>
		private static string Decimals(byte point)
		{
			return point == 0 ? "" : "." + new string('0', point);
		}

		/// <summary>
		/// Each formatter reads its decimal setting at call time. ZaikoString uses the quantity
		/// format, so stock figures follow qpoint.
		/// </summary>
		public static string SuryoString(decimal value) { return value.ToString(SuryoFormat); }
		public static string TankaString(decimal value) { return value.ToString(TankaFormat); }
		public static string IrisuString(decimal value) { return value.ToString(IrisuFormat); }
		public static string ZaikoString(decimal value) { return value.ToString(SuryoFormat); }

		/// <summary>ページ番号の表示</summary>
		public static string PageNumString(int page) { return page.ToString() + "頁"; }

		/// <summary>郵便番号の表示(0 は空欄)</summary>
		public static string GetZipString(int zipcod)
		{
			// The custom format pads to seven digits and inserts the hyphen, so 1234567 becomes
			// "123-4567" and 600001 becomes "060-0001".
			return zipcod == 0 ? "" : zipcod.ToString("000-0000");
		}

		/// <summary>
		/// Adds months to a date. A month end stays on the month end (Feb 28, 2023 plus 1 month is
		/// Mar 31; Mar 31 minus 1 month is Feb 28 or 29); any other day adds the months directly
		/// (Mar 30 plus 1 month is Apr 30).
		/// </summary>
		public static DateTime AddMonthsKeepingMonthEnd(DateTime date, int months)
		{
			// Adding a day first turns a month-end date into the 1st of the next month, which
			// exists in every month, and the final -1 lands on the last day of the target month:
			// Jan 31, 2023 → Feb 1 → Mar 1 → Feb 28. Other days use AddMonths directly, which
			// clamps, so Jan 30, 2023 plus 1 month gives Feb 28.
			return date.Day == DateTime.DaysInMonth(date.Year, date.Month) ? date.AddDays(1).AddMonths(months).AddDays(-1) : date.AddMonths(months);
		}

		/// <summary>
		/// 日付の表示。format が null なら yyyy/MM/dd。年度表記法(nenmod)が 0 以外なら和暦で、
		/// yyyy は元号と 2 桁の年になります。#M と #d は空白で 2 桁にそろえた月と日です。
		/// 未設定日(NullDate)は空欄です。
		/// </summary>
		public static string GetDateString(DateTime date, string format = null)
		{
			// Checked before any formatting, so an unset date prints blank in both calendars.
			if (date == NullDate) return "";
			format = format ?? "yyyy/MM/dd";
			// The number is wrapped in single quotes so ToString prints it literally, and the M or
			// d inside "#M" is never read as a format specifier; on March 5, "#M月#d日" becomes "'
			// 3'月' 5'日" and prints " 3月 5日".
			format = format.Replace("#M", "'" + date.Month.ToString().PadLeft(2) + "'")
				.Replace("#d", "'" + date.Day.ToString().PadLeft(2) + "'");
			// Invariant culture makes the "/" separator print as "/" whatever the OS locale is.
			if (CompanySetting.nenmod == 0)
			{
				return date.ToString(format, CultureInfo.InvariantCulture);
			}
			// A ja-JP culture with user overrides off gets the Japanese calendar; "gg" prints the
			// era name and "yy" the year within the era, so 2018/04/01 with the default format
			// prints 平成30/04/01.
			CultureInfo culture = new CultureInfo("ja-JP", false);
			culture.DateTimeFormat.Calendar = new JapaneseCalendar();
			return date.ToString(format.Replace("yyyy", "ggyy"), culture);
		}

		/// <summary>
		/// Shift_JIS で maxByteCount バイトに収まる先頭部分を返します(2 バイト文字は分けません)。
		/// </summary>
		public static string GetLimitString(string text, int maxByteCount)
		{
			// Only the leading part is wanted, so the remainder is discarded.
			string cut;
			return GetLimitString(text, maxByteCount, out cut);
		}

		/// <summary>
		/// Shift_JIS で maxByteCount バイトに収まる先頭部分を返し、残りを cut に返します。
		/// </summary>
		public static string GetLimitString(string text, int maxByteCount, out string cut)
		{
			Encoding sjis = Encoding.GetEncoding("Shift_JIS");
			int length = text.Length;
			// Drops one character at a time from the end until the Shift_JIS byte count fits.
			// Because only whole characters are removed, a double-byte character is never split.
			// Example: "ABあい" is 6 bytes; with maxByteCount 5 the result is "ABあ" (4 bytes) and
			// cut is "い". With 0 everything goes to cut. A null text throws at text.Length.
			while (length > 0 && sjis.GetByteCount(text.Substring(0, length)) > maxByteCount)
			{
				length--;
			}
			cut = text.Substring(length);
			return text.Substring(0, length);
		}

		/// <summary>前後の空白を除き、maxByteCount バイトに収めた文字列を返します。</summary>
		public static string GetCompactString(string text, int maxByteCount)
		{
			// Trimming first keeps leading and trailing spaces from using up the byte limit.
			return GetLimitString(text.Trim(), maxByteCount);
		}

		/// <summary>電話番号の検索用の短縮番号(数字の下 4 桁)</summary>
		public static short GetShortTeleNum(string teleno)
		{
			// Collects ASCII and full-width digits, converting full-width ones by their offset
			// from '０', and skips hyphens, brackets and any other characters. "03-1234-５６７８" gives
			// "0312345678", whose last four digits give 5678. Four digits always fit in a short,
			// leading zeros are lost ("0123" gives 123), and a null or digit-free number gives 0.
			StringBuilder digits = new StringBuilder();
			foreach (char c in teleno ?? "")
			{
				if (c >= '0' && c <= '9') digits.Append(c);
				else if (c >= '０' && c <= '９') digits.Append((char)(c - '０' + '0'));
			}
			string s = digits.ToString();
			if (s.Length > 4) s = s.Substring(s.Length - 4);
			return s.Length == 0 ? (short)0 : short.Parse(s);
		}

		#endregion

		#region 名称

		/// <summary>取引先区分の名称</summary>
		public static string GetTorisakiKindName(int tskkbn)
		{
			// Any nonzero tskkbn is treated as the customer side.
			return tskkbn == 0 ? "仕入先" : "得意先";
		}

		/// <summary>取引の名称([tskkbn][trdkbn]：依頼/見積、発注/受注、仕入/売上、支払/入金)</summary>
		public static string GetTradeName(int tskkbn, int trdkbn)
		{
			// Indexed [tskkbn][trdkbn]; tskkbn must be 0 or 1 and trdkbn 0 to 3, or an
			// IndexOutOfRangeException is thrown. Index 3 matches TradeKind.KESSAI.
			string[][] names = {
				new string[] { "依頼", "発注", "仕入", "支払" },
				new string[] { "見積", "受注", "売上", "入金" } };
			return names[tskkbn][trdkbn];
		}

		/// <summary>伝票の名称</summary>
		public static string GetDenpyoName(int tskkbn, int trdkbn)
		{
			return GetTradeName(tskkbn, trdkbn) + "伝票";
		}

		/// <summary>発生(仕入・売上)の名称</summary>
		public static string GetHasseiKindName(int tskkbn)
		{
			return GetTradeName(tskkbn, 2);
		}

		/// <summary>決済(支払・入金)の名称</summary>
		public static string GetKessaiKindName(int tskkbn)
		{
			return GetTradeName(tskkbn, 3);
		}

		/// <summary>区分の名称</summary>
		public static string GetKubunIdName(int kubunId)
		{
			// kubunId indexes kidnam directly, with no remapping to shared categories;
			// GetRealKubunId does that.
			return CompanySetting.kidnam[kubunId];
		}

		/// <summary>
		/// 区分マスターの実際の区分ID。区分 11・12 と同じ名称の区分は、その共通区分を使います。
		/// </summary>
		public static byte GetRealKubunId(int kubunId)
		{
			// Only ids below 11 with a non-empty name are remapped, and 11 is tested before 12, so
			// a name shared by both maps to 11. Example: if kidnam[4] equals kidnam[11], id 4
			// returns 11. Ids of 11 and above come back unchanged.
			string name = CompanySetting.kidnam[kubunId];
			if (kubunId < 11 && !string.IsNullOrEmpty(name))
			{
				if (name == CompanySetting.kidnam[11]) return 11;
				if (name == CompanySetting.kidnam[12]) return 12;
			}
			return (byte)kubunId;
		}

		#endregion

		#region 消費税と端数処理

		/// <summary>
		/// 端数処理(0:切り捨て 1:切り上げ 2:四捨五入)をして整数にします。負の値は絶対値で処理します。
		/// </summary>
		public static int Round(decimal value, int hasu = 0)
		{
			// The explicit decimal-to-int conversion throws OverflowException when the rounded
			// value is outside the int range.
			return (int)Round(value, 0, hasu);
		}

		/// <summary>
		/// 小数点以下 digits 桁に端数処理(0:切り捨て 1:切り上げ 2:四捨五入)します。
		/// </summary>
		public static decimal Round(decimal value, int digits, int hasu)
		{
			// Builds 10^digits, so digits 2 gives a scale of 100.
			decimal scale = 1;
			for (int i = 0; i < digits; i++) scale *= 10;
			// Rounds the absolute value and then restores the sign, so negative values mirror
			// positive ones: with hasu 0, -12.7 gives -12, and with hasu 1, -12.1 gives -13.
			// Example: Round(1.2345, 2, 2) scales to 123.45, rounds to 123 and returns 1.23.
			decimal v = Math.Abs(value) * scale;
			switch (hasu)
			{
				case 1: v = Math.Ceiling(v); break;
				// Midpoints go away from zero, so 2.5 becomes 3 rather than the banker's-rounding
				// 2.
				case 2: v = Math.Round(v, MidpointRounding.AwayFromZero); break;
				default: v = Math.Floor(v); break;
			}
			// Math.Sign(0) is 0, so zero stays zero in every mode.
			return Math.Sign(value) * v / scale;
		}

		/// <summary>
		/// 率で求めた単価を、単位 tnkunt(0:0.01円 1:0.1円 2:1円 … 6:10,000円)と
		/// 端数処理 tnkhas で丸めます。
		/// </summary>
		public static decimal RoundTanka(decimal tanka, int tnkunt, int tnkhas)
		{
			// The unit starts at 0.01 and is multiplied by ten tnkunt times. Example: tanka
			// 1234.5, tnkunt 3 (10 yen), tnkhas 0 gives 1234.5 / 10 = 123.45, floored to 123,
			// times 10 = 1230.
			decimal unit = 0.01m;
			for (int i = 0; i < tnkunt; i++) unit *= 10;
			return Round(tanka / unit, 0, tnkhas) * unit;
		}

		/// <summary>
		/// 消費税率(0.08 なら 8%)。szekbn 0:課税 2:軽減 それ以外:非課税。
		/// 改訂日(szeday)より前は改訂前の税率、軽減税率は適用日より前なら通常の税率です。
		/// </summary>
		public static decimal GetSyohizeiRitu(int szekbn, DateTime hizuke)
		{
			// Index 0 is the rate before the revision date; on or after szeday, index 1 is used.
			int index = hizuke < CompanySetting.szeday ? 0 : 1;
			// szekbn 2 takes the reduced rate only from DateKeigen on; before that it falls
			// through to the standard rate below. szerit2 is still split by szeday.
			if (szekbn == 2 && hizuke >= DateKeigen) return CompanySetting.szerit2[index];
			if (szekbn == 0 || szekbn == 2) return CompanySetting.szerit[index];
			return 0;
		}

		/// <summary>
		/// 金額に対する消費税額。uchi 0:外税(税抜金額から) 1:内税(税込金額に含まれる税)。
		/// </summary>
		public static int GetSyohizei(int kingaku, int szekbn, DateTime hizuke, int uchi, int szehas)
		{
			decimal ritu = GetSyohizeiRitu(szekbn, hizuke);
			// Tax-included amounts extract the tax part, so 1100 at 0.10 gives 1100 × 0.1 / 1.1 =
			// 100; tax-excluded amounts multiply, so 1000 at 0.10 gives 100. Round works on the
			// absolute value, so negative amounts give the negated tax.
			decimal tax = uchi == 1 ? kingaku * ritu / (1 + ritu) : kingaku * ritu;
			return Round(tax, szehas);
		}

		/// <summary>明細の消費税額(szegak)と税抜金額(netgak)を金額・税区分・単価区分から設定します。</summary>
		public static void SetSyohizei(HANBAIREC hanbaiRec, DateTime hizuke, int szehas)
		{
			// With tnkmod 1, kingak includes tax, so netgak subtracts it; any other tnkmod treats
			// kingak as already net. Example: kingak 1100, tnkmod 1, rate 0.10 gives szegak 100
			// and netgak 1000.
			hanbaiRec.szegak = GetSyohizei(hanbaiRec.kingak, hanbaiRec.szekbn, hizuke, hanbaiRec.tnkmod == 1 ? 1 : 0, szehas);
			hanbaiRec.netgak = hanbaiRec.tnkmod == 1 ? hanbaiRec.kingak - hanbaiRec.szegak : hanbaiRec.kingak;
		}

		/// <summary>
		/// 単価を単価区分 tnkmod(0:税抜 1:税込)から dstmod へ換算し、小数点以下 ppoint 桁に
		/// szehas で端数処理します。
		/// </summary>
		public static decimal GetAdjustedTanka(decimal tanka, int tnkmod, int dstmod, int szekbn, DateTime hizuke, int szehas)
		{
			// An unchanged mode returns the price as given, with no rounding.
			if (tnkmod == dstmod) return tanka;
			decimal ritu = GetSyohizeiRitu(szekbn, hizuke);
			// dstmod 1 adds tax and any other value removes it: 100 net at 0.10 becomes 110, and
			// 110 tax-included becomes 100. The result is then rounded to ppoint decimals.
			decimal value = dstmod == 1 ? tanka * (1 + ritu) : tanka / (1 + ritu);
			return Round(value, CompanySetting.ppoint, szehas);
		}

		/// <summary>商品マスターの仕入単価を原価単価として、指定の単価区分で返します。</summary>
		public static decimal GetGenkaTanka(SYOHINREC syohinRec, DateTime hizuke, TankaMode mode = TankaMode.ZEINUKI)
		{
			// Rounds with szehas[0], the supplier-side setting, because this is a purchase price.
			return GetAdjustedTanka(syohinRec.stanka, syohinRec.stkmod, (int)mode, syohinRec.szekbn, hizuke, CompanySetting.szehas[0]);
		}

		/// <summary>
		/// 仕入単価。仕入単価区分 stkkbn 1 は標準単価×仕入先の掛率(商品の分類別)です。
		/// </summary>
		public static decimal GetSiireTanka(SYOHINREC syohinRec, TORISAKIREC torisakiRec)
		{
			if (syohinRec.stkkbn == 1)
			{
				// The product category sbucod picks one of the partner's four rates; a value
				// outside 0 to 3 throws. Example: utanka1 2000 at rate 60 gives 1200 before
				// RoundTanka applies the partner's unit and rounding. A rate of 0 falls back to
				// stanka.
				decimal rate = new decimal[] { torisakiRec.tnkrit1, torisakiRec.tnkrit2, torisakiRec.tnkrit3, torisakiRec.tnkrit4 }[syohinRec.sbucod];
				if (rate != 0)
					return RoundTanka(syohinRec.utanka1 * rate / 100m, torisakiRec.tnkunt, torisakiRec.tnkhas);
			}
			return syohinRec.stanka;
		}

		/// <summary>軽油引取税額(数量×改定日で決まる税額、kzehas で端数処理)</summary>
		public static int GetKeiyuzei(decimal suryo, DateTime hizuke)
		{
			// The per-unit amount switches from kzegak[0] to kzegak[1] on kzeday.
			decimal gaku = CompanySetting.kzegak[hizuke < CompanySetting.kzeday ? 0 : 1];
			return Round(suryo * gaku, CompanySetting.kzehas);
		}

		#endregion

		#region 伝票

		/// <summary>値引きの商品コードかどうか</summary>
		public static bool IsNebikiCode(string shncod) { return InCodeRange(shncod, CompanySetting.nbbcod, CompanySetting.nbecod); }

		/// <summary>小計の商品コードかどうか</summary>
		public static bool IsSubTotalCode(string shncod) { return InCodeRange(shncod, CompanySetting.stbcod, CompanySetting.stecod); }

		/// <summary>軽油の商品コードかどうか</summary>
		public static bool IsKeiyuCode(string shncod) { return InCodeRange(shncod, CompanySetting.kzbcod, CompanySetting.kzecod); }

		/// <summary>
		/// Uses an ordinal comparison, so codes compare by character value character by character.
		/// An empty end code makes the range just the start code. Example: with range "9990" to
		/// "9999", "99950" also matches, because its fourth character '5' falls between '0' and
		/// '9'.
		/// </summary>
		private static bool InCodeRange(string code, string bgncod, string endcod)
		{
			// A null or empty code, or an unset start code, never matches.
			if (string.IsNullOrEmpty(code) || string.IsNullOrEmpty(bgncod)) return false;
			if (string.IsNullOrEmpty(endcod)) endcod = bgncod;
			return string.CompareOrdinal(code, bgncod) >= 0 && string.CompareOrdinal(code, endcod) <= 0;
		}

		/// <summary>伝票の見出し項目(tskkbn から optstr まで、行番号を除く)を src から dst へ写します。</summary>
		public static void CopyHanbaiHeader(HANBAIREC dst, HANBAIREC src)
		{
			// Copies only the fields listed here; any header field not listed keeps dst's existing
			// value.
			dst.tskkbn = src.tskkbn; dst.trdkbn = src.trdkbn; dst.trdtyp = src.trdtyp;
			dst.inphzk = src.inphzk; dst.grpnum = src.grpnum; dst.inpnum = src.inpnum;
			dst.antcod = src.antcod; dst.tskcod = src.tskcod; dst.hizuke = src.hizuke;
			dst.denpno = src.denpno; dst.noukbn = src.noukbn; dst.nouhzk = src.nouhzk;
			dst.snohzk = src.snohzk; dst.keskbn = src.keskbn; dst.kbncod1 = src.kbncod1;
			dst.kbncod2 = src.kbncod2; dst.stncod = src.stncod; dst.hskcod = src.hskcod;
			dst.jchhzk = src.jchhzk; dst.jchuno = src.jchuno; dst.hatkbn = src.hatkbn;
			dst.msecod = src.msecod; dst.buncod = src.buncod; dst.dnpkbn = src.dnpkbn;
			dst.binnum = src.binnum; dst.datkbn = src.datkbn; dst.tbnkbn = src.tbnkbn;
			dst.ctruse = src.ctruse; dst.dentyp = src.dentyp; dst.sirhpn = src.sirhpn;
			dst.syaban = src.syaban; dst.prtflg = src.prtflg; dst.okrflg = src.okrflg;
			dst.sndflg = src.sndflg; dst.optstr = src.optstr;
		}

		/// <summary>
		/// 新しい伝票番号(登録済みの最大値＋1)。伝票番号生成法(dnogen)が取引先別連番なら
		/// その取引先の伝票だけで数えます。
		/// </summary>
		public static int GetNewDenpyoNum(int tskkbn, int trdkbn, int trdtyp, string tskcod)
		{
			// The index trdkbn*2+tskkbn picks the slip setting, so sales (trdkbn 2, tskkbn 1) uses
			// hden[5]. For settlement slips (trdkbn 3) the && short-circuits: hden is not read,
			// and numbering is never per partner.
			bool byTorisaki = trdkbn != 3 && CompanySetting.hden[trdkbn * 2 + tskkbn].dnogen == 1;
			string sql = "select top 1 denpno from hanbai where tskkbn = @tskkbn and trdkbn = @trdkbn and trdtyp = @trdtyp"
				+ (byTorisaki ? " and tskcod = @tskcod" : "") + " order by denpno desc";
			using (SqlConnection connection = MdoConnection.GetOpenedConnection())
			{
				SqlCommand command = new SqlCommand(sql, connection);
				command.Parameters.AddWithValue("@tskkbn", (byte)tskkbn);
				command.Parameters.AddWithValue("@trdkbn", (byte)trdkbn);
				command.Parameters.AddWithValue("@trdtyp", (byte)trdtyp);
				if (byTorisaki) command.Parameters.AddWithValue("@tskcod", tskcod);
				object max = command.ExecuteScalar();
				// No rows gives null and a NULL denpno gives DBNull; both make the new number 1.
				return (max == null || max == DBNull.Value ? 0 : Convert.ToInt32(max)) + 1;
			}
		}

		/// <summary>
		/// 伝票変更禁止法(dmomod 1:繰越日以前 2:指定日以前 3:前回締日以前)で禁止されていなければ true。
		/// </summary>
		public static bool HanbaiModifiable(HANBAIREC hanbaiRec)
		{
			// Every comparison is strict, so a slip dated exactly on the cutoff date is locked.
			switch (CompanySetting.dmomod)
			{
				case 1:
					return hanbaiRec.hizuke > SystemRec.krdate;
				case 2:
					return hanbaiRec.hizuke > SystemRec.dmodate;
				case 3:
					TORISAKIREC torisakiRec = new TORISAKIREC();
					// If the partner record cannot be read, the slip is treated as modifiable.
					if (!new TorisakiMst().GetRecord(torisakiRec, hanbaiRec.tskkbn, hanbaiRec.tskcod)) return true;
					return hanbaiRec.hizuke > torisakiRec.krdate;
				default:
					return true;
			}
		}

		/// <summary>
		/// 期首在庫の基準(0:繰越日 1:前々回棚卸日 2:前回棚卸日)のうち、date より前で最も新しいもの。
		/// なければ -1。
		/// </summary>
		public static int GetStartZaikoIndex(DateTime date)
		{
			// Scans from the last index down and returns the first set date that is earlier than
			// date, skipping NullDate entries. Example: krdate 2023/03/31, tndate1 unset, tndate2
			// 2023/09/30 and date 2023/10/15 give 2.
			DateTime[] dates = { SystemRec.krdate, SystemRec.tndate1, SystemRec.tndate2 };
			for (int i = dates.Length - 1; i >= 0; i--)
			{
				if (dates[i] != NullDate && dates[i] < date) return i;
			}
			return -1;
		}

		#endregion

		#region 検索条件

		/// <summary>
		/// 条件に合う取引先の select 文。order は出力順序(-1 なら条件の tskodr：0 コード順、1 カナ順、
		/// 2/3 区分１別、4/5 区分２別)、simeKind は締日区分(1:simkbn 2:simkbn2、0 は全部)、
		/// option は追加の条件です。空の範囲は「最初から」「最後まで」です。
		/// </summary>
		public static string GetTorisakiSelectStr(byte tskkbn, Conditions cond, int order, int simeKind, string option = null)
		{
			// Even order values filter by the code range (tskcod) and odd ones by the kana range
			// (tsscod). From order 2 up, a category range is added; its index is 0 or 1 for
			// suppliers and 2 or 3 for customers, plus 1 for the second category. Example: tskkbn
			// 1 and order 3 filter by tsscod and kbncod1 using bgnkbn[2]..endkbn[2], ordered by
			// "kbncod1, tsscod, tskcod".
			if (order == -1) order = cond.tskodr[tskkbn];
			List<string> where = new List<string>();
			where.Add("tskkbn = " + tskkbn);
			if (order % 2 == 0) AddRange(where, "tskcod", cond.bgntsk[tskkbn], cond.endtsk[tskkbn]);
			else AddRange(where, "tsscod", cond.bgntss[tskkbn], cond.endtss[tskkbn]);
			string kbnField = order >= 4 ? "kbncod2" : "kbncod1";
			if (order >= 2)
			{
				int kubunId = (tskkbn == 0 ? 0 : 2) + (order >= 4 ? 1 : 0);
				AddRange(where, kbnField, cond.bgnkbn[kubunId], cond.endkbn[kubunId]);
			}
			byte simkbn = simeKind == 1 ? cond.simkbn[tskkbn] : simeKind == 2 ? cond.simkbn2[tskkbn] : (byte)0;
			if (simkbn != 0) where.Add("simkbn = " + simkbn);
			// The parentheses keep an OR inside option from combining with the AND clauses around
			// it.
			if (!string.IsNullOrEmpty(option)) where.Add("(" + option + ")");
			// tskcod always comes last, so rows with equal category or kana still come out in a
			// fixed order.
			string orderBy = (order >= 2 ? kbnField + ", " : "") + (order % 2 == 1 ? "tsscod, " : "") + "tskcod";
			return "select * from torisaki where " + string.Join(" and ", where.ToArray()) + " order by " + orderBy;
		}

		/// <summary>
		/// 条件に合う商品の select 文。order は出力順序(-1 なら条件の shnodr。order / 3 が
		/// 0 なし・1 区分１別・2 区分２別、order % 3 が 0 コード・1 カナ・2 品番)。
		/// </summary>
		public static string GetSyohinSelectStr(Conditions cond, int order, string option = null)
		{
			// Example: order 5 gives order % 3 = 2, so shacod is filtered with bgnsha..endsha, and
			// order / 3 = 1, so kbncod1 is filtered with category index 4; rows are ordered by
			// "kbncod1, shacod, shncod".
			if (order == -1) order = cond.shnodr;
			string[] fields = { "shncod", "shscod", "shacod" };
			string field = fields[order % 3];
			List<string> where = new List<string>();
			AddRange(where, field, new string[] { cond.bgnshn, cond.bgnshs, cond.bgnsha }[order % 3],
				new string[] { cond.endshn, cond.endshs, cond.endsha }[order % 3]);
			string kbnField = order / 3 == 2 ? "kbncod2" : "kbncod1";
			if (order / 3 != 0)
			{
				int kubunId = order / 3 == 2 ? 5 : 4;
				AddRange(where, kbnField, cond.bgnkbn[kubunId], cond.endkbn[kubunId]);
			}
			if (!string.IsNullOrEmpty(option)) where.Add("(" + option + ")");
			string orderBy = (order / 3 != 0 ? kbnField + ", " : "") + (field == "shncod" ? "shncod" : field + ", shncod");
			// The WHERE clause is left out when there are no conditions, since this query, unlike
			// the partner query, has no clause it always adds.
			return "select * from syohin" + (where.Count == 0 ? "" : " where " + string.Join(" and ", where.ToArray())) + " order by " + orderBy;
		}

		/// <summary>
		/// An empty bound leaves that side open. Values are written as quoted literals with any
		/// single quotes doubled.
		/// </summary>
		private static void AddRange(List<string> where, string field, string bgn, string end)
		{
			if (!string.IsNullOrEmpty(bgn)) where.Add(string.Format("{0} >= '{1}'", field, bgn.Replace("'", "''")));
			if (!string.IsNullOrEmpty(end)) where.Add(string.Format("{0} <= '{1}'", field, end.Replace("'", "''")));
		}

		/// <summary>
		/// A zero bound leaves that side open.
		/// </summary>
		private static void AddRange(List<string> where, string field, short bgn, short end)
		{
			if (bgn != 0) where.Add(string.Format("{0} >= {1}", field, bgn));
			if (end != 0) where.Add(string.Format("{0} <= {1}", field, end));
		}

		#endregion

		#region ファイル

		/// <summary>会社設定ファイル(アプリケーションフォルダの 会社名.ini)</summary>
		public static string GetCompanyFileFullName()
		{
			return Path.Combine(UserSetting.ApplicationFolder, UserSetting.CompanyName + ".ini");
		}

		/// <summary>アプリケーションフォルダのファイル(なければプログラムと共に配布したプログラムフォルダのファイル)</summary>
		public static string GetApplicationFileFullName(string fileName)
		{
			// The application folder wins; otherwise the path points into the program's base
			// directory, whether or not the file exists there.
			string path = Path.Combine(UserSetting.ApplicationFolder, fileName);
			return File.Exists(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
		}

		/// <summary>
		/// 帳票様式のフォルダ。様式ファイル(旧形式 .rrp、新形式 .mrp)と画像はアプリケーションフォルダに
		/// 置き、そこに無くプログラムフォルダにある様式はプログラムと共に配布された様式を使います
		/// (FormSelectDialog が並べる順)。
		/// </summary>
		public static string GetFormFileFolder(string formName, bool regacy)
		{
			// Returns the program folder only when the file is missing from the application folder
			// and present in the program folder; in every other case, including when neither has
			// it, the application folder is returned.
			string fileName = formName + (regacy ? ".rrp" : ".mrp");
			if (!File.Exists(Path.Combine(UserSetting.ApplicationFolder, fileName)) && File.Exists(Path.Combine(Application.StartupPath, fileName)))
				return Application.StartupPath;
			return UserSetting.ApplicationFolder;
		}

		/// <summary>帳票様式ファイル(旧形式 .rrp、新形式 .mrp)</summary>
		public static string GetFormFileFullName(string formName, bool regacy)
		{
			return Path.Combine(GetFormFileFolder(formName, regacy), formName + (regacy ? ".rrp" : ".mrp"));
		}

		/// <summary>
		/// 取引先に設定された帳票様式名。kind 0:納品書 1:請求書 2:送り状 3:見積書。
		/// 様式番号 1～8 は会社設定の様式、9 は取引先オプションの様式、0 は印刷しない(空文字)。
		/// </summary>
		public static string GetReportFormName(int kind, TORISAKIREC torisakiRec)
		{
			// kind indexes four parallel arrays, so a kind outside 0 to 3 throws. id 9 is tested
			// first. Example: seiform 2 with kind 1 returns CompanySetting.seifrm[1]. An id of 0,
			// or one beyond the list length, gives an empty string.
			TorisakiOption option = new TorisakiOption(torisakiRec.optstr);
			byte id = new byte[] { torisakiRec.nouform, torisakiRec.seiform, torisakiRec.okrform, torisakiRec.rsvform }[kind];
			string[] forms = new string[][] { CompanySetting.noufrm, CompanySetting.seifrm, CompanySetting.okrfrm, CompanySetting.mitfrm }[kind];
			if (id == 9)
				return new string[] { option.nouhinsyoForm, option.seikyusyoForm, option.okurijyoForm, option.mitsumoriForm }[kind];
			if (id >= 1 && id <= forms.Length)
				return forms[id - 1];
			return string.Empty;
		}

		private static string DocumentSettingFileName
		{
			get { return Path.Combine(UserSetting.UserSettingFolder, "Document.xml"); }
		}

		/// <summary>文書ごとの印刷設定を読み込み、印刷ダイアログと共有します。</summary>
		public static void LoadDocumentSettingStore()
		{
			// Starts from a fresh store, so a missing file leaves defaults instead of earlier
			// data. Both dialogs then share this one instance, so changes made in either are
			// written by SaveDocumentSettingStore.
			documentSettingStore = new DocumentSettingStore();
			if (File.Exists(DocumentSettingFileName))
			{
				documentSettingStore.Load(DocumentSettingFileName);
			}
			PrintDialogEx.DocumentSettingStore = documentSettingStore;
			CreatePDFDialog.DocumentSettingStore = documentSettingStore;
		}

		/// <summary>文書ごとの印刷設定を保存します。</summary>
		public static void SaveDocumentSettingStore()
		{
			// CreateDirectory does nothing if the folder exists; it is needed before the first
			// save.
			Directory.CreateDirectory(UserSetting.UserSettingFolder);
			documentSettingStore.Save(DocumentSettingFileName);
		}

		/// <summary>保存してある印刷設定を文書に戻します。なければ false。</summary>
		public static bool RestoreDocumentSettings(PrintDocumentEx printDocument)
		{
			return documentSettingStore.RestoreDocumentSettings(printDocument);
		}

		/// <summary>システムレコードを読み込みます。</summary>
		public static void LoadSystemRecord()
		{
			new SystemMst().GetRecord(systemRec, SYSKBN);
		}

		/// <summary>システムレコードを保存します。</summary>
		public static void SaveSystemRecord()
		{
			new SystemMst().UpdateRecord(systemRec);
		}

		#endregion

		#region 起動とログイン

		/// <summary>同じ設定フォルダで既に起動していれば知らせて false。</summary>
		public static bool CheckMultipleStart()
		{
			bool createdNew;
			// The name includes the settings subfolder, so different subfolders can run side by
			// side. Backslashes are replaced because a backslash in a named mutex is read as a
			// namespace prefix. createdNew is false when another process already holds the name.
			startMutex = new Mutex(true, "Fine_" + UserSetting.SubFolder.Replace('\\', '_'), out createdNew);
			if (!createdNew)
			{
				ApplicationMessage.ShowErrorMessage("既に起動しています。");
			}
			return createdNew;
		}

		/// <summary>
		/// 利用者設定を読み、会社を選び(「次回から選択しない」で会社設定ファイルがあれば省略)、
		/// 会社設定を読み込んでデータベースに接続し、システムレコードを読み込みます。
		/// </summary>
		public static bool SelectCompany()
		{
			if (!UserSetting.Load()) return false;
			// The company dialog is skipped only when NoSelectCompany is set and the company file
			// already exists.
			if (!UserSetting.NoSelectCompany || !File.Exists(GetCompanyFileFullName()))
			{
				using (SelectCompanyDialog dialog = new SelectCompanyDialog())
				{
					if (dialog.ShowDialog() != DialogResult.OK) return false;
				}
			}
			if (!CompanySetting.Load(GetCompanyFileFullName())) return false;
			// snmlen falls back to 40 when it is unset or the file version is below 11.
			if (CompanySetting.snmlen == 0 || CompanySetting.FileVersion < 11)
			{
				CompanySetting.snmlen = 40;
			}
			// AuthenticationMode 0 uses Windows authentication, so the user ID and password are
			// cleared.
			bool integrated = UserSetting.AuthenticationMode == 0;
			MdoConnection.DataSource = CompanySetting.ServerName;
			MdoConnection.InitialCatalog = CompanySetting.DatabaseName;
			MdoConnection.IntegratedSecurity = integrated;
			MdoConnection.UserID = integrated ? "" : UserSetting.UserID;
			MdoConnection.Password = integrated ? "" : UserSetting.Password;
			try
			{
				// This is the first database query, so it also tests the connection settings; any
				// exception shows the message and aborts startup.
				LoadSystemRecord();
			}
			catch (Exception exception)
			{
				ApplicationMessage.ShowErrorMessage("データベースに接続できません。\n\n" + exception.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// ログインします。利用者が一人も登録されていないか、認証ダイアログを表示しない設定なら
		/// ダイアログを出さずに管理者として扱います。
		/// </summary>
		public static bool UserLogin()
		{
			// Counts accounts whose role is not 0. If there are none, or certification is turned
			// off, an unsaved ACCOUNTREC with role 2 is set, so LoginAccountIsAdmin is true.
			if (UserSetting.NoCertify || MdoTable.GetSelRecordCount("select * from account where role <> 0") <= 0)
			{
				LoginAccount = new ACCOUNTREC() { role = 2 };
				return true;
			}
			using (LoginDialog dialog = new LoginDialog())
			{
				return dialog.ShowDialog() == DialogResult.OK;
			}
		}

		/// <summary>利用者メニュー(プログラムフォルダの UserMenu.txt)を読み込みます。</summary>
		public static bool LoadUserMenu()
		{
			return userMenu.LoadMenu(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserMenu.txt"));
		}

		/// <summary>
		/// ファイルやフォルダを関連付けられたプログラムで開きます。Mono の Process.Start は Unix で
		/// 実行できない文書を開けない(Access denied)ので、そこでは xdg-open に渡します。
		/// </summary>
		public static void OpenFile(string path)
		{
			// On Unix the path is quoted so paths with spaces reach xdg-open as one argument.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				System.Diagnostics.Process.Start("xdg-open", "\"" + path + "\"");
			else
				System.Diagnostics.Process.Start(path);
		}

		/// <summary>パスワードの MD5 ハッシュ(16 進 32 文字)</summary>
		public static string GetMD5Hash(string text)
		{
			using (MD5 md5 = MD5.Create())
			{
				StringBuilder sb = new StringBuilder();
				// Hashes the UTF-16LE bytes of the text, so a hash of the same text taken over
				// UTF-8 bytes would not match. "x2" writes each byte as two lowercase hex digits.
				foreach (byte b in md5.ComputeHash(Encoding.Unicode.GetBytes(text)))
				{
					sb.Append(b.ToString("x2"));
				}
				return sb.ToString();
			}
		}

		/// <summary>確認パスワード(システムレコードの cfmwrd)と一致するかどうか</summary>
		public static bool CheckConfirmWord(string word)
		{
			// Both sides are trimmed and a null cfmwrd counts as empty; a null word throws.
			return word.Trim() == (SystemRec.cfmwrd ?? "").Trim();
		}

		#endregion

		#region ライセンス

		/// <summary>
		/// Cache for LicenceMask: the key string it was computed from, and the result.
		/// </summary>
		private static string licenceKey;
		private static int licenceMask;

		/// <summary>
		/// 有効なライセンス番号のオプションビット(LicenceDialog の 0x01～0x80)。無効なら 0。
		/// 期間限定ライセンス(ライセンス数 0)は会社設定のライセンスオプションに従います。
		/// </summary>
		private static int LicenceMask
		{
			get
			{
				// The key joins every input plus today's date, so the check runs again when the
				// settings, the company name or the day change.
				string key = string.Join("|", CompanySetting.LicenceNum, UserSetting.CompanyName,
					CompanySetting.LicenceCount, CompanySetting.LicenceOption, DateTime.Today.ToShortDateString());
				if (key != licenceKey)
				{
					int count = CompanySetting.LicenceCount;
					int option = CompanySetting.LicenceOption;
					bool valid = CompanySetting.LicenceNum != 0
						&& Licence.CheckLicenceNum(CompanySetting.LicenceNum, UserSetting.CompanyName ?? "", ref count, ref option);
					// An invalid licence gives 0. A valid one with count 0 (time-limited) uses the
					// company setting's option; otherwise it uses the option value returned
					// through ref.
					licenceMask = !valid ? 0 : count == 0 ? CompanySetting.LicenceOption : option;
					licenceKey = key;
				}
				return licenceMask;
			}
		}

		/// <summary>組合せ商品対応</summary>
		public static bool CombineEnabled { get { return (LicenceMask & 0x01) != 0; } }
		/// <summary>受発注残高対応</summary>
		public static bool JhczanEnabled { get { return (LicenceMask & 0x02) != 0; } }
		/// <summary>EOS対応</summary>
		public static bool EosEnabled { get { return (LicenceMask & 0x08) != 0; } }
		/// <summary>複数グループ対応</summary>
		public static bool MultiGroupEnabled { get { return (LicenceMask & 0x20) != 0; } }
		/// <summary>振替請求対応</summary>
		public static bool FurikaeSeikyuEnabled { get { return (LicenceMask & 0x40) != 0; } }
		/// <summary>PDF添付メール対応</summary>
		public static bool PDFAttachMailEnabled { get { return (LicenceMask & 0x80) != 0; } }

		#endregion

		#region 暗号化

		/// <summary>
		/// 文字列を暗号化します(AES。鍵は passPhrase と乱数の塩から作り、塩・IV・暗号文を Base64 で返します)。
		/// 会社設定に保存するメールのパスワードに使います。
		/// </summary>
		public static string EncryptString(string plainText, string passPhrase)
		{
			// A null or empty text gives "". The output is an 8-byte salt, then the IV, then the
			// ciphertext, all Base64-encoded.
			if (string.IsNullOrEmpty(plainText)) return "";
			byte[] salt = new byte[8];
			// A fresh random salt and IV on each call mean the same text and pass phrase give
			// different output every time.
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
			using (Aes aes = CreateAes(passPhrase, salt))
			{
				aes.GenerateIV();
				byte[] data = Encoding.UTF8.GetBytes(plainText);
				byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
				byte[] all = new byte[salt.Length + aes.IV.Length + cipher.Length];
				salt.CopyTo(all, 0);
				aes.IV.CopyTo(all, salt.Length);
				cipher.CopyTo(all, salt.Length + aes.IV.Length);
				return Convert.ToBase64String(all);
			}
		}

		/// <summary>EncryptString で暗号化した文字列を元に戻します。</summary>
		public static string DecryptString(string cipherText, string passPhrase)
		{
			if (string.IsNullOrEmpty(cipherText)) return "";
			// Reads back the same layout: the first 8 bytes are the salt, the next 16 the IV and
			// the rest the ciphertext.
			byte[] all = Convert.FromBase64String(cipherText);
			byte[] salt = new byte[8];
			Array.Copy(all, salt, salt.Length);
			using (Aes aes = CreateAes(passPhrase, salt))
			{
				byte[] iv = new byte[16];
				Array.Copy(all, salt.Length, iv, 0, iv.Length);
				aes.IV = iv;
				int offset = salt.Length + iv.Length;
				byte[] plain = aes.CreateDecryptor().TransformFinalBlock(all, offset, all.Length - offset);
				return Encoding.UTF8.GetString(plain);
			}
		}

		private static Aes CreateAes(string passPhrase, byte[] salt)
		{
			Aes aes = Aes.Create();
			// PBKDF2 with 1000 iterations turns the pass phrase and salt into a 32-byte (AES-256)
			// key. Encryption and decryption must use the same salt and iteration count to get the
			// same key. The caller owns the returned Aes and disposes it.
			using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(passPhrase, salt, 1000))
			{
				aes.Key = key.GetBytes(32);
			}
			return aes;
		}

		#endregion
	}
}
