namespace Brimeto.Brasatec.DriverCommon.Interfaces.Display
{
	using System;
	using System.IO;

	using Brimeto.Brasatec.Interfaces.Display;

	/// <summary>
	/// Represents a stream element containing a bitmap.
	/// </summary>
	public class DisplayElementBitmap : IDisplayElementBitmap
	{
		private Point fStart;
		private Stream fBitmap;
		private Rectangle fBounds;
		private int fMaxBitmapWidth;
		private int fMaxBitmapHeight;

		/// <summary>
		/// Initializes a new instance of the <see cref="DisplayElementBitmap"/> class.
		/// </summary>
		/// <param name="bounds">The rectangle which defines the bounds of the map element.</param>
		public DisplayElementBitmap(Rectangle bounds)
		{
			// The maximum bitmap size is taken from the bounds once and never changes afterwards.
			this.MaxBitmapWidth = bounds.Width;
			this.MaxBitmapHeight = bounds.Height;
			this.Bounds = bounds;
			// The default start is the origin of the bounds and is stored without the Start
			// setter's validation.
			this.fStart = new Point(bounds.X, bounds.Y);
		}

		#region IDisplayElement Members

		/// <summary>
		/// Gets the bounds of the element, normally defined by the parent object which created the element.
		/// </summary>
		/// <value>
		/// The bounds.
		/// </value>
		public Rectangle Bounds
		{
			get
			{
				return this.fBounds;
			}
			private set
			{
				this.fBounds = value;
			}
		}

		/// <summary>
		/// Gets the type of the display element.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public DisplayElementType Type
		{
			get
			{
				return DisplayElementType.Bitmap;
			}
		}

		#endregion

		#region IDisplayElementBitmap Members

		/// <summary>
		/// Gets the maximum width of the bitmap.
		/// </summary>
		/// <value>
		/// The maximum width of the bitmap.
		/// </value>
		public int MaxBitmapWidth
		{
			get
			{
				return this.fMaxBitmapWidth;
			}
			private set
			{
				this.fMaxBitmapWidth = value;
			}
		}

		/// <summary>
		/// Gets the maximum height of the bitmap.
		/// </summary>
		/// <value>
		/// The maximum height of the bitmap.
		/// </value>
		public int MaxBitmapHeight
		{
			get
			{
				return this.fMaxBitmapHeight;
			}
			private set
			{
				this.fMaxBitmapHeight = value;
			}
		}

		/// <summary>
		/// Verifies that the bitmap has a supported format.
		/// </summary>
		/// <param name="stream">The stream containing the bitmap.</param>
		private void VerifyBitmap(Stream stream)
		{
			if (stream == null)
				throw new ArgumentException("Bitmap is null", "Bitmap");

			// The header read covers exactly 54 bytes, and the pixel-data offset at byte 10 must
			// equal 54, so bitmaps with a palette or a larger info header are rejected.
			byte[] bmp = new byte[54]; // fixed length BITMAPINFO V3 format

			// at first position, verify the file type sign.
			stream.Position = 0;
			// A stream shorter than the header, or one that returns fewer bytes from a single
			// Read, is rejected.
			if (stream.Read(bmp, 0, bmp.Length) != bmp.Length)
				throw new ArgumentException("Bitmap format is not supported", "Bitmap");

			// check for 'BM' ID of bitmaps
			if (bmp[0] != 'B') throw new ArgumentException("Bitmap format is not supported", "Bitmap");
			if (bmp[1] != 'M') throw new ArgumentException("Bitmap format is not supported", "Bitmap");

			// check size of header
			if (BitConverter.ToInt32(bmp, 10) != bmp.Length) throw new ArgumentException("Bitmap format is not supported", "Bitmap");

			// read width, height and verify size.
			int width = BitConverter.ToInt32(bmp, 18);
			// A negative height marks a top-down bitmap, so only its magnitude is compared; the
			// width is compared as signed.
			int height = BitConverter.ToInt32(bmp, 22);

			// Byte 28 holds the bit depth and byte 30 the compression, 0 meaning uncompressed.
			short depth = BitConverter.ToInt16(bmp, 28);
			int comp = BitConverter.ToInt32(bmp, 30);

			// only uncompressed RGBA bitmaps are supported.
			switch (depth)
			{
				case 24:
				case 32:
					if (comp != 0) throw new ArgumentException("Bitmap format is not supported", "Bitmap");
					if (Math.Abs(height) > this.MaxBitmapHeight)
						throw new ArgumentOutOfRangeException("Bitmap", string.Format("Height value must not be greater than {0}.", this.MaxBitmapHeight));
					if (width > this.MaxBitmapWidth)
						throw new ArgumentOutOfRangeException("Bitmap", string.Format("Width value must not be greater than {0}.", this.MaxBitmapWidth));
					break;

				default:
					throw new ArgumentException("Bitmap format is not supported", "Bitmap");
			}
			// Rewinds so the consumer reads the stream from the start; on any exception above, the
			// position is left after the header.
			stream.Position = 0;
		}

		/// <summary>
		/// Gets or sets the source stream that contains the bitmap to be shown.
		/// </summary>
		/// <value>The stream of 24bit or 32bit RGBA bitmaps.</value>
		public Stream Bitmap
		{
			get
			{
				return this.fBitmap;
			}
			set
			{
				// Validation runs before storing, so a rejected stream leaves the previous bitmap
				// in place.
				this.VerifyBitmap(value);
				this.fBitmap = value;
			}
		}

		/// <summary>
		/// Gets or sets the start point of the bitmap.
		/// </summary>
		/// <value>
		/// The start.
		/// </value>
		public Point Start
		{
			get
			{
				return this.fStart;
			}
			set
			{
				// X must lie between Bounds.X and Bounds.Width - 1; the upper limit ignores the
				// origin, so for bounds at X 10 and width 100 the range is 10 to 99.
				if (value.X < this.Bounds.X)
					throw new ArgumentOutOfRangeException("Start", string.Format("X value must be greater than {0}.", this.Bounds.X));
				if (value.X > this.Bounds.Width - 1)
					throw new ArgumentOutOfRangeException("Start", string.Format("X value must not be greater than {0}.", this.Bounds.Width));
				if (value.Y < this.Bounds.Y)
					throw new ArgumentOutOfRangeException("Start", string.Format("Y value must be greater than {0}.", this.Bounds.Y));
				// Y follows the same rule, from Bounds.Y to Bounds.Height - 1.
				if (value.Y > this.Bounds.Height - 1)
					throw new ArgumentOutOfRangeException("Start", string.Format("Y value must not be greater than {0}.", this.Bounds.Height));
				
				this.fStart = value;
			}
		}

		#endregion
	}
}
