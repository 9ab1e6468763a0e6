/*
 * Pairs a display string with any object, so a combo box lists the name while the tag travels with
 * the item.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

namespace FenviVan
{	
	// コンボボックスの要素
	class ComboBoxItem
	{
		public string Name;
		public object Tag;

		// コンストラクタ
		public ComboBoxItem(string name, object tag)
		{
			Name = name;
			Tag  = tag;
		}

		// コンボボックスへの表示は、この文字列になる
		public override string ToString()
		{
			return Name;
		}
	}
}
