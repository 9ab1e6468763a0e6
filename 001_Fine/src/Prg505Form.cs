/*
 * Shows a list of slips whose sales total from the Hanbai table differs from the amount in an
 * imported file, followed by a grand-total row. The import file can be in one of three formats:
 * 64-byte fixed records, comma-separated lines, or 256/128-byte fixed records. The constructor
 * reads the command-line options and builds the grid layout. When the form is first shown it opens
 * the condition dialog, and OK triggers recalcButton_Click. That calls CreateSyukeiRecList, which
 * picks a builder by fileType. Every builder refills the shared syukeiRecList and sets beginDay
 * and endDay. The scrollWnd draw handlers and the print button then read that list and those
 * dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Fine
{
    public class Prg505Form : Form
    {
        /// <summary>
        /// Import format chosen by the first argument, kept in 0..2: 0 selects
        /// CreateGarvebexSyukeiRecList, 1 selects CreateRennoniaSyukeiRecList and 2 selects
        /// CreatePlantSyukeiRecList.
        /// </summary>
        private int fileType;
        /// <summary>
        /// Period start and end, set by whichever builder last ran. They are used in the Hanbai
        /// query, the condition label and the printout.
        /// </summary>
        private DateTime beginDay;
        private DateTime endDay;
        /// <summary>
        /// Filled from the header of the 64-byte format only; nothing else in this form reads it.
        /// </summary>
        private int totalKingak;
        /// <summary>
        /// Passed to the master lookups. The Hanbai queries below hard-code the same value 1 in
        /// their SQL text.
        /// </summary>
        private byte tskkbn = 1;
        /// <summary>
        /// Replaced in the constructor by "1000" or by a /T option, so this empty default is never
        /// used for lookups.
        /// </summary>
        private string tskcod = "";
        /// <summary>
        /// Captions for the two amount columns in the grid header and the printout; /N and /S on
        /// the command line override them.
        /// </summary>
        private string nouhinName = "納品金額";
        private string seikyuName = "請求金額";
        /// <summary>
        /// Shared result of the builders, consumed by the draw handlers and by printing. After a
        /// successful build it holds slip rows sorted by hizuke, then stncod, then denpno, each
        /// with a nonzero sagaku, plus one final row with recdid 99.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();
        /// <summary>
        /// Fixed-width fields are located by byte offset, so each slice must be decoded from the
        /// raw bytes with this encoding rather than from an already decoded string.
        /// </summary>
        private Encoding sjisEncoding = Encoding.GetEncoding("Shift_JIS");

        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private HanbaiDat hanbaiDat = new HanbaiDat();
        private Font drawFont;
        /// <summary>
        /// Column layout in character units, built once in the constructor and read by every draw
        /// handler.
        /// </summary>
        private FenviVan.ScrollWndField scrollWndField;

        private IContainer components;
        private Button printButton;
        private Button conditionButton;
        private FenviVan.ScrollWnd scrollWnd;
        private Button closeButton;
        private Panel topPanel;
        private Panel bottomPanel;
        private Label conditionLabel;
        private Button recalcButton;

        /// <summary>
        /// Options: args[0] is the format number, and any argument starting with /T, /N or /S
        /// (case-insensitive) sets the customer code, the first amount caption or the second amount
        /// caption. Options are read in order, so a later repeat of the same prefix wins.
        /// </summary>
        public Prg505Form(string[] args)
        {
            fileType = 0;
            // Falls back to 0 when there are no arguments, args[0] is not an integer, or it is out
            // of range. For example, "3" or "/T1234" as the first argument both select format 0.
            if (args.Length == 0 || !int.TryParse(args[0], out fileType) || fileType < 0 || fileType > 2)
            {
                fileType = 0;
            }

            // Default customer code, set before the option loop so a /T argument can replace it.
            tskcod = "1000";
            foreach (string arg in args)
            {
                if (arg.StartsWith("/T", StringComparison.CurrentCultureIgnoreCase))
                {
                    tskcod = arg.Substring(2);
                }
                if (arg.StartsWith("/N", StringComparison.CurrentCultureIgnoreCase))
                {
                    nouhinName = arg.Substring(2);
                }
                if (arg.StartsWith("/S", StringComparison.CurrentCultureIgnoreCase))
                {
                    seikyuName = arg.Substring(2);
                }
            }

            // Must run before Text is set and before scrollWnd is used below, because it creates
            // the controls and assigns the designer title.
            InitializeComponent();

            // Prefixes the designer title with the customer's short name from the master.
            Text = torisakiMst.GetShortName(tskkbn, tskcod) + "請求チェック表";

            drawFont = FenviVan.ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック",11.0f,GraphicsUnit.Point));
            Graphics drawGraphics = scrollWnd.CreateGraphics();
            // Measuring "MM" minus "M" gives one character's advance without the padding
            // MeasureString adds around a single string. That value becomes the grid's width unit.
            int colWidth = (int)drawGraphics.MeasureString("MM", drawFont).Width -
                            (int)drawGraphics.MeasureString("M", drawFont).Width;
            // The row is 1.4 times the text height plus one pixel, in integer math: a height of 15
            // gives 15*14/10+1 = 22.
            int rowHeight = (int)drawGraphics.MeasureString("M", drawFont).Height * 14 / 10 + 1;

            scrollWndField = new FenviVan.ScrollWndField(colWidth, rowHeight);
            // Each field width is in character units. The trailing field of width 0 in both the
            // header and the data rows is a filler that the draw handlers stretch to the right
            // edge of the window. Header captions come from nouhinName and seikyuName, while the
            // data fields' own texts are not drawn.
            scrollWndField.AddNameTitleField("H", 0, 0, 1, 1, 0.3, 0.0, 0.3, 0, "", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0, "納品日", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 21, 1, 0.3, 0.0, 0.3, 0, "店名", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 12, 1, 0.3, 0.0, 0.3, 0, "伝票番号", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 6, 1, 0.3, 0.0, 0.3, 0, "区分", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 5, 1, 0.3, 0.0, 0.3, 0, "EOS", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0, nouhinName, true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0, seikyuName, true);
            scrollWndField.AddDataTitleField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0, "差異", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.3, 0.0, 0.3, 0, "", true);
            scrollWndField.AddNameField("H", 0, 0, 1, 1, 0.3, 0.0, 0.3, 0, "", true);
            scrollWndField.AddDataField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0, "納品日", true);
            scrollWndField.AddDataField("H", 0, 0, 21, 1, 0.3, 0.0, 0.3, 0, "店名", true);
            scrollWndField.AddDataField("H", 0, 0, 12, 1, 0.3, 0.0, 0.3, 0, "伝票番号", true);
            scrollWndField.AddDataField("H", 0, 0, 6, 1, 0.3, 0.0, 0.3, 0, "区分", true);
            scrollWndField.AddDataField("H", 0, 0, 5, 1, 0.3, 0.0, 0.3, 0, "EOS", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0, "納品金額", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0, "請求金額", true);
            scrollWndField.AddDataField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0, "差異", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.3, 0.0, 0.3, 0, "", true);
            scrollWndField.RecalcLayout();

            scrollWnd.HeaderHeight = rowHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = colWidth;
            scrollWnd.DataUnitHeight = rowHeight;
            // The column count rounds the pixel width up to whole units: DataWidth 1001 with unit
            // 8 gives 1000/8+1 = 126, while exactly 1000 gives 999/8+1 = 125. The row count starts
            // at 0 until a list is built.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

        /// <summary>
        /// Passes the form itself as sender, so cancelling this first dialog closes the form. Later
        /// clicks on the condition button pass the button, which leaves the form open on cancel.
        /// </summary>
        private void Prg505Form_Shown(object sender, EventArgs e)
        {
            conditionButton_Click(this,null);
        }

        /// <summary>
        /// On OK the conditions are saved before recalculating, so the builder reads the import
        /// file name stored in the customer master option string.
        /// </summary>
        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            conditionWnd.AddPane(new ConditionPaneImport(tskkbn, tskcod, 0));

            ConditionDialog dialog = new ConditionDialog(Text + "の条件設定", conditionWnd);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                conditionWnd.SaveConditions();
                recalcButton_Click(null, EventArgs.Empty);
            }
            else
            {
                if (sender == this)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// The grid is resized to the list even when the build fails. Builders clear the list
        /// first, so a failure shows an empty grid. The selection and scroll position are reset
        /// because row indexes from the previous list no longer apply.
        /// </summary>
        private void recalcButton_Click(object sender, EventArgs e)
        {
            if (CreateSyukeiRecList())
            {
                conditionLabel.Text = string.Format("期間:自{0}～至{1}",MyApplication.GetDateString(beginDay,null),
                                                                     MyApplication.GetDateString(endDay,null));
            }
            else
            {
                conditionLabel.Text = string.Empty;
            }

            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// Prints whatever list and period the last build produced, including an empty list after a
        /// failed build.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            Prg505Report report = new Prg505Report();
            report.Print(tskcod,beginDay,endDay,syukeiRecList,nouhinName,seikyuName);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Name-column titles are drawn at their fixed rectangles with no offset, so they stay put
        /// during horizontal scrolling.
        /// </summary>
        private void scrollWnd_DrawHeaderName(object sender, FenviVan.ScrollWndEventArgs e)
        {
            foreach (FenviVan.ScrollWndField.FIELDINFO info in scrollWndField.NameTitleFields)
            {
                if (info.Visible)
                {
                    scrollWnd.DrawFrame(e.Graphics, info.FrameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, info.Text, drawFont, MyApplication.TitleTextBrush, info.TextRect,
                                       StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Data titles are shifted by the horizontal scroll offset. A zero-width frame is widened
        /// to reach the window's right edge, which only happens while its left edge is still inside
        /// the window.
        /// </summary>
        private void scrollWnd_DrawHeader(object sender, FenviVan.ScrollWndEventArgs e)
        {
            foreach (FenviVan.ScrollWndField.FIELDINFO info in scrollWndField.DataTitleFields)
            {
                if (info.Visible)
                {
                    Rectangle frameRect = info.FrameRect;
                    Rectangle textRect = info.TextRect;
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, info.Text, drawFont, MyApplication.TitleTextBrush, textRect,
                                       StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        /// <summary>
        /// Draws only background frames in the name column, one per visible row, using the cursor
        /// brush for the selected row. No text is drawn here.
        /// </summary>
        private void scrollWnd_DrawDataName(object sender, FenviVan.ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;

            for (int index = e.DrawRange.Top; index < e.DrawRange.Bottom; index++)
            {
                Brush backBrush = (index == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush : MyApplication.NameBackBrush);

                for (int col = 0; col < scrollWndField.NameFields.Count; col++)
                {
                    FenviVan.ScrollWndField.FIELDINFO info = scrollWndField.NameFields[col];
                    if (info.Visible)
                    {
                        Rectangle frameRect = info.FrameRect;
                        Rectangle textRect = info.TextRect;
                        frameRect.Y += y;
                        textRect.Y += y;
                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
                    }
                }

                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Rows past the end of the list get only empty frames. The colour priority is: selected
        /// row first, then detail rows (recdid 0), then any other recdid, which the builders set
        /// only on the total row.
        /// </summary>
        private void scrollWnd_DrawData(object sender, FenviVan.ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;

            for (int index = e.DrawRange.Top; index < e.DrawRange.Bottom; index++)
            {
                SYUKEIREC record = (index < syukeiRecList.Count ? syukeiRecList[index] : null);
                Brush backBrush = (index == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
                                   record == null || record.recdid == 0 ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush);
                Brush textBrush = (index == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
                                   record == null || record.recdid == 0 ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush);

                for (int col = 0; col < scrollWndField.DataFields.Count; col++)
                {
                    FenviVan.ScrollWndField.FIELDINFO info = scrollWndField.DataFields[col];
                    if (info.Visible)
                    {
                        Rectangle frameRect = info.FrameRect;
                        Rectangle textRect = info.TextRect;
                        frameRect.X += e.Offset.X;
                        frameRect.Y += y;
                        textRect.X += e.Offset.X;
                        textRect.Y += y;
                        if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        {
                            frameRect.Width = scrollWnd.Width - frameRect.Left;
                        }
                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
                        // The last field is the stretched filler, so it gets a frame but never
                        // text.
                        if (record != null && col < scrollWndField.DataFields.Count - 1)
                        {
                            switch (col)
                            {
                                // Columns 0–4 are filled only for detail rows. The total row shows
                                // just its caption in column 1 and the three amounts.
                                case 0:
                                    if (record.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, MyApplication.GetDateString(record.hizuke, "yy/MM/dd"), drawFont, textBrush, textRect,
                                                           StringAlignment.Center, StringAlignment.Center, true);
                                    }
                                    break;
                                case 1:
                                    if (record.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, sitenMst.GetName(tskkbn, tskcod, record.stncod), drawFont, textBrush, textRect,
                                                           StringAlignment.Near, StringAlignment.Center, false);
                                    }
                                    else
                                    {
                                        scrollWnd.DrawText(e.Graphics, "※ 合　　　　計 ※", drawFont, textBrush, textRect,
                                                           StringAlignment.Center, StringAlignment.Center, true);
                                    }
                                    break;
                                case 2:
                                    if (record.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, record.denpno.ToString(), drawFont, textBrush, textRect,
                                                           StringAlignment.Far, StringAlignment.Center, false);
                                    }
                                    break;
                                case 3:
                                    if (record.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, record.denkbn.ToString(), drawFont, textBrush, textRect,
                                                           StringAlignment.Far, StringAlignment.Center, false);
                                    }
                                    break;
                                case 4:
                                    // The label appears only for detail rows whose hatkbn is 1;
                                    // this matches the comment "EOS以外" on the hatkbn != 1 branch
                                    // in the builders.
                                    if (record.recdid == 0 && record.hatkbn == 1)
                                    {
                                        scrollWnd.DrawText(e.Graphics, "EOS", drawFont, textBrush, textRect,
                                                           StringAlignment.Center, StringAlignment.Center, false);
                                    }
                                    break;
                                case 5:
                                    // The "###,##0" format groups thousands and keeps a leading
                                    // minus: 1234567 becomes "1,234,567", -500 becomes "-500" and
                                    // 0 becomes "0".
                                    scrollWnd.DrawText(
                                        e.Graphics, record.kingak1.ToString("###,##0"), drawFont, textBrush, textRect,
                                        StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 6:
                                    scrollWnd.DrawText(
                                        e.Graphics, record.kingak2.ToString("###,##0"), drawFont, textBrush, textRect,
                                        StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 7:
                                    scrollWnd.DrawText(
                                        e.Graphics, record.sagaku.ToString("###,##0"), drawFont, textBrush, textRect,
                                        StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                            }
                        }
                    }
                }

                y += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Reads the customer master record and takes importFile1 from its option string as the
        /// import path. The result reports whether the list was built; the default branch is only
        /// reached if fileType is outside 0..2.
        /// </summary>
        private bool CreateSyukeiRecList()
        {
            TORISAKIREC record = new TORISAKIREC();
            torisakiMst.GetRecord(record, tskkbn, tskcod);
            string fileName = new TorisakiOption(record.optstr).importFile1;
            
            switch (fileType)
            {
            case 0:
                return CreateGarvebexSyukeiRecList(fileName);
            case 1:
                return CreateRennoniaSyukeiRecList(fileName);
            case 2:
                return CreatePlantSyukeiRecList(fileName);
            }
            return false;
        }

        /// <summary>
        /// Builds the list from a file of 64-byte records: an 'H' header, 'B' detail records, and
        /// an optional 'T' record or 0x1A byte that ends the data. The billed amounts go into
        /// kingak2 and are then merged with the Hanbai sales amounts in kingak1. Missing files,
        /// short records and wrong record types show a message and return false. Unparsable numbers
        /// or dates are not caught here.
        /// </summary>
        private bool CreateGarvebexSyukeiRecList(string fileName)
        {
            // Cleared first so that every failure path leaves an empty list for the grid.
            syukeiRecList.Clear();

            if (!File.Exists(fileName))
            {
                FenviVan.ApplicationMessage.ShowErrorMessage("ファイルがありません");
                return false;
            }

            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                BinaryReader br = new BinaryReader(fs);

                byte[] buffer = br.ReadBytes(64);
                if (buffer.Length != 64)
                {
                    FenviVan.ApplicationMessage.ShowErrorMessage("レコード長に誤りがあります");
                    return false;
                }
                if ((char)buffer[0] != 'H')
                {
                    FenviVan.ApplicationMessage.ShowErrorMessage("レコード区分に誤りがあります");
                    return false;
                }
                // The header holds the period as two yyMMdd fields at bytes 28 and 34, and a
                // 10-digit amount at byte 47.
                beginDay = DateTime.ParseExact(sjisEncoding.GetString(buffer, 28, 6), "yyMMdd",
                                               System.Globalization.CultureInfo.InvariantCulture);
                endDay = DateTime.ParseExact(sjisEncoding.GetString(buffer, 34, 6), "yyMMdd",
                                             System.Globalization.CultureInfo.InvariantCulture);
                totalKingak = int.Parse(sjisEncoding.GetString(buffer, 47, 10));

                // The 'T' check runs before the length check, so a trailing record that starts
                // with 'T' ends the loop even when it is shorter than 64 bytes.
                while (fs.Position < fs.Length)
                {
                    buffer = br.ReadBytes(64);
                    // An empty read or a single 0x1A byte at the end of the file is treated as the
                    // end of the data, not as an error.
                    if (buffer.Length == 0 || (buffer.Length == 1 && buffer[0] == 0x1A))
                    {
                        break;
                    }
                    if ((char)buffer[0] == 'T')
                    {
                        break;
                    }
                    if (buffer.Length != 64)
                    {
                        FenviVan.ApplicationMessage.ShowErrorMessage("レコード長に誤りがあります");
                        return false;
                    }
                    if ((char)buffer[0] != 'B')
                    {
                        FenviVan.ApplicationMessage.ShowErrorMessage("レコード区分に誤りがあります");
                        return false;
                    }

                    SYUKEIREC record = new SYUKEIREC();
                    // Detail fields are read by byte offset: date yyMMdd at 7, stncod at 19 (5
                    // bytes), denkbn at 24 (2), denpno at 26 (10) and the amount at 48 (10).
                    record.hizuke = DateTime.ParseExact(sjisEncoding.GetString(buffer, 7, 6), "yyMMdd",
                                                        System.Globalization.CultureInfo.InvariantCulture);
                    record.stncod = short.Parse(sjisEncoding.GetString(buffer, 19, 5));
                    record.denpno = int.Parse(sjisEncoding.GetString(buffer, 26, 10));
                    record.denkbn = byte.Parse(sjisEncoding.GetString(buffer, 24, 2));
                    record.kingak2 = int.Parse(sjisEncoding.GetString(buffer, 48, 10));
                    // A denkbn of 12 or 13 stores the amount negated, so these slips reduce the
                    // totals.
                    if (record.denkbn == 12 || record.denkbn == 13)
                    {
                        record.kingak2 = -record.kingak2;
                    }
                    // The linear scan stops at the first entry whose (hizuke, stncod, denpno) key
                    // is greater than or equal to the new key. For example, inserting (same day,
                    // store 5, slip 30) into [(store 5, slip 20), (store 5, slip 40)] stops at
                    // index 1. An equal key at that index means the record belongs to an existing
                    // slip.
                    int index;
                    for (index = 0; index < syukeiRecList.Count; index++)
                    {
                        if (record.hizuke < syukeiRecList[index].hizuke ||
                            record.hizuke == syukeiRecList[index].hizuke && record.stncod < syukeiRecList[index].stncod ||
                            record.hizuke == syukeiRecList[index].hizuke && record.stncod == syukeiRecList[index].stncod && record.denpno <= syukeiRecList[index].denpno)
                        {
                            break;
                        }
                    }
                    // Inserting only on a new key keeps the list sorted and unique per slip. A
                    // repeated slip adds its amount into the existing entry instead.
                    if (index == syukeiRecList.Count || record.hizuke != syukeiRecList[index].hizuke ||
                        record.stncod != syukeiRecList[index].stncod || record.denpno != syukeiRecList[index].denpno)
                    {
                        syukeiRecList.Insert(index, record);
                    }
                    else
                    {
                        syukeiRecList[index].kingak2 += record.kingak2;
                    }
                }
            }

            // Sales rows for this customer and the period taken from the header. The dates are
            // formatted with the current culture's short date pattern, and single quotes in the
            // code are doubled.
            string hanbaiSql = string.Format("select * from Hanbai where tskkbn = 1 and tskcod = '{0}' and " +
                   "hizuke >= '{1}' and hizuke <= '{2}' and trdkbn = 2 and noukbn <> 2 and meikbn = 0",
                   tskcod.Replace("'", "''"), beginDay.ToShortDateString(), endDay.ToShortDateString());

            // The progress maximum is the row count of the same query, and Value advances once per
            // row consumed below.
            FenviVan.ProgressDialog progDialog = new FenviVan.ProgressDialog(Text, 0, FenviVan.MdoTable.GetSelRecordCount(hanbaiSql));
            progDialog.UpperMessage = "表示するデータを集めています...";
            progDialog.CancelButtonEnabled = true;
            progDialog.Start();
            hanbaiDat.OpenSqlDataReader(hanbaiSql);
            HANBAIREC hanbaiRec = new HANBAIREC();
            // The reader is primed with one row; isHanbaiRecRead stays true while hanbaiRec holds
            // a row that has not been consumed yet.
            bool isHanbaiRecRead = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            while (isHanbaiRecRead)
            {
                // Starts a slip from the current row, then the inner loop adds kingak from each
                // following row with the same hizuke, stncod and denpno. The first row with a
                // different key is left in hanbaiRec for the next outer pass.
                SYUKEIREC record = new SYUKEIREC();
                record.hizuke = hanbaiRec.hizuke;
                record.stncod = hanbaiRec.stncod;
                record.denpno = hanbaiRec.denpno;
                record.hatkbn = hanbaiRec.hatkbn;
                while (isHanbaiRecRead)
                {
                    if (hanbaiRec.hizuke != record.hizuke || hanbaiRec.stncod != record.stncod ||
                        hanbaiRec.denpno != record.denpno)
                    {
                        break;
                    }

                    record.kingak1 += hanbaiRec.kingak;
                    isHanbaiRecRead = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                    progDialog.Value++;
                }

                // Sales slips whose hatkbn is not 1 are matched against any list entry on the same
                // day and store whose slip number has the same last two digits. For example, 12345
                // and 99945 match because both give 45 modulo 100. The first match in list order
                // gets the amount and the sales hatkbn.
                bool isReadSalesEosSlip = false;
                if (record.hatkbn != 1)
                {
                    for (int index = 0; index < syukeiRecList.Count; index++)
                    {
                        if (record.hizuke == syukeiRecList[index].hizuke &&
                            record.stncod == syukeiRecList[index].stncod && record.denpno % 100 == syukeiRecList[index].denpno % 100)
                        {
                            syukeiRecList[index].hatkbn = record.hatkbn;
                            syukeiRecList[index].kingak1 += record.kingak1;
                            isReadSalesEosSlip = true;
                            break;
                        }
                    }
                }
                // Unmatched slips, including every slip with hatkbn 1, go through the same sorted
                // insert-or-merge as the file records, keyed on the exact slip number.
                if (!isReadSalesEosSlip)
                {
                    int index;
                    for (index = 0; index < syukeiRecList.Count; index++)
                    {
                        if (record.hizuke < syukeiRecList[index].hizuke ||
                            record.hizuke == syukeiRecList[index].hizuke && record.stncod < syukeiRecList[index].stncod ||
                            record.hizuke == syukeiRecList[index].hizuke && record.stncod == syukeiRecList[index].stncod && record.denpno <= syukeiRecList[index].denpno)
                        {
                            break;
                        }
                    }
                    if (index == syukeiRecList.Count || record.hizuke != syukeiRecList[index].hizuke ||
                        record.stncod != syukeiRecList[index].stncod || record.denpno != syukeiRecList[index].denpno)
                    {
                        syukeiRecList.Insert(index, record);
                    }
                    else
                    {
                        syukeiRecList[index].hatkbn = record.hatkbn;
                        syukeiRecList[index].kingak1 += record.kingak1;
                    }
                }
            }
            progDialog.Close();

            // The total row is marked with recdid 99, which the draw handler uses to pick the
            // total colours and caption.
            SYUKEIREC totalRecord = new SYUKEIREC();
            totalRecord.recdid = 99;
            // Every entry is added to the total before it can be removed, so the total covers
            // matching slips too. For rows (1000, 1000) and (500, 300), the total is 1500 and 1300
            // with sagaku 200, and only the second row stays.
            for (int index = 0; index < syukeiRecList.Count; index++)
            {
                totalRecord.kingak1 += syukeiRecList[index].kingak1;
                totalRecord.kingak2 += syukeiRecList[index].kingak2;
                if (syukeiRecList[index].kingak1 != syukeiRecList[index].kingak2)
                {
                    syukeiRecList[index].sagaku = syukeiRecList[index].kingak1 - syukeiRecList[index].kingak2;
                }
                else
                {
                    syukeiRecList.RemoveAt(index);
                    // Stepping back after RemoveAt revisits the element that shifted into this
                    // index.
                    --index;
                }
            }
            totalRecord.sagaku = totalRecord.kingak1 - totalRecord.kingak2;
            // Appended last, so the total row is always the final row of a successful build, even
            // when no slip differs.
            syukeiRecList.Add(totalRecord);

            return true;
        }

        /// <summary>
        /// Builds the list from comma-separated lines after a header line. An empty file returns
        /// false without a message, and lines with fewer than 14 fields are skipped. Unlike the
        /// fixed-record formats, the period is derived from the slip dates rather than read from a
        /// header. Sales slips get an extra match on store and slip number regardless of date.
        /// </summary>
        private bool CreateRennoniaSyukeiRecList(string fileName)
        {
            syukeiRecList.Clear();

            if (!File.Exists(fileName))
            {
                FenviVan.ApplicationMessage.ShowErrorMessage("ファイルがありません");
                return false;
            }

            // If no record qualifies below, the period is based on the month of the day 30 days
            // before today.
            DateTime latestHizuke = DateTime.Today.AddDays(-30);
            using (StreamReader sr = new StreamReader(fileName,sjisEncoding))
            {
                if (sr.ReadLine() == null)
                {
                    return false;
                }
                string line = sr.ReadLine();
                while (line != null)
                {
                    string[] fields = line.Split(',');
                    if (fields.Length >= 14)
                    {
                        SYUKEIREC record = new SYUKEIREC();
                        // Field 0 is the yy/MM/dd date, 2 is denkbn, 3 is denpno, 4 is stncod and
                        // 10 is the amount. Amounts for denkbn 12 or 13 are negated, as in the
                        // 64-byte format.
                        record.hizuke = DateTime.ParseExact(fields[0], "yy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        record.stncod = short.Parse(fields[4]);
                        record.denpno = int.Parse(fields[3]);
                        record.denkbn = byte.Parse(fields[2]);
                        record.kingak2 = int.Parse(fields[10]);
                        if (record.denkbn == 12 || record.denkbn == 13)
                        {
                            record.kingak2 = -record.kingak2;
                        }
                        // Same sorted insert-or-merge on (hizuke, stncod, denpno) as in
                        // CreateGarvebexSyukeiRecList.
                        int index;
                        for (index = 0; index < syukeiRecList.Count; index++)
                        {
                            if (record.hizuke < syukeiRecList[index].hizuke ||
                                record.hizuke == syukeiRecList[index].hizuke && record.stncod < syukeiRecList[index].stncod ||
                                record.hizuke == syukeiRecList[index].hizuke && record.stncod == syukeiRecList[index].stncod && record.denpno <= syukeiRecList[index].denpno)
                            {
                                break;
                            }
                        }
                        if (index == syukeiRecList.Count || record.hizuke != syukeiRecList[index].hizuke ||
                            record.stncod != syukeiRecList[index].stncod || record.denpno != syukeiRecList[index].denpno)
                        {
                            syukeiRecList.Insert(index, record);
                        }
                        else
                        {
                            syukeiRecList[index].kingak2 += record.kingak2;
                        }
                        // Records the date of the last line in file order that falls before the
                        // 15th of its month; later lines on the 15th or after do not change it.
                        if (record.hizuke.Day < 15)
                        {
                            latestHizuke = record.hizuke;
                        }

                    }
                    line = sr.ReadLine();
                }
            }

            // The period ends on the 20th of that month and starts the day after the 20th of the
            // previous month. For example, a last qualifying record on the 10th gives the 21st of
            // the previous month to the 20th of that month. Every month has a 20th, so
            // AddMonths(-1) never shifts the day.
            endDay = new DateTime(latestHizuke.Year, latestHizuke.Month, 20);
            beginDay = endDay.AddMonths(-1).AddDays(1);

            // Same query as in CreateGarvebexSyukeiRecList, using the derived period.
            string hanbaiSql = string.Format("select * from Hanbai where tskkbn = 1 and tskcod = '{0}' and " +
                   "hizuke >= '{1}' and hizuke <= '{2}' and trdkbn = 2 and noukbn <> 2 and meikbn = 0",
                   tskcod.Replace("'", "''"), beginDay.ToShortDateString(), endDay.ToShortDateString());

            FenviVan.ProgressDialog progDialog = new FenviVan.ProgressDialog(Text, 0, FenviVan.MdoTable.GetSelRecordCount(hanbaiSql));
            progDialog.UpperMessage = "表示するデータを集めています...";
            progDialog.CancelButtonEnabled = true;
            progDialog.Start();
            hanbaiDat.OpenSqlDataReader(hanbaiSql);
            HANBAIREC hanbaiRec = new HANBAIREC();
            bool isHanbaiRecRead = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            // Groups adjacent sales rows per slip and merges them as in
            // CreateGarvebexSyukeiRecList, with one extra matching step.
            while (isHanbaiRecRead)
            {
                SYUKEIREC record = new SYUKEIREC();
                record.hizuke = hanbaiRec.hizuke;
                record.stncod = hanbaiRec.stncod;
                record.denpno = hanbaiRec.denpno;
                record.hatkbn = hanbaiRec.hatkbn;
                while (isHanbaiRecRead)
                {
                    if (hanbaiRec.hizuke != record.hizuke || hanbaiRec.stncod != record.stncod ||
                        hanbaiRec.denpno != record.denpno)
                    {
                        break;
                    }

                    record.kingak1 += hanbaiRec.kingak;
                    isHanbaiRecRead = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                    progDialog.Value++;
                }

                bool isReadSalesEosSlip = false;
                if (record.hatkbn != 1) // EOS以外
                {
                    for (int index = 0; index < syukeiRecList.Count; index++)
                    {
                        if (record.hizuke == syukeiRecList[index].hizuke &&
                            record.stncod == syukeiRecList[index].stncod && record.denpno % 100 == syukeiRecList[index].denpno % 100)
                        {
                            syukeiRecList[index].hatkbn = record.hatkbn;
                            syukeiRecList[index].kingak1 += record.kingak1;
                            isReadSalesEosSlip = true;
                            break;
                        }
                    }
                }
                if (!isReadSalesEosSlip)
                {
                    // Second chance for any unmatched slip, including those with hatkbn 1: it
                    // matches an entry with the same store and exact slip number even when the
                    // dates differ, so the sales amount joins that entry.
                    for (int index = 0; index < syukeiRecList.Count; index++)
                    {
                        if (record.stncod == syukeiRecList[index].stncod &&
                            record.denpno == syukeiRecList[index].denpno)
                        {
                            syukeiRecList[index].hatkbn = record.hatkbn;
                            syukeiRecList[index].kingak1 += record.kingak1;
                            isReadSalesEosSlip = true;
                            break;
                        }
                    }
                }
                // Only slips matched by neither step are inserted or merged on the exact (hizuke,
                // stncod, denpno) key.
                if (!isReadSalesEosSlip)
                {
                    int index;
                    for (index = 0; index < syukeiRecList.Count; index++)
                    {
                        if (record.hizuke < syukeiRecList[index].hizuke ||
                            record.hizuke == syukeiRecList[index].hizuke && record.stncod < syukeiRecList[index].stncod ||
                            record.hizuke == syukeiRecList[index].hizuke && record.stncod == syukeiRecList[index].stncod && record.denpno <= syukeiRecList[index].denpno)
                        {
                            break;
                        }
                    }
                    if (index == syukeiRecList.Count || record.hizuke != syukeiRecList[index].hizuke ||
                        record.stncod != syukeiRecList[index].stncod || record.denpno != syukeiRecList[index].denpno)
                    {
                        syukeiRecList.Insert(index, record);
                    }
                    else
                    {
                        syukeiRecList[index].hatkbn = record.hatkbn;
                        syukeiRecList[index].kingak1 += record.kingak1;
                    }
                }
            }
            progDialog.Close();

            // Total row and removal of matching slips work as in CreateGarvebexSyukeiRecList.
            SYUKEIREC totalRecord = new SYUKEIREC();
            totalRecord.recdid = 99;
            for (int index = 0; index < syukeiRecList.Count; index++)
            {
                totalRecord.kingak1 += syukeiRecList[index].kingak1;
                totalRecord.kingak2 += syukeiRecList[index].kingak2;
                if (syukeiRecList[index].kingak1 != syukeiRecList[index].kingak2)
                {
                    syukeiRecList[index].sagaku = syukeiRecList[index].kingak1 - syukeiRecList[index].kingak2;
                }
                else
                {
                    syukeiRecList.RemoveAt(index);
                    --index;
                }
            }
            totalRecord.sagaku = totalRecord.kingak1 - totalRecord.kingak2;
            syukeiRecList.Add(totalRecord);

            return true;
        }

        /// <summary>
        /// Builds the list from a 256-byte header followed by 128-byte records. Only 'C' records
        /// contribute amounts; 'B' records are read and skipped. The period is the earliest and
        /// latest slip date found. Sales slips are matched on the exact key only.
        /// </summary>
        private bool CreatePlantSyukeiRecList(string fileName)
        {
            syukeiRecList.Clear();

            if (!File.Exists(fileName))
            {
                FenviVan.ApplicationMessage.ShowErrorMessage("ファイルがありません");
                return false;
            }

            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                BinaryReader br = new BinaryReader(fs);

                // The header must be 256 bytes with 'A' at byte 2. Its 6-byte field at byte 61 is
                // the loop bound, so that value minus one 128-byte records are read.
                byte[] buffer = br.ReadBytes(256);
                if (buffer.Length != 256)
                {
                    FenviVan.ApplicationMessage.ShowErrorMessage("レコード長に誤りがあります");
                    return false;
                }
                if ((char)buffer[2] != 'A')
                {
                    FenviVan.ApplicationMessage.ShowErrorMessage("レコード区分に誤りがあります");
                    return false;
                }
                int totalDenpnoHan = int.Parse(sjisEncoding.GetString(buffer,61,6));
                // NullDate marks that no date has been seen yet. If no slot is read, both dates
                // stay NullDate and the query below uses that value.
                beginDay = MyApplication.NullDate;
                endDay = MyApplication.NullDate;

                for (int lineIndex = 1; lineIndex < totalDenpnoHan; lineIndex++)
                {
                    buffer = br.ReadBytes(128);
                    string line = sjisEncoding.GetString(buffer,0,128);

                    if (buffer.Length != 128)
                    {
                        FenviVan.ApplicationMessage.ShowErrorMessage("レコード長に誤りがあります");
                        return false;
                    }
                    if ((char)buffer[2] != 'B')
                    {
                        if ((char)buffer[2] != 'C')
                        {
                            FenviVan.ApplicationMessage.ShowErrorMessage("レコード区分に誤りがあります");
                            return false;
                        }

                        // Each 'C' record holds two slips, at byte 9 and byte 67. A slot whose
                        // first byte is a space is skipped, and so is a slot whose denpno parses
                        // to 0.
                        for (int offset = 0; offset < 2; offset++)
                        {
                            int index2 = (offset == 0 ? 9 : 67);
                            SYUKEIREC record = new SYUKEIREC();
                            if (sjisEncoding.GetString(buffer, index2, 1) != " ")
                            {
                                // Offsets are relative to the slot start: stncod is 8 bytes at +0,
                                // denpno 9 at +14, date yyyyMMdd at +23, the amount 10 at +47 and
                                // a one-digit flag at +57 that negates the amount when it is 1.
                                record.stncod = short.Parse(sjisEncoding.GetString(buffer, index2, 8));
                                record.denpno = int.Parse(sjisEncoding.GetString(buffer, index2 + 14, 9));
                                if (record.denpno != 0)
                                {
                                    record.hizuke = DateTime.ParseExact(sjisEncoding.GetString(buffer, index2 + 23, 8), "yyyyMMdd",
                                                                        System.Globalization.CultureInfo.InvariantCulture);
                                    record.kingak2 = int.Parse(sjisEncoding.GetString(buffer, index2 + 47, 10));
                                    if (int.Parse(sjisEncoding.GetString(buffer, index2 + 57, 1)) == 1)
                                    {
                                        record.kingak2 = -record.kingak2;
                                    }
                                    // Same sorted insert-or-merge on (hizuke, stncod, denpno) as
                                    // the other builders.
                                    int index;
                                    for (index = 0; index < syukeiRecList.Count; index++)
                                    {
                                        if (record.hizuke < syukeiRecList[index].hizuke ||
                                            record.hizuke == syukeiRecList[index].hizuke && record.stncod < syukeiRecList[index].stncod ||
                                            record.hizuke == syukeiRecList[index].hizuke && record.stncod == syukeiRecList[index].stncod && record.denpno <= syukeiRecList[index].denpno)
                                        {
                                            break;
                                        }
                                    }
                                    if (index == syukeiRecList.Count || record.hizuke != syukeiRecList[index].hizuke ||
                                        record.stncod != syukeiRecList[index].stncod || record.denpno != syukeiRecList[index].denpno)
                                    {
                                        syukeiRecList.Insert(index, record);
                                    }
                                    else
                                    {
                                        syukeiRecList[index].kingak2 += record.kingak2;
                                    }

                                    // Widens the period to cover this slip's date, so the sales
                                    // query spans from the earliest to the latest slip in the
                                    // file.
                                    if (beginDay == MyApplication.NullDate || beginDay > record.hizuke)
                                    {
                                        beginDay = record.hizuke;
                                    }
                                    if (endDay == MyApplication.NullDate || endDay < record.hizuke)
                                    {
                                        endDay = record.hizuke;
                                    }
                                }
                            }
                        }

                    }
                }
            }

            // Same query as the other builders, over the span of dates found in the file.
            string hanbaiSql = string.Format("select * from Hanbai where tskkbn = 1 and tskcod = '{0}' and " +
                   "hizuke >= '{1}' and hizuke <= '{2}' and trdkbn = 2 and noukbn <> 2 and meikbn = 0",
                   tskcod.Replace("'", "''"), beginDay.ToShortDateString(), endDay.ToShortDateString());

            FenviVan.ProgressDialog progDialog = new FenviVan.ProgressDialog
                (Text, 0, FenviVan.MdoTable.GetSelRecordCount(hanbaiSql));
            progDialog.UpperMessage = "表示するデータを集めています...";
            progDialog.CancelButtonEnabled = true;
            progDialog.Start();
            hanbaiDat.OpenSqlDataReader(hanbaiSql);
            HANBAIREC hanbaiRec = new HANBAIREC();
            bool isHanbaiRecRead = hanbaiDat.ReadSqlDataReader(hanbaiRec);
            while (isHanbaiRecRead)
            {
                SYUKEIREC record = new SYUKEIREC();
                record.hizuke = hanbaiRec.hizuke;
                record.stncod = hanbaiRec.stncod;
                record.denpno = hanbaiRec.denpno;
                record.hatkbn = hanbaiRec.hatkbn;
                while (isHanbaiRecRead)
                {
                    if (hanbaiRec.hizuke != record.hizuke || hanbaiRec.stncod != record.stncod ||
                        hanbaiRec.denpno != record.denpno)
                    {
                        break;
                    }

                    record.kingak1 += hanbaiRec.kingak;
                    isHanbaiRecRead = hanbaiDat.ReadSqlDataReader(hanbaiRec);
                    progDialog.Value++;
                }

                // Slips merge only with an entry with the exact same date, store and slip number.
                // The modulo-100 and date-free matching of the other formats is not used here.
                bool isReadSalesEosSlip = false;
                for (int index = 0; index < syukeiRecList.Count; index++)
                {
                    if (record.hizuke == syukeiRecList[index].hizuke &&
                        record.stncod == syukeiRecList[index].stncod && record.denpno == syukeiRecList[index].denpno)
                    {
                        syukeiRecList[index].hatkbn = record.hatkbn;
                        syukeiRecList[index].kingak1 += record.kingak1;
                        isReadSalesEosSlip = true;
                        break;
                    }
                }
                if (!isReadSalesEosSlip)
                {
                    int index;
                    for (index = 0; index < syukeiRecList.Count; index++)
                    {
                        if (record.hizuke < syukeiRecList[index].hizuke ||
                            record.hizuke == syukeiRecList[index].hizuke && record.stncod < syukeiRecList[index].stncod ||
                            record.hizuke == syukeiRecList[index].hizuke && record.stncod == syukeiRecList[index].stncod && record.denpno <= syukeiRecList[index].denpno)
                        {
                            break;
                        }
                    }
                    if (index == syukeiRecList.Count || record.hizuke != syukeiRecList[index].hizuke ||
                        record.stncod != syukeiRecList[index].stncod || record.denpno != syukeiRecList[index].denpno)
                    {
                        syukeiRecList.Insert(index, record);
                    }
                    else
                    {
                        syukeiRecList[index].hatkbn = record.hatkbn;
                        syukeiRecList[index].kingak1 += record.kingak1;
                    }
                }
            }
            progDialog.Close();

            // Total row and removal of matching slips work as in CreateGarvebexSyukeiRecList.
            SYUKEIREC totalRecord = new SYUKEIREC();
            totalRecord.recdid = 99;
            for (int index = 0; index < syukeiRecList.Count; index++)
            {
                totalRecord.kingak1 += syukeiRecList[index].kingak1;
                totalRecord.kingak2 += syukeiRecList[index].kingak2;
                if (syukeiRecList[index].kingak1 != syukeiRecList[index].kingak2)
                {
                    syukeiRecList[index].sagaku = syukeiRecList[index].kingak1 - syukeiRecList[index].kingak2;
                }
                else
                {
                    syukeiRecList.RemoveAt(index);
                    --index;
                }
            }
            totalRecord.sagaku = totalRecord.kingak1 - totalRecord.kingak2;
            syukeiRecList.Add(totalRecord);

            return true;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base Form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. scrollWnd is added first with Dock.Fill, so the later top and
        /// bottom panels are docked first and the grid takes the space between them. The Text set
        /// here is replaced by the constructor's customer-specific title.
        /// </summary>
        private void InitializeComponent()
        {
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.scrollWnd = new FenviVan.ScrollWnd();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.recalcButton = new System.Windows.Forms.Button();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // printButton
            //
            this.printButton.Location = new System.Drawing.Point(96, 3);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(80, 24);
            this.printButton.TabIndex = 1;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            //
            // conditionButton
            //
            this.conditionButton.Location = new System.Drawing.Point(4, 3);
            this.conditionButton.Margin = new System.Windows.Forms.Padding(5);
            this.conditionButton.Name = "conditionButton";
            this.conditionButton.Size = new System.Drawing.Size(50, 24);
            this.conditionButton.TabIndex = 0;
            this.conditionButton.Text = "条件";
            this.conditionButton.UseVisualStyleBackColor = true;
            this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
            //
            // scrollWnd
            //
            this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
            this.scrollWnd.DataSize = new System.Drawing.Size(100, 100);
            this.scrollWnd.DataUnitHeight = 16;
            this.scrollWnd.DataUnitWidth = 100;
            this.scrollWnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollWnd.FooterHeight = 0;
            this.scrollWnd.HeaderHeight = 20;
            this.scrollWnd.Location = new System.Drawing.Point(0, 30);
            this.scrollWnd.Margin = new System.Windows.Forms.Padding(5);
            this.scrollWnd.Name = "scrollWnd";
            this.scrollWnd.NameWidth = 200;
            this.scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.scrollWnd.SelectedColumnIndex = -1;
            this.scrollWnd.SelectedColumnRecord = null;
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.SelectedRowRecord = null;
            this.scrollWnd.Size = new System.Drawing.Size(1016, 414);
            this.scrollWnd.TabIndex = 1;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            //
            // closeButton
            //
            this.closeButton.Location = new System.Drawing.Point(184, 3);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 24);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            //
            // topPanel
            //
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
            //
            // conditionLabel
            //
            this.conditionLabel.AutoSize = true;
            this.conditionLabel.Location = new System.Drawing.Point(56, 7);
            this.conditionLabel.Name = "conditionLabel";
            this.conditionLabel.Size = new System.Drawing.Size(0, 15);
            this.conditionLabel.TabIndex = 1;
            //
            // bottomPanel
            //
            this.bottomPanel.Controls.Add(this.recalcButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
            this.bottomPanel.TabIndex = 2;
            //
            // recalcButton
            //
            this.recalcButton.Location = new System.Drawing.Point(8, 3);
            this.recalcButton.Margin = new System.Windows.Forms.Padding(4);
            this.recalcButton.Name = "recalcButton";
            this.recalcButton.Size = new System.Drawing.Size(80, 24);
            this.recalcButton.TabIndex = 0;
            this.recalcButton.Text = "再計算";
            this.recalcButton.UseVisualStyleBackColor = true;
            this.recalcButton.Click += new System.EventHandler(this.recalcButton_Click);
            //
            // Prg505Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 474);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Prg505Form";
            this.Text = "請求チェック表";
            this.Shown += new System.EventHandler(this.Prg505Form_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// One row of the grid and printout. recdid is 0 for slip rows and 99 for the total row.
        /// kingak1 collects the Hanbai sales amounts and kingak2 the imported file amounts. sagaku
        /// is set to kingak1 minus kingak2 only for slips where they differ, and always for the
        /// total row.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid;
            public DateTime hizuke;
            public short stncod;
            public int denpno;
            public byte denkbn;
            public byte hatkbn;
            public int kingak1;
            public int kingak2;
            public int sagaku;
        }
    }
}
