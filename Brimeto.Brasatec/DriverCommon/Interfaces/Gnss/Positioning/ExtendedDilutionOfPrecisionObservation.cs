/*
 * Adds time and geometric dilution values to the base dilution observation. The horizontal,
 * vertical and positional values go to the base constructor, and the other two are stored here.
 * The override makes the observation report ExtendedDilutionOfPrecision instead of the base type.
 */
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class ExtendedDilutionOfPrecisionObservation : DilutionOfPrecisionObservation, IExtendedDilutionOfPrecisionObservation
    {
        private double _gdop;
        private double _tdop;

        /// <summary>
        /// Parameter order is hdop, vdop, pdop, gdop, tdop. The base sets its three values before
        /// TDOP and GDOP are set here.
        /// </summary>
        public ExtendedDilutionOfPrecisionObservation(double hdop, double vdop, double pdop, double gdop, double tdop) : base(hdop, vdop, pdop)
        {
            TDOP = tdop;
            GDOP = gdop;
        }

        public override ObservationType ObservationType
        {
            get { return ObservationType.ExtendedDilutionOfPrecision; }
        }

        /// <summary>
        /// Gets time dilution of precision (TDOP).
        /// </summary>
        public double TDOP
        {
            get { return _tdop; }
            private set { _tdop = value; }
        }


        /// <summary>
        /// Gets geometric dilution of precision (GDOP).
        /// </summary>
        public double GDOP
        {
            get { return _gdop; }
            private set { _gdop = value; }
        }
    }
}
