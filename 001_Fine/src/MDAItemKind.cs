/*
 * Defines integer codes 1 to 14 for the item kinds a report can be grouped by; MDASetting aliases
 * them and keeps 0 as ITEM_NONE.
 */
namespace Fine
{
	/// <summary>
	/// MDAItemKind の概要の説明です。
	/// </summary>
	public class MDAItemKind
	{
		public const int TSKKBN0		= 1;
		public const int TSKKBN1		= 2;
		public const int SHNKBN0		= 3;
		public const int SHNKBN1		= 4;
		public const int DENKBN0		= 5;
		public const int DENKBN1		= 6;
		public const int TRISAK			= 7;
		public const int SITEN			= 8;
		public const int SYOHIN			= 9;
		public const int SBUMON			= 10;
		public const int KESKBN			= 11;
		public const int HIZUKE			= 12;
		public const int MONTH			= 13;
		public const int HSOSAK			= 14;

		/// <summary>
		/// Holds only constants; instances carry no state.
		/// </summary>
		public MDAItemKind()
		{
		}
	}
}
