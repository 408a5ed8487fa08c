using System;

namespace Brimeto.Brasatec.Interfaces.Tilt
{
    /// <summary>
    /// Event data of a new tilt.
    /// </summary>
    public class TiltChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TiltChangedEventArgs"/> class.
        /// </summary>
        /// <param name="tilt">The new tilt.</param>
        public TiltChangedEventArgs(LevelTilt tilt)
        {
            Tilt = tilt;
        }

        /// <summary>
        /// Gets the new tilt.
        /// </summary>
        public LevelTilt Tilt { get; private set; }
    }
}
