/*
 * Prints the bank master as a list of codes and names, laid out in as many side-by-side columns as
 * the page width allows. Print asks for a printer with an A4 default and hands the document to
 * printDocument. Among the print overrides, PreparePrint loads every bank ordered by code into
 * bankRecList, and BeginPrint derives lines and columns per page from the unit size. PrintPage
 * relies on both of those: it fills columns top to bottom from the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// Banks List
    /// </summary>
    internal class BankReport : Report
    {

        #region Properties
        /// <summary>
        /// Paper width
        /// </summary>
        private int printWidth = 28;

        /// <summary>
        /// Number of detail columns per page
        /// </summary>
        private int maxDetailColumns;

        /// <summary>
        /// Banks List Record
        /// </summary>
        private List<BANKREC> bankRecList = new List<BANKREC>();

        /// <summary>
        /// Document 
        /// </summary>
        private PrintDocumentEx printDocument = new PrintDocumentEx();

        /// <summary>
        /// Banks Master Class
        /// </summary>
        private BankMst bankMst = new BankMst();

        #endregion

        #region Print Target Selection
        /// <summary>
        /// Nothing is printed unless the dialog returns OK; the page settings chosen there are then
        /// passed to the report.
        /// </summary>
        public void Print()
        {
            // Document Name
            documentName = "銀行一覧表";

            // Property
            PrintDialogEx pd = new PrintDialogEx(printDocument, documentName,
                PaperKind.A4, true, null);
            if (pd.ShowDialog() != DialogResult.OK)
                return;

            // Print
            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
        }

        #endregion

        #region Base Class Override Method

        /// <summary>
        /// Prepare Print
        /// </summary>
        /// <param name="e"></param>
        public override void PreparePrint(PrintEventArgs e)
        {
            //get data
            string sqlCommand = string.Format("select * from bank order by bnkcod");

            //Create Dialog
            ProgressDialog progressDlg = new ProgressDialog(documentName, 0,
                MdoTable.GetSelRecordCount(sqlCommand));
            progressDlg.UpperMessage = "印刷するデータを検索中です...";
            progressDlg.CancelButtonEnabled = true;
            progressDlg.Start();

            //Get Records
            bankRecList.Clear();
            BANKREC rec = new BANKREC();
            bankMst.OpenSqlDataReader(sqlCommand);
            // The reader fills the one rec object for every row, so each row is cloned before it
            // is kept.
            while (bankMst.ReadSqlDataReader(rec))
            {
                progressDlg.Value ++;
                // Cancelling closes the reader and the dialog, and cancels the print job before
                // any page is printed.
                if (progressDlg.CancelButtonClicked)
                {
                    bankMst.CloseSqlDataReader();
                    progressDlg.Close();
                    e.Cancel = true;
                    return;
                }

                // Add
                bankRecList.Add((BANKREC)rec.Clone());
            }

            //Close
            bankMst.CloseSqlDataReader();
            // After everything is closed, printing is cancelled when no bank was read.
            progressDlg.Close();

            //Check Record
            e.Cancel = bankRecList.Count == 0;
        }

        /// <summary>
        /// Begin Print
        /// </summary>
        /// <param name="e"></param>
        public override void BeginPrint(PrintEventArgs e)
        {
            // Unit Size
            SetPrintUnitSize(1.0 / 12.0, 1.0 / 6.0);
            // Rows 0 to 3 hold the title, page number and column header, so the remaining rows
            // hold details.
            maxDetailLines = printUnitSize.Height - 4;
            // Each column is printWidth units plus a one-unit gap, and the last column needs no
            // gap. A width of 90 gives 91 / 29 = 3 columns, and anything narrower than 28 still
            // gets one column.
            maxDetailColumns = printUnitSize.Width < printWidth ? 1 :
                (printUnitSize.Width + 1) / (printWidth + 1);
        }

        /// <summary>
        /// Print Each Page
        /// </summary>
        /// <param name="e"></param>
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            // Graphics
            SetGraphics(e.Graphics);

            //  Document Name
            PrintText(documentName, fontMG20, blackBrush, 0, 0,
                (printWidth + 1) * maxDetailColumns, 2, centerTopAlign);

            //Date Page
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush,
                0, 2, (printWidth + 1) * maxDetailColumns - 2, 1, rightMidAlign);

            //Bank Records
            int i = maxDetailLines * maxDetailColumns * (e.CurrentPage - 1);
            // i starts at lines × columns × (page - 1); with 40 lines and 3 columns, page 2 starts
            // at entry 120. The loop stops at the column that empties the list, and another page
            // is requested while entries remain.
            for (int k = 0; k < maxDetailColumns; k++)
            {
                //Base Position
                int colBodyOfs = k * (printWidth + 1);
                int lin = 4;

                // Column Title
                PrintText("コード", fontMG10, blackBrush, colBodyOfs + 0.5, 3,
                    6, 1, evenMidAlign);
                PrintText("銀行名", fontMG10, blackBrush, colBodyOfs + 7.5, 3,
                    20, 1, evenMidAlign);


                //Detail
                for (int j = 0; j < maxDetailLines; j++)
                {
                    // Print If Exists Detail Record 
                    if (i >= bankRecList.Count)
                        break;
                    BANKREC rec = bankRecList[i];

                    // The code is right-aligned in 4 units inside the 6-unit code heading.
                    PrintText(rec.bnkcod.ToString(), fontM10, blackBrush, colBodyOfs + 1.5, lin,
                        4, 1, rightMidAlign);
                    PrintText(rec.bnknam, fontM10, blackBrush, colBodyOfs + 7.5, lin,
                        20, 1, leftMidAlign);

                    i++;
                    lin++;
                }
                // The frame runs from the header row down to the last printed line. A bold line
                // sits under the header, thin lines divide the detail rows, and a thin vertical
                // line at offset 7 splits the code from the name.
                PrintRect(colBodyOfs, 3, printWidth, lin - 3, boldPen);
                PrintLine(colBodyOfs, 4, printWidth, 0, boldPen);

                for (int j = 5; j < lin; j++)
                    PrintLine(colBodyOfs, j, printWidth, 0, thinPen);

                PrintLine(colBodyOfs + 7, 3, 0, lin - 3, thinPen);

                // End
                if (i >= bankRecList.Count)
                    break;
            }

            // Next Page
            e.HasMorePages = i < bankRecList.Count;
        }

        /// <summary>
        /// End Print
        /// </summary>
        /// <param name="e"></param>
        public override void EndPrint(PrintEventArgs e)
        {
        }

        #endregion

    }

}
