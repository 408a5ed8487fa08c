/*
 * Wraps a device bitmap display element so that a caller can assign a Windows BMP stream. Setting
 * Bitmap parses the stream header, reads the pixels as top-down rows, and turns each pixel into
 * one bit by a luminance threshold. It then sends the packed bytes to the proxy. Start and the
 * size limits are read from the proxy on each access rather than cached.
 */
using System;
using System.IO;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Display;

namespace AutolockCalibrationBridge
{
  internal class BitmapDisplayElement : DisplayElement, IDisplayElementBitmap, IDisplayElement
  {
    /// <summary>
    /// Holds the last stream that was accepted. It is only updated after the conversion and the
    /// proxy call succeed, so a rejected bitmap leaves the previous value in place.
    /// </summary>
    private Stream bitmap;

    public BitmapDisplayElement(IDisplayElementProxy objectProxy)
      : base(objectProxy, DisplayElementType.Bitmap)
    {
    }

    public Point Start
    {
      get
      {
        PointProxy startPoint = IDisplayElementProxy.getDisplayElementBitmap(ProxyObject).getStartPoint();
        return new Point(startPoint.X, startPoint.Y);
      }
      set
      {
        // The current point is fetched, changed and written back, because the proxy only takes a
        // whole PointProxy.
        PointProxy startPoint = IDisplayElementProxy.getDisplayElementBitmap(ProxyObject).getStartPoint();
        startPoint.X = value.X;
        startPoint.Y = value.Y;
        IDisplayElementProxy.getDisplayElementBitmap(ProxyObject).setStartPoint(startPoint);
      }
    }

    public int MaxBitmapWidth
    {
      get
      {
        return IDisplayElementProxy.getDisplayElementBitmap(ProxyObject).getMaxBitmapWidth();
      }
    }

    public int MaxBitmapHeight
    {
      get
      {
        return IDisplayElementProxy.getDisplayElementBitmap(ProxyObject).getMaxBitmapHeight();
      }
    }

    public Stream Bitmap
    {
      get
      {
        return this.bitmap;
      }
      set
      {
        // 127 is the luminance threshold: pixels darker than it become set bits. A null stream
        // skips conversion and passes null on to the proxy.
        byte[] bytes = BitmapDisplayElement.loadStream(value, 127, this.MaxBitmapWidth, this.MaxBitmapHeight);
        IDisplayElementProxy.getDisplayElementBitmap(ProxyObject).setStream(bytes);
        this.bitmap = value;
      }
    }

    private static byte[] loadStream(Stream value, int colorDepth, int maxWidth, int maxHeight)
    {
      if (value == null)
        return null;
      int width;
      int height;
      int count;
      int bitCount;
      try
      {
        return BitmapDisplayElement.convertToMonochrome(BitmapDisplayElement.loadStreamInternal(value, maxHeight, maxWidth, out width, out height, out count, out bitCount), width, height, count, bitCount, colorDepth);
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// Accepts only a 54-byte header with the pixels straight after it, 24 or 32 bits per pixel and
    /// no compression. Any failure zeroes the out values before rethrowing.
    /// </summary>
    private static byte[] loadStreamInternal(Stream bitmapStream, int maxHeight, int maxWidth, out int width, out int height, out int bmpChunk, out int bitCount)
    {
      try
      {
        if (bitmapStream == null)
          throw new ArgumentException("Bitmap is null", "Bitmap");
        byte[] header = new byte[54];
        bitmapStream.Position = 0L;
        if (bitmapStream.Read(header, 0, header.Length) != header.Length)
          throw new ArgumentException("Bitmap format is not supported", "Bitmap");
        int dataOffset = BitConverter.ToInt32(header, 10);
        if (dataOffset != header.Length)
          throw new ArgumentException("Bitmap format is not supported", "Bitmap");
        width = BitConverter.ToInt32(header, 18);
        int size = BitConverter.ToInt32(header, 22);
        height = Math.Abs(size);
        bitCount = BitConverter.ToInt16(header, 28);
        int compression = BitConverter.ToInt32(header, 30);
        // Each row is padded to a multiple of 4 bytes. For example, a width of 10 at 24 bits gives
        // (240 + 31) & -32 = 256 bits, which is 32 bytes.
        bmpChunk = (width * bitCount + 31 & -32) >> 3;
        if (bitCount != 24 && bitCount != 32)
          throw new ArgumentException("Bitmap format is not supported", "Bitmap");
        if (compression != 0)
          throw new ArgumentException("Bitmap format is not supported", "Bitmap");
        if (height > maxHeight)
          throw new ArgumentOutOfRangeException("Bitmap", string.Format("Height value must not be greater than {0}.", maxHeight));
        if (width > maxWidth)
          throw new ArgumentOutOfRangeException("Bitmap", string.Format("Width value must not be greater than {0}.", maxWidth));
        bitmapStream.Position = 0L;
        int length = (int) bitmapStream.Length - dataOffset;
        SubStream pixelStream = new SubStream(bitmapStream, dataOffset, length);
        byte[] pixels = new byte[length];
        // A negative height marks top-down rows, which are copied as they are. Bottom-up rows are
        // placed from the last row slot backwards, so the array always starts with the top row.
        if (size < 0)
        {
          pixelStream.Read(pixels, 0, length);
        }
        else
        {
          for (int position = (height - 1) * bmpChunk; position >= 0; position -= bmpChunk)
            pixelStream.Read(pixels, position, bmpChunk);
        }
        return pixels;
      }
      catch
      {
        width = 0;
        height = 0;
        bmpChunk = 0;
        bitCount = 0;
        throw;
      }
    }

    /// <summary>
    /// Packs rows into bands of 8. Each band takes width bytes, one per column, and bit (row mod 8)
    /// holds that row. For example, height 20 gives 3 bytes per column, and row 9 lands in band 1
    /// with mask 2.
    /// </summary>
    private static byte[] convertToMonochrome(byte[] pixels, int width, int height, int stride, int bitCount, int threshold)
    {
      int bytesPerColumn = height + 7 >> 3;
      byte[] result = new byte[width * bytesPerColumn];
      // A negative stride starts at the last row and walks upward.
      int rowStart = stride < 0 ? -stride * (height - 1) : 0;
      int bandStart = 0;
      byte mask = 1;
      for (int row = 0; row < height; ++row)
      {
        int index = rowStart;
        for (int column = 0; column < width; ++column)
        {
          // Bytes are in blue, green, red order. The weights 117, 601 and 306 add up to 1024, so
          // shifting by 10 gives a 0–255 luminance. White (255) stays clear, while black sets the
          // bit.
          if ((pixels[index] * 117 + pixels[index + 1] * 601 + pixels[index + 2] * 306 >> 10) < threshold)
            result[bandStart + column] |= mask;
          // Steps 3 bytes at 24 bits or 4 at 32, which skips the alpha byte.
          index += bitCount / 8;
        }
        rowStart += stride;
        // After the eighth row of a band, output moves to the next width-sized block and starts
        // again at bit 0.
        if (mask == 128)
        {
          bandStart += width;
          mask = 1;
        }
        else
          mask <<= 1;
      }
      return result;
    }
  }
}
