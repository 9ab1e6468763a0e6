/*
 * A Windows Forms dialog for entering and editing one trading-partner record of kind tskkbn,
 * shaped at construction by CompanySetting arrays indexed by that kind and by MyApplication
 * feature flags. The constructor removes tabs, hides groups, relabels controls and fills combo
 * boxes, then groups the EOS and per-row text boxes into arrays. Load and the save, delete, add
 * and navigation buttons all end in SetDialogData, with editMode set first: 0 after add, save or
 * delete, and 1 after moving to another record. Navigation and add first call UpdateRecord(true),
 * and stop without reloading when it returns false. Moving between records and deleting go through
 * the owning TorisakiForm, so that property must be set before those buttons are used, or the
 * handlers throw NullReferenceException.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenviVan;

namespace Fine {
	/// <summary>
	/// Windows フォームです。
	/// </summary>
	public partial class TorisakiDialog : System.Windows.Forms.Form {
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton moveFirstButton;
		private System.Windows.Forms.ToolStripButton movePreviousButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton moveNextButton;
		private System.Windows.Forms.ToolStripButton moveLastButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton addNewButton;
		private System.Windows.Forms.ToolStripButton deleteButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.ComboBox keskbnComboBox;
		private System.Windows.Forms.Label keskbnLabel;
		private FenviVan.NumericTextBox zipcodTextBox;
		private System.Windows.Forms.Button kubunButton2;
		private FenviVan.MultiByteTextBox kbnnamTextBox2;
		private FenviVan.NumericTextBox kbncodTextBox2;
		private System.Windows.Forms.Button kubunButton1;
		private FenviVan.MultiByteTextBox kbnnamTextBox1;
		private FenviVan.NumericTextBox kbncodTextBox1;
		private System.Windows.Forms.Label kubunLabel2;
		private System.Windows.Forms.Label kubunLabel1;
		private FenviVan.MultiByteTextBox emailTextBox;
		private System.Windows.Forms.Label emailLabel;
		private FenviVan.MultiByteTextBox faxnoTextBox;
		private System.Windows.Forms.Label faxnoLabel;
		private FenviVan.MultiByteTextBox telenoTextBox;
		private System.Windows.Forms.Label telenoLabel;
		private FenviVan.MultiByteTextBox adres2TextBox;
		private FenviVan.MultiByteTextBox adres1TextBox;
		private System.Windows.Forms.Label adressLabel;
		private System.Windows.Forms.Label zipcodLabel;
		private FenviVan.MultiByteTextBox tntnamTextBox;
		private System.Windows.Forms.Label tntnamLabel;
		private FenviVan.MultiByteTextBox tsscodTextBox;
		private System.Windows.Forms.Label tsscodLabel;
		private FenviVan.MultiByteTextBox tsknamTextBox;
		private System.Windows.Forms.Label tsknamLabel;
		private System.Windows.Forms.Label tskcodLabel;
		private System.Windows.Forms.Button addressToZipButton;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private FenviVan.MultiByteTextBox tskcodTextBox;
		private System.Windows.Forms.ComboBox keisyoComboBox;
		private System.Windows.Forms.Label simkbnLabel;
		private System.Windows.Forms.Button zipToAddressButton;
		private FenviVan.NumericTextBox simkbnTextBox;
		private System.Windows.Forms.ComboBox sknmonComboBox;
		private FenviVan.NumericTextBox sknkbnTextBox;
		private System.Windows.Forms.Label sknkbnLabel;
		private System.Windows.Forms.Label sknhouLabel;
		private System.Windows.Forms.Label dayLabel;
		private System.Windows.Forms.ComboBox szecalComboBox;
		private System.Windows.Forms.Label szecalLabel;
		private System.Windows.Forms.ComboBox szehasComboBox;
		private System.Windows.Forms.Label szehasLabel;
		private System.Windows.Forms.GroupBox kkkGroupBox;
		private System.Windows.Forms.GroupBox formGroupBox;
		private System.Windows.Forms.ComboBox okurijyoFormComboBox;
		private System.Windows.Forms.Label okurijyoFormLabel;
		private System.Windows.Forms.ComboBox seikyusyoFormComboBox;
		private System.Windows.Forms.Label seikyusyoFormLabel;
		private System.Windows.Forms.ComboBox nouhinsyoFormComboBox;
		private System.Windows.Forms.Label nouhinsyoFormLabel;
		private System.Windows.Forms.CheckBox kkkflgCheckBox8;
		private System.Windows.Forms.CheckBox kkkflgCheckBox7;
		private System.Windows.Forms.CheckBox kkkflgCheckBox6;
		private System.Windows.Forms.CheckBox kkkflgCheckBox5;
		private System.Windows.Forms.CheckBox kkkflgCheckBox4;
		private System.Windows.Forms.CheckBox kkkflgCheckBox3;
		private System.Windows.Forms.CheckBox kkkflgCheckBox2;
		private System.Windows.Forms.CheckBox kkkflgCheckBox1;
		/// <summary>
		/// この編集モード(MyModule参照)
		/// </summary>
		public int EditMode {
			// Write-only. It is read back only through editMode, which SetDialogData consults on
			// Load. The navigation and save handlers overwrite it later, so the caller's value
			// matters only for the first display.
			set { editMode = value; }
		}
		/// <summary>
		/// 編集元フォーム
		/// </summary>
		public TorisakiForm TorisakiForm {
			// Write-only link to the owning list form. The navigation and delete handlers call it
			// unguarded, so it has to be assigned before the dialog is shown.
			set { torisakiForm = value; }
		}
		private System.Windows.Forms.GroupBox zandakGroupBox;
		private System.Windows.Forms.Label yenLabel;
		private FenviVan.NumericTextBox zandakTextBox;
		private System.Windows.Forms.GroupBox bikoGroupBox;
		private System.Windows.Forms.GroupBox denkbnGroupBox;
		private System.Windows.Forms.Button denkbnButton2;
		private FenviVan.MultiByteTextBox dkbnamTextBox2;
		private FenviVan.NumericTextBox dkbcodTextBox2;
		private System.Windows.Forms.Button denkbnButton1;
		private FenviVan.MultiByteTextBox dkbnamTextBox1;
		private FenviVan.NumericTextBox dkbcodTextBox1;
		private System.Windows.Forms.Label denkbnLabel2;
		private System.Windows.Forms.Label denkbnLabel1;
		/// <summary>
		/// Lookup table for the two classification codes. kbncodTextBox1_Leave reads it in category
		/// kbnid1 to check a typed code and fetch its name.
		/// </summary>
		private KubunMst kubunMst = new KubunMst();
		private System.Windows.Forms.GroupBox seikyusakiGroupBox;
		private FenviVan.MultiByteTextBox skscodTextBox;
		private System.Windows.Forms.Button seikyusakiButton;
		private FenviVan.MultiByteTextBox sksnamTextBox;
		private System.Windows.Forms.GroupBox tankaGroupBox;
		private System.Windows.Forms.ComboBox tnkrnkComboBox1;
		private FenviVan.NumericTextBox tnkritTextBox4;
		private System.Windows.Forms.Label bmnnamLabel1;
		private FenviVan.NumericTextBox tnkritTextBox3;
		private System.Windows.Forms.Label bmnnamLabel2;
		private FenviVan.NumericTextBox tnkritTextBox2;
		private System.Windows.Forms.Label bmnnamLabel3;
		private FenviVan.NumericTextBox tnkritTextBox1;
		private System.Windows.Forms.Label bmnnamLabel4;
		private System.Windows.Forms.ComboBox tnkrnkComboBox4;
		private System.Windows.Forms.Label rankLabel;
		private System.Windows.Forms.ComboBox tnkrnkComboBox3;
		private System.Windows.Forms.Label ritsuLabel;
		private System.Windows.Forms.ComboBox tnkrnkComboBox2;
		private FenviVan.MultiByteTextBox bikoTextBox;
		private BankMst bankMst = new BankMst();
		private BranchMst branchMst = new BranchMst();
		private string eosinf = "";
		/// <summary>
		/// Used by deleteButton_Click to re-read the current record by kind and code before handing
		/// it to the owner for deletion.
		/// </summary>
		private TorisakiMst torisakiMst = new TorisakiMst();
		private string importFile1 = "";
		private string importFile2 = "";
		private string exportFile1 = "";
		private string exportFile2 = "";
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label shtnamLabel;
		private FenviVan.MultiByteTextBox shtnamTextBox;
		private System.Windows.Forms.Label noteLabel;
		/// <summary>
		/// Kind index passed to the constructor and used to index every per-kind CompanySetting
		/// array. The code treats 0 separately from all other values when choosing tabs, category
		/// ids and labels.
		/// </summary>
		private byte tskkbn;
		private SitenMst sitenMst = new SitenMst();
		/// <summary>
		/// Mode flag handed to SetDialogData. The handlers set it to 0 for a new entry and 1 after
		/// moving to an existing record.
		/// </summary>
		private int editMode;
		private TorisakiForm torisakiForm;
		/// <summary>
		/// Category ids for the two classification rows and the two slip-classification rows. The
		/// constructor derives them from tskkbn: 0 gives 0, 1, 6 and 7, and any other kind gives 2,
		/// 3, 8 and 9.
		/// </summary>
		private byte kbnid1;
		private byte kbnid2;
		private byte denkbnid1;
		private byte denkbnid2;
		/// <summary>
		/// Seven rows, each holding a text box and its browse button. Rows 0 to 4 hold the five
		/// receive slots and rows 5 and 6 the two send slots, so the index of a slot is also its
		/// row index. The same layout holds for eosFileControls.
		/// </summary>
		private System.Windows.Forms.Control[][] eosFormControls;
		private System.Windows.Forms.Control[][] eosFileControls;
		/// <summary>
		/// The constructor assigns each of the three list controls the current tskkbn so they work
		/// on the same kind as the dialog.
		/// </summary>
		private SitenList sitenList;
		private TokusyoList tokusyoList;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.GroupBox jusinGroupBox;
		private ThreeDLabel jusinFilelabel;
		private ThreeDLabel jusinFormLabel;
		private ThreeDLabel jusinLabel;
		private ThreeDLabel jusinKindLabel1;
		private System.Windows.Forms.TextBox jusinFileTextBox1;
		private System.Windows.Forms.TextBox jusinFormTextBox1;
		private System.Windows.Forms.Button jusinFileButton5;
		private System.Windows.Forms.Button jusinFormButton5;
		private System.Windows.Forms.TextBox jusinFileTextBox5;
		private System.Windows.Forms.TextBox jusinFormTextBox5;
		private ThreeDLabel jusinKindLabel5;
		private System.Windows.Forms.Button jusinFileButton4;
		private System.Windows.Forms.Button jusinFormButton4;
		private System.Windows.Forms.TextBox jusinFileTextBox4;
		private System.Windows.Forms.TextBox jusinFormTextBox4;
		private ThreeDLabel jusinKindLabel4;
		private System.Windows.Forms.Button jusinFileButton3;
		private System.Windows.Forms.Button jusinFormButton3;
		private System.Windows.Forms.TextBox jusinFileTextBox3;
		private System.Windows.Forms.TextBox jusinFormTextBox3;
		private ThreeDLabel jusinKindLabel3;
		private System.Windows.Forms.Button jusinFileButton2;
		private System.Windows.Forms.Button jusinFormButton2;
		private System.Windows.Forms.TextBox jusinFileTextBox2;
		private System.Windows.Forms.TextBox jusinFormTextBox2;
		private ThreeDLabel jusinKindLabel2;
		private System.Windows.Forms.Button jusinFileButton1;
		private System.Windows.Forms.Button jusinFormButton1;
		private System.Windows.Forms.GroupBox sosinGroupBox;
		private System.Windows.Forms.Button sosinFileButton2;
		private System.Windows.Forms.Button sosinFormButton2;
		private System.Windows.Forms.TextBox sosinFileTextBox2;
		private System.Windows.Forms.TextBox sosinFormTextBox2;
		private ThreeDLabel sosinKindLabel2;
		private System.Windows.Forms.Button sosinFileButton1;
		private System.Windows.Forms.Button sosinFormButton1;
		private System.Windows.Forms.TextBox sosinFileTextBox1;
		private System.Windows.Forms.TextBox sosinFormTextBox1;
		private ThreeDLabel sosinFilelabel;
		private ThreeDLabel sosinFormLabel;
		private ThreeDLabel sosinLabel;
		private ThreeDLabel sosinKindLabel1;
		private System.Windows.Forms.GroupBox eosGroupBox;
		private FenviVan.NumericTextBox jcucodTextBox;
		private System.Windows.Forms.Label jcucodLabel;
		private FenviVan.NumericTextBox buncodTextBox;
		private System.Windows.Forms.Label buncodLabel;
		private FenviVan.NumericTextBox syacodTextBox;
		private System.Windows.Forms.Label syscodLabel;
		private System.Windows.Forms.ComboBox sknhouComboBox2;
		private FenviVan.NumericTextBox sknlmtTextBox;
		private System.Windows.Forms.ComboBox sknhouComboBox1;
		private System.Windows.Forms.Label ijyoLabel;
		private System.Windows.Forms.Label mimanLabel;
		private System.Windows.Forms.Label snddatLabel;
		private System.Windows.Forms.RadioButton snddatRadioButton4;
		private System.Windows.Forms.RadioButton snddatRadioButton3;
		private System.Windows.Forms.RadioButton snddatRadioButton2;
		private System.Windows.Forms.RadioButton snddatRadioButton1;
		private System.Windows.Forms.RadioButton noulstRadioButton1;
		private System.Windows.Forms.Label noulstLabel;
		private System.Windows.Forms.RadioButton noulstRadioButton2;
		private System.Windows.Forms.GroupBox keppinGroupBox;
		/// <summary>
		/// Parallel arrays of the eight designer boxes, rebuilt in the constructor in order 1
		/// through 8 (not declaration order), so index n-1 always addresses pair n.
		/// </summary>
		private FenviVan.NumericTextBox[] kpncodTextBox;
		private System.Windows.Forms.TextBox[] kpnnamTextBox;
		private FenviVan.MultiByteTextBox kpnnamTextBox3;
		private FenviVan.NumericTextBox kpncodTextBox3;
		private FenviVan.MultiByteTextBox kpnnamTextBox2;
		private FenviVan.NumericTextBox kpncodTextBox2;
		private FenviVan.MultiByteTextBox kpnnamTextBox1;
		private FenviVan.NumericTextBox kpncodTextBox1;
		private FenviVan.MultiByteTextBox kpnnamTextBox8;
		private FenviVan.NumericTextBox kpncodTextBox8;
		private FenviVan.MultiByteTextBox kpnnamTextBox7;
		private FenviVan.NumericTextBox kpncodTextBox7;
		private FenviVan.MultiByteTextBox kpnnamTextBox6;
		private FenviVan.NumericTextBox kpncodTextBox6;
		private FenviVan.MultiByteTextBox kpnnamTextBox5;
		private FenviVan.NumericTextBox kpncodTextBox5;
		private FenviVan.MultiByteTextBox kpnnamTextBox4;
		private FenviVan.NumericTextBox kpncodTextBox4;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.GroupBox tokusyoOptionGroupBox;
		private System.Windows.Forms.NumericUpDown tokusyoOptLenNumericUpDown1;
		private System.Windows.Forms.Label tokusyoOptNameLabel1;
		private FenviVan.MultiByteTextBox tokusyoOptNameTextBox2;
		private System.Windows.Forms.Label tokusyoOptLenLabel2;
		private System.Windows.Forms.NumericUpDown tokusyoOptLenNumericUpDown2;
		private System.Windows.Forms.Label tokusyoOptNameLabel2;
		private FenviVan.MultiByteTextBox tokusyoOptNameTextBox1;
		private System.Windows.Forms.Label tokusyoOptLenLabel1;
		private HassosakiList hassosakiList;
		private System.Windows.Forms.Label tnkmodLabel;
		private System.Windows.Forms.ComboBox tnkmodComboBox;
		private System.Windows.Forms.GroupBox tnkmodGroupBox;
		private System.Windows.Forms.Label btkmodLabel;
		private System.Windows.Forms.ComboBox btkmodComboBox;
		private System.Windows.Forms.DateTimePicker krdateDateTimePicker;
		private System.Windows.Forms.Label genzaiLabel;
		private System.Windows.Forms.GroupBox szetrmGroupBox;
		private System.Windows.Forms.ComboBox szetrmGomboBox;
		private System.Windows.Forms.ComboBox mitsumoriFormComboBox;
		private System.Windows.Forms.Label mitsumoriFormLabel;
		private System.Windows.Forms.GroupBox calcGroupBox;
		private System.Windows.Forms.Label underLabel2;
		private System.Windows.Forms.ComboBox tnkhasComboBox;
		private System.Windows.Forms.Label tnkhasLabel;
		private System.Windows.Forms.ComboBox tnkuntComboBox;
		private System.Windows.Forms.Label knghasLabel;
		private System.Windows.Forms.ComboBox knghasComboBox;
		private System.Windows.Forms.ComboBox bzehasComboBox;
		private System.Windows.Forms.Label bzehasLabel;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.GroupBox bankGroupBox;
		private System.Windows.Forms.Label kozkbnLabel;
		private FenviVan.MultiByteTextBox meiguiTextBox;
		private System.Windows.Forms.Label meiguiLabel;
		private System.Windows.Forms.ComboBox kozkbnComboBox;
		private System.Windows.Forms.Label kozanoLabel;
		private FenviVan.NumericTextBox kozanoTextBox;
		private System.Windows.Forms.Button branchButton;
		private FenviVan.MultiByteTextBox bbrnamTextBox;
		private FenviVan.NumericTextBox bbrcodTextBox;
		private System.Windows.Forms.Button bankButton;
		private FenviVan.MultiByteTextBox bnknamTextBox;
		private FenviVan.NumericTextBox bnkcodTextBox;
		private System.Windows.Forms.Label branchLabel;
		private System.Windows.Forms.Label bankLabel;
		private System.Windows.Forms.GroupBox biko3GroupBox;
		private FenviVan.MultiByteTextBox biko3TextBox;
		private System.Windows.Forms.GroupBox biko2GroupBox;
		private FenviVan.MultiByteTextBox biko2TextBox;
		private System.Windows.Forms.GroupBox sendGroupBox;
		private System.Windows.Forms.CheckBox seikyusyoSendCheckBox;
		private System.Windows.Forms.CheckBox nouhinsyoSendCheckBox;
		private System.Windows.Forms.CheckBox mitsumoriSendCheckBox;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// tskkbn has to be a valid index into every per-kind CompanySetting array read here
		/// (tskopt, tbknam, tcdime and others), or the constructor throws IndexOutOfRangeException.
		/// InitializeComponent must run first because all later steps touch designer-created
		/// controls.
		/// </summary>
		public TorisakiDialog(byte tskkbn) {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			this.tskkbn = tskkbn;
			// Option tab 3 appears only when the kind's option setting is nonzero.
			if(CompanySetting.tskopt[tskkbn]==0){
				tabControl.TabPages.Remove(tabPage3);
			}
			// The bank-transfer tab appears only when the feature is enabled and the kind is not
			// 0.
			if (!MyApplication.FurikaeSeikyuEnabled || tskkbn == 0) {
				tabControl.TabPages.Remove(tabPage9);
			}
			// Two cases lead here: the EOS feature is off, or tskkbn is 0. Both remove tabPage8.
			// Kind 0 also loses the form group and tabPage4. For example, with EOS enabled and
			// tskkbn 0, all three go; with EOS disabled and tskkbn 1, only tabPage8 goes.
			if (!MyApplication.EosEnabled || tskkbn == 0) {
				if (tskkbn == 0) {
					formGroupBox.Visible = false;
					tabControl.TabPages.Remove(tabPage4);
				}
				tabControl.TabPages.Remove(tabPage8);
			}
			// An empty extra-remarks caption hides that remarks group entirely. The captions
			// themselves are copied from the same settings further down.
			if (CompanySetting.tbknam2[tskkbn] == string.Empty) {
				biko2GroupBox.Visible = false;
			}
			if (CompanySetting.tbknam3[tskkbn] == string.Empty) {
				biko3GroupBox.Visible = false;
			}
			// The mail-sending options show only for kind 1, and only when PDF mail attachment is
			// enabled.
			if (tskkbn != 1 || !MyApplication.PDFAttachMailEnabled) {
				sendGroupBox.Visible = false;
			}
			// Each pair (kbnid1/kbnid2, denkbnid1/denkbnid2) selects which classification category
			// the matching row reads and labels. The offset of 2 between kind 0 and other kinds
			// keeps the two sets of categories apart.
			kbnid1=(byte)(tskkbn==0? 0 : 2);
			kbnid2=(byte)(tskkbn==0? 1 : 3);
			denkbnid1=(byte)(tskkbn==0? 6 : 8);
			denkbnid2=(byte)(tskkbn==0? 7 : 9);
			//--- タブページ「基本」
			tskcodTextBox.ImeMode=(System.Windows.Forms.ImeMode)CompanySetting.tcdime[tskkbn];
			tsscodTextBox.ImeMode=(System.Windows.Forms.ImeMode)CompanySetting.tssime[tskkbn];
			tsknamTextBox.ImeMode=(System.Windows.Forms.ImeMode)CompanySetting.tnmime[tskkbn];
			skscodTextBox.ImeMode=(System.Windows.Forms.ImeMode)CompanySetting.tcdime[tskkbn];
			//--- コントロールに名称を設定しておく
			this.Text=MyApplication.GetTorisakiKindName(tskkbn)+"登録";
			this.tabPage6.Text=CompanySetting.hsknam[tskkbn];
			this.tsscodLabel.Text=CompanySetting.tssnam[tskkbn];
			this.tsknamLabel.Text=MyApplication.GetTorisakiKindName(tskkbn)+"名";
			this.shtnamLabel.Text = "短縮" + MyApplication.GetTorisakiKindName(tskkbn) + "名";
			this.kubunLabel1.Text=MyApplication.GetKubunIdName(kbnid1);
			this.kubunLabel2.Text=MyApplication.GetKubunIdName(kbnid2);
			// These eight check box captions come from fixed indexes 0 to 7 and do not depend on
			// tskkbn.
			this.kkkflgCheckBox1.Text=CompanySetting.tkbnam[0];
			this.kkkflgCheckBox2.Text=CompanySetting.tkbnam[1];
			this.kkkflgCheckBox3.Text=CompanySetting.tkbnam[2];
			this.kkkflgCheckBox4.Text=CompanySetting.tkbnam[3];
			this.kkkflgCheckBox5.Text=CompanySetting.tkbnam[4];
			this.kkkflgCheckBox6.Text=CompanySetting.tkbnam[5];
			this.kkkflgCheckBox7.Text=CompanySetting.tkbnam[6];
			this.kkkflgCheckBox8.Text=CompanySetting.tkbnam[7];
			// Kind 0 shows the payables balance caption and every other kind the receivables
			// caption. The main remarks group falls back to the literal 備考 when the kind's caption
			// is empty.
			zandakGroupBox.Text=(tskkbn==0? "買掛金残高":"売掛金残高");
			bikoGroupBox.Text=(CompanySetting.tbknam[tskkbn]==string.Empty? "備考":CompanySetting.tbknam[tskkbn]);
			biko2GroupBox.Text = CompanySetting.tbknam2[tskkbn];
			biko3GroupBox.Text = CompanySetting.tbknam3[tskkbn];
			//--- タブページ「単価」
			this.bmnnamLabel1.Text=CompanySetting.sbunam[0];
			this.bmnnamLabel2.Text=CompanySetting.sbunam[1];
			this.bmnnamLabel3.Text=CompanySetting.sbunam[2];
			this.bmnnamLabel4.Text=CompanySetting.sbunam[3];
			// When multiple price sections are not in use, rows 2 to 4 (label, rank combo and rate
			// box) are disabled, leaving only row 1 editable.
			if(CompanySetting.sbuuse==0){
				this.bmnnamLabel2.Enabled=false;
				this.tnkrnkComboBox2.Enabled=false;
				this.tnkritTextBox2.Enabled=false;
				this.bmnnamLabel3.Enabled=false;
				this.tnkrnkComboBox3.Enabled=false;
				this.tnkritTextBox3.Enabled=false;
				this.bmnnamLabel4.Enabled=false;
				this.tnkrnkComboBox4.Enabled=false;
				this.tnkritTextBox4.Enabled=false;
			}
			//----- データベースへのコマンド文の定義
			sitenMst.CreateSelectCommandString(new string[]{"tskkbn","tskcod"});
			//--- コンボボックスへの入力
			// 敬称コンボボックスを作る
			int i;
			// Takes at most three honorifics and stops at the first empty one. For example,
			// entries "様", "御中", "" give two items and ignore anything after the gap.
			for(i=0;i<3;i++){
				if(CompanySetting.keisyo[i].Length==0){
					break;
				}
				keisyoComboBox.Items.Add(CompanySetting.keisyo[i]);
			}
			// 消費税端数コンボボックスを作る
			sknhouComboBox1.Items.Add("");
			// Scans down from 8 until shonam[i-1] is non-empty, so i ends as one past the last
			// non-empty entry, or 0 if all eight are empty. For example, names at 0, 1 and 2 with
			// 3 to 7 empty give i=3. Empty names before that point are still added.
			for(i=8;i>0;i--){
				if(CompanySetting.shonam[i-1]!=string.Empty){
					break;
				}
			}
			// Both rounding combo boxes get the same list with a leading blank item, so item index
			// 0 means no selection and index k maps to shonam[k-1].
			for(int j=0;j<i;j++){
				sknhouComboBox1.Items.Add(CompanySetting.shonam[j]);
			}
			sknhouComboBox2.Items.Add("");
			for(int j=0;j<i;j++){
				sknhouComboBox2.Items.Add(CompanySetting.shonam[j]);
			}
			// 納品書様式コンボボックスを作る
			nouhinsyoFormComboBox.Items.Add(new IDValue(0,"(印刷しない)"));
			for(i=0;i<CompanySetting.noufrm.Length;i++){
				if(CompanySetting.noufrm[i]!=string.Empty){
					nouhinsyoFormComboBox.Items.Add(new IDValue(i+1,CompanySetting.noufrm[i]));
				}
			}
			nouhinsyoFormComboBox.Items.Add(new IDValue(9,"(その他)"));
			// 請求書様式コンボボックスを作る
			seikyusyoFormComboBox.Items.Add(new IDValue(0,"(印刷しない)"));
			for(i=0;i<CompanySetting.seifrm.Length;i++){
				if(CompanySetting.seifrm[i]!=string.Empty){
					seikyusyoFormComboBox.Items.Add(new IDValue(i+1,CompanySetting.seifrm[i]));
				}
			}
			seikyusyoFormComboBox.Items.Add(new IDValue(9,"(その他)"));
			// 送状様式コンボボックスを作る
			okurijyoFormComboBox.Items.Add(new IDValue(0,"(印刷しない)"));
			for(i=0;i<CompanySetting.okrfrm.Length;i++){
				if(CompanySetting.okrfrm[i]!=string.Empty){
					okurijyoFormComboBox.Items.Add(new IDValue(i+1,CompanySetting.okrfrm[i]));
				}
			}
			okurijyoFormComboBox.Items.Add(new IDValue(9, "(その他)"));
			// 見積様式コンボボックスを作る
			mitsumoriFormComboBox.Items.Add(new IDValue(0,"(印刷しない)"));
			for(i=0;i<CompanySetting.mitfrm.Length;i++){
				if(CompanySetting.mitfrm[i]!=string.Empty){
					mitsumoriFormComboBox.Items.Add(new IDValue(i+1,CompanySetting.mitfrm[i]));
				}
			}
			mitsumoriFormComboBox.Items.Add(new IDValue(9, "(その他)"));
			//--- 取引先部署名
			sitenList.TorisakiKubun=tskkbn;
			//--- 発送先
			hassosakiList.TorisakiKubun=tskkbn;
			//--- 特商法
			tokusyoList.TorisakiKubun=tskkbn;
			//--- EOSFORM入力欄
			eosFormControls=new Control[][]{new Control[]{jusinFormTextBox1,jusinFormButton1},
				new Control[]{jusinFormTextBox2,jusinFormButton2},
				new Control[]{jusinFormTextBox3,jusinFormButton3},
				new Control[]{jusinFormTextBox4,jusinFormButton4},
				new Control[]{jusinFormTextBox5,jusinFormButton5},
				new Control[]{sosinFormTextBox1,sosinFormButton1},
				new Control[]{sosinFormTextBox2,sosinFormButton2}};
			eosFileControls=new Control[][]{new Control[]{jusinFileTextBox1,jusinFileButton1},
				new Control[]{jusinFileTextBox2,jusinFileButton2},
				new Control[]{jusinFileTextBox3,jusinFileButton3},
				new Control[]{jusinFileTextBox4,jusinFileButton4},
				new Control[]{jusinFileTextBox5,jusinFileButton5},
				new Control[]{sosinFileTextBox1,sosinFileButton1},
				new Control[]{sosinFileTextBox2,sosinFileButton2}};
			kpncodTextBox=new NumericTextBox[]{kpncodTextBox1,kpncodTextBox2,kpncodTextBox3,kpncodTextBox4,kpncodTextBox5,kpncodTextBox6,kpncodTextBox7,kpncodTextBox8};
			kpnnamTextBox=new TextBox[]{kpnnamTextBox1,kpnnamTextBox2,kpnnamTextBox3,kpnnamTextBox4,kpnnamTextBox5,kpnnamTextBox6,kpnnamTextBox7,kpnnamTextBox8};
		}
		#region コントロールイベント
		/// <summary>
		/// Fills the controls for the mode and record the caller set up before showing the dialog.
		/// </summary>
		private void TorisakiDialog_Load(object sender, System.EventArgs e) {
			SetDialogData();
		}
		/// <summary>
		/// Return moves focus as Tab does. It goes backward only when the modifiers are exactly
		/// Shift, so Ctrl+Shift+Return still moves forward. End acts as the picker button while
		/// either classification code box has focus.
		/// </summary>
		private void TorisakiDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode==Keys.Return){
				// 改行を無効にしてTabと同等処理する
				SelectNextControl(ActiveControl,e.Modifiers!=Keys.Shift,true,true,true);
				e.Handled=true;
			}else if(e.KeyCode==Keys.End){
				// 区分の＋ボタンとする
				if(kbncodTextBox1.Focused){
					kubunButton1_Click(this,EventArgs.Empty);
					e.Handled=true;
				}
				if(kbncodTextBox2.Focused){
					kubunButton2_Click(this,EventArgs.Empty);
					e.Handled=true;
				}
			}
		}
		/// <summary>
		/// KeyDown's e.Handled does not stop the KeyPress that follows. Without this handler, the
		/// carriage return character would still reach the focused control after focus has moved.
		/// </summary>
		private void TorisakiDialog_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(e.KeyChar=='\r'){
				// 改行を無効にする
				e.Handled=true;
			}
		}
		/// <summary>
		/// UpdateRecord(true) runs first, and a false result keeps the dialog on the current
		/// record. A false from MoveSelectedRecord, such as no record in that direction, also
		/// leaves the fields untouched. Only when both succeed does the dialog switch to mode 1 and
		/// reload from the owner's new selection. The other three move buttons follow the same
		/// steps.
		/// </summary>
		private void moveFirstButton_Click(object sender, System.EventArgs e) {
			if(UpdateRecord(true)==false) return;
			if(torisakiForm.MoveSelectedRecord(SetViewRecordMode.First)==false) return;
			editMode=1;
			SetDialogData();
		}
		private void movePreviousButton_Click(object sender, System.EventArgs e) {
			if(UpdateRecord(true)==false) return;
			if(torisakiForm.MoveSelectedRecord(SetViewRecordMode.Previous)==false) return;
			editMode=1;
			SetDialogData();
		}
		private void moveNextButton_Click(object sender, System.EventArgs e) {
			if(UpdateRecord(true)==false) return;
			if(torisakiForm.MoveSelectedRecord(SetViewRecordMode.Next)==false) return;
			editMode=1;
			SetDialogData();
		}
		private void moveLastButton_Click(object sender, System.EventArgs e) {
			if(UpdateRecord(true)==false) return;
			if(torisakiForm.MoveSelectedRecord(SetViewRecordMode.Last)==false) return;
			editMode=1;
			SetDialogData();
		}
		/// <summary>
		/// Same UpdateRecord(true) gate as navigation, but it skips the owner and reloads in
		/// new-entry mode.
		/// </summary>
		private void addNewButton_Click(object sender, System.EventArgs e) {
			if(UpdateRecord(true)==false) return;
			editMode=0;
			SetDialogData();
		}
		/// <summary>
		/// Re-reads the record from the database by kind and the code currently in the code box. If
		/// no stored record has that code, the method returns without deleting. After the owner
		/// deletes successfully, the dialog switches to new-entry mode. If the owner reports
		/// failure, the fields stay as they are.
		/// </summary>
		private void deleteButton_Click(object sender, System.EventArgs e) {
			//--- 削除の前に現在のレコードを読み込む
			TORISAKIREC trec=new TORISAKIREC();
			if(torisakiMst.GetRecord(trec,tskkbn,tskcodTextBox.Text)==false) return;
			//--- 読み込んだレコードを削除する
			if(torisakiForm.DeleteRecord(trec)){
				editMode=0;
				SetDialogData();
			}
		}
		/// <summary>
		/// Passes false, unlike the navigation and add paths, which pass true. After a successful
		/// write the dialog goes to new-entry mode rather than staying on the saved record.
		/// </summary>
		private void saveButton_Click(object sender, System.EventArgs e) {
			//--- データベースを書き換え
			if(UpdateRecord(false)==false) return;
			editMode=0;
			SetDialogData();
		}
		/// <summary>
		/// Looks up the two address lines joined together. A result of 0 counts as not found, and
		/// the existing postal code is kept.
		/// </summary>
		private void addressToZipButton_Click(object sender, System.EventArgs e) {
			//--- 住所を郵便番号に変換する
			int zipcod=MyApplication.ZipDic.GetZipCode(adres1TextBox.Text+adres2TextBox.Text);
			if(zipcod==0){
				ApplicationMessage.ShowErrorMessage("この住所から郵便番号が判別できません");
				return;
			}
			zipcodTextBox.Value=zipcod;
		}
		/// <summary>
		/// The current code is cast to int and passed to the picker. On OK only the first address
		/// line is replaced, and the second line is left as typed.
		/// </summary>
		private void zipToAddressButton_Click(object sender, System.EventArgs e) {
			// 郵便番号住所変換ボタン
			ZipToAddressDialog dialog=new ZipToAddressDialog((int)zipcodTextBox.Value);
			if(dialog.ShowDialog()==DialogResult.OK){
				adres1TextBox.Text=dialog.Address;
			}
		}
		/// <summary>
		/// A code of 0 means no classification and clears the name. Any other value is looked up in
		/// category kbnid1; for example, 5 becomes GetRecord(rec, kbnid1, 5). When the code is
		/// found, its name is shown. Otherwise an error appears and focus returns to the box, so
		/// the user cannot leave it with an unknown code.
		/// </summary>
		private void kbncodTextBox1_Leave(object sender, System.EventArgs e) {
			// 区分１コードの検査
			KUBUNREC rec=new KUBUNREC();
			if(kbncodTextBox1.Value!=0){
				if(kubunMst.GetRecord(rec,kbnid1,(short)kbncodTextBox1.Value)){
					kbnnamTextBox1.Text=rec.kbnnam;
				}else{
					ApplicationMessage.ShowErrorMessage("この"+MyApplication.GetKubunIdName(kbnid1)+"コードは登録されていません");
					kbncodTextBox1.Focus();
				}
			}else{
				kbnnamTextBox1.Text="";
			}
		}
		/// <summary>
		/// Opens the category picker for kbnid1. The picked code and name are copied only when the
		/// user confirms with OK, and the value is not re-checked by the Leave handler.
		/// </summary>
		private void kubunButton1_Click(object sender, System.EventArgs e) {
			// 区分１コード名ボタン
			KubunForm form=new KubunForm(kbnid1,true);
			if(form.ShowDialog()==DialogResult.OK){
				kbncodTextBox1.Value=form.SelectedRecord.kbncod;
				kbnnamTextBox1.Text=form.SelectedRecord.kbnnam;
			}
		}
		#endregion
	}
}
