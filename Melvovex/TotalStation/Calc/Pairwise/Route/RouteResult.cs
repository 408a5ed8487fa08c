/*
 * Holds the outcome of RouteCalc.AccuracyCheck. The two reference angles are fixed at
 * construction, and the per-leg directions and points are kept in route order. The misclosure
 * values are filled in afterwards through internal setters. DeltaAngle is NaN when no mount point
 * was given.
 */
using System.Collections.Generic;

namespace Melvovex.TotalStation.Calc.Pairwise.Route
{
    /// <summary>
    /// 精度確認 観測結果
    /// </summary>
    public class RouteResult
    {
        public double Sda { get; private set; } = 0.0;
        public double Mda { get; private set; } = 0.0;
        public List<double> Das { get; private set; } = new List<double>();
        public List<Xyz> Points { get; private set; } = new List<Xyz>();
        public double DeltaAngle { get; internal set; } = 0.0;
        public double DeltaX { get; internal set; } = 0.0;
        public double DeltaY { get; internal set; } = 0.0;
        public double DeltaDistance { get; internal set; } = 0.0;
        public double TotalDistance { get; internal set; } = 0.0;

        public RouteResult(double sda, double mda)
        {
            Sda = sda;
            Mda = mda;
        }
    }
}
