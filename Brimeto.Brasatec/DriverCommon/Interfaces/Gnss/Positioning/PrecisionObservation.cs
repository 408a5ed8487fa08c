/*
 * Immutable pair of horizontal and vertical precision values, reported as a Precision observation.
 * ObservationType is virtual, so derived observations can report their own type while reusing this
 * storage.
 */
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class PrecisionObservation : Brasatec.Interfaces.Gnss.Positioning.IPrecisionObservation
    {
        private double m_verticalPrecision;
        private double m_horizontalPrecision;

        public virtual Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType => Brasatec.Interfaces.Gnss.Positioning.ObservationType.Precision;

        public double VerticalPrecision { get { return m_verticalPrecision; } private set { m_verticalPrecision = value; } }

        public double HorizontalPrecision { get { return m_horizontalPrecision; } private set { m_horizontalPrecision = value; } }

        /// <summary>
        /// Horizontal comes first and vertical second; the body assigns them in the opposite order,
        /// which does not matter.
        /// </summary>
        public PrecisionObservation(double horizontalPrecision, double verticalPrecision)
        {
            VerticalPrecision = verticalPrecision;
            HorizontalPrecision = horizontalPrecision;
        }
    }
}
