/*
 * Prints the account list as a ruled table on A4 paper through the FenviVan Report base. State
 * passes through accountRecList: PreparePrint fills it with every account row in actcod order
 * while a progress dialog that can be cancelled is shown, and PrintPage reads from it one page at
 * a time. PreparePrint cancels the job when the user cancels or when there are no rows. BeginPrint
 * sets the grid unit and the number of detail rows that fit on a page. PrintPage draws the title,
 * page number, column headers, its share of rows and the grid lines, and asks for another page
 * while rows remain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    internal class AccountReport : Report
    {
        private List<ACCOUNTREC> accountRecList = new List<ACCOUNTREC>();
        private AccountMst accountMst = new AccountMst();
        private PrintDocumentEx printDocument = new PrintDocumentEx();

        public void Print()
        {
            DocumentName = "利用者一覧表";

            PrintDialogEx dialog = new PrintDialogEx(
                                                     printDocument,
                                                     documentName,
                                                     PaperKind.A4,
                                                     false,
                                                     null);

            if (dialog.ShowDialog() != DialogResult.OK) return;
            // The page settings chosen in the dialog are used for the report layout.
            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public override void PreparePrint(System.Drawing.Printing.PrintEventArgs e)
        {
            string s = "select * from account order by actcod";
            // The count only sets the maximum of the progress bar; the rows themselves are read
            // again below.
            int count = MdoTable.GetSelRecordCount(s);
            ProgressDialog dialog = new ProgressDialog(documentName, 0, count);
            dialog.UpperMessage = "印刷するデータを検索中です...";
            dialog.CancelButtonEnabled = true;
            dialog.Start();
            // Cleared so that printing again does not add to the rows from the previous run.
            accountRecList.Clear();
            ACCOUNTREC accountRec = new ACCOUNTREC();
            accountMst.OpenSqlDataReader(s);
            while (accountMst.ReadSqlDataReader(accountRec))
            {
                dialog.Value++;
                if (dialog.CancelButtonClicked)
                {
                    // On cancel, the reader and the dialog are closed before the job is abandoned.
                    accountMst.CloseSqlDataReader();
                    dialog.Close();
                    e.Cancel = true;
                    return;
                }
                // Every read reuses accountRec, so a clone is stored for each row.
                accountRecList.Add((ACCOUNTREC)accountRec.Clone());
            }
            accountMst.CloseSqlDataReader();
            dialog.Close();
            // An empty table cancels printing instead of producing a page with no rows.
            e.Cancel = (accountRecList.Count == 0);
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            SetPrintUnitSize(1.0 / 12.0, 1.0 / 6.0);
            // Four rows are reserved above the details: two for the title, one for the page number
            // and one for the column headers, which is why detail rows start at y = 4.
            maxDetailLines = printUnitSize.Height - 4;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);
            // Page width in grid units, used for the title, the frame and the horizontal lines.
            int width = 80;
            PrintText(
                      documentName,
                      fontMG20,
                      blackBrush,
                      0, 0, width, 2,
                      centerTopAlign);
            PrintText(
                      MyApplication.PageNumString(e.CurrentPage),
                      fontMG10,
                      blackBrush,
                      0, 2, width - 1, 1,
                      rightMidAlign);
            PrintText(
                      "コード",
                      fontMG10,
                      blackBrush,
                      0.5, 3, 6, 1,
                      evenMidAlign);
            PrintText(
                      "利用者名",
                      fontMG10,
                      blackBrush,
                      7.5, 3, 20, 1,
                      evenMidAlign);
            PrintText(
                      "役割",
                      fontMG10,
                      blackBrush,
                      28.5, 3, 10, 1,
                      evenMidAlign);
            PrintText(
                      "ユーザーＩＤ",
                      fontMG10,
                      blackBrush,
                      39.5, 3, 40, 1,
                      evenMidAlign);
            // 明細行出力
            int y = 4;
            // Indexed by role, so only roles 0 to 2 have a label, and role 0 prints blank.
            string[] roleString = { "", "一般", "管理者" };
            // HasMorePages at the end stays true while CurrentPage × maxDetailLines is below the
            // list size, so 130 rows at 60 per page give three pages.
            for (int i = 0; i < maxDetailLines; i++)
            {
                // Index into the whole list: with 60 lines per page, the first row of page 2 is
                // entry 60.
                int n = maxDetailLines * (e.CurrentPage - 1) + i;
                if (n >= accountRecList.Count) break;
                ACCOUNTREC accountRec = accountRecList[n];
                PrintText(
                          accountRec.actcod.ToString(),
                          fontM10,
                          blackBrush,
                          1.5, y, 4, 1,
                          rightMidAlign);
                PrintText(
                          accountRec.actnam,
                          fontM10,
                          blackBrush,
                          7.5, y, 20, 1,
                          leftMidAlign);
                PrintText(
                          roleString[accountRec.role],
                          fontM10,
                          blackBrush,
                          28.5, y, 10, 1,
                          leftMidAlign);
                PrintText(
                          accountRec.userid,
                          fontM10,
                          blackBrush,
                          39.5, y, 40, 1,
                          leftMidAlign);
                y++;
            }
            // The frame runs from the header row at 3 down to y, which is the row after the last
            // detail, so its height is y - 3.
            PrintRect(
                      0, 3, width, y - 3,
                      boldPen);
            // A bold line goes under the header row, and thin lines below it separate the detail
            // rows.
            PrintLine(
                      0, 4, width, 0,
                      boldPen);
            for (int i = 5; i < y; i++)
            {
                PrintLine(
                          0, i, width, 0,
                          thinPen);
            }
            // Vertical lines at 7, 28 and 39 separate the code, name, role and user ID columns, in
            // line with the x offsets of the text.
            PrintLine(
                      7, 3, 0, y - 3,
                      thinPen);
            PrintLine(
                      28, 3, 0, y - 3,
                      thinPen);
            PrintLine(
                      39, 3, 0, y - 3,
                      thinPen);
            // 次ページ有無
            e.HasMorePages = maxDetailLines * e.CurrentPage < accountRecList.Count;
        }

        /// <summary>
        /// Nothing is left to release here, since PreparePrint closes the reader and the progress
        /// dialog on both of its return paths.
        /// </summary>
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
