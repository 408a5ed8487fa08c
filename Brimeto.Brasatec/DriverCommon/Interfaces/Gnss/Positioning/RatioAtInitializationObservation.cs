/*
 * Immutable holder for one ratio value, tagged as the RatioAtInitialization observation type. The
 * value is stored unchanged, with no range check.
 */
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class RatioAtInitializationObservation : Brasatec.Interfaces.Gnss.Positioning.IRatioAtInitializationObservation
    {
        private double m_ratio;
        public Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType => Brasatec.Interfaces.Gnss.Positioning.ObservationType.RatioAtInitialization;

        public double Ratio { get { return m_ratio; } private set { m_ratio = value; } }

        public RatioAtInitializationObservation(double ratio)
        {
            Ratio = ratio;
        }
    }
}
