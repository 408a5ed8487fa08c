namespace Brimeto.Brasatec.DriverCommon.Core.Windows
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using AsyncPrimitives;

    /// <summary>
    ///     Provides functionality to decode H264 video frames.
    /// </summary>
    public class DecoderH264
    {
        /// <summary>
        /// A native buffer receives decoded pixels at 4 bytes per pixel; PushData allocates it for
        /// each new frame size, so it holds a whole frame.
        /// </summary>
        private IntPtr processDecodedPixels;

        /// <summary>
        /// Zero means no native decoder is open; CloseDecoder checks for it before calling native
        /// code.
        /// </summary>
        private IntPtr decoderObject = new IntPtr(0);
        private int decodedPixelSize;
        private int decodedPixelWidth;

        /// <summary>
        ///     Destructor. Uninitializes the decoder, releasing all memory.
        /// </summary>
        ~DecoderH264()
        {
            // The decoder is closed before the buffer is freed.
            this.CloseDecoder();
            Marshal.FreeHGlobal(this.processDecodedPixels);
        }

        /// <summary>
        ///     Frees all resources used by the <see cref="DecoderH264"/>-object.
        /// </summary>
        public void CloseDecoder()
        {
            if (this.decoderObject.ToInt64() != 0)
            {
                DecoderNative.CloseDecoder(this.decoderObject);
                // Resetting to zero makes a second call, including the one from the finalizer, do
                // nothing.
                this.decoderObject = new IntPtr(0);
            }
        }

        /// <summary>
        ///     Pushes H264 encoded video data to the <see cref="DecoderH264"/>-object.
        ///     If this returns a non-null value, the data can be decoded. All data that is to be decoded needs to be processed by this function repeatively until it returns null.
        ///     The native decoder is opened with the frame size before the first frame and again when the size changes.
        /// </summary>
        public Stream PushData(byte[] data, int width, int height)
        {
            if (width != this.decodedPixelWidth || height != this.decodedPixelSize)
            {
                this.CloseDecoder();
                DecoderNative.InitDecoderWithSize(ref this.decoderObject, width, height);
                Marshal.FreeHGlobal(this.processDecodedPixels);
                this.processDecodedPixels = Marshal.AllocHGlobal(width * height * 4);
                this.decodedPixelWidth = width;
                this.decodedPixelSize = height;
            }

            int decodedDataLen = 0;
            // Throws NullReferenceException for null data; native decoding errors are swallowed,
            // leaving the length at zero.
            this.DecodeFrame(data, data.Length, ref decodedDataLen, this.processDecodedPixels);
            
            // A zero length means no frame is ready, so null is returned.
            return decodedDataLen > 0 ? this.GetFrameBitmapStream(this.decodedPixelWidth, this.decodedPixelSize, this.processDecodedPixels) : null;
        }

        private Stream GetFrameBitmapStream(int decodedPixelWidth, int decodedPixelSize, IntPtr inData)
        {
            BitmapFileHeader bmfhHeader;

            bmfhHeader.signature = 0x4D42; // BM
            // Set to the file header size only (14 bytes with Pack = 1), not the total file
            // length.
            bmfhHeader.fileSize = Marshal.SizeOf(typeof(BitmapFileHeader));
            bmfhHeader.reserved1 = 0;
            bmfhHeader.reserved2 = 0;
            // 14 + 40 = 54 bytes, where the pixel data starts.
            bmfhHeader.dataOffset = Marshal.SizeOf(typeof(BitmapFileHeader)) + Marshal.SizeOf(typeof(BitmapInfoHeader));

            BitmapInfoHeader bmiHeader;
            bmiHeader.headerSize = Marshal.SizeOf(typeof(BitmapInfoHeader));
            bmiHeader.width = decodedPixelWidth;
            // A negative height marks a top-down bitmap, so the first row in the buffer is drawn
            // at the top.
            bmiHeader.height = -decodedPixelSize;
            bmiHeader.planes = 1;
            bmiHeader.bitCount = 32;
            bmiHeader.compression = 0;
            // 32 bits per pixel gives 4 bytes each; a 640 by 480 frame needs 1,228,800 bytes.
            bmiHeader.imageSize = decodedPixelWidth * decodedPixelSize * 4;
            bmiHeader.xPixelsPerMeter = 0;
            bmiHeader.yPixelsPerMeter = 0;
            bmiHeader.colorsUsed = 0;
            bmiHeader.importantColors = 0;

            var bmfhBytes = new byte[Marshal.SizeOf(typeof(BitmapFileHeader))];

            // The array is pinned so the structure can be written straight into its bytes.
            GCHandle handle = GCHandle.Alloc(bmfhBytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(bmfhHeader, handle.AddrOfPinnedObject(), true);
            handle.Free();

            var bmiHeaderBytes = new byte[Marshal.SizeOf(typeof(BitmapInfoHeader))];

            handle = GCHandle.Alloc(bmiHeaderBytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(bmiHeader, handle.AddrOfPinnedObject(), true);
            handle.Free();

            var data = new byte[bmfhBytes.Length + bmiHeaderBytes.Length + bmiHeader.imageSize];
            Array.Copy(bmfhBytes, 0, data, 0, bmfhBytes.Length);
            Array.Copy(bmiHeaderBytes, 0, data, bmfhBytes.Length, bmiHeaderBytes.Length);
            // Copies imageSize bytes from the native buffer, which PushData sized to this frame.
            Marshal.Copy(inData, data, bmfhBytes.Length + bmiHeaderBytes.Length, bmiHeader.imageSize);

            // The stream is read-only, and publiclyVisible true lets callers obtain the backing
            // array through GetBuffer.
            return new MemoryStream(data, 0, data.Length, false, true);
        }

        private void DecodeFrame(byte[] data, int dataLen, ref int decodedDataLen, IntPtr processDecodedPixels)
        {
            try
            {
                DecoderNative.DecodeFrame(this.decoderObject, data, dataLen, ref decodedDataLen, processDecodedPixels);
            }
            catch  // NOSONAR - We explicitly wish to ignore the error
            {
            }
        }

        /// <summary>
        ///     Struct definition of the BMP file header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BitmapFileHeader
        {
            public short signature;
            public int fileSize;
            public short reserved1;
            public short reserved2;
            public int dataOffset;
        }

        /// <summary>
        ///     Struct definition of the BMP info header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BitmapInfoHeader
        {
            public int headerSize;
            public int width;
            public int height;
            public short planes;
            public short bitCount;
            public int compression;
            public int imageSize;
            public int xPixelsPerMeter;
            public int yPixelsPerMeter;
            public int colorsUsed;
            public int importantColors;
        }
    }
}
