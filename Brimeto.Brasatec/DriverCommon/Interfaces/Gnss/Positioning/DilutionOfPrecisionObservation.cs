using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// HDOP, VDOP and PDOP are stored as given, with no range or consistency check.
    /// </summary>
    public class DilutionOfPrecisionObservation : IDilutionOfPrecisionObservation
    {
        private double _hdop;
        private double _pdop;
        private double _vdop;

        /// <summary>
        /// The arguments come in the order hdop, vdop, pdop, which differs from the field order.
        /// Swapping them at a call site is not caught because all three are double.
        /// </summary>
        public DilutionOfPrecisionObservation(double hdop, double vdop, double pdop)
        {
            HDOP = hdop;
            VDOP = vdop;
            PDOP = pdop;
        }

        /// <summary>
        /// This is virtual so ExtendedDilutionOfPrecisionObservation can report its own type.
        /// </summary>
        public virtual ObservationType ObservationType
        {
            get { return ObservationType.DilutionOfPrecision; }
        }

        /// <summary>
        /// Gets horizontal dilution of precision (HDOP).
        /// </summary>
        public double HDOP
        {
            get { return _hdop; }
            private set { _hdop = value; }
        }

        /// <summary>
        /// Gets vertical dilution of precision (VDOP).
        /// </summary>
        public double VDOP
        {
            get { return _vdop; }
            private set { _vdop = value; }
        }

        /// <summary>
        /// Gets positional dilution of precision (PDOP).
        /// </summary>
        public double PDOP
        {
            get { return _pdop; }
            private set { _pdop = value; }
        }
    }
}
