/*
 * Holds one report layout definition (paper, margins, grid, piece and detail repetition, options,
 * colors, test data and drawable items) and moves it to and from an XML file. Load first resets
 * everything through Clear, then walks the XML start elements by local name: paper-level elements
 * fill fields directly, and item-level elements fill whichever ReportFormItem was opened last.
 * Save writes the same element names, so a saved file loads back into the same settings. The
 * instance also owns the expression variable scopes, kept in a fixed order in variablesList, and
 * pools of fonts, pens, brushes and image files that printing code reaches through the internal
 * properties.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Globalization;
using MapleExpression;

namespace MapleReport {
	/// <summary>
	/// Report定義情報を保持する部品
	/// </summary>
	public class ReportForm : System.ComponentModel.Component {
		//帳票一般設定用の変数たち
		// Property定義の順にメンバー定義しときます
		internal string PaperSizeName { get { return paperSizeName; } set { paperSizeName = value; } }
		/// <summary>
		/// Paper size in inches; Clear sets the A4 default of 8.267716 by 11.692914.
		/// </summary>
		internal SizeF PaperSize { get { return paperSize; } set { paperSize = value; } }
		internal int Orientation { get { return orientation; } set { orientation = value; } }
		/// <summary>
		/// Left and Top are the left and top margins in inches, but Width and Height hold the sums
		/// left+right and top+bottom, not a printable area; the Margins property depends on this
		/// layout.
		/// </summary>
		internal RectangleF Margin { get { return margin; } set { margin = value; } }
		/// <summary>
		/// 0 selects inches and 1 millimetres, per the field comment; the grid pitch is the Num/Den
		/// fraction of that unit.
		/// </summary>
		internal int GridUnit { get { return gridUnit; } set { gridUnit = value; } }
		internal int GridWidthNum { get { return gridWidthNum; } set { gridWidthNum = value; } }
		internal int GridWidthDen { get { return gridWidthDen; } set { gridWidthDen = value; } }
		internal int GridHeightNum { get { return gridHeightNum; } set { gridHeightNum = value; } }
		internal int GridHeightDen { get { return gridHeightDen; } set { gridHeightDen = value; } }
		internal Color LargeGridColor { get { return largeGridColor; } set { largeGridColor = value; } }
		internal Color SmallGridColor { get { return smallGridColor; } set { smallGridColor = value; } }
		internal SizeF PieceSize { get { return pieceSize; } set { pieceSize = value; } }
		internal SizeF DetailSize { get { return detailSize; } set { detailSize = value; } }
		/// <summary>
		/// 明細要素横個数
		/// </summary>
		public int HorizontalDetailCount { get { return horizontalDetailCount; } set { horizontalDetailCount = value; } }
		/// <summary>
		/// 明細要素縦個数
		/// </summary>
		public int VerticalDetailCount { get { return verticalDetailCount; } set { verticalDetailCount = value; } }
		internal int StartDecreace { get { return startDecreace; } set { startDecreace = value; } }
		internal int EndDecreace { get { return endDecreace; } set { endDecreace = value; } }
		/// <summary>
		/// 部数
		/// </summary>
		public int Copies { get { return copies; } set { copies = value; } }
		// 変数設定とテスト用値設定用メンバーの定義
		internal List<ReportFormOption> FormOptionList { get { return formOptionList; } }	//帳票の出力形態Option
		internal List<ReportFormColor> FormColorList { get { return formColorList; } }	//帳票の配色設定
		internal List<TestSetup> TestSetupList { get { return testSetupList; } }		//本件出力Debug用の入力データ
		// 帳票表示要素定義用のメンバ定義
		internal List<ReportFormItem> FormItemList { get { return formItemList; } } //帳票表示要素
		// 印刷ダイアログで操作する変数たち
		/// <summary>
		/// 1ページあたりの簡易書式の個数を返します
		/// </summary>
		internal int PagePieceCount { get {return horizontalPieceCount * verticalPieceCount; } }
		/// <summary>
		/// 帳票の余白を取得または設定します
		/// </summary>
		public System.Drawing.Printing.Margins Margins { 
			// Converts to hundredths of an inch, with right = (Width - Left) and bottom = (Height
			// - Top); the +0.1 keeps a product that float rounding leaves just under a whole
			// number from truncating one lower. The Clear defaults (0.5, 0.5, 1.0, 1.0) give
			// Margins(50, 50, 50, 50).
			get { return new System.Drawing.Printing.Margins((int)(margin.Left * 100 + 0.1), (int)((margin.Width - margin.Left) * 100 + 0.1), (int)(margin.Top * 100 + 0.1), (int)((margin.Height - margin.Top) * 100 + 0.1)); } 
			// Reverses the getter by storing the sums: Margins(left 50, right 30, top 40, bottom
			// 60) becomes RectangleF(0.5, 0.4, 0.8, 1.0).
			set { margin = new RectangleF((float)value.Left / 100, (float)value.Top / 100, (value.Left + value.Right) / 100.0f, (value.Top + value.Bottom) / 100.0f); }
		}
		/// <summary>
		/// 簡易書式で帳票の途中のページから印刷できるかを指定します(=1)
		/// </summary>
		public bool AllowStartPiece { get { return allowStartPiece; } set { allowStartPiece = value; } }
		/// <summary>
		/// 簡易書式横個数
		/// </summary>
		public int HorizontalPieceCount { get { return horizontalPieceCount; } set { horizontalPieceCount = value; } }
		/// <summary>
		/// 簡易書式縦個数
		/// </summary>
		public int VerticalPieceCount { get { return verticalPieceCount; } set { verticalPieceCount = value; } }
		/// <summary>
		/// Options registered at run time through AddOption; GetReportOptionValue only looks here
		/// when the loaded form options have no match, and ClearValiables empties it.
		/// </summary>
		List<ReportOption> reportOptions = new List<ReportOption>();	// 帳簿出力やり方
		private MapleExpression.Variables systemVariables = new MapleExpression.Variables();	// システム内部変数
		private MapleExpression.Variables subdocVariables = new MapleExpression.Variables();	// 帳簿ごとの設定
		private MapleExpression.Variables pieceVariables = new MapleExpression.Variables();	// 簡易書式ごの設定
		private MapleExpression.Variables detailVariables = new MapleExpression.Variables();	// 明細ごとの設定
		/// <summary>
		/// Lookup order for expression variables: index 0 system, 1 subdoc, 2 piece, 3 detail, 4
		/// script. The ScriptVariables setter writes index 4 directly, so the order must not
		/// change.
		/// </summary>
		List<MapleExpression.Variables> variablesList = new List<Variables>();		// 変数参照用List
		/// <summary>
		/// 画像保存フォルダ
		/// </summary>
		public string ImageFolder { get { return imageFolder; } set { imageFolder = value; } }
		/// <summary>
		/// 表示対象のプレビューであるかを指定します
		/// </summary>
		public bool Preview { get { return preview; } 
			set { 
				preview = value; 
				// Mirrors the flag into the system scope as the variable Preview, so expressions
				// can test whether output is a preview.
				systemVariables.SetValue("Preview", "印刷プレビュー", preview, true);
			}
		}

		/// <summary>
		/// デフォルトのコンストラクタです
		/// </summary>
		public ReportForm() {
			// Creates the components container before anything else, so Dispose has something to
			// release.
			InitializeComponent();

			// Built-in constants available to every expression; ClearValiables leaves the system
			// scope untouched, so these survive between runs.
			systemVariables.Add("True", "真", true);
			systemVariables.Add("False", "偽", false);
			systemVariables.Add("CRLF", "復帰改行", "\r\n");

			variablesList.Add(systemVariables);
			variablesList.Add(subdocVariables);
			variablesList.Add(pieceVariables);
			variablesList.Add(detailVariables);
			// scriptVariables is still unassigned here, so slot 4 starts as null until the
			// ScriptVariables setter replaces it.
			variablesList.Add(scriptVariables);

			// Runs last so the lists created by the field initializers already exist when Clear
			// empties them.
			Clear();
		}

		/// <summary>
		/// コンテナと関連付けて初期化します
		/// </summary>
		/// <param name="container">ReportFormを所属させるコンテナを指定してください</param>
		public ReportForm(IContainer container) : this() {
			container.Add(this);
		}

		/// <summary>
		/// 現在表示されている帳票のクリアを行います。
		/// </summary>
		public void Clear() {
			// Restores every layout setting to its default and empties the definition lists and
			// stock pools. The variable scopes, reportOptions, imageFolder and preview are left as
			// they are.
			paperSizeName = "A4";
			paperSize = new SizeF(8.267716f, 11.692914f);
			orientation = 0;
			margin = new RectangleF(0.5f, 0.5f, 1.0f, 1.0f);

			gridUnit = 0;	// インチ
			gridWidthNum = 1;
			gridWidthDen = 10;
			gridHeightNum = 1;
			gridHeightDen = 6;

			largeGridColor = Color.DodgerBlue;
			smallGridColor = Color.LightBlue;

			// 簡易書式設定
			pieceSize = new SizeF(0, 0);
			horizontalPieceCount = 1;
			verticalPieceCount = 1;
			allowStartPiece = false;

			// 明細範囲の設定
			detailSize = new SizeF(0, 1);
			horizontalDetailCount = 0;
			verticalDetailCount = 6;
			startDecreace = 0;
			endDecreace = 0;

			// 印刷部数
			copies = 1;

			// 出力条件や配色などの設定
			formOptionList.Clear();
			formColorList.Clear();
			testSetupList.Clear();

			// 帳票出力項目
			formItemList.Clear();

			// プリントの用変数
			stockFont.Clear();
			stockPenOrg.Clear();
			stockPen.Clear();
			stockBrush.Clear();
			stockImageFile.Clear();
		}

		/// <summary>
		/// Resets only run-time data: registered options and the subdoc, piece and detail scopes.
		/// Layout settings and the system constants stay.
		/// </summary>
		public void ClearValiables() {
			reportOptions.Clear();

			subdocVariables.Clear();
			pieceVariables.Clear();
			detailVariables.Clear();
		}

		/// <summary>
		/// 指定帳票定義ファイルをロードします
		/// </summary>
		/// <param name="fileName">ロードする帳票定義ファイル名を記したパスを指定します</param>
		public void Load(string fileName) {
			// Clearing first means elements missing from the file keep the Clear defaults rather
			// than values from a previous form.
			Clear();

			if (!File.Exists(fileName)) {
				// The reset has already happened, so a failed load leaves an empty default form.
				throw new ReportFormException(fileName + "は存在しません");
			}

			FontConverter fcl = new FontConverter();
			ColorConverter ccl = new ColorConverter();
			TestSetup ts = null;
			TestValue tv = null;
			ReportFormItem item = null;
			// Any bad number, boolean or color text makes the Convert or converter call throw,
			// which ends the load part way through.
			using (XmlTextReader xlr = new XmlTextReader(fileName)) {
				// Without a resolver the reader does not fetch external resources that the file
				// refers to.
				xlr.XmlResolver = null;
				while (xlr.Read()) {
					// Container elements such as PaperSetting or ReportFormItemList match no case
					// and are only stepped into, so their children are reached one by one on later
					// Read calls.
					if (xlr.IsStartElement()) {
						switch (xlr.LocalName) {
							
							case "PaperSizeName": paperSizeName = xlr.ReadString(); break;
							case "PaperSize": paperSize = ReadSizeF(xlr); break;
							case "Orientation": orientation = Convert.ToInt32(xlr.ReadString()); break;
							case "Margin": margin = ReadRectangleF(xlr); break;
							case "GridUnit": gridUnit = Convert.ToInt32(xlr.ReadString()); break;
							case "GridWidth": ReadIntPair(xlr, ref gridWidthNum, ref gridWidthDen); break;
							case "GridHeight": ReadIntPair(xlr, ref gridHeightNum, ref gridHeightDen); break;
							case "LargeGridColor": largeGridColor = (Color)ccl.ConvertFromString(xlr.ReadString()); break;
							case "SmallGridColor": smallGridColor = (Color)ccl.ConvertFromString(xlr.ReadString()); break;
								
							case "PieceSize": pieceSize = ReadSizeF(xlr); break;
							case "PieceCount": ReadIntPair(xlr, ref horizontalPieceCount, ref verticalPieceCount); break;
							case "AllowStartPiece": allowStartPiece = Convert.ToBoolean(xlr.ReadString()); break;
							
							case "DetailSize": detailSize = ReadSizeF(xlr); break;
							case "DetailCount": ReadIntPair(xlr, ref horizontalDetailCount, ref verticalDetailCount); break;
							case "StartDecreace": startDecreace = Convert.ToInt32(xlr.ReadString()); break;
							case "EndDecreace": endDecreace = Convert.ToInt32(xlr.ReadString()); break;
							
							case "Copies": copies = Convert.ToInt32(xlr.ReadString()); break;

							// Options carry their name in an attribute and an integer as text;
							// these take priority over run-time options in GetReportOptionValue.
							case "ReportFormOption":
								ReportFormOption rfo = new ReportFormOption();
								rfo.Name = xlr.GetAttribute("name");
								rfo.Value = Convert.ToInt32(xlr.ReadString());
								formOptionList.Add(rfo);
								break;

							case "ReportFormColor":
								ReportFormColor rfc = new ReportFormColor();
								rfc.ColorType = xlr.GetAttribute("colorType");
								rfc.Color = (Color)ccl.ConvertFromString(xlr.ReadString());
								FormColorList.Add(rfc);
								break;
							
							// ts stays set after the element ends, so every later TestValue
							// belongs to the most recent TestSetup until another one starts.
							case "TestSetup":
								ts = new TestSetup();
								ts.Name = xlr.GetAttribute("name");
								testSetupList.Add(ts);
								break;
							
							case "TestValue":
								tv = new TestValue();
								tv.Name = xlr.GetAttribute("name");
								tv.Value = xlr.ReadString();
								// A TestValue that appears before any TestSetup is read and then
								// dropped.
								if (ts != null) ts.TestValueList.Add(tv);
								break;

							// The item is added to the list at once and filled in place by the
							// following elements, which all write to item; those elements must
							// therefore come after a ReportFormItem element.
							case "ReportFormItem":
								item = new ReportFormItem();
								FormItemList.Add(item);
								break;
							// Type 1 becomes a text item of type 2 whose Value is an expression.
							// Example: a stored 1 loads as Type 2 with IsExpression true, and a
							// stored 5 loads as 4.
							case "Type":
								// Type == 1(文章) を帳票定義ファイルが読まない場合は文字列として判断する
								item.Type = Convert.ToInt32(xlr.ReadString());
								if (item.Type == 1) {
									item.Type = 2;
									item.IsExpression = true;
								}
								// フォーマットVersion09までの罫線の型が異なっているために変換を行います
								if (item.Type == 5) {
									item.Type = 4;
								}
								break;
							case "Detail": item.Detail = Convert.ToBoolean(xlr.ReadString()); break;
							case "Location": item.Location = ReadPointF(xlr); break;
							case "ItemSize": item.Size = ReadSizeF(xlr); break;
							case "Thickness": item.Thickness = Convert.ToSingle(xlr.ReadString()); break;
							// Needs exactly four comma-separated booleans such as
							// "True,False,False,True"; any other count leaves the corners as they
							// were.
							case "RoundedCorner": 
								string[] corners = xlr.ReadString().Split(',');
								if (corners.Length != 4) break;
								for (int i = 0; i < 4; ++i) {
									item.RoundedCorner[i] = Convert.ToBoolean(corners[i]);
								}
								break;
							case "Round": item.Round = Convert.ToSingle(xlr.ReadString()); break;
							case "RepeatTime": item.RepeatTime = Convert.ToInt32(xlr.ReadString()); break;
							case "RepeatSize": item.RepeatSize = ReadSizeF(xlr); break;
							case "ItemMargin": item.Margin = ReadRectangleF(xlr); break;
							case "BackColorType": item.BackColorType = xlr.ReadString(); break;
							case "BackColor": item.BackColor = (Color)ccl.ConvertFromString(xlr.ReadString()); break;
							case "ForeColorType": item.ForeColorType = xlr.ReadString(); break;
							case "ForeColor": item.ForeColor = (Color)ccl.ConvertFromString(xlr.ReadString()); break;
							// Value, Text and ImageFileName all land in the same Value field, so
							// whichever comes last in an item wins.
							case "Value": item.Value = xlr.ReadString(); break;
							case "IsExpression": item.IsExpression = Convert.ToBoolean(xlr.ReadString()); break;
							case "Text": item.Value = xlr.ReadString(); break;
							// A leading "@" marks a vertical font: the rest is parsed and rebuilt
							// with gdiVerticalFont set and GDI charset 1, matching the "@" prefix
							// Save writes.
							case "Font":
								string fontString = xlr.ReadString();
								if (fontString.StartsWith("@")) {
									Font tmpFont = (Font)fcl.ConvertFromString(fontString.Substring(1));
									item.Font = new Font(tmpFont.FontFamily, tmpFont.Size, tmpFont.Style, GraphicsUnit.Point, 1, true);
									
								} else {
									item.Font = (Font)fcl.ConvertFromString(fontString);
								}
								break;
							case "HolizontalAlign": item.HolizontalAlign = Convert.ToInt32(xlr.ReadString()); break;
							case "VerticalAlign": item.VerticalAlign = Convert.ToInt32(xlr.ReadString()); break;
							case "ImageFileName": item.Value = xlr.ReadString(); break;
							case "FixedRatio": item.FixedRatio = Convert.ToBoolean(xlr.ReadString()); break;
							case "BarcodeType" : item.BarcodeType = Convert.ToInt32(xlr.ReadString()); break;
							case "DrawMessage": item.DrawMessage = Convert.ToBoolean(xlr.ReadString()); break;
							case "Condition": item.Condition = xlr.ReadString(); break;
						}
					}
				}
				xlr.Close();
			}
		}

		/// <summary>
		/// レガシーフォーマットを読み込みます
		/// </summary>
		/// <param name="fileName">ファイル名を指定します</param>
		public void LoadRegacyForm(string fileName) {
			RegacyForm rf = new RegacyForm();
			rf.LoadForm(this, fileName);
		}

		/// <summary>
		/// Rebuilds the device pens from the stored originals for the given Graphics, scaling width
		/// by DpiX/1000: a width of 10 at 600 dpi gives 6. Null entries stay null so indexes in
		/// StockPen match StockPenOrg. Call it after StockPenOrg is filled and before drawing with
		/// StockPen.
		/// </summary>
		public void CreateStockPens(Graphics g) {
			stockPen.Clear();
			foreach (Pen pen in stockPenOrg) {
				Pen p = pen == null ? null : new Pen(pen.Color, pen.Width * g.DpiX / 1000);
				if (p != null) { p.DashStyle = pen.DashStyle; }
				stockPen.Add(p);
			}
		}

		/// <summary>
		/// 指定ファイルに帳票定義ファイルを保存します
		/// </summary>
		/// <param name="fileName">保存する帳票定義ファイル名を記したパスを指定します</param>
		public void Save(string fileName) {
			FontConverter fcl = new FontConverter();
			ColorConverter ccl = new ColorConverter();
			// new UTF8Encoding() writes no byte order mark.
			using(XmlTextWriter xlw = new XmlTextWriter(fileName, new UTF8Encoding())) {
				xlw.Formatting = System.Xml.Formatting.Indented;
				xlw.Indentation = 4;
				xlw.WriteStartElement("ReportForm");

				// Every paper-level setting is written on each save, even at its default.
				xlw.WriteStartElement("PaperSetting");
				xlw.WriteElementString("PaperSizeName", paperSizeName);
				// Comma-separated sizes, points and margins are written with the invariant culture,
				// so a comma decimal separator never adds extra parts for the split-based readers.
				xlw.WriteElementString("PaperSize", string.Format(CultureInfo.InvariantCulture, "{0},{1}", paperSize.Width, paperSize.Height));
				xlw.WriteElementString("Orientation", orientation.ToString());
				xlw.WriteElementString("Margin", string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", margin.Left, margin.Top, margin.Width, margin.Height));
				xlw.WriteElementString("GridUnit", gridUnit.ToString());
				// Grid fractions are written as "1/10"; ReadIntPair splits on both ',' and '/', so
				// either separator loads.
				xlw.WriteElementString("GridWidth", string.Format("{0}/{1}", gridWidthNum, gridWidthDen));
				xlw.WriteElementString("GridHeight", string.Format("{0}/{1}", gridHeightNum, gridHeightDen));
				xlw.WriteElementString("LargeGridColor", ccl.ConvertToString(largeGridColor));
				xlw.WriteElementString("SmallGridColor", ccl.ConvertToString(smallGridColor));
				xlw.WriteElementString("PieceSize", string.Format(CultureInfo.InvariantCulture, "{0},{1}", pieceSize.Width, pieceSize.Height));
				xlw.WriteElementString("PieceCount", string.Format("{0},{1}", horizontalPieceCount, verticalPieceCount));
				xlw.WriteElementString("AllowStartPiece", allowStartPiece.ToString());
				xlw.WriteElementString("DetailSize", string.Format(CultureInfo.InvariantCulture, "{0},{1}", detailSize.Width, detailSize.Height));
				xlw.WriteElementString("DetailCount", string.Format("{0},{1}", horizontalDetailCount, verticalDetailCount));
				xlw.WriteElementString("StartDecreace", startDecreace.ToString());
				xlw.WriteElementString("EndDecreace", endDecreace.ToString());
				xlw.WriteElementString("Copies", copies.ToString());
				xlw.WriteEndElement();

				// Each list is written only when it has entries; on load an absent list simply
				// stays empty after Clear.
				if (formOptionList.Count > 0) {
					xlw.WriteStartElement("ReportFormOptionList");
					foreach (ReportFormOption rfo in this.formOptionList) {
						xlw.WriteStartElement("ReportFormOption");
						xlw.WriteStartAttribute("name", null); xlw.WriteString(rfo.Name); xlw.WriteEndAttribute();
						xlw.WriteString(rfo.Value.ToString());
						xlw.WriteEndElement();
					}
					xlw.WriteEndElement();
				}
				if (formColorList.Count > 0) {
					xlw.WriteStartElement("ReportFormColorList");
					foreach (ReportFormColor rfc in this.formColorList) {
						xlw.WriteStartElement("ReportFormColor");
						xlw.WriteStartAttribute("colorType", null); xlw.WriteString(rfc.ColorType); xlw.WriteEndAttribute();
						xlw.WriteString(ccl.ConvertToString(rfc.Color));
						xlw.WriteEndElement();
					}
					xlw.WriteEndElement();
				}
				if (testSetupList.Count > 0) {
					xlw.WriteStartElement("TestSetupList");
					foreach (TestSetup ts in testSetupList) {
						xlw.WriteStartElement("TestSetup");
						xlw.WriteStartAttribute("name", null); xlw.WriteString(ts.Name); xlw.WriteEndAttribute();
						foreach (TestValue tv in ts.TestValueList) {
							xlw.WriteStartElement("TestValue");
							xlw.WriteStartAttribute("name", null); xlw.WriteString(tv.Name); xlw.WriteEndAttribute();
							xlw.WriteString(tv.Value);
							xlw.WriteEndElement();
						}
						xlw.WriteEndElement();
					}
					xlw.WriteEndElement();
				}
				if (formItemList.Count > 0) {
					xlw.WriteStartElement("ReportFormItemList");
					foreach (ReportFormItem item in formItemList) {
						xlw.WriteStartElement("ReportFormItem");
						// Booleans are written with ToString as "True" or "False", which
						// Convert.ToBoolean reads back.
						xlw.WriteElementString("Type", item.Type.ToString());
						xlw.WriteElementString("Detail", item.Detail.ToString());
						xlw.WriteElementString("Location", string.Format(CultureInfo.InvariantCulture, "{0},{1}", item.Location.X, item.Location.Y));
						xlw.WriteElementString("ItemSize", string.Format(CultureInfo.InvariantCulture, "{0},{1}", item.Size.Width, item.Size.Height));
						// Thickness and repetition are written only for types 3 and up; RepeatTime
						// and RepeatSize are omitted at 1 or less, so those items load with
						// whatever defaults ReportFormItem has.
						if (item.Type >= 3 || item.Type == 4) {
							// Thickness, Round and the integer fields use the current culture both
							// here and in Load, unlike the comma-joined values, which use the
							// invariant culture.
							xlw.WriteElementString("Thickness", item.Thickness.ToString());
							if (item.RepeatTime > 1) {
								xlw.WriteElementString("RepeatTime", item.RepeatTime.ToString());
								xlw.WriteElementString("RepeatSize", string.Format(CultureInfo.InvariantCulture, "{0},{1}", item.RepeatSize.Width, item.RepeatSize.Height));
							}
						}
						if (item.Type == 4) {
							// Corners and radius are written only when at least one corner is
							// rounded.
							if (item.RoundedCorner[0] || item.RoundedCorner[1] || item.RoundedCorner[2] || item.RoundedCorner[3]) {
								xlw.WriteElementString("RoundedCorner", string.Format("{0},{1},{2},{3}", item.RoundedCorner[0], item.RoundedCorner[1], item.RoundedCorner[2], item.RoundedCorner[3]));
								xlw.WriteElementString("Round", item.Round.ToString());
							}
						}
						xlw.WriteElementString("BackColorType", item.BackColorType);
						xlw.WriteElementString("BackColor", ccl.ConvertToString(item.BackColor));
						xlw.WriteElementString("ForeColorType", item.ForeColorType);
						xlw.WriteElementString("ForeColor", ccl.ConvertToString(item.ForeColor));
						// Types 2, 6 and 7 store their content in Value; IsExpression is written
						// only when true, so a missing element leaves the item default.
						if (item.Type == 2 || item.Type == 6 || item.Type == 7) {
							xlw.WriteElementString("Value", item.Value);
							if (item.IsExpression) {
								xlw.WriteElementString("IsExpression", item.IsExpression.ToString());
							}
						}
						if (item.Type == 2) {
							xlw.WriteElementString("ItemMargin", string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", item.Margin.Left, item.Margin.Top, item.Margin.Width, item.Margin.Height));
							// GdiVerticalFont is recorded as an "@" prefix because the
							// FontConverter string alone does not carry it.
							xlw.WriteElementString("Font", (item.Font.GdiVerticalFont ? "@" : "") + fcl.ConvertToString(item.Font));
							xlw.WriteElementString("HolizontalAlign", item.HolizontalAlign.ToString());
							xlw.WriteElementString("VerticalAlign", item.VerticalAlign.ToString());
						}
						if (item.Type == 6) {
							xlw.WriteElementString("FixedRatio", item.FixedRatio.ToString());
						}
						if (item.Type == 7) {
							xlw.WriteElementString("BarcodeType", item.BarcodeType.ToString());
							xlw.WriteElementString("DrawMessage", item.DrawMessage.ToString());
						}
						// Condition is written for every item type.
						xlw.WriteElementString("Condition", item.Condition);
						xlw.WriteEndElement();
					}
					xlw.WriteEndElement();
				}

				xlw.WriteEndElement();
				xlw.Close();
			}
		}

		/// <summary>
		/// 帳票ランク選択項目を追加します
		/// </summary>
		/// <param name="name">項目名</param>
		/// <param name="explan">説明</param>
		/// <param name="type">種別</param>
		/// <param name="items">要素</param>
		/// <param name="value">初期値</param>
		public void AddOption(string name, string explan, OptionType type, string[] items, int value) {
			// Adds to the run-time option list, which is searched only after the loaded form
			// options.
			reportOptions.Add(new ReportOption(name, explan, type, items, value));
		}

		/// <summary>
		/// 帳票の変数を追加します
		/// </summary>
		/// <param name="name">変数名</param>
		/// <param name="explan">説明</param>
		/// <param name="value">初期値</param>
		public void AddSubdocVariable(string name, string explan, object value) {
			// These Add methods fill the scopes that ClearValiables empties; each scope sits at a
			// fixed index in variablesList.
			subdocVariables.Add(name, explan, value);
		}

		/// <summary>
		/// 帳票の簡易書式変数を追加します
		/// </summary>
		/// <param name="name">変数名</param>
		/// <param name="explan">説明</param>
		/// <param name="value">初期値</param>
		public void AddPieceVariable(string name, string explan, object value) {
			pieceVariables.Add(name, explan, value);
		}

		/// <summary>
		/// 帳票の明細変数を追加します
		/// </summary>
		/// <param name="name">変数名</param>
		/// <param name="explan">説明</param>
		/// <param name="value">初期値</param>
		public void AddDetailVariable(string name, string explan, object value) {
			detailVariables.Add(name, explan, value);
		}

		/// <summary>
		/// 変数を保存します
		/// </summary>
		public void SaveVariables() {
			// Only the three run-time scopes are saved; the system and script scopes are not
			// touched.
			subdocVariables.SaveValues();
			pieceVariables.SaveValues();
			detailVariables.SaveValues();
		}

		/// <summary>
		/// ページ設定から簡易書式のどの位置から印刷を開始するか決定します
		/// </summary>
		/// <param name="startPiece">ページ設定で開始簡易書式設定に指定された整数座標値</param>
		/// <returns>簡易書式の先頭から数えた開始位置(0-)</returns>
		public int GetStartPieceIndex(Point startPiece) {
			// Returns 0 unless starting part way is allowed, so printing then always begins at the
			// first piece.
			int index = 0;
			if (allowStartPiece) {
				// Converts a 1-based column X and row Y to a 0-based row-major index: with 2
				// pieces across and 3 down, (2, 3) gives 2*2 + 1 = 5, the last of 6.
				index = horizontalPieceCount * (startPiece.Y - 1) + (startPiece.X - 1);
				// Any position outside the page grid, such as (0, 0), falls back to 0.
				if (index < 0 || index >= horizontalPieceCount * verticalPieceCount) {
					index = 0;
				}
			}
			return index;
		}

		/// <summary>
		/// 名前で帳票オプションの値を参照します
		/// </summary>
		/// <param name="name">参照するオプション名</param>
		/// <returns>オプションの値(見つからない場合は0)</returns>
		public int GetReportOptionValue(string name) {
			// The first option with a matching name wins; names defined in the loaded file hide
			// run-time options of the same name.
			foreach(ReportFormOption rfo in formOptionList) {
				if (rfo.Name == name) {
					return rfo.Value;
				}
			}
			foreach(ReportOption rop in reportOptions) {
				if (rop.Name == name) {
					return rop.Value;
				}
			}
			// 0 means the name was found in neither list.
			return 0;
		}
			
		/// <summary>
		/// Expects "width,height" in the invariant culture; any other part count gives an empty
		/// SizeF instead of throwing.
		/// </summary>
		private SizeF ReadSizeF(XmlTextReader xlr) {
			string temp = xlr.ReadString();
			string[] parts = temp.Split(',');
			if (parts.Length == 2) {
				return new SizeF(Convert.ToSingle(parts[0], CultureInfo.InvariantCulture), Convert.ToSingle(parts[1], CultureInfo.InvariantCulture));
			} else {
				return new SizeF();
			}
		}

		/// <summary>
		/// Same "x,y" format as ReadSizeF; a wrong part count gives the origin.
		/// </summary>
		private System.Drawing.PointF ReadPointF(XmlTextReader xlr) {
			string temp = xlr.ReadString();
			string[] parts = temp.Split(',');
			if (parts.Length == 2) {
				return new System.Drawing.PointF(Convert.ToSingle(parts[0], CultureInfo.InvariantCulture), Convert.ToSingle(parts[1], CultureInfo.InvariantCulture));
			} else {
				return new System.Drawing.PointF();
			}
		}

		/// <summary>
		/// Expects four parts in the order Save writes them: Left, Top, Width, Height.
		/// </summary>
		private RectangleF ReadRectangleF(XmlTextReader xlr) {
			string temp = xlr.ReadString();
			string[] parts = temp.Split(',');
			if (parts.Length == 4) {
				return new RectangleF(Convert.ToSingle(parts[0], CultureInfo.InvariantCulture), Convert.ToSingle(parts[1], CultureInfo.InvariantCulture), Convert.ToSingle(parts[2], CultureInfo.InvariantCulture), Convert.ToSingle(parts[3], CultureInfo.InvariantCulture));
			} else {
				return new RectangleF();
			}
		}

		/// <summary>
		/// Reads "a,b" or "a/b" into the two ref fields; any other part count sets both to 0, for
		/// example grid pitch 0/0 or piece count 0,0.
		/// </summary>
		private void ReadIntPair(XmlTextReader xlr, ref int x, ref int y) {
			string temp = xlr.ReadString();
			string[] parts = temp.Split(',','/');
			if (parts.Length == 2) {
				x = Convert.ToInt32(parts[0]);
				y = Convert.ToInt32(parts[1]);
			} else {
				x = 0;
				y = 0;
			}
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only the designer container is disposed here; the stock fonts, pens and brushes are
			// not released by this method.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion

		//
		// 変数定義場所
		//
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Definition lists are created once and only emptied by Clear, so the internal properties
		/// always return the same list instances.
		/// </summary>
		private List<ReportFormOption> formOptionList = new List<ReportFormOption>(); //帳票の出力形態Option
		private List<ReportFormColor> formColorList = new List<ReportFormColor>();	//帳票の配色設定
		private List<TestSetup> testSetupList = new List<TestSetup>();		//本件出力Debug用の入力データ
		private List<ReportFormItem> formItemList = new List<ReportFormItem>(); //帳票表示要素
		bool preview;

		// それぞれのメソッドの中で使っている変数にしたいのだけれど
		// あまりにも参照が多いので、module変数にしたい　＆　グローバル変数にしたくない
		// 特に一枚一枚に行われるところでの利用が多いので、仕方無い感じ
		private List<Font> stockFont = new List<Font>();
		/// <summary>
		/// Pens as defined, before scaling; CreateStockPens derives StockPen from these, index for
		/// index.
		/// </summary>
		private List<Pen> stockPenOrg = new List<Pen>();
		private List<Pen> stockPen = new List<Pen>(); // 選択readOnlyのPen作成用の作成用変数
		private List<Brush> stockBrush = new List<Brush>();
		private	List<string> stockImageFile = new List<string>();

		//
		// 上記などを印刷時に必要になることがあるので、その参照先
		// コンポーネントの中でのみ公開するような感じ
		//
		internal List<ReportOption> ReportOptions { get { return reportOptions; }}
		/// <summary>
		/// Exposed so printing code can walk the scopes in lookup order.
		/// </summary>
		internal List<Variables> VariablesList { get { return variablesList; }}
		internal List<Font> StockFont { get { return stockFont; }}
		internal List<Pen> StockPenOrg { get { return stockPenOrg; }}
		internal List<Pen> StockPen { get { return stockPen; }}
		internal List<Brush> StockBrush { get { return stockBrush; }}
		internal List<string> StockImageFile { get { return stockImageFile; }}
		internal MapleExpression.Variables SubdocVariables { get { return subdocVariables; } }
		internal MapleExpression.Variables PieceVariables { get { return pieceVariables; } }
		internal MapleExpression.Variables DetailVariables { get { return detailVariables; } }
		/// <summary>
		/// Replaces slot 4 of variablesList only; the scriptVariables field itself is not updated.
		/// </summary>
		internal MapleExpression.Variables ScriptVariables { set { variablesList[4] = value; } }

		#region 帳票の一般設定たち
		// ReportFormで定義される情報を維持する変数たち
		private string paperSizeName;		//用紙サイズ名称
		private SizeF paperSize;			//用紙サイズについて
		private int orientation;			//用紙方向 0:縦 1:横
		/// <summary>
		/// Inches, with Width and Height holding left+right and top+bottom as described for the
		/// Margin property.
		/// </summary>
		private RectangleF margin;		//用紙余白範囲(インチ)
		private int gridUnit;			//目盛(0:インチ 1:ミリ)
		private int gridWidthNum, gridWidthDen;
		private int gridHeightNum, gridHeightDen;
		private Color largeGridColor;
		private Color smallGridColor;
		private SizeF pieceSize;		//簡易書式の大きさに関して
		private int horizontalPieceCount;	// 簡易書式で用いる横方向に同一出力を行う個数
		private int verticalPieceCount;		// 簡易書式で用いる縦方向に同一出力を行う個数
		private bool allowStartPiece;		// 印刷条件に簡易書式からの印刷オプションを与えるかを指定
		private SizeF detailSize;		// 明細行の大きさ
		private int horizontalDetailCount;    // 横（明細）数
		private int verticalDetailCount;	// 縦（明細）数
		/// <summary>
		/// Rows taken off the detail area on the first sheet.
		/// </summary>
		private int startDecreace;		// 開始行の帳票内部容量減少行数
		/// <summary>
		/// Rows taken off the detail area on the last sheet.
		/// </summary>
		private int endDecreace;		// 終了行の帳票内部容量減少行数
		private int copies;			// 印刷部数
		/// <summary>
		/// Starts empty and is not reset by Clear.
		/// </summary>
		private string imageFolder = "";	//画像保存先のフォルダのパス
		#endregion
		/// <summary>
		/// Never assigned in this class; the script scope reaches variablesList only through the
		/// ScriptVariables setter.
		/// </summary>
		private MapleExpression.Variables scriptVariables;	// スクリプト格納エリアへの参照
		
	}
}
