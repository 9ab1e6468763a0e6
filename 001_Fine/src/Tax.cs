/*
 * Holds nine int totals that can be loaded from, added from or written back to a HANBAIREC. The
 * four sze amounts map to netgak, gkngak, kingak and szegak, and the five uze/hikazei values
 * travel packed as a comma string in shnnam. SetTaxToSyohizeiRec and SetTax undo each other, so a
 * Tax written into a record and read back with GetTaxFromSyohizeiRec gives the same nine values;
 * dcount is not carried.
 */
using System;

namespace Fine
{
	/// <summary>
	/// Summary description for Tax.
	/// </summary>
	public class Tax
	{
		public Int32 szeshn1;
		public Int32 szeshn2;
		public Int32 szegak1;
		public Int32 szegak2;
		public Int32 uzeshn1;
		public Int32 uzeshn2;
		public Int32 uzegak1;
		public Int32 uzegak2;
		public Int32 hikazei;

		/// <summary>
		/// Only Clear touches dcount here; SetTax, both AddTax overloads and SubtractTax neither
		/// read nor write it.
		/// </summary>
		public int dcount; //明細行数
		public void Clear()
		{
			szeshn1 = 0;
			szeshn2 = 0;
			szegak1 = 0;
			szegak2 = 0;
			uzeshn1 = 0;
			uzeshn2 = 0;
			uzegak1 = 0;
			uzegak2 = 0;
			hikazei = 0;
			dcount = 0;
		}

		/// <summary>
		/// HANBAIREC から内訳を格納したTaxオブジェクトを作成します。
		/// </summary>
		/// <param name="hanbaiRec"></param>
		public void SetTax( HANBAIREC hanbaiRec )
		{
			szeshn1 = hanbaiRec.netgak;
			szeshn2 = hanbaiRec.gkngak;
			// kingak holds szegak1 + szegak2 as written by SetTaxToSyohizeiRec, so subtracting
			// szegak recovers szegak1; e.g. kingak 100 and szegak 20 give 80.
			szegak1 = hanbaiRec.kingak - hanbaiRec.szegak;
			szegak2 = hanbaiRec.szegak;
			string[] uchi = hanbaiRec.shnnam.Split( ',' );
			// shnnam must split into exactly five parts, otherwise the five fields keep their
			// earlier values; a non-numeric part makes int.Parse throw, leaving the fields
			// assigned before it already changed.
			if( uchi.Length == 5 )
			{
				uzeshn1 = int.Parse(uchi[0]);
				uzeshn2 = int.Parse(uchi[1]);
				uzegak1 = int.Parse(uchi[2]);
				uzegak2 = int.Parse(uchi[3]);
				hikazei = int.Parse(uchi[4]);
			}
		}

		public void AddTax( HANBAIREC hanbaiRec )
		{
			szeshn1 += hanbaiRec.netgak;
			szeshn2 += hanbaiRec.gkngak;
			szegak1 += hanbaiRec.kingak - hanbaiRec.szegak;
			szegak2 += hanbaiRec.szegak;
			// Same five-part rule as SetTax; a record whose shnnam does not split into five adds
			// only its four sze amounts.
			string[] uchi = hanbaiRec.shnnam.Split( ',' );
			if( uchi.Length == 5 )
			{
				uzeshn1 += int.Parse(uchi[0]);
				uzeshn2 += int.Parse(uchi[1]);
				uzegak1 += int.Parse(uchi[2]);
				uzegak2 += int.Parse(uchi[3]);
				hikazei += int.Parse(uchi[4]);
			}
		}

		public void AddTax(Tax tax)
		{
			szeshn1 += Convert.ToInt32(tax.szeshn1);
			szeshn2 += Convert.ToInt32(tax.szeshn2);
			szegak1 += Convert.ToInt32(tax.szegak1);
			szegak2 += Convert.ToInt32(tax.szegak2);
			uzeshn1 += Convert.ToInt32(tax.uzeshn1);
			uzeshn2 += Convert.ToInt32(tax.uzeshn2);
			uzegak1 += Convert.ToInt32(tax.uzegak1);
			uzegak2 += Convert.ToInt32(tax.uzegak2);
			hikazei += Convert.ToInt32(tax.hikazei);
		}

		/// <summary>
		/// Field-by-field reverse of AddTax(Tax); dcount is left as is.
		/// </summary>
		public void SubtractTax(Tax tax)
		{
			szeshn1 -= tax.szeshn1;
			szeshn2 -= tax.szeshn2;
			szegak1 -= tax.szegak1;
			szegak2 -= tax.szegak2;
			uzeshn1 -= tax.uzeshn1;
			uzeshn2 -= tax.uzeshn2;
			uzegak1 -= tax.uzegak1;
			uzegak2 -= tax.uzegak2;
			hikazei -= tax.hikazei;
		}

		/// <summary>
		/// 内訳情報をHANBAIRECへ格納します。
		/// </summary>
		/// <param name="hanbaiRec"></param>
		public void SetTaxToSyohizeiRec( HANBAIREC hanbaiRec )
		{
			hanbaiRec.kingak = szegak1 + szegak2;
			hanbaiRec.szegak = szegak2;
			hanbaiRec.netgak = szeshn1;
			hanbaiRec.gkngak = szeshn2;
			// Packs the five values in the order SetTax parses them back, e.g. "10,20,1,2,5".
			hanbaiRec.shnnam = string.Format( "{0},{1},{2},{3},{4}",
				uzeshn1, uzeshn2, uzegak1, uzegak2, hikazei );
		}

		/// <summary>
		/// HANBAIRECから内訳情報を含んだ新規Taxを作成して返します。
		/// </summary>
		/// <param name="hanbaiRec"></param>
		/// <returns></returns>
		static public Tax GetTaxFromSyohizeiRec( HANBAIREC hanbaiRec )
		{
			Tax tax = new Tax();
			tax.SetTax( hanbaiRec );
			return tax;
		}
	}
}
