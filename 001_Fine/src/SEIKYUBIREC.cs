using System;

namespace Fine
{
	/// <summary>
	/// 請求日(締区分・集金月ごとの請求日)
	/// </summary>
	public class SEIKYUBIREC : ICloneable
	{
		public DateTime seihzk = MyApplication.NullDate;		// 請求日
		public byte simkbn;			// 締区分
		public byte sknmon;			// 集金月

		public Object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
