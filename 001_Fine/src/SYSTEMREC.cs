/*
 * Holds one system settings record of 24 public fields: strings, Int16 and int values, and eight
 * DateTime values. Unlike SYOHINREC it has no stream serialization. It offers only Clear, a
 * shallow Clone and a field-by-field Eqauls.
 */
using System;

namespace Fine
{
	public class SYSTEMREC : ICloneable
	{
		public string syskbn;
		public Int16 sysver;
		public Int16 spcver;
		public string syamei;
		public int zipcod;
		public string adres1;
		public string adres2;
		public string teleno;
		public string faxno;
		public string email;
		public string paswrd;
		public string cfmwrd;
		public Int16 kisgap;
		public Int16 kmtgap;
		public DateTime krdate;
		public DateTime tndate1;
		public DateTime tndate2;
		public DateTime jhzhzk1;
		public DateTime jhzhzk2;
		public DateTime azzhzk;
		public DateTime dmodate;
		public DateTime delhzk;
		public Int16 delmon;
		public Int16 updstu;

		public SYSTEMREC()
		{
			Clear();
		}

		public void Clear()
		{
			syskbn = "";
			sysver = 0;
			spcver = 0;
			syamei = "";
			zipcod = 0;
			adres1 = "";
			adres2 = "";
			teleno = "";
			faxno = "";
			email = "";
			paswrd = "";
			cfmwrd = "";
			kisgap = 0;
			kmtgap = 0;
			// Dates start as MyApplication.NullDate rather than the DateTime default. Code that
			// tests whether a date is unset must therefore compare against that value.
			krdate = MyApplication.NullDate;
			tndate1 = MyApplication.NullDate;
			tndate2 = MyApplication.NullDate;
			jhzhzk1 = MyApplication.NullDate;
			jhzhzk2 = MyApplication.NullDate;
			azzhzk = MyApplication.NullDate;
			dmodate = MyApplication.NullDate;
			delhzk = MyApplication.NullDate;
			delmon = 0;
			updstu = 0;
		}

		public object Clone()
		{
			// A shallow copy is enough here, because every field is a string, an integer or a
			// DateTime, and none of these are mutable.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Stops at the first differing field. DateTime != compares ticks only, so two dates with
		/// equal ticks but different Kind count as equal.
		/// </summary>
		public bool Eqauls(SYSTEMREC rhs)
		{
			if (syskbn != rhs.syskbn)
				return false;
			if (sysver != rhs.sysver)
				return false;
			if (spcver != rhs.spcver)
				return false;
			if (syamei != rhs.syamei)
				return false;
			if (zipcod != rhs.zipcod)
				return false;
			if (adres1 != rhs.adres1)
				return false;
			if (adres2 != rhs.adres2)
				return false;
			if (teleno != rhs.teleno)
				return false;
			if (faxno != rhs.faxno)
				return false;
			if (email != rhs.email)
				return false;
			if (paswrd != rhs.paswrd)
				return false;
			if (cfmwrd != rhs.cfmwrd)
				return false;
			if (kisgap != rhs.kisgap)
				return false;
			if (kmtgap != rhs.kmtgap)
				return false;
			if (krdate != rhs.krdate)
				return false;
			if (tndate1 != rhs.tndate1)
				return false;
			if (tndate2 != rhs.tndate2)
				return false;
			if (jhzhzk1 != rhs.jhzhzk1)
				return false;
			if (jhzhzk2 != rhs.jhzhzk2)
				return false;
			if (azzhzk != rhs.azzhzk)
				return false;
			if (dmodate != rhs.dmodate)
				return false;
			if (delhzk != rhs.delhzk)
				return false;
			if (delmon != rhs.delmon)
				return false;
			if (updstu != rhs.updstu)
				return false;
			return true;
		}
	}
}
