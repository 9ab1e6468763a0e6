/*
 * Declares the state and control fields of a Windows Forms dialog class, which is split across
 * partial declarations. Plain fields hold the edit mode, trade and slip type codes, two
 * price-category IDs, a Prg001Form reference, a print font and a detail-modified flag, each with a
 * starting value. Two write-only properties let a caller hand in the Prg001Form and the edit mode.
 * The remaining fields are the toolbar, buttons, labeled text boxes, date pickers, grid and
 * context menu items that the form's other code works with.
 */
using FenviVan;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Fine
{
	// 伝票登録
	public partial class HasseiDialog : System.Windows.Forms.Form
	{
		#region デザイナで追加したコード

		/// <summary>
		/// This is stored as a plain int (an EDITMODE value). The EditMode setter therefore accepts
		/// any int. It starts as NEW until a caller assigns a mode.
		/// </summary>
		private int editMode = EDITMODE.NEW;
		/// <summary>
		/// trdtyp is a byte, yet it is initialized from an int-cast enum value. C# allows this
		/// implicit narrowing only because the value is a constant between 0 and 255, so an enum
		/// member above 255 would stop the build. hdenKind, on the next line, stays an int and has
		/// no such limit.
		/// </summary>
		private byte trdtyp = (int)TradeTypeValue.Uriage;   // 取引区分
		private int hdenKind = (int)HdenKindValue.Uriage;  // 伝票区分
		/// <summary>
		/// This stays null until a caller sets the Prg001Form property. The property has no getter,
		/// so only this class can read the reference, and any use before assignment would throw a
		/// null reference exception.
		/// </summary>
		private Prg001Form prg001Form;
		/// <summary>
		/// The same constant narrowing to byte that applies to trdtyp applies to both
		/// price-category IDs. They start as Tanka1 and ShineTanka1 until other code assigns new
		/// values.
		/// </summary>
		private byte kubunId1 = (int)TankaKubunValue.Tanka1;            // 単価区分１ ID
		private byte kubunId2 = (int)TankaKubunValue.ShineTanka1;       // 単価区分２ ID
		/// <summary>
		/// The font is built once, when the form instance is constructed, with size 11, the flag
		/// set to true and 0 as the third argument.
		/// </summary>
		private Font drawFont = SystemFontFactory.CreateTimesNewRomanFont(11, true, 0);		// 印刷用フォント
		/// <summary>
		/// This starts as false, the default for a bool field.
		/// </summary>
		private bool meisaiModified;

		/// <summary>
		/// Prg001Formを受け取ります。
		/// </summary>
		/// <value>Prg001Formのインスタンス</value>
		public Prg001Form Prg001Form { set { prg001Form = value; } }

		/// <summary>
		/// Like Prg001Form, this property is write-only. Outside code can set the mode but never
		/// read it back, and the stored int is whatever value was passed.
		/// </summary>
		public int EditMode { set { editMode = value; } }

		#endregion // デザイナで追加したコード

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Each control field from here on is null until it is assigned, which is the C# default
		/// for reference-type fields.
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
		/// The hizuke picker is a standard DateTimePicker. The jchhzk, nouhzk and snohzk pickers
		/// use FenviVan.NullableDateTimePicker instead.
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
		private FenviVan.HyperGrid meisaiGrid;
		private EnumSelectBox enumSelectBox;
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
		/// inpnumTextBox is a plain TextBox, unlike the FenviVan text box types used for the
		/// neighbouring input fields.
		/// </summary>
		private System.Windows.Forms.TextBox inpnumTextBox;
		private System.Windows.Forms.ComboBox formComboBox2;
		private System.Windows.Forms.Label formLabel;
		private System.Windows.Forms.Label formLabel2;
		private System.Windows.Forms.ToolStripMenuItem tankaModeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem denpyoListMenuItem;
		private System.Windows.Forms.ToolStripSeparator combineStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem combineMenuItem;
		private ThreeDLabel kenmeiLabel;
		private FenviVan.MultiByteTextBox kenmeiTextBox;
		private System.Windows.Forms.ToolStripMenuItem denpyoListMenuItem2;
		private System.Windows.Forms.ToolStripButton motchoButton;
		private System.Windows.Forms.ToolStripMenuItem syohizeKubunMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hikazeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsujyokazeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem keigenkazeMenuItem;
		private System.Windows.Forms.Label torisakiInfoLabel;

		#endregion // Windows フォーム デザイナで生成されたコード
	}
}
