/*
 * Prints a listing of sales records for one trading partner at a time, with delivery date, slip
 * number, product code and name, identification number and quantity, on A4 pages. Print handles
 * one partner whose record list the caller supplies; PrintBatch reads a filtered, code-ordered
 * partner list and lets the form rebuild the record list for each partner. Both pass this object
 * to printDocument.Print, which drives BeginPrint and then PrintPage once per page. The shared
 * fields pageIndex, torisakiIndex, hanbaiRecList and currentTorisakiRec carry the position between
 * those calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    internal class Prg047Report : Report
    {
        /// <summary>
        /// Partner kind; it indexes the saved condition arrays and is the tskkbn filter of the
        /// partner query.
        /// </summary>
        private byte tskkbn;
        private Prg047Form prg047Form;
        private bool batch;
        private DateTime bgnday;
        private DateTime endday;
        private List<TORISAKIREC> torisakiRecList = new List<TORISAKIREC>();
        /// <summary>
        /// In single mode this is the caller's list; in batch mode one list made in PrintBatch is
        /// refilled by CreateSyukeiRecList for each partner.
        /// </summary>
        private List<HANBAIREC> hanbaiRecList;
        /// <summary>
        /// Starts at -1 because SetNextTokrsaki increments before reading, so its first call looks
        /// at entry 0.
        /// </summary>
        private int torisakiIndex = -1;
        /// <summary>
        /// Zero-based page within the current partner; it is reset when the next partner starts.
        /// </summary>
        private int pageIndex;
        private TorisakiMst torisakiMst = new TorisakiMst();
        private TORISAKIREC currentTorisakiRec = new TORISAKIREC();
		private PrintDocumentEx printDocument = new PrintDocumentEx();

        public Prg047Report(byte tskkbn, Prg047Form prg047Form)
        {
            this.tskkbn = tskkbn;
            this.prg047Form = prg047Form;
            documentName = MyApplication.GetTorisakiKindName(tskkbn) + "別個体管理表";
        }

        public void Print(string tskcod, List<HANBAIREC> hanbaiRecList, DateTime bgnday, DateTime endday)
        {
            batch = false;
            this.bgnday = bgnday;
            this.endday = endday;
            this.hanbaiRecList = hanbaiRecList;
            // currentTorisakiRec is filled here for the heading; in batch mode it is
            // refilled for each partner by SetNextTokrsaki.
            if (!torisakiMst.GetRecord(currentTorisakiRec, tskkbn, tskcod))
            {
                ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "は登録されていません");
                return;
            }
            // No condition pane is passed here; the single partner is already fixed.
            PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, false, (System.Windows.Forms.UserControl)null);
            if (printDialog.ShowDialog() != DialogResult.OK) return;

            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public void PrintBatch(DateTime bgnday, DateTime endday)
        {
            batch = true;
            this.bgnday = bgnday;
            this.endday = endday;
            hanbaiRecList = new List<HANBAIREC>();
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
            conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 2));
            PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, false, (System.Windows.Forms.UserControl)conditionWnd);
            if (printDialog.ShowDialog() != DialogResult.OK) return;
            conditionWnd.SaveConditions();

            // Cleared so that a second batch run on the same object does not keep partners from
            // the previous run.
            torisakiRecList.Clear();
            Conditions conditions = MyApplication.Conditions;
            // An empty code bound or a zero simkbn2 adds no filter; code bounds are quoted with
            // single quotes doubled.
            string sql = string.Format("select * from torisaki where tskkbn = {0}", tskkbn);
            if (conditions.bgntsk[tskkbn] != string.Empty) sql += string.Format(" and tskcod >= '{0}'", conditions.bgntsk[tskkbn].Replace("'", "''"));
            if (conditions.endtsk[tskkbn] != string.Empty) sql += string.Format(" and tskcod <= '{0}'", conditions.endtsk[tskkbn].Replace("'", "''"));
            if (conditions.simkbn2[tskkbn] != 0) sql += string.Format(" and simkbn = {0}", conditions.simkbn2[tskkbn]);
            sql += " order by tskcod";
            torisakiMst.OpenSqlDataReader(sql);
            TORISAKIREC torisakiRec = new TORISAKIREC();
            while (torisakiMst.ReadSqlDataReader(torisakiRec)) torisakiRecList.Add((TORISAKIREC)torisakiRec.Clone());
            torisakiMst.CloseSqlDataReader();
            // When no partner matches, nothing is printed.
            if (torisakiRecList.Count == 0) return;

            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public override void PreparePrint(PrintEventArgs e)
        {
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            torisakiIndex = -1;
            // In batch mode the first partner with records is loaded here, and the job is
            // cancelled if there is none.
            e.Cancel = batch && !SetNextTokrsaki();
            pageIndex = 0;
            SetPrintUnitSize(0.075, 1.0 / 6);
            // Rows 0 to 3 hold the title, partner line and column headings, and 5 rows are kept
            // out of the detail area.
            maxDetailLines = printUnitSize.Height - 5;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            // フィールド設定
            PrintFields fields = new PrintFields();
            // The order of these six fields matters, because the detail loop picks what to print
            // by field index 0 to 5.
            fields.AddField("H", 0, 0, 9.0, 1.0, 0.3, 0, 0.3, 0, "納品日", true);
            fields.AddField("H", 0, 0, 10.0, 1.0, 0.3, 0, 0.3, 0, "伝票番号", true);
            fields.AddField("H", 0, 0, 17.0, 1.0, 0.3, 0, 0.3, 0, "商品コード", true);
            fields.AddField("H", 0, 0, 32.0, 1.0, 0.3, 0, 0.3, 0, "商品名", true);
            fields.AddField("H", 0, 0, 11.0, 1.0, 0.3, 0, 0.3, 0, "識別番号", true);
            fields.AddField("H", 0, 0, 13.0, 1.0, 0.3, 0, 0.3, 0, "数量", true);
            fields.RecalcLayout();
            float totalWidth = fields.TotalWidth;

            // 見出し
            PrintText(documentName, fontMG20, blackBrush, 0, 0, totalWidth, 2, centerTopAlign);
            string str = string.Format("{0}:{1} {2}", MyApplication.GetTorisakiKindName(tskkbn), currentTorisakiRec.tskcod, currentTorisakiRec.tsknam);
            PrintText(str, fontMG10, blackBrush, 0.5, 2, totalWidth, 1, leftMidAlign);
            // The number is pageIndex + 1, so in batch mode numbering restarts at 1 for each
            // partner.
            PrintText(MyApplication.PageNumString(pageIndex + 1), fontMG10, blackBrush, 0, 2, totalWidth - 1, 1, rightMidAlign);

            // フィールド見出し
            foreach (PrintFields.FIELDINFO field in fields.FieldInfoes)
            {
                if (!field.Visible) continue;
                RectangleF rect = field.TextRect;
                // Column headings go on row 3, directly above the first detail row.
                rect.Y += 3;
                PrintText(field.Text, fontMG10, blackBrush, rect, evenMidAlign);
            }

            // 明細
            int sumLine = 4;
            for (int ln = 0; ln < maxDetailLines; ln++)
            {
                // Example: with 60 lines per page, page index 1 and ln 0 give record 60.
                int index = maxDetailLines * pageIndex + ln;
                // With an empty list the page still prints its heading and an empty frame.
                if (index >= hanbaiRecList.Count) break;
                HANBAIREC hanbaiRec = hanbaiRecList[index];
                for (int i = 0; i < fields.FieldInfoes.Count; i++)
                {
                    PrintFields.FIELDINFO field = fields.FieldInfoes[i];
                    if (!field.Visible) continue;
                    RectangleF rect = field.TextRect;
                    rect.Y += sumLine;
                    switch (i)
                    {
                        case 0:  // 納品日
                            // The date is left blank when it matches the previous record; the
                            // first line of each page always shows it because ln is 0 there.
                            if (ln != 0 && hanbaiRec.nouhzk == hanbaiRecList[index - 1].nouhzk) continue;
                            string dateStr = MyApplication.GetDateString(hanbaiRec.nouhzk, "yy/MM/dd");
                            PrintText(dateStr, fontM10, blackBrush, rect, evenMidAlign);
                            break;
                        case 1:  // 伝票番号
                            PrintText(hanbaiRec.denpno.ToString(), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 2:  // 商品コード
                            PrintText(hanbaiRec.shncod, fontM10, blackBrush, rect, leftMidAlign);
                            break;
                        case 3:  // 商品名
                            PrintText(hanbaiRec.shnnam, fontM10, blackBrush, rect, leftMidAlign);
                            break;
                        case 4:  // 識別番号
                            // The identification number is zero-padded to ten digits.
                            PrintText(hanbaiRec.idnum.ToString("0000000000"), fontM10, blackBrush, rect, evenMidAlign);
                            break;
                        case 5:  // 数量
                            // A nonzero meikbn puts a marker at the left of the quantity cell, "*"
                            // for 1 and "+" otherwise.
                            if (hanbaiRec.meikbn != 0) PrintText(hanbaiRec.meikbn == 1 ? "*" : "+", fontM10, blackBrush, rect, leftMidAlign);
                            PrintText(MyApplication.SuryoString(hanbaiRec.suryo), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                    }
                }
                sumLine += 1;
            }

            // 罫線
            PrintRect(0, 3, totalWidth, sumLine - 3, boldPen);
            PrintLine(0, 4, totalWidth, 0, boldPen);
            for (int ln = 5; ln < sumLine; ln++) 
                PrintLine(0, ln, totalWidth, 0, thinPen);
            // Starts at 1 because the frame already draws the left edge of the first column.
            for (int i = 1; i < fields.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO field = fields.FieldInfoes[i];
                PrintLine(field.FrameRect.X, 3, 0, sumLine - 3, thinPen);
            }

            // 次頁
            pageIndex++;
            // Example: 60 lines per page and 60 records give pageIndex 1 after the first page, and
            // 60 < 60 is false, so this partner is finished.
            if (maxDetailLines * pageIndex < hanbaiRecList.Count)
            {
                e.HasMorePages = true;
                return;
            }

            // 次得意先
            if (batch)
            {
                // In batch mode the next partner with records starts on a new page numbered 1.
                if (SetNextTokrsaki())
                {
                    pageIndex = 0;
                    e.HasMorePages = true;
                    return;
                }
            }
            e.HasMorePages = false;
        }

        public override void EndPrint(PrintEventArgs e)
        {
        }

        /// <summary>
        /// Advances past partners whose rebuilt list is empty. It returns false at the end of the
        /// list or when CreateSyukeiRecList fails, and that ends the print job.
        /// </summary>
        private bool SetNextTokrsaki()
        {
            do
            {
                torisakiIndex++;
                if (torisakiIndex >= torisakiRecList.Count) return false;
                if (!prg047Form.CreateSyukeiRecList(torisakiRecList[torisakiIndex].tskcod, hanbaiRecList, false)) return false;
            } while (hanbaiRecList.Count <= 0);
            // A copy is taken for the heading, so the entry in torisakiRecList is not shared.
            currentTorisakiRec = (TORISAKIREC)torisakiRecList[torisakiIndex].Clone();
            return true;
        }
    }
}
