namespace AsyncPrimitives
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    ///     P/Invoke methods for DecoderDLL.dll
    /// </summary>
    internal class DecoderNative
    {
        /// <summary>
        /// The DllImport attributes below repeat this name literally.
        /// </summary>
        private const string DllName = "DecoderDLL.dll";

        /// <summary>
        ///     Decodes a H264 frame.
        /// </summary>
        /// <param name="decoderObject">The decoder object.</param>
        /// <param name="data">The data.</param>
        /// <param name="dataLen">The length of the data.</param>
        /// <param name="decodedDataSize">Size of the decoded data.</param>
        /// <param name="decodedData">The decoded data.</param>
        [DllImport("DecoderDLL.dll", EntryPoint = "decodeFrame", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern void DecodeFrame(IntPtr decoderObject, byte[] data, int dataLen, ref int decodedDataSize, IntPtr decodedData);

        /// <summary>
        ///     Closes the decoder.
        /// </summary>
        /// <param name="decoderObject">The decoder object.</param>
        [DllImport("DecoderDLL.dll", EntryPoint = "closeDecoder", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern void CloseDecoder(IntPtr decoderObject);

        /// <summary>
        ///     Initializes the decoder with size.
        /// </summary>
        /// <param name="decoderObject">The decoder object.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <returns>An integer value.</returns>
        [DllImport("DecoderDLL.dll", EntryPoint = "initDecoderWithSize", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int InitDecoderWithSize(ref IntPtr decoderObject, int width, int height);
    }
}
