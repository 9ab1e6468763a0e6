/*
 * Holds a named variable whose value is normalized on assignment: numeric inputs become decimal,
 * while string, DateTime and bool pass through unchanged, and any other type throws. A saved
 * snapshot lets the current value be restored later.
 */
using System;

namespace MapleExpression
{
    public class Variable
    {
        string name = "";
        string explan = "";
        object value;
        object originValue;

        public string Name { get { return name; } }
        public string Explan { get { return explan; } }
        /// <summary>
        /// The setter stores any object as is, skipping the type checks and decimal conversion that
        /// SetValue performs.
        /// </summary>
        public object Value { get { return this.value; } set { this.value = value; } }
        public object OriginValue { get { return this.originValue; } }
        public Variable(string name, string explan, object value)
        {
            this.name = name;
            this.explan = explan;
            this.SetValue(value);
        }
        public void SetValue(object value)
        {
            if (value is string) { this.value = (string)value; return; }
            if (value is decimal) { this.value = (decimal)value; return; }
            if (value is byte) { this.value = (decimal)(byte)value; return; }
            if (value is short) { this.value = (decimal)(short)value; return; }
            if (value is int) { this.value = (decimal)(int)value; return; }
            // Float and double are converted to decimal, so 0.5 becomes 0.5m; NaN, infinity or
            // out-of-range values throw OverflowException.
            if (value is float) { this.value = (decimal)(float)value; return; }
            if (value is double) { this.value = (decimal)(double)value; return; }
            if (value is DateTime) { this.value = (DateTime)value; return; }
            if (value is bool) { this.value = (bool)value; return; }
            throw new ExpressionException("変数値の型が許容されていません");
        }
        public void SaveValue()
        {
            this.originValue = this.value;
        }
        public void RestoreValue()
        {
            // Before any SaveValue call, this sets the value to null.
            this.value = this.originValue;
        }
    }
}
