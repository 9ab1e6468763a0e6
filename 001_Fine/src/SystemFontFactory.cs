using System.Drawing;

namespace Fine
{
	/// <summary>
	/// 印刷用フォントの作成
	/// </summary>
	public static class SystemFontFactory
	{
		/// <summary>
		/// Times New Roman(ポイント指定)を作ります。
		/// </summary>
		/// <param name="size">ポイント数</param>
		/// <param name="bold">太字</param>
		/// <param name="gdiCharSet">GDI 文字セット</param>
		public static Font CreateTimesNewRomanFont(int size, bool bold, int gdiCharSet)
		{
			return new Font("Times New Roman", size, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point, (byte)gdiCharSet);
		}
	}
}
