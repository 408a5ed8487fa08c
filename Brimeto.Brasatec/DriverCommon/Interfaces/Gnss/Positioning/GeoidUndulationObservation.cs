/*
 * Immutable holder for one geoid undulation value, reported under the GeoidUndulation observation
 * type. The value is stored exactly as passed, with no range check or unit conversion.
 */
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class GeoidUndulationObservation : Brasatec.Interfaces.Gnss.Positioning.IGeoidUndulationObservation
    {
        private double m_deviation;
        public Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType => Brasatec.Interfaces.Gnss.Positioning.ObservationType.GeoidUndulation;

        public double Deviation { get { return m_deviation; } private set { m_deviation = value; } }

        public GeoidUndulationObservation(double deviation)
        {
            Deviation = deviation;
        }
    }
}
