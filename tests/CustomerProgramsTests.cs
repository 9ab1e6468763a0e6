/*
 * Runs the customer programs 0 501 to 0 530 from start to end against database tables and
 * hand-made files. Most tests call FineDatabase.Create with their own name and seed customers,
 * products, branches and slip lines through the master classes and Line. They write Shift_JIS
 * input files with HandFile or Fixed, then call a program's Import or Export method, or call a
 * form's non-public handlers through Call. Results come back through Slips, Stock, Get and Values,
 * or from the written files. An Answerer must be alive around each program call, because its timer
 * closes the modal dialogs the programs open. UserSetting and MyApplication.Conditions are static,
 * so some tests set them back after use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Fine;
using Xunit;

// 顧客別プログラム 0 501〜0 530（MainForm.ShowChildForm）を、利用者が手で作ったファイルと
// プログラムのクラスで通します。モーダルなダイアログには Answerer が利用者の代わりに答えます。
public class CustomerProgramsTests
{
    /// <summary>
    /// Every hand-made file is written and read back in Shift_JIS, so the byte positions given to
    /// Fixed and the record lengths asserted later are counted in that encoding, where each
    /// full-width character takes two bytes.
    /// </summary>
    static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");
    // 手で作るファイルの置き場（画像の無いフォルダ：ファイル選択が画像の縮小版を作りに行かない）
    static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "CustomerProgramsTests")).FullName;

    /// <summary>
    /// 開いたファイル選択は既定の名前のまま開き、メッセージは Reply（確認）か OK で閉じて文面を残し、
    /// 終わった進行状況ダイアログは閉じます。
    /// </summary>
    internal sealed class Answerer : IDisposable
    {
        /// <summary>
        /// Message box texts in the order the timer found them. Some tests use Assert.Equal on the
        /// whole list, so those tests expect exactly the boxes listed and no others.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Result given to every message box whose buttons are not OK alone, such as a yes/no
        /// confirmation. It stays Yes in every test shown, so such confirmations are accepted.
        /// </summary>
        public DialogResult Reply = DialogResult.Yes;
        /// <summary>
        /// A Windows Forms timer ticks only while a message loop runs on its thread. ShowDialog
        /// runs such a loop for a modal dialog, so the tick can answer the dialog that is blocking
        /// the program under test.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };

        public Answerer()
        {
            // Each tick looks at every open form, including the test's own form. A form that is
            // not modal and is not a message box or progress dialog is left alone.
            timer.Tick += delegate
            {
                // A copy is taken first because clicking a button or setting DialogResult closes
                // forms, which would change Application.OpenForms while it is being enumerated.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Buttons are searched for recursively because they can sit inside panels. The
                    // branches are tried in this order: message box, progress dialog with a 閉じる
                    // button, modal form with an AcceptButton, then the first button whose
                    // DialogResult is OK.
                    Button[] buttons = Controls(form).OfType<Button>().ToArray();
                    // A form counts as a message box only when its type has a non-public instance
                    // field named msgbox_text. This ties the check to the runtime's internal
                    // message box form.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        // The text is recorded before the box is answered, so a test can assert on
                        // it after the program returns.
                        Messages.Add((string)text.GetValue(form));
                        // msgbox_buttons is read the same way, without a null check, because it
                        // belongs to the same internal form as msgbox_text.
                        object kind = form.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        // Setting DialogResult on a modal form ends its ShowDialog. A box with
                        // only OK gets OK; any other set of buttons gets Reply.
                        form.DialogResult = (MessageBoxButtons)kind == MessageBoxButtons.OK ? DialogResult.OK : Reply;
                    }
                    else if (form is FenviVan.ProgressDialog)
                        buttons.Where(b => b.Text == "閉じる").ToList().ForEach(b => b.PerformClick());
                    else if (form.Modal && form.AcceptButton is Button accept)
                        accept.PerformClick();
                    else if (form.Modal)
                        buttons.FirstOrDefault(b => b.DialogResult == DialogResult.OK)?.PerformClick();
                }
            };
            // Mono はメッセージキューの無いスレッドで始めたタイマーを、どこかのフォームが活性化されるまで動かしません。
            // テストは毎回別のスレッドで走り、モードレスの進行状況ダイアログは活性化されないので、先にキューを作ります
            Application.DoEvents();
            // The timer starts only after DoEvents has created the queue, as the comment above
            // requires. From then on it runs until Dispose.
            timer.Start();
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each control before its own children, so
        /// nested buttons are found as well.
        /// </summary>
        static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in Controls(control))
                    yield return child;
            }
        }

        /// <summary>
        /// Stops the timer as well as disposing it. Any modal dialog shown after the using block
        /// ends would wait for a real user.
        /// </summary>
        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }

    /// <summary>
    /// Overwrites any earlier file of the same name. Each line ends with a line break, and the full
    /// path is returned for use in /F arguments or customer options.
    /// </summary>
    static string HandFile(string name, params string[] lines)
    {
        string path = Path.Combine(Folder, name);
        File.WriteAllLines(path, lines, Sjis);
        return path;
    }

    // 固定長の 1 行：空白の行に（バイト位置, 値）を Shift_JIS で置きます
    static string Fixed(int length, params object[] fields)
    {
        // The record starts as length spaces. Any byte that no field sets stays a blank, as
        // fixed-length formats expect.
        byte[] bytes = Enumerable.Repeat((byte)' ', length).ToArray();
        // fields alternate between a byte position (int) and a value (string). For example,
        // Fixed(64, 0, "H", 28, "240601") gives 64 bytes with H at byte 0, six digits at bytes 28
        // to 33, and spaces elsewhere.
        for (int i = 0; i < fields.Length; i += 2)
        {
            // Values are encoded before copying, so a name such as 目薬 takes four bytes and the
            // next field's position must allow for that.
            byte[] value = Sjis.GetBytes((string)fields[i + 1]);
            // Later fields overwrite earlier ones where they overlap. A value that runs past
            // length makes Array.Copy throw.
            Array.Copy(value, 0, bytes, (int)fields[i], value.Length);
        }
        // The string returned can be shorter in characters than length when it holds full-width
        // text. Once HandFile or File.WriteAllText writes it back in Shift_JIS, it is exactly
        // length bytes again.
        return Sjis.GetString(bytes);
    }

    /// <summary>
    /// Sets only tskkbn, code and name. tskkbn is 1, the same kind the tests later pass to
    /// GetRecord(…, 1, code).
    /// </summary>
    static void Customer(string tskcod, string name)
    {
        // Uses a new TorisakiMst for each insert, as the other helpers do with their master
        // classes.
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = tskcod, tsknam = name });
    }

    /// <summary>
    /// Sets zkokbn to 1 and a starting stock in zikosu4. Stock reads zikosu4 back, so tests can
    /// assert the starting value minus what an import took out.
    /// </summary>
    static void Product(string shncod, string name, decimal utanka, decimal zikosu)
    {
        new SyohinMst().InsertRecord(new SYOHINREC { shncod = shncod, shnnam = name, utanka1 = utanka, zkokbn = 1, zikosu4 = zikosu });
    }

    /// <summary>
    /// Reads the product again from the table. For example, A100 starts at 50 and the 0 512 import
    /// takes 2 + 1 + 5, which is why the test expects 50 - 8.
    /// </summary>
    static decimal Stock(string shncod)
    {
        SYOHINREC record = new SYOHINREC();
        // GetRecord fills the record that is passed in. It is not checked for success, so an
        // unknown code leaves the default zikosu4 of a new SYOHINREC.
        new SyohinMst().GetRecord(record, shncod);
        return record.zikosu4;
    }

    // フォームの非公開のハンドラ・フィールド（ボタンやメニューが呼ぶもの）
    static object Call(object target, string name, params object[] args)
    {
        // The method is found by name among non-public instance methods, and the arguments are
        // passed in order. Event handlers need (sender, EventArgs), which is why the tests pass
        // null and EventArgs.Empty. Exceptions thrown by the handler arrive wrapped in
        // TargetInvocationException.
        return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
    }

    static T Get<T>(object target, string name)
    {
        // Reads a non-public instance field and casts it to T. Get<object> is used to fetch a menu
        // item that is then passed on as the sender of a handler.
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    // 伝票の 1 行（HasseiDialog が保存する形：入力日・グループ・入力番号・行番号で 1 伝票）
    static HANBAIREC Line(byte tskkbn, byte trdkbn, string tskcod, DateTime hizuke, int inpnum, short linnum, int denpno, string shncod, decimal suryo, decimal tanka, Action<HANBAIREC> set = null)
    {
        // grpnum is always 1, and inphzk, hizuke and nouhzk all start as hizuke. kingak is suryo ×
        // tanka truncated to int, so 3 × 100 gives 300 and -1 × 100 gives -100.
        HANBAIREC record = new HANBAIREC { tskkbn = tskkbn, trdkbn = trdkbn, inphzk = hizuke, grpnum = 1, inpnum = inpnum, linnum = linnum, tskcod = tskcod,
            hizuke = hizuke, nouhzk = hizuke, denpno = denpno, shncod = shncod, shnnam = shncod + "の名前", suryo = suryo, tanka = tanka, kingak = (int)(suryo * tanka) };
        // set runs before the insert, so an override such as nouhzk, stncod or kingak = 75 on a
        // line with zero quantity is what gets stored.
        set?.Invoke(record);
        // The record is inserted as built. Line makes no check that the customer or product
        // exists; 0 519 relies on a line for X1, a product never registered.
        new HanbaiDat().InsertRecord(record);
        return record;
    }

    // 一覧のフォームを開き（Shown の条件ダイアログには OK）、集計した一覧を返します
    static System.Collections.IList Opened(Form form, string list = "syukeiRecList")
    {
        // Show raises the form's Shown handling, which opens the condition dialog; the Answerer
        // accepts it with its OK or accept button.
        form.Show();
        // Pumps messages for up to 250 rounds of 20 ms, about five seconds, until the list has
        // entries. DoEvents is what lets the Answerer's timer tick. A form whose list stays empty
        // waits the whole time.
        for (int i = 0; i < 250 && Get<System.Collections.IList>(form, list).Count == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        // The list is read again rather than kept from the loop, because the form may have
        // replaced the list object while it was building it.
        return Get<System.Collections.IList>(form, list);
    }

    static object[] Values(object record, params string[] names)
    {
        // Reads public fields by name and converts each to long, so integer and decimal fields
        // compare alike. This is why expected arrays are written as 3L, 1000L and so on.
        return names.Select(n => Convert.ChangeType(record.GetType().GetField(n).GetValue(record), typeof(long))).ToArray();
    }

    static List<HANBAIREC> Slips(string where)
    {
        // Collects lines in inpnum then linnum order, so asserts can index slips and lines in a
        // stable order.
        List<HANBAIREC> list = new List<HANBAIREC>();
        HanbaiDat hanbaiDat = new HanbaiDat();
        // where is pasted into the SQL text as it is; callers pass fixed conditions such as trdkbn
        // = 3 or tskcod = '9999'.
        hanbaiDat.OpenSqlDataReader("select * from hanbai where " + where + " order by inpnum, linnum");
        while (hanbaiDat.SqlDataReaderHasRows)
        {
            HANBAIREC record = new HANBAIREC();
            // The loop ends when ReadSqlDataReader reports no further record.
            if (!hanbaiDat.ReadSqlDataReader(record))
                break;
            list.Add(record);
        }
        // The reader is closed before returning, so a later call to Slips in the same test opens a
        // fresh one.
        hanbaiDat.CloseSqlDataReader();
        return list;
    }

    [Fact]
    public void Prg527ImportsPaymentRowsGroupedIntoSlipsAndRefusesABadDate()
    {
        // Each test names its own database, so data from one test does not change another test's
        // counts.
        FineDatabase.Create("Fine_jobs13_527");
        // The two 101 rows share one slip (inpnum 1, linnum 0 and 1). 102 has a date written
        // without slashes and becomes inpnum 2. The short last row adds nothing, so three lines
        // result.
        string file = HandFile("入金527.csv", "101,2024/03/15,T001,1,5000", "101,2024/03/15,T001,3,200", "102,20240316,T002,1,7000", "短い行,x");
        using (Answerer answerer = new Answerer())
            new Prg527(new[] { "/F" + file }).Import();
        List<HANBAIREC> slips = Slips("trdkbn = 3");
        // Rows with the same first column are grouped into one slip; the next key starts the next
        // inpnum.
        Assert.Equal(new[] { 1, 1, 2 }, slips.Select(r => r.inpnum));
        Assert.Equal(new short[] { 0, 1, 0 }, slips.Select(r => r.linnum));
        // kingak is the last column of each row: 5000, 200 and 7000.
        Assert.Equal(new[] { 5000, 200, 7000 }, slips.Select(r => (int)r.kingak));
        // The date written without slashes is read as the same date format as the slashed ones.
        Assert.Equal(new DateTime(2024, 3, 16), slips[2].hizuke);

        // Month 13 and day 45 cannot form a date.
        string bad = HandFile("入金527b.csv", "103,2024/13/45,T001,1,100");
        using (Answerer answerer = new Answerer())
        {
            new Prg527(new[] { "/F" + bad }).Import();
            // The refusal is reported in a message box, which the Answerer records.
            Assert.Contains("日付の形式が違います", answerer.Messages);
        }
        // Still three lines, so the bad file added no slip.
        Assert.Equal(3, Slips("trdkbn = 3").Count);
    }

    [Fact]
    public void Prg512And513ImportFixedLengthSalesFilesIntoSlipsAndTakeStock()
    {
        // Customer 9999 is registered here because 0 513 later reads its input file path from that
        // customer's options.
        FineDatabase.Create("Fine_jobs13_512");
        Customer("T001", "ミドリ薬局");
        Customer("9999", "イズミヤ");
        Product("A100", "目薬", 300, 50);
        // The branch maps msecod 1234 to stncod 7. The 0 512 lines carry 00001234 in their store
        // field, which is how all three slips get stncod 7.
        new SitenMst().InsertRecord(new SITENREC { tskkbn = 1, tskcod = "T001", stncod = 7, stnnam = "駅前店", msecod = 1234 });
        // 0 512：130 バイト（日付・得意先・伝票番号・店・商品・名前・入数・箱数・数量は 1/10・単位・単価・金額・原単価・摘要）
        Func<string, string, string, string> line512 = (denpno, suryo, kingak) => Fixed(130, 0, "20240315", 8, "T001", 16, denpno, 22, "00001234",
            34, "A100", 50, "目薬", 78, "0001", 82, "0000", 86, suryo, 94, "本", 96, "00000300", 104, kingak, 112, "00000200", 120, "POS");
        // The first two lines share denpno 000011 and become one slip; 000012 becomes the second
        // slip.
        UserSetting.ImportFile[0] = HandFile("売上512.txt", line512("000011", "00000025", "00000600"), line512("000011", "00000010", "00000300"), line512("000012", "00000050", "00001500"));
        using (Answerer answerer = new Answerer())
        {
            // The program is given the name POS and no further arguments; it reads its file from
            // UserSetting.ImportFile[0].
            new Prg512().Import("POS", new string[0]);
            // The confirmation names the date of the file's records and the name that was passed
            // in.
            Assert.Contains("2024/03/15のPOS売上データをインポートします", answerer.Messages);
        }
        List<HANBAIREC> slips = Slips("trdkbn = 2");
        Assert.Equal(new[] { 1, 1, 2 }, slips.Select(r => r.inpnum));
        // The tenths quantities 00000025, 00000010 and 00000050 are stored as 2, 1 and 5.
        Assert.Equal(new decimal[] { 2, 1, 5 }, slips.Select(r => r.suryo));
        Assert.Equal(new[] { 600, 300, 1500 }, slips.Select(r => (int)r.kingak));
        Assert.Equal(new short[] { 7, 7, 7 }, slips.Select(r => r.stncod));
        Assert.Equal("目薬", slips[0].shnnam);
        // Stock falls by the quantities stored: 2 + 1 + 5 = 8.
        Assert.Equal(50 - 8, Stock("A100"));

        // 長さの違う行は何も入れずに断る
        UserSetting.ImportFile[0] = HandFile("売上512b.txt", line512("000013", "00000010", "00000300").Substring(1));
        using (Answerer answerer = new Answerer())
        {
            // The line is 129 bytes after Substring(1), one byte short of the 130 bytes expected.
            new Prg512().Import("POS", new string[0]);
            Assert.Contains("レコード長が異なります", answerer.Messages);
        }
        // The count is unchanged, so the file is refused before anything is inserted.
        Assert.Equal(3, Slips("trdkbn = 2").Count);

        // 0 513 /T9999：795 バイト（伝票番号 222・店 241・発注日 261・納品日 517・商品 547+551・単価 602・名前 673・数量 771・金額 783）
        Func<string, string, string> line513 = (denpno, suryo) => Fixed(795, 222, denpno, 241, "00003", 261, "240310", 517, "20240316",
            547, "A100", 551, "    ", 602, "0000280", 673, "目薬", 771, suryo, 783, "0000000840");
        // The import looks up a code built from the two product fields. For A100 followed by
        // blanks that code is A100-, so that product is registered with stock 10.
        Product("A100-", "目薬", 300, 10);
        // The customer is read again so that only optstr changes when it is written back.
        TORISAKIREC izumiya = new TORISAKIREC();
        new TorisakiMst().GetRecord(izumiya, 1, "9999");
        // Both lines share one denpno. The second has quantity -000001, and although the file's
        // amount field is 840 on both, that line is stored as -840.
        izumiya.optstr = new TorisakiOption { importFile1 = HandFile("イズミヤ513.csv", line513("000000021", "0000003"), line513("000000021", "-000001")) }.ToString();
        // UpdateRecord saves the new options; 0 513 finds this file through /T9999.
        new TorisakiMst().UpdateRecord(izumiya);
        using (Answerer answerer = new Answerer())
            new Prg513().Import("イズミヤ", new[] { "0", "/T9999" });
        slips = Slips("tskcod = '9999'");
        // inpnum 3 follows the 1 and 2 used by the 0 512 slips above, and both lines belong to one
        // slip.
        Assert.Equal(new[] { 3, 3 }, slips.Select(r => r.inpnum));
        Assert.Equal(new[] { "A100-", "A100-" }, slips.Select(r => r.shncod));
        Assert.Equal(new[] { 840, -840 }, slips.Select(r => (int)r.kingak));
        // jchhzk comes from the six-digit date at byte 261; the delivery date at byte 517 is a
        // different field.
        Assert.Equal(new DateTime(2024, 3, 10), slips[0].jchhzk);
        // The net quantity is 3 - 1 = 2, taken from the starting stock of 10.
        Assert.Equal(10 - 2, Stock("A100-"));

        // 商品マスタに無い商品の行があるファイルは何も入れずに断る
        izumiya.optstr = new TorisakiOption { importFile1 = HandFile("イズミヤ513b.csv", line513("000000022", "0000001"), line513("000000023", "0000001").Replace("A100", "Z999")) }.ToString();
        new TorisakiMst().UpdateRecord(izumiya);
        using (Answerer answerer = new Answerer())
        {
            new Prg513().Import("イズミヤ", new[] { "0", "/T9999" });
            // The message shows the built code with its hyphen, the same form as A100- above.
            Assert.Contains("商品コードZ999-は登録されていません", answerer.Messages);
        }
        // Still the two earlier lines, so even the valid line in the refused file was not
        // inserted.
        Assert.Equal(2, Slips("tskcod = '9999'").Count);
    }

    [Fact]
    public void Prg523ImportsAPlantOrderFileConvertingStoreAndProductCodes()
    {
        // 0 523 takes its customer and file from its arguments rather than from UserSetting.
        FineDatabase.Create("Fine_jobs13_523");
        Customer("P01", "プラント");
        Product("A200", "洗剤", 150, 100);
        // Branch msecod 12 maps to stncod 3; the file's store column holds 12, and all slips
        // assert stncod 3.
        new SitenMst().InsertRecord(new SITENREC { tskkbn = 1, tskcod = "P01", stncod = 3, stnnam = "本店", msecod = 12 });
        // Maps the partner's product code X-01 to the product A200, which is how the file's code
        // column becomes shncod A200.
        new TokusyoMst().InsertRecord(new TOKUSYOREC { tskkbn = 1, tskcod = "P01", shncod = "A200", ashcod = "X-01" });
        // プラント受注：見出し行のあとに 124 列（伝票番号 10・店 27・分類 28・日付 37・名前 87・商品 92・受注数 101・入数 111・箱数 113・数量 118・単価 121・金額 122）
        Func<string, string, string> row = (denpno, suryo) =>
        {
            // Each row is 124 empty columns, with only the columns the import reads filled in.
            string[] cols = Enumerable.Repeat("", 124).ToArray();
            cols[10] = denpno; cols[27] = "12"; cols[28] = "4"; cols[37] = "2024/03/18"; cols[87] = "洗剤"; cols[92] = "X-01";
            // The amount column is quantity × 150, so 24 gives 3600.
            cols[101] = suryo; cols[111] = "12"; cols[113] = "2"; cols[118] = suryo; cols[121] = "150"; cols[122] = (int.Parse(suryo) * 150).ToString();
            return string.Join(",", cols);
        };
        // The heading row is skipped and the short last row adds nothing. The two 501 rows share a
        // slip; 502 is the next one.
        string file = HandFile("プラント523.csv", "見出し", row("501", "24"), row("501", "6"), row("502", "10"), "短い,行");
        using (Answerer answerer = new Answerer())
            new Prg523("プラント受注データのインポート", new[] { "/TP01", "/F" + file, "/SC3", "/STC" }).Import();
        List<HANBAIREC> slips = Slips("tskcod = 'P01'");
        Assert.Equal(new[] { 1, 1, 2 }, slips.Select(r => r.inpnum));
        Assert.Equal(new[] { "A200", "A200", "A200" }, slips.Select(r => r.shncod));
        Assert.Equal(new short[] { 3, 3, 3 }, slips.Select(r => r.stncod));
        // 24 × 150, 6 × 150 and 10 × 150.
        Assert.Equal(new[] { 3600, 900, 1500 }, slips.Select(r => (int)r.kingak));
        // 24 + 6 + 10 = 40 taken from the starting stock of 100.
        Assert.Equal(100 - 40, Stock("A200"));

        // 得意先の無い引数は断る
        using (Answerer answerer = new Answerer())
        {
            // Only /F is given; no /T customer code is passed.
            new Prg523("プラント受注データのインポート", new[] { "/F" + file }).Import();
            // Assert.Equal on the whole list: this must be the only box, so no import confirmation
            // comes first.
            Assert.Equal(new[] { "得意先コードが間違っています" }, answerer.Messages);
        }
    }

    [Fact]
    public void Prg528ReadsABankFileMatchesPayersAndPostsConfirmedPayments()
    {
        FineDatabase.Create("Fine_jobs13_528");
        // Set before the form is made, for the form to read as the logged-in account.
        MyApplication.LoginAccount = new ACCOUNTREC { role = 2 };
        // meigui matches the payer name in the bank row's description column.
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "C01", tsknam = "山田商店", meigui = "ﾔﾏﾀﾞ ﾀﾛｳ", simkbn = 31 });
        // 銀行の取引明細：見出し「照会口座」のあと 13 列（日付 2・入金額 5・種類 8・摘要 12）、振込だけを取り込む
        UserSetting.ExportFile[16] = HandFile("銀行528.csv", "照会口座,,,,,,,,,,,,",
            ",,2024年3月15日,,,\"10,000\",,,振込,,,,ﾔﾏﾀﾞ ﾀﾛｳ(ﾌﾘｺﾐ)", ",,2024年3月16日,,,500,,,利息,,,,ﾘｿｸ");
        // The form reads its bank file from UserSetting.ExportFile[16], set just above. The quoted
        // 10,000 is one CSV field because of its quotes.
        using (Prg528Form form = new Prg528Form(new[] { "テスト銀行", "5", "2", "9" }))
        using (Answerer answerer = new Answerer())
        {
            // Only the 振込 row is kept, as the comment above says, so the 利息 row adds nothing.
            Call(form, "ImportBankFile");
            // Matches all rows to customers, through meigui in this data.
            Call(form, "setAutoAllMenuItem_Click", null, EventArgs.Empty);
            var rows = Get<System.Collections.IList>(form, "syukeiRecList");
            // One row left, matched to C01.
            Assert.Equal(1, rows.Count);
            Assert.Equal("C01", (string)rows[0].GetType().GetField("tskcod").GetValue(rows[0]));
            // The status handler acts on the selected row, so row 0 is selected first.
            Get<FenviVan.ScrollWnd>(form, "scrollWnd").SelectedRowIndex = 0;
            // The menu item is passed as sender because the handler takes its choice from the
            // sender.
            Call(form, "setStatusMenuItem_Click", Get<object>(form, "setStatus1MenuItem"), EventArgs.Empty);
            // Posting writes the payment line checked below.
            Call(form, "kessaiButton_Click", null, EventArgs.Empty);
        }
        // Single fails if posting wrote more than one payment line.
        HANBAIREC payment = Slips("trdkbn = 3").Single();
        // Amount 10000 comes from the quoted field and the date from the row's written date.
        Assert.Equal(("C01", 10000, (byte)5, new DateTime(2024, 3, 15)), (payment.tskcod, (int)payment.kingak, payment.nkncod, payment.hizuke));
        TORISAKIREC customer = new TORISAKIREC();
        new TorisakiMst().GetRecord(customer, 1, "C01");
        // meigui is unchanged after matching and posting.
        Assert.Equal("ﾔﾏﾀﾞ ﾀﾛｳ", customer.meigui);
    }

    [Fact]
    public void Prg506510514517ExportTheSlipsOfThePeriodAsFileRows()
    {
        // Export tests read back whole files, so every output path is fixed under Folder.
        FineDatabase.Create("Fine_jobs13_506");
        string genky = Path.Combine(Folder, "ゲンキー506.txt"), sample = Path.Combine(Folder, "サンプル510.csv");
        // The 0 506 file goes to this customer's exportFile1 path.
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "2000", tsknam = "ゲンキー", jcucod = 4321, eosinf = "\t\t\t\tｹﾞﾝｷｰ\tゲンキー", optstr = new TorisakiOption { exportFile1 = genky }.ToString() });
        // Phone, zip and address are read by 0 514; jcucod 77 is read by 0 510.
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "3000", tsknam = "サンプル商事", jcucod = 77, optstr = new TorisakiOption { exportFile1 = sample }.ToString(), teleno = "06-1234-5678", zipcod = 5300001, adres1 = "大阪市北区" });
        Product("B1", "石鹸", 100, 0);
        DateTime day = new DateTime(2024, 3, 15);
        // A trdkbn 1 line for slip 800 dated day - 3 with nouhzk day + 1. Its nouhzk is the second
        // date asserted in the DT line below.
        Line(1, 1, "2000", day.AddDays(-3), 1, 0, 800, "B1", 3, 100, r => r.nouhzk = day.AddDays(1));
        // Slip 800 as trdkbn 2: 3 × 100 on linnum 0 and 2 × 100 on linnum 1, which gives 500.
        Line(1, 2, "2000", day, 1, 0, 800, "B1", 3, 100, r => r.dnpkbn = 10);
        Line(1, 2, "2000", day, 1, 1, 800, "B1", 2, 100);
        // Slip 801 with -1 × 100 gives -100.
        Line(1, 2, "2000", day, 2, 0, 801, "B1", -1, 100, r => r.dnpkbn = 20);
        Line(1, 2, "3000", day, 3, 0, 1234567, "B1", 4, 100);
        // A tskkbn 0 line: no 0 506 or 0 510 row comes from it, but 0 517 counts it as purchases
        // (10 × 60 = 600).
        Line(0, 2, "S01", day, 4, 0, 9, "B1", 10, 60);
        // The period is set in the conditions, not in the arguments.
        MyApplication.Conditions.bgnday[1, 2] = new DateTime(2024, 3, 1);
        MyApplication.Conditions.endday[1, 2] = new DateTime(2024, 3, 31);

        // 0 506：ゲンキー請求データ（HD 見出し・伝票ごとの DT・TR）
        using (Answerer answerer = new Answerer())
            new Prg506(new string[0]).Export();
        string[] lines = File.ReadAllLines(genky, Sjis);
        // One header, one DT per slip of customer 2000 (800 and 801), and a trailer; the 3000 slip
        // is not in this file.
        Assert.Equal(4, lines.Length);
        Assert.StartsWith("HDREMADV", lines[0]);
        // The header's total is 500 - 100 = 400.
        Assert.Contains("00002" + "400".PadLeft(13, '0'), lines[0]);
        // Slip 800's amount 500 appears unsigned in the DT line.
        Assert.StartsWith("DT000000000000800000000000500", lines[1]);
        // The line's date is followed by day + 1, which only the trdkbn 1 line's nouhzk holds; the
        // trdkbn 2 lines carry day.
        Assert.Contains("2024031520240316", lines[1]);
        // Slip 801's -100 is written as 100.
        Assert.StartsWith("DT000000000000801000000000100", lines[2]);
        Assert.Equal("TR", lines[3].TrimEnd());

        // 0 510 /T3000：伝票ごとに 1 行（受領コード・区分・伝票番号の頭 6 桁・金額）
        using (Answerer answerer = new Answerer())
            new Prg510(new[] { "/T3000" }).Export();
        // jcucod 77 padded to 000077, the first six digits of 1234567, and 4 × 100 padded to eight
        // digits.
        Assert.Equal(new[] { "000077,00,123456,00000400,0110" }, File.ReadAllLines(sample, Sjis));

        // 0 514：佐川の出荷データ（見出しと伝票ごとに 1 行、お届先は得意先）
        MyApplication.Conditions.hizuke[1, 2] = day;
        // Limits 0 514 to customer 3000; the range is reset after the export.
        MyApplication.Conditions.bgntsk[1] = MyApplication.Conditions.endtsk[1] = "3000";
        // 0 514 with argument 1 writes to UserSetting.ExportFile[4].
        UserSetting.ExportFile[4] = Path.Combine(Folder, "佐川514.csv");
        UserSetting.Separator = 2;
        using (Answerer answerer = new Answerer())
            new Prg514(new[] { "1" }).Export();
        // A heading line and one line for the single slip of customer 3000.
        lines = File.ReadAllLines(UserSetting.ExportFile[4], Sjis);
        Assert.Equal(2, lines.Length);
        // The phone number appears first without hyphens and then as stored; zipcod 5300001 is
        // written as 530-0001.
        Assert.StartsWith("0612345678,06-1234-5678,530-0001,大阪市北区,,サンプル商事,", lines[1]);
        // The static settings are set back so later exports in this test see their defaults.
        UserSetting.Separator = 0;
        MyApplication.Conditions.bgntsk[1] = MyApplication.Conditions.endtsk[1] = "";

        // 0 517：商品別の売上額・仕入額
        MyApplication.Conditions.bgnday2[1] = new DateTime(2024, 3, 1);
        // 0 517 reads bgnday2/endday2 rather than bgnday/endday.
        MyApplication.Conditions.endday2[1] = new DateTime(2024, 3, 31);
        UserSetting.ExportFile[5] = Path.Combine(Folder, "入出庫517.csv");
        using (Answerer answerer = new Answerer())
            new Prg517(new string[0]).Export();
        // B1's sales are 300 + 200 - 100 + 400 = 800 from the trdkbn 2 lines of tskkbn 1;
        // purchases are the tskkbn 0 line's 600. The trdkbn 1 line is not counted.
        Assert.Equal(new[] { "B1,石鹸,800,600" }, File.ReadAllLines(UserSetting.ExportFile[5], Sjis));

        // 0 514 3：代引の出荷データ（ヤマトの形）、伝票の金額はｺﾚｸﾄ代金引換額の列に入る
        Line(1, 2, "3000", day, 5, 0, 1234568, "B1", 2, 100, r => r.kbncod2 = 3);
        // 0 514 with argument 3 writes to UserSetting.ExportFile[5], so that path is changed
        // again.
        MyApplication.Conditions.bgntsk[1] = MyApplication.Conditions.endtsk[1] = "3000";
        UserSetting.ExportFile[5] = Path.Combine(Folder, "代引514.csv");
        UserSetting.Separator = 2;
        using (Answerer answerer = new Answerer())
            new Prg514(new[] { "3" }).Export();
        lines = File.ReadAllLines(UserSetting.ExportFile[5], Sjis);
        Assert.Equal("200", lines[1].Split(',')[Array.IndexOf(lines[0].Split(','), "ｺﾚｸﾄ代金引換額（税込)")]);
        // The settings are set back as before.
        UserSetting.Separator = 0;
        MyApplication.Conditions.bgntsk[1] = MyApplication.Conditions.endtsk[1] = "";
    }

    [Fact]
    public void Prg507522525ReportsSumTheSlipsByStoreDateAndSpec()
    {
        // 0 507, 0 522 and 0 525 all read the same lines but sum them differently.
        FineDatabase.Create("Fine_jobs13_507");
        Customer("1050", "プラント");
        Customer("1060", "別の店");
        Product("K1", "洗剤", 100, 0);
        // K2 has kikaku 100g and no price; 0 525 groups by that kikaku.
        new SyohinMst().InsertRecord(new SYOHINREC { shncod = "K2", shnnam = "石鹸", kikaku = "100g" });
        DateTime day = new DateTime(2024, 5, 10);
        // Store 3 sale: 10 × 100 = 1000.
        Line(1, 2, "1050", day, 1, 0, 1, "K1", 10, 100, r => r.stncod = 3);
        // dnpkbn 99 with -2 × 100 is counted by 0 507 as a return of 200.
        Line(1, 2, "1050", day, 2, 0, 2, "K1", -2, 100, r => { r.stncod = 3; r.dnpkbn = 99; });
        // dnpkbn 80 with -1 × 50 is counted by 0 507 as a discount of 50.
        Line(1, 2, "1050", day, 3, 0, 3, "K1", -1, 50, r => { r.stncod = 3; r.dnpkbn = 80; });
        // trdkbn 4 with kingak 75 and no product; 0 507 counts it as the store's consumption tax.
        Line(1, 4, "1050", day, 4, 0, 4, "", 0, 0, r => { r.stncod = 3; r.kingak = 75; });
        Line(1, 2, "1050", day.AddDays(1), 5, 0, 5, "K2", 4, 30, r => r.stncod = 8);
        // tnkmod 1 on the next day's 1060 sale; 0 522's total row shows its 100 as uuchize.
        Line(1, 2, "1060", day.AddDays(1), 6, 0, 6, "K1", 1, 100, r => r.tnkmod = 1);
        Line(0, 2, "S01", day, 7, 0, 7, "K1", 5, 60);
        // Dated day - 3, before every period start set below, so no report counts it.
        Line(1, 2, "1060", day.AddDays(-3), 8, 0, 8, "K1", 1, 100);
        Conditions c = MyApplication.Conditions;
        // The conditions are set for each program: index 9 and 2 of bgnday, and bgnday2[2].
        c.bgnday[1, 9] = c.bgnday[1, 2] = c.bgnday2[2] = day;
        // The periods cover day and day + 1.
        c.endday[1, 9] = c.endday[1, 2] = c.endday2[2] = day.AddDays(1);
        c.bgntsk[1] = c.endtsk[1] = "";

        using (Answerer answerer = new Answerer())
        {
            // 0 507 /T1050：店ごとの買上・返品・値引・税抜・消費税・税込と合計
            using (Form form = new Prg507Form(new[] { "/T1050" }))
            {
                // Rows per store in stncod order, then the total row with stncod 0.
                var rows = Opened(form).Cast<object>().ToList();
                string[] fields = { "stncod", "kngak1", "henpin", "nebiki", "zenuki", "szegak", "zekomi" };
                // Store 3: 1000 sold, 200 returned, 50 discounted, 1000 - 200 - 50 = 750 before
                // tax, 75 tax, 825 with tax.
                Assert.Equal(new object[] { 3L, 1000L, 200L, 50L, 750L, 75L, 825L }, Values(rows[0], fields));
                // Store 8: 4 × 30 = 120 with no returns, discounts or tax.
                Assert.Equal(new object[] { 8L, 120L, 0L, 0L, 120L, 0L, 120L }, Values(rows[1], fields));
                // The totals of the two stores: 1120, 200, 50, 870, 75 and 945.
                Assert.Equal(new object[] { 0L, 1120L, 200L, 50L, 870L, 75L, 945L }, Values(rows[2], fields));
            }
            // 0 522：日付ごとの仕入と売上
            using (Form form = new Prg522Form(new string[0]))
            {
                // One row per day, then a total row.
                var rows = Opened(form).Cast<object>().ToList();
                // 値引は値引商品コードの範囲の行だけ、他の負の行は返品
                Assert.Equal(new object[] { 300L, 1000L, 250L, 0L, 750L }, Values(rows[0], "skingak", "ukingak", "uhenpin", "unebiki", "ugoukei"));
                // day + 1: 4 × 30 + 1 × 100 = 220 sold and nothing bought.
                Assert.Equal(new object[] { 0L, 220L }, Values(rows[1], "skingak", "ukingak"));
                // 開始日より前の日は出さず、合計行には内税の額も入る
                Assert.Equal(3, rows.Count);
                // Total sales 1000 + 220 = 1220; 100 is the amount of the only line with tnkmod 1.
                Assert.Equal(new object[] { 1220L, 100L }, Values(rows[2], "ukingak", "uuchize"));
            }
            // 0 525：規格ごと得意先ごとの数量・金額と小計
            using (Form form = new Prg525Form(new string[0]))
            {
                // Each row is flattened into kikaku, customer, quantity and amount joined by
                // spaces; blank fields leave double spaces.
                var rows = Opened(form).Cast<object>().Select(r => string.Join(" ", new[] { "kikaku", "tskcod", "suryo", "kingak" }.Select(n => r.GetType().GetField(n).GetValue(r)))).ToList();
                // Blank kikaku for 1050: 10 - 2 - 1 = 7 and 1000 - 200 - 50 = 750; for 1060: 1 and
                // 100; subtotal 8 and 850. Then 100g for 1050: 4 and 120, with its subtotal.
                Assert.Equal(new[] { " 1050 7.000 750", " 1060 1.000 100", "  8.000 850", "100g 1050 4.000 120", "100g  4.000 120" }, rows.Take(5));
            }
        }
    }

    [Fact]
    public void Prg505And518ReadBillingAndCollectionFilesAgainstTheSlips()
    {
        // 0 505 and 0 518 compare files with the slips; 0 518 also posts payments.
        FineDatabase.Create("Fine_jobs13_505");
        MyApplication.LoginAccount = new ACCOUNTREC { role = 2 };
        Product("K1", "洗剤", 100, 0);
        DateTime day = new DateTime(2024, 6, 3);
        // Slip 101: 10 × 100 = 1000 at store 3.
        Line(1, 2, "1000", day, 1, 0, 101, "K1", 10, 100, r => r.stncod = 3);
        // Slip 102: 5 × 100 = 500 at store 3.
        Line(1, 2, "1000", day, 2, 0, 102, "K1", 5, 100, r => r.stncod = 3);
        // 0 505：64 バイトの請求ファイル（H 見出し：期間 28・34、B 明細：日付 7・店 19・区分 24・伝票番号 26・金額 48、T 終わり）
        string bill = Path.Combine(Folder, "請求505.dat");
        // The records are joined without line breaks, so the file is a run of 64-byte records.
        // Slip 101 bills 1000 and matches; 102 bills 450 against 500; 103 has kind 12 and exists
        // only in the file.
        File.WriteAllText(bill, Fixed(64, 0, "H", 28, "240601", 34, "240630", 47, "0000001250") + Fixed(64, 0, "B", 7, "240603", 19, "00003", 24, "10", 26, "0000000101", 48, "0000001000")
            + Fixed(64, 0, "B", 7, "240603", 19, "00003", 24, "10", 26, "0000000102", 48, "0000000450") + Fixed(64, 0, "B", 7, "240603", 19, "00003", 24, "12", 26, "0000000103", 48, "0000000200")
            + Fixed(64, 0, "T"), Sjis);
        // The customer's importFile1 points at the bill, which is how 0 505 finds it.
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "1000", tsknam = "ミドリ薬局", optstr = new TorisakiOption { importFile1 = bill }.ToString() });
        using (Answerer answerer = new Answerer())
        using (Form form = new Prg505Form(new[] { "0" }))
        {
            // 合う伝票は消え、差のある伝票と請求だけの伝票（区分 12 は負）と合計が残る
            var rows = Opened(form).Cast<object>().Select(r => Values(r, "denpno", "kingak1", "kingak2", "sagaku")).ToList();
            // 102: 500 against 450, difference 50. 103: 0 against -200, difference 0 - (-200) =
            // 200. Totals: 1500 against 1250, difference 250.
            Assert.Equal(new[] { new object[] { 102L, 500L, 450L, 50L }, new object[] { 103L, 0L, -200L, 200L }, new object[] { 0L, 1500L, 1250L, 250L } }, rows);
        }

        // 0 518：収納データ（種別・収納日・…・伝票の入力日 yyMMdd・グループと入力番号・金額・…・コンビニ名・コード・振込日）
        UserSetting.ExportFile[16] = HandFile("収納518.csv", "種別,収納日,,,伝票日,伝票キー,,金額,,コンビニ,コード,振込日,",
            "2,20240610,,,240603,00000100020,,500,,コンビニＡ,7,20240612,", "1,20240611,,,240603,00000100010,,1000,,コンビニＢ,8,0,");
        // 0 518 reads the file set in UserSetting.ExportFile[16] above.
        using (Answerer answerer = new Answerer())
        using (Prg518Form form = new Prg518Form(new string[0]))
        {
            // Only reads and matches; nothing is posted until kessaiButton_Click.
            Call(form, "ImportDataFile");
            // Rows follow the file's order, so 102's row comes before 101's.
            var rows = Get<System.Collections.IList>(form, "syukeiRecList").Cast<object>().Select(r => Values(r, "recdid", "denpno", "kingak")).ToList();
            // The keys resolve to slips 102 and 101 with their file amounts; the recdid 99 row
            // holds the total of 1500.
            Assert.Equal(new[] { new object[] { 0L, 102L, 500L }, new object[] { 0L, 101L, 1000L }, new object[] { 99L, 0L, 1500L } }, rows);
            // 入金にするのは種別 2・12・22 の行だけ、振込日の入金で
            Call(form, "kessaiButton_Click", null, EventArgs.Empty);
        }
        // Only the kind 2 row was posted, so exactly one payment line exists.
        HANBAIREC payment = Slips("trdkbn = 3").Single();
        // The payment takes the file's 500 and its transfer date, not the collection date.
        Assert.Equal(("1000", 500, new DateTime(2024, 6, 12), (byte)5), (payment.tskcod, payment.kingak, payment.hizuke, payment.nkncod));

        // 項目の足りない行があればファイル全体を断る
        UserSetting.ExportFile[16] = HandFile("収納518b.csv", "2,20240610,,,240603");
        // A new form for each file, so rows from the previous file do not carry over.
        using (Answerer answerer = new Answerer())
        using (Prg518Form form = new Prg518Form(new string[0]))
        {
            // The row stops after five columns.
            Call(form, "ImportDataFile");
            Assert.Contains("収納データファイルに誤りがあります", answerer.Messages);
            // Refused as a whole: no rows are kept.
            Assert.Empty(Get<System.Collections.IList>(form, "syukeiRecList"));
        }
        // 金額が数字でない行も同じく断り、進行状況ダイアログは閉じます
        UserSetting.ExportFile[16] = HandFile("収納518c.csv", "2,20240610,,,240603,00000100020,,五百,,コンビニＡ,7,20240612,");
        // The amount column holds 五百, which is not a number.
        using (Answerer answerer = new Answerer())
        using (Prg518Form form = new Prg518Form(new string[0]))
        {
            Call(form, "ImportDataFile");
            Assert.Contains("収納データファイルに誤りがあります", answerer.Messages);
            Assert.Empty(Get<System.Collections.IList>(form, "syukeiRecList"));
            // Even on refusal the progress dialog is not left open.
            Assert.Empty(Application.OpenForms.OfType<FenviVan.ProgressDialog>());
        }
    }

    [Fact]
    public void Prg529ReadsAnOrderFileWritesTheShippingFileAndPostsTheSales()
    {
        // 0 529 reads the order, writes a shipping file next to it and posts sales.
        FineDatabase.Create("Fine_jobs13_529");
        // ミドリヤ発注ファイル：見出し「バージョン番号」のあと 36 列（店納品日 7・店 8・伝票番号 10・商品 13・名前 14・区分 18・発注数 19・出荷数 20・単位 22・入数 23・単価 27）
        Func<string, string, string, string> row = (denpno, shncod, suryo) =>
        {
            // Each row has 36 columns, matching the heading's 35 commas.
            string[] cols = Enumerable.Repeat("", 36).ToArray();
            cols[7] = "20240701"; cols[8] = "12"; cols[10] = denpno; cols[13] = shncod; cols[14] = shncod + "の名前"; cols[18] = "1";
            cols[19] = suryo; cols[20] = suryo; cols[22] = "1"; cols[23] = "6"; cols[27] = "150";
            return string.Join(",", cols);
        };
        // Slip 7001 has M1 × 4 and M2 × 2; slip 7002 has M1 × 1. The price column is 150.
        string order = HandFile("ミドリヤ529.csv", "バージョン番号" + new string(',', 35), row("7001", "M1", "4"), row("7001", "M2", "2"), row("7002", "M1", "1"));
        // Names of orders already read are kept in this folder, so an earlier run's record is
        // deleted to let the file be read again.
        string folder = Path.Combine(UserSetting.UserSettingFolder, "quarinor");
        File.Delete(Path.Combine(folder, "ミドリヤ529.quarinor"));
        // The earlier run's shipping file is removed so the assert on its length sees only this
        // run.
        File.Delete(Path.Combine(Folder, "ミドリヤ529_send.csv"));
        // The same path serves as import and export option; the shipping file is written next to
        // the order as ミドリヤ529_send.csv.
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "1550", tsknam = "ミドリヤ", optstr = new TorisakiOption { importFile1 = order, exportFile1 = order }.ToString() });
        using (Answerer answerer = new Answerer())
        using (Prg529Form form = new Prg529Form(new string[0]))
        {
            // The form is shown before the handler is called.
            form.Show();
            Call(form, "loadNewDataMenuItem_Click", null, EventArgs.Empty);
            // One shipping row per order row.
            Assert.Equal(3, Get<System.Collections.IList>(form, "syukkaRecList").Count);
            // The order file is gone from its place once read.
            Assert.False(File.Exists(order));
            Call(form, "createSyukkaFileMenuItem_Click", null, EventArgs.Empty);
            form.Close();
        }
        // A heading line and the three rows.
        string[] sent = File.ReadAllLines(Path.Combine(Folder, "ミドリヤ529_send.csv"), Sjis);
        Assert.Equal(4, sent.Length);
        List<HANBAIREC> slips = Slips("tskcod = '1550'");
        // Amounts are 4 × 150, 2 × 150 and 1 × 150; each denpno has its own inpnum.
        Assert.Equal(new[] { (1, 7001, "M1", 600), (1, 7001, "M2", 300), (2, 7002, "M1", 150) }, slips.Select(r => (r.inpnum, r.denpno, r.shncod, r.kingak)));
        // stncod comes from the store column, 12.
        Assert.Equal((short)12, slips[0].stncod);

        // 同じ発注ファイルは二度読まない
        File.WriteAllLines(order, new[] { "バージョン番号" + new string(',', 35) }, Sjis);
        // The file holds only the heading, but its name matches one already read, so it is refused
        // before any row is looked at.
        using (Answerer answerer = new Answerer())
        using (Prg529Form form = new Prg529Form(new string[0]))
        {
            form.Show();
            Call(form, "loadNewDataMenuItem_Click", null, EventArgs.Empty);
            // The refusal is shown as a message.
            Assert.Contains("この発注ファイルは既に読み込まれています", answerer.Messages);
            form.Close();
        }
        // 登録の無い得意先では開かずに閉じる
        using (Answerer answerer = new Answerer())
        using (Prg529Form form = new Prg529Form(new[] { "/T9" }))
        {
            // /T9 names a customer with no record.
            form.Show();
            Assert.Equal(new[] { "得意先コード[9]は登録されていません" }, answerer.Messages);
            // The form closes itself, or at least is hidden, after the message.
            Assert.True(form.IsDisposed || !form.Visible);
        }
    }

    [Fact]
    public void Prg530ReadsAKohnanOrderFileWritesTheShippingAndLabelFilesAndPostsTheSales()
    {
        // 0 530 reads a fixed-length order, writes shipping and label files, and posts sales.
        FineDatabase.Create("Fine_jobs13_530");
        // コーナン発注ファイル：128 バイトの固定長（DH 見出し：店 2・部門 6・発注日 8・納品日 14・伝票番号 20・ルート 28・便 34・店名 46、
        // DD 明細：名前 2・規格 22・商品 50・入数 63・箱数 66・数量 69・単価 73・売価 82）
        Func<string, string, string, string> dd = (shncod, suryo, tanka) => "DD" + shncod.PadRight(20) + "500ML".PadRight(20) + "00000000" + shncod.PadRight(13)
            + "012002" + suryo + tanka + "  0000398" + new string(' ', 16) + new string('0', 23);
        // The header and detail records are joined with no line breaks.
        string order = Path.Combine(Folder, "コーナン530.txt");
        // The header carries the denpno 1234, stncod 123 and hizuke asserted further down.
        File.WriteAllText(order, "DH0123052612122612140000123400010101000000  00" + "KOHNAN NISHI".PadRight(52) + "01     " + new string('0', 23)
            + dd("4901", "0024", "0000250") + dd("4902", "0006", "0000300"), Sjis);
        // The record of names already read is kept under midaren; it is deleted so this run can
        // read the file.
        File.Delete(Path.Combine(UserSetting.UserSettingFolder, "midaren", "コーナン530.koh"));
        File.Delete(Path.Combine(Folder, "コーナン530_send.txt"));
        string label = Path.Combine(Folder, "コーナン530ラベル.csv");
        // importFile2 is the order, exportFile1 places the shipping file beside it, and
        // exportFile2 is the label file.
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "99998", tsknam = "コーナン", optstr = new TorisakiOption { importFile2 = order, exportFile1 = order, exportFile2 = label }.ToString() });
        using (Answerer answerer = new Answerer())
        using (Prg530Form form = new Prg530Form(new string[0]))
        {
            form.Show();
            Call(form, "loadNewDataMenuItem_Click", null, EventArgs.Empty);
            // One row per DD record.
            var rows = Get<System.Collections.IList>(form, "showRecList");
            Assert.Equal(2, rows.Count);
            // The order file is gone once read.
            Assert.False(File.Exists(order));
            // Shipping fewer than ordered makes a correction line in the shipping file.
            rows[1].GetType().GetField("suryo").SetValue(rows[1], 5);     // 6 の注文に 5 を出荷
            // Written now, while the row still holds 5.
            Call(form, "createSyukkaFileMenuItem_Click", null, EventArgs.Empty);
            Call(form, "ExportLabelDataMenuItem_Click", null, EventArgs.Empty);
            // 1 万以上の数量も保存して戻せる
            rows[1].GetType().GetField("suryo").SetValue(rows[1], 12000);
            // The field is set directly, like the row's value above.
            form.GetType().GetField("dataModified", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
            Call(form, "SaveData");
            // RestoreData returns true once the saved data has been read back.
            Assert.True((bool)Call(form, "RestoreData"));
            // The restored list has 12000 in the row that was changed, a count of more than four
            // digits.
            Assert.Equal(new[] { 0, 24, 12000 }, Get<System.Collections.IList>(form, "syukkaRecList").Cast<object>().Select(r => (int)r.GetType().GetField("suryo").GetValue(r)));
            form.Close();
        }
        // 出荷ファイルは数の違う行（訂正）とケースの行、ラベルは店とケースごとに 1 行（ケース番号にチェックデジット）
        Assert.Contains("000012344902", File.ReadAllText(Path.Combine(Folder, "コーナン530_send.txt"), Sjis));
        // One label line for the one store, with the case number and check digit as written.
        Assert.Equal(new[] { "001,DH,3,30101011212123000015,12,12,123,05,00010101,00001,4901" }, File.ReadAllLines(label, Sjis).Select(l => l.TrimEnd()));
        // Only lines with a quantity are compared.
        List<HANBAIREC> slips = Slips("tskcod = '99998' and suryo <> 0");
        // 24 × 250 = 6000 for 4901 and 5 × 300 = 1500 for 4902. The 5 shipped is posted, not the 6
        // ordered or the 12000 set after the files.
        Assert.Equal(new[] { ("4901", 24, 6000), ("4902", 5, 1500) }, slips.Select(r => (r.shncod, (int)r.suryo, r.kingak)));
        // The slip's denpno, stncod and hizuke come from the DH header.
        Assert.Equal((1234, (short)123, new DateTime(2026, 12, 14)), (slips[0].denpno, slips[0].stncod, slips[0].hizuke));

        // 同じ名前の発注ファイルは二度読まない
        File.WriteAllText(order, "", Sjis);
        // Refused by name, although the file is now empty.
        using (Answerer answerer = new Answerer())
        using (Prg530Form form = new Prg530Form(new string[0]))
        {
            form.Show();
            Call(form, "loadNewDataMenuItem_Click", null, EventArgs.Empty);
            // The same message as in 0 529.
            Assert.Contains("この発注ファイルは既に読み込まれています", answerer.Messages);
            form.Close();
        }
    }

    [Fact]
    public void Prg516ReportsPurchasesAffiliatedPurchasesStockAndSupplyPerCategory()
    {
        // One category, 101, holds the only product.
        FineDatabase.Create("Fine_jobs13_516");
        new KubunMst().InsertRecord(new KUBUNREC { kbnid = 5, kbncod = 101, kbnnam = "ガソリン" });
        // stanka 100 values the closing stock.
        new SyohinMst().InsertRecord(new SYOHINREC { shncod = "G1", shnnam = "レギュラー", kbncod2 = 101, zkokbn = 1, stanka = 100 });
        // kbncod1 1 makes S1 count as affiliated purchases (keitou).
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 0, tskcod = "S1", tsknam = "系統", kbncod1 = 1 });
        // S2 has no kbncod1, so its purchases are not counted in keitou.
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 0, tskcod = "S2", tsknam = "他社" });
        DateTime day = new DateTime(2024, 5, 10);
        // 50 × 100 = 5000 bought from S1.
        Line(0, 2, "S1", day, 1, 0, 1, "G1", 50, 100);
        // 10 × 110 = 1100 bought from S2.
        Line(0, 2, "S2", day, 2, 0, 2, "G1", 10, 110);
        // 20 × 150 = 3000 supplied to a customer.
        Line(1, 2, "C1", day, 3, 0, 3, "G1", 20, 150);
        // The period is the single day.
        MyApplication.Conditions.bgnday2[1] = MyApplication.Conditions.endday2[1] = day;
        using (Answerer answerer = new Answerer())
        using (Form form = new Prg516Form(new string[0]))
        {
            // 品目・石油類計・合計：期首 0、受入 6,100（内系統 5,000）、期末 40 個 × 仕入単価 100、供給 3,000
            var rows = Opened(form).Cast<object>().Select(r => string.Join(" ", Values(r, "kbncod", "kzaiko", "skngak", "keitou", "mzaiko", "ukngak")));
            // Purchases 5000 + 1100 = 6100, affiliated 5000, closing stock (50 + 10 - 20) × 100 =
            // 4000, supplied 3000. The category row, category total and grand total are alike.
            Assert.Equal(new[] { "101 0 6100 5000 4000 3000", "0 0 6100 5000 4000 3000", "0 0 6100 5000 4000 3000" }, rows);
        }
    }

    [Fact]
    public void Prg519520521526ListTheSalesByCustomerAndVehicleTypeWithTheirPayments()
    {
        // 0 519, 0 520, 0 521 and 0 526 read the same sales and payment.
        FineDatabase.Create("Fine_jobs13_519");
        Customer("C1", "山田商店");
        new KubunMst().InsertRecord(new KUBUNREC { kbnid = 5, kbncod = 101, kbnnam = "ガソリン" });
        new SyohinMst().InsertRecord(new SYOHINREC { shncod = "G1", shnnam = "レギュラー", kbncod2 = 101 });
        DateTime day = new DateTime(2024, 5, 10);
        // 20 × 150 = 3000 with gtanka 100, so its cost is 2000.
        Line(1, 2, "C1", day, 1, 0, 1, "G1", 20, 150, r => r.gtanka = 100);
        // X1 has no product record and so no category; 0 521 counts its 500 as sonota.
        Line(1, 2, "C1", day, 2, 0, 2, "X1", 1, 500);
        // Outside the period and before the year's start, so it is in no total.
        Line(1, 2, "C1", new DateTime(2023, 12, 1), 4, 0, 4, "G1", 1, 150);   // 期首（1 月 1 日）より前
        // 入金は売上伝票の入力日・グループ・入力番号を持つ（0 518 の振替が作る形）
        Line(1, 3, "C1", day.AddDays(5), 3, 0, 9, "", 0, 0, r => { r.kingak = 3000; r.nkncod = 5; r.jchhzk = day; r.hatkbn = 1; r.jchuno = 1; });
        // The period is day alone.
        Conditions c = MyApplication.Conditions;
        // Both ends of the period are day.
        c.bgnday[1, 2] = c.endday[1, 2] = day;
        c.bgntsk[1] = c.endtsk[1] = "";
        using (Answerer answerer = new Answerer())
        {
            // 0 519：伝票ごとの売上と結び付いた入金、入金の無い伝票は未入金のまま
            using (Form form = new Prg519Form(new string[0]))
            {
                // Each slip shows its amount, then the denpno and amount of the payment tied to
                // it.
                var rows = Opened(form).Cast<object>().Select(r => string.Join(" ", Values(r, "denpno", "kingak", "kesdno", "kesgak"))).ToList();
                // Slip 1 is paid by payment 9 for 3000; slip 2 has no payment, so 0 and 0.
                Assert.Equal(new[] { "1 3000 9 3000", "2 500 0 0" }, rows.Take(2));
            }
            // 0 520：得意先ごとの当日売上と粗利益（原価は伝票の原単価）
            using (Form form = new Prg520Form(new[] { "1" }))
                Assert.Equal(new object[] { 3500L, 1500L }, Values(Opened(form)[0], "duriage", "daraeki"));
            // 0 521：車種（商品区分２）ごとの台数と金額、区分の無い商品はその他
            using (Form form = new Prg521Form(new string[0]))
            {
                // The first row is customer C1.
                object row = Opened(form)[0];
                // Fields of this row are arrays indexed by category and by period.
                Func<string, Array> field = n => (Array)row.GetType().GetField(n).GetValue(row);
                // Category 101: 20 units for 3000; other: 500; total 3500.
                Assert.Equal(new object[] { 20m, 20m, 3000, 500, 3500 },
                    new[] { field("suryo").GetValue(0, 0), field("ssuryo").GetValue(0), field("skngak").GetValue(0), field("sonota").GetValue(0), field("tkngak").GetValue(0) });
                // 累計は設定の期首から、設定は書き換えない
                Assert.Equal(3500, field("tkngak").GetValue(1));
                // Read after the form has run, so the report did not write its own start into the
                // setting.
                Assert.Equal((short)101, MyApplication.SystemRec.kisgap);
            }
            // 0 526：得意先ごとの掛売上（通常税率・外税）
            using (Form form = new Prg526Form(new[] { "1" }))
            {
                // One row for C1.
                object row = Opened(form)[0];
                // kingak is indexed three ways; [0, 0, 0] holds the 3500.
                Assert.Equal(("C1", 3500L), ((string)row.GetType().GetField("tskcod").GetValue(row), ((long[,,])row.GetType().GetField("kingak").GetValue(row))[0, 0, 0]));
            }
        }
    }

    [Fact]
    public void Prg524ListsTomorrowsDeliveriesAndExportsTheAdvanceShippingData()
    {
        // 0 524 lists today's entries due for delivery the next day and writes the advance
        // shipping file.
        FineDatabase.Create("Fine_jobs13_524");
        // The file is written to the customer's exportFile2 path.
        string asn = Path.Combine(Folder, "事前出荷524.txt");
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "1550", tsknam = "サンプルドラッグ", optstr = new TorisakiOption { exportFile2 = asn }.ToString() });
        // 今日入力した、明日（日曜なら月曜）納品の売上
        DateTime nouhzk = DateTime.Today.AddDays(DateTime.Today.DayOfWeek == DayOfWeek.Saturday ? 2 : 1);
        // Slip 1236 at store 12: G1 12 × 150.
        Line(1, 2, "1550", DateTime.Today, 1, 0, 1236, "G1", 12, 150, r => { r.nouhzk = nouhzk; r.stncod = 12; });
        // The same slip on linnum 1: F1 3 × 1300.
        Line(1, 2, "1550", DateTime.Today, 1, 1, 1236, "F1", 3, 1300, r => { r.nouhzk = nouhzk; r.stncod = 12; });
        using (Answerer answerer = new Answerer())
        using (Prg524Form form = new Prg524Form(new string[0]))
        {
            // This form keeps its rows in hanbaiRecList, so that name is passed to Opened.
            var rows = Opened(form, "hanbaiRecList").Cast<HANBAIREC>().ToList();
            // The two lines, then a total row with no product and 12 + 3 = 15.
            Assert.Equal(new[] { ("G1", 12m), ("F1", 3m), ("", 15m) }, rows.Select(r => (r.shncod, r.suryo)));
            // Writes the file to exportFile2.
            Call(form, "exportAsnMenuItem_Click", null, EventArgs.Empty);
        }
        // 見出し A・店 B・ケース C・明細 D（商品・伝票番号・数量・単価）
        string[] lines = File.ReadAllLines(asn, Sjis);
        // Takes the first letter of each line, or the third when the trimmed line starts with 77,
        // giving A, B, C and then one D per line.
        Assert.Equal(new[] { 'A', 'B', 'C', 'D', 'D' }, lines.Select(l => l.TrimStart()[l.TrimStart().StartsWith("77") ? 2 : 0]));
        // The G1 detail repeats its code and carries denpno 1236 padded to ten digits.
        Assert.Contains("G1           G1           0000001236", lines[3]);
        // The G1 line's quantity 12 and price 150 appear together as 120000150.
        Assert.Contains("120000150", lines[3]);
        // 100 個以上のケースでも、どの行も 128 桁のまま
        Line(1, 2, "1550", DateTime.Today, 2, 0, 1237, "G2", 120, 150, r => { r.nouhzk = nouhzk; r.stncod = 13; });
        // Adds a second store with a case of 120.
        using (Answerer answerer = new Answerer())
        using (Prg524Form form = new Prg524Form(new string[0]))
        {
            Opened(form, "hanbaiRecList");
            Call(form, "exportAsnMenuItem_Click", null, EventArgs.Empty);
        }
        // Every line is still 128 characters after a case of more than 100 units.
        Assert.All(File.ReadAllLines(asn, Sjis), l => Assert.Equal(128, l.Length));
    }

    [Fact]
    public void Prg508509515ListBalancesChecksOrdersAgainstSalesAndPaysDividends()
    {
        // 0 508, 0 509 and 0 515 read the same orders and sales.
        FineDatabase.Create("Fine_jobs13_508");
        MyApplication.LoginAccount = new ACCOUNTREC { role = 2 };
        // The category name begins with the rate that 0 515 applies.
        new KubunMst().InsertRecord(new KUBUNREC { kbnid = 3, kbncod = 1, kbnnam = "2.5 特約店" });
        // Only 1000 has kbncod2 1, so only it receives a dividend.
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "1000", tsknam = "ミドリ薬局", kbncod2 = 1, simkbn = 31 });
        new TorisakiMst().InsertRecord(new TORISAKIREC { tskkbn = 1, tskcod = "1050", tsknam = "プラント", simkbn = 31 });
        // 締日 31 の請求期間（0 508・0 509 の条件欄が今日から出す前月）の 15 日
        DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 15).AddMonths(-1);
        // Order (trdkbn 1) slip 1 at store 11: 12 × 480 = 5760.
        Line(1, 1, "1000", day, 1, 0, 1, "P", 12, 480, r => r.stncod = 11);
        // Order slip 2 at store 12: 15 × 200 = 3000, which has no sale.
        Line(1, 1, "1000", day, 2, 0, 2, "P", 15, 200, r => r.stncod = 12);
        // Sale of slip 1: 12 × 450 = 5400.
        Line(1, 2, "1000", day, 3, 0, 1, "P", 12, 450, r => r.stncod = 11);
        // Sale for 1050: 12 × 480 = 5760.
        Line(1, 2, "1050", day, 4, 0, 3, "P", 12, 480);
        Conditions c = MyApplication.Conditions;
        // simkbn 31 matches both customers.
        c.simkbn[1] = 31; c.bgntsk[1] = c.endtsk[1] = "";
        // Index 8 of the period is the one 0 515 reads; it starts the day before the slips.
        c.bgnday[1, 8] = day.AddDays(-1); c.endday[1, 8] = day;
        using (Answerer answerer = new Answerer())
        {
            // 0 508 1：得意先ごとの売上（1000 は 5,400、1050 は 5,760）と合計
            using (Form form = new Prg508Form(new[] { "1" }))
                Assert.Equal(new[] { new object[] { 0L, 5400L }, new object[] { 0L, 5760L }, new object[] { 0L, 11160L } },
                    Opened(form).Cast<object>().Select(r => Values(r, "krikos", "syohin")).ToList());
            // 0 509 1：伝票ごとの受注（納品）と売上（請求）の差、合計
            using (Form form = new Prg509Form(new[] { "1" }))
            {
                // The form must be shown and its messages pumped before its text box is filled.
                form.Show();
                Application.DoEvents();
                // The customer code is typed into the form rather than passed as an argument.
                Get<TextBox>(form, "tskcodTextBox").Text = "1000";
                // Recalculates with the code from the text box.
                Call(form, "recalcButton_Click", null, EventArgs.Empty);
                // Slip 1: 5760 ordered against 5400 sold, difference 360. Slip 2: 3000 against
                // nothing. Totals: 8760, 5400 and 3360.
                Assert.Equal(new[] { new object[] { 1L, 5760L, 5400L, 360L }, new object[] { 2L, 3000L, 0L, 3000L }, new object[] { 0L, 8760L, 5400L, 3360L } },
                    Get<System.Collections.IList>(form, "syukeiRecList").Cast<object>().Select(r => Values(r, "denpno", "kingak1", "kingak2", "sagaku")).ToList());
            }
            // 0 515：得意先区分２の名の頭の率（2.5%）で配当、率の無い得意先は載らない
            using (Form form = new Prg515Form(new string[0]))
                Assert.Equal(new[] { new object[] { 5400L, 135L }, new object[] { 5400L, 135L } },
                    Opened(form).Cast<object>().Select(r => Values(r, "uriage", "haitou")).ToList());
            // 期間の初日の売上も入る
            c.bgnday[1, 8] = day;
            // The period now starts on the slips' own day, and the dividend of 5400 × 2.5% = 135
            // is unchanged.
            using (Form form = new Prg515Form(new string[0]))
                Assert.Equal(new[] { new object[] { 5400L, 135L }, new object[] { 5400L, 135L } },
                    Opened(form).Cast<object>().Select(r => Values(r, "uriage", "haitou")).ToList());
        }
    }
    [Fact]
    public void DeliveryDatePickedInTheCalendarLeavesTheBlankStateAndBlankingStays()
    {
        // 納品日（0 501〜0 504・0 509 が読む）：Mono のカレンダーは CloseUp なしに日付だけ入れる
        using (FenviVan.NullableDateTimePicker picker = new FenviVan.NullableDateTimePicker())
        {
            // NullDate stands for an empty picker.
            picker.Value = MyApplication.NullDate;
            // The empty state is reported back as NullDate.
            Assert.Equal(MyApplication.NullDate, picker.Value);
            ((DateTimePicker)picker).Value = picker.MinDate.AddYears(200);
            // Setting the base class's Value, as the calendar does, leaves the empty state; the
            // picker then reports that date.
            Assert.Equal(picker.MinDate.AddYears(200), picker.Value);
            // Clearing the picker again after a date has been picked.
            picker.Value = MyApplication.NullDate;
            // The empty state holds after the date was set.
            Assert.Equal(MyApplication.NullDate, picker.Value);
        }
    }
}
