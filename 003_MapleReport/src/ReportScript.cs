/*
 * Runs a small line-based report script that draws text, lines, shapes, pictures and barcodes onto
 * a Graphics surface, and defines the event-argument and exception types the report engine uses.
 * DrawScript stores the drawing context in fields and runs every stored SCRIPTLINE through
 * ExecProcedure. ExecProcedure matches Do/Loop and If/Else/End If blocks itself, hands each block
 * to DoStatement or IfStatement, and sends every other line to ExecLine. ExecLine handles End,
 * Exit, function calls, assignments, MsgBox and Execute, and passes the rest to Statement, which
 * picks a drawing method by name. Every error goes through SetError, which records the script line
 * number before throwing so that DrawScript can report it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using MapleExpression;

namespace MapleReport
{
    /// <summary>
    /// 明細数取得イベント用の引数
    /// </summary>
    public class DetailCountNeededEventArgs :EventArgs
    {
        /// <summary>
        /// Starts as 0 and false from the constructor, so a handler that sets neither reports zero
        /// details and no cancellation.
        /// </summary>
        private int subdocIndex;
        private int detailCount;
        private bool cancel;

        /// <summary>
        /// サブドキュメントの番号
        /// </summary>
        public int SubdocIndex { get { return subdocIndex; } }

        /// <summary>
        /// 明細数
        /// </summary>
        public int DetailCount 
        {
            get {return detailCount;}
            set {detailCount = value;}
        }

        /// <summary>
        /// 印刷中止フラグ
        /// </summary>
        public bool Cancel 
        {
            get { return cancel; }
            set { cancel = value; }
        }

        /// <summary>
        /// イベント用引数を生成します
        /// </summary>
        public DetailCountNeededEventArgs(int subdocIndex)
        {
            this.subdocIndex = subdocIndex;
            detailCount = 0;
            cancel = false;
        }
    }

    /// <summary>
    /// 帳票変数値取得イベント用の引数
    /// </summary>
    public class ValuesNeededEventArgs : EventArgs
    {
        /// <summary>
        /// Position indexes given by the caller at construction and exposed read-only. The handler
        /// fills values through SetValue or SetValue2 and answers through Cancel and HasMorePages.
        /// </summary>
        private int subdocIndex;
        private int pieceIndex;
        private int copyIndex;
        private int detailIndex;
        private int detailPosition;
        /// <summary>
        /// The variable set that SetValue and SetValue2 write into. It is held by reference, so
        /// values set here reach whoever passed it in.
        /// </summary>
        private Variables variables;
        private bool cancel;
        private bool hasMorePages;

        /// <summary>
        /// サブドキュメントの番号
        /// </summary>
        public int SubdocIndex { get { return subdocIndex; } }

        /// <summary>
        /// ピースの番号
        /// </summary>
        public int PieceIndex { get { return pieceIndex; } }

        /// <summary>
        /// コピーの番号
        /// </summary>
        public int CopyIndex { get { return copyIndex; } }

        /// <summary>
        /// 明細の番号
        /// </summary>
        public int DetailIndex { get { return detailIndex; } }

        /// <summary>
        /// 明細の位置番号
        /// </summary>
        public int DetailPosition { get { return detailPosition; } }

        /// <summary>
        /// 印刷中止フラグ
        /// </summary>
        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }

        /// <summary>
        /// 次ページが有るかどうかのフラグ
        /// </summary>
        public bool HasMorePages
        {
            get { return hasMorePages; }
            set { hasMorePages = value; }
        }

        /// <summary>
        /// イベント用引数を生成します
        /// </summary>
        public ValuesNeededEventArgs(int subdocIndex, int pieceIndex, int copyIndex, int detailIndex, int detailPosition, Variables variables)
        {
            this.subdocIndex = subdocIndex;
            this.pieceIndex = pieceIndex;
            this.copyIndex = copyIndex;
            this.detailIndex = detailIndex;
            this.detailPosition = detailPosition;
            this.variables = variables;
            cancel = false;
            hasMorePages = false;
        }

        /// <summary>
        /// 帳票変数に値を転送します
        /// 尚、明細変数の場合は、明細ﾎﾟｼﾞｼｮﾝ以外には値を設定できません
        /// </summary>
        /// <param name="name">帳票変数名</param>
        /// <param name="value">値</param>
        public void SetValue(string name, object value)
        {
            // Passes false as the third argument and turns a false result from Variables.SetValue
            // into an exception that names the variable.
            if (!variables.SetValue(name, value, false)) 
            {
                throw (new ReportFormException(string.Format("帳票変数名「{0}」は定義されていません", name)));
            }
        }

        /// <summary>
        /// 帳票変数に値を転送します
        /// 尚、明細変数の場合は、明細ﾎﾟｼﾞｼｮﾝ以外の明細にも値を設定できます
        /// </summary>
        /// <param name="name">帳票変数名</param>
        /// <param name="value">値</param>
        public void SetValue2(string name, object value)
        {
            // The only difference from SetValue is the true passed as the third argument. A false
            // result still throws with the variable name.
            if (!variables.SetValue(name, value, true))
            {
                throw (new ReportFormException(string.Format("帳票変数名「{0}」は定義されていません", name)));
            }
        }
    }

    /// <summary>
    /// 帳票例外クラス
    /// </summary>
    public class ReportFormException : ApplicationException
    {
        /// <summary>
        /// 仕様に関するエラーを表す例外
        /// </summary>
        public ReportFormException(string message) : base(message)
        { }
    }

    #region "スクリプトクラス"

    /// <summary>
    /// One parsed script line: the source line number used in error messages, and its tokens. The
    /// first token is the command, function or variable name that ExecProcedure and ExecLine
    /// dispatch on.
    /// </summary>
    class SCRIPTLINE
    {
        /// <summary>
        /// 行番号
        /// </summary>
        public int lineNo;

        /// <summary>
        /// Statement may change this list in place by merging a leading minus sign into the number
        /// after it, so the stored tokens can differ from the parsed ones after the first run.
        /// </summary>
        public List<string> tokens;
    }

    /// <summary>
    /// Interpreter state for one form. The context fields are replaced on each DrawScript call. The
    /// font, brush and image cache are not reset, so a SetFont from one run stays in effect for the
    /// next until another SetFont replaces it.
    /// </summary>
    class ReportScript 
    {
        private ReportForm reportForm;
        private ReportFormDrawing reportFormDrawing;
        private Graphics g;
        private Expression expression;

        /// <summary>
        /// Data-space origin added to every x and y coordinate before DataToClientPoint converts
        /// them to device pixels. Widths and heights are not offset.
        /// </summary>
        private PointF offset;
        /// <summary>
        /// Updated as each line runs and set by SetError, so DrawScript's catch block can prefix
        /// the failing line number.
        /// </summary>
        private int currentLineNo;      // 現在処理行

        private List<SCRIPTLINE> scriptLines = new List<SCRIPTLINE>();
        private Font font = new Font("ＭＳ 明朝", 11f);
        private Brush textBrush = Brushes.Black;
        private Variables scriptVariables = new Variables();
        /// <summary>
        /// Cache of images already loaded, keyed by the resolved path stored in each Image.Tag.
        /// DrawPictureStatement keeps at most five and disposes the oldest first.
        /// </summary>
        private List<Image> imageList = new List<Image>();

        // 実行結果を表す
        private enum ExecState
        {
            /// <summary>
            /// FALSE stops the whole script (End, or a failed assignment). TRUE lets execution go
            /// on. EXIT_SUB unwinds every enclosing block back to DrawScript. EXIT_DO unwinds only
            /// as far as the nearest DoStatement.
            /// </summary>
            FALSE,
            TRUE,
            EXIT_SUB,
            EXIT_DO,
        }

        private string ERR_SYNTAX = "文法が間違っています";
        private string ERR_FONT_NUM = "フォント番号の指定に誤りがあります";
        private string ERR_PEN_NUM  = "ペン番号の指定に誤りがあります";
        private string ERR_BRUSH_NUM = "ブラシ番号の指定に誤りがあります";
        private string ERR_PICTURE_NUM = "ピクチャ番号の指定に誤りがあります";
        private string ERR_DO_LOOP  = "Do に対応する Loop ｽﾃｰﾄﾒﾝﾄがありません";
        private string ERR_IF_ENDIF = "If に対応する End If ｽﾃｰﾄﾒﾝﾄがありません";
        private string ERR_CONDITION = "条件式がまちがっています";
        private string ERR_EKAKKO = "終了括弧')'がありません";
        private string ERR_UNDEFINE = "未定義の変数または関数です";
        private string ERR_PARAM = "ステートメントの引数に誤りがあります";


        /// <summary>
        /// The parser fills this list, and execution reads it by index. The Do and If matching
        /// depends on the order of the entries.
        /// </summary>
        internal List<SCRIPTLINE> ScriptLines
        {
            get { return scriptLines;}
        }


		internal ReportScript(ReportForm reportForm)
        {
            this.reportForm = reportForm;
        }

        #region EXECUTE FUNCTION

        /// <summary>
        /// Must be called for each drawing pass. It stores the context that every statement method
        /// reads, so the methods below are only valid while this call is running.
        /// </summary>
        internal void DrawScript(ReportFormDrawing reportFormDrawing, Graphics g, PointF location, Expression expression)
        {
            this.reportFormDrawing = reportFormDrawing;
            this.g = g;
            this.offset = location;
            this.expression = expression;

            try
            {
                // Script variables start empty on every run and are published to the form before
                // execution begins, so values left from an earlier run are not visible.
                scriptVariables.Clear();
                reportForm.ScriptVariables = scriptVariables;
                ExecProcedure(0, scriptLines.Count);
            }
            catch (Exception e)
            {
                // Every exception, including ones raised inside Expression or GDI+, is rethrown as
                // ReportFormException. Only the message is kept, prefixed with the last line
                // number that was recorded.
                throw (new ReportFormException(string.Format("({0}){1}", currentLineNo, e.Message)));
            }
        }

        /// <summary>
        /// ifブロック、doブロック内の文を実行する
        /// </summary>
        private ExecState ExecProcedure(int fromIndex, int toIndex)
        {
            // Runs lines fromIndex to toIndex-1. It returns TRUE after a normal finish, FALSE at
            // once when any nested result is FALSE, and EXIT_SUB or EXIT_DO after breaking out
            // early so that the caller can unwind further.
            ExecState state = ExecState.TRUE;

            for (int i = fromIndex; i < toIndex; i++)
            {
                SCRIPTLINE line = scriptLines[i];
                string commandOrFunctionName = line.tokens[0];
                currentLineNo = line.lineNo;

                // Do ブロックの処理
                if (string.Compare(commandOrFunctionName, "Do", true) == 0)
                {
                    // A Do line must read "Do While <condition>", with at least one condition
                    // token after While.
                    if (line.tokens.Count < 3 || string.Compare(line.tokens[1], "While", true) != 0)
                    {
                        SetError(ERR_SYNTAX, line.lineNo);
                    }

                    // Do ブロックの入れ子対応
                    int nest = 1;

                    // 対応する Loop 行インデックスを取得
                    int loopIndex = -1;

                    // Scans forward only within the current range and counts nested Do lines, so
                    // the Loop chosen is the one at the same depth. For Do, Do, Loop, Loop the
                    // count goes 2, 1, 0, and the second Loop is picked.
                    for (int j = i + 1; j < toIndex; j++)
                    {
                        SCRIPTLINE nextLine = (SCRIPTLINE)scriptLines[j];
                        string nextCommandOrFunctionName = nextLine.tokens[0];

                        if (string.Compare(nextCommandOrFunctionName, "Do", true) == 0)
                        {
                            nest++;
                        }

                        if (string.Compare(nextCommandOrFunctionName, "Loop", true) == 0)
                        {
                            nest--;
                            if (nest == 0)
                            {
                                loopIndex = j;
                                break;
                            }
                        }
                    }

                    // SetError throws, so loopIndex is never used while it is still -1.
                    if (nest != 0)
                    {
                        SetError(ERR_DO_LOOP, line.lineNo);
                    }

                    // Do ブロックを実行
                    state = DoStatement(i, loopIndex);
                    if (state == ExecState.FALSE) { return ExecState.FALSE; }
                    // EXIT_SUB coming out of a Do block ends this range and is returned to the
                    // caller. DoStatement has already consumed any EXIT_DO.
                    if (state != ExecState.TRUE) { break; }

                    // Loop へカーソル移動
                    i = loopIndex;
                }

                // If ブロックの処理
                else if (string.Compare(commandOrFunctionName, "If", true) == 0)
                {
                    // An If line must end with Then and have at least one condition token between
                    // If and Then. There is no single-line If form.
                    if (line.tokens.Count < 3 || string.Compare(line.tokens[line.tokens.Count - 1], "Then", true) != 0)
                    {
                        SetError(ERR_SYNTAX, line.lineNo);
                    }

                    // If ブロックの入れ子対応
                    int nest = 1;

                    // 対応する Else 行インデックスを取得
                    int elseIndex = 0;

                    // 対応する End If 行インデックスを取得
                    int endIfIndex = -1;

                    for (int j = i + 1; j < toIndex; j++)
                    {
                        SCRIPTLINE nextLine = (SCRIPTLINE)scriptLines[j];
                        string nextCommandOrFunctionName = nextLine.tokens[0];

                        if (string.Compare(nextCommandOrFunctionName, "If", true) == 0)
                        {
                            nest++;
                        }

                        // Only an Else at depth 1 belongs to this If. Else lines inside nested Ifs
                        // are skipped. A second Else, or an Else followed by other tokens, is a
                        // syntax error.
                        if ((nest == 1) && (string.Compare(nextCommandOrFunctionName, "Else", true) == 0))
                        {
                            if (elseIndex > 0 || nextLine.tokens.Count != 1)
                            {
                                SetError(ERR_SYNTAX, nextLine.lineNo);
                            }
                            elseIndex = j;
                        }

                        // End If is detected from two tokens, so a line holding only End is not
                        // counted here and runs later as the End statement.
                        if ((nextLine.tokens.Count >= 2) && (string.Compare(nextLine.tokens[0], "End", true) == 0) && (string.Compare(nextLine.tokens[1], "If", true) == 0))
                        {
                            nest--;
                            if (nest == 0)
                            {
                                endIfIndex = j;
                                break;
                            }
                        }
                    }

                    if (nest != 0)
                    {
                        SetError(ERR_IF_ENDIF, line.lineNo);
                    }

                    // If ブロックを実行
                    state = IfStatement(i, elseIndex, endIfIndex);
                    if (state == ExecState.FALSE) { return ExecState.FALSE; }
                    if (state != ExecState.TRUE) { break; }

                    // End If へカーソル移動
                    i = endIfIndex;
                }
                else
                {
                    state = ExecLine(i);
                    if (state == ExecState.FALSE) { return ExecState.FALSE; }
                    if (state != ExecState.TRUE) { break; }
                }
            }
            return state;
        }

        /// <summary>
        /// Do ブロックの実行
        /// </summary>
        private ExecState DoStatement(int doIndex, int loopIndex)
        {
            // The condition tokens start after "Do While" at index 2 and are evaluated again
            // before every pass, so the loop may run zero times.
            SCRIPTLINE line = (SCRIPTLINE)scriptLines[doIndex];

            object value;
            ExecState state;

            do
            {
                value = expression.GetValue(line.tokens, 2, line.tokens.Count);
                // The condition must evaluate to a bool. For any other type SetError throws before
                // the cast below.
                if (value.GetType() != typeof(bool))
                {
                    SetError(ERR_CONDITION, line.lineNo);
                }
                if (!(bool)value)
                {
                    break;
                }
                // The body is the lines between the Do line and its Loop line, without either of
                // them.
                state = ExecProcedure(doIndex + 1, loopIndex);
                if (state == ExecState.FALSE)
                {
                    return ExecState.FALSE;
                }
                if (state == ExecState.EXIT_SUB)
                {
                    return ExecState.EXIT_SUB;
                }
            }
            while (state != ExecState.EXIT_DO);

            // EXIT_DO ends here as TRUE, so the code that called this Do block continues normally
            // after Loop.
            return ExecState.TRUE;
        }

        private ExecState IfStatement(int ifIndex, int elseIndex, int endIfIndex)
        {
            SCRIPTLINE line = scriptLines[ifIndex];

            // The condition is the tokens between If and the final Then.
            object value = expression.GetValue(line.tokens, 1, line.tokens.Count - 1);
            if (value.GetType() != typeof(bool))
            {
                SetError(ERR_CONDITION, line.lineNo);
            }
            ExecState state;
            if ((bool)value)
            {
                // The true branch ends at Else when there is one, otherwise at End If.
                state = ExecProcedure(ifIndex + 1, (elseIndex > 0) ? elseIndex : endIfIndex);
                if (state == ExecState.FALSE)
                {
                    return ExecState.FALSE;
                }
            }
            else
            {
                if (elseIndex == 0)
                {
                    return ExecState.TRUE;
                }
                state = ExecProcedure(elseIndex + 1, endIfIndex);
                if (state == ExecState.FALSE)
                {
                    return ExecState.FALSE;
                }
            }

            // EXIT_SUB or EXIT_DO from the chosen branch is returned as is, so an Exit Do inside
            // an If still reaches the enclosing DoStatement.
            return state;

        }

        private ExecState ExecLine(int index)
        {
            SCRIPTLINE line = scriptLines[index];

            // Rejects lines whose first token begins with a digit or an arithmetic operator, or is
            // And or Or, because such a line cannot be a statement, call or assignment.
            Regex regex = new Regex("^[0-9+\\-*/%].*|^And$|^Or$", RegexOptions.IgnoreCase);
            
            if (regex.Match(line.tokens[0]).Success)
            {
                SetError(ERR_SYNTAX, line.lineNo);
            }

            // END ブロック
            if (line.tokens.Count == 1 && (string.Compare(line.tokens[0], "End", true) == 0))
            {
                return ExecState.FALSE;
            }

            // Exit Sub ブロック
            if (string.Compare(line.tokens[0], "Exit", true) == 0 && line.tokens.Count == 2)
            {
                if (string.Compare(line.tokens[1], "Sub", true) == 0)
                {
                    return ExecState.EXIT_SUB;
                }
                if (string.Compare(line.tokens[1], "Do", true) == 0)
                {
                    return ExecState.EXIT_DO;
                }
            }

            // "name(...)" is a function call. The scan checks that the parenthesis opened at index
            // 1 closes at the last token, so "f(a) b" is a syntax error and "f(a" reports a
            // missing ')'.
            if (line.tokens[1] == "(")
            {
                int nest = 1;
                for (int j = 2; j < line.tokens.Count; j++)
                {
                    if (line.tokens[j] == "(")
                    {
                        nest++;
                    }
                    if (line.tokens[j] == ")")
                    {
                        nest--;
                        if (nest == 0)
                        {
                            if (j != line.tokens.Count - 1)
                            {
                                SetError(ERR_SYNTAX, line.lineNo);
                            }
                            break;
                        }
                    }
                }
                if (nest > 0)
                {
                    SetError(ERR_EKAKKO, line.lineNo);
                }
                
                // Passes the range from 2 to Count-1, which leaves out the outer parentheses, and
                // discards the result.
                expression.Function(line.tokens[0], line.tokens, 2, line.tokens.Count - 1);
                return ExecState.TRUE;
            }

            // "name = expression" assigns to a script variable. The value comes from every token
            // after '='. The true third argument differs from ValuesNeededEventArgs.SetValue,
            // which passes false.
            if (line.tokens[1] == "=")
            {
                if (line.tokens.Count < 3)
                {
                    SetError(ERR_SYNTAX, line.lineNo);
                }
                string name = line.tokens[0];
                object value = expression.GetValue(line.tokens, 2, line.tokens.Count);
                if (!scriptVariables.SetValue(name, value, true))
                {
                    // A failed assignment halts the script quietly through FALSE instead of
                    // raising an error.
                    return ExecState.FALSE;
                }
                return ExecState.TRUE;
            }

            // MsgBox,Execute ステートメント
            if ((string.Compare(line.tokens[0], "MsgBox", true) == 0)
                    || (string.Compare(line.tokens[0], "Execute", true) == 0))
            {
                expression.Function(line.tokens[0], line.tokens, 1, line.tokens.Count);
                return ExecState.TRUE;
            }
                
            // Every other line is treated as a drawing statement whose arguments start after the
            // name.
            Statement(line.tokens[0], line.tokens, 1, line.tokens.Count);
            return ExecState.TRUE;
        }


        private void Statement(string statementName, List<string> tokens, int beginIndex, int endIndex)
        {
            List<object> valeus;

            // Joins a leading "-" with the numeric token after it, so "Print -5, 10, x" passes -5
            // as the first argument. The stored token list itself is changed, and endIndex drops
            // by one to match.
            if ((endIndex - beginIndex >= 2) && (tokens[beginIndex] == "-") && char.IsDigit(tokens[beginIndex + 1][0]))
            {
                tokens[beginIndex] += tokens[beginIndex + 1];
                tokens.RemoveAt(beginIndex + 1);
                endIndex--;
            }

            // Arguments are evaluated once, before the name is matched, so an error in an argument
            // is reported even when the statement name is unknown.
            valeus = expression.GetParams(tokens, beginIndex, endIndex);

            if (string.Compare(statementName, "SetFont", true) == 0)
            {
                this.SetFontStatement(valeus);
                return;
            }
        
            // テキスト出力 (x, y, string, align)
            if (string.Compare(statementName, "Print", true) == 0)
            {
                this.PrintStatement(valeus);
                return;
            }

            // テキスト出力 (left, top, width, height, string)
            if (string.Compare(statementName, "PrintM", true) == 0)
            {
                this.PrintMStatement(valeus);
                return;
            }
            
            // 直線描画 (left, top, right, bottom, pen)
            if (string.Compare(statementName, "DrawLine", true) == 0)
            {
                this.DrawStatement(0, valeus);
                return;
            }

            // 矩形描画 (left, top, right, bottom, pen, [brush])
            if (string.Compare(statementName, "DrawRect", true) == 0)
            {
                this.DrawStatement(1, valeus);
                return;
            }

            // 四角描画 (left, top, right, bottom, round, pen, [brush])
            if (string.Compare(statementName, "DrawRoundRect", true) == 0)
            {
                this.DrawStatement(2, valeus);
                return;
            }

            // 円描画 (left, top, right, bottom, pen, [brush])
            if (string.Compare(statementName, "DrawEllipse", true) == 0)
            {
                this.DrawStatement(3, valeus);
                return;
            }
            
            // ビットマップ描画 (left, top, width, height, no)
            if (string.Compare(statementName, "DrawPicture", true) == 0)
            {
                this.DrawPictureStatement(valeus);
                return;
            }

            // バーコード描画 (left, top, width, height, type, text, [charSize])
            if (string.Compare(statementName, "DrawBarcode", true) == 0)
            {
                this.DrawBarcodeStatement(valeus);
                return;
            }

            // No statement name matched, so the line is reported as undefined.
            this.SetError(ERR_UNDEFINE, currentLineNo);
        }


        
        
        /// <summary>
        /// SetFont;Fontstock,[brush],[script]
        /// </summary>
        private void SetFontStatement(List<object> valeus)
        {
            // Takes one to three values, and the first must be numeric. Only the first two are
            // used: a font index and an optional text color.
            if (valeus.Count < 1 || valeus[0].GetType() != typeof(decimal) || valeus.Count > 3)
            {
                this.SetError(ERR_PARAM, currentLineNo);
            }

            // フォント
            int fontNo = (int)(decimal)valeus[0];
            // The font comes from the form's stock list. An index out of range or an empty slot is
            // rejected.
            if (fontNo < 0 || fontNo >= reportForm.StockFont.Count || reportForm.StockFont[fontNo] == null)
            {
                this.SetError(ERR_FONT_NUM, currentLineNo);
            }
            font = (Font)reportForm.StockFont[fontNo];

            // ブラシ
            if (valeus.Count > 1)
            {
                if (valeus[1].GetType() != typeof(decimal))
                {
                    this.SetError(ERR_PARAM, currentLineNo);
                }

                int brushNo = (int)(decimal)valeus[1];
                // Reads the number as red + green*256 + blue*65536. For example, 255 gives pure
                // red and 65280 gives pure green. A new brush is made each time SetFont has a
                // color.
                textBrush = new SolidBrush(Color.FromArgb(brushNo % 256, (brushNo / 256) % 256, brushNo / 65536));
            }
        }

        /// <summary>
        /// Print;X,y;string;center,left,right
        /// </summary>
        private void PrintStatement(List<object> valeus)
        {
            // Needs x, y and text, plus an optional alignment and an optional size. x and y must
            // be numeric.
            if (valeus.Count < 3 || valeus[0].GetType() != typeof(decimal) || valeus[1].GetType() != typeof(decimal) || valeus.Count > 5)
            {
                this.SetError(ERR_PARAM, currentLineNo);
            }

            string s;
            // Numeric text is printed through decimal.ToString. Any other value is cast to string.
            if (valeus[2].GetType() == typeof(decimal))
            {
                s = ((decimal)valeus[2]).ToString();
            }
            else
            {
                s = (string)valeus[2];
            }

            // The anchor point is the offset data coordinate converted to device pixels. Alignment
            // then moves it.
            Point p = reportFormDrawing.DataToClientPoint(g, new PointF((float)(decimal)valeus[0] + offset.X, (float)(float)(decimal)valeus[1] + offset.Y));
            ReportFormDrawing.TextAlignment horizontalTextAlignment = ReportFormDrawing.TextAlignment.Near;
            ReportFormDrawing.TextAlignment verticalTextAlignment = ReportFormDrawing.TextAlignment.Near;
            SizeF sf = g.MeasureString(s, font);
            if (g.VisibleClipBounds.IsEmpty)
            {
                // Mono (libgdiplus) の PostScript 印刷の Graphics（表示範囲が空）は 96dpi の画素で測るので、デバイスの画素にします
                sf = new SizeF(sf.Width * g.DpiX / 96f, sf.Height * g.DpiY / 96f);
            }
            // Truncates the measured size and adds one pixel to keep the whole text; a measured
            // width of 52.3 gives 53.
            Size z = new Size((int)sf.Width + 1, (int)sf.Height + 1);
            int align;
            if (valeus.Count > 3)
            {
                if (valeus[3].GetType() != typeof(decimal)) 
                {
                    this.SetError(ERR_PARAM, currentLineNo);
                }

                // 0 places the text with its left edge at x. 1 right-aligns it at x by moving left
                // one full width. 2 centres it on x by moving left half a width. 3 and 4 spread it
                // over a span given by a fifth value.
                align = (int)(decimal)valeus[3];
                if (align < 0 || align > 4)
                {
                    this.SetError(ERR_PARAM, currentLineNo);
                }
                if (align == 1)
                {
                    horizontalTextAlignment = ReportFormDrawing.TextAlignment.Far;
                    // For example, a text 53 pixels wide with align 1 starts 53 pixels left of x,
                    // so its right edge lands on x.
                    p.Offset(-z.Width, 0);
                }
                if (align == 2)
                {
                    horizontalTextAlignment = ReportFormDrawing.TextAlignment.Near;
                    p.Offset(-z.Width / 2, 0);
                }
                if (align == 3 || align == 4)
                {
                    // Alignments 3 and 4 need exactly five values, and the fifth must be numeric.
                    if (valeus.Count != 5 || valeus[4].GetType() != typeof(decimal))
                    {
                        this.SetError(ERR_PARAM, currentLineNo);
                    }
                    if (align == 3)
                    {
                        horizontalTextAlignment = ReportFormDrawing.TextAlignment.Even;
                        // Replaces the measured box with the given width and a height of 0, for
                        // even spacing along x. Alignment 4 below does the same along y.
                        z = reportFormDrawing.DataToClientSize(g, new SizeF((float)(decimal)valeus[4], 0f));
                    }
                    else
                    {
                        verticalTextAlignment = ReportFormDrawing.TextAlignment.Even;
                        z = reportFormDrawing.DataToClientSize(g, new SizeF(0f, (float)(decimal)valeus[4]));
                    }
                }
                else
                {
                    // With alignment 0, 1 or 2 a fifth value is not allowed.
                    if (valeus.Count > 4)
                    {
                        this.SetError(ERR_PARAM, currentLineNo);
                    }
                }
            }
            // NoWrap keeps the text on one line in the computed box.
            reportFormDrawing.PrintText(g, s, font, textBrush, new Rectangle(p, z), horizontalTextAlignment, verticalTextAlignment, StringFormatFlags.NoWrap);
        }

        /// <summary>
        /// PrintM;Left,Top,Width,Height;String
        /// </summary>
        private void PrintMStatement(List<object> valeus)
        {
            // Needs exactly left, top, width, height and text. The first four must be numeric.
            if (valeus.Count != 5)
            {
                this.SetError(ERR_PARAM, currentLineNo);
            }
            for (int i = 0; i < 4; i++)
            {
                if (valeus[i].GetType() != typeof(decimal))
                {
                    this.SetError(ERR_PARAM, currentLineNo);
                }
            }

            string s;
            if (valeus[4].GetType() == typeof(decimal))
            {
                s = ((decimal)valeus[4]).ToString();
            }
            else
            {
                s = (string)valeus[4];
            }

            // Both the position and the size are converted to device pixels. Only the position
            // gets the script offset.
            Point p = reportFormDrawing.DataToClientPoint(g, new PointF((float)(decimal)valeus[0] + offset.X, (float)(float)(decimal)valeus[1] + offset.Y));
            Size z = reportFormDrawing.DataToClientSize(g, new SizeF((float)(decimal)valeus[2], (float)(float)(decimal)valeus[3]));
            // Passes no StringFormatFlags, where Print passes NoWrap, and always aligns near.
            reportFormDrawing.PrintText(g, s, font, textBrush, new Rectangle(p, z), ReportFormDrawing.TextAlignment.Near, ReportFormDrawing.TextAlignment.Near, 0);
        }

        /// <summary>
        /// DrawLine(Rect,Rrect,Ellipse);left,top,right,bottom;[round]（[,pen[,brush]]）
        /// </summary>
        private void DrawStatement(int drawMode, List<object> valeus)
        {
            // Argument counts by mode, where 0=line, 1=rectangle, 2=rounded rectangle and
            // 3=ellipse. A line takes exactly five values. The rectangle and ellipse take five or
            // six, the sixth being a brush. The rounded rectangle takes six or seven, because its
            // radius comes before the pen.
            int[] minParamCount = new int[4] { 5, 5, 6, 5 };
            int[] maxParamCount = new int[4] { 5, 6, 7, 6 };
            if (valeus.Count < minParamCount[drawMode] || valeus.Count > maxParamCount[drawMode])
            {
                this.SetError(ERR_PARAM, currentLineNo);
            }

            // Every argument must be numeric, including the pen and brush indexes.
            for (int i = 0; i < valeus.Count; i++)
            {
                if (valeus[i].GetType() != typeof(decimal))
                {
                    this.SetError(ERR_PARAM, currentLineNo);
                }
            }

            Point p = reportFormDrawing.DataToClientPoint(g, new PointF((float)(decimal)valeus[0] + offset.X, (float)(float)(decimal)valeus[1] + offset.Y));
            Point p2 = reportFormDrawing.DataToClientPoint(g, new PointF((float)(decimal)valeus[2] + offset.X, (float)(float)(decimal)valeus[3] + offset.Y));
            // The second point is treated as the opposite corner, not as a size, so the width and
            // height come from the difference of the converted points.
            Rectangle rect = new Rectangle(p.X, p.Y, p2.X - p.X, p2.Y - p.Y);

            // The pen index comes after the corner radius for rounded rectangles (index 5) and
            // right after the coordinates in the other modes (index 4).
            int i1 = (drawMode == 2) ? 5 : 4;
            int penNumber = (int)(decimal)valeus[i1++];
            // Index 0 is accepted without checking its slot and means no outline. Any other index
            // must point to a non-empty stock pen.
            if (penNumber < 0 || penNumber >= reportForm.StockPen.Count || (penNumber > 0 && reportForm.StockPen[penNumber] == null))
            {
                this.SetError(ERR_PEN_NUM, currentLineNo);
            }

            // The brush is optional and defaults to 0, which means no fill. It is checked the same
            // way as the pen.
            int brushNumber = 0;
            if (i1 < valeus.Count)
            {
                brushNumber = (int)(decimal)valeus[i1];
                if (brushNumber < 0 || brushNumber >= reportForm.StockBrush.Count || (brushNumber > 0 && reportForm.StockBrush[brushNumber] == null))
                {
                    this.SetError(ERR_BRUSH_NUM, currentLineNo);
                }
            }

            switch (drawMode)
            {
                case 0:
                    if (penNumber != 0)
                    {
                        g.DrawLine((Pen)reportForm.StockPen[penNumber], p, p2);
                    }
                    break;

                case 1:
                    if (brushNumber != 0)
                    {
                        g.FillRectangle(reportForm.StockBrush[brushNumber], rect);
                    }
                    if (penNumber != 0)
                    {
                        g.DrawRectangle((Pen)reportForm.StockPen[penNumber], rect);
                    }
                    break;
                
                case 2:
                    // The radius is converted to pixels using only the width, so r is the diameter
                    // of each corner arc.
                    int round = reportFormDrawing.DataToClientSize(g, new SizeF((float)(decimal)valeus[4], (float)(decimal)valeus[4])).Width;
                    int r = round * 2;
                    if (brushNumber != 0)
                    {
                        Brush brush2 = reportForm.StockBrush[brushNumber];
                        // Fills the shape with four corner quarter-pies and three bands: a left
                        // strip and a right strip between the corners, and a centre band of full
                        // height. For a 100x60 box with radius 10, the strips span x 0–10 and
                        // 90–100 for y 10–50, and the centre spans x 10–90.
                        g.FillPie(brush2, p.X, p.Y, r, r, 180, 90);
                        g.FillPie(brush2, p2.X - r, p.Y, r, r, 270, 90);
                        g.FillPie(brush2, p2.X - r, p2.Y - r, r, r, 0, 90);
                        g.FillPie(brush2, p.X, p2.Y - r, r, r, 90, 90);
                        g.FillRectangle(brush2, p.X, p.Y + round, round, p2.Y - p.Y - r);
                        g.FillRectangle(brush2, p.X + round, p.Y, p2.X - p.X - r, p2.Y - p.Y);
                        g.FillRectangle(brush2, p2.X - round, p.Y + round, round, p2.Y - p.Y - r);
                    }
                    if (penNumber != 0)
                    {
                        Pen pen2 = reportForm.StockPen[penNumber];
                        // The outline is four corner arcs joined by four straight edges, each
                        // shortened by the radius at both ends.
                        g.DrawArc(pen2, p.X, p.Y, r, r, 180, 90);
                        g.DrawArc(pen2, p2.X - r, p.Y, r, r, 270, 90);
                        g.DrawArc(pen2, p2.X - r, p2.Y - r, r, r, 0, 90);
                        g.DrawArc(pen2, p.X, p2.Y - r, r, r, 90, 90);
                        g.DrawLine(pen2, p.X + round, p.Y, p2.X - round, p.Y);
                        g.DrawLine(pen2, p2.X, p.Y + round, p2.X, p2.Y - round);
                        g.DrawLine(pen2, p2.X - round, p2.Y, p.X + round, p2.Y);
                        g.DrawLine(pen2, p.X, p2.Y - round, p.X, p.Y + round);
                    }
                    break;

                case 3:
                    if (brushNumber != 0)
                    {
                        g.FillEllipse(reportForm.StockBrush[brushNumber], rect);
                    }
                    if (penNumber != 0)
                    {
                        g.DrawEllipse((Pen)reportForm.StockPen[penNumber], rect);
                    }
                    break;
            }
        }

        /// <summary>
        /// DrawPicture;Left,top,width,height;stock
        /// </summary>
        private void DrawPictureStatement(List<object> valeus)
        {
            // Needs exactly left, top, width, height and a stock picture index, all numeric.
            if (valeus.Count != 5)
            {
                this.SetError(ERR_PARAM, currentLineNo);
            }
            for (int i = 0; i < valeus.Count; i++)
            {
                if (valeus[i].GetType() != typeof(decimal))
                {
                    this.SetError(ERR_PARAM, currentLineNo);
                }
            }

            int imageNo = (int)(decimal)valeus[4];
            if (imageNo < 0 || imageNo >= reportForm.StockImageFile.Count || reportForm.StockImageFile[imageNo] == null)
            {
                this.SetError(ERR_PICTURE_NUM, currentLineNo);
            }
            Point point = reportFormDrawing.DataToClientPoint(g, new PointF((float)(decimal)valeus[0] + this.offset.X, (float)(decimal)valeus[1] + this.offset.Y));
            Size size = reportFormDrawing.DataToClientSize(g, new SizeF((float)(decimal)valeus[2], (float)(decimal)valeus[3]));
            string str = reportForm.StockImageFile[imageNo];
            // Relative file names are resolved against the form's image folder. Rooted paths are
            // used as they are, and an empty name is left unchanged.
            if ((str != "") && !System.IO.Path.IsPathRooted(str))
            {
                str = System.IO.Path.Combine(reportForm.ImageFolder, str);
            }
            

            Image image = null;
            // Reuses an image that is already loaded when its Tag equals the resolved path, so a
            // picture drawn on every page is read from disk only once.
            foreach (Image image2 in this.imageList)
            {
                if (((string)image2.Tag) == str)
                {
                    image = image2;
                    break;
                }
            }

            if (image == null)
            {
                if (!System.IO.File.Exists(str))
                {
                    this.SetError(str + "が有りません", currentLineNo);
                }
                image = Image.FromFile(str);
                image.Tag = str;
                // The list is trimmed before the new image is added. When it already holds five,
                // the oldest is disposed and removed, so the cache never holds more than five
                // images.
                if (this.imageList.Count > 4)
                {
                    this.imageList[0].Dispose();
                    this.imageList.RemoveAt(0);
                }
                this.imageList.Add(image);
            }
            if (image != null)
            {
                // A height of 0 keeps the image's aspect ratio. For example, width 200 with a
                // 400x300 image gives height 150.
                if (size.Height == 0)
                {
                    size.Height = (int)((float)size.Width * (float)image.Height / image.Width);
                }
                g.DrawImage(image, new Rectangle(point, size));
            }
        }

        /// <summary>
        /// DrawBarcode;left,top,width,height;type,text[,charSize]
        /// </summary>
        private void DrawBarcodeStatement(List<object> valeus)
        {
            // Takes six or seven values. The sixth, the data to encode, must be a string, and all
            // the others must be numeric.
            if (valeus.Count != 6 && valeus.Count != 7)
            {
                this.SetError(ERR_PARAM, currentLineNo);
            }
            for (int i = 0; i < valeus.Count; i++)
            {
                if (valeus[i].GetType() != ((i != 5) ? typeof(decimal) : typeof(string)))
                {
                    this.SetError(ERR_PARAM, currentLineNo);
                }
            }

            Point p = reportFormDrawing.DataToClientPoint(g, new PointF((float)(decimal)valeus[0] + offset.X, (float)(float)(decimal)valeus[1] + offset.Y));
            Size sz = reportFormDrawing.DataToClientSize(g, new SizeF((float)(decimal)valeus[2], (float)(float)(decimal)valeus[3]));
            int barcodeType = (int)(decimal)valeus[4];
            string barcodeData = (string)valeus[5];
            // Converts the optional character size from points to device pixels as dpi × size ×
            // magnification / 72. At 600 dpi, size 9 and magnification 1 this gives 75. A missing
            // or zero size gives 0.
            int fontSize = (valeus.Count == 7 && (decimal)valeus[6] != 0) ? (int)(g.DpiX * (float)(decimal)valeus[6] * reportFormDrawing.Magnification / 72f) : 0;

            // Only script barcode types 0 to 3 are drawn. They map in order onto the control type
            // values 0, 1, 10 and 15 listed below.
            if (barcodeType < 4)
            {
                AdvanceSoftware.VBBarCode4.BarCodeControl bcc = new AdvanceSoftware.VBBarCode4.BarCodeControl();
                AdvanceSoftware.VBBarCode4.BarCodeType[] barcodeTypes = new AdvanceSoftware.VBBarCode4.BarCodeType[]
                {
                    (AdvanceSoftware.VBBarCode4.BarCodeType)0,
                    (AdvanceSoftware.VBBarCode4.BarCodeType)1,
                    (AdvanceSoftware.VBBarCode4.BarCodeType)10,
                    (AdvanceSoftware.VBBarCode4.BarCodeType)15
                };
                bcc.Type = barcodeTypes[barcodeType];
                bcc.Unit = (AdvanceSoftware.VBBarCode4.Unit)0;
                // Gives the control the target surface's resolution and the box size in device
                // pixels, so the barcode is generated to fit that box.
                bcc.DpiX = g.DpiX;
                bcc.DpiY = g.DpiY;
                bcc.BarWidth = sz.Width;
                bcc.BarHeight = sz.Height;
                bcc.Value = barcodeData;
                bcc.CheckCharMode = true;
                bcc.ShowMessage = true;
                bcc.CharSize = fontSize;

                try
                {
                    // The barcode is fetched as an EMF metafile and drawn into the rectangle
                    // returned by ToPrinterMetafile. Any failure in the control is reported as a
                    // script error on the current line.
                    System.Drawing.Imaging.Metafile bitmap = (System.Drawing.Imaging.Metafile)bcc.GetBarCodeImage(System.Drawing.Imaging.ImageFormat.Emf);
                    g.DrawImage(bitmap, ReportFormDrawing.ToPrinterMetafile(g, new RectangleF(p, sz)));
                }
                catch (Exception e)
                {
                    this.SetError(e.Message, currentLineNo);
                }
            }
        }
        #endregion

        /// <summary>
        /// 実行中にエラーを検出した時はこのメソッドを呼び出します。
        /// </summary>
        private void SetError(string errorMes, int lineNum)
        {
            // Records the line before throwing, so DrawScript's wrapper can report an error from
            // an Else or a nested line with that line's own number.
            this.currentLineNo = lineNum;
            throw new ReportFormException(errorMes);
        }

    }

    #endregion

}
