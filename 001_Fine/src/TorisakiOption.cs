/*
 * Holds a customer's option settings and converts them to and from one text string of
 * comma-separated id:value tokens. The string constructor parses such a string field by field, and
 * ToString writes it back, leaving out every field still at its default so that it parses back to
 * that default. Commas in text values are escaped on the way out and restored on the way in, and
 * the reasons in kpnrsnList share one token, joined with '/'. GetDefaultKeppinCode reads a numeric
 * code from the first reason.
 */
using System;
using System.Collections.Generic;

namespace Fine
{
	public class TorisakiOption : ICloneable
	{
		/// <summary>
		/// Each field has a numeric id in the option string, in declaration order: 10–13 for the
		/// first four forms, 20–26 for the eos forms, 30–36 for the eos files, 40–44 for import and
		/// export files, then 50–52, 60–63, 70–71 and 80–82 for the rest.
		/// </summary>
		public string nouhinsyoForm = "";
		public string seikyusyoForm = "";
		public string okurijyoForm = "";
		public string mitsumoriForm = "";
		public string eosHatchuForm = "";
		public string eosNouhinForm = "";
		public string eosKakuteiForm = "";
		public string eosHenpinForm = "";
		public string eosNebikiForm = "";
        public string eosSeikyuForm = "";
        public string eosSiharaiForm = "";
		public string eosHatchuFile = "";
		public string eosNouhinFile = "";
		public string eosKakuteiFile = "";
		public string eosHenpinFile = "";
		public string eosNebikiFile = "";
        public string eosSeikyuFile = "";
        public string eosSiharaiFile = "";
		public string importFile1 = "";
		public string importFile2 = "";
		public string exportFile1 = "";
		public string exportFile2 = "";
		public string exportFile3 = "";
		public byte snddat;
		public byte noulst;
		/// <summary>
		/// Reasons kept in order; each is expected to begin with a two-digit code, and the first
		/// one gives the default code.
		/// </summary>
		public List<string> kpnrsnList = new List<string>();
		public string tokusyoOptName1 = "";
        public byte tokusyoOptLen1;
		public string tokusyoOptName2 = "";
		public byte tokusyoOptLen2;
		public string biko2 = "";
		public string biko3 = "";
		public byte nouhinsyoSend;
		public byte seikyusyoSend;
		public byte mitsumoriSend;

		public TorisakiOption()
		{
		}

		public TorisakiOption(string optionStr)
		{
			// Tokens are split at the first colon only, so a value may itself hold colons; tokens
			// with no colon and unknown ids are skipped, an empty string sets nothing, and a
			// non-numeric id makes int.Parse throw. Example: "10:A&#x2cB,50:3" gives nouhinsyoForm
			// "A,B" and snddat 3.
			foreach (string token in optionStr.Split(','))
			{
				int index = token.IndexOf(':');

				if (index >= 0)
				{
					int id = int.Parse(token.Substring(0, index));
					string data = token.Substring(index + 1);

					switch (id)
					{
						// Commas inside values are stored as "&#x2c" so they cannot be taken for
						// token separators; every text field is unescaped here and escaped again
						// in ToString.
						case 10: nouhinsyoForm = data.Replace("&#x2c", ","); break;
						case 11: seikyusyoForm = data.Replace("&#x2c", ","); break;
						case 12: okurijyoForm = data.Replace("&#x2c", ","); break;
						case 13: mitsumoriForm = data.Replace("&#x2c", ","); break;
						case 20: eosHatchuForm = data.Replace("&#x2c", ","); break;
						case 21: eosNouhinForm = data.Replace("&#x2c", ","); break;
						case 22: eosKakuteiForm = data.Replace("&#x2c", ","); break;
						case 23: eosHenpinForm = data.Replace("&#x2c", ","); break;
						case 24: eosNebikiForm = data.Replace("&#x2c", ","); break;
						case 25: eosSeikyuForm = data.Replace("&#x2c", ","); break;
						case 26: eosSiharaiForm = data.Replace("&#x2c", ","); break;
						case 30: eosHatchuFile = data.Replace("&#x2c", ","); break;
						case 31: eosNouhinFile = data.Replace("&#x2c", ","); break;
						case 32: eosKakuteiFile = data.Replace("&#x2c", ","); break;
						case 33: eosHenpinFile = data.Replace("&#x2c", ","); break;
						case 34: eosNebikiFile = data.Replace("&#x2c", ","); break;
						case 35: eosSeikyuFile = data.Replace("&#x2c", ","); break;
						case 36: eosSiharaiFile = data.Replace("&#x2c", ","); break;
						case 40: importFile1 = data.Replace("&#x2c", ","); break;
						case 41: importFile2 = data.Replace("&#x2c", ","); break;
						case 42: exportFile1 = data.Replace("&#x2c", ","); break;
						case 43: exportFile2 = data.Replace("&#x2c", ","); break;
						case 44: exportFile3 = data.Replace("&#x2c", ","); break;
						// byte.TryParse leaves the field at 0 when the value is not a whole number
						// from 0 to 255.
						case 50: byte.TryParse(data, out snddat); break;
						case 51: byte.TryParse(data, out noulst); break;
						case 52:
							// Each '/'-separated part becomes one reason, so "52:" with nothing
							// after it adds a single empty reason.
							foreach (string s in data.Split('/'))
							{
								kpnrsnList.Add(s.Replace("&#x2c", ","));
							}
							break;
						case 60: tokusyoOptName1 = data.Replace("&#x2c", ","); break;
						case 61: byte.TryParse(data, out tokusyoOptLen1); break;
						case 62: tokusyoOptName2 = data.Replace("&#x2c", ","); break;
						case 63: byte.TryParse(data, out tokusyoOptLen2); break;
						case 70: biko2 = data.Replace("&#x2c", ","); break;
						case 71: biko3 = data.Replace("&#x2c", ","); break;
						case 80: byte.TryParse(data, out nouhinsyoSend); break;
						case 81: byte.TryParse(data, out seikyusyoSend); break;
						case 82: byte.TryParse(data, out mitsumoriSend); break;
					}
				}
			}
		}

		public override string ToString()
		{
			// Every token is written with a leading comma, which the final Substring removes; an
			// object with all fields at their defaults gives an empty string. Example:
			// tokusyoOptName1 "X" and tokusyoOptLen1 5 give "60:X,61:5".
			string s = string.Empty;

			if (this.nouhinsyoForm != string.Empty) s += ",10:" + nouhinsyoForm.Replace(",", "&#x2c");
			if (this.seikyusyoForm != string.Empty) s += ",11:" + seikyusyoForm.Replace(",", "&#x2c");
			if (this.okurijyoForm != string.Empty) s += ",12:" + okurijyoForm.Replace(",", "&#x2c");
			if (this.mitsumoriForm != string.Empty) s += ",13:" + mitsumoriForm.Replace(",", "&#x2c");
			if (this.eosHatchuForm != string.Empty) s += ",20:" + eosHatchuForm.Replace(",", "&#x2c");
			if (this.eosNouhinForm != string.Empty) s += ",21:" + eosNouhinForm.Replace(",", "&#x2c");
			if (this.eosKakuteiForm != string.Empty) s += ",22:" + eosKakuteiForm.Replace(",", "&#x2c");
			if (this.eosHenpinForm != string.Empty) s += ",23:" + eosHenpinForm.Replace(",", "&#x2c");
			if (this.eosNebikiForm != string.Empty) s += ",24:" + eosNebikiForm.Replace(",", "&#x2c");
			if (this.eosSeikyuForm != string.Empty) s += ",25:" + eosSeikyuForm.Replace(",", "&#x2c");
			if (this.eosSiharaiForm != string.Empty) s += ",26:" + eosSiharaiForm.Replace(",", "&#x2c");
			if (this.eosHatchuFile != string.Empty) s += ",30:" + eosHatchuFile.Replace(",", "&#x2c");
			if (this.eosNouhinFile != string.Empty) s += ",31:" + eosNouhinFile.Replace(",", "&#x2c");
			if (this.eosKakuteiFile != string.Empty) s += ",32:" + eosKakuteiFile.Replace(",", "&#x2c");
			if (this.eosHenpinFile != string.Empty) s += ",33:" + eosHenpinFile.Replace(",", "&#x2c");
			if (this.eosNebikiFile != string.Empty) s += ",34:" + eosNebikiFile.Replace(",", "&#x2c");
			if (this.eosSeikyuFile != string.Empty) s += ",35:" + eosSeikyuFile.Replace(",", "&#x2c");
			if (this.eosSiharaiFile != string.Empty) s += ",36:" + eosSiharaiFile.Replace(",", "&#x2c");
			if (this.importFile1 != string.Empty) s += ",40:" + importFile1.Replace(",", "&#x2c");
			if (this.importFile2 != string.Empty) s += ",41:" + importFile2.Replace(",", "&#x2c");
			if (this.exportFile1 != string.Empty) s += ",42:" + exportFile1.Replace(",", "&#x2c");
			if (this.exportFile2 != string.Empty) s += ",43:" + exportFile2.Replace(",", "&#x2c");
			if (this.exportFile3 != string.Empty) s += ",44:" + exportFile3.Replace(",", "&#x2c");
			// Byte fields are written only when non-zero, since 0 is what the parser leaves for an
			// absent token.
			if (this.snddat != 0) s += ",50:" + snddat.ToString();
			if (this.noulst != 0) s += ",51:" + noulst.ToString();
			if (this.kpnrsnList.Count > 0)
			{
				// The separator is chosen by whether s still ends with the colon of "52:": reasons
				// ["01 a", "02 b"] become ",52:01 a/02 b".
				s += ",52:";

				foreach (string kpnrsn in kpnrsnList)
				{
					if (!s.EndsWith(":")) s += "/";
					s += kpnrsn.Replace(",", "&#x2c");
				}
			}
			if (this.tokusyoOptName1 != string.Empty) s += ",60:" + tokusyoOptName1.Replace(",", "&#x2c");
			if (this.tokusyoOptLen1 != 0) s += ",61:" + tokusyoOptLen1.ToString();
			if (this.tokusyoOptName2 != string.Empty) s += ",62:" + tokusyoOptName2.Replace(",", "&#x2c");
			if (this.tokusyoOptLen2 != 0) s += ",63:" + tokusyoOptLen2.ToString();
			if (this.biko2 != string.Empty) s += ",70:" + biko2.Replace(",", "&#x2c");
			if (this.biko3 != string.Empty) s += ",71:" + biko3.Replace(",", "&#x2c");
			if (this.nouhinsyoSend != 0) s += ",80:" + nouhinsyoSend.ToString();
			if (this.seikyusyoSend != 0) s += ",81:" + seikyusyoSend.ToString();
			if (this.mitsumoriSend != 0) s += ",82:" + mitsumoriSend.ToString();

			if (s != string.Empty) return s.Substring(1);
			return string.Empty;
		}

		#region ICloneable メンバ

		public object Clone()
		{
			// The clone gets its own kpnrsnList, so adding or removing reasons on one leaves the
			// other as it was.
			TorisakiOption clone = (TorisakiOption)MemberwiseClone();
			clone.kpnrsnList = new List<string>(kpnrsnList);
			return clone;
		}

		#endregion
        public byte GetDefaultKeppinCode()
        {
            // With no reasons the code is 0; otherwise the first two characters of the first
            // reason are parsed, so "03abc" gives 3.
            if (this.kpnrsnList.Count == 0)
                return 0;
            return byte.Parse(kpnrsnList[0].Substring(0, 2));
        }
    }
}
