/*
 * Holds the state of a slip dialog form. This includes its edit mode, category bytes, drawing font
 * and detail-modified flag, and a field for each control it lays out: a navigation toolbar, header
 * code and name boxes, date pickers, a detail grid with a context menu, and note boxes. The
 * EditMode and Prg001Form properties have setters only, so callers can pass values in but can read
 * nothing back. The stored values are then read only through the private fields.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;

using MapleReport;
using FenviVan;

namespace Fine
{
	/// <summary>
	/// 伝票ダイアログ
	/// </summary>
	public partial class HasseiDialog2 : System.Windows.Forms.Form
	{
		//編集モード
		private int editMode;
		
		//入力路線種別
		private byte trdtyp;
		
		//発注科目
		private int hdenKind;

		//Prg001Form
		private Prg001Form prg001Form;
		
		//区分データ
		private byte kubunId1;
		/// <summary>
		/// Stored as a byte like kubunId1, so each category value is limited to 0–255.
		/// </summary>
		private byte kubunId2;
		
		//描画Font
		private Font drawFont;
		
		//明細更新フラグ
		private bool meisaiModified;

		/// <summary>
		/// A System.ComponentModel container, the usual WinForms holder for non-visual components
		/// such as the ContextMenuStrip declared further down.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The toolbar groups first/previous and next/last navigation around a separator, with a
		/// second separator before the add and delete buttons.
		/// </summary>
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
		/// <summary>
		/// Header entries come in code/name pairs, such as tskcod/tsknam, stncod/stnnam and
		/// kbncod/kbnnam, each with a ThreeDLabel caption.
		/// </summary>
		private FenviVan.MultiByteTextBox tskcodTextBox;
		private FenviVan.MultiByteTextBox tsknamTextBox;
		private ThreeDLabel torisakiLabel;
		private ThreeDLabel inphzkLabel;
		private FenviVan.MultiByteTextBox inphzkTextBox;
		private ThreeDLabel inpnumLabel;
		private ThreeDLabel sitenLabel;
		private FenviVan.MultiByteTextBox stnnamTextBox;
		private FenviVan.NumericTextBox stncodTextBox;
		private ThreeDLabel hizukeLabel;
		private ThreeDLabel denpnoLabel;
		private FenviVan.NumericTextBox denpnoTextBox;
		private ThreeDLabel keskbnLabel;
		private FenviVan.NumericTextBox keskbnTextBox;
		private FenviVan.MultiByteTextBox kesnamTextBox;
		/// <summary>
		/// The slip date uses a plain DateTimePicker, while the order, delivery and snohzk dates
		/// use the FenviVan NullableDateTimePicker type.
		/// </summary>
		private System.Windows.Forms.DateTimePicker hizukeDateTimePicker;
		private ThreeDLabel denkbnLabel1;
		private FenviVan.MultiByteTextBox kbnnamTextBox1;
		private FenviVan.NumericTextBox kbncodTextBox1;
		private FenviVan.NumericTextBox kbncodTextBox2;
		private ThreeDLabel denkbnLabel2;
		private FenviVan.MultiByteTextBox kbnnamTextBox2;
		private ThreeDLabel jchhzkLabel;
		private FenviVan.MultiByteTextBox hatnamTextBox;
		private FenviVan.NumericTextBox hatkbnTextBox;
		private ThreeDLabel hatkbnLabel;
		private FenviVan.NumericTextBox datkbnTextBox;
		private ThreeDLabel datkbnLabel;
		private FenviVan.NumericTextBox buncodTextBox;
		private ThreeDLabel buncodLabel;
		private FenviVan.NumericTextBox dnpkbnTextBox;
		private ThreeDLabel dnpkbnLabel;
		private System.Windows.Forms.ComboBox formComboBox;
		private System.Windows.Forms.CheckBox settingCheckBox;
		private ThreeDLabel nouhzkLabel;
		private FenviVan.NullableDateTimePicker nouhzkDateTimePicker;
		private FenviVan.NullableDateTimePicker jchhzkDateTimePicker;
		private ThreeDLabel hasosakiLabel;
		private FenviVan.MultiByteTextBox hsknamTextBox;
		private FenviVan.MultiByteTextBox kijiTextBox;
		/// <summary>
		/// The detail lines grid, whose right-click items are declared in the following group.
		/// </summary>
		private FenviVan.HyperGrid meisaiGrid;
		private EnumSelectBox enumSelectBox;
		/// <summary>
		/// Holds insert, delete and copy line items, a separator, and then tanka-related items.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip meisaiContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem insertLineMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteLineMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyLineMenuItem;
		private System.Windows.Forms.ToolStripSeparator meisaiContextMenuSeparator;
		private System.Windows.Forms.ToolStripMenuItem tankaInfoMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tokusyoTankaRegMenuItem;
		private FenviVan.MultiByteTextBox nounamTextBox;
		private FenviVan.NumericTextBox noukbnTextBox;
		private ThreeDLabel noukbnLabel;
		/// <summary>
		/// Four tokki text boxes, each paired with its own tokmds label numbered 1 to 4.
		/// </summary>
		private FenviVan.MultiByteTextBox tokkiTextBox1;
		private ThreeDLabel tokmdsLabel1;
		private ThreeDLabel kijiLabel;
		private ThreeDLabel tokmdsLabel2;
		private FenviVan.MultiByteTextBox tokkiTextBox2;
		private ThreeDLabel tokmdsLabel4;
		private FenviVan.MultiByteTextBox tokkiTextBox4;
		private ThreeDLabel tokmdsLabel3;
		private FenviVan.MultiByteTextBox tokkiTextBox3;
		private FenviVan.NumericTextBox binnumTextBox;
		private ThreeDLabel binnumLabel;
		private FenviVan.NullableDateTimePicker snohzkDateTimePicker;
		private ThreeDLabel snohzkLabel;
		private FenviVan.NumericTextBox hskcodTextBox;
		/// <summary>
		/// Unlike the other entry fields, the input number is a standard WinForms TextBox.
		/// </summary>
		private System.Windows.Forms.TextBox inpnumTextBox;
		/// <summary>
		/// A second form-selection combo with its own label, alongside formComboBox and formLabel.
		/// </summary>
		private System.Windows.Forms.ComboBox formComboBox2;
		private System.Windows.Forms.Label formLabel;
		private System.Windows.Forms.Label formLabel2;
		private System.Windows.Forms.ToolStripMenuItem tankaModeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem denpyoListMenuItem;
		private System.Windows.Forms.ToolStripSeparator combineStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem combineMenuItem;
		private ThreeDLabel kenmeiLabel;
		private FenviVan.MultiByteTextBox kenmeiTextBox;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripMenuItem denpyoListMenuItem2;

		/// <summary>
		/// 編集モード
		/// </summary>
		public int EditMode
			{
			// There is no getter, so the mode can be assigned from outside but not queried.
			set
				{
				// Any int is accepted as is, because the setter does no range check.
				editMode = value;
				}
			}

		/// <summary>
		/// Prg001Form
		/// </summary>
		public Prg001Form Prg001Form
			{
			// Also write-only, so outside code can supply the owning Prg001Form but cannot read it
			// back.
			set
				{
				// The reference is stored without a null check, so null is accepted and kept in
				// prg001Form.
				prg001Form = value;
				}
			}
		}
}
