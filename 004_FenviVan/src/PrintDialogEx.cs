/*
 * Edits the paper size, paper source, orientation, page range, start position and margins of a
 * PrintDocumentEx before it is printed or previewed. The constructor restores saved settings for
 * the document through the shared static store, which must be assigned before any instance is
 * built. Values the caller sets through properties are loaded into the controls on Load, and
 * ShowPrinterInfo rebuilds the paper lists from the current printer. GetSetting copies the
 * controls back into both the document and the fields behind the getters; it runs before the
 * system printer dialog opens and when Print or Preview is clicked. An optional caller panel is
 * placed under the page-range box, and the form grows to fit it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace FenviVan
{
	public class PrintDialogEx : System.Windows.Forms.Form
	{
		private int minimumPage = 1;
		private int maximumPage = 1;
		private int fromPage = 1;
		private int toPage = 1;
		/// <summary>
		/// Upper bounds for the start-position spinners, applied on Load only when AllowStartPiece
		/// is true.
		/// </summary>
		private int maximumTopPiece = 1;
		private int maximumLeftPiece = 1;
		private Point startPiece = new Point(1, 1);
		/// <summary>
		/// Read only by RestoreDocumentSettings, which runs from the constructor; when true,
		/// margins restored from the store replace the default below.
		/// </summary>
		private bool resumeMargin = true;
		/// <summary>
		/// Hundredths of an inch, as in System.Drawing.Printing, so 50 is half an inch.
		/// </summary>
		private Margins margins = new Margins(50, 50, 50, 50);
		/// <summary>
		/// Shared by every instance and dereferenced in the constructor and on Print or Preview, so
		/// it must be set first.
		/// </summary>
		private static DocumentSettingStore documentSettingStore;
		private PrintDocumentEx printDocument;
		/// <summary>
		/// Optional panel supplied by the caller; when null, the designer layout is left as is.
		/// </summary>
		private UserControl printConditionWnd;
		private bool allowSomePages;
		private PrintRange printRange;
		private bool allowStartPiece;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox marginsGroupBox;
		private System.Windows.Forms.Label rightMarginLabel;
		private System.Windows.Forms.Label leftMarginLabel;
		private System.Windows.Forms.Label bottomMarginLabel;
		private System.Windows.Forms.Label topMarginLabel;
		private System.Windows.Forms.NumericUpDown rightMarginNumericUpDown;
		private System.Windows.Forms.NumericUpDown leftMarginNumericUpDown;
		private System.Windows.Forms.NumericUpDown bottomMarginNumericUpDown;
		private System.Windows.Forms.NumericUpDown topMarginNumericUpDown;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button previewButton;
		private System.Windows.Forms.GroupBox paperGroupBox;
		private System.Windows.Forms.Label paperSourceLabel;
		private System.Windows.Forms.ComboBox paperSourceComboBox;
		private System.Windows.Forms.Label paperSizeLabel;
		private System.Windows.Forms.ComboBox paperSizeComboBox;
		private System.Windows.Forms.GroupBox printerGroupBox;
		private System.Windows.Forms.Button printerButton;
		private System.Windows.Forms.Label printerNameLabel;
		private System.Windows.Forms.GroupBox pageRangeGroupBox;
		private System.Windows.Forms.RadioButton somePageRadioButton;
		private System.Windows.Forms.RadioButton allPageRadioButton;
		private System.Windows.Forms.Label fromtoLabel;
		private System.Windows.Forms.NumericUpDown toPageNumericUpDown;
		private System.Windows.Forms.NumericUpDown fromPageNumericUpDown;
		private System.Windows.Forms.GroupBox startPositionGroupBox;
		private System.Windows.Forms.NumericUpDown leftPositionNumericUpDown;
		private System.Windows.Forms.NumericUpDown topPositionNumericUpDown;
		private System.Windows.Forms.Label leftPositionLabel;
		private System.Windows.Forms.Label topPositionLabel;
		private System.Windows.Forms.GroupBox DirectionGroupBox;
		private System.Windows.Forms.RadioButton landscapeRadioButton;
		private System.Windows.Forms.RadioButton portrateRadioButton;

		public static DocumentSettingStore DocumentSettingStore
	    {
		    set {documentSettingStore = value;}
	    }
	    public bool AllowSomePages
	    {
	    	set {allowSomePages = value;}
	    }
	    public PrintRange PrintRange
	    {
	    	set {printRange = value;}
		    get {return printRange;}
	    }
	    /// <summary>
	    /// Setting this also resets fromPage, so FromPage must be assigned after it for its value
	    /// to stick.
	    /// </summary>
	    public int MinimumPage
	    {
	    	set
	    	{
	    		minimumPage = fromPage = value;
	    	}
	    }
	    /// <summary>
	    /// Setting this also resets toPage, so ToPage must be assigned after it.
	    /// </summary>
	    public int MaximumPage
	    {
	    	set
	    	{
	    		maximumPage = toPage = value;
	    	}
	    }
	    public int FromPage
	    {
	    	set {fromPage = value;}
		    get {return fromPage;}
	    }
	    public int ToPage
	    {
	    	set {toPage = value;}
		    get {return toPage;}
	    }
	    public bool AllowStartPiece
	    {
	    	set
	    	{
	    		allowStartPiece = value;
	    	}
	    }
	    public int MaximumTopPiece
	    {
	    	set {maximumTopPiece = value;}
	    }
	    public int MaximumLeftPiece
	    {
	    	set {maximumLeftPiece = value;}
	    }
	    /// <summary>
	    /// X counts pieces from the left and Y from the top, starting at 1 and bounded by
	    /// MaximumLeftPiece and MaximumTopPiece.
	    /// </summary>
	    public Point StartPiece
	    {
	    	set {startPiece = value;}
	    	get {return startPiece;}
	    }
	    public bool ResumeMargin
	    {
		    set {resumeMargin = value;}
	    }
	    public Margins Margins
	    {
		    set {margins = value;}
		    get {return margins;}
	    }


		public PrintDialogEx(PrintDocumentEx printDocument, string documentName, PaperKind paperKind, bool landscape = false, UserControl printConditionWnd = null)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.printDocument = printDocument;
			this.printConditionWnd = printConditionWnd;
			
			// The store is consulted before the panel is added, so restored settings are in the
			// document before Load fills the controls.
			RestoreDocumentSettings(documentName, paperKind, landscape);
			
			if (printConditionWnd != null)
			{
				printConditionWnd.SizeChanged += new System.EventHandler(printConditionWnd_SizeChanged);
				// The panel is aligned with the page-range box and placed 6 pixels below it, under
				// the row of group boxes.
				printConditionWnd.Location = new Point(pageRangeGroupBox.Left, pageRangeGroupBox.Bottom + 6);
				printConditionWnd.TabIndex = 6;
				this.Controls.Add(printConditionWnd);
				RecalcLayout();
			}
		}

		private void ApplicationPrintDialog_Load(object sender, System.EventArgs e)
		{
			this.Text = printDocument.DocumentName + "の印刷";
			
			// 印刷ページ範囲の設定
			printDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
			// When page selection is not allowed, the range controls keep their designer state and
			// the printer range stays AllPages.
			somePageRadioButton.Enabled = allowSomePages;
			// ここまで　印刷ページ範囲の設定
			if (allowSomePages)
			{
				printDocument.PrinterSettings.MinimumPage = minimumPage;
				printDocument.PrinterSettings.MaximumPage = maximumPage;
				printDocument.PrinterSettings.FromPage = fromPage;
				printDocument.PrinterSettings.ToPage = toPage;
				if (printRange == PrintRange.SomePages)
				{
					somePageRadioButton.Checked = true;
				}
				else
				{
					allPageRadioButton.Checked = true;
				}
				// Minimum and Maximum are set before Value because NumericUpDown rejects a Value
				// outside its range; fromPage or toPage outside minimumPage..maximumPage would
				// throw here.
				fromPageNumericUpDown.Minimum = minimumPage;
				fromPageNumericUpDown.Maximum = maximumPage;
				fromPageNumericUpDown.Value = fromPage;				
				toPageNumericUpDown.Minimum = minimumPage;
				toPageNumericUpDown.Maximum = maximumPage;
				toPageNumericUpDown.Value = toPage;				
			}
			
			startPositionGroupBox.Enabled = allowStartPiece;
			if (allowStartPiece)
			{
				topPositionNumericUpDown.Minimum = 1;
				topPositionNumericUpDown.Maximum = maximumTopPiece;
				topPositionNumericUpDown.Value = startPiece.Y;
				leftPositionNumericUpDown.Minimum = 1;
				leftPositionNumericUpDown.Maximum = maximumLeftPiece;
				leftPositionNumericUpDown.Value = startPiece.X;
			}

			// 余白の設定
			leftMarginNumericUpDown.Value   = (decimal)margins.Left   / 100;
			// Each margin is shown in inches, so 50 hundredths becomes 0.50; a margin above 900
			// would exceed the spinners' designer maximum of 9.
			topMarginNumericUpDown.Value    = (decimal)margins.Top    / 100;
			rightMarginNumericUpDown.Value  = (decimal)margins.Right  / 100;
			bottomMarginNumericUpDown.Value = (decimal)margins.Bottom / 100;
			// ここまで　余白の設定
			
			ShowPrinterInfo();
		}

		/// <summary>
		/// KeyPreview is on, so Enter pressed in any child control moves focus forward, and
		/// Shift+Enter moves it back; Handled stops the key from going further.
		/// </summary>
		private void PrintDialogEx_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				bool forward = (e.Modifiers != Keys.Shift);
				this.SelectNextControl(this.ActiveControl, forward, true, true, true);
				e.Handled = true;
			}
		}

		private void printerButton_Click(object sender, System.EventArgs e)
		{
			// The document is updated from the controls first, so the system dialog opens with
			// this form's current choices, and the paper kinds are remembered before it can change
			// them.
			GetSetting();
			int paperSizeKind   = (int)printDocument.DefaultPageSettings.PaperSize.RawKind;
			int paperSourceKind = (int)printDocument.DefaultPageSettings.PaperSource.RawKind;

			PrintDialog pd = new PrintDialog();
			pd.Document            = printDocument;
			pd.AllowSelection      = false;
			pd.AllowSomePages      = allowSomePages;
			pd.UseEXDialog         = true;
			// On cancel, the values written by GetSetting stay in the document.
			if (pd.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// 印刷ダイアログで設定が変更されていない場合は DefaultPageSettings に初期値が入ってしまうので、元に戻す
			if (printDocument.DefaultPageSettings.PaperSize.RawKind == 0)
			{
				// The remembered kind is looked up in the list of the printer now selected; if
				// nothing matches, the RawKind 0 size stays.
				foreach (PaperSize paperSize in printDocument.PrinterSettings.PaperSizes)
				{
					if (paperSize.RawKind == paperSizeKind)
					{
						printDocument.DefaultPageSettings.PaperSize = paperSize;
						break;
					}
				}
			}
			if (printDocument.DefaultPageSettings.PaperSource.RawKind == 0)
			{
				foreach (PaperSource paperSource in printDocument.PrinterSettings.PaperSources)
				{
					if (paperSource.RawKind == paperSourceKind)
					{
						printDocument.DefaultPageSettings.PaperSource = paperSource;
						break;
					}
				}
			}

			ShowPrinterInfo();
		}

		/// <summary>
		/// Both radio buttons share this handler, so the spinners and the tilde label are enabled
		/// only while page selection is checked.
		/// </summary>
		private void allPageRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			fromPageNumericUpDown.Enabled = somePageRadioButton.Checked;
			fromtoLabel.Enabled = somePageRadioButton.Checked;
			toPageNumericUpDown.Enabled = somePageRadioButton.Checked;
		}

		/// <summary>
		/// Print and Preview share this handler; both buttons have DialogResult OK, so the form
		/// closes after it returns.
		/// </summary>
		private void printButton_Click(object sender, System.EventArgs e)
		{
			GetSetting();
			printDocument.Preview = (sender == previewButton);

			// Runs after GetSetting so that the settings handed to the store include this dialog's
			// edits.
			documentSettingStore.StoreDocumentSettings(printDocument);
		}
		
		private void printConditionWnd_SizeChanged(object sender, System.EventArgs e)
		{
			RecalcLayout();
		}
		
		private void RestoreDocumentSettings(string documentName, PaperKind paperKind, bool landscape)
		{
			printDocument.DocumentName = documentName;
			// When the store has nothing to restore, the first printer paper size whose Kind
			// matches paperKind is used, printing is set to monochrome, and the margins field
			// keeps its default.
			if (!documentSettingStore.RestoreDocumentSettings(printDocument))
			{
				foreach (PaperSize paperSize in printDocument.PrinterSettings.PaperSizes)
				{
					if (paperSize.Kind == paperKind)
					{
						printDocument.DefaultPageSettings.PaperSize = paperSize;
						break;
					}
				}
				printDocument.DefaultPageSettings.Color = false;
				printDocument.DefaultPageSettings.Landscape = landscape;
			}
			else
			{
				if (resumeMargin)
				{
					margins = printDocument.DefaultPageSettings.Margins;
				}
			}
		}

		private void RecalcLayout()
		{
			// At design size, marginsGroupBox.Right is 367 + 221 = 588 and pageRangeGroupBox.Left
			// is 16, so the row spans 572 pixels.
			int width = marginsGroupBox.Right - pageRangeGroupBox.Left;
			if (printConditionWnd.Width < width)
			{
				printConditionWnd.Width = width;
			}
			else
			{
				width = printConditionWnd.Width;
			}
			// With the panel at Left 16 and width 572, the client width is 572 + 32 = 604, the
			// designer width; the 44 pixels below the panel hold the bottom-anchored buttons.
			int cliantWidth = width + printConditionWnd.Left * 2;
			this.ClientSize = new Size(cliantWidth, printConditionWnd.Bottom + 44);
		}

		private void ShowPrinterInfo()
		{
			// プリンタ名
			printerNameLabel.Text = printDocument.PrinterSettings.PrinterName;

			// 用紙サイズ
			paperSizeComboBox.Items.Clear();
			foreach (PaperSize paperSize in printDocument.PrinterSettings.PaperSizes)
			{
				// 用紙サイズ名
				paperSizeComboBox.Items.Add(new ComboBoxItem(paperSize.PaperName, paperSize));
				// 現在選択してある用紙サイズ (Mono gives most CUPS sizes RawKind 0, so the name tells them apart)
				if (paperSize.RawKind == printDocument.DefaultPageSettings.PaperSize.RawKind && paperSize.PaperName == printDocument.DefaultPageSettings.PaperSize.PaperName)
				{
					// The list was just cleared, so if no size matches, nothing is selected; if
					// several match, the last one wins.
					paperSizeComboBox.SelectedIndex = paperSizeComboBox.Items.Count - 1;
				}
			}

			// 印刷方向
			portrateRadioButton.Checked  = !printDocument.DefaultPageSettings.Landscape;
			landscapeRadioButton.Checked =  printDocument.DefaultPageSettings.Landscape;

			// 給紙方法
			paperSourceComboBox.Items.Clear();
			foreach (PaperSource paperSource in printDocument.PrinterSettings.PaperSources)
			{
				// 給紙方法
				paperSourceComboBox.Items.Add(new ComboBoxItem(paperSource.SourceName, paperSource));
				// 現在選択してある給紙方法
				if (paperSource.RawKind == printDocument.DefaultPageSettings.PaperSource.RawKind)
				{
					// Sources are matched by RawKind alone, so the last source with the current
					// kind is selected.
					paperSourceComboBox.SelectedIndex = paperSourceComboBox.Items.Count - 1;
				}
			}
		}

		private void GetSetting()
		{
			// 用紙サイズ
			if (paperSizeComboBox.SelectedIndex != -1)
			{
				// With nothing selected, the document keeps its current paper size; the same rule
				// applies to the source below.
				printDocument.DefaultPageSettings.PaperSize = (System.Drawing.Printing.PaperSize)((ComboBoxItem)paperSizeComboBox.SelectedItem).Tag;
			}
			
			// 印刷方向
			printDocument.DefaultPageSettings.Landscape = landscapeRadioButton.Checked;
			
			// 給紙方法
			if (paperSourceComboBox.SelectedIndex != -1)
			{
				printDocument.DefaultPageSettings.PaperSource = (PaperSource)((ComboBoxItem)paperSourceComboBox.SelectedItem).Tag;
			}

			// 印刷ページ範囲の設定
			if (allowSomePages)
			{
				// Each chained assignment updates both the printer settings and the field read by
				// the matching public getter.
				printRange = printDocument.PrinterSettings.PrintRange = (somePageRadioButton.Checked ? PrintRange.SomePages : PrintRange.AllPages);
				fromPage = printDocument.PrinterSettings.FromPage = (int)fromPageNumericUpDown.Value;
				toPage = printDocument.PrinterSettings.ToPage = (int)toPageNumericUpDown.Value;
			}
			else
			{
				printRange = printDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
			}
			// ここまで 印刷ページ範囲の設定
			
			// 印刷開始位置の設定
			if (allowStartPiece)
			{
				// startPiece is a Point field, so its X and Y can be changed in place and the
				// change shows through StartPiece.
				startPiece.Y = (int)topPositionNumericUpDown.Value;
				startPiece.X = (int)leftPositionNumericUpDown.Value;
			}
			// ここまで 印刷開始位置の設定

			// 余白の設定
			margins.Left = printDocument.DefaultPageSettings.Margins.Left = (int)(leftMarginNumericUpDown.Value * 100);
			// Spinner inches are converted back to hundredths, so 0.75 becomes 75; the int cast
			// truncates any fraction.
			margins.Top = printDocument.DefaultPageSettings.Margins.Top= (int)(topMarginNumericUpDown.Value * 100);
			margins.Right = printDocument.DefaultPageSettings.Margins.Right = (int)(rightMarginNumericUpDown.Value * 100);
			margins.Bottom = printDocument.DefaultPageSettings.Margins.Bottom = (int)(bottomMarginNumericUpDown.Value * 100);
			// ここまで　余白の設定
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only designer components are released here; the document and the caller's panel are
			// not disposed.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.marginsGroupBox = new System.Windows.Forms.GroupBox();
			this.rightMarginLabel = new System.Windows.Forms.Label();
			this.leftMarginLabel = new System.Windows.Forms.Label();
			this.bottomMarginLabel = new System.Windows.Forms.Label();
			this.topMarginLabel = new System.Windows.Forms.Label();
			this.rightMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.leftMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.bottomMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.topMarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.cancelButton = new System.Windows.Forms.Button();
			this.printButton = new System.Windows.Forms.Button();
			this.previewButton = new System.Windows.Forms.Button();
			this.paperGroupBox = new System.Windows.Forms.GroupBox();
			this.paperSourceLabel = new System.Windows.Forms.Label();
			this.paperSourceComboBox = new System.Windows.Forms.ComboBox();
			this.paperSizeLabel = new System.Windows.Forms.Label();
			this.paperSizeComboBox = new System.Windows.Forms.ComboBox();
			this.printerGroupBox = new System.Windows.Forms.GroupBox();
			this.printerButton = new System.Windows.Forms.Button();
			this.printerNameLabel = new System.Windows.Forms.Label();
			this.pageRangeGroupBox = new System.Windows.Forms.GroupBox();
			this.fromtoLabel = new System.Windows.Forms.Label();
			this.toPageNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.fromPageNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.somePageRadioButton = new System.Windows.Forms.RadioButton();
			this.allPageRadioButton = new System.Windows.Forms.RadioButton();
			this.startPositionGroupBox = new System.Windows.Forms.GroupBox();
			this.leftPositionNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.topPositionNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.leftPositionLabel = new System.Windows.Forms.Label();
			this.topPositionLabel = new System.Windows.Forms.Label();
			this.DirectionGroupBox = new System.Windows.Forms.GroupBox();
			this.landscapeRadioButton = new System.Windows.Forms.RadioButton();
			this.portrateRadioButton = new System.Windows.Forms.RadioButton();
			this.marginsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rightMarginNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leftMarginNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomMarginNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.topMarginNumericUpDown)).BeginInit();
			this.paperGroupBox.SuspendLayout();
			this.printerGroupBox.SuspendLayout();
			this.pageRangeGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toPageNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fromPageNumericUpDown)).BeginInit();
			this.startPositionGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.leftPositionNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.topPositionNumericUpDown)).BeginInit();
			this.DirectionGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// marginsGroupBox
			//
			this.marginsGroupBox.Controls.Add(this.rightMarginLabel);
			this.marginsGroupBox.Controls.Add(this.leftMarginLabel);
			this.marginsGroupBox.Controls.Add(this.bottomMarginLabel);
			this.marginsGroupBox.Controls.Add(this.topMarginLabel);
			this.marginsGroupBox.Controls.Add(this.rightMarginNumericUpDown);
			this.marginsGroupBox.Controls.Add(this.leftMarginNumericUpDown);
			this.marginsGroupBox.Controls.Add(this.bottomMarginNumericUpDown);
			this.marginsGroupBox.Controls.Add(this.topMarginNumericUpDown);
			this.marginsGroupBox.Location = new System.Drawing.Point(367, 159);
			this.marginsGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.marginsGroupBox.Name = "marginsGroupBox";
			this.marginsGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.marginsGroupBox.Size = new System.Drawing.Size(221, 82);
			this.marginsGroupBox.TabIndex = 5;
			this.marginsGroupBox.TabStop = false;
			this.marginsGroupBox.Text = "余白(インチ)";
			//
			// rightMarginLabel
			//
			this.rightMarginLabel.AutoSize = true;
			this.rightMarginLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.rightMarginLabel.Location = new System.Drawing.Point(16, 54);
			this.rightMarginLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.rightMarginLabel.Name = "rightMarginLabel";
			this.rightMarginLabel.Size = new System.Drawing.Size(17, 12);
			this.rightMarginLabel.TabIndex = 2;
			this.rightMarginLabel.Text = "右";
			//
			// leftMarginLabel
			//
			this.leftMarginLabel.AutoSize = true;
			this.leftMarginLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.leftMarginLabel.Location = new System.Drawing.Point(16, 24);
			this.leftMarginLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.leftMarginLabel.Name = "leftMarginLabel";
			this.leftMarginLabel.Size = new System.Drawing.Size(17, 12);
			this.leftMarginLabel.TabIndex = 0;
			this.leftMarginLabel.Text = "左";
			//
			// bottomMarginLabel
			//
			this.bottomMarginLabel.AutoSize = true;
			this.bottomMarginLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.bottomMarginLabel.Location = new System.Drawing.Point(115, 54);
			this.bottomMarginLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.bottomMarginLabel.Name = "bottomMarginLabel";
			this.bottomMarginLabel.Size = new System.Drawing.Size(17, 12);
			this.bottomMarginLabel.TabIndex = 6;
			this.bottomMarginLabel.Text = "下";
			//
			// topMarginLabel
			//
			this.topMarginLabel.AutoSize = true;
			this.topMarginLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.topMarginLabel.Location = new System.Drawing.Point(115, 24);
			this.topMarginLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.topMarginLabel.Name = "topMarginLabel";
			this.topMarginLabel.Size = new System.Drawing.Size(17, 12);
			this.topMarginLabel.TabIndex = 4;
			this.topMarginLabel.Text = "上";
			//
			// rightMarginNumericUpDown
			//
			this.rightMarginNumericUpDown.DecimalPlaces = 2;
			this.rightMarginNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.rightMarginNumericUpDown.Location = new System.Drawing.Point(41, 50);
			this.rightMarginNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
			this.rightMarginNumericUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.rightMarginNumericUpDown.Name = "rightMarginNumericUpDown";
			this.rightMarginNumericUpDown.Size = new System.Drawing.Size(59, 22);
			this.rightMarginNumericUpDown.TabIndex = 3;
			this.rightMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.rightMarginNumericUpDown.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
			//
			// leftMarginNumericUpDown
			//
			this.leftMarginNumericUpDown.DecimalPlaces = 2;
			this.leftMarginNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.leftMarginNumericUpDown.Location = new System.Drawing.Point(41, 20);
			this.leftMarginNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
			this.leftMarginNumericUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.leftMarginNumericUpDown.Name = "leftMarginNumericUpDown";
			this.leftMarginNumericUpDown.Size = new System.Drawing.Size(59, 22);
			this.leftMarginNumericUpDown.TabIndex = 1;
			this.leftMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.leftMarginNumericUpDown.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
			//
			// bottomMarginNumericUpDown
			//
			this.bottomMarginNumericUpDown.DecimalPlaces = 2;
			this.bottomMarginNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.bottomMarginNumericUpDown.Location = new System.Drawing.Point(141, 50);
			this.bottomMarginNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
			this.bottomMarginNumericUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.bottomMarginNumericUpDown.Name = "bottomMarginNumericUpDown";
			this.bottomMarginNumericUpDown.Size = new System.Drawing.Size(59, 22);
			this.bottomMarginNumericUpDown.TabIndex = 7;
			this.bottomMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.bottomMarginNumericUpDown.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
			//
			// topMarginNumericUpDown
			//
			this.topMarginNumericUpDown.DecimalPlaces = 2;
			this.topMarginNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.topMarginNumericUpDown.Location = new System.Drawing.Point(141, 20);
			this.topMarginNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
			this.topMarginNumericUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.topMarginNumericUpDown.Name = "topMarginNumericUpDown";
			this.topMarginNumericUpDown.Size = new System.Drawing.Size(59, 22);
			this.topMarginNumericUpDown.TabIndex = 5;
			this.topMarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.topMarginNumericUpDown.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
			//
			// cancelButton
			//
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(350, 248);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 32);
			this.cancelButton.TabIndex = 9;
			this.cancelButton.Text = "中止";
			this.cancelButton.UseVisualStyleBackColor = true;
			//
			// printButton
			//
			this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.printButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.printButton.Location = new System.Drawing.Point(262, 248);
			this.printButton.Margin = new System.Windows.Forms.Padding(4);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(80, 32);
			this.printButton.TabIndex = 8;
			this.printButton.Text = "印刷";
			this.printButton.UseVisualStyleBackColor = true;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			//
			// previewButton
			//
			this.previewButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.previewButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.previewButton.Location = new System.Drawing.Point(174, 248);
			this.previewButton.Margin = new System.Windows.Forms.Padding(4);
			this.previewButton.Name = "previewButton";
			this.previewButton.Size = new System.Drawing.Size(80, 32);
			this.previewButton.TabIndex = 7;
			this.previewButton.Text = "プレビュー";
			this.previewButton.UseVisualStyleBackColor = true;
			this.previewButton.Click += new System.EventHandler(this.printButton_Click);
			//
			// paperGroupBox
			//
			this.paperGroupBox.Controls.Add(this.paperSourceLabel);
			this.paperGroupBox.Controls.Add(this.paperSourceComboBox);
			this.paperGroupBox.Controls.Add(this.paperSizeLabel);
			this.paperGroupBox.Controls.Add(this.paperSizeComboBox);
			this.paperGroupBox.Location = new System.Drawing.Point(16, 71);
			this.paperGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.paperGroupBox.Name = "paperGroupBox";
			this.paperGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.paperGroupBox.Size = new System.Drawing.Size(471, 80);
			this.paperGroupBox.TabIndex = 1;
			this.paperGroupBox.TabStop = false;
			this.paperGroupBox.Text = "用紙";
			//
			// paperSourceLabel
			//
			this.paperSourceLabel.AutoSize = true;
			this.paperSourceLabel.Location = new System.Drawing.Point(16, 50);
			this.paperSourceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.paperSourceLabel.Name = "paperSourceLabel";
			this.paperSourceLabel.Size = new System.Drawing.Size(86, 15);
			this.paperSourceLabel.TabIndex = 2;
			this.paperSourceLabel.Text = "給紙方法(&S)";
			//
			// paperSourceComboBox
			//
			this.paperSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.paperSourceComboBox.FormattingEnabled = true;
			this.paperSourceComboBox.Location = new System.Drawing.Point(115, 47);
			this.paperSourceComboBox.Margin = new System.Windows.Forms.Padding(4);
			this.paperSourceComboBox.Name = "paperSourceComboBox";
			this.paperSourceComboBox.Size = new System.Drawing.Size(340, 23);
			this.paperSourceComboBox.TabIndex = 3;
			//
			// paperSizeLabel
			//
			this.paperSizeLabel.AutoSize = true;
			this.paperSizeLabel.Location = new System.Drawing.Point(16, 19);
			this.paperSizeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.paperSizeLabel.Name = "paperSizeLabel";
			this.paperSizeLabel.Size = new System.Drawing.Size(60, 15);
			this.paperSizeLabel.TabIndex = 0;
			this.paperSizeLabel.Text = "サイズ(&Z)";
			//
			// paperSizeComboBox
			//
			this.paperSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.paperSizeComboBox.FormattingEnabled = true;
			this.paperSizeComboBox.Location = new System.Drawing.Point(115, 16);
			this.paperSizeComboBox.Margin = new System.Windows.Forms.Padding(4);
			this.paperSizeComboBox.Name = "paperSizeComboBox";
			this.paperSizeComboBox.Size = new System.Drawing.Size(340, 23);
			this.paperSizeComboBox.TabIndex = 1;
			//
			// printerGroupBox
			//
			this.printerGroupBox.Controls.Add(this.printerButton);
			this.printerGroupBox.Controls.Add(this.printerNameLabel);
			this.printerGroupBox.Location = new System.Drawing.Point(16, 13);
			this.printerGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.printerGroupBox.Name = "printerGroupBox";
			this.printerGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.printerGroupBox.Size = new System.Drawing.Size(572, 50);
			this.printerGroupBox.TabIndex = 0;
			this.printerGroupBox.TabStop = false;
			this.printerGroupBox.Text = "プリンタ";
			//
			// printerButton
			//
			this.printerButton.Location = new System.Drawing.Point(447, 14);
			this.printerButton.Margin = new System.Windows.Forms.Padding(4);
			this.printerButton.Name = "printerButton";
			this.printerButton.Size = new System.Drawing.Size(115, 28);
			this.printerButton.TabIndex = 1;
			this.printerButton.Text = "プリンタの設定";
			this.printerButton.UseVisualStyleBackColor = true;
			this.printerButton.Click += new System.EventHandler(this.printerButton_Click);
			//
			// printerNameLabel
			//
			this.printerNameLabel.Location = new System.Drawing.Point(16, 20);
			this.printerNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.printerNameLabel.Name = "printerNameLabel";
			this.printerNameLabel.Size = new System.Drawing.Size(423, 15);
			this.printerNameLabel.TabIndex = 0;
			this.printerNameLabel.Text = "プリンタ名";
			this.printerNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// pageRangeGroupBox
			//
			this.pageRangeGroupBox.Controls.Add(this.fromtoLabel);
			this.pageRangeGroupBox.Controls.Add(this.toPageNumericUpDown);
			this.pageRangeGroupBox.Controls.Add(this.fromPageNumericUpDown);
			this.pageRangeGroupBox.Controls.Add(this.somePageRadioButton);
			this.pageRangeGroupBox.Controls.Add(this.allPageRadioButton);
			this.pageRangeGroupBox.Location = new System.Drawing.Point(16, 159);
			this.pageRangeGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.pageRangeGroupBox.Name = "pageRangeGroupBox";
			this.pageRangeGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.pageRangeGroupBox.Size = new System.Drawing.Size(187, 82);
			this.pageRangeGroupBox.TabIndex = 3;
			this.pageRangeGroupBox.TabStop = false;
			this.pageRangeGroupBox.Text = "印刷範囲";
			//
			// fromtoLabel
			//
			this.fromtoLabel.AutoSize = true;
			this.fromtoLabel.Enabled = false;
			this.fromtoLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.fromtoLabel.Location = new System.Drawing.Point(79, 55);
			this.fromtoLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.fromtoLabel.Name = "fromtoLabel";
			this.fromtoLabel.Size = new System.Drawing.Size(17, 12);
			this.fromtoLabel.TabIndex = 3;
			this.fromtoLabel.Text = "～";
			//
			// toPageNumericUpDown
			//
			this.toPageNumericUpDown.Enabled = false;
			this.toPageNumericUpDown.Location = new System.Drawing.Point(107, 50);
			this.toPageNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
			this.toPageNumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.toPageNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.toPageNumericUpDown.Name = "toPageNumericUpDown";
			this.toPageNumericUpDown.Size = new System.Drawing.Size(59, 22);
			this.toPageNumericUpDown.TabIndex = 4;
			this.toPageNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toPageNumericUpDown.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
			//
			// fromPageNumericUpDown
			//
			this.fromPageNumericUpDown.Enabled = false;
			this.fromPageNumericUpDown.Location = new System.Drawing.Point(16, 50);
			this.fromPageNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
			this.fromPageNumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.fromPageNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.fromPageNumericUpDown.Name = "fromPageNumericUpDown";
			this.fromPageNumericUpDown.Size = new System.Drawing.Size(59, 22);
			this.fromPageNumericUpDown.TabIndex = 2;
			this.fromPageNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.fromPageNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			//
			// somePageRadioButton
			//
			this.somePageRadioButton.AutoSize = true;
			this.somePageRadioButton.Location = new System.Drawing.Point(92, 20);
			this.somePageRadioButton.Margin = new System.Windows.Forms.Padding(4);
			this.somePageRadioButton.Name = "somePageRadioButton";
			this.somePageRadioButton.Size = new System.Drawing.Size(70, 19);
			this.somePageRadioButton.TabIndex = 1;
			this.somePageRadioButton.Text = "頁指定";
			this.somePageRadioButton.UseVisualStyleBackColor = true;
			this.somePageRadioButton.CheckedChanged += new System.EventHandler(this.allPageRadioButton_CheckedChanged);
			//
			// allPageRadioButton
			//
			this.allPageRadioButton.AutoSize = true;
			this.allPageRadioButton.Checked = true;
			this.allPageRadioButton.Location = new System.Drawing.Point(19, 20);
			this.allPageRadioButton.Margin = new System.Windows.Forms.Padding(4);
			this.allPageRadioButton.Name = "allPageRadioButton";
			this.allPageRadioButton.Size = new System.Drawing.Size(52, 19);
			this.allPageRadioButton.TabIndex = 0;
			this.allPageRadioButton.TabStop = true;
			this.allPageRadioButton.Text = "全て";
			this.allPageRadioButton.UseVisualStyleBackColor = true;
			this.allPageRadioButton.CheckedChanged += new System.EventHandler(this.allPageRadioButton_CheckedChanged);
			//
			// startPositionGroupBox
			//
			this.startPositionGroupBox.Controls.Add(this.leftPositionNumericUpDown);
			this.startPositionGroupBox.Controls.Add(this.topPositionNumericUpDown);
			this.startPositionGroupBox.Controls.Add(this.leftPositionLabel);
			this.startPositionGroupBox.Controls.Add(this.topPositionLabel);
			this.startPositionGroupBox.Enabled = false;
			this.startPositionGroupBox.Location = new System.Drawing.Point(211, 159);
			this.startPositionGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.startPositionGroupBox.Name = "startPositionGroupBox";
			this.startPositionGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.startPositionGroupBox.Size = new System.Drawing.Size(148, 82);
			this.startPositionGroupBox.TabIndex = 4;
			this.startPositionGroupBox.TabStop = false;
			this.startPositionGroupBox.Text = "開始位置";
			//
			// leftPositionNumericUpDown
			//
			this.leftPositionNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.leftPositionNumericUpDown.Location = new System.Drawing.Point(69, 50);
			this.leftPositionNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
			this.leftPositionNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.leftPositionNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.leftPositionNumericUpDown.Name = "leftPositionNumericUpDown";
			this.leftPositionNumericUpDown.Size = new System.Drawing.Size(59, 22);
			this.leftPositionNumericUpDown.TabIndex = 3;
			this.leftPositionNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.leftPositionNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			//
			// topPositionNumericUpDown
			//
			this.topPositionNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.topPositionNumericUpDown.Location = new System.Drawing.Point(69, 20);
			this.topPositionNumericUpDown.Margin = new System.Windows.Forms.Padding(4);
			this.topPositionNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.topPositionNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.topPositionNumericUpDown.Name = "topPositionNumericUpDown";
			this.topPositionNumericUpDown.Size = new System.Drawing.Size(59, 22);
			this.topPositionNumericUpDown.TabIndex = 1;
			this.topPositionNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.topPositionNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			//
			// leftPositionLabel
			//
			this.leftPositionLabel.AutoSize = true;
			this.leftPositionLabel.Location = new System.Drawing.Point(16, 54);
			this.leftPositionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.leftPositionLabel.Name = "leftPositionLabel";
			this.leftPositionLabel.Size = new System.Drawing.Size(44, 15);
			this.leftPositionLabel.TabIndex = 2;
			this.leftPositionLabel.Text = "左から";
			//
			// topPositionLabel
			//
			this.topPositionLabel.AutoSize = true;
			this.topPositionLabel.Location = new System.Drawing.Point(16, 24);
			this.topPositionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.topPositionLabel.Name = "topPositionLabel";
			this.topPositionLabel.Size = new System.Drawing.Size(44, 15);
			this.topPositionLabel.TabIndex = 0;
			this.topPositionLabel.Text = "上から";
			//
			// DirectionGroupBox
			//
			this.DirectionGroupBox.Controls.Add(this.landscapeRadioButton);
			this.DirectionGroupBox.Controls.Add(this.portrateRadioButton);
			this.DirectionGroupBox.Location = new System.Drawing.Point(495, 71);
			this.DirectionGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.DirectionGroupBox.Name = "DirectionGroupBox";
			this.DirectionGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.DirectionGroupBox.Size = new System.Drawing.Size(93, 80);
			this.DirectionGroupBox.TabIndex = 2;
			this.DirectionGroupBox.TabStop = false;
			this.DirectionGroupBox.Text = "印刷方向";
			//
			// landscapeRadioButton
			//
			this.landscapeRadioButton.AutoSize = true;
			this.landscapeRadioButton.Location = new System.Drawing.Point(19, 51);
			this.landscapeRadioButton.Margin = new System.Windows.Forms.Padding(4);
			this.landscapeRadioButton.Name = "landscapeRadioButton";
			this.landscapeRadioButton.Size = new System.Drawing.Size(58, 19);
			this.landscapeRadioButton.TabIndex = 1;
			this.landscapeRadioButton.Text = "横(&E)";
			this.landscapeRadioButton.UseVisualStyleBackColor = true;
			//
			// portrateRadioButton
			//
			this.portrateRadioButton.AutoSize = true;
			this.portrateRadioButton.Checked = true;
			this.portrateRadioButton.Location = new System.Drawing.Point(19, 20);
			this.portrateRadioButton.Margin = new System.Windows.Forms.Padding(4);
			this.portrateRadioButton.Name = "portrateRadioButton";
			this.portrateRadioButton.Size = new System.Drawing.Size(59, 19);
			this.portrateRadioButton.TabIndex = 0;
			this.portrateRadioButton.TabStop = true;
			this.portrateRadioButton.Text = "縦(&P)";
			this.portrateRadioButton.UseVisualStyleBackColor = true;
			//
			// PrintDialogEx
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(604, 285);
			this.Controls.Add(this.DirectionGroupBox);
			this.Controls.Add(this.startPositionGroupBox);
			this.Controls.Add(this.pageRangeGroupBox);
			this.Controls.Add(this.printerGroupBox);
			this.Controls.Add(this.paperGroupBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.printButton);
			this.Controls.Add(this.previewButton);
			this.Controls.Add(this.marginsGroupBox);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintDialogEx";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "印刷設定";
			this.Load += new System.EventHandler(this.ApplicationPrintDialog_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintDialogEx_KeyDown);
			this.marginsGroupBox.ResumeLayout(false);
			this.marginsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rightMarginNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leftMarginNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomMarginNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.topMarginNumericUpDown)).EndInit();
			this.paperGroupBox.ResumeLayout(false);
			this.paperGroupBox.PerformLayout();
			this.printerGroupBox.ResumeLayout(false);
			this.pageRangeGroupBox.ResumeLayout(false);
			this.pageRangeGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.toPageNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fromPageNumericUpDown)).EndInit();
			this.startPositionGroupBox.ResumeLayout(false);
			this.startPositionGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.leftPositionNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.topPositionNumericUpDown)).EndInit();
			this.DirectionGroupBox.ResumeLayout(false);
			this.DirectionGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
