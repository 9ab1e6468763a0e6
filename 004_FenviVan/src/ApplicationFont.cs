using System;
using System.Drawing;

namespace FenviVan
{
	/// <summary>
	/// 一覧の桁揃えに使う固定幅フォントを作ります。
	/// </summary>
	public static class ApplicationFont
	{
		/// <summary>
		/// font が固定幅ならそのまま返し、ない書体の代わりに可変幅の書体になった時は同じ大きさの固定幅書体を返します。
		/// </summary>
		public static Font CreateFixedPitchFont(Font font)
		{
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// 固定幅なら "i" と "W" を 10 文字ずつ並べた幅が等しい
				if (Math.Abs(g.MeasureString("iiiiiiiiii", font).Width - g.MeasureString("WWWWWWWWWW", font).Width) < 1f)
				{
					return font;
				}
			}
			return new Font(FontFamily.GenericMonospace, font.Size, font.Style, font.Unit);
		}
	}
}
