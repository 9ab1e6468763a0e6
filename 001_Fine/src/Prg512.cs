/*
 * Imports a fixed-width Shift_JIS sales text file into the hanbai table. Import asks for a file,
 * then checks every line's length and date, and writes nothing until the whole file passes. One
 * HANBAIREC is reused for all rows. Fixed fields are set once, slip numbers continue from the last
 * stored inpnum for today's group, and per-row fields are cut from byte offsets. Store code,
 * product code and purchase price are looked up in the master classes. Stock is reduced for
 * products whose zkokbn is 1.
 */
namespace Fine {

	class Prg512 {

		// 得意先マスター
		TorisakiMst torisakiMst = new TorisakiMst();

		// 支店/店舗マスター
		SitenMst sitenMst = new SitenMst();

		// 商品マスター
		SyohinMst syohinMst = new SyohinMst();

		// 特商マスター
		TokusyoMst tokusyoMst = new TokusyoMst();

		// 販売データ
		HanbaiDat hanbaiDat = new HanbaiDat();

		public Prg512() {
		}

		// 売上データのインポート
		public void Import(string title, string[] param) {
			int param_no = 0;
			// param_no picks one of five remembered file slots, and values outside 0 to 4 fall
			// back to slot 0. A non-numeric argument throws from int.Parse.
			if(param.Length != 0) param_no = int.Parse(param[0]);
			if(param_no < 0 || param_no > 4) param_no = 0;

			System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
			if(UserSetting.ImportFile[param_no] != string.Empty) {
				dialog.FileName = System.IO.Path.GetFileName(UserSetting.ImportFile[param_no]);
				dialog.InitialDirectory = System.IO.Path.GetDirectoryName(UserSetting.ImportFile[param_no]);
			}
			dialog.Filter = "テキストファイル(*.txt)|*.txt|全てのファイル(*.*)|*.*";
			dialog.FilterIndex = 1;
			dialog.Title = title + "売上データのインポート";
			// ダイアログを表示
			if(dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

			// ファイル名を記憶
			UserSetting.ImportFile[param_no] = dialog.FileName;
			UserSetting.Modified = true;

			// Fields set here stay the same for every inserted row, and the loop below overwrites
			// the rest on each pass.
			HANBAIREC record = new HANBAIREC();
			record.tskkbn = 1;
			record.trdkbn = 2;
			record.trdtyp = 0;
			record.inphzk = System.DateTime.Today;
			record.grpnum = UserSetting.WorkGroup;

			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
			System.Collections.Generic.List<byte[]> records = new System.Collections.Generic.List<byte[]>();
			using(System.IO.StreamReader sr = new System.IO.StreamReader(dialog.FileName, System.Text.Encoding.GetEncoding("Shift_JIS"))) {
				for(string line; (line = sr.ReadLine()) != null;) {
					// Length is counted in Shift_JIS bytes, not characters, so a line of 65
					// full-width characters also passes. Any bad line returns before the database
					// is touched.
					byte[] bytes = enc.GetBytes(line);
					// レコード長のチェック
					if(bytes.Length != 130) {
						FenviVan.ApplicationMessage.ShowErrorMessage("レコード長が異なります");
						return;
					}
					// 日付のチェック
					int yyyy, mm, dd;
					if(!int.TryParse(enc.GetString(bytes, 0, 4), out yyyy) || !int.TryParse(enc.GetString(bytes, 4, 2), out mm) || !int.TryParse(enc.GetString(bytes, 6, 2), out dd)) {
						FenviVan.ApplicationMessage.ShowErrorMessage("日付に誤りがあります");
						return;
					}
					try {
						System.DateTime date = new System.DateTime(yyyy, mm, dd);
						// Only the first line's date is shown for confirmation, and later lines
						// are checked for validity but not compared with it.
						if(records.Count == 0) {
							string message = string.Format("{0}の{1}売上データをインポートします", MyApplication.GetDateString(date), title);
							if(FenviVan.ApplicationMessage.ConfirmExecution(message, System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) return;
						}
					} catch {
						FenviVan.ApplicationMessage.ShowErrorMessage("日付に誤りがあります");
						return;
					}

					records.Add(bytes);
				}
			}
			// 記録がなかったとき
			if(records.Count == 0) {
				FenviVan.ApplicationMessage.ShowErrorMessage("データがありません");
				return;
			}

			// 伝票番号の取得
			string sql = string.Format("select top 1 * from hanbai where tskkbn = 1 and trdkbn = 2 and trdtyp = {0} and inphzk = '{1}' and grpnum = {2} order by inpnum desc", record.trdtyp, record.inphzk.ToShortDateString(), record.grpnum);
			// Finds the highest inpnum already stored for today's work group so new slips continue
			// after it. With no rows, numbering starts from 0, which makes the first slip 1.
			hanbaiDat.OpenSqlDataReader(sql);
			if(hanbaiDat.SqlDataReaderHasRows) {
				HANBAIREC record1 = new HANBAIREC();
				hanbaiDat.ReadSqlDataReader(record1);
				record.inpnum = record1.inpnum;
			} else {
				record.inpnum = 0;
			}
			hanbaiDat.CloseSqlDataReader();

			FenviVan.ProgressDialog progress = new FenviVan.ProgressDialog("売上データのインポート", 0, records.Count);
			progress.UpperMessage = "売上データのインポート中です...";
			progress.CancelButtonEnabled = true;
			progress.Start();
			for(int n = 0; n < records.Count; n++) {
				progress.Value++;
				// キャンセルされたとき
				if(progress.CancelButtonClicked) {
					// Rows inserted before the cancel stay in the table.
					hanbaiDat.CloseSqlDataReader();
					progress.Close();
					return;
				}

				byte[] bytes = records[n];

				// 伝票番号の編集
				if(n == 0 || enc.GetString(records[n], 0, 22) != enc.GetString(records[n - 1], 0, 22)) {
					// The first 22 bytes hold the date, customer code and slip number, and a
					// change in them starts a new slip. For example, lines keyed A, A, B get
					// inpnum n+1 with linnum 0 and 1, then n+2 with linnum 0.
					record.inpnum++;
					record.linnum = 0;
				} else {
					record.linnum++;
				}

				// 編集処理
				record.hizuke = new System.DateTime(int.Parse(enc.GetString(bytes, 0, 4)), int.Parse(enc.GetString(bytes, 4, 2)), int.Parse(enc.GetString(bytes, 6, 2)));
				record.nouhzk = record.hizuke;
				record.tskcod = enc.GetString(bytes, 8, 8).TrimEnd();
				record.denpno = int.Parse(enc.GetString(bytes, 16, 6));

				record.stncod = 0;
				string msecod = enc.GetString(bytes, 22, 8).Trim();
				// A blank store code, or one with no Siten row, leaves stncod at 0.
				if(msecod != string.Empty) {
					sql = string.Format("select * from Siten where tskkbn = 1 And tskcod = '{0}' And msecod = {1}", record.tskcod.Replace("'", "''"), int.Parse(msecod));
					sitenMst.OpenSqlDataReader(sql);
					if(sitenMst.SqlDataReaderHasRows) {
						SITENREC record1 = new SITENREC();
						sitenMst.ReadSqlDataReader(record1);
						record.stncod = record1.stncod;
					}
					sitenMst.CloseSqlDataReader();
				}
				// Prefixing "0" lets a blank two-byte field parse as 0.
				record.kbncod1 = short.Parse("0" + enc.GetString(bytes, 30, 2).Trim());
				record.kbncod2 = short.Parse("0" + enc.GetString(bytes, 32, 2).Trim());
				record.shncod = enc.GetString(bytes, 34, 16).TrimEnd();
				TOKUSYOREC trecord = new TOKUSYOREC();
				// 商品コードの変換（特商マスター）
				if(tokusyoMst.GetRecord(trecord, record.tskkbn, record.tskcod, record.shncod)) {
					// When a special-product row exists for this customer and code, its shncod
					// replaces the file's code and is used for the later product lookup.
					record.shncod = trecord.shncod;
				}
				record.shnnam = enc.GetString(bytes, 50, 28).TrimEnd();
				record.irisu = int.Parse(enc.GetString(bytes, 78, 4));
				record.hakosu = int.Parse(enc.GetString(bytes, 82, 4));
				// The file gives quantity with one implied decimal place, and integer division
				// drops it, so 00000125 becomes 12.
				record.suryo = int.Parse(enc.GetString(bytes, 86, 8)) / 10;
				record.tninam = enc.GetString(bytes, 94, 2).TrimEnd();
				record.tanka = int.Parse(enc.GetString(bytes, 96, 8));
				record.kingak = int.Parse(enc.GetString(bytes, 104, 8));
				record.btanka = int.Parse(enc.GetString(bytes, 112, 8));
				record.tekiyo = enc.GetString(bytes, 120, 10).TrimEnd();
				record.tnkmod = 0;
				record.szekbn = 0;

				// 仕入れ単価
				TORISAKIREC torirec = new TORISAKIREC();
				torisakiMst.GetRecord(torirec, record.tskkbn, record.tskcod);
				SYOHINREC srecord = new SYOHINREC();
				syohinMst.GetRecord(srecord, record.shncod);
				record.gtanka = MyApplication.GetSiireTanka(srecord, torirec);

				hanbaiDat.InsertRecord(record);

				// 在庫数の更新
				if(srecord.zkokbn == 1) {
					// Only products flagged with zkokbn 1 have their stock tracked. The quantity
					// is subtracted from zikosu4 and written back.
					srecord.zikosu4 -= record.suryo;
					syohinMst.UpdateRecord(srecord);
				}
			}
			progress.LowerMessage = "販売データのインポートが完了しました";
			progress.WaitClose();
		}
	}

}
