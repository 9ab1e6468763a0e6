/*
 * Imports tab-separated Shift_JIS text files into the hanbai table and creates or refreshes the
 * customer (torisaki) and product (syohin) masters as it goes. Each import method reads its file
 * in two passes. The first pass checks the header, asks the user to confirm, looks up today's last
 * inpnum and counts the data lines for the progress dialog. The second pass turns each line into a
 * HANBAIREC and writes it through the three data-access fields at the end of the class.
 * RentalCodeChange separately lengthens customer codes across several tables with SQL updates.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using FenviVan;

namespace Fine
{
	class Orders
	{
		public Orders()
		{
		}

		/// リース管理システムのデータをインポートする
		public void ImportRental(string importFile)
		{
			// The caller supplies the path. A line whose linnum is 0 opens a new slip, which takes
			// the next inpnum, and that line also inserts or updates the customer master from
			// columns 6 to 19; the detail lines that follow reuse that inpnum.
			string line;
			// Every row gets today as inphzk, and the lookup below filters on the same date, so a
			// second import on the same day continues the numbering.
			DateTime hzk = DateTime.Today;
			int inpnum = 0;
			int lineCount = 0;

			if (File.Exists(importFile) == false)
			{
				ApplicationMessage.ShowErrorMessage(string.Format("データファイル({0})がありません", importFile));
				return;
			}

			using (StreamReader sReader = new StreamReader(importFile, Encoding.GetEncoding("shift_jis")))
			{
				line = sReader.ReadLine();
				// The header must start with "レンタル期間"; the whole header line is shown in the
				// confirmation text.
				if (line == null || line.StartsWith("レンタル期間")==false)
				{
					ApplicationMessage.ShowErrorMessage("データがありません");
					return;
				}

				if (ApplicationMessage.ConfirmExecution(line + "のレンタル管理データをインポートします。いいですか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return;
				}

				// Reads the highest inpnum already stored today for this tskkbn/trdkbn/trdtyp with
				// grpnum 255, or leaves 0 when none exists. For example, if today's last row has
				// inpnum 12, the first slip in this file gets 13.
				string sql = string.Format("select top 1 * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {2} and inphzk = '{3}' and grpnum = {4} order by inpnum desc",
					Condition.TskKbn.Mae, Condition.TrdKbn.Roj, Condition.TrdTyp.Jyusin, hzk.ToShortDateString(), 255);
				hanbaiDat.OpenSqlDataReader(sql);
				if (hanbaiDat.SqlDataReaderHasRows)
				{
					HANBAIREC rec = new HANBAIREC();
					hanbaiDat.ReadSqlDataReader(rec);
					inpnum = rec.inpnum;
				}
				hanbaiDat.CloseSqlDataReader();

				// Counts only the lines after the header, so the progress maximum equals the
				// number of iterations in the second pass.
				while ((line = sReader.ReadLine()) != null)
				{
					lineCount++;
				}
				sReader.Close();
			}

			ProgressDialog pDlg = new ProgressDialog("レンタルデータ取込", 0, lineCount);
			pDlg.UpperMessage = "レンタルデータを取込中です...";
			pDlg.CancelButtonEnabled = false;
			pDlg.Start();

			using (StreamReader reader = new StreamReader(importFile, Encoding.GetEncoding("shift_jis")))
			{
				// The header was already validated in the first pass and is only skipped here.
				line = reader.ReadLine();	// skip header line
				// siharai sums kingak over the non-tax rows of the current slip; it is reset on
				// each linnum 0 line and becomes netgak of a "$消費税$" row.
				int siharai = 0;

				while ((line = reader.ReadLine()) != null)
				{
					string[] data = line.Split(new char[] { '\t' });
					HANBAIREC hanbaiRec = new HANBAIREC();
					hanbaiRec.tskkbn = Condition.TskKbn.Mae;
					hanbaiRec.trdkbn = Condition.TrdKbn.Roj;
					hanbaiRec.trdtyp = Condition.TrdTyp.Jyusin;
					hanbaiRec.inphzk = hzk;
					hanbaiRec.grpnum = 255;

					// Detail lines depend on file order: they inherit whatever inpnum the most
					// recent linnum 0 line set.
					hanbaiRec.inpnum = inpnum;
					hanbaiRec.denpno = int.Parse(data[0]);
					hanbaiRec.linnum = short.Parse(data[1]);
					if (hanbaiRec.linnum == 0)
					{
						hanbaiRec.inpnum = ++inpnum;
						siharai = 0;
					}
					// The date column must be exactly eight digits as year, month, day; any other
					// form throws and ends the import partway through.
					hanbaiRec.hizuke = hanbaiRec.nouhzk = DateTime.ParseExact(data[2], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
					hanbaiRec.kbncod1 = short.Parse(data[3]);
					hanbaiRec.kbncod2 = short.Parse(data[4]);
					// The code from column 5 is cut by GetLimitString to 7, its trailing spaces
					// are trimmed, and "0" is prefixed; the same code keys the customer lookup
					// below.
					hanbaiRec.tskcod = "0" + MyApplication.GetLimitString(data[5], 7).TrimEnd();
					if (hanbaiRec.linnum == 0)
					{
						TORISAKIREC torisakiRec = new TORISAKIREC();
						bool exist = torisakiMst.GetRecord(torisakiRec, Condition.TskKbn.Mae, hanbaiRec.tskcod);
						// A new customer starts from fixed form and price-mode values plus the
						// company's Seik-side settings, with bzehas taken from the Buy side.
						if (!exist)
						{
							torisakiRec.nouform = 1;
							torisakiRec.seiform = 1;
							torisakiRec.okrform = 1;
							torisakiRec.tnkmod = Condition.TnkMod.Fix;
							torisakiRec.simkbn = CompanySetting.simkbn[Condition.SKbn.Seik];
							torisakiRec.sknmon = CompanySetting.sknmon[Condition.SKbn.Seik];
							torisakiRec.sknkbn = CompanySetting.sknkbn[Condition.SKbn.Seik];
							torisakiRec.szecal = CompanySetting.szecal[Condition.SKbn.Seik];
							torisakiRec.szehas = CompanySetting.szehas[Condition.SKbn.Seik];
							torisakiRec.btkmod = Condition.TnkMod.Fix;
							torisakiRec.bzehas = CompanySetting.szehas[Condition.SKbn.Buy];
							torisakiRec.knghas = CompanySetting.knghas[Condition.SKbn.Seik];
							torisakiRec.tnkunt = CompanySetting.tnkunt[Condition.SKbn.Seik];
							torisakiRec.tnkhas = CompanySetting.tnkhas[Condition.SKbn.Seik];
							torisakiRec.krdate = MyApplication.SystemRec.krdate;
						}
						// For both new and existing customers, the fields below are overwritten
						// from the file; other fields of an existing record keep the values that
						// GetRecord loaded.
						torisakiRec.tskkbn = Condition.TskKbn.Mae;
						torisakiRec.tskcod = hanbaiRec.tskcod;

						byte shitei = byte.Parse(data[6]);
						torisakiRec.szecal = 1;
						torisakiRec.tsscod = MyApplication.GetLimitString(data[7], 16).TrimEnd();
						torisakiRec.tsknam = MyApplication.GetLimitString(data[8], 40).TrimEnd();
						torisakiRec.biko = MyApplication.GetLimitString(data[9], 50).TrimEnd();
						torisakiRec.tntnam = MyApplication.GetLimitString(data[10], 40).TrimEnd();
						// Hyphens are removed before parsing, and an unparsable value becomes 0. A
						// five-digit code is multiplied by 100, so "123-45" becomes 12345 and then
						// 1234500.
						string zipcod = data[11].Replace("-", "");
						if (!int.TryParse(zipcod, out torisakiRec.zipcod))
						{
							torisakiRec.zipcod = 0;
						}
						if (zipcod.Length == 5)
						{
							torisakiRec.zipcod *= 100;
						}
						// Columns 12 and 13 are joined before the 40 limit is applied, so together
						// they fill adres1.
						torisakiRec.adres1 = MyApplication.GetLimitString(data[12] + data[13], 40).TrimEnd();
						torisakiRec.adres2 = MyApplication.GetLimitString(data[14], 40).TrimEnd();
						torisakiRec.teleno = MyApplication.GetLimitString(data[15], 14).TrimEnd();
						torisakiRec.faxno = MyApplication.GetLimitString(data[16], 14).TrimEnd();
						torisakiRec.simkbn = byte.Parse(data[17]);
						torisakiRec.sknkbn = byte.Parse(data[18]);
						torisakiRec.sknhou1 = byte.Parse(data[19]);
						torisakiRec.telnum = MyApplication.GetShortTeleNum(torisakiRec.teleno);
						// An existing registration date is kept; only an unset (NullDate) one is
						// replaced by the system date.
						if (torisakiRec.krdate == MyApplication.NullDate)
						{
							torisakiRec.krdate = MyApplication.SystemRec.krdate;
						}
						// A seiform of 0 is forced to 1, including on existing records.
						if (torisakiRec.seiform == 0)
						{
							torisakiRec.seiform = 1;
						}
						if (exist)
						{
							torisakiMst.UpdateRecord(torisakiRec);
						}
						else
						{
							torisakiMst.InsertRecord(torisakiRec);
						}
					}

					// Columns 20 to 26 are optional. When a line is shorter or a column is empty,
					// the field keeps the value HANBAIREC was created with.
					if (data.Length > 20 && data[20] != string.Empty)
					{
						hanbaiRec.shncod = MyApplication.GetLimitString(data[20], 16).TrimEnd();
					}
					if (data.Length > 21 && data[21] != string.Empty)
					{
						hanbaiRec.shnnam = MyApplication.GetLimitString(data[21], 40).TrimEnd();
					}
					if (data.Length > 22 && data[22] != string.Empty)
					{
						hanbaiRec.suryo = int.Parse(data[22]);
					}
					if (data.Length > 23 && data[23] != string.Empty)
					{
						hanbaiRec.tninam = MyApplication.GetLimitString(data[23], 4).TrimEnd();
					}
					if (data.Length > 24 && data[24] != string.Empty)
					{
						hanbaiRec.tanka = int.Parse(data[24]);
					}
					if (data.Length > 25 && data[25] != string.Empty)
					{
						hanbaiRec.kingak = int.Parse(data[25]);
					}
					if (data.Length > 26 && data[26] != string.Empty)
					{
						hanbaiRec.tekiyo = MyApplication.GetLimitString(data[26], 24).TrimEnd();
					}

					// A product code that is not yet in the product master is registered with only
					// its code and name.
					SYOHINREC shnRec = new SYOHINREC();
					if (hanbaiRec.shncod != string.Empty && !syohinMst.GetRecord(shnRec, hanbaiRec.shncod))
					{
						shnRec.shncod = hanbaiRec.shncod;
						shnRec.shnnam = hanbaiRec.shnnam;
						syohinMst.InsertRecord(shnRec);
					}
					// A row named "$消費税$" is treated as the slip's tax row: it gets meikbn Zei,
					// its netgak is the kingak total of the earlier rows, and its name is cleared.
					// For example, rows of 1000 and 500 followed by the tax row give netgak 1500.
					if (hanbaiRec.shnnam.StartsWith("$消費税$"))
					{
						hanbaiRec.meikbn = Condition.MeiKbn.Zei;
						hanbaiRec.netgak = siharai;
						hanbaiRec.shnnam = "";
					}

					// A line is stored only if it opens a slip or carries some product, quantity,
					// price, amount or tekiyo value, so blank detail lines are dropped.
					if ((hanbaiRec.linnum == 0) ||
						hanbaiRec.shncod != string.Empty ||
						hanbaiRec.shnnam != string.Empty ||
						hanbaiRec.irisu != 0 ||
						hanbaiRec.hakosu != 0 ||
						hanbaiRec.barasu != 0 ||
						hanbaiRec.jsuryo != 0 ||
						hanbaiRec.suryo != 0 ||
						hanbaiRec.tninam != string.Empty ||
						hanbaiRec.tanka != 0 ||
						hanbaiRec.kingak != 0 ||
						hanbaiRec.gtanka != 0 ||
						hanbaiRec.btanka != 0 ||
						hanbaiRec.tekiyo != string.Empty)
					{
						// Tax rows skip SetSyohizei and are not added to siharai, so they never
						// count toward their own netgak.
						if (hanbaiRec.meikbn != Condition.MeiKbn.Zei)
						{
							MyApplication.SetSyohizei(hanbaiRec, hanbaiRec.hizuke, 0);
							siharai += hanbaiRec.kingak;
						}

						hanbaiDat.InsertRecord(hanbaiRec);
					}

					// Skipped lines also advance Value, so the final count is lines read, not rows
					// inserted.
					pDlg.Value++;
				}
				reader.Close();
			}

			// The cancel button is re-enabled so the user can close the dialog after reading the
			// result.
			pDlg.CancelButtonEnabled = true;
			pDlg.LowerMessage = string.Format("レンタルシステムより{0}件のレコードをインポートしました", pDlg.Value);
			pDlg.WaitClose();
		}

		/// アスクルのデータをインポートする
		public void ImportAskul()
		{
			// ImportAskul asks for the file with a dialog that starts at the last path used. The
			// file has a free-text info line and then a header. Unlike ImportRental, it forms
			// slips itself by watching for changes in customer code, date and slip number, and it
			// numbers the lines within each slip.
			string line;
			DateTime hzk = DateTime.Today;
			int inpnum = 0;
			int lineCount = 0;

			System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
			if (UserSetting.ImportFile[Condition.ImportKbn.Askul] != string.Empty)
			{
				dlg.FileName = Path.GetFileName(UserSetting.ImportFile[Condition.ImportKbn.Askul]);
				dlg.InitialDirectory = Path.GetDirectoryName(UserSetting.ImportFile[Condition.ImportKbn.Askul]);
			}
			dlg.Filter =
				"アスクルデータファイル(*.txt)|*.txt";
			dlg.FilterIndex = 1;
			dlg.Title = "アスクルデータのインポート";
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// The chosen path is saved as the default before the file is checked, so a rejected
			// file is still offered next time.
			string fileName = UserSetting.ImportFile[Condition.ImportKbn.Askul] = dlg.FileName;
			UserSetting.Modified = true;
			using (StreamReader sReader = new StreamReader(fileName, Encoding.GetEncoding("shift_jis")))
			{
				// The first line is not validated; it is only shown in the confirmation text. The
				// second line must start with "お問い合わせ番号" and contain "部署名".
				string info = sReader.ReadLine();
				line = sReader.ReadLine();	// ヘッダー行確認
				if (line == null || line.StartsWith("お問い合わせ番号") == false || line.Contains("部署名") == false)
				{
					ApplicationMessage.ShowErrorMessage("データがありません");
					return;
				}

				if (ApplicationMessage.ConfirmExecution(info + "\r\nアスクルデータをインポートします。いいですか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return;
				}

				string sql = string.Format("select top 1 * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {2} and inphzk = '{3}' and grpnum = {4} order by inpnum desc",
					Condition.TskKbn.Mae, Condition.TrdKbn.Roj, Condition.TrdTyp.Jyusin, hzk.ToShortDateString(), 255);
				hanbaiDat.OpenSqlDataReader(sql);
				if (hanbaiDat.SqlDataReaderHasRows)
				{
					HANBAIREC rec = new HANBAIREC();
					hanbaiDat.ReadSqlDataReader(rec);
					inpnum = rec.inpnum;
				}
				hanbaiDat.CloseSqlDataReader();

				while ((line = sReader.ReadLine()) != null)
				{
					lineCount++;
				}
				sReader.Close();
			}

			ProgressDialog pDlg = new ProgressDialog("アスクルデータ取込", 0, lineCount);
			pDlg.UpperMessage = "アスクルデータを取込中です...";
			pDlg.CancelButtonEnabled = false;
			pDlg.Start();

			using (StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding("shift_jis")))
			{
				string info = reader.ReadLine();
				line = reader.ReadLine();	// ヘッダ行
				// torisakiCode, hzkDateB and denpnoP hold the previous row's slip key, and linnum
				// counts rows within the current slip.
				string torisakiCode = "";
				DateTime hzkDateB = MyApplication.NullDate;
				int denpnoP = 0;
				short linnum = 0;

				while ((line = reader.ReadLine()) != null)
				{
					string[] data = line.Split(new char[] { '\t' });
					HANBAIREC hanbaiRec = new HANBAIREC();
					hanbaiRec.tskkbn = Condition.TskKbn.Mae;
					hanbaiRec.trdkbn = Condition.TrdKbn.Roj;
					hanbaiRec.trdtyp = Condition.TrdTyp.Jyusin;
					hanbaiRec.inphzk = hzk;
					hanbaiRec.grpnum = 255;

					// Column 1 supplies the customer code, and column 0 is used instead when
					// column 1 is blank.
					string tenBango = data[0].Trim();
					hanbaiRec.tskcod = data[1].Trim();
					if (hanbaiRec.tskcod == string.Empty)
					{
						hanbaiRec.tskcod = tenBango;
					}
					// These values are only used for the customer master, on the first row of each
					// slip.
					string tsknam = MyApplication.GetCompactString(data[2], 40).TrimEnd();
					string tsscod = MyApplication.GetCompactString(data[3], 16).TrimEnd();
					string biko =   MyApplication.GetCompactString(data[4], 50).TrimEnd();
					byte simkbn = byte.Parse(data[5]);
					byte sknhou1 = byte.Parse(data[6]);
					hanbaiRec.hizuke = hanbaiRec.nouhzk = DateTime.Parse(data[7]);
					string denban = data[8].Trim();
					// A leading capital letter becomes two digits (A is 10, B is 11, and so on),
					// so "B123" becomes "11123" and parses to 11123.
					if (denban[0] >= 'A' && denban[0] <= 'Z')
					{
						denban = (denban[0]-'A'+10).ToString("00") + denban.Substring(1);
					}
					hanbaiRec.denpno = int.Parse(denban);
					short denLinnum = short.Parse(data[9]);
					// Product codes get an "a" prefix; an empty column leaves the code empty
					// instead of "a".
					hanbaiRec.shncod = "a" + MyApplication.GetLimitString(data[10], 16).TrimEnd();
					if (hanbaiRec.shncod == "a")
					{
						hanbaiRec.shncod = "";
					}
					hanbaiRec.shnnam = MyApplication.GetCompactString(data[11], 40).TrimEnd();
					hanbaiRec.suryo = decimal.Parse(data[12]);
					hanbaiRec.tanka = decimal.Parse(data[13]);
					hanbaiRec.tnkmod = Condition.TnkMod.Koj;
					decimal lstTanka = decimal.Parse(data[14]);
					hanbaiRec.kingak = int.Parse(data[15]);
					int adjAmount = int.Parse(data[16]);
					decimal zeritu = decimal.Parse(data[17]);
					byte syohizKbn = byte.Parse(data[18]);
					// The file's tax kind is mapped as Huk to Nst, Not to Nuk, and anything else
					// to Soto; the unmapped syohizKbn is what GetAdjustedTanka receives.
					hanbaiRec.szekbn = (syohizKbn == Condition.SyohizKbn.Huk) ? Condition.SyohizKbn.Nst : (syohizKbn == Condition.SyohizKbn.Not) ? Condition.SyohizKbn.Nuk : Condition.SyohizKbn.Soto;
					// gtanka is derived from the list price in column 14, and gkngak is suryo
					// times gtanka rounded with Hon.
					hanbaiRec.gtanka = MyApplication.GetAdjustedTanka(lstTanka, Condition.TnkMod.Koj, Condition.DecNum.Now, syohizKbn, hanbaiRec.hizuke, 0);
					hanbaiRec.gkngak = MyApplication.Round(hanbaiRec.suryo * hanbaiRec.gtanka, Condition.Round.Hon);

					// Only consecutive rows are compared, so one slip whose rows are separated by
					// another slip's rows gets two inpnums.
					if (hanbaiRec.tskcod != torisakiCode || hanbaiRec.hizuke != hzkDateB || hanbaiRec.denpno != denpnoP)
					{
						torisakiCode = hanbaiRec.tskcod;
						hzkDateB = hanbaiRec.hizuke;
						denpnoP = hanbaiRec.denpno;
						inpnum++;
						linnum = 0;
					}
					hanbaiRec.inpnum = inpnum;
					// The post-increment gives the first row of a slip 0 and the next row 1.
					hanbaiRec.linnum = linnum++;

					MyApplication.SetSyohizei(hanbaiRec, hanbaiRec.hizuke, 0);
					// Every line is inserted, and this happens before the customer master is
					// touched.
					hanbaiDat.InsertRecord(hanbaiRec);

					if (hanbaiRec.linnum == 0)
					{
						TORISAKIREC torisakiRec = new TORISAKIREC();
						bool exist = torisakiMst.GetRecord(torisakiRec, Condition.TskKbn.Mae, hanbaiRec.tskcod);
						// An existing customer is rewritten only when its code came from column 0
						// because column 1 was blank; otherwise an existing record is left
						// unchanged.
						if (!exist || data[1].Trim() == string.Empty)
						{
							torisakiRec.tskkbn = Condition.TskKbn.Mae;
							torisakiRec.tskcod = hanbaiRec.tskcod;
							torisakiRec.tnkmod = Condition.TnkMod.Koj;
							torisakiRec.simkbn = simkbn;
							torisakiRec.sknmon = CompanySetting.sknmon[Condition.SKbn.Seik];
							torisakiRec.sknkbn = CompanySetting.sknkbn[Condition.SKbn.Seik];
							torisakiRec.szecal = CompanySetting.szecal[Condition.SKbn.Seik];
							torisakiRec.szehas = CompanySetting.szehas[Condition.SKbn.Seik];
							torisakiRec.btkmod = 0;
							torisakiRec.bzehas = CompanySetting.szehas[Condition.SKbn.Buy];
							torisakiRec.knghas = CompanySetting.knghas[Condition.SKbn.Seik];
							torisakiRec.tnkunt = CompanySetting.tnkunt[Condition.SKbn.Seik];
							torisakiRec.tnkhas = CompanySetting.tnkhas[Condition.SKbn.Seik];
							torisakiRec.krdate = MyApplication.SystemRec.krdate;
							torisakiRec.szecal = 2;
							torisakiRec.tsknam = tsknam;
							torisakiRec.tsscod = tsscod;
							torisakiRec.biko = biko;
							torisakiRec.simkbn = simkbn;
							// A value above 8 is ignored, and the default or loaded sknhou1 stays.
							if (sknhou1 >= 0 && sknhou1 <= 8)
							{
								torisakiRec.sknhou1 = sknhou1;
							}
							torisakiRec.krdate = MyApplication.SystemRec.krdate;
							if (!exist)
							{
								torisakiMst.InsertRecord(torisakiRec);
							}
							else
							{
								torisakiMst.UpdateRecord(torisakiRec);
							}
						}
					}

					SYOHINREC shnRec = new SYOHINREC();
					if (hanbaiRec.shncod != string.Empty && !syohinMst.GetRecord(shnRec, hanbaiRec.shncod))
					{
						shnRec.shncod = hanbaiRec.shncod;
						shnRec.shnnam = hanbaiRec.shnnam;
						syohinMst.InsertRecord(shnRec);
					}

					pDlg.Value++;
				}
				reader.Close();
			}

			pDlg.CancelButtonEnabled = true;
			pDlg.LowerMessage = string.Format("アスクルシステムより{0}件のレコードをインポートしました", pDlg.Value);
			pDlg.WaitClose();
		}


		/// アスクル入金のデータをインポートする
		public void ImportAskulNyukin()
		{
			// ImportAskulNyukin imports payment rows with trdkbn Nky. Each line is a separate slip
			// with linnum 0, and rows whose customer is not registered are reported and skipped.
			string line;
			DateTime hzk = DateTime.Today;
			int inpnum = 0, denpno = 0, lineCount = 0;

			// ファイル指定ダイアログ
			System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
			if (UserSetting.ImportFile[Condition.ImportKbn.AskulN] != string.Empty)
			{
				dlg.FileName = Path.GetFileName(UserSetting.ImportFile[Condition.ImportKbn.AskulN]);
				dlg.InitialDirectory = Path.GetDirectoryName(UserSetting.ImportFile[Condition.ImportKbn.AskulN]);
			}
			dlg.Filter = "アスクル入金データファイル(*.txt)|*.txt";
			dlg.FilterIndex = 1;
			dlg.Title = "アスクル入金データのインポート";
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// ダイアログで指定されたファイルをオープン
			string fileName = UserSetting.ImportFile[Condition.ImportKbn.AskulN] = dlg.FileName;
			UserSetting.Modified = true;

			using (StreamReader sReader = new StreamReader(fileName, Encoding.GetEncoding("shift_jis")))
			{
				string info = sReader.ReadLine();
				line = sReader.ReadLine();	// ヘッダー行確認
				if (line == null || line.StartsWith("入金日") == false || line.Contains("入金科目コード") == false)
				{
					ApplicationMessage.ShowErrorMessage("データがありません");
					return;
				}

				if (ApplicationMessage.ConfirmExecution(info + "\r\nアスクル入金データをインポートします。いいですか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return;
				}

				// Besides inpnum, this lookup also takes denpno from today's last row, so missing
				// slip numbers continue from it.
				string sql = string.Format("select top 1 * from hanbai where tskkbn = {0} and trdkbn = {1} and trdtyp = {2} and inphzk = '{3}' and grpnum = {4} order by inpnum desc",
					Condition.TskKbn.Mae, Condition.TrdKbn.Nky, Condition.TrdTyp.Jyusin, hzk.ToShortDateString(), 255);
				hanbaiDat.OpenSqlDataReader(sql);
				if (hanbaiDat.SqlDataReaderHasRows)
				{
					HANBAIREC rec = new HANBAIREC();
					hanbaiDat.ReadSqlDataReader(rec);
					inpnum = rec.inpnum;
					denpno = rec.denpno;
				}
				hanbaiDat.CloseSqlDataReader();

				while ((line = sReader.ReadLine()) != null)
				{
					lineCount++;
				}
				sReader.Close();
			}

			ProgressDialog pDlg = new ProgressDialog("アスクル入金データ取込", 0, lineCount);
			pDlg.UpperMessage = "アスクル入金データを取込中です...";
			pDlg.CancelButtonEnabled = false;
			pDlg.Start();

			using (StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding("shift_jis")))
			{
				string info = reader.ReadLine();
				line = reader.ReadLine();	// ヘッダ行
				while ((line = reader.ReadLine()) != null)
				{
					string[] data = line.Split(new char[] { '\t' });
					HANBAIREC hanbaiRec = new HANBAIREC();
					hanbaiRec.tskkbn = Condition.TskKbn.Mae;
					hanbaiRec.trdkbn = Condition.TrdKbn.Nky;
					hanbaiRec.trdtyp = Condition.TrdTyp.Jyusin;
					hanbaiRec.inphzk = hzk;
					hanbaiRec.grpnum = 255;

					hanbaiRec.inpnum = ++inpnum;
					hanbaiRec.linnum = 0;
					hanbaiRec.hizuke = DateTime.Parse(data[0]);
					hanbaiRec.denpno = int.Parse(data[1]);
					// A slip number of 0 gets the next number; for example, if the last stored
					// denpno is 40, the first such line gets 41.
					if (hanbaiRec.denpno == 0)
					{
						hanbaiRec.denpno = ++denpno;
					}
					hanbaiRec.tskcod = data[2].Trim();
					hanbaiRec.nkncod = byte.Parse(data[3]);
					hanbaiRec.bnkcod = byte.Parse(data[4]);
					hanbaiRec.shnnam = data[5].Trim();
					hanbaiRec.kingak = int.Parse(data[6]);

					TORISAKIREC torisakiRec = new TORISAKIREC();
					// An unknown customer shows one error per line and the import continues, but
					// the inpnum is already used, which leaves a gap, and the line still counts in
					// Value.
					if (torisakiMst.GetRecord(torisakiRec, Condition.TskKbn.Mae, hanbaiRec.tskcod) == false)
					{
						ApplicationMessage.ShowErrorMessage(string.Format("入金日:{0:yyyy/MM/dd} 伝票№:{1} の得意先コード:{2} は得意先登録されていません",hanbaiRec.hizuke,hanbaiRec.denpno,hanbaiRec.tskcod));
					}
					else
					{
						hanbaiDat.InsertRecord(hanbaiRec);
					}

					pDlg.Value++;
				}
				reader.Close();
			}

			pDlg.CancelButtonEnabled = true;
			pDlg.LowerMessage = string.Format("アスクルシステムより{0}件の入金レコードをインポートしました", pDlg.Value);
			pDlg.WaitClose();
		}

		/// <summary>
		/// RentalCodeChange runs, for each table, an update on codes shorter than 8 with tskkbn 1
		/// that inserts '0' after the first character. For example, "1234567" becomes "10234567".
		/// Already-8-character codes are untouched, so a repeated run changes nothing more.
		/// </summary>
		public void RentalCodeChange()
		{
			if (ApplicationMessage.ConfirmExecution("得意先コードを8桁に変更します。いいですか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			// tableNames, which is shown in the dialog, and dbTables are paired by index and must
			// stay the same length and order.
			string[] tableNames = new string[] { "取引先マスタ", "支店マスタ", "発送先マスタ", "取引先別商品マスタ", "受発注残高マスタ", "預り在庫マスタ", "販売取引データ" };
			string[] dbTables = new string[] { "Torisaki", "Siten", "Hassosaki", "Tokusyo", "Jhczan", "Azukari", "Hanbai" };
			string sqlTempl = "update {0} set tskcod = LEFT(tskcod, 1) + '0' + SUBSTRING(tskcod, 2, 7) where LEN(tskcod) < 8 and tskkbn = 1";

			ProgressDialog pDlg = new ProgressDialog("得意先コード変換", 0, tableNames.Length);
			pDlg.UpperMessage = "得意先コードを変換中です...";
			pDlg.CancelButtonEnabled = false;
			pDlg.Start();

			for (int i = 0; i < tableNames.Length; i++)
			{
				pDlg.LowerMessage = tableNames[i];
				pDlg.Update();
				// Each table gets its own opened connection, which is closed after the update;
				// CommandTimeout 0 lets a long update run without a time limit.
				SqlCommand sqlCommand = new SqlCommand(string.Format(sqlTempl,dbTables[i]), FenviVan.MdoConnection.GetOpenedConnection());
				sqlCommand.CommandTimeout = 0;
				sqlCommand.ExecuteNonQuery();
				sqlCommand.Connection.Close();
				pDlg.Value++;
			}

			pDlg.CancelButtonEnabled = true;
			pDlg.UpperMessage = "得意先コードを変換しました。";
			pDlg.LowerMessage = "完了";
			pDlg.WaitClose();
		}

		/// <summary>
		/// These data-access objects are shared by all methods. Each import closes hanbaiDat's
		/// reader before its insert loop.
		/// </summary>
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SyohinMst syohinMst = new SyohinMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();
	}
}
