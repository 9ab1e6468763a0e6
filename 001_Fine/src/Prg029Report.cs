/*
 * Prints a paginated table of summary rows, either for one caller-supplied list (Print) or, in
 * batch mode (PrintBatch), for every division code in a chosen range read from the kubun table. In
 * batch mode, BeginPrint and PrintPage call SetNextTantou, which asks prg029Form to rebuild the
 * shared syukeiRecList for the next division code. currentKubunRec, syukeiRecList, tantouIndex and
 * printIndex are shared state between the entry points and the print callbacks. BeginPrint resets
 * the cursors, and each PrintPage draws a header plus up to maxDetailLines rows starting at
 * printIndex, then sets HasMorePages.
 */
using FenviVan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.SqlClient;

namespace Fine
{
    class Prg029Report : Report
    {
        byte tskkbn;
        int kubunKind;
        byte kubunID;
        Prg029Form prg029Form;
        bool batch;
        System.DateTime seihzk;
        byte simkbn;
        KUBUNREC currentKubunRec;
        List<KUBUNREC> tantouiRecList = new List<KUBUNREC>();
        /// <summary>
        /// Starts at -1 because SetNextTantou increments before reading, so its first call selects
        /// index 0.
        /// </summary>
        int tantouIndex = -1;
        List<Prg029Form.SYUKEIREC> syukeiRecList;
        int pageIndex;
        int printIndex;
        KubunMst kubunMst = new KubunMst();
        TorisakiMst torisakiMst = new TorisakiMst();

        public Prg029Report(byte tskkbn, int kubunKind, Prg029Form prg029Form)
        {
            this.tskkbn = tskkbn;
            this.kubunKind = kubunKind;
            // Derived key into the kubun master, e.g. tskkbn 1 and kubunKind 1 give kubunID 3.
            this.kubunID = (byte)(tskkbn * 2 + kubunKind);
            this.prg029Form = prg029Form;
            this.documentName = "回収予定表";
        }

        PrintDocumentEx printDocument = new PrintDocumentEx();

        public void Print(short kbncod, System.DateTime seihzk, byte simkbn, List<Prg029Form.SYUKEIREC> syukeiRecList)
        {
            currentKubunRec = new KUBUNREC();
            // When kubunKind is -1 no master lookup is made and currentKubunRec stays empty;
            // otherwise an unknown kbncod ends the call without printing.
            if (kubunKind != -1 && !kubunMst.GetRecord(currentKubunRec, this.kubunID, kbncod))
            {
                return;
            }
            this.batch = false;
            this.seihzk = seihzk;
            this.simkbn = simkbn;
            this.syukeiRecList = syukeiRecList;
            // The dialog is disposed before printing; a cancelled dialog leaves the report
            // unprinted.
            using (PrintDialogEx dlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true))
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            // Copies the page settings chosen in the dialog into the report before printing
            // starts.
            this.PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public void PrintBatch(System.DateTime seihzk, byte simkbn)
        {
            this.batch = true;
            this.seihzk = seihzk;
            this.simkbn = simkbn;
            // Starts empty; SetNextTantou is what loads rows into it during printing.
            syukeiRecList = new List<Prg029Form.SYUKEIREC>();
            ConditionWnd condition = new ConditionWnd(ConditionWnd.Usage.Print);
            condition.AddPane(new ConditionPaneKubun(kubunID));
            using (PrintDialogEx dlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, condition))
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Conditions are saved only after OK, and the range filter below reads them back
                // from MyApplication.Conditions.
                condition.SaveConditions();
            }
            this.tantouiRecList.Clear();
            var cond = MyApplication.Conditions;
            string sql = string.Format("select * from kubun where kbnid = {0}", kubunID);
            // A bound of 0 means that side of the range is open, e.g. start 10 and end 0 adds only
            // "kbncod >= 10".
            if (cond.bgnkbn[kubunID] != 0)
            {
                sql += string.Format(" and kbncod >= {0}", cond.bgnkbn[kubunID]);
            }
            if (cond.endkbn[kubunID] != 0)
            {
                sql += string.Format(" and kbncod <= {0}", cond.endkbn[kubunID]);
            }
            sql += " order by kbncod";
            kubunMst.OpenSqlDataReader(sql);
            KUBUNREC tantouiRec = new KUBUNREC();
            while (kubunMst.ReadSqlDataReader(tantouiRec))
            {
                // Cloned because the reader refills the same tantouiRec instance each time;
                // without the copy every list entry would be the one object holding the last row.
                tantouiRecList.Add((KUBUNREC)tantouiRec.Clone());
            }
            kubunMst.CloseSqlDataReader();
            // An empty range prints nothing.
            if (tantouiRecList.Count == 0)
            {
                return;
            }
            this.PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public override void PreparePrint(PrintEventArgs e)
        {
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            tantouIndex = -1;
            // In batch mode the first division that has rows is loaded here; if none has any, the
            // whole print job is cancelled.
            e.Cancel = batch && !SetNextTantou();
            pageIndex = 0;
            printIndex = 0;
            this.SetPrintUnitSize(0.06521739130434782, 1.0 / 6);
            // Rows 0–3 hold the title, the subtitle line and the column headers, so detail rows
            // start at row 4 and fill the rest of the page height.
            maxDetailLines = printUnitSize.Height - 4;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            this.SetGraphics(e.Graphics);
            PrintFields pf = new PrintFields();
            pf.AddField("H", 0, 0, 10, 1, 1 * 0.1, 0, 1 * 0.1, 0, "コード", true);
            pf.AddField("H", 0, 0, 25, 1, 1 * 0.1, 0, 1 * 0.1, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
            pf.AddField("H", 0, 0, 9, 1, 1 * 0.1, 0, 1 * 0.1, 0, "回収日", true);
            pf.AddField("H", 0, 0, 7, 1, 1 * 0.1, 0, 1 * 0.1, 0, "集金法", true);
            // The labels of fields 4–7 are placeholders; PrintPage replaces them with month names
            // computed from seihzk.
            pf.AddField("H", 0, 0, 13, 1, 1 * 0.1, 0, 1 * 0.1, 0, "5月", true);
            pf.AddField("H", 0, 0, 13, 1, 1 * 0.1, 0, 1 * 0.1, 0, "4月", true);
            pf.AddField("H", 0, 0, 13, 1, 1 * 0.1, 0, 1 * 0.1, 0, "3月", true);
            pf.AddField("H", 0, 0, 13, 1, 1 * 0.1, 0, 1 * 0.1, 0, "2月", true);
            pf.AddField("H", 0, 0, 13, 1, 1 * 0.1, 0, 1 * 0.1, 0, "それ以前", true);
            pf.AddField("H", 0, 0, 13, 1, 1 * 0.1, 0, 1 * 0.1, 0, "請求金額", true);
            pf.AddField("H", 0, 0, 13, 1, 1 * 0.1, 0, 1 * 0.1, 0, "〆後入金額", true);
            pf.AddField("H", 0, 0, 13, 1, 1 * 0.1, 0, 1 * 0.1, 0, "回収予定額", true);
            pf.AddField("H", 0, 0, 13, 1, 1 * 0.1, 0, 1 * 0.1, 0, "特記事項", true);
            pf.RecalcLayout();
            // Total field width, used as the right edge for the title, the frame and the
            // horizontal lines.
            float Xto = pf.TotalWidth;
            PrintText("回収予定表", fontMG16, blackBrush, 0, 0, Xto, 2, centerTopAlign);
            if (kubunKind != -1)
            {
                PrintText(string.Format("{0}:{1}", MyApplication.GetKubunIdName(kubunID), currentKubunRec.kbnnam), fontMG10, blackBrush, 0.5, 2, Xto, 1, leftMidAlign);
            }
            string date = string.Format("請求日:{0} 締日区分:{1:00}", MyApplication.GetDateString(seihzk), simkbn);
            // The date text is centred when the division name occupies the left side, and
            // left-aligned otherwise.
            PrintText(date, fontMG10, blackBrush, 0.5, 2, Xto, 1, (kubunKind != -1) ? centerMidAlign : leftMidAlign);
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, Xto - 1, 1, rightMidAlign);
            for (int i = 0; i < pf.FieldInfoes.Count; ++i)
            {
                PrintFields.FIELDINFO fi = pf.FieldInfoes[i];
                if (fi.Visible)
                {
                    if (i >= 4 && i <= 7)
                    {
                        // Field 4 gets the month of seihzk and each later field one month earlier,
                        // e.g. a May seihzk gives May, April, March and February. This matches
                        // ucwake[2, 0..3] in the detail rows.
                        fi.Text = seihzk.AddMonths(4 - i).ToString("M月");
                    }
                    RectangleF r = fi.TextRect;
                    // Column headers sit on row 3, directly above the first detail row.
                    r.Y += 3;
                    PrintText(fi.Text, fontMG10, blackBrush, r, evenMidAlign);
                }
            }
            double Y = 4;
            for (int row = 0; row < maxDetailLines; ++row)
            {
                // printIndex survives across pages, so each page continues where the previous page
                // stopped.
                if (printIndex >= syukeiRecList.Count)
                {
                    break;
                }
                var rec = syukeiRecList[printIndex];
                var torisakiRec = new TORISAKIREC();
                // recdid 0 marks a customer row looked up in torisakiMst; any other value is a
                // total row, which is shaded and shows only the total label and the amounts.
                if (rec.recdid == 0)
                {
                    torisakiMst.GetRecord(torisakiRec, tskkbn, rec.tskcod);
                }
                else
                {
                    this.PrintFillRect(0, Y, Xto, 1, MyApplication.PrintHatchingBrush);
                }
                for (int i = 0; i < pf.FieldInfoes.Count; ++i)
                {
                    PrintFields.FIELDINFO fi = pf.FieldInfoes[i];
                    if (fi.Visible)
                    {
                        RectangleF r = fi.TextRect;
                        r.Y += (float)Y;
                        switch (i)
                        {
                            case 0:
                                if (rec.recdid == 0) PrintText(rec.tskcod.ToString(), fontM10, blackBrush, r, leftMidAlign);
                                break;
                            case 1:
                                if (rec.recdid == 0) PrintText(torisakiMst.GetShortName(torisakiRec), fontM10, blackBrush, r, leftMidAlign);
                                else PrintText("※合　　　計※", fontM10, blackBrush, r, evenMidAlign);
                                break;
                            case 2:
                                if (rec.recdid == 0) PrintText(rec.syuhzk.ToString("M月dd日"), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 3:
                                // sknhou is a 1-based index into shonam; 0 prints nothing in this
                                // column.
                                if (rec.recdid == 0 && rec.sknhou > 0) PrintText(CompanySetting.shonam[rec.sknhou - 1], fontM10, blackBrush, r, evenMidAlign);
                                break;
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                // Fields 4–8 map to ucwake[2, 0..4]. The "###,###" format prints a
                                // zero amount as an empty cell.
                                PrintText(rec.ucwake[2, i - 4].ToString("###,###"), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 9:
                                PrintText(rec.seikyu.ToString("###,###"), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 10:
                                PrintText(rec.nyukin.ToString("###,###"), fontM10, blackBrush, r, rightMidAlign);
                                break;
                            case 11:
                                PrintText(rec.kaisyu.ToString("###,###"), fontM10, blackBrush, r, rightMidAlign);
                                break;
                        }
                    }
                }
                Y += 1;
                printIndex += 1;
            }

            // The outer frame runs from the header row down to the last printed row. The bold line
            // at row 4 separates the headers from the details, and a thin line is drawn between
            // each pair of detail rows.
            this.PrintRect(0, 3, Xto, Y - 3, boldPen);
            this.PrintLine(0, 4, Xto, 0, boldPen);
            for (int row = 5; row < Y; ++row)
            {
                this.PrintLine(0, row, Xto, 0, thinPen);
            }
            for (int i = 1; i < pf.FieldInfoes.Count; ++i)
            {
                PrintFields.FIELDINFO fi = pf.FieldInfoes[i];
                // A vertical line is drawn at the left edge of each field after the first; the
                // frame supplies the outer edges.
                this.PrintLine(fi.FrameRect.X, 3, 0, Y - 3, thinPen);
            }

            // Rows left over continue on a new page. Otherwise, in batch mode the next division
            // with rows starts on a fresh page with printIndex reset. The job ends when neither
            // case applies.
            if (printIndex < syukeiRecList.Count)
            {
                pageIndex += 1;
                e.HasMorePages = true;
            }
            else if (batch && SetNextTantou())
            {
                pageIndex = 0;
                printIndex = 0;
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        public override void EndPrint(PrintEventArgs e)
        {
        }

        /// <summary>
        /// Advances tantouIndex, skipping divisions for which syukeiRecList ends up empty after
        /// CreateSyukeiRecList. It returns false when the list is exhausted or when
        /// CreateSyukeiRecList reports failure, and either case stops the batch.
        /// </summary>
        bool SetNextTantou()
        {
            do
            {
                ++tantouIndex;
                if (tantouIndex >= tantouiRecList.Count)
                {
                    return false;
                }
                // Updating currentKubunRec makes the page header show this division's name.
                currentKubunRec = tantouiRecList[tantouIndex];
                if (!prg029Form.CreateSyukeiRecList(currentKubunRec.kbncod, syukeiRecList, false))
                {
                    return false;
                }
            } while (syukeiRecList.Count <= 0);
            return true;
        }
    }
}
