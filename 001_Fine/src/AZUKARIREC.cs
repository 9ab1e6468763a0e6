/*
 * Holds one Azukari row as public fields. Clear resets every field to empty, zero or
 * MyApplication.NullDate, Clone makes a shallow member-wise copy, and Eqauls compares the records
 * field by field.
 */
using System;
    
// 得意先預かり情報のレコード構造体です。

namespace Fine
{
	public class AZUKARIREC: System.ICloneable
	{
		public byte tskkbn;			// 得意先区分
		public string tskcod;		// 得意先コード
		public string shncod;		// 商品コード
		public System.DateTime krdate;		// 更新日時
		public decimal krikos;		// 預かり残数
		public decimal genzai;		// 預かり残数
    
		public AZUKARIREC()
		{
			Clear();
		}
		public void Clear()
		{
			tskkbn = 0;
			tskcod = "";
			shncod = "";
			krdate = MyApplication.NullDate;
			krikos = 0;
			genzai = 0;
		}

		public object Clone()
        {
			return this.MemberwiseClone();
        }

		/// <summary>
		/// Compares all six fields, the quantities included, so two records with the same key but
		/// different counts are unequal; rhs must not be null.
		/// </summary>
		public bool Eqauls(AZUKARIREC rhs)
        {
			if (tskkbn == rhs.tskkbn &&
				tskcod == rhs.tskcod &&
				shncod == rhs.shncod &&
				krdate == rhs.krdate &&
				krikos == rhs.krikos &&
				genzai == rhs.genzai 
			)
			{
				return true;
			}
			return false;
		}

    }
}
