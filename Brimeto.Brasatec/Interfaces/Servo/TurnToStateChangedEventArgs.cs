using System;

namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// Event data of a change of the <see cref="Servo.TurnToState"/>.
    /// </summary>
    public class TurnToStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="turnToState">The new state.</param>
        public TurnToStateChangedEventArgs(TurnToState turnToState)
        {
            TurnToState = turnToState;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public TurnToState TurnToState { get; private set; }
    }
}
