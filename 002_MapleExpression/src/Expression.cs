/*
 * Evaluates short text expressions over decimal numbers, strings, booleans and dates, looking
 * variables up in a list of Variables lists and offering a set of built-in functions. Parse
 * tokenizes the text with GetToken, then GetValue reorders a token range into postfix form by
 * operator priority and reduces it on a value stack. Function calls and array subscripts recurse
 * into the same machinery: GetParams splits a range at top-level commas and evaluates each piece
 * with GetValue, and GetVarName re-tokenizes an identifier so each subscript is replaced by its
 * computed number before lookup. When undefined-variable mode is on, unknown names are recorded in
 * a caller-supplied list and evaluate as empty strings, while most operators return placeholder
 * results, so one pass can collect names instead of failing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Globalization;
using System.Collections;

namespace MapleExpression
{
    /// <summary>
    /// 簡易式パーサ
    /// </summary>
    public class Expression
    {
        /// <summary>
        /// 変数リスト
        /// </summary>
        private List<Variables> variablesList;

        /// <summary>
        /// 未定義変数取得モード
        /// </summary>
        private bool undefineVariablesGetMode;
        /// <summary>
        /// Setter only. Once true, GetVariableValue returns an empty string for unknown names and
        /// GetValue replaces most logical, comparison and arithmetic results with placeholders, so
        /// an expression can be walked to the end without every name being defined.
        /// </summary>
        public bool UndefineVariablesGetMode { set { undefineVariablesGetMode = value; } }

        /// <summary>
        /// 未定義変数名リスト（ undefineVariablesGetModeが設定されている場合に利用 ）
        /// </summary>
        private List<string> undefineVariableNames;
        /// <summary>
        /// Must hold a non-null list before an undefined name is met in undefined-variable mode,
        /// because GetVariableValue calls Find and Add on it directly. The caller keeps the list
        /// and reads the collected names from it afterwards; each name is added only once.
        /// </summary>
        public List<string> UndefineVariableNames { set { undefineVariableNames = value; } }

        /// <summary>
        /// 和暦表示用カルチャ
        /// </summary>
        private CultureInfo culture;

        /// <summary>
        /// 変数リストを指定して、簡易式パーサのインスタンスを生成
        /// </summary>
        /// <param name="valiablesList">変数リスト</param>
        public Expression(List<Variables> valiablesList)
        {
            // Only the reference is stored, so later changes the caller makes to this list are
            // seen by subsequent evaluations.
            variablesList = valiablesList;
            // useUserOverride is false, so the user's own regional settings do not alter this
            // culture's formats; the culture is used only by DateFormat when its third argument is
            // true.
            culture = new CultureInfo("ja-JP", false);
            // Replacing the calendar makes era-aware date patterns print Japanese era years
            // instead of Gregorian years.
            culture.DateTimeFormat.Calendar = new JapaneseCalendar();
        }

        /// <summary>
        /// 簡易式の値を取得する
        /// </summary>
        /// <param name="text">簡易式</param>
        /// <returns>値</returns>
        public Object Parse(string text)
        {
            // Tokenizes the whole text, stopping at a '#' that begins a token, and evaluates every
            // token. An empty or all-comment text gives no tokens, and GetValue then throws
            // because no value is left on its stack.
            List<string> tokens = GetToken(text, false);
            return GetValue(tokens, 0, tokens.Count);
        }

        /// <summary>
        /// 簡易式をトークンに分解する
        /// </summary>
        /// <param name="text">簡易式</param>
        /// <param name="idMode">true:ID取得のため配列の内部は分解しない</param>
        /// <returns>トークンリスト</returns>
        public static List<String> GetToken(String text, bool idMode)
        {
            // When treatMode is true, an identifier's '[' subscript is not swallowed into the
            // identifier token. Outside idMode it stays false. In idMode it starts true, is
            // cleared when the next character scanned is '[' and set again on ']'. As a result the
            // top-level subscript splits into separate tokens while an identifier inside it keeps
            // its own subscript whole: "a[b[1]]" yields a, [, b[1], ].
            bool treatMode = idMode;
            List<string> tokens = new List<string>();
            // Starting as SYMBOL makes a '-' at the very start count as the sign of a number;
            // afterwards this holds the kind of the last token for the same test.
            int prevParser = ParserKind.SYMBOL;
            int pos = 0;
            while (pos < text.Length)
            {
                Char ch = text[pos];
                // Whitespace only separates tokens. Inside a quoted string it is kept, because the
                // string scan below runs on to the closing quote.
                if (ch == ' ' || ch == '\t' || ch == '\r' || ch == '\n')
                {
                    pos++;
                }
                else if (text[pos] == '#')
                {
                    // A '#' at the start of a token ends the expression, and the rest of the text
                    // is ignored as a comment. A '#' inside a quoted string is consumed by the
                    // string scan and never reaches this test.
                    break;
                }
                else
                {
                    // The checks below run in order and a later match overrides an earlier one; a
                    // character matching none of them, such as an operator or a bracket, stays
                    // SYMBOL.
                    int parserKind = ParserKind.SYMBOL;
                    if (ch == '"' || ch == '\'')
                    {
                        parserKind = ParserKind.STR;
                    }
                    // A '-' starts a negative number only at the start or right after a symbol
                    // token other than ')'. In "3-2" it follows a number and is the operator; in
                    // "2*-3" it follows '*' and "-3" becomes one token; in "(1)-2" the ')' keeps
                    // it an operator.
                    if (Char.IsDigit(ch) || (ch == '-' && prevParser == ParserKind.SYMBOL && (tokens.Count == 0 || tokens[tokens.Count - 1] != ")")))
                    {
                        parserKind = ParserKind.NUM;
                    }
                    // Any character at code 256 or above, letter or not, starts an identifier; the
                    // same bound lets it continue one below, so names in non-Latin scripts form
                    // identifiers.
                    if (Char.IsLetter(ch) || ch == '_' || ch >= 256)
                    {
                        parserKind = ParserKind.ID;
                    }
                    // A leading '.' stays undecided (NONE) until the next character. A digit then
                    // makes the token a number such as ".5"; anything else makes it an identifier
                    // such as "._x".
                    if (ch == '.')
                    {
                        parserKind = ParserKind.NONE;
                    }
                    // dot records that the number already holds a decimal point, so a second '.'
                    // ends the token: "1.2.3" scans as "1.2" followed by ".3".
                    bool dot = (ch == '.');
                    // The opening quote character is remembered so that a string ends only at the
                    // same kind of quote; a double quote may therefore appear inside single quotes
                    // and the other way round.
                    char stringMarker = ch;
                    int p = pos + 1;
                    while (p < text.Length)
                    {
                        char c = text[p];
                        if (parserKind == ParserKind.NONE)
                        {
                            parserKind = (Char.IsDigit(c) ? ParserKind.NUM : ParserKind.ID);
                        }
                        // Outside idMode, an identifier absorbs its whole bracketed subscript,
                        // nested brackets included, so "a[i+1]" reaches GetValue as a single token
                        // and is resolved later by GetVarName. Double-quoted text inside the
                        // subscript is skipped so that brackets in it are not counted. Running off
                        // the end of the text returns null instead of a token list.
                        if (parserKind == ParserKind.ID && !treatMode && c == '[')
                        {	// 配列中の添え字を取得する為、構文チェックなし
                            int nestLevel = 1;
                            do
                            {
                                p++;
                                if (p == text.Length)
                                {
                                    return null;	// ブレケット不整合
                                }
                                c = text[p];
                                if (c == '"')
                                {
                                    do
                                    {
                                        p++;
                                        if (p == text.Length)
                                        {
                                            return null;	// ダブルクォート不整合
                                        }
                                    } while (text[p] != '"');
                                }
                                if (c == '[')
                                {
                                    nestLevel++;
                                }
                                if (c == ']')
                                {
                                    nestLevel--;
                                    if (nestLevel == 0)
                                    {
                                        break;
                                    }
                                }
                            } while (true);
                            // Steps past the matching ']' so scanning continues. The identifier
                            // may go on after its subscript, so "a[1].b" stays one token.
                            p++;
                        }
                        else
                        {
                            if (idMode)
                            {
                                if (c == '[')
                                {
                                    treatMode = false;
                                }
                                if (c == ']')
                                {
                                    treatMode = true;
                                }
                            }
                            // Ends the current token. A string ends at its matching quote. A
                            // number ends at any non-digit other than its first '.'. An identifier
                            // ends at any character below code 256 that is not a letter, digit,
                            // '_' or '.'. Because '.' is allowed, a dotted name like "obj.field"
                            // is one identifier token.
                            if (parserKind == ParserKind.STR && c == stringMarker ||
                                parserKind == ParserKind.NUM && !Char.IsDigit(c) && (c != '.' || dot) ||
                                parserKind == ParserKind.ID && !Char.IsLetterOrDigit(c) && c != '_' && c != '.' && c < 256)
                            {
                                break;
                            }
                            else if (parserKind == ParserKind.SYMBOL)
                            {
                                // A symbol token is one character unless it pairs with the next
                                // one as ">=", "<=", "<>", "||" or "&&". Each nested test lets
                                // only its own pair reach the p++ that takes in the second
                                // character; any other pairing breaks with a one-character token.
                                if (ch != '>' || c != '=')
                                {	// 特例:「>=」はトークンとして分解する
                                    if (ch != '<' || (c != '=' && c != '>'))
                                    {
                                        if (ch != '|' || c != '|')
                                        {
                                            if (ch != '&' || c != '&')
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                                p++;
                                break;
                            }
                            p++;
                            if (c == '.')
                            {
                                dot = true;
                            }
                        }
                    }
                    // Reaching the end of the text while still inside a string means no closing
                    // quote was found, and the whole tokenization returns null.
                    if (parserKind == ParserKind.STR && p == text.Length)
                    {
                        return null;		// 文字列の閉じのクォートがない
                    }
                    // A string token keeps its opening quote but not the closing one, so 'abc'
                    // becomes the token "'abc". GetValue relies on that first character to
                    // recognize a string, and strips it with Substring(1).
                    tokens.Add(text.Substring(pos, p - pos));
                    if (parserKind == ParserKind.STR)
                    {
                        // Skips the closing quote, which was left out of the token.
                        p++;
                    }
                    prevParser = parserKind;
                    pos = p;
                }
            }
            return tokens;
        }

        /// <summary>
        /// tokenリストの記述範囲（beginIndex から endIndex-1）の簡易式の値を取得する
        /// </summary>
        /// <param name="tokens">トークンリスト</param>
        /// <param name="beginIndex">tokenリスト開始位置</param>
        /// <param name="endIndex">tokenリスト終了位置</param>
        /// <returns>値</returns>
        public Object GetValue(List<String> tokens, int beginIndex, int endIndex)
        {
            // ObjectStack is the postfix sequence being built: values in reading order, with
            // operators inserted by priority and stored as boxed char codes. operatorStack holds
            // pending operators and '(' markers. For example, "1 + 2 * 3" becomes 1 2 3 * +, which
            // the second loop reduces to 7.
            List<Object> ObjectStack = new List<Object>();
            Stack operatorStack = new Stack();

            int pos;
            for (pos = beginIndex; pos < endIndex; pos++)
            {
                String token = tokens[pos];
                char ch = token[0];

                // A token is numeric when it starts with a digit, or when it is '.' or '-'
                // followed by a digit, as GetToken produces for ".5" or "-3". Convert.ToDecimal
                // parses it with the current culture.
                if (Char.IsDigit(ch) || ((ch == '.' || ch == '-') && token.Length > 1 && Char.IsDigit(token[1])))
                {
                    ObjectStack.Add(Convert.ToDecimal(token));
                }
                else if (ch == '"' || ch == '\'')
                {
                    // Drops the opening quote that GetToken left on the token, so the value is
                    // just the string's content.
                    ObjectStack.Add(token.Substring(1));
                }
                else if (IsIdentifier(token))
                {
                    // An identifier directly followed by '(' is a function call. Its arguments run
                    // up to the matching ')', the function is evaluated at once and its result is
                    // pushed as a value. pos then jumps to the ')' so the loop's increment
                    // continues after the call.
                    if (pos + 1 < endIndex && tokens[pos + 1] == "(")
                    {
                        int endBracketPos = GetEndBracketPos(tokens, pos + 1, endIndex);	// 開括弧の終了位置
                        ObjectStack.Add(Function(tokens[pos], tokens, pos + 2, endBracketPos));
                        pos = endBracketPos;
                    }
                    else
                    {
                        // Otherwise the identifier is a variable. Its subscripts are evaluated
                        // first so the name looked up carries numeric indexes: a[i+1] with i = 2
                        // becomes a[3].
                        String varName = GetVarName(tokens[pos]);
                        Object varValue = GetVariableValue(varName);
                        ObjectStack.Add(varValue);
                    }
                }
                else if (ch == '(')
                {
                    // '(' goes on the operator stack as a barrier. Its priority 0 is below every
                    // operator's, so the popping loop for operators never removes it; only a
                    // matching ')' does.
                    operatorStack.Push(ch);
                }
                else if (ch == ')')
                {
                    // Moves every operator pushed since the matching '(' into the output, then
                    // discards the '(' itself. A ')' with no '(' left on the stack throws.
                    while (operatorStack.Count > 0 && (char)operatorStack.Peek() != '(')
                    {
                        ObjectStack.Add(operatorStack.Pop());
                    }
                    if (operatorStack.Count == 0)
                    {
                        throw new ExpressionException("開始括弧'('がありません");
                    }
                    operatorStack.Pop();
                }
                else
                {
                    // Operator tokens are reduced to single char codes. Word operators reach this
                    // branch because IsIdentifier rejects them, and most map through their
                    // upper-cased first letter: "and" to 'A', "Or" to 'O', "LE" to 'L', "GE" to
                    // 'G', "NE" to 'N'. EQ, LT and GT need an explicit mapping, because their
                    // first letters would give no operator, LE and GE respectively.
                    if (token == "||")
                    {	// Or
                        ch = 'O';
                    }
                    if (token == "&&")
                    {	// And
                        ch = 'A';
                    }
                    if (String.Compare(token, "EQ", true) == 0)
                    {
                        ch = '=';
                    }
                    if (String.Compare(token, "LT", true) == 0)
                    {
                        ch = '<';
                    }
                    if (String.Compare(token, "GT", true) == 0)
                    {
                        ch = '>';
                    }
                    if (token == "<>")
                    {
                        ch = 'N';	// NE
                    }
                    if (token == "<=")
                    {
                        ch = 'L';	// LE
                    }
                    if (token == ">=")
                    {
                        ch = 'G';	// GE
                    }
                    // Upper-casing lets lower-case word operators share the codes of their
                    // upper-case forms; symbol characters are unchanged.
                    ch = Char.ToUpper(ch);
                    // An unknown symbol character, such as '$' or a ',' outside a function's
                    // argument list, makes OperationPriority throw.
                    int priority = OperationPriority(ch);
                    // Operators of equal or higher priority are popped before the new one is
                    // pushed, which makes operators of the same level left-associative: "8 - 3 -
                    // 2" becomes 8 3 - 2 - and evaluates to 3, not 7.
                    while (operatorStack.Count > 0 && OperationPriority((char)operatorStack.Peek()) >= priority)
                    {
                        ObjectStack.Add(operatorStack.Pop());
                    }
                    operatorStack.Push(ch);
                }
            }
            // The remaining operators are appended in stack order, completing the postfix
            // sequence.
            while (operatorStack.Count > 0)
            {
                ObjectStack.Add(operatorStack.Pop());
            }

            Stack<Object> calculateStack = new Stack<Object>();
            // Reduces the postfix sequence. Values are pushed; each operator pops its right
            // operand, then its left operand, and pushes one result.
            foreach (Object Object in ObjectStack)
            {
                // Only operators are stored as char, so an entry of any other type, including
                // decimal, string, bool or DateTime, is an operand.
                if (Object.GetType() != typeof(char))
                {
                    calculateStack.Push(Object);
                }
                else
                {
                    // Fewer than two operands means an operator is missing a side, as in "1 +" or
                    // "* 2".
                    if (calculateStack.Count < 2)
                    {
                        throw new ExpressionException("演算子の位置が不正です");
                    }
                    Object rightOperand = calculateStack.Pop();
                    Object leftOperand = calculateStack.Pop();
                    char operation = (char)Object;

                    // In undefined-variable mode, undefined names come back as "", so real results
                    // would not be meaningful. Logical and comparison operators push true and
                    // arithmetic pushes 1 instead of computing, letting evaluation continue
                    // through the whole expression and reach every variable.
                    if (undefineVariablesGetMode)
                    {
                        switch (operation)
                        {
                            case 'A':
                            case 'O':
                            case '=':
                            case '>':
                            case '<':
                            case 'G':
                            case 'L':
                            case 'N':
                                calculateStack.Push(true);
                                continue;
                        }
                        // '+' gets the placeholder only when a decimal is involved. A '+' of two
                        // strings and ';' concatenation still fall through and run normally,
                        // because "" values can be joined.
                        if ((operation == '+' && (leftOperand.GetType() == typeof(decimal) || rightOperand.GetType() == typeof(decimal))) ||
                            operation == '-' || operation == '*' || operation == '/' || operation == '%')
                        {
                            calculateStack.Push(new decimal(1));
                            continue;
                        }
                    }

                    // Type rules are checked before computing. And/Or need a bool on the left; a
                    // bool on the left allows only And, Or and '='; and '-', '*', '/' need a
                    // decimal on the left.
                    if (operation == 'A' || operation == 'O')
                    {
                        if (leftOperand.GetType() != typeof(bool))
                        {
                            throw new ExpressionException("AndとOrは論理値のみで演算可能です");
                        }
                    }
                    if (leftOperand.GetType() == typeof(bool) && operation != 'A' && operation != 'O' && operation != '=')
                    {
                        throw new ExpressionException("論理値はAnd、Orまたは=演算のみ可能です");
                    }
                    if (operation == '-' || operation == '*' || operation == '/')
                    {
                        if (leftOperand.GetType() != typeof(decimal))
                        {
                            throw new ExpressionException("- * / は数値のみで演算可能です");
                        }
                    }
                    // Apart from ';', both sides must have the same runtime type, so 1 + "2"
                    // throws; ';' is the one operator that mixes numbers and strings.
                    if (operation != ';' && leftOperand.GetType() != rightOperand.GetType())
                    {
                        throw new ExpressionException("左辺と右辺の種類が違います");
                    }
                    int compareResult = 0;
                    // compareResult follows the sign convention of String.Compare: 0 when equal,
                    // positive when the left is greater, negative when it is less. For bools only
                    // equality is meaningful, and unequal values give -1.
                    if (operation == '=' || operation == '>' || operation == '<' || operation == 'G' || operation == 'L' || operation == 'N')
                    {
                        if (leftOperand.GetType() == typeof(bool))
                        {
                            compareResult = ((bool)leftOperand == (bool)rightOperand) ? 0 : -1;
                        }
                        else if (leftOperand.GetType() == typeof(decimal))
                        {
                            compareResult = ((decimal)leftOperand == (decimal)rightOperand) ? 0 :
                                ((decimal)leftOperand > (decimal)rightOperand ? 1 : -1);
                        }
                        else
                        {
                            // String.Compare(string, string) compares with the current culture
                            // rather than ordinally.
                            compareResult = String.Compare((string)leftOperand, (string)rightOperand);
                        }
                    }
                    switch (operation)
                    {
                        // And and Or use the non-short-circuit & and |. Both operands were already
                        // evaluated anyway, so a function or variable on the right runs even when
                        // the left side decides the result.
                        case 'A':
                            leftOperand = (bool)leftOperand & (bool)rightOperand; break;
                        case 'O':
                            leftOperand = (bool)leftOperand | (bool)rightOperand; break;
                        case '=':
                            leftOperand = compareResult == 0; break;
                        case '>':
                            leftOperand = compareResult > 0; break;
                        case '<':
                            leftOperand = compareResult < 0; break;
                        case 'G':
                            leftOperand = compareResult >= 0; break;
                        case 'L':
                            leftOperand = compareResult <= 0; break;
                        case 'N':
                            leftOperand = compareResult != 0; break;

                        // Adds two decimals and otherwise joins two strings. The checks above
                        // guarantee both sides share a type, and a bool never gets here because a
                        // bool left side passes only for And, Or and '='.
                        case '+':
                            if (leftOperand.GetType() == typeof(decimal))
                            {
                                leftOperand = (decimal)leftOperand + (decimal)rightOperand;
                            }
                            else
                            {
                                leftOperand = (string)leftOperand + ((string)rightOperand); break;
                            }
                            break;
                        // Joins its operands as text, first turning decimals into strings with
                        // ToString: "No." ; 5 gives "No.5", and 1 ; 2 gives "12".
                        case ';':
                            if (leftOperand.GetType() == typeof(decimal))
                            {
                                leftOperand = ((decimal)leftOperand).ToString();
                            }
                            if (rightOperand.GetType() == typeof(decimal))
                            {
                                rightOperand = ((decimal)rightOperand).ToString();
                            }
                            leftOperand = ((string)leftOperand) + ((string)rightOperand); break;
                        case '-':
                            leftOperand = (decimal)leftOperand - (decimal)rightOperand; break;
                        case '*':
                            leftOperand = (decimal)leftOperand * (decimal)rightOperand; break;
                        // Division and remainder check for a zero divisor first and throw an
                        // ExpressionException instead of the DivideByZeroException that decimal
                        // arithmetic would raise.
                        case '/':
                            if ((decimal)rightOperand == new decimal(0))
                            {
                                throw new ExpressionException("0 で除算しました");
                            }
                            leftOperand = (decimal)leftOperand / (decimal)rightOperand; break;
                        case '%':
                            if ((decimal)rightOperand == new decimal(0))
                            {
                                throw new ExpressionException("0 で除算しました");
                            }
                            leftOperand = (decimal)leftOperand % (decimal)rightOperand; break;
                    }
                    calculateStack.Push(leftOperand);
                }
            }
            // Exactly one value must remain. More than one means operands without an operator
            // between them, as in "1 2"; none means the range was empty.
            if (calculateStack.Count != 1)
            {
                throw new ExpressionException("演算子の位置が不正です");
            }

            return calculateStack.Pop();
        }

        /// <summary>
        /// 変数値を取得する
        /// </summary>
        /// <param name="varname">変数名（配列の場合は添え字を[]で含む）</param>
        /// <returns>値</returns>
        private Object GetVariableValue(String varname)
        {
            // Lists are searched from last to first, so a variable in a later list hides one of
            // the same name in an earlier list, and null entries are skipped. A name found with a
            // null Value throws instead of falling through to earlier lists.
            for (int i = variablesList.Count - 1; i >= 0; i--)
            {
                if (variablesList[i] != null)
                {
                    Variable valiable = variablesList[i].GetValiable(varname);
                    if (valiable != null)
                    {
                        if (valiable.Value == null)
                        {
                            throw new ExpressionException(varname + "には値が設定されていません");
                        }
                        return valiable.Value;
                    }
                }
            }
            // In undefined-variable mode, an unknown name is recorded once in
            // undefineVariableNames and evaluates to an empty string instead of throwing.
            if (undefineVariablesGetMode)
            {
                if (undefineVariableNames.Find(x => x == varname) == null)
                {
                    undefineVariableNames.Add(varname);
                }
                return "";
            }
            throw new ExpressionException(varname + "は未定義の変数です");
        }

        /// <summary>
        /// トークンは変数名か判定
        /// </summary>
        /// <param name="Token">トークン</param>
        /// <returns>判定結果</returns>
        private bool IsIdentifier(String Token)
        {
            // A token starting with '.' or '_' is a name when it is longer than one character; a
            // lone '.' or '_' is not.
            char ch = Token[0];
            if (ch == '.' || ch == '_')
            {
                if (Token.Length > 1)
                {
                    return true;
                }
            }
            // Rejects tokens that begin with a non-letter below code 256 (digits, quotes,
            // symbols), and the word operators compared ignoring case, so GetValue treats "and" or
            // "ne" as operators. Any other token starting with a letter or with a character at
            // code 256 or above is a name.
            if (!Char.IsLetter(ch) && ch < 256 ||
                String.Compare(Token, "And", true) == 0 ||
                String.Compare(Token, "Or", true) == 0 ||
                String.Compare(Token, "EQ", true) == 0 ||
                String.Compare(Token, "LT", true) == 0 ||
                String.Compare(Token, "GT", true) == 0 ||
                String.Compare(Token, "LE", true) == 0 ||
                String.Compare(Token, "GE", true) == 0 ||
                String.Compare(Token, "NE", true) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 変数名を取得する
        /// </summary>
        /// <param name="text">簡易式</param>
        /// <returns>配列中の[]で囲まれた添え字が展開された変数名</returns>
        private String GetVarName(String text)
        {
            // Tokenizing in idMode splits the outer subscript into '[', its expression tokens and
            // ']'. A nested subscript stays part of its identifier and is resolved by the
            // recursive GetValue call.
            List<string> tokens = GetToken(text, true);

            String id_ = "";
            for (int pos = 0; pos < tokens.Count; pos++)
            {
                // Every token is copied as is except the contents of each top-level subscript,
                // which are replaced by their evaluated values. The closing ']' is appended
                // explicitly, and pos jumps to the original one so it is not copied twice.
                id_ += tokens[pos];
                if (tokens[pos] == "[")
                {
                    int endBracketPos = GetEndBracketPos(tokens, pos, tokens.Count);	// 開括弧の終了位置
                    // Subscripts may contain variables and functions, and each must evaluate to a
                    // decimal. Comma-separated indexes are appended one after another with nothing
                    // between them. decimal.ToString keeps the value's scale, so an index computed
                    // as 1.5 * 2 gives "a[3.0]", not "a[3]".
                    List<Object> values = GetParams(tokens, pos + 1, endBracketPos);
                    foreach (Object value in values)
                    {
                        if (value.GetType() != typeof(decimal))
                        {
                            throw new ExpressionException("配列の添え字が数値ではありません");
                        }
                        id_ = id_ + ((decimal)value).ToString();
                    }
                    id_ += "]";
                    pos = endBracketPos;
                }
            }
            return id_;
        }

        /// <summary>
        /// 演算子の評価の優先レベルを取得する
        /// </summary>
        /// <param name="operation">演算子</param>
        /// <returns>評価の優先レベル</returns>
        private int OperationPriority(char operation)
        {
            // Higher numbers bind tighter: '*', '/', '%' over '+', '-', ';', which bind tighter
            // than comparisons, which bind tighter than And/Or. And and Or share one level and
            // apply left to right, so "a Or b And c" means (a Or b) And c. '(' has the lowest
            // level, so it stays on the stack until its ')'.
            switch (operation)
            {
                case '(': return 0;
                case 'A': return 1;	// And
                case 'O': return 1;	// Or
                case '=': return 2;
                case '>': return 2;
                case '<': return 2;
                case 'G': return 2;	// >=
                case 'L': return 2;	// <=
                case 'N': return 2;	// <>
                case ';': return 3;	// 文字列結合
                case '+': return 3;
                case '-': return 3;
                case '*': return 4;
                case '/': return 4;
                case '%': return 4;
            }
            // Any other character, such as an unmapped word's first letter or an unused symbol, is
            // rejected here.
            throw new ExpressionException(operation.ToString() + "は未定義の演算子です");
        }

        #region 関数

        /// <summary>
        /// 関数を実行する
        /// </summary>
        /// <param name="functionName">関数名</param>
        /// <param name="tokens">トークンリスト</param>
        /// <param name="beginIndex">tokenリスト開始位置</param>
        /// <param name="endIndex">tokenリスト終了位置</param>
        /// <returns>実行した結果の戻り値</returns>
        public Object Function(String functionName, List<string> tokens, int beginIndex, int endIndex)
        {
            // All arguments are evaluated before the name is checked. Every argument expression
            // therefore runs even for an unknown function name, and Option and Select evaluate
            // every branch, not only the one they return.
            List<Object> values = GetParams(tokens, beginIndex, endIndex);

            // Names compare ignoring case. Format and Format2 share one implementation with a
            // legacy flag, as do Wareki/Nengo and Space/Tab with their action codes.
            if (String.Compare(functionName, "Str", true) == 0)
            {
                return StrFunction(values);
            }
            if (String.Compare(functionName, "Val", true) == 0)
            {
                return ValFunction(values);
            }
            if (String.Compare(functionName, "Format", true) == 0)
            {
                return FormatFunction(values, false);
            }
            if (String.Compare(functionName, "Format2", true) == 0)
            {
                return FormatFunction(values, true);
            }
            if (String.Compare(functionName, "RGB", true) == 0)
            {
                return RGBFunction(values);
            }
            if (String.Compare(functionName, "Replace", true) == 0)
            {
                return ReplaceFunction(values);
            }
            if (String.Compare(functionName, "Left", true) == 0)
            {
                return LeftFunction(values);
            }
            if (String.Compare(functionName, "Right", true) == 0)
            {
                return RightFunction(values);
            }
            if (String.Compare(functionName, "Mid", true) == 0)
            {
                return MidFunction(values);
            }
            if (String.Compare(functionName, "Trim", true) == 0)
            {
                return TrimFunction(values);
            }
            if (String.Compare(functionName, "Adjust", true) == 0)
            {
                return AdjustFunction(values);
            }
            if (String.Compare(functionName, "GetWord", true) == 0)
            {
                return GetWordFunction(values);
            }
            if (String.Compare(functionName, "Match", true) == 0)
            {
                return MatchFunction(values);
            }
            if (String.Compare(functionName, "StrLen", true) == 0)
            {
                return StrLenFunction(values);
            }
            if (String.Compare(functionName, "Contains", true) == 0)
            {
                return ContainsFunction(values);
            }
            if (String.Compare(functionName, "UrlEncode", true) == 0)
            {
                return UrlEncodeFunction(values);
            }
            if (String.Compare(functionName, "DateFormat", true) == 0)
            {
                return DateFormatFunction(values);
            }
            if (String.Compare(functionName, "Wareki", true) == 0)
            {
                return WarekiFunction(0, values);
            }
            if (String.Compare(functionName, "Nengo", true) == 0)
            {
                return WarekiFunction(1, values);
            }
            if (String.Compare(functionName, "Week", true) == 0)
            {
                return WeekFunction(values);
            }
            if (String.Compare(functionName, "AddDays", true) == 0)
            {
                return AddDaysFunction(values);
            }
            if (String.Compare(functionName, "Option", true) == 0)
            {
                return OptionFunction(values);
            }
            if (String.Compare(functionName, "Select", true) == 0)
            {
                return SelectFunction(values);
            }
            if (String.Compare(functionName, "Space", true) == 0)
            {
                return SpaceFunction(0, values);
            }
            if (String.Compare(functionName, "Tab", true) == 0)
            {
                return SpaceFunction(1, values);
            }

            throw new ExpressionException(functionName + "は未定義の関数です");
        }

        /// <summary>
        /// tokenリストの記述範囲（beginIndex から endIndex-1）の簡易式の値シーケンスを取得する
        /// </summary>
        /// <param name="tokens">トークンリスト</param>
        /// <param name="beginIndex">tokenリスト開始位置</param>
        /// <param name="endIndex">tokenリスト終了位置</param>
        /// <returns>値のシーケンス</returns>
        public List<Object> GetParams(List<string> tokens, int beginIndex, int endIndex)
        {
            // Splits the range at commas outside brackets and evaluates each piece separately. An
            // empty range gives an empty list, so f() passes no arguments. A comma at the start of
            // a piece, as in f(,1) or f(1,,2), throws.
            List<Object> values = new List<object>();
            for (int pos = beginIndex; pos < endIndex; pos++)
            {
                if (tokens[pos] == ",")
                {
                    throw new ExpressionException("関数の引数に誤りがあります");
                }
                int beginPos = pos;
                while (pos < endIndex && tokens[pos] != ",")
                {
                    // Brackets are skipped to their matching partner, so commas inside nested
                    // calls or subscripts, as in f(g(1,2),3), do not split the outer argument
                    // list.
                    if (tokens[pos] == "(" || tokens[pos] == "[")
                    {
                        int endBracketPos = GetEndBracketPos(tokens, pos, endIndex);	// 開括弧の終了位置
                        pos = endBracketPos;
                    }
                    pos++;
                }
                values.Add(GetValue(tokens, beginPos, pos));
            }
            return values;
        }

        /// <summary>
        /// 開き括弧に対応する閉じ括弧を見つける
        /// </summary>
        /// <param name="tokens">トークンリスト</param>
        /// <param name="beginIndex">開始位置</param>
        /// <param name="endIndex">終了位置</param>
        /// <returns>閉じ括弧の位置</returns>
        private int GetEndBracketPos(List<string> tokens, int beginIndex, int endIndex)
        {
            // The bracket kind comes from the token at beginIndex, with anything other than "("
            // treated as "[", and only that kind is counted for nesting. Returns the index of the
            // matching closing token, or throws when the range ends first.
            string beginBracket = tokens[beginIndex];
            string endBracket = beginBracket.Equals("(") ? ")" : "]";
            int nestLevel = 1;
            for (int pos = beginIndex + 1; pos < endIndex; pos++)
            {
                if (tokens[pos].Equals(beginBracket))
                {
                    nestLevel++;
                }
                if (tokens[pos].Equals(endBracket))
                {
                    nestLevel--;
                    if (nestLevel == 0)
                    {
                        return pos;
                    }
                }
            }
            throw new ExpressionException("閉じる括弧がありません");
        }

        /// <summary>
        /// 組み込み関数：Str
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object StrFunction(List<Object> values)
        {
            if (values.Count != 1)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(decimal))
            {
                throw new ExpressionException("引数の型が数値ではありません");
            }
            // decimal.ToString keeps the value's scale and uses the current culture, so 1.50 gives
            // "1.50".
            return ((decimal)values[0]).ToString();
        }

        /// <summary>
        /// 組み込み関数：Val
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object ValFunction(List<Object> values)
        {
            if (values.Count != 1)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("引数の型が文字列ではありません");
            }
            decimal dec;
            // Decimal.TryParse uses the current culture with default number styles, so surrounding
            // whitespace, a sign and thousands separators are accepted; an empty string fails and
            // throws.
            if (!Decimal.TryParse((string)values[0], out dec))
            {
                throw new ExpressionException("数値に変換できない文字列です");
            }
            return dec;
        }

        /// <summary>
        /// 組み込み関数：Format
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <param name="regacy">古い仕様で編集する場合はtrue</param>
        /// <returns>戻り値</returns>
        private Object FormatFunction(List<Object> values, bool regacy)
        {
            // Arguments are the value and a picture string. Format then takes an optional width,
            // number of decimal places and zero-suppress value, up to five arguments in all.
            // Format2 uses the picture's own length as the width, and its optional third and
            // fourth arguments are the decimal places and the suppress value.
            if (values.Count < 2 || values.Count > (regacy ? 4 : 5))
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第１引数の型が数値ではありません");
            }
            if (values[1].GetType() != typeof(string))
            {
                throw new ExpressionException("第２引数の型が文字列ではありません");
            }
            if (values.Count >= 3 && values[2].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第３引数の型が数値ではありません");
            }
            if (values.Count >= 4 && values[3].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第４引数の型が数値ではありません");
            }
            if (values.Count == 5 && values[4].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第５引数の型が数値ではありません");
            }
            // The picture becomes a .NET custom numeric format: 'Z' becomes the optional digit '#'
            // and '9' the required digit '0'. A 'V' after the first character marks a virtual
            // decimal point: it is formatted as '.' so the digits align, and that '.' is removed
            // at the end. With '.' as the separator, 12.34 with "999V99" and width 5 formats as
            // "012.34" and returns "01234".
            string formatStr = ((string)values[1]).Replace('Z', '#').Replace('9', '0');
            bool virtualDecPoint = formatStr.IndexOf('V') > 0;
            if (virtualDecPoint)
            {
                formatStr = formatStr.Replace('V', '.');
            }
            int substringWidth = -1;
            if (regacy)
            {
                // Format2 uses the picture's length, measured after 'V' became '.', as the width.
                // Example: Format2(5, "ZZ9.99") formats "##0.00" as "5.00" and pads it to width 6,
                // giving "  5.00".
                substringWidth = formatStr.Length;
            }
            else if (values.Count >= 3)
            {
                substringWidth = (int)(decimal)values[2];
                if (virtualDecPoint)
                {
                    // The width argument counts digits only; one is added for the '.' that stands
                    // in for 'V' until it is removed.
                    substringWidth++;
                }
            }
            int pos = (regacy ? 2 : 3);
            int dataDecPointPos = -1;
            if (pos < values.Count)
            {
                dataDecPointPos = (int)(decimal)values[pos];
                pos++;
            }
            else if (regacy)
            {
                // Format2 without a decimal-places argument counts the characters after the
                // picture's '.': "ZZ9.99" gives 6 - 3 - 1 = 2.
                int decPointPos = formatStr.IndexOf('.');
                if (decPointPos > 0)
                {
                    dataDecPointPos = formatStr.Length - decPointPos - 1;
                }
            }
            // The argument after the decimal places is a suppress value: when the number equals
            // it, the result is an empty string. Format(0, "ZZ9", 3, 0, 0) returns "".
            if (pos < values.Count && (decimal)values[0] == (decimal)values[pos])
            {
                return "";	// zero サプレス
            }
            // ToString(format) rounds to the picture's decimal digits and uses the current
            // culture's separators; the trimming below looks for '.' in its output.
            string retstr = ((decimal)values[0]).ToString(formatStr);
            if (dataDecPointPos != -1)
            {
                // With positive decimal places, the text is cut or padded with spaces so that
                // exactly that many characters follow the '.', and a '.' is added when none was
                // printed. With zero places, everything from the '.' on is dropped, which
                // truncates: Format(1.9, "9.9", 3, 0) gives "1.9", then "1", then "  1".
                int periodPos = retstr.IndexOf('.');
                if (dataDecPointPos > 0)
                {
                    if (periodPos == -1)
                    {
                        retstr += ".";
                        periodPos = retstr.Length - 1;
                    }
                    if (periodPos + dataDecPointPos + 1 < retstr.Length)
                    {
                        retstr = retstr.Substring(0, periodPos + dataDecPointPos + 1);
                    }
                    if (periodPos + dataDecPointPos + 1 > retstr.Length)
                    {
                        retstr = retstr.PadRight(periodPos + dataDecPointPos + 1);
                    }
                    // When no fraction digit was printed, the places after '.' are padding spaces,
                    // and the '.' is blanked too. Format2(5, "ZZ9.##") prints "5", grows to "5.
                    // ", becomes "5   " and finally "  5   ". A virtual point is left alone here
                    // because it is removed later.
                    if (!virtualDecPoint && retstr[periodPos] == '.' && retstr[periodPos + 1] == ' ')
                    {
                        retstr = retstr.Replace('.', ' ');
                    }
                }
                else if (periodPos >= 0)
                {
                    retstr = retstr.Substring(0, periodPos);
                }
            }
            // The result is fitted to the width. Text that is too long keeps its rightmost
            // characters, dropping overflowing leading digits, so 123456 at width 4 gives "3456".
            // Text that is too short is padded with spaces on the left.
            if (substringWidth != -1)
            {
                if (retstr.Length > substringWidth)
                {
                    retstr = retstr.Substring(retstr.Length - substringWidth);
                }
                if (retstr.Length < substringWidth)
                {
                    retstr = retstr.PadLeft(substringWidth);
                }
            }
            if (virtualDecPoint)
            {
                retstr = retstr.Replace(".", "");
            }
            return retstr;
        }

        /// <summary>
        /// 組み込み関数：Wareki　(対象日付が1900/01/01以前の場合は 0 を返します)
        /// </summary>
        /// <param name="action">0:Wareki 1:Nengo</param>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object WarekiFunction(int action, List<Object> values)
        {
            // Accepts either a single DateTime, or a year with an optional month and day as
            // numbers, which default to 1.
            if (values.Count < 1 || values.Count > 3 ||
                (values[0].GetType() == typeof(DateTime) && values.Count != 1))
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(decimal) && values[0].GetType() != typeof(DateTime))
            {
                throw new ExpressionException("第１引数の型が数値または日付時間ではありません");
            }
            if (values.Count >= 2 && values[1].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第２引数の型が数値ではありません");
            }
            if (values.Count == 3 && values[2].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第３引数の型が数値ではありません");
            }
            int year;
            int month;
            int day;
            if (values[0].GetType() ==  typeof(DateTime))
            {
                DateTime date = (DateTime)values[0];
                year = date.Year;
                month = date.Month;
                day = date.Day;
            }
            else
            {
                year = (int)(decimal)values[0];
                month = (values.Count >= 2 ? (int)(decimal)values[1] : 1);
                day = (values.Count == 3 ? (int)(decimal)values[2] : 01);
            }
            // The date is packed as a yyyymmdd integer so it can be compared with the era table by
            // plain integer comparison. Values at or below the threshold become 0, which matches
            // no era, so Wareki returns 0 and Nengo returns an empty string for them.
            int separate = year * 10000 + month * 100 + day;
            if (separate <= 19000101)
            {
                separate = 0;
            }
            // The two arrays are paired by index and ordered from the latest era start to the
            // earliest, so the first start key not greater than the packed date selects the era.
            string[] nengoStr = new string[] { "令和", "平成", "昭和", "大正", "明治" };
            int[] nengoSeparate = new int[] { 20190501, 19890107, 19261225, 19120730, 18680908 };
            for (int i = 0; i < 5; i++)
            {
                if (separate >= nengoSeparate[i])
                {
                    if (action == 0)
                    {
                        // The era year is the calendar year minus the era's start year, plus 1;
                        // key / 10000 drops month and day. The start year itself is therefore year
                        // 1 and the following year is year 2.
                        return (decimal)(year - nengoSeparate[i] / 10000 + 1);
                    }
                    else
                    {
                        return nengoStr[i];
                    }
                }
            }
            if (action == 0)
            {
                return new decimal(0);
            }
            return "";
        }

        /// <summary>
        /// 組み込み関数：RGB
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object RGBFunction(List<Object> values)
        {
            if (values.Count != 3)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第１引数の型が数値ではありません");
            }
            if (values[1].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第２引数の型が数値ではありません");
            }
            if (values[2].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第３引数の型が数値ではありません");
            }
            // Packs red, green and blue into one number with red in the lowest byte: RGB(1, 2, 3)
            // = 1 + 2 * 256 + 3 * 65536 = 197121.
            return (decimal)values[0] + (decimal)values[1] * 256 + (decimal)values[2] * 65536;
        }

        /// <summary>
        /// 組み込み関数：Replace
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object ReplaceFunction(List<Object> values)
        {
            if (values.Count != 3)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("第１引数の型が文字列ではありません");
            }
            if (values[1].GetType() != typeof(string))
            {
                throw new ExpressionException("第２引数の型が文字列ではありません");
            }
            if (values[2].GetType() != typeof(string))
            {
                throw new ExpressionException("第３引数の型が文字列ではありません");
            }
            // String.Replace replaces every occurrence, comparing ordinally, and throws
            // ArgumentException when the search string is empty.
            return ((string)values[0]).Replace((string)values[1], (string)values[2]);
        }

        /// <summary>
        /// 組み込み関数：Left
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object LeftFunction(List<Object> values)
        {
            if (values.Count != 2)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("第１引数の型が文字列ではありません");
            }
            if (values[1].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第２引数の型が数値ではありません");
            }
            string str = (string)values[0];
            int chars = (int)(decimal)values[1];
            // The decimal count is truncated to int. A count at or above the length returns the
            // whole string: Left("abc", 5) gives "abc", and Left("abcde", 2) gives "ab".
            if (chars < str.Length)
            {
                return str.Substring(0, chars);
            }
            return str;
        }

        /// <summary>
        /// 組み込み関数：Right
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object RightFunction(List<Object> values)
        {
            if (values.Count != 2)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("第１引数の型が文字列ではありません");
            }
            if (values[1].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第２引数の型が数値ではありません");
            }
            string str = (string)values[0];
            int chars = (int)(decimal)values[1];
            if (chars < str.Length)
            {
                // Right("abcde", 2) takes from index 5 - 2 = 3, giving "de"; a count at or above
                // the length returns the whole string.
                return str.Substring(str.Length - chars);
            }
            return str;
        }

        /// <summary>
        /// 組み込み関数：Mid
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object MidFunction(List<Object> values)
        {
            if (values.Count != 2 && values.Count != 3)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("第１引数の型が文字列ではありません");
            }
            if (values[1].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第２引数の型が数値ではありません");
            }
            string str = (string)values[0];
            int startPos = (int)(decimal)values[1];
            // The start position is 1-based, as the start - 1 passed to Substring shows; any value
            // below 1 throws.
            if (startPos < 1)
            {
                throw new ExpressionException("開始位置に誤りがあります");
            }
            // Without a length, the count defaults to 9999. Strings shorter than that give
            // everything from the start position; longer ones are capped at 9999 characters.
            int chars = 9999;
            if (values.Count == 3)
            {
                if (values[2].GetType() != typeof(decimal))
                {
                    throw new ExpressionException("第３引数の型が数値ではありません");
                }
                chars = (int)(decimal)values[2];
            }
            // Mid("abcdef", 2, 3): 2 + 3 <= 6, so 3 characters from index 1 give "bcd". Mid("abc",
            // 2, 5) overruns and returns the rest, "bc". A start past the end gives an empty
            // string.
            if (startPos <= str.Length)
            {
                if (startPos + chars <= str.Length)
                {
                    return str.Substring(startPos - 1, chars);
                }
                return str.Substring(startPos - 1);
            }
            return String.Empty;
        }

        /// <summary>
        /// 組み込み関数：Trim
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object TrimFunction(List<Object> values)
        {
            if (values.Count != 1)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("引数の型が文字列ではありません");
            }
            return ((string)values[0]).Trim();
        }

        /// <summary>
        /// Shared by Adjust and StrLen, which measure text in Shift_JIS bytes: single-byte
        /// characters count 1 and double-byte characters, such as Japanese full-width text, count
        /// 2.
        /// </summary>
        private Encoding sjisEncoding = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// A DateTime equal to this value counts as having no date, and DateFormat returns an empty
        /// string for it.
        /// </summary>
        private DateTime nullDate = new DateTime(1900, 1, 1);

        /// <summary>
        /// 組み込み関数：Adjust
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object AdjustFunction(List<Object> values)
        {
            if (values.Count != 2)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("第１引数の型が文字列ではありません");
            }
            if (values[1].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第２引数の型が数値ではありません");
            }
            string str = (string)values[0];
            int length = (int)(decimal)values[1];
            // Fits the text to exactly length Shift_JIS bytes. When the text is too long, the
            // longest prefix of whole characters that fits is kept, so a double-byte character is
            // never split. When it is short, spaces are appended. Example: three double-byte
            // characters (6 bytes) with length 5 keep two characters (4 bytes) and add one space.
            int actualLength = (int)sjisEncoding.GetByteCount(str);
            if (actualLength > length)
            {
                // Tries prefixes from the longest down. actualLength is left holding the fitted
                // prefix's byte count, which the padding step below uses.
                for (int i = str.Length; i > 0; i--)
                {
                    actualLength = sjisEncoding.GetByteCount(str.Substring(0, i));
                    if (actualLength <= length)
                    {
                        str = str.Substring(0, i);
                        break;
                    }
                }
            }
            if (actualLength < length)
            {
                return str + (new String(' ', length - actualLength));
            }
            return str;
        }

        /// <summary>
        /// 組み込み関数：StrLen
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object StrLenFunction(List<Object> values)
        {
            if (values.Count != 1)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("引数の型が文字列ではありません");
            }
            string str = (string)values[0];
            // Returns the Shift_JIS byte count, not the character count, as a decimal so it can
            // take part in arithmetic and in comparisons with number literals.
            decimal length =  sjisEncoding.GetByteCount(str);
            return length;
        }

        /// <summary>
        /// 組み込み関数：Contains
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object ContainsFunction(List<Object> values)
        {
            if (values.Count != 2)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("第１引数の型が文字列ではありません");
            }
            if (values[1].GetType() != typeof(string))
            {
                throw new ExpressionException("第２引数の型が文字列ではありません");
            }
            string srcString = (string)values[0];
            string targetString = (string)values[1];
            // String.Contains compares ordinally and case-sensitively, and an empty search string
            // yields true. The result is a bool, usable with And, Or and '='.
            return srcString.Contains(targetString);
        }

        /// <summary>
        /// 組み込み関数：UrlEncode
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object UrlEncodeFunction(List<Object> values)
        {
            if (values.Count != 1)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("引数の型が文字列ではありません");
            }
            // HttpUtility.UrlEncode encodes with UTF-8 and turns spaces into '+'.
            return HttpUtility.UrlEncode((string)values[0]);
        }

        /// <summary>
        /// 組み込み関数：DateFormat
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object DateFormatFunction(List<Object> values)
        {
            if (values.Count < 1 || values.Count > 3)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(DateTime))
            {
                throw new ExpressionException("第１引数の型が日付時間ではありません");
            }
            // Without a second argument, dates print as yyyy/MM/dd; '/' in a custom pattern is
            // replaced by the culture's date separator.
            string formatStr = "yyyy/MM/dd";
            if (values.Count >= 2)
            {
                if (values[1].GetType() != typeof(string))
                {
                    throw new ExpressionException("第２引数の型が文字列ではありません");
                }
                formatStr = (string)values[1];
            }
            bool jstFlag = false;
            if (values.Count == 3)
            {
                if (values[2].GetType() != typeof(bool))
                {
                    throw new ExpressionException("第３引数の型が論理値ではありません");
                }
                jstFlag = (bool)values[2];
            }
            string retstr = "";
            // The nullDate value formats as an empty string rather than as a date.
            if ((DateTime)values[0] != nullDate)
            {
                // A true third argument formats with the ja-JP culture set up in the constructor.
                // Its Japanese calendar makes era and year specifiers such as "gg" and "yy" show
                // the era and the era year. Otherwise the current culture and its default calendar
                // are used.
                if (jstFlag)
                {
                    DateTime dt = (DateTime)values[0];
                    retstr = dt.ToString(formatStr, culture);
                }
                else
                {
                    retstr = ((DateTime)values[0]).ToString(formatStr);
                }
            }
            return retstr;
        }

        /// <summary>
        /// 組み込み関数：Week
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object WeekFunction(List<Object> values)
        {
            if (values.Count != 1)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(DateTime))
            {
                throw new ExpressionException("引数の型が日付時間ではありません");
            }
            // Returns a decimal (Sunday = 0 to Saturday = 6), so it can be compared with a number
            // literal.
            return (decimal)(int)((DateTime)values[0]).DayOfWeek;
        }

        /// <summary>
        /// 組み込み関数：AddDays
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object AddDaysFunction(List<Object> values)
        {
            if (values.Count != 2)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(DateTime))
            {
                throw new ExpressionException("第１引数の型が日付時間ではありません");
            }
            if (values[1].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第２引数の型が数値ではありません");
            }
            // The day count is cast to int, which truncates toward zero, so AddDays(d, 1.9) adds
            // one day and AddDays(d, -1.9) subtracts one.
            return ((DateTime)values[0]).AddDays((int)(decimal)values[1]);
        }

        /// <summary>
        /// 組み込み関数：GetWord
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object GetWordFunction(List<Object> values)
        {
            if (values.Count != 2 && values.Count != 3)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("第１引数の型が文字列ではありません");
            }
            if (values[1].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第２引数の型が数値ではありません");
            }
            string srcString = (string)values[0];
            int wordIndex = (int)(decimal)values[1];
            // Splits on a single character: ',' by default, a tab when the third argument is "TAB"
            // in any case, and otherwise the third argument's first character. An empty third
            // argument keeps ','.
            char[] delimiter = { ',' };
            if (values.Count == 3)
            {
                if (values[2].GetType() != typeof(string))
                {
                    throw new ExpressionException("第３引数の型が文字列ではありません");
                }
                string delimiterStr = (string)values[2];
                if (delimiterStr.Length > 0)
                {
                    delimiter[0] = (String.Compare(delimiterStr, "TAB", true) == 0) ? '\t' : ((string)values[2])[0];
                }
            }

            string[] words = srcString.Split(delimiter);
            // The word index is 0-based, and an out-of-range index gives an empty string:
            // GetWord("a,b,c", 1) returns "b", and GetWord("a,b,c", 3) returns "".
            if (wordIndex >= 0 && wordIndex < words.Length)
            {
                return words[wordIndex];
            }

            return "";
        }

        /// <summary>
        /// 組み込み関数：Match
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object MatchFunction(List<Object> values)
        {
            if (values.Count != 2)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(string))
            {
                throw new ExpressionException("第１引数の型が文字列ではありません");
            }
            if (values[1].GetType() != typeof(string))
            {
                throw new ExpressionException("第２引数の型が文字列ではありません");
            }
            string target = (string)values[0];
            string pattern = (string)values[1];
            // Returns the text of the first capture group of the first match, so Match("ID=42",
            // "=(\d+)") gives "42". No match, or a pattern without a group, gives an empty string.
            // Any exception from Regex, including the one for an invalid pattern, is replaced by
            // an ExpressionException.
            try
            {
                Match match = Regex.Match(target, pattern);
                if (match.Success && match.Groups.Count >= 2)
                {
                    return match.Groups[1].Value;
                }
                return "";
            }
            catch
            {
                throw new ExpressionException("パターンに誤りがあります");
            }
        }

        /// <summary>
        /// 組み込み関数：Option
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object OptionFunction(List<Object> values)
        {
            if (values.Count < 3)
            {
                throw new ExpressionException("引数の数が違います");
            }
            if (values[0].GetType() != typeof(decimal))
            {
                throw new ExpressionException("第１引数の型が数値ではありません");
            }
            // The first argument is a 0-based index into the remaining arguments, and an index
            // below 0 or past the last selects the first choice. Option(2, "a", "b", "c") gives
            // "c", and Option(5, "a", "b", "c") gives "a".
            int kind = (int)(decimal)values[0];
            if (kind < 0 || kind > values.Count - 2)
            {
                kind = 0;
            }
            return values[kind + 1];
        }

        /// <summary>
        /// 組み込み関数：Select
        /// </summary>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object SelectFunction(List<Object> values)
        {
            // The layout is key, default, then match/result pairs, so the count is even and at
            // least four. The first pair whose match equals the key returns its result; otherwise
            // the default is returned. Select(2, "x", 1, "a", 2, "b") gives "b". Each match must
            // have the key's type.
            if (values.Count < 4 || values.Count % 2 != 0)
            {
                throw new ExpressionException("引数の数が違います");
            }
            for (int pos = 2; pos < values.Count; pos = pos + 2)
            {
                if (values[0].GetType() != values[pos].GetType())
                {
                    throw new ExpressionException(String.Format("第1引数と第{0}引数の型が一致しません", pos + 1));
                }
                if ((values[0].GetType() == typeof(bool) && (bool)values[0] == (bool)values[pos]) ||
                    (values[0].GetType() == typeof(decimal) && (decimal)values[0] == (decimal)values[pos]) ||
                    (values[0].GetType() == typeof(string) && (string)values[0] == (string)values[pos]))
                {
                    return values[pos + 1];
                }
            }
            return values[1];
        }

        /// <summary>
        /// 組み込み関数：Space/Tab
        /// </summary>
        /// <param name="action">0:Space 1:Tab</param>
        /// <param name="values">引数シーケンス</param>
        /// <returns>戻り値</returns>
        private Object SpaceFunction(int action, List<Object> values)
        {
            // Repeats a space (action 0) or a tab (action 1) the given number of times, from 0 to
            // 255. A fractional count is truncated, so Space(2.7) gives two spaces.
            if (values.Count != 1 || values[0].GetType() != typeof(decimal) || (decimal)values[0] < 0 || (decimal)values[0] > 255)
            {
                throw new ExpressionException("引数の数が違います");
            }
            return new string(((action == 0) ? ' ' : '\t'), (int)(decimal)values[0]);
        }
        #endregion
    }
}
