using System;

namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// A message an <see cref="ICommunicator"/> received from the instrument.
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MessageReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="bytes">The buffer holding the message.</param>
        /// <param name="length">The number of bytes of the message in the buffer.</param>
        public MessageReceivedEventArgs(byte[] bytes, int length)
        {
            this.Bytes = bytes;
            this.Length = length;
        }

        /// <summary>
        /// Gets the buffer holding the message.
        /// </summary>
        public byte[] Bytes { get; private set; }

        /// <summary>
        /// Gets the number of bytes of the message in the buffer.
        /// </summary>
        public int Length { get; private set; }
    }
}
