using System;
using System.Windows.Forms;

namespace FenviVan
{
    /// <summary>
    /// Members take implicit values from zero, so reordering them changes any stored numeric
    /// values.
    /// </summary>
    public enum OpenSqlDataReaderMode
    {
        EQ, LT, LE, GT, GE, ASCALL, DESCALL
    }

    public enum DrawFrameStyle
    {
        Raised, Sunken, Flat, None
    }

    public enum InputType
    {
        None, Text, Numeric, Date, ComboBox
    }

    public enum SetViewRecordMode
    {
        TOP, PREVLINE, PREVPAGE, HILITEMID, NEXTPAGE, NEXTLINE, BOTTOM, HILITETOP, SIZE
    }

    /// <summary>
    /// Being a struct, assigning or reading this from a collection copies its fields, so changes
    /// must be written back to take effect.
    /// </summary>
    public struct BanchiPart
    {
        public byte Type;
        public string Str;
        public int StrPos;
        public int Len;
        public int MinVal;
        public int MaxVal;
    }
}
