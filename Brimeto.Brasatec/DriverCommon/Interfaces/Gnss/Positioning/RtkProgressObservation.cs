namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The Rtk Progress Observation driver implementation.
    /// </summary>
    public class RtkProgressObservation : Brimeto.Brasatec.Interfaces.Gnss.Positioning.IRtkProgressObservation
    {
        /// <summary>
        /// Creates a new <see cref="RtkProgressObservation"/>
        /// </summary>
        /// <param name="rtkProgressStatus">The rtk progress status.</param>
        public RtkProgressObservation(Brimeto.Brasatec.Interfaces.Gnss.Positioning.RTKProgressStatus rtkProgressStatus)
        {
            // Stored as given and read-only afterwards; the status cannot change once the
            // observation has been raised to listeners.
            this.RTKProgressStatus = rtkProgressStatus;
        }

        /// <inheritdoc/>
        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType
        {
            // Constant tag that listeners use to pick this record out of a mixed observation list
            // before casting.
            get { return Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType.RtkProgress; }
        }

        /// <inheritdoc/>
        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.RTKProgressStatus RTKProgressStatus { get; private set; }
    }
}
