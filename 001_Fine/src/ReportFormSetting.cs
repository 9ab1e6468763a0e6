/*
 * Supplies named values to a MapleReport form while it asks for data through
 * ValuesNeededEventArgs, and registers and reads back the invoice print options on that same form.
 * Every public setter writes values under fixed Japanese names through e.SetValue2, and the report
 * layout takes its fields from those names. Several setters come in pairs: one looks up a master
 * record by its key and then hands it to the overload that takes the record. The private SetHizuke
 * splits each date into year, month, day and weekday values. Call order matters where a later
 * setter writes a name an earlier one already wrote, as SetMeisai does after SetSyohin.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Fine
{
	/// <summary>
	/// 帳票オプションパラメータを設定するクラスです
	/// </summary>
	public partial class ReportFormSetting
	{
		//===============================================================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="reportForm">リポートフォーム</param>
		public ReportFormSetting( MapleReport.ReportForm reportForm )
		{
			// Keeps the form for later use. SetSeikyusyoOption registers its options on this
			// object, and the option properties read them back from the same object, so both work
			// on one form.
			this.reportForm = reportForm;
		}
		//===============================================================================
		/// <summary>
		/// 請求書帳票オプションを設定する
		/// </summary>
		public void SetSeikyusyoOption()
		{
			//オプション項目
			reportForm.AddOption( "明細印刷順序", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "明細印刷順序" }, 0 );
			// Each option uses its label as its only list entry and passes 0 as its final
			// argument. The property getters below read these options back by the same labels, so
			// a label renamed here has to be renamed there as well.
			reportForm.AddOption( "発生明細", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "発生明細" }, 0 );
			reportForm.AddOption( "内訳合計", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "内訳合計" }, 0 );
			reportForm.AddOption( "内訳明細", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "内訳明細" }, 0 );
			reportForm.AddOption( "消費税", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "消費税" }, 0 );
			reportForm.AddOption( "軽油税", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "軽油税" }, 0 );
			reportForm.AddOption( "記事", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "記事" }, 0 );
			reportForm.AddOption( "備考", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "備考" }, 0 );
			reportForm.AddOption( "決済明細", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "決済明細" }, 0 );
			reportForm.AddOption( "発生伝票計", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "発生伝票計" }, 0 );
			reportForm.AddOption( "決済伝票計", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "決済伝票計" }, 0 );
			reportForm.AddOption( "日計", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "日計" }, 0 );
			reportForm.AddOption( "期間合計", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "期間合計" }, 0 );
			reportForm.AddOption( "支店ヘッダ", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "支店ヘッダ" }, 0 );
			reportForm.AddOption( "支店合計", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "支店合計" }, 0 );
			reportForm.AddOption( "発送先ヘッダ", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "発送先ヘッダ" }, 0 );
			reportForm.AddOption( "発送先合計", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "発送先合計" }, 0 );
			reportForm.AddOption( "車両ヘッダ", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "車両ヘッダ" }, 0 );
			reportForm.AddOption( "車両合計", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "車両合計" }, 0 );
			reportForm.AddOption( "月間合計", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "月間合計" }, 0 );
			reportForm.AddOption( "現金取引", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "現金取引" }, 0 );
			reportForm.AddOption( "支店別改ページ", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "支店別改ページ" }, 0 );
			reportForm.AddOption( "商品分類別改ページ", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "商品分類別改ページ" }, 0 );
			reportForm.AddOption( "商品部門計", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "商品部門計" }, 0 );
			reportForm.AddOption( "ＥＯＳ参照", "", MapleReport.OptionType.DEFALTvalue, new String[]{ "ＥＯＳ参照" }, 0 );
		}
		//===========================================================================
		/// <summary>
		/// 頁情報を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="totalPages">総頁数</param>
		/// <param name="totalLines">総明細数</param>
		public void SetTotalPage( MapleReport.ValuesNeededEventArgs e, int totalPages, int totalLines )
		{
			// Passes page and line counts for the whole print job, as opposed to the per-page
			// values sent by SetCurPage.
			e.SetValue2( "総頁数", totalPages );
			e.SetValue2( "総明細数", totalLines );
		}
		//===========================================================================
		/// <summary>
		/// カレント頁情報を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="nCurPage">カレント頁番号</param>
		/// <param name="nCurCopy">部番号</param>
		/// <param name="nKurikosi">頁繰越額</param>
		/// <param name="nHassei">頁発生額計</param>
		/// <param name="nKessai">頁決済額計</param>
		/// <param name="columnTotal">頁列計</param>
		/// <param name="serialNo">連続番号</param>
		public void SetCurPage( MapleReport.ValuesNeededEventArgs e, int nCurPage, int nCurCopy, int nKurikosi, int nHassei, int nKessai, int[] columnTotal, int serialNo )
		{
			e.SetValue2( "頁番号", nCurPage );
			e.SetValue2( "部番号", nCurCopy );
			e.SetValue2( "頁繰越額", nKurikosi );
			e.SetValue2( "発生額頁計", nHassei );
			e.SetValue2( "決済額頁計", nKessai );
			// When columnTotal is null, the four column page totals are not written at all. An
			// array that is not null must hold at least four entries, or indexing throws.
			if ( columnTotal != null )
			{
				e.SetValue2( "列１頁計", columnTotal[0] );
				e.SetValue2( "列２頁計", columnTotal[1] );
				e.SetValue2( "列３頁計", columnTotal[2] );
				e.SetValue2( "列４頁計", columnTotal[3] );
			}
			// The serial number is written whether or not column totals were given.
			e.SetValue2( "連続番号", serialNo );
		}
		//===========================================================================
		/// <summary>
		/// 明細位置情報を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="nCurLine">明細番号</param>
		/// <param name="nCurPos">明細中位置</param>
		public void SetCurLine( MapleReport.ValuesNeededEventArgs e, int nCurLine, int nCurPos )
		{
			e.SetValue2( "明細番号", nCurLine );
			e.SetValue2( "明細位置", nCurPos );
		}
		//===========================================================================
		/// <summary>
		/// システムマスタ情報を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		public void SetSystem( MapleReport.ValuesNeededEventArgs e )
		{
			// Company data comes from the application-wide SystemRec, not from a record passed in,
			// so it is the same for every page.
			e.SetValue2( "自社名", MyApplication.SystemRec.syamei );
			// The postal code goes through GetZipString before it is written, as it does for every
			// other postal code in this class.
			e.SetValue2( "自社郵便番号", MyApplication.GetZipString( MyApplication.SystemRec.zipcod ) );
			e.SetValue2( "自社住所１", MyApplication.SystemRec.adres1 );
			e.SetValue2( "自社住所２", MyApplication.SystemRec.adres2 );
			e.SetValue2( "自社電話番号", MyApplication.SystemRec.teleno );
			e.SetValue2( "自社ＦＡＸ番号", MyApplication.SystemRec.faxno );
			e.SetValue2( "自社Ｅメール", MyApplication.SystemRec.email );
			// CompanySetting.hyodai must have at least eight entries, one for each company name
			// field.
			e.SetValue2( "自社名欄１", CompanySetting.hyodai[0] );
			e.SetValue2( "自社名欄２", CompanySetting.hyodai[1] );
			e.SetValue2( "自社名欄３", CompanySetting.hyodai[2] );
			e.SetValue2( "自社名欄４", CompanySetting.hyodai[3] );
			e.SetValue2( "自社名欄５", CompanySetting.hyodai[4] );
			e.SetValue2( "自社名欄６", CompanySetting.hyodai[5] );
			e.SetValue2( "自社名欄７", CompanySetting.hyodai[6] );
			e.SetValue2( "自社名欄８", CompanySetting.hyodai[7] );
			e.SetValue2( "インボイス番号", CompanySetting.invnum );
			e.SetValue2( "入数小数桁", CompanySetting.ipoint );
			e.SetValue2( "数量小数桁", CompanySetting.qpoint );
			e.SetValue2( "単価小数桁", CompanySetting.ppoint );
			e.SetValue2( "調整開始コード", CompanySetting.chobgn );
			// The company can set one extra value whose name is itself a setting. It is written
			// only when that name is not an empty string, so the form never gets an unnamed value.
			if ( CompanySetting.optnam != String.Empty )
				e.SetValue2( CompanySetting.optnam, CompanySetting.optval );
			// The current date is expanded like any other date, producing names such as "現在の年" and
			// "現在の曜日".
			SetHizuke( e, "現在", DateTime.Today );
		}
		//===========================================================================
		/// <summary>
		/// 取引先マスタ情報を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="tskkbn">取引先種別</param>
		/// <param name="tskcod">取引先コード</param>
		public void SetTorisaki( MapleReport.ValuesNeededEventArgs e, byte tskkbn, String tskcod )
		{
			TORISAKIREC torisakiRec = new TORISAKIREC();
			// A fresh record is handed to the master lookup with the given type and code. The
			// record overload then writes out whatever that record holds.
			torisakiMst.GetRecord( torisakiRec, tskkbn, tskcod );
			SetTorisaki( e, torisakiRec );
		}
		//===========================================================================
		/// <summary>
		/// 取引先マスタ情報を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="torisakiRec">取引先レコード</param>
		public void SetTorisaki( MapleReport.ValuesNeededEventArgs e, TORISAKIREC torisakiRec )
		{
			e.SetValue2( "取引先種別", torisakiRec.tskkbn );
			e.SetValue2( "取引先コード", torisakiRec.tskcod );
			e.SetValue2( "取引先副コード", torisakiRec.tsscod );
			e.SetValue2( "取引先名", torisakiRec.tsknam );
			e.SetValue2( "取引先名担当者名", torisakiRec.tntnam );
			e.SetValue2( "取引先郵便番号", MyApplication.GetZipString( torisakiRec.zipcod ) );
			e.SetValue2( "取引先住所１", torisakiRec.adres1 );
			e.SetValue2( "取引先住所２", torisakiRec.adres2 );
			e.SetValue2( "取引先電話番号", torisakiRec.teleno );
			e.SetValue2( "取引先ＦＡＸ番号", torisakiRec.faxno );
			e.SetValue2( "取引先Ｅメール", torisakiRec.email );
			// torisakiRec.keisyo is used as an index into the company's honorific list, so it must
			// fall inside that array's bounds.
			e.SetValue2( "取引先敬称", CompanySetting.keisyo[torisakiRec.keisyo] );
			e.SetValue2( "取引先締日区分", torisakiRec.simkbn );
			e.SetValue2( "取引先集金月区分", torisakiRec.sknmon );
			e.SetValue2( "取引先集金日区分", torisakiRec.sknkbn );
			e.SetValue2( "取引先集金方法", torisakiRec.sknhou1 );
			e.SetValue2( "取引先単価表示区分", torisakiRec.tnkmod );
			e.SetValue2( "取引先消費税計算法", torisakiRec.szecal );
			e.SetValue2( "取引先区分コード１", torisakiRec.kbncod1 );
			// The category kind depends on the customer type. tskkbn 0 uses kinds 0 and 1; any
			// other value uses kinds 2 and 3. The slip category names below follow the same rule
			// with 6/7 and 8/9.
			e.SetValue2( "取引先区分名１", kubunMst.GetName( torisakiRec.tskkbn == 0 ? (byte)0 : (byte)2, torisakiRec.kbncod1 ) );
			e.SetValue2( "取引先区分コード２", torisakiRec.kbncod2 );
			e.SetValue2( "取引先区分名２", kubunMst.GetName( torisakiRec.tskkbn == 0 ? (byte)1 : (byte)3, torisakiRec.kbncod2 ) );
			e.SetValue2( "取引先備考", torisakiRec.biko );
			// Extra remarks 2 and 3 are not separate record fields. They are parsed out of the
			// record's optstr text.
			TorisakiOption optObj = new TorisakiOption( torisakiRec.optstr );
			e.SetValue2( "取引先備考２", optObj.biko2 );
			e.SetValue2( "取引先備考３", optObj.biko3 );
			e.SetValue2( "法人コード", torisakiRec.syacod );
			e.SetValue2( "受注企業コード", torisakiRec.jcucod );
			e.SetValue2( "取引先伝票区分コード１", torisakiRec.denkbn1 );
			e.SetValue2( "取引先伝票区分名１", kubunMst.GetName( torisakiRec.tskkbn == 0 ? (byte)6 : (byte)8, torisakiRec.denkbn1 ) );
			e.SetValue2( "取引先伝票区分コード２", torisakiRec.denkbn2 );
			e.SetValue2( "取引先伝票区分名２", kubunMst.GetName( torisakiRec.tskkbn == 0 ? (byte)7 : (byte)9, torisakiRec.denkbn2 ) );
			// Keeps this customer's szehas value in the instance field, so it outlives the call
			// and reflects the last record written.
			szehas = torisakiRec.szehas;
		}
		//===========================================================================
		/// <summary>
		/// 発送先マスタ情報を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="tskkbn">取引先種別</param>
		/// <param name="tskcod">取引先コード</param>
		/// <param name="hskcod">発送先コード</param>
		public void SetHassosaki( MapleReport.ValuesNeededEventArgs e, byte tskkbn, String tskcod, short hskcod )
		{
			HASSOSAKIREC hassosakiRec = new HASSOSAKIREC();
			hassosakiMst.GetRecord( hassosakiRec, tskkbn, tskcod, hskcod );
			// Writes the 発送先 names from the looked-up destination record first. The 届け先 names that
			// follow come from the same record.
			SetHassosaki( e, hassosakiRec );
			e.SetValue2( "届け先コード", hassosakiRec.hskcod );
			e.SetValue2( "届け先名", hassosakiRec.hsknam );
			e.SetValue2( "届け先担当者名", hassosakiRec.tntnam );
			e.SetValue2( "届け先郵便番号", MyApplication.GetZipString( hassosakiRec.zipcod ) );
			e.SetValue2( "届け先住所１", hassosakiRec.adres1 );
			e.SetValue2( "届け先住所２", hassosakiRec.adres2 );
			e.SetValue2( "届け先電話番号", hassosakiRec.teleno );
			e.SetValue2( "届け先ＦＡＸ番号", hassosakiRec.faxno );
			e.SetValue2( "届け先敬称", CompanySetting.keisyo[hassosakiRec.keisyo] );
			e.SetValue2( "届け先備考", hassosakiRec.biko );
			// When the destination code is 0, the 発送先 names are written again from the customer's
			// own record, replacing those just written. For example, hskcod 0 gives code 0 and the
			// customer's name and address, while the 届け先 fields still come from the destination
			// record fetched with code 0.
			if ( hskcod == 0 )
			{
				TORISAKIREC torisakiRec = new TORISAKIREC();
				torisakiMst.GetRecord( torisakiRec, tskkbn, tskcod );
				SetHassosaki( e, torisakiRec );
			}
			else
				SetHassosaki( e, hassosakiRec );
		}
		//===========================================================================
		private void SetHassosaki( MapleReport.ValuesNeededEventArgs e, TORISAKIREC torisakiRec )
		{
			// A customer record has no destination code of its own, so the code is written as 0.
			e.SetValue2( "発送先コード", 0 );
			e.SetValue2( "発送先名", torisakiRec.tsknam );
			e.SetValue2( "発送先担当者名", torisakiRec.tntnam );
			e.SetValue2( "発送先郵便番号", MyApplication.GetZipString( torisakiRec.zipcod ) );
			e.SetValue2( "発送先住所１", torisakiRec.adres1 );
			e.SetValue2( "発送先住所２", torisakiRec.adres2 );
			e.SetValue2( "発送先電話番号", torisakiRec.teleno );
			e.SetValue2( "発送先ＦＡＸ番号", torisakiRec.faxno );
			e.SetValue2( "発送先敬称", CompanySetting.keisyo[torisakiRec.keisyo] );
			e.SetValue2( "発送先備考", torisakiRec.biko );
		}
		//===========================================================================
		private void SetHassosaki( MapleReport.ValuesNeededEventArgs e, HASSOSAKIREC hassosakiRec )
		{
			// Writes the same ten names as the customer overload, but takes the code and name from
			// the destination record's own fields.
			e.SetValue2( "発送先コード", hassosakiRec.hskcod );
			e.SetValue2( "発送先名", hassosakiRec.hsknam );
			e.SetValue2( "発送先担当者名", hassosakiRec.tntnam );
			e.SetValue2( "発送先郵便番号", MyApplication.GetZipString( hassosakiRec.zipcod ) );
			e.SetValue2( "発送先住所１", hassosakiRec.adres1 );
			e.SetValue2( "発送先住所２", hassosakiRec.adres2 );
			e.SetValue2( "発送先電話番号", hassosakiRec.teleno );
			e.SetValue2( "発送先ＦＡＸ番号", hassosakiRec.faxno );
			e.SetValue2( "発送先敬称", CompanySetting.keisyo[hassosakiRec.keisyo] );
			e.SetValue2( "発送先備考", hassosakiRec.biko );
		}
		//===========================================================================
		/// <summary>
		/// 支店マスタ情報を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="tskkbn">取引先種別</param>
		/// <param name="tskcod">取引先コード</param>
		/// <param name="stncod">支店コード</param>
		public void SetSiten( MapleReport.ValuesNeededEventArgs e, byte tskkbn, String tskcod, short stncod )
		{
			SITENREC sitenRec = new SITENREC();
			// Looks up the branch by customer type, customer code and branch code together, then
			// passes the record to the overload below.
			sitenMst.GetRecord( sitenRec, tskkbn, tskcod, stncod );
			SetSiten( e, sitenRec );
		}
		//===========================================================================
		/// <summary>
		/// 支店マスタ情報を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="sitenRec">支店レコード</param>
		public void SetSiten( MapleReport.ValuesNeededEventArgs e, SITENREC sitenRec )
		{
			e.SetValue2( "支店コード", sitenRec.stncod );
			e.SetValue2( "店コード", sitenRec.msecod );
			e.SetValue2( "支店名", sitenRec.stnnam );
			e.SetValue2( "支店郵便番号", MyApplication.GetZipString( sitenRec.zipcod ) );
			e.SetValue2( "支店住所１", sitenRec.adres1 );
			e.SetValue2( "支店住所２", sitenRec.adres2 );
			e.SetValue2( "支店電話番号", sitenRec.teleno );
			e.SetValue2( "支店分類コード", sitenRec.buncod );
		}
		//===========================================================================
		/// <summary>
		/// 商品マスタ情報を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="shncod">商品コード</param>
		public void SetSyohin( MapleReport.ValuesNeededEventArgs e, String shncod )
		{
			SYOHINREC syohinRec = new SYOHINREC();
			syohinMst.GetRecord( syohinRec, shncod );
			SetSyohin( e, syohinRec );
		}
		//===========================================================================
		/// <summary>
		/// 商品マスタ情報を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="syohinRec">商品レコード</param>
		public void SetSyohin( MapleReport.ValuesNeededEventArgs e, SYOHINREC syohinRec )
		{
			e.SetValue2( "商品コード", syohinRec.shncod );
			e.SetValue2( "商品副コード１", syohinRec.shscod );
			e.SetValue2( "商品副コード２", syohinRec.shacod );
			e.SetValue2( "商品名", syohinRec.shnnam );
			e.SetValue2( "規格", syohinRec.kikaku );
			e.SetValue2( "単位", syohinRec.tninam );
			e.SetValue2( "入数", syohinRec.irisu );
			e.SetValue2( "商品区分コード１", syohinRec.kbncod1 );
			// Product categories always use kinds 4 and 5, whatever the customer type.
			e.SetValue2( "商品区分名１", kubunMst.GetName( (byte)4, syohinRec.kbncod1 ) );
			e.SetValue2( "商品区分コード２", syohinRec.kbncod2 );
			e.SetValue2( "商品区分名２", kubunMst.GetName( (byte)5, syohinRec.kbncod2 ) );
			e.SetValue2( "標準単価", syohinRec.utanka1 );
			e.SetValue2( "売価単価", syohinRec.btanka );

			// The product description is parsed from the optstr text rather than read from a
			// column.
			SyohinOption optObj = new SyohinOption( syohinRec.optstr );
			e.SetValue2( "商品説明", optObj.description );

			// 消費税を含む標準単価を計算する
			decimal tanka1;
			tanka1 = 0m;
			decimal tanka2 = 0m;
			// The price mode decides which of the two prices is the stored one. In mode 0 the
			// stored price is used as the tax-excluded price, and GetAdjustedTanka with direction
			// 1 computes the tax-included price. In any other mode the stored price is the
			// tax-included price, and direction 0 computes the tax-excluded price.
			if ( syohinRec.utkmod == 0 )
			{	// 取引種別：仕入
				tanka1 = syohinRec.utanka1;
				tanka2 = MyApplication.GetAdjustedTanka( syohinRec.utanka1, syohinRec.utkmod, 1, syohinRec.szekbn,
					CompanySetting.szeday, CompanySetting.szehas[1] );
			}
			else
			{	// 取引種別：売上
				tanka1 = MyApplication.GetAdjustedTanka( syohinRec.utanka1, syohinRec.utkmod, 0, syohinRec.szekbn,
					CompanySetting.szeday, CompanySetting.szehas[1] );
				tanka2 = syohinRec.utanka1;
			}
			e.SetValue2( "税抜単価", tanka1 );
			e.SetValue2( "税込単価", tanka2 );
			// The tax per unit is the difference between the two prices. For example, a
			// tax-excluded 1000 and a tax-included 1100 give 100.
			e.SetValue2( "消費税単価", tanka2 - tanka1 );

			// The selling price follows the same rule using its own mode btkmod and rounding
			// setting szehas[2], while the standard price used szehas[1].
			if ( syohinRec.btkmod == 0 )
			{	// 取引種別：仕入
				tanka1 = syohinRec.btanka;
				tanka2 = MyApplication.GetAdjustedTanka( syohinRec.btanka, syohinRec.btkmod, 1, syohinRec.szekbn,
					CompanySetting.szeday, CompanySetting.szehas[2] );
			}
			else
			{	// 取引種別：売上
				tanka1 = MyApplication.GetAdjustedTanka( syohinRec.btanka, syohinRec.btkmod, 0, syohinRec.szekbn,
					CompanySetting.szeday, CompanySetting.szehas[2] );
				tanka2 = syohinRec.btanka;
			}
			e.SetValue2( "売価税抜単価", tanka1 );
			e.SetValue2( "売価税込単価", tanka2 );
			e.SetValue2( "売価消費税単価", tanka2 - tanka1 );
		}
		//===========================================================================
		/// <summary>
		/// 伝票パラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="denpyo">伝票オブジェクト</param>
		public void SetHasseiDenpyo( MapleReport.ValuesNeededEventArgs e, HasseiDenpyo denpyo )
		{
			// The slip header is written first, so the slip's dates, numbers and categories are
			// present along with the totals below.
			SetDenpyoHeader( e, denpyo.HeaderRec );
			// Gross profit is net sales minus cost. For example, net 20000 and cost 15000 give
			// 5000.
			int arari = denpyo.NetgakuGoukei - denpyo.GenkaGoukei;
			decimal ararit = 0;
			// The profit rate is computed only when net sales are above 0, which avoids dividing
			// by zero. Otherwise it stays 0, including when net sales are negative. With the
			// example above, 5000 × 100 / 20000 gives 25.0.
			if ( denpyo.NetgakuGoukei > 0 )
				ararit = MyApplication.Round( (decimal)arari * 100m / denpyo.NetgakuGoukei, 1, 0 );
			e.SetValue2( "見積書件名", denpyo.Kenmei );
			// CompanySetting.mit and denpyo.Tokki must each have at least four entries.
			e.SetValue2( "特記項目名１", CompanySetting.mit[0].tokmds );
			e.SetValue2( "特記項目名２", CompanySetting.mit[1].tokmds );
			e.SetValue2( "特記項目名３", CompanySetting.mit[2].tokmds );
			e.SetValue2( "特記項目名４", CompanySetting.mit[3].tokmds );
			e.SetValue2( "特記事項１", denpyo.Tokki[0] );
			e.SetValue2( "特記事項２", denpyo.Tokki[1] );
			e.SetValue2( "特記事項３", denpyo.Tokki[2] );
			e.SetValue2( "特記事項４", denpyo.Tokki[3] );
			e.SetValue2( "記事", denpyo.Kiji );
			e.SetValue2( "備考", denpyo.Biko );
			e.SetValue2( "伝票合計箱数", denpyo.HakosuGoukei );
			e.SetValue2( "伝票合計数量", denpyo.SuryoGoukei );
			e.SetValue2( "伝票合計商品金額", denpyo.KingakuGoukei );
			e.SetValue2( "伝票合計値引額", denpyo.NebikiGoukei );
			e.SetValue2( "伝票合計課税対象額", denpyo.KazeTaisyo1 + denpyo.KazeTaisyo2 );
			e.SetValue2( "伝票合計通常課税対象額", denpyo.KazeTaisyo1 );
			e.SetValue2( "伝票合計軽減課税対象額", denpyo.KazeTaisyo2 );
			e.SetValue2( "伝票合計消費税額", denpyo.Syohize );
			e.SetValue2( "伝票合計通常消費税額", denpyo.Syohize1 );
			e.SetValue2( "伝票合計軽減消費税額", denpyo.Syohize2 );
			e.SetValue2( "伝票合計軽油税額", denpyo.Keiyuze );
			e.SetValue2( "伝票合計税額", denpyo.Syohize + denpyo.Keiyuze );
			e.SetValue2( "伝票合計金額", denpyo.ZeikomiGoukei );
			e.SetValue2( "伝票合計原価金額", denpyo.GenkaGoukei );
			e.SetValue2( "伝票合計売価金額", denpyo.BaikaGoukei );
			// The before-correction totals take the order-time values only when the order quantity
			// total is not 0. Otherwise they repeat the current quantity, amount and selling
			// amount, so the form always gets a value.
			if ( denpyo.JyuSuryoGoukei != 0 )
			{
				e.SetValue2( "伝票合計訂正前数量", denpyo.JyuSuryoGoukei );
				e.SetValue2( "伝票合計訂正前金額", denpyo.JyuKingakuGoukei );
				e.SetValue2( "伝票合計訂正前売価金額", denpyo.JyuBaikaGoukei );
			}
			else
			{
				e.SetValue2( "伝票合計訂正前数量", denpyo.SuryoGoukei );
				e.SetValue2( "伝票合計訂正前金額", denpyo.KingakuGoukei );
				e.SetValue2( "伝票合計訂正前売価金額", denpyo.BaikaGoukei );
			}
			e.SetValue2( "伝票合計通常内税商品金額", denpyo.UchizeSyohin1 );
			e.SetValue2( "伝票合計通常内税消費税額", denpyo.UchizeGoukei1 );
			e.SetValue2( "伝票合計非課税額", denpyo.HikazeiKingaku );
			e.SetValue2( "伝票合計粗利益額", arari );
			e.SetValue2( "伝票合計粗利率", ararit );

			// Tax rates are looked up for the slip's transaction date, so a slip shows the rates
			// in force on that day.
			SetSyohizeiRitu( e, denpyo.HeaderRec.hizuke );

			e.SetValue2( "伝票合計標準外税商品金額", denpyo.KazeTaisyo1 );
			e.SetValue2( "伝票合計標準内税商品金額", denpyo.UchizeSyohin1 );
			// The taxable base adds goods priced without tax to goods priced with tax, then
			// removes the tax inside the latter. For example, 10000 + 1100 − 100 gives 11000. The
			// reduced-rate and combined totals below use the same formula.
			e.SetValue2( "伝票合計標準課税対象額計", denpyo.KazeTaisyo1 + denpyo.UchizeSyohin1 - denpyo.UchizeGoukei1 );
			e.SetValue2( "伝票合計軽減外税商品金額", denpyo.KazeTaisyo2 );
			e.SetValue2( "伝票合計軽減内税商品金額", denpyo.UchizeSyohin2 );
			e.SetValue2( "伝票合計軽減課税対象額計", denpyo.KazeTaisyo2 + denpyo.UchizeSyohin2 - denpyo.UchizeGoukei2 );
			e.SetValue2( "伝票合計外税商品金額", denpyo.KazeTaisyo1 + denpyo.KazeTaisyo2 );
			e.SetValue2( "伝票合計内税商品金額", denpyo.UchizeSyohin1 + denpyo.UchizeSyohin2 );
			e.SetValue2( "伝票合計課税対象額計", denpyo.KazeTaisyo1 + denpyo.KazeTaisyo2 + denpyo.UchizeSyohin1
				 + denpyo.UchizeSyohin2 - denpyo.UchizeGoukei1 - denpyo.UchizeGoukei2 );
			e.SetValue2( "伝票合計標準外税消費税額", denpyo.Syohize1 );
			e.SetValue2( "伝票合計標準内税消費税額", denpyo.UchizeGoukei1 );
			e.SetValue2( "伝票合計標準消費税額計", denpyo.Syohize1 + denpyo.UchizeGoukei1 );
			e.SetValue2( "伝票合計軽減外税消費税額", denpyo.Syohize2 );
			e.SetValue2( "伝票合計軽減内税消費税額", denpyo.UchizeGoukei2 );
			e.SetValue2( "伝票合計軽減消費税額計", denpyo.Syohize2 + denpyo.UchizeGoukei2 );
			e.SetValue2( "伝票合計外税消費税額", denpyo.Syohize1 + denpyo.Syohize2 );
			e.SetValue2( "伝票合計内税消費税額", denpyo.UchizeGoukei1 + denpyo.UchizeGoukei2 );
			e.SetValue2( "伝票合計消費税額計", denpyo.Syohize1 + denpyo.Syohize2 + denpyo.UchizeGoukei1
				+ denpyo.UchizeGoukei2 );

			// The EOS option is read from the form each time this runs. When it is on, eosConvert
			// is first pointed at this slip by trade type, customer, branch and slip number, and
			// only then are its header and trailer records read.
			if ( RefEOS )
			{
				eosConvert.SetDenpyo( denpyo.HeaderRec.trdkbn, denpyo.HeaderRec.tskcod, denpyo.HeaderRec.stncod, denpyo.HeaderRec.denpno );
				e.SetValue2( "ＥＯＳヘッダ", eosConvert.HeaderRec1 );
				e.SetValue2( "ＥＯＳヘッダ２", eosConvert.HeaderRec2 );
				e.SetValue2( "ＥＯＳトレーラ", eosConvert.TrailerRec );
			}
		}
		//===========================================================================
		/// <summary>
		/// 伝票パラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="denpyo">伝票オブジェクト</param>
		public void SetKessaiDenpyo( MapleReport.ValuesNeededEventArgs e, KessaiDenpyo denpyo )
		{
			// Payment slips share the header fields with ordinary slips, but add only the payment,
			// adjustment and total amounts.
			SetDenpyoHeader( e, denpyo.HeaderRec );
			e.SetValue2( "決済合計金額", denpyo.Kessai );
			e.SetValue2( "調整合計金額", denpyo.Chosei );
			e.SetValue2( "伝票合計金額", denpyo.Goukei );
		}
		//===========================================================================
		/// <summary>
		/// 伝票ヘッダパラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="hanbaiRec">伝票ヘッダ</param>
		public void SetDenpyoHeader( MapleReport.ValuesNeededEventArgs e, HANBAIREC hanbaiRec )
		{
			HasseiOption optObj = new HasseiOption( hanbaiRec.optstr );
			SetHizuke( e, "取引日", hanbaiRec.hizuke );
			// The delivery date becomes NullDate only when the trade type is not 2 and no delivery
			// date was entered. Trade type 2 with no delivery date falls back to the transaction
			// date, so that case always prints a date.
			if ( hanbaiRec.trdkbn != 2 && hanbaiRec.nouhzk == MyApplication.NullDate )
				SetHizuke( e, "納品日", MyApplication.NullDate );
			else
			{
				DateTime nouhzk = hanbaiRec.nouhzk == MyApplication.NullDate ? hanbaiRec.hizuke : hanbaiRec.nouhzk;
				SetHizuke( e, "納品日", nouhzk );
			}
			if ( hanbaiRec.jchhzk == MyApplication.NullDate )
				SetHizuke( e, "受注日", MyApplication.NullDate );
			else
				SetHizuke( e, "受注日", hanbaiRec.jchhzk );
			e.SetValue2( "取引区分", hanbaiRec.trdkbn );
			SetHizuke( e, "入力日", hanbaiRec.inphzk );
			e.SetValue2( "グループ番号", hanbaiRec.grpnum );
			e.SetValue2( "入力番号", hanbaiRec.inpnum );
			e.SetValue2( "決済区分", hanbaiRec.keskbn );
			e.SetValue2( "伝票番号", hanbaiRec.denpno );
			e.SetValue2( "伝票区分コード１", hanbaiRec.kbncod1 );
			// Slip category kinds are chosen by the header's customer type, using the same 6/7
			// versus 8/9 rule as the customer's slip categories in SetTorisaki.
			e.SetValue2( "伝票区分名１", kubunMst.GetName( hanbaiRec.tskkbn == 0 ? (byte)6 : (byte)8, hanbaiRec.kbncod1 ) );
			e.SetValue2( "伝票区分コード２", hanbaiRec.kbncod2 );
			e.SetValue2( "伝票区分名２", kubunMst.GetName( hanbaiRec.tskkbn == 0 ? (byte)7 : (byte)9, hanbaiRec.kbncod2 ) );
			e.SetValue2( "納品区分", hanbaiRec.noukbn );
			e.SetValue2( "車両番号", hanbaiRec.syaban );
			e.SetValue2( "為替レート", optObj.rate );
			e.SetValue2( "分類コード", hanbaiRec.buncod );
			e.SetValue2( "伝票区分", hanbaiRec.dnpkbn );
			e.SetValue2( "便番号", hanbaiRec.binnum );
			e.SetValue2( "発注区分", hanbaiRec.hatkbn );
			e.SetValue2( "データ区分", hanbaiRec.datkbn );
			e.SetValue2( "仕入返品区分", hanbaiRec.sirhpn );
		}
		//===========================================================================
		/// <summary>
		/// 伝票明細パラメータを渡す(明細行の値。商品マスタの値は明細の値で上書きする)
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="hanbaiRec">明細行</param>
		public void SetMeisai( MapleReport.ValuesNeededEventArgs e, HANBAIREC hanbaiRec )
		{
			// The product master is written first, and the lines below then write the row's own
			// values for the same names, such as 商品名 and 単価. Moving this call later would let
			// master values replace the row's values.
			SetSyohin( e, hanbaiRec.shncod );
			e.SetValue2( "明細区分", hanbaiRec.meikbn );
			e.SetValue2( "行番号", hanbaiRec.linnum );
			e.SetValue2( "商品コード", hanbaiRec.shncod );
			e.SetValue2( "商品名", hanbaiRec.shnnam );
			e.SetValue2( "規格", hanbaiRec.kikaku );
			e.SetValue2( "入数", hanbaiRec.irisu );
			e.SetValue2( "箱数", hanbaiRec.hakosu );
			e.SetValue2( "バラ数", hanbaiRec.barasu );
			e.SetValue2( "受注数量", hanbaiRec.jsuryo );
			e.SetValue2( "数量", hanbaiRec.suryo );
			e.SetValue2( "単位", hanbaiRec.tninam );
			e.SetValue2( "単価", hanbaiRec.tanka );
			e.SetValue2( "金額", hanbaiRec.kingak );
			e.SetValue2( "消費税区分", hanbaiRec.szekbn );
			e.SetValue2( "単価区分", hanbaiRec.tnkmod );
			e.SetValue2( "原価単価", hanbaiRec.gtanka );
			e.SetValue2( "原価金額", hanbaiRec.gkngak );
			e.SetValue2( "売価単価", hanbaiRec.btanka );
			// 売価金額は数量×売価単価(円未満は MyApplication.Round の既定の処理)
			e.SetValue2( "売価金額", MyApplication.Round( hanbaiRec.suryo * hanbaiRec.btanka, 0 ) );
			e.SetValue2( "摘要", hanbaiRec.tekiyo );
			// The individual ID number is converted to decimal before it is passed to the form.
			e.SetValue2( "個体識別番号", (decimal)hanbaiRec.idnum );
			// 決済の明細は科目名(CompanySetting.kamoku は科目コード 1 から)と手形の情報を渡す
			e.SetValue2( "決済科目", hanbaiRec.nkncod > 0 && hanbaiRec.nkncod <= CompanySetting.kamoku.Length ? CompanySetting.kamoku[hanbaiRec.nkncod - 1] : "" );
			e.SetValue2( "銀行コード", hanbaiRec.bnkcod );
			e.SetValue2( "手形番号", hanbaiRec.bango );
			SetHizuke( e, "手形期日", hanbaiRec.kijitu );
		}
		//===========================================================================
		/// <summary>
		/// 消費税率(取引日の税率、百分率)を渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="hizuke">取引日</param>
		public void SetSyohizeiRitu( MapleReport.ValuesNeededEventArgs e, DateTime hizuke )
		{
			// 通常と標準は同じ値。どちらの名前のフォームにも値が入るように両方渡す
			e.SetValue2( "通常消費税率", MyApplication.GetSyohizeiRitu( 0, hizuke ) * 100 );
			// The rate is multiplied by 100 to give a percentage. For example, a rate of 0.1 is
			// passed as 10.
			e.SetValue2( "標準消費税率", MyApplication.GetSyohizeiRitu( 0, hizuke ) * 100 );
			// Kind 2 is the reduced rate, while kind 0 supplies both the normal and the standard
			// name.
			e.SetValue2( "軽減消費税率", MyApplication.GetSyohizeiRitu( 2, hizuke ) * 100 );
		}
		//===========================================================================
		/// <summary>
		/// 伝票明細パラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="meisaiRec">明細レコード</param>
		public void SetMeisai( MapleReport.ValuesNeededEventArgs e, HanbaiMeisai.MEISAIREC meisaiRec )
		{
			HANBAIREC hanbaiRec = meisaiRec.hanbaiRec;
			// All ordinary row values are written first. The code below only adds summary values
			// for particular row kinds.
			SetMeisai( e, hanbaiRec );
			// Trade type 3 rows are cash rows, and among them only kind 22 carries a value. For
			// all other trade types, the row kind codes match the PrintSel indices that switch
			// each summary on (21, 23, 24, 26, 28, 30 and 33).
			if ( hanbaiRec.trdkbn != 3 )
			{ // 通常取引
				// A slip total row writes the slip total names from the row and its tax breakdown.
				// It replaces any values SetHasseiDenpyo wrote earlier under the same names.
				if ( hanbaiRec.meikbn == 21 )
				{
					e.SetValue2( "伝票合計金額", hanbaiRec.kingak );
					e.SetValue2( "伝票合計課税対象額", meisaiRec.tax.szeshn1 + meisaiRec.tax.szeshn2 );
					e.SetValue2( "伝票合計通常課税対象額", meisaiRec.tax.szeshn1 );
					e.SetValue2( "伝票合計軽減課税対象額", meisaiRec.tax.szeshn2 );
					e.SetValue2( "伝票合計消費税額", hanbaiRec.szegak );
					e.SetValue2( "伝票合計通常消費税額", meisaiRec.tax.szegak1 );
					e.SetValue2( "伝票合計軽減消費税額", meisaiRec.tax.szegak2 );
					e.SetValue2( "伝票合計内税商品金額", meisaiRec.tax.uzeshn1 + meisaiRec.tax.uzeshn2 );
					e.SetValue2( "伝票合計通常内税商品金額", meisaiRec.tax.uzeshn1 );
					e.SetValue2( "伝票合計軽減内税商品金額", meisaiRec.tax.uzeshn2 );
					e.SetValue2( "伝票合計内税消費税額", meisaiRec.tax.uzegak1 + meisaiRec.tax.uzegak2 );
					e.SetValue2( "伝票合計通常内税消費税額", meisaiRec.tax.uzegak1 );
					e.SetValue2( "伝票合計軽減内税消費税額", meisaiRec.tax.uzegak2 );
					e.SetValue2( "伝票合計標準課税対象額", meisaiRec.tax.szeshn1 );
					e.SetValue2( "伝票合計標準消費税額", meisaiRec.tax.szegak1 );
					e.SetValue2( "伝票合計標準内税商品金額", meisaiRec.tax.uzeshn1 );
					e.SetValue2( "伝票合計標準内税消費税額", meisaiRec.tax.uzegak1 );
				}
				// Daily total row: the amount arising comes from the row itself, and the amount
				// settled comes from meisaiRec.kessai.
				if ( hanbaiRec.meikbn == 23 )
				{
					e.SetValue2( "日計発生金額", hanbaiRec.kingak );
					e.SetValue2( "日計決済金額", meisaiRec.kessai );
				}
				// Period total row: writes the same tax breakdown as the slip total row, under the
				// 期間合計 names.
				if ( hanbaiRec.meikbn == 24 )
				{
					e.SetValue2( "期間合計発生金額", hanbaiRec.kingak );
					e.SetValue2( "期間合計決済金額", meisaiRec.kessai );
					e.SetValue2( "期間合計課税対象額", meisaiRec.tax.szeshn1 + meisaiRec.tax.szeshn2 );
					e.SetValue2( "期間合計通常課税対象額", meisaiRec.tax.szeshn1 );
					e.SetValue2( "期間合計軽減課税対象額", meisaiRec.tax.szeshn2 );
					e.SetValue2( "期間合計消費税額", meisaiRec.tax.szegak1 + meisaiRec.tax.szegak2 );
					e.SetValue2( "期間合計通常消費税額", meisaiRec.tax.szegak1 );
					e.SetValue2( "期間合計軽減消費税額", meisaiRec.tax.szegak2 );
					e.SetValue2( "期間合計内税商品金額", meisaiRec.tax.uzeshn1 + meisaiRec.tax.uzeshn2 );
					e.SetValue2( "期間合計通常内税商品金額", meisaiRec.tax.uzeshn1 );
					e.SetValue2( "期間合計軽減内税商品金額", meisaiRec.tax.uzeshn2 );
					e.SetValue2( "期間合計内税消費税額", meisaiRec.tax.uzegak1 + meisaiRec.tax.uzegak2 );
					e.SetValue2( "期間合計通常内税消費税額", meisaiRec.tax.uzegak1 );
					e.SetValue2( "期間合計軽減内税消費税額", meisaiRec.tax.uzegak2 );
					e.SetValue2( "期間合計標準課税対象額", meisaiRec.tax.szeshn1 );
					e.SetValue2( "期間合計標準消費税額", meisaiRec.tax.szegak1 );
					e.SetValue2( "期間合計標準内税商品金額", meisaiRec.tax.uzeshn1 );
					e.SetValue2( "期間合計標準内税消費税額", meisaiRec.tax.uzegak1 );
				}
				// Branch, destination and vehicle total rows write only their amount, under the
				// same names SetSitenGoukei, SetHassosakiGoukei and SetSyaryoGoukei use.
				if ( hanbaiRec.meikbn == 26 )
					e.SetValue2( "支店合計", hanbaiRec.kingak );
				if ( hanbaiRec.meikbn == 28 )
					e.SetValue2( "発送先合計", hanbaiRec.kingak );
				if ( hanbaiRec.meikbn == 30 )
					e.SetValue2( "車両合計", hanbaiRec.kingak );
				// Monthly total row: the amount arising and the amount settled, as for the daily
				// total.
				if ( hanbaiRec.meikbn == 33 )
				{
					e.SetValue2( "月間合計発生金額", hanbaiRec.kingak );
					e.SetValue2( "月間合計決済金額", meisaiRec.kessai );
				}
			}
			else
			{ // 現金取引明細
				// In a cash transaction only kind 22 writes a slip total, and only the amount.
				if ( hanbaiRec.meikbn == 22 )
					e.SetValue2( "伝票合計金額", hanbaiRec.kingak );
			}
			// These first/last flags for each grouping are written for every row, whatever its
			// kind.
			e.SetValue2( "先頭の明細", meisaiRec.listTop );
			e.SetValue2( "最後の明細", meisaiRec.listBottom );
			e.SetValue2( "同一車両の先頭", meisaiRec.syaryoTop );
			e.SetValue2( "同一車両の最後", meisaiRec.syaryoBottom );
			e.SetValue2( "同一発送先の先頭", meisaiRec.hassosakiTop );
			e.SetValue2( "同一発送先の最後", meisaiRec.hassosakiBottom );
			e.SetValue2( "同一支店の先頭", meisaiRec.sitenTop );
			e.SetValue2( "同一支店の最後", meisaiRec.sitenBottom );
			e.SetValue2( "同一日付の先頭", meisaiRec.hizukeTop );
			e.SetValue2( "同一日付の最後", meisaiRec.hizukeBottom );
			e.SetValue2( "同一頁の先頭", meisaiRec.pageTop );
			e.SetValue2( "同一頁の最後", meisaiRec.pageBottom );
			e.SetValue2( "同一伝票の先頭", meisaiRec.denpyoTop );
			e.SetValue2( "同一伝票の最後", meisaiRec.denpyoBottom );
			e.SetValue2( "掛金残高", meisaiRec.zandak );
			// Daily quantities become one fixed-width string, giving each day three characters.
			// For example, 5 becomes "  5". The 31 days then make 93 characters. A value of 1000
			// or more takes four characters and shifts the columns after it.
			String hsuryo = "";
			// When hsuryo is null, an empty string is passed. When it is not null, it must hold at
			// least 31 entries.
			if ( meisaiRec.hsuryo != null )
				for ( int i = 0; i < 31; ++i )
					hsuryo += meisaiRec.hsuryo[i].ToString( "0" ).PadLeft( 3 );
			e.SetValue2( "日別数量", hsuryo );
		}
		//===========================================================================
		/// <summary>
		/// 取引先単位合計表のパラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="torisakiSum">取引先単位合計表オブジェクト</param>
		public void SetTorisakiSum( MapleReport.ValuesNeededEventArgs e, TorisakiSum torisakiSum )
		{
			// The billing date is the period's end date, so 終了日 and 請求日 always match.
			SetHizuke( e, "開始日", torisakiSum.bgnday );
			SetHizuke( e, "終了日", torisakiSum.endday );
			SetHizuke( e, "請求日", torisakiSum.endday );
			SetHizuke( e, "入金日", torisakiSum.nkinbi );
			e.SetValue2( "前月残高", torisakiSum.zenzan );
			e.SetValue2( "入金額", torisakiSum.kessai );
			e.SetValue2( "調整額", torisakiSum.chosei );
			e.SetValue2( "繰越額", torisakiSum.krikos );
			e.SetValue2( "プラス売上高", torisakiSum.plsgak[0] );
			e.SetValue2( "返品計", torisakiSum.henpin[0] );
			e.SetValue2( "値引計", torisakiSum.nebiki[0] );
			e.SetValue2( "税抜売上額", torisakiSum.shngak[0] );
			e.SetValue2( "課税対象額", torisakiSum.kaztai1[0] + torisakiSum.kaztai2[0] );
			e.SetValue2( "通常課税対象額", torisakiSum.kaztai1[0] );
			e.SetValue2( "軽減課税対象額", torisakiSum.kaztai2[0] );
			e.SetValue2( "消費税額", torisakiSum.szegak1[0] + torisakiSum.szegak2[0] );
			e.SetValue2( "通常消費税額", torisakiSum.szegak1[0] );
			e.SetValue2( "軽減消費税額", torisakiSum.szegak2[0] );
			e.SetValue2( "軽油税額", torisakiSum.kzegak[0] );
			e.SetValue2( "軽油数量", torisakiSum.kzesur[0] );
			e.SetValue2( "税額", torisakiSum.zeigak[0] );
			e.SetValue2( "税込売上額", torisakiSum.zekomi[0] );
			e.SetValue2( "当月残高", torisakiSum.touzan );
			e.SetValue2( "軽油内税額", torisakiSum.uchkze[0] );
			e.SetValue2( "売上伝票枚数", torisakiSum.dencnt[0] );
			e.SetValue2( "内税商品金額", torisakiSum.uzeshn1[0] + torisakiSum.uzeshn2[0] );
			e.SetValue2( "通常内税商品金額", torisakiSum.uzeshn1[0] );
			e.SetValue2( "軽減内税商品金額", torisakiSum.uzeshn2[0] );
			e.SetValue2( "内税消費税額", torisakiSum.uzegak1[0] + torisakiSum.uzegak2[0] );
			e.SetValue2( "通常内税消費税額", torisakiSum.uzegak1[0] );
			e.SetValue2( "軽減内税消費税額", torisakiSum.uzegak2[0] );
			// Net sales excluding tax take the tax included in tax-inclusive goods away from the
			// product amount.
			e.SetValue2( "純税抜売上額", torisakiSum.shngak[0] - ( torisakiSum.uzegak1[0] + torisakiSum.uzegak2[0] ) );
			e.SetValue2( "純消費税額", torisakiSum.szegak1[0] + torisakiSum.szegak2[0] + torisakiSum.uzegak1[0] + torisakiSum.uzegak2[0] );
			// The non-taxable amount is whatever is left after all taxable goods are removed. For
			// example, 50000 − 30000 − 10000 − 5000 − 2000 gives 3000.
			e.SetValue2( "非課税額", torisakiSum.shngak[0] - torisakiSum.kaztai1[0] - torisakiSum.kaztai2[0]
				- torisakiSum.uzeshn1[0] - torisakiSum.uzeshn2[0] );

			// Tax rates are taken as of the period's end date.
			SetSyohizeiRitu( e, torisakiSum.endday );

			e.SetValue2( "標準外税商品金額", torisakiSum.kaztai1[0] );
			e.SetValue2( "標準内税商品金額", torisakiSum.uzeshn1[0] );
			// Same taxable base formula as the slip totals in SetHasseiDenpyo, applied to the
			// first element of each summary array.
			e.SetValue2( "標準課税対象額計", torisakiSum.kaztai1[0] + torisakiSum.uzeshn1[0] - torisakiSum.uzegak1[0] );
			e.SetValue2( "軽減外税商品金額", torisakiSum.kaztai2[0] );
			e.SetValue2( "軽減内税商品金額", torisakiSum.uzeshn2[0] );
			e.SetValue2( "軽減課税対象額計", torisakiSum.kaztai2[0] + torisakiSum.uzeshn2[0] - torisakiSum.uzegak2[0] );
			e.SetValue2( "外税商品金額", torisakiSum.kaztai1[0] + torisakiSum.kaztai2[0] );
			e.SetValue2( "内税商品金額", torisakiSum.uzeshn1[0] + torisakiSum.uzeshn2[0] );
			e.SetValue2( "課税対象額計", torisakiSum.kaztai1[0] + torisakiSum.kaztai2[0] + torisakiSum.uzeshn1[0]
				 + torisakiSum.uzeshn2[0] - torisakiSum.uzegak1[0] - torisakiSum.uzegak2[0] );
			e.SetValue2( "標準外税消費税額", torisakiSum.szegak1[0] );
			e.SetValue2( "標準内税消費税額", torisakiSum.uzegak1[0] );
			e.SetValue2( "標準消費税額計", torisakiSum.szegak1[0] + torisakiSum.uzegak1[0] );
			e.SetValue2( "軽減外税消費税額", torisakiSum.szegak2[0] );
			e.SetValue2( "軽減内税消費税額", torisakiSum.uzegak2[0] );
			e.SetValue2( "軽減消費税額計", torisakiSum.szegak2[0] + torisakiSum.uzegak2[0] );
			e.SetValue2( "外税消費税額", torisakiSum.szegak1[0] + torisakiSum.szegak2[0] );
			e.SetValue2( "内税消費税額", torisakiSum.uzegak1[0] + torisakiSum.uzegak2[0] );
			e.SetValue2( "消費税額計", torisakiSum.szegak1[0] + torisakiSum.szegak2[0] + torisakiSum.uzegak1[0]
				+ torisakiSum.uzegak2[0] );

			// Builds a 31-slot day header, two characters per slot, starting at bgnday. Days past
			// endday are left blank. For example, a period from the 21st to the 20th of the next
			// 30-day month gives 21…30, then 1…20, and a blank 31st slot.
			String tohidate = "";
			for ( int i = 0; i < 31; ++i )
			{
				// The date is worked out by adding days, so a month boundary wraps to 1 naturally.
				DateTime hizuke = torisakiSum.bgnday.AddDays( i );
				if ( hizuke <= torisakiSum.endday )
					tohidate += hizuke.Day.ToString( "0" ).PadLeft( 2 );
				else
					tohidate += "  ";
			}
			// Two extra spaces are appended, making 64 characters in all.
			e.SetValue2( "当月日付", tohidate + "  " );
		}
		//===========================================================================
		/// <summary>
		/// 商品部門計のパラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="total">商品部門計</param>
		public void SetSyohinBumonGoukei( MapleReport.ValuesNeededEventArgs e, int[] total )
		{
			// The total array must have at least four entries.
			e.SetValue2( "商品部門計１", total[0] );
			e.SetValue2( "商品部門計２", total[1] );
			e.SetValue2( "商品部門計３", total[2] );
			e.SetValue2( "商品部門計４", total[3] );
		}
		//===========================================================================
		/// <summary>
		/// 支店合計のパラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="total">支店合計</param>
		public void SetSitenGoukei( MapleReport.ValuesNeededEventArgs e, int total )
		{
			// Sets the row kind to 26, the same code SetMeisai tests for a branch total row. The
			// form sees the same kind whichever path wrote the total.
			e.SetValue2( "明細区分", (byte)26 );
			e.SetValue2( "支店合計", total );
		}
		//===========================================================================
		/// <summary>
		/// 発送先合計のパラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="total">発送先合計</param>
		public void SetHassosakiGoukei( MapleReport.ValuesNeededEventArgs e, int total )
		{
			// Sets kind 28, the destination total code used in SetMeisai.
			e.SetValue2( "明細区分", (byte)28 );
			e.SetValue2( "発送先合計", total );
		}
		//===========================================================================
		/// <summary>
		/// 車両合計のパラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="total">車両合計</param>
		public void SetSyaryoGoukei( MapleReport.ValuesNeededEventArgs e, int total )
		{
			// Sets kind 30, the vehicle total code used in SetMeisai.
			e.SetValue2( "明細区分", (byte)30 );
			e.SetValue2( "車両合計", total );
		}
		//===========================================================================
		/// <summary>
		/// 案内文のパラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="annai">案内文</param>
		public void SetAnnai( MapleReport.ValuesNeededEventArgs e, String[] annai )
		{
			// annai must have at least two entries.
			e.SetValue2( "案内文１", annai[0] );
			e.SetValue2( "案内文２", annai[1] );
		}
		//===========================================================================
		/// <summary>
		/// 付加情報のパラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="addinf">付加情報</param>
		public void SetAddition( MapleReport.ValuesNeededEventArgs e, String addinf )
		{
			// Passes the extra information text as is, under a single name.
			e.SetValue2( "付加情報", addinf );
		}
		//===========================================================================
		/// <summary>
		/// 集金表のパラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="hizuke">集金日</param>
		/// <param name="torisakiSum">取引先単位合計表オブジェクト</param>
		public void SetRyosyuSyo( MapleReport.ValuesNeededEventArgs e, DateTime hizuke, TorisakiSum torisakiSum )
		{
			// The billing date is the summary's end date, while the collection date is the one
			// passed in.
			SetHizuke( e, "集金日", hizuke );
			SetHizuke( e, "請求日", torisakiSum.endday );
			e.SetValue2( "前月残高", torisakiSum.zenzan );
			e.SetValue2( "入金額", torisakiSum.kessai );
			e.SetValue2( "調整額", torisakiSum.chosei );
			e.SetValue2( "繰越額", torisakiSum.krikos );
			e.SetValue2( "税抜売上額", torisakiSum.shngak[0] );
			e.SetValue2( "消費税額", torisakiSum.szegak1[0] + torisakiSum.szegak2[0] );
			e.SetValue2( "当月残高", torisakiSum.touzan );
			SetHizuke( e, "締後入金日", torisakiSum.nkinbi2 );
			e.SetValue2( "締後入金額", torisakiSum.kessai2 );
			// The amount due is this month's balance minus any payment received after closing. For
			// example, 120000 − 20000 gives 100000.
			e.SetValue2( "集金予定額", torisakiSum.touzan - torisakiSum.kessai2 );
		}
		//===========================================================================
		/// <summary>
		/// 送状のパラメータを渡す
		/// </summary>
		/// <param name="e">ValuesNeededEventはvaluesNeededパラメータをもたらす</param>
		/// <param name="okurijyoDialog">配送ダイアログ</param>
		public void SetOkurijyo( MapleReport.ValuesNeededEventArgs e, HaisoDialog okurijyoDialog )
		{
			// The product master is written first. The dialog's own product code and name are
			// written later under the same names and replace the master values.
			SetHizuke( e, "発送日", okurijyoDialog.Hassobi );
			SetHizuke( e, "お届日", okurijyoDialog.Todokebi );
			SetSyohin( e, okurijyoDialog.SyohinCode );

			e.SetValue2( "発送元コード", okurijyoDialog.SourceCode );
			e.SetValue2( "発送元名", okurijyoDialog.SourceName );
			e.SetValue2( "発送元支店コード", okurijyoDialog.SourceSubCode );
			e.SetValue2( "発送元支店名", okurijyoDialog.SourceSubName );
			// Both sender and receiver get the fixed honorific "様", not a value from the honorific
			// list.
			e.SetValue2( "発送元敬称", "様" );
			e.SetValue2( "発送元郵便番号", MyApplication.GetZipString( okurijyoDialog.SourceZipCode ) );
			e.SetValue2( "発送元住所１", okurijyoDialog.SourceAdres1 );
			e.SetValue2( "発送元住所２", okurijyoDialog.SourceAdres2 );
			e.SetValue2( "発送元備考", okurijyoDialog.SourceBiko );
			e.SetValue2( "発送元電話番号", okurijyoDialog.SourceTeleNum );
			e.SetValue2( "発送先コード", okurijyoDialog.DestCode );
			e.SetValue2( "発送先名", okurijyoDialog.DestName );
			e.SetValue2( "発送先支店コード", okurijyoDialog.DestSubCode );
			e.SetValue2( "発送先支店名", okurijyoDialog.DestSubName );
			e.SetValue2( "発送先敬称", "様" );
			e.SetValue2( "発送先郵便番号", MyApplication.GetZipString( okurijyoDialog.DestZipCode ) );
			e.SetValue2( "発送先住所１", okurijyoDialog.DestAdres1 );
			e.SetValue2( "発送先住所２", okurijyoDialog.DestAdres2 );
			e.SetValue2( "発送先備考", okurijyoDialog.DestBiko );
			e.SetValue2( "発送先電話番号", okurijyoDialog.DestTeleNum );
			e.SetValue2( "商品コード", okurijyoDialog.SyohinCode );
			e.SetValue2( "商品名", okurijyoDialog.SyohinName );
			e.SetValue2( "個数", okurijyoDialog.Kosu );
			// 備考 is taken from the dialog's product remarks, not from the sender or receiver.
			e.SetValue2( "備考", okurijyoDialog.SyohinBiko );
			e.SetValue2( "金額", okurijyoDialog.Kingaku );
		}
		//===========================================================================
		private void SetHizuke( MapleReport.ValuesNeededEventArgs e, String label, DateTime hizuke )
		{
			// The table is indexed by DayOfWeek, which counts from Sunday as 0, so a Wednesday
			// picks "(水)".
			string[] weekDay = { "(日)", "(月)", "(火)", "(水)", "(木)", "(金)", "(土)" };
			e.SetValue2( label, hizuke );
			// For NullDate the year, month and day become 0 and the weekday becomes empty, so the
			// form gets blank parts. The date itself is still passed unchanged.
			e.SetValue2( label + "の年", hizuke == MyApplication.NullDate ? 0 : hizuke.Year );
			e.SetValue2( label + "の月", hizuke == MyApplication.NullDate ? 0 : hizuke.Month );
			e.SetValue2( label + "の日", hizuke == MyApplication.NullDate ? 0 : hizuke.Day );
			e.SetValue2( label + "の曜日", hizuke == MyApplication.NullDate ? "" : weekDay[(int)hizuke.DayOfWeek] );
		}
		//===========================================================================
		/// <summary>
		/// 明細印刷順序オプション
		/// </summary>
		public int MeisaiOrder { get { return reportForm.GetReportOptionValue( "明細印刷順序" ); } }
		/// <summary>
		/// 現金取引印刷真偽値
		/// </summary>
		public bool PrintGenkin { get { return reportForm.GetReportOptionValue( "現金取引" ) == 1; } }
		/// <summary>
		/// 支店別改ページ
		/// </summary>
		public bool SitenNewPage { get { return reportForm.GetReportOptionValue( "支店別改ページ" ) == 1; } }
		/// <summary>
		/// 商品分類別改ページ真偽値
		/// </summary>
		public bool BunruiNewPage { get { return reportForm.GetReportOptionValue( "商品分類別改ページ" ) == 1; } }
		/// <summary>
		/// 商品部門計印刷真偽値
		/// </summary>
		public bool PrintBumonTotal { get { return reportForm.GetReportOptionValue( "商品部門計" ) == 1; } }
		/// <summary>
		/// ＥＯＳ参照真偽値
		/// </summary>
		public bool RefEOS { get { return reportForm.GetReportOptionValue( "ＥＯＳ参照" ) == 1; } }
		/// <summary>
		/// 印刷選択真偽値配列
		/// </summary>
		public bool[] PrintSel
		{
			get
			{
				// Builds a 34-entry array indexed by row kind. An entry is true only when its
				// option is set to 1. Kinds with no option are always false, so the row kind codes
				// used in SetMeisai can index this array directly.
				return new bool[] {
					reportForm.GetReportOptionValue( "発生明細" ) == 1,			//印刷区分０
					reportForm.GetReportOptionValue( "内訳合計" ) == 1,			//印刷区分１
					reportForm.GetReportOptionValue( "内訳明細" ) == 1,			//印刷区分２
					reportForm.GetReportOptionValue( "消費税" ) == 1,			//印刷区分３
					reportForm.GetReportOptionValue( "軽油税" ) == 1,			//印刷区分４
					false,										//印刷区分５
					false,										//印刷区分６
					false,										//印刷区分７
					false,										//印刷区分８
					false,										//印刷区分９
					false,										//印刷区分１０
					false,										//印刷区分１１
					false,										//印刷区分１２
					false,										//印刷区分１３
					false,										//印刷区分１４
					reportForm.GetReportOptionValue( "記事" ) == 1,			//印刷区分１５
					reportForm.GetReportOptionValue( "備考" ) == 1,			//印刷区分１６
					false,										//印刷区分１７
					false,										//印刷区分１８
					false,										//印刷区分１９
					reportForm.GetReportOptionValue( "決済明細" ) == 1,			//印刷区分２０
					reportForm.GetReportOptionValue( "発生伝票計" ) == 1,		//印刷区分２１
					reportForm.GetReportOptionValue( "決済伝票計" ) == 1,		//印刷区分２２
					reportForm.GetReportOptionValue( "日計" ) == 1,			//印刷区分２３
					reportForm.GetReportOptionValue( "期間合計" ) == 1,		//印刷区分２４
					reportForm.GetReportOptionValue( "支店ヘッダ" ) == 1,		//印刷区分２５
					reportForm.GetReportOptionValue( "支店合計" ) == 1,		//印刷区分２６
					reportForm.GetReportOptionValue( "発送先ヘッダ" ) == 1,		//印刷区分２７
					reportForm.GetReportOptionValue( "発送先合計" ) == 1,		//印刷区分２８
					reportForm.GetReportOptionValue( "車両ヘッダ" ) == 1,		//印刷区分２９
					reportForm.GetReportOptionValue( "車両合計" ) == 1,		//印刷区分３０
					false,										//印刷区分３１
					false,										//印刷区分３２
					reportForm.GetReportOptionValue( "月間合計" ) == 1,		//印刷区分３３
				};
			}
		}

		/// <summary>
		/// Set once in the constructor and used by every option call.
		/// </summary>
		private MapleReport.ReportForm reportForm;
		/// <summary>
		/// Written by the record overload of SetTorisaki.
		/// </summary>
		private byte szehas;

		//相対データ取得
		KubunMst kubunMst = new KubunMst();
		/// <summary>
		/// The master access objects are created with each instance and shared by all setters. The
		/// lookup overloads and the category name calls go through them.
		/// </summary>
		TorisakiMst torisakiMst = new TorisakiMst();
		SitenMst sitenMst = new SitenMst();
		HassosakiMst hassosakiMst = new HassosakiMst();
		SyohinMst syohinMst = new SyohinMst();
		TokusyoMst tokusyoMst = new TokusyoMst();
		HanbaiDat hanbaiDat = new HanbaiDat();
		EOSConvert eosConvert = new EOSConvert();
	}
}
