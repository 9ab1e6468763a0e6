/*
 * Message-only exception, thrown for example when a variable's value type is rejected.
 */
using System;

namespace MapleExpression
{
    public class ExpressionException : ApplicationException
    {
        public ExpressionException(string message) : base(message) { }
    }

}
