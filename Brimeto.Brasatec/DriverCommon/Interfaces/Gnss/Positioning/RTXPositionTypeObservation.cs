namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// RTXPositionTypeObservation driver implementation
    /// </summary>
    public class RTXPositionTypeObservation : Brimeto.Brasatec.Interfaces.Gnss.Positioning.IRTXPositionTypeObservation
    {
        /// <inheritdoc/>
        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType
        {
            // Constant tag; note the enum member is RTXPositioningType while the interface and
            // property say RtxPositionType.
            get { return Brimeto.Brasatec.Interfaces.Gnss.Positioning.ObservationType.RTXPositioningType; }
        }

        /// <inheritdoc/>
        public Brimeto.Brasatec.Interfaces.Gnss.Positioning.RTXPositionType RtxPositionType { get; private set; }

        /// <summary>
        /// Create a new <see cref="RTXPositionTypeObservation"/> 
        /// </summary>
        /// <param name="rtxPositionType">Uncorrected position types reported in the NMEA message GGK.</param>
        public RTXPositionTypeObservation(Brimeto.Brasatec.Interfaces.Gnss.Positioning.RTXPositionType rtxPositionType)
        {
            // Stored as given and read-only afterwards; no validation of the enum value is done
            // here.
            this.RtxPositionType = rtxPositionType;
        }
    }
}
