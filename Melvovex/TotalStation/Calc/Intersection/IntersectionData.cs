/*
 * Holds the inputs for IntersectionCalc. Cross takes two lines. Offset takes an origin, a
 * direction point and two offsets. The constructors pass every point through Round.Coordinate, so
 * the calculations work on rounded coordinates. All properties are read-only outside these
 * classes.
 */
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Intersection
{
    public class IntersectionCrossData
    {
        public IntersectionLine Line1 { get; private set; }
        public IntersectionLine Line2 { get; private set; }

        public IntersectionCrossData(IntersectionLine line1, IntersectionLine line2)
        {
            Line1 = line1;
            Line2 = line2;
        }
    }

    public class IntersectionLine
    {
        public Xyz Start { get; private set; }
        public Xyz End { get; private set; }

        public IntersectionLine(Xyz start, Xyz end)
        {
            Start = Round.Coordinate(start);
            End = Round.Coordinate(end);
        }
    }

    public class IntersectionOffsetData
    {
        public Xyz Origin { get; private set; }
        public Xyz Direction { get; private set; }
        /// <summary>
        /// As Offset uses them, VerticalOffset is the distance along the Origin-to-Direction line
        /// and SideOffset the distance across it.
        /// </summary>
        public double VerticalOffset { get; private set; }
        public double SideOffset { get; private set; }

        public IntersectionOffsetData(Xyz origin, Xyz direction, double verticalOffset, double sideOffset)
        {
            Origin = Round.Coordinate(origin);
            Direction = Round.Coordinate(direction);
            VerticalOffset = verticalOffset;
            SideOffset = sideOffset;
        }
    }
}
