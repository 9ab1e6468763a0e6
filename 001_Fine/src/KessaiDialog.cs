/*
 * A modal form for entering and editing 決済 vouchers of one tskkbn. It has a header (customer,
 * branch, date, voucher number), a grid of detail lines, and an optional link to a source voucher.
 * SetDialogData loads the record selected in the Prg002Form list, or a blank voucher, into the
 * shared KessaiDenpyo object; the grid's cell events then read from and write to that object. The
 * navigation, new and close actions each call UpdateRecord first, which commits grid edits, offers
 * to save, and stops the action on Cancel. CalcSeikyu and SowhMikessai query Hanbai for the footer
 * and source-voucher totals. Prg002Form must be assigned before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FenviVan;

namespace Fine
{
	public class KessaiDialog : Form
	{
		/// <summary>
		/// Overwritten by the constructor argument; indexes the per-kind CompanySetting arrays
		/// throughout.
		/// </summary>
		private byte tskkbn = 1;
		/// <summary>
		/// Passed with tskkbn to the name helpers that build the title, date label and
		/// remaining-amount label.
		/// </summary>
		private byte trdkbn = 3;
		/// <summary>
		/// Chooses how SetDialogData fills the voucher: 0 starts a blank one, 1 loads the selected
		/// record, 3 loads MyApplication.ClipHanbaiRec, and other values load the selected record
		/// the way 3 does but without the clipboard.
		/// </summary>
		private int editMode = 0;
		/// <summary>
		/// The voucher being edited, shared by every handler; the grid has no storage of its own
		/// and reads rows from MeisaiRecList.
		/// </summary>
		private KessaiDenpyo denpyo = new KessaiDenpyo();
		private Prg002Form prg002Form;
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SitenMst sitenMst = new SitenMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();
		private KikanDat kikanDat = new KikanDat();
		private TORISAKIREC torisakiRec = new TORISAKIREC();
		/// <summary>
		/// Date handed to Clear/Load for new vouchers; after each save outside edit mode it takes
		/// the saved voucher's date, so a run of new entries keeps the last date.
		/// </summary>
		private DateTime newhzk = DateTime.Today;
		/// <summary>
		/// Customer code of the last saved voucher, put back when Enter is pressed on an empty code
		/// box.
		/// </summary>
		private string prevtcd = "";
		private Font drawFont;
		/// <summary>
		/// int.MaxValue means "not calculated"; CellValueNeeded shows blank footer values while
		/// seikyu or misyu holds it.
		/// </summary>
		private int seikyu = int.MaxValue;
		private int misyu = int.MaxValue;
		/// <summary>
		/// Set from HanbaiModifiable when a voucher loads; UpdateRecord refuses to save changes
		/// when it is false.
		/// </summary>
		private bool enableModify = true;
		private bool meisaiModified = false;
		/// <summary>
		/// Re-entrancy guard. CalcSeikyu returns at once while it is true, which keeps the date and
		/// customer handlers fired during SetDialogData from starting a query.
		/// </summary>
		private bool busy = false;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// イニシャライズします
		/// </summary>
		/// <param name="tskkbn"></param>
		public KessaiDialog(byte tskkbn)
		{
			// Controls must exist before the code below reads their positions and sizes.
			InitializeComponent();

			this.tskkbn = tskkbn;
			this.Text = MyApplication.GetDenpyoName(tskkbn, trdkbn);

			// The customer code box takes its IME mode from the per-kind setting.
			tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];
			torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);

			sitenLabel.Visible = (CompanySetting.kden[tskkbn].stninp == 1);
			stncodTextBox.Visible = (CompanySetting.kden[tskkbn].stninp == 1);
			stnnamTextBox.Visible = (CompanySetting.kden[tskkbn].stninp == 1);

			// The info label is shown when at least one of the address, phone, remarks or
			// closing-day display switches equals 1.
			torisakiInfoLabel.Visible = (CompanySetting.kden[tskkbn].adrdsp == 1 || CompanySetting.kden[tskkbn].teldsp == 1 || CompanySetting.kden[tskkbn].tbkdsp == 1 || CompanySetting.kden[tskkbn].simdsp == 1);
			hizukeLabel.Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "日";

			// With no customer info shown, the gap it leaves is closed. With the designer sizes,
			// hizukeLabel.Top 94 minus tskcodTextBox.Bottom 74 minus 4 gives 16, so every control
			// whose top lies below the info label and no lower than the grid moves up 16 pixels;
			// the grid itself moves too.
			if (CompanySetting.kden[tskkbn].adrdsp != 1 && CompanySetting.kden[tskkbn].teldsp != 1 && CompanySetting.kden[tskkbn].tbkdsp != 1 && CompanySetting.kden[tskkbn].simdsp != 1)
			{
				int deltaHeight = hizukeLabel.Top - tskcodTextBox.Bottom - 4;
				foreach (Control ctl in this.Controls)
				{
					if (ctl.Top > torisakiInfoLabel.Bottom && ctl.Top <= meisaiGrid.Top)
					{
						ctl.Top = ctl.Top - deltaHeight;
					}
				}
			}

			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11.0f, GraphicsUnit.Point));

			Graphics g = meisaiGrid.CreateGraphics();

			// Measuring "MM" minus "M" gives the advance width of one character without the
			// padding MeasureString adds; the grid's column unit is that width.
			int colWid = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
			// The row height is 1.4 times the character height; for example, a height of 15 gives
			// 21 by integer division.
			int rowHgt = (int)g.MeasureString("M", drawFont).Height * 14 / 10;

			bool altinp = (CompanySetting.kden[tskkbn].altinp == 1);
			bool tekinp = (CompanySetting.kden[tskkbn].tekinp == 1);
			bool tnoinp = (CompanySetting.kden[tskkbn].tnoinp == 1);
			bool kjtinp = (CompanySetting.kden[tskkbn].kjtinp == 1);
			bool seidsp = (CompanySetting.kden[tskkbn].seidsp != 0);
			string kesnam = MyApplication.GetKessaiKindName(tskkbn) + "科目";
			string kingnm = MyApplication.GetKessaiKindName(tskkbn) + "金額";

			// The header titles and data fields are added in the same column order, so the data
			// field indexes are 0 code, 1 name, 2 sub-code, 3 sub-name, 4 摘要, 5 number, 6 due date
			// and 7 amount. The handlers' switch statements depend on this order.
			meisaiGrid.Initialize(colWid, rowHgt);
			meisaiGrid.AddHeaderNameField("№", true, "H", 0, 0, 4, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "№", 0.5, 0, 3, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);

			meisaiGrid.AddHeaderField("決済科目", true, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, kesnam, 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("補助科目", altinp, "H", 0, 0, 23, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "補助科目", 0.5, 0, 22, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("摘要", tekinp, "H", 0, 0, 25, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "摘要", 0.5, 0, 24, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("証憑番号", tnoinp, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "証憑番号", 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("手形期日", kjtinp, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "手形期日", 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddHeaderField("決済額", true, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, kingnm, 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);

			meisaiGrid.AddDataNameField("№", true, "H", 0, 0, 4, 2, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, Type.GetType("System.Int32"), 0, 1, 4, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);

			meisaiGrid.AddDataField("科目コード", true, "H", 0, 0, 2, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.Byte"), 0, 1, 2, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, false, InputType.HalfNumeric, 1, 0, "#", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("決済科目名", true, "H", 0, 0, 11, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.String"), 0, 1, 11, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.None, 10, 0, "", ImeMode.NoControl, 0);

			meisaiGrid.AddDataField("補助コード", altinp, "H", 0, 0, 2, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.Byte"), 0, 1, 2, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, false, InputType.HalfNumeric, 1, 0, "#", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("補助科目名", altinp, "H", 0, 0, 21, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.String"), 0, 1, 21, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.None, 20, 0, "", ImeMode.NoControl, 0);

			meisaiGrid.AddDataField("摘要", tekinp, "H", 0, 0, 25, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.String"), 0, 1, 25, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.HalfAndFullKana, 24, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("証憑番号", tnoinp, "H", 0, 0, 9, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.Int32"), 0, 1, 9, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.HalfNumeric, 8, 0, "########", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("手形期日", kjtinp, "H", 0, 0, 9, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.String"), 0, 1, 9, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Date, 0, 0, "yy/MM/dd", ImeMode.NoControl, 0);
			meisaiGrid.AddDataField("決済額", true, "H", 0, 0, 13, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.Int32"), 0, 1, 13, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.HalfNumeric, 12, 0, "##,###,##0; ##,###,##0; #", ImeMode.NoControl, 0);

			// Layout has to be computed here so that FrameUnitRect of the amount field (index 7)
			// is valid on the next line.
			meisaiGrid.RecalcLayout();
			// x is one amount-column width to the left of the amount column's left edge; each
			// footer title is placed at that offset.
			double x = meisaiGrid.DataFields[7].FrameUnitRect.Left - meisaiGrid.DataFields[7].FrameUnitRect.Width;
			// The footer fields are added as title/value pairs, so the value fields sit at odd
			// indexes 1, 3, 5 and 7. These are the indexes CellValueNeeded fills and RedrawTotal
			// repaints.
			meisaiGrid.AddFooterField("入金計", true, "", x, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "入金計", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddFooterField("入金計", true, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.Int32"), 0, 0, 13, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 13, 0, "##,###,###", ImeMode.NoControl, 0);

			meisaiGrid.AddFooterField("請求額", seidsp, "", x, 1, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "請求額", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddFooterField("請求額", seidsp, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.String"), 0, 0, 13, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 13, 0, "", ImeMode.NoControl, 0);

			meisaiGrid.AddFooterField("差引残高", seidsp, "", x, 2, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "差引残高", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddFooterField("差引残高", seidsp, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.String"), 0, 0, 13, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 13, 0, "", ImeMode.NoControl, 0);

			// The row offset 3.1 leaves a small gap above this last footer row.
			meisaiGrid.AddFooterField("未収残高", seidsp, "", x, 3.1, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "未収残高", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.None, 0, 0, "", ImeMode.NoControl, 0);
			meisaiGrid.AddFooterField("未収残高", seidsp, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, Type.GetType("System.String"), 0, 0, 13, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 13, 0, "", ImeMode.NoControl, 0);

			meisaiGrid.RecalcLayout();

			// Vertical space kept below the grid: the group box height plus 24 when the
			// source-voucher box is used, otherwise 38.
			int tatesa = (CompanySetting.kden[tskkbn].hdninp == 1) ? (hasseiDenpyoGroupBox.Height + 24) : 38;
			meisaiGrid.AdjustWindowSize(0, (CompanySetting.kden[tskkbn].hdninp == 1) ? 4 : 6, true, true);
			int yokodx = ClientSize.Width - inpnumLabel.Right;
			ClientSize = new Size(meisaiGrid.Right + yokodx, meisaiGrid.Bottom + tatesa);
			// Repeated after ClientSize changes, since the first call ran against the old form
			// size.
			meisaiGrid.AdjustWindowSize(0, (CompanySetting.kden[tskkbn].hdninp == 1) ? 4 : 6, true, true);

			// The form width is the widest of the header row (branch label plus the input-date and
			// number labels), the grid, and the remaining-amount label when the group box is
			// shown.
			int right = sitenLabel.Right +  inphzkLabel.Width + inpnumLabel.Width;
			if (meisaiGrid.Right > right)
			{
				right = meisaiGrid.Right;
			}
			if (CompanySetting.kden[tskkbn].hdninp == 1 && mikessaiLabel.Right > right)
			{
				right = mikessaiLabel.Right;
			}

			ClientSize = new Size(right + yokodx, meisaiGrid.Bottom + tatesa);
			meisaiGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			if (CompanySetting.kden[tskkbn].hdninp == 1)
			{
				hasseiDenpyoGroupBox.Visible = true;
				hasseiDenpyoGroupBox.Text = "対応する" + MyApplication.GetTradeName(tskkbn, 2) + "伝票";
				hashzkLabel.Text = MyApplication.GetTradeName(tskkbn, 2) + "日";
				hasseiLabel.Text = MyApplication.GetTradeName(tskkbn, 2) + "額";
				mikessaiLabel.Text = "未" + MyApplication.GetTradeName(tskkbn, trdkbn) + "額";

				if (mikessaiLabel.Right > right)
				{
					right = mikessaiLabel.Right;
				}

				// With the group box shown, the height is recomputed from the box itself plus 42,
				// replacing the tatesa-based height set above.
				ClientSize = new Size(right + yokodx, meisaiGrid.Bottom + hasseiDenpyoGroupBox.Height + 42);
			}

			enumSelectBox.Parent = meisaiGrid;

			// Printing is offered only when a print form is configured for this kind; the print
			// checkbox's default comes from denprt, and the settings checkbox follows it.
			if (CompanySetting.kesfrm[tskkbn] != String.Empty)
			{
				printCheckBox.Text = MyApplication.GetDenpyoName(tskkbn, trdkbn) + "印刷";
				printCheckBox.Checked = (CompanySetting.kden[tskkbn].denprt == 1);
				settingCheckBox.Enabled = printCheckBox.Checked;
			}
			else
			{
				printCheckBox.Visible = false;
				settingCheckBox.Visible = false;
			}
		}

		/// <summary>
		/// 編集モードを設定します
		/// </summary>
		public int EditMode
		{
			set
			{
				editMode = value;
			}
		}

		/// <summary>
		/// prg002formを設定します
		/// </summary>
		public Prg002Form Prg002Form
		{
			set
			{
				prg002Form = value;
			}
		}

		/// <summary>
		/// ダイアログへ表示するデータを設定します
		/// </summary>
		private void SetDialogData()
		{
			// Walks the list selection back until linnum is 0, so the dialog always starts from
			// the first line of a voucher even when a detail line was selected.
			do
			{
				if (prg002Form.SelectedRecord == null || prg002Form.SelectedRecord.linnum == 0)
				{
					break;
				}

				if (!prg002Form.MoveSelectedRecord(SetViewRecordMode.Previous))
				{
					break;
				}
			}
			while (true);

			bool hasPrevious = false;
			bool hasNext = false;
			HANBAIREC tmprec = null;

			// A clone is used so that navigation checks and loading do not change the list's own
			// record.
			if (prg002Form.SelectedRecord != null)
			{
				tmprec = (HANBAIREC)prg002Form.SelectedRecord.Clone();
				hasPrevious = prg002Form.HasPreviousRecord(tmprec);
				hasNext = prg002Form.HasNextRecord(tmprec);
			}
			else
			{
				// With nothing selected there is nothing to edit, so the dialog falls back to a
				// new voucher.
				editMode = 0;
			}

			if (editMode == 0)
			{
				tmprec = new HANBAIREC();
			}

			if (editMode == 0)
			{
				denpyo.Clear(tskkbn, DateTime.Today, UserSetting.WorkGroup, newhzk);
			}
			else
			{
				if (editMode == 3)
				{
					tmprec = MyApplication.ClipHanbaiRec;
				}

				// Load receives true for every mode except 1 (the existing record).
				denpyo.Load(tmprec, !(editMode == 1), tskkbn, DateTime.Today, UserSetting.WorkGroup, newhzk);
			}

			// The grid always needs at least one detail row to type into.
			if (denpyo.MeisaiCount == 0)
			{
				denpyo.MeisaiInsert(0);
			}

			denpyo.CalcTotal();

			// Totals from the previous voucher are discarded; they are rebuilt below only when
			// seidsp is 2, and otherwise stay blank.
			seikyu = int.MaxValue;
			misyu = int.MaxValue;
			// While busy is set, the ValueChanged event raised by setting the date picker below
			// does not start a CalcSeikyu query on half-filled data.
			busy = true;
			torisakiMst.GetRecord(torisakiRec, tskkbn, denpyo.HeaderRec.tskcod);
			inphzkTextBox.Text = denpyo.HeaderRec.inphzk.ToLongDateString();
			// Shows the group and input number; for example, grpnum 3 and inpnum 42 give
			// "03-0042".
			inpnumTextBox.Text = string.Format("{0:00}-{1:0000}", denpyo.HeaderRec.grpnum, denpyo.HeaderRec.inpnum);

			tskcodTextBox.Text = denpyo.HeaderRec.tskcod;
			tsknamTextBox.Text = torisakiRec.tsknam;
			stncodTextBox.Value = denpyo.HeaderRec.stncod;
			stnnamTextBox.Text = sitenMst.GetShortName(tskkbn, denpyo.HeaderRec.tskcod, denpyo.HeaderRec.stncod);

			/*** 顧客情報 ***/
			torisakiInfoLabel.Text = "";

			if (CompanySetting.kden[tskkbn].adrdsp == 1)
			{
				torisakiInfoLabel.Text += torisakiRec.adres1 + torisakiRec.adres2 + " ";
			}

			if (CompanySetting.kden[tskkbn].teldsp == 1 && torisakiRec.teleno != String.Empty)
			{
				torisakiInfoLabel.Text += "☎" + torisakiRec.teleno + " ";
			}

			if (CompanySetting.kden[tskkbn].tbkdsp == 1 && torisakiRec.biko != String.Empty)
			{
				torisakiInfoLabel.Text += torisakiRec.biko + " ";
			}

			if (CompanySetting.kden[tskkbn].simdsp == 1)
			{
				torisakiInfoLabel.Text += "(" + torisakiRec.simkbn.ToString() + ")";
			}

			hizukeDateTimePicker.Value = denpyo.HeaderRec.hizuke;
			denpnoTextBox.Value = denpyo.HeaderRec.denpno;

			// NullDate in jchhzk means the voucher has no linked source voucher; the group box
			// fields are blanked.
			if (denpyo.HeaderRec.jchhzk == MyApplication.NullDate)
			{
				hasinoTextBox.Text = "";
				hashzkTextBox.Text = "";
				hasdnoTextBox.Value = 0;
				hasseiTextBox.Text = "";
				mikessaiTextBox.Text = "";
			}
			else
			{
				HANBAIREC hanrec = new HANBAIREC();
				hanbaiDat.GetRecord(hanrec, tskkbn, 2, 0, denpyo.HeaderRec.jchhzk, denpyo.HeaderRec.hatkbn, denpyo.HeaderRec.jchuno, 0);
				// The link is shown as the yyMMdd input date, hatkbn modulo 100 in two digits, and
				// jchuno in four digits; for example, hatkbn 105 and jchuno 7 give "…-05-0007".
				hasinoTextBox.Text = string.Format("{0}-{1:00}-{2:0000}", MyApplication.GetDateString(denpyo.HeaderRec.jchhzk, "yyMMdd"), denpyo.HeaderRec.hatkbn % 100, denpyo.HeaderRec.jchuno);
				hashzkTextBox.Text = hanrec.hizuke.ToLongDateString();
				hasdnoTextBox.Value = hanrec.denpno;

				SowhMikessai(denpyo.HeaderRec.jchhzk, denpyo.HeaderRec.hatkbn, denpyo.HeaderRec.jchuno);
			}

			busy = false;

			// The row count must match the voucher before the grid asks for values through
			// CellValueNeeded.
			meisaiGrid.RowCount = denpyo.MeisaiCount;
			meisaiGrid.SetCurrentPosition(3, 0, 0);

			if (CompanySetting.kden[tskkbn].seidsp == 2)
			{
				CalcSeikyu();
			}

			meisaiGrid.Invalidate();

			// Checked after loading because modifiability depends on the loaded header.
			enableModify = MyApplication.HanbaiModifiable(denpyo.HeaderRec);

			moveFirstButton.Enabled = hasPrevious;
			movePreviousButton.Enabled = hasPrevious;
			moveNextButton.Enabled = hasNext;
			moveLastButton.Enabled = hasNext;
			deleteButton.Enabled = (editMode == 1);
			SetSaveButtonEnabled();
			tskcodTextBox.Focus();
			// Cleared last, because filling the grid and controls above must not count as a user
			// edit.
			meisaiModified = false;
		}

		/// <summary>
		/// 表示中のレコードセットを更新します
		/// </summary>
		/// <param name="confirm">ユーザの確認を求めるかを設定</param>
		/// <returns></returns>
		private bool UpdateRecord(bool confirm)
		{
			// Commits the cell being edited into the voucher first; if the grid rejects the value,
			// the caller's action stops.
			if (!meisaiGrid.EndEdit())
			{
				return (false);
			}

			if (!enableModify && meisaiModified)
			{
				ApplicationMessage.ShowErrorMessage("この伝票は変更できません");
				return (false);
			}

			// TrimEnd with an empty array removes trailing white space.
			denpyo.HeaderRec.tskcod = tskcodTextBox.Text.TrimEnd(new char[] { });
			denpyo.HeaderRec.stncod = (short)stncodTextBox.Value;
			denpyo.HeaderRec.hizuke = hizukeDateTimePicker.Value.Date;
			denpyo.HeaderRec.denpno = (int)denpnoTextBox.Value;

			// Nothing changed, so there is nothing to save, and the caller may go on.
			if (!denpyo.IsHeaderModified() && !meisaiModified)
			{
				return (true);
			}

			// Checked again with the header just copied from the controls, so a new date or
			// customer that makes the voucher unmodifiable is also refused.
			if (!enableModify || !MyApplication.HanbaiModifiable(denpyo.HeaderRec))
			{
				ApplicationMessage.ShowErrorMessage("この伝票は変更できません");
				return (false);
			}

			if (confirm)
			{
				// Cancel returns false and the caller stays on this voucher; No returns true, so
				// the caller goes on and the edits are dropped; Yes falls through to save.
				DialogResult result = ApplicationMessage.ConfirmExecution("この伝票の変更を保存しますか？", MessageBoxButtons.YesNoCancel);

				if (result == DialogResult.Cancel)
				{
					return (false);
				}
				else if (result == DialogResult.No)
				{
					return (true);
				}
			}

			if (!denpyo.Save())
			{
				return (false);
			}

			// linnum 0 is the voucher's first line, which the list is then updated with.
			denpyo.HeaderRec.linnum = 0;
			prg002Form.UpdateList(denpyo.HeaderRec);

			if (editMode != 1)
			{
				newhzk = denpyo.HeaderRec.hizuke;
			}

			prevtcd = denpyo.HeaderRec.tskcod;
			return (true);
		}

		private void KessaiDenpyoDialog_Load(object sender, EventArgs e)
		{
			SetDialogData();
		}

		/// <summary>
		/// フォーム上でキーが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void KessaiDenpyoDialog_KeyDown(object sender, KeyEventArgs e)
		{
			// The grid handles its own keys; only the other controls use the Enter and arrow
			// behaviour below.
			if (this.ActiveControl == meisaiGrid || this.ActiveControl.Parent == meisaiGrid)
			{
				return;
			}

			if (e.KeyCode == Keys.Return)
			{
				// Enter on an empty customer code repeats the code of the last saved voucher.
				if (tskcodTextBox.Focused && tskcodTextBox.Text == String.Empty)
				{
					tskcodTextBox.Text = prevtcd;
				}

				// Enter moves focus forward, and Shift+Enter moves it backward.
				bool forwards = !(e.Modifiers == Keys.Shift);
				this.SelectNextControl(this.ActiveControl, forwards, true, true, true);
				e.Handled = true;
				return;
			}

			if (e.KeyCode == Keys.Left)
			{
				this.SelectNextControl(this.ActiveControl, false, true, true, true);
				e.Handled = true;
				return;
			}

			// End opens the same picker as a double-click on the customer or branch code.
			if (e.KeyCode == Keys.End)
			{
				if (tskcodTextBox.Focused)
				{
					tskcodTextBox_DoubleClick(this, EventArgs.Empty);
					e.Handled = true;
					return;
				}

				if (stncodTextBox.Focused)
				{
					stncodTextBox_DoubleClick(this, EventArgs.Empty);
					e.Handled = true;
					return;
				}
			}
		}

		/// <summary>
		/// フォーム上でキーが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void KessaiDenpyoDialog_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The Enter key's character is swallowed after KeyDown has already moved the focus.
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
			}
		}

		private void moveFirstButton_Click(object sender, EventArgs e)
		{
			// Each move first runs UpdateRecord with a prompt; Cancel or a failed save leaves the
			// dialog where it is.
			if (!UpdateRecord(true))
			{
				return;
			}

			if (!prg002Form.MoveSelectedRecord(SetViewRecordMode.First))
			{
				return;
			}

			editMode = 1;
			SetDialogData();
		}

		private void movePreviousButton_Click(object sender, EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}

			// The list holds one entry per detail line, so the selection steps back until it
			// reaches a voucher's first line (linnum 0).
			do
			{
				if (!prg002Form.MoveSelectedRecord(SetViewRecordMode.Previous))
				{
					return;
				}
			}
			while (prg002Form.SelectedRecord.linnum != 0);

			editMode = 1;
			SetDialogData();
		}

		private void moveNextButton_Click(object sender, EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}

			do
			{
				if (!prg002Form.MoveSelectedRecord(SetViewRecordMode.Next))
				{
					return;
				}
			}
			while (prg002Form.SelectedRecord.linnum != 0);

			editMode = 1;
			SetDialogData();
		}

		private void moveLastButton_Click(object sender, EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}

			// After jumping to the last entry, the selection steps back to that voucher's first
			// line.
			if (!prg002Form.MoveSelectedRecord(SetViewRecordMode.Last))
			{
				return;
			}
			do
			{
				if (prg002Form.SelectedRecord.linnum == 0)
				{
					break;
				}

				if (!prg002Form.MoveSelectedRecord(SetViewRecordMode.Previous))
				{
					return;
				}
			}
			while (true);

			editMode = 1;
			SetDialogData();
		}

		private void addNewButton_Click(object sender, EventArgs e)
		{
			if (!UpdateRecord(true))
			{
				return;
			}

			editMode = 0;
			SetDialogData();
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			// Pending cell edits are committed before deleting; after a successful delete, the
			// dialog opens a blank voucher.
			if (!meisaiGrid.EndEdit())
			{
				return;
			}

			if (prg002Form.DeleteDenpyo(denpyo.HeaderRec))
			{
				editMode = 0;
				SetDialogData();
			}
		}

		private void motchoButton_Click(object sender, EventArgs e)
		{
			((MainForm)prg002Form.Parent.Parent).ShowMotcho(tskkbn, tskcodTextBox.Text.Trim());
		}

		/// <summary>
		/// 登録ボタンがクリックされた時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void saveButton_Click(object sender, EventArgs e)
		{
			// Saves without a prompt; a refused or failed save keeps the voucher on screen.
			if (!UpdateRecord(false))
			{
				return;
			}

			// Prints the voucher just saved when a form is configured and printing is ticked;
			// settingCheckBox is passed to the printer as its third argument.
			if (CompanySetting.kesfrm[tskkbn] != String.Empty && printCheckBox.Checked)
			{
				KessaiDenpyoPrint kesden = new KessaiDenpyoPrint();
				kesden.Print(denpyo, CompanySetting.kesfrm[tskkbn], settingCheckBox.Checked);
			}

			// After saving, a new voucher is started; newhzk carries the saved date into it.
			editMode = 0;
			SetDialogData();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			// closeButton's DialogResult is Cancel by default; resetting it to None keeps the
			// dialog open when UpdateRecord refuses or the user cancels.
			if (!UpdateRecord(true))
			{
				DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// 取引先コードからフォーカスが外れた時にチェックされる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tskcodTextBox_Leave(object sender, EventArgs e)
		{
			string tskcod = tskcodTextBox.Text.TrimEnd(new char[] { });

			// An unchanged code returns early, so leaving the box again does not reset the branch.
			if (tskcod == denpyo.HeaderRec.tskcod)
			{
				return;
			}

			// An empty code is accepted without a matching record; an unknown non-empty code is
			// cleared in both the controls and the header, and focus goes back to the box.
			if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod) && tskcod != String.Empty)
			{
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "コードは登録されていません");
				tskcodTextBox.Text = "";
				tsknamTextBox.Text = "";
				stncodTextBox.Value = 0;
				stnnamTextBox.Text = "";
				torisakiInfoLabel.Text = "";
				tskcodTextBox.Focus();

				denpyo.HeaderRec.tskcod = "";
				denpyo.HeaderRec.stncod = 0;
				return;
			}

			tsknamTextBox.Text = torisakiRec.tsknam;
			// The branch is reset on every customer change, because branch lookups are keyed by
			// customer code.
			stncodTextBox.Value = 0;
			stnnamTextBox.Text = "";
			torisakiInfoLabel.Text = "";

			/*** 顧客情報 ***/
			if (CompanySetting.kden[tskkbn].adrdsp == 1)
			{
				torisakiInfoLabel.Text += torisakiRec.adres1 + torisakiRec.adres2 + " ";
			}

			if (CompanySetting.kden[tskkbn].teldsp == 1 && torisakiRec.teleno != String.Empty)
			{
				torisakiInfoLabel.Text += "☎" + torisakiRec.teleno + " ";
			}

			if (CompanySetting.kden[tskkbn].tbkdsp == 1 && torisakiRec.biko != String.Empty)
			{
				torisakiInfoLabel.Text += torisakiRec.biko + " ";
			}

			if (CompanySetting.kden[tskkbn].simdsp == 1)
			{
				torisakiInfoLabel.Text += "(" + torisakiRec.simkbn.ToString() + ")";
			}

			denpyo.HeaderRec.tskcod = tskcod;
			denpyo.HeaderRec.stncod = 0;
			SetSaveButtonEnabled();

			// With seidsp 2, the billing footer depends on the customer, so it is recalculated and
			// repainted.
			if (CompanySetting.kden[tskkbn].seidsp == 2)
			{
				CalcSeikyu();
				RedrawTotal();
			}
		}

		private void tskcodTextBox_DoubleClick(object sender, EventArgs e)
		{
			TorisakiForm dlg = new TorisakiForm(tskkbn, true);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				tskcodTextBox.Focus();
				tskcodTextBox.Text = dlg.SelectedRecord.tskcod;
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
			}
		}

		/// <summary>
		/// 支店コードからフォーカスが外れた時にチェックされる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void stncodTextBox_Leave(object sender, EventArgs e)
		{
			// Branch 0 is always accepted; any other code must exist under the header's current
			// customer.
			short stncod = (short)stncodTextBox.Value;

			if (stncod == denpyo.HeaderRec.stncod)
			{
				return;
			}

			SITENREC record = new SITENREC();

			if (!sitenMst.GetRecord(record, tskkbn, denpyo.HeaderRec.tskcod, stncod) && stncod != 0)
			{
				ApplicationMessage.ShowErrorMessage("この支店コードは登録されていません");
				stncodTextBox.Value = 0;
				stnnamTextBox.Text = "";
				stncodTextBox.Focus();
				denpyo.HeaderRec.stncod = 0;
				return;
			}

			stnnamTextBox.Text = record.stnnam;
			denpyo.HeaderRec.stncod = stncod;
		}

		private void stncodTextBox_DoubleClick(object sender, EventArgs e)
		{
			SitenSelectDialog dlg = new SitenSelectDialog(tskkbn, denpyo.HeaderRec.tskcod);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				stncodTextBox.Focus();
				stncodTextBox.Value = dlg.SelectedRecord.stncod;
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
			}
		}

		private void hizukeDateTimePicker_CloseUp(object sender, EventArgs e)
		{
			hizukeDateTimePicker.Focus();

			// After a date is picked, a Right-arrow key is sent to the picker unless the value is
			// NullDate.
			if (hizukeDateTimePicker.Value != MyApplication.NullDate)
			{
				SendKeys.Send("{Right}");
			}
		}

		private void hizukeDateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			// Keeps the header date in step with the picker, so the save-button state and the
			// billing cutoff use the new date.
			denpyo.HeaderRec.hizuke = hizukeDateTimePicker.Value.Date;
			SetSaveButtonEnabled();

			if (CompanySetting.kden[tskkbn].seidsp == 2)
			{
				CalcSeikyu();
				RedrawTotal();
			}
		}

		/// <summary>
		/// 対応する売上伝票ボタンがクリックされた時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void hasinoButton_Click(object sender, EventArgs e)
		{
			// In edit mode the current header is passed to the list; for a new voucher null is
			// passed.
			MikessaiList dlg = new MikessaiList(tskkbn, tskcodTextBox.Text.Trim(), (editMode == 1) ? denpyo.HeaderRec : null);
			
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				MikessaiList.SYUKEIREC shukei = dlg.SelectedRecord;

				// Compares the source voucher's outstanding amount with this voucher's total. For
				// example, kingak 10000 and kesgak 4000 leave 6000; a total of 7000 asks the "too
				// much" question, and anything other than Yes abandons the link.
				if ((shukei.kingak - shukei.kesgak) != denpyo.Goukei)
				{
					if (ApplicationMessage.ConfirmExecution(string.Format("入金額が{0}。いいですか？", ((shukei.kingak - shukei.kesgak) < denpyo.Goukei) ? "多過ぎます" : "少ないです"), MessageBoxButtons.YesNo) != DialogResult.Yes)
					{
						return;
					}
				}

				hasinoTextBox.Text = string.Format("{0}-{1:00}-{2:0000}", MyApplication.GetDateString(shukei.inphzk, "yyMMdd"), shukei.grpnum % 100, shukei.inpnum);
				hashzkTextBox.Text = shukei.hizuke.ToLongDateString();
				hasdnoTextBox.Value = shukei.denpno;
				hasseiTextBox.Text = shukei.kingak.ToString("###,###,##0");
				mikessaiTextBox.Text = (shukei.kingak - shukei.kesgak).ToString("###,###,##0");

				// The link is stored as the source's input date, group and input number;
				// SetDialogData reads these three fields to show it again.
				denpyo.HeaderRec.jchhzk = shukei.inphzk;
				denpyo.HeaderRec.hatkbn = shukei.grpnum;
				denpyo.HeaderRec.jchuno = shukei.inpnum;
			}
		}

		/// <summary>
		/// 対応する売上伝票テキストボックスでキーが押された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void hasinoTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete removes the link only when one exists and the user confirms.
			if (e.KeyCode != Keys.Delete || denpyo.HeaderRec.jchhzk == MyApplication.NullDate)
			{
				return;
			}

			if (ApplicationMessage.ConfirmExecution(MyApplication.GetTradeName(tskkbn, 2) + "伝票との対応を取消しますか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			denpyo.HeaderRec.jchhzk = MyApplication.NullDate;
			denpyo.HeaderRec.hatkbn = 0;
			denpyo.HeaderRec.jchuno = 0;
			hasinoTextBox.Text = "";
			hashzkTextBox.Text = "";
			hasdnoTextBox.Value = 0;
		}

		private void printCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			settingCheckBox.Enabled = printCheckBox.Checked;
		}

		private void meisaiGrid_CellValueNeeded(System.Object sender, FenviVan.HyperGridEventArgs e)
		{
			// Row headers show 1-based line numbers.
			if (e.PaneKind == Pane.RowNameHeader)
			{
				e.Value = e.RowIndex + 1;
				return;
			}

			if (e.PaneKind == Pane.Data)
			{
				HANBAIREC record = denpyo.MeisaiRecList[e.RowIndex];

				switch (e.FieldIndex)
				{
					case 0:	// 科目コード
						e.Value = record.nkncod;
						break;
					case 1:	// 科目
						// Code 0 means an empty line and shows no name; codes 1 and up index the
						// name arrays from 0.
						e.Value = record.nkncod == 0 ? "" : CompanySetting.kamoku[record.nkncod - 1];
						break;
					case 2:	// 補助科目コード
						e.Value = record.bnkcod;
						break;
					case 3:	// 補助科目
						e.Value = record.bnkcod == 0 ? "" : CompanySetting.bnknam[record.bnkcod - 1];
						break;
					case 4:	// 摘要
						e.Value = record.shnnam;
						break;
					case 5:	// 証憑番号
						e.Value = record.bango;
						break;
					case 6:	// 手形期日
						e.Value = record.kijitu;
						break;
					case 7:	// 金額
						e.Value = record.kingak;
						break;
				}
			}

			// Footer values: 1 is the voucher total, 3 the billed amount, 5 billed minus total,
			// and 7 misyu minus total; 3, 5 and 7 are blank while their source holds int.MaxValue.
			if (e.PaneKind == Pane.Footer)
			{
				switch (e.FieldIndex)
				{
					case 1:
						e.Value = denpyo.Goukei;
						break;
					case 3:
						e.Value = seikyu != int.MaxValue ? seikyu.ToString("###,###,##0") : "";
						break;
					case 5:
						e.Value = seikyu != int.MaxValue ? (seikyu - denpyo.Goukei).ToString("###,###,##0") : "";
						break;
					case 7:
						e.Value = misyu != int.MaxValue ? (misyu - denpyo.Goukei).ToString("###,###,##0") : "";
						break;
				}
			}
		}

		private void meisaiGrid_CellValidating(System.Object sender, FenviVan.HyperGridEventArgs e)
		{
			if (e.PaneKind == Pane.Data)
			{
				switch (e.FieldIndex)
				{
					case 0:	// 科目コード
						// The grid hands numeric input over as a decimal, which is why it is
						// unboxed to decimal before the narrowing cast.
						byte nkncod = (byte)(decimal)e.Value;
						// 0 clears the code and is always allowed; other codes must be from 1 to 8
						// with a non-empty name, otherwise the edit is cancelled.
						if (nkncod == 0)
						{
							return;
						}

						if (nkncod < 1 || nkncod > 8 || CompanySetting.kamoku[nkncod - 1] == String.Empty)
						{
							ApplicationMessage.ShowErrorMessage("この決済科目コードは登録されていません");
							e.Cancel = true;
						}
						break;
					case 2:	// 補助科目コード
						byte bnkcod = (byte)(decimal)e.Value;
						if (bnkcod == 0)
						{
							return;
						}

						if (bnkcod < 1 || bnkcod > 8 || CompanySetting.bnknam[bnkcod - 1] == String.Empty)
						{
							ApplicationMessage.ShowErrorMessage("この補助科目コードは登録されていません");
							e.Cancel = true;
						}
						break;
				}
			}
		}

		private void meisaiGrid_CellValueChanged(System.Object sender, FenviVan.HyperGridEventArgs e)
		{
			if (e.PaneKind == Pane.Data)
			{
				HANBAIREC record = denpyo.MeisaiRecList[e.RowIndex];

				switch (e.FieldIndex)
				{
					case 0:	// 科目コード
						// Changing the 科目 code resets the whole line, so the other fields of the
						// line start empty, and the row is repainted.
						record.Clear();
						record.nkncod = (byte)(decimal)e.Value;
						meisaiGrid.RedrawRow(e.RowIndex);
						break;
					case 2:	// 補助科目コード
						record.bnkcod = (byte)(decimal)e.Value;
						break;
					case 4:	// 摘要
						record.shnnam = ((string)e.Value).TrimEnd(new char[] { });
						break;
					case 5:	// 証憑番号
						record.bango = (int)(decimal)e.Value;
						break;
					case 6:	// 手形期日
						record.kijitu = (DateTime)e.Value;
						break;
					case 7:	// 金額
						record.kingak = (int)(decimal)e.Value;
						break;
				}

				// The total is recalculated after any data change, and the footer is repainted to
				// show it.
				denpyo.CalcTotal();
				RedrawTotal();
			}

			// This is reached for changes in any pane, not only the data pane.
			meisaiModified = true;
			SetSaveButtonEnabled();
		}

		private void meisaiGrid_CellFunctionKeyDown(System.Object sender, FenviVan.HyperGridEventArgs e)
		{
			if (e.PaneKind != Pane.Data)
			{
				return;
			}

			// A right button on a cell opens the line menu instead of editing.
			if (e.KeyCode == Keys.RButton)
			{
				meisaiContextMenuStrip.Show(meisaiGrid, meisaiGrid.PointToClient(Cursor.Position));
				e.Cancel = true;
				return;
			}

			if (e.KeyCode == Keys.End || e.KeyCode == Keys.XButton2)
			{
				if (e.FieldIndex == 0)
				{
					ListSelectDialog dlg = new ListSelectDialog("決済科目の選択", CompanySetting.kamoku, (int)(decimal)e.Value);
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						e.Value = (decimal)dlg.SelectedID;
						// Replacing the key with Return makes the grid take the picked value as if
						// it had been typed and entered; dismissing the list cancels instead.
						e.KeyCode = Keys.Return;	// Requery
					}
					else
					{
						e.Cancel = true;
					}
				}

				if (e.FieldIndex == 2)
				{
					ListSelectDialog dlg = new ListSelectDialog("補助科目の選択", CompanySetting.bnknam, (int)(decimal)e.Value);
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						e.Value = (decimal)dlg.SelectedID;
						e.KeyCode = Keys.Return;	// Requery
					}
					else
					{
						e.Cancel = true;
					}
				}
			}
		}

		private void meisaiGrid_CellEntering(System.Object sender, FenviVan.HyperGridEventArgs e)
		{
			if (e.PaneKind != Pane.Data)
			{
				return;
			}

			HyperGridField field = meisaiGrid.DataFields[e.FieldIndex];
			HANBAIREC record = denpyo.MeisaiRecList[e.RowIndex];

			// The other fields of a line stay locked until its 科目 code is set.
			if (e.FieldIndex > 0 && record.nkncod == 0)
			{
				e.Cancel = true;
			}

			// The due-date field can be entered only when the line's code equals
			// CompanySetting.tgtcod.
			if (field.Notes == "手形期日" && record.nkncod != CompanySetting.tgtcod)
			{
				e.Cancel = true;
			}
		}

		private void meisaiGrid_NewRowNeeded(System.Object sender, FenviVan.HyperGridEventArgs e)
		{
			// No row is added while IsMeisaiEmpty(-1) is true, and none beyond linmax. For
			// example, with linmax 10 and 10 lines, NewRowNeeded does nothing.
			if (denpyo.IsMeisaiEmpty(-1))
			{
				return;
			}

			if (denpyo.MeisaiCount < CompanySetting.kden[tskkbn].linmax)
			{
				denpyo.MeisaiRecList.Add(new HANBAIREC());
				meisaiGrid.RowCount = denpyo.MeisaiCount;
			}
		}

		private void meisaiGrid_CellClick(object sender, HyperGridEventArgs e)
		{
			if (e.KeyCode == Keys.RButton)
			{
				meisaiContextMenuStrip.Show(meisaiGrid, meisaiGrid.PointToClient(Cursor.Position));
				return;
			}

			if (e.KeyCode == Keys.LButton && e.PaneKind == Pane.Footer)
			{
				if (e.FieldIndex == 2 || e.FieldIndex == 3)
				{
					CalcSeikyu();
					RedrawTotal();
				}
			}
		}

		private void meisaiContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			if (meisaiGrid.CurrentRowIndex == -1)
			{
				e.Cancel = true;
				return;
			}

			// Insert is disabled when the lines exceed linmax, when they equal linmax and
			// IsMeisaiEmpty(-1) is false, or when the cursor is on the last line while
			// IsMeisaiEmpty(-1) is true.
			if (denpyo.MeisaiCount > CompanySetting.kden[tskkbn].linmax || (denpyo.MeisaiCount == CompanySetting.kden[tskkbn].linmax && !denpyo.IsMeisaiEmpty(-1)) || (meisaiGrid.CurrentRowIndex == denpyo.MeisaiCount - 1 && denpyo.IsMeisaiEmpty(-1)))
			{
				insertLineMenuItem.Enabled = false;
			}
			else
			{
				insertLineMenuItem.Enabled = true;
			}

			if (meisaiGrid.CurrentRowIndex == denpyo.MeisaiCount - 1 && denpyo.IsMeisaiEmpty(-1))
			{
				deleteLineMenuItem.Enabled = false;
			}
			else
			{
				deleteLineMenuItem.Enabled = true;
			}

			// Copy needs a line above the current one.
			copyLineMenuItem.Enabled = (meisaiGrid.CurrentRowIndex > 0);
		}

		private void insertLineMenuItem_Click(object sender, EventArgs e)
		{
			if (!meisaiGrid.EndEdit())
			{
				return;
			}

			// At the limit, a line is removed from the end when IsMeisaiEmpty(-1) is true, to make
			// room. For example, with linmax 10 and 10 lines, the 10th is removed and the insert
			// brings the count back to 10.
			if (denpyo.MeisaiCount >= CompanySetting.kden[tskkbn].linmax && denpyo.IsMeisaiEmpty(-1))
			{
				denpyo.MeisaiRecList.RemoveAt(denpyo.MeisaiCount - 1);
			}

			if (denpyo.MeisaiCount >= CompanySetting.kden[tskkbn].linmax)
			{
				return;
			}

			denpyo.MeisaiRecList.Insert(meisaiGrid.CurrentRowIndex, new HANBAIREC());
			denpyo.CalcTotal();
			meisaiGrid.RowCount = denpyo.MeisaiCount;
			meisaiGrid.Invalidate();
			meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 2);
			meisaiGrid.BeginEdit();
		}

		private void deleteLineMenuItem_Click(object sender, EventArgs e)
		{
			if (meisaiGrid.CurrentRowIndex == denpyo.MeisaiCount - 1 && denpyo.IsMeisaiEmpty(-1))
			{
				return;
			}

			if (!meisaiGrid.EndEdit())
			{
				return;
			}

			// The last line is cleared rather than removed, so the grid keeps a line to type into.
			if (meisaiGrid.CurrentRowIndex == denpyo.MeisaiCount - 1)
			{
				denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex].Clear();
			}
			else
			{
				denpyo.MeisaiRecList.RemoveAt(meisaiGrid.CurrentRowIndex);
			}

			denpyo.CalcTotal();
			meisaiGrid.RowCount = denpyo.MeisaiCount;
			meisaiGrid.Invalidate();
			meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 2);
			meisaiGrid.BeginEdit();

			meisaiModified = true;
			SetSaveButtonEnabled();
		}

		private void copyLineMenuItem_Click(object sender, EventArgs e)
		{
			if (meisaiGrid.CurrentRowIndex == 0)
			{
				return;
			}

			if (!meisaiGrid.EndEdit())
			{
				return;
			}

			// The current line is replaced by a clone of the line above, so later edits to either
			// do not touch the other.
			denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex] = (HANBAIREC)denpyo.MeisaiRecList[meisaiGrid.CurrentRowIndex - 1].Clone();
			denpyo.CalcTotal();
			meisaiGrid.Invalidate();
			meisaiGrid.SetCurrentPosition(3, meisaiGrid.CurrentRowIndex, 2);
			meisaiGrid.BeginEdit();

			meisaiModified = true;
		}

		private bool CalcSeikyu()
		{
			if (busy)
			{
				return (false);
			}

			busy = true;

			// Closing day from the customer; values outside 1 to 31 are treated as 31.
			int shmday = torisakiRec.simkbn;
			if (shmday < 1 || shmday > 31)
			{
				shmday = 31;
			}

			DateTime date = denpyo.HeaderRec.hizuke;
			// The cutoff is the most recent closing day before the voucher date. For example, a
			// voucher dated the 10th with closing day 20 uses the 20th of the previous month,
			// while a voucher dated the 25th uses the 20th of its own month.
			if (date.Day <= shmday)
			{
				date = date.AddMonths(-1);
			}

			// The closing day is shrunk to fit the month; for example, 31 becomes 30 in a 30-day
			// month.
			while (shmday > DateTime.DaysInMonth(date.Year, date.Month))
			{
				shmday--;
			}

			date = new DateTime(date.Year, date.Month, shmday);
			string sqlText = string.Format("select * from Hanbai where tskkbn = {0} and tskcod = '{1}' and trdkbn >= 2 and trdkbn <= 4 and hizuke > '{2}' and keskbn = 0 and noukbn <> 2 and meikbn <= 4 and meikbn <> 2", tskkbn, (denpyo.HeaderRec.tskcod ?? "").Replace("'", "''"), torisakiRec.krdate.ToShortDateString());

			hanbaiDat.OpenSqlDataReader(sqlText);

			// Starts from the customer's balance zandak; the query takes records dated after
			// krdate.
			seikyu = torisakiRec.zandak;
			misyu = 0;
			if (hanbaiDat.SqlDataReaderHasRows)
			{
				ProgressDialog dlg = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(sqlText));
				dlg.UpperMessage = "請求額を計算中です...";
				dlg.CancelButtonEnabled = true;
				dlg.Start();
				HANBAIREC hanrec = new HANBAIREC();

				while (hanbaiDat.ReadSqlDataReader(hanrec))
				{
					int kingak = 0;
					// trdkbn 2 and 4 add their amount and 3 subtracts it; records up to the cutoff
					// go to seikyu and later ones to misyu.
					if (hanrec.trdkbn == 2 || hanrec.trdkbn == 4)
					{
						kingak = hanrec.kingak;
					}
					if (hanrec.trdkbn == 3)
					{
						kingak = -hanrec.kingak;
					}

					if (hanrec.hizuke <= date)
					{
						seikyu += kingak;
					}
					else
					{
						misyu += kingak;
					}

					dlg.Value++;

					// Cancelling resets both totals to the "not calculated" sentinel, so the
					// footer shows blanks.
					if (dlg.CancelButtonClicked)
					{
						dlg.Close();
						hanbaiDat.CloseSqlDataReader();
						seikyu = int.MaxValue;
						misyu = int.MaxValue;
						busy = false;
						return (false);
					}
				}

				dlg.Close();
			}

			// misyu becomes later movements plus seikyu plus the current total; for example, 5000,
			// 20000 and 3000 give 28000, and footer field 7 then shows 28000 minus the total.
			misyu += seikyu + denpyo.Goukei;
			hanbaiDat.CloseSqlDataReader();
			busy = false;
			return (true);
		}

		private void RedrawTotal()
		{
			// Repaints the four footer value cells (indexes 1, 3, 5, 7) after a total changes.
			meisaiGrid.RedrawCell(5, 0, 1);
			meisaiGrid.RedrawCell(5, 0, 3);
			meisaiGrid.RedrawCell(5, 0, 5);
			meisaiGrid.RedrawCell(5, 0, 7);
		}

		private void SowhMikessai(DateTime inphzk, byte grpnum, int inpnum)
		{
			int hasei = 0;
			// First sums the source voucher's lines into hasei.
			string sqlText = string.Format("select * from hanbai where tskkbn = {0} and trdkbn = 2 and trdtyp = 0 and inphzk = '{1}' and grpnum = {2} and inpnum = {3} and keskbn = 0 and noukbn <> 2 and meikbn <= 4 and meikbn <> 2", tskkbn, inphzk.ToShortDateString(), grpnum, inpnum);

			hanbaiDat.OpenSqlDataReader(sqlText);
			HANBAIREC record = new HANBAIREC();

			while (hanbaiDat.ReadSqlDataReader(record))
			{
				hasei += record.kingak;
			}

			hanbaiDat.CloseSqlDataReader();

			int sumnyu = 0;

			sqlText = string.Format("select * from hanbai where tskkbn = {0} and trdkbn = 3 and jchhzk = '{1}' and hatkbn = {2} and jchuno = {3}", tskkbn, inphzk.ToShortDateString(), grpnum, inpnum);

			// In edit mode this voucher's own lines are excluded, so the remaining amount shows
			// what is still open before this voucher. For example, a 10000 sale with 3000 paid by
			// other vouchers shows 7000.
			if (editMode == 1)
			{
				sqlText += string.Format(" and (inphzk <> '{0}' or grpnum <> {1} or inpnum <> {2})", denpyo.HeaderRec.inphzk.ToShortDateString(), denpyo.HeaderRec.grpnum, denpyo.HeaderRec.inpnum);
			}

			hanbaiDat.OpenSqlDataReader(sqlText);

			while (hanbaiDat.ReadSqlDataReader(record))
			{
				sumnyu += record.kingak;
			}

			hanbaiDat.CloseSqlDataReader();

			hasseiTextBox.Text = hasei.ToString("###,###,##0");
			mikessaiTextBox.Text = (hasei - sumnyu).ToString("###,###,##0");
		}

		private void SetSaveButtonEnabled()
		{
			// Saving needs a customer code, a date other than NullDate, and a voucher that is not
			// empty according to IsDenpyoEmpty.
			if (denpyo.HeaderRec.tskcod == String.Empty || denpyo.HeaderRec.hizuke == MyApplication.NullDate || denpyo.IsDenpyoEmpty())
			{
				saveButton.Enabled = false;
			}
			else
			{
				saveButton.Enabled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and wires the controls and event handlers; the constructor then adjusts
		/// visibility, captions and sizes from CompanySetting.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KessaiDialog));
			toolStrip = new System.Windows.Forms.ToolStrip();
			moveFirstButton = new System.Windows.Forms.ToolStripButton();
			movePreviousButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			moveNextButton = new System.Windows.Forms.ToolStripButton();
			moveLastButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			addNewButton = new System.Windows.Forms.ToolStripButton();
			deleteButton = new System.Windows.Forms.ToolStripButton();
			motchoButton = new System.Windows.Forms.ToolStripButton();
			closeButton = new System.Windows.Forms.Button();
			saveButton = new System.Windows.Forms.Button();
			hizukeDateTimePicker = new System.Windows.Forms.DateTimePicker();
			printCheckBox = new System.Windows.Forms.CheckBox();
			settingCheckBox = new System.Windows.Forms.CheckBox();
			meisaiContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
			insertLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deleteLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			copyLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			meisaiGrid = new FenviVan.HyperGrid();
			denpnoTextBox = new FenviVan.NumericTextBox();
			stncodTextBox = new FenviVan.NumericTextBox();
			stnnamTextBox = new FenviVan.MultiByteTextBox();
			inphzkTextBox = new FenviVan.MultiByteTextBox();
			tskcodTextBox = new FenviVan.MultiByteTextBox();
			tsknamTextBox = new FenviVan.MultiByteTextBox();
			inpnumTextBox = new System.Windows.Forms.TextBox();
			hasinoTextBox = new FenviVan.MultiByteTextBox();
			hasdnoTextBox = new FenviVan.NumericTextBox();
			hasinoButton = new System.Windows.Forms.Button();
			hashzkTextBox = new FenviVan.MultiByteTextBox();
			hasseiDenpyoGroupBox = new System.Windows.Forms.GroupBox();
			torisakiInfoLabel = new System.Windows.Forms.Label();
			hasseiTextBox = new System.Windows.Forms.TextBox();
			mikessaiTextBox = new System.Windows.Forms.TextBox();
			mikessaiLabel = new ThreeDLabel();
			hasseiLabel = new ThreeDLabel();
			hasinoLabel = new ThreeDLabel();
			hashzkLabel = new ThreeDLabel();
			hasdnoLabel = new ThreeDLabel();
			enumSelectBox = new EnumSelectBox();
			denpnoLabel = new ThreeDLabel();
			hizukeLabel = new ThreeDLabel();
			sitenLabel = new ThreeDLabel();
			inpnumLabel = new ThreeDLabel();
			inphzkLabel = new ThreeDLabel();
			torisakiLabel = new ThreeDLabel();
			toolStrip.SuspendLayout();
			meisaiContextMenuStrip.SuspendLayout();
			hasseiDenpyoGroupBox.SuspendLayout();
			SuspendLayout();
			toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { moveFirstButton, movePreviousButton, toolStripSeparator1, moveNextButton, moveLastButton, toolStripSeparator2, addNewButton, deleteButton, motchoButton });
			toolStrip.Location = new System.Drawing.Point(0, 0);
			toolStrip.Name = "toolStrip";
			toolStrip.Size = new System.Drawing.Size(778, 25);
			toolStrip.TabIndex = 0;
			toolStrip.Text = "toolStrip1";
			moveFirstButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			moveFirstButton.Image = (System.Drawing.Image)resources.GetObject("moveFirstButton.Image");
			moveFirstButton.Name = "moveFirstButton";
			moveFirstButton.RightToLeftAutoMirrorImage = true;
			moveFirstButton.Size = new System.Drawing.Size(23, 22);
			moveFirstButton.Text = "最初に移動";
			moveFirstButton.Click += new System.EventHandler(moveFirstButton_Click);
			movePreviousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			movePreviousButton.Image = (System.Drawing.Image)resources.GetObject("movePreviousButton.Image");
			movePreviousButton.Name = "movePreviousButton";
			movePreviousButton.RightToLeftAutoMirrorImage = true;
			movePreviousButton.Size = new System.Drawing.Size(23, 22);
			movePreviousButton.Text = "前に戻る";
			movePreviousButton.Click += new System.EventHandler(movePreviousButton_Click);
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			moveNextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			moveNextButton.Image = (System.Drawing.Image)resources.GetObject("moveNextButton.Image");
			moveNextButton.Name = "moveNextButton";
			moveNextButton.RightToLeftAutoMirrorImage = true;
			moveNextButton.Size = new System.Drawing.Size(23, 22);
			moveNextButton.Text = "次に移動";
			moveNextButton.Click += new System.EventHandler(moveNextButton_Click);
			moveLastButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			moveLastButton.Image = (System.Drawing.Image)resources.GetObject("moveLastButton.Image");
			moveLastButton.Name = "moveLastButton";
			moveLastButton.RightToLeftAutoMirrorImage = true;
			moveLastButton.Size = new System.Drawing.Size(23, 22);
			moveLastButton.Text = "最後に移動";
			moveLastButton.Click += new System.EventHandler(moveLastButton_Click);
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			addNewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			addNewButton.Image = (System.Drawing.Image)resources.GetObject("addNewButton.Image");
			addNewButton.Name = "addNewButton";
			addNewButton.RightToLeftAutoMirrorImage = true;
			addNewButton.Size = new System.Drawing.Size(23, 22);
			addNewButton.Text = "新規追加";
			addNewButton.Click += new System.EventHandler(addNewButton_Click);
			deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			deleteButton.Image = (System.Drawing.Image)resources.GetObject("deleteButton.Image");
			deleteButton.Name = "deleteButton";
			deleteButton.RightToLeftAutoMirrorImage = true;
			deleteButton.Size = new System.Drawing.Size(23, 22);
			deleteButton.Text = "削除";
			deleteButton.Click += new System.EventHandler(deleteButton_Click);
			motchoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			motchoButton.Image = (System.Drawing.Image)resources.GetObject("motchoButton.Image");
			motchoButton.Name = "motchoButton";
			motchoButton.RightToLeftAutoMirrorImage = true;
			motchoButton.Size = new System.Drawing.Size(23, 22);
			motchoButton.Text = "元帳表示";
			motchoButton.Click += new System.EventHandler(motchoButton_Click);
			closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			closeButton.Location = new System.Drawing.Point(701, 487);
			closeButton.Margin = new System.Windows.Forms.Padding(4);
			closeButton.Name = "closeButton";
			closeButton.Size = new System.Drawing.Size(72, 28);
			closeButton.TabIndex = 21;
			closeButton.Text = "閉じる";
			closeButton.UseVisualStyleBackColor = true;
			closeButton.Click += new System.EventHandler(closeButton_Click);
			saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			saveButton.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			saveButton.Location = new System.Drawing.Point(621, 487);
			saveButton.Margin = new System.Windows.Forms.Padding(4);
			saveButton.Name = "saveButton";
			saveButton.Size = new System.Drawing.Size(72, 28);
			saveButton.TabIndex = 20;
			saveButton.Text = "登録";
			saveButton.UseVisualStyleBackColor = true;
			saveButton.Click += new System.EventHandler(saveButton_Click);
			hizukeDateTimePicker.Location = new System.Drawing.Point(8, 114);
			hizukeDateTimePicker.Name = "hizukeDateTimePicker";
			hizukeDateTimePicker.Size = new System.Drawing.Size(146, 22);
			hizukeDateTimePicker.TabIndex = 13;
			hizukeDateTimePicker.CloseUp += new System.EventHandler(hizukeDateTimePicker_CloseUp);
			hizukeDateTimePicker.ValueChanged += new System.EventHandler(hizukeDateTimePicker_ValueChanged);
			printCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			printCheckBox.AutoSize = true;
			printCheckBox.Location = new System.Drawing.Point(10, 493);
			printCheckBox.Name = "printCheckBox";
			printCheckBox.Size = new System.Drawing.Size(116, 19);
			printCheckBox.TabIndex = 18;
			printCheckBox.Text = "入金伝票印刷";
			printCheckBox.UseVisualStyleBackColor = true;
			printCheckBox.CheckedChanged += new System.EventHandler(printCheckBox_CheckedChanged);
			settingCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			settingCheckBox.AutoSize = true;
			settingCheckBox.Location = new System.Drawing.Point(132, 493);
			settingCheckBox.Name = "settingCheckBox";
			settingCheckBox.Size = new System.Drawing.Size(86, 19);
			settingCheckBox.TabIndex = 19;
			settingCheckBox.Text = "印刷設定";
			settingCheckBox.UseVisualStyleBackColor = true;
			meisaiContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { insertLineMenuItem, deleteLineMenuItem, copyLineMenuItem });
			meisaiContextMenuStrip.Name = "meisaiContextMenuStrip";
			meisaiContextMenuStrip.Size = new System.Drawing.Size(143, 70);
			meisaiContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(meisaiContextMenuStrip_Opening);
			insertLineMenuItem.Name = "insertLineMenuItem";
			insertLineMenuItem.Size = new System.Drawing.Size(142, 22);
			insertLineMenuItem.Text = "行挿入";
			insertLineMenuItem.Click += new System.EventHandler(insertLineMenuItem_Click);
			deleteLineMenuItem.Name = "deleteLineMenuItem";
			deleteLineMenuItem.Size = new System.Drawing.Size(142, 22);
			deleteLineMenuItem.Text = "行削除";
			deleteLineMenuItem.Click += new System.EventHandler(deleteLineMenuItem_Click);
			copyLineMenuItem.Name = "copyLineMenuItem";
			copyLineMenuItem.Size = new System.Drawing.Size(142, 22);
			copyLineMenuItem.Text = "上の行をコピー";
			copyLineMenuItem.Click += new System.EventHandler(copyLineMenuItem_Click);
			meisaiGrid.DataPos = new System.Drawing.Point(0, 0);
			meisaiGrid.DataSize = new System.Drawing.Size(100, 100);
			meisaiGrid.DataUnitHeight = 15;
			meisaiGrid.DataUnitWidth = 100;
			meisaiGrid.FooterHeight = 0;
			meisaiGrid.HeaderHeight = 20;
			meisaiGrid.Location = new System.Drawing.Point(8, 140);
			meisaiGrid.Name = "meisaiGrid";
			meisaiGrid.NameWidth = 200;
			meisaiGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			meisaiGrid.SelectedColumnIndex = -1;
			meisaiGrid.SelectedColumnRecord = null;
			meisaiGrid.SelectedRowIndex = -1;
			meisaiGrid.SelectedRowRecord = null;
			meisaiGrid.Size = new System.Drawing.Size(717, 258);
			meisaiGrid.TabIndex = 16;
			meisaiGrid.Text = "hyperGrid1";
			meisaiGrid.CellValueNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(meisaiGrid_CellValueNeeded);
			meisaiGrid.CellFunctionKeyDown += new FenviVan.HyperGrid.HyperGridEventHandler(meisaiGrid_CellFunctionKeyDown);
			meisaiGrid.CellValidating += new FenviVan.HyperGrid.HyperGridEventHandler(meisaiGrid_CellValidating);
			meisaiGrid.CellValueChanged += new FenviVan.HyperGrid.HyperGridEventHandler(meisaiGrid_CellValueChanged);
			meisaiGrid.CellClick += new FenviVan.HyperGrid.HyperGridEventHandler(meisaiGrid_CellClick);
			meisaiGrid.CellEntering += new FenviVan.HyperGrid.HyperGridEventHandler(meisaiGrid_CellEntering);
			meisaiGrid.NewRowNeeded += new FenviVan.HyperGrid.HyperGridEventHandler(meisaiGrid_NewRowNeeded);
			denpnoTextBox.Format = "#########";
			denpnoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			denpnoTextBox.Location = new System.Drawing.Point(154, 114);
			denpnoTextBox.MaxLength = 9;
			denpnoTextBox.Name = "denpnoTextBox";
			denpnoTextBox.Sign = false;
			denpnoTextBox.Size = new System.Drawing.Size(80, 22);
			denpnoTextBox.TabIndex = 15;
			denpnoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			denpnoTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			stncodTextBox.Format = "####";
			stncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			stncodTextBox.Location = new System.Drawing.Point(407, 52);
			stncodTextBox.MaxLength = 4;
			stncodTextBox.Name = "stncodTextBox";
			stncodTextBox.Sign = false;
			stncodTextBox.Size = new System.Drawing.Size(48, 22);
			stncodTextBox.TabIndex = 5;
			stncodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			stncodTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			stncodTextBox.DoubleClick += new System.EventHandler(stncodTextBox_DoubleClick);
			stncodTextBox.Leave += new System.EventHandler(stncodTextBox_Leave);
			stnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			stnnamTextBox.Location = new System.Drawing.Point(455, 52);
			stnnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			stnnamTextBox.Name = "stnnamTextBox";
			stnnamTextBox.ReadOnly = true;
			stnnamTextBox.Size = new System.Drawing.Size(72, 22);
			stnnamTextBox.TabIndex = 6;
			stnnamTextBox.TabStop = false;
			inphzkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			inphzkTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			inphzkTextBox.Location = new System.Drawing.Point(593, 52);
			inphzkTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			inphzkTextBox.Name = "inphzkTextBox";
			inphzkTextBox.ReadOnly = true;
			inphzkTextBox.Size = new System.Drawing.Size(116, 22);
			inphzkTextBox.TabIndex = 8;
			inphzkTextBox.TabStop = false;
			inphzkTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			tskcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			tskcodTextBox.Location = new System.Drawing.Point(8, 52);
			tskcodTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			tskcodTextBox.MaxLength = 8;
			tskcodTextBox.Name = "tskcodTextBox";
			tskcodTextBox.Size = new System.Drawing.Size(71, 22);
			tskcodTextBox.TabIndex = 2;
			tskcodTextBox.DoubleClick += new System.EventHandler(tskcodTextBox_DoubleClick);
			tskcodTextBox.Leave += new System.EventHandler(tskcodTextBox_Leave);
			tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			tsknamTextBox.Location = new System.Drawing.Point(79, 52);
			tsknamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			tsknamTextBox.Name = "tsknamTextBox";
			tsknamTextBox.ReadOnly = true;
			tsknamTextBox.Size = new System.Drawing.Size(328, 22);
			tsknamTextBox.TabIndex = 3;
			tsknamTextBox.TabStop = false;
			inpnumTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			inpnumTextBox.Location = new System.Drawing.Point(709, 52);
			inpnumTextBox.Name = "inpnumTextBox";
			inpnumTextBox.ReadOnly = true;
			inpnumTextBox.Size = new System.Drawing.Size(65, 22);
			inpnumTextBox.TabIndex = 10;
			inpnumTextBox.TabStop = false;
			hasinoTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			hasinoTextBox.Location = new System.Drawing.Point(8, 39);
			hasinoTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			hasinoTextBox.Name = "hasinoTextBox";
			hasinoTextBox.ReadOnly = true;
			hasinoTextBox.Size = new System.Drawing.Size(120, 22);
			hasinoTextBox.TabIndex = 1;
			hasinoTextBox.TabStop = false;
			hasinoTextBox.Text = "999999-99-9999";
			hasinoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			hasinoTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(hasinoTextBox_KeyDown);
			hasdnoTextBox.Format = "#########";
			hasdnoTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			hasdnoTextBox.Location = new System.Drawing.Point(266, 39);
			hasdnoTextBox.Name = "hasdnoTextBox";
			hasdnoTextBox.ReadOnly = true;
			hasdnoTextBox.Sign = false;
			hasdnoTextBox.Size = new System.Drawing.Size(80, 22);
			hasdnoTextBox.TabIndex = 6;
			hasdnoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			hasdnoTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
			hasinoButton.Location = new System.Drawing.Point(128, 39);
			hasinoButton.Name = "hasinoButton";
			hasinoButton.Size = new System.Drawing.Size(22, 22);
			hasinoButton.TabIndex = 2;
			hasinoButton.Text = "...";
			hasinoButton.UseVisualStyleBackColor = true;
			hasinoButton.Click += new System.EventHandler(hasinoButton_Click);
			hashzkTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			hashzkTextBox.Location = new System.Drawing.Point(150, 39);
			hashzkTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			hashzkTextBox.Name = "hashzkTextBox";
			hashzkTextBox.ReadOnly = true;
			hashzkTextBox.Size = new System.Drawing.Size(116, 22);
			hashzkTextBox.TabIndex = 4;
			hashzkTextBox.TabStop = false;
			hashzkTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			hasseiDenpyoGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			hasseiDenpyoGroupBox.Controls.Add(mikessaiTextBox);
			hasseiDenpyoGroupBox.Controls.Add(hasseiTextBox);
			hasseiDenpyoGroupBox.Controls.Add(mikessaiLabel);
			hasseiDenpyoGroupBox.Controls.Add(hasseiLabel);
			hasseiDenpyoGroupBox.Controls.Add(hasinoLabel);
			hasseiDenpyoGroupBox.Controls.Add(hasinoTextBox);
			hasseiDenpyoGroupBox.Controls.Add(hashzkTextBox);
			hasseiDenpyoGroupBox.Controls.Add(hashzkLabel);
			hasseiDenpyoGroupBox.Controls.Add(hasinoButton);
			hasseiDenpyoGroupBox.Controls.Add(hasdnoLabel);
			hasseiDenpyoGroupBox.Controls.Add(hasdnoTextBox);
			hasseiDenpyoGroupBox.Location = new System.Drawing.Point(8, 417);
			hasseiDenpyoGroupBox.Name = "hasseiDenpyoGroupBox";
			hasseiDenpyoGroupBox.Size = new System.Drawing.Size(530, 70);
			hasseiDenpyoGroupBox.TabIndex = 17;
			hasseiDenpyoGroupBox.TabStop = false;
			hasseiDenpyoGroupBox.Text = "対応する売上";
			hasseiDenpyoGroupBox.Visible = false;
			torisakiInfoLabel.AutoSize = true;
			torisakiInfoLabel.Location = new System.Drawing.Point(10, 76);
			torisakiInfoLabel.Name = "torisakiInfoLabel";
			torisakiInfoLabel.Size = new System.Drawing.Size(67, 15);
			torisakiInfoLabel.TabIndex = 11;
			torisakiInfoLabel.Text = "顧客情報";
			hasseiTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			hasseiTextBox.Location = new System.Drawing.Point(346, 39);
			hasseiTextBox.Name = "hasseiTextBox";
			hasseiTextBox.ReadOnly = true;
			hasseiTextBox.Size = new System.Drawing.Size(88, 22);
			hasseiTextBox.TabIndex = 8;
			hasseiTextBox.Text = "123,456,789";
			hasseiTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			mikessaiTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			mikessaiTextBox.Location = new System.Drawing.Point(434, 39);
			mikessaiTextBox.Name = "mikessaiTextBox";
			mikessaiTextBox.ReadOnly = true;
			mikessaiTextBox.Size = new System.Drawing.Size(88, 22);
			mikessaiTextBox.TabIndex = 10;
			mikessaiTextBox.Text = "123,456,789";
			mikessaiTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			mikessaiLabel.Alignment = System.Drawing.StringAlignment.Center;
			mikessaiLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
			mikessaiLabel.EvenAlignment = true;
			mikessaiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			mikessaiLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			mikessaiLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			mikessaiLabel.Location = new System.Drawing.Point(434, 19);
			mikessaiLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
			mikessaiLabel.Name = "mikessaiLabel";
			mikessaiLabel.Size = new System.Drawing.Size(88, 20);
			mikessaiLabel.TabIndex = 9;
			mikessaiLabel.TabStop = false;
			mikessaiLabel.Text = "未入金額";
			hasseiLabel.Alignment = System.Drawing.StringAlignment.Center;
			hasseiLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
			hasseiLabel.EvenAlignment = true;
			hasseiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			hasseiLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			hasseiLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			hasseiLabel.Location = new System.Drawing.Point(346, 19);
			hasseiLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
			hasseiLabel.Name = "hasseiLabel";
			hasseiLabel.Size = new System.Drawing.Size(88, 20);
			hasseiLabel.TabIndex = 7;
			hasseiLabel.TabStop = false;
			hasseiLabel.Text = "売上額";
			hasinoLabel.Alignment = System.Drawing.StringAlignment.Center;
			hasinoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
			hasinoLabel.EvenAlignment = true;
			hasinoLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			hasinoLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			hasinoLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			hasinoLabel.Location = new System.Drawing.Point(8, 19);
			hasinoLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
			hasinoLabel.Name = "hasinoLabel";
			hasinoLabel.Size = new System.Drawing.Size(142, 20);
			hasinoLabel.TabIndex = 0;
			hasinoLabel.TabStop = false;
			hasinoLabel.Text = "入力番号";
			hashzkLabel.Alignment = System.Drawing.StringAlignment.Center;
			hashzkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
			hashzkLabel.EvenAlignment = true;
			hashzkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			hashzkLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			hashzkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			hashzkLabel.Location = new System.Drawing.Point(150, 19);
			hashzkLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
			hashzkLabel.Name = "hashzkLabel";
			hashzkLabel.Size = new System.Drawing.Size(116, 20);
			hashzkLabel.TabIndex = 3;
			hashzkLabel.TabStop = false;
			hashzkLabel.Text = "売上日";
			hasdnoLabel.Alignment = System.Drawing.StringAlignment.Center;
			hasdnoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
			hasdnoLabel.EvenAlignment = true;
			hasdnoLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			hasdnoLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			hasdnoLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			hasdnoLabel.Location = new System.Drawing.Point(266, 19);
			hasdnoLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
			hasdnoLabel.Name = "hasdnoLabel";
			hasdnoLabel.Size = new System.Drawing.Size(80, 20);
			hasdnoLabel.TabIndex = 5;
			hasdnoLabel.TabStop = false;
			hasdnoLabel.Text = "伝票番号";
			enumSelectBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			enumSelectBox.Kind = (int)Fine.EnumSelectBoxKind.None;
			enumSelectBox.Location = new System.Drawing.Point(545, 32);
			enumSelectBox.Margin = new System.Windows.Forms.Padding(4);
			enumSelectBox.Name = "enumSelectBox";
			enumSelectBox.SelectedIndex = 0;
			enumSelectBox.Size = new System.Drawing.Size(37, 42);
			enumSelectBox.TabIndex = 22;
			enumSelectBox.Visible = false;
			denpnoLabel.Alignment = System.Drawing.StringAlignment.Center;
			denpnoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
			denpnoLabel.EvenAlignment = true;
			denpnoLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			denpnoLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			denpnoLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			denpnoLabel.Location = new System.Drawing.Point(154, 94);
			denpnoLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
			denpnoLabel.Name = "denpnoLabel";
			denpnoLabel.Size = new System.Drawing.Size(80, 20);
			denpnoLabel.TabIndex = 14;
			denpnoLabel.TabStop = false;
			denpnoLabel.Text = "伝票番号";
			hizukeLabel.Alignment = System.Drawing.StringAlignment.Center;
			hizukeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
			hizukeLabel.EvenAlignment = true;
			hizukeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			hizukeLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			hizukeLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			hizukeLabel.Location = new System.Drawing.Point(8, 94);
			hizukeLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
			hizukeLabel.Name = "hizukeLabel";
			hizukeLabel.Size = new System.Drawing.Size(146, 20);
			hizukeLabel.TabIndex = 12;
			hizukeLabel.TabStop = false;
			hizukeLabel.Text = "決済日";
			sitenLabel.Alignment = System.Drawing.StringAlignment.Center;
			sitenLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
			sitenLabel.EvenAlignment = true;
			sitenLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			sitenLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			sitenLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			sitenLabel.Location = new System.Drawing.Point(407, 32);
			sitenLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
			sitenLabel.Name = "sitenLabel";
			sitenLabel.Size = new System.Drawing.Size(120, 20);
			sitenLabel.TabIndex = 4;
			sitenLabel.TabStop = false;
			sitenLabel.Text = "支店";
			inpnumLabel.Alignment = System.Drawing.StringAlignment.Center;
			inpnumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			inpnumLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
			inpnumLabel.EvenAlignment = true;
			inpnumLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			inpnumLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			inpnumLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			inpnumLabel.Location = new System.Drawing.Point(709, 32);
			inpnumLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
			inpnumLabel.Name = "inpnumLabel";
			inpnumLabel.Size = new System.Drawing.Size(64, 20);
			inpnumLabel.TabIndex = 9;
			inpnumLabel.TabStop = false;
			inpnumLabel.Text = "番号";
			inphzkLabel.Alignment = System.Drawing.StringAlignment.Center;
			inphzkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			inphzkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
			inphzkLabel.EvenAlignment = true;
			inphzkLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			inphzkLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			inphzkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			inphzkLabel.Location = new System.Drawing.Point(593, 32);
			inphzkLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
			inphzkLabel.Name = "inphzkLabel";
			inphzkLabel.Size = new System.Drawing.Size(116, 20);
			inphzkLabel.TabIndex = 7;
			inphzkLabel.TabStop = false;
			inphzkLabel.Text = "入力日";
			torisakiLabel.Alignment = System.Drawing.StringAlignment.Center;
			torisakiLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
			torisakiLabel.EvenAlignment = true;
			torisakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			torisakiLabel.FrameStyle = FenviVan.DrawFrameStyle.None;
			torisakiLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			torisakiLabel.Location = new System.Drawing.Point(8, 32);
			torisakiLabel.Margin = new System.Windows.Forms.Padding(5, 1, 5, 0);
			torisakiLabel.Name = "torisakiLabel";
			torisakiLabel.Size = new System.Drawing.Size(399, 20);
			torisakiLabel.TabIndex = 1;
			torisakiLabel.TabStop = false;
			torisakiLabel.Text = "取引先";
			AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(208)))), ((int)(((byte)(192)))));
			ClientSize = new System.Drawing.Size(778, 518);
			Controls.Add(torisakiInfoLabel);
			Controls.Add(hasseiDenpyoGroupBox);
			Controls.Add(inpnumTextBox);
			Controls.Add(meisaiGrid);
			Controls.Add(enumSelectBox);
			Controls.Add(printCheckBox);
			Controls.Add(hizukeDateTimePicker);
			Controls.Add(settingCheckBox);
			Controls.Add(denpnoTextBox);
			Controls.Add(denpnoLabel);
			Controls.Add(hizukeLabel);
			Controls.Add(stncodTextBox);
			Controls.Add(sitenLabel);
			Controls.Add(stnnamTextBox);
			Controls.Add(inpnumLabel);
			Controls.Add(inphzkTextBox);
			Controls.Add(inphzkLabel);
			Controls.Add(torisakiLabel);
			Controls.Add(tskcodTextBox);
			Controls.Add(tsknamTextBox);
			Controls.Add(closeButton);
			Controls.Add(saveButton);
			Controls.Add(toolStrip);
			Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			KeyPreview = true;
			Margin = new System.Windows.Forms.Padding(4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "KessaiDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "決済伝票";
			Load += new System.EventHandler(KessaiDenpyoDialog_Load);
			KeyDown += new System.Windows.Forms.KeyEventHandler(KessaiDenpyoDialog_KeyDown);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(KessaiDenpyoDialog_KeyPress);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			meisaiContextMenuStrip.ResumeLayout(false);
			hasseiDenpyoGroupBox.ResumeLayout(false);
			hasseiDenpyoGroupBox.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Control fields created in InitializeComponent; the constructor and handlers change their
		/// text, visibility and layout at run time.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton moveFirstButton;
		private System.Windows.Forms.ToolStripButton movePreviousButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton moveNextButton;
		private System.Windows.Forms.ToolStripButton moveLastButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton addNewButton;
		private System.Windows.Forms.ToolStripButton deleteButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button saveButton;
		private FenviVan.MultiByteTextBox tskcodTextBox;
		private FenviVan.MultiByteTextBox tsknamTextBox;
		private ThreeDLabel torisakiLabel;
		private ThreeDLabel inphzkLabel;
		private FenviVan.MultiByteTextBox inphzkTextBox;
		private ThreeDLabel inpnumLabel;
		private ThreeDLabel sitenLabel;
		private FenviVan.MultiByteTextBox stnnamTextBox;
		private FenviVan.NumericTextBox stncodTextBox;
		private ThreeDLabel hizukeLabel;
		private ThreeDLabel denpnoLabel;
		private FenviVan.NumericTextBox denpnoTextBox;
		private System.Windows.Forms.DateTimePicker hizukeDateTimePicker;
		private System.Windows.Forms.CheckBox printCheckBox;
		private System.Windows.Forms.CheckBox settingCheckBox;
		private HyperGrid meisaiGrid;
		private EnumSelectBox enumSelectBox;
		private System.Windows.Forms.ContextMenuStrip meisaiContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem insertLineMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteLineMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyLineMenuItem;
		private System.Windows.Forms.TextBox inpnumTextBox;
		private System.Windows.Forms.ToolStripButton motchoButton;
		private FenviVan.MultiByteTextBox hasinoTextBox;
		private ThreeDLabel hasinoLabel;
		private FenviVan.NumericTextBox hasdnoTextBox;
		private ThreeDLabel hasdnoLabel;
		private ThreeDLabel hashzkLabel;
		private System.Windows.Forms.Button hasinoButton;
		private FenviVan.MultiByteTextBox hashzkTextBox;
		private System.Windows.Forms.GroupBox hasseiDenpyoGroupBox;
		private System.Windows.Forms.Label torisakiInfoLabel;
		private System.Windows.Forms.TextBox mikessaiTextBox;
		private System.Windows.Forms.TextBox hasseiTextBox;
		private ThreeDLabel mikessaiLabel;
		private ThreeDLabel hasseiLabel;
	}
}
