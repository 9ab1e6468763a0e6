/*
 * Holds every search and print setting as public fields, with dates starting at today and strings
 * at empty rather than null. Arrays whose first dimension is 2 keep separate values per trading
 * partner kind. Further dimensions are keyed by kind IDs, date kinds or transaction kind. Clone
 * copies all arrays and rebuilds the billing-date lists with cloned records, so a job can change
 * its copy freely.
 */
using System;
using System.Collections.Generic;

namespace Fine
{
	/// <summary>
	/// 条件設定の値。MyApplication.Conditions に一つだけ保持され、条件ペインが表示・保存し、
	/// 一覧・印刷・出力の各処理は Clone した写しを使います。
	/// 1 次元目が tskkbn の配列は [0]=仕入先 [1]=得意先 です。
	/// </summary>
	public class Conditions
	{
		/// <summary>
		/// 日付(hizuke)の種類
		/// </summary>
		public enum HIZUKE
		{
			/// <summary>納品日</summary>
			納品 = 4,
		}

		// 取引先
		public string[] bgntsk = new string[2];        // 取引先コード(開始)
		public string[] endtsk = new string[2];        // 取引先コード(終了)
		public string[] bgntss = new string[2];        // 取引先カナ(開始)
		public string[] endtss = new string[2];        // 取引先カナ(終了)
		public int[] tskodr = new int[2];              // 取引先の出力順序
		public byte[] simkbn = new byte[2];            // 締日区分(0:全部)
		public byte[] simkbn2 = new byte[2];           // 締日区分(請求)
		public byte[] sknhou = new byte[2];            // 集金方法
		public byte[] sknkbn = new byte[2];            // 集金日区分
		public int[] bgnkng = new int[2];              // 金額(開始)
		public int[] endkng = new int[2];              // 金額(終了)
		public short[] bgnstn = new short[2];          // 支店コード(開始)
		public short[] endstn = new short[2];          // 支店コード(終了)
		public int[] bgnkjn = new int[2];              // 順位(開始)
		public int[] endkjn = new int[2];              // 順位(終了)
		public int bgnajn;                             // 順位(開始)
		public int endajn;                             // 順位(終了)
		/// <summary>
		/// The constructor gives each slot its own empty list, so neither entry is null.
		/// </summary>
		public List<SEIKYUBIREC>[] seikyubiList = new List<SEIKYUBIREC>[2];	// 請求日一覧

		// 区分(添字は区分ID)
		public short[] bgnkbn = new short[13];
		/// <summary>
		/// Indexed by kind ID, so IDs must be 0 to 12.
		/// </summary>
		public short[] endkbn = new short[13];

		// 期間・日付(2 次元目は期間・日付の種類)
		public DateTime[,] bgnday = new DateTime[2, 16];
		public DateTime[,] endday = new DateTime[2, 16];
		public DateTime[] bgnday2 = new DateTime[16];
		public DateTime[] endday2 = new DateTime[16];
		/// <summary>
		/// For example, hizuke[1, (int)HIZUKE.納品], that is [1, 4], is the customer-side delivery
		/// date.
		/// </summary>
		public DateTime[,] hizuke = new DateTime[2, 16];
		public DateTime[] hizuke2 = new DateTime[16];

		// 伝票(2 次元目は trdkbn)
		public int[,] nipodr = new int[2, 5];          // 日報の出力順序
		/// <summary>
		/// Like the rest of this group, it is indexed [partner kind, trdkbn]. With trdkbn 2
		/// (Condition.TrdKbn.Roj), bgndno[1, 2] is the customer sales start number.
		/// </summary>
		public int[,] bgndno = new int[2, 5];          // 伝票番号(開始)
		public int[,] enddno = new int[2, 5];          // 伝票番号(終了)
		public int[,] bgnino = new int[2, 5];          // 入力番号(開始)
		public int[,] endino = new int[2, 5];          // 入力番号(終了)
		/// <summary>
		/// The default 3 is the last item of the order-type drop-down, meaning all.
		/// </summary>
		public byte hcukbn = 3;                        // 発注区分(3:全て)
		public bool nreprint;                          // 再発行する

		// 商品
		public string bgnshn = "";                     // 商品コード(開始)
		public string endshn = "";                     // 商品コード(終了)
		public string bgnshs = "";                     // 商品カナ(開始)
		public string endshs = "";                     // 商品カナ(終了)
		public string bgnsha = "";                     // 品番(開始)
		public string endsha = "";                     // 品番(終了)
		public int shnodr;                             // 商品の出力順序
		public string bgnkkk = "";                     // 規格(開始)
		public string endkkk = "";                     // 規格(終了)
		public bool nodataPrint;                       // データのない商品も印刷する

		// 帳票
		public string[] formName = new string[9];      // 帳票様式名(添字は PrintFormSelectDialog の種類)
		public bool[] formIgnore = new bool[9];        // 取引先の様式を無視する
		public string[] annai = new string[2];         // 案内文
		public bool onlySetMail;                       // メール設定済みのみ
		public string addinf = "";                     // 付加情報
		public int copy = 1;                           // 部数
		public short niban;                            // 荷番
		public short trwmon;                           // 値札(月)
		public byte trwwek;                            // 値札(週)
		public byte kkitem;                            // 顧客管理の項目
		public int bgnidn;                             // 個体識別番号(開始)
		public int endidn;                             // 個体識別番号(終了)

		public Conditions()
		{
			for (int i = 0; i < 2; i++)
			{
				bgntsk[i] = endtsk[i] = bgntss[i] = endtss[i] = "";
				annai[i] = "";
				seikyubiList[i] = new List<SEIKYUBIREC>();
			}
			for (int i = 0; i < formName.Length; i++)
			{
				formName[i] = "";
			}
			// 日付ピッカーは 1753 年より前を受け付けないので、日付はすべて今日から始めます
			DateTime today = DateTime.Today;
			// The arrays listed are the field objects themselves, so writing through the loop
			// variable fills the fields.
			foreach (DateTime[] array in new DateTime[][] { bgnday2, endday2, hizuke2 })
			{
				for (int i = 0; i < array.Length; i++) array[i] = today;
			}
			foreach (DateTime[,] array in new DateTime[][,] { bgnday, endday, hizuke })
			{
				for (int i = 0; i < array.GetLength(0); i++)
					for (int j = 0; j < array.GetLength(1); j++) array[i, j] = today;
			}
		}

		/// <summary>
		/// 配列と請求日一覧まで複製し、写しを変えても元の条件が変わらないようにします。
		/// </summary>
		public Conditions Clone()
		{
			// MemberwiseClone copies scalars and strings, but every array and list is still shared
			// with the original at this point.
			Conditions c = (Conditions)MemberwiseClone();
			// GetFields with no arguments returns the public fields, which covers every field
			// here. Array.Clone then makes a new array of the same shape holding the same
			// elements.
			foreach (System.Reflection.FieldInfo field in typeof(Conditions).GetFields())
			{
				if (field.FieldType.IsArray)
				{
					// This must run before the list loop below. Until seikyubiList is cloned here,
					// c.seikyubiList is the original's array, and replacing its slots would change
					// the original too.
					field.SetValue(c, ((Array)field.GetValue(this)).Clone());
				}
			}
			for (int i = 0; i < seikyubiList.Length; i++)
			{
				// Array.Clone copied only the list references, so each list is rebuilt and filled
				// with cloned records.
				c.seikyubiList[i] = new List<SEIKYUBIREC>();
				foreach (SEIKYUBIREC rec in seikyubiList[i])
				{
					c.seikyubiList[i].Add((SEIKYUBIREC)rec.Clone());
				}
			}
			return c;
		}
	}
}
