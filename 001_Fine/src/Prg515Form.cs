/*
 * Builds a dividend statement screen. For each customer selected by the user's conditions, it sums
 * that customer's sales in the chosen period and takes a rate from the number at the start of a
 * category name. From these it computes a dividend and collects the results in syukeiRecList as
 * detail rows (recdid 0), optional per-category subtotal rows (98) and a final total row (99). The
 * scroll window's four draw handlers render that list whenever it repaints, and the print button
 * hands the same list to Prg515Report. Aggregation needs conditions and the period to be set
 * first, which the Shown handler arranges by opening the condition dialog before anything else and
 * closing the form if that dialog is cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
	public class Prg515Form : System.Windows.Forms.Form
	{        
		private byte tskkbn = 1;		//取引先区分(1:得意先 2:仕入先)
		private byte kubunID;			//区分親ID
		/// <summary>
		/// Never reassigned in the shown code, so the rate is always looked up in kubun group 3
		/// with the customer's kbncod2.
		/// </summary>
		private int ritsuKubun = 1;		//配当率区分(0:業種 1:特約店)
		/// <summary>
		/// Also picks the subtotal break key in CreateSyukeiRecList: kbncod1 for 0, kbncod2 for 1,
		/// and no subtotals for -1.
		/// </summary>
		private int kubunKind = -1;		//分類区分(-1:無し 0:業種 1:特約店)
		private Conditions conditions;	//条件
		private DateTime bgnday;		//対象期間
		private DateTime endday;
		/// <summary>
		/// Filled by CreateSyukeiRecList with the detail rows of each category, followed by that
		/// category's subtotal, and then the grand total last; the drawing code and the report read
		/// it by index.
		/// </summary>
		private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();	//集計結果
		private Font drawFont;							//表示図画用のフォント
		private KubunMst kubunMst = new KubunMst();
		private TorisakiMst torisakiMst = new TorisakiMst();		//親レコード
		/// <summary>
		/// Used only for name lookups while drawing; torisakiMst keeps its own reader during
		/// aggregation.
		/// </summary>
		private TorisakiMst torisakiMst2 = new TorisakiMst();		//名称表示用の得意先マスタレコード
		private HanbaiDat hanbaiDat = new HanbaiDat();

        /// <summary>
        /// One row of the result: recdid 0 is a customer detail carrying tskcod and ritsu, 98 is a
        /// category subtotal carrying kbncod, 99 is the grand total; subtotal and total rows hold
        /// only summed uriage and haitou.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid;		//DIDバイト
            public string tskcod = "";
            public short kbncod;
            public long uriage;
            public decimal ritsu;
            public long haitou;

            public SYUKEIREC()
            {
            }
        }

        private FenviVan.ScrollWndField scrollWndField;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button conditionButton;
		private FenviVan.ScrollWnd scrollWnd;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Button recalcButton;

		public Prg515Form(string[] args)
        {	
			InitializeComponent();

			//コマンドラインを解釈
			kubunKind = -1;
			// Comparison ignores case, and a later flag overrides an earlier one, so "/K2 /K1"
			// ends with kubunKind 0.
			foreach(String arg in args)
            {
				if (string.Compare(arg, "/K1", true) == 0) kubunKind = 0;
				if (string.Compare(arg, "/K2", true) == 0) kubunKind = 1;
			}
			// Example with tskkbn 1: no flag gives 1*2-1=1, /K1 gives 2, /K2 gives 3; this id is
			// passed to kubunMst.GetName for subtotal names on screen and in print.
			kubunID = (byte)(tskkbn * 2 + kubunKind);

			//フォントと行の高さを決める
			drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11, GraphicsUnit.Point));
			Graphics graphics = scrollWnd.CreateGraphics();
			// Width of "MM" minus width of "M" gives one character's advance without the padding
			// MeasureString adds, which serves as the grid's width unit.
			int dataUnitWidth = (int)graphics.MeasureString("MM", drawFont).Width - (int)graphics.MeasureString("M", drawFont).Width;
			// Integer math gives about 1.4 times the glyph height plus one pixel, e.g. a height of
			// 15 gives 15*14/10+1 = 22.
			int rowHeight = (int)graphics.MeasureString("M", drawFont).Height * 14 / 10 + 1;


			//スクロールウインドウのレイアウトを生成
			scrollWndField = new FenviVan.ScrollWndField(dataUnitWidth, rowHeight);
			// Field order here must match the fieldIndex switches in the draw handlers: name
			// fields are code then name, and data fields are sales, rate, dividend, then a
			// zero-width filler.
			scrollWndField.AddNameTitleField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "コード", true);
			scrollWndField.AddNameTitleField("H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, MyApplication.GetTorisakiKindName(tskkbn) + "名", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 18, 1, 0.5, 0, 0.5, 0, "売上額", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 10, 1, 0.5, 0, 0.5, 0, "配当率(%)", true);
			scrollWndField.AddDataTitleField("H", 0, 0, 18, 1, 0.5, 0, 0.5, 0, "配当額", true);
			scrollWndField.AddDataTitleField("H", 0, 0,  0, 1, 0.5, 0, 0.5, 0, "", true);
			scrollWndField.AddNameField("H", 0, 0, 9, 1, 0.5, 0, 0.5, 0, "コード", true);
			scrollWndField.AddNameField("H", 0, 0, 41, 1, 0.5, 0, 0.5, 0, "取引先名", true);
			scrollWndField.AddDataField("H", 0, 0, 18, 1, 0.5, 0, 0.5, 0, "売上額", true);
			scrollWndField.AddDataField("H", 0, 0, 10, 1, 0.5, 0, 0.5, 0, "配当率", true);
			scrollWndField.AddDataField("H", 0, 0, 18, 1, 0.5, 0, 0.5, 0, "配当額", true);
			scrollWndField.AddDataField("H", 0, 0,  0, 1, 0.5, 0, 0.5, 0, "", true);
			// Must run after every field is added, because NameWidth and DataWidth read below come
			// from this layout.
			scrollWndField.RecalcLayout();

			//スクロールウインドウの設定
			scrollWnd.HeaderHeight = rowHeight;
			scrollWnd.NameWidth = scrollWndField.NameWidth;
			scrollWnd.DataUnitWidth = dataUnitWidth;
			scrollWnd.DataUnitHeight = rowHeight;
			// Rounds the pixel width up to whole units, e.g. a DataWidth of 460 with a unit of 10
			// gives 459/10+1 = 46 columns; the row count stays 0 until data is aggregated.
			scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / scrollWnd.DataUnitWidth + 1, 0);
        }

		/// <summary>
		/// Passing this as the sender marks the automatic first call, so conditionButton_Click
		/// closes the form if the user cancels it.
		/// </summary>
		private void Prg515Form_Shown(object sender, System.EventArgs e)
		{
            //条件ボタンのクリックイベントを発生させる
            conditionButton_Click(this, null);
		}

        private void conditionButton_Click(object sender, System.EventArgs e)
		{
            //条件設定ウインドウを作成
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            // Pane index 8 must match the [tskkbn, 8] index used below to read the saved period.
            conditionWnd.AddPane(new ConditionPaneKikan(tskkbn, 8));
			conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, 0));

            //条件設定ダイアログを作成
            ConditionDialog conditionDlg = new ConditionDialog(this.Text + "の条件設定", conditionWnd);
			if(conditionDlg.ShowDialog() == DialogResult.OK)
			{
				//ユーザの操作によって保存した条件を読み込む
				conditionWnd.SaveConditions();
				// SaveConditions must run first so the clone holds the values just entered in the
				// dialog; the form then works from its own copy.
				conditions = MyApplication.Conditions.Clone();
				bgnday = conditions.bgnday[tskkbn, 8];
				endday = conditions.endday[tskkbn, 8];
                
				//表示を更新する
                conditionLabel.Text = string.Format("期間:自{0}～至{1}", MyApplication.GetDateString(bgnday, null), MyApplication.GetDateString(endday, null));
                CreateSyukeiRecList();
            }
			else if(sender == this)
            {
                // A cancel from the real button leaves the current conditions and results
                // unchanged.
                Close();	//条件設定で「キャンセル」が選ばれ､かつ条件設定ボタンのクリックイベントが発生した時
            }
		}

        private void recalcButton_Click(object sender, EventArgs e)
        {
			//表示を更新する
			CreateSyukeiRecList();
        }

		private void printButton_Click(object sender, System.EventArgs e)
		{
            //印刷を実行する
            Prg515Report report = new Prg515Report();
            // The form's list object itself is passed, so the report prints exactly the rows
            // currently shown.
            report.Print(kubunID, bgnday, endday, syukeiRecList);
		}
	
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Draws only the fixed top-left header cells, which do not scroll, so no offset is
		/// applied.
		/// </summary>
		private void scrollWnd_DrawHeaderName(object sender, FenviVan.ScrollWndEventArgs e)
		{
            //左上隅のセルを描画する
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.NameTitleFields)
			{
				if (fieldInfo.Visible)
                {
                    scrollWnd.DrawFrame(e.Graphics, fieldInfo.FrameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, fieldInfo.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
		}

		private void scrollWnd_DrawHeader(object sender, FenviVan.ScrollWndEventArgs e)
		{
            //上部見出し行を描画する
            foreach (ScrollWndField.FIELDINFO fieldInfo in scrollWndField.DataTitleFields)
			{
				if (fieldInfo.Visible)
                {
                    Rectangle frameRect = fieldInfo.FrameRect;
                    Rectangle textRect = fieldInfo.TextRect;
                    // Shifts by the horizontal scroll offset so the headers line up with the
                    // scrolled data columns; the vertical position stays fixed.
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;

                    //幅0の欄はコントロールの幅いっぱいまでを背景で塗りつぶす
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }

                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, fieldInfo.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
		}

		private void scrollWnd_DrawDataName(object sender, FenviVan.ScrollWndEventArgs e)
		{
			int offsetY = e.DrawRect.Y;
			// DrawRange can run past the list's end; those rows get a frame with plain colours and
			// no text.
			for(int index = e.DrawRange.Top; index < e.DrawRange.Bottom; index++)
            {
                //フレームの描画色を決める
                SYUKEIREC syukeiRec = index < syukeiRecList.Count ? syukeiRecList[index] : null;
                // The selected row takes the cursor colours over everything; otherwise subtotal
                // and total rows (recdid not 0) use the total colours.
                Brush backBrush = index == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
					syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.NameBackBrush : 
					MyApplication.NameTotalBackBrush;
                Brush textBrush = index == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
					syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.NameTextBrush : 
					MyApplication.NameTotalTextBrush;

                //行を描画する
                for (int fieldIndex=0; fieldIndex < scrollWndField.NameFields.Count; fieldIndex++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.NameFields[fieldIndex];
                    if (fieldInfo.Visible)
                    {
                        Rectangle frameRect = fieldInfo.FrameRect;
                        Rectangle textRect = fieldInfo.TextRect;
                        frameRect.Y += offsetY;
                        textRect.Y += offsetY;
                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
                        if (syukeiRec != null)
                        {
                            switch (fieldIndex)
                            {
                            // Codes appear only on detail rows; subtotal and total rows leave this
                            // cell blank.
                            case 0:
                                //取引先コード
                                if (syukeiRec.recdid != 0) break;
                                scrollWnd.DrawText(e.Graphics, syukeiRec.tskcod, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                break;

                            case 1:
                                //取引先名または業種名
                                if (syukeiRec.recdid == 0)
                                {
									scrollWnd.DrawText(e.Graphics, torisakiMst2.GetName(tskkbn, syukeiRec.tskcod), drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, false);
                                }
                                else
                                {
                                    string name = "";
                                    // 98 shows the category name plus a total suffix, and any
                                    // other non-zero recdid (the 99 total row) shows the
                                    // grand-total label.
                                    if (syukeiRec.recdid == 98)
                                    {
                                        name = kubunMst.GetName(kubunID, syukeiRec.kbncod) + "計";
                                    }
                                    else
                                    {
                                        name = "※合　　　計※";
                                    }
                                    scrollWnd.DrawText(e.Graphics, name, drawFont, textBrush, textRect, StringAlignment.Near, StringAlignment.Center, true);
                                }
                                break;

                            }
						}
                    }
                }
                // Each row advances by the unit height given in DrawRect.
                offsetY += e.DrawRect.Height;
            }
		}

		private void scrollWnd_DrawData(object sender, FenviVan.ScrollWndEventArgs e)
		{
			int offsetY = e.DrawRect.Y;
			for(int index = e.DrawRange.Top; index < e.DrawRange.Bottom; index++)
            {
                //フレームの描画色を決める
                SYUKEIREC syukeiRec = index < syukeiRecList.Count ? syukeiRecList[index] : null;
                Brush backBrush = index == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
					syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.DataBackBrush : 
					MyApplication.DataTotalBackBrush;
                Brush textBrush = index == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
					syukeiRec == null || syukeiRec.recdid == 0 ? MyApplication.DataTextBrush : 
					MyApplication.DataTotalTextBrush;

                //行を描画する
                for (int fieldIndex=0; fieldIndex < scrollWndField.DataFields.Count; fieldIndex++)
                {
                    ScrollWndField.FIELDINFO fieldInfo = scrollWndField.DataFields[fieldIndex];
                    if (fieldInfo.Visible)
                    {
                        Rectangle frameRect = fieldInfo.FrameRect;
                        Rectangle textRect = fieldInfo.TextRect;
                        frameRect.X += e.Offset.X;
                        frameRect.Y += offsetY;
                        textRect.X += e.Offset.X;
                        textRect.Y += offsetY;

						//幅0の欄はコントロールの幅いっぱいまでを背景で塗りつぶす
						if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        {
							frameRect.Width = scrollWnd.Width - frameRect.Left;
						}

						scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
                        // The last data field is the filler, so it gets a background but never
                        // text.
                        if(syukeiRec != null && fieldIndex < scrollWndField.DataFields.Count - 1)
                        {
                            switch (fieldIndex)
                            {
                            case 0:
                                //売上額
                                scrollWnd.DrawText(e.Graphics, syukeiRec.uriage.ToString("#,###,##0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;

                            case 1:
                                //配当率
                                if (syukeiRec.recdid != 0) break;
                                scrollWnd.DrawText(e.Graphics, syukeiRec.ritsu.ToString("##0.0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;

                            case 2:
                                //配当額
                                scrollWnd.DrawText(e.Graphics, syukeiRec.haitou.ToString("#,###,##0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            }
                        }
                    }
                }
                offsetY += e.DrawRect.Height;
            }
		}

		/// <summary>
		/// Rebuilds syukeiRecList from the database using the current conditions, bgnday and
		/// endday, with a cancellable progress dialog, and then resets the scroll window to the new
		/// row count.
		/// </summary>
		private void CreateSyukeiRecList()
        {
            syukeiRecList.Clear();
            bgnday.AddMonths(-1);

            //これから集計を行う対象データ数
            string joken = MyApplication.GetTorisakiSelectStr(tskkbn, conditions, kubunKind == -1 ? 0 : kubunKind == 0 ? 2 : 4, 2, null);
            // kubunKind -1, 0 and 1 map to selector arguments 0, 2 and 4; the record count only
            // sizes the progress bar.
            ProgressDialog progressDlg = new ProgressDialog(this.Text, 0, MdoTable.GetSelRecordCount(joken));
            progressDlg.UpperMessage = "表示するデータを集計中です...";
            progressDlg.CancelButtonEnabled = true;
            progressDlg.Start();		//プログレスダイアログを起動

            //取引先マスタレコードを上から順に読んでレコードにセットする
            TORISAKIREC torisakiRec = new TORISAKIREC();
            HANBAIREC hanbaiRec = new HANBAIREC();
            // k is the open subtotal for the current category and stays null until a detail row in
            // that category qualifies.
            SYUKEIREC k = null;
            SYUKEIREC totalRec = new SYUKEIREC();
            totalRec.recdid = 99;

            torisakiMst.OpenSqlDataReader(joken);
            while (torisakiMst.ReadSqlDataReader(torisakiRec))
            {
                // A subtotal closes whenever the incoming customer's category differs from k's, so
                // customers of one category must arrive consecutively to end up under a single
                // subtotal.
                if( kubunKind != -1 && k != null)
                {
                    //業種か特約店が変わった
                    if((kubunKind == 0 ? torisakiRec.kbncod1 : torisakiRec.kbncod2) != k.kbncod)
                    {
                        //業種か特約店が変わった時点でそれまで積み上げていたトータルレコードを保存する
                        if (k != null) syukeiRecList.Add(k);
                        // Cleared so the next qualifying detail row starts a new subtotal with its
                        // own category code.
                        k = null;
                    }

				}

				//追加処理
				SYUKEIREC syukeiRec = new SYUKEIREC();
				syukeiRec.tskcod = torisakiRec.tskcod;

                // The period is inclusive at both ends (hizuke >= bgnday
                // and hizuke <= endday). Single quotes in the code are doubled to keep the literal
                // intact.
                joken = string.Format("select * from hanbai where tskkbn = {0} and tskcod = '{1}' and hizuke >= '{2}' and hizuke <= '{3}' and (trdkbn = 2 or trdkbn = 4) and noukbn <> 2 and meikbn <= 4", tskkbn, (torisakiRec.tskcod ?? "").Replace("'", "''"), bgnday.ToShortDateString(), endday.ToShortDateString());
				hanbaiDat.OpenSqlDataReader(joken);
				while(hanbaiDat.ReadSqlDataReader(hanbaiRec))
                {
					syukeiRec.uriage += hanbaiRec.kingak;
				}
				// Closed before the next customer so hanbaiDat can open a new query on the next
				// pass.
				hanbaiDat.CloseSqlDataReader();

                // Customers with zero summed sales are skipped; no rate lookup is done and no row
                // is added.
                if(syukeiRec.uriage != 0)
                {
                    KUBUNREC kubunRec = new KUBUNREC();
                    if (ritsuKubun == 0)
                    {
                        kubunMst.GetRecord(kubunRec, 2, torisakiRec.kbncod1);
                    }
                    else
                    {
                        kubunMst.GetRecord(kubunRec, 3, torisakiRec.kbncod2);
                    }

                    //区分名称の文頭にある数値を配当率とみなす
                    System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(kubunRec.kbnnam, @"^(\d{1,2}(\.\d)?)");
                    // Without a leading number the customer gets no row, and the same happens when
                    // the parsed rate is 0; only rows with non-zero sales and a non-zero rate
                    // reach the list and the sums.
                    if (match.Success)
                    {
                        // The pattern takes one or two digits with an optional single decimal
                        // place, e.g. a name starting "5.5" gives 5.5 and one starting "12" gives
                        // 12.
                        syukeiRec.ritsu = decimal.Parse(match.Groups[1].Value);
                        if ( syukeiRec.ritsu != 0)
                        {
                            // Example: sales 123456 at 5.5 gives 123456*5.5/100 = 6790.08, and the
                            // cast drops the fraction to 6790.
                            syukeiRec.haitou = (int)((decimal)syukeiRec.uriage * syukeiRec.ritsu / 100);
                            syukeiRecList.Add(syukeiRec);
                            // Subtotal sums run only when a category mode is active; the grand
                            // total always accumulates.
                            if ( kubunKind != -1)
                            {
                                //ブレーク集計
                                if (k == null)
                                {
                                    k = new SYUKEIREC();
                                    k.recdid = 98;
                                    k.kbncod = kubunKind == 0 ? torisakiRec.kbncod1 : torisakiRec.kbncod2;
                                }
                                k.uriage += syukeiRec.uriage;
                                k.haitou += syukeiRec.haitou;
                            }
                            //トータル集計
                            totalRec.uriage += syukeiRec.uriage;
                            totalRec.haitou += syukeiRec.haitou;
                        }
                    }
                }

                //キャンセルボタンが押されたか調べる
                progressDlg.Value++;
                // On cancel, the rows added so far stay in the list without subtotal or total
                // rows, and the scroll window's size and position are not reset.
                if (progressDlg.CancelButtonClicked)
                {
                    torisakiMst.CloseSqlDataReader();
                    progressDlg.Close();
                    return;
                }
            }
            // The last category's subtotal is still open at this point and is added below.
            torisakiMst.CloseSqlDataReader();

            //合計レコードを保存する
            if (syukeiRecList.Count > 0)
            {
                // Summary rows are added only when at least one detail row exists, so an empty
                // result leaves the list empty, which in turn makes the report cancel printing.
                if (k != null) syukeiRecList.Add(k);
                syukeiRecList.Add(totalRec);
            }

            //閉じる
            progressDlg.Close();

            //表示を更新
            scrollWnd.SelectedRowIndex = -1;
            // Returns to the top-left, because the old position may lie beyond the new row count.
            scrollWnd.DataPos = new Point(0, 0);
            // Keeps the column count from the constructor and sets the row count to the number of
            // rows in the list.
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, syukeiRecList.Count);
            scrollWnd.Invalidate();
        }

        /// <summary>
        /// Disposes designer components; the fonts and master objects this form creates are not
        /// handled here.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a top panel with the condition button and period label, a bottom panel
		/// with recalc, print and close, and the scroll window filling the rest with its four draw
		/// events wired to this form.
		/// </summary>
		private void InitializeComponent()
		{
			this.printButton = new System.Windows.Forms.Button();
			this.conditionButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.topPanel = new System.Windows.Forms.Panel();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.recalcButton = new System.Windows.Forms.Button();
			this.scrollWnd = new FenviVan.ScrollWnd();
			this.topPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// printButton
			//
			this.printButton.Location = new System.Drawing.Point(96, 3);
			this.printButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(80, 24);
			this.printButton.TabIndex = 1;
			this.printButton.Text = "印刷";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// conditionButton
			//
			this.conditionButton.Location = new System.Drawing.Point(4, 3);
			this.conditionButton.Margin = new System.Windows.Forms.Padding(5);
			this.conditionButton.Name = "conditionButton";
			this.conditionButton.Size = new System.Drawing.Size(50, 24);
			this.conditionButton.TabIndex = 0;
			this.conditionButton.Text = "条件";
			this.conditionButton.UseVisualStyleBackColor = true;
			this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
			// 
			// closeButton
			//
			this.closeButton.Location = new System.Drawing.Point(184, 3);
			this.closeButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(80, 24);
			this.closeButton.TabIndex = 3;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// topPanel
			//
			this.topPanel.Controls.Add(this.conditionLabel);
			this.topPanel.Controls.Add(this.conditionButton);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(5);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1016, 30);
			this.topPanel.TabIndex = 3;
			// 
			// conditionLabel
			//
			this.conditionLabel.AutoSize = true;
			this.conditionLabel.Location = new System.Drawing.Point(56, 7);
			this.conditionLabel.Name = "conditionLabel";
			this.conditionLabel.Size = new System.Drawing.Size(0, 15);
			this.conditionLabel.TabIndex = 1;
            // 
            // bottomPanel
            //
            this.bottomPanel.Controls.Add(this.recalcButton);
            this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Controls.Add(this.printButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 444);
			this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
			this.bottomPanel.TabIndex = 5;
			// 
			// recalcButton
			//
			this.recalcButton.Location = new System.Drawing.Point(8, 3);
			this.recalcButton.Margin = new System.Windows.Forms.Padding(4);
			this.recalcButton.Name = "recalcButton";
			this.recalcButton.Size = new System.Drawing.Size(80, 24);
			this.recalcButton.TabIndex = 0;
			this.recalcButton.Text = "再計算";
			this.recalcButton.UseVisualStyleBackColor = true;
			this.recalcButton.Click += new System.EventHandler(this.recalcButton_Click);
			// 
			// scrollWnd
			//
			this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
			this.scrollWnd.DataSize = new System.Drawing.Size(100, 100);
			this.scrollWnd.DataUnitHeight = 16;
			this.scrollWnd.DataUnitWidth = 100;
			this.scrollWnd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollWnd.FooterHeight = 0;
			this.scrollWnd.HeaderHeight = 20;
			this.scrollWnd.Location = new System.Drawing.Point(0, 30);
			this.scrollWnd.Margin = new System.Windows.Forms.Padding(5);
			this.scrollWnd.Name = "scrollWnd";
			this.scrollWnd.NameWidth = 200;
			this.scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.scrollWnd.SelectedColumnIndex = -1;
			this.scrollWnd.SelectedColumnRecord = null;
			this.scrollWnd.SelectedRowIndex = -1;
			this.scrollWnd.SelectedRowRecord = null;
			this.scrollWnd.Size = new System.Drawing.Size(1016, 414);
			this.scrollWnd.TabIndex = 4;
			this.scrollWnd.Text = "scrollWnd1";
			this.scrollWnd.DrawHeaderName += new FenviVan.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
			this.scrollWnd.DrawHeader += new FenviVan.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
			this.scrollWnd.DrawDataName += new FenviVan.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
			this.scrollWnd.DrawData += new FenviVan.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
			//
			// ウインドウの設定
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 474);
			this.Controls.Add(this.scrollWnd);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "Prg515Form";
			this.Text = "配当金計算書";
			this.Shown += new System.EventHandler(this.Prg515Form_Shown);
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

}
