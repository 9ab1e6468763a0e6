/*
 * Runs a modal shipment-quantity dialog for one customer, branch and product on a delivery date,
 * driven by lines typed into a single input box. The constructor shows names from the master
 * tables and, when all three keys are given, loads the order and shipped totals from the matching
 * Hanbai rows. inputTextBox_KeyDown reads each line as a command. "!T ", "!S " or a plain product
 * code changes a key, and each first calls PutJuchuData to save the current quantity under the old
 * keys. "!F", "!N " and "!C " commands change the quantity or box number, and ShowSuryo repaints
 * the totals. Closing also saves through PutJuchuData, which spreads the shipped total back over
 * the matching rows.
 */
using FenviVan;
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace Fine
{
    /// <summary>
    /// 出荷画面の出荷数量入力ダイアログ
    /// </summary>
    public class SyukkaDialog : System.Windows.Forms.Form
    {
        private System.DateTime nouhzk;
        private string tskcod;
        private short stncod;
        private string shncod;
        private byte dnpkbn;
        /// <summary>
        /// Tracks quantity steps since the last product read. A product read sets it to 0 and adds
        /// one unit. "!N " removes that unit only while it is still 0. For example, a read gives
        /// 0→1, then "!N 12" gives 0+12=12, and a later "!N 5" gives 17.
        /// </summary>
        private int sameCount;
        /// <summary>
        /// Quantity before the last change; "!F CANCEL" restores it, so only one step can be
        /// undone.
        /// </summary>
        private decimal prevSuryo;
        private decimal juchuSuryo;
        private decimal syukkaSuryo;
        /// <summary>
        /// Set by ShowErrorMessage; "!F OK" clears the message only while this is set.
        /// </summary>
        private bool onError;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button closeButton;
        /// <summary>
        /// Passed to every master lookup; the Hanbai queries also filter on tskkbn = 1.
        /// </summary>
        private byte tskkbn = 1;
        private ThreeDLabel torisakiLabel;
        private MultiByteTextBox tsknamTextBox;
        private ThreeDLabel sitenLabel;
        private MultiByteTextBox stnnamTextBox;
        private MultiByteTextBox shnnamTextBox;
        private NumericTextBox irisuTextBox;
        private MultiByteTextBox kikakuTextBox;
        private ThreeDLabel shnnamLabel;
        private ThreeDLabel kikakuLabel;
        private ThreeDLabel irisuLabel;
        private byte trdkbn = 1;
        private MultiByteTextBox shncodTextBox;
        private ThreeDLabel shncodLabel;
        private NumericTextBox minouTextBox;
        private ThreeDLabel minouLabel;
        private NumericTextBox nsuryoTextBox;
        private ThreeDLabel nsuryoLabel;
        private NumericTextBox jsuryoTextBox;
        private ThreeDLabel jsuryoLabel;
        private MultiByteTextBox inputTextBox;
        private MultiByteTextBox messageTextBox;
        private ThreeDLabel casenoLabel;
        private NumericTextBox casenoTextBox;
        private ThreeDLabel dnpkbnLabel;
        private NumericTextBox dnpkbnTextBox;
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private SyohinMst syohinMst = new SyohinMst();
        /// <summary>
        /// Its reader is opened and closed inside each GetJuchuData or PutJuchuData call, so only
        /// one query is open at a time.
        /// </summary>
        private HanbaiDat hanbaiDat = new HanbaiDat();
        // 得意先レコード
        private TORISAKIREC torisakiRec = new TORISAKIREC();

        /// <summary>
        /// Takes the starting delivery date, trdkbn and keys. An empty code or a branch of 0 leaves
        /// the quantities unloaded until keys are entered.
        /// </summary>
        public SyukkaDialog(System.DateTime nouhzk, byte trdkbn, string tskcod, short stncod, string shncod)
        {
            this.nouhzk = nouhzk;
            this.tskcod = tskcod;
            this.stncod = stncod;
            this.shncod = shncod;
            this.trdkbn = trdkbn;

            //
            // Windows フォーム デザイナのサポートに必要です。
            //
            InitializeComponent();

            shncodTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
            string format = "#,###,##0";
            // qpoint is the number of decimal places. For example, 2 takes ".000".Substring(0, 3)
            // = ".00", giving "#,###,##0.00".
            if (CompanySetting.qpoint > 0)
            {
                format += ".000".Substring(0, CompanySetting.qpoint + 1);
            }
            this.irisuTextBox.Format = MyApplication.IrisuFormat;
            this.jsuryoTextBox.Format = this.nsuryoTextBox.Format = this.minouTextBox.Format = format;

            // Loads torisakiRec here because PutJuchuData later uses its knghas to round amounts.
            torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod);
            tsknamTextBox.Text = torisakiMst.GetName(tskkbn, tskcod);
            stnnamTextBox.Text = sitenMst.GetName(tskkbn, tskcod, stncod);
            SYOHINREC syo = new SYOHINREC();
            syohinMst.GetRecord(syo, shncod);
            this.shncodTextBox.Text = syo.shncod;
            this.shnnamTextBox.Text = syo.shnnam;
            this.kikakuTextBox.Text = syo.kikaku;
            this.irisuTextBox.Value = syo.irisu;

            if (tskcod != string.Empty && stncod != 0 && shncod != string.Empty)
            {
                GetJuchuData();
                dnpkbnTextBox.Value = (decimal)dnpkbn;
                // Set to 1 so that a following "!N " adds to the loaded total without first taking
                // a unit off.
                sameCount = 1;
                ShowSuryo();
            }
        }

        /// <summary>
        /// 入力欄のキー入力処理
        /// </summary>
        private void inputTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Return or Tab runs a command; other keys just edit the box.
            if (e.KeyData != System.Windows.Forms.Keys.Return && e.KeyData != System.Windows.Forms.Keys.Tab)
            {
                return;
            }

            string inputstr = inputTextBox.Text.Trim();
            // Empties the box before handling the line, so every path, errors included, leaves it
            // ready for the next entry.
            inputTextBox.Text = "";
            if (inputstr == "!F OK")
            {
                if (onError)
                {
                    messageTextBox.Text = string.Empty;
                    onError = false;
                }
                return;
            }
            if (inputstr == "!F CLOSE")
            {
                closeButton_Click(null, System.EventArgs.Empty);
                return;
            }
            // Checks run top-down: "!T " is handled before the customer check and "!S " before the
            // branch check, so keys can be set in that order.
            if (inputstr.StartsWith("!T "))
            {
                PutJuchuData();
                // Stored before validation; on failure Clear(0) resets it to empty.
                tskcod = inputstr.Substring(3);
                if (!torisakiMst.GetRecord(torisakiRec, tskkbn, tskcod))
                {
                    ShowErrorMessage("この得意先は登録されていません。");
                    Clear(0);
                    return;
                }
                tsknamTextBox.Text = torisakiRec.tsknam;
                Clear(1);
                return;
            }
            if (tskcod == string.Empty)
            {
                ShowErrorMessage("得意先が設定されていません。");
                return;
            }
            if (inputstr.StartsWith("!S "))
            {
                PutJuchuData();
                SITENREC site = new SITENREC();
                // A failed parse leaves stncod at 0 through the out parameter, and Clear(1) also
                // sets it to 0.
                if (!Int16.TryParse(inputstr.Substring(3), out stncod) ||
                    !sitenMst.GetRecord(site, tskkbn, tskcod, stncod))
                {
                    ShowErrorMessage("この支店は登録されていません。");
                    Clear(1);
                    return;
                }
                stnnamTextBox.Text = site.stnnam;
                Clear(2);
                return;
            }
            if (stncod == 0)
            {
                ShowErrorMessage("支店が設定されていません。");
                return;
            }
            // Any line not starting with "!" is taken as a product code.
            if (!inputstr.StartsWith("!"))
            {
                PutJuchuData();
                shncod = inputstr;
                SYOHINREC info = new SYOHINREC();
                if (!syohinMst.GetRecord(info, shncod))
                {
                    ShowErrorMessage("この商品は登録されていません。");
                    Clear(2);
                    return;
                }
                shncodTextBox.Text = info.shncod;
                shnnamTextBox.Text = info.shnnam;
                kikakuTextBox.Text = info.kikaku;
                irisuTextBox.Value = info.irisu;

                // Resets syukkaSuryo to the stored total; the +1 below counts this read as one
                // unit, so a stored 5 becomes 6.
                if (!GetJuchuData())
                {
                    ShowErrorMessage("受注データがありません。");
                    Clear(2);
                    return;
                }
                dnpkbnTextBox.Value = (decimal)dnpkbn;
                prevSuryo = syukkaSuryo;
                syukkaSuryo += Decimal.One;
                sameCount = 0;
                ShowSuryo();
                return;
            }
            // Saves the old value first so "!F CANCEL" can bring it back.
            if (inputstr == "!F CLEAR")
            {
                prevSuryo = syukkaSuryo;
                syukkaSuryo = 0;
                sameCount++;
                ShowSuryo();
                return;
            }
            if (inputstr == "!F CANCEL")
            {
                syukkaSuryo = prevSuryo;
                sameCount++;
                ShowSuryo();
                return;
            }
            // There is no return here, so the line also reaches the "!N " test, which does not
            // match it. A number that fails to parse is ignored. The box value is written to
            // bnkcod in PutJuchuData.
            if (inputstr.StartsWith("!C "))
            {
                int casenum;
                if (int.TryParse(inputstr.Substring(3), out casenum))
                {
                    casenoTextBox.Value = casenum;
                }
            }
            if (inputstr.StartsWith("!N "))
            {
                if (shncod == string.Empty)
                {
                    ShowErrorMessage("商品が設定されていません。");
                    return;
                }
                // A count of 0 means the last step was the automatic +1 from a product read. It is
                // removed so the "!N " count replaces it.
                if (sameCount == 0)
                {
                    syukkaSuryo--;
                }
                prevSuryo = syukkaSuryo;
                int nisu;
                if (int.TryParse(inputstr.Substring(3), out nisu))
                {
                    syukkaSuryo += nisu;
                    sameCount++;
                    ShowSuryo();
                }
            }
        }


        /// <summary>
        /// キー入力時の処理２
        /// </summary>
        private void SyukkaDialog_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPreview is on, so the form sees every Enter first. Marking it handled stops the
            // Enter character from being processed further.
            if (e.KeyChar != (char)13)
            {
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// 入力欄がフォーカスを失った時の処理
        /// </summary>
        private void inputTextBox_Leave(object sender, System.EventArgs e)
        {
            // Moves focus back to the input box whenever it leaves, so typed lines always go to
            // the command parser.
            inputTextBox.Focus();
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            // Writes the quantity before setting DialogResult, which closes the modal dialog.
            PutJuchuData();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 消去
        /// </summary>
        private void Clear(int level)
        {
            // Level 0 clears the customer, branch and product, level 1 clears the branch and
            // product, and level 2 clears only the product. The quantity boxes are always blanked,
            // but the quantity fields keep their values.
            if (level == 0)
            {
                this.tskcod = string.Empty;
                this.tsknamTextBox.Text = string.Empty;
            }
            if (level <= 1)
            {
                this.stncod = 0;
                this.stnnamTextBox.Text = string.Empty;
            }
            if (level <= 2)
            {
                this.shncod = string.Empty;
                this.shncodTextBox.Text = string.Empty;
                this.shnnamTextBox.Text = string.Empty;
                this.kikakuTextBox.Text = string.Empty;
                this.irisuTextBox.Value = Decimal.Zero;
            }
            this.jsuryoTextBox.Text = "";
            this.nsuryoTextBox.Text = "";
            this.minouTextBox.Text = "";
        }

        /// <summary>
        /// 画面に数量を表示する
        /// </summary>
        void ShowSuryo()
        {
            // Shipped minus ordered. For example, 7 shipped against 10 ordered gives -3 and is
            // shown red; a positive value is shown light blue.
            decimal sa = syukkaSuryo - juchuSuryo;
            if (sa < 0)
            {
                minouTextBox.BackColor = Color.FromArgb(255, 0, 0);		// 異常(赤)
                minouTextBox.ForeColor = Color.FromArgb(0, 255, 255);
            }
            else if (sa > 0)
            {
                minouTextBox.BackColor = Color.FromArgb(0, 255, 255);	// 警告(水色)
                minouTextBox.ForeColor = Color.FromArgb(255, 0, 0);
            }
            else
            {                                       // 正常(白)
                minouTextBox.BackColor = Color.FromArgb(255, 255, 255);
                minouTextBox.ForeColor = Color.FromArgb(0, 0, 0);
            }
            jsuryoTextBox.Value = juchuSuryo;
            nsuryoTextBox.Value = syukkaSuryo;
            minouTextBox.Value = sa;
        }

        /// <summary>
        /// エラーメッセージを表示する
        /// </summary>
        void ShowErrorMessage(string message)
        {
            messageTextBox.Text = message;
            System.Media.SystemSounds.Exclamation.Play();
            onError = true;
        }

        /// <summary>
        /// SQL の文字列リテラル用に引用符を重ねる
        /// </summary>
        static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, for
            // example A'B becomes A''B.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 受注数量の取得
        /// </summary>
        bool GetJuchuData()
        {
            // Matches the rows for this delivery date, trdkbn and keys with meikbn below 2. The
            // date is written in the current culture's short date format.
            string sql = string.Format("select * from Hanbai where tskkbn = 1" +
                " and nouhzk = '{0}' and trdkbn = {1} and meikbn < 2 and tskcod = '{2}' and stncod = {3} and shncod = '{4}'",
                 nouhzk.ToShortDateString(), trdkbn, EscapeSql(tskcod), stncod, EscapeSql(shncod));
            this.hanbaiDat.OpenSqlDataReader(sql);
            // Totals are reset before summing; dnpkbn keeps the value from the last row read.
            // Returns true only when the order total is positive.
            this.dnpkbn = 0;
            this.juchuSuryo = 0;
            this.syukkaSuryo = 0;
            HANBAIREC rec = new HANBAIREC();
            while (this.hanbaiDat.ReadSqlDataReader(rec))
            {
                this.dnpkbn = rec.dnpkbn;
                this.juchuSuryo += rec.jsuryo;
                this.syukkaSuryo += rec.suryo;
            }
            this.hanbaiDat.CloseSqlDataReader();
            return juchuSuryo > 0;
        }

        /// <summary>
        /// 出荷数量を引当データに格納する
        /// </summary>
        bool PutJuchuData()
        {
            // Nothing is written until all three keys are set.
            if (tskcod == string.Empty || stncod == 0 || shncod == string.Empty)
            {
                return false;
            }
            string sql = string.Format("select * from Hanbai where tskkbn = 1" +
                " and nouhzk = '{0}' and trdkbn = {1} and meikbn < 2 and tskcod = '{2}' and stncod = {3} and shncod = '{4}'",
                nouhzk.ToShortDateString(), trdkbn, EscapeSql(tskcod), stncod, EscapeSql(shncod));
            this.hanbaiDat.OpenSqlDataReader(sql);

            HANBAIREC rec = new HANBAIREC();
            bool ret = this.hanbaiDat.ReadSqlDataReader(rec);

            // Each row except the last gets the smaller of the remaining amount and its jsuryo;
            // the last row takes whatever remains. For example, with rows of 4 and 6 and 12
            // shipped, the rows get 4 and 8; with 3 shipped, they get 3 and 0.
            decimal surplus = this.syukkaSuryo;
            byte bankcod = (byte)casenoTextBox.Value;
            while (ret)
            {
                // Clones the row because rec is reused by the read-ahead, which tells whether this
                // row is the last one.
                HANBAIREC put = (HANBAIREC)rec.Clone();
                decimal subt = surplus;
                ret = this.hanbaiDat.ReadSqlDataReader(rec);
                // 最後の行でなく残りが受注数量を超える時は、受注数量までを割り当てる
                if (ret && subt > put.jsuryo)
                {
                    subt = put.jsuryo;
                }
                // Updates only when the quantity or box number changed. The amount is recomputed
                // as quantity times tanka, rounded with the customer's knghas.
                if (put.suryo != subt || put.bnkcod != bankcod)
                {
                    put.suryo = subt;
                    put.kingak = MyApplication.Round(put.suryo * put.tanka, torisakiRec.knghas);
                    put.bnkcod = bankcod;       // コンテナ番号
                    this.hanbaiDat.UpdateRecord(put);
                }
                surplus -= subt;
            }
            this.hanbaiDat.CloseSqlDataReader();
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called from Dispose, not from
            // the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.closeButton = new System.Windows.Forms.Button();
            this.tsknamTextBox = new MultiByteTextBox();
            this.stnnamTextBox = new MultiByteTextBox();
            this.shnnamTextBox = new MultiByteTextBox();
            this.irisuTextBox = new NumericTextBox();
            this.kikakuTextBox = new MultiByteTextBox();
            this.shncodTextBox = new MultiByteTextBox();
            this.minouTextBox = new NumericTextBox();
            this.nsuryoTextBox = new NumericTextBox();
            this.jsuryoTextBox = new NumericTextBox();
            this.inputTextBox = new MultiByteTextBox();
            this.messageTextBox = new MultiByteTextBox();
            this.casenoTextBox = new NumericTextBox();
            this.casenoLabel = new ThreeDLabel();
            this.minouLabel = new ThreeDLabel();
            this.nsuryoLabel = new ThreeDLabel();
            this.jsuryoLabel = new ThreeDLabel();
            this.shncodLabel = new ThreeDLabel();
            this.irisuLabel = new ThreeDLabel();
            this.kikakuLabel = new ThreeDLabel();
            this.shnnamLabel = new ThreeDLabel();
            this.sitenLabel = new ThreeDLabel();
            this.torisakiLabel = new ThreeDLabel();
            this.dnpkbnLabel = new ThreeDLabel();
            this.dnpkbnTextBox = new NumericTextBox();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(424, 339);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 28);
            this.closeButton.TabIndex = 24;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // tsknamTextBox
            // 
            this.tsknamTextBox.BackColor = System.Drawing.Color.White;
            this.tsknamTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tsknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tsknamTextBox.Location = new System.Drawing.Point(136, 15);
            this.tsknamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tsknamTextBox.Name = "tsknamTextBox";
            this.tsknamTextBox.ReadOnly = true;
            this.tsknamTextBox.Size = new System.Drawing.Size(360, 28);
            this.tsknamTextBox.TabIndex = 1;
            this.tsknamTextBox.TabStop = false;
            // 
            // stnnamTextBox
            // 
            this.stnnamTextBox.BackColor = System.Drawing.Color.White;
            this.stnnamTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.stnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.stnnamTextBox.Location = new System.Drawing.Point(136, 47);
            this.stnnamTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.stnnamTextBox.Name = "stnnamTextBox";
            this.stnnamTextBox.ReadOnly = true;
            this.stnnamTextBox.Size = new System.Drawing.Size(235, 28);
            this.stnnamTextBox.TabIndex = 3;
            this.stnnamTextBox.TabStop = false;
            // 
            // shnnamTextBox
            // 
            this.shnnamTextBox.BackColor = System.Drawing.Color.White;
            this.shnnamTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.shnnamTextBox.Location = new System.Drawing.Point(136, 111);
            this.shnnamTextBox.Name = "shnnamTextBox";
            this.shnnamTextBox.ReadOnly = true;
            this.shnnamTextBox.Size = new System.Drawing.Size(360, 28);
            this.shnnamTextBox.TabIndex = 7;
            this.shnnamTextBox.TabStop = false;
            // 
            // irisuTextBox
            // 
            this.irisuTextBox.BackColor = System.Drawing.Color.White;
            this.irisuTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.irisuTextBox.Format = "#,###,###";
            this.irisuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.irisuTextBox.Location = new System.Drawing.Point(136, 175);
            this.irisuTextBox.Name = "irisuTextBox";
            this.irisuTextBox.ReadOnly = true;
            this.irisuTextBox.Sign = false;
            this.irisuTextBox.Size = new System.Drawing.Size(92, 28);
            this.irisuTextBox.TabIndex = 11;
            this.irisuTextBox.TabStop = false;
            this.irisuTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.irisuTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // kikakuTextBox
            // 
            this.kikakuTextBox.BackColor = System.Drawing.Color.White;
            this.kikakuTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kikakuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kikakuTextBox.Location = new System.Drawing.Point(136, 143);
            this.kikakuTextBox.Name = "kikakuTextBox";
            this.kikakuTextBox.ReadOnly = true;
            this.kikakuTextBox.Size = new System.Drawing.Size(181, 28);
            this.kikakuTextBox.TabIndex = 9;
            this.kikakuTextBox.TabStop = false;
            // 
            // shncodTextBox
            // 
            this.shncodTextBox.BackColor = System.Drawing.Color.White;
            this.shncodTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.shncodTextBox.Location = new System.Drawing.Point(136, 79);
            this.shncodTextBox.Name = "shncodTextBox";
            this.shncodTextBox.ReadOnly = true;
            this.shncodTextBox.Size = new System.Drawing.Size(181, 28);
            this.shncodTextBox.TabIndex = 5;
            this.shncodTextBox.TabStop = false;
            this.shncodTextBox.Text = "9999999999123456";
            // 
            // minouTextBox
            // 
            this.minouTextBox.BackColor = System.Drawing.Color.White;
            this.minouTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.minouTextBox.Format = "###,###";
            this.minouTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.minouTextBox.Location = new System.Drawing.Point(336, 236);
            this.minouTextBox.MaxLength = 8;
            this.minouTextBox.Name = "minouTextBox";
            this.minouTextBox.ReadOnly = true;
            this.minouTextBox.Sign = false;
            this.minouTextBox.Size = new System.Drawing.Size(160, 28);
            this.minouTextBox.TabIndex = 21;
            this.minouTextBox.TabStop = false;
            this.minouTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.minouTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nsuryoTextBox
            // 
            this.nsuryoTextBox.BackColor = System.Drawing.Color.White;
            this.nsuryoTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nsuryoTextBox.Format = "###,###";
            this.nsuryoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.nsuryoTextBox.Location = new System.Drawing.Point(176, 236);
            this.nsuryoTextBox.MaxLength = 8;
            this.nsuryoTextBox.Name = "nsuryoTextBox";
            this.nsuryoTextBox.ReadOnly = true;
            this.nsuryoTextBox.Sign = false;
            this.nsuryoTextBox.Size = new System.Drawing.Size(160, 28);
            this.nsuryoTextBox.TabIndex = 20;
            this.nsuryoTextBox.TabStop = false;
            this.nsuryoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nsuryoTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // jsuryoTextBox
            // 
            this.jsuryoTextBox.BackColor = System.Drawing.Color.White;
            this.jsuryoTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jsuryoTextBox.Format = "###,###";
            this.jsuryoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.jsuryoTextBox.Location = new System.Drawing.Point(16, 236);
            this.jsuryoTextBox.MaxLength = 8;
            this.jsuryoTextBox.Name = "jsuryoTextBox";
            this.jsuryoTextBox.ReadOnly = true;
            this.jsuryoTextBox.Sign = false;
            this.jsuryoTextBox.Size = new System.Drawing.Size(160, 28);
            this.jsuryoTextBox.TabIndex = 19;
            this.jsuryoTextBox.TabStop = false;
            this.jsuryoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.jsuryoTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // inputTextBox
            // 
            this.inputTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.inputTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.inputTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.inputTextBox.Location = new System.Drawing.Point(16, 268);
            this.inputTextBox.Name = "inputTextBox";
            this.inputTextBox.Size = new System.Drawing.Size(480, 28);
            this.inputTextBox.TabIndex = 22;
            this.inputTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.inputTextBox_KeyDown);
            this.inputTextBox.Leave += new System.EventHandler(this.inputTextBox_Leave);
            // 
            // messageTextBox
            // 
            this.messageTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.messageTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.messageTextBox.Location = new System.Drawing.Point(16, 300);
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.ReadOnly = true;
            this.messageTextBox.Size = new System.Drawing.Size(480, 28);
            this.messageTextBox.TabIndex = 23;
            this.messageTextBox.TabStop = false;
            // 
            // casenoTextBox
            // 
            this.casenoTextBox.BackColor = System.Drawing.Color.White;
            this.casenoTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.casenoTextBox.Format = "##";
            this.casenoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.casenoTextBox.Location = new System.Drawing.Point(460, 176);
            this.casenoTextBox.Name = "casenoTextBox";
            this.casenoTextBox.ReadOnly = true;
            this.casenoTextBox.Sign = false;
            this.casenoTextBox.Size = new System.Drawing.Size(36, 28);
            this.casenoTextBox.TabIndex = 15;
            this.casenoTextBox.TabStop = false;
            this.casenoTextBox.Text = "1";
            this.casenoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.casenoTextBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // casenoLabel
            // 
            this.casenoLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.casenoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.casenoLabel.EvenAlignment = true;
            this.casenoLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.casenoLabel.FrameStyle = FenviVan.DrawFrameStyle.normal;
            this.casenoLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.casenoLabel.Location = new System.Drawing.Point(402, 177);
            this.casenoLabel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.casenoLabel.Name = "casenoLabel";
            this.casenoLabel.Size = new System.Drawing.Size(58, 28);
            this.casenoLabel.TabIndex = 14;
            this.casenoLabel.TabStop = false;
            this.casenoLabel.Text = "箱№";
            // 
            // minouLabel
            // 
            this.minouLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.minouLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.minouLabel.EvenAlignment = true;
            this.minouLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.minouLabel.FrameStyle = FenviVan.DrawFrameStyle.normal;
            this.minouLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.minouLabel.Location = new System.Drawing.Point(336, 208);
            this.minouLabel.Margin = new System.Windows.Forms.Padding(6, 1, 6, 0);
            this.minouLabel.Name = "minouLabel";
            this.minouLabel.Size = new System.Drawing.Size(160, 28);
            this.minouLabel.TabIndex = 18;
            this.minouLabel.TabStop = false;
            this.minouLabel.Text = "差引数量";
            // 
            // nsuryoLabel
            // 
            this.nsuryoLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.nsuryoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.nsuryoLabel.EvenAlignment = true;
            this.nsuryoLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nsuryoLabel.FrameStyle = FenviVan.DrawFrameStyle.normal;
            this.nsuryoLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nsuryoLabel.Location = new System.Drawing.Point(176, 208);
            this.nsuryoLabel.Margin = new System.Windows.Forms.Padding(6, 1, 6, 0);
            this.nsuryoLabel.Name = "nsuryoLabel";
            this.nsuryoLabel.Size = new System.Drawing.Size(160, 28);
            this.nsuryoLabel.TabIndex = 17;
            this.nsuryoLabel.TabStop = false;
            this.nsuryoLabel.Text = "出荷数量";
            // 
            // jsuryoLabel
            // 
            this.jsuryoLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.jsuryoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.jsuryoLabel.EvenAlignment = true;
            this.jsuryoLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jsuryoLabel.FrameStyle = FenviVan.DrawFrameStyle.normal;
            this.jsuryoLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.jsuryoLabel.Location = new System.Drawing.Point(16, 208);
            this.jsuryoLabel.Margin = new System.Windows.Forms.Padding(6, 1, 6, 0);
            this.jsuryoLabel.Name = "jsuryoLabel";
            this.jsuryoLabel.Size = new System.Drawing.Size(160, 28);
            this.jsuryoLabel.TabIndex = 16;
            this.jsuryoLabel.TabStop = false;
            this.jsuryoLabel.Text = "受注数量";
            // 
            // shncodLabel
            // 
            this.shncodLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.shncodLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.shncodLabel.EvenAlignment = true;
            this.shncodLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shncodLabel.FrameStyle = FenviVan.DrawFrameStyle.normal;
            this.shncodLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.shncodLabel.Location = new System.Drawing.Point(16, 80);
            this.shncodLabel.Margin = new System.Windows.Forms.Padding(7, 1, 7, 0);
            this.shncodLabel.Name = "shncodLabel";
            this.shncodLabel.Size = new System.Drawing.Size(120, 28);
            this.shncodLabel.TabIndex = 4;
            this.shncodLabel.TabStop = false;
            this.shncodLabel.Text = "商品コード";
            // 
            // irisuLabel
            // 
            this.irisuLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.irisuLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.irisuLabel.EvenAlignment = true;
            this.irisuLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.irisuLabel.FrameStyle = FenviVan.DrawFrameStyle.normal;
            this.irisuLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.irisuLabel.Location = new System.Drawing.Point(16, 176);
            this.irisuLabel.Margin = new System.Windows.Forms.Padding(7, 1, 7, 0);
            this.irisuLabel.Name = "irisuLabel";
            this.irisuLabel.Size = new System.Drawing.Size(120, 28);
            this.irisuLabel.TabIndex = 10;
            this.irisuLabel.TabStop = false;
            this.irisuLabel.Text = "入り数";
            // 
            // kikakuLabel
            // 
            this.kikakuLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.kikakuLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.kikakuLabel.EvenAlignment = true;
            this.kikakuLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kikakuLabel.FrameStyle = FenviVan.DrawFrameStyle.normal;
            this.kikakuLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.kikakuLabel.Location = new System.Drawing.Point(16, 144);
            this.kikakuLabel.Margin = new System.Windows.Forms.Padding(7, 1, 7, 0);
            this.kikakuLabel.Name = "kikakuLabel";
            this.kikakuLabel.Size = new System.Drawing.Size(120, 28);
            this.kikakuLabel.TabIndex = 8;
            this.kikakuLabel.TabStop = false;
            this.kikakuLabel.Text = "規格";
            // 
            // shnnamLabel
            // 
            this.shnnamLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.shnnamLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.shnnamLabel.EvenAlignment = true;
            this.shnnamLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.shnnamLabel.FrameStyle = FenviVan.DrawFrameStyle.normal;
            this.shnnamLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.shnnamLabel.Location = new System.Drawing.Point(16, 112);
            this.shnnamLabel.Margin = new System.Windows.Forms.Padding(7, 1, 7, 0);
            this.shnnamLabel.Name = "shnnamLabel";
            this.shnnamLabel.Size = new System.Drawing.Size(120, 28);
            this.shnnamLabel.TabIndex = 6;
            this.shnnamLabel.TabStop = false;
            this.shnnamLabel.Text = "商品名";
            // 
            // sitenLabel
            // 
            this.sitenLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.sitenLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.sitenLabel.EvenAlignment = true;
            this.sitenLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sitenLabel.FrameStyle = FenviVan.DrawFrameStyle.normal;
            this.sitenLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.sitenLabel.Location = new System.Drawing.Point(16, 48);
            this.sitenLabel.Margin = new System.Windows.Forms.Padding(7, 1, 7, 0);
            this.sitenLabel.Name = "sitenLabel";
            this.sitenLabel.Size = new System.Drawing.Size(120, 28);
            this.sitenLabel.TabIndex = 2;
            this.sitenLabel.TabStop = false;
            this.sitenLabel.Text = "支店";
            // 
            // torisakiLabel
            // 
            this.torisakiLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.torisakiLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.torisakiLabel.EvenAlignment = true;
            this.torisakiLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.torisakiLabel.FrameStyle = FenviVan.DrawFrameStyle.normal;
            this.torisakiLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.torisakiLabel.Location = new System.Drawing.Point(16, 16);
            this.torisakiLabel.Margin = new System.Windows.Forms.Padding(7, 1, 7, 0);
            this.torisakiLabel.Name = "torisakiLabel";
            this.torisakiLabel.Size = new System.Drawing.Size(120, 28);
            this.torisakiLabel.TabIndex = 0;
            this.torisakiLabel.TabStop = false;
            this.torisakiLabel.Text = "取引先";
            // 
            // dnpkbnLabel
            // 
            this.dnpkbnLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.dnpkbnLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(202)))), ((int)(((byte)(240)))));
            this.dnpkbnLabel.EvenAlignment = true;
            this.dnpkbnLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dnpkbnLabel.FrameStyle = FenviVan.DrawFrameStyle.normal;
            this.dnpkbnLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.dnpkbnLabel.Location = new System.Drawing.Point(260, 176);
            this.dnpkbnLabel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.dnpkbnLabel.Name = "dnpkbnLabel";
            this.dnpkbnLabel.Size = new System.Drawing.Size(98, 28);
            this.dnpkbnLabel.TabIndex = 12;
            this.dnpkbnLabel.TabStop = false;
            this.dnpkbnLabel.Text = "伝票区分";
            // 
            // dnpkbnTextBox
            // 
            this.dnpkbnTextBox.BackColor = System.Drawing.Color.White;
            this.dnpkbnTextBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dnpkbnTextBox.Format = "##";
            this.dnpkbnTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dnpkbnTextBox.Location = new System.Drawing.Point(358, 175);
            this.dnpkbnTextBox.Name = "dnpkbnTextBox";
            this.dnpkbnTextBox.ReadOnly = true;
            this.dnpkbnTextBox.Sign = false;
            this.dnpkbnTextBox.Size = new System.Drawing.Size(36, 28);
            this.dnpkbnTextBox.TabIndex = 13;
            this.dnpkbnTextBox.TabStop = false;
            this.dnpkbnTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dnpkbnTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // SyukkaDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(510, 376);
            this.Controls.Add(this.dnpkbnLabel);
            this.Controls.Add(this.dnpkbnTextBox);
            this.Controls.Add(this.casenoLabel);
            this.Controls.Add(this.casenoTextBox);
            this.Controls.Add(this.messageTextBox);
            this.Controls.Add(this.inputTextBox);
            this.Controls.Add(this.minouTextBox);
            this.Controls.Add(this.minouLabel);
            this.Controls.Add(this.nsuryoTextBox);
            this.Controls.Add(this.nsuryoLabel);
            this.Controls.Add(this.jsuryoTextBox);
            this.Controls.Add(this.jsuryoLabel);
            this.Controls.Add(this.shncodLabel);
            this.Controls.Add(this.shncodTextBox);
            this.Controls.Add(this.irisuLabel);
            this.Controls.Add(this.kikakuLabel);
            this.Controls.Add(this.shnnamLabel);
            this.Controls.Add(this.shnnamTextBox);
            this.Controls.Add(this.irisuTextBox);
            this.Controls.Add(this.kikakuTextBox);
            this.Controls.Add(this.sitenLabel);
            this.Controls.Add(this.stnnamTextBox);
            this.Controls.Add(this.torisakiLabel);
            this.Controls.Add(this.tsknamTextBox);
            this.Controls.Add(this.closeButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SyukkaDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "出荷数量入力";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SyukkaDialog_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
