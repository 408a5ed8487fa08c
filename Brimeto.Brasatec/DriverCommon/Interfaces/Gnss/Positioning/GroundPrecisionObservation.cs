/*
 * Precision observation that reuses the base class storage of horizontal and vertical precision
 * and only overrides the reported type to GroundPrecision instead of Precision.
 */
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class GroundPrecisionObservation : PrecisionObservation, Brasatec.Interfaces.Gnss.Positioning.IGroundPrecisionObservation
    {
        public override Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType => Brasatec.Interfaces.Gnss.Positioning.ObservationType.GroundPrecision;

        public GroundPrecisionObservation(double horizontalPrecision, double verticalPrecision) : base(horizontalPrecision, verticalPrecision)
        {
        }
    }
}
