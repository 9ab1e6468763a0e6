/*
 * Exercises parts of the FenviVan library with no database connection and no window on screen. It
 * covers the SQL text MdoSchema and MdoTable build for a table with a two-column key and one
 * index, and cursor and page movement in HyperGrid and ScrollWnd. It also covers key handling in
 * NumericTextBox and the grid's edit boxes, and address lookup in ZipDic. The record window reads
 * an in-memory ascending list of integers, served in the order GetRowRecordSet expects for each
 * open mode. Keystrokes are simulated by calling the protected key handlers directly, and the
 * ZipDic file is assembled byte by byte in a temporary file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FenviVan;
using Xunit;

public class FenviVanTests
{
    // 二項目キー(a, b)と索引(c, a)を持つ表の、MdoSchema と MdoTable が作る SQL
    class TwoKeyTable : MdoTable
    {
        /// <summary>
        /// The subclass only sets the schema field and builds the command strings, so both tests
        /// can read them right after construction.
        /// </summary>
        public TwoKeyTable(MdoSchema s) { schema = s; CreateUpdateCommandString(); }
    }

    static MdoSchema TwoKeySchema()
    {
        MdoSchema schema = new MdoSchema();
        schema.TableName = "T";
        schema.PrimaryKeyName = "PK_T";
        schema.AddColumn("a", "tinyint");
        schema.AddColumn("b", "varchar(8)");
        schema.AddColumn("c", "int");
        // The key is (a, b) and the index is (c, a); the tests expect slot 0 of each
        // command-string array to use the key and slot 1 to use the index.
        schema.AddPrimaryKey("a");
        schema.AddPrimaryKey("b");
        schema.AddIndex("IX1_T");
        schema.AddIndexField("c");
        schema.AddIndexField("a");
        return schema;
    }

    [Fact]
    public void SchemaBuildsTheTableStatements()
    {
        MdoSchema schema = TwoKeySchema();
        TwoKeyTable table = new TwoKeyTable(schema);
        Assert.Equal("INSERT INTO T (a, b, c) VALUES (@a, @b, @c)", schema.InsertCommandString);
        Assert.Equal("UPDATE T SET a = @a, b = @b, c = @c WHERE a = @a AND b = @b", schema.UpdateCommandString);
        Assert.Equal("DELETE T WHERE a = @a AND b = @b", schema.DeleteCommandString);
        Assert.Equal("SELECT * FROM T WHERE a = @a AND b = @b", table.EqCommandString);
        // サーバーがない時、作成の失敗は表の名前を添えて報告される
        ApplicationException e = Assert.Throws<ApplicationException>(() => schema.CreateTable(null));
        Assert.Equal("テーブルTが作成できません。", e.Message);
    }

    [Fact]
    public void SchemaBuildsTheSelectVariantsPerKey()
    {
        TwoKeyTable table = new TwoKeyTable(TwoKeySchema());
        table.CreateSelectCommandString();
        // For a two-column key, "less than (@a, @b)" expands to a < @a OR (a = @a AND b < @b). Lt
        // and Le read in descending order so the nearest row comes first. Le differs only in the
        // last column, b <= @b.
        Assert.Equal("SELECT * FROM T WHERE (a < @a OR (a = @a AND b < @b)) ORDER BY a DESC, b DESC", table.LtCommandString[0]);
        Assert.Equal("SELECT * FROM T WHERE (a < @a OR (a = @a AND b <= @b)) ORDER BY a DESC, b DESC", table.LeCommandString[0]);
        Assert.Equal("SELECT * FROM T WHERE (a > @a OR (a = @a AND b > @b)) ORDER BY a, b", table.GtCommandString[0]);
        Assert.Equal("SELECT * FROM T WHERE (c > @c OR (c = @c AND a >= @a)) ORDER BY c, a", table.GeCommandString[1]);
        Assert.Equal("SELECT * FROM T ORDER BY a, b", table.AscAllCommandString[0]);
        Assert.Equal("SELECT * FROM T ORDER BY c DESC, a DESC", table.DescAllCommandString[1]);

        // 等しい列は固定され、残りのキー列だけを比べる。オプションは WHERE の直後、WHERE がなければ ORDER の前に入る
        table.CreateSelectCommandString("a");
        // Once a is fixed, only b is compared, so Gt shrinks to (b > @b) behind a = @a.
        Assert.Equal("SELECT * FROM T WHERE a = @a AND (b > @b) ORDER BY a, b", table.GtCommandString[0]);
        Assert.Equal("SELECT * FROM T WHERE a = @a ORDER BY a, b", table.AscAllCommandString[0]);
        table.CreateSelectCommandStringWithOption("c = 1");
        // The option is joined with a lowercase "and". The fixed column a from the previous call
        // is no longer expected, so this call rebuilds the strings without it.
        Assert.Equal("SELECT * FROM T WHERE c = 1 and (a > @a OR (a = @a AND b >= @b)) ORDER BY a, b", table.GeCommandString[0]);
        Assert.Equal("SELECT * FROM T where c = 1 ORDER BY a, b", table.AscAllCommandString[0]);
    }

    /// <summary>
    /// The test expects this client size to hold exactly ten full data rows (FullRowCount 10) below
    /// the header.
    /// </summary>
    static HyperGrid TenRowGrid(int rowCount)
    {
        HyperGrid grid = new HyperGrid { ClientSize = new Size(400, 20 + 10 * 20) };
        grid.Initialize(10, 20);
        grid.AddHeaderField("h", true, "H", 0, 0, 10, 1, null, null, DrawFrameStyle.None, "h", 0, 0, 10, 1, null, null, StringAlignment.Near, StringAlignment.Center);
        grid.AddDataField("d", true, "H", 0, 0, 10, 1, null, null, DrawFrameStyle.None, typeof(int), 0, 0, 10, 1, null, null, StringAlignment.Near, StringAlignment.Center);
        grid.RowCount = rowCount;
        grid.SetCurrentPosition(3, 0, 0);
        return grid;
    }

    [Fact]
    public void GridMovesTheCursorByLineAndPage()
    {
        HyperGrid grid = TenRowGrid(30);
        Assert.Equal(10, grid.FullRowCount);
        Assert.True(grid.MoveSelectedRowRecord(SetViewRecordMode.First));
        Assert.False(grid.MoveSelectedRowRecord(SetViewRecordMode.Previous));
        Assert.True(grid.MoveSelectedRowRecord(SetViewRecordMode.NEXTPAGE));
        Assert.Equal(10, grid.SelectedRowIndex);
        // Ten rows are visible, so a page down from row 0 selects row 10 and sets the top to 10 -
        // 10 + 1 = 1, making row 10 the last visible row.
        Assert.Equal(1, grid.DataPos.Y);
        Assert.True(grid.MoveSelectedRowRecord(SetViewRecordMode.Last));
        Assert.Equal(29, grid.SelectedRowIndex);
        // With 30 rows, the last page starts at 30 - 10 = 20 and shows rows 20 to 29.
        Assert.Equal(20, grid.DataPos.Y);
        Assert.False(grid.MoveSelectedRowRecord(SetViewRecordMode.Next));
        grid.SelectedRowIndex = 15;
        grid.MoveSelectedRowRecord(SetViewRecordMode.CenterRow);
        // A top of 11 puts row 15 at offset 4 among the ten visible rows.
        Assert.Equal(11, grid.DataPos.Y);
        // 範囲外の表示位置は行数に収まる
        grid.DataPos = new Point(0, 99);
        // 20 is the highest top that still fills the page: 30 rows minus 10 visible.
        Assert.Equal(20, grid.DataPos.Y);
    }

    // 整数のレコードを昇順に持つ表を、GetRowRecordSet の読み方(Lt・Le は降順)で読む
    static ScrollWnd RecordWindow(List<int> store)
    {
        // A 20-pixel header plus four 16-pixel rows gives four visible records, so the bottom row
        // has index 3.
        ScrollWnd wnd = new ScrollWnd { ClientSize = new Size(400, 20 + 4 * 16), HeaderHeight = 20, DataUnitHeight = 16 };
        wnd.GetRowRecordSet += (s, e) =>
        {
            // With no current record the key is 0, which lies below every value the test stores,
            // so Gt and Ge read from the first record.
            int key = e.Record == null ? 0 : (int)e.Record;
            IEnumerable<int> rows;
            switch (e.openMode)
            {
                case OpenSqlDataReaderMode.Lt: rows = store.Where(r => r < key).Reverse(); break;
                case OpenSqlDataReaderMode.Le: rows = store.Where(r => r <= key).Reverse(); break;
                case OpenSqlDataReaderMode.Gt: rows = store.Where(r => r > key); break;
                case OpenSqlDataReaderMode.Ge: rows = store.Where(r => r >= key); break;
                case OpenSqlDataReaderMode.DescAll: rows = Enumerable.Reverse(store); break;
                default: rows = store; break;
            }
            // At most RecordCount records are returned, in the direction chosen above.
            return rows.Take(e.RecordCount).Cast<object>().ToList();
        };
        wnd.CompareRowRecord += (s, e) => ((int)e.Record).CompareTo((int)e.Record2);
        return wnd;
    }

    [Fact]
    public void RecordWindowReadsAndScrollsThroughRecords()
    {
        List<int> store = Enumerable.Range(1, 10).Select(i => i * 10).ToList();
        ScrollWnd wnd = RecordWindow(store);
        // 35 is not stored, so SetViewStart is expected to choose the next record, 40, and put it
        // on the top row.
        wnd.SelectedRowRecord = 35;
        Assert.True(wnd.MoveSelectedRowRecord(SetViewRecordMode.SetViewStart));
        Assert.Equal(40, wnd.GetRowRecord(0));
        Assert.Equal(40, wnd.SelectedRowRecord);
        // 最下行の次へ進むと表示が一行ずれる
        for (int i = 0; i < 4; i++)
        {
            // Rows 40, 50, 60 and 70 are visible. The first three Next calls move the selection
            // down to index 3. The fourth reaches 80, past the bottom row, so the view scrolls by
            // one to 50–80 and the selection stays at index 3.
            Assert.True(wnd.MoveSelectedRowRecord(SetViewRecordMode.Next));
        }
        Assert.Equal(80, wnd.SelectedRowRecord);
        Assert.Equal(50, wnd.GetRowRecord(0));
        Assert.Equal(3, wnd.SelectedRowIndex);
        Assert.True(wnd.MoveSelectedRowRecord(SetViewRecordMode.Last));
        Assert.Equal(100, wnd.SelectedRowRecord);
        Assert.False(wnd.MoveSelectedRowRecord(SetViewRecordMode.Next));
        // 選択レコードが消えると次のレコードを選び、末尾でも一画面分を表示する
        store.Remove(80);
        // 80 was removed, so 90 is selected. The window shows the last four records, 60, 70, 90
        // and 100, instead of leaving empty rows below 100.
        wnd.SelectedRowRecord = 80;
        Assert.True(wnd.MoveSelectedRowRecord(SetViewRecordMode.SetViewKeepTop));
        Assert.Equal(60, wnd.GetRowRecord(0));
        Assert.Equal(90, wnd.SelectedRowRecord);
        Assert.True(wnd.MoveSelectedRowRecord(SetViewRecordMode.First));
        Assert.Equal(10, wnd.SelectedRowRecord);
        Assert.False(wnd.MoveSelectedRowRecord(SetViewRecordMode.Previous));
    }

    /// <summary>
    /// Backspace is sent as a preview key-down of Keys.Back, and every other character as a key
    /// press.
    /// </summary>
    class TypingBox : NumericTextBox
    {
        public void Type(string keys)
        {
            foreach (char c in keys)
            {
                if (c == '\b') OnPreviewKeyDown(new PreviewKeyDownEventArgs(Keys.Back));
                else OnKeyPress(new KeyPressEventArgs(c));
            }
        }
    }

    [Fact]
    public void NumericBoxTakesDigitsSignAndOnePoint()
    {
        TypingBox box = new TypingBox { Format = "#,##0.00", Value = 0m };
        box.Type("12a3.4.5");
        // The letter a and the second point are rejected, so "12a3.4.5" becomes "123.45".
        Assert.Equal("123.45", box.Text);
        Assert.Equal(123.45m, box.Value);
        box.Type("-7\b8.5");
        // The expected value keeps nothing of 123.45. The backspace removes the 7, so the result
        // is -8.5, and the text then shows it with Format's two decimals.
        Assert.Equal(-8.5m, box.Value);
        Assert.Equal("-8.50", box.Text);
        // 符号は数字の後には入らない
        box.Value = 0m;
        // Because the minus comes after digits it is ignored, leaving 1234, which Format renders
        // as "1,234.00".
        box.Type("1234-");
        Assert.Equal(1234m, box.Value);
        Assert.Equal("1,234.00", box.Text);
    }

    [Fact]
    public void GridNumericCellAfterANumericCellStartsTheNumberOver()
    {
        // 伝票明細の個体識別番号(10 桁)から Enter で数量(7 桁)へ。表の数値の箱は一つで、Mono のように
        // フォーカスを持ったまま次のセルへ移る(ここでは表が画面に無く、OnEnter は走らない)
        HyperGrid grid = new HyperGrid { ClientSize = new Size(400, 60) };
        // After Enter the single shared box holds the quantity cell. The typed 3 must replace the
        // ten digits of the previous cell rather than extend them, and no message box may appear.
        Font font = SystemFonts.DefaultFont;
        grid.Initialize(10, 20);
        grid.AddDataField("個体識別番号", true, "H", 0, 0, 11, 1, null, null, DrawFrameStyle.None, typeof(decimal), 0, 0, 10, 1, font, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 10, 0, "##########");
        grid.AddDataField("数量", true, "H", 0, 0, 10, 1, null, null, DrawFrameStyle.None, typeof(decimal), 0, 0, 9, 1, font, Brushes.Black, StringAlignment.Far, StringAlignment.Center, false, InputType.Decimal, 9, 0, "#,###,##0");
        grid.RowCount = 1;
        grid.SetCurrentPosition(3, 0, 0);
        NumericTextBox box = grid.Controls.OfType<NumericTextBox>().Single();
        // The box belongs to the grid rather than to a test subclass, so its protected OnKeyPress
        // is reached through reflection.
        MethodInfo keyPress = typeof(NumericTextBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
        Action<string> type = keys => keys.ToList().ForEach(c => keyPress.Invoke(box, new object[] { new KeyPressEventArgs(c) }));
        using (CustomerProgramsTests.Answerer answerer = new CustomerProgramsTests.Answerer())
        {
            grid.BeginEdit();
            type("1234567895");
            grid.SendFunctionKey(Keys.Return);
            type("3");
            Assert.Empty(answerer.Messages);
            Assert.Equal("3", box.Text);
        }
    }

    [Fact]
    public void GridDateCellWithoutAValueOpensOnTheNullDate()
    {
        // 決済明細の手形期日のような日付のセルで、行数を超えた(新しい)行は値が無く、空の日付で開く
        HyperGrid grid = new HyperGrid { ClientSize = new Size(400, 60) };
        grid.Initialize(10, 20);
        grid.AddDataField("手形期日", true, "H", 0, 0, 10, 1, null, null, DrawFrameStyle.None, typeof(string), 0, 0, 9, 1, SystemFonts.DefaultFont, Brushes.Black, StringAlignment.Near, StringAlignment.Center, false, InputType.Date, 0, 0, "yy/MM/dd");
        // This handler would supply 2024-01-31 for any cell it is asked about. The expected
        // NullDate shows that no value is taken for a row beyond RowCount.
        grid.CellValueNeeded += (s, e) => e.Value = new DateTime(2024, 1, 31);
        grid.RowCount = 1;
        grid.SetCurrentPosition(3, 1, 0);
        grid.BeginEdit();
        NullableDateTimePicker box = grid.Controls.OfType<NullableDateTimePicker>().Single();
        Assert.Equal(HyperGrid.NullDate, box.Value);
    }

    /// <summary>
    /// A Shift_JIS string is prefixed with a single length byte, so it cannot exceed 255 bytes.
    /// </summary>
    static byte[] Name(string s)
    {
        byte[] b = Encoding.GetEncoding("Shift_JIS").GetBytes(s);
        return new[] { (byte)b.Length }.Concat(b).ToArray();
    }

    static byte[] Zip(int zip)
    {
        // Keeps the first three bytes of the int in machine byte order, which is little-endian on
        // common hardware, so the codes used here fit in 24 bits.
        return BitConverter.GetBytes(zip).Take(3).ToArray();
    }

    [Fact]
    public void ZipDicFindsTheCodeOfAnAddress()
    {
        // 県一つ(北海道)、市一つ、町二つの辞書を、ZipDic が読む形式で書く
        byte[] town1 = Zip(600001).Concat(new byte[5]).Concat(Name("北一条西")).ToArray();
        // Each town record is a three-byte code, five zero bytes and a length-prefixed name.
        byte[] town2 = Zip(600042).Concat(new byte[5]).Concat(Name("大通西")).ToArray();
        byte[] city = BitConverter.GetBytes((ushort)1101).Concat(Zip(600000)).Concat(Zip(600000)).Concat(Zip(600042))
            .Concat(BitConverter.GetBytes((ushort)0xFFFF)).Concat(Zip(0)).Concat(BitConverter.GetBytes((ushort)(town1.Length + town2.Length)))
            .Concat(BitConverter.GetBytes((ushort)2)).Concat(new byte[5]).Concat(Name("札幌市中央区")).ToArray();
        byte[] ken = new byte[] { 1 }.Concat(Zip(600000)).Concat(Zip(600042)).Concat(new byte[3])
            .Concat(BitConverter.GetBytes((ushort)1)).Concat(new byte[1]).Concat(Name("北海道")).ToArray();
        int[] info = { 1, 1, ken.Length, 0, 0, 1, city.Length, 2, town1.Length + town2.Length, 0, 0, 0, 0, 0, 0, town1.Length + town2.Length };
        // The file layout is four bytes, the ZIPDIC01 signature, sixteen Int32 values, then the
        // prefecture, city and town records in that order.
        string file = Path.GetTempFileName();
        File.WriteAllBytes(file, new byte[4].Concat(Encoding.ASCII.GetBytes("ZIPDIC01")).Concat(info.SelectMany(BitConverter.GetBytes))
            .Concat(ken).Concat(city).Concat(town1).Concat(town2).ToArray());

        ZipDic dic = new ZipDic();
        dic.Open(file);
        // The trailing block number is ignored and the town 大通西 matches, giving 600042.
        Assert.Equal(600042, dic.GetZipCode("北海道札幌市中央区大通西 3"));
        // Without the prefecture, the city and town are still expected to be found.
        Assert.Equal(600001, dic.GetZipCode("札幌市中央区北一条西"));
        // 南一条 is not in the dictionary, so the expected result is the city's own code 600000 taken
        // from the city record.
        Assert.Equal(600000, dic.GetZipCode("北海道札幌市中央区南一条"));
        Assert.Equal("大通西", dic.GetTownRec(1101, 1).TownName);
        dic.Close();
        File.Delete(file);
        // Once the file is deleted, opening it is expected to raise ZipDicException.
        Assert.Throws<ZipDicException>(() => new ZipDic().Open(file));
    }
}
