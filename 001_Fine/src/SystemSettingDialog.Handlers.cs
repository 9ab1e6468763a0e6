/*
 * Moves values both ways between the settings and the dialog's controls. Small Bind helpers fill a
 * control when save is false and write the setting when it is true. ExchangeValues covers the
 * settings that exist once. ExchangeHden, ExchangeKden and ExchangeForm cover only the kind
 * currently picked in their combo box; each SelectedIndexChanged handler writes the outgoing kind
 * before loading the new one. Form file names are edited in cloned arrays and copied back only on
 * OK, while a slip kind's settings are written as soon as the user switches away. The -1 kind
 * fields make the first selection during Load a load-only step.
 */
using System;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// システム設定ダイアログの処理部分です。Load で UserSetting・CompanySetting・SYSTEM レコード
    /// （MyApplication.SystemRec）から各コントロールを設定し、設定ボタンでそれらへ書き戻します。
    /// ファイルと SYSTEM レコードへの保存は呼び出し元（MainForm）が行います。
    /// </summary>
    public partial class SystemSettingDialog
    {
        /// <summary>
        /// いま表示している発生伝票・決済伝票・帳票フォームの種別（未表示は -1）
        /// </summary>
        private int hasseiKind = -1;
        private int kessaiKind = -1;
        /// <summary>
        /// Also indexes formName, whose 11 arrays must follow the order of formKindComboBox's
        /// items.
        /// </summary>
        private int formKind = -1;
        /// <summary>
        /// メール設定の入力欄が変更されたか。変更されたときだけパスワードを暗号化し直して書き戻す。
        /// </summary>
        private bool mailModified;

        /// <summary>
        /// Used only by the Leave handlers to check typed bank and branch codes.
        /// </summary>
        private BankMst bankMst = new BankMst();
        private BranchMst branchMst = new BranchMst();

        /// <summary>
        /// 日本語入力の選択肢（並びは ImeMode の値の順）
        /// </summary>
        private static readonly string[] imeModeName = { "制御なし", "オン", "オフ", "無効", "ひらがな", "全角カタカナ", "半角カタカナ", "全角英数", "半角英数" };

        public SystemSettingDialog()
        {
            InitializeComponent();

            // These three arrays must list the rows in the same order. formButton_Click finds a
            // row by the button's position and uses it to index formTextBox, and ExchangeForm
            // pairs the arrays by index.
            this.formLabel = new Label[] { formLabel1, formLabel2, formLabel3, formLabel4, formLabel5, formLabel6, formLabel7, formLabel8 };
            this.formTextBox = new TextBox[] { formTextBox1, formTextBox2, formTextBox3, formTextBox4, formTextBox5, formTextBox6, formTextBox7, formTextBox8 };
            this.formButton = new Button[] { formButton1, formButton2, formButton3, formButton4, formButton5, formButton6, formButton7, formButton8 };

            foreach (ComboBox comboBox in new ComboBox[] { tcdimeComboBox1, tssimeComboBox1, tnmimeComboBox1, tcdimeComboBox2, tssimeComboBox2, tnmimeComboBox2,
                scdimeComboBox, shsimeComboBox, shaimeComboBox, snmimeComboBox, kkkimeComboBox, kijimeComboBox, tekimeComboBox, bkoimeComboBox, ktekimeComboBox })
            {
                // Drop-down-list style limits the choice to the listed names. The index BindIndex
                // stores then maps directly onto an ImeMode value.
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox.Items.AddRange(imeModeName);
            }
            // 発生伝票は hden[取引区分 * 2 + 取引先区分]、決済伝票は kden[取引先区分]
            for (int i = 0; i < 6; i++)
            {
                // Example: i = 3 passes 1 and 1, which is hden[1 * 2 + 1]. So each item's index
                // equals the hden index used by the selection handler.
                hasseiKindComboBox.Items.Add(MyApplication.GetDenpyoName((byte)(i % 2), (byte)(i / 2)));
            }
            for (int i = 0; i < 2; i++)
            {
                // Item index i is the kden index used by kessaiKindComboBox_SelectedIndexChanged.
                kessaiKindComboBox.Items.Add(MyApplication.GetKessaiKindName((byte)i) + "伝票");
            }
            // The 11 names must keep the same order as the arrays built into formName in Load and
            // into forms in okButton_Click.
            formKindComboBox.Items.AddRange(new string[] { "見積書", "発注書", "受注書", "納品書", "請求書", "送り状", "元帳", "決済伝票", "顧客管理", "値札", "配送伝票" });
            // 振替の入金科目・集金方法は 1 から（0 は未設定）
            frikmkComboBox.Items.Add("");
            // Because of the leading blank item, an item's index equals the stored code. BindIndex
            // reads and writes that code directly.
            frikmkComboBox.Items.AddRange(CompanySetting.kamoku);
            frishoComboBox.Items.Add("");
            frishoComboBox.Items.AddRange(CompanySetting.shonam);
        }

        private void SystemSettingDialog_Load(object sender, EventArgs e)
        {
            // Clones, so form-name edits touch only this dialog's copies until okButton_Click
            // copies them back. Must be built before formKindComboBox.SelectedIndex is set below,
            // because that change reads formName.
            this.formName = new string[][] {
                (string[])CompanySetting.mitfrm.Clone(), (string[])CompanySetting.hchfrm.Clone(), (string[])CompanySetting.jchfrm.Clone(),
                (string[])CompanySetting.noufrm.Clone(), (string[])CompanySetting.seifrm.Clone(), (string[])CompanySetting.okrfrm.Clone(),
                (string[])CompanySetting.motfrm.Clone(), (string[])CompanySetting.kesfrm.Clone(), (string[])CompanySetting.kkkfrm.Clone(),
                (string[])CompanySetting.prcfrm.Clone(), (string[])CompanySetting.hsofrm.Clone() };

            // Fills every single-instance control. Change events raised while filling can set
            // mailModified, which is why it is cleared at the end.
            this.ExchangeValues(false);
            // The passwords as loaded; okButton_Click compares against them to decide whether to
            // ask for confirmation.
            this.orgPassword = MyApplication.SystemRec.paswrd;
            this.orgConfword = MyApplication.SystemRec.cfmwrd;

            // Moving each index from -1 to 0 raises SelectedIndexChanged. Since every kind field
            // is still -1, this loads kind 0 and writes nothing back.
            hasseiKindComboBox.SelectedIndex = 0;
            kessaiKindComboBox.SelectedIndex = 0;
            formKindComboBox.SelectedIndex = 0;
            // Called directly because the loaded checked state may equal the default. In that case
            // no CheckedChanged fires, and the enabled states would not match the values.
            sbuuseCheckBox_CheckedChanged(this, EventArgs.Empty);
            authenticationCheckBox_CheckedChanged(this, EventArgs.Empty);
            // 読み込みで起きた変更通知は数えない
            this.mailModified = false;
        }

        private void SystemSettingDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Enter first. Any modifier set other than exactly Shift
            // moves forward.
            if (e.KeyCode == Keys.Return)
            {
                // Enter で次の項目へ、Shift+Enter で前の項目へ移る
                this.SelectNextControl(this.ActiveControl, e.Modifiers != Keys.Shift, true, true, true);
                e.Handled = true;
            }
        }

        private void SystemSettingDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Focus has already moved in KeyDown. This keeps the newly focused control from also
            // taking the carriage return.
            if (e.KeyChar == 0xd)
                e.Handled = true;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // パスワードを変えたときは確かめる。やめたときはダイアログを閉じない
            if ((paswrdTextBox.Text != this.orgPassword || cfmwrdTextBox.Text != this.orgConfword)
                && ApplicationMessage.ConfirmExecution("パスワードを変更します。いいですか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            // A selection change writes only the kind being left, so the kinds on screen now are
            // written here.
            this.ExchangeHden(true, CompanySetting.hden[this.hasseiKind]);
            this.ExchangeKden(true, CompanySetting.kden[this.kessaiKind]);
            // Copies the visible form text boxes into formName before the arrays are copied back.
            this.ExchangeForm(true);
            // These are the CompanySetting arrays themselves, so Array.Copy below overwrites their
            // elements in place. The order must match formName.
            string[][] forms = { CompanySetting.mitfrm, CompanySetting.hchfrm, CompanySetting.jchfrm, CompanySetting.noufrm, CompanySetting.seifrm, CompanySetting.okrfrm,
                CompanySetting.motfrm, CompanySetting.kesfrm, CompanySetting.kkkfrm, CompanySetting.prcfrm, CompanySetting.hsofrm };
            for (int i = 0; i < forms.Length; i++)
            {
                // Copies forms[i].Length elements. formName[i] was cloned from the same array, so
                // the lengths agree.
                Array.Copy(this.formName[i], forms[i], forms[i].Length);
            }
            this.ExchangeValues(true);

            // Both sets are flagged as changed even when no value differs.
            UserSetting.Modified = true;
            CompanySetting.Modified = true;
            // Under Mono a button's own result closes the dialog even after the handler sets None, so it closes only here
            this.DialogResult = DialogResult.OK;
        }

        private void formKindComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ExchangeForm(true);
            // ExchangeForm(true) above saved the outgoing kind into formName, or did nothing while
            // formKind was -1. The new kind is loaded next.
            this.formKind = formKindComboBox.SelectedIndex;
            this.ExchangeForm(false);
        }

        private void hasseiKindComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 切り替える前の種別の内容は設定に書き戻す（中止したときは MainForm が設定を読み直す）
            if (this.hasseiKind >= 0)
            {
                this.ExchangeHden(true, CompanySetting.hden[this.hasseiKind]);
                // Flagged here and not only on OK, because the outgoing kind's values have already
                // been written to the settings.
                CompanySetting.Modified = true;
            }
            this.hasseiKind = hasseiKindComboBox.SelectedIndex;
            this.ExchangeHden(false, CompanySetting.hden[this.hasseiKind]);
        }

        private void kessaiKindComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same write-then-load order as the slip-kind handler, using kden.
            if (this.kessaiKind >= 0)
            {
                this.ExchangeKden(true, CompanySetting.kden[this.kessaiKind]);
                CompanySetting.Modified = true;
            }
            this.kessaiKind = kessaiKindComboBox.SelectedIndex;
            this.ExchangeKden(false, CompanySetting.kden[this.kessaiKind]);
        }

        private void formButton_Click(object sender, EventArgs e)
        {
            // The row is the button's position in formButton. Its text is replaced only when the
            // selection dialog returns OK.
            int index = Array.IndexOf(this.formButton, sender);
            FormSelectDialog dialog = new FormSelectDialog(0);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.formTextBox[index].Text = dialog.SelectedFileName;
            }
        }

        private void sbankButton_Click(object sender, EventArgs e)
        {
            // On OK, both code and name come from the chosen bank record.
            BankForm bankForm = new BankForm(true);
            if (bankForm.ShowDialog() == DialogResult.OK)
            {
                sbnkcdTextBox.Value = bankForm.SelectedRecord.bnkcod;
                sbnknmTextBox.Text = bankForm.SelectedRecord.bnknam;
            }
        }

        private void sbranchButton_Click(object sender, EventArgs e)
        {
            // 支店は入力されている銀行のものから選ぶ
            BranchSelectDialog branchDialog = new BranchSelectDialog((short)sbnkcdTextBox.Value);
            if (branchDialog.ShowDialog() == DialogResult.OK)
            {
                sbbrcdTextBox.Value = branchDialog.SelectedRecord.bbrcod;
                sbbrnmTextBox.Text = branchDialog.SelectedRecord.bbrnam;
            }
        }

        private void sbnkcdTextBox_Leave(object sender, EventArgs e)
        {
            BANKREC bankRec = new BANKREC();
            // Code 0 means no bank and clears the name. An unknown code shows an error and returns
            // focus to the field, leaving the old name as it was.
            if (sbnkcdTextBox.Value == 0)
            {
                sbnknmTextBox.Text = "";
            }
            else if (!bankMst.GetRecord(bankRec, (short)sbnkcdTextBox.Value))
            {
                ApplicationMessage.ShowErrorMessage("この銀行コードは登録されていません");
                sbnkcdTextBox.Focus();
            }
            else
            {
                sbnknmTextBox.Text = bankRec.bnknam;
            }
        }

        private void sbbrcdTextBox_Leave(object sender, EventArgs e)
        {
            BRANCHREC branchRec = new BRANCHREC();
            // The lookup key is the bank code as typed now plus the branch code. Code 0 clears the
            // name, as it does for banks.
            if (sbbrcdTextBox.Value == 0)
            {
                sbbrnmTextBox.Text = "";
            }
            else if (!branchMst.GetRecord(branchRec, (short)sbnkcdTextBox.Value, (short)sbbrcdTextBox.Value))
            {
                ApplicationMessage.ShowErrorMessage("この銀行支店コードは登録されていません");
                sbbrcdTextBox.Focus();
            }
            else
            {
                sbbrnmTextBox.Text = branchRec.bbrnam;
            }
        }

        /// <summary>
        /// The four name boxes and their labels follow the checkbox. Their text is kept and still
        /// saved while they are disabled.
        /// </summary>
        private void sbuuseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control control in new Control[] { sbunamTextBox1, sbunamTextBox2, sbunamTextBox3, sbunamTextBox4, sbunamLabel1, sbunamLabel2, sbunamLabel3, sbunamLabel4 })
            {
                control.Enabled = sbuuseCheckBox.Checked;
            }
        }

        private void authenticationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // 別のアカウントは「認証が必要」で「次のアカウント」を選んだときだけ入力できる
            bool another = authenticationCheckBox.Checked && authenticationRadioButton2.Checked;
            // The two radio buttons depend on the checkbox alone. The account fields need both
            // conditions computed above.
            authenticationRadioButton1.Enabled = authenticationCheckBox.Checked;
            authenticationRadioButton2.Enabled = authenticationCheckBox.Checked;
            foreach (Control control in new Control[] { authenticationAccountLabel, authenticationAccountTextBox, authenticationPasswordLabel, authenticationPasswordTextBox })
            {
                control.Enabled = another;
            }
        }

        private void eosSendFolderButton_Click(object sender, EventArgs e)
        {
            this.SelectFolder(eosSendFolderTextBox, "EOS送信データの格納場所を選択してください");
        }

        private void eosReceiveFolderButton_Click(object sender, EventArgs e)
        {
            this.SelectFolder(eosReceiveFolderTextBox, "EOS受信データの格納場所を選択してください");
        }

        /// <summary>
        /// Any change event wired to this handler sets the flag, including those raised while Load
        /// fills the controls.
        /// </summary>
        private void Control_ValueChanged(object sender, EventArgs e)
        {
            this.mailModified = true;
        }

        private void SelectFolder(TextBox textBox, string description)
        {
            // Opens at the folder currently typed. The text changes only when the user confirms.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = description;
            dialog.SelectedPath = textBox.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBox.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// 種別ごとでない設定とコントロールの間で値を受け渡す（save が true なら設定へ書き戻す）。
        /// 末尾の番号 1 は仕入先（添字 0）、2 は得意先（添字 1）の欄。
        /// </summary>
        private void ExchangeValues(bool save)
        {
            SYSTEMREC systemRec = MyApplication.SystemRec;
            // 自社
            BindText(save, ref systemRec.syamei, syameiTextBox);
            BindNumber(save, ref systemRec.zipcod, zipcodTextBox);
            BindText(save, ref systemRec.adres1, adres1TextBox);
            BindText(save, ref systemRec.adres2, adres2TextBox);
            BindText(save, ref systemRec.teleno, telenoTextBox);
            BindText(save, ref systemRec.faxno, faxnoTextBox);
            BindText(save, ref systemRec.email, emailTextBox);
            BindText(save, ref systemRec.paswrd, paswrdTextBox);
            BindText(save, ref systemRec.cfmwrd, cfmwrdTextBox);
            // 期首月日は月 * 100 + 日（閏年の 2000 年で表示する）
            if (save)
                systemRec.kisgap = (short)(kisgapDateTimePicker.Value.Month * 100 + kisgapDateTimePicker.Value.Day);
            else if (systemRec.kisgap / 100 >= 1 && systemRec.kisgap / 100 <= 12)
                kisgapDateTimePicker.Value = new DateTime(2000, systemRec.kisgap / 100, Math.Max(1, systemRec.kisgap % 100));
            BindNumber(save, ref CompanySetting.invnum, invnumTextBox);
            // These two options go to UserSetting, not to the company or SYSTEM values around
            // them.
            BindCheck(save, ref UserSetting.NoCertify, noCertifyCheckBox);
            BindCheck(save, ref UserSetting.NoSelectCompany, noSelectCompanyCheckBox);
            // nenmod takes 0 or 1 from the two radio buttons.
            BindRadio(save, ref CompanySetting.nenmod, 0, yarModeRadioButton1, yarModeRadioButton2);

            // 用途
            BindTexts(save, CompanySetting.kidnam, kidnamTextBox1, kidnamTextBox2, kidnamTextBox3, kidnamTextBox4, kidnamTextBox5, kidnamTextBox6,
                kidnamTextBox7, kidnamTextBox8, kidnamTextBox9, kidnamTextBox10, kidnamTextBox11, kidnamTextBox12, kidnamTextBox13);
            BindTexts(save, CompanySetting.tssnam, tssnamTextBox1, tssnamTextBox2);
            BindText(save, ref CompanySetting.shsnam, shsnamTextBox);
            BindText(save, ref CompanySetting.shanam, shanamTextBox);
            BindTexts(save, CompanySetting.hsknam, hsknamTextBox1, hsknamTextBox2);
            BindText(save, ref CompanySetting.irsnam, irsnamTextBox);
            BindText(save, ref CompanySetting.hksnam, hksnamTextBox);

            // 取引先
            CheckBox[] tskoptCheckBox = { tskoptCheckBox1, tskoptCheckBox2 };
            ComboBox[] tcdimeComboBox = { tcdimeComboBox1, tcdimeComboBox2 };
            ComboBox[] tssimeComboBox = { tssimeComboBox1, tssimeComboBox2 };
            ComboBox[] tnmimeComboBox = { tnmimeComboBox1, tnmimeComboBox2 };
            NumericTextBox[] simkbnTextBox = { simkbnTextBox1, simkbnTextBox2 };
            ComboBox[] sknmonComboBox = { sknmonComboBox1, sknmonComboBox2 };
            NumericTextBox[] sknkbnTextBox = { sknkbnTextBox1, sknkbnTextBox2 };
            CheckBox[] tnmselCheckBox = { tnmselCheckBox1, tnmselCheckBox2 };
            ComboBox[] tskselComboBox = { tskselComboBox1, tskselComboBox2 };
            for (int i = 0; i < 2; i++)
            {
                BindCheck(save, ref CompanySetting.tskopt[i], tskoptCheckBox[i]);
                BindIndex(save, ref CompanySetting.tcdime[i], tcdimeComboBox[i]);
                BindIndex(save, ref CompanySetting.tssime[i], tssimeComboBox[i]);
                BindIndex(save, ref CompanySetting.tnmime[i], tnmimeComboBox[i]);
                BindNumber(save, ref CompanySetting.simkbn[i], simkbnTextBox[i]);
                BindIndex(save, ref CompanySetting.sknmon[i], sknmonComboBox[i]);
                BindNumber(save, ref CompanySetting.sknkbn[i], sknkbnTextBox[i]);
                // tsksel packs the name checkbox and the category combo into one byte; see
                // BindListSelect.
                BindListSelect(save, ref CompanySetting.tsksel[i], tnmselCheckBox[i], tskselComboBox[i]);
            }
            BindTexts(save, CompanySetting.keisyo, keisyoTextBox1, keisyoTextBox2, keisyoTextBox3);
            BindTexts(save, CompanySetting.tkbnam, tkbnamTextBox1, tkbnamTextBox2, tkbnamTextBox3, tkbnamTextBox4, tkbnamTextBox5, tkbnamTextBox6, tkbnamTextBox7, tkbnamTextBox8);
            BindTexts(save, CompanySetting.shonam, shonamTextBox1, shonamTextBox2, shonamTextBox3, shonamTextBox4, shonamTextBox5, shonamTextBox6, shonamTextBox7, shonamTextBox8);

            // 商品
            BindCheck(save, ref CompanySetting.shnopt, shnoptCheckBox);
            BindListSelect(save, ref CompanySetting.shnsel, snmselCheckBox, shnselComboBox);
            BindNumber(save, ref CompanySetting.ppoint, ppointNumericUpDown);
            BindNumber(save, ref CompanySetting.qpoint, qpointNumericUpDown);
            BindNumber(save, ref CompanySetting.ipoint, ipointNumericUpDown);
            BindCheck(save, ref CompanySetting.shschk, shschkCheckBox);
            BindCheck(save, ref CompanySetting.shachk, shachkCheckBox);
            BindIndex(save, ref CompanySetting.scdime, scdimeComboBox);
            BindIndex(save, ref CompanySetting.shsime, shsimeComboBox);
            BindIndex(save, ref CompanySetting.shaime, shaimeComboBox);
            // Only the first element of snmime has a control on this dialog.
            BindIndex(save, ref CompanySetting.snmime[0], snmimeComboBox);
            BindIndex(save, ref CompanySetting.kkkime, kkkimeComboBox);
            BindCheck(save, ref CompanySetting.sbuuse, sbuuseCheckBox);
            BindTexts(save, CompanySetting.sbunam, sbunamTextBox1, sbunamTextBox2, sbunamTextBox3, sbunamTextBox4);
            BindTexts(save, CompanySetting.tninam, tninamTextBox1, tninamTextBox2, tninamTextBox3, tninamTextBox4, tninamTextBox5, tninamTextBox6, tninamTextBox7,
                tninamTextBox8, tninamTextBox9, tninamTextBox10, tninamTextBox11, tninamTextBox12, tninamTextBox13, tninamTextBox14, tninamTextBox15,
                tninamTextBox16, tninamTextBox17, tninamTextBox18, tninamTextBox19, tninamTextBox20);
            BindText(save, ref CompanySetting.nbbcod, nbbcodTextBox);
            BindText(save, ref CompanySetting.nbecod, nbecodTextBox);
            BindText(save, ref CompanySetting.stbcod, stbcodTextBox);
            BindText(save, ref CompanySetting.stecod, stecodTextBox);
            // kkkkbn and irskbn each take 0, 1 or 2 from three radio buttons.
            BindRadio(save, ref CompanySetting.kkkkbn, 0, kkkkbnRadioButton1, kkkkbnRadioButton2, kkkkbnRadioButton3);
            BindRadio(save, ref CompanySetting.irskbn, 0, irskbnRadioButton1, irskbnRadioButton2, irskbnRadioButton3);

            // 決済
            BindNumber(save, ref CompanySetting.tgtcod, tgtcodNumericUpDown);
            BindNumber(save, ref CompanySetting.chobgn, chobgnNumericUpDown);
            BindTexts(save, CompanySetting.kamoku, kamokuTextBox1, kamokuTextBox2, kamokuTextBox3, kamokuTextBox4, kamokuTextBox5, kamokuTextBox6, kamokuTextBox7, kamokuTextBox8);
            BindTexts(save, CompanySetting.bnknam, bnknamTextBox1, bnknamTextBox2, bnknamTextBox3, bnknamTextBox4, bnknamTextBox5, bnknamTextBox6, bnknamTextBox7, bnknamTextBox8);

            // 見積書特記
            TextBox[][] tokkiTextBox = {
                new TextBox[] { tokmdsTextBox1, tokkiTextBox11, tokkiTextBox12, tokkiTextBox13, tokkiTextBox14 },
                new TextBox[] { tokmdsTextBox2, tokkiTextBox21, tokkiTextBox22, tokkiTextBox23, tokkiTextBox24 },
                new TextBox[] { tokmdsTextBox3, tokkiTextBox31, tokkiTextBox32, tokkiTextBox33, tokkiTextBox34 },
                new TextBox[] { tokmdsTextBox4, tokkiTextBox41, tokkiTextBox42, tokkiTextBox43, tokkiTextBox44 } };
            // Four estimate note blocks, each a heading box followed by four line boxes.
            for (int i = 0; i < 4; i++)
            {
                BindText(save, ref CompanySetting.mit[i].tokmds, tokkiTextBox[i][0]);
                BindTexts(save, CompanySetting.mit[i].tokki, tokkiTextBox[i][1], tokkiTextBox[i][2], tokkiTextBox[i][3], tokkiTextBox[i][4]);
            }

            // 帳票
            BindCheck(save, ref CompanySetting.ohzprt, ohzprtCheckBox);
            BindCheck(save, ref CompanySetting.keiprt, keiprtCheckBox);
            BindCheck(save, ref CompanySetting.amiprt, amiprtCheckBox);
            // Each checkbox is one bit: the first is 1, the fourth is 8.
            BindBits(save, ref CompanySetting.seicnd, seicndCheckBox1, seicndCheckBox2, seicndCheckBox3, seicndCheckBox4);
            BindBits(save, ref CompanySetting.motcnd[1], tmotcndCheckBox1, tmotcndCheckBox2, tmotcndCheckBox3, tmotcndCheckBox4);
            BindBits(save, ref CompanySetting.motcnd[0], smotcndCheckBox1, smotcndCheckBox2, smotcndCheckBox3, smotcndCheckBox4);
            BindTexts(save, CompanySetting.hyodai, hyodaiTextBox1, hyodaiTextBox2, hyodaiTextBox3, hyodaiTextBox4, hyodaiTextBox5, hyodaiTextBox6, hyodaiTextBox7, hyodaiTextBox8);

            // 計算規則
            BindDate(save, ref CompanySetting.szeday, taxDateTimePicker);
            // Rates are stored as fractions and shown as percentages through BindPercent.
            BindPercent(save, ref CompanySetting.szerit[0], taxRateTextBox1);
            BindPercent(save, ref CompanySetting.szerit[1], taxRateTextBox2);
            BindPercent(save, ref CompanySetting.szerit2[0], taxRateTextBox3);
            BindPercent(save, ref CompanySetting.szerit2[1], taxRateTextBox4);
            ComboBox[][] rules = {
                new ComboBox[] { taxCalcComboBox1, taxFractionsComboBox1, knghasComboBox1, tnkuntComboBox1, tnkhasComboBox1 },
                new ComboBox[] { taxCalcComboBox2, taxFractionsComboBox2, knghasComboBox2, tnkuntComboBox2, tnkhasComboBox2 } };
            // Row i of rules maps onto element i of each of the five rule arrays.
            for (int i = 0; i < 2; i++)
            {
                BindIndex(save, ref CompanySetting.szecal[i], rules[i][0]);
                BindIndex(save, ref CompanySetting.szehas[i], rules[i][1]);
                BindIndex(save, ref CompanySetting.knghas[i], rules[i][2]);
                BindIndex(save, ref CompanySetting.tnkunt[i], rules[i][3]);
                BindIndex(save, ref CompanySetting.tnkhas[i], rules[i][4]);
            }
            BindDate(save, ref CompanySetting.quaday, quadayDateTimePicker);

            // EOS
            BindText(save, ref UserSetting.EOSSendFolder, eosSendFolderTextBox);
            BindText(save, ref UserSetting.EOSReceiveFolder, eosReceiveFolderTextBox);
            BindCheck(save, ref CompanySetting.rcvrmv, rcvrmvCheckBox);

            // 軽油
            BindIndex(save, ref CompanySetting.ktkmod, ktkmodComboBox);
            BindIndex(save, ref CompanySetting.kzehas, kzehasComboBox);
            BindIndex(save, ref CompanySetting.kzecal, kzecalComboBox);
            BindDate(save, ref CompanySetting.kzeday, kzedayDateTimePicker);
            BindNumber(save, ref CompanySetting.kzegak[0], kzegakTextBox1);
            BindNumber(save, ref CompanySetting.kzegak[1], kzegakTextBox2);
            BindText(save, ref CompanySetting.kzbcod, kzbcodTextBox);
            BindText(save, ref CompanySetting.kzecod, kzecodTextBox);

            // 振替請求
            BindNumber(save, ref CompanySetting.itakcd, itakcdTextBox);
            BindText(save, ref CompanySetting.itaknm, itaknmTextBox);
            BindNumber(save, ref CompanySetting.sbnkcd, sbnkcdTextBox);
            BindText(save, ref CompanySetting.sbnknm, sbnknmTextBox);
            BindNumber(save, ref CompanySetting.sbbrcd, sbbrcdTextBox);
            BindText(save, ref CompanySetting.sbbrnm, sbbrnmTextBox);
            BindIndex(save, ref CompanySetting.kozkbn, kozkbnComboBox);
            BindNumber(save, ref CompanySetting.kozano, kozanoTextBox);
            BindIndex(save, ref CompanySetting.frikmk, frikmkComboBox);
            BindIndex(save, ref CompanySetting.frisho[1], frishoComboBox);   // 振替請求は得意先

            // メール（パスワードは暗号化して持つ）
            BindText(save, ref CompanySetting.MailUserName, userNameTextBox);
            BindText(save, ref CompanySetting.MailAddress, mailAddressTextBox);
            BindText(save, ref CompanySetting.ReceiveMailServer, receiveMailServerTextBox);
            BindNumber(save, ref CompanySetting.ReceiveMailPort, receiveMailPortTextBox);
            BindText(save, ref CompanySetting.ReceiveMailAccount, receiveMailAccountTextBox);
            BindText(save, ref CompanySetting.SendMailServer, sendMailServerTextBox);
            BindNumber(save, ref CompanySetting.SendMailPort, sendMailPortTextBox);
            BindCheck(save, ref CompanySetting.NeedAuthentication, authenticationCheckBox);
            BindCheck(save, ref CompanySetting.NeedSslAuthentication, sslAuthenticationCheckBox);
            // The second radio button (value 1) is the one authenticationCheckBox_CheckedChanged
            // checks to enable the account fields.
            BindRadio(save, ref CompanySetting.UseAnotherAccount, 0, authenticationRadioButton1, authenticationRadioButton2);
            BindText(save, ref CompanySetting.AuthenticationAccount, authenticationAccountTextBox);
            BindCheck(save, ref CompanySetting.TestMode, testModeCheckBox);
            BindText(save, ref CompanySetting.TestUserAddress, testAddressTextBox);
            // Passwords are decrypted into the boxes on load. On save they are encrypted again
            // only when mailModified is set; otherwise the stored encrypted strings stay as they
            // are.
            if (!save)
            {
                receiveMailPasswordTextBox.Text = MyApplication.DecryptString(CompanySetting.ReceiveMailPassword, "PASSPHRASE_PLACEHOLDER");
                authenticationPasswordTextBox.Text = MyApplication.DecryptString(CompanySetting.AuthenticationPassword, "PASSPHRASE_PLACEHOLDER");
            }
            else if (this.mailModified)
            {
                CompanySetting.ReceiveMailPassword = MyApplication.EncryptString(receiveMailPasswordTextBox.Text, "PASSPHRASE_PLACEHOLDER");
                CompanySetting.AuthenticationPassword = MyApplication.EncryptString(authenticationPasswordTextBox.Text, "PASSPHRASE_PLACEHOLDER");
            }
        }

        /// <summary>
        /// 発生伝票 1 種別の設定とコントロールの間で値を受け渡す
        /// </summary>
        private void ExchangeHden(bool save, s_hden hden)
        {
            // Writes into the s_hden the caller passes. All six kinds share these controls, which
            // show only the current kind.
            BindCheck(save, ref hden.stninp, stninpCheckBox);
            BindCheck(save, ref hden.hsoinp, hsoinpCheckBox);
            BindCheck(save, ref hden.kkbinp, kkbinpCheckBox);
            BindCheck(save, ref hden.dkbinp[0], dk1inpCheckBox);
            BindCheck(save, ref hden.dkbinp[1], dk2inpCheckBox);
            BindCheck(save, ref hden.nouinp, nouinpCheckBox);
            BindCheck(save, ref hden.kijinp, kijinpCheckBox);
            BindCheck(save, ref hden.bkoinp, bkoinpCheckBox);
            BindCheck(save, ref hden.nkbinp, nkbinpCheckBox);
            BindCheck(save, ref hden.tekinp, tekinpCheckBox);
            BindCheck(save, ref hden.btkinp, btkinpCheckBox);
            BindCheck(save, ref hden.gtkinp, gtkinpCheckBox);
            BindCheck(save, ref hden.cidinp, cidinpCheckBox);
            BindCheck(save, ref hden.hksinp, hksinpCheckBox);
            BindCheck(save, ref hden.brsinp, brsinpCheckBox);
            BindCheck(save, ref hden.irsinp, irsinpCheckBox);
            BindCheck(save, ref hden.tmdinp, tmdinpCheckBox);
            BindCheck(save, ref hden.kkkinp, kkkinpCheckBox);
            BindCheck(save, ref hden.skbinp, skbinpCheckBox);
            BindCheck(save, ref hden.shsdsp, shsdspCheckBox);
            BindCheck(save, ref hden.shadsp, shadspCheckBox);
            BindCheck(save, ref hden.stkdsp, stkdspCheckBox);
            BindCheck(save, ref hden.trtdsp, trtdspCheckBox);
            BindCheck(save, ref hden.aradsp, aradspCheckBox);
            BindCheck(save, ref hden.artdsp, artdspCheckBox);
            BindCheck(save, ref hden.zkodsp, zkodspCheckBox);
            BindCheck(save, ref hden.denprt, denprtCheckBox);
            BindCheck(save, ref hden.keireg, keiregCheckBox);
            BindCheck(save, ref hden.okrprt, okrprtCheckBox);
            // linmax is bound to a NumericUpDown, so on load it is clamped into the control's
            // range.
            BindNumber(save, ref hden.linmax, linmaxNumericUpDown);
            BindRadio(save, ref hden.dnogen, 0, dnogenRadioButton1, dnogenRadioButton2);
            BindIndex(save, ref hden.kijime, kijimeComboBox);
            BindIndex(save, ref hden.tekime, tekimeComboBox);
            BindIndex(save, ref hden.bkoime, bkoimeComboBox);
        }

        /// <summary>
        /// 決済伝票 1 種別の設定とコントロールの間で値を受け渡す
        /// </summary>
        private void ExchangeKden(bool save, s_kden kden)
        {
            BindCheck(save, ref kden.stninp, kstninpCheckBox);
            BindCheck(save, ref kden.altinp, kaltinpCheckBox);
            BindCheck(save, ref kden.tnoinp, ktnoinpCheckBox);
            BindCheck(save, ref kden.kjtinp, kkjtinpCheckBox);
            BindCheck(save, ref kden.tekinp, ktekinpCheckBox);
            BindCheck(save, ref kden.hdninp, khdninpCheckBox);
            BindCheck(save, ref kden.denprt, kdenprtCheckBox);
            BindIndex(save, ref kden.tekime, ktekimeComboBox);
            // seidsp takes 0, 1 or 2.
            BindRadio(save, ref kden.seidsp, 0, seidspRadioButton1, seidspRadioButton2, seidspRadioButton3);
        }

        /// <summary>
        /// 表示中の帳票種別のフォーム名と入力欄の間で値を受け渡す。種別の欄の数（8 か 2）だけ行を表示する。
        /// </summary>
        private void ExchangeForm(bool save)
        {
            // Does nothing until a form kind has been chosen, so the first selection change only
            // loads.
            if (this.formKind < 0)
                return;
            string[] names = this.formName[this.formKind];
            for (int i = 0; i < this.formTextBox.Length; i++)
            {
                if (save)
                {
                    // Rows past the kind's array length are ignored on save. On load they are
                    // hidden and cleared. Example: a kind with 2 names shows rows 1–2 and hides
                    // rows 3–8.
                    if (i < names.Length)
                        names[i] = this.formTextBox[i].Text;
                    continue;
                }
                this.formLabel[i].Visible = this.formTextBox[i].Visible = this.formButton[i].Visible = (i < names.Length);
                this.formTextBox[i].Text = (i < names.Length ? names[i] : "");
            }
        }

        private static void BindText(bool save, ref string value, Control control)
        {
            // Only trailing spaces are trimmed on save; leading spaces are kept.
            if (save)
                value = control.Text.TrimEnd();
            else
                control.Text = value;
        }

        /// <summary>
        /// Binds as many entries as controls are passed, so the array needs at least that many
        /// elements. Extra elements are left untouched.
        /// </summary>
        private static void BindTexts(bool save, string[] values, params Control[] controls)
        {
            for (int i = 0; i < controls.Length; i++)
            {
                BindText(save, ref values[i], controls[i]);
            }
        }

        private static void BindCheck(bool save, ref byte value, CheckBox checkBox)
        {
            // Only 1 shows as checked. Any other stored value shows unchecked and is saved back as
            // 0.
            if (save)
                value = (byte)(checkBox.Checked ? 1 : 0);
            else
                checkBox.Checked = (value == 1);
        }

        private static void BindCheck(bool save, ref bool value, CheckBox checkBox)
        {
            if (save)
                value = checkBox.Checked;
            else
                checkBox.Checked = value;
        }

        /// <summary>
        /// 各チェックボックスを 1, 2, 4, 8... のビットとして持つ
        /// </summary>
        private static void BindBits(bool save, ref byte value, params CheckBox[] checkBoxes)
        {
            // Save sets or clears only bits that have a checkbox, so higher bits are kept.
            // Example: 5 (binary 101) checks the first and third boxes; unchecking the first then
            // saves 4.
            for (int i = 0; i < checkBoxes.Length; i++)
            {
                if (save)
                    value = (byte)(checkBoxes[i].Checked ? value | (1 << i) : value & ~(1 << i));
                else
                    checkBoxes[i].Checked = (value & (1 << i)) != 0;
            }
        }

        /// <summary>
        /// ラジオボタンの順番に first, first + 1... の値を持つ
        /// </summary>
        private static void BindRadio(bool save, ref byte value, int first, params RadioButton[] radioButtons)
        {
            // Save writes only when a button is checked, so with none checked the old value stays.
            // On load, a value outside first to first + count - 1 leaves every button unchecked.
            for (int i = 0; i < radioButtons.Length; i++)
            {
                if (save && radioButtons[i].Checked)
                    value = (byte)(first + i);
                else if (!save)
                    radioButtons[i].Checked = (value == first + i);
            }
        }

        private static void BindIndex(bool save, ref byte value, ComboBox comboBox)
        {
            // An empty selection (-1) is saved as 0. A stored value at or past the item count
            // loads as no selection.
            if (save)
                value = (byte)Math.Max(0, comboBox.SelectedIndex);
            else
                comboBox.SelectedIndex = (value < comboBox.Items.Count ? value : -1);
        }

        /// <summary>
        /// 一覧選択は名前選択をビット 0、区分の選択（0:なし 1:区分１ 2:区分２）をその上に持つ
        /// </summary>
        private static void BindListSelect(bool save, ref byte value, CheckBox nameCheckBox, ComboBox kubunComboBox)
        {
            // Example: 5 (binary 101) gives kubun 2 and name 1; saving kubun 1 with the box
            // unchecked gives 2. On load the helpers leave the locals alone, so value is not
            // rebuilt.
            byte kubun = (byte)(value >> 1);
            BindIndex(save, ref kubun, kubunComboBox);
            byte name = (byte)(value & 1);
            BindCheck(save, ref name, nameCheckBox);
            if (save)
                value = (byte)(kubun << 1 | name);
        }

        private static void BindDate(bool save, ref DateTime value, DateTimePicker picker)
        {
            // Save drops the time of day. A stored date before the picker's MinDate, such as an
            // unset DateTime, is shown as today.
            if (save)
                value = picker.Value.Date;
            else
                picker.Value = (value < picker.MinDate ? DateTime.Today : value);
        }

        private static void BindNumber(bool save, ref decimal value, Control control)
        {
            // The control must be a NumericUpDown or a NumericTextBox; any other control fails the
            // cast.
            if (save)
                value = (control is NumericUpDown ? ((NumericUpDown)control).Value : ((NumericTextBox)control).Value);
            else if (control is NumericUpDown)
                ((NumericUpDown)control).Value = Math.Max(((NumericUpDown)control).Minimum, Math.Min(((NumericUpDown)control).Maximum, value));
            else
                ((NumericTextBox)control).Value = value;
        }

        /// <summary>
        /// 税率は小数（0.08）で持ち、百分率（8.0 %）で入力する
        /// </summary>
        private static void BindPercent(bool save, ref decimal value, Control control)
        {
            // Example: 0.08 shows as 8, and entering 8.5 saves 0.085. On load the reassignment
            // gives back the same decimal.
            decimal percent = value * 100;
            BindNumber(save, ref percent, control);
            value = percent / 100;
        }

        private static void BindNumber(bool save, ref byte value, Control control)
        {
            decimal number = value;
            BindNumber(save, ref number, control);
            // The decimal-to-byte cast drops fractions and throws OverflowException outside 0–255
            // rather than wrapping. The short and int overloads below do the same for their
            // ranges.
            value = (byte)number;
        }

        private static void BindNumber(bool save, ref short value, Control control)
        {
            decimal number = value;
            BindNumber(save, ref number, control);
            value = (short)number;
        }

        private static void BindNumber(bool save, ref int value, Control control)
        {
            decimal number = value;
            BindNumber(save, ref number, control);
            value = (int)number;
        }
    }
}
