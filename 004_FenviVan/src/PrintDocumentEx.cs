/*
 * A PrintDocument that can show a maximised preview first, number pages, honour a page range, and
 * route print callbacks to a Report or to its own events. Print(report) stores the report for the
 * On* overrides. BeginPrint, PrintPage and EndPrint each go to the report if one is set, else to
 * the matching event, else to the base handler. Under Mono, landscape pages are passed as portrait
 * paper with swapped sides. A PostScript file printed to a .pdf name is converted with ps2pdf.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace FenviVan
{
	/// <summary>
	/// PrintDocumentの機能を拡張しています
	/// </summary>
	public class PrintDocumentEx : PrintDocument
	{
		private bool preview;
		/// <summary>
		/// Page number handed to the next PrintPage handler; reset in OnBeginPrint.
		/// </summary>
		private int currentPage = 1;
		private Report report = null;
		/// <summary>
		/// The original landscape settings, kept while a turned copy is in use; OnEndPrint puts
		/// them back.
		/// </summary>
		private PageSettings landscapePageSettings = null;

		//PrintPage・BeginPrint・EndPrint イベント
		public delegate void PrintPageEventHandlerEx(object sender, PrintPageEventArgsEx e);
		public event PrintPageEventHandlerEx PrintPage = null;
		public new event PrintEventHandler BeginPrint = null;
		public new event PrintEventHandler EndPrint = null;

		/// <summary>
		/// プレビュー表示するかどうか
		/// </summary>
		public bool Preview
		{
			get { return preview; }
			set { preview = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrintDocumentEx()
		{
		}

		/// <summary>
		/// 印刷を行います。プレビュー指定時はプレビューウィンドウの後
		/// 印刷を行います
		/// </summary>
		public new void Print()
		{
			Print(null);
		}

		/// <summary>
		/// ReportWriterで設定されたReportでPrintを行います
		/// </summary>
		/// <param name="report">Report</param>
		public void Print(Report report)
		{
			try
			{
				this.report = report;

				if (report != null)
				{
					PrintEventArgs printEventArgs = new PrintEventArgs();
					report.PreparePrint(printEventArgs);
					// PreparePrint can set Cancel, and then nothing is previewed or printed.
					if (printEventArgs.Cancel) return;
				}

				if (preview)
				{
					PrintPreviewDialog dialog = new PrintPreviewDialog();
					// The preview dialog prints this document through the same overrides; the PDF
					// conversion below runs only on the direct print path.
					dialog.Document = this;

					// 最大化して表示
					dialog.WindowState = FormWindowState.Maximized;
					dialog.ShowDialog();
				}
				else
				{
					base.Print();
					// Mono は PrintToFile で PostScript を書くので、*.pdf はホストの ps2pdf で PDF にします
					string file = PrinterSettings.PrintFileName;
					// A file starting with "%!" is PostScript, so a file already in PDF is left
					// alone; the converter's exit is awaited before the .ps copy is deleted.
					if (PrinterSettings.PrintToFile && file.EndsWith(".pdf") && File.ReadAllText(file).StartsWith("%!"))
					{
						File.Move(file, file + ".ps");
						Process.Start("ps2pdf", "\"" + file + ".ps\" \"" + file + "\"").WaitForExit();
						File.Delete(file + ".ps");
					}
				}
			}
			catch (System.Exception ex)
			{
				// Any exception thrown within this method is shown as an error box and not
				// rethrown.
				ApplicationMessage.ShowErrorMessage(ex.Message);
			}
		}

		protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
		{
			base.OnQueryPageSettings(e);
			// Mono は Landscape を見ずに縦の用紙でページを作るので、横向きは幅と高さを入れ替えた用紙にします
			if (e.PageSettings.Landscape && System.Type.GetType("Mono.Runtime") != null)
				TurnPaper(e.PageSettings);
		}

		// 横向きを、幅と高さを入れ替えた縦の用紙にします
		private static void TurnPaper(PageSettings pageSettings)
		{
			PaperSize paperSize = pageSettings.PaperSize;
			pageSettings.PaperSize = new PaperSize(paperSize.PaperName, paperSize.Height, paperSize.Width);
			pageSettings.Landscape = false;
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			// Mono は印刷の始めの用紙設定が横向きなら CUPS に landscape を付け、横の用紙で書いた 2 ページ目からを
			// さらに回すので、印刷の間は幅と高さを入れ替えた縦の用紙を渡し、終わりに戻します
			if (DefaultPageSettings.Landscape && !PrintController.IsPreview && System.Type.GetType("Mono.Runtime") != null)
			{
				landscapePageSettings = DefaultPageSettings;
				DefaultPageSettings = (PageSettings)landscapePageSettings.Clone();
				TurnPaper(DefaultPageSettings);
			}
			// Numbering follows the chosen range, e.g. a range of 3 to 5 starts at 3; earlier
			// pages are not skipped for the handler, which must draw the page it is given.
			if (PrinterSettings.PrintRange == PrintRange.SomePages)
				currentPage = PrinterSettings.FromPage;
			else
				currentPage = 1;

			if (report != null)
				report.BeginPrint(e);
			else if (BeginPrint != null)
				BeginPrint(this, e);
			else
				base.OnBeginPrint(e);
		}

		protected override void OnEndPrint(PrintEventArgs e)
		{
			if (landscapePageSettings != null)
			{
				DefaultPageSettings = landscapePageSettings;
				landscapePageSettings = null;
			}
			if (report != null)
				report.EndPrint(e);
			else if (EndPrint != null)
				EndPrint(this, e);
			else
				base.OnEndPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			if (report != null || PrintPage != null)
			{
				PrintPageEventArgsEx printPageEventArgsEx = new PrintPageEventArgsEx();
				printPageEventArgsEx.Cancel        = e.Cancel;
				printPageEventArgsEx.Graphics      = e.Graphics;
				// With a page range, pages continue by default up to ToPage; otherwise the handler
				// must set HasMorePages to get another page.
				printPageEventArgsEx.HasMorePages  = (PrinterSettings.PrintRange == PrintRange.SomePages);
				printPageEventArgsEx.MarginBounds  = e.MarginBounds;
				printPageEventArgsEx.PageBounds    = e.PageBounds;
				printPageEventArgsEx.PageSettings  = e.PageSettings;
				printPageEventArgsEx.CurrentPage   = currentPage++;
				printPageEventArgsEx.Preview       = preview;

				if (report != null)
					report.PrintPage(printPageEventArgsEx);
				else
					PrintPage(this, printPageEventArgsEx);

				e.Cancel       = printPageEventArgsEx.Cancel;
				e.HasMorePages = printPageEventArgsEx.HasMorePages;

				// Example: with From 3 and To 5, currentPage is 6 after page 5, so printing stops
				// even if the handler asked for more.
				if (PrinterSettings.PrintRange == PrintRange.SomePages
				 && currentPage > PrinterSettings.ToPage)
				{
					e.HasMorePages = false;
				}
			}
			else
			{
				base.OnPrintPage(e);
			}
		}
	}

	//PrintPageEventArgs拡張クラス
	public class PrintPageEventArgsEx : System.EventArgs 
	{
		//以下のBooleanはwにはいるより、直接使ったほうが便利な機会が多いと思いこちらに。
		public bool Cancel;		//印刷途中でキャンセルして印刷終了
		public bool HasMorePages;	//印刷するページがまだある
		public Graphics Graphics;	//印刷につかうGraphicsオブジェクトへの参照
		public Rectangle MarginBounds;	//ページにある印刷する領域（ページ四方のマージン領域）
		public Rectangle PageBounds;	//ページの用紙サイズにくわえ横方向と縦方向の分解能を指定
		public PageSettings PageSettings; //ページの設定情報、あんまり使わないか

		/// <summary>
		/// Page number starting at 1, or at FromPage when a range is chosen.
		/// </summary>
		public int  CurrentPage;
		/// <summary>
		/// Copy of the document's Preview flag at the time of printing.
		/// </summary>
		public bool Preview;
	}
}
