namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The Rtk Status Observation driver implementation.
    /// </summary>
    public class RtkStatusObservation : Brimeto.Brasatec.Interfaces.Gnss.Positioning.IRtkStatusObservation
    {
        /// <summary>
        /// Creates a new <see cref="RtkStatusObservation"/>
        /// </summary>
        /// <param name="rtkErrorRTKErrorStatus">The rtk error status.</param>
        public RtkStatusObservation(Brimeto.Brasatec.Interfaces.Gnss.Positioning.RTKErrorStatus rtkErrorRTKErrorStatus)
        {
            // Stored as given and read-only afterwards, so each new error status needs a new
            // observation instance.
            this.RTKErrorStatus = rtkErrorRTKErrorStatus;
        }

        /// <inheritdoc/>
        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType
        {
            // Constant tag; listeners rely on it matching IRtkStatusObservation to cast safely.
            get { return Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType.RtkStatus; }
        }

        /// <inheritdoc/>
        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.RTKErrorStatus RTKErrorStatus { get; private set; }
    }
}
