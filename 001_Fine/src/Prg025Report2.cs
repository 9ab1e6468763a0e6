/*
 * Prints a payables or receivables balance report as a landscape A4 table, one row per summary
 * record in a list the caller supplies. Print copies the caller's options into fields and shows a
 * print dialog. Only after OK does it start the print job, which calls back into PreparePrint,
 * BeginPrint, PrintPage and EndPrint. PrintPage reads those fields, builds the 21-column layout
 * again on every page, and picks which columns to show from the list's last record. It then draws
 * the header, that page's slice of records, and the ruled frame, and asks for another page until
 * the list runs out.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.Sockets;

using FenviVan;

namespace Fine
{
    /// <summary>
    /// Report subclass whose per-page output comes from the overrides below, driven by the
    /// inherited print loop.
    /// </summary>
    class Prg025Report2 : FenviVan.Report
    {

        /// <summary>
        /// Replaced wholesale by Print. PreparePrint, PrintPage and the paging test all read it,
        /// and PrintPage assumes it has at least one element.
        /// </summary>
        private List<Prg025Form.SYUKEIREC> syukeiRecList = new List<Prg025Form.SYUKEIREC>();
        /// <summary>
        /// Used only to look up the group name printed on recdid 96 subtotal rows.
        /// </summary>
        private KubunMst kubunMst = new KubunMst();
        /// <summary>
        /// Used only to look up the short name printed on recdid 0 detail rows.
        /// </summary>
        private TorisakiMst torisakiMst = new TorisakiMst();

        /// <summary>
        /// One document instance serves every Print call. Its DefaultPageSettings are copied into
        /// the report before printing.
        /// </summary>
        private FenviVan.PrintDocumentEx printDocument = new FenviVan.PrintDocumentEx();

        /// <summary>
        /// The fields below are set only by Print and read later by the page callbacks. They must
        /// be assigned before printDocument.Print runs.
        /// </summary>
        private byte						tskkbn;
		private byte						kubunID;
        private bool						shosel;
        private bool						kurikosiDisp;
        private bool						henpinDisp;
        private bool						szeUchiwakeDisp;
		private Conditions					conditions;
		private DateTime					bgnday;
		private DateTime					endday;

		#region '> 公開メソッド

		/// <summary>
		/// szeAdjust only changes the title. The other arguments are kept for the page callbacks,
		/// so every field is written before the dialog opens.
		/// </summary>
		public void Print(byte tskkbn, byte kubunID, bool shosel, bool kurikosiDisp, bool henpinDisp, bool szeUchiwakeDisp
            , bool szeAdjust
            , Conditions conditions, DateTime bgnday, DateTime endday, List<Prg025Form.SYUKEIREC> syukeiRecList)
		{

            // A tskkbn of 0 picks "買掛金管理表" and any other value picks "売掛金管理表". The same
            // documentName becomes the job name and the printed title.
            documentName = tskkbn == 0 ? "買掛金管理表" : "売掛金管理表";
            if (szeAdjust)
            {
                documentName += "(税調整)";
            }

			this.tskkbn						= tskkbn;
			this.kubunID					= kubunID;
			this.shosel						= shosel;
            this.kurikosiDisp				= kurikosiDisp;
            this.henpinDisp				= henpinDisp;
            this.szeUchiwakeDisp			= szeUchiwakeDisp;
			this.conditions					= conditions;
			this.bgnday						= bgnday;
			this.endday						= endday;

            this.syukeiRecList = syukeiRecList;

			// The dialog is created for A4 in landscape with no option control. It edits
			// printDocument's settings directly.
			PrintDialogEx printDialog = new PrintDialogEx(
				printDocument		// 印刷ドキュメント
				, documentName		// ドキュメント名(印刷ジョブに表示される文字列)
				, PaperKind.A4		// 用紙サイズ
				, true				// 行方向(横)
				, null				// オプション設定用ユーザーコントロール(不使用の場合はnullを指定する)
				);

			DialogResult ret = printDialog.ShowDialog();

			// On cancel nothing is printed, and the fields set above simply stay until the next
			// call.
			if (ret != DialogResult.OK)
			{

				return;

			}

			// Page settings are copied from the document after the dialog, so they reflect any
			// paper or printer the user changed.
			base.PageSettings = printDocument.DefaultPageSettings;

			this.printDocument.Print(this);


		}


		#endregion

		#region '> オーバーライドメソッド

		/// <summary>
		/// Cancelling on an empty list matters because PrintPage indexes the last element
		/// unconditionally.
		/// </summary>
		public override void PreparePrint(PrintEventArgs e)
		{

            e.Cancel = this.syukeiRecList.Count == 0;            

		}


		public override void BeginPrint(PrintEventArgs e)
		{

			// 印刷が始まる前に呼び出される

			// 帳票制御変数の設定
			this.SetPrintUnitSize(0.066666666666666666, 1.0 / 6.0);

            // Detail rows start at row 5 (title rows 0–1, info row 2, two header rows 3–4), so
            // five rows of page height are unavailable. For example, a page 40 units tall gives 35
            // detail rows.
            this.maxDetailLines = this.printUnitSize.Height - 5;

		}


		/// <summary>
		/// Each call rebuilds the field layout from scratch, so the column visibility is identical
		/// on every page.
		/// </summary>
		public override void PrintPage(PrintPageEventArgsEx e)
		{

			// ページ印刷処理

			Prg025Form.SYUKEIREC lastRec = this.syukeiRecList[this.syukeiRecList.Count - 1];

            // Binds this page's Graphics before any PrintText or PrintLine call below.
            this.SetGraphics(e.Graphics);

			PrintFields pf = new PrintFields();

			// Columns are addressed by index from here on. The order 0–20 must stay in step with
			// the switch statements, the 10–17 range checks and indices 18–20 used for the frame.
			pf.AddField("H",  0.0, 0.0, 10.00, 1.0, 0.5, 0.0, 0.5, 0, "コード"		, true);
            pf.AddField("H",  0.0, 0.0, 25.00, 1.0, 0.5, 0.0, 0.5, 0, MyApplication.GetTorisakiKindName(this.tskkbn) +"名", true);
            pf.AddField("H", 0.0, 0.0, 14.00, 1.0, 0.3, 0.0, 0.3, 0, "前月残高"				, true);
            pf.AddField("H",  0.0, 0.0, 14.00, 1.0, 0.3, 0.0, 0.3, 0, MyApplication.GetKessaiKindName(this.tskkbn) +"額", true);
            pf.AddField("H",  0.0, 0.0, 13.00, 1.0, 0.3, 0.0, 0.3, 0, "調整額"									, true);
            pf.AddField("H",  0.0, 0.0, 14.00, 1.0, 0.3, 0.0, 0.3, 0, "繰越額"									, true);
            pf.AddField("H",  0.0, 0.0, 14.00, 1.0, 0.3, 0.0, 0.3, 0, MyApplication.GetHasseiKindName(this.tskkbn) +"額", true);
            // Returns, discounts and the net column (7–9) appear only when henpinDisp is set. When
            // it is off, column 6 shows the net figure instead.
            pf.AddField("H",  0.0, 0.0, 13.00, 1.0, 0.3, 0.0, 0.3, 0, "返品"									, this.henpinDisp);
            pf.AddField("H",  0.0, 0.0, 13.00, 1.0, 0.3, 0.0, 0.3, 0, "値引き"								, this.henpinDisp);
            pf.AddField("H",  0.0, 0.0, 14.00, 1.0, 0.3, 0.0, 0.3, 0, "純"+ MyApplication.GetHasseiKindName(this.tskkbn) +"額"	, this.henpinDisp);
            pf.AddField("H",  0.0, 0.0, 14.00, 1.0, 0.3, 0.0, 0.3, 0, "課税対象額"						, true);
            pf.AddField("H",  0.0, 0.0, 13.00, 1.0, 0.3, 0.0, 0.3, 0, "消費税額"							, true);
            pf.AddField("H",  0.0, 0.0, 14.00, 1.0, 0.3, 0.0, 0.3, 0, "課税対象額"						, true);
            pf.AddField("H",  0.0, 0.0, 13.00, 1.0, 0.3, 0.0, 0.3, 0, "消費税額"							, true);
            // Columns 14–17 start hidden and 12–13 start visible, but the loop below overwrites
            // all six from the last record. Only 10–11 stay unconditionally visible.
            pf.AddField("H",  0.0, 0.0, 14.00, 1.0, 0.3, 0.0, 0.3, 0, "課税対象額"						, false);
            pf.AddField("H",  0.0, 0.0, 13.00, 1.0, 0.3, 0.0, 0.3, 0, "消費税額"							, false);
            pf.AddField("H",  0.0, 0.0, 14.00, 1.0, 0.3, 0.0, 0.3, 0, "課税対象額"						, false);
            pf.AddField("H",  0.0, 0.0, 13.00, 1.0, 0.3, 0.0, 0.3, 0, "消費税額"							, false);
            pf.AddField("H", 0.0, 0.0, 13.00, 1.0, 0.3, 0.0, 0.3, 0, "非課税額", true);
            // The fuel-tax column appears only when the company setting kzbcod is non-empty.
            pf.AddField("H", 0.0, 0.0, 13.00, 1.0, 0.3, 0.0, 0.3, 0, "軽油税額", CompanySetting.kzbcod != string.Empty);
			pf.AddField("H",  0.0, 0.0, 14.00, 1.0, 0.3, 0.0, 0.3, 0, "当月残高"						, true);

			// Each pass sets one column of three pairs. i=0 covers the taxable column, i=1 the tax
			// column, for pairs starting at 12, 14 and 16.
			for (int i = 0; i < 2; i++)
			{

                // 課税対象額/消費税額 軽減課税 外税
                pf.FieldInfoes[12 + i].Visible = lastRec.kaztai2 != 0 || lastRec.szegak2 != 0;
                // 課税対象額/消費税額 通常課税 内税
                pf.FieldInfoes[14 + i].Visible = lastRec.uzeshn1 != 0 || lastRec.uzegak1 != 0;
                // 課税対象額/消費税額 軽減課税 内税
                pf.FieldInfoes[16 + i].Visible = lastRec.uzeshn2 != 0 || lastRec.uzeshn2 != 0;

			}

            // The non-taxable column shows only when the last record carries a non-zero hikazei.
            pf.FieldInfoes[18].Visible = lastRec.hikazei != 0;

            // Runs after every Visible flag is final, so the widths and rects read below follow
            // the chosen columns.
            pf.RecalcLayout();

            
			// Every full-width element (title, frame, row lines, shading) is drawn to this width.
			float tableWidth = pf.TotalWidth;

			this.PrintText(this.documentName, this.fontMG20, this.blackBrush, 0.0, 0.0, tableWidth, 2.0, this.centerTopAlign);

			// The closing-day category prints as two digits, so 5 shows as "05".
			string infoStr
				= $"期間:自{MyApplication.GetDateString(this.bgnday)}～至{MyApplication.GetDateString(this.endday)} 締日区分:{this.conditions.simkbn2[this.tskkbn]:00}";

			if (this.shosel)
			{

				// A sknhou value of 0 prints "全部". Otherwise it is a 1-based index into shonam, so
				// 3 reads shonam[2].
				infoStr += " 集金方法:" + ((this.conditions.sknhou[this.tskkbn] == 0) ? "全部" : CompanySetting.shonam[this.conditions.sknhou[this.tskkbn] - 1]);

			}

			this.PrintText(infoStr             
				, this.fontMG10, this.blackBrush, 0.5, 2.0, tableWidth, 1.0, this.leftMidAlign);


			// Drawn one unit short of the table width so the page number sits inside the right
			// edge on the info row.
			this.PrintText($"{MyApplication.PageNumString(e.CurrentPage)}", this.fontMG10, this.blackBrush, 0.0, 2.0, tableWidth - 1, 1.0, this.rightMidAlign);


			// Four tax-group labels, in the same order as the column pairs 10, 12, 14, 16. Rates
			// are taken at endday and scaled to whole percent, so a rate of 0.08 prints as "8".
			string[] szeStrings = new string[] {
                $"通常課税({MyApplication.GetSyohizeiRitu((byte)0,this.endday) * 100:0}%外税)"
				, $"軽減課税({MyApplication.GetSyohizeiRitu((byte)2,this.endday) * 100:0}%外税)"
                , $"通常課税({MyApplication.GetSyohizeiRitu((byte)0,this.endday) * 100:0}%内税)"
				, $"軽減課税({MyApplication.GetSyohizeiRitu((byte)2,this.endday) * 100:0}%内税)"
				};


			for (int c = 0; c < pf.FieldInfoes.Count; c++)
			{

				PrintFields.FIELDINFO fInfo = pf.FieldInfoes[c];

				if (fInfo.Visible)
				{

					RectangleF rect = fInfo.TextRect;

					// Header text is inset half a unit on each side and moved down to row 3, where
					// the header band begins.
					rect.X += 0.5f;					
					rect.Width -= 1f;
                    rect.Y += 3f;

					// Columns outside 10–17 take both header rows. The tax columns share their
					// first row with a group label.
					if (!(10 <= c && c <= 17))
					{

						rect.Height *= 2;

					}

					switch (c)
					{
					// Only the taxable column of each pair carries the label. (c - 10) / 2 maps
					// 10, 12, 14, 16 to labels 0–3.
					case 10:
					case 12:
					case 14:
					case 16:
                        // 課税対象額（外税)・（内税）タグ枠
                        RectangleF titleRect = rect;
                        // Widening by 13 units, the width of the tax-amount column, stretches the
                        // label across both columns of the pair.
                        titleRect.Width += 13f;
                        this.PrintText(szeStrings[(c - 10) / 2], this.fontMG10, this.blackBrush, titleRect, this.evenMidAlign);
                        break;
					}

					// Pushes the tax columns' own caption to the second header row, under the
					// group label.
					if (10 <= c && c <= 17)
					{

						rect.Y += 1;
					}

					this.PrintText(fInfo.Text, this.fontMG10, this.blackBrush, rect, this.evenMidAlign);

				}

			}

			#region '> 明細行設定情報

			// --- 明細行設定情報

			double detailTop	    = 5.0;		// 明細行上部


			for (int row = 0; row < this.maxDetailLines; row++)
			{

				// Rows are paged by fixed blocks. With 35 rows per page, page 2 row 0 reads record
				// 35.
				int recIdx = this.maxDetailLines * (e.CurrentPage - 1) + row;

				// The last page stops early when the list runs out, and detailTop then marks where
				// the frame ends.
				if (recIdx >= this.syukeiRecList.Count)
				{
					break;
				}

				Prg025Form.SYUKEIREC syukeiRec = this.syukeiRecList[recIdx];

				// Any non-zero recdid marks a subtotal or total row, which gets a hatched
				// background across the whole table.
				if (syukeiRec.recdid != 0)
				{

					// 金額行は網掛けにする
					this.PrintFillRect(0, detailTop, tableWidth, 1.0, MyApplication.PrintHatchingBrush);

				}


				#region '> 各項目印刷

				for (int col = 0; col < pf.FieldInfoes.Count; col++)
				{

					PrintFields.FIELDINFO fInfo = pf.FieldInfoes[col];

					if (fInfo.Visible)
					{

						RectangleF rect = fInfo.TextRect;
						rect.Y += (float) detailTop;


						switch(col)
						{

							case 0:		// コード

								// Codes print only on recdid 0 rows. Summary rows leave the code
								// cell blank.
								if (syukeiRec.recdid == 0)
								{

									this.PrintText(syukeiRec.tskcod, this.fontM10, this.blackBrush, rect, this.leftMidAlign);

								}

								break;


							case 1:		// 略称

								if (syukeiRec.recdid == 0)
								{

									this.PrintText(this.torisakiMst.GetShortName(this.tskkbn, syukeiRec.tskcod)
										, this.fontM10, this.blackBrush, rect, this.leftMidAlign);

								}
								else
								{

									string s = "";
									// Known summary kinds are 96 (group total named via kubunMst),
									// 97 and 98 (two occurrence-kind totals) and 99 (grand total).
									// Any other value prints an empty label.
									switch(syukeiRec.recdid)
									{
										case 96:
                                            s = $"{this.kubunMst.GetName(this.kubunID, syukeiRec.kbncod)}計";
                                            break;
										case 97:
											s = $"掛{MyApplication.GetHasseiKindName(this.tskkbn)}計";
											break;
										case 98:
											s = $"現金{MyApplication.GetHasseiKindName(this.tskkbn)}計";
											break;
										case 99:
											s = "※合　　　　　計※";
											break;
									}

									this.PrintText(s, this.fontM10, this.blackBrush, rect, this.evenMidAlign);

									if (this.szeUchiwakeDisp)
									{

										// For the grand total, invoice-level and period-level tax
										// are summed across both tax rates. They print one row
										// lower, starting at the name column and running 60 units
										// to the right, into the amount columns beside it.
										if (syukeiRec.recdid == 99)
										{

											float x = rect.X;
											float y = rect.Y + 1;

											this.PrintText("(伝票消費税", this.fontM10, this.blackBrush, new RectangleF(x, y, 14, 1), this.rightMidAlign);
											this.PrintText((syukeiRec.densze1 + syukeiRec.densze2).ToString("#,###,##0"), this.fontM10, this.blackBrush, new RectangleF(x + 15, y, 14, 1), this.rightMidAlign);
											this.PrintText(")", this.fontM10, this.blackBrush, new RectangleF(x + 29, y, 10, 1), this.leftMidAlign);

											this.PrintText("(期間消費税", this.fontM10, this.blackBrush, new RectangleF(x + 30, y, 14, 1), this.rightMidAlign);
											this.PrintText((syukeiRec.kknsze1 + syukeiRec.kknsze2).ToString("#,###,##0"), this.fontM10, this.blackBrush, new RectangleF(x + 45, y, 14, 1), this.rightMidAlign);
											this.PrintText(")", this.fontM10, this.blackBrush, new RectangleF(x + 59, y, 1, 1), this.leftMidAlign);

										}

									}

								}

								break;

							case 2:		// 前月残高

								this.PrintText(syukeiRec.zenzan.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								break;


							case 3:		// 決済 今回現金

								this.PrintText(syukeiRec.kessai.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								break;


							case 4:		// 調整額

								this.PrintText(syukeiRec.chosei.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								break;


							case 5:		// 繰越

								this.PrintText(syukeiRec.krikos.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								break;


							case 6:		// 発生額/売上額

								// With henpinDisp off, columns 7–9 are hidden, so this cell shows
								// syohin, the same value column 9 would hold.
								if (this.henpinDisp)
                                {

									this.PrintText(syukeiRec.plsgak.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								}
								else
                                {

									this.PrintText(syukeiRec.syohin.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								}

								break;


							case 7:		// 返品

								this.PrintText(syukeiRec.henpin.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								break;


							case 8:		// 値引き

								this.PrintText(syukeiRec.nebiki.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								break;


							case 9:		// 純発生額

								this.PrintText(syukeiRec.syohin.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								break;


							case 10:	// 通常課税 外税 課税対象額
								
								this.PrintText(syukeiRec.kaztai1.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								// On the grand-total row, the outer-tax pair prints a second line
								// below: "(合計" here and the taxable-plus-tax sum in the next
								// column.
								if (syukeiRec.recdid == 99)
								{

									rect.Y += 1;

									this.PrintText("(合計", this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								}

								break;


							case 11:	// 通常課税 外税 消費税額

								this.PrintText(syukeiRec.szegak1.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								if (syukeiRec.recdid == 99)
								{

									// Moving X left by one while widening by one keeps the right
									// edge fixed and gives the longer sum more room. The closing
									// bracket then sits just past that edge.
									rect.X -= 1;
									rect.Width += 1;
									rect.Y += 1;

									this.PrintText((syukeiRec.kaztai1 + syukeiRec.szegak1).ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);									
									this.PrintText(")", this.fontM10, this.blackBrush, new RectangleF(rect.Right, rect.Top, 1, 1), this.leftMidAlign);

								}

								break;


							case 12:	// 軽減課税 外税 課税対象額

								this.PrintText(syukeiRec.kaztai2.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								if (syukeiRec.recdid == 99)
								{

									rect.Y += 1;

									this.PrintText("(合計", this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								}

								break;


							case 13:	// 軽減課税 外税 消費税額

								this.PrintText(syukeiRec.szegak2.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								if (syukeiRec.recdid == 99)
								{

									rect.X -= 1;
									rect.Width += 1;
									rect.Y += 1;

									this.PrintText((syukeiRec.kaztai2 + syukeiRec.szegak2).ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);
									this.PrintText(")", this.fontM10, this.blackBrush, new RectangleF(rect.Right, rect.Top, 1, 1), this.leftMidAlign);

								}

								break;


							case 14:	// 通常課税 内税 課税対象額

								// Inner-tax amounts include tax, so the taxable base is the
								// inclusive amount minus the tax. For example, uzeshn1 1100 and
								// uzegak1 100 print 1000.
								this.PrintText((syukeiRec.uzeshn1 - syukeiRec.uzegak1).ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								if (syukeiRec.recdid == 99)
								{

									rect.Y += 1;

									this.PrintText("(合計", this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								}

								break;


							case 15:	// 通常課税 内税 消費税額

								this.PrintText(syukeiRec.uzegak1.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								if (syukeiRec.recdid == 99)
								{

									rect.X -= 1;
									rect.Width += 1;
									rect.Y += 1;

									// For inner tax, the total is the tax-inclusive amount itself,
									// since it already holds the tax.
									this.PrintText(syukeiRec.uzeshn1.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);
									this.PrintText(")", this.fontM10, this.blackBrush, new RectangleF(rect.Right, rect.Top, 1, 1), this.leftMidAlign);

								}

								break;


							case 16:	// 軽減課税 内税 課税対象額

								this.PrintText((syukeiRec.uzeshn2 - syukeiRec.uzegak2).ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								if (syukeiRec.recdid == 99)
								{

									rect.Y += 1;

									this.PrintText("(合計", this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								}

								break;


							case 17:	// 軽減課税 内税 消費税額

								this.PrintText(syukeiRec.uzegak2.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);

								if (syukeiRec.recdid == 99)
								{

									rect.X -= 1;
									rect.Width += 1;
									rect.Y += 1;

									this.PrintText(syukeiRec.uzeshn2.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);
									this.PrintText(")", this.fontM10, this.blackBrush, new RectangleF(rect.Right, rect.Top, 1, 1), this.leftMidAlign);

								}

								break;

                            case 18:	// 非課税額
                                this.PrintText(syukeiRec.hikazei.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);
                                break;

                            case 19:	// 軽油税額
                                this.PrintText(syukeiRec.kzegak.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);
                                break;

                            case 20:	// 当月残高
                                this.PrintText(syukeiRec.touzan.ToString("#,###,##0"), this.fontM10, this.blackBrush, rect, this.rightMidAlign);
                                break;

						}

					}

				}

				#endregion

				// Each record advances exactly one row. The grand-total second lines print into
				// the following row's space rather than taking a row of their own.
				detailTop += 1.0;

			}

			#endregion
            
            
            #region '> 縦線情報

            float hasseiLeftX;			// 発生額/売上額欄は金額１/金額２欄とは線が異なる

			// --- 課税対象額欄の左側座標を取得する
			hasseiLeftX		= pf.FieldInfoes[10].FrameRect.X;


			float fLeftX;		// フレームの左側座標

			#region '> フレームの左側座標を取得する

			// The rule ends at whichever of columns 18, 19, 20 is the first one visible. Column 20
			// is always visible, so the last branch always has a target.
			if (pf.FieldInfoes[18].Visible)
			{
				fLeftX = pf.FieldInfoes[18].FrameRect.X;
			}
			else if (pf.FieldInfoes[19].Visible)
			{
				fLeftX = pf.FieldInfoes[19].FrameRect.X;
			}
			else
			{
				fLeftX = pf.FieldInfoes[20].FrameRect.X;
			}

			#endregion 

			// The outer frame runs from the header top at row 3 to the bottom of the last printed
			// row.
			this.PrintRect(0, 3.0, tableWidth, detailTop - 3.0, this.boldPen);
			// This short line at row 4 separates the tax-group labels from the column captions
			// beneath them.
			this.PrintLine(hasseiLeftX, 4.0, fLeftX - hasseiLeftX, 0.0, this.thinPen);
              
			// Bold rule under the two header rows, at the top of the detail area.
			this.PrintLine(0.0, 5.0, tableWidth, 0.0, this.boldPen);

			#region '> 明細行の横線を表示
			// --- 明細行の横線を表示
			for (int y = 6; y < detailTop; y++)
			{

				// Row separators start at 6 because row 5's top edge is the bold rule above. The
				// loop stops before detailTop, where the frame's bottom edge lies.
				this.PrintLine(0.0, y, tableWidth, 0.0, this.thinPen);

			}

			#endregion 

			#region '> 各項目の縦線表示

			// Starts at column 1, leaving the table's left edge to the frame rectangle.
			for (int i = 1; i < pf.FieldInfoes.Count; i++)
			{

				PrintFields.FIELDINFO fInfo = pf.FieldInfoes[i];

				if (fInfo.Visible)
				{

					// Columns 11, 13, 15 and 17 are the second column of a tax pair. Their
					// dividers start at row 4 so the group label above stays unbroken across the
					// pair.
					if (10 < i && i < 18 && i % 2 == 1)	// 課税対象額 / 消費税額の項目
					{
						this.PrintLine(fInfo.FrameRect.X, 4.0, 0.0, detailTop - 4.0, this.thinPen);
					}
					else
					{
						this.PrintLine(fInfo.FrameRect.X, 3.0, 0.0, detailTop - 3.0, this.thinPen);
					}
				}
			}

            #endregion

            #endregion

            // Pages continue while earlier pages have not covered the list. With 35 rows and 70
            // records, page 2 gives 70 < 70, which is false, so printing ends.
            e.HasMorePages = this.maxDetailLines * e.CurrentPage < this.syukeiRecList.Count;

		}


		/// <summary>
		/// Nothing is released here. The fields and printDocument remain for the next Print call.
		/// </summary>
		public override void EndPrint(PrintEventArgs e)
		{
			// 印刷が終了すると呼び出される
		}



		#endregion

	}

}
