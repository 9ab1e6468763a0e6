/*
 * Prints a code-and-name list for one kubun id. Print shows a print dialog, stores the id and
 * prints the document. PreparePrint loads the matching rows into kubunRecList under a cancellable
 * progress dialog, and BeginPrint sizes the detail grid. PrintPage lays the records out top to
 * bottom in side-by-side columns, carrying on across pages. PrintPage depends on kubunRecList and
 * maxDetailColumns having been filled by the earlier steps.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using FenviVan;

namespace Fine
{
    class KubunReport : Report
    {
        private List<KUBUNREC> kubunRecList = new List<KUBUNREC>();
        private KubunMst kubunMst = new KubunMst();
        /// <summary>
        /// Each column is 28 units wide: a code cell and a 20-unit name cell starting at 7.5.
        /// Neighbouring columns are separated by one unit.
        /// </summary>
        private Int32 printWidth = 28;
        /// <summary>
        /// Set by Print and used by the query and the headings.
        /// </summary>
        private byte kubunID;
        private Int32 maxDetailColumns;

        private PrintDocumentEx printDocument = new PrintDocumentEx();

        public void Print(byte kubunID)
        {
            documentName = MyApplication.GetKubunIdName(kubunID) + "一覧表";
            this.kubunID = kubunID;

            PrintDialogEx dialog = new PrintDialogEx(
                printDocument, documentName, PaperKind.A4, true, null);
            // Anything other than OK ends without printing.
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        public override void PreparePrint(PrintEventArgs e)
        {
            // kubunID is a byte, so the interpolated text is always plain digits.
            String commandString = $"select * from kubun where kbnid = {kubunID} order by kbncod";
            // The record count sets the progress maximum, and Value goes up by one for each row
            // read.
            ProgressDialog progressDialog = new ProgressDialog(
                documentName, 0, MdoTable.GetSelRecordCount(commandString));
            progressDialog.UpperMessage = "印刷するデータを検索中です...";
            progressDialog.CancelButtonEnabled = true;
            progressDialog.Start();

            kubunRecList.Clear();
            KUBUNREC kubunRec = new KUBUNREC();
            kubunMst.OpenSqlDataReader(commandString);
            while (kubunMst.ReadSqlDataReader(kubunRec))
            {
                progressDialog.Value++;
                // On cancel, the reader and the dialog are closed before returning, and e.Cancel
                // stops the print job.
                if (progressDialog.CancelButtonClicked)
                {
                    kubunMst.CloseSqlDataReader();
                    progressDialog.Close();
                    e.Cancel = true;
                    return;
                }
                // A clone is needed because kubunRec is reused for every read. Without it, every
                // list entry would be the same object holding the last row.
                kubunRecList.Add((KUBUNREC)kubunRec.Clone());
            }
            kubunMst.CloseSqlDataReader();
            progressDialog.Close();

            // An empty result cancels printing.
            e.Cancel = (kubunRecList.Count == 0);
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            SetPrintUnitSize(
                3.0 / 36, 1.0 / 6);
            // Four rows are reserved: the title in rows 0 and 1, the page number in row 2 and the
            // column header in row 3. Details start at row 4.
            maxDetailLines = printUnitSize.Height - 4;
            // Every column except the last needs its one-unit gap, hence the +1. For example, a
            // width of 86 gives (86+1)/29 = 3 columns. A width under 28 still gives 1 column.
            maxDetailColumns = (printUnitSize.Width < printWidth)
                ? 1 : (printUnitSize.Width + 1) / (printWidth + 1);
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {

            SetGraphics(e.Graphics);

            PrintText(
                documentName, fontMG20, blackBrush,
                0, 0, (printWidth + 1) * maxDetailColumns, 2, centerTopAlign);

            PrintText(
                MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush,
                0, 2, (printWidth + 1) * maxDetailColumns - 2, 1, rightMidAlign);

            // The first record on this page. For example, 50 lines, 2 columns and page 3 give 200.
            int index = maxDetailLines * maxDetailColumns * (e.CurrentPage - 1);
            for (int i = 0; i < maxDetailColumns; i++)
            {
                int columnLeft = i * (printWidth + 1);
                // Grows by one for each printed row and ends one row below the last one.
                int tableBottom = 4;  // 罫線の下

                PrintText(
                    "コード", fontMG10, blackBrush,
                    columnLeft + 0.5, 3, 6, 1, evenMidAlign);
                PrintText(
                    MyApplication.GetKubunIdName(kubunID) + "名",
                    fontMG10, blackBrush,
                    columnLeft + 7.5, 3, 20, 1, evenMidAlign);
                
                for (int j = 0; j < maxDetailLines; j++)
                {
                    if (index >= kubunRecList.Count) break;
                    KUBUNREC kubunRec = kubunRecList[index];
                    PrintText(
                        kubunRec.kbncod.ToString(), fontM10, blackBrush,
                        columnLeft + 1.5, tableBottom, 4, 1, rightMidAlign);
                    PrintText(
                        kubunRec.kbnnam, fontM10, blackBrush,
                        columnLeft + 7.5, tableBottom, 20, 1, leftMidAlign);
                    index++;
                    tableBottom++;
                }
                // The box covers the header and all rows. A bold rule goes under the header at row
                // 4, thin rules separate rows from row 5 on, and a divider at x 7 splits code from
                // name.
                PrintRect(columnLeft, 3, printWidth, tableBottom - 3, boldPen);
                PrintLine(columnLeft, 4, printWidth, 0, boldPen);
                for (int cy = 5; cy < tableBottom; cy++)
                {
                    PrintLine(columnLeft, cy, printWidth, 0, thinPen);
                }
				PrintLine(columnLeft + 7, 3, 0, tableBottom - 3, thinPen);
                // Stops once the records run out, so no empty header boxes are drawn.
                if (index >= kubunRecList.Count) break;
            }
            e.HasMorePages = (index < kubunRecList.Count);
        }

        public override void EndPrint(PrintEventArgs e)
        {
            // base クラスの EndPrint メソッドは呼び出さないこと。
        }
    }
}
