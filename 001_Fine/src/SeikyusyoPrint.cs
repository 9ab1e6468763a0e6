/*
 * Prints either invoices or customer ledgers, chosen by reportKind, for one customer (Print) or
 * for a filtered range of customers (PrintBatch). Both entry points load a form, copy its settings
 * into fields, show the print dialog and call printDocument.Print. From then on the drawing engine
 * pulls data through events: DetailCountNeeded picks the current sub-document and, in batch mode,
 * aggregates the next printable customer into hanbaiMeisai. The three ValuesNeeded handlers then
 * read that same sub-document through the shared subdocIndex. ConditionPaneAnnai edits the two
 * guidance lines that SetAnnai later prints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;
using MapleReport;

namespace Fine {
	class SeikyusyoPrint {
		private const int formKind = 6;	// 請求書様式

		private byte tskkbn;
		private int reportKind;			// 0:請求書帳票/1:得意先元帳
		private string title;
		private bool batch;

		private PrintDocumentEx printDocument = new PrintDocumentEx();
		private ReportForm reportForm = new ReportForm();
		private ReportFormDrawing reportFormDrawing = new ReportFormDrawing();
		/// <summary>
		/// Only PrintBatch fills this list. torisakiIndex -1 means no customer of the list has been
		/// aggregated yet in the current print run.
		/// </summary>
		private List<TORISAKIREC> torisakiRecList = new List<TORISAKIREC>();
		private int torisakiIndex = -1;

		/// <summary>
		/// Holds the aggregation for the customer being printed. In batch mode DetailCountNeeded
		/// overwrites it each time it moves to the next customer.
		/// </summary>
		private HanbaiMeisai hanbaiMeisai = new HanbaiMeisai();
		private TorisakiMst torisakiMst = new TorisakiMst();
		private HanbaiDat hanbaiDat = new HanbaiDat();

		// 設定
		private DateTime bgnday;
		private DateTime endday;
		private int meisaiOrder;
		private bool sitenNewPage;
		private bool bunruiNewPage;
		private bool[] printSel;
		private bool printGenkin;
		private bool printBumonTotal;

		// 印刷/プレビュー
		private ReportFormSetting reportFormSetting;
		private int startPieceIndex;
		/// <summary>
		/// Incremented once per sub-document header fill and passed to SetCurPage for each piece.
		/// </summary>
		private int serialNo;

		/// <summary>
		/// Drawing-engine sub-document index at which the current batch customer began, used to
		/// turn global indexes into indexes within hanbaiMeisai.SubdocRecList.
		/// </summary>
		private int startSubdocIndex;
		private int subdocIndex;

		public SeikyusyoPrint(byte tskkbn, int reportKind) {
			this.tskkbn = tskkbn;
			this.reportKind = reportKind;

			title = reportKind == 0 ? "請求書" : MyApplication.GetTorisakiKindName(tskkbn) + "元帳";

			// reportFormSetting wraps the same reportForm instance, so its settings reflect
			// whichever form file is loaded later.
			reportFormDrawing.SetForm(reportForm);
			reportFormSetting = new ReportFormSetting(reportForm);

			// The handlers are wired once here, so Print and PrintBatch share the same
			// event-driven drawing path.
			printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(printDocument_BeginPrint);
			printDocument.PrintPage += new PrintDocumentEx.PrintPageEventHandlerEx(this.printDocument_PrintPage);
			reportFormDrawing.DetailCountNeeded += new ReportFormDrawing.DetailCountNeededEventHandler(reportFormDrawing_DetailCountNeeded);
			reportFormDrawing.SubdocValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_SubdocValuesNeeded);
			reportFormDrawing.PieceValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_PieceValuesNeeded);
			reportFormDrawing.DetailValuesNeeded += new ReportFormDrawing.ValuesNeededEventHandler(reportFormDrawing_DetailValuesNeeded);
		}

		// 印刷
		public void Print(string tskcod, DateTime bgnday, DateTime endday) {
			batch = false;
			this.bgnday = bgnday;
			this.endday = endday;

			TORISAKIREC torisakiRec = new TORISAKIREC();
			// An unknown customer code shows an error and nothing is printed.
			if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod)) {
				ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "は登録されていません");
				return;
			}
			// Invoices take the form assigned to this customer's record. Ledgers use the
			// company-wide form for this customer kind.
			string documentName = reportKind == 0 ? MyApplication.GetReportFormName(1, torisakiRec) : CompanySetting.motfrm[tskkbn];

			try {
				reportForm.LoadRegacyForm(MyApplication.GetFormFileFullName(documentName, true));
			} catch (Exception ex) {
				ApplicationMessage.ShowErrorMessage(ex.Message);
				return;
			}
			reportForm.ImageFolder = MyApplication.GetFormFileFolder(documentName, true);

			// 集計
			meisaiOrder = reportFormSetting.MeisaiOrder;
			sitenNewPage = reportFormSetting.SitenNewPage;
			bunruiNewPage = reportFormSetting.BunruiNewPage;
			printSel = reportFormSetting.PrintSel;
			printGenkin = reportFormSetting.PrintGenkin;
			printBumonTotal = reportFormSetting.PrintBumonTotal;
			if (!hanbaiMeisai.Syukei(title, bgnday, endday, tskkbn, tskcod, meisaiOrder, sitenNewPage, bunruiNewPage
					, printSel, printGenkin, printBumonTotal, true)) {
				return;
			}
			// With no sub-documents there is nothing to print, so the method returns without a
			// message.
			if (hanbaiMeisai.SubdocRecList.Count == 0) {
				return;
			}

			printDocument.DocumentName = documentName;
			PrintDialogEx printDialog = new PrintDialogEx(
					printDocument, printDocument.DocumentName, System.Drawing.Printing.PaperKind.A4, true, null);
			if (reportForm.AllowStartPiece) {
				printDialog.AllowStartPiece = true;
				printDialog.MaximumTopPiece = reportForm.VerticalPieceCount;
				printDialog.MaximumLeftPiece = reportForm.HorizontalPieceCount;
			}
			if (printDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
				return;
			}
			// Without start-piece support, printing begins at piece 0. Otherwise the dialog's
			// chosen start piece is converted to an index for BeginPrint.
			startPieceIndex = reportForm.AllowStartPiece ? reportForm.GetStartPieceIndex(printDialog.StartPiece) : 0;
			// Copied after the dialog closes so that any margins changed there are used.
			reportForm.Margins = printDocument.DefaultPageSettings.Margins;

			printDocument.Print();
		}

		// 一括印刷
		public void PrintBatch(DateTime bgnday, DateTime endday) {
			batch = true;
			this.bgnday = bgnday;
			this.endday = endday;

			string documentName;
			if (reportKind == 0) {
				PrintFormSelectDialog dialog = new PrintFormSelectDialog(formKind);
				if (dialog.ShowDialog() != DialogResult.OK) {
					return;
				}
				// The form name is read from the shared conditions after the selection dialog
				// returns OK.
				documentName = MyApplication.Conditions.formName[6];
			} else {
				documentName = CompanySetting.motfrm[tskkbn];
			}

			try {
				reportForm.LoadRegacyForm(MyApplication.GetFormFileFullName(documentName, true));
			} catch (Exception ex) {
				ApplicationMessage.ShowErrorMessage(ex.Message);
				return;
			}
			reportForm.ImageFolder = MyApplication.GetFormFileFolder(documentName, true);

			// 集計
			meisaiOrder = reportFormSetting.MeisaiOrder;
			sitenNewPage = reportFormSetting.SitenNewPage;
			bunruiNewPage = reportFormSetting.BunruiNewPage;
			printSel = reportFormSetting.PrintSel;
			printGenkin = reportFormSetting.PrintGenkin;
			printBumonTotal = reportFormSetting.PrintBumonTotal;

			printDocument.DocumentName = documentName;

			ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
			// The customer range pane is always added. The guidance-text pane is added only for
			// invoices.
			conditionWnd.AddPane(new ConditionPaneTorisaki(tskkbn, 0, reportKind == 0 ? 1 : 2));
			if (reportKind == 0) {
				conditionWnd.AddPane(new ConditionPaneAnnai());
			}
			PrintDialogEx printDialog = new PrintDialogEx(
					printDocument, printDocument.DocumentName, System.Drawing.Printing.PaperKind.A4, false, conditionWnd);
			if (reportForm.AllowStartPiece) {
				printDialog.AllowStartPiece = true;
				printDialog.MaximumTopPiece = reportForm.VerticalPieceCount;
				printDialog.MaximumLeftPiece = reportForm.HorizontalPieceCount;
			}
			if (printDialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			// Saved before the query is built, because the query reads its bounds from
			// MyApplication.Conditions.
			conditionWnd.SaveConditions();

			torisakiRecList.Clear();
			{
				Conditions cond = MyApplication.Conditions;
				string condition = string.Format("select * from torisaki where tskkbn = {0}", tskkbn);
				// An empty bound adds no filter. A null bound still passes this test and is
				// written as ''. Single quotes are doubled so the code can sit inside the SQL
				// literal.
				if (cond.bgntsk[tskkbn] != string.Empty) {
					condition += string.Format(" and tskcod >= '{0}'", (cond.bgntsk[tskkbn] ?? string.Empty).Replace("'", "''"));
				}
				if (cond.endtsk[tskkbn] != string.Empty) {
					condition += string.Format(" and tskcod <= '{0}'", (cond.endtsk[tskkbn] ?? string.Empty).Replace("'", "''"));
				}
				// Invoices are always filtered by simkbn. Ledgers are filtered by simkbn2 only
				// when it is nonzero.
				if (reportKind == 0 || cond.simkbn2[tskkbn] != 0) {
					condition += string.Format(" and simkbn = {0}", (reportKind == 0 ? cond.simkbn[tskkbn] : cond.simkbn2[tskkbn]));
				}
				condition += " order by tskcod";
				torisakiMst.OpenSqlDataReader(condition);

				TORISAKIREC torisakiRec = new TORISAKIREC();
				while (torisakiMst.ReadSqlDataReader(torisakiRec)) {
					// For invoices, a customer is kept only if its own form matches the selected
					// one, unless formIgnore[6] is set.
					if (reportKind != 0 || cond.formIgnore[6] || MyApplication.GetReportFormName(1, torisakiRec) == MyApplication.Conditions.formName[6]) {
						// The reader refills the same torisakiRec on every row, so each kept
						// record has to be cloned.
						torisakiRecList.Add(torisakiRec.Clone() as TORISAKIREC);
					}
				}
				torisakiMst.CloseSqlDataReader();
			}
			if (torisakiRecList.Count == 0) {
				return;
			}

			startPieceIndex = reportForm.AllowStartPiece ? reportForm.GetStartPieceIndex(printDialog.StartPiece) : 0;
			reportForm.Margins = printDocument.DefaultPageSettings.Margins;

			printDocument.Print();
		}

		private void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
			// Resetting here makes each run, for example a preview followed by a print, start
			// again from the first customer.
			torisakiIndex = -1;

			reportForm.Preview = e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview;

			// If the drawing engine refuses to start, the print job is cancelled.
			e.Cancel = !reportFormDrawing.BeginPrint(startPieceIndex);
		}

		private void printDocument_PrintPage(object sender, PrintPageEventArgsEx e) {
			e.HasMorePages = reportFormDrawing.PrintPage(e.Graphics, e.CurrentPage);
		}

		/// <summary>
		/// Raised at the start of each sub-document. Setting Cancel ends the document.
		/// </summary>
		private void reportFormDrawing_DetailCountNeeded(object sender, DetailCountNeededEventArgs e) {
			if (!batch) {
				subdocIndex = e.SubdocIndex;
				if (subdocIndex >= hanbaiMeisai.SubdocRecList.Count) {
					e.Cancel = true;
					return;
				}
			} else {
				// Example: customer A has two sub-documents at global indexes 0 and 1, and
				// customer B starts at 2. Then startSubdocIndex is 2 and global 3 maps to local 1.
				subdocIndex = e.SubdocIndex - startSubdocIndex;
				// On the first call, or once the current customer's sub-documents are used up,
				// customers are advanced until one yields sub-documents and passes the company
				// print condition. Running out of customers, or an aggregation failure, cancels
				// the rest of the document.
				if (torisakiIndex == -1 || subdocIndex >= hanbaiMeisai.SubdocRecList.Count) {
					while (true) {
						torisakiIndex++;
						if (torisakiIndex >= torisakiRecList.Count || !hanbaiMeisai.Syukei(title, bgnday, endday, tskkbn, torisakiRecList[torisakiIndex].tskcod
								, meisaiOrder, sitenNewPage, bunruiNewPage, printSel, printGenkin, printBumonTotal, false)) {
							e.Cancel = true;
							return;
						}
						if (hanbaiMeisai.SubdocRecList.Count > 0) {
							if (reportKind == 0) {
								if (hanbaiMeisai.IsPrint(CompanySetting.seicnd)) {
									break;
								}
							} else {
								if (hanbaiMeisai.IsPrint(CompanySetting.motcnd[tskkbn])) {
									break;
								}
							}
						}
					}
					startSubdocIndex = e.SubdocIndex;
					subdocIndex = 0;
				}
			}

			e.DetailCount = hanbaiMeisai.SubdocRecList[subdocIndex].MeisaiRecList.Count;
		}

		/// <summary>
		/// Fills the header and total fields for the current sub-document. Branch and category
		/// codes are set only when the form breaks pages on them.
		/// </summary>
		private void reportFormDrawing_SubdocValuesNeeded(object sender, ValuesNeededEventArgs e) {
			reportFormSetting.SetTotalPage(e, e.PieceIndex, e.DetailIndex);
			reportFormSetting.SetSystem(e);
			reportFormSetting.SetTorisaki(e, tskkbn, hanbaiMeisai.tskcod);
			if (reportFormSetting.SitenNewPage) {
				reportFormSetting.SetSiten(e, tskkbn, hanbaiMeisai.tskcod, hanbaiMeisai.SubdocRecList[subdocIndex].stncod);
			}
			if (reportFormSetting.BunruiNewPage) {
				e.SetValue2("分類コード", hanbaiMeisai.SubdocRecList[subdocIndex].buncod);
			}
			reportFormSetting.SetTorisakiSum(e, hanbaiMeisai.SubdocRecList[subdocIndex].TorisakiSum);
			if (reportFormSetting.PrintBumonTotal) {
				reportFormSetting.SetSyohinBumonGoukei(e, hanbaiMeisai.BumonTotal);
			}
			reportFormSetting.SetAnnai(e, MyApplication.Conditions.annai);
			++serialNo;
		}

		private void reportFormDrawing_PieceValuesNeeded(object sender, ValuesNeededEventArgs e) {
			List<HanbaiMeisai.MEISAIREC> meisaiRecList = hanbaiMeisai.SubdocRecList[subdocIndex].MeisaiRecList;
			// The first piece starts from the previous balance, zenzan. A later piece starts from
			// the balance of the detail just before it. Example: DetailIndex 10 reads
			// meisaiRecList[9].zandak.
			int maezan = e.PieceIndex > 0 ? meisaiRecList[(e.DetailIndex < meisaiRecList.Count ? e.DetailIndex : meisaiRecList.Count) - 1].zandak : hanbaiMeisai.SubdocRecList[subdocIndex].TorisakiSum.zenzan;
			// A later piece that starts beyond the last detail carries the closing balance of the
			// final detail.
			if (e.PieceIndex > 0 && e.DetailIndex >= meisaiRecList.Count) {
				maezan = meisaiRecList[meisaiRecList.Count - 1].zandak;
			}

			// Totals cover the e.DetailPosition details beginning at DetailIndex, and the loop
			// stops early at the end of the list.
			int kehon = 0;
			int syohin = 0;
			int syozei = 0;
			int genkin = 0;
			int hanyo1 = 0;
			int hanyo2 = 0;

			int[] bumonkei = new int[4] { 0, 0, 0, 0 };
			for (int i = 0; i < e.DetailPosition; ++i) {
				if (e.DetailIndex + i >= meisaiRecList.Count) {
					break;
				}
				HANBAIREC hanbaiRec = meisaiRecList[e.DetailIndex + i].hanbaiRec;
				if (hanbaiRec.trdkbn == 2) {
					if (hanbaiRec.meikbn < 10) {
						kehon += hanbaiRec.kingak;
					}
					if (hanbaiRec.meikbn == 21) {
						syohin += hanbaiRec.kingak;
						if (reportForm.VerticalDetailCount > 0) {
							// Splits product amounts into up to four columns. Example: with
							// VerticalDetailCount 8, detail i=10 falls in column 1, and columns
							// from 4 on are dropped.
							int n = i / reportForm.VerticalDetailCount;
							if (n < 4) {
								bumonkei[n] += hanbaiRec.kingak;
							}
						}
					}
				}
				if (hanbaiRec.trdkbn == 0 && hanbaiRec.meikbn == 23) {
					syozei += hanbaiRec.kingak;
				}
				if (hanbaiRec.trdkbn == 4) {
					genkin += hanbaiRec.kingak;
				}
				if (hanbaiRec.trdkbn == 3) {
					if (hanbaiRec.meikbn == 20) {
						hanyo1 += hanbaiRec.kingak;
					}
					if (hanbaiRec.meikbn == 22) {
						hanyo2 += hanbaiRec.kingak;
					}
				}
			}
			// Tax overrides product, and product overrides the kind-2 sum; cash is added
			// afterwards. Example: syohin 800, syozei 0, genkin 200 gives 1000. hanyo2 likewise
			// replaces hanyo1 when nonzero.
			if (syohin != 0) {
				kehon = syohin;
			}
			if (syozei != 0) {
				kehon = syozei;
			}
			kehon += genkin;
			if (hanyo2 != 0) {
				hanyo1 = hanyo2;
			}

			// Page and copy numbers are passed 1-based.
			reportFormSetting.SetCurPage(e, e.PieceIndex + 1, e.CopyIndex + 1, maezan, kehon, hanyo1, bumonkei, serialNo);
		}

		private void reportFormDrawing_DetailValuesNeeded(object sender, ValuesNeededEventArgs e) {
			List<HanbaiMeisai.MEISAIREC> meisaiRecList = hanbaiMeisai.SubdocRecList[subdocIndex].MeisaiRecList;
			HANBAIREC hanbaiRec = meisaiRecList[e.DetailIndex].hanbaiRec;

			reportFormSetting.SetCurLine(e, e.DetailIndex + 1, e.DetailPosition + 1);
			// Both flags are set on the record before SetMeisai so it can read them. The bottom
			// flag is set on the last row of a column or at the end of the list; with
			// VerticalDetailCount 20 that is position 19.
			meisaiRecList[e.DetailIndex].pageTop = e.DetailPosition == 0;
			meisaiRecList[e.DetailIndex].pageBottom = e.DetailPosition == reportForm.VerticalDetailCount - 1 || meisaiRecList[e.DetailIndex].listBottom;
			reportFormSetting.SetDenpyoHeader(e, hanbaiRec);
			// Branch details appear per line only when pages are not already split by branch or
			// category.
			if (!sitenNewPage && !bunruiNewPage) {
				reportFormSetting.SetSiten(e, tskkbn, hanbaiRec.tskcod, hanbaiRec.stncod);
			}
			reportFormSetting.SetHassosaki(e, tskkbn, hanbaiRec.tskcod, hanbaiRec.hskcod);
			reportFormSetting.SetMeisai(e, meisaiRecList[e.DetailIndex]);
		}
	}

	/// <summary>
	/// Lets the user edit the two guidance lines kept in Conditions.annai[0] and [1], which the
	/// invoice header prints through SetAnnai.
	/// </summary>
	public class ConditionPaneAnnai : ConditionPane {
		System.ComponentModel.IContainer components = null;
		private ThreeDLabel kikanLabel;
		private System.Windows.Forms.TextBox annaiTextBox1;
		private System.Windows.Forms.TextBox annaiTextBox2;

		public ConditionPaneAnnai() {
			InitializeComponent();
		}

		// CurrentConditionsを表示する
		protected override void SetValues() {
			annaiTextBox1.Text = MyApplication.Conditions.annai[0];
			annaiTextBox2.Text = MyApplication.Conditions.annai[1];
		}

		// CurrentConditionsに保存する
		public override void SaveValues() {
			// Trailing spaces are trimmed so padding typed into the boxes is not stored or
			// printed.
			MyApplication.Conditions.annai[0] = annaiTextBox1.Text.TrimEnd();
			MyApplication.Conditions.annai[1] = annaiTextBox2.Text.TrimEnd();
		}

		/// <summary>
		/// Disposes designer components first, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Method required for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.kikanLabel = new FenviVan.ThreeDLabel();
			this.annaiTextBox1 = new System.Windows.Forms.TextBox();
			this.annaiTextBox2 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// kikanLabel
			// 
			this.kikanLabel.Alignment = System.Drawing.StringAlignment.Center;
			this.kikanLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.kikanLabel.EvenAlignment = true;
			this.kikanLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.kikanLabel.FrameStyle = FenviVan.DrawFrameStyle.NoFrame;
			this.kikanLabel.LineAlignment = System.Drawing.StringAlignment.Center;
			this.kikanLabel.Location = new System.Drawing.Point(0, 0);
			this.kikanLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.kikanLabel.Name = "kikanLabel";
			this.kikanLabel.Size = new System.Drawing.Size(134, 46);
			this.kikanLabel.TabIndex = 0;
			this.kikanLabel.TabStop = false;
			this.kikanLabel.Text = "請求書/案内文";
			// 
			// annaiTextBox1
			// 
			this.annaiTextBox1.Location = new System.Drawing.Point(134, 0);
			this.annaiTextBox1.Name = "annaiTextBox1";
			this.annaiTextBox1.Size = new System.Drawing.Size(423, 22);
			this.annaiTextBox1.TabIndex = 1;
			// 
			// annaiTextBox2
			// 
			this.annaiTextBox2.Location = new System.Drawing.Point(134, 23);
			this.annaiTextBox2.Name = "annaiTextBox2";
			this.annaiTextBox2.Size = new System.Drawing.Size(423, 22);
			this.annaiTextBox2.TabIndex = 2;
			// 
			// ConditionPaneAnnai
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.annaiTextBox2);
			this.Controls.Add(this.annaiTextBox1);
			this.Controls.Add(this.kikanLabel);
			this.Name = "ConditionPaneAnnai";
			this.Size = new System.Drawing.Size(557, 46);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
