/*
 * Loads a slip into the dialog, edits it, saves it and reprices it, working on the shared denpyo,
 * torisakiRec and editMode fields. SetDialogData fills the controls from the list selection, a
 * clipboard record or an empty slip. When a copied slip belongs to the other tskkbn side, it
 * reprices each line through GetTanka, GetGenkaTanka and GetBaikaTanka. UpdateRecord copies the
 * controls back into denpyo, confirms and saves. CalcTotal, SetSaveButtonEnabled and SetPrintForm
 * refresh totals and buttons after loading. The remaining helpers quote SQL text, check a
 * ten-digit check number and turn typed shortcuts into dates.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using MapleReport;
using FenviVan;

namespace Fine
{
	public partial class HasseiDialog2 : Form
	{
		private void SetDialogData()
		{
			// Moves the list selection forward until it rests on a record whose linnum is 0, or
			// until the move fails. The loop body is empty because the condition does all the
			// work.
			while (prg001Form.SelectedRecord != null && prg001Form.SelectedRecord.linnum != 0 && prg001Form.MoveSelectedRecord(SetViewRecordMode.Next))
			{
			}
			bool hasPrevious = false;
			bool hasNext = false;
			HANBAIREC record = null;
			if (prg001Form.SelectedRecord != null)
			{
				record = (HANBAIREC)prg001Form.SelectedRecord.Clone();
				hasPrevious = prg001Form.HasPreviousRecord(record);
				hasNext = prg001Form.HasNextRecord(record);
			}
			else if (editMode != 3)
			{
				editMode = 0;
			}
			if (editMode == 0)
			{
				record = new HANBAIREC();
			}
			if (editMode == 0)
			{
				// Mode 0 starts an empty slip from today's date, the user's work group and the
				// remembered newhzk date.
				denpyo.Clear(tskkbn, trdkbn, trdtyp, DateTime.Today, UserSetting.WorkGroup, newhzk);
				torisakiMst.GetRecord(torisakiRec, tskkbn, denpyo.HeaderRec.tskcod);
			}
			else
			{
				if (editMode == 3)
				{
					record = MyApplication.ClipHanbaiRec;
				}
				// The second argument is true for every mode except 1.
				denpyo.Load(record, editMode != 1, tskkbn, trdkbn, trdtyp, DateTime.Today, UserSetting.WorkGroup, newhzk);
				torisakiMst.GetRecord(torisakiRec, tskkbn, denpyo.HeaderRec.tskcod);
				if (editMode == 3)
				{
					// A pasted slip gets a new number. If it was copied from the other tskkbn
					// side, every line with meikbn 0 is repriced for this dialog's tskkbn and
					// trading partner.
					denpyo.SetDenpyoNum(renum: true);
					if (record.tskkbn != denpyo.HeaderRec.tskkbn)
					{
						SYOHINREC syohinRec = new SYOHINREC();
						TOKUSYOREC tokusyoRec = new TOKUSYOREC();
						foreach (HANBAIREC meisaiRec in denpyo.MeisaiRecList)
						{
							if (meisaiRec.meikbn != 0)
							{
								continue;
							}
							syohinMst.GetRecord(syohinRec, meisaiRec.shncod);
							tokusyoMst.GetRecord(tokusyoRec, tskkbn, meisaiRec.tskcod, meisaiRec.shncod);
							meisaiRec.szekbn = syohinRec.szekbn;
							// A nonzero special price from tokusyo wins and takes the partner's
							// tnkmod. Otherwise the product price is converted from the product's
							// mode to the destination mode.
							if (tokusyoRec.tanka != decimal.Zero)
							{
								meisaiRec.tanka = tokusyoRec.tanka;
								meisaiRec.tnkmod = torisakiRec.tnkmod;
							}
							else
							{
								decimal tanka = GetTanka(syohinRec);
								byte sourceMode = ((tskkbn == 0) ? syohinRec.stkmod : syohinRec.utkmod);
								// A partner tnkmod of 2 means the product's own mode is used, so
								// the source and destination modes are equal. The product's mode
								// is stkmod for tskkbn 0 and utkmod otherwise.
								byte destMode = ((torisakiRec.tnkmod != 2) ? torisakiRec.tnkmod : ((tskkbn == 0) ? syohinRec.stkmod : syohinRec.utkmod));
								meisaiRec.tanka = MyApplication.GetAdjustedTanka(tanka, sourceMode, destMode, meisaiRec.szekbn, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
								meisaiRec.tnkmod = destMode;
							}
							// Lines on the tskkbn 0 side carry no gtanka.
							meisaiRec.gtanka = ((tskkbn == 0) ? decimal.Zero : GetGenkaTanka(syohinRec, denpyo.HeaderRec.hizuke));
							if (tokusyoRec.btanka != decimal.Zero)
							{
								meisaiRec.btanka = tokusyoRec.btanka;
								meisaiRec.btkmod = torisakiRec.btkmod;
							}
							else
							{
								decimal baikaTanka = GetBaikaTanka(syohinRec);
								byte baikaSourceMode = syohinRec.btkmod;
								byte baikaDestMode = ((torisakiRec.btkmod != 2) ? torisakiRec.btkmod : syohinRec.btkmod);
								meisaiRec.btanka = MyApplication.GetAdjustedTanka(baikaTanka, baikaSourceMode, baikaDestMode, meisaiRec.szekbn, denpyo.HeaderRec.hizuke, torisakiRec.bzehas);
								meisaiRec.btkmod = baikaDestMode;
							}
							// Amount is quantity times unit price, rounded by the partner's knghas
							// rule. For example, 3 × 12.5 gives 37.5 before rounding.
							meisaiRec.kingak = MyApplication.Round(meisaiRec.suryo * meisaiRec.tanka, torisakiRec.knghas);
							MyApplication.SetSyohizei(meisaiRec, denpyo.HeaderRec.hizuke, torisakiRec.szehas);
						}
						// Totals are recalculated here so the taxes reflect the repriced lines
						// before the general CalcTotal below.
						CalcTotal(recalc: true, zeiFixed: false);
					}
				}
			}
			// The grid needs at least one line, so an empty slip gets a blank line at position 0.
			if (denpyo.MeisaiCount == 0)
			{
				denpyo.MeisaiInsert(0);
			}
			int syohize = denpyo.Syohize;
			int keiyuze = denpyo.Keiyuze;
			// Taxes are treated as fixed only in mode 1.
			CalcTotal(recalc: true, editMode == 1);
			inphzkTextBox.Text = denpyo.HeaderRec.inphzk.ToLongDateString();
			// Shows the group and input numbers zero-padded, so grpnum 3 and inpnum 45 display as
			// "03-0045".
			inpnumTextBox.Text = $"{denpyo.HeaderRec.grpnum:00}-{denpyo.HeaderRec.inpnum:0000}";
			tskcodTextBox.Text = denpyo.HeaderRec.tskcod;
			tsknamTextBox.Text = torisakiRec.tsknam;
			stncodTextBox.Value = denpyo.HeaderRec.stncod;
			stnnamTextBox.Text = sitenMst.GetShortName(tskkbn, denpyo.HeaderRec.tskcod, denpyo.HeaderRec.stncod);
			hskcodTextBox.Value = denpyo.HeaderRec.hskcod;
			hsknamTextBox.Text = hassosakiMst.GetName(tskkbn, denpyo.HeaderRec.tskcod, denpyo.HeaderRec.hskcod);
			hizukeDateTimePicker.Enabled = false;
			hizukeDateTimePicker.Value = denpyo.HeaderRec.hizuke;
			hizukeDateTimePicker.Enabled = true;
			denpnoTextBox.Value = denpyo.HeaderRec.denpno;
			keskbnTextBox.Value = denpyo.HeaderRec.keskbn;
			kesnamTextBox.Text = EnumSelectBox.GetItemName(0, denpyo.HeaderRec.keskbn);
			kbncodTextBox1.Value = denpyo.HeaderRec.kbncod1;
			kbnnamTextBox1.Text = kubunMst.GetName(kubunId1, denpyo.HeaderRec.kbncod1);
			kbncodTextBox2.Value = denpyo.HeaderRec.kbncod2;
			kbnnamTextBox2.Text = kubunMst.GetName(kubunId2, denpyo.HeaderRec.kbncod2);
			noukbnTextBox.Value = denpyo.HeaderRec.noukbn;
			nounamTextBox.Text = EnumSelectBox.GetItemName(2, denpyo.HeaderRec.noukbn);
			nouhzkDateTimePicker.Value = denpyo.HeaderRec.nouhzk;
			// A date field takes a tab stop only when it holds a real date, not
			// MyApplication.NullDate.
			nouhzkDateTimePicker.TabStop = denpyo.HeaderRec.nouhzk != MyApplication.NullDate;
			snohzkDateTimePicker.Value = denpyo.HeaderRec.snohzk;
			snohzkDateTimePicker.TabStop = denpyo.HeaderRec.snohzk != MyApplication.NullDate;
			jchhzkDateTimePicker.Value = denpyo.HeaderRec.jchhzk;
			jchhzkDateTimePicker.TabStop = denpyo.HeaderRec.jchhzk != MyApplication.NullDate;
			hatkbnTextBox.Value = denpyo.HeaderRec.hatkbn;
			hatnamTextBox.Text = EnumSelectBox.GetItemName(1, denpyo.HeaderRec.hatkbn);
			datkbnTextBox.Value = denpyo.HeaderRec.datkbn;
			buncodTextBox.Value = denpyo.HeaderRec.buncod;
			dnpkbnTextBox.Value = denpyo.HeaderRec.dnpkbn;
			binnumTextBox.Value = denpyo.HeaderRec.binnum;
			// Kenmei and the four Tokki lines are used only when trdkbn is 0, matching
			// UpdateRecord.
			if (trdkbn == 0)
			{
				kenmeiTextBox.Text = denpyo.Kenmei;
				tokkiTextBox1.Text = denpyo.Tokki[0];
				tokkiTextBox2.Text = denpyo.Tokki[1];
				tokkiTextBox3.Text = denpyo.Tokki[2];
				tokkiTextBox4.Text = denpyo.Tokki[3];
			}
			kijiTextBox.Text = denpyo.Kiji;
			meisaiGrid.RowCount = denpyo.MeisaiCount;
			meisaiGrid.SetCurrentPosition(3, 0, 0);
			meisaiGrid.Invalidate();
			// UpdateRecord checks this flag, taken from the slip as it was loaded.
			enableModify = MyApplication.HanbaiModifiable(denpyo.HeaderRec);
			moveFirstButton.Enabled = hasPrevious;
			movePreviousButton.Enabled = hasPrevious;
			moveNextButton.Enabled = hasNext;
			moveLastButton.Enabled = hasNext;
			deleteButton.Enabled = editMode == 1;
			SetSaveButtonEnabled();
			SetPrintForm();
			tskcodTextBox.Focus();
			// Modes 2 and 3 start as modified, so the new or pasted lines are saved even if the
			// user edits nothing.
			meisaiModified = ((editMode == 2 || editMode == 3) ? true : false);
		}

		/// <summary>
		/// Returns true when the caller may go on: nothing changed, the user chose No, or the save
		/// succeeded. Returns false when a grid edit fails, the slip may not be changed, the user
		/// cancels, or the save fails.
		/// </summary>
		private bool UpdateRecord(bool confirm)
		{
			// Commits any open grid cell first, so meisaiModified and the line data are up to date
			// before the checks.
			if (!meisaiGrid.EndEdit())
			{
				return false;
			}
			if (!enableModify && meisaiModified)
			{
				ApplicationMessage.ShowErrorMessage("この伝票は変更できません");
				return false;
			}
			// Writes every header control back into denpyo.HeaderRec, narrowing the numeric values
			// to the record's field types.
			denpyo.HeaderRec.tskcod = tskcodTextBox.Text.TrimEnd();
			denpyo.HeaderRec.stncod = (short)stncodTextBox.Value;
			denpyo.HeaderRec.hskcod = (short)hskcodTextBox.Value;
			denpyo.HeaderRec.hizuke = hizukeDateTimePicker.Value.Date;
			denpyo.HeaderRec.denpno = (int)denpnoTextBox.Value;
			denpyo.HeaderRec.keskbn = (byte)keskbnTextBox.Value;
			denpyo.HeaderRec.kbncod1 = (short)kbncodTextBox1.Value;
			denpyo.HeaderRec.kbncod2 = (short)kbncodTextBox2.Value;
			denpyo.HeaderRec.noukbn = (byte)noukbnTextBox.Value;
			denpyo.HeaderRec.nouhzk = nouhzkDateTimePicker.Value.Date;
			denpyo.HeaderRec.snohzk = snohzkDateTimePicker.Value.Date;
			denpyo.HeaderRec.jchhzk = jchhzkDateTimePicker.Value.Date;
			denpyo.HeaderRec.hatkbn = (byte)hatkbnTextBox.Value;
			denpyo.HeaderRec.datkbn = (byte)datkbnTextBox.Value;
			denpyo.HeaderRec.buncod = (short)buncodTextBox.Value;
			denpyo.HeaderRec.dnpkbn = (byte)dnpkbnTextBox.Value;
			denpyo.HeaderRec.binnum = (short)binnumTextBox.Value;
			if (trdkbn == 0)
			{
				denpyo.Kenmei = kenmeiTextBox.Text.TrimEnd();
				denpyo.Tokki[0] = tokkiTextBox1.Text.TrimEnd();
				denpyo.Tokki[1] = tokkiTextBox2.Text.TrimEnd();
				denpyo.Tokki[2] = tokkiTextBox3.Text.TrimEnd();
				denpyo.Tokki[3] = tokkiTextBox4.Text.TrimEnd();
			}
			denpyo.Kiji = kijiTextBox.Text.TrimEnd();
			// If nothing changed, no save and no prompt are needed.
			if (!denpyo.IsHeaderModified() && !meisaiModified)
			{
				return true;
			}
			// Checks again against the edited header, since the new values may make the slip
			// unmodifiable even if the loaded one was not.
			if (!enableModify || !MyApplication.HanbaiModifiable(denpyo.HeaderRec))
			{
				ApplicationMessage.ShowErrorMessage("この伝票は変更できません");
				return false;
			}
			if (confirm)
			{
				// Cancel keeps the dialog open by returning false. No discards the changes but
				// still lets the caller proceed.
				DialogResult dialogResult = ApplicationMessage.ConfirmExecution("この伝票の変更を保存しますか？", MessageBoxButtons.YesNoCancel);
				if (dialogResult == DialogResult.Cancel)
				{
					return false;
				}
				if (dialogResult == DialogResult.No)
				{
					return true;
				}
			}
			if (!denpyo.Save())
			{
				return false;
			}
			// The list is updated with linnum cleared to 0.
			denpyo.HeaderRec.linnum = 0;
			prg001Form.UpdateList(denpyo.HeaderRec);
			// A later new slip reuses this date when newhzk is 0 in this slip kind's setting.
			// Edits in mode 1 never change it.
			if (editMode != 1 && CompanySetting.hden[hdenKind].newhzk == 0)
			{
				newhzk = denpyo.HeaderRec.hizuke;
			}
			prevtcd = denpyo.HeaderRec.tskcod;
			return true;
		}

		private void CalcTotal(bool recalc, bool zeiFixed)
		{
			byte szecal = torisakiRec.szecal;
			// A company kzecal of 0 becomes 1 when trdkbn is 0 or 1, or keskbn is 1. For example,
			// kzecal 0 with trdkbn 2 and keskbn 0 stays 0.
			byte kzecal = ((CompanySetting.kzecal == 0 && (trdkbn == 0 || trdkbn == 1 || denpyo.HeaderRec.keskbn == 1)) ? ((byte)1) : CompanySetting.kzecal);
			if (denpyo.CalcTotal(szecal, kzecal, torisakiRec.szehas, recalc, zeiFixed))
			{
				// Total cells are redrawn only when denpyo.CalcTotal returns true.
				meisaiGrid.RedrawCell(5, 0, 2);
				meisaiGrid.RedrawCell(5, 0, 4);
				meisaiGrid.RedrawCell(5, 0, 6);
				meisaiGrid.RedrawCell(5, 0, 8);
				meisaiGrid.RedrawCell(5, 0, 9);
				meisaiGrid.RedrawCell(5, 0, 10);
				meisaiGrid.RedrawCell(5, 0, 11);
				meisaiGrid.RedrawCell(5, 0, 12);
			}
		}

		private void SetSaveButtonEnabled()
		{
			// Saving needs a partner code, a real date, and either some slip content or a nonzero
			// Syohize.
			if (denpyo.HeaderRec.tskcod == string.Empty || denpyo.HeaderRec.hizuke == MyApplication.NullDate || (denpyo.IsDenpyoEmpty() && denpyo.Syohize == 0))
			{
				saveButton.Enabled = false;
			}
			else
			{
				saveButton.Enabled = true;
			}
		}

		private static string SqlQuote(string value)
		{
			// Doubles single quotes so the value can sit inside a SQL string literal; "a'b"
			// becomes "a''b". A null value becomes empty text.
			return (value ?? string.Empty).Replace("'", "''");
		}

		/// <summary>
		/// Finds the tokusyo row for this tskkbn, the slip's partner and ashcod. Returns the first
		/// row's shncod, or empty text when none matches. The reader is closed on both paths.
		/// </summary>
		private string GetShyohinCodeFromAiteCode(string ashcod)
		{
			TOKUSYOREC tokusyoRec = new TOKUSYOREC();
			tokusyoMst.OpenSqlDataReader($"select * from tokusyo where tskkbn = {tskkbn} and tskcod = '{SqlQuote(denpyo.HeaderRec.tskcod)}' and ashcod = '{SqlQuote(ashcod)}'");
			if (tokusyoMst.ReadSqlDataReader(tokusyoRec))
			{
				tokusyoMst.CloseSqlDataReader();
				return tokusyoRec.shncod;
			}
			tokusyoMst.CloseSqlDataReader();
			return string.Empty;
		}

		private decimal GetTanka(SYOHINREC syohinRec)
		{
			// When keioly is 1 in this slip kind's setting, prices start at zero.
			if (CompanySetting.hden[hdenKind].keioly == 1)
			{
				return decimal.Zero;
			}
			if (tskkbn == 0)
			{
				return MyApplication.GetSiireTanka(syohinRec, torisakiRec);
			}
			// sbucod picks one of the partner's four rank fields, so it must be 0 to 3 or the
			// indexing throws.
			byte rank = new byte[4] { torisakiRec.tnkrnk1, torisakiRec.tnkrnk2, torisakiRec.tnkrnk3, torisakiRec.tnkrnk4 }[syohinRec.sbucod];
			// Ranks 1 to 3 select utanka2 to utanka4. With utkkbn 1 that price is used as is. With
			// utkkbn 2 it is a percentage of utanka1: utanka1 200 and rank price 80 give 160
			// before RoundTanka.
			if (rank >= 1 && rank <= 3)
			{
				decimal rankTanka = new decimal[4] { syohinRec.utanka1, syohinRec.utanka2, syohinRec.utanka3, syohinRec.utanka4 }[rank];
				if (syohinRec.utkkbn == 1)
				{
					return rankTanka;
				}
				if (syohinRec.utkkbn == 2)
				{
					return MyApplication.RoundTanka(syohinRec.utanka1 * rankTanka / 100m, torisakiRec.tnkunt, torisakiRec.tnkhas);
				}
			}
			// A nonzero utkkbn with rank 4, or utkkbn 3 at any rank, applies the partner's rate
			// for this sbucod as a percentage of utanka1. A zero rate, and every other case, falls
			// back to utanka1.
			if ((syohinRec.utkkbn != 0 && rank == 4) || syohinRec.utkkbn == 3)
			{
				decimal rate = new decimal[4] { torisakiRec.tnkrit1, torisakiRec.tnkrit2, torisakiRec.tnkrit3, torisakiRec.tnkrit4 }[syohinRec.sbucod];
				if (rate != decimal.Zero)
				{
					return MyApplication.RoundTanka(syohinRec.utanka1 * rate / 100m, torisakiRec.tnkunt, torisakiRec.tnkhas);
				}
			}
			return syohinRec.utanka1;
		}

		private decimal GetGenkaTanka(SYOHINREC syohinRec, DateTime hizuke)
		{
			// On the tskkbn 1 side, when gnktnk is 1, the cost comes from the most recent matching
			// hanbai row for this product, by hizuke. Its tanka is converted from that row's
			// tnkmod to mode 0.
			if (tskkbn == 1 && CompanySetting.gnktnk == 1)
			{
				string sql = $"select top 1 * from hanbai where tskkbn = 0 and trdkbn = 2 and noukbn <> 2 and meikbn <> 2 and shncod = '{SqlQuote(syohinRec.shncod)}' order by hizuke desc";
				hanbaiDat.OpenSqlDataReader(sql);
				if (hanbaiDat.SqlDataReaderHasRows)
				{
					HANBAIREC lastRec = new HANBAIREC();
					hanbaiDat.ReadSqlDataReader(lastRec);
					hanbaiDat.CloseSqlDataReader();
					return MyApplication.GetAdjustedTanka(lastRec.tanka, lastRec.tnkmod, 0, syohinRec.szekbn, hizuke, 0);
				}
				hanbaiDat.CloseSqlDataReader();
			}
			// With no such row, or when the setting is off, the application's standard cost lookup
			// is used.
			return MyApplication.GetGenkaTanka(syohinRec, hizuke);
		}

		private decimal GetBaikaTanka(SYOHINREC syohinRec)
		{
			// The tskkbn 1 side uses the product's btanka. The other side uses utanka1.
			if (tskkbn == 1)
			{
				return syohinRec.btanka;
			}
			return syohinRec.utanka1;
		}

		private void SetPrintForm()
		{
			if (!formComboBox.Visible)
			{
				return;
			}
			// Indexed by [trdkbn][tskkbn]. Each entry is the configured list of form names for
			// that slip and side.
			string[][][] formNames = new string[3][][]
			{
				new string[2][]
				{
					CompanySetting.mitfrm,
					CompanySetting.mitfrm
				},
				new string[2][]
				{
					CompanySetting.hchfrm,
					CompanySetting.jchfrm
				},
				new string[2][]
				{
					null,
					CompanySetting.noufrm
				}
			};
			formComboBox.Items.Clear();
			// Item 0 is the do-not-print entry, so a selected index above 0 always means an actual
			// form.
			formComboBox.Items.Add("印刷しない");
			int selectedIndex = 0;
			if (CompanySetting.hden[hdenKind].denprt == 1)
			{
				for (int i = 0; i < formNames[trdkbn][tskkbn].Length; i++)
				{
					// Empty slots are skipped, but i keeps its slot position, so the partner's
					// one-based nouform still matches. For example, nouform 2 with slot 0 empty
					// selects index 1.
					if (!(formNames[trdkbn][tskkbn][i] == string.Empty))
					{
						if (tskkbn == 1 && trdkbn == 2 && i == torisakiRec.nouform - 1)
						{
							selectedIndex = formComboBox.Items.Count;
						}
						formComboBox.Items.Add(formNames[trdkbn][tskkbn][i]);
					}
				}
				if (tskkbn == 1 && trdkbn == 2)
				{
					// nouform 9 appends and selects the partner's own form named in its option
					// string.
					if (torisakiRec.nouform == 9)
					{
						TorisakiOption torisakiOption = new TorisakiOption(torisakiRec.optstr);
						selectedIndex = formComboBox.Items.Count;
						formComboBox.Items.Add(torisakiOption.nouhinsyoForm);
					}
				}
				else if (formComboBox.Items.Count > 1 && selectedIndex == 0)
				{
					// Other slips preselect the first listed form when none was chosen.
					selectedIndex = 1;
				}
			}
			formComboBox.SelectedIndex = selectedIndex;
			// The second box is filled the same way from okrfrm, with okrform and its
			// option-string form.
			if (CompanySetting.hden[hdenKind].okrprt == 1)
			{
				formComboBox2.Items.Clear();
				formComboBox2.Items.Add("印刷しない");
				selectedIndex = 0;
				for (int j = 0; j < CompanySetting.okrfrm.Length; j++)
				{
					if (!(CompanySetting.okrfrm[j] == string.Empty))
					{
						if (j == torisakiRec.okrform - 1)
						{
							selectedIndex = formComboBox2.Items.Count;
						}
						formComboBox2.Items.Add(CompanySetting.okrfrm[j]);
					}
				}
				if (torisakiRec.okrform == 9)
				{
					TorisakiOption torisakiOption2 = new TorisakiOption(torisakiRec.optstr);
					selectedIndex = formComboBox2.Items.Count;
					formComboBox2.Items.Add(torisakiOption2.okurijyoForm);
				}
				formComboBox2.SelectedIndex = selectedIndex;
			}
			// Settings are available only when either box selects a form.
			settingCheckBox.Enabled = formComboBox.SelectedIndex > 0 || formComboBox2.SelectedIndex > 0;
		}

		private static bool CheckCattleID(long number)
		{
			// The last decimal digit is the check digit. The next nine digits, from right to left,
			// are weighted 3, 1, 3 and so on. Digits above the tenth are ignored.
			int checkDigit = (int)(number % 10);
			number /= 10;
			int sum = 0;
			for (int i = 0; i < 9; i++)
			{
				int digit = (int)(number % 10);
				if (i % 2 == 0)
				{
					sum += digit * 3;
				}
				else
				{
					sum += digit;
				}
				number /= 10;
			}
			// The digit must equal (10 − sum mod 10) mod 10. For 1234567895, the weighted sum of
			// 123456789 is 95, giving 5, so it passes.
			if ((10 - sum % 10) % 10 != checkDigit)
			{
				return false;
			}
			return true;
		}

		private DateTime GetDate(string dateText, DateTime baseDate)
		{
			dateText = dateText.Trim();
			if (dateText == string.Empty)
			{
				return MyApplication.NullDate;
			}
			// Each leading '+' or '-' moves one day from baseDate, and the first other character
			// ends the scan. For example, "++-" gives one day later and "+5" also gives one day
			// later.
			if (dateText.StartsWith("+") || dateText.StartsWith("-"))
			{
				int pos = 0;
				DateTime result = baseDate;
				while (pos < dateText.Length)
				{
					char c = dateText[pos++];
					if (c != '+' && c != '-')
					{
						break;
					}
					result = result.AddDays((c != '-') ? 1 : (-1));
				}
				return result;
			}
			string baseText = baseDate.ToString("yyyy/MM/dd");
			string[] parts = dateText.Split(new char[2] { '/', '.' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length < 1 || parts.Length > 3)
			{
				return MyApplication.NullDate;
			}
			// Missing parts come from baseDate: two parts take its two-digit year, and one part
			// also takes its month.
			string year = ((parts.Length == 3) ? parts[0].Trim() : baseText.Substring(2, 2));
			string month = ((parts.Length >= 2) ? parts[parts.Length - 2].Trim() : baseText.Substring(5, 2));
			string day = parts[parts.Length - 1].Trim();
			DateTime date;
			try
			{
				date = DateTime.ParseExact(year + "/" + month + "/" + day, "y/M/d", CultureInfo.InvariantCulture);
			}
			catch
			{
				// Unparsable text returns DateTime.MaxValue, which stays distinct from the
				// NullDate returned for empty input.
				return DateTime.MaxValue;
			}
			return date;
		}

		private DateTime GetDate(string dateText, DateTime baseDate, bool previous)
		{
			dateText = dateText.Trim();
			if (dateText == string.Empty)
			{
				return MyApplication.NullDate;
			}
			// '*' counts as one day forward, like '+'.
			if (dateText.StartsWith("*") || dateText.StartsWith("+") || dateText.StartsWith("-"))
			{
				int pos = 0;
				DateTime result = baseDate;
				while (pos < dateText.Length)
				{
					char c = dateText[pos++];
					if (c != '*' && c != '+' && c != '-')
					{
						break;
					}
					result = result.AddDays((c != '-') ? 1 : (-1));
				}
				return result;
			}
			int[] parts = new int[3];
			int partIndex = 0;
			int state = 0;
			// Only the first eight characters are read. Digits build the current part, '/' or '.'
			// starts the next part, and a space after digits closes the part. A digit after that
			// space, a fourth part or any other character gives MaxValue.
			for (int i = 0; i < 8 && i < dateText.Length; i++)
			{
				char c2 = dateText[i];
				if (c2 >= '0' && c2 <= '9')
				{
					if (state == 0)
					{
						if (partIndex >= 3)
						{
							return DateTime.MaxValue;
						}
						state = 1;
					}
					if (state == 1)
					{
						parts[partIndex] = parts[partIndex] * 10 + c2 - 48;
						continue;
					}
					return DateTime.MaxValue;
				}
				switch (c2)
				{
				case '/':
				case '.':
					partIndex++;
					state = 0;
					break;
				case ' ':
					if (state == 1)
					{
						state = 2;
					}
					break;
				default:
					return DateTime.MaxValue;
				}
			}
			// Shifts the parts right so the last typed part is always the day. One part gives year
			// and month −1, and two parts give year −1.
			while (partIndex++ < 2)
			{
				parts[2] = parts[1];
				parts[1] = parts[0];
				parts[0] = -1;
			}
			if (parts[0] != -1)
			{
				// A typed year is offset by 1988 when nenmod is above 0, otherwise by 2000. So
				// "5/3/10" gives 1993-03-10 or 2005-03-10.
				if (CompanySetting.nenmod > 0)
				{
					parts[0] += 1988;
				}
				else
				{
					parts[0] += 2000;
				}
			}
			else
			{
				// With no year typed, baseDate's year is used. The month rolls only when the month
				// was also missing.
				parts[0] = baseDate.Year;
				if (parts[1] == -1)
				{
					parts[1] = baseDate.Month;
					// Without a year or month, a day before the base day rolls into the next month
					// (base day 20 with "15" gives the 15th of the next month); with previous set,
					// a later day rolls back a month instead.
					if (!previous)
					{
						if (parts[2] < baseDate.Day)
						{
							parts[1]++;
							if (parts[1] == 13)
							{
								parts[1] = 1;
								parts[0]++;
							}
						}
					}
					else if (parts[2] > baseDate.Day)
					{
						parts[1]--;
						if (parts[1] == 0)
						{
							parts[1] = 12;
							parts[0]--;
						}
					}
				}
			}
			try
			{
				// Impossible dates, such as month 13 or a 31st in a 30-day month, throw here and
				// become MaxValue.
				return new DateTime(parts[0], parts[1], parts[2]);
			}
			catch
			{
				return DateTime.MaxValue;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The designer's components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
