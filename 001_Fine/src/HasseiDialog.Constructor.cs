/*
 * Sets up a slip-entry dialog for one pair of tskkbn and trdkbn. hdenKind indexes
 * CompanySetting.hden, and that entry's per-field flags decide which header controls and grid
 * columns exist. Each header control gets a bool Tag saying whether it should show; the Tags then
 * drive visibility, the shifts that close gaps left by hidden controls, and the final form width.
 * meisaiGrid is built in three passes (header row, two-line data rows, footer totals), with
 * RecalcLayout before the footer because the totals align to data column positions. One database
 * query sizes the 規格 column, and the row count comes from user settings or the screen height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	public partial class HasseiDialog : Form
	{
		/// <summary>
		/// Placeholder defaults; the constructor overwrites both from its arguments before anything
		/// in it reads them.
		/// </summary>
		private Byte tskkbn = 1;
		private Byte trdkbn = 2;
		/// <summary>
		/// Master and data access objects are created fresh for every dialog instance, so no record
		/// state is shared between two open dialogs.
		/// </summary>
		private HasseiDenpyo denpyo = new HasseiDenpyo();
		private KubunMst kubunMst = new KubunMst();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SitenMst sitenMst = new SitenMst();
		private HassosakiMst hassosakiMst = new HassosakiMst();
		private SyohinMst syohinMst = new SyohinMst();
		private TokusyoMst tokusyoMst = new TokusyoMst();
		private CombineMst combineMst = new CombineMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();
		private KikanDat kikanDat = new KikanDat();
		private TORISAKIREC torisakiRec = new TORISAKIREC();
		/// <summary>
		/// Holds the date as it was when the dialog object was constructed.
		/// </summary>
		private DateTime newhzk = DateTime.Today;
		/// <summary>
		/// Starts empty.
		/// </summary>
		private String prevtcd = "";
		private List<SYOHINREC> syohinRecList = new List<SYOHINREC>();
		private bool enableModify = true;

		/// <summary>
		/// The dialog layout is built entirely here, from the three kind codes and from
		/// CompanySetting and UserSetting, so the same form class serves every slip kind.
		/// </summary>
		public HasseiDialog(Byte tskkbn, Byte trdkbn, Byte trdtyp)
		{
			InitializeComponent();

			this.tskkbn = tskkbn;
			this.trdkbn = trdkbn;
			this.trdtyp = trdtyp;

			// The window title comes from the same pair of codes that later selects the settings
			// entry.
			this.Text = MyApplication.GetDenpyoName(tskkbn, trdkbn);

			// Packs the two codes into one settings index, two slots per trdkbn. Example: tskkbn
			// 1, trdkbn 2 gives 2 * 2 + 1 = 5. With tskkbn 0 or 1 and trdkbn 0 to 2 the range is 0
			// to 5.
			hdenKind = trdkbn * 2 + tskkbn;
			// Any tskkbn other than 0 picks the second pair of kubun numbers (8 and 9 instead of 6
			// and 7).
			kubunId1 = MyApplication.GetRealKubunId((Byte)(tskkbn == 0 ? 6 : 8));

			kubunId2 = MyApplication.GetRealKubunId((Byte)(tskkbn == 0 ? 7 : 9));

			// The IME settings are stored as numbers and cast straight to the ImeMode enum. kenmei
			// and kiji share the same kijime value.
			tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];
			kenmeiTextBox.ImeMode = (ImeMode)CompanySetting.hden[hdenKind].kijime;
			kijiTextBox.ImeMode = (ImeMode)CompanySetting.hden[hdenKind].kijime;

			// Offset that moves jchhzkLabel's top-left corner onto snohzkLabel's right edge and
			// top. The whole listed group moves by this one vector, so it keeps its internal
			// spacing and continues the row after snohzkLabel. Example: snohzkLabel.Right 400,
			// jchhzkLabel.Left 10 gives an X shift of 390.
			Point ofs = new Point(snohzkLabel.Right - jchhzkLabel.Left, snohzkLabel.Top - jchhzkLabel.Top);

			foreach (Control c in new Control[] {
				jchhzkLabel,
				jchhzkDateTimePicker,
				hatkbnLabel,
				hatkbnTextBox,
				hatnamTextBox,
				datkbnLabel,
				datkbnTextBox,
				buncodLabel,
				buncodTextBox,
				dnpkbnLabel,
				dnpkbnTextBox,
				binnumLabel,
				binnumTextBox,
			})
			{
				// Each control in the group is shifted by the same offset computed above.
				c.Location = new Point(c.Location.X + ofs.X, c.Location.Y + ofs.Y);
			}

			torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);

			// From here on, a bool Tag means "should be visible". Later layout steps read Tag
			// instead of Visible, because in WinForms a child's Visible reads false until the form
			// itself is shown.
			torisakiLabel.Tag = true;
			tskcodTextBox.Tag = true;
			tsknamTextBox.Tag = true;
			// Label, code box and name box of each optional item always share one flag, so they
			// appear and disappear together.
			sitenLabel.Tag = CompanySetting.hden[hdenKind].stninp == 1;
			stncodTextBox.Tag = CompanySetting.hden[hdenKind].stninp == 1;
			stnnamTextBox.Tag = CompanySetting.hden[hdenKind].stninp == 1;
			// The info label shows if any one of the four display flags is 1.
			torisakiInfoLabel.Tag = CompanySetting.hden[hdenKind].adrdsp == 1 || CompanySetting.hden[hdenKind].teldsp == 1 || CompanySetting.hden[hdenKind].tbkdsp == 1 || CompanySetting.hden[hdenKind].simdsp == 1;
			hasosakiLabel.Text = CompanySetting.hsknam[tskkbn];
			hasosakiLabel.Tag = CompanySetting.hden[hdenKind].hsoinp == 1;
			hskcodTextBox.Tag = CompanySetting.hden[hdenKind].hsoinp == 1;
			hsknamTextBox.Tag = CompanySetting.hden[hdenKind].hsoinp == 1;
			// The date label is the trade name with 日 appended.
			hizukeLabel.Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "日";
			hizukeLabel.Tag = true;
			hizukeDateTimePicker.Tag = true;
			denpnoLabel.Tag = true;
			denpnoTextBox.Tag = true;
			keskbnLabel.Tag = CompanySetting.hden[hdenKind].kkbinp == 1;
			keskbnTextBox.Tag = CompanySetting.hden[hdenKind].kkbinp == 1;
			kesnamTextBox.Tag = CompanySetting.hden[hdenKind].kkbinp == 1;
			denkbnLabel1.Text = MyApplication.GetKubunIdName(kubunId1);
			denkbnLabel1.Tag = CompanySetting.hden[hdenKind].dkbinp[0] == 1;
			kbncodTextBox1.Tag = CompanySetting.hden[hdenKind].dkbinp[0] == 1;
			kbnnamTextBox1.Tag = CompanySetting.hden[hdenKind].dkbinp[0] == 1;
			denkbnLabel2.Text = MyApplication.GetKubunIdName(kubunId2);
			denkbnLabel2.Tag = CompanySetting.hden[hdenKind].dkbinp[1] == 1;
			kbncodTextBox2.Tag = CompanySetting.hden[hdenKind].dkbinp[1] == 1;
			kbnnamTextBox2.Tag = CompanySetting.hden[hdenKind].dkbinp[1] == 1;
			noukbnLabel.Tag = CompanySetting.hden[hdenKind].nkbinp == 1;
			noukbnTextBox.Tag = CompanySetting.hden[hdenKind].nkbinp == 1;
			nounamTextBox.Tag = CompanySetting.hden[hdenKind].nkbinp == 1;
			// tskkbn 1 selects the 納品 wording and every other value selects 入荷.
			nouhzkLabel.Text = tskkbn == 1 ? "納品日" : "入荷日";

			// When the designated-date field is also on, 実 is prefixed so the two date labels stay
			// distinct.
			if (CompanySetting.hden[hdenKind].snoinp == 1)
			{
				nouhzkLabel.Text = "実" + nouhzkLabel.Text;
			}

			nouhzkLabel.Tag = CompanySetting.hden[hdenKind].nouinp == 1;
			nouhzkDateTimePicker.Tag = CompanySetting.hden[hdenKind].nouinp == 1;
			snohzkLabel.Text = tskkbn == 1 ? "指定納品日" : "指定入荷日";
			snohzkLabel.Tag = CompanySetting.hden[hdenKind].snoinp == 1;
			snohzkDateTimePicker.Tag = CompanySetting.hden[hdenKind].snoinp == 1;
			jchhzkLabel.Tag = CompanySetting.hden[hdenKind].chzinp == 1;
			jchhzkDateTimePicker.Tag = CompanySetting.hden[hdenKind].chzinp == 1;
			hatkbnLabel.Tag = CompanySetting.hden[hdenKind].hkbinp == 1;
			hatkbnTextBox.Tag = CompanySetting.hden[hdenKind].hkbinp == 1;
			hatnamTextBox.Tag = CompanySetting.hden[hdenKind].hkbinp == 1;
			datkbnLabel.Tag = CompanySetting.hden[hdenKind].dakinp == 1;
			datkbnTextBox.Tag = CompanySetting.hden[hdenKind].dakinp == 1;
			buncodLabel.Tag = CompanySetting.hden[hdenKind].buninp == 1;
			buncodTextBox.Tag = CompanySetting.hden[hdenKind].buninp == 1;
			dnpkbnLabel.Tag = CompanySetting.hden[hdenKind].dpkinp == 1;
			dnpkbnTextBox.Tag = CompanySetting.hden[hdenKind].dpkinp == 1;
			binnumLabel.Tag = CompanySetting.hden[hdenKind].bininp == 1;
			binnumTextBox.Tag = CompanySetting.hden[hdenKind].bininp == 1;
			// kenmei and the four tokki fields exist only for trdkbn 0; their labels come from
			// CompanySetting.mit entries 0 to 3.
			kenmeiLabel.Tag = trdkbn == 0;
			kenmeiTextBox.Tag = trdkbn == 0;
			tokmdsLabel1.Text = CompanySetting.mit[0].tokmds;
			tokmdsLabel2.Text = CompanySetting.mit[1].tokmds;
			tokmdsLabel3.Text = CompanySetting.mit[2].tokmds;
			tokmdsLabel4.Text = CompanySetting.mit[3].tokmds;
			tokmdsLabel1.Tag = trdkbn == 0;
			tokmdsLabel2.Tag = trdkbn == 0;
			tokmdsLabel3.Tag = trdkbn == 0;
			tokmdsLabel4.Tag = trdkbn == 0;
			tokkiTextBox1.Tag = trdkbn == 0;
			tokkiTextBox2.Tag = trdkbn == 0;
			tokkiTextBox3.Tag = trdkbn == 0;
			tokkiTextBox4.Tag = trdkbn == 0;
			kijiLabel.Tag = CompanySetting.hden[hdenKind].kijinp == 1;
			kijiTextBox.Tag = CompanySetting.hden[hdenKind].kijinp == 1;

			// Only top-level controls whose Tag is a bool are touched. Any other control keeps the
			// visibility set in the designer.
			foreach (Control c in Controls)
			{
				if (c.Tag is bool)
				{
					c.Visible = (bool)c.Tag;
				}
			}

			// When the info label is hidden, every control lying wholly between it and the grid
			// moves up. The distance puts hasosakiLabel 4 pixels below tskcodTextBox. Example:
			// tskcodTextBox.Bottom 60 and hasosakiLabel.Top 90 give 26, so hasosakiLabel lands at
			// 64.
			if (!(bool)torisakiInfoLabel.Tag)
			{
				Int32 ofs0 = hasosakiLabel.Top - tskcodTextBox.Bottom - 4;

				foreach (Control c in Controls)
				{
					if (c.Top > torisakiInfoLabel.Bottom && c.Top < meisaiGrid.Top)
					{
						c.Top -= ofs0;
					}
				}
			}

			// This runs after the previous shift and compares against the moved positions. The
			// hizuke row and everything below it, up to the grid, rise into the hidden hasosaki
			// row.
			if (!(bool)hasosakiLabel.Tag)
			{
				Int32 ofs1 = hizukeLabel.Top - hasosakiLabel.Top;

				foreach (Control c in Controls)
				{
					if (c.Top > hskcodTextBox.Bottom && c.Top < meisaiGrid.Top)
					{
						c.Top -= ofs1;
					}
				}
			}

			// Collapses gaps on the date row from left to right. For each hidden label, every
			// control on the hizuke row that starts at or right of the label's right edge slides
			// left by that label's width. Hidden controls slide too, so later comparisons still
			// line up. All listed labels received a bool Tag above, so the cast succeeds.
			foreach (Control c in new Control[] {
				keskbnLabel,
				denkbnLabel1,
				denkbnLabel2,
				noukbnLabel,
				nouhzkLabel,
				snohzkLabel,
				jchhzkLabel,
				hatkbnLabel,
				datkbnLabel,
				buncodLabel,
				dnpkbnLabel,
				binnumLabel,
			})
			{
				if (!(bool)c.Tag)
				{
					foreach (Control c0 in Controls)
					{
						// The row test uses the current hizukeLabel and picker bounds, which
						// already include the vertical shifts above.
						if (c0.Top >= hizukeLabel.Top && c0.Top <= hizukeDateTimePicker.Bottom && c0.Left >= c.Right)
						{
							c0.Left -= c.Width;
						}
					}
				}
			}

			// kenmei is hidden when trdkbn is not 0, so kiji takes over its position.
			if (trdkbn != 0)
			{
				kijiLabel.Location = kenmeiLabel.Location;
				kijiTextBox.Location = kenmeiTextBox.Location;
			}

			// The grid starts 4 pixels below the lowest visible header block. That is kiji if it
			// is on (possibly moved above); otherwise tokki 4 when trdkbn is 0; otherwise the date
			// picker.
			Int32 kj = (CompanySetting.hden[hdenKind].kijinp == 1 ? kijiTextBox.Bottom : trdkbn == 0 ? tokkiTextBox4.Bottom : hizukeDateTimePicker.Bottom) + 4;

			meisaiGrid.Location = new Point(torisakiLabel.Left, kj);

			drawFont = ApplicationFont.CreateFixedPitchFont(new Font(@"MS ゴシック", 11));

			Graphics g = meisaiGrid.CreateGraphics();

			// One character advance, taken as "MM" minus "M" so MeasureString's fixed padding
			// cancels out. Row unit height is 1.4 × the "M" height in integer math. Example:
			// height 15 gives 15 * 14 / 10 = 21.
			Int32 gw = (Int32)g.MeasureString("MM", drawFont).Width - (Int32)g.MeasureString("M", drawFont).Width;
			Int32 gh = (Int32)g.MeasureString("M", drawFont).Height * 14 / 10;

			// Each flag turns one grid column or sub-field on. tankaAri covers the tax column as a
			// whole (on if either skbinp or tmdinp is 1). ashdsp can switch on the upper sub-code
			// (value 1) or the lower one (value 2). The rate and gross-margin-ratio fields also
			// need their parent column's flag.
			bool ikiAri = CompanySetting.hden[hdenKind].kkkinp == 1;
			bool iniAri = CompanySetting.hden[hdenKind].irsinp == 1;
			bool cBangoAri = CompanySetting.hden[hdenKind].cidinp == 1;
			bool hakoAri = CompanySetting.hden[hdenKind].hksinp == 1;
			bool barrAri = CompanySetting.hden[hdenKind].brsinp == 1;
			bool suryoAri = CompanySetting.hden[hdenKind].jsuinp == 1;
			bool tankaAri = CompanySetting.hden[hdenKind].skbinp == 1 || CompanySetting.hden[hdenKind].tmdinp == 1;
			bool zeiAri = CompanySetting.hden[hdenKind].skbinp == 1;
			bool hyoujiAri = CompanySetting.hden[hdenKind].tmdinp == 1;
			bool keppinAri = CompanySetting.hden[hdenKind].kpninp == 1;
			bool genkaTankaAri = CompanySetting.hden[hdenKind].gtkinp == 1;
			bool baikaTankaAri = CompanySetting.hden[hdenKind].btkinp == 1;
			bool bikouAri = CompanySetting.hden[hdenKind].bkoinp == 1;
			bool tekyouAri = CompanySetting.hden[hdenKind].tekinp == 1;
			bool shhAri = CompanySetting.hden[hdenKind].shsdsp == 1 || CompanySetting.hden[hdenKind].ashdsp == 1;
			bool shvAri = CompanySetting.hden[hdenKind].shadsp == 1 || CompanySetting.hden[hdenKind].ashdsp == 2;
			bool zaikoAri = CompanySetting.hden[hdenKind].stkdsp == 1;
			bool tankaRateAri = CompanySetting.hden[hdenKind].tekinp == 1 && CompanySetting.hden[hdenKind].trtdsp == 1;
			bool arariAri = CompanySetting.hden[hdenKind].aradsp == 1;
			bool arariAtuAri = CompanySetting.hden[hdenKind].aradsp == 1 && CompanySetting.hden[hdenKind].artdsp == 1;
			bool zaikosuAri = CompanySetting.hden[hdenKind].zkodsp == 1;
			bool kcozeiAri = CompanySetting.hden[hdenKind].kzedsp == 1;

			// Reads the declared character length of hanbai.kikaku, so the 規格 field's input length
			// matches the database column. ExecuteScalar returns null when no such column exists,
			// and the Int32 unboxing then throws. CommandTimeout 0 means no time limit.
			SqlCommand sqlCommand = new SqlCommand(@"SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'hanbai' AND COLUMN_NAME = 'kikaku';", MdoConnection.GetOpenedConnection());
			sqlCommand.CommandTimeout = 0;

			Int32 kikaku = (Int32)sqlCommand.ExecuteScalar();

			// The connection is closed as soon as the scalar is read.
			sqlCommand.Connection.Close();

			// The grid gets its unit sizes before any field is added; field positions and sizes
			// below are given in these units.
			meisaiGrid.Initialize(gw, gh);
		
			{

				// Header cells are one unit tall. Their widths and visibility flags match the data
				// columns added later in the same order, so hiding a column removes both its
				// header and its data.
				meisaiGrid.AddHeaderNameField(@"№", true, @"H", 0, 0, 4, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"№", 0.5, 0, 3, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField("商品コード", true, @"H", 0, 0, 17, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"商品コード", 0.5, 0, 16, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField("商品名", true, @"H", 0, 0, 33, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"商品名", 0.5, 0, 32, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"入数", iniAri, @"H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"入数", 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"個体識別番号", cBangoAri, @"H", 0, 0, 11, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"個体識別№", 0.5, 0, 10, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"箱数", hakoAri, @"H", 0, 0, 7, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"箱数", 0.5, 0, 6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"バラ数", barrAri, @"H", 0, 0, 11, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"バラ数", 0.5, 0, 11, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"数量", true, @"H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"数量", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"単位", true, @"H", 0, 0, 5, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"単位", 0.2, 0, 4.6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"単価", true, @"H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"単価", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"金額", true, @"H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"金額", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"消費税", tankaAri, @"H", 0, 0, 3, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"税", 0.5, 0, 2, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"欠品理由", keppinAri, @"H", 0, 0, 3, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"欠", 0.5, 0, 2, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"原価単価", genkaTankaAri, @"H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"原価単価", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"粗利額", arariAri, @"H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"粗利額", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"売価単価", baikaTankaAri, @"H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"売価単価", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"摘要", tekyouAri, @"H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"摘要", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddHeaderField(@"在庫数", zaikosuAri, @"H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, @"在庫数", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");
			}

			{

				// Data records are two units tall. Fields marked "S" have a zero frame and are
				// offset inside the most recent "H" area; offset row 0 is the upper line and row 1
				// the lower.
				meisaiGrid.AddDataNameField(@"№", true, @"H", 0, 0, 4, 2, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, typeof(Int32), 0.5, 1, 3, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddDataField(@"(コード領域)", true, @"H", 0, 0, 17, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None);

				meisaiGrid.AddDataField("副コード１", shhAri, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(string), 0.2, 0, 16.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.String, 16, 0, @"");

				meisaiGrid.AddDataField("商品コード", true, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(string), 0.2, 1, 16.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Code, 16, 0, @"", (ImeMode)CompanySetting.scdime, 2);

				{
					// With 規格 on, 商品名 takes the upper line and 副コード２ and 規格 share the lower line
					// side by side. With it off, 商品名 moves to the lower line and 副コード２ to the
					// upper. Despite its name, h is used as a row offset.
					int y = ikiAri ? 0 : 1;

					int h = ikiAri ? 1 : 0;

				meisaiGrid.AddDataField("(品名領域)", true, @"H", 0, 0, 33, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None);

				// The name's input length comes from CompanySetting.snmlen.
				meisaiGrid.AddDataField("商品名", true, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(string), 0.2, y, 32.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Code, (int)CompanySetting.snmlen, 0, @"", (ImeMode)CompanySetting.snmime[0]);

				meisaiGrid.AddDataField("副コード２", shvAri, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(string), 0.2, h, 16.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.String, 16, 0, @"");

				// Uses the column length read from the database above.
				meisaiGrid.AddDataField("規格", ikiAri, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(string), 16.2, h, 16.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Code, kikaku, 0, @"", (ImeMode)CompanySetting.kkkime);
				}

				// Decimal places come from CompanySetting.ipoint.
				meisaiGrid.AddDataField(@"入数", iniAri, @"H", 0, 0, 9, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Decimal), 0.2, 1, 8.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 8, (Int32)CompanySetting.ipoint, MyApplication.IrisuFormat);

				meisaiGrid.AddDataField(@"個体識別番号", cBangoAri, @"H", 0, 0, 11, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Decimal), 0.2, 1, 10.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 10, 0, @"##########");

				// In this three-section format, a negative value uses the second section, which
				// carries no minus sign, and zero prints blank.
				meisaiGrid.AddDataField(@"箱数", hakoAri, @"H", 0, 0, 7, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Decimal), 0.2, 1, 6.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 6, 0, @"###,##0; ###,##0; #");

				meisaiGrid.AddDataField(@"バラ数", barrAri, @"H", 0, 0, 11, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Decimal), 0.2, 1, 10.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 10, (Int32)CompanySetting.qpoint, MyApplication.SuryoFormat);

				meisaiGrid.AddDataField("(数量領域)", true, @"H", 0, 0, 13, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None);

				// 受注数量 and 数量 share the quantity area on the upper and lower line, both with
				// qpoint decimals.
				meisaiGrid.AddDataField("受注数量", suryoAri, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(Decimal), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 12, (Int32)CompanySetting.qpoint, MyApplication.SuryoFormat);

				meisaiGrid.AddDataField(@"数量", true, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.None, typeof(Decimal), 0.2, 1, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 12, (Int32)CompanySetting.qpoint, MyApplication.SuryoFormat);

				meisaiGrid.AddDataField(@"単位", true, @"H", 0, 0, 5, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 1, 4.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Code, 4, 0, @"");

				meisaiGrid.AddDataField("(単価領域)", true, @"H", 0, 0, 13, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None);

				// The upper line of the unit-price area follows the stkdsp flag.
				meisaiGrid.AddDataField("標準単価", zaikoAri, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(Decimal), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 12, (Int32)CompanySetting.ppoint, MyApplication.TankaFormat);

				meisaiGrid.AddDataField(@"単価", true, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(Decimal), 0.2, 1, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 12, (Int32)CompanySetting.ppoint, MyApplication.TankaFormat);

				// 金額 is typed Int32 and entered with 0 decimals.
				meisaiGrid.AddDataField(@"金額", true, @"H", 0, 0, 13, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Int32), 0.2, 1, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 12, 0, @"##,###,##0; ##,###,##0; #");

				// The tax area is on when either of its two sub-fields is, matching tankaAri.
				meisaiGrid.AddDataField("(消費税領域)", tankaAri, @"H", 0, 0, 3, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None);

				meisaiGrid.AddDataField(@"消費税区分", zeiAri, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.None, typeof(string), 0.2, 0, 2.6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, false, InputType.String, 2, 0, @"");

				meisaiGrid.AddDataField("単価表示区分", hyoujiAri, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.None, typeof(string), 0.2, 1, 2.6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, false, InputType.String, 2, 0, @"");

				// Two-digit reason code; the "##" format leaves zero blank.
				meisaiGrid.AddDataField(@"欠品理由", keppinAri, @"H", 0, 0, 3, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Decimal), 0, 1, 3, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 2, 0, @"##");

				meisaiGrid.AddDataField(@"原価単価", genkaTankaAri, @"H", 0, 0, 13, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Decimal), 0.2, 1, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 12, (Int32)CompanySetting.ppoint, MyApplication.TankaFormat);

				meisaiGrid.AddDataField("(粗利領域)", arariAri, @"H", 0, 0, 13, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None);

				meisaiGrid.AddDataField("粗利率", arariAtuAri, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(string), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 12, 0, @"");

				meisaiGrid.AddDataField("粗利額", arariAri, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(Decimal), 0.2, 1, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 12, 0, @"##,###,##0; ##,###,##0; #");

				meisaiGrid.AddDataField("売価単価", baikaTankaAri, @"H", 0, 0, 13, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Decimal), 0.2, 1, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 12, (Int32)CompanySetting.ppoint, MyApplication.TankaFormat);

				meisaiGrid.AddDataField("(摘要領域)", tekyouAri, @"H", 0, 0, 13, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None);

				meisaiGrid.AddDataField("標準単価率", tankaRateAri, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(string), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 12, 0, @"");

				// 摘要 uses its own IME setting from the settings entry.
				meisaiGrid.AddDataField("摘要", tekyouAri, "S", 0, 0, 0, 0, null, null, DrawFrameStyle.Lb, typeof(string), 0.2, 1, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Code, 12, 0, @"", (ImeMode)CompanySetting.hden[hdenKind].tekime);

				meisaiGrid.AddDataField("在庫数", zaikosuAri, @"H", 0, 0, 13, 2, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.2, 1, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 12, (Int32)CompanySetting.qpoint, MyApplication.SuryoFormat);
			}

			// Positions must be computed now, because the footer below reads column rectangles
			// from the data fields.
			meisaiGrid.RecalcLayout();

			// Indices follow the order of the AddDataField calls. Counting only those calls from
			// 0, they are 単価, 原価単価, (粗利領域) and 売価単価. Adding, removing or reordering a data field
			// changes which column each total sits under.
			Single syohinKeiLeft = meisaiGrid.DataFields[17].FrameUnitRect.Left;
			Single genkaGokeiLeft = meisaiGrid.DataFields[23].FrameUnitRect.Left;
			Single arariGokeiLeft = meisaiGrid.DataFields[24].FrameUnitRect.Left;
			Single baikaGokeiLeft = meisaiGrid.DataFields[27].FrameUnitRect.Left;

			// Footer rows: 商品計 always uses row 0 and 軽油税 row 1 when on; 消費税 and 合計 move down one
			// row to make room. Example: without 軽油税, 消費税 is row 1 and 合計 row 2.
			int kktax = kcozeiAri ? 2 : 1;
			int gkei = kcozeiAri ? 3 : 2;

			{
				// 備考 sits on footer row 2 at the left edge: a 4-unit title and a 61-unit field
				// accepting 60 characters.
				meisaiGrid.AddFooterNameField("備考", bikouAri, "", 0, 2, 4, 1, null, null, DrawFrameStyle.Lb, "備考", 0, 0, 4, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddFooterField("備考", bikouAri, @"", 0, 2, 61, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(string), 0.5, 0, 60, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Code, 60, 0, @"", (ImeMode)CompanySetting.hden[hdenKind].bkoime);

				// Each total is a title cell placed at the 単価 column's left on its row, followed
				// by an "H" value cell.
				meisaiGrid.AddFooterField("商品計", true, "", syohinKeiLeft, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "商品計", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddFooterField("商品計", true, @"H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Int32), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 0, 0, @"##,###,###");

				meisaiGrid.AddFooterField("軽油税", kcozeiAri, "", syohinKeiLeft, 1, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "軽油税", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddFooterField("軽油税", kcozeiAri, @"H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Int32), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 0, 0, @"##,###,###");

				meisaiGrid.AddFooterField("消費税", true, "", syohinKeiLeft, kktax, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "消費税", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				// Unlike the other totals, the tax value uses DecimalPlace input with length 10,
				// and its format leaves zero blank.
				meisaiGrid.AddFooterField("消費税", true, @"H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Int32), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.DecimalPlace, 10, 0, @"##,###,##0; ##,###,##0; #");

				meisaiGrid.AddFooterField("合計", true, "", syohinKeiLeft, gkei, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.None, "合計", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, true, InputType.String, 0, 0, @"");

				meisaiGrid.AddFooterField("合計", true, @"H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Int32), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 0, 0, @"##,###,###");

				// These totals sit on row 0 directly under their own columns. 粗利率 goes on row 1
				// beneath 粗利合計.
				meisaiGrid.AddFooterField("原価合計", genkaTankaAri, @"", genkaGokeiLeft, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Int32), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 0, 0, @"##,###,###");

				meisaiGrid.AddFooterField("粗利合計", arariAri, @"", arariGokeiLeft, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Int32), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 0, 0, @"##,###,###");

				meisaiGrid.AddFooterField("粗利率", arariAtuAri, @"", arariGokeiLeft, 1, 13, 1, null, null, DrawFrameStyle.Lb, typeof(string), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 0, 0, @"");

				meisaiGrid.AddFooterField("売価合計", baikaTankaAri, @"", baikaGokeiLeft, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.None, typeof(Int32), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.String, 0, 0, @"##,###,###");
			}
			// A second layout pass places the footer fields just added.
			meisaiGrid.RecalcLayout();


			((ScrollWnd)meisaiGrid).AdjustWindowSize(0, 6, true, true);

			// A stored line count of 0 means "fit the screen". The grid was first sized to 6 rows
			// so its Bottom is known. The free working-area height below it is divided by one
			// record (2 * gh), and 4 is added. Example: area 1040, bottom 500, gh 21 gives (1040 -
			// 538) / 42 + 4 = 15.
			Int32 nLignes = UserSetting.DenpyoLines[hdenKind];

			if (nLignes == 0)
			{
				nLignes = (Screen.PrimaryScreen.WorkingArea.Height - (meisaiGrid.Bottom + 38)) / (2 * gh) + 4;
			}

			// Whatever the source, the count is capped at the settings entry's linmax.
			if (nLignes > CompanySetting.hden[hdenKind].linmax)
			{
				nLignes = CompanySetting.hden[hdenKind].linmax;
			}

			((ScrollWnd)meisaiGrid).AdjustWindowSize(0, nLignes, true, true);

			// Marking the grid lets the width scan below count its right edge.
			meisaiGrid.Tag = true;

			// 8-pixel right margin; 38 pixels are kept below the grid.
			Int32 em = 8;

			// The client area is first sized from the grid alone, then the grid is sized again for
			// the same row count.
			ClientSize = new Size(meisaiGrid.Right + em, meisaiGrid.Bottom + 38);

			((ScrollWnd)meisaiGrid).AdjustWindowSize(0, nLignes, true, true);

			// Minimum width is the siten label's right edge plus the two input-info label widths.
			// It is widened to the right edge of any control whose Tag is true, including the
			// grid.
			Int32 r0 = sitenLabel.Right + inphzkLabel.Width + inpnumLabel.Width;

			foreach (Control c in Controls)
			{
				if (c.Tag is bool && (bool)c.Tag && c.Right > r0)
				{
					r0 = c.Right;
				}
			}

			ClientSize = new Size(r0 + em, meisaiGrid.Bottom + 38);

			// These writes change the shared settings entry itself, not a copy held by this
			// dialog. Slip printing is switched off for tskkbn 0 with trdkbn 2.
			if (tskkbn == 0 && trdkbn == 2)
			{
				CompanySetting.hden[hdenKind].denprt = 0;
			}

			// The second print form stays on only for tskkbn 1 with trdkbn 2.
			if (tskkbn != 1 || trdkbn != 2)
			{
				CompanySetting.hden[hdenKind].okrprt = 0;
			}

			// With both print flags off, the whole print selector row is hidden.
			if (CompanySetting.hden[hdenKind].denprt == 0 && CompanySetting.hden[hdenKind].okrprt == 0)
			{
				formLabel.Visible = false;
				formComboBox.Visible = false;
				formLabel2.Visible = false;
				formComboBox2.Visible = false;
				settingCheckBox.Visible = false;
			}
			else
			{
				formLabel.Text = MyApplication.GetDenpyoName(tskkbn, trdkbn) + "印刷";
				// Space left for combo boxes between formLabel and saveButton, after the label,
				// the check box and gaps of 12 and 16. With a second combo its label and gap are
				// also taken out and the rest is split. The result is capped at 240. Example: 900
				// - 10 - (100 + 12 + 80 + 16) = 682, capped to 240.
				Int32 cbdans = saveButton.Left - formLabel.Left - (formLabel.Width + 12 + settingCheckBox.Width + 16);

				if (CompanySetting.hden[hdenKind].okrprt == 1)
				{
					cbdans -= formLabel2.Width + 12;
					cbdans /= 2;
				}

				if (cbdans > 240)
				{
					cbdans = 240;
				}

				formLabel.Visible = true;
				formComboBox.Visible = true;
				// The row is laid out left to right with gaps of 4 after each label and 8 after
				// each combo box, ending with the check box.
				formComboBox.Left = formLabel.Right + 4;
				formComboBox.Width = cbdans;

				if (CompanySetting.hden[hdenKind].okrprt == 1)
				{
					formLabel2.Visible = true;
					formComboBox2.Visible = true;
					formLabel2.Left = formComboBox.Right + 8;
					formComboBox2.Left = formLabel2.Right + 4;
					formComboBox2.Width = cbdans;
					settingCheckBox.Left = formComboBox2.Right + 8;
				}
				else
				{
					formLabel2.Visible = false;
					formComboBox2.Visible = false;
					settingCheckBox.Left = formComboBox.Right + 8;
				}

				settingCheckBox.Visible = true;
			}

			// trdkbn directly indexes the three background colours, so a value outside 0 to 2
			// throws IndexOutOfRangeException.
			this.BackColor = new Color[3] { Color.FromArgb(224, 208, 160), Color.FromArgb(160, 208, 224), Color.FromArgb(176, 208, 192) }[trdkbn];

			// The first menu item names the current trade; the second always uses the trade name
			// for trdkbn 1.
			denpyoListMenuItem.Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "伝票一覧より選択";
			denpyoListMenuItem2.Text = MyApplication.GetTradeName(tskkbn, 1) + "伝票一覧より選択";
		}



	}
}
