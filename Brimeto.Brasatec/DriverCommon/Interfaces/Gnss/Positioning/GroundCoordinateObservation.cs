/*
 * Coordinate observation whose stored coordinates come entirely from the base class. The only
 * change is the reported type, GroundCoordinate, so a container lookup by that type finds it.
 */
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class GroundCoordinateObservation : CoordinateObservation, Brasatec.Interfaces.Gnss.Positioning.IGroundCoordinateObservation
    {
        public override Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType => Brasatec.Interfaces.Gnss.Positioning.ObservationType.GroundCoordinate;

        public GroundCoordinateObservation(Brasatec.Interfaces.Gnss.Coordinates coordinates) : base(coordinates)
        {
        }
    }
}
