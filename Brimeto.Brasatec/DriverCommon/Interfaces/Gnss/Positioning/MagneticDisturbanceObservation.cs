/*
 * Immutable holder for two magnetic disturbance readings, direction and strength, reported under
 * the MagneticDisturbance observation type.
 */
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class MagneticDisturbanceObservation : Brasatec.Interfaces.Gnss.Positioning.IMagneticDisturbanceObservation
    {
        private double m_magneticDirectionDisturbance;
        private double m_magneticStrengthDisturbance;

        public Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType => Brasatec.Interfaces.Gnss.Positioning.ObservationType.MagneticDisturbance;

        public double MagneticDirectionDisturbance
        {
            get { return m_magneticDirectionDisturbance; }
            private set { m_magneticDirectionDisturbance = value; }
        }

        public double MagneticStrengthDisturbance
        {
            get { return m_magneticStrengthDisturbance; }
            private set { m_magneticStrengthDisturbance = value; }
        }

        /// <summary>
        /// Both arguments are doubles, so swapping them compiles silently: direction comes first
        /// and strength second. The body assigns strength before direction, but the two setters are
        /// independent and the order has no effect.
        /// </summary>
        public MagneticDisturbanceObservation(double magneticDirectionDisturbance, double magneticStrengthDisturbance)
        {
            MagneticStrengthDisturbance = magneticStrengthDisturbance;
            MagneticDirectionDisturbance = magneticDirectionDisturbance;
        }
    }
}
