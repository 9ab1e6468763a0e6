using System;
using System.Drawing;

namespace MapleReport {
	/// <summary>
	/// 帳票の配置アイテムを格納するクラス
	/// </summary>
	class ReportFormItem {
		#region インスタンス変数の宣言

		/// <summary>
		/// 項目の型
		/// </summary>
		private int type;
		
		/// <summary>
		/// 項目の属性
		/// </summary>
		private bool detail;
		
		/// <summary>
		/// 表示位置
		/// </summary>
		private PointF location;
		
		/// <summary>
		/// 表示サイズ
		/// </summary>
		private SizeF size;
		
		/// <summary>
		/// 線の太さ
		/// </summary>
		private float thickness;
		
		/// <summary>
		/// 四隅の状態
		/// </summary>
		private bool[] roundedCorner;
		
		/// <summary>
		/// 四隅のサイズ
		/// </summary>
		private float round;
		
		/// <summary>
		/// 繰り返し回数
		/// </summary>
		private int repeatTime;
		
		/// <summary>
		/// 繰り返しサイズ
		/// </summary>
		private SizeF repeatSize;
		
		/// <summary>
		/// 内部余白
		/// </summary>
		private RectangleF margin;
		
		/// <summary>
		/// 背景色タイプ
		/// </summary>
		private string backColorType;
		
		/// <summary>
		/// 背景色
		/// </summary>
		private Color backColor;
		
		/// <summary>
		/// 文字色タイプ
		/// </summary>
		private string foreColorType;
		
		/// <summary>
		/// 文字色
		/// </summary>
		private Color foreColor;
		
		/// <summary>
		/// 画像ファイル名
		/// </summary>
		private string imageFileName = "";
		
		/// <summary>
		/// 文字列
		/// </summary>
		private string value;

		/// <summary>
		/// 式のフラグ
		/// </summary>
		private bool isExpression;

		/// <summary>
		/// 文字フォント
		/// </summary>
		private Font font;
		
		/// <summary>
		/// 水平位置
		/// </summary>
		private int holizontalAlign;
		
		/// <summary>
		/// 垂直位置
		/// </summary>
		private int verticalAlign;
		
		/// <summary>
		/// 画像固定フラグ
		/// </summary>
		private bool fixedRatio;
		
		/// <summary>
		/// バーコードタイプ
		/// </summary>
		private int barcodeType;
		
		/// <summary>
		/// 文字列表示フラグ
		/// </summary>
		private bool drawMessage;
		
		/// <summary>
		/// 表示条件
		/// </summary>
		private string condition;
		
		/// <summary>
		/// 画像インスタンス
		/// </summary>
		private Image image;
		
		/// <summary>
		/// 制御スクリプトインスタンス
		/// </summary>
		private ReportScript reportScript;
		
		/// <summary>
		/// 変更前の表示位置
		/// </summary>
		private PointF originalLocation;
		
		/// <summary>
		/// 変更前の表示サイズ
		/// </summary>
		private SizeF originalSize;

		#endregion
		#region プロパティの宣言
		/// <summary>
		/// 項目の型
		/// </summary>
		/// <returns>項目の型</returns>
		/// <param name="type">項目の型</param>
		public int Type { get { return type; } set { type = value; } }
		
		/// <summary>
		/// 項目の属性
		/// </summary>
		/// <returns>項目の属性</returns>
		/// <param name="detail">項目の属性</param>
		public bool Detail { get { return detail; } set { detail = value; } }

		/// <summary>
		/// 表示位置
		/// </summary>
		/// <returns>表示位置</returns>
		/// <param name="location">表示位置</param>
		public PointF Location { get { return location; } set { location = value; } }
		
		/// <summary>
		/// 表示サイズ
		/// </summary>
		/// <returns>表示サイズ</returns>
		/// <param name="size">表示サイズ</param>
		public SizeF Size { get { return size; } set { size = value; } }

		/// <summary>
		/// 線の太さ
		/// </summary>
		/// <returns>線の太さ</returns>
		/// <param name="thickness">線の太さ</param>
		public float Thickness { get { return thickness; } set { thickness = value; } }
		
		/// <summary>
		/// 四隅の状態
		/// </summary>
		/// <returns>四隅の状態</returns>
		/// <param name="roundedCorner">四隅の状態</param>
		public bool[] RoundedCorner { get { return roundedCorner; } set { roundedCorner = value; } }
		
		/// <summary>
		/// 四隅のサイズ
		/// </summary>
		/// <returns>四隅のサイズ</returns>
		/// <param name="round">四隅のサイズ</param>
		public float Round { get { return round; } set { round = value; } }

		/// <summary>
		/// 繰り返し回数
		/// </summary>
		/// <returns>繰り返し回数</returns>
		/// <param name="repeatTime">繰り返し回数</param>
		public int RepeatTime { get { return repeatTime; } set { repeatTime = value; } }
		
		/// <summary>
		/// 繰り返しサイズ
		/// </summary>
		/// <returns>繰り返しサイズ</returns>
		/// <param name="repeatSize">繰り返しサイズ</param>
		public SizeF RepeatSize { get { return repeatSize; } set { repeatSize = value; } }

		/// <summary>
		/// 内部余白
		/// </summary>
		/// <returns>内部余白</returns>
		/// <param name="margin">内部余白</param>
		public RectangleF Margin { get { return margin; } set { margin = value; } }

		/// <summary>
		/// 背景色タイプ
		/// </summary>
		/// <returns>背景色タイプ</returns>
		/// <param name="backColorType">背景色タイプ</param>
		public string BackColorType { get { return backColorType; } set { backColorType = value; } }
		
		/// <summary>
		/// 背景色
		/// </summary>
		/// <returns>背景色</returns>
		/// <param name="backColor">背景色</param>
		public Color BackColor { get { return backColor; } set { backColor = value; } }

		/// <summary>
		/// 文字色タイプ
		/// </summary>
		/// <returns>文字色タイプ</returns>
		/// <param name="foreColorType">文字色タイプ</param>
		public string ForeColorType { get { return foreColorType; } set { foreColorType = value; } }
		
		/// <summary>
		/// 文字色
		/// </summary>
		/// <returns>文字色</returns>
		/// <param name="foreColor">文字色</param>
		public Color ForeColor { get { return foreColor; } set { foreColor = value; } }

		/// <summary>
		/// 文字列
		/// </summary>
		/// <returns>文字列</returns>
		/// <param name="value">文字列</param>
		public string Value { get { return value; } set { this.value = value; } }

		/// <summary>
		/// 式のフラグ
		/// </summary>
		/// <returns>式のフラグ</returns>
		/// <param name="isExpression">式のフラグ</param>
		public bool IsExpression { get { return isExpression; } set { isExpression = value; } }

		/// <summary>
		/// 文字フォント
		/// </summary>
		/// <returns>文字フォント</returns>
		/// <param name="font">文字フォント</param>
		public Font Font { get { return font; } set { font = value; } }
		
		/// <summary>
		/// 水平位置
		/// </summary>
		/// <returns>水平位置</returns>
		/// <param name="holizontalAlign">水平位置</param>
		public int HolizontalAlign { get { return holizontalAlign; } set { holizontalAlign = value; } }
		
		/// <summary>
		/// 垂直位置
		/// </summary>
		/// <returns>垂直位置</returns>
		/// <param name="verticalAlign">垂直位置</param>
		public int VerticalAlign { get { return verticalAlign; } set { verticalAlign = value; } }

		/// <summary>
		/// 画像固定フラグ
		/// </summary>
		/// <returns>画像固定フラグ</returns>
		/// <param name="fixedRatio">画像固定フラグ</param>
		public bool FixedRatio { get { return fixedRatio; } set { fixedRatio = value; } }
		
		/// <summary>
		/// バーコードタイプ
		/// </summary>
		/// <returns>バーコードタイプ</returns>
		/// <param name="barcodeType">バーコードタイプ</param>
		public int BarcodeType { get { return barcodeType; } set { barcodeType = value; } }
		
		/// <summary>
		/// 文字列表示フラグ
		/// </summary>
		/// <returns>文字列表示フラグ</returns>
		/// <param name="drawMessage">文字列表示フラグ</param>
		public bool DrawMessage { get { return drawMessage; } set { drawMessage = value; } }

		/// <summary>
		/// 表示条件
		/// </summary>
		/// <returns>表示条件</returns>
		/// <param name="condition">表示条件</param>
		public string Condition { get { return condition; } set { condition = value; } }
		
		/// <summary>
		/// 画像ファイル名
		/// </summary>
		/// <returns>画像ファイル名</returns>
		/// <param name="imageFileName">画像ファイル名</param>
		public string ImageFileName { get { return imageFileName; } set { imageFileName = value; } }
		
		/// <summary>
		/// 画像インスタンス
		/// </summary>
		/// <returns>画像インスタンス</returns>
		/// <param name="image">画像インスタンス</param>
		public Image Image { get { return image; } set { image = value; } }

		/// <summary>
		/// 制御スクリプトインスタンス
		/// </summary>
		/// <returns>制御スクリプトインスタンス</returns>
		/// <param name="reportScript">制御スクリプトインスタンス</param>
		public ReportScript ReportScript { get { return reportScript; } set { reportScript = value; } }

		/// <summary>
		/// 変更前の表示位置
		/// </summary>
		/// <returns>変更前の表示位置</returns>
		/// <param name="originalLocation">変更前の表示位置</param>
		public PointF OriginalLocation { get { return originalLocation; } set { originalLocation = value; } }
		
		/// <summary>
		/// 変更前の表示サイズ
		/// </summary>
		/// <returns>変更前の表示サイズ</returns>
		/// <param name="originalSize">変更前の表示サイズ</param>
		public SizeF OriginalSize { get { return originalSize; } set { originalSize = value; } }
		#endregion
		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReportFormItem() {
			// A new item is of type 1, not a detail item, at the origin with zero size. Numeric
			// codes are stored as given, and nothing here checks their range.
			type = 1;
			detail = false;
			location = new PointF(0,0);
			size = new SizeF(0,0);
			thickness = 0.01F;
			// Always four flags, all false. Clone copies exactly four elements, so any array
			// assigned through RoundedCorner needs at least four.
			roundedCorner = new bool [4];
			round = 1.0F;
			repeatTime = 1;
			repeatSize = new SizeF();
			// Only X is 0.5; the other three fields are zero.
			margin = new RectangleF(0.5F,0.0F,0.0F,0.0F);
			// The type string and the colour are set as a pair: transparent background, black
			// text.
			backColorType = "透明色";
			backColor = Color.Transparent;
			foreColorType = "指定色";
			foreColor = Color.Black;
			value = "";
			isExpression = false;
			// Font stays null until a caller assigns one, so readers of Font must allow null.
			font = null;
			holizontalAlign = 0;
			verticalAlign = 2;
			fixedRatio = true;
			barcodeType = 13;
			drawMessage = true;
			// An empty condition is the starting state for every new item.
			condition = "";
		}
		#endregion
		#region インスタンスの複製
		/// <summary>
		/// インスタンスの複製
		/// </summary>
		/// <returns>複製したインスタンス</returns>
		public ReportFormItem Clone() {
			// Starts from a freshly constructed item, so any field not copied below keeps its
			// constructor value. ImageFileName, Image, ReportScript, OriginalLocation and
			// OriginalSize are not copied. The copy therefore has an empty file name, a null image
			// and script, and a zero original location and size.
			ReportFormItem item=new ReportFormItem();
			
			item.type = type;
			item.detail = detail;
			// PointF, SizeF, RectangleF and Color are structs, so these assignments give the copy
			// its own values.
			item.location = location;
			item.size = size;
			item.thickness = thickness;
			// The copy gets its own array, filled element by element, so toggling a corner on the
			// copy leaves the source unchanged.
			for(int i=0;i<4;i++) {
				item.roundedCorner[i] = roundedCorner[i];
			}
			item.round = round;
			item.repeatTime = repeatTime;
			item.repeatSize = repeatSize;
			item.margin = margin;
			item.backColorType = backColorType;
			item.backColor = backColor;
			item.foreColorType = foreColorType;
			item.foreColor = foreColor;
			item.value = value;
			item.isExpression = isExpression;
			// The Font reference is shared, so the copy and the source use the same Font object.
			item.font = font;
			item.holizontalAlign = holizontalAlign;
			item.verticalAlign = verticalAlign;
			item.fixedRatio = fixedRatio;
			item.barcodeType = barcodeType;
			item.drawMessage = drawMessage;
			item.condition = condition;
			
			return item;
		}
		#endregion
	}
}
