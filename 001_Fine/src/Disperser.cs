/*
 * Exports and imports master tables and sales data as binary files, for work split between sites.
 * Each save method shows a condition dialog and streams table rows through a reader into a
 * BinaryWriter. It then seeks back to position 0 to rewrite a header holding the record counts and
 * the offset of an end marker. Each load method checks the header tag and that the end marker sits
 * at the recorded offset before it touches the database. Master import empties nine tables and
 * re-inserts their rows, while data import updates or inserts each sales row under a caller-given
 * group number. All four methods reuse the record-access fields and return false on dialog cancel,
 * a rejected file or an exception.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;

using FenviVan;
using MinimalTemplate;
using MapleReport;


namespace Fine
{
	// ┌─────────────────────────────────────┐
	// │  分散処理のためのエキスポート／インポート \ //
	// │  ここから                                         \ │
	// └─────────────────────────────────────┘
	
	internal class Disperser
	{
		/// <summary>
		/// First string of a master file. BinaryWriter.Write(string) stores it length-prefixed, so
		/// LoadMaster's ReadString reads back exactly this text or rejects the file.
		/// </summary>
		private readonly string MASTER_ID = "FINE MASTER";
		private readonly string DATA_ID = "FINE DATA";
		/// <summary>
		/// Written after the last record, with its offset kept in the header. If a save stops
		/// before the header rewrite, the stored offset stays 0. A loader seeking there reads the
		/// header tag instead of this marker and refuses the file.
		/// </summary>
		private readonly string END_ID = "EOF";
		
		/// <summary>
		/// One access object per table, used by both the save and load methods. Each table's reader
		/// is opened and closed in turn, never two at once.
		/// </summary>
		private KubunMst kubunMst = new KubunMst();
		private BankMst bankMst = new BankMst();
		private BranchMst branchMst = new BranchMst();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private SitenMst sitenMst = new SitenMst();
		private HassosakiMst hassosakiMst = new HassosakiMst();
		private SyohinMst syohinMst = new SyohinMst();
		private TokusyoMst tokusyoMst = new TokusyoMst();
		private CombineMst combineMst = new CombineMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();
		

		/// <summary>
		/// Returns true after a full export and false on dialog cancel or any exception. An
		/// existing file is overwritten (FileMode.Create).
		/// </summary>
		public bool SaveMaster (string fileName)
		{
			ConditionWnd cond = new ConditionWnd (ConditionWnd.Usage.Export);

			// ファイルの指定がなく、デフォルトファイルも存在しない場合
			if (fileName==string.Empty || !File.Exists (fileName)) {
				// Slot 18 holds the master export path. When it is empty, it defaults to the
				// company name plus ".mst" on the desktop; a company name "ABC" gives
				// Desktop\ABC.mst.
				if (UserSetting.ExportFile[18]==string.Empty) {
					UserSetting.ExportFile[18] = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.DesktopDirectory), UserSetting.CompanyName + ".mst");
				}
				cond.AddPane (new ConditionPaneExport (18, false, false, 3));
			}			

			ConditionDialog dlg = new ConditionDialog ("マスタのエキスポート", cond);

			if (dlg.ShowDialog () != DialogResult.OK) {
				return false;	
			}

			// The output path is read from slot 18 only after the dialog is confirmed and
			// SaveConditions has run.
			cond.SaveConditions ();
			// ファイルの指定がないから、そして
			if (fileName==string.Empty || !File.Exists (fileName)) {
				fileName = UserSetting.ExportFile[18];
			}

			FileStream fs = null;
			ProgressDialog dlg2 = null;
			try {
				fs = new FileStream (fileName, FileMode.Create);
				BinaryWriter bw = new BinaryWriter (fs);
				bw.Write (MASTER_ID);
				int kubunNumber = 0;
				int bankNumber = 0;
				int branchNumber = 0;
				int torisakiNumber = 0;
				int sitenNumber = 0;
				int hassosakiNumber = 0;
				int syohinNumber = 0;
				int tokusyoNumber = 0;
				int combineNumber = 0;
				long pos = 0;
				// Zero counts and a zero offset reserve the header bytes: the tag, nine 4-byte
				// counts and one 8-byte offset. Because the rewrite below writes the same tag and
				// types, it overwrites exactly these bytes and no record data.
				bw.Write (kubunNumber);
				bw.Write (bankNumber);
				bw.Write (branchNumber);
				bw.Write (torisakiNumber);
				bw.Write (sitenNumber);
				bw.Write (hassosakiNumber);
				bw.Write (syohinNumber);
				bw.Write (tokusyoNumber);
				bw.Write (combineNumber);
				bw.Write (pos);

				// Range 0 to 10 covers nine table steps plus the header rewrite, one increment
				// each.
				dlg2 = new ProgressDialog ("マスタエクスポート", 0, 10);
				dlg2.UpperMessage = "マスターテーブルをエクスポート中です...";
				dlg2.CancelButtonEnabled = false;
				dlg2.Start ();


				// 区分テーブルの保存
				dlg2.LowerMessage = "区分分テーブル";
				// Records carry no table tag, so this table order must match both the header count
				// order and the read order in LoadMaster. Swapping two blocks here would make the
				// import deserialize rows into the wrong record type.
				kubunMst.OpenSqlDataReader (OpenSqlDataReaderMode.AdditionalKeyOrder, 0, null);
				KUBUNREC kubunRec = new KUBUNREC ();
				while (kubunMst.ReadSqlDataReader (kubunRec)) {
					kubunRec.Serialize (bw);
					kubunNumber++;
				}
				kubunMst.CloseSqlDataReader ();
				dlg2.Value++;

				// 銀行テーブルの保存
				dlg2.LowerMessage = "銀行分テーブル";
				bankMst.OpenSqlDataReader (OpenSqlDataReaderMode.AdditionalKeyOrder, 0, null);
				BANKREC bankRec = new BANKREC ();
				while (bankMst.ReadSqlDataReader (bankRec)) {
					bankRec.Serialize (bw);
					bankNumber++;
				}
				bankMst.CloseSqlDataReader ();
				dlg2.Value++;

				// 銀行支店テーブルの保存
				dlg2.LowerMessage = "銀行支店テーブル";
				branchMst.OpenSqlDataReader (OpenSqlDataReaderMode.AdditionalKeyOrder, 0, null);
				BRANCHREC branchRec = new BRANCHREC ();
				while (branchMst.ReadSqlDataReader (branchRec)) {
					branchRec.Serialize (bw);
					branchNumber++;
				}
				branchMst.CloseSqlDataReader ();
				dlg2.Value++;

				// 取引先テーブルの保存
				dlg2.LowerMessage = "取引先テーブル";
				torisakiMst.OpenSqlDataReader (OpenSqlDataReaderMode.AdditionalKeyOrder, 0, null);
				TORISAKIREC torisakiRec = new TORISAKIREC ();
				while (torisakiMst.ReadSqlDataReader (torisakiRec)) {
					torisakiRec.Serialize (bw);
					torisakiNumber++;
				}
				torisakiMst.CloseSqlDataReader ();
				dlg2.Value++;

				// 支店テーブルの保存
				dlg2.LowerMessage = "支店テーブル";
				sitenMst.OpenSqlDataReader (OpenSqlDataReaderMode.AdditionalKeyOrder, 0, null);
				SITENREC sitenRec = new SITENREC ();
				while (sitenMst.ReadSqlDataReader (sitenRec)) {
					sitenRec.Serialize (bw);
					sitenNumber++;
				}
				sitenMst.CloseSqlDataReader ();
				dlg2.Value++;

				// 発送先テーブルの保存
				dlg2.LowerMessage = "発送先テーブル";
				hassosakiMst.OpenSqlDataReader (OpenSqlDataReaderMode.AdditionalKeyOrder, 0, null);
				HASSOSAKIREC hassosakiRec = new HASSOSAKIREC ();
				while (hassosakiMst.ReadSqlDataReader (hassosakiRec)) {
					hassosakiRec.Serialize (bw);
					hassosakiNumber++;
				}
				hassosakiMst.CloseSqlDataReader ();
				dlg2.Value++;

				// 商品テーブルの保存
				dlg2.LowerMessage = "商品テーブル";
				syohinMst.OpenSqlDataReader (OpenSqlDataReaderMode.AdditionalKeyOrder, 0, null);
				SYOHINREC syohinRec = new SYOHINREC ();
				while (syohinMst.ReadSqlDataReader (syohinRec)) {
					syohinRec.Serialize (bw);
					syohinNumber++;
				}
				syohinMst.CloseSqlDataReader ();
				dlg2.Value++;

				// 取引先商品テーブルの保存
				dlg2.LowerMessage = "取引先商品テーブル";
				tokusyoMst.OpenSqlDataReader (OpenSqlDataReaderMode.AdditionalKeyOrder, 0, null);
				TOKUSYOREC tokusyoRec = new TOKUSYOREC ();
				while (tokusyoMst.ReadSqlDataReader (tokusyoRec)) {
					tokusyoRec.Serialize (bw);
					tokusyoNumber++;
				}
				tokusyoMst.CloseSqlDataReader ();
				dlg2.Value++;

				// 組合せ商品テーブルの保存
				dlg2.LowerMessage = "組合せ商品テーブル";
				combineMst.OpenSqlDataReader (OpenSqlDataReaderMode.AdditionalKeyOrder, 0, null);
				COMBINEREC combineRec = new COMBINEREC ();
				while (combineMst.ReadSqlDataReader (combineRec)) {
					combineRec.Serialize (bw);
					combineNumber++;
				}
				combineMst.CloseSqlDataReader ();
				dlg2.Value++;


				// 区切り文字
				pos = fs.Position;
				// The offset is taken just before the marker, so it points at the marker's length
				// prefix.
				bw.Write (END_ID);

				// 先頭情報の更新
				fs.Position = 0;
				// Rewinding and rewriting the tag is what turns the reserved header into the real
				// one; the counts must follow in the same order as the table blocks.
				bw.Write (MASTER_ID);
				dlg2.LowerMessage = "レコード件数";
				bw.Write (kubunNumber);
				bw.Write (bankNumber);
				bw.Write (branchNumber);
				bw.Write (torisakiNumber);
				bw.Write (sitenNumber);
				bw.Write (hassosakiNumber);
				bw.Write (syohinNumber);
				bw.Write (tokusyoNumber);
				bw.Write (combineNumber);
				bw.Write (pos);
				dlg2.Value++;

				dlg2.CancelButtonEnabled = true;
				dlg2.UpperMessage = "マスターテーブルをエクスポートしました。";
				dlg2.LowerMessage = "完了";
				// The cancel button is re-enabled only so the user can dismiss the finished
				// dialog.
				dlg2.WaitClose ();
			}

			catch (Exception e) {
				// Any file or database error ends here. The file may already hold partial records,
				// but its header still has offset 0, so LoadMaster will reject it.
				ApplicationMessage.ShowErrorMessage (e.Message);
				return false;
			}

			finally {
				if (fs!=null) {
					fs.Close ();
				}
				if (dlg2!=null) {
					dlg2.Close ();
				}
			}

			return true;
		}
		

		/// <summary>
		/// Without a usable file name the user picks one, and the pick is stored in ImportFile[1]
		/// with Modified set so it is offered next time. Returns false on cancel, wrong tag,
		/// missing marker or exception.
		/// </summary>
		public bool LoadMaster (string fileName)
		{
			// ファイルの指定がないから、そして
			if (fileName==string.Empty || !File.Exists (fileName)) {
				OpenFileDialog dlg = new OpenFileDialog ();

				if (UserSetting.ImportFile[1]!=string.Empty) {
					dlg.FileName = Path.GetFileName (UserSetting.ImportFile[1]);
					dlg.InitialDirectory = Path.GetDirectoryName (UserSetting.ImportFile[1]);
				}

				dlg.Filter = "分散処理マスタファイル(*.mst)|*.mst|全てのファイル(*.*)|*.*";
				dlg.FilterIndex = 1;
 				dlg.Title = "マスタのインポート";

				if (dlg.ShowDialog () != DialogResult.OK) {
					return false;
				}
				fileName = dlg.FileName;
				UserSetting.ImportFile[1] = dlg.FileName;
				UserSetting.Modified = true;
			}

			FileStream fs = null;
			ProgressDialog dlg2 = null;
			try {
				fs = new FileStream (fileName, FileMode.Open);
				BinaryReader br = new BinaryReader (fs);
				// A file that does not start with the master tag is refused before any table is
				// touched.
				if (br.ReadString () != MASTER_ID) {
					ApplicationMessage.ShowErrorMessage ("分散用マスタファイルではありません");
					return false;
				}
				int kubunNumber = br.ReadInt32 ();
				int bankNumber = br.ReadInt32 ();
				int branchNumber = br.ReadInt32 ();
				int torisakiNumber = br.ReadInt32 ();
				int sitenNumber = br.ReadInt32 ();
				int hassosakiNumber = br.ReadInt32 ();
				int syohinNumber = br.ReadInt32 ();
				int tokusyoNumber = br.ReadInt32 ();
				int combineNumber = br.ReadInt32 ();
				long pos = br.ReadInt64 ();

				// pos へ飛ばしてチェック、戻る
				long curPos = fs.Position;
				// Jumps to the recorded marker offset, then returns to curPos, the start of the
				// first record. An offset past the end makes ReadString throw, which the catch
				// below reports.
				fs.Position = pos;
				if (br.ReadString () != END_ID) {
					ApplicationMessage.ShowErrorMessage ("分散用マスタファイルが完全ではありません");
					return false;
				}
				fs.Position = curPos;
				
				dlg2 = new ProgressDialog ("マスタインポート", 0, 10);
				dlg2.UpperMessage = "マスターテーブルをインポート中です...";
				dlg2.CancelButtonEnabled = false;
				dlg2.Start ();

				dlg2.LowerMessage = "テーブルクリア";
				// Tables are emptied only after both file checks pass. From here on, a failure
				// leaves each table holding only the rows inserted so far.
				string [] tableName = 
				    { "TRUNCATE TABLE kubun",
					"TRUNCATE TABLE bank",
					"TRUNCATE TABLE branch",
					"TRUNCATE TABLE torisaki",
					"TRUNCATE TABLE siten",
					"TRUNCATE TABLE hassosaki",
					"TRUNCATE TABLE syohin",
					"TRUNCATE TABLE tokusyo",
					"TRUNCATE TABLE combine" };

                foreach (string cmdText in tableName)
                {
                    // Each statement takes its own opened connection and closes it afterwards.
                    // CommandTimeout 0 lets a long truncate run without a time limit.
                    SqlCommand cmd = new SqlCommand(cmdText, MdoConnection.GetOpenedConnection());
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
					

				// 区分テーブルに追加
				dlg2.Value++;
				dlg2.LowerMessage = "区分テーブル";
				KUBUNREC kubunRec = new KUBUNREC ();
				// Loop counts come from the header. One record object is reused, with Deserialize
				// overwriting its fields each pass; the blocks follow SaveMaster's order.
				for (int i = 0; i < kubunNumber; i++) {
					kubunRec.Deserialize (br);
					kubunMst.InsertRecord (kubunRec);
				}
				
				// 銀行ファイルに追加
				dlg2.Value++;
				dlg2.LowerMessage = "銀行テーブル";
				BANKREC bankRec = new BANKREC ();
				for (int i = 0; i < bankNumber; i++) {
					bankRec.Deserialize (br);
					bankMst.InsertRecord (bankRec);
				}
				
				// 銀行支店ファイルに追加
				dlg2.Value++;
				dlg2.LowerMessage = "銀行支店テーブル";
				BRANCHREC branchRec = new BRANCHREC ();
				for (int i = 0; i < branchNumber; i++) {
					branchRec.Deserialize (br);
					branchMst.InsertRecord (branchRec);
				}

				// 取引先ファイルに追加
				dlg2.Value++;
				dlg2.LowerMessage = "取引先テーブル";
				TORISAKIREC torisakiRec = new TORISAKIREC ();
				for (int i = 0; i < torisakiNumber; i++) {
					torisakiRec.Deserialize (br);
					torisakiMst.InsertRecord (torisakiRec);
				}

				// 支店ファイルに追加
				dlg2.Value++;
				dlg2.LowerMessage = "支店テーブル";
				SITENREC sitenRec = new SITENREC ();
				for (int i = 0; i < sitenNumber; i++) {
					sitenRec.Deserialize (br);
					sitenMst.InsertRecord (sitenRec);
				}

				// 発送先ファイルに追加
				dlg2.Value++;
				dlg2.LowerMessage = "発送先テーブル";
				HASSOSAKIREC hassosakiRec = new HASSOSAKIREC ();
				for (int i = 0; i < hassosakiNumber; i++) {
					hassosakiRec.Deserialize (br);
					hassosakiMst.InsertRecord (hassosakiRec);
				}

				// 商品ファイルに追加
				dlg2.Value++;
				dlg2.LowerMessage = "商品テーブル";
				SYOHINREC syohinRec = new SYOHINREC ();
				for (int i = 0; i < syohinNumber; i++) {
					syohinRec.Deserialize (br);
					syohinMst.InsertRecord (syohinRec);
				}

				// 取引先商品ファイルに追加
				dlg2.Value++;
				dlg2.LowerMessage = "取引先商品テーブル";
				TOKUSYOREC tokusyoRec = new TOKUSYOREC ();
				for (int i = 0; i < tokusyoNumber; i++) {
					tokusyoRec.Deserialize (br);
					tokusyoMst.InsertRecord (tokusyoRec);
				}

				// 組合せ商品ファイルに追加
				dlg2.Value++;
				dlg2.LowerMessage = "組合せ商品テーブル";
				COMBINEREC combineRec = new COMBINEREC ();
				for (int i = 0; i < combineNumber; i++) {
					combineRec.Deserialize (br);
					combineMst.InsertRecord (combineRec);
				}
				// The tenth increment fills the bar after the last table.
				dlg2.Value++;


				dlg2.CancelButtonEnabled = true;
				dlg2.UpperMessage = "マスターテーブルをインポートしました。";
				dlg2.LowerMessage = "完了";
				dlg2.WaitClose ();
			}

			catch (Exception e) {
				ApplicationMessage.ShowErrorMessage (e.Message);
				return false;
			}

			finally {
				if (fs!=null) {
					fs.Close ();
				}
				if (dlg2!=null) {
					dlg2.Close ();
				}
			}

			return true;
		}


		/// <summary>
		/// Like SaveMaster, but with a period pane and export slot 19, which defaults to the
		/// company name plus ".dat" on the desktop.
		/// </summary>
		public bool SaveData (string fileName)
		{
			ConditionWnd cond = new ConditionWnd (ConditionWnd.Usage.Export);
			cond.AddPane (new ConditionPaneKikan (2, 0));

			// ファイルの指定がなく、デフォルトファイルも存在しない場合
			if (fileName==string.Empty || !File.Exists (fileName)) {
				if (UserSetting.ExportFile[19]==string.Empty) {
					UserSetting.ExportFile[19] = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.DesktopDirectory), UserSetting.CompanyName + ".dat");
				}
				cond.AddPane (new ConditionPaneExport (19, false, false, 3));
			}

			ConditionDialog dlg = new ConditionDialog ("販売データのエキスポート", cond);

			if (dlg.ShowDialog () != DialogResult.OK) {
				return false;	
			}

			cond.SaveConditions ();
			if (fileName==string.Empty || !File.Exists (fileName)) {
				fileName = UserSetting.ExportFile[19];
			}

			// The period chosen in the dialog is read back from the application's condition store
			// after SaveConditions.
			DateTime bgndate = MyApplication.Conditions.bgnday2[0];
			DateTime enddate = MyApplication.Conditions.endday2[0];

			// Both ends are inclusive. The dates go into the SQL as text from ToShortDateString,
			// so their format follows the current culture.
			string sqlText = string.Format ("select * from Hanbai where inphzk >= '{0}' and inphzk <= '{1}' order by tskkbn, trdkbn, trdtyp, inphzk, grpnum, inpnum, linnum", bgndate.ToShortDateString (), enddate.ToShortDateString ());

			FileStream fs = null;
			ProgressDialog dlg2 = null;
			try {
				fs = new FileStream (fileName, FileMode.Create);
				BinaryWriter bw = new BinaryWriter (fs);
				bw.Write (DATA_ID);
				int hanbaiNumber = 0;
				long pos = 0;
				bw.Write (hanbaiNumber);
				bw.Write (pos);

				// The bar's maximum is the row count of the same query, so it fills one step per
				// exported row.
				dlg2 = new ProgressDialog ("販売データエクスポート", 0, MdoTable.GetSelRecordCount (sqlText));
				dlg2.UpperMessage = "販売データをエクスポート中です...";
				dlg2.CancelButtonEnabled = true;
				dlg2.Start ();

				// 販売データの保存
				hanbaiDat.OpenSqlDataReader (sqlText);
				HANBAIREC rec = new HANBAIREC ();
				while (hanbaiDat.ReadSqlDataReader (rec)) {
					rec.Serialize (bw);
					dlg2.Value++;
					// On cancel the reader is closed and false is returned. The finally block then
					// closes the file with its header still at count 0 and offset 0, so LoadData
					// reports it as incomplete.
					if (dlg2.CancelButtonClicked) {
						hanbaiDat.CloseSqlDataReader ();
						return false;
					}
					hanbaiNumber++;
				}
				hanbaiDat.CloseSqlDataReader ();

				// 区切り文字
				pos = fs.Position;
				// Offset of the marker's start, stored in the header for LoadData's check.
				bw.Write (END_ID);

				// 先頭情報の更新
				fs.Position = 0;
				// The data header is the tag, one 4-byte count and one 8-byte offset, written in
				// the same layout as the reserved one.
				bw.Write (DATA_ID);
				bw.Write (hanbaiNumber);
				bw.Write (pos);

				dlg2.CancelButtonEnabled = true;
				dlg2.UpperMessage = "販売データをエクスポートしました。";
				dlg2.LowerMessage = "完了";
				dlg2.WaitClose ();
			}

			catch (Exception e) {
				ApplicationMessage.ShowErrorMessage (e.Message);
				return false;
			}

			finally {
				if (fs!=null) {
					fs.Close ();
				}
				if (dlg2!=null) {
					dlg2.Close ();
				}
			}

			return true;
		}


		/// <summary>
		/// Sales import: rows are merged into the existing table, not replacing it.
		/// </summary>
		public bool LoadData (string fileName, byte grpnum, bool zeicnv)
		{
			// ファイルの指定がないから、そして
			if (fileName==string.Empty || !File.Exists (fileName)) {

				OpenFileDialog dlg = new OpenFileDialog ();

				if (UserSetting.ImportFile[2]!=string.Empty) {
					dlg.FileName = Path.GetFileName (UserSetting.ImportFile[2]);
					dlg.InitialDirectory = Path.GetDirectoryName (UserSetting.ImportFile[2]);
				}

				dlg.Filter = "分散処理データファイル(*.dat)|*.dat|全てのファイル(*.*)|*.*";
				dlg.FilterIndex = 1;
 				dlg.Title = "売上データのインポート";

				if (dlg.ShowDialog () != DialogResult.OK) {
					return false;
				}

				fileName = dlg.FileName;
				UserSetting.ImportFile[2] = dlg.FileName;
				UserSetting.Modified = true;
			}

			// Group numbers outside 1 to 63 become 63; for example, 0 or 100 turn into 63, while 5
			// stays 5.
			if (grpnum<1 || grpnum>63) {
				grpnum = 63;
			}


			FileStream fs = null;
			ProgressDialog dlg2 = null;

			try {
				fs = new FileStream (fileName, FileMode.Open);
				BinaryReader br = new BinaryReader (fs);
				if (br.ReadString () != DATA_ID) {
					ApplicationMessage.ShowErrorMessage ("分散用データファイルではありません");
					return false;
				}

				int hanbaiNumber = br.ReadInt32 ();
				long pos = br.ReadInt64 ();

				// pos へ飛ばしてチェック、戻る
				long curPos = fs.Position;
				fs.Position = pos;
				if (br.ReadString () != END_ID) {
					ApplicationMessage.ShowErrorMessage ("分散用データファイルが完全ではありません");
					return false;
				}
				fs.Position = curPos;

				dlg2 = new ProgressDialog ("販売データインポート", 0, hanbaiNumber);
				dlg2.UpperMessage = "販売データをインポート中です...";
				dlg2.CancelButtonEnabled = false;
				dlg2.Start ();

				// rec1 receives each file row; rec2 is only a buffer for GetRecord, which looks up
				// an existing row by rec1's key. The group number is set before the lookup, so
				// both the lookup and the write see it.
				HANBAIREC rec1 = new HANBAIREC ();
				HANBAIREC rec2 = new HANBAIREC ();
				// No rows are deleted first, so rows absent from the file stay. A row already
				// present is updated, otherwise it is inserted.
				for (int i=0; i<hanbaiNumber; i++) {
					rec1.Deserialize (br);
					rec1.grpnum = grpnum;

					// 主キーで、1つ読み込んで、
					if (hanbaiDat.GetRecord (rec2, rec1))
						hanbaiDat.UpdateRecord (rec1);
					else
						hanbaiDat.InsertRecord (rec1);

					dlg2.Value++;
				}

				dlg2.CancelButtonEnabled = true;
				dlg2.UpperMessage = "販売データをインポートしました。";
				dlg2.LowerMessage = "完了";
				// Waits for the user to dismiss the finished dialog; the finally block then closes
				// the file and the dialog.
				dlg2.WaitClose ();
			}

			catch (Exception e) {
				ApplicationMessage.ShowErrorMessage (e.Message);
				return false;
			}

			finally {
				if (fs!=null) {
					fs.Close ();
				}
				if (dlg2!=null) {
					dlg2.Close ();
				}
			}

			return true;
		}

		// ┌─────────────────────────────────────┐
		// │  分散処理のためのエキスポート／インポート \ //
		// │  ここまで                                          \│
		// └─────────────────────────────────────┘
	}
}
