using System.Text;

namespace MessageDefine
{
    /// <summary>
    /// Fixed-width helpers for the message texts, counting widths in bytes rather than characters.
    /// </summary>
    public static class MessageDispatcher
    {
        private static readonly Encoding MessageEncoding = Encoding.UTF8;

        /// <summary>
        /// Pads on the left to <paramref name="totalBytes"/> bytes; a longer text is returned as it is.
        /// </summary>
        public static string PadLeftByte(string text, int totalBytes, char paddingChar)
        {
            var pad = totalBytes - MessageEncoding.GetByteCount(text);
            return pad > 0 ? new string(paddingChar, pad) + text : text;
        }

        /// <summary>
        /// Pads on the right to <paramref name="totalBytes"/> bytes; a longer text is returned as it is.
        /// </summary>
        public static string PadRightByte(string text, int totalBytes, char paddingChar)
        {
            var pad = totalBytes - MessageEncoding.GetByteCount(text);
            return pad > 0 ? text + new string(paddingChar, pad) : text;
        }

        /// <summary>
        /// The bytes from <paramref name="startByte"/> to the end.
        /// </summary>
        public static string SubstringByte(string text, int startByte)
        {
            var bytes = MessageEncoding.GetBytes(text);
            return MessageEncoding.GetString(bytes, startByte, bytes.Length - startByte);
        }

        /// <summary>
        /// <paramref name="lengthBytes"/> bytes from <paramref name="startByte"/>.
        /// </summary>
        public static string SubstringByte(string text, int startByte, int lengthBytes)
        {
            return MessageEncoding.GetString(MessageEncoding.GetBytes(text), startByte, lengthBytes);
        }
    }
}
