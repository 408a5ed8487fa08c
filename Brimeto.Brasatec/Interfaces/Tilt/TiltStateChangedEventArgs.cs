using System;

namespace Brimeto.Brasatec.Interfaces.Tilt
{
    /// <summary>
    /// Event data of a change of the tilt state.
    /// </summary>
    public class TiltStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TiltStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="tiltState">The new tilt state.</param>
        public TiltStateChangedEventArgs(TiltState tiltState)
        {
            TiltState = tiltState;
        }

        /// <summary>
        /// Gets the new tilt state.
        /// </summary>
        public TiltState TiltState { get; private set; }
    }
}
