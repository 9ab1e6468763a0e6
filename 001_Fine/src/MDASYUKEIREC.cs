/*
 * Holds one aggregated row's per-column totals, split into up to four sections, and the
 * constructor allocates only the sections and measures that the settings ask for. Each allocated
 * array has columnCount + 1 slots. Anything not allocated stays null, so readers must check for
 * null before use.
 */
using System;
using FenviVan;

namespace Fine
{
	public class MDASYUKEIREC
	{
		public byte recdid;			        //  集計レコードの種類，使用値→０:本当の行，９９:総表示
		public object[] key = new object[3];	//	ブレイク用キー
		public decimal[][] suryo = new decimal[4][];		    //  数量
		public decimal[][] zeinuki = new decimal[4][];		//  税抜金額
		public decimal[][] syohize = new decimal[4][];		//   消費税額
		public decimal[][] zeikomi = new decimal[4][];		//.  税込金額
		public decimal[][] genka = new decimal[4][];			    //  原価金額
		public decimal[][] arariGaku = new decimal[4][];    // 粗利益額，金額の場合は小数点以下切捨て
		public decimal[][] arariRitu = new decimal[3][];    // 粗利益率
											
		public MDASYUKEIREC(int columnCount, bool suryoExist, bool kingakExist, bool syohizeExist,
			bool genkaExist, MDASetting mdaSetting)
		{
			// Section 0 is always considered, but the break at section 1 ends the loop unless
			// ZennenDisp is set. Section 2 needs either change display, and section 3 needs the
			// rate display.
			for (int sectionCount = 0; sectionCount < 4; sectionCount++) // 前年、増減絶対値、増減率の最大用
			{
				// 前年対比が指定されていない場合はループを実行しない
				if (sectionCount == 1 && !mdaSetting.ZennenDisp)
                {
					break;
				}
				// 前年対比の増減項目のうち、増減絶対値,増減率が指定さていない場合は増減絶対値は０で、領域を確保しない
				if (sectionCount == 2 && !mdaSetting.ZougenGakuDisp && !mdaSetting.ZougenRituDisp)
					continue;
				if (sectionCount == 3 && !mdaSetting.ZougenRituDisp) //  増減率が指定されていない場合は増減率は０で、領域を確保しない
					continue;
				
				if (suryoExist)
					suryo[sectionCount] = new Decimal[columnCount + 1];
				if (kingakExist)
					zeinuki[sectionCount] = new Decimal[columnCount + 1];
				if (syohizeExist)
					syohize[sectionCount] = new Decimal[columnCount + 1];
				if (mdaSetting.ZeikomiDisp)
					zeikomi[sectionCount] = new Decimal[columnCount + 1];
				if (genkaExist)
					genka[sectionCount] = new Decimal[columnCount + 1];
				if (mdaSetting.ArariGakuDisp || mdaSetting.ArariRituDisp)
					arariGaku[sectionCount] = new Decimal[columnCount + 1];
				// arariRitu has only three slots, so section 3 never gets a rate array; indexing
				// it at 3 would throw.
				if (mdaSetting.ArariRituDisp && sectionCount < 3)  // 粗利益率セクションの要素数を3とする
					arariRitu[sectionCount] = new Decimal[columnCount + 1];   				
			}           
		}
	}		
}
