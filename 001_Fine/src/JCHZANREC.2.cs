using System;

namespace Fine
{

	//
	//	JCHZANREC構造体
	//
	public class JCHZANREC : ICloneable
	{
		public byte tskkbn;       //	月処理区分
		public string tskcod;       //	処理者コード
		public short stncod;       //	駅コード
		public short hskcod;       //	判定符号コード
		public string shncod;       //	商品コード
		public DateTime jhzhzk;       //	受払日付
		public decimal chuzan;       //	処理後残高

		public JCHZANREC()
		{
			Clear();
		}
		
		/// <summary>
		/// 自身をクリアする
		/// </summary>
		public void Clear()
		{
			tskkbn = 0;
			tskcod = "";
			stncod = 0;
			hskcod = 0;
			shncod = "";
			// 1900-01-01 stands for "no date" and lies within the smalldatetime range;
			// DateTime.MinValue would not.
			jhzhzk = new DateTime(1900, 1, 1);
			chuzan = 0;
		}

		/// <summary>
		/// 短縮構文を使わずにコピーを作る
		/// </summary>
		public object Clone()
		{
			// The copy is shallow; the string fields are shared, but strings are immutable.
			return MemberwiseClone();
		}
	}

}
