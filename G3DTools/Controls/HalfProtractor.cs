using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using Melvovex.Calc;

namespace G3DTools.Controls
{
    /// <summary>
    /// Half dial for the vertical angle. <see cref="Protractor.Angle"/> is given as displayed, per
    /// <see cref="VerticalAngleOffset"/>; the needle and the clicked angle passed to the command are
    /// zenith angles (0 up, π/2 level, π down).
    /// </summary>
    public class HalfProtractor : Protractor
    {
        /// <summary>
        /// How the displayed vertical angle is counted: from the zenith (T0) or from the horizon (H0).
        /// </summary>
        public VerticalOffset VerticalAngleOffset { get; set; }

        protected override Shape CreateDial()
        {
            // The right half of the circle, from the zenith down to the nadir.
            var figure = new PathFigure { StartPoint = new Point(Radius, 0) };
            figure.Segments.Add(new ArcSegment(new Point(Radius, Radius * 2), new Size(Radius, Radius), 0, false, SweepDirection.Clockwise, true));
            return new Path { Data = new PathGeometry(new[] { figure }), Stroke = Brushes.Gray, StrokeThickness = 1 };
        }

        protected override double ToDirection(double angle)
        {
            // The conversion from the horizon is its own inverse: 2π - v + π/2.
            return VerticalAngleOffset == VerticalOffset.T0 ? angle : AngleConverter.Normalize(System.Math.PI * 2.5 - angle);
        }
    }
}
