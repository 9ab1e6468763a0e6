/*
 * Turns a "<?name key="value" ...?>" directive into a target name and a table of parameters, and
 * checks whether a string is such a directive. IsPI is a quick text test used to sort segments;
 * the constructor then reads the parameters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using MapleExpression;

namespace MinimalTemplate {
	class ProcessingInstruction {
		static private string[] defName = {"insert", "repeat", "end_repeat", "if", "else", "end_if", "assign"};
		private string target;
		internal string Target {
			get { return target; }
		}

		private Hashtable ht = new Hashtable();
		internal string GetParam(string key) {
			return (string)ht[key];
		}

		/// <summary>
		/// Strips the "&lt;?" and "?&gt;" delimiters, then tokenizes the rest. If the first token
		/// is not in defName, target stays null and no parameters are read. Otherwise the tokens
		/// after it must come in groups of three: a key, "=", and a token starting with a double
		/// quote. That first character is dropped before the value is stored.
		/// </summary>
		internal ProcessingInstruction(string pi) {
			List<string> tokenList = Expression.GetToken(pi.Substring(2, pi.Length - 4), false);
			if (tokenList.Count == 0) {
				return;
			}

			foreach (string defTarget in defName) {
				if (tokenList[0] == defTarget) {
					target = defTarget;

                    if ((tokenList.Count - 1) % 3 != 0) {
                        throw new TemplateException("処理命令(" + target + ")の書式に誤りがあります");
                    }
                    for (int i = 1; i < tokenList.Count; i += 3)
                    {
                        if (tokenList[i + 1] != "=" || !tokenList[i + 2].StartsWith("\""))
                        {
                            throw new TemplateException("処理命令(" + target + ")の書式に誤りがあります");
                        }
                        ht[tokenList[i]] = tokenList[i + 2].Substring(1);
                    }

                    break;
				}
			}
		}

		/// <summary>
		/// The target is the text after "&lt;?" and any whitespace, up to the next whitespace or
		/// '?'. So "&lt;? if test=...?&gt;" counts as a directive, while "&lt;?xml ...?&gt;" does
		/// not.
		/// </summary>
		internal static bool IsPI(string pi) {
			if (!pi.StartsWith("<?") || !pi.EndsWith("?>")) {
				return false;
			}
			int start  =2;
			for (; start < pi.Length && Char.IsWhiteSpace(pi[start]); start++);

			int end = start;
			for (; end < pi.Length && !Char.IsWhiteSpace(pi[end]) && pi[end] != '?'; end++);
			string target = pi.Substring(start, end - start);

			foreach (string defTarget in defName) {
				if (target == defTarget) {
					return true;
				}
			}
			return false;
		}
	}
}
