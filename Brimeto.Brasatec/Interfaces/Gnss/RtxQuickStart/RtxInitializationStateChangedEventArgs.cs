using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.RtxQuickStart
{
    /// <summary>
    /// The event data of a change of the RTX initialization state.
    /// </summary>
    public class RtxInitializationStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RtxInitializationStateChangedEventArgs"/>
        /// class.
        /// </summary>
        /// <param name="state">The new state.</param>
        public RtxInitializationStateChangedEventArgs(RtxInitializationState state)
        {
            this.State = state;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public RtxInitializationState State { get; private set; }
    }
}
