/*
 * Edits one trading partner's per-product records (price, tax-inclusive flags, partner's own
 * product code, two optional fields) for the partner fixed by tskkbn and tskcod, one record at a
 * time. The calling TokusyoList owns the current selection and performs navigation, deletion and
 * storage, while SetDialogData copies its selected record (or a blank one) into the controls
 * according to editMode. UpdateRecord reads the controls back, validates them, optionally asks the
 * user, and hands the result to the list. Navigation, new and close first run UpdateRecord(true),
 * so pending edits are saved or discarded before the view changes, and Cancel keeps the user where
 * they are. The constructor adapts labels, enabled fields and the height of the option rows to
 * company settings and partner options.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
/// <summary>
/// 取引先別商品コードダイアログ
/// </summary>
public class TokusyoDialog : System.Windows.Forms.Form {
    /// <summary>
    /// 編集モード
    /// </summary>
    public int EditMode {
        set { editMode = value; }
    }
    /// <summary>
    /// Only mode 1 locks the product code and enables delete; mode 2 keeps the selected record's
    /// values but blanks its code; SetDialogData falls back to 0 when the list has no selection.
    /// </summary>
    private int editMode;		/* 0:新規登録、1:修正、2:追加 */

    /// <summary>
    /// 呼び出し元の一覧
    /// </summary>
    public TokusyoList TokusyoList {
        // Must be set before the dialog loads, because Load calls SetDialogData, which reads the
        // list's selection.
        set { tokusyoList = value; }
    }
    private TokusyoList tokusyoList;			/* 呼び出し元の一覧 */

    private SyohinMst syohinMst = new SyohinMst();
    private TokusyoMst tokusyoMst = new TokusyoMst();
    /// <summary>
    /// 0 selects the purchase side: the price label reads 仕入単価 and the product master's stkmod is
    /// used instead of utkmod.
    /// </summary>
    private byte tskkbn;
    private string tskcod;
    /// <summary>
    /// Both are flag defaults for the tax checkboxes: 2 means take the flag from the product
    /// master, and any other value is used as is, with 1 meaning checked.
    /// </summary>
    private byte tnkmod;
    private byte btkmod;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public TokusyoDialog(byte tskkbn, string tskcod, byte tnkmod, byte btkmod,
                         TorisakiOption torisakiOption)
    {
        // 設計機能のサポートに必要です。
        InitializeComponent();
        this.tskkbn = tskkbn;
        this.tskcod = tskcod;
        this.tnkmod = tnkmod;
        this.btkmod = btkmod;

        // 商品コードの入力モードを設定
        this.shncodTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
        this.ashcodTextBox.ImeMode = ImeMode.Off;

        // ダイアログボックスのタイトルを設定
        this.Text = MyApplication.GetTorisakiKindName(tskkbn) + "商品登録";

        // 得意先と仕入先で表示項目を切替える
        tankaLabel.Text = (tskkbn == 0 ? "仕入単価" : "売上単価");

        // 企画
        this.kikakuLabel.Enabled = (CompanySetting.kkkkbn == 1);
        this.kikakuTextBox.Enabled = (CompanySetting.kkkkbn == 1);

        // 入り数
        this.irisuLabel.Enabled = (CompanySetting.irskbn == 1);
        this.irisuTextBox.Enabled = (CompanySetting.irskbn == 1);

        // 書式
        this.irisuTextBox.Format = MyApplication.IrisuFormat;
        this.tankaTextBox.Format = MyApplication.TankaFormat;
        this.btankaTextBox.Format = MyApplication.TankaFormat;

        // 取引先オプションダイアログの入力項目の入力文字数に合わせて調整
        double charWidth = (optionTextBox1.Width - optionTextBox2.Width) / 9d;
        // For example, widths 118 and 18 give charWidth 100/9 ≈ 11.11 and adjust ≈ 6.89, so an
        // option length of 5 yields 5 × 11.11 + 6.89 ≈ 62 pixels.
        double adjust = optionTextBox2.Width - charWidth;

        // 未入力の項目は非表示に
        optionLabel1.Visible = (torisakiOption.tokusyoOptLen1 > 0);
        optionTextBox1.Visible = (torisakiOption.tokusyoOptLen1 > 0);
        optionLabel2.Visible = (torisakiOption.tokusyoOptLen2 > 0);
        optionTextBox2.Visible = (torisakiOption.tokusyoOptLen2 > 0);

        // 取引先オプションダイアログで入力した値に合わせて調整
        if(torisakiOption.tokusyoOptLen1 > 0)
        {
            optionLabel1.Text = torisakiOption.tokusyoOptName1;
            optionTextBox1.MaxLength = (int)torisakiOption.tokusyoOptLen1;
            optionTextBox1.Width = (int)(charWidth * torisakiOption.tokusyoOptLen1 + adjust);
        }
        if (torisakiOption.tokusyoOptLen2 > 0)
        {
            optionLabel2.Text = torisakiOption.tokusyoOptName2;
            optionTextBox2.MaxLength = (int)torisakiOption.tokusyoOptLen2;
            optionTextBox2.Width = (int)(charWidth * torisakiOption.tokusyoOptLen2 + adjust);
        }

        // 1項目目或いは2項目目の未入力により、表示を詰める
        int bottom = saveButton.Top;
        // Option rows are 28 pixels apart, so buttons move up 28 when only the second option is
        // unused and 56 when both are. When only the first is unused nothing moves. Designer
        // values 282 − 56 = 226 give a button bottom of 254 and a client height of 262.
        if (torisakiOption.tokusyoOptLen2 == 0)
        {
            bottom -= 28;
            if (torisakiOption.tokusyoOptLen1 == 0)
                bottom -= 28;
            saveButton.Top = bottom;
            closeButton.Top = bottom;
            this.ClientSize = new System.Drawing.Size(ClientSize.Width, closeButton.Bottom + 8);
        }
    }

    /// <summary>
    /// ダイアログが表示されたときの処理
    /// </summary>
    private void TokusyoDialog_Load(object sender, EventArgs e)
    {
        // ダイアログボックスにデータを表示する
        SetDialogData();
    }

    /// <summary>
    /// Returnキー押下処理
    /// </summary>
    private void TokusyoDialog_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return) {
            // KeyPreview is set in the designer, so the form sees Return before the focused
            // control; Shift+Return moves focus backward, plain Return forward.
            bool forward = !(e.Modifiers == Keys.Shift);	/* Shiftが押されているか？ */
            this.SelectNextControl(this.ActiveControl, forward, true, true, true);
            e.Handled = true;
        }
    }

    /// <summary>
    /// キープレス処理
    /// </summary>
    private void TokusyoDialog_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Drops the carriage-return character that follows the handled KeyDown so the focused
        // control does not receive it.
        if (e.KeyChar == 0x0d)
            e.Handled = true;
    }

    /// <summary>
    /// 先頭移動ボタン押下処理
    /// </summary>
    private void moveFirstButton_Click(object sender, EventArgs e)
    {
        // A false result means the user cancelled or validation failed; the dialog then stays on
        // the current record.
        if (!UpdateRecord(true))
            return;
        // If the list cannot move, the form keeps showing the record just saved or left as is.
        if (!tokusyoList.MoveSelectedRecord(SetViewRecordMode.First))
            return;

        // A record reached by moving always exists in the list, so it is shown in modify mode.
        editMode = 1;
        SetDialogData();
    }

    /// <summary>
    /// 前移動ボタン押下処理
    /// </summary>
    private void movePreviousButton_Click(object sender, EventArgs e)
    {
        if (!UpdateRecord(true))
            return;
        if (!tokusyoList.MoveSelectedRecord(SetViewRecordMode.Previous))
            return;

        editMode = 1;
        SetDialogData();
    }

    /// <summary>
    /// 次移動ボタン押下処理
    /// </summary>
    private void moveNextButton_Click(object sender, EventArgs e)
    {
        if (!UpdateRecord(true))
            return;
        if (!tokusyoList.MoveSelectedRecord(SetViewRecordMode.Next))
            return;

        editMode = 1;
        SetDialogData();
    }

    /// <summary>
    /// 最後移動ボタン押下処理
    /// </summary>
    private void moveLastButton_Click(object sender, EventArgs e)
    {
        if (!UpdateRecord(true))
            return;
        if (!tokusyoList.MoveSelectedRecord(SetViewRecordMode.Last))
            return;

        editMode = 1;
        SetDialogData();
    }

    /// <summary>
    /// 新規追加ボタン押下処理
    /// </summary>
    private void addNewButton_Click(object sender, EventArgs e)
    {
        if (!UpdateRecord(true))
            return;

        // Pending edits are settled first; mode 0 then makes SetDialogData show a blank record.
        editMode = 0;
        SetDialogData();
    }

    /// <summary>
    /// 削除ボタン押下処理
    /// </summary>
    private void deleteButton_Click(object sender, EventArgs e)
    {
        TOKUSYOREC rec = new TOKUSYOREC();
        // The record to delete is looked up by the code currently in the text box; if none is
        // found, nothing happens.
        if (tokusyoMst.GetRecord(rec, tskkbn, tskcod, shncodTextBox.Text)) {
            if (tokusyoList.DeleteRecord(rec)) {
                editMode = 0;
                SetDialogData();
            }
        }
    }

    /// <summary>
    /// 保存ボタン押下処理
    /// </summary>
    private void saveButton_Click(object sender, EventArgs e)
    {
        // No confirmation prompt here; on success the form clears for the next new entry.
        if (!UpdateRecord(false))
            return;

        editMode = 0;
        SetDialogData();
    }

    /// <summary>
    /// 商品コード入力欄からのフォーカスが外れた時の処理（商品マスタからデータを取って表示する）
    /// </summary>
    private void shncodTextBox_Leave(object sender, EventArgs e)
    {
        SYOHINREC rec = new SYOHINREC();
        if(shncodTextBox.Text != "")
        {
            // An unknown code shows an error and pulls focus back, so the user cannot leave the
            // field with it.
            if (!syohinMst.GetRecord(rec, shncodTextBox.Text)) {
                FenviVan.ApplicationMessage.ShowErrorMessage("この商品コードは登録されていません");
                shncodTextBox.Focus();
                return;
            }
            shnnamTextBox.Text = rec.shnnam;

            // 商品コードが前後で変更された場合だけ、税込み込み等は商品マスタの値で更新する
            if (shncodTextBox.Text != (string)shncodTextBox.Tag)
            {
                // Example: with tnkmod 2 and tskkbn 0 the product's stkmod decides the box; with
                // tnkmod 0 it is unchecked regardless of the product.
                tnkmodCheckBox.Checked = ((tnkmod != 2 ? tnkmod :
                                         (tskkbn == 0 ? rec.stkmod : rec.utkmod)) == 1);
                btkmodCheckBox.Checked = ((btkmod != 2 ? btkmod : rec.btkmod) == 1);

                // tagプロパティはテキストボックスのタグを使う（値は比較用）
                shncodTextBox.Tag = shncodTextBox.Text;
            }
        }
        else
            shnnamTextBox.Text = "";
    }

    /// <summary>
    /// 商品検索ボタン押下処理
    /// </summary>
    private void syohinButton_Click(object sender, EventArgs e)
    {
        SyohinForm dlg = new SyohinForm(true);
        if (dlg.ShowDialog() == DialogResult.OK) {
            // Tag is updated as well, so the following Leave on the code box sees no change and
            // keeps these checkbox values.
            shncodTextBox.Text = dlg.SelectedRecord.shncod;
            shnnamTextBox.Text = dlg.SelectedRecord.shnnam;
            tnkmodCheckBox.Checked = ((tnkmod != 2 ? tnkmod :
                tskkbn == 0 ? dlg.SelectedRecord.stkmod : dlg.SelectedRecord.utkmod) == 1);
            btkmodCheckBox.Checked = ((btkmod != 2 ? btkmod : dlg.SelectedRecord.btkmod) == 1);

            // tagプロパティはテキストボックスのタグを使う（値は比較用）
            shncodTextBox.Tag = shncodTextBox.Text;
        }
    }

    /// <summary>
    /// 閉じるボタン押下処理
    /// </summary>
    private void closeButton_Click(object sender, System.EventArgs e)
    {
        // The form stays open when the user cancels or a check fails.
        // Under Mono a button's own result closes the dialog even after the handler sets None, so it closes only here.
        if (!UpdateRecord(true))
            DialogResult = DialogResult.None;
        else
            DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// ダイアログの表示
    /// </summary>
    private void SetDialogData()
    {
        bool hasPrevious = false;
        bool hasNext = false;

        TOKUSYOREC rec = null;
        if (tokusyoList.SelectedRecord != null) {
            // Neighbour checks use the selected record to enable the four move buttons below.
            rec = (TOKUSYOREC)tokusyoList.SelectedRecord.Clone();
            hasPrevious = tokusyoList.HasPreviousRecord(rec);
            hasNext = tokusyoList.HasNextRecord(rec);
        }
        else
            editMode = 0;

        // 新規登録の場合は初期値を設定する
        if (editMode == 0)
            rec = new TOKUSYOREC();

        // 商品名はコードに該当する商品マスタから取る
        SYOHINREC shnRec = new SYOHINREC();
        // The lookup result is not checked; name, standard and pack count are displayed from
        // whatever shnRec holds afterwards.
        syohinMst.GetRecord(shnRec, rec.shncod);

        // コントロールに値を設定
        shncodTextBox.Text = (editMode != 2) ? rec.shncod : "";
        // tagプロパティはテキストボックスのタグを使う（値は比較用）
        shncodTextBox.Tag = shncodTextBox.Text;
        // In modify mode the code identifies the stored record, so the code field and search
        // button are locked and skipped by Tab.
        shncodTextBox.ReadOnly = (editMode == 1);
        shncodTextBox.TabStop = !(editMode == 1);
        syohinButton.Enabled = !(editMode == 1);
        syohinButton.TabStop = !(editMode == 1);
        shnnamTextBox.Text = shnRec.shnnam;
        kikakuTextBox.Text = shnRec.kikaku;
        // Pack count and standard come from the product master, not the partner record, and their
        // boxes are read-only.
        irisuTextBox.Value = shnRec.irisu;
        ashcodTextBox.Text = rec.ashcod;
        tankaTextBox.Value = rec.tanka;
        tnkmodCheckBox.Checked = (rec.tnkmod == 1);
        btankaTextBox.Value = rec.btanka;
        btkmodCheckBox.Checked = (rec.btkmod == 1);
        optionTextBox1.Text = rec.option1;
        optionTextBox2.Text = rec.option2;

        // First and previous share one condition, as do next and last.
        moveFirstButton.Enabled = hasPrevious;
        movePreviousButton.Enabled = hasPrevious;
        moveNextButton.Enabled = hasNext;
        moveLastButton.Enabled = hasNext;
        deleteButton.Enabled = (editMode == 1);

        // Modify mode starts on the price because the code cannot be edited.
        if (editMode != 1)
            shncodTextBox.Focus();
        else
            tankaTextBox.Focus();
    }

    /// <summary>
    /// レコードを更新
    /// </summary>
    private bool UpdateRecord(bool confirm)
    {
        // 入力値を取得
        TOKUSYOREC rec = new TOKUSYOREC();
        rec.tskkbn = tskkbn;
        rec.tskcod = tskcod;
        // Trailing spaces are removed so blank-padded input compares equal to stored values and
        // counts as empty.
        rec.shncod = shncodTextBox.Text.TrimEnd();
        rec.ashcod = ashcodTextBox.Text.TrimEnd();
        rec.tanka = tankaTextBox.Value;
        rec.tnkmod = (byte)(tnkmodCheckBox.Checked ? 1 : 0);
        rec.btanka = btankaTextBox.Value;
        rec.btkmod = (byte)(btkmodCheckBox.Checked ? 1 : 0);
        rec.option1 = optionTextBox1.Text.TrimEnd();
        rec.option2 = optionTextBox2.Text.TrimEnd();

        // 商品コードの入力チェック
        if (rec.shncod == string.Empty) {
            // With no code, an otherwise empty form counts as nothing to save and returns true, so
            // navigation continues; code-less data is rejected. The option fields are not part of
            // this check.
            if (rec.ashcod.Length > 0 || rec.tanka != 0 || rec.btanka != 0) {
                ApplicationMessage.ShowErrorMessage("商品コードが入力されていません");
                return (false);
            }
            else
                return (true);
        }

        // 少なくともどれか一つは入力されていないとエラー
        if (rec.ashcod.Length == 0 && rec.tanka == 0 && rec.btanka == 0) {
            // A code alone is not enough: at least the partner's code or one nonzero price is
            // required.
            ApplicationMessage.ShowErrorMessage("データが入力されていません");
            return (false);
        }

        // 新規データかどうかを既存レコードの有無で取得
        TOKUSYOREC defRec = new TOKUSYOREC();
        bool found;
        // found tells whether a record with this key already exists. Outside modify mode that is a
        // duplicate and is rejected; in modify mode an unchanged record returns true without
        // prompting or saving.
        if (found = tokusyoMst.GetRecord(defRec, rec)) {
            if (editMode != 1) {
                ApplicationMessage.ShowErrorMessage("この商品コードは既に登録されています");
                return (false);
            }
            if (rec.Eqauls(defRec) == true)		/* データが変更されていない場合は、*/
                return (true);					/* メッセージを表示しない */
        }

        // Yes falls through to save, No returns true so the caller proceeds and the edits are
        // dropped, and Cancel returns false so the caller stays.
        if (confirm == true) {
            DialogResult res = ApplicationMessage.ConfirmExecution(
                string.Format("「{0} {1}」の変更を保存しますか？",
                    rec.shncod, syohinMst.GetName(rec.shncod)), MessageBoxButtons.YesNoCancel);
            if (res == DialogResult.Cancel)
                return (false);
            if (res == DialogResult.No)
                return (true);
        }

        // found is passed on so the list can tell an existing record from a new one.
        return (tokusyoList.UpdateRecord(rec, found));
    }

    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components is only disposed when it was created and disposal was explicit.
        if (disposing) {
            if (components != null) {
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TokusyoDialog));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.moveFirstButton = new System.Windows.Forms.ToolStripButton();
        this.movePreviousButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.moveNextButton = new System.Windows.Forms.ToolStripButton();
        this.moveLastButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.addNewButton = new System.Windows.Forms.ToolStripButton();
        this.deleteButton = new System.Windows.Forms.ToolStripButton();
        this.closeButton = new System.Windows.Forms.Button();
        this.saveButton = new System.Windows.Forms.Button();
        this.shncodLabel = new System.Windows.Forms.Label();
        this.shnnamLabel = new System.Windows.Forms.Label();
        this.shnnamTextBox = new FenviVan.MultiByteTextBox();
        this.shncodTextBox = new FenviVan.MultiByteTextBox();
        this.ashcodTextBox = new FenviVan.MultiByteTextBox();
        this.ashcodLabel = new System.Windows.Forms.Label();
        this.btankaTextBox = new FenviVan.NumericTextBox();
        this.btankaLabel = new System.Windows.Forms.Label();
        this.btankaYenLabel = new System.Windows.Forms.Label();
        this.tankaYenLabel = new System.Windows.Forms.Label();
        this.tankaTextBox = new FenviVan.NumericTextBox();
        this.tankaLabel = new System.Windows.Forms.Label();
        this.irisuTextBox = new FenviVan.NumericTextBox();
        this.kikakuTextBox = new FenviVan.MultiByteTextBox();
        this.irisuLabel = new System.Windows.Forms.Label();
        this.kikakuLabel = new System.Windows.Forms.Label();
        this.syohinButton = new System.Windows.Forms.Button();
        this.optionLabel2 = new System.Windows.Forms.Label();
        this.optionLabel1 = new System.Windows.Forms.Label();
        this.optionTextBox2 = new FenviVan.MultiByteTextBox();
        this.optionTextBox1 = new FenviVan.MultiByteTextBox();
        this.btkmodCheckBox = new System.Windows.Forms.CheckBox();
        this.tnkmodCheckBox = new System.Windows.Forms.CheckBox();
        this.toolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.moveFirstButton,
        this.movePreviousButton,
        this.toolStripSeparator1,
        this.moveNextButton,
        this.moveLastButton,
        this.toolStripSeparator2,
        this.addNewButton,
        this.deleteButton});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.Size = new System.Drawing.Size(471, 25);
        this.toolStrip.TabIndex = 0;
        this.toolStrip.Text = "toolStrip1";
        // 
        // moveFirstButton
        // 
        this.moveFirstButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveFirstButton.Image = ((System.Drawing.Image)(resources.GetObject("moveFirstButton.Image")));
        this.moveFirstButton.Name = "moveFirstButton";
        this.moveFirstButton.RightToLeftAutoMirrorImage = true;
        this.moveFirstButton.Size = new System.Drawing.Size(23, 22);
        this.moveFirstButton.Text = "最初に移動";
        this.moveFirstButton.Click += new System.EventHandler(this.moveFirstButton_Click);
        // 
        // movePreviousButton
        // 
        this.movePreviousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.movePreviousButton.Image = ((System.Drawing.Image)(resources.GetObject("movePreviousButton.Image")));
        this.movePreviousButton.Name = "movePreviousButton";
        this.movePreviousButton.RightToLeftAutoMirrorImage = true;
        this.movePreviousButton.Size = new System.Drawing.Size(23, 22);
        this.movePreviousButton.Text = "前に戻る";
        this.movePreviousButton.Click += new System.EventHandler(this.movePreviousButton_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // moveNextButton
        // 
        this.moveNextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveNextButton.Image = ((System.Drawing.Image)(resources.GetObject("moveNextButton.Image")));
        this.moveNextButton.Name = "moveNextButton";
        this.moveNextButton.RightToLeftAutoMirrorImage = true;
        this.moveNextButton.Size = new System.Drawing.Size(23, 22);
        this.moveNextButton.Text = "次に移動";
        this.moveNextButton.Click += new System.EventHandler(this.moveNextButton_Click);
        // 
        // moveLastButton
        // 
        this.moveLastButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveLastButton.Image = ((System.Drawing.Image)(resources.GetObject("moveLastButton.Image")));
        this.moveLastButton.Name = "moveLastButton";
        this.moveLastButton.RightToLeftAutoMirrorImage = true;
        this.moveLastButton.Size = new System.Drawing.Size(23, 22);
        this.moveLastButton.Text = "最後に移動";
        this.moveLastButton.Click += new System.EventHandler(this.moveLastButton_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // addNewButton
        // 
        this.addNewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addNewButton.Image = ((System.Drawing.Image)(resources.GetObject("addNewButton.Image")));
        this.addNewButton.Name = "addNewButton";
        this.addNewButton.RightToLeftAutoMirrorImage = true;
        this.addNewButton.Size = new System.Drawing.Size(23, 22);
        this.addNewButton.Text = "新規追加";
        this.addNewButton.Click += new System.EventHandler(this.addNewButton_Click);
        // 
        // deleteButton
        // 
        this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.RightToLeftAutoMirrorImage = true;
        this.deleteButton.Size = new System.Drawing.Size(23, 22);
        this.deleteButton.Text = "削除";
        this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
        // 
        // closeButton
        // 
        this.closeButton.Location = new System.Drawing.Point(239, 282);
        this.closeButton.Margin = new System.Windows.Forms.Padding(4);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new System.Drawing.Size(72, 28);
        this.closeButton.TabIndex = 25;
        this.closeButton.Text = "閉じる";
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
        // 
        // saveButton
        // 
        this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.saveButton.Location = new System.Drawing.Point(159, 282);
        this.saveButton.Margin = new System.Windows.Forms.Padding(4);
        this.saveButton.Name = "saveButton";
        this.saveButton.Size = new System.Drawing.Size(72, 28);
        this.saveButton.TabIndex = 24;
        this.saveButton.Text = "登録";
        this.saveButton.UseVisualStyleBackColor = true;
        this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
        // 
        // shncodLabel
        // 
        this.shncodLabel.AutoSize = true;
        this.shncodLabel.Location = new System.Drawing.Point(12, 31);
        this.shncodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.shncodLabel.Name = "shncodLabel";
        this.shncodLabel.Size = new System.Drawing.Size(70, 15);
        this.shncodLabel.TabIndex = 1;
        this.shncodLabel.Text = "商品コード";
        // 
        // shnnamLabel
        // 
        this.shnnamLabel.AutoSize = true;
        this.shnnamLabel.Location = new System.Drawing.Point(12, 59);
        this.shnnamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.shnnamLabel.Name = "shnnamLabel";
        this.shnnamLabel.Size = new System.Drawing.Size(52, 15);
        this.shnnamLabel.TabIndex = 4;
        this.shnnamLabel.Text = "商品名";
        // 
        // shnnamTextBox
        // 
        this.shnnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
        this.shnnamTextBox.Location = new System.Drawing.Point(128, 56);
        this.shnnamTextBox.MaxLength = 40;
        this.shnnamTextBox.Name = "shnnamTextBox";
        this.shnnamTextBox.ReadOnly = true;
        this.shnnamTextBox.Size = new System.Drawing.Size(328, 22);
        this.shnnamTextBox.TabIndex = 5;
        this.shnnamTextBox.TabStop = false;
        // 
        // shncodTextBox
        // 
        this.shncodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.shncodTextBox.Location = new System.Drawing.Point(128, 28);
        this.shncodTextBox.MaxLength = 16;
        this.shncodTextBox.Name = "shncodTextBox";
        this.shncodTextBox.Size = new System.Drawing.Size(136, 22);
        this.shncodTextBox.TabIndex = 2;
        this.shncodTextBox.Leave += new System.EventHandler(this.shncodTextBox_Leave);
        // 
        // ashcodTextBox
        // 
        this.ashcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.ashcodTextBox.Location = new System.Drawing.Point(128, 140);
        this.ashcodTextBox.MaxLength = 16;
        this.ashcodTextBox.Name = "ashcodTextBox";
        this.ashcodTextBox.Size = new System.Drawing.Size(136, 22);
        this.ashcodTextBox.TabIndex = 11;
        // 
        // ashcodLabel
        // 
        this.ashcodLabel.AutoSize = true;
        this.ashcodLabel.Location = new System.Drawing.Point(12, 143);
        this.ashcodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.ashcodLabel.Name = "ashcodLabel";
        this.ashcodLabel.Size = new System.Drawing.Size(115, 15);
        this.ashcodLabel.TabIndex = 10;
        this.ashcodLabel.Text = "相手先商品コード";
        // 
        // btankaTextBox
        // 
        this.btankaTextBox.Format = "#,###,###";
        this.btankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.btankaTextBox.Location = new System.Drawing.Point(128, 196);
        this.btankaTextBox.MaxLength = 9;
        this.btankaTextBox.Name = "btankaTextBox";
        this.btankaTextBox.Sign = false;
        this.btankaTextBox.Size = new System.Drawing.Size(96, 22);
        this.btankaTextBox.TabIndex = 17;
        this.btankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.btankaTextBox.Value = new decimal(new int[] {
        0,
        0,
        0,
        0});
        // 
        // btankaLabel
        // 
        this.btankaLabel.AutoSize = true;
        this.btankaLabel.Location = new System.Drawing.Point(12, 199);
        this.btankaLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.btankaLabel.Name = "btankaLabel";
        this.btankaLabel.Size = new System.Drawing.Size(67, 15);
        this.btankaLabel.TabIndex = 16;
        this.btankaLabel.Text = "売価単価";
        // 
        // btankaYenLabel
        // 
        this.btankaYenLabel.AutoSize = true;
        this.btankaYenLabel.Location = new System.Drawing.Point(228, 199);
        this.btankaYenLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.btankaYenLabel.Name = "btankaYenLabel";
        this.btankaYenLabel.Size = new System.Drawing.Size(22, 15);
        this.btankaYenLabel.TabIndex = 18;
        this.btankaYenLabel.Text = "円";
        // 
        // tankaYenLabel
        // 
        this.tankaYenLabel.AutoSize = true;
        this.tankaYenLabel.Location = new System.Drawing.Point(228, 171);
        this.tankaYenLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.tankaYenLabel.Name = "tankaYenLabel";
        this.tankaYenLabel.Size = new System.Drawing.Size(22, 15);
        this.tankaYenLabel.TabIndex = 14;
        this.tankaYenLabel.Text = "円";
        // 
        // tankaTextBox
        // 
        this.tankaTextBox.Format = "#,###,###";
        this.tankaTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.tankaTextBox.Location = new System.Drawing.Point(128, 168);
        this.tankaTextBox.MaxLength = 9;
        this.tankaTextBox.Name = "tankaTextBox";
        this.tankaTextBox.Sign = false;
        this.tankaTextBox.Size = new System.Drawing.Size(96, 22);
        this.tankaTextBox.TabIndex = 13;
        this.tankaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tankaTextBox.Value = new decimal(new int[] {
        0,
        0,
        0,
        0});
        // 
        // tankaLabel
        // 
        this.tankaLabel.AutoSize = true;
        this.tankaLabel.Location = new System.Drawing.Point(12, 171);
        this.tankaLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.tankaLabel.Name = "tankaLabel";
        this.tankaLabel.Size = new System.Drawing.Size(67, 15);
        this.tankaLabel.TabIndex = 12;
        this.tankaLabel.Text = "売上単価";
        // 
        // irisuTextBox
        // 
        this.irisuTextBox.Format = "#,###,###";
        this.irisuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.irisuTextBox.Location = new System.Drawing.Point(128, 112);
        this.irisuTextBox.MaxLength = 9;
        this.irisuTextBox.Name = "irisuTextBox";
        this.irisuTextBox.ReadOnly = true;
        this.irisuTextBox.Sign = false;
        this.irisuTextBox.Size = new System.Drawing.Size(87, 22);
        this.irisuTextBox.TabIndex = 9;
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
        this.kikakuTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.kikakuTextBox.Location = new System.Drawing.Point(128, 84);
        this.kikakuTextBox.MaxLength = 16;
        this.kikakuTextBox.Name = "kikakuTextBox";
        this.kikakuTextBox.ReadOnly = true;
        this.kikakuTextBox.Size = new System.Drawing.Size(136, 22);
        this.kikakuTextBox.TabIndex = 7;
        this.kikakuTextBox.TabStop = false;
        // 
        // irisuLabel
        // 
        this.irisuLabel.AutoSize = true;
        this.irisuLabel.Location = new System.Drawing.Point(12, 115);
        this.irisuLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.irisuLabel.Name = "irisuLabel";
        this.irisuLabel.Size = new System.Drawing.Size(46, 15);
        this.irisuLabel.TabIndex = 8;
        this.irisuLabel.Text = "入り数";
        // 
        // kikakuLabel
        // 
        this.kikakuLabel.AutoSize = true;
        this.kikakuLabel.Location = new System.Drawing.Point(12, 87);
        this.kikakuLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.kikakuLabel.Name = "kikakuLabel";
        this.kikakuLabel.Size = new System.Drawing.Size(37, 15);
        this.kikakuLabel.TabIndex = 6;
        this.kikakuLabel.Text = "規格";
        // 
        // syohinButton
        // 
        this.syohinButton.Location = new System.Drawing.Point(264, 28);
        this.syohinButton.Name = "syohinButton";
        this.syohinButton.Size = new System.Drawing.Size(22, 22);
        this.syohinButton.TabIndex = 3;
        this.syohinButton.TabStop = false;
        this.syohinButton.Text = "...";
        this.syohinButton.UseVisualStyleBackColor = true;
        this.syohinButton.Click += new System.EventHandler(this.syohinButton_Click);
        // 
        // optionLabel2
        // 
        this.optionLabel2.AutoSize = true;
        this.optionLabel2.Location = new System.Drawing.Point(12, 255);
        this.optionLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.optionLabel2.Name = "optionLabel2";
        this.optionLabel2.Size = new System.Drawing.Size(67, 15);
        this.optionLabel2.TabIndex = 22;
        this.optionLabel2.Text = "投入条件";
        // 
        // optionLabel1
        // 
        this.optionLabel1.AutoSize = true;
        this.optionLabel1.Location = new System.Drawing.Point(12, 227);
        this.optionLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.optionLabel1.Name = "optionLabel1";
        this.optionLabel1.Size = new System.Drawing.Size(70, 15);
        this.optionLabel1.TabIndex = 20;
        this.optionLabel1.Text = "季節コード";
        // 
        // optionTextBox2
        // 
        this.optionTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.optionTextBox2.Location = new System.Drawing.Point(128, 252);
        this.optionTextBox2.MaxLength = 16;
        this.optionTextBox2.Name = "optionTextBox2";
        this.optionTextBox2.Size = new System.Drawing.Size(18, 22);
        this.optionTextBox2.TabIndex = 23;
        this.optionTextBox2.Text = "M";
        // 
        // optionTextBox1
        // 
        this.optionTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.optionTextBox1.Location = new System.Drawing.Point(128, 224);
        this.optionTextBox1.MaxLength = 16;
        this.optionTextBox1.Name = "optionTextBox1";
        this.optionTextBox1.Size = new System.Drawing.Size(118, 22);
        this.optionTextBox1.TabIndex = 21;
        this.optionTextBox1.Text = "MMMMMMMMMM";
        // 
        // btkmodCheckBox
        // 
        this.btkmodCheckBox.AutoSize = true;
        this.btkmodCheckBox.Location = new System.Drawing.Point(257, 198);
        this.btkmodCheckBox.Name = "btkmodCheckBox";
        this.btkmodCheckBox.Size = new System.Drawing.Size(69, 19);
        this.btkmodCheckBox.TabIndex = 19;
        this.btkmodCheckBox.Text = "税込み";
        this.btkmodCheckBox.UseVisualStyleBackColor = true;
        // 
        // tnkmodCheckBox
        // 
        this.tnkmodCheckBox.AutoSize = true;
        this.tnkmodCheckBox.Location = new System.Drawing.Point(257, 170);
        this.tnkmodCheckBox.Name = "tnkmodCheckBox";
        this.tnkmodCheckBox.Size = new System.Drawing.Size(69, 19);
        this.tnkmodCheckBox.TabIndex = 15;
        this.tnkmodCheckBox.Text = "税込み";
        this.tnkmodCheckBox.UseVisualStyleBackColor = true;
        // 
        // TokusyoDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(471, 316);
        this.Controls.Add(this.btkmodCheckBox);
        this.Controls.Add(this.tnkmodCheckBox);
        this.Controls.Add(this.optionTextBox1);
        this.Controls.Add(this.optionTextBox2);
        this.Controls.Add(this.optionLabel2);
        this.Controls.Add(this.optionLabel1);
        this.Controls.Add(this.syohinButton);
        this.Controls.Add(this.btankaTextBox);
        this.Controls.Add(this.btankaLabel);
        this.Controls.Add(this.ashcodTextBox);
        this.Controls.Add(this.ashcodLabel);
        this.Controls.Add(this.btankaYenLabel);
        this.Controls.Add(this.shncodTextBox);
        this.Controls.Add(this.shnnamTextBox);
        this.Controls.Add(this.shnnamLabel);
        this.Controls.Add(this.shncodLabel);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.irisuTextBox);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.tankaYenLabel);
        this.Controls.Add(this.kikakuTextBox);
        this.Controls.Add(this.toolStrip);
        this.Controls.Add(this.kikakuLabel);
        this.Controls.Add(this.irisuLabel);
        this.Controls.Add(this.tankaTextBox);
        this.Controls.Add(this.tankaLabel);
        this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.Margin = new System.Windows.Forms.Padding(4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TokusyoDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "取引先別商品登録";
        this.Load += new System.EventHandler(this.TokusyoDialog_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TokusyoDialog_KeyDown);
        this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TokusyoDialog_KeyPress);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    private ToolStrip toolStrip;
    private System.ComponentModel.IContainer components;
    private ToolStripButton moveFirstButton;
    private ToolStripButton movePreviousButton;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton moveNextButton;
    private ToolStripButton moveLastButton;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton addNewButton;
    private ToolStripButton deleteButton;
    private Button closeButton;
    private Button saveButton;
    private Label shncodLabel;
    private MultiByteTextBox shnnamTextBox;
    private Label shnnamLabel;
    private MultiByteTextBox shncodTextBox;
    private MultiByteTextBox ashcodTextBox;
    private Label ashcodLabel;
    private NumericTextBox btankaTextBox;
    private Label btankaLabel;
    private Label btankaYenLabel;
    private Label tankaLabel;
    private NumericTextBox tankaTextBox;
    private Label tankaYenLabel;
    private NumericTextBox irisuTextBox;
    private MultiByteTextBox kikakuTextBox;
    private Label irisuLabel;
    private Label kikakuLabel;
    private Button syohinButton;
    private Label optionLabel2;
    private Label optionLabel1;
    private MultiByteTextBox optionTextBox2;
    private MultiByteTextBox optionTextBox1;
    private CheckBox btkmodCheckBox;
    private CheckBox tnkmodCheckBox;
}
}
