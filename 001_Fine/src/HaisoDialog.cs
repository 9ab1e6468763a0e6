/*
 * Runs a modal form that collects a shipment's dates, a three-way mode, sender and recipient
 * details and one item, then passes itself to HaisoPrint to print. The caller sets the writable
 * properties before showing the form, and Load copies them into the controls. The mode radio
 * buttons choose where each panel's data comes from, and ShowIrainusi and ShowTodokesaki refill
 * the panels. Leave handlers and picker buttons resolve codes through the master objects using the
 * shared fields tskkbn, tskcod, stncod and hskcod. On print, the control values are copied into
 * fields that the get-only properties expose to the printer, and the form closes with OK only if
 * Print returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenviVan;

namespace Fine
{
    /// <summary>
    /// The writable properties are inputs consumed by Load. The get-only Source and Dest properties
    /// are filled only in printButton_Click, so before a print they hold their initial empty or
    /// zero values.
    /// </summary>
    public class HaisoDialog : Form
    {
        private DateTime hsohzk;
        private DateTime tdkhzk;
        /// <summary>
        /// Mode 0, 1 or 2, derived from the radio buttons. Load recomputes it from hskcod, so the
        /// form starts in mode 1 when a nonzero HassosakiCode was passed and in mode 0 otherwise.
        /// </summary>
        private int hsokbn;
        /// <summary>
        /// Fixed kind value passed to every master lookup and picker form. It also indexes
        /// CompanySetting.hsknam in the error text.
        /// </summary>
        private byte tskkbn = 1;
        /// <summary>
        /// One customer code shared by both panels. In mode 2 it names the sender, otherwise the
        /// recipient, and switching modes keeps it.
        /// </summary>
        private string tskcod = "";
        /// <summary>
        /// Branch sub-code for the sender in mode 2 and for the recipient in mode 0; 0 means use
        /// the customer's own record.
        /// </summary>
        private short stncod;
        /// <summary>
        /// Delivery-address sub-code, used for the recipient when the mode is not 0; 0 means use
        /// the customer's own record.
        /// </summary>
        private short hskcod;
        private int kingak;
        private string shncod = "";
        private string shnnam = "";
        private string kosu = "";
        private string shnbko = "";
        /// <summary>
        /// This field and the ones through dsttel are written only by printButton_Click and read
        /// through the get-only properties.
        /// </summary>
        private string srccod = "";
        private string srcnam = "";
        private short srscod;
        private string srsnam = "";
        private int srczip;
        private string srcad1 = "";
        private string arcad2 = "";
        private string arcbko = "";
        private string srctel = "";
        private string dstcod = "";
        private string dstnam = "";
        private short dsscod;
        private string dssnam = "";
        private int dstzip;
        private string dstad1 = "";
        private string dstad2 = "";
        private string dstbko = "";
        private string dsttel = "";
        /// <summary>
        /// Each GetRecord call fills the record object passed in and returns whether a match was
        /// found. Callers treat false with an empty or zero code as acceptable.
        /// </summary>
        private KubunMst kubunMst = new KubunMst();
        private TorisakiMst torisakiMst = new TorisakiMst();
        private SitenMst sitenMst = new SitenMst();
        private HassosakiMst hassosakiMst = new HassosakiMst();
        private SyohinMst syohinMst = new SyohinMst();
        private TokusyoMst tokusyoMst = new TokusyoMst();
        private IContainer components;
        private Button cancelButton;
        private Button printButton;
        private CheckBox settingCheckBox;
        private MultiByteTextBox srcnamTextBox;
        private NumericTextBox srccodTextBox;
        private Label copyLabel;
        private NumericUpDown copyNumericUpDown;
        private NumericTextBox srscodTextBox;
        private MultiByteTextBox srsnamTextBox;
        private Button sourceButton;
        private Button sourcesButton;
        private DateTimePicker hsohzkDateTimePicker;
        private Label hsohzkLabel;
        private Label tdkhzkLabel;
        private DateTimePicker tdkhzkDateTimePicker;
        private GroupBox sourceGroupBox;
        private Label srczipLabel;
        private Label srcadrLabel;
        private MultiByteTextBox srcad1TextBox;
        private NumericTextBox srczipTextBox;
        private MultiByteTextBox srcad2TextBox;
        private Label srctelLabel;
        private MultiByteTextBox srctelTextBox;
        private Label srcbkoLabel;
        private MultiByteTextBox srcbkoTextBox;
        private Label sourcesLabel;
        private Label sourceLabel;
        private RadioButton hsokbnLadioButton2;
        private RadioButton hsokbnLadioButton1;
        private Label hsokbnLabel;
        private RadioButton hsokbnLadioButton3;
        private Label formLabel;
        private ComboBox formComboBox;
        private GroupBox destGroupBox;
        private Label destsLabel;
        private Label destLabel;
        private Label dstzipLabel;
        private Label dstadrLabel;
        private MultiByteTextBox dstad1TextBox;
        private NumericTextBox dstzipTextBox;
        private MultiByteTextBox dstad2TextBox;
        private Label dsttelLabel;
        private MultiByteTextBox dsttelTextBox;
        private Label dstbkoLabel;
        private MultiByteTextBox dstbkoTextBox;
        private MultiByteTextBox dstnamTextBox;
        private NumericTextBox dstcodTextBox;
        private Button destButton;
        private MultiByteTextBox dssnamTextBox;
        private NumericTextBox dsscodTextBox;
        private Button destsButton;
        private MultiByteTextBox shncodTextBox;
        private MultiByteTextBox shnnamTextBox;
        private Label syohinLabel;
        private Button syohinButton;
        private Label kosuLabel;
        private MultiByteTextBox kosuTextBox;
        private Label shnbkoLabel;
        private MultiByteTextBox shnbkoTextBox;
        private GroupBox syohinGroupBox;

        public DateTime Hassobi
        {
            get => hsohzk;
            set => hsohzk = value;
        }

        public DateTime Todokebi
        {
            get => tdkhzk;
            set => tdkhzk = value;
        }

        public int HassoKubun
        {
            set => hsokbn = value;
        }

        public string TokuisakiCode
        {
            set => tskcod = value;
        }

        public short SitenCode
        {
            set => stncod = value;
        }

        public short HassosakiCode
        {
            set => hskcod = value;
        }

        public string SyohinCode
        {
            get => shncod;
            set => shncod = value;
        }

        public string SyohinName
        {
            get => shnnam;
            set => shnnam = value;
        }

        public string Kosu
        {
            get => kosu;
            set => kosu = value;
        }

        public string SyohinBiko
        {
            get => shnbko;
            set => shnbko = value;
        }

        public int Kingaku
        {
            get => kingak;
            set => kingak = value;
        }

        public string SourceCode => srccod;

        public string SourceName => srcnam;

        public short SourceSubCode => srscod;

        public string SourceSubName => srsnam;

        public int SourceZipCode => srczip;

        public string SourceAdres1 => srcad1;

        public string SourceAdres2 => arcad2;

        public string SourceBiko => arcbko;

        public string SourceTeleNum => srctel;

        public string DestCode => dstcod;

        public string DestName => dstnam;

        public short DestSubCode => dsscod;

        public string DestSubName => dssnam;

        public int DestZipCode => dstzip;

        public string DestAdres1 => dstad1;

        public string DestAdres2 => dstad2;

        public string DestBiko => dstbko;

        public string DestTeleNum => dsttel;

        /// <summary>
        /// Returns an empty string when Load found no non-empty form names, because the combo then
        /// has no selection.
        /// </summary>
        public string FormName => formComboBox.Text.Trim();

        /// <summary>
        /// Ranges from 1 to 99, the limits set on the NumericUpDown.
        /// </summary>
        public int Copy => (int)copyNumericUpDown.Value;

        public bool NeedSetting => settingCheckBox.Checked;

        /// <summary>
        /// InitializeComponent must run first because these lines configure controls it creates.
        /// The item-code and item-name IME modes come from the company settings.
        /// </summary>
        public HaisoDialog()
        {
            InitializeComponent();
            shncodTextBox.ImeMode = (ImeMode)CompanySetting.scdime;
            shnnamTextBox.ImeMode = (ImeMode)(int)CompanySetting.snmime[0];
        }

        private void OkurijyoDialog_Load(object sender, EventArgs e)
        {
            // For example, HassosakiCode 3 gives mode 1 and HassosakiCode 0 gives mode 0,
            // overriding any HassoKubun value.
            hsokbn = hskcod != (short)0 ? 1 : 0;
            hsohzkDateTimePicker.Value = hsohzk;
            tdkhzkDateTimePicker.Value = tdkhzk;
            // Setting Checked to true raises CheckedChanged. That handler applies the mode layout
            // and fills both panels from the caller's tskcod, stncod and hskcod, so the panels are
            // populated here without a separate call.
            hsokbnLadioButton1.Checked = hsokbn == 0;
            hsokbnLadioButton2.Checked = hsokbn == 1;
            hsokbnLadioButton3.Checked = hsokbn == 2;
            shncodTextBox.Text = shncod;
            shnnamTextBox.Text = shnnam;
            kosuTextBox.Text = kosu;
            shnbkoTextBox.Text = shnbko;
            formComboBox.Items.Clear();
            // Only non-empty names are added, in array order, and the first one is preselected.
            for (int index = 0; index < CompanySetting.hsofrm.Length; ++index)
            {
                if (CompanySetting.hsofrm[index] != string.Empty)
                    formComboBox.Items.Add((object)CompanySetting.hsofrm[index]);
            }
            if (formComboBox.Items.Count > 0)
                formComboBox.SelectedIndex = 0;
            // The copy count resets to 1 each time the form loads.
            copyNumericUpDown.Value = 1M;
            hsokbnLadioButton1.Focus();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this runs before the focused control sees
        /// the key. Return and Shift+Return step forward and back, and Up and Down do the same.
        /// </summary>
        private void OkurijyoDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool forward = e.Modifiers != Keys.Shift;
                SelectNextControl(ActiveControl, forward, true, true, true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Left)
            {
                // Inside a TextBox other than NumericTextBox, Left moves the caret until it
                // reaches position 0. Only from position 0 does Left jump to the previous control.
                if (ActiveControl is TextBox && !(ActiveControl is NumericTextBox) && ((TextBox)ActiveControl).SelectionStart != 0)
                    return;
                SelectNextControl(ActiveControl, false, true, true, true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                bool forward = e.KeyCode == Keys.Down;
                SelectNextControl(ActiveControl, forward, true, true, true);
                e.Handled = true;
            }
            else
            {
                // End on one of the five code boxes opens its picker, the same one bound to that
                // box's double-click. Other keys pass through.
                if (e.KeyCode != Keys.End)
                    return;
                if (srccodTextBox.Focused)
                {
                    sourceButton_Click((object)this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (srscodTextBox.Focused)
                {
                    sourcesButton_Click((object)this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (dstcodTextBox.Focused)
                {
                    destButton_Click((object)this, EventArgs.Empty);
                    e.Handled = true;
                }
                else if (dsscodTextBox.Focused)
                {
                    destsButton_Click((object)this, EventArgs.Empty);
                    e.Handled = true;
                }
                else
                {
                    if (!shncodTextBox.Focused)
                        return;
                    syohinButton_Click((object)this, EventArgs.Empty);
                    e.Handled = true;
                }
            }
        }

        private void OkurijyoDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyDown already moved focus on Return; marking the Enter character handled keeps it
            // from reaching the control as input.
            if (e.KeyChar != '\r')
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Snapshots the controls into the result fields before printing, because Print reads this
        /// form's properties.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            hsohzk = hsohzkDateTimePicker.Value.Date;
            tdkhzk = tdkhzkDateTimePicker.Value.Date;
            shncod = shncodTextBox.Text.Trim();
            shnnam = shnnamTextBox.Text.Trim();
            kosu = kosuTextBox.Text.Trim();
            shnbko = shnbkoTextBox.Text.Trim();
            // Sender code, sub-code and sub-name are kept only in mode 2. Name, address and phone
            // are always copied; in modes 0 and 1 ShowIrainusi filled them with the company's own
            // details.
            srccod = hsokbn == 2 ? srccodTextBox.Text.Trim() : "";
            srcnam = srcnamTextBox.Text.Trim();
            srscod = (short)(hsokbn == 2 ? srscodTextBox.Value : 0.0M);
            srsnam = hsokbn == 2 ? srsnamTextBox.Text.Trim() : "";
            srczip = (int)srczipTextBox.Value;
            srcad1 = srcad1TextBox.Text.Trim();
            arcad2 = srcad2TextBox.Text.Trim();
            arcbko = srcbkoTextBox.Text.Trim();
            srctel = srctelTextBox.Text.Trim();
            // tskcod is the single customer code, so in mode 2 DestCode receives the sender's
            // customer code.
            dstcod = tskcod;
            // In mode 0 the name is the customer name and the branch is kept separately. In modes
            // 1 and 2 the delivery-address name becomes the name and the sub fields are cleared.
            // For example, mode 1 with hskcod 3 gives dstnam from that delivery address, dsscod 0
            // and dssnam empty.
            dstnam = hsokbn == 0 ? dstnamTextBox.Text.Trim() : dssnamTextBox.Text.Trim();
            dsscod = (short)(hsokbn == 0 ? dsscodTextBox.Value : 0.0M);
            dssnam = hsokbn == 0 ? dssnamTextBox.Text : "";
            dstzip = (int)dstzipTextBox.Value;
            dstad1 = dstad1TextBox.Text.Trim();
            dstad2 = dstad2TextBox.Text.Trim();
            dstbko = dstbkoTextBox.Text.Trim();
            dsttel = dsttelTextBox.Text.Trim();
            // A false result leaves the dialog open with the entered values intact. Only true sets
            // DialogResult, which closes the modal form.
            if (!new HaisoPrint().Print(this))
                return;
            DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e) => DialogResult = DialogResult.Cancel;

        /// <summary>
        /// CheckedChanged fires for both the button being cleared and the one being set. The early
        /// return means the work runs once per mode change.
        /// </summary>
        private void hsokbnLadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;
            hsokbn = hsokbnLadioButton2.Checked ? 1 : (hsokbnLadioButton3.Checked ? 2 : 0);
            // Modes 0 and 1 differ only in the recipient sub-code label. Mode 2 shows the sender
            // code row and hides the recipient code row. The sender name box moves to x 89 when
            // the code box is hidden and to x 137 beside the sub-name when it is shown.
            switch (hsokbn)
            {
                case 0:
                    sourceLabel.Text = "当社";
                    srccodTextBox.Visible = false;
                    srcnamTextBox.Left = srczipTextBox.Left;
                    sourceButton.Visible = false;
                    sourcesLabel.Visible = false;
                    srscodTextBox.Visible = false;
                    srsnamTextBox.Visible = false;
                    sourcesButton.Visible = false;
                    destLabel.Visible = true;
                    dstcodTextBox.Visible = true;
                    dstnamTextBox.Visible = true;
                    destButton.Visible = true;
                    destsLabel.Text = "支店";
                    break;
                case 1:
                    sourceLabel.Text = "当社";
                    srccodTextBox.Visible = false;
                    srcnamTextBox.Left = srczipTextBox.Left;
                    sourceButton.Visible = false;
                    sourcesLabel.Visible = false;
                    srscodTextBox.Visible = false;
                    srsnamTextBox.Visible = false;
                    sourcesButton.Visible = false;
                    destLabel.Visible = true;
                    dstcodTextBox.Visible = true;
                    dstnamTextBox.Visible = true;
                    destButton.Visible = true;
                    destsLabel.Text = "発送先";
                    break;
                case 2:
                    sourceLabel.Text = "得意先";
                    srccodTextBox.Visible = true;
                    srcnamTextBox.Left = srsnamTextBox.Left;
                    sourceButton.Visible = true;
                    sourcesLabel.Visible = true;
                    srscodTextBox.Visible = true;
                    srsnamTextBox.Visible = true;
                    sourcesButton.Visible = true;
                    destLabel.Visible = false;
                    dstcodTextBox.Visible = false;
                    dstnamTextBox.Visible = false;
                    destButton.Visible = false;
                    destsLabel.Text = "発送先";
                    break;
            }
            // Both panels are refilled because the mode changes both where the sender comes from
            // and what the recipient sub-code means.
            ShowIrainusi();
            ShowTodokesaki();
        }

        /// <summary>
        /// An empty code is not an error: the failed lookup is excused and the panel is refilled
        /// from tskcod "". An unknown code shows a message, clears the customer and returns focus
        /// to the box. Any leave resets the branch to 0, even when the code is unchanged.
        /// </summary>
        private void srccodTextBox_Leave(object sender, EventArgs e)
        {
            if (hsokbn != 2)
                return;
            tskcod = srccodTextBox.Text.TrimEnd();
            TORISAKIREC record = new TORISAKIREC();
            if (!torisakiMst.GetRecord(record, tskkbn, tskcod) && tskcod != string.Empty)
            {
                ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "コードは登録されていません");
                tskcod = "";
                stncod = (short)0;
                ShowIrainusi();
                srccodTextBox.Focus();
            }
            else
            {
                stncod = (short)0;
                ShowIrainusi();
            }
        }

        /// <summary>
        /// Also reached by End and by double-click on the code box. Choosing a customer resets the
        /// branch to 0 before refilling the sender panel.
        /// </summary>
        private void sourceButton_Click(object sender, EventArgs e)
        {
            if (hsokbn != 2)
                return;
            TorisakiForm torisakiForm = new TorisakiForm(tskkbn, true);
            if (torisakiForm.ShowDialog() != DialogResult.OK)
                return;
            tskcod = torisakiForm.SelectedRecord.tskcod;
            srccodTextBox.Text = torisakiForm.SelectedRecord.tskcod;
            srcnamTextBox.Text = torisakiForm.SelectedRecord.tsknam;
            stncod = (short)0;
            ShowIrainusi();
        }

        /// <summary>
        /// Needs a customer first. The decimal value is cast to short, and 0 is accepted as "no
        /// branch".
        /// </summary>
        private void srscodTextBox_Leave(object sender, EventArgs e)
        {
            if (hsokbn != 2 || tskcod == string.Empty)
                return;
            stncod = (short)srscodTextBox.Value;
            SITENREC record = new SITENREC();
            if (!sitenMst.GetRecord(record, tskkbn, tskcod, stncod) && stncod != (short)0)
            {
                ApplicationMessage.ShowErrorMessage("この支店コードは登録されていません");
                stncod = (short)0;
                ShowIrainusi();
                srscodTextBox.Focus();
            }
            else
                ShowIrainusi();
        }

        /// <summary>
        /// On OK it stores the picked branch, refills the sender panel and moves focus to the
        /// sender zip box.
        /// </summary>
        private void sourcesButton_Click(object sender, EventArgs e)
        {
            if (hsokbn != 2 || tskcod == string.Empty)
                return;
            SitenSelectDialog sitenSelectDialog = new SitenSelectDialog(tskkbn, tskcod);
            if (sitenSelectDialog.ShowDialog() != DialogResult.OK)
                return;
            stncod = sitenSelectDialog.SelectedRecord.stncod;
            ShowIrainusi();
            srczipTextBox.Focus();
        }

        /// <summary>
        /// This runs in modes 0 and 1 only in practice, since the box is hidden in mode 2. A new
        /// customer clears the branch and delivery-address sub-codes.
        /// </summary>
        private void dstcodTextBox_Leave(object sender, EventArgs e)
        {
            tskcod = dstcodTextBox.Text.TrimEnd();
            TORISAKIREC record = new TORISAKIREC();
            // An empty code passes without a message and refills the panel from an empty customer
            // code.
            if (!torisakiMst.GetRecord(record, tskkbn, tskcod) && tskcod != string.Empty)
            {
                ApplicationMessage.ShowErrorMessage("この" + MyApplication.GetTorisakiKindName(tskkbn) + "コードは登録されていません");
                tskcod = "";
                stncod = (short)0;
                hskcod = (short)0;
                ShowTodokesaki();
                dstcodTextBox.Focus();
            }
            else
            {
                stncod = (short)0;
                hskcod = (short)0;
                ShowTodokesaki();
            }
        }

        /// <summary>
        /// Unlike sourceButton_Click it has no mode check. Choosing a customer resets both
        /// sub-codes and moves focus to the sub-code box.
        /// </summary>
        private void destButton_Click(object sender, EventArgs e)
        {
            TorisakiForm torisakiForm = new TorisakiForm(tskkbn, true);
            if (torisakiForm.ShowDialog() != DialogResult.OK)
                return;
            tskcod = torisakiForm.SelectedRecord.tskcod;
            stncod = (short)0;
            hskcod = (short)0;
            ShowTodokesaki();
            dsscodTextBox.Focus();
        }

        /// <summary>
        /// The sub-code means a branch in mode 0 and a delivery address otherwise. Only the
        /// matching field changes. A code of 0 is accepted without a lookup error, and an unknown
        /// code is reset to 0 with focus returned.
        /// </summary>
        private void dsscodTextBox_Leave(object sender, EventArgs e)
        {
            if (tskcod == string.Empty)
                return;
            if (hsokbn == 0)
            {
                stncod = (short)dsscodTextBox.Value;
                SITENREC record = new SITENREC();
                if (!sitenMst.GetRecord(record, tskkbn, tskcod, stncod) && stncod != (short)0)
                {
                    ApplicationMessage.ShowErrorMessage("この支店コードは登録されていません");
                    stncod = (short)0;
                    ShowTodokesaki();
                    dsscodTextBox.Focus();
                    return;
                }
            }
            else
            {
                hskcod = (short)dsscodTextBox.Value;
                HASSOSAKIREC record = new HASSOSAKIREC();
                if (!hassosakiMst.GetRecord(record, tskkbn, tskcod, hskcod) && hskcod != (short)0)
                {
                    ApplicationMessage.ShowErrorMessage("この" + CompanySetting.hsknam[(int)tskkbn] + "コードは登録されていません");
                    hskcod = (short)0;
                    ShowTodokesaki();
                    dsscodTextBox.Focus();
                    return;
                }
            }
            ShowTodokesaki();
        }

        /// <summary>
        /// It opens the branch picker in mode 0 and the delivery-address picker otherwise. After
        /// either choice, focus moves to the sender zip box.
        /// </summary>
        private void destsButton_Click(object sender, EventArgs e)
        {
            if (tskcod == string.Empty)
                return;
            if (hsokbn == 0)
            {
                SitenSelectDialog sitenSelectDialog = new SitenSelectDialog(tskkbn, tskcod);
                if (sitenSelectDialog.ShowDialog() != DialogResult.OK)
                    return;
                stncod = sitenSelectDialog.SelectedRecord.stncod;
                ShowTodokesaki();
                srczipTextBox.Focus();
            }
            else
            {
                HassosakiSelectDialog hassosakiSelectDialog = new HassosakiSelectDialog(tskkbn, tskcod);
                if (hassosakiSelectDialog.ShowDialog() != DialogResult.OK)
                    return;
                hskcod = hassosakiSelectDialog.SelectedRecord.hskcod;
                ShowTodokesaki();
                srczipTextBox.Focus();
            }
        }

        /// <summary>
        /// An empty code skips the error and the name box is set from the lookup record. An unknown
        /// code clears the code and name and keeps focus on the box.
        /// </summary>
        private void shncodTextBox_Leave(object sender, EventArgs e)
        {
            shncod = shncodTextBox.Text.TrimEnd();
            SYOHINREC record = new SYOHINREC();
            if (!syohinMst.GetRecord(record, shncod) && shncod != string.Empty)
            {
                ApplicationMessage.ShowErrorMessage("この商品コードは登録されていません");
                shncod = "";
                shnnamTextBox.Text = "";
                shncodTextBox.Focus();
            }
            else
                shnnamTextBox.Text = record.shnnam;
        }

        /// <summary>
        /// It copies the chosen item's code and name and moves focus to the quantity box.
        /// </summary>
        private void syohinButton_Click(object sender, EventArgs e)
        {
            SyohinForm syohinForm = new SyohinForm(true);
            if (syohinForm.ShowDialog() != DialogResult.OK)
                return;
            shncod = syohinForm.SelectedRecord.shncod;
            shncodTextBox.Text = syohinForm.SelectedRecord.shncod;
            shnnamTextBox.Text = syohinForm.SelectedRecord.shnnam;
            kosuTextBox.Focus();
        }

        /// <summary>
        /// Fills the sender panel. In modes 0 and 1 it uses the company details from SystemRec. In
        /// mode 2 it uses the customer record, or that customer's branch record when stncod is
        /// nonzero. GetRecord results are ignored here, so the display shows whatever the record
        /// objects contain. The remark box is cleared in every branch.
        /// </summary>
        private void ShowIrainusi()
        {
            if (hsokbn != 2)
            {
                srccodTextBox.Text = "";
                srcnamTextBox.Text = MyApplication.SystemRec.syamei;
                srscodTextBox.Value = 0.0M;
                srsnamTextBox.Text = "";
                srczipTextBox.Value = (Decimal)MyApplication.SystemRec.zipcod;
                srcad1TextBox.Text = MyApplication.SystemRec.adres1;
                srcad2TextBox.Text = MyApplication.SystemRec.adres2;
                srcbkoTextBox.Text = "";
                srctelTextBox.Text = MyApplication.SystemRec.teleno;
            }
            else
            {
                TORISAKIREC record1 = new TORISAKIREC();
                torisakiMst.GetRecord(record1, tskkbn, tskcod);
                srccodTextBox.Text = tskcod;
                srcnamTextBox.Text = record1.tsknam;
                if (stncod == (short)0)
                {
                    srscodTextBox.Value = 0.0M;
                    srsnamTextBox.Text = "";
                    srczipTextBox.Value = (Decimal)record1.zipcod;
                    srcad1TextBox.Text = record1.adres1;
                    srcad2TextBox.Text = record1.adres2;
                    srcbkoTextBox.Text = "";
                    srctelTextBox.Text = record1.teleno;
                }
                else
                {
                    SITENREC record2 = new SITENREC();
                    sitenMst.GetRecord(record2, tskkbn, tskcod, stncod);
                    srscodTextBox.Value = (Decimal)stncod;
                    srsnamTextBox.Text = record2.stnnam;
                    srczipTextBox.Value = (Decimal)record2.zipcod;
                    srcad1TextBox.Text = record2.adres1;
                    srcad2TextBox.Text = record2.adres2;
                    srcbkoTextBox.Text = "";
                    srctelTextBox.Text = record2.teleno;
                }
            }
        }

        private void ShowTodokesaki()
        {
            TORISAKIREC record1 = new TORISAKIREC();
            torisakiMst.GetRecord(record1, tskkbn, tskcod);
            dstcodTextBox.Text = tskcod;
            dstnamTextBox.Text = record1.tsknam;
            // The customer's own address is used when the sub-code that applies to the mode is 0.
            // For example, mode 0 with stncod 0 and hskcod 5 shows the customer address because
            // hskcod is ignored in mode 0, while mode 1 with hskcod 5 shows delivery address 5.
            if (hsokbn == 0 && stncod == (short)0 || hsokbn != 0 && hskcod == (short)0)
            {
                dsscodTextBox.Value = 0.0M;
                dssnamTextBox.Text = "";
                dstzipTextBox.Value = (Decimal)record1.zipcod;
                dstad1TextBox.Text = record1.adres1;
                dstad2TextBox.Text = record1.adres2;
                dstbkoTextBox.Text = "";
                dsttelTextBox.Text = record1.teleno;
            }
            else if (hsokbn == 0)
            {
                SITENREC record2 = new SITENREC();
                sitenMst.GetRecord(record2, tskkbn, tskcod, stncod);
                dsscodTextBox.Value = (Decimal)stncod;
                dssnamTextBox.Text = record2.stnnam;
                dstzipTextBox.Value = (Decimal)record2.zipcod;
                dstad1TextBox.Text = record2.adres1;
                dstad2TextBox.Text = record2.adres2;
                dstbkoTextBox.Text = "";
                dsttelTextBox.Text = record2.teleno;
            }
            else
            {
                HASSOSAKIREC record2 = new HASSOSAKIREC();
                hassosakiMst.GetRecord(record2, tskkbn, tskcod, hskcod);
                dsscodTextBox.Value = (Decimal)hskcod;
                dssnamTextBox.Text = record2.hsknam;
                dstzipTextBox.Value = (Decimal)record2.zipcod;
                dstad1TextBox.Text = record2.adres1;
                dstad2TextBox.Text = record2.adres2;
                dstbkoTextBox.Text = "";
                dsttelTextBox.Text = record2.teleno;
            }
        }

        /// <summary>
        /// components holds designer-created components, if any, and is disposed along with the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, wires the Click, Leave, DoubleClick and form key
        /// handlers, and sets KeyPreview. The code boxes start with values such as 99999 until Load
        /// and the refill methods overwrite them.
        /// </summary>
        private void InitializeComponent()
        {
            cancelButton = new Button();
            printButton = new Button();
            settingCheckBox = new CheckBox();
            srcnamTextBox = new MultiByteTextBox();
            srccodTextBox = new NumericTextBox();
            copyLabel = new Label();
            copyNumericUpDown = new NumericUpDown();
            srscodTextBox = new NumericTextBox();
            srsnamTextBox = new MultiByteTextBox();
            sourceButton = new Button();
            sourcesButton = new Button();
            hsohzkDateTimePicker = new DateTimePicker();
            hsohzkLabel = new Label();
            tdkhzkLabel = new Label();
            tdkhzkDateTimePicker = new DateTimePicker();
            sourceGroupBox = new GroupBox();
            sourcesLabel = new Label();
            sourceLabel = new Label();
            srczipLabel = new Label();
            srcadrLabel = new Label();
            srcad1TextBox = new MultiByteTextBox();
            srczipTextBox = new NumericTextBox();
            srcad2TextBox = new MultiByteTextBox();
            srctelLabel = new Label();
            srctelTextBox = new MultiByteTextBox();
            srcbkoLabel = new Label();
            srcbkoTextBox = new MultiByteTextBox();
            hsokbnLadioButton2 = new RadioButton();
            hsokbnLadioButton1 = new RadioButton();
            hsokbnLabel = new Label();
            hsokbnLadioButton3 = new RadioButton();
            formLabel = new Label();
            formComboBox = new ComboBox();
            destGroupBox = new GroupBox();
            destsLabel = new Label();
            destLabel = new Label();
            dstzipLabel = new Label();
            dstadrLabel = new Label();
            dstad1TextBox = new MultiByteTextBox();
            dstzipTextBox = new NumericTextBox();
            dstad2TextBox = new MultiByteTextBox();
            dsttelLabel = new Label();
            dsttelTextBox = new MultiByteTextBox();
            dstbkoLabel = new Label();
            dstbkoTextBox = new MultiByteTextBox();
            dstnamTextBox = new MultiByteTextBox();
            dstcodTextBox = new NumericTextBox();
            destButton = new Button();
            dssnamTextBox = new MultiByteTextBox();
            dsscodTextBox = new NumericTextBox();
            destsButton = new Button();
            shncodTextBox = new MultiByteTextBox();
            shnnamTextBox = new MultiByteTextBox();
            syohinLabel = new Label();
            syohinButton = new Button();
            kosuLabel = new Label();
            kosuTextBox = new MultiByteTextBox();
            shnbkoLabel = new Label();
            shnbkoTextBox = new MultiByteTextBox();
            syohinGroupBox = new GroupBox();
            copyNumericUpDown.BeginInit();
            sourceGroupBox.SuspendLayout();
            destGroupBox.SuspendLayout();
            syohinGroupBox.SuspendLayout();
            SuspendLayout();
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(952, 429);
            cancelButton.Margin = new Padding(4);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(72, 28);
            cancelButton.TabIndex = 17;
            cancelButton.Text = "中止";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            printButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            printButton.Font = new Font("MS UI Gothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
            printButton.Location = new Point(872, 430);
            printButton.Margin = new Padding(4);
            printButton.Name = "printButton";
            printButton.Size = new Size(72, 28);
            printButton.TabIndex = 16;
            printButton.Text = "印刷";
            printButton.UseVisualStyleBackColor = true;
            printButton.Click += new EventHandler(printButton_Click);
            settingCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            settingCheckBox.AutoSize = true;
            settingCheckBox.Location = new Point(361, 430);
            settingCheckBox.Name = "settingCheckBox";
            settingCheckBox.Size = new Size(86, 19);
            settingCheckBox.TabIndex = 13;
            settingCheckBox.Text = "印刷設定";
            settingCheckBox.UseVisualStyleBackColor = true;
            srcnamTextBox.ImeMode = ImeMode.On;
            srcnamTextBox.Location = new Point(137, 21);
            srcnamTextBox.Margin = new Padding(3, 2, 3, 2);
            srcnamTextBox.Name = "srcnamTextBox";
            srcnamTextBox.Size = new Size(328, 22);
            srcnamTextBox.TabIndex = 2;
            srcnamTextBox.TabStop = false;
            srccodTextBox.Format = "#####";
            srccodTextBox.ImeMode = ImeMode.Off;
            srccodTextBox.Location = new Point(67, 21);
            srccodTextBox.MaxLength = 5;
            srccodTextBox.Name = "srccodTextBox";
            srccodTextBox.Sign = false;
            srccodTextBox.Size = new Size(71, 22);
            srccodTextBox.TabIndex = 1;
            srccodTextBox.TextAlign = HorizontalAlignment.Right;
            srccodTextBox.Value = new Decimal(new int[4]
            {
        0,
        0,
        0,
        0
            });
            srccodTextBox.DoubleClick += new EventHandler(sourceButton_Click);
            srccodTextBox.Leave += new EventHandler(srccodTextBox_Leave);
            copyLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            copyLabel.AutoSize = true;
            copyLabel.Location = new Point(459, 431);
            copyLabel.Name = "copyLabel";
            copyLabel.Size = new Size(37, 15);
            copyLabel.TabIndex = 14;
            copyLabel.Text = "部数";
            copyNumericUpDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            copyNumericUpDown.Location = new Point(502, 428);
            copyNumericUpDown.Maximum = new Decimal(new int[4]
            {
        99,
        0,
        0,
        0
            });
            copyNumericUpDown.Minimum = new Decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            copyNumericUpDown.Name = "copyNumericUpDown";
            copyNumericUpDown.Size = new Size(40, 22);
            copyNumericUpDown.TabIndex = 15;
            copyNumericUpDown.TextAlign = HorizontalAlignment.Right;
            copyNumericUpDown.Value = new Decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            srscodTextBox.Format = "#####";
            srscodTextBox.ImeMode = ImeMode.Off;
            srscodTextBox.Location = new Point(89, 49);
            srscodTextBox.MaxLength = 5;
            srscodTextBox.Name = "srscodTextBox";
            srscodTextBox.Sign = false;
            srscodTextBox.Size = new Size(49, 22);
            srscodTextBox.TabIndex = 5;
            srscodTextBox.Text = "99999";
            srscodTextBox.TextAlign = HorizontalAlignment.Right;
            srscodTextBox.Value = new Decimal(new int[4]
            {
        99999,
        0,
        0,
        0
            });
            srscodTextBox.DoubleClick += new EventHandler(sourcesButton_Click);
            srscodTextBox.Leave += new EventHandler(srscodTextBox_Leave);
            srsnamTextBox.ImeMode = ImeMode.On;
            srsnamTextBox.Location = new Point(137, 49);
            srsnamTextBox.Margin = new Padding(3, 2, 3, 2);
            srsnamTextBox.Name = "srsnamTextBox";
            srsnamTextBox.Size = new Size(328, 22);
            srsnamTextBox.TabIndex = 6;
            srsnamTextBox.TabStop = false;
            sourceButton.Location = new Point(465, 21);
            sourceButton.Name = "sourceButton";
            sourceButton.Size = new Size(22, 22);
            sourceButton.TabIndex = 3;
            sourceButton.TabStop = false;
            sourceButton.Text = "...";
            sourceButton.UseVisualStyleBackColor = true;
            sourceButton.Click += new EventHandler(sourceButton_Click);
            sourcesButton.Location = new Point(465, 49);
            sourcesButton.Name = "sourcesButton";
            sourcesButton.Size = new Size(22, 22);
            sourcesButton.TabIndex = 7;
            sourcesButton.TabStop = false;
            sourcesButton.Text = "...";
            sourcesButton.UseVisualStyleBackColor = true;
            sourcesButton.Click += new EventHandler(sourcesButton_Click);
            hsohzkDateTimePicker.Location = new Point(71, 12);
            hsohzkDateTimePicker.Name = "hsohzkDateTimePicker";
            hsohzkDateTimePicker.Size = new Size(146, 22);
            hsohzkDateTimePicker.TabIndex = 1;
            hsohzkLabel.AutoSize = true;
            hsohzkLabel.Location = new Point(19, 15);
            hsohzkLabel.Name = "hsohzkLabel";
            hsohzkLabel.Size = new Size(52, 15);
            hsohzkLabel.TabIndex = 0;
            hsohzkLabel.Text = "発送日";
            tdkhzkLabel.AutoSize = true;
            tdkhzkLabel.Location = new Point(264, 15);
            tdkhzkLabel.Name = "tdkhzkLabel";
            tdkhzkLabel.Size = new Size(49, 15);
            tdkhzkLabel.TabIndex = 2;
            tdkhzkLabel.Text = "お届日";
            tdkhzkDateTimePicker.Location = new Point(313, 12);
            tdkhzkDateTimePicker.Name = "tdkhzkDateTimePicker";
            tdkhzkDateTimePicker.Size = new Size(146, 22);
            tdkhzkDateTimePicker.TabIndex = 3;
            sourceGroupBox.Controls.Add(sourcesLabel);
            sourceGroupBox.Controls.Add(sourceLabel);
            sourceGroupBox.Controls.Add(srczipLabel);
            sourceGroupBox.Controls.Add(srcadrLabel);
            sourceGroupBox.Controls.Add(srcad1TextBox);
            sourceGroupBox.Controls.Add(srczipTextBox);
            sourceGroupBox.Controls.Add(srcad2TextBox);
            sourceGroupBox.Controls.Add(srctelLabel);
            sourceGroupBox.Controls.Add(srctelTextBox);
            sourceGroupBox.Controls.Add(srcbkoLabel);
            sourceGroupBox.Controls.Add(srcbkoTextBox);
            sourceGroupBox.Controls.Add(srcnamTextBox);
            sourceGroupBox.Controls.Add(srccodTextBox);
            sourceGroupBox.Controls.Add(sourceButton);
            sourceGroupBox.Controls.Add(srsnamTextBox);
            sourceGroupBox.Controls.Add(srscodTextBox);
            sourceGroupBox.Controls.Add(sourcesButton);
            sourceGroupBox.Location = new Point(12, 69);
            sourceGroupBox.Name = "sourceGroupBox";
            sourceGroupBox.Size = new Size(499, 222);
            sourceGroupBox.TabIndex = 8;
            sourceGroupBox.TabStop = false;
            sourceGroupBox.Text = "ご依頼主";
            sourcesLabel.AutoSize = true;
            sourcesLabel.Location = new Point(8, 52);
            sourcesLabel.Margin = new Padding(4, 0, 4, 0);
            sourcesLabel.Name = "sourcesLabel";
            sourcesLabel.Size = new Size(37, 15);
            sourcesLabel.TabIndex = 4;
            sourcesLabel.Text = "支店";
            sourceLabel.AutoSize = true;
            sourceLabel.Location = new Point(8, 25);
            sourceLabel.Margin = new Padding(4, 0, 4, 0);
            sourceLabel.Name = "sourceLabel";
            sourceLabel.Size = new Size(52, 15);
            sourceLabel.TabIndex = 0;
            sourceLabel.Text = "得意先";
            srczipLabel.AutoSize = true;
            srczipLabel.Location = new Point(8, 79);
            srczipLabel.Margin = new Padding(4, 0, 4, 0);
            srczipLabel.Name = "srczipLabel";
            srczipLabel.Size = new Size(22, 15);
            srczipLabel.TabIndex = 8;
            srczipLabel.Text = "〒";
            srcadrLabel.AutoSize = true;
            srcadrLabel.Location = new Point(8, 107);
            srcadrLabel.Margin = new Padding(4, 0, 4, 0);
            srcadrLabel.Name = "srcadrLabel";
            srcadrLabel.Size = new Size(37, 15);
            srcadrLabel.TabIndex = 10;
            srcadrLabel.Text = "住所";
            srcad1TextBox.ImeMode = ImeMode.On;
            srcad1TextBox.Location = new Point(89, 105);
            srcad1TextBox.MaxLength = 40;
            srcad1TextBox.Name = "srcad1TextBox";
            srcad1TextBox.Size = new Size(328, 22);
            srcad1TextBox.TabIndex = 11;
            srczipTextBox.Format = "0000000;0000000;#";
            srczipTextBox.ImeMode = ImeMode.Off;
            srczipTextBox.Location = new Point(89, 77);
            srczipTextBox.MaxLength = 7;
            srczipTextBox.Name = "srczipTextBox";
            srczipTextBox.Sign = true;
            srczipTextBox.Size = new Size(64, 22);
            srczipTextBox.TabIndex = 9;
            srczipTextBox.TextAlign = HorizontalAlignment.Right;
            srczipTextBox.Value = new Decimal(new int[4]
            {
        0,
        0,
        0,
        0
            });
            srcad2TextBox.ImeMode = ImeMode.On;
            srcad2TextBox.Location = new Point(89, 133);
            srcad2TextBox.MaxLength = 40;
            srcad2TextBox.Name = "srcad2TextBox";
            srcad2TextBox.Size = new Size(328, 22);
            srcad2TextBox.TabIndex = 12;
            srctelLabel.AutoSize = true;
            srctelLabel.Location = new Point(8, 191);
            srctelLabel.Margin = new Padding(4, 0, 4, 0);
            srctelLabel.Name = "srctelLabel";
            srctelLabel.Size = new Size(67, 15);
            srctelLabel.TabIndex = 15;
            srctelLabel.Text = "電話番号";
            srctelTextBox.ImeMode = ImeMode.Off;
            srctelTextBox.Location = new Point(89, 189);
            srctelTextBox.MaxLength = 14;
            srctelTextBox.Name = "srctelTextBox";
            srctelTextBox.Size = new Size(121, 22);
            srctelTextBox.TabIndex = 16;
            srcbkoLabel.AutoSize = true;
            srcbkoLabel.Location = new Point(8, 163);
            srcbkoLabel.Margin = new Padding(4, 0, 4, 0);
            srcbkoLabel.Name = "srcbkoLabel";
            srcbkoLabel.Size = new Size(37, 15);
            srcbkoLabel.TabIndex = 13;
            srcbkoLabel.Text = "備考";
            srcbkoTextBox.ImeMode = ImeMode.Off;
            srcbkoTextBox.Location = new Point(89, 161);
            srcbkoTextBox.MaxLength = 50;
            srcbkoTextBox.Name = "srcbkoTextBox";
            srcbkoTextBox.Size = new Size(328, 22);
            srcbkoTextBox.TabIndex = 14;
            hsokbnLadioButton2.AutoSize = true;
            hsokbnLadioButton2.Location = new Point(214, 41);
            hsokbnLadioButton2.Name = "hsokbnLadioButton2";
            hsokbnLadioButton2.Size = new Size(115, 19);
            hsokbnLadioButton2.TabIndex = 6;
            hsokbnLadioButton2.TabStop = true;
            hsokbnLadioButton2.Text = "当社⇒発送先";
            hsokbnLadioButton2.UseVisualStyleBackColor = true;
            hsokbnLadioButton2.CheckedChanged += new EventHandler(hsokbnLadioButton_CheckedChanged);
            hsokbnLadioButton1.AutoSize = true;
            hsokbnLadioButton1.Location = new Point(93, 41);
            hsokbnLadioButton1.Name = "hsokbnLadioButton1";
            hsokbnLadioButton1.Size = new Size(115, 19);
            hsokbnLadioButton1.TabIndex = 5;
            hsokbnLadioButton1.TabStop = true;
            hsokbnLadioButton1.Text = "当社⇒得意先";
            hsokbnLadioButton1.UseVisualStyleBackColor = true;
            hsokbnLadioButton1.CheckedChanged += new EventHandler(hsokbnLadioButton_CheckedChanged);
            hsokbnLabel.AutoSize = true;
            hsokbnLabel.Location = new Point(19, 43);
            hsokbnLabel.Name = "hsokbnLabel";
            hsokbnLabel.Size = new Size(67, 15);
            hsokbnLabel.TabIndex = 4;
            hsokbnLabel.Text = "発送区分";
            hsokbnLadioButton3.AutoSize = true;
            hsokbnLadioButton3.Location = new Point(335, 41);
            hsokbnLadioButton3.Name = "hsokbnLadioButton3";
            hsokbnLadioButton3.Size = new Size(130, 19);
            hsokbnLadioButton3.TabIndex = 7;
            hsokbnLadioButton3.TabStop = true;
            hsokbnLadioButton3.Text = "得意先⇒発送先";
            hsokbnLadioButton3.UseVisualStyleBackColor = true;
            hsokbnLadioButton3.CheckedChanged += new EventHandler(hsokbnLadioButton_CheckedChanged);
            formLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            formLabel.AutoSize = true;
            formLabel.Location = new Point(23, 431);
            formLabel.Name = "formLabel";
            formLabel.Size = new Size(67, 15);
            formLabel.TabIndex = 11;
            formLabel.Text = "伝票種別";
            formComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            formComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            formComboBox.FormattingEnabled = true;
            formComboBox.Location = new Point(101, 427);
            formComboBox.Name = "formComboBox";
            formComboBox.Size = new Size(248, 23);
            formComboBox.TabIndex = 12;
            destGroupBox.Controls.Add(destsLabel);
            destGroupBox.Controls.Add(destLabel);
            destGroupBox.Controls.Add(dstzipLabel);
            destGroupBox.Controls.Add(dstadrLabel);
            destGroupBox.Controls.Add(dstad1TextBox);
            destGroupBox.Controls.Add(dstzipTextBox);
            destGroupBox.Controls.Add(dstad2TextBox);
            destGroupBox.Controls.Add(dsttelLabel);
            destGroupBox.Controls.Add(dsttelTextBox);
            destGroupBox.Controls.Add(dstbkoLabel);
            destGroupBox.Controls.Add(dstbkoTextBox);
            destGroupBox.Controls.Add(dstnamTextBox);
            destGroupBox.Controls.Add(dstcodTextBox);
            destGroupBox.Controls.Add(destButton);
            destGroupBox.Controls.Add(dssnamTextBox);
            destGroupBox.Controls.Add(dsscodTextBox);
            destGroupBox.Controls.Add(destsButton);
            destGroupBox.Location = new Point(517, 69);
            destGroupBox.Name = "destGroupBox";
            destGroupBox.Size = new Size(499, 222);
            destGroupBox.TabIndex = 9;
            destGroupBox.TabStop = false;
            destGroupBox.Text = "お届け先";
            destsLabel.AutoSize = true;
            destsLabel.Location = new Point(8, 52);
            destsLabel.Margin = new Padding(4, 0, 4, 0);
            destsLabel.Name = "destsLabel";
            destsLabel.Size = new Size(52, 15);
            destsLabel.TabIndex = 4;
            destsLabel.Text = "発送先";
            destLabel.AutoSize = true;
            destLabel.Location = new Point(8, 25);
            destLabel.Margin = new Padding(4, 0, 4, 0);
            destLabel.Name = "destLabel";
            destLabel.Size = new Size(52, 15);
            destLabel.TabIndex = 0;
            destLabel.Text = "得意先";
            destLabel.Visible = false;
            dstzipLabel.AutoSize = true;
            dstzipLabel.Location = new Point(8, 79);
            dstzipLabel.Margin = new Padding(4, 0, 4, 0);
            dstzipLabel.Name = "dstzipLabel";
            dstzipLabel.Size = new Size(22, 15);
            dstzipLabel.TabIndex = 8;
            dstzipLabel.Text = "〒";
            dstadrLabel.AutoSize = true;
            dstadrLabel.Location = new Point(8, 107);
            dstadrLabel.Margin = new Padding(4, 0, 4, 0);
            dstadrLabel.Name = "dstadrLabel";
            dstadrLabel.Size = new Size(37, 15);
            dstadrLabel.TabIndex = 10;
            dstadrLabel.Text = "住所";
            dstad1TextBox.ImeMode = ImeMode.On;
            dstad1TextBox.Location = new Point(89, 105);
            dstad1TextBox.MaxLength = 40;
            dstad1TextBox.Name = "dstad1TextBox";
            dstad1TextBox.Size = new Size(328, 22);
            dstad1TextBox.TabIndex = 11;
            dstzipTextBox.Format = "0000000;0000000;#";
            dstzipTextBox.ImeMode = ImeMode.Off;
            dstzipTextBox.Location = new Point(89, 77);
            dstzipTextBox.MaxLength = 7;
            dstzipTextBox.Name = "dstzipTextBox";
            dstzipTextBox.Sign = true;
            dstzipTextBox.Size = new Size(64, 22);
            dstzipTextBox.TabIndex = 9;
            dstzipTextBox.TextAlign = HorizontalAlignment.Right;
            dstzipTextBox.Value = new Decimal(new int[4]
            {
        0,
        0,
        0,
        0
            });
            dstad2TextBox.ImeMode = ImeMode.On;
            dstad2TextBox.Location = new Point(89, 133);
            dstad2TextBox.MaxLength = 40;
            dstad2TextBox.Name = "dstad2TextBox";
            dstad2TextBox.Size = new Size(328, 22);
            dstad2TextBox.TabIndex = 12;
            dsttelLabel.AutoSize = true;
            dsttelLabel.Location = new Point(8, 191);
            dsttelLabel.Margin = new Padding(4, 0, 4, 0);
            dsttelLabel.Name = "dsttelLabel";
            dsttelLabel.Size = new Size(67, 15);
            dsttelLabel.TabIndex = 15;
            dsttelLabel.Text = "電話番号";
            dsttelTextBox.ImeMode = ImeMode.Off;
            dsttelTextBox.Location = new Point(89, 189);
            dsttelTextBox.MaxLength = 14;
            dsttelTextBox.Name = "dsttelTextBox";
            dsttelTextBox.Size = new Size(121, 22);
            dsttelTextBox.TabIndex = 16;
            dstbkoLabel.AutoSize = true;
            dstbkoLabel.Location = new Point(8, 163);
            dstbkoLabel.Margin = new Padding(4, 0, 4, 0);
            dstbkoLabel.Name = "dstbkoLabel";
            dstbkoLabel.Size = new Size(37, 15);
            dstbkoLabel.TabIndex = 13;
            dstbkoLabel.Text = "備考";
            dstbkoTextBox.ImeMode = ImeMode.Off;
            dstbkoTextBox.Location = new Point(89, 161);
            dstbkoTextBox.MaxLength = 50;
            dstbkoTextBox.Name = "dstbkoTextBox";
            dstbkoTextBox.Size = new Size(328, 22);
            dstbkoTextBox.TabIndex = 14;
            dstnamTextBox.ImeMode = ImeMode.On;
            dstnamTextBox.Location = new Point(137, 21);
            dstnamTextBox.Margin = new Padding(3, 2, 3, 2);
            dstnamTextBox.Name = "dstnamTextBox";
            dstnamTextBox.Size = new Size(328, 22);
            dstnamTextBox.TabIndex = 2;
            dstnamTextBox.TabStop = false;
            dstnamTextBox.Visible = false;
            dstcodTextBox.Format = "#####";
            dstcodTextBox.ImeMode = ImeMode.Off;
            dstcodTextBox.Location = new Point(67, 21);
            dstcodTextBox.MaxLength = 5;
            dstcodTextBox.Name = "dstcodTextBox";
            dstcodTextBox.Sign = false;
            dstcodTextBox.Size = new Size(71, 22);
            dstcodTextBox.TabIndex = 1;
            dstcodTextBox.TextAlign = HorizontalAlignment.Right;
            dstcodTextBox.Value = new Decimal(new int[4]
            {
        0,
        0,
        0,
        0
            });
            dstcodTextBox.Visible = false;
            dstcodTextBox.DoubleClick += new EventHandler(destButton_Click);
            dstcodTextBox.Leave += new EventHandler(dstcodTextBox_Leave);
            destButton.Location = new Point(465, 21);
            destButton.Name = "destButton";
            destButton.Size = new Size(22, 22);
            destButton.TabIndex = 3;
            destButton.TabStop = false;
            destButton.Text = "...";
            destButton.UseVisualStyleBackColor = true;
            destButton.Visible = false;
            destButton.Click += new EventHandler(destButton_Click);
            dssnamTextBox.ImeMode = ImeMode.On;
            dssnamTextBox.Location = new Point(137, 49);
            dssnamTextBox.Margin = new Padding(3, 2, 3, 2);
            dssnamTextBox.Name = "dssnamTextBox";
            dssnamTextBox.Size = new Size(328, 22);
            dssnamTextBox.TabIndex = 6;
            dssnamTextBox.TabStop = false;
            dsscodTextBox.Format = "#####";
            dsscodTextBox.ImeMode = ImeMode.Off;
            dsscodTextBox.Location = new Point(89, 49);
            dsscodTextBox.MaxLength = 5;
            dsscodTextBox.Name = "dsscodTextBox";
            dsscodTextBox.Sign = false;
            dsscodTextBox.Size = new Size(49, 22);
            dsscodTextBox.TabIndex = 5;
            dsscodTextBox.Text = "99999";
            dsscodTextBox.TextAlign = HorizontalAlignment.Right;
            dsscodTextBox.Value = new Decimal(new int[4]
            {
        99999,
        0,
        0,
        0
            });
            dsscodTextBox.DoubleClick += new EventHandler(destsButton_Click);
            dsscodTextBox.Leave += new EventHandler(dsscodTextBox_Leave);
            destsButton.Location = new Point(465, 49);
            destsButton.Name = "destsButton";
            destsButton.Size = new Size(22, 22);
            destsButton.TabIndex = 7;
            destsButton.TabStop = false;
            destsButton.Text = "...";
            destsButton.UseVisualStyleBackColor = true;
            destsButton.Click += new EventHandler(destsButton_Click);
            shncodTextBox.ImeMode = ImeMode.Off;
            shncodTextBox.Location = new Point(89, 21);
            shncodTextBox.MaxLength = 16;
            shncodTextBox.Name = "shncodTextBox";
            shncodTextBox.Size = new Size(136, 22);
            shncodTextBox.TabIndex = 1;
            shncodTextBox.DoubleClick += new EventHandler(syohinButton_Click);
            shncodTextBox.Leave += new EventHandler(shncodTextBox_Leave);
            shnnamTextBox.ImeMode = ImeMode.On;
            shnnamTextBox.Location = new Point(224, 21);
            shnnamTextBox.MaxLength = 40;
            shnnamTextBox.Name = "shnnamTextBox";
            shnnamTextBox.Size = new Size(328, 22);
            shnnamTextBox.TabIndex = 2;
            syohinLabel.AutoSize = true;
            syohinLabel.Location = new Point(11, 24);
            syohinLabel.Margin = new Padding(4, 0, 4, 0);
            syohinLabel.Name = "syohinLabel";
            syohinLabel.Size = new Size(37, 15);
            syohinLabel.TabIndex = 0;
            syohinLabel.Text = "商品";
            syohinButton.Location = new Point(552, 21);
            syohinButton.Name = "syohinButton";
            syohinButton.Size = new Size(22, 22);
            syohinButton.TabIndex = 3;
            syohinButton.TabStop = false;
            syohinButton.Text = "...";
            syohinButton.UseVisualStyleBackColor = true;
            syohinButton.Click += new EventHandler(syohinButton_Click);
            kosuLabel.AutoSize = true;
            kosuLabel.Location = new Point(11, 51);
            kosuLabel.Margin = new Padding(4, 0, 4, 0);
            kosuLabel.Name = "kosuLabel";
            kosuLabel.Size = new Size(37, 15);
            kosuLabel.TabIndex = 4;
            kosuLabel.Text = "個数";
            kosuTextBox.ImeMode = ImeMode.Off;
            kosuTextBox.Location = new Point(89, 49);
            kosuTextBox.MaxLength = 14;
            kosuTextBox.Name = "kosuTextBox";
            kosuTextBox.Size = new Size(136, 22);
            kosuTextBox.TabIndex = 5;
            shnbkoLabel.AutoSize = true;
            shnbkoLabel.Location = new Point(11, 79);
            shnbkoLabel.Margin = new Padding(4, 0, 4, 0);
            shnbkoLabel.Name = "shnbkoLabel";
            shnbkoLabel.Size = new Size(37, 15);
            shnbkoLabel.TabIndex = 6;
            shnbkoLabel.Text = "備考";
            shnbkoTextBox.ImeMode = ImeMode.Off;
            shnbkoTextBox.Location = new Point(89, 79);
            shnbkoTextBox.MaxLength = 50;
            shnbkoTextBox.Name = "shnbkoTextBox";
            shnbkoTextBox.Size = new Size(328, 22);
            shnbkoTextBox.TabIndex = 7;
            syohinGroupBox.Controls.Add(shncodTextBox);
            syohinGroupBox.Controls.Add(shnbkoLabel);
            syohinGroupBox.Controls.Add(shnnamTextBox);
            syohinGroupBox.Controls.Add(shnbkoTextBox);
            syohinGroupBox.Controls.Add(syohinLabel);
            syohinGroupBox.Controls.Add(kosuLabel);
            syohinGroupBox.Controls.Add(syohinButton);
            syohinGroupBox.Controls.Add(kosuTextBox);
            syohinGroupBox.Location = new Point(12, 297);
            syohinGroupBox.Name = "syohinGroupBox";
            syohinGroupBox.Size = new Size(587, 117);
            syohinGroupBox.TabIndex = 10;
            syohinGroupBox.TabStop = false;
            AutoScaleDimensions = new SizeF(8f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(176, 208, 192);
            ClientSize = new Size(1029, 461);
            Controls.Add(syohinGroupBox);
            Controls.Add(destGroupBox);
            Controls.Add(formLabel);
            Controls.Add(formComboBox);
            Controls.Add(hsokbnLadioButton3);
            Controls.Add(hsokbnLadioButton2);
            Controls.Add(hsokbnLadioButton1);
            Controls.Add(hsokbnLabel);
            Controls.Add(sourceGroupBox);
            Controls.Add(tdkhzkLabel);
            Controls.Add(tdkhzkDateTimePicker);
            Controls.Add(hsohzkLabel);
            Controls.Add(hsohzkDateTimePicker);
            Controls.Add(cancelButton);
            Controls.Add(printButton);
            Controls.Add(copyNumericUpDown);
            Controls.Add(settingCheckBox);
            Controls.Add(copyLabel);
            Font = new Font("MS UI Gothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HaisoDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "配送伝票";
            Load += new EventHandler(OkurijyoDialog_Load);
            KeyDown += new KeyEventHandler(OkurijyoDialog_KeyDown);
            KeyPress += new KeyPressEventHandler(OkurijyoDialog_KeyPress);
            copyNumericUpDown.EndInit();
            sourceGroupBox.ResumeLayout(false);
            sourceGroupBox.PerformLayout();
            destGroupBox.ResumeLayout(false);
            destGroupBox.PerformLayout();
            syohinGroupBox.ResumeLayout(false);
            syohinGroupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
