/*
 * Traverses a route of PairwiseData observations from ri.StartPoint. A direction angle starts from
 * the start-to-backsight angle and chains through each set's averaged angle. Each next point is
 * placed by the reduced horizontal distance. The points and directions are collected in a
 * RouteResult. At the end it records the misclosure against ri.GoalPoint in X, Y and distance and
 * the total length. When ri.MountPoint is given, it also records the angle difference against the
 * goal-to-mount direction.
 */
using System;

using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Pairwise.Route
{
    public static class RouteCalc
    {
        /// <summary>
        /// 精度確認
        /// </summary>
        /// <param name="ri"></param>
        /// <returns></returns>
        public static RouteResult AccuracyCheck(RouteInfo ri)
        {
            double sda = 0.0;
            double given_dist = 0.0;
            double mda = 0.0;
            double calc_dist = 0.0;
            bool paiflg = false;

            Xyz zhy = null;
            Xyz total_zhy = null;

            // 観測データ角算出
            sda = BasicCalc.DirectionAngle(ri.StartPoint, ri.BacksightPoint);

            // 設置地データ角算出
            if (ri.MountPoint != null)
            {
                mda = BasicCalc.DirectionAngle(ri.GoalPoint, ri.MountPoint);
            }

            RouteResult ret = new RouteResult(sda, mda);

            for (int i = 0; i < ri.RouteData.Count; i++)
            {
                var ha = ri.RouteData[i].AverageHa;
                var va = ri.RouteData[i].AverageVa;
                // The averaged distance is reduced with Va, Elevation and ScaleFactor, then
                // rounded to Digit.D3 before it is summed and used for the coordinate.
                double sd = BasicCalc.HorizontalDistance(ri.RouteData[i].AverageSd, va, Double.NaN, ri.RouteData[i].Elevation, ri.RouteData[i].ScaleFactor, false);
                sd = Round.Numeric(sd, Digit.D3, Rounding.FDFU);
                calc_dist += sd;

                // From the second leg on, the previous leg's direction, held in given_dist,
                // replaces the starting angle, so the angles chain along the route.
                if (i > 0)
                {
                    sda = given_dist;
                }

                // 方向角
                given_dist = _direction_angle(sda, ha, ref paiflg);
                ret.Das.Add(given_dist);

                if (i == 0)
                {
                    zhy = ri.StartPoint;
                }
                else
                {
                    // Each later point is placed from the point computed on the previous leg.
                    zhy = total_zhy;
                }
                // 座標算出
                total_zhy = _coordinate(zhy, given_dist, sd);
                ret.Points.Add(total_zhy);
            }

            if (ri.MountPoint != null)
            {
                // 差角算出
                ret.DeltaAngle = given_dist - mda;
            }
            else
            {
                ret.DeltaAngle = Double.NaN;
            }
            // 座標較差算出
            ret.DeltaX = Math.Round((total_zhy.X - ri.GoalPoint.X), 3);
            ret.DeltaY = Math.Round((total_zhy.Y - ri.GoalPoint.Y), 3);
            ret.DeltaDistance = Math.Round(Math.Sqrt(Math.Pow(ret.DeltaX, 2) + Math.Pow(ret.DeltaY, 2)), 3);
            ret.TotalDistance = Math.Round(calc_dist, 3);

            return ret;
        }

        private static double _direction_angle(double hoko_kaku, double alpha, ref bool paiflg)
        {
            double dblDirectionAng;

            // The first call adds only the measured angle. Every later call also adds π, which
            // turns the previous forward direction into the backward direction at the new station.
            // Example: previous 0.5 and angle 3.0 give 0.5 + 3.0 + π, normalized.
            if (paiflg)
            {
                dblDirectionAng = hoko_kaku + alpha + Math.PI;
            }
            else
            {
                dblDirectionAng = hoko_kaku + alpha;
                paiflg = true;
            }

            return AngleConverter.Normalize(dblDirectionAng);
        }

        /// <summary>
        /// 座標算出方法
        /// </summary>
        /// <param name="zhy"></param>
        /// <param name="hoko_kaku"></param>
        /// <param name="kyori"></param>
        /// <returns></returns>
        private static Xyz _coordinate(Xyz zhy, double hoko_kaku, double kyori)
        {
            // X uses the cosine and Y the sine of the direction. Both factors are rounded to
            // Digit.D6 and the coordinates to Digit.D3.
            var dcos = Math.Cos(hoko_kaku);
            dcos = Round.Numeric(dcos, Digit.D6, Rounding.FDFU);
            var dsin = Math.Sin(hoko_kaku);
            dsin = Round.Numeric(dsin, Digit.D6, Rounding.FDFU);

            var x = zhy.X + (kyori * dcos); // X座標
            var y = zhy.Y + (kyori * dsin); // Y座標
            var _x = Round.Numeric(x, Digit.D3, Rounding.FDFU);
            y = Round.Numeric(y, Digit.D3, Rounding.FDFU);

            return new Xyz(_x, y);
        }
    }
}
