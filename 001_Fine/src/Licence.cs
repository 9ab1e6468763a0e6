/*
 * Derives a licence number of at most 16 digits from a user name, a licence count and an option,
 * and checks a given number against it. The name is first stripped of spaces, company-type marks,
 * brackets and anything from '[' onward. It is then formatted together with the count and a value
 * into a string that is MD5-hashed, and each hash byte contributes its last decimal digit. With a
 * count of 0, the value is the number of days since a fixed base date minus the option. Without a
 * date this number would not change. CheckLicenceNum searches count and option pairs to recover
 * the ones a number was made with.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using FenviVan;

namespace Fine
{
    public class Licence
    {
        public static Int64 GetLicenceNum(
			String userName, Int32 licenceCount, Int32 licenceOption)
        {
            userName = GetTrimedUserName(userName);
            // Names shorter than 2 characters after trimming get 0.
            if (userName.Length < 2) return 0;
			TimeSpan dateTimeDiff = DateTime.Today - new DateTime(2000, 1, 1);

			String licenceString = String.Format("{0}[{1}][{2}]S",
				userName, licenceCount,
				  licenceCount == 0 ? dateTimeDiff.Days - licenceOption : licenceOption);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			Byte[] hash = md5.ComputeHash(Encoding.Unicode.GetBytes(licenceString));
            Int64 licenceNum = 0;
            // MD5 gives 16 bytes, so the result has at most 16 digits, which fits in Int64. For
            // example, a byte of 171 contributes 1.
            for (int i = 0; i < hash.Length; i++)
            {
                licenceNum *= 10;
                licenceNum += hash[i] % 10;
            }
            return licenceNum % 10000000000000000;
        }

		public static Boolean CheckLicenceNum(Int64 licenceNum, 
				String userName, ref Int32 licenceCount, ref Int32 licenceOption)
        {
            // The given count and option are tried first. If they fail, counts 0 to 98 and options
            // 0 to 254 are searched (up to 25245 hashes), and a match is written back through the
            // ref parameters.
            if (GetLicenceNum(userName, licenceCount, licenceOption) == licenceNum)
			{
				return true;         
            }            
            
            userName = GetTrimedUserName(userName);
            if (userName.Length < 2) return false;
            
            TimeSpan dateTimeDiff = DateTime.Today - new DateTime(2000, 1, 1);
            for (Int32 licCount = 0; licCount < 99; licCount++)
            {
                for (Int32 licOption = 0; licOption < 255; licOption++)
                {
                    String licenceString = String.Format("{0}[{1}][{2}]S", 
						userName, licCount, 
						licCount == 0 ? dateTimeDiff.Days - licOption : licOption);            
                    MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                    Byte[] hash = md5.ComputeHash(Encoding.Unicode.GetBytes(licenceString));
                    Int64 licNum = 0;

                    for (int i = 0; i < hash.Length; i++)
                    {
                        licNum *= 10;
                        licNum += hash[i] % 10;
                    }
                    if (licenceNum == licNum % 10000000000000000)
                    {
                        licenceCount = licCount;
                        licenceOption = licOption;
                        return true;
                    }
                }
            }
            return false;
        }

        private static String GetTrimedUserName( String userName)
        {
            String[] stringsToRemove = {
				" ", "\u3000", "(株)", "（株）", "㈱", "(有)", "（有）", "㈲", 
                "(合)", "（合）", "(協)", "（協）", "(", ")", "（", "）", 
                "･", "・", "株式会社", "有限会社", "合資会社", "合同会社", "合名会社", "協同組合"};
            foreach (String stringToRemove in stringsToRemove)
            {
                userName = userName.Replace(stringToRemove, "");
            }
            // For example, "Name[x]" becomes "Name".
            Int32 brackPos = userName.IndexOf('[');
            if (brackPos >= 0) userName = userName.Substring(0, brackPos);
            return userName;
        }        
    }
}
