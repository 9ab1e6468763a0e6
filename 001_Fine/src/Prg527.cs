/*
 * Imports a comma-separated, Shift_JIS-encoded file into the hanbai table, taking the path from a
 * /F argument or, when that is missing or absent on disk, from a file dialog that remembers the
 * last choice in UserSetting.ImportFile[3]. Import first parses every row into a list, then reads
 * the highest inpnum already stored for today and the work group. It then inserts the rows, giving
 * each run of consecutive rows with equal denpno, hizuke and tskcod one new inpnum and numbering
 * the lines within that run from 0. The constructor sets the path, so it must run before Import.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using FenviVan;

#pragma warning disable IDE1006

namespace Fine
{
    class Prg527
    {
        /// <summary>
        /// Stays empty unless a /F argument is given; Import overwrites it with the dialog's
        /// choice.
        /// </summary>
        private string fileName = "";

        private HanbaiDat hanbaiDat = new HanbaiDat();


        public Prg527(string[] args)
        {
            foreach (string arg in args)
            {
                // Case-insensitive match on the first two characters, so "/fdata.csv" yields
                // "data.csv"; if /F appears more than once, the last one wins.
                if (string.Compare(arg, 0, "/F", 0, 2, true) == 0)
                {
                    fileName = arg.Substring(2);
                }
            }
        }

        public void Import()
        {
            if (fileName == string.Empty || !File.Exists(fileName))
            {
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                // Prefills the dialog with the file and folder used last time.
                if (UserSetting.ImportFile[3] != string.Empty)
                {
                    dialog.FileName = Path.GetFileName(UserSetting.ImportFile[3]);
                    dialog.InitialDirectory = Path.GetDirectoryName(UserSetting.ImportFile[3]);
                }
                dialog.Filter = "入金ファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*";
                dialog.FilterIndex = 1;
                dialog.Title = "入金データのインポート";
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                UserSetting.ImportFile[3] = dialog.FileName;
                UserSetting.Modified = true;
                fileName = UserSetting.ImportFile[3];
            }

            // Any answer other than Yes ends the import before the file is read.
            if (ApplicationMessage.ConfirmExecution(fileName + "を入金データにインポートします。いいですか？", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            List<HANBAIREC> list = new List<HANBAIREC>();

            using (TextFieldParser parser = new TextFieldParser(fileName, Encoding.GetEncoding("Shift_JIS")))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                // Quotes get no special treatment, so a comma inside a quoted value splits it into
                // two fields.
                parser.HasFieldsEnclosedInQuotes = false;
                parser.TrimWhiteSpace = true;
                while (!parser.EndOfData)
                {
                    string[] cols = parser.ReadFields();
                    // Rows with fewer than five fields are skipped without a message.
                    if (cols.Length >= 5)
                    {
                        // The current culture's parse is tried first, then an eight-digit yyyyMMdd
                        // form; one bad date aborts the whole import before anything is inserted.
                        if (!DateTime.TryParse(cols[1], out DateTime hizuke) &&
                            !DateTime.TryParseExact(cols[1], "yyyyMMdd", new System.Globalization.CultureInfo("ja-JP"),
                            System.Globalization.DateTimeStyles.None, out hizuke))
                        {
                            ApplicationMessage.ShowErrorMessage("日付の形式が違います");
                            return;
                        }

                        HANBAIREC rec = new HANBAIREC();
                        // The time part is dropped so that the grouping below compares dates only.
                        rec.hizuke = hizuke.Date;
                        // int.Parse and byte.Parse throw on non-numeric text, and nothing here
                        // catches them.
                        rec.denpno = int.Parse(cols[0]);
                        rec.tskcod = cols[2];
                        rec.nkncod = byte.Parse(cols[3]);
                        // An empty amount field is stored as 0.
                        rec.kingak = cols[4] == string.Empty ? 0 : int.Parse(cols[4]);
                        list.Add(rec);
                    }
                }
            }

            if (list.Count == 0)
            {
                ApplicationMessage.ShowErrorMessage("入金データがありません");
                return;
            }

            ProgressDialog progress = new ProgressDialog("入金データのインポート", 0, list.Count);
            progress.UpperMessage = "入金データのインポート中です...";
            progress.CancelButtonEnabled = true;
            progress.Start();

            // Read once, so every inserted row gets the same inphzk even if the loop runs past
            // midnight.
            DateTime today = DateTime.Today;
            int inpnum = 0;
            // Finds the highest inpnum already used today in this work group for these fixed kbn
            // values; without a match, numbering starts at 1. The date text follows the current
            // culture's short date format.
            string commandText = string.Format("select top 1 * from hanbai where tskkbn = 1 and trdkbn = 3 and trdtyp = 0 and inphzk = '{0}' and grpnum = {1} order by inpnum desc", today.ToShortDateString(), UserSetting.WorkGroup);
            hanbaiDat.OpenSqlDataReader(commandText);
            if (hanbaiDat.SqlDataReaderHasRows)
            {
                HANBAIREC maxrec = new HANBAIREC();
                hanbaiDat.ReadSqlDataReader(maxrec);
                inpnum = maxrec.inpnum;
            }
            hanbaiDat.CloseSqlDataReader();

            // Cancel is checked only here, before any insert; once insertion starts it runs to the
            // end.
            if (progress.CancelButtonClicked)
            {
                progress.Close();
                return;
            }


            for (int i = 0; i < list.Count;)
            {
                int denpno = list[i].denpno;
                DateTime hizuke = list[i].hizuke;
                string tskcod = list[i].tskcod;

                inpnum++;
                short linnum = 0;
                for (; i < list.Count && list[i].denpno == denpno && list[i].hizuke == hizuke && list[i].tskcod == tskcod; i++)
                {
                    progress.Value++;
                    HANBAIREC rec = list[i];
                    rec.tskkbn = 1;
                    rec.trdkbn = 3;
                    rec.trdtyp = 0;
                    rec.inphzk = today;
                    rec.grpnum = UserSetting.WorkGroup;
                    rec.inpnum = inpnum;
                    rec.linnum = linnum++;
                    hanbaiDat.InsertRecord(rec);
                }
            }
            progress.LowerMessage = "入金データのインポートが完了しました";
            progress.WaitClose();
        }
    }
}
