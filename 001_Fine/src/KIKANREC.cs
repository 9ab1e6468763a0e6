/*
 * Holds one period row whose start and end dates are keyed by two category bytes; Clear resets
 * both dates to MyApplication.NullDate.
 */
using System;

namespace Fine
{

	//**********************************************************************
	//
	//	KIKANREC構造体
	//
	//**********************************************************************
	public class KIKANREC : ICloneable
	{
		public byte tskkbn;       //	Ｒ／Ｓ処理区分
		public byte simkbn;       //	仕入計上区分
		public DateTime bgnday;       //	期間開始日付
		public DateTime endday;       //	期間終了日付

		public KIKANREC()
		{
			Clear();
		}
		
		/// <summary>
		/// 自身をクリアする
		/// </summary>
		public void Clear()
		{
			tskkbn = 0;
			simkbn = 0;
			bgnday = MyApplication.NullDate;
			endday = MyApplication.NullDate;
		}

		/// <summary>
		/// 短縮構文を使わずにコピーを作る
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>
		/// 等しいかどうかを調べる
		/// </summary>
		public bool Eqauls(KIKANREC rhs)
		{
			// All four fields, dates included, must match; rhs is read directly, so a null rhs
			// throws.
			if (tskkbn == rhs.tskkbn
				&& simkbn == rhs.simkbn
				&& bgnday == rhs.bgnday
				&& endday == rhs.endday)
			{
				return true;
			}
			return false;
		}
	}

}
