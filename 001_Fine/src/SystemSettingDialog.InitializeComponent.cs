/*
 * Creates every control of the fourteen-tab settings dialog, suspends their layout, configures the
 * first tab, then continues in five further methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Fine;

namespace Fine
{
	public partial class SystemSettingDialog : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.invnumTextBox = new FenviVan.NumericTextBox();
			this.invnumLabel = new System.Windows.Forms.Label();
			this.kisgapLabel = new System.Windows.Forms.Label();
			this.kisgapDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.emailTextBox = new FenviVan.MultiByteTextBox();
			this.emailLabel = new System.Windows.Forms.Label();
			this.zipcodTextBox = new FenviVan.NumericTextBox();
			this.cfmwrdTextBox = new FenviVan.MultiByteTextBox();
			this.paswrdTextBox = new FenviVan.MultiByteTextBox();
			this.faxnoTextBox = new FenviVan.MultiByteTextBox();
			this.telenoTextBox = new FenviVan.MultiByteTextBox();
			this.adres2TextBox = new FenviVan.MultiByteTextBox();
			this.adres1TextBox = new FenviVan.MultiByteTextBox();
			this.syameiTextBox = new FenviVan.MultiByteTextBox();
			this.startUpGroupBox = new System.Windows.Forms.GroupBox();
			this.noCertifyCheckBox = new System.Windows.Forms.CheckBox();
			this.noSelectCompanyCheckBox = new System.Windows.Forms.CheckBox();
			this.yarModeGroupBox = new System.Windows.Forms.GroupBox();
			this.yarModeRadioButton2 = new System.Windows.Forms.RadioButton();
			this.yarModeRadioButton1 = new System.Windows.Forms.RadioButton();
			this.cfmwrdLabel = new System.Windows.Forms.Label();
			this.paswrdLabel = new System.Windows.Forms.Label();
			this.faxnoLabel = new System.Windows.Forms.Label();
			this.telenoLabel = new System.Windows.Forms.Label();
			this.addresLabel = new System.Windows.Forms.Label();
			this.zipcodLabel = new System.Windows.Forms.Label();
			this.syameiLabel = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.etcGroupBox = new System.Windows.Forms.GroupBox();
			this.hksnamTextBox = new FenviVan.MultiByteTextBox();
			this.hksnamLabel = new System.Windows.Forms.Label();
			this.irsnamTextBox = new FenviVan.MultiByteTextBox();
			this.irsnamLabel = new System.Windows.Forms.Label();
			this.hsknamTextBox2 = new FenviVan.MultiByteTextBox();
			this.hsknamLabel2 = new System.Windows.Forms.Label();
			this.hsknamTextBox1 = new FenviVan.MultiByteTextBox();
			this.hsknamLabel1 = new System.Windows.Forms.Label();
			this.subcodGroupBox = new System.Windows.Forms.GroupBox();
			this.shanamTextBox = new FenviVan.MultiByteTextBox();
			this.shanamLabel = new System.Windows.Forms.Label();
			this.shsnamTextBox = new FenviVan.MultiByteTextBox();
			this.shsnamLabel = new System.Windows.Forms.Label();
			this.tssnamTextBox2 = new FenviVan.MultiByteTextBox();
			this.tssnamLabel2 = new System.Windows.Forms.Label();
			this.tssnamTextBox1 = new FenviVan.MultiByteTextBox();
			this.tssnamLabel1 = new System.Windows.Forms.Label();
			this.kidnamGroupBox = new System.Windows.Forms.GroupBox();
			this.kidnamTextBox13 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel13 = new System.Windows.Forms.Label();
			this.kidnamTextBox12 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel12 = new System.Windows.Forms.Label();
			this.kidnamTextBox11 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel11 = new System.Windows.Forms.Label();
			this.kidnamTextBox10 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel10 = new System.Windows.Forms.Label();
			this.kidnamTextBox9 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel9 = new System.Windows.Forms.Label();
			this.kidnamTextBox8 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel8 = new System.Windows.Forms.Label();
			this.kidnamTextBox7 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel7 = new System.Windows.Forms.Label();
			this.kidnamTextBox6 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel6 = new System.Windows.Forms.Label();
			this.kidnamTextBox5 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel5 = new System.Windows.Forms.Label();
			this.kidnamTextBox4 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel4 = new System.Windows.Forms.Label();
			this.kidnamTextBox3 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel3 = new System.Windows.Forms.Label();
			this.kidnamTextBox2 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel2 = new System.Windows.Forms.Label();
			this.kidnamTextBox1 = new FenviVan.MultiByteTextBox();
			this.kidnamLabel1 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.siiresakiGroupBox = new System.Windows.Forms.GroupBox();
			this.siiresakiImeGroupBox = new System.Windows.Forms.GroupBox();
			this.tnmimeComboBox1 = new System.Windows.Forms.ComboBox();
			this.tnmimeLabel1 = new System.Windows.Forms.Label();
			this.tssimeComboBox1 = new System.Windows.Forms.ComboBox();
			this.tssimeLabel1 = new System.Windows.Forms.Label();
			this.tcdimeComboBox1 = new System.Windows.Forms.ComboBox();
			this.tcdimeLabel1 = new System.Windows.Forms.Label();
			this.siiresakiDefaultGroupBox = new System.Windows.Forms.GroupBox();
			this.dayLabel1 = new System.Windows.Forms.Label();
			this.sknmonComboBox1 = new System.Windows.Forms.ComboBox();
			this.sknkbnTextBox1 = new FenviVan.NumericTextBox();
			this.sknkbnLabel1 = new System.Windows.Forms.Label();
			this.simkbnTextBox1 = new FenviVan.NumericTextBox();
			this.simkbnLabel1 = new System.Windows.Forms.Label();
			this.siiresakiSelGroupBox = new System.Windows.Forms.GroupBox();
			this.tnmselCheckBox1 = new System.Windows.Forms.CheckBox();
			this.tskselComboBox1 = new System.Windows.Forms.ComboBox();
			this.tskoptCheckBox1 = new System.Windows.Forms.CheckBox();
			this.tokuisakiGroupBox = new System.Windows.Forms.GroupBox();
			this.tokuisakiImeGroupBox = new System.Windows.Forms.GroupBox();
			this.tnmimeComboBox2 = new System.Windows.Forms.ComboBox();
			this.tcdimeComboBox2 = new System.Windows.Forms.ComboBox();
			this.tnmimeLabel2 = new System.Windows.Forms.Label();
			this.tcdimeLabel2 = new System.Windows.Forms.Label();
			this.tssimeComboBox2 = new System.Windows.Forms.ComboBox();
			this.tssimeLabel2 = new System.Windows.Forms.Label();
			this.tokuisakiSelGroupBox = new System.Windows.Forms.GroupBox();
			this.tnmselCheckBox2 = new System.Windows.Forms.CheckBox();
			this.tskselComboBox2 = new System.Windows.Forms.ComboBox();
			this.tokuisakiDefaultGroupBox = new System.Windows.Forms.GroupBox();
			this.dayLabel12 = new System.Windows.Forms.Label();
			this.sknmonComboBox2 = new System.Windows.Forms.ComboBox();
			this.sknkbnTextBox2 = new FenviVan.NumericTextBox();
			this.sknkbnLabel2 = new System.Windows.Forms.Label();
			this.simkbnTextBox2 = new FenviVan.NumericTextBox();
			this.simkbnLabel2 = new System.Windows.Forms.Label();
			this.tskoptCheckBox2 = new System.Windows.Forms.CheckBox();
			this.keisyoGroupBox = new System.Windows.Forms.GroupBox();
			this.keisyoTextBox3 = new FenviVan.MultiByteTextBox();
			this.keisyoLabel3 = new System.Windows.Forms.Label();
			this.keisyoTextBox2 = new FenviVan.MultiByteTextBox();
			this.keisyoLabel2 = new System.Windows.Forms.Label();
			this.keisyoTextBox1 = new FenviVan.MultiByteTextBox();
			this.keisyoLabel1 = new System.Windows.Forms.Label();
			this.tkbnamGroupBox = new System.Windows.Forms.GroupBox();
			this.tkbnamTextBox8 = new FenviVan.MultiByteTextBox();
			this.tkbnamLabel8 = new System.Windows.Forms.Label();
			this.tkbnamTextBox7 = new FenviVan.MultiByteTextBox();
			this.tkbnamLabel7 = new System.Windows.Forms.Label();
			this.tkbnamTextBox6 = new FenviVan.MultiByteTextBox();
			this.tkbnamLabel6 = new System.Windows.Forms.Label();
			this.tkbnamTextBox5 = new FenviVan.MultiByteTextBox();
			this.tkbnamLabel5 = new System.Windows.Forms.Label();
			this.tkbnamTextBox4 = new FenviVan.MultiByteTextBox();
			this.tkbnamLabel4 = new System.Windows.Forms.Label();
			this.tkbnamTextBox3 = new FenviVan.MultiByteTextBox();
			this.tkbnamLabel3 = new System.Windows.Forms.Label();
			this.tkbnamTextBox2 = new FenviVan.MultiByteTextBox();
			this.tkbnamLabel2 = new System.Windows.Forms.Label();
			this.tkbnamTextBox1 = new FenviVan.MultiByteTextBox();
			this.tkbnamLabel1 = new System.Windows.Forms.Label();
			this.shonamGroupBox = new System.Windows.Forms.GroupBox();
			this.shonamTextBox8 = new FenviVan.MultiByteTextBox();
			this.shonamLabel8 = new System.Windows.Forms.Label();
			this.shonamTextBox7 = new FenviVan.MultiByteTextBox();
			this.shonamLabel7 = new System.Windows.Forms.Label();
			this.shonamTextBox6 = new FenviVan.MultiByteTextBox();
			this.shonamLabel6 = new System.Windows.Forms.Label();
			this.shonamTextBox5 = new FenviVan.MultiByteTextBox();
			this.shonamLabel5 = new System.Windows.Forms.Label();
			this.shonamTextBox4 = new FenviVan.MultiByteTextBox();
			this.shonamLabel4 = new System.Windows.Forms.Label();
			this.shonamTextBox3 = new FenviVan.MultiByteTextBox();
			this.shonamLabel3 = new System.Windows.Forms.Label();
			this.shonamTextBox2 = new FenviVan.MultiByteTextBox();
			this.shonamLabel2 = new System.Windows.Forms.Label();
			this.shonamTextBox1 = new FenviVan.MultiByteTextBox();
			this.shonamLabel1 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.shnselGroupBox = new System.Windows.Forms.GroupBox();
			this.snmselCheckBox = new System.Windows.Forms.CheckBox();
			this.shnselComboBox = new System.Windows.Forms.ComboBox();
			this.shnoptCheckBox = new System.Windows.Forms.CheckBox();
			this.pointGroupBox = new System.Windows.Forms.GroupBox();
			this.ppointLabel = new System.Windows.Forms.Label();
			this.ppointNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.qpointNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.qpointLabel = new System.Windows.Forms.Label();
			this.ipointNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.ipointLabel = new System.Windows.Forms.Label();
			this.dupchkGroupBox = new System.Windows.Forms.GroupBox();
			this.shachkCheckBox = new System.Windows.Forms.CheckBox();
			this.shschkCheckBox = new System.Windows.Forms.CheckBox();
			this.shnimeGroupBox = new System.Windows.Forms.GroupBox();
			this.kkkimeComboBox = new System.Windows.Forms.ComboBox();
			this.kkkimeLabel = new System.Windows.Forms.Label();
			this.snmimeComboBox = new System.Windows.Forms.ComboBox();
			this.snmimeLabel = new System.Windows.Forms.Label();
			this.shaimeComboBox = new System.Windows.Forms.ComboBox();
			this.shaimeLabel = new System.Windows.Forms.Label();
			this.shsimeComboBox = new System.Windows.Forms.ComboBox();
			this.shsimeLabel = new System.Windows.Forms.Label();
			this.scdimeComboBox = new System.Windows.Forms.ComboBox();
			this.scdimeLabel = new System.Windows.Forms.Label();
			this.bumonGroupBox = new System.Windows.Forms.GroupBox();
			this.sbuuseCheckBox = new System.Windows.Forms.CheckBox();
			this.sbunamLabel4 = new System.Windows.Forms.Label();
			this.sbunamLabel3 = new System.Windows.Forms.Label();
			this.sbunamLabel2 = new System.Windows.Forms.Label();
			this.sbunamLabel1 = new System.Windows.Forms.Label();
			this.sbunamTextBox4 = new FenviVan.MultiByteTextBox();
			this.sbunamTextBox3 = new FenviVan.MultiByteTextBox();
			this.sbunamTextBox2 = new FenviVan.MultiByteTextBox();
			this.sbunamTextBox1 = new FenviVan.MultiByteTextBox();
			this.taniGroupBox = new System.Windows.Forms.GroupBox();
			this.tninamTextBox20 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox19 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox18 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox17 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox16 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox15 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox14 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox13 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox12 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox11 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox10 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox9 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox8 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox7 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox6 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox5 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox4 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox3 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox2 = new FenviVan.MultiByteTextBox();
			this.tninamTextBox1 = new FenviVan.MultiByteTextBox();
			this.codeRangeGroupBox = new System.Windows.Forms.GroupBox();
			this.syokeiFromLabel = new System.Windows.Forms.Label();
			this.stecodTextBox = new FenviVan.MultiByteTextBox();
			this.stbcodTextBox = new FenviVan.MultiByteTextBox();
			this.nebikiFromLabel = new System.Windows.Forms.Label();
			this.nbecodTextBox = new FenviVan.MultiByteTextBox();
			this.nebikiLabel = new System.Windows.Forms.Label();
			this.nbbcodTextBox = new FenviVan.MultiByteTextBox();
			this.syokeiLabel = new System.Windows.Forms.Label();
			this.syohinMasterGroupBox = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.irskbnLabel = new System.Windows.Forms.Label();
			this.irskbnRadioButton3 = new System.Windows.Forms.RadioButton();
			this.irskbnRadioButton1 = new System.Windows.Forms.RadioButton();
			this.irskbnRadioButton2 = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.kkkkbnLabel = new System.Windows.Forms.Label();
			this.kkkkbnRadioButton3 = new System.Windows.Forms.RadioButton();
			this.kkkkbnRadioButton1 = new System.Windows.Forms.RadioButton();
			this.kkkkbnRadioButton2 = new System.Windows.Forms.RadioButton();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.tgtcodNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.tgtcodLabel = new System.Windows.Forms.Label();
			this.chobgnNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.chobgnLabel = new System.Windows.Forms.Label();
			this.bnknamGroupBox = new System.Windows.Forms.GroupBox();
			this.bnknamTextBox8 = new FenviVan.MultiByteTextBox();
			this.bnknamLabel8 = new System.Windows.Forms.Label();
			this.bnknamTextBox7 = new FenviVan.MultiByteTextBox();
			this.bnknamLabel7 = new System.Windows.Forms.Label();
			this.bnknamTextBox6 = new FenviVan.MultiByteTextBox();
			this.bnknamLabel6 = new System.Windows.Forms.Label();
			this.bnknamTextBox5 = new FenviVan.MultiByteTextBox();
			this.bnknamLabel5 = new System.Windows.Forms.Label();
			this.bnknamTextBox4 = new FenviVan.MultiByteTextBox();
			this.bnknamLabel4 = new System.Windows.Forms.Label();
			this.bnknamTextBox3 = new FenviVan.MultiByteTextBox();
			this.bnknamLabel3 = new System.Windows.Forms.Label();
			this.bnknamTextBox2 = new FenviVan.MultiByteTextBox();
			this.bnknamLabel2 = new System.Windows.Forms.Label();
			this.bnknamTextBox1 = new FenviVan.MultiByteTextBox();
			this.bnknamLabel1 = new System.Windows.Forms.Label();
			this.kamokuGroupBox = new System.Windows.Forms.GroupBox();
			this.kamokuTextBox8 = new FenviVan.MultiByteTextBox();
			this.kamokuLabel8 = new System.Windows.Forms.Label();
			this.kamokuTextBox7 = new FenviVan.MultiByteTextBox();
			this.kamokuLabel7 = new System.Windows.Forms.Label();
			this.kamokuTextBox6 = new FenviVan.MultiByteTextBox();
			this.kamokuLabel6 = new System.Windows.Forms.Label();
			this.kamokuTextBox5 = new FenviVan.MultiByteTextBox();
			this.kamokuLabel5 = new System.Windows.Forms.Label();
			this.kamokuTextBox4 = new FenviVan.MultiByteTextBox();
			this.kamokuLabel4 = new System.Windows.Forms.Label();
			this.kamokuTextBox3 = new FenviVan.MultiByteTextBox();
			this.kamokuLabel3 = new System.Windows.Forms.Label();
			this.kamokuTextBox2 = new FenviVan.MultiByteTextBox();
			this.kamokuLabel2 = new System.Windows.Forms.Label();
			this.kamokuTextBox1 = new FenviVan.MultiByteTextBox();
			this.kamokuLabel1 = new System.Windows.Forms.Label();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.tokkiGroupBox4 = new System.Windows.Forms.GroupBox();
			this.tokkiTextBox44 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox43 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox42 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox41 = new FenviVan.MultiByteTextBox();
			this.tokkiLabel4 = new System.Windows.Forms.Label();
			this.tokmdsTextBox4 = new FenviVan.MultiByteTextBox();
			this.tokmdsLabel4 = new System.Windows.Forms.Label();
			this.tokkiGroupBox3 = new System.Windows.Forms.GroupBox();
			this.tokkiTextBox34 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox33 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox32 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox31 = new FenviVan.MultiByteTextBox();
			this.tokkiLabel3 = new System.Windows.Forms.Label();
			this.tokmdsTextBox3 = new FenviVan.MultiByteTextBox();
			this.tokmdsLabel3 = new System.Windows.Forms.Label();
			this.tokkiGroupBox2 = new System.Windows.Forms.GroupBox();
			this.tokkiTextBox24 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox23 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox22 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox21 = new FenviVan.MultiByteTextBox();
			this.tokkiLabel2 = new System.Windows.Forms.Label();
			this.tokmdsTextBox2 = new FenviVan.MultiByteTextBox();
			this.tokmdsLabel2 = new System.Windows.Forms.Label();
			this.tokkiGroupBox1 = new System.Windows.Forms.GroupBox();
			this.tokkiTextBox14 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox13 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox12 = new FenviVan.MultiByteTextBox();
			this.tokkiTextBox11 = new FenviVan.MultiByteTextBox();
			this.tokkiLabel1 = new System.Windows.Forms.Label();
			this.tokmdsTextBox1 = new FenviVan.MultiByteTextBox();
			this.tokmdsLabel1 = new System.Windows.Forms.Label();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.skbinpCheckBox = new System.Windows.Forms.CheckBox();
			this.kkkinpCheckBox = new System.Windows.Forms.CheckBox();
			this.tmdinpCheckBox = new System.Windows.Forms.CheckBox();
			this.irsinpCheckBox = new System.Windows.Forms.CheckBox();
			this.brsinpCheckBox = new System.Windows.Forms.CheckBox();
			this.hksinpCheckBox = new System.Windows.Forms.CheckBox();
			this.cidinpCheckBox = new System.Windows.Forms.CheckBox();
			this.gtkinpCheckBox = new System.Windows.Forms.CheckBox();
			this.btkinpCheckBox = new System.Windows.Forms.CheckBox();
			this.tekinpCheckBox = new System.Windows.Forms.CheckBox();
			this.hasseiimeGroupBox2 = new System.Windows.Forms.GroupBox();
			this.bkoimeComboBox = new System.Windows.Forms.ComboBox();
			this.bkoimeLabel = new System.Windows.Forms.Label();
			this.tekimeComboBox = new System.Windows.Forms.ComboBox();
			this.tekimeLabel = new System.Windows.Forms.Label();
			this.kijimeComboBox = new System.Windows.Forms.ComboBox();
			this.kijimeLabel = new System.Windows.Forms.Label();
			this.hasseiOthersGroupBox = new System.Windows.Forms.GroupBox();
			this.okrprtCheckBox = new System.Windows.Forms.CheckBox();
			this.keiregCheckBox = new System.Windows.Forms.CheckBox();
			this.denprtCheckBox = new System.Windows.Forms.CheckBox();
			this.linmaxGroupBox = new System.Windows.Forms.GroupBox();
			this.linmaxNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.dnogenGroupBox = new System.Windows.Forms.GroupBox();
			this.dnogenRadioButton2 = new System.Windows.Forms.RadioButton();
			this.dnogenRadioButton1 = new System.Windows.Forms.RadioButton();
			this.optdspGroupBox = new System.Windows.Forms.GroupBox();
			this.zkodspCheckBox = new System.Windows.Forms.CheckBox();
			this.artdspCheckBox = new System.Windows.Forms.CheckBox();
			this.aradspCheckBox = new System.Windows.Forms.CheckBox();
			this.trtdspCheckBox = new System.Windows.Forms.CheckBox();
			this.stkdspCheckBox = new System.Windows.Forms.CheckBox();
			this.shadspCheckBox = new System.Windows.Forms.CheckBox();
			this.shsdspCheckBox = new System.Windows.Forms.CheckBox();
			this.hasseiOptinpGroupBox = new System.Windows.Forms.GroupBox();
			this.nkbinpCheckBox = new System.Windows.Forms.CheckBox();
			this.bkoinpCheckBox = new System.Windows.Forms.CheckBox();
			this.kijinpCheckBox = new System.Windows.Forms.CheckBox();
			this.nouinpCheckBox = new System.Windows.Forms.CheckBox();
			this.dk2inpCheckBox = new System.Windows.Forms.CheckBox();
			this.dk1inpCheckBox = new System.Windows.Forms.CheckBox();
			this.kkbinpCheckBox = new System.Windows.Forms.CheckBox();
			this.hsoinpCheckBox = new System.Windows.Forms.CheckBox();
			this.stninpCheckBox = new System.Windows.Forms.CheckBox();
			this.hasseiKindComboBox = new System.Windows.Forms.ComboBox();
			this.hasseiKindLabel = new System.Windows.Forms.Label();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.kessaiOthersGroupBox = new System.Windows.Forms.GroupBox();
			this.kdenprtCheckBox = new System.Windows.Forms.CheckBox();
			this.seidspGroupBox = new System.Windows.Forms.GroupBox();
			this.seidspRadioButton3 = new System.Windows.Forms.RadioButton();
			this.seidspRadioButton2 = new System.Windows.Forms.RadioButton();
			this.seidspRadioButton1 = new System.Windows.Forms.RadioButton();
			this.kessaiimeGroupBox = new System.Windows.Forms.GroupBox();
			this.ktekimeComboBox = new System.Windows.Forms.ComboBox();
			this.ktekimeLabel = new System.Windows.Forms.Label();
			this.kessaiOptinpGroupBox = new System.Windows.Forms.GroupBox();
			this.khdninpCheckBox = new System.Windows.Forms.CheckBox();
			this.ktekinpCheckBox = new System.Windows.Forms.CheckBox();
			this.kkjtinpCheckBox = new System.Windows.Forms.CheckBox();
			this.ktnoinpCheckBox = new System.Windows.Forms.CheckBox();
			this.kaltinpCheckBox = new System.Windows.Forms.CheckBox();
			this.kstninpCheckBox = new System.Windows.Forms.CheckBox();
			this.kessaiKindComboBox = new System.Windows.Forms.ComboBox();
			this.kessaiKindLabel = new System.Windows.Forms.Label();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.kanrihyoGroupBox = new System.Windows.Forms.GroupBox();
			this.amiprtCheckBox = new System.Windows.Forms.CheckBox();
			this.keiprtCheckBox = new System.Windows.Forms.CheckBox();
			this.ohzprtCheckBox = new System.Windows.Forms.CheckBox();
			this.smotcndGroupBox = new System.Windows.Forms.GroupBox();
			this.smotcndCheckBox4 = new System.Windows.Forms.CheckBox();
			this.smotcndCheckBox3 = new System.Windows.Forms.CheckBox();
			this.smotcndCheckBox2 = new System.Windows.Forms.CheckBox();
			this.smotcndCheckBox1 = new System.Windows.Forms.CheckBox();
			this.tmotcndGroupBox = new System.Windows.Forms.GroupBox();
			this.tmotcndCheckBox4 = new System.Windows.Forms.CheckBox();
			this.tmotcndCheckBox3 = new System.Windows.Forms.CheckBox();
			this.tmotcndCheckBox2 = new System.Windows.Forms.CheckBox();
			this.tmotcndCheckBox1 = new System.Windows.Forms.CheckBox();
			this.seicndGroupBox = new System.Windows.Forms.GroupBox();
			this.seicndCheckBox4 = new System.Windows.Forms.CheckBox();
			this.seicndCheckBox3 = new System.Windows.Forms.CheckBox();
			this.seicndCheckBox2 = new System.Windows.Forms.CheckBox();
			this.seicndCheckBox1 = new System.Windows.Forms.CheckBox();
			this.hyodaiGroupBox = new System.Windows.Forms.GroupBox();
			this.hyodaiTextBox8 = new FenviVan.MultiByteTextBox();
			this.hyodaiLabel8 = new System.Windows.Forms.Label();
			this.hyodaiTextBox7 = new FenviVan.MultiByteTextBox();
			this.hyodaiLabel7 = new System.Windows.Forms.Label();
			this.hyodaiTextBox6 = new FenviVan.MultiByteTextBox();
			this.hyodaiLabel6 = new System.Windows.Forms.Label();
			this.hyodaiTextBox5 = new FenviVan.MultiByteTextBox();
			this.hyodaiLabel5 = new System.Windows.Forms.Label();
			this.hyodaiTextBox4 = new FenviVan.MultiByteTextBox();
			this.hyodaiLabel4 = new System.Windows.Forms.Label();
			this.hyodaiTextBox3 = new FenviVan.MultiByteTextBox();
			this.hyodaiLabel3 = new System.Windows.Forms.Label();
			this.hyodaiTextBox2 = new FenviVan.MultiByteTextBox();
			this.hyodaiLabel2 = new System.Windows.Forms.Label();
			this.hyodaiTextBox1 = new FenviVan.MultiByteTextBox();
			this.hyodaiLabel1 = new System.Windows.Forms.Label();
			this.formGroupBox = new System.Windows.Forms.GroupBox();
			this.formButton8 = new System.Windows.Forms.Button();
			this.formButton7 = new System.Windows.Forms.Button();
			this.formButton6 = new System.Windows.Forms.Button();
			this.formButton5 = new System.Windows.Forms.Button();
			this.formButton4 = new System.Windows.Forms.Button();
			this.formButton3 = new System.Windows.Forms.Button();
			this.formButton2 = new System.Windows.Forms.Button();
			this.formButton1 = new System.Windows.Forms.Button();
			this.formTextBox8 = new FenviVan.MultiByteTextBox();
			this.formLabel8 = new System.Windows.Forms.Label();
			this.formTextBox7 = new FenviVan.MultiByteTextBox();
			this.formLabel7 = new System.Windows.Forms.Label();
			this.formTextBox6 = new FenviVan.MultiByteTextBox();
			this.formLabel6 = new System.Windows.Forms.Label();
			this.formTextBox5 = new FenviVan.MultiByteTextBox();
			this.formLabel5 = new System.Windows.Forms.Label();
			this.formTextBox4 = new FenviVan.MultiByteTextBox();
			this.formLabel4 = new System.Windows.Forms.Label();
			this.formTextBox3 = new FenviVan.MultiByteTextBox();
			this.formLabel3 = new System.Windows.Forms.Label();
			this.formTextBox2 = new FenviVan.MultiByteTextBox();
			this.formLabel2 = new System.Windows.Forms.Label();
			this.formTextBox1 = new FenviVan.MultiByteTextBox();
			this.formLabel1 = new System.Windows.Forms.Label();
			this.formKindComboBox = new System.Windows.Forms.ComboBox();
			this.formKindLabel = new System.Windows.Forms.Label();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.invoiceGroupBox = new System.Windows.Forms.GroupBox();
			this.quadayDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.quadayLabel = new System.Windows.Forms.Label();
			this.keigenzeiGroupBox = new System.Windows.Forms.GroupBox();
			this.taxRateLabel3 = new System.Windows.Forms.Label();
			this.taxRateLabel4 = new System.Windows.Forms.Label();
			this.taxRateTextBox3 = new FenviVan.NumericTextBox();
			this.percentLabel4 = new System.Windows.Forms.Label();
			this.taxRateTextBox4 = new FenviVan.NumericTextBox();
			this.percentLabel3 = new System.Windows.Forms.Label();
			this.tnkhasGroupBox = new System.Windows.Forms.GroupBox();
			this.underLabel1 = new System.Windows.Forms.Label();
			this.underLabel2 = new System.Windows.Forms.Label();
			this.tnkhasComboBox2 = new System.Windows.Forms.ComboBox();
			this.tnkhasComboBox1 = new System.Windows.Forms.ComboBox();
			this.tnkhasLabel1 = new System.Windows.Forms.Label();
			this.tnkhasLabel2 = new System.Windows.Forms.Label();
			this.tnkuntComboBox2 = new System.Windows.Forms.ComboBox();
			this.tnkuntComboBox1 = new System.Windows.Forms.ComboBox();
			this.knghasGroupBox = new System.Windows.Forms.GroupBox();
			this.knghasLabel1 = new System.Windows.Forms.Label();
			this.knghasLabel2 = new System.Windows.Forms.Label();
			this.knghasComboBox2 = new System.Windows.Forms.ComboBox();
			this.knghasComboBox1 = new System.Windows.Forms.ComboBox();
			this.uriszeGroupBox = new System.Windows.Forms.GroupBox();
			this.taxCalcLabel2 = new System.Windows.Forms.Label();
			this.taxFractionsLabel2 = new System.Windows.Forms.Label();
			this.taxFractionsComboBox2 = new System.Windows.Forms.ComboBox();
			this.taxCalcComboBox2 = new System.Windows.Forms.ComboBox();
			this.sirszeGroupBox = new System.Windows.Forms.GroupBox();
			this.taxCalcLabel1 = new System.Windows.Forms.Label();
			this.taxFractionsLabel1 = new System.Windows.Forms.Label();
			this.taxFractionsComboBox1 = new System.Windows.Forms.ComboBox();
			this.taxCalcComboBox1 = new System.Windows.Forms.ComboBox();
			this.syohizeiGroupBox = new System.Windows.Forms.GroupBox();
			this.taxDateLabel = new System.Windows.Forms.Label();
			this.taxDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.taxRateLabel1 = new System.Windows.Forms.Label();
			this.taxRateLabel2 = new System.Windows.Forms.Label();
			this.taxRateTextBox1 = new FenviVan.NumericTextBox();
			this.percentLabel2 = new System.Windows.Forms.Label();
			this.taxRateTextBox2 = new FenviVan.NumericTextBox();
			this.percentLabel1 = new System.Windows.Forms.Label();
			this.tabPage11 = new System.Windows.Forms.TabPage();
			this.eosSendFolderGroupBox = new System.Windows.Forms.GroupBox();
			this.eosSendFolderTextBox = new System.Windows.Forms.TextBox();
			this.eosSendFolderButton = new System.Windows.Forms.Button();
			this.rcvrmvCheckBox = new System.Windows.Forms.CheckBox();
			this.eosReceiveFolderGroupBox = new System.Windows.Forms.GroupBox();
			this.eosReceiveFolderTextBox = new System.Windows.Forms.TextBox();
			this.eosReceiveFolderButton = new System.Windows.Forms.Button();
			this.tabPage12 = new System.Windows.Forms.TabPage();
			this.keiyuzeiGroupBox = new System.Windows.Forms.GroupBox();
			this.ktkmodLabel = new System.Windows.Forms.Label();
			this.ktkmodComboBox = new System.Windows.Forms.ComboBox();
			this.kzecalLabel = new System.Windows.Forms.Label();
			this.kzehasLabel = new System.Windows.Forms.Label();
			this.kzehasComboBox = new System.Windows.Forms.ComboBox();
			this.kzecalComboBox = new System.Windows.Forms.ComboBox();
			this.kzedayLabel = new System.Windows.Forms.Label();
			this.kzedayDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.kzegakLabel1 = new System.Windows.Forms.Label();
			this.kzegakLabel2 = new System.Windows.Forms.Label();
			this.kzegakTextBox1 = new FenviVan.NumericTextBox();
			this.yenLabel2 = new System.Windows.Forms.Label();
			this.kzegakTextBox2 = new FenviVan.NumericTextBox();
			this.yenLabel1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.kzbcodTextBox = new FenviVan.MultiByteTextBox();
			this.kzecodTextBox = new FenviVan.MultiByteTextBox();
			this.keiyuFromLabel = new System.Windows.Forms.Label();
			this.tabPage13 = new System.Windows.Forms.TabPage();
			this.furikaeGroupBox = new System.Windows.Forms.GroupBox();
			this.frikmkComboBox = new System.Windows.Forms.ComboBox();
			this.frikmkLabel = new System.Windows.Forms.Label();
			this.frishoComboBox = new System.Windows.Forms.ComboBox();
			this.frishoLabel = new System.Windows.Forms.Label();
			this.itakcdlabel = new System.Windows.Forms.Label();
			this.itakcdTextBox = new FenviVan.NumericTextBox();
			this.kozkbnLabel = new System.Windows.Forms.Label();
			this.itaknmTextBox = new FenviVan.MultiByteTextBox();
			this.itaknmLabel = new System.Windows.Forms.Label();
			this.kozkbnComboBox = new System.Windows.Forms.ComboBox();
			this.kozanoLabel = new System.Windows.Forms.Label();
			this.kozanoTextBox = new FenviVan.NumericTextBox();
			this.sbranchButton = new System.Windows.Forms.Button();
			this.sbbrnmTextBox = new FenviVan.MultiByteTextBox();
			this.sbbrcdTextBox = new FenviVan.NumericTextBox();
			this.sbankButton = new System.Windows.Forms.Button();
			this.sbnknmTextBox = new FenviVan.MultiByteTextBox();
			this.sbnkcdTextBox = new FenviVan.NumericTextBox();
			this.sbranchLabel = new System.Windows.Forms.Label();
			this.sbankLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.tabPage14 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.testModeCheckBox = new System.Windows.Forms.CheckBox();
			this.testAddressTextBox = new System.Windows.Forms.TextBox();
			this.testAddressLabel = new System.Windows.Forms.Label();
			this.userGroupBox = new System.Windows.Forms.GroupBox();
			this.mailAddressTextBox = new System.Windows.Forms.TextBox();
			this.mailAddressLabel = new System.Windows.Forms.Label();
			this.userNameTextBox = new System.Windows.Forms.TextBox();
			this.userNameLabel = new System.Windows.Forms.Label();
			this.sendMailGroupBox = new System.Windows.Forms.GroupBox();
			this.sendMailPortTextBox = new FenviVan.NumericTextBox();
			this.authenticationGroupBox = new System.Windows.Forms.GroupBox();
			this.sslAuthenticationCheckBox = new System.Windows.Forms.CheckBox();
			this.authenticationCheckBox = new System.Windows.Forms.CheckBox();
			this.authenticationPasswordLabel = new System.Windows.Forms.Label();
			this.authenticationRadioButton2 = new System.Windows.Forms.RadioButton();
			this.authenticationAccountTextBox = new System.Windows.Forms.TextBox();
			this.authenticationPasswordTextBox = new System.Windows.Forms.TextBox();
			this.authenticationRadioButton1 = new System.Windows.Forms.RadioButton();
			this.authenticationAccountLabel = new System.Windows.Forms.Label();
			this.sendMailPortLabel = new System.Windows.Forms.Label();
			this.sendMailServerTextBox = new System.Windows.Forms.TextBox();
			this.sendMailServerLabel = new System.Windows.Forms.Label();
			this.receiveMailGroupBox = new System.Windows.Forms.GroupBox();
			this.receiveMailPortTextBox = new FenviVan.NumericTextBox();
			this.receiveMailPortLabel = new System.Windows.Forms.Label();
			this.receiveMailPasswordTextBox = new System.Windows.Forms.TextBox();
			this.receiveMailPasswordLabel = new System.Windows.Forms.Label();
			this.receiveMailAccountTextBox = new System.Windows.Forms.TextBox();
			this.receiveMailAccountLabel = new System.Windows.Forms.Label();
			this.receiveMailServerTextBox = new System.Windows.Forms.TextBox();
			this.receiveMailServerLabel = new System.Windows.Forms.Label();
			this.tabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.startUpGroupBox.SuspendLayout();
			this.yarModeGroupBox.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.etcGroupBox.SuspendLayout();
			this.subcodGroupBox.SuspendLayout();
			this.kidnamGroupBox.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.siiresakiGroupBox.SuspendLayout();
			this.siiresakiImeGroupBox.SuspendLayout();
			this.siiresakiDefaultGroupBox.SuspendLayout();
			this.siiresakiSelGroupBox.SuspendLayout();
			this.tokuisakiGroupBox.SuspendLayout();
			this.tokuisakiImeGroupBox.SuspendLayout();
			this.tokuisakiSelGroupBox.SuspendLayout();
			this.tokuisakiDefaultGroupBox.SuspendLayout();
			this.keisyoGroupBox.SuspendLayout();
			this.tkbnamGroupBox.SuspendLayout();
			this.shonamGroupBox.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.shnselGroupBox.SuspendLayout();
			this.pointGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ppointNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.qpointNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ipointNumericUpDown)).BeginInit();
			this.dupchkGroupBox.SuspendLayout();
			this.shnimeGroupBox.SuspendLayout();
			this.bumonGroupBox.SuspendLayout();
			this.taniGroupBox.SuspendLayout();
			this.codeRangeGroupBox.SuspendLayout();
			this.syohinMasterGroupBox.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tgtcodNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chobgnNumericUpDown)).BeginInit();
			this.bnknamGroupBox.SuspendLayout();
			this.kamokuGroupBox.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tokkiGroupBox4.SuspendLayout();
			this.tokkiGroupBox3.SuspendLayout();
			this.tokkiGroupBox2.SuspendLayout();
			this.tokkiGroupBox1.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.hasseiimeGroupBox2.SuspendLayout();
			this.hasseiOthersGroupBox.SuspendLayout();
			this.linmaxGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.linmaxNumericUpDown)).BeginInit();
			this.dnogenGroupBox.SuspendLayout();
			this.optdspGroupBox.SuspendLayout();
			this.hasseiOptinpGroupBox.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.kessaiOthersGroupBox.SuspendLayout();
			this.seidspGroupBox.SuspendLayout();
			this.kessaiimeGroupBox.SuspendLayout();
			this.kessaiOptinpGroupBox.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.kanrihyoGroupBox.SuspendLayout();
			this.smotcndGroupBox.SuspendLayout();
			this.tmotcndGroupBox.SuspendLayout();
			this.seicndGroupBox.SuspendLayout();
			this.hyodaiGroupBox.SuspendLayout();
			this.formGroupBox.SuspendLayout();
			this.tabPage10.SuspendLayout();
			this.invoiceGroupBox.SuspendLayout();
			this.keigenzeiGroupBox.SuspendLayout();
			this.tnkhasGroupBox.SuspendLayout();
			this.knghasGroupBox.SuspendLayout();
			this.uriszeGroupBox.SuspendLayout();
			this.sirszeGroupBox.SuspendLayout();
			this.syohizeiGroupBox.SuspendLayout();
			this.tabPage11.SuspendLayout();
			this.eosSendFolderGroupBox.SuspendLayout();
			this.eosReceiveFolderGroupBox.SuspendLayout();
			this.tabPage12.SuspendLayout();
			this.keiyuzeiGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage13.SuspendLayout();
			this.furikaeGroupBox.SuspendLayout();
			this.tabPage14.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.userGroupBox.SuspendLayout();
			this.sendMailGroupBox.SuspendLayout();
			this.authenticationGroupBox.SuspendLayout();
			this.receiveMailGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Controls.Add(this.tabPage3);
			this.tabControl.Controls.Add(this.tabPage4);
			this.tabControl.Controls.Add(this.tabPage5);
			this.tabControl.Controls.Add(this.tabPage6);
			this.tabControl.Controls.Add(this.tabPage7);
			this.tabControl.Controls.Add(this.tabPage8);
			this.tabControl.Controls.Add(this.tabPage9);
			this.tabControl.Controls.Add(this.tabPage10);
			this.tabControl.Controls.Add(this.tabPage11);
			this.tabControl.Controls.Add(this.tabPage12);
			this.tabControl.Controls.Add(this.tabPage13);
			this.tabControl.Controls.Add(this.tabPage14);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(535, 591);
			this.tabControl.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.invnumTextBox);
			this.tabPage1.Controls.Add(this.invnumLabel);
			this.tabPage1.Controls.Add(this.kisgapLabel);
			this.tabPage1.Controls.Add(this.kisgapDateTimePicker);
			this.tabPage1.Controls.Add(this.emailTextBox);
			this.tabPage1.Controls.Add(this.emailLabel);
			this.tabPage1.Controls.Add(this.zipcodTextBox);
			this.tabPage1.Controls.Add(this.cfmwrdTextBox);
			this.tabPage1.Controls.Add(this.paswrdTextBox);
			this.tabPage1.Controls.Add(this.faxnoTextBox);
			this.tabPage1.Controls.Add(this.telenoTextBox);
			this.tabPage1.Controls.Add(this.adres2TextBox);
			this.tabPage1.Controls.Add(this.adres1TextBox);
			this.tabPage1.Controls.Add(this.syameiTextBox);
			this.tabPage1.Controls.Add(this.startUpGroupBox);
			this.tabPage1.Controls.Add(this.yarModeGroupBox);
			this.tabPage1.Controls.Add(this.cfmwrdLabel);
			this.tabPage1.Controls.Add(this.paswrdLabel);
			this.tabPage1.Controls.Add(this.faxnoLabel);
			this.tabPage1.Controls.Add(this.telenoLabel);
			this.tabPage1.Controls.Add(this.addresLabel);
			this.tabPage1.Controls.Add(this.zipcodLabel);
			this.tabPage1.Controls.Add(this.syameiLabel);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(527, 521);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "自社";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// invnumTextBox
			// 
			this.invnumTextBox.Format = "#############";
			this.invnumTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.invnumTextBox.Location = new System.Drawing.Point(142, 182);
			this.invnumTextBox.MaxLength = 13;
			this.invnumTextBox.Name = "invnumTextBox";
			this.invnumTextBox.Sign = false;
			this.invnumTextBox.Size = new System.Drawing.Size(112, 22);
			this.invnumTextBox.TabIndex = 12;
			this.invnumTextBox.Text = "9999999999999";
			this.invnumTextBox.TextAlign = HorizontalAlignment.Right;
			this.invnumTextBox.Value = new System.Decimal(new int[]
						{
							1316134911,
							2328,
							0,
							0});
			// 
			// invnumLabel
			// 
			this.invnumLabel.AutoSize = true;
			this.invnumLabel.Location = new System.Drawing.Point(12, 185);
			this.invnumLabel.Name = "invnumLabel";
			this.invnumLabel.Size = new System.Drawing.Size(93, 15);
			this.invnumLabel.TabIndex = 11;
			this.invnumLabel.Text = "インボイス番号";
			// 
			// kisgapLabel
			// 
			this.kisgapLabel.AutoSize = true;
			this.kisgapLabel.Location = new System.Drawing.Point(12, 297);
			this.kisgapLabel.Name = "kisgapLabel";
			this.kisgapLabel.Size = new System.Drawing.Size(67, 15);
			this.kisgapLabel.TabIndex = 19;
			this.kisgapLabel.Text = "期首月日";
			// 
			// kisgapDateTimePicker
			// 
			this.kisgapDateTimePicker.CustomFormat = "M月d日";
			this.kisgapDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.kisgapDateTimePicker.Location = new System.Drawing.Point(142, 294);
			this.kisgapDateTimePicker.Name = "kisgapDateTimePicker";
			this.kisgapDateTimePicker.Size = new System.Drawing.Size(99, 22);
			this.kisgapDateTimePicker.TabIndex = 20;
			// 
			// emailTextBox
			// 
			this.emailTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.emailTextBox.Location = new System.Drawing.Point(142, 210);
			this.emailTextBox.MaxLength = 50;
			this.emailTextBox.Name = "emailTextBox";
			this.emailTextBox.Size = new System.Drawing.Size(368, 22);
			this.emailTextBox.TabIndex = 14;
			// 
			// emailLabel
			// 
			this.emailLabel.AutoSize = true;
			this.emailLabel.Location = new System.Drawing.Point(12, 213);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.Size = new System.Drawing.Size(52, 15);
			this.emailLabel.TabIndex = 13;
			this.emailLabel.Text = "Ｅメール";
			// 
			// zipcodTextBox
			// 
			this.zipcodTextBox.Format = "#######";
			this.zipcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.zipcodTextBox.Location = new System.Drawing.Point(142, 42);
			this.zipcodTextBox.MaxLength = 7;
			this.zipcodTextBox.Name = "zipcodTextBox";
			this.zipcodTextBox.Sign = false;
			this.zipcodTextBox.Size = new System.Drawing.Size(63, 22);
			this.zipcodTextBox.TabIndex = 3;
			this.zipcodTextBox.TextAlign = HorizontalAlignment.Right;
			this.zipcodTextBox.Value = new System.Decimal(new int[]
						{
							0,
							0,
							0,
							0});
			// 
			// cfmwrdTextBox
			// 
			this.cfmwrdTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cfmwrdTextBox.Location = new System.Drawing.Point(142, 266);
			this.cfmwrdTextBox.MaxLength = 50;
			this.cfmwrdTextBox.Name = "cfmwrdTextBox";
			this.cfmwrdTextBox.PasswordChar = '*';
			this.cfmwrdTextBox.Size = new System.Drawing.Size(368, 22);
			this.cfmwrdTextBox.TabIndex = 18;
			// 
			// paswrdTextBox
			// 
			this.paswrdTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.paswrdTextBox.Location = new System.Drawing.Point(142, 238);
			this.paswrdTextBox.MaxLength = 50;
			this.paswrdTextBox.Name = "paswrdTextBox";
			this.paswrdTextBox.PasswordChar = '*';
			this.paswrdTextBox.Size = new System.Drawing.Size(368, 22);
			this.paswrdTextBox.TabIndex = 16;
			// 
			// faxnoTextBox
			// 
			this.faxnoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.faxnoTextBox.Location = new System.Drawing.Point(142, 154);
			this.faxnoTextBox.MaxLength = 14;
			this.faxnoTextBox.Name = "faxnoTextBox";
			this.faxnoTextBox.Size = new System.Drawing.Size(121, 22);
			this.faxnoTextBox.TabIndex = 10;
			// 
			// telenoTextBox
			// 
			this.telenoTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.telenoTextBox.Location = new System.Drawing.Point(142, 126);
			this.telenoTextBox.MaxLength = 14;
			this.telenoTextBox.Name = "telenoTextBox";
			this.telenoTextBox.Size = new System.Drawing.Size(121, 22);
			this.telenoTextBox.TabIndex = 8;
			this.telenoTextBox.Text = "12345678901234";
			// 
			// adres2TextBox
			// 
			this.adres2TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.adres2TextBox.Location = new System.Drawing.Point(142, 98);
			this.adres2TextBox.MaxLength = 40;
			this.adres2TextBox.Name = "adres2TextBox";
			this.adres2TextBox.Size = new System.Drawing.Size(328, 22);
			this.adres2TextBox.TabIndex = 6;
			// 
			// adres1TextBox
			// 
			this.adres1TextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.adres1TextBox.Location = new System.Drawing.Point(142, 70);
			this.adres1TextBox.MaxLength = 40;
			this.adres1TextBox.Name = "adres1TextBox";
			this.adres1TextBox.Size = new System.Drawing.Size(328, 22);
			this.adres1TextBox.TabIndex = 5;
			// 
			// syameiTextBox
			// 
			this.syameiTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.syameiTextBox.Location = new System.Drawing.Point(142, 14);
			this.syameiTextBox.MaxLength = 40;
			this.syameiTextBox.Name = "syameiTextBox";
			this.syameiTextBox.Size = new System.Drawing.Size(328, 22);
			this.syameiTextBox.TabIndex = 1;
			// 
			// startUpGroupBox
			// 
			this.startUpGroupBox.Controls.Add(this.noCertifyCheckBox);
			this.startUpGroupBox.Controls.Add(this.noSelectCompanyCheckBox);
			this.startUpGroupBox.Location = new System.Drawing.Point(245, 322);
			this.startUpGroupBox.Name = "startUpGroupBox";
			this.startUpGroupBox.Size = new System.Drawing.Size(265, 73);
			this.startUpGroupBox.TabIndex = 22;
			this.startUpGroupBox.TabStop = false;
			this.startUpGroupBox.Text = "起動時設定";
			// 
			// noCertifyCheckBox
			// 
			this.noCertifyCheckBox.AutoSize = true;
			this.noCertifyCheckBox.Location = new System.Drawing.Point(14, 49);
			this.noCertifyCheckBox.Name = "noCertifyCheckBox";
			this.noCertifyCheckBox.Size = new System.Drawing.Size(244, 19);
			this.noCertifyCheckBox.TabIndex = 1;
			this.noCertifyCheckBox.Text = "データベース接続ダイアログを開かない";
			this.noCertifyCheckBox.UseVisualStyleBackColor = true;
			// 
			// noSelectCompanyCheckBox
			// 
			this.noSelectCompanyCheckBox.AutoSize = true;
			this.noSelectCompanyCheckBox.Location = new System.Drawing.Point(14, 24);
			this.noSelectCompanyCheckBox.Name = "noSelectCompanyCheckBox";
			this.noSelectCompanyCheckBox.Size = new System.Drawing.Size(205, 19);
			this.noSelectCompanyCheckBox.TabIndex = 0;
			this.noSelectCompanyCheckBox.Text = "会社選択ダイアログを開かない";
			this.noSelectCompanyCheckBox.UseVisualStyleBackColor = true;
			// 
			// yarModeGroupBox
			// 
			this.yarModeGroupBox.Controls.Add(this.yarModeRadioButton2);
			this.yarModeGroupBox.Controls.Add(this.yarModeRadioButton1);
			this.yarModeGroupBox.Location = new System.Drawing.Point(142, 322);
			this.yarModeGroupBox.Name = "yarModeGroupBox";
			this.yarModeGroupBox.Size = new System.Drawing.Size(97, 73);
			this.yarModeGroupBox.TabIndex = 21;
			this.yarModeGroupBox.TabStop = false;
			this.yarModeGroupBox.Text = "年度表記法";
			// 
			// yarModeRadioButton2
			// 
			this.yarModeRadioButton2.AutoSize = true;
			this.yarModeRadioButton2.Location = new System.Drawing.Point(18, 48);
			this.yarModeRadioButton2.Name = "yarModeRadioButton2";
			this.yarModeRadioButton2.Size = new System.Drawing.Size(55, 19);
			this.yarModeRadioButton2.TabIndex = 1;
			this.yarModeRadioButton2.TabStop = true;
			this.yarModeRadioButton2.Text = "和暦";
			this.yarModeRadioButton2.UseVisualStyleBackColor = true;
			// 
			// yarModeRadioButton1
			// 
			this.yarModeRadioButton1.AutoSize = true;
			this.yarModeRadioButton1.Location = new System.Drawing.Point(18, 23);
			this.yarModeRadioButton1.Name = "yarModeRadioButton1";
			this.yarModeRadioButton1.Size = new System.Drawing.Size(55, 19);
			this.yarModeRadioButton1.TabIndex = 0;
			this.yarModeRadioButton1.TabStop = true;
			this.yarModeRadioButton1.Text = "西暦";
			this.yarModeRadioButton1.UseVisualStyleBackColor = true;
			// 
			// cfmwrdLabel
			// 
			this.cfmwrdLabel.AutoSize = true;
			this.cfmwrdLabel.Location = new System.Drawing.Point(12, 269);
			this.cfmwrdLabel.Name = "cfmwrdLabel";
			this.cfmwrdLabel.Size = new System.Drawing.Size(124, 15);
			this.cfmwrdLabel.TabIndex = 17;
			this.cfmwrdLabel.Text = "実行確認パスワード";
			// 
			// paswrdLabel
			// 
			this.paswrdLabel.AutoSize = true;
			this.paswrdLabel.Location = new System.Drawing.Point(12, 241);
			this.paswrdLabel.Name = "paswrdLabel";
			this.paswrdLabel.Size = new System.Drawing.Size(109, 15);
			this.paswrdLabel.TabIndex = 15;
			this.paswrdLabel.Text = "ログインパスワード";
			// 
			// faxnoLabel
			// 
			this.faxnoLabel.AutoSize = true;
			this.faxnoLabel.Location = new System.Drawing.Point(12, 157);
			this.faxnoLabel.Name = "faxnoLabel";
			this.faxnoLabel.Size = new System.Drawing.Size(63, 15);
			this.faxnoLabel.TabIndex = 9;
			this.faxnoLabel.Text = "FAX番号";
			// 
			// telenoLabel
			// 
			this.telenoLabel.AutoSize = true;
			this.telenoLabel.Location = new System.Drawing.Point(12, 129);
			this.telenoLabel.Name = "telenoLabel";
			this.telenoLabel.Size = new System.Drawing.Size(67, 15);
			this.telenoLabel.TabIndex = 7;
			this.telenoLabel.Text = "電話番号";
			// 
			// addresLabel
			// 
			this.addresLabel.AutoSize = true;
			this.addresLabel.Location = new System.Drawing.Point(12, 73);
			this.addresLabel.Name = "addresLabel";
			this.addresLabel.Size = new System.Drawing.Size(37, 15);
			this.addresLabel.TabIndex = 4;
			this.addresLabel.Text = "住所";
			// 
			// zipcodLabel
			// 
			this.zipcodLabel.AutoSize = true;
			this.zipcodLabel.Location = new System.Drawing.Point(12, 45);
			this.zipcodLabel.Name = "zipcodLabel";
			this.zipcodLabel.Size = new System.Drawing.Size(22, 15);
			this.zipcodLabel.TabIndex = 2;
			this.zipcodLabel.Text = "〒";
			// 
			// syameiLabel
			// 
			this.syameiLabel.AutoSize = true;
			this.syameiLabel.Location = new System.Drawing.Point(12, 17);
			this.syameiLabel.Name = "syameiLabel";
			this.syameiLabel.Size = new System.Drawing.Size(52, 15);
			this.syameiLabel.TabIndex = 0;
			this.syameiLabel.Text = "会社名";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.etcGroupBox);
			this.tabPage2.Controls.Add(this.subcodGroupBox);
			this.tabPage2.Controls.Add(this.kidnamGroupBox);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(527, 521);
			this.tabPage2.TabIndex = 2;
			this.tabPage2.Text = "用途";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// etcGroupBox
			// 
			this.etcGroupBox.Controls.Add(this.hksnamTextBox);
			this.etcGroupBox.Controls.Add(this.hksnamLabel);
			this.etcGroupBox.Controls.Add(this.irsnamTextBox);
			this.etcGroupBox.Controls.Add(this.irsnamLabel);
			this.etcGroupBox.Controls.Add(this.hsknamTextBox2);
			this.etcGroupBox.Controls.Add(this.hsknamLabel2);
			this.etcGroupBox.Controls.Add(this.hsknamTextBox1);
			this.etcGroupBox.Controls.Add(this.hsknamLabel1);
			this.etcGroupBox.Location = new System.Drawing.Point(281, 233);
			this.etcGroupBox.Name = "etcGroupBox";
			this.etcGroupBox.Size = new System.Drawing.Size(179, 135);
			this.etcGroupBox.TabIndex = 2;
			this.etcGroupBox.TabStop = false;
			this.etcGroupBox.Text = "その他の用途";
			// 
			// hksnamTextBox
			// 
			this.hksnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.hksnamTextBox.Location = new System.Drawing.Point(109, 105);
			this.hksnamTextBox.MaxLength = 6;
			this.hksnamTextBox.Name = "hksnamTextBox";
			this.hksnamTextBox.Size = new System.Drawing.Size(54, 22);
			this.hksnamTextBox.TabIndex = 7;
			// 
			// hksnamLabel
			// 
			this.hksnamLabel.AutoSize = true;
			this.hksnamLabel.Location = new System.Drawing.Point(8, 109);
			this.hksnamLabel.Name = "hksnamLabel";
			this.hksnamLabel.Size = new System.Drawing.Size(37, 15);
			this.hksnamLabel.TabIndex = 6;
			this.hksnamLabel.Text = "箱数";
			// 
			// irsnamTextBox
			// 
			this.irsnamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
			this.irsnamTextBox.Location = new System.Drawing.Point(109, 77);
			this.irsnamTextBox.MaxLength = 6;
			this.irsnamTextBox.Name = "irsnamTextBox";
			this.irsnamTextBox.Size = new System.Drawing.Size(54, 22);
			this.irsnamTextBox.TabIndex = 5;
			// 
			// irsnamLabel
			// 
			this.irsnamLabel.AutoSize = true;
			this.irsnamLabel.Location = new System.Drawing.Point(8, 81);
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
			this.InitializeComponentPart6();
		}
	}
}
