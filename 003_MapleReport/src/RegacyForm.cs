/*
 * Loads a legacy, Shift_JIS-encoded report definition into a ReportForm. LoadForm reads the file
 * line by line, strips comments and tokenizes each line. Bracketed section headers switch the
 * current section, and every other line goes to that section's handler. The handlers write paper,
 * grid, font, pen, brush, image and option settings into the shared reportForm. Lines under the
 * two script sections are collected into a page script item and a detail script item, which are
 * added to the form at the end. ReportFormColor pairs a display label with a Color.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using MapleExpression;

namespace MapleReport
{
    class RegacyForm
    {
        /// <summary>
        /// Set by LoadForm before any section handler runs; every Set*Section method writes into
        /// it.
        /// </summary>
        private ReportForm reportForm = null;
		private ReportFormItem pageScript = null;
		/// <summary>
		/// Created before parsing because the paper section's detail-position key writes this
		/// item's Location.
		/// </summary>
		private ReportFormItem detailScript = null;

        internal void LoadForm(ReportForm reportForm, string fileName)
        {
            this.reportForm = reportForm;
            // The form is cleared first, so loading replaces any earlier content rather than
            // merging with it.
            reportForm.Clear();

            // レポートファイルの存在チェック
            if (!File.Exists(fileName)) throw new ReportFormException(fileName + "は存在しません");

            // スクリプトコンポーネントを登録
			pageScript = new ReportFormItem();
			pageScript.Type = 8;
			pageScript.Detail = false;
			pageScript.Location = new PointF(0, 0);
			pageScript.ReportScript = new ReportScript(reportForm);

			detailScript = new ReportFormItem();
			detailScript.Type = 8;
			detailScript.Detail = true;
			detailScript.Location = new PointF(0, 0);
			detailScript.ReportScript = new ReportScript(reportForm);

            // リソースファイルを上から読んでいく
        	string[] sectionName = { "データ", "用紙", "フォント", "ペン", "ブラシ",
			                            "ピクチャ", "オプション", "初期値",
										"頁印刷", "明細印刷" };
			// -1 means no section header has been seen yet; no switch case matches it, so any
			// content line before the first header fails with the grammar error.
			int sec = -1;
			
			// すべての行を一気に読む。

			string[] lines = File.ReadAllLines(fileName, Encoding.GetEncoding("Shift_JIS"));
			for (int i = 0; i < lines.Length; ++i) {
				string line = lines[i];
				int j = line.IndexOf('\'');
				// Everything from the first apostrophe onward is treated as a comment, including
				// an apostrophe inside a quoted string.
				if (j >= 0) line = line.Substring(0, j);
				List<string> sTokens = MapleExpression.Expression.GetToken(line, false);
				// GetToken returns null for an unterminated quote; the message uses i + 1 so it
				// reports a 1-based line number.
				if (sTokens == null) throw new ReportFormException(string.Format("({0})文字列の最後の \" がありません", i + 1));
				if (sTokens.Count == 0) continue;
				// セクション名かどうか
				if (sTokens.Count == 3 && sTokens[0] == "[" && sTokens[2] == "]") {
					int n = 0;
					while (n < sectionName.Length && sTokens[1] != sectionName[n]) ++n;
					// A bracketed name that is not in sectionName leaves sec unchanged, and the
					// line falls through to the current section's handler, which then decides
					// whether it is valid.
					if (n < sectionName.Length) {
						sec = n;
						continue;
					}
				}
				bool sucsess = false;
				switch (sec) {
				case 0:		// データセクション
					sucsess = SetDataSection(sTokens); break;
				case 1:		// 用紙セクション
					sucsess = SetPaperSection(sTokens); break;
				case 2:		// フォントセクション
					sucsess = SetFontSection(sTokens); break;
				case 3:		// ペンセクション
					sucsess = SetPenSection(sTokens); break;
				case 4:		// ブラシセクション
					sucsess = SetBrushSection(sTokens); break;
				case 5:		// ピクチャセクション
					sucsess = SetImageSection(sTokens); break;
				case 6:		// オプションセクション
					sucsess = SetOptionSection(sTokens);
					// Option lines get their own error message here; the general grammar error
					// below is never reached for this section.
					if (!sucsess) throw new ReportFormException(string.Format("({0})定義されていないオプションです", i + 1));
					break;
				case 7:		// 初期値セクション
					sucsess = SetIniValueSection(sTokens); break;
				case 8:		// 頁スクリプト
				case 9:		// 明細スクリプト
					// Regacy との文法違いを修正
					for (int k = 0; k < sTokens.Count - 1; ++k) {
						// Matches Format case-insensitively, and only when the next token is an
						// opening parenthesis, so a bare identifier named Format is left alone.
						if (string.Compare(sTokens[k], "Format", true) == 0 && sTokens[k+1] == "(") {
							sTokens[k] = "Format2";
						}
					}
					SCRIPTLINE scriptLine = new SCRIPTLINE();
					// The 1-based source line number is kept with the tokens.
					scriptLine.lineNo = i + 1;
					scriptLine.tokens = sTokens;
					if (sec == 8)
						pageScript.ReportScript.ScriptLines.Add(scriptLine);
					else
						detailScript.ReportScript.ScriptLines.Add(scriptLine);
					sucsess = true;
					break;
				}
				if (!sucsess) throw new ReportFormException(string.Format("({0})文法が間違っています", i + 1));
			}

			// スクリプトコンポーネントを追加
			if (pageScript.ReportScript.ScriptLines.Count > 0) reportForm.FormItemList.Add(pageScript);
			// A script item is added only if its section had at least one line. Page script is
			// added before detail script.
			if (detailScript.ReportScript.ScriptLines.Count > 0) reportForm.FormItemList.Add(detailScript);
        }

		// データセクション
		private bool SetDataSection(List<string> tokens)
		{
            // Every line in this section is accepted and ignored.
            return true;
		}

        // 用紙セクションの各行を処理
		private bool SetPaperSection(List<string> tokens)
		{
			// Every key requires the form key = value. Any parse exception or index error further
			// down is caught and becomes false, which LoadForm reports as a grammar error.
			if (tokens.Count < 3 || tokens[1] != "=") return false;
			try {
				switch (tokens[0]) {
				case "用紙名":
					// Accepted but not stored.
					break;
				case "用紙サイズ":
					reportForm.PaperSizeName = tokens[2];
					break;
				case "用紙方向":
					if (string.Compare(tokens[2], "縦", true) == 0) { reportForm.Orientation = 0; break; }
					if (string.Compare(tokens[2], "横", true) == 0) { reportForm.Orientation = 1; break; }
					return false;
				case "座標単位":
					// Only 0, 1 and 2 pass the range check. 0 and 1 set a fixed grid ratio; 2 is
					// accepted but leaves the grid fields unchanged.
					int tani = int.Parse(tokens[2]);
					if (tani < 0 || tani > 2) return false;
					if (tani == 0) {
						reportForm.GridUnit = 0;
						reportForm.GridWidthNum = 1;
						reportForm.GridWidthDen = 1;
						reportForm.GridHeightNum = 1;
						reportForm.GridHeightDen = 1;
					}
					if (tani == 1) {
						reportForm.GridUnit = 1;
						reportForm.GridWidthNum = 10;
						reportForm.GridWidthDen = 254;
						reportForm.GridHeightNum = 10;
						reportForm.GridHeightDen = 254;
					}
					if (tani == 1) {
						reportForm.GridUnit = 0;
					}
					break;
				case "グリッド":
					// Expects nine tokens: key = a / b , c / d. For example, "グリッド = 10 / 254 , 10
					// / 254" sets both ratios to 10/254. A zero in any part rejects the line.
					if (tokens.Count < 9 || tokens[3] != "/" || tokens[5] != "," || tokens[7] != "/") return false;
					reportForm.GridWidthNum = int.Parse(tokens[2]);
					reportForm.GridWidthDen = int.Parse(tokens[4]);
					reportForm.GridHeightNum = int.Parse(tokens[6]);
					reportForm.GridHeightDen = int.Parse(tokens[8]);
					if (reportForm.GridWidthNum == 0 || reportForm.GridWidthDen == 0 || reportForm.GridHeightNum == 0 || reportForm.GridHeightDen == 0) return false;
					break;
				case "用紙マージン":
					if (tokens.Count < 5 || tokens[3] != ",") return false;
					float w = float.Parse(tokens[2]);
					float h = float.Parse(tokens[4]);
					// A margin over 5 is replaced by 0. The same w and h are used for both the
					// left/right and top/bottom values of the rectangle.
					if (w > 5) w = 0;
					if (h > 5) h = 0;
					reportForm.Margin = new RectangleF(w, h, w, h);
					break;
				case "面サイズ":
					if (tokens.Count < 5 || tokens[3] != ",") return false;
					reportForm.PieceSize = new SizeF(float.Parse(tokens[2]), float.Parse(tokens[4]));
					if (reportForm.PieceSize.Width == 0 || reportForm.PieceSize.Height == 0) return false;
					break;
				case "面数":
					if (tokens.Count < 5 || tokens[3] != ",") return false;
					reportForm.HorizontalPieceCount = int.Parse(tokens[2]);
					reportForm.VerticalPieceCount = int.Parse(tokens[4]);
					if (reportForm.HorizontalPieceCount == 0 || reportForm.VerticalPieceCount == 0) return false;
					break;
				case "明細位置":
					if (tokens.Count < 5 || tokens[3] != ",") return false;
					detailScript.Location = new PointF(float.Parse(tokens[2]), float.Parse(tokens[4]));
					break;
				case "明細サイズ":
					reportForm.DetailSize = new SizeF(float.Parse(tokens[2]), float.Parse(tokens[4]));
					if (tokens.Count < 5 || tokens[3] != ",") return false;
					if (reportForm.DetailSize.Width == 0 || reportForm.DetailSize.Height == 0) return false;
					break;
				case "明細数":
					// Expects four integers: horizontal count, vertical count, start decrease and
					// end decrease. The vertical count must be larger than start + end. For
					// example, 10 with 2 and 3 passes (10 > 5), but 5 with 2 and 3 is rejected.
					if (tokens.Count < 9 || tokens[3] != "," || tokens[5] != "," || tokens[7] != ",") return false;
					reportForm.HorizontalDetailCount = int.Parse(tokens[2]);
					reportForm.VerticalDetailCount = int.Parse(tokens[4]);
					reportForm.StartDecreace = int.Parse(tokens[6]);
					reportForm.EndDecreace = int.Parse(tokens[8]);
					if (reportForm.HorizontalDetailCount == 0 ||
						reportForm.VerticalDetailCount == 0 ||
						reportForm.VerticalDetailCount <= reportForm.StartDecreace + reportForm.EndDecreace) return false;
					break;
				case "印刷開始位置":
					// Only the value "0" sets the flag. Any other value is accepted and leaves it
					// unchanged.
					if (tokens[2] == "0") reportForm.AllowStartPiece = true;
					break;
				case "印刷部数":
					reportForm.Copies = int.Parse(tokens[2]);
					break;
				default:
					return false;
				}
			} catch {
				return false;
			}
			return true;
		}

        // フォントセクション
		private bool SetFontSection(List<string> tokens)
		{
			// 文法
			// フォント９１ = ＭＳ ゴシック , 5 , RGB ( 0 , 0 , 0 )

			// 要素数チェック
			int fontNum = GetResNum(0, tokens);
			if (fontNum == -1) return false;

			// リストを必要な数だけ拡張しておく
			while (fontNum >= reportForm.StockFont.Count) reportForm.StockFont.Add(null);

			string name = tokens[2];
			// レガシーの「ＭＳ ゴシック」を「ＭＳ ゴシック」に修正
			if (name.StartsWith("ＭＳ")) name = "ＭＳ " + name.Substring(2).Replace(" ", "").Replace("　", "");
			float size = float.Parse(tokens[4]);
			FontStyle style = FontStyle.Regular;
			// Style words sit at every second token from index 8, with commas between them.
			// Several styles combine with OR, and any unknown word rejects the line.
			for (int i = 8; i < tokens.Count; i += 2) {
				if (string.Compare(tokens[i], "BOLD", true) == 0)
					style |= FontStyle.Bold;
				else if (string.Compare(tokens[i], "ITALIC", true) == 0)
					style |= FontStyle.Italic;
				else if (string.Compare(tokens[i], "UNDERLINE", true) == 0)
					style |= FontStyle.Underline;
				else if (string.Compare(tokens[i], "STRIKEOUT", true) == 0)
					style |= FontStyle.Strikeout;
				else
					return false;
			}

			reportForm.StockFont[fontNum] = new Font(name, size, style);

			return true;
		}

        // ペンセクション
		private bool SetPenSection(List<string> tokens)
		{
			// 要素数チェック
			int penNum = GetResNum(1, tokens);
			if (penNum == -1) return false;

			// リストを必要な数だけ拡張しておく
			while (penNum >= reportForm.StockPen.Count) {
				reportForm.StockPenOrg.Add(null);
				reportForm.StockPen.Add(null);
			}

			string stylename = tokens[2].ToUpper();
			float width = float.Parse(tokens[4]);
			// The layout is name = style , width , RGB ( r , g , b ), so r, g and b are tokens 8,
			// 10 and 12.
			Color color = System.Drawing.Color.FromArgb(
				int.Parse(tokens[8]), int.Parse(tokens[10]), int.Parse(tokens[12]));

			Pen pen = new Pen(color, width);
			switch (stylename) {
				case "SOLID": pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid; break;
				case "DASH": pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
				case "DOT": pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
				case "DASHDOT": pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
				case "DASHDOTDOT": pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
				default: return false;
			}
			
			reportForm.StockPenOrg[penNum] = pen;
			// Both lists receive the same Pen instance.
			reportForm.StockPen[penNum] = pen;

			return true;
		}

        // ブラシセクション
		private bool SetBrushSection(List<string> tokens)
		{
			// 要素数チェック
			int brushNum = GetResNum(2, tokens);
			if (brushNum == -1) return false;

			// リストを必要な数だけ拡張しておく
			while (brushNum >= reportForm.StockBrush.Count) reportForm.StockBrush.Add(null);

			string style = tokens[2].ToUpper();
			Brush brush = null;
			switch (style) {
				case "SOLID":
					// Solid needs the RGB group, whose r, g and b are tokens 6, 8 and 10.
					if (tokens.Count < 11) return false;
					brush = new SolidBrush(System.Drawing.Color.FromArgb(
						int.Parse(tokens[6]), int.Parse(tokens[8]), int.Parse(tokens[10])));
					break;
				case "NULL":
					// NULL needs no colour tokens; a three-token line is enough.
					brush = Brushes.Transparent;
					break;
				case "HATCHED":
					if (tokens.Count < 14) return false;
					// The hatch word is the fourteenth token. Any unrecognised word falls back to
					// Horizontal, and the RGB value becomes the hatch colour.
					System.Drawing.Drawing2D.HatchStyle hsytle = System.Drawing.Drawing2D.HatchStyle.Horizontal;
					if (string.Compare(tokens[13], "HORIZONTAL", true) == 0) hsytle = System.Drawing.Drawing2D.HatchStyle.Horizontal;
					if (string.Compare(tokens[13], "VERTICAL", true) == 0) hsytle = System.Drawing.Drawing2D.HatchStyle.Vertical;
					if (string.Compare(tokens[13], "CROSS", true) == 0) hsytle = System.Drawing.Drawing2D.HatchStyle.Cross;
					if (string.Compare(tokens[13], "DIAGCROSS", true) == 0) hsytle = System.Drawing.Drawing2D.HatchStyle.DiagonalCross;
					brush = new System.Drawing.Drawing2D.HatchBrush(hsytle, System.Drawing.Color.FromArgb(
						int.Parse(tokens[6]), int.Parse(tokens[8]), int.Parse(tokens[10])));
					break;
				default:
					return false;
			}
			reportForm.StockBrush[brushNum] = brush;

			return true;
		}

        // ピクチャセクション
		private bool SetImageSection(List<string> tokens)
		{
			// 要素数チェック
			int imgNum = GetResNum(3, tokens);
			if (imgNum == -1) return false;

			// リストを必要な数だけ拡張しておく
			while (imgNum >= reportForm.StockImageFile.Count) reportForm.StockImageFile.Add(null);

			// Only the raw value token is stored; nothing is opened or checked here.
			reportForm.StockImageFile[imgNum] = tokens[2];

			return true;
		}

        // オプションセクション
		private bool SetOptionSection(List<string> tokens)
		{
			// フォーム（Form）〜　10進数
			if (tokens.Count != 3 || tokens[1] != "=" || tokens[2][0] < '0' || tokens[2][0] > '9') return false;

			reportForm.FormOptionList.Add(new ReportFormOption(tokens[0], int.Parse(tokens[2])));

			return true;
		}

        // 初期値セクション
		private bool SetIniValueSection(List<string> tokens)
		{
			return true;
		}

        // 番号入りの要素数チェック
		private int GetResNum(int kind, List<string> tokens)
		{
			// These four parallel arrays are indexed by kind: 0 font, 1 pen, 2 brush, 3 picture.
			string[] kindName = { "フォント", "ペン", "ブラシ", "ピクチャ" };
			int[] tokenCountMin = { 5, 14, 3, 3 };
			int[] tokenCountMax = { 14, 14, 14, 3 };
			// Each pattern character is matched against the first character of the token at the
			// same index. * means a non-numeric word, 9 means a digit, R means the word RGB, and
			// punctuation must match exactly.
			string[] check = { "*=*,9,9,*,*,*,*",			// フォント
							"*=*,9,R(9,9,9)",				// ペン
							"*=*,R(9,9,9),*",				// ブラシ
							"*=*"	};						// ピクチャ
			if (tokens.Count < tokenCountMin[kind]) return -1;
			if (tokens.Count > tokenCountMax[kind]) return -1;
			if (!tokens[0].StartsWith(kindName[kind])) return -1;
			string numStr = tokens[0].Substring(kindName[kind].Length);
			// The suffix must be exactly one of these full-width numerals. For example, ペン１２
			// yields 12, while a half-width ペン12 returns -1.
			string[] fontRes = { "０", "１", "２", "３", "４", "５", "６", "７",
								"８", "９", "１０", "１１", "１２", "１３", "１４", "１５", "１６" };
			int idx = 0;
			while (idx < fontRes.Length && numStr != fontRes[idx]) ++idx;
			if (idx == fontRes.Length) return -1;
			// Index 0 is skipped because the prefix and number were checked above. The token-count
			// maximum keeps i within each pattern's length.
			for (int i = 1; i < tokens.Count; ++i) {
				char c = tokens[i][0];
				switch (check[kind][i]) {
				case '*':
					// A * token is rejected if it starts with a digit, a comma or a parenthesis.
					if (c >= '0' && c <= '9' || c == ',' || c == '(' || c == ')') return -1;
					break;
				case '9':
					if (c < '0' || c > '9') return -1;
					break;
				case '(':
				case ')':
				case ',':
				case '=':
					if (c != check[kind][i]) return -1;
					break;
				case 'R':
					if (string.Compare(tokens[i], "RGB", true) != 0) return -1;
					break;
				}
			}

			return idx;
		}
    }

	// 色格納
    class ReportFormColor
    {
        /// <summary>
        /// A label shown by ToString; it does not have to match the stored Color.
        /// </summary>
        private string colorType = "";
        public string ColorType
        {
            get { return colorType; }
            set { colorType = value; }
        }

        private System.Drawing.Color color = new System.Drawing.Color();
        public System.Drawing.Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public override string ToString()
        {
            return colorType;
        }

        /// <summary>
        /// Builds a new instance on every access, so callers can change the result without
        /// affecting later calls.
        /// </summary>
        static public ReportFormColor Transparent
        {
            get
            {
                ReportFormColor retColor = new ReportFormColor();
                retColor.ColorType = "透明色";
                retColor.Color = Color.Transparent;
                return retColor;
            }
        }
    }
}
