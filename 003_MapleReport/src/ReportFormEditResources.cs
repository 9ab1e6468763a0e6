using System.Drawing;

namespace MapleReport
{
  // ReportFormEdit の画像リソース。元の絵が無いので、ツールのチェックボックスはここで描き、
  // ツールバーとメニューの絵は空白の 16x16 で代える。
  internal class ReportFormEditResources
  {
    // 名前に対応する画像を返す ("imageList.ImageStream" は未選択・選択のチェックボックス 2 枚)
    public object GetObject(string name)
    {
      if (name == "imageList.ImageStream")
      {
        return new Image[] { CheckBox(false), CheckBox(true) };
      }
      return new Bitmap(16, 16);
    }

    // チェックボックスの絵 (背景は ImageList.TransparentColor の Fuchsia)
    private static Image CheckBox(bool check)
    {
      Bitmap bitmap = new Bitmap(16, 16);
      using (Graphics g = Graphics.FromImage(bitmap))
      {
        g.Clear(Color.Fuchsia);
        g.FillRectangle(Brushes.White, 2, 2, 12, 12);
        g.DrawRectangle(Pens.Black, 2, 2, 11, 11);
        if (check)
        {
          using (Pen pen = new Pen(Color.Black, 2))
          {
            g.DrawLines(pen, new Point[] { new Point(4, 8), new Point(7, 11), new Point(12, 4) });
          }
        }
      }
      return bitmap;
    }
  }
}
