/*
 * Prints a label page from the values held by a NifudaDialog. Print stores the dialog, restores
 * saved printer settings or asks for new ones, then hands this report to PrintDocumentEx, which
 * drives BeginPrint and PrintPage. PrintPage draws a header of address and names, then two rows
 * per record, and repeats the same page until the dialog's copy count is reached. AdjustString
 * fits each field to a fixed Shift_JIS byte width so that columns line up.
 */
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;


using FenviVan;

namespace Fine
{
    class NifudaReport: Report
    {
        /// <summary>
        /// Used only to measure text in Shift_JIS bytes, where full-width characters count as two
        /// bytes.
        /// </summary>
        Encoding sjisEncoding = Encoding.GetEncoding("Shift_JIS");
        PrintDocumentEx printDocument = new PrintDocumentEx();
        NifudaDialog nifudaDialog;
        Font fontG18 = new Font("ＭＳ ゴシック", 18.0f, GraphicsUnit.Point);

        public bool Print(NifudaDialog nifudaDialog)
        {
            this.nifudaDialog = nifudaDialog;

            documentName = "荷札";
            printDocument.DocumentName = documentName;

            // The print dialog is shown when the user asks for setup or when no saved settings
            // could be restored; cancelling it ends with false.
            if (nifudaDialog.NeedSetting || !MyApplication.RestoreDocumentSettings(printDocument))
            {
                PrintDialogEx printDialog = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
                if (printDialog.ShowDialog() != DialogResult.OK) return false;
            }

            PageSettings = printDocument.DefaultPageSettings;
            printDocument.Print(this);
            // True only when the job was printed rather than previewed.
            return !printDocument.Preview;
        }

        public override void PreparePrint(PrintEventArgs e)
        {
        }

        public override void BeginPrint(PrintEventArgs e)
        {
            SetPrintUnitSize(0.1, 0.16666666666666666);

            maxDetailLines = printUnitSize.Height - 4;
        }

        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            PrintText(nifudaDialog.DestAdres1 + nifudaDialog.DestAdres2, fontM10, blackBrush, 22, 0.0, 100.0, 1.0, leftTopAlign);
            PrintText(nifudaDialog.BinName, fontG18, blackBrush, 1, 1.2, 100, 1.5, leftTopAlign);
            PrintText(AdjustString(nifudaDialog.DestName, 22), fontG18, blackBrush, 22, 1.2, 30, 1.5, evenTopAlign);
            PrintText("様", fontG18, blackBrush, 52, 1.2, 100, 1.0, leftTopAlign);
            PrintText(AdjustString(nifudaDialog.SourceName, 15), fontG18, blackBrush, 56, 1.2, 22, 1.5, evenTopAlign);
            // Records start below the header at 3.2, and each takes 3.5 units: 1.5 after the first
            // name row and 2.0 after the second row. The third record therefore starts at 10.2.
            float offsetY = 3.2f;

            foreach (NifudaDialog.NIFUDAREC nifudaRec in nifudaDialog.NifudaRecList)
            {
                PrintText(AdjustString(nifudaRec.shnnam1, 32), fontG18, blackBrush, 22, offsetY, 42, 1.5, evenTopAlign);
                offsetY += 1.5f;
                PrintText(AdjustString(nifudaRec.hinban, 4), fontG18, blackBrush, 0.5, offsetY, 6, 1.5, evenTopAlign);
                PrintText(AdjustString(nifudaRec.aitecd, 8), fontG18, blackBrush, 8, offsetY, 12, 1.5, evenTopAlign);
                PrintText(AdjustString(nifudaRec.shnnam2, 32), fontG18, blackBrush, 22, offsetY, 42, 1.5, evenTopAlign);
                PrintText(MyApplication.SuryoString(nifudaRec.suryo), fontG18, blackBrush, 71, offsetY, 7.5, 1.5, rightTopAlign);
                offsetY += 2.0f;
            }

            // Every page has the same content, and printing continues while CurrentPage is below
            // Copy.
            e.HasMorePages = (e.CurrentPage < nifudaDialog.Copy);
        }

        public override void EndPrint(PrintEventArgs e)
        {
        }

        /// <summary>
        /// Cuts text to its longest prefix that fits in adjustLength Shift_JIS bytes, then pads it
        /// with spaces to exactly that many bytes.
        /// </summary>
        private string AdjustString(string text, int adjustLength)
        {
            int count = sjisEncoding.GetByteCount(text);

            if (count > adjustLength)
            {
                // For example, "荷札A" (5 bytes) with adjustLength 4 does not fit at length 3 but
                // fits at length 2 as "荷札".
                for (int i = text.Length; i > 0; --i)
                {
                    count = sjisEncoding.GetByteCount(text.Substring(0, i));
                    if (count <= adjustLength)
                    {
                        text = text.Substring(0, i);
                        break;
                    }
                }
            }

            // After a cut, count holds the prefix's byte count. A cut that lands one byte short,
            // such as "荷札" at 3 becoming "荷", gets one space here.
            if (count < adjustLength)
            {
                return text + new string(' ', adjustLength - count);
            }

            return text;
        }
    }
}
