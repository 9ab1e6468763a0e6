/*
 * Builds one SQL query over sales records from the query settings, opens a reader on it, and maps
 * each result row into a view record. OpenSqlDataReader first records in usage which role (page,
 * row 1 to 3, or column) each item kind plays. That array decides the joins, selected columns,
 * filters and sort order. ReadSqlDataReader reads the optional columns back through the same usage
 * checks, in the same ascending item-kind order, so OpenSqlDataReader must run first.
 */
using System;

namespace Fine
{
	internal class MDAView : FenviVan.MdoTable
	{
		// SQLビュー用レコード
		// 使用項目リスト(1:全表示,2:Group1,3:Group2,4:Group3,5:Group4, 99:未使用)
		// 項目リストの添字:1)ページ項目,2)行項目1,3)行項目2,4)行項目3,5)項目
		int[] usage = new int[14];	               

		//  クエリ実行済みのレコード件数
		//	クエリ実行前、または、自分のクエリの実行が終了している場合は０
		private int selectRecordCount;
		public int SelectRecordCount { get { return selectRecordCount; } }
		

		/*-------------------------------------------------------------------
			SQLデータ リーダを開く処理  
			用途:販売ビュー用SQLを生成し、SQLデータリーダを開き行数を取得
			引数:
			　 	byte tksKbn :　取引区分
				MDASetting mdaSetting : MDAの設定値を格納した構造体
				Conditions conditions : [ファイル] - [条件設定]ダイアログボックスの設定値
				object pageCode : [コード範囲の指定]
			戻値:なし
		 -------------------------------------------------------------------*/
		  public void OpenSqlDataReader(byte tskkbn, MDASetting mdaSetting, Conditions conditions, object pageCode)
		  {
			// 最初に項目利用区分を設定

            usage = new int[15];									// itemKind;項目コード,値:項目利用区分
            // The array is rebuilt with 15 slots so item kinds up to 14 can be indexed. Each role
            // writes its code at the slot of its item kind, and the loops below never read slot 0.
            usage[mdaSetting.PageItemKind] = 1;
			usage[mdaSetting.LineItemKind[0]] = 2;
			usage[mdaSetting.LineItemKind[1]] = 3;
			usage[mdaSetting.LineItemKind[2]] = 4;
			usage[mdaSetting.ColumnItemKind] = 5;
		   
			// 受注以外の場合は、得意先ファイルによる抽出条件追加判定フラグ
			bool tsk1Exist = (usage[1] != 0 || usage[2] != 0 ||						// 得意先1,2
				              (conditions.simkbn2[tskkbn] != 0 && usage[7] >= 2 &&  // 条件:条件設定';' 得意先コードかつ、
							   usage[7] <= 5 ) );                                   // 　 　 条件設定':'■得意先コード

			// 商品ファイルによる抽出条件追加判定フラグ
			bool shnExist = (usage[3] != 0 || usage[4] != 0 || usage[10] != 0) ;    // 商品1,2、商品部門(=売上日)

			// 期間指定の開始・終了日：
			System.DateTime bgnday = conditions.bgnday[tskkbn, mdaSetting.KikanIndex];
			System.DateTime endday = conditions.endday[tskkbn, mdaSetting.KikanIndex];

			// 開始・終了日の前年
			System.DateTime bgnday2 = bgnday.AddYears(-1);				
			// AddYears keeps month and day, except that February 29 becomes February 28 in the
			// previous year.
			System.DateTime endday2 = endday.AddYears(-1);
			
			// ----- 基本SELECT文 -----
			string sql = "select Hanbai.hizuke, Hanbai.suryo, Hanbai.netgak, Hanbai.szegak, Hanbai.gtanka";

			// Indexed by item kind 1 to 14; slot 0 is unused, and kinds 12 and 13 both map to the
			// sale date.
			string[] itemOrderByStr = { "", "Torisaki.kbncod1", "Torisaki.kbncod2", "Syohin.kbncod1", "Syohin.kbncod2",	"Hanbai.kbncod1", "Hanbai.kbncod2",
									      "Hanbai.tskcod", "Hanbai.stncod", "Hanbai.shncod",	"Syohin.sbucod", "Hanbai.keskbn", 
										  "Hanbai.hizuke", "Hanbai.hizuke",	"Hanbai.hskcod" };


			for (int itemKind = 1; itemKind <= 14; itemKind++ )
			{
				// Only row and column items (usage above 1) add a column, because the page item is
				// fixed by its own filter. Kinds 12 and 13 are skipped since hizuke is already
				// column 0.
				if (itemKind != 12 && itemKind != 13 && usage[itemKind] > 1)
                {
					sql += ", " + itemOrderByStr[itemKind];
                }
            }
			
			sql += " from Hanbai";
			if (tsk1Exist)
			{
				// Joined when its group codes are used, or when the Torisaki.simkbn filter will be
				// added, which happens only if the customer code is a row or column item (usage 2
				// to 5).
				sql += " LEFT OUTER JOIN Torisaki ON Hanbai.tskkbn = Torisaki.tskkbn And Hanbai.tskcod = Torisaki.tskcod";
			}

			if (shnExist)
			{
				sql += " LEFT OUTER JOIN Syohin ON Hanbai.shncod = Syohin.shncod";
			}
			sql += " where";
			
			// ----- WHERE句 -----
			// 取引区分
			if (tskkbn == 0)
			{
				sql += " Hanbai.tskkbn = 0 And Hanbai.trdkbn = 2 And Hanbai.meikbn < 2 And Hanbai.noukbn<> 2";
			}
			else
			{
				sql += " Hanbai.tskkbn = 1 And Hanbai.trdkbn = 2 And Hanbai.meikbn < 2 And Hanbai.noukbn<> 2";
			}

			// 今年期間と前年期間
			if (mdaSetting.ZennenDisp)
            {
				// AND binds tighter than OR, so this reads as the previous-year range or the
				// current-year range; ToShortDateString follows the current culture's date format.
				sql += string.Format(" And (Hanbai.hizuke >= '{0}' And Hanbai.hizuke <= '{1}' Or Hanbai.hizuke >= '{2}' And Hanbai.hizuke <= '{3}')", 
					bgnday2.ToShortDateString(), endday2.ToShortDateString(),
					bgnday.ToShortDateString(), endday.ToShortDateString());
            }
			else // 日付で抽出
            {
				sql += string.Format(" And Hanbai.hizuke >= '{0}' And Hanbai.hizuke <='{1}'", bgnday.ToShortDateString(), endday.ToShortDateString());
			}

			// ページ項目の抽出

			// ページ項目が得意先コード:itemKind=7/商品コード:itemKind=9の場合のみ、コードの文字列比較になる点に注意
			for (int itemKind = 1; itemKind <= 14; itemKind++)
			{
				if (usage[itemKind] == 1 )  // ページ項目
				{
					if (itemKind == 7)
					{
						sql += string.Format(" And Hanbai.tskcod = '{0}'", EscapeSql((string)pageCode));
						break;
					}
					else if (itemKind == 9)
					{
						sql += string.Format(" And Hanbai.shncod = '{0}'", EscapeSql((string)pageCode));
						break;
					}
					else
					{
						// pageCode is unboxed as short here, so for these page kinds it must be a
						// boxed short; for kinds 7 and 9 it must be a string.
						sql += string.Format(" And {0} = {1}", itemOrderByStr[itemKind], (short)pageCode);
						break;
					}
					
				}
			}
			
			// 行項目・項目 =>  データコードの抽出

			for (int kinds = 1; kinds <= 4; kinds++) // 抽出順の4回ループ：1)行項目1, 2)行項目2, 3)行項目3, 4)項目
			{
				// 項目に対応するデータコード
				for (int itemKind = 1; itemKind <= 14; itemKind++)  // 項目リスト(1～14)
				{
					if (usage[itemKind] == kinds + 1) // 利用区分が2,3,4：行項目1,2,3、5：項目
					{
						// Kinds 1 to 6 take their bounds from the group-code ranges, where a bound
						// of 0 means no limit on that side. Kinds 8 and 10 to 14 get no range
						// filter here.
						if (itemKind <= 6)   // 得意先1,2,商品1,2,売上日、年月
						{
							// For example, tskkbn 1 and itemKind 3 give index 4 into bgnkbn and
							// endkbn.
							byte kbnKind = GetKubunID(tskkbn, itemKind);
							if (conditions.bgnkbn[kbnKind] != 0)
							{
								sql += string.Format(" And {0} >= {1}", itemOrderByStr[itemKind], conditions.bgnkbn[kbnKind]);
							}
							if (conditions.endkbn[kbnKind] != 0)
							{
								sql += string.Format(" And {0} <= {1}", itemOrderByStr[itemKind], conditions.endkbn[kbnKind]);
							}
						}
						else if (itemKind == 7) // 得意先コード
						{
							// An empty string means no bound; codes are compared as quoted,
							// escaped text.
							if (conditions.bgntsk[tskkbn] != String.Empty)
							{
								sql += string.Format(" And Hanbai.tskcod >= '{0}'", EscapeSql(conditions.bgntsk[tskkbn]));
							}
							if (conditions.endtsk[tskkbn] != String.Empty)
							{
								sql += string.Format(" And Hanbai.tskcod <= '{0}'", EscapeSql(conditions.endtsk[tskkbn]));
							}
							if (conditions.simkbn2[tskkbn] != 0)
							{
								sql += string.Format(" And Torisaki.simkbn = {0}", conditions.simkbn2[tskkbn]);
							}
						}
						else if (itemKind == 9) // 商品コード
						{
							if (conditions.bgnshn != String.Empty)
							{
								sql += string.Format(" And Hanbai.shncod >= '{0}'", EscapeSql(conditions.bgnshn));
							}
							if (conditions.endshn != String.Empty)
							{
								sql += string.Format(" And Hanbai.shncod <= '{0}'", EscapeSql(conditions.endshn));
							}
						}
					}
				}
			}
			/*--------------------------------------
			 *  オプションのWHERE句
			 *--------------------------------------*/
			if (mdaSetting.OptSelect != String.Empty)
            {
				// OptSelect is appended exactly as written, so it must be a complete SQL
				// condition.
				sql += " And " + mdaSetting.OptSelect;
			}


			//----- Order By句 -----
			sql += " order by ";
			// (得意先1,2,商品1,2,売上日,年月) 最大6個まで
			bool flag = true;
			// Sorts by row 1, row 2, row 3, then the column item; flag keeps a comma from being
			// written before the first key.
			for (int kinds = 1; kinds <= 4; kinds++) // 行項目1～3と項目
			{
				for (int itemKind=1; itemKind <= 14; itemKind++)
				{
					if (usage[itemKind] == kinds + 1) // 利用区分が1:ページ以外の2,3,4または5
					{
						if (!flag)
                        {
							sql += ", ";
                        }
						sql += itemOrderByStr[itemKind];
						flag = false;
					}
				}
			}

			// ----- SQLの実行 -----
			base.OpenSqlDataReader(sql);
			// クエリから返される行数を取得
			selectRecordCount = FenviVan.MdoTable.GetSelRecordCount(sql);
		}
		//*-------------------------------------------------------------------
		//	次の販売データを読み込む
		//	戻値 Boolean
		//	引数 MDAVIEWREC viewRec: 抽出用構造体
		//-------------------------------------------------------------------*/
		  public bool ReadSqlDataReader(MDAVIEWREC viewRec)
		  {
		      // Returns false once the rows run out; otherwise fills viewRec in place and returns
		      // true.
		      if( !sqlDataReader.Read() ) return false;

			viewRec.hizuke  = (DateTime)sqlDataReader[0];
			viewRec.suryo   = (decimal)sqlDataReader[1];
			// netgak and szegak are unboxed as int, so the database columns must hold exactly that
			// type.
			viewRec.kingak  = (int)sqlDataReader[2];
			viewRec.szegak  = (int)sqlDataReader[3];
			viewRec.gtanka  = (decimal)sqlDataReader[4];

			// Optional columns start after the five fixed ones and follow the select-list order,
			// so these checks must match the select loop item by item.
			int index = 5;

			if (usage[1] > 1)
			{ 
				// Torisaki and Syohin values pass through GetShortValue or GetByteValue because
				// the outer joins return DBNull when no matching row exists; such values become 0.
				viewRec.kbncod[0] = GetShortValue(sqlDataReader[index++]);   //"Torisaki.kbncod1";
			}
			if (usage[2] > 1)
			{
				viewRec.kbncod[1] = GetShortValue(sqlDataReader[index++]);   //"Torisaki.kbncod2";
			}
			if (usage[3] > 1)
			{
				viewRec.kbncod[2] = GetShortValue(sqlDataReader[index++]);	// "Syohin.kbncod1";
			}
			if (usage[4] > 1)
			{
				viewRec.kbncod[3] = GetShortValue(sqlDataReader[index++]);	// "Syohin.kbncod2";
			}
			if (usage[5] > 1)
			{
				// Hanbai columns are cast directly, so a DBNull here would throw.
				viewRec.kbncod[4] = (short)sqlDataReader[index++];	// "Hanbai.kbncod1";
			}
			if (usage[6] > 1)
			{
				viewRec.kbncod[5] = (short)sqlDataReader[index++];	//"Hanbai.kbncod2";
			}
			if (usage[7] > 1)
			{
				viewRec.tskcod = (string)sqlDataReader[index++];   //	"Hanbai.tskcod";
			}
			if (usage[8] > 1)
			{
				viewRec.stncod = (short)sqlDataReader[index++];	//"Hanbai.stncod";
			}
			if (usage[9] > 1)
			{
				viewRec.shncod = (string)sqlDataReader[index++];  //	"Hanbai.shncod";
			}
			if (usage[10] > 1)
			{
				viewRec.sbucod = GetByteValue(sqlDataReader[index++]);	//"Syohin.sbucod";
			}
			if (usage[11] > 1)
			{
				viewRec.keskbn = (byte)sqlDataReader[index++] ;    //	"Hanbai.keskbn";
			}
			if (usage[14] > 1)
			{
				viewRec.hskcod = (short)sqlDataReader[index++];   //	"Hanbai.hskcod";
			}
			return true;
		}
		private short GetShortValue(object value)
        {
			if ( System.DBNull.Value.Equals(value) ) 
			{
			   return (short)0;

			}
			return (short)value;
		}
		private byte GetByteValue(object value)
		{
			if (System.DBNull.Value.Equals(value))
			{
				return (byte)0;

			}
			return (byte)value;

		}
		private byte GetKubunID(byte tskkbn, int itemKind)
		{
			// The row is chosen by tskkbn, so only 0 or 1 is valid, and itemKind must be 1 to 6.
			byte[][] recGrpKubun ={
					/* 売上 */     new byte[] { 0,1,4,5,6,7 },
					/* 売上以外 */ new byte[] { 2,3,4,5,8,9 }
			};

			return recGrpKubun[tskkbn][itemKind - 1];
		} 
		// SQL文字列リテラル用に単一引用符をエスケープする
		private static string EscapeSql(string value)
		{
			// A null stays null, and string.Format then writes an empty literal.
			if (value == null)
			{
				return null;
			}
			// Each single quote is doubled, for example a'b becomes a''b.
			return value.Replace("'", "''");
		}
	}
}
