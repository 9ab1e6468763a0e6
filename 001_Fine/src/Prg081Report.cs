/*
 * Prints a list of HANBAIREC order lines for one trading partner on A4 through the Report base
 * class. Print stores its arguments in fields, checks that the partner exists and shows the print
 * dialog before it starts the document. The overrides read those fields later. PreparePrint
 * cancels an empty list. BeginPrint sets the grid unit and the number of rows per page. Each
 * PrintPage call draws the title, headings and one page's slice of syukeiRecList, then sets
 * HasMorePages from the page number.
 */
namespace Fine
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using FenviVan;

    internal class Prg081Report : Report
    {
        /// <summary>
        /// Partner kind used for every master lookup here; no code in this class changes it from 1.
        /// </summary>
        private byte tskkbn = 1;
        /// <summary>
        /// 1 makes the order-date column show hizuke, and any other value makes it show jchhzk.
        /// </summary>
        private byte trdkbn = 1;             // 取引区分
        private string tskcod = "";
        private List<HANBAIREC> syukeiRecList = new List<HANBAIREC>();
        private DateTime inphzk;
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private SyohinMst syohinMst = new SyohinMst();
        private PrintDocumentEx printDocument = new PrintDocumentEx();

        public void Print
            (byte trdkbn, string tskcod, DateTime inphzk, List<HANBAIREC> syukeiRecList)
        {
            this.documentName = "ＥＯＳ受注一覧表";
            this.trdkbn = trdkbn;
            this.tskcod = tskcod;
            this.inphzk = inphzk;
            this.syukeiRecList = syukeiRecList;

            TORISAKIREC torisakiRec = new TORISAKIREC();
            // Only the result is used, to confirm the partner is registered; an unknown code shows
            // an error and prints nothing.
            bool f = torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
            if (!f)
            {
                ApplicationMessage.ShowErrorMessage
                    ("この" + MyApplication.GetTorisakiKindName(tskkbn) + "は登録されていません");
                return;
            }
            PrintDialogEx pdx = new PrintDialogEx(printDocument, this.documentName, PaperKind.A4, true, null);
            // Cancelling the dialog returns without printing.
            if (pdx.ShowDialog() != DialogResult.OK)
                return;
            // Layout in the page overrides works from the settings chosen in the dialog.
            this.PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public override void PreparePrint(PrintEventArgs e)
        {
            // An empty list cancels the job before any page is drawn.
            e.Cancel = (syukeiRecList.Count == 0);
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            // All coordinates below are in this grid unit. Rows 0–1 hold the title, row 2 the date
            // and partner line and row 3 the headings, so four rows are kept back and details
            // begin at row 4.
            SetPrintUnitSize(3.0 / 45.0, 1.0 / 6.0);
            maxDetailLines = printUnitSize.Height - 4;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            this.SetGraphics(e.Graphics);
            // The order of AddField calls sets the column index j that the switch below tests, so
            // any column added or moved needs the matching case changed too.
            PrintFields pflds = new PrintFields();
            pflds.AddField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "入力番号", true);
            pflds.AddField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "受注日", true);
            pflds.AddField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "納品日", true);
            pflds.AddField("H", 0, 0, 11, 1, 0.3, 0.0, 0.3, 0.0, "伝票番号", true);
            pflds.AddField("H", 0, 0, 7, 1, 0.3, 0.0, 0.3, 0.0, "コード", true);
            pflds.AddField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "支店名", true);
            pflds.AddField("H", 0, 0, 16, 1, 0.3, 0.0, 0.3, 0.0, "商品コード", true);
            pflds.AddField("H", 0, 0, 33, 1, 0.3, 0.0, 0.3, 0.0, "商品名", true);
            // 規格 is shown only when CompanySetting.kkkkbn is 1. 入り数 is added hidden, so case 9 is
            // skipped by the Visible check.
            pflds.AddField("H", 0, 0, 17, 1, 0.3, 0.0, 0.3, 0.0, "規格", CompanySetting.kkkkbn == 1);
            pflds.AddField("H", 0, 0, 9, 1, 0.3, 0.0, 0.3, 0.0, "入り数", false);
            pflds.AddField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "受注数量", true);
            pflds.AddField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "訂正数量", true);
            pflds.AddField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "単価", true);
            pflds.AddField("H", 0, 0, 13, 1, 0.3, 0.0, 0.3, 0.0, "売価単価", true);
            pflds.RecalcLayout();
            // Read after RecalcLayout, which computes the field rectangles and the total width.
            float fwdt = pflds.TotalWidth;      // フレーム全体の幅
            //ヘッダー
            PrintText(documentName, fontMG20, blackBrush, 0, 0, fwdt, 2, centerTopAlign);
            string buff = string.Format("入力日:{0} 取引先:{1}",
                MyApplication.GetDateString(inphzk, null),
                torisakiMst.GetName(tskkbn, tskcod));
            PrintText(buff, fontMG10, blackBrush, 1, 2, fwdt - 1, 1, leftMidAlign);
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, fwdt - 1, 1, rightMidAlign);
            //項目
            foreach (PrintFields.FIELDINFO fi in pflds.FieldInfoes)
            {
                if (fi.Visible)
                {
                    RectangleF rf = fi.TextRect;
                    // Moves the heading text down to row 3.
                    rf.Y += 3f;
                    PrintText(fi.Text, fontMG10, blackBrush, rf, evenMidAlign);
                }
            }
            // 明細
            double y = 4;
            SYOHINREC syohinRec = new SYOHINREC();
            for (int i = 0; i < maxDetailLines; ++i)
            {
                // Index into the whole list; with 60 rows per page, page 2 and i 0 give record 60.
                int idx = maxDetailLines * (e.CurrentPage - 1) + i;
                if (idx >= syukeiRecList.Count) break;
                // Shades every second detail row.
                if (i % 2 != 0)         //i==1で偶数行(0から始まるため)に合わせる
                    PrintFillRect(0, y, fwdt, 1, Brushes.WhiteSmoke);
                HANBAIREC recMfjurhsp = syukeiRecList[idx];
                // In this edition, the product master's name and spec overwrite the record's
                // values before printing.
                if (MyApplication.SpecialEdition == SpecialEdition.QUAVEFEN &&
                    syohinMst.GetRecord(syohinRec, recMfjurhsp.shncod))
                {
                    // 略名称
                    recMfjurhsp.shnnam = syohinRec.shnnam;
                    recMfjurhsp.kikaku = syohinRec.kikaku;
                }
                for (int j = 0; j < pflds.FieldInfoes.Count; ++j)
                {
                    // The first six columns (input number through branch name) are left blank
                    // while consecutive records share grpnum and inpnum, so one input shows its
                    // header data once; the first row of each page always shows the header data.
                    if (j < 6 && i > 0 &&
                        syukeiRecList[idx - 1].grpnum == recMfjurhsp.grpnum &&
                        syukeiRecList[idx - 1].inpnum == recMfjurhsp.inpnum) continue;
                    PrintFields.FIELDINFO fi = pflds.FieldInfoes[j];
                    if (!fi.Visible) continue;
                    RectangleF rf = fi.TextRect;
                    rf.Y += (float)y;
                    switch (j)
                    {
                    case 0:
                        // grpnum 3 and inpnum 15 print as "03-0015".
                        PrintText(string.Format("{0:00}-{1:0000}", recMfjurhsp.grpnum, recMfjurhsp.inpnum),
                            fontM10, blackBrush, rf, evenMidAlign);
                        break;
                    case 1:
                    {   // 受注日
                        // trdkbn picks which date field serves as the order date.
                        string buff1 = MyApplication.GetDateString(
                            trdkbn == 1 ? recMfjurhsp.hizuke : recMfjurhsp.jchhzk, "yy/MM/dd");
                        PrintText(buff1, fontM10, blackBrush, rf, evenMidAlign);
                        break;
                    }
                    case 2:
                    {   //納品日
                        string buff1 = MyApplication.GetDateString(recMfjurhsp.nouhzk, "yy/MM/dd");
                        PrintText(buff1, fontM10, blackBrush, rf, evenMidAlign);
                        break;
                    }
                    case 3:     // 伝票番号
                        PrintText(recMfjurhsp.denpno.ToString(), fontM10, blackBrush, rf, rightMidAlign);
                        break;
                    case 4:     // コード
                        PrintText(recMfjurhsp.stncod.ToString(), fontM10, blackBrush, rf, rightMidAlign);
                        break;
                    case 5:     // 支店名
                        PrintText(sitenMst.GetShortName(tskkbn, recMfjurhsp.tskcod, recMfjurhsp.stncod), fontM10, blackBrush, rf, leftMidAlign);
                        break;
                    case 6: {    // 商品コード,
                        string buff1 = recMfjurhsp.shncod;
                        PrintText(buff1, fontM10, blackBrush, rf, leftMidAlign);
                        break;
                    }
                    case 7:
                    {
                        // Spaces are appended so that GetLimitString always receives at least 32
                        // characters.
                        string buff1 = recMfjurhsp.shnnam + new string(' ', 32);
                        PrintText(MyApplication.GetLimitString(buff1, 32),
                            fontM10, blackBrush, rf, evenMidAlign);
                        break;
                    }
                    case 8:     // 規格
                    {
                        // Same padding as the name, to 16 characters.
                        string buff1 = recMfjurhsp.kikaku + new string(' ', 16);
                        PrintText(MyApplication.GetLimitString(buff1, 16),
                            fontM10, blackBrush, rf, evenMidAlign);
                        break;
                    }
                    case 9:     // 入数
                        PrintText(MyApplication.IrisuString(recMfjurhsp.irisu),
                            fontM10, blackBrush, rf, rightMidAlign);
                        break;
                    case 10:    // 受注数
                        PrintText(MyApplication.SuryoString(recMfjurhsp.jsuryo),
                            fontM10, blackBrush, rf, rightMidAlign);
                        // Adds the ▲ mark at the left of the quantity cell when dnpkbn is 9 in
                        // this edition.
                        if (MyApplication.SpecialEdition == SpecialEdition.QUAVEFEN && recMfjurhsp.dnpkbn == 9)
                            PrintText("▲", fontM10, blackBrush, rf, leftMidAlign);    // 集計のみの商品
                        break;
                    case 11:    // 訂正数
                        // The corrected quantity is printed only when it differs from the ordered
                        // quantity, and the cell is left blank otherwise.
                        if (recMfjurhsp.suryo != recMfjurhsp.jsuryo)
                            PrintText(MyApplication.SuryoString(recMfjurhsp.suryo),
                                fontM10, blackBrush, rf, rightMidAlign);
                        break;
                    case 12:    // 単価
                        PrintText(MyApplication.TankaString(recMfjurhsp.tanka),
                            fontM10, blackBrush, rf, rightMidAlign);
                        break;
                    case 13:    // 売価単価
                        PrintText(MyApplication.TankaString(recMfjurhsp.btanka),
                            fontM10, blackBrush, rf, rightMidAlign);
                        break;
                    }
                }
                ++y;
            }
            // y has gone one row past the last detail; 10 detail rows give y 14 and a frame 11
            // rows high starting at the heading row.
            PrintRect(0, 3, fwdt, y - 3, boldPen);
            // The bold line separates the headings from the details, and the thin lines drawn next
            // separate each pair of detail rows.
            PrintLine(0, 4, fwdt, 0, boldPen);
            for (int i = 5; i < y; ++i)
                PrintLine(0, i, fwdt, 0, thinPen);
            // Column dividers start at index 1 because the outer frame already draws the left edge
            // of the first field.
            for (int i = 1; i < pflds.FieldInfoes.Count; ++i)
            {
                PrintFields.FIELDINFO fi = pflds.FieldInfoes[i];
                PrintLine(fi.FrameRect.X, 3, 0, y - 3, thinPen);
            }
            // With 60 rows per page and 130 records, page 2 ends at 120 < 130 and asks for another
            // page; page 3 reaches 180 and stops.
            e.HasMorePages = maxDetailLines * e.CurrentPage < syukeiRecList.Count;
        }

        /// <summary>
        /// No per-job resources are held, so nothing needs releasing.
        /// </summary>
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
