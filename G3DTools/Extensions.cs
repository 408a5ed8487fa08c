/*
 * Turns a VisionStreamData image stream into a frozen WPF BitmapImage by decoding it with
 * System.Drawing and re-encoding it as BMP in memory.
 */
using MessageDefine;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace G3DTools
{
  /// <summary>
  /// 拡張メソッドを集めたクラス。
  /// </summary>
  public static class Extensions
  {
    /// <summary>
    /// VisionStreamData オブジェクトから <see cref="BitmapImage"/> オブジェクトを生成する。
    /// </summary>
    /// <returns>ビットマップ情報を格納した <see cref="BitmapImage"/> オブジェクト</returns>
    public static BitmapImage ToBitmapImage(this VisionStreamData data)
    {
      // A missing stream gives null instead of an image.
      if (data.Stream == null)
      {
        return null;
      }
      using (MemoryStream ms = new MemoryStream())
      {
        using (Bitmap src = new Bitmap(data.Stream))
        {
          src.Save(ms, ImageFormat.Bmp);
          // Rewind so the decoder reads the BMP just written from its start.
          ms.Position = 0;
          BitmapImage bitmap = new BitmapImage();
          bitmap.BeginInit();
          // OnLoad reads every pixel during EndInit, so the bitmap stays usable after the using
          // block disposes the memory stream.
          bitmap.CacheOption = BitmapCacheOption.OnLoad;
          bitmap.CreateOptions = BitmapCreateOptions.None;
          bitmap.StreamSource = ms;
          bitmap.EndInit();
          // Freezing makes the bitmap read-only, so other threads can use it.
          bitmap.Freeze();
          return bitmap;
        }
      }
    }
  }
}
