using System;

namespace Brimeto.Brasatec.Interfaces.Joystick
{
    /// <summary>
    /// Event data of a change of the <see cref="Joystick.TurningState"/>.
    /// </summary>
    public class TurningStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TurningStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="turningState">The new turning state.</param>
        public TurningStateChangedEventArgs(TurningState turningState)
        {
            TurningState = turningState;
        }

        /// <summary>
        /// Gets the new turning state.
        /// </summary>
        public TurningState TurningState { get; private set; }
    }
}
