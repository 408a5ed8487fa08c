using System;

namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// An application-side byte transport that a driver connects over instead of its own link.
    /// </summary>
    public interface ICommunicator
    {
        /// <summary>
        /// Occurs when the state of the transport has changed.
        /// </summary>
        event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        /// <summary>
        /// Gets or sets the one handler that receives the messages coming from the instrument.
        /// </summary>
        EventHandler<MessageReceivedEventArgs> MessageReceived { get; set; }

        /// <summary>
        /// Opens the transport. Returns whether it succeeded.
        /// </summary>
        bool Connect();

        /// <summary>
        /// Cancels opening the transport. Returns whether it succeeded.
        /// </summary>
        bool CancelConnect();

        /// <summary>
        /// Closes the transport. Returns whether it succeeded.
        /// </summary>
        bool Disconnect();

        /// <summary>
        /// Sends a message to the instrument.
        /// </summary>
        void PushMessage(byte[] message);
    }
}
