/*
 * Numbers the special editions, with None (zero) for the standard edition.
 */
namespace Fine
{
	/// <summary>
	/// 特別版の種類(MyApplication.SpecialEdition)
	/// </summary>
	public enum SpecialEdition
	{
		/// <summary>標準版</summary>
		None = 0,
		QUAVEFEN,
		DORNEVIA,
		BELTERIA,
		GALDEVIK,
		NORDENO,
		BRINELIX,
		GARRIZO,
	}
}
