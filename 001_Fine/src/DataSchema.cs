/*
 * Builds, for each data kind, an ordered catalog of DataColumn entries and converts record fields
 * to and from text by column id. The static constructor fills twelve lists once: 0–1 for the two
 * torisaki kinds, 2 for syohin, 3–4 for hanbai lines, 5 for a two-column code and quantity list,
 * 6–7 for hassosaki, 8–9 for tokusyo and 10–11 for siten. The Set…Field methods parse one text
 * value into the record field chosen by id, and trim strings to a Shift_JIS byte limit through
 * GetLimitString. The Get…FieldString methods do the reverse, and a print flag selects display
 * formats. Hanbai and tokusyo getters also answer ids in the 90s by looking up names in shared
 * master objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace Fine
{
	public static class DataSchema
	{
		/// <summary>
		/// Used only to measure byte length in GetLimitString. Under Shift_JIS a full-width
		/// character counts as two bytes and an ASCII character as one, so the limits passed to
		/// GetLimitString are byte budgets, not character counts.
		/// </summary>
		private static Encoding sjisEncoding = Encoding.GetEncoding("Shift_JIS");
		/// <summary>
		/// One list per data kind, indexed 0–11 as filled in the static constructor. This index is
		/// the dataKind argument of GetColumnById.
		/// </summary>
		private static List<DataColumn>[] columnList = new List<DataColumn>[12];
		/// <summary>
		/// These master objects are shared by every call of GetHanbaiFieldString and
		/// GetTokusyoFieldString. They are created once with the class and never reassigned in this
		/// code.
		/// </summary>
		private static AccountMst accountMst = new AccountMst();
		private static TorisakiMst torisakiMst = new TorisakiMst();
		private static SitenMst sitenMst = new SitenMst();
		private static HassosakiMst hassosakiMst = new HassosakiMst();
		private static SyohinMst syohinMst = new SyohinMst();
		private static TokusyoMst tokusyoMst = new TokusyoMst();
		/// <summary>
		/// Returns the shared array itself, not a copy. A caller that adds or removes DataColumn
		/// entries changes the catalog for every later lookup.
		/// </summary>
		public static List<DataColumn>[] ColumnList
		{
			get
			{
				return columnList;
			}
		}
		/// <summary>
		/// Runs once, on the first use of the class. Labels that include CompanySetting names or
		/// MyApplication kind, kubun or trade names are fixed at that moment, so later changes to
		/// those settings do not reach these lists.
		/// </summary>
		static DataSchema()
		{
			// Every slot needs a list before the Add calls below, because the later loops write
			// into indexes 3 to 11 and a missing list would throw.
			for (int i = 0; i < 12; i++)
			{
				columnList[i] = new List<DataColumn>();
			}
			// Each DataColumn gets an id, a label, a short label or null, a width and a 0/1 flag.
			// The flag is 0 for most text fields and 1 for most numeric ones. Both torisaki kinds
			// share the address and billing columns. Kind 1 alone gets ids 43–60 and 62–69, so
			// those ids are absent from list 0. The order of Add calls is the list order that
			// GetColumnById scans.
			for (int j = 0; j < 2; j++)
			{
				columnList[j].Add(new DataColumn(2, MyApplication.GetTorisakiKindName(j) + "コード", "コード", 8, 0));
				// Id 3 maps to tsscod in the torisaki setter and getter. Its label is the
				// configured name for kind j, not fixed text.
				columnList[j].Add(new DataColumn(3, CompanySetting.tssnam[j], null, 16, 0));
				columnList[j].Add(new DataColumn(5, MyApplication.GetTorisakiKindName(j) + "名", null, 40, 0));
				columnList[j].Add(new DataColumn(6, "簡略" + MyApplication.GetTorisakiKindName(j) + "名", null, 24, 0));
				columnList[j].Add(new DataColumn(7, "敬称区分", "敬称", 1, 1));
				columnList[j].Add(new DataColumn(8, "担当者名", null, 40, 0));
				columnList[j].Add(new DataColumn(9, "郵便番号", null, 7, 0));
				columnList[j].Add(new DataColumn(10, "住所１", null, 40, 0));
				columnList[j].Add(new DataColumn(11, "住所２", null, 40, 0));
				columnList[j].Add(new DataColumn(12, "電話番号", null, 14, 0));
				columnList[j].Add(new DataColumn(13, "ＦＡＸ番号", null, 14, 0));
				columnList[j].Add(new DataColumn(14, "Ｅメールアドレス", null, 50, 0));
				columnList[j].Add(new DataColumn(15, "決済区分", "決済", 1, 1));
				columnList[j].Add(new DataColumn(16, "締日区分", "締日", 2, 1));
				columnList[j].Add(new DataColumn(17, "集金月", null, 1, 1));
				columnList[j].Add(new DataColumn(18, "集金日", null, 2, 1));
				columnList[j].Add(new DataColumn(19, "集金方法変更額", "集金変更額", 10, 1));
				columnList[j].Add(new DataColumn(20, "集金方法１", "集金１", 1, 1));
				columnList[j].Add(new DataColumn(21, "集金方法２", "集金２", 1, 1));
				columnList[j].Add(new DataColumn(22, "手形サイト", "手形", 3, 1));
				columnList[j].Add(new DataColumn(23, "単価表示区分", "単価表示", 1, 1));
				columnList[j].Add(new DataColumn(24, "消費税計算法", "税計算", 1, 1));
				columnList[j].Add(new DataColumn(25, "締日毎消費税計算単位", "締税計算", 1, 1));
				columnList[j].Add(new DataColumn(26, "消費税端数処理", "税端数", 1, 1));
				columnList[j].Add(new DataColumn(27, "売価単価表示区分", "売価単価表示", 1, 1));
				columnList[j].Add(new DataColumn(28, "売価消費税端数処理", "売価税端数", 1, 1));
				columnList[j].Add(new DataColumn(29, "金額端数処理法", "金額端数", 1, 1));
				columnList[j].Add(new DataColumn(30, "率単価端数処理単位", "率単価端数単位", 1, 1));
				columnList[j].Add(new DataColumn(31, "率単価端数処理法", "率単価端数", 1, 1));
				// Kind j uses kubun label ids j*2 and j*2+1, so kind 0 gets 0 and 1 and kind 1
				// gets 2 and 3. The syohin list below uses 4 and 5.
				columnList[j].Add(new DataColumn(33, MyApplication.GetKubunIdName(j * 2), "区１", 4, 0));
				columnList[j].Add(new DataColumn(34, MyApplication.GetKubunIdName(j * 2 + 1), "区２", 4, 0));
				// The eight flag columns use the configured flag names as short labels.
				// CompanySetting.tkbnam must therefore hold at least eight entries when the class
				// loads, or index 7 throws.
				columnList[j].Add(new DataColumn(35, "顧客管理フラグ１", CompanySetting.tkbnam[0], 1, 1));
				columnList[j].Add(new DataColumn(36, "顧客管理フラグ２", CompanySetting.tkbnam[1], 1, 1));
				columnList[j].Add(new DataColumn(37, "顧客管理フラグ３", CompanySetting.tkbnam[2], 1, 1));
				columnList[j].Add(new DataColumn(38, "顧客管理フラグ４", CompanySetting.tkbnam[3], 1, 1));
				columnList[j].Add(new DataColumn(39, "顧客管理フラグ５", CompanySetting.tkbnam[4], 1, 1));
				columnList[j].Add(new DataColumn(40, "顧客管理フラグ６", CompanySetting.tkbnam[5], 1, 1));
				columnList[j].Add(new DataColumn(41, "顧客管理フラグ７", CompanySetting.tkbnam[6], 1, 1));
				columnList[j].Add(new DataColumn(42, "顧客管理フラグ８", CompanySetting.tkbnam[7], 1, 1));
				if (j == 1)
				{
					columnList[j].Add(new DataColumn(43, "納品書様式", "納品書", 1, 1));
					columnList[j].Add(new DataColumn(44, "請求書様式", "請求書", 1, 1));
					columnList[j].Add(new DataColumn(45, "送り状様式", "送り状", 1, 1));
					columnList[j].Add(new DataColumn(47, "伝票区分1規定値", null, 4, 1));
					columnList[j].Add(new DataColumn(48, "伝票区分2規定値", null, 4, 1));
					columnList[j].Add(new DataColumn(49, "入力伝票形式", null, 2, 1));
					columnList[j].Add(new DataColumn(50, "仕入伝票様式", null, 2, 1));
					columnList[j].Add(new DataColumn(51, "法人コード", null, 4, 1));
					columnList[j].Add(new DataColumn(52, "商品分類コード", null, 4, 1));
					columnList[j].Add(new DataColumn(53, "受注企業コード", null, 6, 1));
					columnList[j].Add(new DataColumn(55, "請求先コード", null, 8, 0));
					columnList[j].Add(new DataColumn(56, "振込銀行コード", null, 4, 1));
					columnList[j].Add(new DataColumn(57, "振込銀行支店コード", null, 3, 1));
					columnList[j].Add(new DataColumn(58, "口座区分", null, 1, 1));
					columnList[j].Add(new DataColumn(59, "口座番号", null, 7, 1));
					columnList[j].Add(new DataColumn(60, "口座名義", null, 30, 0));
				}
				// Id 61 is added between the two kind-1 blocks. In kind 1's list the remarks
				// column therefore comes before the rank and rate columns, while kind 0 gets it
				// straight after the flags.
				columnList[j].Add(new DataColumn(61, "備考", null, 50, 0));
				if (j == 1)
				{
					columnList[j].Add(new DataColumn(62, "売上単価ランク(部門1)", "ﾗﾝｸ1", 1, 1));
					columnList[j].Add(new DataColumn(63, "売上単価ランク(部門2)", "ﾗﾝｸ2", 1, 1));
					columnList[j].Add(new DataColumn(64, "売上単価ランク(部門3)", "ﾗﾝｸ3", 1, 1));
					columnList[j].Add(new DataColumn(65, "売上単価ランク(部門4)", "ﾗﾝｸ4", 1, 1));
					columnList[j].Add(new DataColumn(66, "売上単価掛率(部門1)", "掛率1", 5, 1));
					columnList[j].Add(new DataColumn(67, "売上単価掛率(部門2)", "掛率2", 5, 1));
					columnList[j].Add(new DataColumn(68, "売上単価掛率(部門3)", "掛率3", 5, 1));
					columnList[j].Add(new DataColumn(69, "売上単価掛率(部門4)", "掛率4", 5, 1));
				}
				// Ids 70 and 73 exist for both kinds. Only the label changes with j.
				columnList[j].Add(new DataColumn(70, (j == 0) ? "支店別買掛管理" : "支店別売掛管理", "支店管理", 1, 1));
				// The width of 400 matches the byte limit that SetTokuisakiField applies to
				// optstr.
				columnList[j].Add(new DataColumn(71, "オプション", null, 400, 0));
				columnList[j].Add(new DataColumn(73, (j == 0) ? "買掛金残高 " : "売掛金残高", null, 10, 1));
			}
			// Syohin columns, list 2. Ids 2 and 3 carry configured names. Id 30 is absent here,
			// and SetSyohinField and GetSyohinFieldString have no case for it either.
			columnList[2].Add(new DataColumn(1, "商品コード", "コード", 16, 0));
			columnList[2].Add(new DataColumn(2, CompanySetting.shsnam, null, 16, 0));
			columnList[2].Add(new DataColumn(3, CompanySetting.shanam, null, 16, 0));
			columnList[2].Add(new DataColumn(4, "商品名", null, 40, 0));
			columnList[2].Add(new DataColumn(5, "規格", null, 16, 0));
			columnList[2].Add(new DataColumn(6, "単位", null, 4, 0));
			columnList[2].Add(new DataColumn(7, "入数", null, 8, 1));
			columnList[2].Add(new DataColumn(8, "商品部門", "部門", 1, 1));
			columnList[2].Add(new DataColumn(9, MyApplication.GetKubunIdName(4), "区１", 2, 1));
			columnList[2].Add(new DataColumn(10, MyApplication.GetKubunIdName(5), "区２", 2, 1));
			columnList[2].Add(new DataColumn(11, "消費税区分", "税区分", 1, 1));
			columnList[2].Add(new DataColumn(12, "在庫管理区分", "在庫管理", 1, 1));
			columnList[2].Add(new DataColumn(13, "在庫紐付け商品", "在庫商品", 16, 0));
			columnList[2].Add(new DataColumn(14, "終売商品", null, 12, 1));
			columnList[2].Add(new DataColumn(15, "仕入先コード", null, 8, 0));
			columnList[2].Add(new DataColumn(16, "仕入単価区分", "入単区分", 1, 1));
			columnList[2].Add(new DataColumn(17, "仕入単価表示区分", "入単表示", 1, 1));
			columnList[2].Add(new DataColumn(18, "仕入単価", null, 12, 1));
			columnList[2].Add(new DataColumn(19, "売上単価区分", "売単区分", 1, 1));
			columnList[2].Add(new DataColumn(20, "売上単価表示区分", "売単表示", 1, 1));
			columnList[2].Add(new DataColumn(21, "標準単価", null, 12, 1));
			columnList[2].Add(new DataColumn(22, "Ａランク単価", null, 12, 1));
			columnList[2].Add(new DataColumn(23, "Ｂランク単価", null, 12, 1));
			columnList[2].Add(new DataColumn(24, "Ｃランク単価", null, 12, 1));
			columnList[2].Add(new DataColumn(25, "売価単価表示区分", "売価表示", 1, 1));
			columnList[2].Add(new DataColumn(26, "売価単価", null, 12, 1));
			columnList[2].Add(new DataColumn(27, "発注点管理の有無", "発注管理", 1, 1));
			columnList[2].Add(new DataColumn(28, "発注点数量", null, 12, 1));
			columnList[2].Add(new DataColumn(29, "発注数量", null, 12, 1));
			columnList[2].Add(new DataColumn(31, "繰越在庫数量", null, 12, 1));
			columnList[2].Add(new DataColumn(32, "前回棚卸数量", null, 12, 1));
			columnList[2].Add(new DataColumn(33, "今回棚卸数量", null, 12, 1));
			columnList[2].Add(new DataColumn(34, "現在在庫数量", null, 12, 1));
			// k picks the hanbai kind: list 3 for k 0 and list 4 for k 1. Ids 91–99 are not stored
			// fields of the line. GetHanbaiFieldString resolves them by looking up the masters.
			for (int k = 0; k < 2; k++)
			{
				// The slip-level kubun labels for ids 16 and 17 come from GetRealKubunId, applied
				// to 6 and 7 for k 0 or to 8 and 9 for k 1. The customer-level ids 93 and 94 use
				// k*2 and k*2+1 directly.
				byte realKubunId = MyApplication.GetRealKubunId((byte)((k == 0) ? 6 : 8));
				byte realKubunId2 = MyApplication.GetRealKubunId((byte)((k == 0) ? 7 : 9));
				columnList[3 + k].Add(new DataColumn(4, "入力日付", null, 10, 1));
				columnList[3 + k].Add(new DataColumn(5, "グループ番号", null, 2, 1));
				columnList[3 + k].Add(new DataColumn(6, "入力番号", null, 4, 1));
				columnList[3 + k].Add(new DataColumn(7, "行番号", null, 4, 1));
				columnList[3 + k].Add(new DataColumn(8, "利用者コード", "コード", 4, 0));
				// Id 91 follows id 8 so that the user name sits next to the user code. List order
				// decides placement, not id order.
				columnList[3 + k].Add(new DataColumn(91, "利用者名", null, 20, 0));
				columnList[3 + k].Add(new DataColumn(9, MyApplication.GetTorisakiKindName(k) + "コード", "コード", 8, 0));
				columnList[3 + k].Add(new DataColumn(92, MyApplication.GetTorisakiKindName(k) + "名", null, 40, 0));
				columnList[3 + k].Add(new DataColumn(93, MyApplication.GetKubunIdName(k * 2), null, 4, 0));
				columnList[3 + k].Add(new DataColumn(94, MyApplication.GetKubunIdName(k * 2 + 1), null, 4, 0));
				// GetTradeName(k, 2) supplies the first part of the date label, so the label
				// differs between the two kinds.
				columnList[3 + k].Add(new DataColumn(10, MyApplication.GetTradeName(k, 2) + "日", null, 10, 1));
				columnList[3 + k].Add(new DataColumn(11, "伝票番号", null, 9, 1));
				columnList[3 + k].Add(new DataColumn(12, "納品区分", null, 2, 1));
				columnList[3 + k].Add(new DataColumn(13, "納品日", null, 10, 1));
				columnList[3 + k].Add(new DataColumn(14, "指定納品日", null, 10, 1));
				columnList[3 + k].Add(new DataColumn(15, "決済区分", "決済", 4, 1));
				columnList[3 + k].Add(new DataColumn(16, MyApplication.GetKubunIdName(realKubunId), "区１", 4, 1));
				columnList[3 + k].Add(new DataColumn(17, MyApplication.GetKubunIdName(realKubunId2), "区２", 4, 1));
				columnList[3 + k].Add(new DataColumn(18, "支店コード", "支店", 4, 1));
				columnList[3 + k].Add(new DataColumn(95, "支店名", null, 40, 0));
				// The delivery-destination labels use CompanySetting.hsknam[k], so that array
				// needs entries for both kinds.
				columnList[3 + k].Add(new DataColumn(19, CompanySetting.hsknam[k] + "コード", null, 8, 0));
				columnList[3 + k].Add(new DataColumn(96, CompanySetting.hsknam[k] + "名", null, 40, 0));
				columnList[3 + k].Add(new DataColumn(20, "注文日付", null, 10, 1));
				columnList[3 + k].Add(new DataColumn(21, "注文番号", null, 9, 1));
				columnList[3 + k].Add(new DataColumn(22, "発注区分", null, 4, 1));
				columnList[3 + k].Add(new DataColumn(23, "店コード", null, 5, 1));
				columnList[3 + k].Add(new DataColumn(24, "商品分類", "分類", 4, 1));
				columnList[3 + k].Add(new DataColumn(25, "伝票区分", "伝区", 4, 1));
				columnList[3 + k].Add(new DataColumn(26, "便番号", "便№", 4, 1));
				columnList[3 + k].Add(new DataColumn(37, "明細区分", null, 1, 1));
				columnList[3 + k].Add(new DataColumn(39, "商品コード", null, 16, 0));
				columnList[3 + k].Add(new DataColumn(97, "商品副コード１", null, 16, 0));
				columnList[3 + k].Add(new DataColumn(98, "商品副コード２", null, 16, 0));
				columnList[3 + k].Add(new DataColumn(99, "相手先商品コード", null, 16, 0));
				columnList[3 + k].Add(new DataColumn(40, "商品名", null, 32, 0));
				columnList[3 + k].Add(new DataColumn(41, "規格", null, 16, 0));
				columnList[3 + k].Add(new DataColumn(42, "入数", null, 8, 1));
				columnList[3 + k].Add(new DataColumn(43, "箱数", null, 6, 1));
				columnList[3 + k].Add(new DataColumn(44, "バラ数", null, 6, 1));
				columnList[3 + k].Add(new DataColumn(45, "注文数量", null, 12, 1));
				columnList[3 + k].Add(new DataColumn(46, "数量", null, 12, 1));
				columnList[3 + k].Add(new DataColumn(47, "単位", null, 4, 1));
				columnList[3 + k].Add(new DataColumn(48, "単価", null, 12, 1));
				columnList[3 + k].Add(new DataColumn(49, "金額", null, 12, 1));
				columnList[3 + k].Add(new DataColumn(50, "消費税区分", "税区", 1, 1));
				columnList[3 + k].Add(new DataColumn(51, "単価表示区分", "単区", 1, 1));
				columnList[3 + k].Add(new DataColumn(52, "消費税額", null, 12, 1));
				columnList[3 + k].Add(new DataColumn(53, "税抜金額", null, 12, 1));
				columnList[3 + k].Add(new DataColumn(54, "原価単価", null, 12, 1));
				columnList[3 + k].Add(new DataColumn(55, "原価金額", null, 12, 1));
				columnList[3 + k].Add(new DataColumn(56, "売価単価", null, 12, 1));
				columnList[3 + k].Add(new DataColumn(58, "摘要", null, 12, 0));
				columnList[3 + k].Add(new DataColumn(60, "個体識別番号", null, 10, 0));
			}
			// List 5 holds only two columns: a product code under id 1 and a quantity under id 2.
			columnList[5].Add(new DataColumn(1, "商品コード", "コード", 16, 0));
			columnList[5].Add(new DataColumn(2, "在庫数量", null, 12, 1));
			// Lists 6 and 7 hold hassosaki columns for each kind. The ids match SetHassosakiField
			// and GetHassosakiFieldString, and only id 2's label depends on l.
			for (int l = 0; l < 2; l++)
			{
				columnList[6 + l].Add(new DataColumn(2, MyApplication.GetTorisakiKindName(l) + "コード", null, 8, 0));
				columnList[6 + l].Add(new DataColumn(3, "発送先コード", null, 4, 0));
				columnList[6 + l].Add(new DataColumn(4, "発送先名", null, 40, 0));
				columnList[6 + l].Add(new DataColumn(5, "簡略発送先名", null, 24, 0));
				columnList[6 + l].Add(new DataColumn(6, "敬称区分", "敬称", 1, 1));
				columnList[6 + l].Add(new DataColumn(7, "担当者名", null, 40, 0));
				columnList[6 + l].Add(new DataColumn(8, "郵便番号", null, 7, 0));
				columnList[6 + l].Add(new DataColumn(9, "住所１", null, 40, 0));
				columnList[6 + l].Add(new DataColumn(10, "住所２", null, 40, 0));
				columnList[6 + l].Add(new DataColumn(11, "電話番号", null, 14, 0));
				columnList[6 + l].Add(new DataColumn(12, "ＦＡＸ番号", null, 14, 0));
				columnList[6 + l].Add(new DataColumn(13, "区分", null, 4, 0));
				columnList[6 + l].Add(new DataColumn(14, "備考", null, 50, 0));
			}
			// Lists 8 and 9 hold tokusyo columns. Ids 91 and 92 are name lookups that only
			// GetTokusyoFieldString answers.
			for (int m = 0; m < 2; m++)
			{
				columnList[8 + m].Add(new DataColumn(2, MyApplication.GetTorisakiKindName(m) + "コード", null, 8, 0));
				columnList[8 + m].Add(new DataColumn(91, MyApplication.GetTorisakiKindName(m) + "名", null, 40, 0));
				columnList[8 + m].Add(new DataColumn(3, "商品コード", null, 16, 0));
				columnList[8 + m].Add(new DataColumn(92, "商品名", null, 32, 0));
				columnList[8 + m].Add(new DataColumn(4, "相手先商品コード", "相手コード", 16, 0));
				columnList[8 + m].Add(new DataColumn(5, MyApplication.GetTradeName(m, 2) + "単価", null, 12, 1));
				// The short label takes the first character of the trade name. GetTradeName(m, 2)
				// must return a non-empty string or Substring throws.
				columnList[8 + m].Add(new DataColumn(6, MyApplication.GetTradeName(m, 2) + "単価表示区分", MyApplication.GetTradeName(m, 2).Substring(0, 1) + "単表示", 1, 1));
				columnList[8 + m].Add(new DataColumn(7, "売価単価", null, 12, 1));
				columnList[8 + m].Add(new DataColumn(8, "売価単価表示区分", "売価表示", 1, 1));
			}
			// Lists 10 and 11 hold siten columns for each kind. Their ids match SetSitenField and
			// GetSitenFieldString.
			for (int n = 0; n < 2; n++)
			{
				columnList[10 + n].Add(new DataColumn(2, MyApplication.GetTorisakiKindName(n) + "コード", null, 8, 0));
				columnList[10 + n].Add(new DataColumn(3, "支店コード", null, 4, 0));
				columnList[10 + n].Add(new DataColumn(4, "支店名", null, 40, 0));
				columnList[10 + n].Add(new DataColumn(5, "簡略支店名", null, 24, 0));
				columnList[10 + n].Add(new DataColumn(6, "郵便番号", null, 7, 0));
				columnList[10 + n].Add(new DataColumn(7, "住所１", null, 40, 0));
				columnList[10 + n].Add(new DataColumn(8, "住所２", null, 40, 0));
				columnList[10 + n].Add(new DataColumn(9, "電話番号", null, 14, 0));
				columnList[10 + n].Add(new DataColumn(10, "ＦＡＸ番号", null, 14, 0));
			}
		}
		/// <summary>
		/// Scans the dataKind list in order and returns the first column whose id matches. It
		/// returns null when the id is not in that list, for example id 43 with dataKind 0. A
		/// dataKind outside 0–11 throws IndexOutOfRangeException at the array access.
		/// </summary>
		public static DataColumn GetColumnById(int dataKind, int id)
		{
			foreach (DataColumn item in ColumnList[dataKind])
			{
				if (id == item.Id)
				{
					return item;
				}
			}
			return null;
		}
		/// <summary>
		/// Writes one text value into the torisaki field chosen by column id, and does nothing for
		/// unknown ids. String fields are cut to their byte limit and the excess in cut is
		/// discarded. Numeric fields go through TryParse, which stores 0 when the text does not
		/// parse, so bad input clears the field rather than keeping the old value. text must not be
		/// null for string or zip ids, because GetLimitString and Replace dereference it.
		/// </summary>
		public static void SetTokuisakiField(TORISAKIREC torisakiRec, int id, string text)
		{
			string cut;
			switch (id)
			{
			case 2:
				torisakiRec.tskcod = GetLimitString(text, 8, out cut);
				break;
			case 3:
				torisakiRec.tsscod = GetLimitString(text, 16, out cut);
				break;
			case 5:
				torisakiRec.tsknam = GetLimitString(text, 40, out cut);
				break;
			case 6:
				torisakiRec.shtnam = GetLimitString(text, 24, out cut);
				break;
			case 7:
				// Only 0, 1 or 2 are kept. Anything else, such as "5" or "x", stores 0.
				if (!byte.TryParse(text, out torisakiRec.keisyo) || torisakiRec.keisyo < 0 || torisakiRec.keisyo > 2)
				{
					torisakiRec.keisyo = 0;
				}
				break;
			case 8:
				torisakiRec.tntnam = GetLimitString(text, 40, out cut);
				break;
			case 9:
				// Hyphens are removed before parsing, so "123-4567" is stored as 1234567. As an
				// int the value keeps no leading zeros, and text with any other separator parses
				// to 0.
				int.TryParse(text.Replace("-", ""), out torisakiRec.zipcod);
				break;
			case 10:
				torisakiRec.adres1 = GetLimitString(text, 40, out cut);
				break;
			case 11:
				torisakiRec.adres2 = GetLimitString(text, 40, out cut);
				break;
			case 12:
				// teleno is truncated first, and telnum is derived from that truncated value so
				// the two agree. Swapping these lines would derive telnum from the previous
				// number.
				torisakiRec.teleno = GetLimitString(text, 14, out cut);
				torisakiRec.telnum = MyApplication.GetShortTeleNum(torisakiRec.teleno);
				break;
			case 13:
				torisakiRec.faxno = GetLimitString(text, 14, out cut);
				break;
			case 14:
				torisakiRec.email = GetLimitString(text, 50, out cut);
				break;
			case 15:
				byte.TryParse(text, out torisakiRec.keskbn);
				break;
			case 16:
				byte.TryParse(text, out torisakiRec.simkbn);
				break;
			case 17:
				byte.TryParse(text, out torisakiRec.sknmon);
				break;
			case 18:
				byte.TryParse(text, out torisakiRec.sknkbn);
				break;
			case 19:
				// This is an int field, so text beyond the int range fails to parse and becomes 0.
				int.TryParse(text, out torisakiRec.sknlmt);
				break;
			case 20:
				byte.TryParse(text, out torisakiRec.sknhou1);
				break;
			case 21:
				byte.TryParse(text, out torisakiRec.sknhou2);
				break;
			case 22:
				// short fields accept -32768 to 32767. Text such as "40000" fails to parse and
				// stores 0.
				short.TryParse(text, out torisakiRec.sight);
				break;
			case 23:
				byte.TryParse(text, out torisakiRec.tnkmod);
				break;
			case 24:
				byte.TryParse(text, out torisakiRec.szecal);
				break;
			case 25:
				byte.TryParse(text, out torisakiRec.szetrm);
				break;
			case 26:
				byte.TryParse(text, out torisakiRec.szehas);
				break;
			case 27:
				byte.TryParse(text, out torisakiRec.btkmod);
				break;
			case 28:
				byte.TryParse(text, out torisakiRec.bzehas);
				break;
			case 29:
				byte.TryParse(text, out torisakiRec.knghas);
				break;
			case 30:
				byte.TryParse(text, out torisakiRec.tnkunt);
				break;
			case 31:
				byte.TryParse(text, out torisakiRec.tnkhas);
				break;
			case 32:
				short.TryParse(text, out torisakiRec.psncod);
				break;
			case 33:
				short.TryParse(text, out torisakiRec.kbncod1);
				break;
			case 34:
				short.TryParse(text, out torisakiRec.kbncod2);
				break;
			case 35:
				byte.TryParse(text, out torisakiRec.kkkflg1);
				break;
			case 36:
				byte.TryParse(text, out torisakiRec.kkkflg2);
				break;
			case 37:
				byte.TryParse(text, out torisakiRec.kkkflg3);
				break;
			case 38:
				byte.TryParse(text, out torisakiRec.kkkflg4);
				break;
			case 39:
				byte.TryParse(text, out torisakiRec.kkkflg5);
				break;
			case 40:
				byte.TryParse(text, out torisakiRec.kkkflg6);
				break;
			case 41:
				byte.TryParse(text, out torisakiRec.kkkflg7);
				break;
			case 42:
				byte.TryParse(text, out torisakiRec.kkkflg8);
				break;
			case 43:
				byte.TryParse(text, out torisakiRec.nouform);
				break;
			case 44:
				byte.TryParse(text, out torisakiRec.seiform);
				break;
			case 45:
				byte.TryParse(text, out torisakiRec.okrform);
				break;
			case 47:
				short.TryParse(text, out torisakiRec.denkbn1);
				break;
			case 48:
				short.TryParse(text, out torisakiRec.denkbn2);
				break;
			case 49:
				byte.TryParse(text, out torisakiRec.dinkbn);
				break;
			case 50:
				byte.TryParse(text, out torisakiRec.sform);
				break;
			case 51:
				short.TryParse(text, out torisakiRec.syacod);
				break;
			case 52:
				short.TryParse(text, out torisakiRec.buncod);
				break;
			case 53:
				int.TryParse(text, out torisakiRec.jcucod);
				break;
			case 55:
				torisakiRec.skscod = GetLimitString(text, 8, out cut);
				break;
			case 56:
				short.TryParse(text, out torisakiRec.bnkcod);
				break;
			case 57:
				short.TryParse(text, out torisakiRec.bbrcod);
				break;
			case 58:
				byte.TryParse(text, out torisakiRec.kozkbn);
				break;
			case 59:
				int.TryParse(text, out torisakiRec.kozano);
				break;
			case 60:
				torisakiRec.meigui = GetLimitString(text, 30, out cut);
				break;
			case 61:
				torisakiRec.biko = GetLimitString(text, 40, out cut);
				break;
			case 62:
				byte.TryParse(text, out torisakiRec.tnkrnk1);
				break;
			case 63:
				byte.TryParse(text, out torisakiRec.tnkrnk2);
				break;
			case 64:
				byte.TryParse(text, out torisakiRec.tnkrnk3);
				break;
			case 65:
				byte.TryParse(text, out torisakiRec.tnkrnk4);
				break;
			case 66:
				// decimal.TryParse uses the current culture, so the decimal separator expected
				// here follows the machine's settings.
				decimal.TryParse(text, out torisakiRec.tnkrit1);
				break;
			case 67:
				decimal.TryParse(text, out torisakiRec.tnkrit2);
				break;
			case 68:
				decimal.TryParse(text, out torisakiRec.tnkrit3);
				break;
			case 69:
				decimal.TryParse(text, out torisakiRec.tnkrit4);
				break;
			case 70:
				byte.TryParse(text, out torisakiRec.stnzan);
				break;
			case 71:
				torisakiRec.optstr = GetLimitString(text, 400, out cut);
				break;
			case 73:
				int.TryParse(text, out torisakiRec.zandak);
				break;
			}
		}
		/// <summary>
		/// Same pattern as SetTokuisakiField for the syohin record. String ids are byte-trimmed,
		/// numeric ids store 0 on a failed parse, and unknown ids, including 30, leave the record
		/// untouched.
		/// </summary>
		public static void SetSyohinField(SYOHINREC syohinRec, int id, string text)
		{
			string cut;
			switch (id)
			{
			case 1:
				// Codes are limited to 16 bytes, so a 20-character ASCII code keeps only its first
				// 16 characters.
				syohinRec.shncod = GetLimitString(text, 16, out cut);
				break;
			case 2:
				syohinRec.shscod = GetLimitString(text, 16, out cut);
				break;
			case 3:
				syohinRec.shacod = GetLimitString(text, 16, out cut);
				break;
			case 4:
				syohinRec.shnnam = GetLimitString(text, 40, out cut);
				break;
			case 5:
				syohinRec.kikaku = GetLimitString(text, 16, out cut);
				break;
			case 6:
				syohinRec.tninam = GetLimitString(text, 4, out cut);
				break;
			case 7:
				// The quantity per unit is a decimal. It accepts the "0.000" text that
				// GetSyohinFieldString produces when print is false, so a value read out can be
				// written back.
				decimal.TryParse(text, out syohinRec.irisu);
				break;
			case 8:
				byte.TryParse(text, out syohinRec.sbucod);
				break;
			case 9:
				short.TryParse(text, out syohinRec.kbncod1);
				break;
			case 10:
				short.TryParse(text, out syohinRec.kbncod2);
				break;
			case 11:
				byte.TryParse(text, out syohinRec.szekbn);
				break;
			case 12:
				byte.TryParse(text, out syohinRec.zkokbn);
				break;
			case 13:
				syohinRec.zkoshn = GetLimitString(text, 16, out cut);
				break;
			case 14:
				byte.TryParse(text, out syohinRec.syubai);
				break;
			case 15:
				syohinRec.tskcod = GetLimitString(text, 8, out cut);
				break;
			case 16:
				byte.TryParse(text, out syohinRec.stkkbn);
				break;
			case 17:
				byte.TryParse(text, out syohinRec.stkmod);
				break;
			case 18:
				decimal.TryParse(text, out syohinRec.stanka);
				break;
			case 19:
				byte.TryParse(text, out syohinRec.utkkbn);
				break;
			case 20:
				byte.TryParse(text, out syohinRec.utkmod);
				break;
			case 21:
				decimal.TryParse(text, out syohinRec.utanka1);
				break;
			case 22:
				decimal.TryParse(text, out syohinRec.utanka2);
				break;
			case 23:
				decimal.TryParse(text, out syohinRec.utanka3);
				break;
			case 24:
				decimal.TryParse(text, out syohinRec.utanka4);
				break;
			case 25:
				byte.TryParse(text, out syohinRec.btkmod);
				break;
			case 26:
				decimal.TryParse(text, out syohinRec.btanka);
				break;
			case 27:
				byte.TryParse(text, out syohinRec.hackbn);
				break;
			case 28:
				decimal.TryParse(text, out syohinRec.hpoint);
				break;
			case 29:
				decimal.TryParse(text, out syohinRec.hsuryo);
				break;
			case 31:
				decimal.TryParse(text, out syohinRec.zikosu1);
				break;
			case 32:
				decimal.TryParse(text, out syohinRec.zikosu2);
				break;
			case 33:
				decimal.TryParse(text, out syohinRec.zikosu3);
				break;
			case 34:
				decimal.TryParse(text, out syohinRec.zikosu4);
				break;
			}
		}
		/// <summary>
		/// Hassosaki counterpart of the torisaki setter. Its ids are numbered differently: the name
		/// is id 4 here and id 5 in the torisaki setter. Ids must therefore come from lists 6–7,
		/// not 0–1.
		/// </summary>
		public static void SetHassosakiField(HASSOSAKIREC hassosakiRec, int id, string text)
		{
			string cut;
			switch (id)
			{
			case 2:
				hassosakiRec.tskcod = GetLimitString(text, 8, out cut);
				break;
			case 3:
				// The hassosaki code is parsed as a short, so "0012" is stored as 12 and
				// non-numeric text stores 0.
				short.TryParse(text, out hassosakiRec.hskcod);
				break;
			case 4:
				hassosakiRec.hsknam = GetLimitString(text, 40, out cut);
				break;
			case 5:
				hassosakiRec.shtnam = GetLimitString(text, 24, out cut);
				break;
			case 6:
				if (!byte.TryParse(text, out hassosakiRec.keisyo) || hassosakiRec.keisyo < 0 || hassosakiRec.keisyo > 2)
				{
					hassosakiRec.keisyo = 0;
				}
				break;
			case 7:
				hassosakiRec.tntnam = GetLimitString(text, 40, out cut);
				break;
			case 8:
				int.TryParse(text.Replace("-", ""), out hassosakiRec.zipcod);
				break;
			case 9:
				hassosakiRec.adres1 = GetLimitString(text, 40, out cut);
				break;
			case 10:
				hassosakiRec.adres2 = GetLimitString(text, 40, out cut);
				break;
			case 11:
				hassosakiRec.teleno = GetLimitString(text, 14, out cut);
				break;
			case 12:
				hassosakiRec.faxno = GetLimitString(text, 14, out cut);
				break;
			case 13:
				short.TryParse(text, out hassosakiRec.kbncod);
				break;
			case 14:
				hassosakiRec.biko = GetLimitString(text, 40, out cut);
				break;
			}
		}
		/// <summary>
		/// Tokusyo setter for ids 2–8. The display-only ids 91 and 92 fall through with no effect.
		/// </summary>
		public static void SetTokusyoField(TOKUSYOREC tokusyoRec, int id, string text)
		{
			string cut;
			switch (id)
			{
			case 2:
				tokusyoRec.tskcod = GetLimitString(text, 8, out cut);
				break;
			case 3:
				tokusyoRec.shncod = GetLimitString(text, 16, out cut);
				break;
			case 4:
				tokusyoRec.ashcod = GetLimitString(text, 16, out cut);
				break;
			case 5:
				decimal.TryParse(text, out tokusyoRec.tanka);
				break;
			case 6:
				byte.TryParse(text, out tokusyoRec.tnkmod);
				break;
			case 7:
				decimal.TryParse(text, out tokusyoRec.btanka);
				break;
			case 8:
				byte.TryParse(text, out tokusyoRec.btkmod);
				break;
			}
		}
		/// <summary>
		/// Siten setter. Id 3 parses to a short, and id 6 follows the same hyphen-stripping zip
		/// rule as the other setters.
		/// </summary>
		public static void SetSitenField(SITENREC sitenRec, int id, string text)
		{
			string cut;
			switch (id)
			{
			case 2:
				sitenRec.tskcod = GetLimitString(text, 8, out cut);
				break;
			case 3:
				short.TryParse(text, out sitenRec.stncod);
				break;
			case 4:
				sitenRec.stnnam = GetLimitString(text, 40, out cut);
				break;
			case 5:
				sitenRec.shtnam = GetLimitString(text, 8, out cut);
				break;
			case 6:
				int.TryParse(text.Replace("-", ""), out sitenRec.zipcod);
				break;
			case 7:
				sitenRec.adres1 = GetLimitString(text, 40, out cut);
				break;
			case 8:
				sitenRec.adres2 = GetLimitString(text, 40, out cut);
				break;
			case 9:
				sitenRec.teleno = GetLimitString(text, 14, out cut);
				break;
			case 10:
				sitenRec.faxno = GetLimitString(text, 14, out cut);
				break;
			}
		}
		/// <summary>
		/// Inverse of SetTokuisakiField: returns the field for id as text, and "" for unknown ids.
		/// print affects only id 73. Other numbers use the default ToString, and string fields are
		/// returned as stored.
		/// </summary>
		public static string GetTorisakiFieldString(TORISAKIREC torisakiRec, int id, bool print)
		{
			switch (id)
			{
			case 2:
				return torisakiRec.tskcod;
			case 3:
				return torisakiRec.tsscod;
			case 5:
				return torisakiRec.tsknam;
			case 6:
				return torisakiRec.shtnam;
			case 7:
				return torisakiRec.keisyo.ToString();
			case 8:
				return torisakiRec.tntnam;
			case 9:
				// The integer zip is turned back into text by MyApplication.GetZipString.
				return MyApplication.GetZipString(torisakiRec.zipcod);
			case 10:
				return torisakiRec.adres1;
			case 11:
				return torisakiRec.adres2;
			case 12:
				return torisakiRec.teleno;
			case 13:
				return torisakiRec.faxno;
			case 14:
				return torisakiRec.email;
			case 15:
				return torisakiRec.keskbn.ToString();
			case 16:
				return torisakiRec.simkbn.ToString();
			case 17:
				return torisakiRec.sknmon.ToString();
			case 18:
				return torisakiRec.sknkbn.ToString();
			case 19:
				return torisakiRec.sknlmt.ToString();
			case 20:
				return torisakiRec.sknhou1.ToString();
			case 21:
				return torisakiRec.sknhou2.ToString();
			case 22:
				return torisakiRec.sight.ToString();
			case 23:
				return torisakiRec.tnkmod.ToString();
			case 24:
				return torisakiRec.szecal.ToString();
			case 25:
				return torisakiRec.szetrm.ToString();
			case 26:
				return torisakiRec.szehas.ToString();
			case 27:
				return torisakiRec.btkmod.ToString();
			case 28:
				return torisakiRec.bzehas.ToString();
			case 29:
				return torisakiRec.knghas.ToString();
			case 30:
				return torisakiRec.tnkunt.ToString();
			case 31:
				return torisakiRec.tnkhas.ToString();
			case 32:
				return torisakiRec.psncod.ToString();
			case 33:
				return torisakiRec.kbncod1.ToString();
			case 34:
				return torisakiRec.kbncod2.ToString();
			case 35:
				return torisakiRec.kkkflg1.ToString();
			case 36:
				return torisakiRec.kkkflg2.ToString();
			case 37:
				return torisakiRec.kkkflg3.ToString();
			case 38:
				return torisakiRec.kkkflg4.ToString();
			case 39:
				return torisakiRec.kkkflg5.ToString();
			case 40:
				return torisakiRec.kkkflg6.ToString();
			case 41:
				return torisakiRec.kkkflg7.ToString();
			case 42:
				return torisakiRec.kkkflg8.ToString();
			case 43:
				return torisakiRec.nouform.ToString();
			case 44:
				return torisakiRec.seiform.ToString();
			case 45:
				return torisakiRec.okrform.ToString();
			case 47:
				return torisakiRec.denkbn1.ToString();
			case 48:
				return torisakiRec.denkbn2.ToString();
			case 49:
				return torisakiRec.dinkbn.ToString();
			case 50:
				return torisakiRec.sform.ToString();
			case 51:
				return torisakiRec.syacod.ToString();
			case 52:
				return torisakiRec.buncod.ToString();
			case 53:
				return torisakiRec.jcucod.ToString();
			case 55:
				return torisakiRec.skscod;
			case 56:
				return torisakiRec.bnkcod.ToString();
			case 57:
				return torisakiRec.bbrcod.ToString();
			case 58:
				return torisakiRec.kozkbn.ToString();
			case 59:
				return torisakiRec.kozano.ToString();
			case 60:
				return torisakiRec.meigui;
			case 61:
				return torisakiRec.biko;
			case 62:
				return torisakiRec.tnkrnk1.ToString();
			case 63:
				return torisakiRec.tnkrnk2.ToString();
			case 64:
				return torisakiRec.tnkrnk3.ToString();
			case 65:
				return torisakiRec.tnkrnk4.ToString();
			case 66:
				// The rate is shown with one decimal place, so 85.24 becomes "85.2" and 5 becomes
				// "5.0".
				return torisakiRec.tnkrit1.ToString("##0.0");
			case 67:
				return torisakiRec.tnkrit2.ToString("##0.0");
			case 68:
				return torisakiRec.tnkrit3.ToString("##0.0");
			case 69:
				return torisakiRec.tnkrit4.ToString("##0.0");
			case 70:
				return torisakiRec.stnzan.ToString();
			case 71:
				return torisakiRec.optstr;
			case 73:
				// Print output groups thousands: 1234567 becomes "1,234,567" for print and
				// "1234567" otherwise. Zero gives "0" in both cases.
				return torisakiRec.zandak.ToString(print ? "###,##0" : "#####0");
			default:
				return "";
			}
		}
		/// <summary>
		/// Syohin getter. With print set it uses the configurable MyApplication formats. Otherwise
		/// it uses fixed formats with three decimals for quantities and two for prices.
		/// </summary>
		public static string GetSyohinFieldString(SYOHINREC syohinRec, int id, bool print)
		{
			switch (id)
			{
			case 1:
				return syohinRec.shncod;
			case 2:
				return syohinRec.shscod;
			case 3:
				return syohinRec.shacod;
			case 4:
				return syohinRec.shnnam;
			case 5:
				return syohinRec.kikaku;
			case 6:
				return syohinRec.tninam;
			case 7:
				// The non-print text uses "0.000", so 12 becomes "12.000".
				return syohinRec.irisu.ToString(print ? MyApplication.IrisuFormat : "0.000");
			case 8:
				return syohinRec.sbucod.ToString();
			case 9:
				return syohinRec.kbncod1.ToString();
			case 10:
				return syohinRec.kbncod2.ToString();
			case 11:
				return syohinRec.szekbn.ToString();
			case 12:
				return syohinRec.zkokbn.ToString();
			case 13:
				return syohinRec.zkoshn;
			case 14:
				return syohinRec.syubai.ToString();
			case 15:
				return syohinRec.tskcod;
			case 16:
				return syohinRec.stkkbn.ToString();
			case 17:
				return syohinRec.stkmod.ToString();
			case 18:
				// When stkkbn is 2 the price is always shown with one decimal, even for print, so
				// 80 gives "80.0". Any other stkkbn uses the print format or two decimals.
				if (syohinRec.stkkbn != 2)
				{
					return syohinRec.stanka.ToString(print ? MyApplication.TankaFormat : "0.00");
				}
				return syohinRec.stanka.ToString("0.0");
			case 19:
				return syohinRec.utkkbn.ToString();
			case 20:
				return syohinRec.utkmod.ToString();
			case 21:
				// Id 21 ignores utkkbn and always uses the price formats. Only ids 22–24 switch to
				// one decimal when utkkbn is 2.
				return syohinRec.utanka1.ToString(print ? MyApplication.TankaFormat : "0.00");
			case 22:
				if (syohinRec.utkkbn != 2)
				{
					return syohinRec.utanka2.ToString(print ? MyApplication.TankaFormat : "0.00");
				}
				return syohinRec.utanka2.ToString("0.0");
			case 23:
				if (syohinRec.utkkbn != 2)
				{
					return syohinRec.utanka3.ToString(print ? MyApplication.TankaFormat : "0.00");
				}
				return syohinRec.utanka3.ToString("0.0");
			case 24:
				if (syohinRec.utkkbn != 2)
				{
					return syohinRec.utanka4.ToString(print ? MyApplication.TankaFormat : "0.00");
				}
				return syohinRec.utanka4.ToString("0.0");
			case 25:
				return syohinRec.btkmod.ToString();
			case 26:
				return syohinRec.btanka.ToString(print ? MyApplication.TankaFormat : "0.00");
			case 27:
				return syohinRec.hackbn.ToString();
			case 28:
				return syohinRec.hpoint.ToString(print ? MyApplication.SuryoFormat : "0.000");
			case 29:
				return syohinRec.hsuryo.ToString(print ? MyApplication.SuryoFormat : "0.000");
			case 31:
				return syohinRec.zikosu1.ToString(print ? MyApplication.SuryoFormat : "0.000");
			case 32:
				return syohinRec.zikosu2.ToString(print ? MyApplication.SuryoFormat : "0.000");
			case 33:
				return syohinRec.zikosu3.ToString(print ? MyApplication.SuryoFormat : "0.000");
			case 34:
				return syohinRec.zikosu4.ToString(print ? MyApplication.SuryoFormat : "0.000");
			default:
				return "";
			}
		}
		/// <summary>
		/// Hanbai getter. Direct ids read the line record. Ids 91–99 look up related masters on
		/// every call, so a grid that fills these columns makes one lookup per cell.
		/// </summary>
		public static string GetHanbaiFieldString(HANBAIREC hanbaiRec, int id, bool print)
		{
			switch (id)
			{
			case 4:
				// Dates go through MyApplication.GetDateString with a fixed yyyy/MM/dd pattern
				// whatever print is.
				return MyApplication.GetDateString(hanbaiRec.inphzk, "yyyy/MM/dd");
			case 5:
				return hanbaiRec.grpnum.ToString();
			case 6:
				return hanbaiRec.inpnum.ToString();
			case 7:
				// linnum is zero-based in the record, so the first line is shown as "1".
				return (hanbaiRec.linnum + 1).ToString();
			case 8:
				return hanbaiRec.antcod.ToString();
			case 91:
				// The user name is looked up by antcod in the shared account master.
				return accountMst.GetName(hanbaiRec.antcod);
			case 9:
				return hanbaiRec.tskcod;
			case 92:
				// This lookup is keyed by tskkbn and tskcod, so the line's torisaki kind decides
				// which customers are searched.
				return torisakiMst.GetName(hanbaiRec.tskkbn, hanbaiRec.tskcod);
			case 93:
			{
				// A fresh record is filled by GetRecord and only one field is returned. Ids 93 and
				// 94 each repeat the same full lookup.
				TORISAKIREC torisakiRec3 = new TORISAKIREC();
				torisakiMst.GetRecord(torisakiRec3, hanbaiRec.tskkbn, hanbaiRec.tskcod);
				return torisakiRec3.kbncod1.ToString();
			}
			case 94:
			{
				TORISAKIREC torisakiRec2 = new TORISAKIREC();
				torisakiMst.GetRecord(torisakiRec2, hanbaiRec.tskkbn, hanbaiRec.tskcod);
				return torisakiRec2.kbncod2.ToString();
			}
			case 10:
				return MyApplication.GetDateString(hanbaiRec.hizuke, "yyyy/MM/dd");
			case 11:
				return hanbaiRec.denpno.ToString();
			case 12:
				return hanbaiRec.noukbn.ToString();
			case 13:
				return MyApplication.GetDateString(hanbaiRec.nouhzk, "yyyy/MM/dd");
			case 14:
				return MyApplication.GetDateString(hanbaiRec.snohzk, "yyyy/MM/dd");
			case 15:
				return hanbaiRec.keskbn.ToString();
			case 16:
				return hanbaiRec.kbncod1.ToString();
			case 17:
				return hanbaiRec.kbncod2.ToString();
			case 18:
				return hanbaiRec.stncod.ToString();
			case 95:
				// Branch and destination names need the kind, the torisaki code and the line's
				// branch or destination code together.
				return sitenMst.GetName(hanbaiRec.tskkbn, hanbaiRec.tskcod, hanbaiRec.stncod);
			case 19:
				return hanbaiRec.hskcod.ToString();
			case 96:
				return hassosakiMst.GetName(hanbaiRec.tskkbn, hanbaiRec.tskcod, hanbaiRec.hskcod);
			case 20:
				return MyApplication.GetDateString(hanbaiRec.jchhzk, "yyyy/MM/dd");
			case 21:
				return hanbaiRec.jchuno.ToString();
			case 22:
				return hanbaiRec.hatkbn.ToString();
			case 23:
				return hanbaiRec.msecod.ToString();
			case 24:
				return hanbaiRec.buncod.ToString();
			case 25:
				return hanbaiRec.dnpkbn.ToString();
			case 26:
				return hanbaiRec.binnum.ToString();
			case 37:
				return hanbaiRec.meikbn.ToString();
			case 39:
				return hanbaiRec.shncod;
			case 97:
			{
				// The sub codes come from the syohin master, looked up by the line's shncod, not
				// from the line itself.
				SYOHINREC syohinRec2 = new SYOHINREC();
				syohinMst.GetRecord(syohinRec2, hanbaiRec.shncod);
				return syohinRec2.shscod;
			}
			case 98:
			{
				SYOHINREC syohinRec = new SYOHINREC();
				syohinMst.GetRecord(syohinRec, hanbaiRec.shncod);
				return syohinRec.shacod;
			}
			case 99:
			{
				// The partner product code is keyed by kind, torisaki code and product code
				// together.
				TOKUSYOREC tokusyoRec = new TOKUSYOREC();
				tokusyoMst.GetRecord(tokusyoRec, hanbaiRec.tskkbn, hanbaiRec.tskcod, hanbaiRec.shncod);
				return tokusyoRec.ashcod;
			}
			case 40:
				return hanbaiRec.shnnam;
			case 41:
				return hanbaiRec.kikaku;
			case 42:
				// Quantities follow the same rule as the syohin getter: configurable formats for
				// print, three fixed decimals otherwise.
				return hanbaiRec.irisu.ToString(print ? MyApplication.IrisuFormat : "0.000");
			case 43:
				return hanbaiRec.hakosu.ToString();
			case 44:
				return hanbaiRec.barasu.ToString(print ? MyApplication.SuryoFormat : "0.000");
			case 45:
				return hanbaiRec.jsuryo.ToString(print ? MyApplication.SuryoFormat : "0.000");
			case 46:
				return hanbaiRec.suryo.ToString(print ? MyApplication.SuryoFormat : "0.000");
			case 47:
				return hanbaiRec.tninam;
			case 48:
				return hanbaiRec.tanka.ToString(print ? MyApplication.TankaFormat : "0.00");
			case 49:
				// With only # placeholders, print formatting turns zero into an empty string and
				// 1234567 into "1,234,567". Non-print "0" gives "0" for zero.
				return hanbaiRec.kingak.ToString(print ? "###,###,###" : "0");
			case 50:
				return hanbaiRec.szekbn.ToString();
			case 51:
				return hanbaiRec.tnkmod.ToString();
			case 52:
				return hanbaiRec.szegak.ToString(print ? "###,###,###" : "0");
			case 53:
				return hanbaiRec.netgak.ToString(print ? "###,###,###" : "0");
			case 54:
				return hanbaiRec.gtanka.ToString(print ? MyApplication.TankaFormat : "0.00");
			case 55:
				return hanbaiRec.gkngak.ToString(print ? "###,###,###" : "0");
			case 56:
				return hanbaiRec.btanka.ToString(print ? MyApplication.TankaFormat : "0.00");
			case 58:
				return hanbaiRec.tekiyo;
			case 60:
				// The individual identification number uses the default ToString, so print has no
				// effect on it.
				return hanbaiRec.idnum.ToString();
			default:
				return "";
			}
		}
		/// <summary>
		/// Hassosaki getter using the same ids as SetHassosakiField. print is not used.
		/// </summary>
		public static string GetHassosakiFieldString(HASSOSAKIREC hassosakiRec, int id, bool print)
		{
			switch (id)
			{
			case 2:
				return hassosakiRec.tskcod;
			case 3:
				return hassosakiRec.hskcod.ToString();
			case 4:
				return hassosakiRec.hsknam;
			case 5:
				return hassosakiRec.shtnam;
			case 6:
				return hassosakiRec.keisyo.ToString();
			case 7:
				return hassosakiRec.tntnam;
			case 8:
				return MyApplication.GetZipString(hassosakiRec.zipcod);
			case 9:
				return hassosakiRec.adres1;
			case 10:
				return hassosakiRec.adres2;
			case 11:
				return hassosakiRec.teleno;
			case 12:
				return hassosakiRec.faxno;
			case 13:
				return hassosakiRec.kbncod.ToString();
			case 14:
				return hassosakiRec.biko;
			default:
				return "";
			}
		}
		/// <summary>
		/// Tokusyo getter. Ids 91 and 92 resolve names through the torisaki and syohin masters,
		/// keyed by the record's own tskkbn, tskcod and shncod.
		/// </summary>
		public static string GetTokusyoFieldString(TOKUSYOREC tokusyoRec, int id, bool print)
		{
			switch (id)
			{
			case 2:
				return tokusyoRec.tskcod;
			case 3:
				return tokusyoRec.shncod;
			case 4:
				return tokusyoRec.ashcod;
			case 5:
				return tokusyoRec.tanka.ToString(print ? MyApplication.TankaFormat : "0.00");
			case 6:
				return tokusyoRec.tnkmod.ToString();
			case 7:
				return tokusyoRec.btanka.ToString(print ? MyApplication.TankaFormat : "0.00");
			case 8:
				return tokusyoRec.btkmod.ToString();
			case 91:
				return torisakiMst.GetName(tokusyoRec.tskkbn, tokusyoRec.tskcod);
			case 92:
				return syohinMst.GetName(tokusyoRec.shncod);
			default:
				return "";
			}
		}
		/// <summary>
		/// Siten getter using the same ids as SetSitenField. print is not used.
		/// </summary>
		public static string GetSitenFieldString(SITENREC sitenRec, int id, bool print)
		{
			switch (id)
			{
			case 2:
				return sitenRec.tskcod;
			case 3:
				return sitenRec.stncod.ToString();
			case 4:
				return sitenRec.stnnam;
			case 5:
				return sitenRec.shtnam;
			case 6:
				return MyApplication.GetZipString(sitenRec.zipcod);
			case 7:
				return sitenRec.adres1;
			case 8:
				return sitenRec.adres2;
			case 9:
				return sitenRec.teleno;
			case 10:
				return sitenRec.faxno;
			default:
				return "";
			}
		}
		/// <summary>
		/// Returns the longest prefix of text whose Shift_JIS byte count fits maxByteCount and puts
		/// the rest in cut. It tries prefixes from the full length downward and stops at the first
		/// that fits. With a limit of 8, "ABCDEFGHIJ" (10 bytes) fails at 10 and 9 characters and
		/// returns "ABCDEFGH" with cut "IJ". Five full-width kana (10 bytes) return four of them.
		/// text must not be null.
		/// </summary>
		private static string GetLimitString(string text, int maxByteCount, out string cut)
		{
			// Each step re-encodes the whole prefix, so text far over its limit costs one encoding
			// pass per dropped character.
			for (int num = text.Length; num > 0; num--)
			{
				if (sjisEncoding.GetByteCount(text.Substring(0, num)) <= maxByteCount)
				{
					// Nothing was removed, so the original string is returned and cut is empty.
					if (num == text.Length)
					{
						cut = "";
						return text;
					}
					cut = text.Substring(num);
					return text.Substring(0, num);
				}
			}
			// Reached when even the first character is over the limit, such as a full-width first
			// character with maxByteCount 1, or when text is empty. Everything goes to cut and ""
			// is returned.
			cut = text;
			return "";
		}
	}
}
