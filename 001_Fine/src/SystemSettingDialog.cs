/*
 * Holds the state of a Windows Forms settings dialog: fourteen TabPage fields alongside the
 * labels, text boxes, combo boxes, check boxes, radio buttons, numeric up-downs and date pickers
 * declared with them, plus an OK and a Cancel button. Most input controls come in numbered
 * families, such as kidnamTextBox1 to kidnamTextBox13 or tokkiTextBox11 to tokkiTextBox44, and
 * usually each has a matching Label. Two string fields, three control arrays and a jagged string
 * array sit beside the controls. Every field is a private, non-readonly reference, so it stays
 * null until assigned.
 */
using System.Windows.Forms;
using FenviVan;
using MimeKit;
using MailKit;
using MailKit.Net.Proxy;
using MailKit.Net.Smtp;
using MailKit.Net.Pop3;
namespace Fine
{
    public partial class SystemSettingDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Plain string fields, null until assigned. They are distinct from the Text of
        /// paswrdTextBox and cfmwrdTextBox, so nothing keeps them in step with those boxes unless
        /// code copies the values across.
        /// </summary>
        private string orgPassword;
        private string orgConfword;
        /// <summary>
        /// These arrays stay null until created and filled. Eight numbered controls of each kind
        /// are declared below (formLabel1 to formLabel8, formTextBox1 to formTextBox8, formButton1
        /// to formButton8). Holding them by position lets one loop treat the nth label, box and
        /// button together. Array indexes start at 0 while the field suffixes start at 1, so if the
        /// arrays are filled in suffix order, index 0 holds the control with suffix 1.
        /// </summary>
        private Label[] formLabel;
        private TextBox[] formTextBox;
        private Button[] formButton;
        /// <summary>
        /// A jagged array: each inner string[] is a separate object with its own length, and both
        /// the outer array and each inner one are null until allocated. Reading formName[i][j]
        /// therefore needs the outer array, row i and index j to all exist.
        /// </summary>
        private string[][] formName;
        /// <summary>
        /// An IContainer can own components and dispose all of them when it is itself disposed, so
        /// a component added to it shares the form's lifetime.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Fourteen TabPage fields are declared, and their order here is not their display order;
        /// tabPage10 comes right after tabPage1. A TabControl shows pages in the order of its
        /// TabPages collection, so reordering these fields changes nothing on screen.
        /// </summary>
        private TabControl tabControl;
        private TabPage tabPage1;
        private Label faxnoLabel;
        private Label telenoLabel;
        private Label addresLabel;
        private Label zipcodLabel;
        private Label syameiLabel;
        private TabPage tabPage10;
        private GroupBox startUpGroupBox;
        private CheckBox noSelectCompanyCheckBox;
        /// <summary>
        /// A RadioButton excludes only the radio buttons that share its parent container. Which
        /// buttons are mutually exclusive therefore depends on the parent each one is added to, not
        /// on these field declarations.
        /// </summary>
        private GroupBox yarModeGroupBox;
        private RadioButton yarModeRadioButton2;
        private RadioButton yarModeRadioButton1;
        private Label cfmwrdLabel;
        private Label paswrdLabel;
        private MultiByteTextBox paswrdTextBox;
        private MultiByteTextBox faxnoTextBox;
        private MultiByteTextBox telenoTextBox;
        private MultiByteTextBox adres2TextBox;
        private MultiByteTextBox adres1TextBox;
        private MultiByteTextBox syameiTextBox;
        private CheckBox noCertifyCheckBox;
        private MultiByteTextBox cfmwrdTextBox;
        private Label percentLabel1;
        private NumericTextBox taxRateTextBox2;
        private NumericTextBox taxRateTextBox1;
        private Label taxRateLabel2;
        private Label taxRateLabel1;
        /// <summary>
        /// Assigning a DateTimePicker a Value outside its MinDate to MaxDate range throws
        /// ArgumentOutOfRangeException, so any date loaded into this picker, kzedayDateTimePicker,
        /// kisgapDateTimePicker or quadayDateTimePicker must fall inside that range.
        /// </summary>
        private DateTimePicker taxDateTimePicker;
        private Label taxDateLabel;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 when no item is selected, and setting SelectedIndex
        /// past the last item throws ArgumentOutOfRangeException. Code that maps a stored number
        /// onto the index of this or any other combo box here has to respect both limits.
        /// </summary>
        private ComboBox taxFractionsComboBox1;
        private ComboBox taxCalcComboBox1;
        private Label taxFractionsLabel1;
        private Label taxCalcLabel1;
        private Label percentLabel2;
        private Button okButton;
        private Button cancelButton;
        private NumericTextBox zipcodTextBox;
        private TabPage tabPage2;
        private GroupBox subcodGroupBox;
        private GroupBox kidnamGroupBox;
        /// <summary>
        /// Thirteen kidnam text boxes are declared, each with its own label. Suffixes 11 to 13 come
        /// later, after the tnkhas and knghas fields, so the suffix gives the sequence, not the
        /// declaration position.
        /// </summary>
        private Label kidnamLabel1;
        private MultiByteTextBox kidnamTextBox1;
        private MultiByteTextBox kidnamTextBox10;
        private Label kidnamLabel10;
        private MultiByteTextBox kidnamTextBox9;
        private Label kidnamLabel9;
        private MultiByteTextBox kidnamTextBox8;
        private Label kidnamLabel8;
        private MultiByteTextBox kidnamTextBox7;
        private Label kidnamLabel7;
        private MultiByteTextBox kidnamTextBox6;
        private Label kidnamLabel6;
        private MultiByteTextBox kidnamTextBox5;
        private Label kidnamLabel5;
        private MultiByteTextBox kidnamTextBox4;
        private Label kidnamLabel4;
        private MultiByteTextBox kidnamTextBox3;
        private Label kidnamLabel3;
        private MultiByteTextBox kidnamTextBox2;
        private Label kidnamLabel2;
        private MultiByteTextBox shanamTextBox;
        private Label shanamLabel;
        private MultiByteTextBox shsnamTextBox;
        private Label shsnamLabel;
        private MultiByteTextBox tssnamTextBox2;
        private Label tssnamLabel2;
        private MultiByteTextBox tssnamTextBox1;
        private Label tssnamLabel1;
        private GroupBox etcGroupBox;
        private MultiByteTextBox hksnamTextBox;
        private Label hksnamLabel;
        private MultiByteTextBox irsnamTextBox;
        private Label irsnamLabel;
        private MultiByteTextBox hsknamTextBox2;
        private Label hsknamLabel2;
        private MultiByteTextBox hsknamTextBox1;
        private Label hsknamLabel1;
        private MultiByteTextBox emailTextBox;
        private Label emailLabel;
        private TabPage tabPage3;
        private GroupBox shonamGroupBox;
        private Label shonamLabel1;
        private MultiByteTextBox shonamTextBox6;
        private Label shonamLabel6;
        private MultiByteTextBox shonamTextBox5;
        private Label shonamLabel5;
        private MultiByteTextBox shonamTextBox4;
        private Label shonamLabel4;
        private MultiByteTextBox shonamTextBox3;
        private Label shonamLabel3;
        private MultiByteTextBox shonamTextBox2;
        private Label shonamLabel2;
        private MultiByteTextBox shonamTextBox1;
        private GroupBox keisyoGroupBox;
        private MultiByteTextBox keisyoTextBox3;
        private Label keisyoLabel3;
        private MultiByteTextBox keisyoTextBox2;
        private Label keisyoLabel2;
        private MultiByteTextBox keisyoTextBox1;
        private Label keisyoLabel1;
        private GroupBox tkbnamGroupBox;
        private MultiByteTextBox tkbnamTextBox6;
        private Label tkbnamLabel6;
        private MultiByteTextBox tkbnamTextBox5;
        private Label tkbnamLabel5;
        private MultiByteTextBox tkbnamTextBox4;
        private Label tkbnamLabel4;
        private MultiByteTextBox tkbnamTextBox3;
        private Label tkbnamLabel3;
        private MultiByteTextBox tkbnamTextBox2;
        private Label tkbnamLabel2;
        private MultiByteTextBox tkbnamTextBox1;
        private Label tkbnamLabel1;
        private GroupBox siiresakiImeGroupBox;
        private MultiByteTextBox tkbnamTextBox8;
        private Label tkbnamLabel8;
        private MultiByteTextBox tkbnamTextBox7;
        private Label tkbnamLabel7;
        private TabPage tabPage4;
        private Label ppointLabel;
        /// <summary>
        /// A NumericUpDown holds a decimal Value, and setting Value below Minimum or above Maximum
        /// throws ArgumentOutOfRangeException. A stored setting must therefore be clamped or
        /// checked before it is assigned to this box or any other up-down here.
        /// </summary>
        private NumericUpDown ppointNumericUpDown;
        private Label qpointLabel;
        private NumericUpDown qpointNumericUpDown;
        private Label ipointLabel;
        private NumericUpDown ipointNumericUpDown;
        private Label nebikiLabel;
        private GroupBox taniGroupBox;
        private Label syokeiLabel;
        /// <summary>
        /// Three code pairs are declared with a From label each: nbbcod and nbecod with
        /// nebikiFromLabel, stbcod and stecod with syokeiFromLabel, and kzbcod and kzecod with
        /// keiyuFromLabel. A change to one end of a pair usually needs the same change to its
        /// partner.
        /// </summary>
        private MultiByteTextBox nbecodTextBox;
        private Label nebikiFromLabel;
        private MultiByteTextBox nbbcodTextBox;
        /// <summary>
        /// Twenty tninam text boxes exist: 1 to 16 here and 17 to 20 further on. Unlike the kidnam
        /// family, none of them has a Label field with the same prefix.
        /// </summary>
        private MultiByteTextBox tninamTextBox3;
        private MultiByteTextBox tninamTextBox2;
        private MultiByteTextBox tninamTextBox1;
        private MultiByteTextBox tninamTextBox16;
        private MultiByteTextBox tninamTextBox15;
        private MultiByteTextBox tninamTextBox14;
        private MultiByteTextBox tninamTextBox13;
        private MultiByteTextBox tninamTextBox12;
        private MultiByteTextBox tninamTextBox11;
        private MultiByteTextBox tninamTextBox10;
        private MultiByteTextBox tninamTextBox9;
        private MultiByteTextBox tninamTextBox8;
        private MultiByteTextBox tninamTextBox7;
        private MultiByteTextBox tninamTextBox6;
        private MultiByteTextBox tninamTextBox5;
        private MultiByteTextBox tninamTextBox4;
        private GroupBox bumonGroupBox;
        /// <summary>
        /// One check box sits beside four numbered sbunam text boxes, each with a matching label.
        /// </summary>
        private CheckBox sbuuseCheckBox;
        private Label sbunamLabel4;
        private Label sbunamLabel3;
        private Label sbunamLabel2;
        private Label sbunamLabel1;
        private MultiByteTextBox sbunamTextBox4;
        private MultiByteTextBox sbunamTextBox3;
        private MultiByteTextBox sbunamTextBox2;
        private MultiByteTextBox sbunamTextBox1;
        private MultiByteTextBox tninamTextBox20;
        private MultiByteTextBox tninamTextBox19;
        private MultiByteTextBox tninamTextBox18;
        private MultiByteTextBox tninamTextBox17;
        private GroupBox dupchkGroupBox;
        private CheckBox shachkCheckBox;
        private CheckBox shschkCheckBox;
        private GroupBox shnimeGroupBox;
        private GroupBox pointGroupBox;
        private GroupBox codeRangeGroupBox;
        private GroupBox syohinMasterGroupBox;
        /// <summary>
        /// Two three-button radio sets, kkkkbn and irskbn, are declared next to panel1 and panel2.
        /// A Panel is a container, so if each set has its own panel as parent, choosing in one set
        /// leaves the other untouched.
        /// </summary>
        private RadioButton kkkkbnRadioButton3;
        private RadioButton kkkkbnRadioButton2;
        private RadioButton kkkkbnRadioButton1;
        private Panel panel1;
        private Label kkkkbnLabel;
        private Panel panel2;
        private Label irskbnLabel;
        private RadioButton irskbnRadioButton3;
        private RadioButton irskbnRadioButton1;
        private RadioButton irskbnRadioButton2;
        private TabPage tabPage5;
        private GroupBox kamokuGroupBox;
        private MultiByteTextBox kamokuTextBox8;
        private Label kamokuLabel8;
        private MultiByteTextBox kamokuTextBox7;
        private Label kamokuLabel7;
        private MultiByteTextBox kamokuTextBox6;
        private Label kamokuLabel6;
        private MultiByteTextBox kamokuTextBox5;
        private Label kamokuLabel5;
        private MultiByteTextBox kamokuTextBox4;
        private Label kamokuLabel4;
        private MultiByteTextBox kamokuTextBox3;
        private Label kamokuLabel3;
        private MultiByteTextBox kamokuTextBox2;
        private Label kamokuLabel2;
        private MultiByteTextBox kamokuTextBox1;
        private Label kamokuLabel1;
        private GroupBox bnknamGroupBox;
        private MultiByteTextBox bnknamTextBox8;
        private Label bnknamLabel8;
        private MultiByteTextBox bnknamTextBox7;
        private Label bnknamLabel7;
        private MultiByteTextBox bnknamTextBox6;
        private Label bnknamLabel6;
        private MultiByteTextBox bnknamTextBox5;
        private Label bnknamLabel5;
        private MultiByteTextBox bnknamTextBox4;
        private Label bnknamLabel4;
        private MultiByteTextBox bnknamTextBox3;
        private Label bnknamLabel3;
        private MultiByteTextBox bnknamTextBox2;
        private Label bnknamLabel2;
        private MultiByteTextBox bnknamTextBox1;
        private Label bnknamLabel1;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private GroupBox tokkiGroupBox1;
        /// <summary>
        /// In the tokki family the first digit of the two-digit suffix matches the number of the
        /// group box, label and tokmds box it goes with. For example, tokkiTextBox31 to
        /// tokkiTextBox34 pair with tokkiGroupBox3, tokkiLabel3 and tokmdsTextBox3.
        /// </summary>
        private MultiByteTextBox tokkiTextBox14;
        private MultiByteTextBox tokkiTextBox13;
        private MultiByteTextBox tokkiTextBox12;
        private MultiByteTextBox tokkiTextBox11;
        private Label tokkiLabel1;
        private MultiByteTextBox tokmdsTextBox1;
        private Label tokmdsLabel1;
        private GroupBox tokkiGroupBox2;
        private MultiByteTextBox tokkiTextBox24;
        private MultiByteTextBox tokkiTextBox23;
        private MultiByteTextBox tokkiTextBox22;
        private MultiByteTextBox tokkiTextBox21;
        private Label tokkiLabel2;
        private MultiByteTextBox tokmdsTextBox2;
        private Label tokmdsLabel2;
        private GroupBox tokkiGroupBox4;
        private MultiByteTextBox tokkiTextBox44;
        private MultiByteTextBox tokkiTextBox43;
        private MultiByteTextBox tokkiTextBox42;
        private MultiByteTextBox tokkiTextBox41;
        private Label tokkiLabel4;
        private MultiByteTextBox tokmdsTextBox4;
        private Label tokmdsLabel4;
        private GroupBox tokkiGroupBox3;
        private MultiByteTextBox tokkiTextBox34;
        private MultiByteTextBox tokkiTextBox33;
        private MultiByteTextBox tokkiTextBox32;
        private MultiByteTextBox tokkiTextBox31;
        private Label tokkiLabel3;
        private MultiByteTextBox tokmdsTextBox3;
        private Label tokmdsLabel3;
        private ComboBox hasseiKindComboBox;
        private Label hasseiKindLabel;
        private GroupBox hasseiOptinpGroupBox;
        private CheckBox kijinpCheckBox;
        private CheckBox nouinpCheckBox;
        private CheckBox dk2inpCheckBox;
        private CheckBox dk1inpCheckBox;
        private CheckBox kkbinpCheckBox;
        private CheckBox hsoinpCheckBox;
        private CheckBox stninpCheckBox;
        private CheckBox bkoinpCheckBox;
        private CheckBox tekinpCheckBox;
        private CheckBox btkinpCheckBox;
        private CheckBox gtkinpCheckBox;
        private CheckBox hksinpCheckBox;
        private CheckBox irsinpCheckBox;
        private CheckBox kkkinpCheckBox;
        private GroupBox optdspGroupBox;
        private CheckBox zkodspCheckBox;
        private CheckBox artdspCheckBox;
        private CheckBox aradspCheckBox;
        private CheckBox trtdspCheckBox;
        private CheckBox stkdspCheckBox;
        private CheckBox shadspCheckBox;
        private CheckBox shsdspCheckBox;
        private GroupBox linmaxGroupBox;
        private GroupBox dnogenGroupBox;
        /// <summary>
        /// A two-button radio pair. Like the other radio sets, it is exclusive only among buttons
        /// that share its parent.
        /// </summary>
        private RadioButton dnogenRadioButton2;
        private RadioButton dnogenRadioButton1;
        private GroupBox hasseiOthersGroupBox;
        private CheckBox keiregCheckBox;
        private CheckBox denprtCheckBox;
        private NumericUpDown linmaxNumericUpDown;
        private GroupBox kessaiOptinpGroupBox;
        private CheckBox ktekinpCheckBox;
        private CheckBox kkjtinpCheckBox;
        private CheckBox ktnoinpCheckBox;
        private CheckBox kaltinpCheckBox;
        private CheckBox kstninpCheckBox;
        private ComboBox kessaiKindComboBox;
        private Label kessaiKindLabel;
        private GroupBox kessaiimeGroupBox;
        private GroupBox seidspGroupBox;
        /// <summary>
        /// The third seidsp radio button is declared apart from the first two, after
        /// kessaiOthersGroupBox. Code that handles this set has to cover all three: 1, 2 and 3.
        /// </summary>
        private RadioButton seidspRadioButton2;
        private RadioButton seidspRadioButton1;
        private GroupBox kessaiOthersGroupBox;
        private CheckBox kdenprtCheckBox;
        private RadioButton seidspRadioButton3;
        private TabPage tabPage9;
        private GroupBox formGroupBox;
        private ComboBox formKindComboBox;
        private Label formKindLabel;
        private GroupBox hyodaiGroupBox;
        private MultiByteTextBox hyodaiTextBox8;
        private Label hyodaiLabel8;
        private MultiByteTextBox hyodaiTextBox7;
        private Label hyodaiLabel7;
        private MultiByteTextBox hyodaiTextBox6;
        private Label hyodaiLabel6;
        private MultiByteTextBox hyodaiTextBox5;
        private Label hyodaiLabel5;
        private MultiByteTextBox hyodaiTextBox4;
        private Label hyodaiLabel4;
        private MultiByteTextBox hyodaiTextBox3;
        private Label hyodaiLabel3;
        private MultiByteTextBox hyodaiTextBox2;
        private Label hyodaiLabel2;
        private MultiByteTextBox hyodaiTextBox1;
        private Label hyodaiLabel1;
        private Button formButton1;
        private MultiByteTextBox formTextBox8;
        private Label formLabel8;
        private MultiByteTextBox formTextBox7;
        private Label formLabel7;
        private MultiByteTextBox formTextBox6;
        private Label formLabel6;
        private MultiByteTextBox formTextBox5;
        private Label formLabel5;
        private MultiByteTextBox formTextBox4;
        private Label formLabel4;
        private MultiByteTextBox formTextBox3;
        private Label formLabel3;
        private MultiByteTextBox formTextBox2;
        private Label formLabel2;
        private MultiByteTextBox formTextBox1;
        private Label formLabel1;
        private GroupBox seicndGroupBox;
        /// <summary>
        /// Three families of four check boxes each (seicnd, smotcnd, tmotcnd) are declared in
        /// descending suffix order. Check boxes are independent of one another, so any mix of the
        /// four can be checked at once.
        /// </summary>
        private CheckBox seicndCheckBox4;
        private CheckBox seicndCheckBox3;
        private CheckBox seicndCheckBox2;
        private CheckBox seicndCheckBox1;
        private GroupBox smotcndGroupBox;
        private CheckBox smotcndCheckBox4;
        private CheckBox smotcndCheckBox3;
        private CheckBox smotcndCheckBox2;
        private CheckBox smotcndCheckBox1;
        private GroupBox tmotcndGroupBox;
        private CheckBox tmotcndCheckBox4;
        private CheckBox tmotcndCheckBox3;
        private CheckBox tmotcndCheckBox2;
        private CheckBox tmotcndCheckBox1;
        private GroupBox kanrihyoGroupBox;
        private CheckBox ohzprtCheckBox;
        private CheckBox amiprtCheckBox;
        private CheckBox keiprtCheckBox;
        private Button formButton8;
        private Button formButton7;
        private Button formButton6;
        private Button formButton5;
        private Button formButton4;
        private Button formButton3;
        private Button formButton2;
        private TabPage tabPage11;
        private GroupBox eosReceiveFolderGroupBox;
        /// <summary>
        /// Each folder entry is a plain TextBox paired with its own Button, and the receive side
        /// also has a check box. The send side has the same box-and-button pair.
        /// </summary>
        private TextBox eosReceiveFolderTextBox;
        private Button eosReceiveFolderButton;
        private CheckBox rcvrmvCheckBox;
        private GroupBox eosSendFolderGroupBox;
        private TextBox eosSendFolderTextBox;
        private Button eosSendFolderButton;
        private GroupBox syohizeiGroupBox;
        private GroupBox sirszeGroupBox;
        private GroupBox uriszeGroupBox;
        private Label taxCalcLabel2;
        private Label taxFractionsLabel2;
        private ComboBox taxFractionsComboBox2;
        private ComboBox taxCalcComboBox2;
        private GroupBox tnkhasGroupBox;
        private Label underLabel1;
        private Label underLabel2;
        private ComboBox tnkhasComboBox2;
        private ComboBox tnkhasComboBox1;
        private Label tnkhasLabel1;
        private Label tnkhasLabel2;
        private ComboBox tnkuntComboBox2;
        private ComboBox tnkuntComboBox1;
        private GroupBox knghasGroupBox;
        private Label knghasLabel1;
        private Label knghasLabel2;
        private ComboBox knghasComboBox2;
        private ComboBox knghasComboBox1;
        private NumericUpDown chobgnNumericUpDown;
        private Label chobgnLabel;
        private MultiByteTextBox kidnamTextBox13;
        private Label kidnamLabel13;
        private MultiByteTextBox kidnamTextBox12;
        private Label kidnamLabel12;
        private MultiByteTextBox kidnamTextBox11;
        private Label kidnamLabel11;
        private CheckBox tskoptCheckBox2;
        private CheckBox tskoptCheckBox1;
        private ComboBox tcdimeComboBox1;
        private Label tcdimeLabel1;
        private ComboBox tnmimeComboBox1;
        private Label tnmimeLabel1;
        private ComboBox tssimeComboBox1;
        private Label tssimeLabel1;
        private ComboBox tnmimeComboBox2;
        private Label tnmimeLabel2;
        private ComboBox tssimeComboBox2;
        private Label tssimeLabel2;
        private ComboBox tcdimeComboBox2;
        private Label tcdimeLabel2;
        private ComboBox snmimeComboBox;
        private Label snmimeLabel;
        private ComboBox shaimeComboBox;
        private Label shaimeLabel;
        private ComboBox shsimeComboBox;
        private Label shsimeLabel;
        private ComboBox scdimeComboBox;
        private Label scdimeLabel;
        private GroupBox hasseiimeGroupBox2;
        private ComboBox bkoimeComboBox;
        private Label bkoimeLabel;
        private ComboBox tekimeComboBox;
        private Label tekimeLabel;
        private ComboBox kijimeComboBox;
        private Label kijimeLabel;
        private ComboBox ktekimeComboBox;
        private Label ktekimeLabel;
        private CheckBox tmdinpCheckBox;
        private CheckBox brsinpCheckBox;
        private CheckBox cidinpCheckBox;
        private CheckBox nkbinpCheckBox;
        private ComboBox kkkimeComboBox;
        private Label kkkimeLabel;
        private NumericUpDown tgtcodNumericUpDown;
        private Label tgtcodLabel;
        private GroupBox siiresakiDefaultGroupBox;
        /// <summary>
        /// The two default groups repeat the simkbn, sknkbn and sknmon fields with suffixes 1 and
        /// 2. The day label of the second set is named dayLabel12, not dayLabel2, so searching by
        /// suffix 2 misses it.
        /// </summary>
        private NumericTextBox simkbnTextBox1;
        private Label simkbnLabel1;
        private Label dayLabel1;
        private ComboBox sknmonComboBox1;
        private NumericTextBox sknkbnTextBox1;
        private Label sknkbnLabel1;
        private GroupBox tokuisakiDefaultGroupBox;
        private Label dayLabel12;
        private ComboBox sknmonComboBox2;
        private NumericTextBox sknkbnTextBox2;
        private Label sknkbnLabel2;
        private NumericTextBox simkbnTextBox2;
        private Label simkbnLabel2;
        private CheckBox shnoptCheckBox;
        private CheckBox okrprtCheckBox;
        private GroupBox shnselGroupBox;
        private ComboBox shnselComboBox;
        /// <summary>
        /// The four taxRateTextBox fields and percentLabel1 to percentLabel4 are split across the
        /// declarations: 1 and 2 near the top, 3 and 4 here.
        /// </summary>
        private GroupBox keigenzeiGroupBox;
        private Label taxRateLabel3;
        private Label taxRateLabel4;
        private NumericTextBox taxRateTextBox3;
        private Label percentLabel4;
        private NumericTextBox taxRateTextBox4;
        private Label percentLabel3;
        private Label syokeiFromLabel;
        private MultiByteTextBox stecodTextBox;
        private MultiByteTextBox stbcodTextBox;
        private TabPage tabPage12;
        private GroupBox keiyuzeiGroupBox;
        private Label ktkmodLabel;
        private ComboBox ktkmodComboBox;
        private Label kzecalLabel;
        private Label kzehasLabel;
        private ComboBox kzehasComboBox;
        private ComboBox kzecalComboBox;
        private Label kzedayLabel;
        private DateTimePicker kzedayDateTimePicker;
        private Label kzegakLabel1;
        private Label kzegakLabel2;
        private NumericTextBox kzegakTextBox1;
        private Label yenLabel2;
        private NumericTextBox kzegakTextBox2;
        private Label yenLabel1;
        private GroupBox groupBox1;
        private MultiByteTextBox kzbcodTextBox;
        private MultiByteTextBox kzecodTextBox;
        private Label keiyuFromLabel;
        private Label kisgapLabel;
        private DateTimePicker kisgapDateTimePicker;
        private MultiByteTextBox shonamTextBox8;
        private Label shonamLabel8;
        private MultiByteTextBox shonamTextBox7;
        private Label shonamLabel7;
        private GroupBox groupBox2;
        private CheckBox skbinpCheckBox;
        private TabPage tabPage13;
        private Label frikmkLabel;
        private GroupBox furikaeGroupBox;
        private Label kozkbnLabel;
        private MultiByteTextBox itaknmTextBox;
        private Label itaknmLabel;
        private ComboBox kozkbnComboBox;
        private Label kozanoLabel;
        private NumericTextBox kozanoTextBox;
        private Button sbranchButton;
        private MultiByteTextBox sbbrnmTextBox;
        /// <summary>
        /// Bank and branch each use three controls: a NumericTextBox for the code, a
        /// MultiByteTextBox for the name and a Button, so a change to one code field usually needs
        /// the same change to its name and button partners.
        /// </summary>
        private NumericTextBox sbbrcdTextBox;
        private Button sbankButton;
        private MultiByteTextBox sbnknmTextBox;
        private NumericTextBox sbnkcdTextBox;
        private Label sbranchLabel;
        private Label sbankLabel;
        private Label itakcdlabel;
        private NumericTextBox itakcdTextBox;
        private ComboBox frikmkComboBox;
        private ComboBox frishoComboBox;
        private Label frishoLabel;
        private CheckBox khdninpCheckBox;
        private CheckBox snmselCheckBox;
        private GroupBox siiresakiGroupBox;
        private GroupBox siiresakiSelGroupBox;
        private CheckBox tnmselCheckBox1;
        private ComboBox tskselComboBox1;
        private GroupBox tokuisakiGroupBox;
        private GroupBox tokuisakiImeGroupBox;
        private GroupBox tokuisakiSelGroupBox;
        private CheckBox tnmselCheckBox2;
        private ComboBox tskselComboBox2;
        private GroupBox invoiceGroupBox;
        private Label quadayLabel;
        private DateTimePicker quadayDateTimePicker;
        private NumericTextBox invnumTextBox;
        private Label invnumLabel;
        private TabPage tabPage14;
        private GroupBox groupBox3;
        private CheckBox testModeCheckBox;
        private TextBox testAddressTextBox;
        private Label testAddressLabel;
        private GroupBox userGroupBox;
        private TextBox mailAddressTextBox;
        private Label mailAddressLabel;
        private TextBox userNameTextBox;
        private Label userNameLabel;
        private GroupBox sendMailGroupBox;
        /// <summary>
        /// This port box, like receiveMailPortTextBox, is a NumericTextBox while the server name
        /// boxes are plain TextBox. A TCP port must lie between 0 and 65535, so digits beyond that
        /// range cannot name a port.
        /// </summary>
        private NumericTextBox sendMailPortTextBox;
        private GroupBox authenticationGroupBox;
        private CheckBox sslAuthenticationCheckBox;
        /// <summary>
        /// These two authentication options are check boxes and can be on or off independently,
        /// unlike authenticationRadioButton1 and authenticationRadioButton2, which exclude each
        /// other when they share a parent.
        /// </summary>
        private CheckBox authenticationCheckBox;
        private Label authenticationPasswordLabel;
        private RadioButton authenticationRadioButton2;
        private TextBox authenticationAccountTextBox;
        private TextBox authenticationPasswordTextBox;
        private RadioButton authenticationRadioButton1;
        private Label authenticationAccountLabel;
        private Label sendMailPortLabel;
        private TextBox sendMailServerTextBox;
        private Label sendMailServerLabel;
        private GroupBox receiveMailGroupBox;
        /// <summary>
        /// The receive group mirrors the send group's server and port fields, and it adds an
        /// account box and a password box of its own, each a plain TextBox with a matching label.
        /// </summary>
        private NumericTextBox receiveMailPortTextBox;
        private Label receiveMailPortLabel;
        private TextBox receiveMailPasswordTextBox;
        private Label receiveMailPasswordLabel;
        private TextBox receiveMailAccountTextBox;
        private Label receiveMailAccountLabel;
        private TextBox receiveMailServerTextBox;
        private Label receiveMailServerLabel;
    }
}
