/*
 * Holds one multi-dimensional analysis report setting: the item kinds for the page, the three line
 * levels and the columns, the figures to display, and an extra selection string. Save writes the
 * setting as one 多次元分析設定 element with a child element per field. Load takes one child element at a
 * time, assigns the field whose element name matches, and ignores any other name. Booleans are
 * written as True or False, which Boolean.Parse reads back. Neither method writes or reads
 * KikanIndex, ColumnCount or ColumCode.
 */
using System;
using System.Xml;

namespace Fine
{
	/// <summary>
	/// MDASetting の概要の説明です。
	/// </summary>
	public class MDASetting
	{
		/// <summary>
		/// 集計項目の種類(PageItemKind、LineItemKind、ColumnItemKind の値)。MDAItemKind と同じ値です。
		/// </summary>
		public const int ITEM_NONE			= 0;
		/// <summary>
		/// Each alias equals its MDAItemKind code, so a kind stored in PageItemKind, LineItemKind
		/// or ColumnItemKind can be compared with either set of names.
		/// </summary>
		public const int GROUPKIND_GROUP1	= MDAItemKind.TSKKBN0;
		public const int GROUPKIND_GROUP6	= MDAItemKind.DENKBN1;
		public const int GROUPKIND_TORISAKI	= MDAItemKind.TRISAK;
		public const int GROUPKIND_SITEN	= MDAItemKind.SITEN;
		public const int GROUPKIND_SYOHIN	= MDAItemKind.SYOHIN;
		public const int GROUPKIND_CLASS1	= MDAItemKind.SBUMON;
		public const int GROUPKIND_KESSAI	= MDAItemKind.KESKBN;
		public const int GROUPKIND_HIZUKE	= MDAItemKind.HIZUKE;
		public const int GROUPKIND_DATEMONTH	= MDAItemKind.MONTH;
		public const int GROUPKIND_HASSOSAKI	= MDAItemKind.HSOSAK;
		
		public string		ReportName = "";
		public int			PageItemKind;
		/// <summary>
		/// Always three slots: Save writes them comma-separated and Load only accepts exactly three
		/// values, so this length must stay at 3 for both to agree.
		/// </summary>
		public int[]		LineItemKind = new int[3];
		public int			ColumnItemKind;
		public bool			ColumnOthers;

		public string		OptSelect = "";

		public bool			SuryoDisp;
		public bool			ZeinukiDisp;
		public bool			SyohizeDisp;
		public bool			ZeikomiDisp;
		public bool			GenkaDisp;
		public bool			ArariGakuDisp;
		public bool			ArariRituDisp;
		public bool			SumVertical;
		public bool			ZennenDisp;
		public bool			ZougenGakuDisp;
		public bool			ZougenRituDisp;
		public bool			ZenVertical;
		public int			DispOrder;
		public bool			SubTotal;
		public int			KikanIndex;
		public int			ColumnCount;

		public object[] ColumCode = new object[33];

		public override string ToString()
		{
			return this.ReportName;
		}
		/// <summary>
		/// Expects the reader on a child element, and ReadString consumes that element's text.
		/// Malformed numbers or booleans make the parse calls throw FormatException, and the
		/// targeted field keeps its previous value.
		/// </summary>
		public void Load(XmlTextReader xlr)
		{
			switch(xlr.LocalName)
			{
				case "帳票名" :
					this.ReportName = xlr.ReadString();
					break;
				case "頁条件番号" :
					this.PageItemKind = Convert.ToInt32(xlr.ReadString());
					break;
				case "行条件番号" :
					// For the text 7, 9, 0 the split gives three parts, which are trimmed and
					// parsed into 7, 9 and 0; any other number of parts leaves LineItemKind
					// unchanged.
					string[] ItemKinds = xlr.ReadString().Split(',');
					if(ItemKinds.Length == 3)
					{
						for(int i = 0; i < 3; ++ i)
						{
							this.LineItemKind[i] = Convert.ToInt32(ItemKinds[i].Trim());
						}
					}
					break;
				case "欄条件番号" :
					this.ColumnItemKind = Convert.ToInt32(xlr.ReadString());
					break;
				case "その他の欄" :
					this.ColumnOthers = Boolean.Parse(xlr.ReadString());
					break;
				case "数量表示" :
					this.SuryoDisp = Boolean.Parse(xlr.ReadString());
					break;
				case "金額表示" :
					this.ZeinukiDisp = Boolean.Parse(xlr.ReadString());
					break;
				case "消費税表示" :
					this.SyohizeDisp = Boolean.Parse(xlr.ReadString());
					break;
				case "税込金額表示" :
					this.ZeikomiDisp = Boolean.Parse(xlr.ReadString());
					break;
				case "原価表示" :
					this.GenkaDisp = Boolean.Parse(xlr.ReadString());
					break;
				case "粗利額表示" :
					this.ArariGakuDisp = Boolean.Parse(xlr.ReadString());
					break;
				case "粗利率表示" :
					this.ArariRituDisp = Boolean.Parse(xlr.ReadString());
					break;
				case "集計項目縦表示" :
					this.SumVertical = Boolean.Parse(xlr.ReadString());
					break;
				case "前年表示" :
					this.ZennenDisp = Boolean.Parse(xlr.ReadString());
					break;
				case "増減額表示" :
					this.ZougenGakuDisp = Boolean.Parse(xlr.ReadString());
					break;
				case "増減率表示" :
					this.ZougenRituDisp = Boolean.Parse(xlr.ReadString());
					break;
				case "前年対比縦表示" :
					this.ZenVertical = Boolean.Parse(xlr.ReadString());
					break;
				case "表示順" :
					this.DispOrder = Int32.Parse(xlr.ReadString());
					break;
				case "小計の有無" :
					this.SubTotal = Boolean.Parse(xlr.ReadString());
					break;
				case "追加選択条件" :
					this.OptSelect = xlr.ReadString();
					break;
			}
		}
		/// <summary>
		/// Writes only one start and end element pair, so the caller must pass a writer positioned
		/// where a child element is allowed and must finish the document itself.
		/// </summary>
		public void Save(XmlTextWriter tw)
		{
			tw.WriteStartElement("多次元分析設定");
			tw.WriteElementString("帳票名", this.ReportName);
			tw.WriteElementString("頁条件番号", this.PageItemKind.ToString());
			tw.WriteElementString("行条件番号", string.Format("{0},{1},{2}", this.LineItemKind[0], this.LineItemKind[1], this.LineItemKind[2]));
			tw.WriteElementString("欄条件番号", this.ColumnItemKind.ToString());
			tw.WriteElementString("その他の欄", this.ColumnOthers.ToString());
			tw.WriteElementString("数量表示", this.SuryoDisp.ToString());
			tw.WriteElementString("金額表示", this.ZeinukiDisp.ToString());
			tw.WriteElementString("消費税表示", this.SyohizeDisp.ToString());
			tw.WriteElementString("税込金額表示", this.ZeikomiDisp.ToString());
			tw.WriteElementString("原価表示", this.GenkaDisp.ToString());
			tw.WriteElementString("粗利額表示", this.ArariGakuDisp.ToString());
			tw.WriteElementString("粗利率表示", this.ArariRituDisp.ToString());
			tw.WriteElementString("集計項目縦表示", this.SumVertical.ToString());
			tw.WriteElementString("前年表示", this.ZennenDisp.ToString());
			tw.WriteElementString("増減額表示", this.ZougenGakuDisp.ToString());
			tw.WriteElementString("増減率表示", this.ZougenRituDisp.ToString());
			tw.WriteElementString("前年対比縦表示", this.ZenVertical.ToString());
			tw.WriteElementString("表示順", this.DispOrder.ToString());
			tw.WriteElementString("小計の有無", this.SubTotal.ToString());
			tw.WriteElementString("追加選択条件", this.OptSelect.ToString());
			tw.WriteEndElement();
		}
	}
}
