/*
 * Sets up a document-entry dialog whose visible header fields, detail-grid columns, footer totals
 * and print options are chosen from per-document settings in CompanySetting.hden, selected by the
 * transaction side and trade kind passed in. The constructor stores those codes, derives the
 * settings slot hdenKind, and marks each header control with a bool in its Tag for show or hide.
 * It then applies the Tags, closes the gaps that hidden controls leave and builds the grid's
 * header, data and footer fields. Finally it sizes the form around the grid and the visible
 * controls and lays out the print combo boxes. The Tag values must be set before the layout
 * passes, because each pass reads them.
 */
using FenviVan;
using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace Fine
{
    public partial class HasseiDialog2 : Form
    {
        // 取引区分は0:仕入、1:売上固定
        byte tskkbn = MyApplication.tskUri;
        // 取引の種類は2:発注固定
        byte trdkbn = 2;

        /// <summary>
        /// Helpers created once per dialog instance and kept as fields; the constructor does not
        /// use them.
        /// </summary>
        HasseiDenpyo denpyo = new HasseiDenpyo();
        KubunMst kubunMst = new KubunMst();
        TorisakiMst torisakiMst = new TorisakiMst();
        SitenMst sitenMst = new SitenMst();
        HassosakiMst hassosakiMst = new HassosakiMst();
        SyohinMst syohinMst = new SyohinMst();
        TokusyoMst tokusyoMst = new TokusyoMst();
        CombineMst combineMst = new CombineMst();
        HanbaiDat hanbaiDat = new HanbaiDat();
        KikanDat kikanDat = new KikanDat();
        TORISAKIREC torisakiRec = new TORISAKIREC();

        /// <summary>
        /// Captured once at construction, so it holds the day the dialog was opened, not the day it
        /// is used.
        /// </summary>
        DateTime newhzk = DateTime.Today;
        string prevtcd = "";

        bool enableModify = true;

        /// <summary>
        /// tskkbn picks the transaction side, trdkbn the trade kind and trdtyp is stored as given.
        /// All later steps read the fields assigned here, not the field initializers above.
        /// </summary>
        public HasseiDialog2(byte tskkbn, byte trdkbn, byte trdtyp)
        {
            // Must run first: every later step reads or moves designer-created controls.
            InitializeComponent();

            this.tskkbn = tskkbn;
            this.trdkbn = trdkbn;
            this.trdtyp = trdtyp;
            this.Text = MyApplication.GetDenpyoName(tskkbn, trdkbn);

            // Combines the two codes into one index into CompanySetting.hden. For example, trdkbn
            // 2 with tskkbn 1 gives 2 * 2 + 1 = 5. With tskkbn limited to 0 or 1, each pair lands
            // in its own slot.
            hdenKind = (byte)(trdkbn * 2 + tskkbn);
            // The supplier side uses the raw ids 6 and 7, and any other side uses 8 and 9. Both
            // pass through GetRealKubunId before they are used for the two category fields.
            kubunId1 = MyApplication.GetRealKubunId((byte)(tskkbn == MyApplication.tskSir ? 6 : 8));
            kubunId2 = MyApplication.GetRealKubunId((byte)(tskkbn == MyApplication.tskSir ? 7 : 9));

            // The stored settings are numbers cast straight to ImeMode, so they must hold valid
            // enum values.
            tskcodTextBox.ImeMode = (ImeMode)CompanySetting.tcdime[tskkbn];
            kenmeiTextBox.ImeMode = (ImeMode)CompanySetting.hden[hdenKind].kijime;
            kijiTextBox.ImeMode = (ImeMode)CompanySetting.hden[hdenKind].kijime;

            // The offset from jchhzkLabel's left edge to snohzkLabel's right edge, plus the
            // vertical gap between them. Adding it to every control in the list below moves the
            // whole block onto snohzkLabel's row, starting at its right edge. For example,
            // snohzkLabel.Right 400 and jchhzkLabel.Left 100 shift every control 300 pixels right.
            Point diff = new Point(snohzkLabel.Right - jchhzkLabel.Left, snohzkLabel.Top - jchhzkLabel.Top);

            // All controls in this list get the same shift, so their spacing relative to each
            // other is kept.
            foreach (Control ctrl in new Control[] { jchhzkLabel, jchhzkDateTimePicker, hatkbnLabel, hatkbnTextBox, hatnamTextBox, datkbnLabel, datkbnTextBox, buncodLabel, buncodTextBox, dnpkbnLabel, dnpkbnTextBox, binnumLabel, binnumTextBox, })
            {
                ctrl.Location = new Point(ctrl.Location.X + diff.X, ctrl.Location.Y + diff.Y);
            }

            // A Tag of true or false decides visibility in the pass below, and the later layout
            // passes read these Tags too. These four are always shown.
            torisakiLabel.Text = MyApplication.GetTorisakiKindName(tskkbn);
            torisakiLabel.Tag = true;
            tskcodTextBox.Tag = true;
            tsknamTextBox.Tag = true;

            // Every optional field shows only when its setting equals exactly 1; any other value
            // hides the label and its boxes together.
            sitenLabel.Tag = CompanySetting.hden[hdenKind].stninp == 1;
            stncodTextBox.Tag = CompanySetting.hden[hdenKind].stninp == 1;
            stnnamTextBox.Tag = CompanySetting.hden[hdenKind].stninp == 1;

            hasosakiLabel.Text = CompanySetting.hsknam[tskkbn];
            hasosakiLabel.Tag = CompanySetting.hden[hdenKind].hsoinp == 1;
            hskcodTextBox.Tag = CompanySetting.hden[hdenKind].hsoinp == 1;
            hsknamTextBox.Tag = CompanySetting.hden[hdenKind].hsoinp == 1;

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

            // Uses the delivery wording for the sales side and the arrival wording otherwise. The
            // "実" prefix is added only when the specified-date field is also enabled.
            nouhzkLabel.Text = tskkbn == MyApplication.tskUri ? "納品日" : "入荷日";
            if (CompanySetting.hden[hdenKind].snoinp == 1) nouhzkLabel.Text = "実" + nouhzkLabel.Text;
            nouhzkLabel.Tag = CompanySetting.hden[hdenKind].nouinp == 1;
            nouhzkDateTimePicker.Tag = CompanySetting.hden[hdenKind].nouinp == 1;

            snohzkLabel.Text = tskkbn == MyApplication.tskUri ? "指定納品日" : "指定入荷日";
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

            // The subject line and the four special-note fields exist only for trade kind 0.
            kenmeiLabel.Tag = trdkbn == 0;
            kenmeiTextBox.Tag = trdkbn == 0;

            // The four note captions come from the first four entries of CompanySetting.mit.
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

            // Applies the Tags. Only direct children of the form are visited, and controls without
            // a bool Tag keep their designer visibility.
            foreach (Control ctrl in Controls)
            {
                if (ctrl.Tag is bool)
                {
                    ctrl.Visible = (bool)ctrl.Tag;
                }
            }

            // The cast needs hasosakiLabel.Tag to be a bool, which it is from the assignment
            // above. When the ship-to row is hidden, every control between that row and the grid
            // moves up by the distance from the ship-to row to the date row, closing the empty
            // row.
            if ((bool)hasosakiLabel.Tag == false)
            {
                int diffY = hizukeLabel.Top - hasosakiLabel.Top;
                foreach (Control ctrl in Controls)
                {
                    if (ctrl.Top > hskcodTextBox.Bottom && ctrl.Top < meisaiGrid.Top)
                    {
                        ctrl.Top -= diffY;
                    }
                }
            }

            // Closes horizontal gaps on the date row. For each hidden label, every control on that
            // row that starts at or right of the label's right edge moves left by the label's
            // width. The labels are handled in list order, so later checks use positions already
            // moved by earlier ones. For example, a hidden keskbnLabel 60 pixels wide moves
            // everything to its right 60 pixels left.
            foreach (Control ctrl0 in new Control[] { keskbnLabel, denkbnLabel1, denkbnLabel2, noukbnLabel, nouhzkLabel, snohzkLabel, jchhzkLabel, hatkbnLabel, datkbnLabel, buncodLabel, dnpkbnLabel, binnumLabel })
            {
                if ((bool)ctrl0.Tag == false)
                {
                    foreach (Control ctrl in Controls)
                    {
                        if (ctrl.Top >= hizukeLabel.Top && ctrl.Top <= hizukeDateTimePicker.Bottom && ctrl.Left >= ctrl0.Right)
                        {
                            ctrl.Left -= ctrl0.Width;
                        }
                    }
                }
            }

            // Kinds other than 0 hide the subject line, so the remark field takes its place.
            if (trdkbn != 0)
            {
                kijiLabel.Location = kenmeiLabel.Location;
                kijiTextBox.Location = kenmeiTextBox.Location;
            }

            // The grid starts 4 pixels below the lowest header block that is shown. That is the
            // remark box when enabled, the fourth note box for kind 0, and the date picker
            // otherwise.
            int meisaiTop = ((CompanySetting.hden[hdenKind].kijinp == 1 ? kijiTextBox.Bottom : trdkbn == 0 ? tokkiTextBox4.Bottom : hizukeDateTimePicker.Bottom) + 4);
            meisaiGrid.Location = new Point(torisakiLabel.Left, meisaiTop);

            // A fixed-pitch font makes one character cell the same width for every character, so
            // column widths can be given in cells.
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11f, GraphicsUnit.Point));
            Graphics graphics = meisaiGrid.CreateGraphics();
            // MeasureString pads its result, so the width of "MM" minus the width of "M" gives the
            // advance of one character without that padding. The row height is 1.4 times the
            // character height in integer math; for example, 15 gives 15 * 7 / 5 = 21.
            int xmmWidth = (int)graphics.MeasureString("MM", drawFont).Width - (int)graphics.MeasureString("M", drawFont).Width;
            int xmmHeight = (int)graphics.MeasureString("M", drawFont).Height * 7 / 5;
            // Each flag is true only when its setting equals 1. It becomes the visibility argument
            // of the matching header, data or footer field below.
            bool kkkSel = CompanySetting.hden[hdenKind].kkkinp == 1;
            bool irsSel = CompanySetting.hden[hdenKind].irsinp == 1;
            bool cidSel = CompanySetting.hden[hdenKind].cidinp == 1;
            bool hksSel = CompanySetting.hden[hdenKind].hksinp == 1;
            bool brsSel = CompanySetting.hden[hdenKind].brsinp == 1;
            bool tmdSel = CompanySetting.hden[hdenKind].tmdinp == 1;
            bool gtkSel = CompanySetting.hden[hdenKind].gtkinp == 1;
            bool btkSel = CompanySetting.hden[hdenKind].btkinp == 1;
            bool bkoSel = CompanySetting.hden[hdenKind].bkoinp == 1;
            bool tekSel = CompanySetting.hden[hdenKind].tekinp == 1;
            bool araDsp = CompanySetting.hden[hdenKind].aradsp == 1;
            bool artDsp = CompanySetting.hden[hdenKind].artdsp == 1;
            bool kzeDsp = CompanySetting.hden[hdenKind].kzedsp == 1;

            // The header and data calls list the columns in the same order with the same outer
            // widths, so each header sits over its data column. A column added or removed in one
            // list must be matched in the other.
            meisaiGrid.Initialize(xmmWidth, xmmHeight);

            meisaiGrid.AddHeaderNameField("№", true, "H", 0, 0, 4, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "№", 0.5, 0, 3, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("納品日", true, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "納品日", 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("商品コード", true, "H", 0, 0, 17, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "商品コード", 0.5, 0, 16, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("商品名", true, "H", 0, 0, 33, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "商品名", 0.5, 0, 32, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("規格", kkkSel, "H", 0, 0, 17, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "規格", 0.5, 0, 16, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("入数", irsSel, "H", 0, 0, 9, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "入数", 0.5, 0, 8, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("個体識別番号", cidSel, "H", 0, 0, 11, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "個体識別№", 0.5, 0, 10, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("箱数", hksSel, "H", 0, 0, 7, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "箱数", 0.5, 0, 6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("バラ数", brsSel, "H", 0, 0, 11, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "バラ数", 0.5, 0, 11, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("数量", true, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "数量", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("単位", true, "H", 0, 0, 5, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "単位", 0.2, 0, 4.6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("単価", true, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "単価", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("金額", true, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "金額", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("単価表示区分", tmdSel, "H", 0, 0, 3, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "税", 0.5, 0, 2, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("原価単価", gtkSel, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "原価単価", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("粗利率", artDsp, "H", 0, 0, 7, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "粗利率", 0.5, 0, 6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("粗利額", araDsp, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "粗利額", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("売価単価", btkSel, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "売価単価", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddHeaderField("摘要", tekSel, "H", 0, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "摘要", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);

            // Each data field declares its value type, alignment, input kind, maximum length,
            // decimal places, display format and IME mode. Decimal places come from
            // CompanySetting.ipoint, qpoint and ppoint, and fields with InputType.None are
            // display-only.
            meisaiGrid.AddDataNameField("№", true, "H", 0, 0, 4, 2, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, typeof(int), 0.5, 0, 3, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddDataField("納品日", true, "H", 0, 0, 9, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(string), 0.2, 0, 8.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Text, 8, 0, "", ImeMode.Off);
            meisaiGrid.AddDataField("商品コード", true, "H", 0, 0, 17, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(string), 0.2, 0, 16.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Text, 16, 0, "", (ImeMode)CompanySetting.scdime, 2);
            meisaiGrid.AddDataField("商品名", true, "H", 0, 0, 33, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(string), 0.2, 0, 32.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Text, 40, 0, "", (ImeMode)CompanySetting.snmime[0]);
            meisaiGrid.AddDataField("規格", kkkSel, "H", 0, 0, 17, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(string), 0.2, 0, 16.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Text, 16, 0, "", (ImeMode)CompanySetting.kkkime);
            meisaiGrid.AddDataField("入数", irsSel, "H", 0, 0, 9, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(decimal), 0.2, 0, 8.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 8, CompanySetting.ipoint, MyApplication.IrisuFormat, ImeMode.NoControl);
            meisaiGrid.AddDataField("個体識別番号", cidSel, "H", 0, 0, 11, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(decimal), 0.2, 0, 10.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 10, 0, "##########", ImeMode.NoControl);
            // This is a three-section custom format (positive; negative; zero). Negative values
            // print without a minus sign, and zero uses the "#" section, so an empty count shows
            // blank.
            meisaiGrid.AddDataField("箱数", hksSel, "H", 0, 0, 7, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(decimal), 0.2, 0, 6.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 6, 0, "###,##0; ###,##0; #", ImeMode.NoControl);
            meisaiGrid.AddDataField("バラ数", brsSel, "H", 0, 0, 11, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(decimal), 0.2, 0, 10.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 10, CompanySetting.qpoint, MyApplication.SuryoFormat, ImeMode.NoControl);
            meisaiGrid.AddDataField("数量", true, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(decimal), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 12, CompanySetting.qpoint, MyApplication.SuryoFormat, ImeMode.NoControl);
            meisaiGrid.AddDataField("単位", true, "H", 0, 0, 5, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(string), 0.2, 0, 4.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Text, 4, 0, "", ImeMode.NoControl);
            meisaiGrid.AddDataField("単価", true, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(decimal), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 12, CompanySetting.ppoint, MyApplication.TankaFormat, ImeMode.NoControl);
            // The amount column is typed int, unlike the decimal quantity and price columns, so
            // amounts hold whole numbers only.
            meisaiGrid.AddDataField("金額", true, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(int), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 12, 0, "##,###,##0; ##,###,##0; #", ImeMode.NoControl);
            meisaiGrid.AddDataField("単価表示区分", tmdSel, "H", 0, 0, 3, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(string), 0.2, 0, 2.6, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center, false, InputType.None, 2, 0, "", ImeMode.NoControl);
            meisaiGrid.AddDataField("原価単価", gtkSel, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(decimal), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 12, CompanySetting.ppoint, MyApplication.TankaFormat, ImeMode.NoControl);
            meisaiGrid.AddDataField("粗利率", artDsp, "H", 0, 0, 7, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(string), 0.2, 0, 6.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 12, 0, "", ImeMode.NoControl);
            meisaiGrid.AddDataField("粗利額", araDsp, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(decimal), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 12, 0, "##,###,##0; ##,###,##0; #", ImeMode.NoControl);
            meisaiGrid.AddDataField("売価単価", btkSel, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(decimal), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 12, CompanySetting.ppoint, MyApplication.TankaFormat, ImeMode.NoControl);
            meisaiGrid.AddDataField("摘要", tekSel, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(string), 0.2, 0, 12.6, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Text, 12, 0, "", (ImeMode)CompanySetting.hden[hdenKind].tekime);

            // Field positions are computed here. The FrameUnitRect reads below depend on this call
            // coming first.
            meisaiGrid.RecalcLayout();

            // These are positions in DataFields. The 商品計, 原価合計, 粗利 and 売価 footers are placed from
            // them, so changing the data-field order moves those footers.
            float shnkei_left = meisaiGrid.DataFields[10].FrameUnitRect.Left;
            float shukei_left = meisaiGrid.DataFields[13].FrameUnitRect.Left;
            float arakei_left = meisaiGrid.DataFields[15].FrameUnitRect.Left;
            float baikei_left = meisaiGrid.DataFields[16].FrameUnitRect.Left;

            // These are the vertical positions passed for the 消費税 and 合計 captions. With the 軽油税
            // row hidden they are 1 and 2; with it shown, that row takes 1 and they become 2 and
            // 3.
            int kroffs = kzeDsp ? 2 : 1;
            int ctoffs = kzeDsp ? 3 : 2;

            // The remark footer and its caption share the bkoSel flag, so they always show or hide
            // together.
            meisaiGrid.AddFooterNameField("備考", bkoSel, "", 0, 2, 4, 1, null, null, DrawFrameStyle.BorderTypeC, "備考", 0, 0, 4, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddFooterField("備考", bkoSel, "", 0, 2, 61, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(string), 0.5, 0, 60, 1, drawFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Text, 48, 0, "", (ImeMode)CompanySetting.hden[hdenKind].bkoime);

            meisaiGrid.AddFooterField("商品計", true, "", shnkei_left, 0, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "商品計", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddFooterField("商品計", true, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(int), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 0, 0, "##,###,###");

            meisaiGrid.AddFooterField("軽油税", kzeDsp, "", shnkei_left, 1, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "軽油税", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddFooterField("軽油税", kzeDsp, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(int), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 0, 0, "##,###,###");

            // The tax value is the only total created with InputType.Decimal and a length of 10;
            // the other totals use InputType.None.
            meisaiGrid.AddFooterField("消費税", true, "", shnkei_left, kroffs, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "消費税", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddFooterField("消費税", true, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(int), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 10, 0, "##,###,##0; ##,###,##0; #");

            meisaiGrid.AddFooterField("合計", true, "", shnkei_left, ctoffs, 13, 1, MyApplication.TitleBackBrush, null, DrawFrameStyle.Square, "合計", 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Center, StringAlignment.Center);
            meisaiGrid.AddFooterField("合計", true, "H", 0, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(int), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 0, 0, "##,###,###");

            meisaiGrid.AddFooterField("原価合計", gtkSel, "", shukei_left, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(int), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 0, 0, "##,###,###");
            meisaiGrid.AddFooterField("粗利合計", araDsp, "", arakei_left, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(int), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 0, 0, "##,###,###");
            meisaiGrid.AddFooterField("粗利率", artDsp, "", arakei_left, 1, 13, 1, null, null, DrawFrameStyle.BorderTypeC, typeof(string), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 0, 0, "");
            meisaiGrid.AddFooterField("売価合計", btkSel, "", baikei_left, 0, 13, 1, MyApplication.DataBackBrush, null, DrawFrameStyle.Square, typeof(int), 0.5, 0, 12, 1, drawFont, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.None, 0, 0, "##,###,###");

            // Recomputes the layout now that the footers exist, before the grid is sized.
            meisaiGrid.RecalcLayout();

            // Setting the Tag to true makes the grid count in the width pass below, which only
            // looks at controls whose Tag is true.
            meisaiGrid.AdjustWindowSize(0, 20, true, true);
            meisaiGrid.Tag = true;

            // Keeps the designer's right margin, measured from inpnumLabel, when the form is
            // resized.
            int rightMargin = ClientSize.Width - inpnumLabel.Right;
            ClientSize = new Size(meisaiGrid.Right + rightMargin, meisaiGrid.Bottom + 38);
            // Runs again after the client area changes, so the grid is fitted to the new form
            // size.
            meisaiGrid.AdjustWindowSize(0, 20, true, true);

            // The width starts at a floor of sitenLabel's right edge plus the widths of the two
            // input labels. It then grows to the rightmost control whose Tag is true, including
            // the grid. The height always ends 38 pixels below the grid.
            int maxRight = sitenLabel.Right + inphzkLabel.Width + inpnumLabel.Width;
            foreach (Control ctrl in Controls)
            {
                if (ctrl.Tag is bool && (bool)ctrl.Tag && ctrl.Right > maxRight)
                {
                    maxRight = ctrl.Right;
                }
            }
            ClientSize = new Size(maxRight + rightMargin, meisaiGrid.Bottom + 38);

            // These writes change the entry in CompanySetting.hden itself, so anything reading
            // this slot later sees 0. Slip printing is turned off for the supplier side with kind
            // 2. The second print option is kept only for the sales side with kind 2.
            if (tskkbn == MyApplication.tskSir && trdkbn == 2)
            {
                CompanySetting.hden[hdenKind].denprt = 0;
            }
            if (tskkbn != MyApplication.tskUri || trdkbn != 2)
            {
                CompanySetting.hden[hdenKind].okrprt = 0;
            }

            // When both print options are 0, the print controls are all hidden.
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
                // The room between formLabel and saveButton, less the label, the checkbox and the
                // gaps. With a second combo, that label and its gap are taken out and the rest is
                // split in half. Example: 900 - 100 - (80 + 12 + 100 + 16) = 592, capped to 240.
                // With an 80-pixel second label, (592 - 92) / 2 = 250, also capped to 240.
                int comboWidth = saveButton.Left - formLabel.Left - (formLabel.Width + 12 + settingCheckBox.Width + 16);
                if (CompanySetting.hden[hdenKind].okrprt == 1)
                {
                    comboWidth -= formLabel2.Width + 12;
                    comboWidth /= 2;
                }
                if (comboWidth > 240)
                {
                    comboWidth = 240;
                }
                formLabel.Visible = true;
                formComboBox.Visible = true;
                formComboBox.Left = formLabel.Right + 4;
                formComboBox.Width = comboWidth;
                // The checkbox always follows the last visible combo box, 8 pixels to its right.
                if (CompanySetting.hden[hdenKind].okrprt == 1)
                {
                    formLabel2.Visible = true;
                    formComboBox2.Visible = true;
                    formLabel2.Left = formComboBox.Right + 8;
                    formComboBox2.Left = formLabel2.Right + 4;
                    formComboBox2.Width = comboWidth;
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

            // The array is indexed by trdkbn, so only 0, 1 and 2 have a colour; any larger value
            // throws IndexOutOfRangeException.
            this.BackColor = new Color[] { Color.FromArgb(224, 208, 160), Color.FromArgb(160, 208, 224), Color.FromArgb(176, 208, 192) }[trdkbn];
            denpyoListMenuItem.Text = MyApplication.GetTradeName(tskkbn, trdkbn) + "伝票一覧より選択";
            // The second menu item names the other trade kind: 1 maps to 2, and any other value
            // maps to 1. For example, kind 2 gives 1, and kind 0 also gives 1.
            denpyoListMenuItem2.Text = MyApplication.GetTradeName(tskkbn, (byte)(trdkbn == 1 ? 2 : 1)) + "伝票一覧より選択";
        }
    }
}
