using System;

namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// Event data of a change of the <see cref="Interfaces.StreamingState"/>.
    /// </summary>
    public class StreamingStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StreamingStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="streamingState">The new streaming state.</param>
        public StreamingStateChangedEventArgs(StreamingState streamingState)
        {
            StreamingState = streamingState;
        }

        /// <summary>
        /// Gets the new streaming state.
        /// </summary>
        public StreamingState StreamingState { get; private set; }
    }
}
