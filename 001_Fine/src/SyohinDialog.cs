/*
 * Edits one product record in a modal dialog that works with the product list form that opens it.
 * On Load, SetDialogData fills the controls from the list form's selected record, or from a blank
 * record with company defaults when editMode is 0. UpdateRecord reads the controls back into a new
 * SYOHINREC, validates it, optionally asks for confirmation and passes it to the list form to
 * store. The move, new, save and close actions call UpdateRecord first and go on only when it
 * returns true. The price-type combo boxes reuse the same input boxes for prices and percentage
 * rates, so the utanka/uritsu arrays and the stanka/sritsu fields hold each meaning while the
 * other is on screen. The per-customer, per-supplier and combination tabs exist only while
 * editMode is 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
  /// <summary>
  /// 商品登録ダイアログ
  /// </summary>
  public partial class SyohinDialog : Form
  {
    // 編集モード
    private int editMode = 0;
    // 商品フォーム
    private SyohinForm syohinForm = null;
    /// <summary>
    /// 編集モード
    /// </summary>
    public int EditMode
    {
      // Write-only. It must be set before the dialog loads, because the Load handler's
      // SetDialogData reads it: 0 builds a blank record and 1 edits the list form's selected
      // record.
      set { this.editMode = value; }
    }
    /// <summary>
    /// 商品フォーム
    /// </summary>
    public SyohinForm SyohinForm
    {
      // Write-only but required. SetDialogData, the move and delete buttons and UpdateRecord all
      // call through syohinForm without checking for null, so it must be assigned before
      // ShowDialog.
      set { this.syohinForm = value; }
    }
    // 区分マスタ
    private KubunMst kubunMst = new KubunMst();
    // 商品マスタ
    private SyohinMst syohinMst = new SyohinMst();
    // 標準単価
    private decimal stanka = 0;
    // 掛け率
    private decimal sritsu = 0;
    // 売上単価区分インデックス
    private int utkkbnIndex = -1;
    // 仕入単価区分インデックス
    private int stkkbnIndex = -1;

    /// <summary>
    /// Holds the A/B/C rank prices (utkkbn 1) while the three shared boxes show rates or are
    /// blanked, so that switching back restores them. Indexes 0..2 map to utankaTextBox2..4 and to
    /// record.utanka2..4.
    /// </summary>
    private decimal[] utanka = new decimal[3];
    /// <summary>
    /// Holds the A/B/C rank rates (utkkbn 2) in the same way. They are shown in the same three
    /// boxes with a one-decimal percentage format.
    /// </summary>
    private decimal[] uritsu = new decimal[3];

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SyohinDialog()
    {
      // Company settings are applied after InitializeComponent so they override the designer
      // defaults. When shnopt is 0 the options tab is removed here, and SetDialogData only ever
      // moves it and never adds it back.
      InitializeComponent();
      // オプションがない場合
      if (CompanySetting.shnopt == 0)
      {
        // オプションタブを削除
        this.tabControl.TabPages.Remove(this.tabPage6);
      }
      // 各データコントロールの設定
      this.shnnamTextBox.MaxLength = (int)CompanySetting.snmlen;
      // Each setting number is cast straight to ImeMode, so the stored values must match the
      // enum's numeric values.
      this.shncodTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
      this.shscodTextBox.ImeMode = (ImeMode)CompanySetting.shsime;
      this.shacodTextBox.ImeMode = (ImeMode)CompanySetting.shaime;
      // Only the first entry of snmime is used, for the product name box.
      this.shnnamTextBox.ImeMode = (ImeMode)CompanySetting.snmime[0];
      this.kikakuTextBox.ImeMode = (ImeMode)CompanySetting.kkkime;
      // The linked-product box holds a product code, so it takes the same IME setting as the
      // product code box.
      this.zkoshnTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
      this.shscodLabel.Text = CompanySetting.shsnam;
      this.shacodLabel.Text = CompanySetting.shanam;
      // The two category labels use kubun ids 4 and 5. The same ids are passed to the lookups,
      // KubunForm and GetName below, so the captions and data stay matched.
      this.kubunLabel1.Text = MyApplication.GetKubunIdName(4);
      this.kubunLabel2.Text = MyApplication.GetKubunIdName(5);
      // The spec and pack-quantity fields are disabled, not hidden, when their setting is 0.
      // UpdateRecord still reads and saves whatever they hold.
      this.kikakuLabel.Enabled = CompanySetting.kkkkbn != 0;
      this.kikakuTextBox.Enabled = CompanySetting.kkkkbn != 0;
      this.irisuLabel.Enabled = CompanySetting.irskbn != 0;
      this.irisuTextBox.Enabled = CompanySetting.irskbn != 0;
      // The department field is usable only when sbuuse is exactly 1; any other value disables it.
      this.sbumonLabel.Enabled = CompanySetting.sbuuse == 1;
      this.sbumonComboBox.Enabled = CompanySetting.sbuuse == 1;
      // Four items are always added, with empty text when departments are unused. As a result,
      // SelectedIndex = record.sbucod in SetDialogData has a valid item for codes 0..3 even when
      // the feature is off.
      for (byte i = 0; i < 4; i++)
      {
        this.sbumonComboBox.Items.Add(CompanySetting.sbuuse == 1 ? CompanySetting.sbunam[i] : "");
      }
      // These replace the designer's "#,###,###". utankaTextBox2..4 and stankaTextBox get their
      // format later, in SetUriageTanka and SetSiireTanka, because they switch between price and
      // rate formats.
      this.irisuTextBox.Format = MyApplication.IrisuFormat;
      this.utankaTextBox1.Format = MyApplication.TankaFormat;
      this.btankaTextBox.Format = MyApplication.TankaFormat;
      // The customer list gets TorisakiKubun 1 and the supplier list 0. Both are set once here;
      // SetDialogData then sets the code and tax mode each time a record is loaded.
      this.tokuisakiKeiyakuList.TorisakiKubun = 1;
      this.siiresakiKeiyakuList.TorisakiKubun = 0;
    }

    /// <summary>
    /// ロードイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void SyohinDialog_Load(object sender, EventArgs e)
    {
      // 画面表示データの設定
      this.SetDialogData();
    }

    /// <summary>
    /// キー入力イベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void SyohinDialog_KeyDown(object sender, KeyEventArgs e)
    {
      // 組合せ商品内訳がフォーカスを持っている場合は何もしない
      if (this.ActiveControl == this.combineList || this.ActiveControl.Parent == this.combineList) return;
      // ENTERキーが押下された場合
      if (e.KeyCode == Keys.Enter && !this.descriptionTextBox.Focused)
      {
        // SHIFTキーが押されていたら逆方向
        var forward = (e.Modifiers != Keys.Shift);
        // 次のコントロールを選択
        this.SelectNextControl(this.ActiveControl, forward, true, true, true);
        // デフォルトの動作をキャンセル
        e.Handled = true;
      }
      // End定義キーが押されていたらフォーカスを持っているコントロールに定義された処理を呼び出す
      if (e.KeyCode == Keys.End)
      {
        // 商品区分1のコードテキストボックス
        if (this.kbncodTextBox1.Focused)
        {
          // End on a focused category code box opens the same search dialog as its "..." button.
          // The designer also wires DoubleClick to this handler.
          this.kubunButton1_Click(this, EventArgs.Empty);
          // The key is marked handled so the focused box does not also act on End.
          e.Handled = true;
        }
        // 商品区分2のコードテキストボックス
        if (this.kbncodTextBox2.Focused)
        {
          // Category 2 goes through the same path with kubun id 5.
          this.kubunButton2_Click(this, EventArgs.Empty);
          e.Handled = true;
        }
        // 紐付け商品のコードテキストボックス
        if (this.zkoshnTextBox.Focused)
        {
          // The linked-product code box opens the product picker in the same way.
          this.zkoshnButton_Click(this, EventArgs.Empty);
          e.Handled = true;
        }
      }
    }

    /// <summary>
    /// キープレスイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void SyohinDialog_KeyPress(object sender, KeyPressEventArgs e)
    {
      // ENTERキーが押下された場合
      if (e.KeyChar == '\r')
      {
        // デフォルトの動作をキャンセル
        e.Handled = true;
      }
    }

    /// <summary>
    /// 最初に移動ボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void moveFirstButton_Click(object sender, EventArgs e)
    {
      // 画面更新データをセット
      if (!this.UpdateRecord(true)) return;
      // 商品一覧フォームの選択レコードを移動
      if (!this.syohinForm.MoveSelectedRecord(SetViewRecordMode.First)) return;
      // 編集モードを変更
      this.editMode = 1;
      // 画面表示データの設定
      this.SetDialogData();
    }

    /// <summary>
    /// 前に戻るボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void movePreviousButton_Click(object sender, EventArgs e)
    {
      // 画面更新データをセット
      if (!this.UpdateRecord(true)) return;
      // 商品一覧フォームの選択レコードを移動
      if (!this.syohinForm.MoveSelectedRecord(SetViewRecordMode.Previous)) return;
      // 編集モードを変更
      this.editMode = 1;
      // 画面表示データの設定
      this.SetDialogData();
    }

    /// <summary>
    /// 次に移動ボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void moveNextButton_Click(object sender, EventArgs e)
    {
      // 画面更新データをセット
      if (!this.UpdateRecord(true)) return;
      // 商品一覧フォームの選択レコードを移動
      if (!this.syohinForm.MoveSelectedRecord(SetViewRecordMode.Next)) return;
      // 編集モードを変更
      this.editMode = 1;
      // 画面表示データの設定
      this.SetDialogData();
    }

    /// <summary>
    /// 最後に移動ボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void moveLastButton_Click(object sender, EventArgs e)
    {
      // 画面更新データをセット
      if (!this.UpdateRecord(true)) return;
      // 商品一覧フォームの選択レコードを移動
      if (!this.syohinForm.MoveSelectedRecord(SetViewRecordMode.Last)) return;
      // 編集モードを変更
      this.editMode = 1;
      // 画面表示データの設定
      this.SetDialogData();
    }

    /// <summary>
    /// 新規追加ボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void addNewButton_Click(object sender, EventArgs e)
    {
      // 画面更新データをセット
      if (!this.UpdateRecord(true)) return;
      // 編集モードを変更
      this.editMode = 0;
      // 画面表示データの設定
      this.SetDialogData();
    }

    /// <summary>
    /// 削除ボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void deleteButton_Click(object sender, EventArgs e)
    {
      // 商品レコードのインスタンス
      var targetRecord = new SYOHINREC();
      // 商品マスタからレコードを取得
      if (!this.syohinMst.GetRecord(targetRecord, this.shncodTextBox.Text)) return;
      // 商品一覧フォームに削除を依頼し、削除に成功したら
      if (this.syohinForm.DeleteRecord(targetRecord))
      {
        // 新規追加モード
        this.editMode = 0;
        // 画面表示データの設定
        this.SetDialogData();
      }
    }

    /// <summary>
    /// 登録ボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void saveButton_Click(object sender, EventArgs e)
    {
      // 画面更新データをセット
      if (!this.UpdateRecord(false)) return;
      // 新規追加モード
      this.editMode = 0;
      // 画面表示データの設定
      this.SetDialogData();
    }

    /// <summary>
    /// 単位名ボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void tninamButton_Click(object sender, EventArgs e)
    {
      // 単位選択ダイアログ
      var form = new TaniSelectDialog();
      // ダイアログの表示
      if (form.ShowDialog() == DialogResult.OK)
      {
        // 単位名テキストボックスの単位名を選択された値に設定
        this.tninamTextBox.Text = form.SelectedString;
      }
    }

    /// <summary>
    /// 商品区分1のコードテキストボックスイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void kbncodTextBox1_Leave(object sender, EventArgs e)
    {
      // 区分レコードのインスタンス
      var targetRecord = new KUBUNREC();
      // 商品区分で商品区分1の値が0以外の場合
      if (this.kbncodTextBox1.Value != 0)
      {
        // 区分マスタからレコードを取得
        if (!this.kubunMst.GetRecord(targetRecord, 4, (short)this.kbncodTextBox1.Value))
        {
          // エラーメッセージを表示
          ApplicationMessage.ShowErrorMessage(string.Format("この{0}コードは登録されていません", MyApplication.GetKubunIdName(4)));
          // 商品区分1のコードテキストボックスにフォーカス設定
          this.kbncodTextBox1.Focus();
          // When the lookup fails, the old name is left in place and focus is pulled back into the
          // code box. The user therefore stays here until the code is registered or set to 0.
          return;
        }
        // 区分名を表示
        this.kbnnamTextBox1.Text = targetRecord.kbnnam;
      }
      // ゼロの場合
      else
      {
        // 区分名をクリアー
        this.kbnnamTextBox1.Text = "";
      }
    }

    /// <summary>
    /// 商品区分1のボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void kubunButton1_Click(object sender, EventArgs e)
    {
      // 商品区分検索ダイアログ
      var form = new KubunForm(4, true);
      // ダイアログが表示され、OKボタンが押下された場合
      if (form.ShowDialog() == DialogResult.OK)
      {
        // 選択された商品区分レコードから商品区分1のコードと名称をセット
        this.kbncodTextBox1.Value = form.SelectedRecord.kbncod;
        // Code and name come from the same chosen record, so no master lookup is needed here.
        this.kbnnamTextBox1.Text = form.SelectedRecord.kbnnam;
      }
    }

    /// <summary>
    /// 商品区分2のコードテキストボックスイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void kbncodTextBox2_Leave(object sender, EventArgs e)
    {
      // 区分レコードのインスタンス
      var targetRecord = new KUBUNREC();
      // 商品区分で商品区分2の値が0以外の場合
      if (this.kbncodTextBox2.Value != 0)
      {
        // 区分マスタからレコードを取得
        if (!this.kubunMst.GetRecord(targetRecord, 5, (short)this.kbncodTextBox2.Value))
        {
          // エラーメッセージを表示
          ApplicationMessage.ShowErrorMessage(string.Format("この{0}コードは登録されていません", MyApplication.GetKubunIdName(5)));
          // 商品区分2のコードテキストボックスにフォーカス設定
          this.kbncodTextBox2.Focus();
          // This mirrors category 1: an unknown nonzero code keeps focus in kbncodTextBox2 and
          // leaves the shown name unchanged.
          return;
        }
        // 区分名を表示
        this.kbnnamTextBox2.Text = targetRecord.kbnnam;
      }
      // ゼロの場合
      else
      {
        // 区分名をクリアー
        this.kbnnamTextBox2.Text = "";
      }
    }

    /// <summary>
    /// 商品区分2のボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void kubunButton2_Click(object sender, EventArgs e)
    {
      // 商品区分検索ダイアログ
      var form = new KubunForm(5, true);
      // ダイアログが表示され、OKボタンが押下された場合
      if (form.ShowDialog() == DialogResult.OK)
      {
        // 選択された商品区分レコードから商品区分2のコードと名称をセット
        this.kbncodTextBox2.Value = form.SelectedRecord.kbncod;
        // Code and name are copied together from the chosen category-2 record.
        this.kbnnamTextBox2.Text = form.SelectedRecord.kbnnam;
      }
    }

    /// <summary>
    /// 在庫管理の紐付け商品のコードテキストボックスイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void zkoshnTextBox_Leave(object sender, EventArgs e)
    {
      // 商品レコードのインスタンス
      var targetRecord = new SYOHINREC();
      // 在庫管理の紐付け商品のコードテキストボックスに文字列がある場合
      if (this.zkoshnTextBox.Text != string.Empty)
      {
        // 商品マスタからレコードを取得
        if (!this.syohinMst.GetRecord(targetRecord, this.zkoshnTextBox.Text))
        {
          // エラーメッセージを表示
          ApplicationMessage.ShowErrorMessage("この商品コードは登録されていません");
          // 在庫管理の紐付け商品のコードテキストボックスにフォーカス設定
          this.zkoshnTextBox.Focus();
          // An empty code clears the name without a lookup, so no link is a valid state. A
          // nonempty code that cannot be found keeps focus here.
          return;
        }
        // 在庫管理の紐付け商品の商品名をセット
        this.zkoshnNameTextBox.Text = targetRecord.shnnam;
      }
      // 文字列がない場合
      else
      {
        // 在庫管理の紐付け商品の商品名をクリアー
        this.zkoshnNameTextBox.Text = "";
      }
    }

    /// <summary>
    /// 在庫管理の紐付け商品のボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void zkoshnButton_Click(object sender, EventArgs e)
    {
      // 商品検索ダイアログ
      var form = new SyohinForm(true);
      // ダイアログが表示され、OKボタンが押下された場合
      if (form.ShowDialog() == DialogResult.OK)
      {
        // 選択された商品レコードから在庫管理の紐付け商品のコードと商品名をセット
        this.zkoshnTextBox.Text = form.SelectedRecord.shncod;
        // SyohinForm(true) is shown as a picker, and the chosen record's code and name fill the
        // two linked-product boxes together.
        this.zkoshnNameTextBox.Text = form.SelectedRecord.shnnam;
      }
    }

    /// <summary>
    /// 売上単価区分選択変更イベント
    /// 現在の設定をバッファに記憶して、新しい単価区分の設定を表示する
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void utkkbnComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // 得意先ランク別の単価の場合
      if (this.utkkbnIndex == 1)
      {
        // The boxes still show the values of the previous type (utkkbnIndex), so they are saved
        // into that type's buffer before the switch. Example: type 1 shows 500/450/400 and the
        // user picks type 2. utanka becomes {500,450,400}, and SetUriageTanka then shows uritsu.
        // Types 0 and 3 save nothing, because their boxes are blank.
        this.utanka[0] = this.utankaTextBox2.Value;
        this.utanka[1] = this.utankaTextBox3.Value;
        this.utanka[2] = this.utankaTextBox4.Value;
      }
      // 標準単価×得意先ランク別の掛率の場合
      if (this.utkkbnIndex == 2)
      {
        // Rates on screen for type 2 go into uritsu in the same way, ready to be restored when
        // type 2 is picked again.
        this.uritsu[0] = this.utankaTextBox2.Value;
        this.uritsu[1] = this.utankaTextBox3.Value;
        this.uritsu[2] = this.utankaTextBox4.Value;
      }
      // 売上単価区分インデックスを変更
      this.utkkbnIndex = this.utkkbnComboBox.SelectedIndex;
      // 売上単価・掛け率を設定
      this.SetUriageTanka();
    }

    /// <summary>
    /// 売上単価の税込みチェック変更イベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void utkmodCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // 仕入単価が「標準単価×仕入掛率」の場合
      if (this.stkkbnComboBox.SelectedIndex == 1)
      {
        // With purchase type 1, the purchase tax-included flag follows the sales flag.
        // SetSiireTanka disables that checkbox in this mode, so this is the only way it changes.
        this.stkmodCheckBox.Checked = this.utkmodCheckBox.Checked;
      }
    }

    /// <summary>
    /// 仕入単価選択変更イベント
    /// 現在の設定をバッファに記憶して、新しい単価区分の設定を表示する
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void stkkbnComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // 標準単価の場合
      if (this.stkkbnIndex == 0)
      {
        // The value on screen was a purchase price, so it is saved before the box changes meaning.
        // Example: 300 is shown and type 1 is picked. stanka becomes 300 and the box then shows
        // sritsu.
        this.stanka = this.stankaTextBox.Value;
      }
      // 標準単価X仕入掛率の場合
      if (this.stkkbnIndex == 1)
      {
        // 仕入掛率
        this.sritsu = this.stankaTextBox.Value;
      }
      // 仕入単価区分インデックスを変更
      this.stkkbnIndex = this.stkkbnComboBox.SelectedIndex;
      // 仕入単価・掛け率を設定
      this.SetSiireTanka();
    }

    /// <summary>
    /// タブコントロールが切り替わる時のイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
    {
      // 編集モード以外の場合
      if (this.editMode != 1)
      {
        // 得意先別単価、仕入先別単価、組合せ商品内訳タブをクリックされた場合
        if (e.TabPage == this.tabPage3 || e.TabPage == this.tabPage4 || e.TabPage == this.tabPage5)
        {
          // エラーメッセージを表示
          ApplicationMessage.ShowErrorMessage("得意先別単価、仕入先別単価、組合せ商品内訳は、一度商品を登録した後に行って下さい");
          // タブ切り替えをキャンセル
          e.Cancel = true;
          // Cancelling keeps the current tab. Outside edit mode SetDialogData also removes these
          // three pages, so this check applies only while they are still present.
          return;
        }
      }
      // 組合せ商品内訳タブが開かれる場合、リストが狭すぎたら広げる
      if (e.TabPage == this.tabPage5)
      {
        // リストのコンボボックスが表示されない幅になっている場合
        if (this.combineList.Width < this.combineList.GetNeedSize(0).Width)
        {
          // ダイアログの幅を伸ばす
          var width = this.ClientSize.Width + (this.combineList.GetNeedSize(0).Width - this.combineList.Width);
          // The dialog is widened by exactly the shortfall. Example: combineList is 452 wide and
          // needs 500, so a client width of 456 becomes 504. The tab control is anchored on all
          // four sides and the list is docked Fill, so the list grows by the same 48.
          this.ClientSize = new System.Drawing.Size(width, this.ClientSize.Height);
        }
      }
    }

    /// <summary>
    /// 閉じるボタンイベント
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void closeButton_Click(object sender, EventArgs e)
    {
      // 画面更新データをセット
      // Under Mono a button's own result closes the dialog even after the handler sets None, so it closes only here
      if (!this.UpdateRecord(true)) this.DialogResult = DialogResult.None;
      else this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// ダイアログ表示設定
    /// 商品フォームの情報をダイアログに表示を設定する
    /// </summary>
    private void SetDialogData()
    {
      // 前後のレコードがあるかどうか
      var hasPrevious = false;
      // Both flags stay false when the list form has no selection, which disables all four move
      // buttons at the end of this method.
      var hasNext = false;
      // 商品レコードのインスタンス
      SYOHINREC record = null;
      // 商品フォームの選択レコードがnullでない場合
      if (this.syohinForm.SelectedRecord != null)
      {
        // 商品フォームの選択レコードをコピー
        record = (SYOHINREC)this.syohinForm.SelectedRecord.Clone();
        // 前後のレコードがあるかどうかを取得
        hasPrevious = this.syohinForm.HasPreviousRecord(record);
        // The two flags only drive the Enabled state of the move buttons. Whether the buttons can
        // actually move is decided again in MoveSelectedRecord.
        hasNext = this.syohinForm.HasNextRecord(record);
      }
      else
      {
        // 新規追加モード
        this.editMode = 0;
      }
      // 何もレコードがない場合と、新規追加時はレコードを新規作成
      if (this.editMode == 0)
      {
        // 新しい商品レコードのインスタンスを作成
        record = new SYOHINREC();
        // 消費税区分を初期値にセット
        record.szekbn = CompanySetting.szekbn;
        // 仕入単価税込（初期設定どおり）
        record.stkmod = CompanySetting.tnkmod[0];
        // 売上単価税込（初期設定どおり）
        record.utkmod = CompanySetting.tnkmod[1];
        // 売価単価税込（初期設定どおり）
        record.btkmod = CompanySetting.tnkmod[2];
      }

      // Only the description is shown from the option data. For a new record it is parsed from a
      // fresh SYOHINREC's optstr.
      var optionData = new SyohinOption(record.optstr);

      // 画面表示設定
      // 商品コード
      this.shncodTextBox.Text = this.editMode == 2 ? "" : record.shncod;
      // In edit mode the code is read-only and skipped by Tab, because UpdateRecord finds the
      // stored record by this code. When editMode is 2, the box starts empty and editable while
      // the other fields come from the selected record.
      this.shncodTextBox.ReadOnly = (this.editMode == 1);
      this.shncodTextBox.TabStop = (this.editMode != 1);
      // 検索名
      this.shscodTextBox.Text = record.shscod;
      // 品番
      this.shacodTextBox.Text = record.shacod;
      // 商品名
      this.shnnamTextBox.Text = record.shnnam;
      // 規格
      this.kikakuTextBox.Text = record.kikaku;
      // 単位名
      this.tninamTextBox.Text = record.tninam;
      // 入り数
      this.irisuTextBox.Value = record.irisu;
      // 商品部門
      this.sbumonComboBox.SelectedIndex = record.sbucod;
      // 消費税区分
      this.szekbnComboBox.SelectedIndex = record.szekbn;
      // 商品区分1
      this.kbncodTextBox1.Value = record.kbncod1;
      // 商品区分1の区分名取得
      this.kbnnamTextBox1.Text = this.kubunMst.GetName(4, record.kbncod1);
      // 商品区分2
      this.kbncodTextBox2.Value = record.kbncod2;
      // 商品区分2の区分名取得
      this.kbnnamTextBox2.Text = this.kubunMst.GetName(5, record.kbncod2);
      // 在庫管理
      this.zkokbnCheckBox.Checked = (record.zkokbn == 1);
      // 在庫管理の紐付け商品
      this.zkoshnTextBox.Text = record.zkoshn;
      // 在庫管理の紐付け商品の商品名取得
      this.zkoshnNameTextBox.Text = this.syohinMst.GetName(record.zkoshn);
      // 終売商品
      this.syubaiCheckBox.Checked = record.syubai == 1;
      // 売上単価
      this.utanka[0] = record.utkkbn == 1 ? record.utanka2 : 0;
      // Only the buffer that matches the record's type receives utanka2..4; the other buffer is
      // zeroed. Example: utkkbn 2 with 90/85/80 gives uritsu {90,85,80} and utanka {0,0,0}.
      this.utanka[1] = record.utkkbn == 1 ? record.utanka3 : 0;
      this.utanka[2] = record.utkkbn == 1 ? record.utanka4 : 0;
      this.uritsu[0] = record.utkkbn == 2 ? record.utanka2 : 0;
      this.uritsu[1] = record.utkkbn == 2 ? record.utanka3 : 0;
      this.uritsu[2] = record.utkkbn == 2 ? record.utanka4 : 0;
      // The index is set to -1 first so that, if SelectedIndexChanged fires, the handler saves
      // nothing from the previous record's boxes over the buffers just loaded.
      this.utkkbnIndex = -1;
      this.utkkbnComboBox.SelectedIndex = record.utkkbn;
      // This is set explicitly because the change event does not fire when the new index equals
      // the old one.
      this.utkkbnIndex = this.utkkbnComboBox.SelectedIndex;

      this.utkmodCheckBox.Checked = record.utkmod == 1;

      // The standard price (utanka1) is shown for every sales type. Boxes 2..4 are filled from the
      // buffers by the call below.
      this.utankaTextBox1.Value = record.utanka1;
      // This is called directly because the combo's change handler may not have run when the index
      // was unchanged.
      this.SetUriageTanka();
      // 売価単価
      this.btkmodCheckBox.Checked = record.btkmod == 1;
      // The retail price box is always shown, whatever the sales price type.
      this.btankaTextBox.Value = record.btanka;
      // 仕入単価
      this.stanka = record.stkkbn == 0 ? record.stanka : 0;
      // record.stanka is a price for type 0 and a rate for type 1, so it goes into one buffer and
      // the other is zeroed.
      this.sritsu = record.stkkbn == 1 ? record.stanka : 0;
      // The same -1 guard as for the sales combo keeps the handler from saving the previous
      // record's box into stanka or sritsu.
      this.stkkbnIndex = -1;
      this.stkkbnComboBox.SelectedIndex = record.stkkbn;
      this.stkkbnIndex = this.stkkbnComboBox.SelectedIndex;
      // For type 1, SetSiireTanka then overrides this with the sales flag.
      this.stkmodCheckBox.Checked = record.stkmod == 1;
      // This is called directly for the same reason as SetUriageTanka above.
      this.SetSiireTanka();
      // 得意先別単価
      this.tokuisakiKeiyakuList.SyohinCode = record.shncod;
      // Each list receives its side's tax-included flag: utkmod for customer prices and stkmod for
      // supplier prices.
      this.tokuisakiKeiyakuList.TankaMode = record.utkmod;
      this.tokuisakiKeiyakuList.ShowData();
      // 仕入先別単価
      this.siiresakiKeiyakuList.SyohinCode = record.shncod;
      this.siiresakiKeiyakuList.TankaMode = record.stkmod;
      this.siiresakiKeiyakuList.ShowData();
      // The combination list is loaded by code. UpdateRecord later checks its Modified flag and
      // calls SaveData.
      this.combineList.SetData(record.shncod);
      this.descriptionTextBox.Text = optionData.description;
      // 編集モードの場合のみ得意先別単価、仕入先別単価、組合せ商品内訳タブを表示
      if (this.editMode == 1)
      {
        // Add appends at the end, so pages removed in new mode come back after any page still
        // present.
        if (!this.tabControl.TabPages.Contains(this.tabPage3)) this.tabControl.TabPages.Add(this.tabPage3);
        if (!this.tabControl.TabPages.Contains(this.tabPage4)) this.tabControl.TabPages.Add(this.tabPage4);
        // The combination tab follows MyApplication.CombineEnabled, which is checked again on
        // every load.
        if (MyApplication.CombineEnabled && !this.tabControl.TabPages.Contains(this.tabPage5))
          this.tabControl.TabPages.Add(this.tabPage5);
        if (!MyApplication.CombineEnabled && this.tabControl.TabPages.Contains(this.tabPage5))
          this.tabControl.TabPages.Remove(this.tabPage5);
        // This keeps the options tab last. Example: new mode leaves pages 1,2,6, and adding 3,4,5
        // gives 1,2,6,3,4,5. Page 6 is at index 2, below the last index 5, so it is removed and
        // appended, giving 1,2,3,4,5,6.
        var index = tabControl.TabPages.IndexOf(this.tabPage6);
        if (index >= 0 && index < this.tabControl.TabPages.Count - 1)
        {
          tabControl.TabPages.Remove(this.tabPage6);
          tabControl.TabPages.Add(this.tabPage6);
        }
      }
      else
      {
        // Outside edit mode the three code-dependent tabs are removed if present.
        if (this.tabControl.TabPages.Contains(this.tabPage3)) this.tabControl.TabPages.Remove(this.tabPage3);
        if (this.tabControl.TabPages.Contains(this.tabPage4)) this.tabControl.TabPages.Remove(this.tabPage4);
        if (this.tabControl.TabPages.Contains(this.tabPage5)) this.tabControl.TabPages.Remove(this.tabPage5);
      }
      // 前後のレコードがあるかどうかを表示
      this.moveFirstButton.Enabled = hasPrevious;
      // First and Previous share hasPrevious, and Next and Last share hasNext.
      this.movePreviousButton.Enabled = hasPrevious;
      this.moveNextButton.Enabled = hasNext;
      this.moveLastButton.Enabled = hasNext;
      // 編集モードの場合のみ削除ボタンを表示
      this.deleteButton.Enabled = (this.editMode == 1);
      // 編集モード以外なら商品コードにフォーカスを設定
      if (this.editMode != 1)
        this.shncodTextBox.Focus();
      // 編集モードなら商品名にフォーカスを設定
      else
        this.shnnamTextBox.Focus();
    }

    /// <summary>
    /// 更新データコントロール
    /// </summary>
    /// <param name="confirm">確認表示をするかどうか</param>
    /// <returns>処理成功ならtrue</returns>
    private bool UpdateRecord(bool confirm)
    {
      // 商品レコードのインスタンスを作成
      var record = new SYOHINREC();
      // 商品オプションのインスタンス
      var optionData = new SyohinOption(record.optstr);
      // 画面コントロールから変更データをセット
      record.shncod = this.shncodTextBox.Text.TrimEnd();
      // Like the code above, each text field is trimmed only at the end. A code typed as spaces
      // therefore becomes empty and is handled by the empty-code check below.
      record.shscod = this.shscodTextBox.Text.TrimEnd();
      record.shacod = this.shacodTextBox.Text.TrimEnd();
      record.shnnam = this.shnnamTextBox.Text.TrimEnd();
      record.kikaku = this.kikakuTextBox.Text.TrimEnd();
      record.tninam = this.tninamTextBox.Text.TrimEnd();
      record.irisu = this.irisuTextBox.Value;
      // Combo indexes are saved as codes; these are the same values SetDialogData assigned to
      // SelectedIndex, so they round-trip.
      record.sbucod = (byte)this.sbumonComboBox.SelectedIndex;
      record.szekbn = (byte)this.szekbnComboBox.SelectedIndex;
      record.kbncod1 = (short)this.kbncodTextBox1.Value;
      record.kbncod2 = (short)this.kbncodTextBox2.Value;
      record.zkokbn = (byte)(this.zkokbnCheckBox.Checked ? 1 : 0);
      record.zkoshn = this.zkoshnTextBox.Text.TrimEnd();
      record.syubai = (byte)(this.syubaiCheckBox.Checked ? 1 : 0);
      record.utkkbn = (byte)this.utkkbnComboBox.SelectedIndex;
      // The tax-included flags are forced to 0 when szekbn is 1 (the second item, 非課税), whatever
      // the checkbox shows. Example: szekbn 1 with utkmod checked saves utkmod 0.
      record.utkmod = (byte)(record.szekbn != 1 && this.utkmodCheckBox.Checked ? 1 : 0);
      record.utanka1 = this.utankaTextBox1.Value;
      // utanka2..4 are saved straight from the boxes. They hold prices or rates depending on
      // utkkbn, and are 0 for types 0 and 3.
      record.utanka2 = this.utankaTextBox2.Value;
      record.utanka3 = this.utankaTextBox3.Value;
      record.utanka4 = this.utankaTextBox4.Value;
      record.btkmod = (byte)(record.szekbn != 1 && this.btkmodCheckBox.Checked ? 1 : 0);
      record.btanka = this.btankaTextBox.Value;
      record.stkkbn = (byte)this.stkkbnComboBox.SelectedIndex;
      record.stkmod = (byte)(record.szekbn != 1 && this.stkmodCheckBox.Checked ? 1 : 0);
      // stanka is saved as a price for stkkbn 0 and as a rate for stkkbn 1.
      record.stanka = this.stankaTextBox.Value;

      // The description is trimmed and written into the option data parsed from the fresh record's
      // optstr.
      optionData.description = this.descriptionTextBox.Text.TrimEnd();
      
      // The option data is serialized back into optstr, so the description is stored as part of
      // that string.
      record.optstr = optionData.ToString();
      // 商品コードが空の場合
      // 空は登録しない
      if (record.shncod == string.Empty)
      {
        // 商品名を入力されていた場合
        if (record.shnnam.Length > 0)
        {
          // エラーメッセージを表示
          ApplicationMessage.ShowErrorMessage("商品コードが入力されていません");
          // An empty code with a name is an error. An empty code with an empty name returns true
          // with nothing stored, so leaving a blank new form never prompts. A code with an empty
          // name goes on only while Shift is held.
          return false;
        }
        // 正常終了
        return true;
      }
      // 商品名が空の場合
      if (record.shnnam.Length == 0)
      {
        // エラーメッセージを表示
        ApplicationMessage.ShowErrorMessage("商品名が入力されていません");
        // SHIFTキーが押されていない場合は処理終了
        if ((ModifierKeys & Keys.Shift) != Keys.Shift)
          return false;
      }
      // 重複チェック区分が「使う」で、検索名が空でない場合
      if (CompanySetting.shschk == 1 && record.shscod != string.Empty)
      {
        // 商品マスタに更新しようとするレコードの商品コード以外で同じ検索名のレコードを検索
        this.syohinMst.OpenSqlDataReader(string.Format("select * from syohin where shncod <> '{0}' and shscod = '{1}'", record.shncod.Replace("'", "''"), record.shscod.Replace("'", "''")));
        // HasRows is read before the reader is closed. The query excludes the record's own code,
        // so re-saving an unchanged search name passes, and single quotes are doubled for the SQL
        // literals.
        var statusRead = this.syohinMst.SqlDataReaderHasRows;
        // The reader is closed before the message box and before GetRecord uses syohinMst again.
        this.syohinMst.CloseSqlDataReader();
        // レコードがあった場合
        if (statusRead)
        {
          // エラーメッセージを表示
          ApplicationMessage.ShowErrorMessage(string.Format("この{0}は既に使われています", CompanySetting.shsnam));
          // 処理終了
          return false;
        }
      }
      // 重複チェック区分が「使う」で、品番が空でない場合
      if (CompanySetting.shachk == 1 && record.shacod != string.Empty)
      {
        // 商品マスタに更新しようとするレコードの商品コード以外で同じ品番のレコードを検索
        this.syohinMst.OpenSqlDataReader(string.Format("select * from syohin where shncod <> '{0}' and shacod = '{1}'", record.shncod.Replace("'", "''"), record.shacod.Replace("'", "''")));
        // This is the same check for part number, controlled by shachk.
        var statusRead = this.syohinMst.SqlDataReaderHasRows;
        // This reader is also closed before the next use of syohinMst.
        this.syohinMst.CloseSqlDataReader();
        // レコードがあった場合
        if (statusRead)
        {
          // エラーメッセージを表示
          ApplicationMessage.ShowErrorMessage(string.Format("この{0}は既に使われています", CompanySetting.shanam));
          // 処理終了
          return false;
        }
      }
      // 商品マスタに更新するレコードのインスタンスを作成
      var checkRecord = new SYOHINREC();
      // 商品マスタからレコードを取得
      var exists = this.syohinMst.GetRecord(checkRecord, record);
      // 取得できた場合
      if (exists)
      {
        // 編集モード以外の場合
        if (this.editMode != 1)
        {
          // エラーメッセージを表示
          ApplicationMessage.ShowErrorMessage("この商品コードは既に登録されています");
          // 処理終了
          return false;
        }
        // 使用者保護の値をセット
        record.zikosu1 = checkRecord.zikosu1;
        // No control holds zikosu1..4, so they are copied from the stored record. The comparison
        // then covers only edited fields, and saving keeps the stored values.
        record.zikosu2 = checkRecord.zikosu2;
        record.zikosu3 = checkRecord.zikosu3;
        record.zikosu4 = checkRecord.zikosu4;
        // 商品マスタのデータと比較し、画面入力データが同じ場合
        if (record.Eqauls(checkRecord) && !this.combineList.Modified)
        {
          // 正常終了
          return true;
        }
      }
      // 確認表示をするかどうか
      if (confirm)
      {
        // 確認ダイアログを表示
        var result = ApplicationMessage.ConfirmExecution(string.Format("「{0} {1}」の変更を保存しますか？", record.shncod, record.shnnam), MessageBoxButtons.YesNoCancel);
        // キャンセルが押下された場合
        if (result == DialogResult.Cancel)
        {
          // Cancel returns false, so the caller stays on the current record. The close button then
          // keeps the dialog open.
          return false;
        }
        // 入力されたデータの保存が許可されていない場合
        else if (result == DialogResult.No)
        {
          // 正常終了
          return true;
        }
      }
      // Combination rows are saved under the code before the list form stores the product. This
      // step is reached when the product fields differ or combineList is modified.
      this.combineList.SaveData(record.shncod);
      // 商品フォームに更新を依頼し
      return this.syohinForm.UpdateRecord(record, exists);
    }

    /// <summary>
    /// 売上単価と得意先ランク別の掛率設定
    /// </summary>
    private void SetUriageTanka()
    {
      // 単価区分が得意先ランク別の単価または得意先ランク別の掛率の場合
      var enable = this.utkkbnComboBox.SelectedIndex == 1 || this.utkkbnComboBox.SelectedIndex == 2;
      // 単価を入力可能とするかどうか
      this.utankaTextBox2.Enabled = enable;
      // Boxes 2..4 accept input only for type 1 (rank prices) or type 2 (rank rates).
      this.utankaTextBox3.Enabled = enable;
      this.utankaTextBox4.Enabled = enable;
      // TabStop follows the same flag as Enabled.
      this.utankaTextBox2.TabStop = enable;
      this.utankaTextBox3.TabStop = enable;
      this.utankaTextBox4.TabStop = enable;
      // 単価区分が得意先ランク別の単価の場合
      if (this.utkkbnComboBox.SelectedIndex == 1)
      {
        // 単価をランク別に変更
        this.utankaLabel2.Text = "Aランク単価";
        this.utankaLabel3.Text = "Bランク単価";
        this.utankaLabel4.Text = "Cランク単価";
        // Rank prices use the company price format.
        this.utankaTextBox2.Format = MyApplication.TankaFormat;
        this.utankaTextBox3.Format = MyApplication.TankaFormat;
        this.utankaTextBox4.Format = MyApplication.TankaFormat;
        // Values come from the utanka buffer, not from the record, so edits made before switching
        // types survive.
        this.utankaTextBox2.Value = this.utanka[0];
        this.utankaTextBox3.Value = this.utanka[1];
        this.utankaTextBox4.Value = this.utanka[2];
        // The unit labels switch to yen for prices.
        this.utankaYenLabel2.Text = "円";
        this.utankaYenLabel3.Text = "円";
        this.utankaYenLabel4.Text = "円";
      }
      // 単価区分が「標準単価×得意先ランク別の掛率の場合」
      if (this.utkkbnComboBox.SelectedIndex == 2)
      {
        // The same three rows become A/B/C rank rates.
        this.utankaLabel2.Text = "Aランク掛率";
        this.utankaLabel3.Text = "Bランク掛率";
        this.utankaLabel4.Text = "Cランク掛率";
        // This is a .NET format with positive, negative and zero sections. 85 shows as "85.0", and
        // 0 shows as an empty box because of the third section "#".
        this.utankaTextBox2.Format = "##0.0;##0.0;#";
        this.utankaTextBox3.Format = "##0.0;##0.0;#";
        this.utankaTextBox4.Format = "##0.0;##0.0;#";
        // Rates come from the uritsu buffer.
        this.utankaTextBox2.Value = this.uritsu[0];
        this.utankaTextBox3.Value = this.uritsu[1];
        this.utankaTextBox4.Value = this.uritsu[2];
        // The unit labels switch to percent for rates.
        this.utankaYenLabel2.Text = "％";
        this.utankaYenLabel3.Text = "％";
        this.utankaYenLabel4.Text = "％";
      }
      // 単価区分が「得意先ランク別の単価」「標準単価×得意先ランク別の掛率」以外の場合
      if (this.utkkbnComboBox.SelectedIndex != 1 && this.utkkbnComboBox.SelectedIndex != 2)
      {
        // 表示をクリアー
        this.utankaLabel2.Text = "";
        // For types 0 and 3 the rows are blanked and their values set to 0, so UpdateRecord saves
        // 0 in utanka2..4. The buffers keep their contents until SetDialogData reloads them.
        this.utankaLabel3.Text = "";
        this.utankaLabel4.Text = "";
        // The zeroed boxes are what UpdateRecord reads for utanka2..4.
        this.utankaTextBox2.Value = 0;
        this.utankaTextBox3.Value = 0;
        this.utankaTextBox4.Value = 0;
        this.utankaYenLabel2.Text = "";
        this.utankaYenLabel3.Text = "";
        this.utankaYenLabel4.Text = "";
      }
    }

    /// <summary>
    /// 仕入単価設定
    /// </summary>
    private void SetSiireTanka()
    {
      // 単価区分が仕入単価の場合
      if (this.stkkbnComboBox.SelectedIndex == 0)
      {
        // 仕入単価を表示
        this.stankaLabel.Text = "仕入単価";
        // Type 0 shows a yen price in the company price format.
        this.stankaTextBox.Format = MyApplication.TankaFormat;
        // The value comes from the stanka buffer filled by SetDialogData or the combo handler.
        this.stankaTextBox.Value = this.stanka;
        this.stankaYenLabel.Text = "円";
        // 仕入単価税込みを入力可能とする
        this.stkmodCheckBox.Enabled = true;
      }
      // 掛け率の場合
      if (this.stkkbnComboBox.SelectedIndex == 1)
      {
        // 掛け率を表示
        this.stankaLabel.Text = "仕入掛率";
        // Type 1 shows a rate in the same one-decimal format as the sales rank rates, so 0 appears
        // empty.
        this.stankaTextBox.Format = "##0.0;##0.0;#";
        this.stankaTextBox.Value = this.sritsu;
        // After the label change, the purchase tax flag is tied to the sales flag here and in
        // utkmodCheckBox_CheckedChanged.
        this.stankaYenLabel.Text = "％";
        // 標準単価×仕入掛率を選択した場合は、売上単価の税込みと連動
        this.stkmodCheckBox.Checked = this.utkmodCheckBox.Checked;
        // 仕入単価税込みを入力不可とする
        this.stkmodCheckBox.Enabled = false;
      }
    }
  }
}
