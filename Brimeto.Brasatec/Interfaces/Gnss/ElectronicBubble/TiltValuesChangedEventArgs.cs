using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// The event data of new tilt values.
    /// </summary>
    public class TiltValuesChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TiltValuesChangedEventArgs"/> class.
        /// </summary>
        /// <param name="tiltValues">The tilt values.</param>
        public TiltValuesChangedEventArgs(TiltValues tiltValues)
        {
            this.TiltValues = tiltValues;
        }

        /// <summary>
        /// Gets the tilt values.
        /// </summary>
        public TiltValues TiltValues { get; private set; }
    }
}
