/*
 * Declares shared values for the library: four enums whose extra members are aliases of a few base
 * members, a class of pane-number constants, and a plain value struct. Aliases share their base
 * member's value, so comparisons see only the base values. A switch cannot list a base member and
 * its alias as separate cases. ToString on a value with several names may return any of them.
 */
using System;
using System.Windows.Forms;

namespace FenviVan
{
    public enum OpenSqlDataReaderMode
    {
        /// <summary>
        /// Base values run 0 to 6 in this order, and every alias below is defined from one of them.
        /// Adding a base member at the end keeps existing values, but inserting one earlier shifts
        /// them.
        /// </summary>
        EQ, LT, LE, GT, GE, ASCALL, DESCALL,

        // 呼出し側が同じ読み出し方を別の名前で呼ぶもの(MdoTable の Lt..DescAll の各文字列に対応)
        Lt = LT, Less = LT, LessThan = LT, LtMode = LT, LtExcludes = LT, Previous = LT, GetPreviousRecord = LT,
        GetBackwardsRecord = LT, OpenKeyBackward = LT, OpenPreviousLastRecord = LT, LowerThanBackward = LT,
        EqualExcludesLt2 = LT,
        Le = LE, LessEqual = LE, LessThanEqual = LE, EqualLess = LE, LeMode = LE, GetLastOrLessRecord = LE,
        OpenKeyBackwardEqual = LE, MaxOrFixed = LE,
        Gt = GT, Greater = GT, GreaterThan = GT, GtMode = GT, GtExcludes = GT, Next = GT, GetNextRecord = GT,
        GetForwardRecord = GT, OpenKeyForward = GT, OpenNextFirstRecord = GT, LowerThanForward = GT,
        Ge = GE, GreaterEqual = GE, GreaterThanEqual = GE, GreaterOrEqual = GE, EqualGreater = GE, GeMode = GE,
        GetKeyRecordFromTop = GE, GetFirstOrGreaterRecord = GE, FixedOrLater = GE, NextOrEqual = GE, One = GE,
        Select = GE, OpenGteKey = GE, OpenKeyForwardEqual = GE, CurrentIncludes = GE, UpperEqualBackward = GE,
        DenpyoRemain = GE, ExecuteLargerReader = GE,
        AscAll = ASCALL, ASC = ASCALL, Asc = ASCALL, AscAllMode = ASCALL, GetAllRecordsWithKey = ASCALL,
        AdditionalKeyOrder = ASCALL, UpperMin = ASCALL, Denpyo = ASCALL, ExecuteSameReader = ASCALL,
        OpenKeyEqual = ASCALL, CurrentExcludesGt2 = ASCALL,
        DescAll = DESCALL, DESC = DESCALL, Desc = DESCALL, DescAllMode = DESCALL, GetKeyRecordFromBottom = DESCALL,
        OpenLastRecord = DESCALL, Last = DESCALL
    }

    /// <summary>
    /// Raised と Sunken は立体の枠、Etch は黒の一本線の枠、Flat と None は枠を描きません。
    /// 呼出し側の別名はこの四つのどれかを指します。
    /// </summary>
    public enum DrawFrameStyle
    {
        /// <summary>
        /// None takes Flat's value 2, so Etch, declared after it, continues from there and gets 3;
        /// Raised is 0 and Sunken is 1.
        /// </summary>
        Raised, Sunken, Flat, None = Flat, Etch,

        Default = Raised, Normal = Raised, normal = Raised, ThreeDPanel = Raised, ThreeDLook1 = Raised,
        Depressed = Sunken, Pressed = Sunken, Dent = Sunken, Recess = Sunken,
        NoFrame = Flat, DIA_NoFrame = Flat, Plain = Flat, Filled = Flat, Fill = Flat, NotSelectable = Flat,
        Overwrite = Flat,
        Solid = Etch, Square = Etch, CompleteEdged = Etch, LeftTop = Etch, RightBottom = Etch, Lb = Etch,
        LeftTopRightBottom = Etch, Fill_Frame = Etch, FillFrame = Etch, Outside = Etch, OverLapped = Etch,
        BorderTypeC = Etch
    }

    /// <summary>
    /// None は表示だけの欄です。呼出し側の別名はこの五つのどれかを指します。
    /// </summary>
    public enum InputType
    {
        /// <summary>
        /// None is 0, so a default-initialized InputType is display-only. The alias String below
        /// also maps to None, not to Text.
        /// </summary>
        None, Text, Numeric, Date, ComboBox,

        NONE = None, NotUsed = None, String = None, CodeText = None,
        Code = Text, CodeSign = Text, AlphaNumChar = Text, Alphanum = Text, HalfAndFullKana = Text,
        Decimal = Numeric, DecimalPlace = Numeric, CodeNumber = Numeric, HalfNumeric = Numeric, Integer = Numeric,
        Num = Numeric,
        DateTime = Date, DATE_TEXT = Date
    }

    /// <summary>
    /// 先頭七つは DBScrollBar.ButtonKind と同じ順です。HILITETOP は選択レコードを先頭行に、HILITEMID は中央に
    /// 表示し、SIZE は先頭行を保って読み直します。呼出し側の別名はこの九つのどれかを指します。
    /// </summary>
    public enum SetViewRecordMode
    {
        /// <summary>
        /// TOP through BOTTOM are 0 to 6, HILITETOP is 7 and SIZE is 8.
        /// </summary>
        TOP, PREVLINE, PREVPAGE, HILITEMID, NEXTPAGE, NEXTLINE, BOTTOM, HILITETOP, SIZE,

        First = TOP, Top = TOP, SetViewRecordFirstMode = TOP,
        Previous = PREVLINE, SetViewRecordPreviousMode = PREVLINE,
        Next = NEXTLINE, SetViewRecordNextMode = NEXTLINE,
        Last = BOTTOM, Bottom = BOTTOM, SetViewRecordLastMode = BOTTOM,
        SetViewStart = HILITETOP, SelfOnTop = HILITETOP, SelectTop = HILITETOP, Begin = HILITETOP,
        MoveFirstPage = HILITETOP,
        Center = HILITEMID, CenterRow = HILITEMID, CenterOnRecord = HILITEMID, StoreCenter = HILITEMID,
        Current = HILITEMID, Default = HILITEMID, Reset = HILITEMID, Seek = HILITEMID, SelectRow = HILITEMID,
        SetViewKeepTop = SIZE, Around = SIZE, LatestRecord = SIZE, CurrentRow = SIZE, SelectMinRecord = SIZE,
        Topping = SIZE, RelativeTop = SIZE, MoveLastPage = SIZE, Set = SIZE, Refresh = SIZE, After = SIZE
    }

    /// <summary>
    /// 表のペインの番号です(HyperGrid のフィールドリストの順)。
    /// </summary>
    public static class PaneKind
    {
        /// <summary>
        /// IdField and RowNameColumn are both 2, so they cannot be told apart by value. As const
        /// values they are copied into compiled callers, and changing one needs those callers
        /// rebuilt.
        /// </summary>
        public const int IdField = 2;
        public const int RowNameColumn = 2;
        public const int DataField = 3;
    }

    /// <summary>
    /// As a struct it is copied on assignment and when passed by value, so changes to a copy do not
    /// reach the original. A default instance has every number zero and Str null.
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
