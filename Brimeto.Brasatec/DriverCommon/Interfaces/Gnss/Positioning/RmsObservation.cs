namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// RMSObservation driver implementation
    /// </summary>
    public class RmsObservation : Brimeto.Brasatec.Interfaces.Gnss.Positioning.IRmsObservation
    {
        /// <summary>
        /// Creates a new <see cref="RmsObservation"/>
        /// </summary>
        /// <param name="rms">Rms value</param>
        public RmsObservation(double rms)
        {
            // The value is stored as given and is never range-checked, so a negative or NaN RMS
            // reaches listeners unchanged.
            this.Rms = rms;
        }

        /// <inheritdoc/>
        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType
        {
            // Fixed per class so a listener can switch on ObservationType and cast to the matching
            // interface.
            get { return Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType.Rms; }
        }

        /// <inheritdoc/>
        public double Rms { get; private set; }
    }
}
