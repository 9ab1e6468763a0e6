/*売掛残高ファイル（ＪＣＨＺＡＮ）レコード
 */
using System;

namespace Fine {
	/// <summary>
	/// A plain record of seven public fields, with Clear setting their defaults and Clone copying
	/// them.
	/// </summary>
	public class JCHZANREC: ICloneable {
		public byte tskkbn;         //取引先種別
		public string tskcod;       //取引先コード
		public short stncod;        //商品担当者コード
		public short hskcod;        //発送先コード
		public string shncod;       //商品コード(02.02.25 add)
		public DateTime jhzhzk;     //支払日付
		public decimal chuzan;      //注文残

		public JCHZANREC() {
			Clear();
		}

		/// <summary>
		/// Resets every field: numbers to zero, strings to empty rather than null, and the date to
		/// MyApplication.NullDate.
		/// </summary>
		public void Clear() {
			tskkbn = 0;                             //取引先種別
			tskcod = "";                            //取引先コード
			stncod = 0;                             //商品担当者コード
			hskcod = 0;                             //発送先コード
			shncod = "";                            //商品コード(02.02.25 add)
			jhzhzk = MyApplication.NullDate;      //支払日付
			chuzan = 0;                             //注文残
		}

		/// <summary>
		/// MemberwiseClone gives a shallow copy, and since strings are immutable the copy is
		/// independent in practice.
		/// </summary>
		public object Clone() {
			return this.MemberwiseClone();
		}

		/// <summary>
		/// True only when all seven fields match, with strings compared by value through ==;
		/// object.Equals is not overridden.
		/// </summary>
		public bool Eqauls(JCHZANREC rhs) {
			if (tskkbn == rhs.tskkbn &&
				tskcod == rhs.tskcod &&
				stncod == rhs.stncod &&
				hskcod == rhs.hskcod &&
				shncod == rhs.shncod &&
				jhzhzk == rhs.jhzhzk &&
				chuzan == rhs.chuzan)
				return true;
			return false;
		}
	}
}
