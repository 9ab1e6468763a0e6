/*
 * Holds one account record as five public fields: a numeric code, a name, a role byte, a user ID
 * and a password string. Clear resets them, Clone copies them, and Eqauls compares all five.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using FenviVan;

namespace Fine
{
	public class ACCOUNTREC : ICloneable
	{
		public short actcod;
		public string actnam;
		public byte role;
		public string userid;
		public string paswrd;

		/// <summary>
		/// パラメータなしコンストラクタ
		/// </summary>
		public ACCOUNTREC()
		{
			Clear();
		}

		public void Clear()
		{
			actcod = 0;
			actnam = "";
			role = 0;
			userid = "";
			paswrd = "";
		}

		#region ICloneable メンバ

		public object Clone()
		{
			// A shallow copy is enough because every field is a value type or an immutable string.
			return MemberwiseClone();
		}

		#endregion

		/// <summary>
		/// Returns true only when all five fields match, using ordinal string equality.
		/// </summary>
		public bool Eqauls(ACCOUNTREC rhs)
		{
			if (actcod == rhs.actcod
				&& actnam == rhs.actnam
				&& role == rhs.role
				&& userid == rhs.userid
				&& paswrd == rhs.paswrd)
			{
				return true;
			}
			return false;
		}
	}
}
