/*
 * Expands a template file: detects its encoding, cuts the text into plain segments and "<?...?>"
 * segments, and walks them with ParseTemplate. ParseTemplate recurses into the bodies of if and
 * repeat blocks. Directive parameters are evaluated by one shared Expression built over the
 * VariableTable scope list, and each ParseTemplate call pushes one local scope and pops it on
 * return. The fields currentLineNo, currentFileName, currentEncoding and undefineVariableListMode
 * are instance state that each walk overwrites. GetUndefineVariableNameList reuses the same walk
 * with a flag that visits every branch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using MapleExpression;

namespace MinimalTemplate {
	public class Template {
		private VariableTable variableTable;
		private Expression expression;

		/// <summary>
		/// テンプレートを解釈する時のデフォルトの時刻値
		/// </summary>
		private DateTime nullDate = new DateTime(1900, 1, 1);

        /// <summary>
        /// 現在解釈中のファイル名
        /// </summary>
        private string currentFileName;

        /// <summary>
        /// 現在解釈中のエンコード
        /// </summary>
        private Encoding currentEncoding;
        internal Encoding CurrentEncoding {
            get { return currentEncoding; }
        }
        
        /// <summary>
        /// 未定義の変数名をItemに収めたListを返すモードか
        /// </summary>
        private bool undefineVariableListMode = false;

        /// <summary>
        /// 現在解釈している位置の行番号
        /// </summary>
        private int currentLineNo;

		/// <summary>
		/// 変数情報を初期化し、式計算ライブラリを初期化します
		/// </summary>
		public Template() {
			// The table must exist before the Expression, which is built over its scope list.
			// ClearVariables empties and refills that same list object rather than creating a new
			// one.
			variableTable = new VariableTable();
			expression = new Expression(variableTable.VariablesList);
		}

		/// <summary>
		/// グローバル変数テーブルをクリアします
		/// </summary>
		public void ClearVariables() {
			variableTable.Clear();
		}

		/// <summary>
		/// グローバル変数テーブルに指定した変数を加えます
		/// </summary>
		/// <param name="varname">変数名</param>
		/// <param name="value">変数値</param>
		public void AddVariable(string varname, object value) {
			// Adds to the global scope, which persists across parses until ClearVariables is
			// called.
			variableTable.AddGrobalVariable(new Variable(varname, "", value));
		}

		/// <summary>
		/// グローバル変数テーブルに指定した配列の要素を加えます
		/// </summary>
		/// <param name="varname">変数名</param>
		/// <param name="index">配列のインデックス</param>
		/// <param name="value">変数値</param>
		public void AddVariable(string varname, int index, object value) {
			// Array elements are stored as separate variables, named like "items[2]" for varname
			// "items" and index 2.
			variableTable.AddGrobalVariable(new Variable(string.Format("{0}[{1}]", varname, index), "", value));
		}

		/// <summary>
		/// 指定したテンプレートファイルを解釈して、その結果を返します。
		/// テンプレートファイルがなければ例外ApplicationExceptionが出ます。
		/// </summary>
		/// <param name="fileName">テンプレートファイル</param>
		/// <param name="defaultEncoding">テンプレートファイルにエンコードの記述がなかった時のエンコード。nullなら判断不能</param>
		/// <returns>テンプレートを解釈した結果</returns>
		public string Parse(string fileName, Encoding defaultEncoding) {
			try {
				return ParseTemplateFile(fileName, defaultEncoding, expression);
			} catch (Exception e) {
				// Every failure, including file errors, is rethrown as a TemplateException
				// prefixed with currentLineNo + 1. currentLineNo is the index of the segment being
				// handled, not a text line, so a failure in the third segment shows "(3)".
				throw new TemplateException(string.Format("({0}){1}", currentLineNo + 1, e.Message));
			}
		}

        /// <summary>
        /// 指定したテンプレートファイルを解釈するために必要な変数名(Itemsに変数名)を返します。
        /// テンプレートファイルがなかったり、構文に問題があったりすると例外ApplicationExceptionが出ます。
        /// </summary>
        /// <param name="fileName">テンプレートファイル</param>
        /// <param name="defaultEncoding">テンプレートファイルにエンコードの記述がなかった時のエンコード。nullなら判断不能</param>
        /// <returns>テンプレートを解釈するために必要な変数名を納めたList。解釈不能に等しい場合はnullが返る</returns>
        public List<string> GetUndefineVariableNameList(string fileName, Encoding defaultEncoding)
        {
            // Sets the Template flag, which makes if run both branches and repeat run once. Also
            // sets the Expression flag together with a fresh name list, which is kept here so it
            // can be returned after the walk.
            undefineVariableListMode = true;
            expression.UndefineVariablesGetMode = true;
            List<string> nameList = expression.UndefineVariableNames = new List<string>();

            // Errors are swallowed, so the list holds whatever names were gathered up to any
            // failure.
            try
            {
                ParseTemplateFile(fileName, defaultEncoding, expression);
            }
            catch
            {
            }

            undefineVariableListMode = false;
            expression.UndefineVariablesGetMode = false;

            return nameList;
        }

        /// <summary>
		/// 指定したテンプレートファイルを解釈して、その結果を返します
		/// </summary>
		/// <param name="fileName">テンプレートファイル</param>
		/// <param name="defaultEncoding">テンプレートファイルにエンコードの記述がなかった時のエンコード。nullなら判断不能</param>
		/// <param name="expression">式計算ライブラリ</param>
		/// <returns>テンプレートを解釈した結果</returns>
		internal string ParseTemplateFile(string fileName, Encoding defaultEncoding, Expression expression) {
            // Null means the detector judged the file to be binary, or could not decide and no
            // default was given.
            Encoding enc = GetEncoding(fileName, defaultEncoding);
            if (enc == null)
            {
                throw new TemplateException("テキストファイルではありません");
            }

			List<string> charList = new List<string>();
			string strAll = File.ReadAllText(fileName, enc);
			// The pattern is non-greedy and runs without Singleline, so each match is the shortest
			// "<?...?>" on one line. A directive split across lines stays inside a text segment.
			Regex re = new Regex(@"<\?.*?\?>");

			MatchCollection matches = re.Matches(strAll);
			int nextIndex = 0;
			// Builds an alternating list of the text before each match, the match itself, and any
			// trailing text; empty gaps between adjacent matches are skipped. For "a<?insert
			// value="x"?>b" the list is "a", the directive, "b".
			foreach(Match m in matches) {
				if (m.Index != nextIndex) {
					charList.Add(strAll.Substring(nextIndex, m.Index - nextIndex));
				}
				charList.Add(strAll.Substring(m.Index, m.Length));
				nextIndex = m.Index + m.Length;
			}
			if (nextIndex < strAll.Length) {
				charList.Add(strAll.Substring(nextIndex));
			}

            // Saves the outer file name and encoding and restores them after the walk, so a nested
            // call to this method leaves the outer values unchanged.
            string prevFileName = currentFileName;
            Encoding prevEncoding = currentEncoding;
            currentFileName = fileName;
            currentEncoding = enc;
			string result = ParseTemplate(charList, 0, charList.Count, expression);
            currentFileName = prevFileName;
            currentEncoding = prevEncoding;

			return result;
		}

		/// <summary>
		/// リストにあるテンプレートを解釈して、その結果を返します
		/// </summary>
		/// <param name="strList">テンプレートのリスト</param>
		/// <param name="startIndex">解釈するリストの開始インデックス</param>
		/// <param name="endIndex">解釈するリストの終了インデックス</param>
		/// <param name="expression">式計算ライブラリ</param>
		/// <returns>テンプレートを解釈した結果</returns>
		private string ParseTemplate(List<string> strList, int startIndex, int endIndex, Expression expression) {
			// Expands segments from startIndex up to, but not including, endIndex. Each call gets
			// its own local scope, which is where assign writes by default.
			StringBuilder result = new StringBuilder();
			variableTable.CreateLocalVariables();

			// Set after if, repeat and assign so the next text segment loses a leading CRLF; this
			// keeps a directive on its own line from leaving an empty line. Plain text clears the
			// flag, and insert leaves it unchanged.
			bool isNewLineRemove = false;
			for (int tempIndex = startIndex; tempIndex < endIndex; tempIndex++) {
				currentLineNo = tempIndex;
				string str = strList[tempIndex];
				if (!ProcessingInstruction.IsPI(str)) {
					if (isNewLineRemove && str.StartsWith("\r\n")) {
						result.Append(str.Substring(2));
					} else {
						result.Append(str);
					}
					isNewLineRemove = false;
				} else {
					ProcessingInstruction pi = new ProcessingInstruction(str);
					if (pi.Target == "if") {
						string test = pi.GetParam("test");
						if (test == null) {
							throw new TemplateException("if処理命令にtest記述がありません");
						}
						Object boolObj = expression.Parse(test);
						// In collect mode boolObj is never cast, because both branches run, so its
						// type is not checked.
						if (!undefineVariableListMode && boolObj.GetType() != typeof(bool)) {
							throw new TemplateException("test記述性の値が正しくありません");
						}

						// Scans forward for the end_if that matches this if, counting nested
						// if/end_if pairs. An else counts only at depth 0, and if several appear
						// there the last one wins. tempIndex stops on the end_if, and the for
						// loop's increment then steps past it.
						int ifStartIndex = tempIndex + 1;
						int elseIndex = -1;
						int nestedCount = 0;
						while (++tempIndex < endIndex) {
							if (ProcessingInstruction.IsPI(strList[tempIndex])) {
								ProcessingInstruction pi2 = new ProcessingInstruction(strList[tempIndex]);
								if (pi2.Target == "else" && nestedCount == 0) {
									elseIndex = tempIndex;
								}
								if (pi2.Target == "end_if") {
									if (nestedCount == 0) {
										break;
									}
									nestedCount--;
								}
								if (pi2.Target == "if") {
									nestedCount++;
								}
							}
						}
						// Reaching endIndex means no matching end_if exists within this range.
						if (tempIndex == endIndex) {
							throw new TemplateException("if処理命令に対するend_if処理命令がありません");
						}
						int ifEndIndex = tempIndex;

						string ifText = "";
						// The then-branch runs up to the else or end_if, and the else-branch
						// starts just after the else. In collect mode both run, so variables in
						// either branch are reported.
						if (undefineVariableListMode || (bool)boolObj) {
							ifText += ParseTemplate(strList, ifStartIndex, elseIndex == -1 ? ifEndIndex : elseIndex, expression);
						}
						if (elseIndex != -1) {
							if (undefineVariableListMode || !(bool)boolObj) {
                                ifText += ParseTemplate(strList, elseIndex + 1, ifEndIndex, expression);
							}
						}

						// Example: "<?if test="a"?>\r\nX\r\n<?end_if?>\r\n" gives the segments
						// directive, "\r\nX\r\n", directive, "\r\n". The branch text loses its
						// leading CRLF here, and the text after end_if loses its CRLF through
						// isNewLineRemove, so the output is "X\r\n".
						if (ifText.StartsWith("\r\n")) {
							result.Append(ifText.Substring(2));
						} else {
							result.Append(ifText);
						}
						isNewLineRemove = true;
					} else if (pi.Target == "repeat") {
						// Without an id, the loop variables are named ".index", ".first" and
						// ".last".
						string id = pi.GetParam("id");
						if (id == null) {
							id = "";
						}
						string times = pi.GetParam("times");
						if (times == null) {
							throw new TemplateException("repeat処理命令にtimes記述がありません");
						}
						Object cntObj = expression.Parse(times);
                        // Collect mode forces a count of one, so the body is visited exactly once
                        // whatever times evaluates to.
                        if (undefineVariableListMode)
                        {
                            cntObj = 1m;
                        }
						if (cntObj.GetType() != typeof(decimal)) {
							throw new TemplateException("repeat処理命令の繰返し回数が数値ではありません");
						}
						// Counts from 0 to 5000 inclusive are accepted. A count of 0 still needs a
						// matching end_repeat but produces no output.
						if ((decimal)cntObj < 0 || (decimal)cntObj > 5000) {
							throw new TemplateException("repeat処理命令の繰返し回数の数値が正しくありません");
						}

						// Same forward scan as for if, matching nested repeat/end_repeat pairs.
						int repeatStartIndex = tempIndex + 1;
						int nestedCount = 0;
						while (++tempIndex < endIndex) {
							if (ProcessingInstruction.IsPI(strList[tempIndex])) {
								ProcessingInstruction pi2 = new ProcessingInstruction(strList[tempIndex]);
								if (pi2.Target == "end_repeat") {
									if (nestedCount == 0) {
										break;
									}
									nestedCount--;
								}
								if (pi2.Target == "repeat") {
									nestedCount++;
								}
							}
						}
						if (tempIndex == endIndex) {
							throw new TemplateException("repeat処理命令に対するend_repeat処理命令がありません");
						}
						int repeatEndIndex = tempIndex;

						string repeatText = "";
						// Before each pass the loop variables are written to this call's local
						// scope, and AddLocalVariable updates them in place on later passes. For
						// times 3, index runs 0, 1, 2; first is true only at 0 and last only at 2.
						// A count of 2.5 runs three passes and never sets last.
						for (int cnt = 0; cnt < (decimal)cntObj; cnt++) {
							variableTable.AddLocalVariable(new Variable(id + ".index", "", (decimal)cnt), true);
							variableTable.AddLocalVariable(new Variable(id + ".first", "", cnt == 0), true);
							variableTable.AddLocalVariable(new Variable(id + ".last", "", (decimal)cnt == (decimal)cntObj - 1), true);
							string text = ParseTemplate(strList, repeatStartIndex, repeatEndIndex, expression);
							// Each pass drops its own leading CRLF, so a body that starts on the
							// line after repeat does not emit a blank line per pass.
							if (text.StartsWith("\r\n")) {
								repeatText += text.Substring(2);
							} else {
								repeatText += text;
							}
						}
						result.Append(repeatText);
						isNewLineRemove = true;
					} else if (pi.Target == "insert") {
						string value = pi.GetParam("value");
						if (value == null) {
							throw new TemplateException("insert処理命令にvalue記述がありません");
						}
						Object obj = expression.Parse(value);
						// decimal, bool and DateTime values are formatted with ToString under the
						// current culture, and a DateTime equal to nullDate prints nothing. Any
						// other result is cast to string.
						if (obj.GetType() == typeof(decimal)) {
							result.Append(((decimal)obj).ToString());
						} else if (obj.GetType() == typeof(bool)) {
							result.Append(((bool)obj).ToString());
						} else if (obj.GetType() == typeof(DateTime)) {
							result.Append((DateTime)obj == nullDate ? "" : ((DateTime)obj).ToString());
						} else {
							result.Append((string)obj);
						}
					} else if (pi.Target == "assign") {
						string varname = pi.GetParam("varname");
						if (varname == null) {
							throw new TemplateException("assign処理命令にvarname記述がありません");
						}
						string value = pi.GetParam("value");
						if (value == null) {
							throw new TemplateException("assign処理命令にvalue記述がありません");
						}
						Object obj = expression.Parse(value);
						// Any value of local other than exactly "false", including a missing one,
						// keeps the variable in the current scope. "false" updates the nearest
						// existing variable of that name in any scope, globals included.
						string local = pi.GetParam("local");
						variableTable.AddLocalVariable(new Variable(varname, "", obj), local != "false");
						isNewLineRemove = true;
					} else if (pi.Target == "else") {
						throw new TemplateException("else処理命令に対応するif処理命令がありません");
					} else if (pi.Target == "end_if") {
						throw new TemplateException("end_if処理命令に対応するif処理命令がありません");
					} else if (pi.Target == "end_repeat") {
						throw new TemplateException("end_repeat処理命令に対応するrepeat処理命令がありません");
					}
				}
			}

			// Pops the scope pushed at the start of this call, so nested calls unwind in order.
			variableTable.ReleaseLocalVariableList();
			return result.ToString();
		}

		/// <summary>
		/// テキストファイルの文字コードを判別します
		/// </summary>
		/// <param name="fileName">テキストファイルのフルパス</param>
		/// <param name="defaultEncoding">テキストファイルにエンコードの記述がなかった時のデフォルトの文字コード。nullなら判別不能</param>
		/// <returns>判別した文字コード</returns>
		private static Encoding GetEncoding(string fileName, Encoding defaultEncoding) {
            byte[] bytes;
            //内容を先頭の16KBまでバイト型配列に格納する
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                bytes = new byte[Math.Min(fs.Length, 16 * 1024)];
                fs.Read(bytes, 0, bytes.Length);
            }

            // An encoding declared in the text wins over the byte heuristics below.
            Encoding ret = GetEncoding(bytes);
            if (ret != null)
            {
                return ret;
            }

            //文字コードを取得する
			int SJIS_cnt = 0;    //SJISの表示文字数
			int EUC_cnt = 0;    //EUCの表示文字数
			int UTF8_cnt = 0;    //UTF8の表示文字数
			int BIN_cnt = 0;    //制御文字数
			int ASCII2_cnt = 0; //半角文字の直後に0x00が続いた数
			int SJIS_skip = 0;    //SJISの残りの後続バイト数
			int EUC_skip = 0;    //EUCの残りの後続バイト数
			int UTF8_skip = 0;    //UTF8の残りの後続バイト数
			// Each position reads six bytes, so a file of six bytes or fewer skips the loop and
			// falls through to defaultEncoding.
			for (int i = 0; i < bytes.Length - 6; i++) {    //後続の5バイトも参照するので、6を引く
				byte c1 = bytes[i];
				byte c2 = bytes[i + 1];
				byte c3 = bytes[i + 2];
				byte c4 = bytes[i + 3];
				byte c5 = bytes[i + 4];
				byte c6 = bytes[i + 5];

				// An ASCII byte followed by 0x00 is counted as a sign of little-endian UTF-16
				// text.
				if (c1 <= 0x7f && c2 == 0x00) {
					ASCII2_cnt++;
				}
				// Bytes 0 to 6, 0x7f and 0xff count as control bytes. Tab, CR and LF are outside
				// this set.
				if (c1 <= 6 || c1 == 0x7f || c1 == 0xff) {
					BIN_cnt++;
				} else {
					// ESC begins the ISO-2022-JP escape checks, and a recognized sequence decides
					// the encoding at once.
					if (c1 == 0x1b) {
						if (c2 >= 0x80) {
							return Encoding.ASCII;   //EASCII文字列がある
						} else if (
							(c2 == 0x24 && (c3 == 0x40 || c3 == 0x42)) ||
							(c2 == 0x26 && c3 == 0x40 && c4 == 0x1b && c5 == '$' && c6 == 'B') ||
							(c2 == 0x24 && c3 == 0x28 && c4 == 0x44) ||
							c2 == 0x28 && (c3 == 0x42 || c3 == 0x4a) ||
							(c2 == 0x28 && c3 == 0x49)) {
							return Encoding.GetEncoding("iso-2022-jp");
						}
					}
					// Each candidate encoding is scored independently, and its skip counter stops
					// the trailing bytes of a matched character from counting as new lead bytes.
					// For example, a lead E3 followed by two bytes in 80-BF adds 3 to UTF8_cnt. E3
					// is also a Shift_JIS lead byte, so it adds 2 to SJIS_cnt as well.
					if (SJIS_skip == 0) {
						if (((c1 >= 0x81 && c1 <= 0x9f) || c1 >= 0xe0 && c1 <= 0xfc) &&
							((c2 >= 0x40 && c2 <= 0x7e) || (c2 >= 0x80 && c2 <= 0xfc))) {
							SJIS_cnt += 2;
							SJIS_skip = 1;
						}
					} else {
						SJIS_skip--;
					}
					if (EUC_skip == 0) {
						if (c1 >= 0xa1 && c1 <= 0xfe && c2 >= 0xa1 && c2 <= 0xfe   //92-94区
							|| c1 == 0x8e && c2 >= 0xa1 && c2 <= 0xdf) {            //半角カタカナ
							EUC_cnt += 2;
							EUC_skip = 1;
						} else if (c1 == 0x8e && c2 >= 0xa1 && c2 <= 0xfe && c3 >= 0xa1 && c3 <= 0xfe) {
							EUC_cnt += 3;
							EUC_skip = 2;
						}
					} else {
						EUC_skip--;
					}
					if (UTF8_skip == 0) {
						if (c1 >= 0xc0 && c1 <= 0xdf &&
							c2 >= 0x80 && c2 <= 0xbf) {
							UTF8_cnt += 2;
							UTF8_skip = 1;
						} else if (c1 >= 0xe0 && c1 <= 0xef
							&& c2 >= 0x80 && c2 <= 0xbf
							&& c3 >= 0x80 && c3 <= 0xbf) {
							UTF8_cnt += 3;
							UTF8_skip = 2;
						}
					} else {
						UTF8_skip--;
					}
				}
			}

			// Any control byte marks the data as non-text, unless an ASCII/0x00 pair was also
			// seen; then Encoding.Unicode (UTF-16 little-endian) is chosen.
			if (BIN_cnt > 0) {
                if (ASCII2_cnt > 0)
                {
                    return Encoding.Unicode;
                }

                //バイナリっぽい
                return null;
			}

			// A score must beat both others strictly. Ties, including all zeros for plain ASCII,
			// fall back to defaultEncoding.
			if (EUC_cnt > SJIS_cnt && EUC_cnt > UTF8_cnt) {
				return Encoding.GetEncoding("euc-jp");
			}
			if (SJIS_cnt > EUC_cnt && SJIS_cnt > UTF8_cnt) {
				return Encoding.GetEncoding("shift_jis");
			}
			if (UTF8_cnt > EUC_cnt && UTF8_cnt > SJIS_cnt) {
				return Encoding.UTF8;
			}

			return defaultEncoding;
		}

        /// <summary>
        /// Looks for a declared encoding in the first 4096 bytes, decoded as Shift_JIS. It tries an
        /// encoding attribute after "&lt;xml " first, then a charset after "&lt;meta ", and returns
        /// null when neither yields a known name.
        /// </summary>
        private static Encoding GetEncoding(byte[] bytes)
        {

            string str = Encoding.GetEncoding("Shift_JIS").GetString(bytes, 0, Math.Min(bytes.Length, 4096));
            int num;
            if ((num = str.IndexOf("<xml ", StringComparison.OrdinalIgnoreCase)) > 0)
            {
                num = str.IndexOf(" encoding ", num + 5, StringComparison.OrdinalIgnoreCase);
                if (num < 0)
                {
                    num = str.IndexOf(" encoding=", num + 5, StringComparison.OrdinalIgnoreCase);
                }
            }
            if (num < 0)
            {
                if ((num = str.IndexOf("<meta ", StringComparison.OrdinalIgnoreCase)) > 0)
                {
                    num = str.IndexOf(" charset ", num + 6, StringComparison.OrdinalIgnoreCase);
                    if (num < 0)
                    {
                        num = str.IndexOf(" charset=", num + 5, StringComparison.OrdinalIgnoreCase);
                    }
                }
            }
            // Names are searched from just past the keyword to the end of the decoded text, in the
            // order UTF-8, UTF-16, iso-2022-jp, shift_jis, euc-jp. The first name in that order
            // found anywhere after the keyword decides.
            if (num >= 0)
            {
                if (str.IndexOf("UTF-8", num + 9, StringComparison.OrdinalIgnoreCase) > 0)
                {
                    return Encoding.UTF8;
                }
                if (str.IndexOf("UTF-16", num + 10, StringComparison.OrdinalIgnoreCase) > 0)
                {
                    return Encoding.Unicode;
                }
                if (str.IndexOf("iso-2022-jp", num + 9, StringComparison.OrdinalIgnoreCase) > 0)
                {
                    return Encoding.GetEncoding("iso-2022-jp");
                }
                if (str.IndexOf("shift_jis", num + 9, StringComparison.OrdinalIgnoreCase) > 0)
                {
                    return Encoding.GetEncoding("shift_jis");
                }
                if (str.IndexOf("euc-jp", num + 9, StringComparison.OrdinalIgnoreCase) > 0)
                {
                    return Encoding.GetEncoding("euc-jp");
                }
            }
            return null;
        }
	}
}
