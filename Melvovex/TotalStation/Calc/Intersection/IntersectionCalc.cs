/*
 * Computes where two lines cross, each line given by two points, and a point offset from an origin
 * along and across the direction to a second point. Cross turns each line into a slope a and an
 * intercept b through Cogoline_CalcSlope, which marks a vertical line by storing CALC_OVERRANGE.
 * Cross then solves a1x + b1 = a2x + b2, or, when one line is marked, puts that line's start X
 * into the other line's equation. Missing or degenerate input gives null instead of an exception,
 * and every result passes through Round.Coordinate.
 */
using Melvovex.Calc;
using System;

namespace Melvovex.TotalStation.Calc.Intersection
{
    public static class IntersectionCalc
    {
        #region インターセクション計算 - 計算補助定数

        /// <summary>
        /// Sentinel for a slope with no finite value. Cogoline_CalcSlope stores it for vertical
        /// lines and caps large positive slopes to it. Cross compares a slope to it by exact
        /// equality, so a capped steep line is handled as vertical.
        /// </summary>
        private const double CALC_OVERRANGE = 134217728D; // オーバーフロー防止用の定数

        #endregion インターセクション計算 - 計算補助定数

        /// <summary>
        /// 交点計算
        /// </summary>
        /// <param name="data">交点計算用データ</param>
        /// <returns>交点座標</returns>
        public static Xyz Cross(IntersectionCrossData data)
        {
            // 引数は、必要なものが揃っているか確認する
            if (data.Line1 == null || data.Line2 == null || data.Line1.Start == null || data.Line1.End == null || data.Line2.Start == null || data.Line2.End == null)
            {
                return null;
            }

            // 処理対象の直線の情報を計算
            double dblA1, dblB1;
            // The line points arrive already rounded by the IntersectionLine constructor.
            if (!Cogoline_CalcSlope(data.Line1, out dblA1, out dblB1))
            {
                // 算出に失敗しているので、何もしない
                return null;
            }
            double dblA2, dblB2;
            if (!Cogoline_CalcSlope(data.Line2, out dblA2, out dblB2))
            {
                // 算出に失敗しているので、何もしない
                return null;
            }

            // 直線1、直線2の傾きに差があるか確認
            if (Math.Abs(dblA1 - dblA2) < 1e-5)
            {
                // 差が無い場合、計算できないので何もしない
                return null;
            }

            // A vertical Line1 has x = Line1.Start.X everywhere, so y comes from Line2's equation
            // at that x, and z is set to 0. Both slopes cannot be the sentinel here, because equal
            // slopes already returned null.
            if (dblA1 == CALC_OVERRANGE)
            {
                return Round.Coordinate(data.Line1.Start.X, (dblA2 * data.Line1.Start.X) + dblB2, 0.0);
            }
            else if (dblA2 == CALC_OVERRANGE)
            {
                return Round.Coordinate(data.Line2.Start.X, (dblA1 * data.Line2.Start.X) + dblB1, 0.0);
            }
            else
            {
                // Solving a1x + b1 = a2x + b2 gives x = (b2 - b1)/(a1 - a2) and y = (a1b2 -
                // a2b1)/(a1 - a2). Example: y = x and y = -x + 2 give x = (2 - 0)/(1 + 1) = 1 and
                // y = (1*2 - (-1)*0)/2 = 1.
                return Round.Coordinate((dblB2 - dblB1) / (dblA1 - dblA2), ((dblA1 * dblB2) - (dblA2 * dblB1)) / (dblA1 - dblA2));
            }
        }

        /// <summary>
        /// オフセット計算
        /// </summary>
        /// <param name="data">オフセット計算用データ</param>
        /// <returns>オフセット座標</returns>
        public static Xyz Offset(IntersectionOffsetData data)
        {
            // 引数の内容が不正かを確認
            if (data.Origin == null || data.Direction == null || (data.Origin.X == data.Direction.X && data.Origin.Y == data.Direction.Y))
            {
                // 通常では入ってこない条件指定です
                return null;
            }

            // 引数の内容に従って計算し、座標を返します
            var x = data.Direction.X - data.Origin.X;
            var y = data.Direction.Y - data.Origin.Y;
            var l = MathEx.Hypot(x, y);
            // Guards the divisions below against a zero plan length.
            if (l == 0)
            {
                return null;
            }
            // cosA and sinA form the unit vector in plan from Origin towards Direction.
            var cosA = x / l;
            var sinA = y / l;

            // VerticalOffset moves along that unit vector. SideOffset moves along it turned 90
            // degrees counter-clockwise in X/Y. Example: Origin (0,0), Direction (0,10) and
            // offsets 2 and 3 give cos 0 and sin 1, so ox = 0 + 0 - 3 = -3 and oy = 0 + 2 + 0 = 2.
            var ox = data.Origin.X + (cosA * data.VerticalOffset) - (sinA * data.SideOffset);
            var oy = data.Origin.Y + (sinA * data.VerticalOffset) + (cosA * data.SideOffset);
            var oz = data.Direction.Z - data.Origin.Z;
            // Height is interpolated along the plan distance: the fraction VerticalOffset / l of
            // the rise from Origin to Direction is added to Origin.Z. SideOffset has no effect on
            // height.
            oz = data.Origin.Z + oz * data.VerticalOffset / l;

            return Round.Coordinate( ox, oy, oz);
        }

        /// <summary>
        /// 傾き算出
        /// </summary>
        /// <param name="line"></param>
        /// <param name="a">結果値</param>
        /// <param name="b">結果値</param>
        /// <returns>True:算出成功。False:算出失敗。</returns>
        private static bool Cogoline_CalcSlope(IntersectionLine line, out double a, out double b)
        {
            // Every out parameter must be set on each return path, the failing one included.
            a = 0.0;
            b = 0.0;

            // 縦線？
            if (line.Start.X == line.End.X)
            {
                // 座標が同一かを確認
                if (line.Start.Y == line.End.Y)
                {
                    return false;
                }

                // Only a is tested by Cross. In that case Cross uses the line's Start.X in place
                // of b.
                a = b = CALC_OVERRANGE;
                return true;
            }

            // 横線？
            if (line.Start.Y == line.End.Y)
            {
                // A horizontal line has slope 0 and an intercept equal to its Y.
                a = 0.0;
                b = line.Start.Y;
                return true;
            }

            a = (line.End.Y - line.Start.Y) / (line.End.X - line.Start.X);
            // b is the intercept taken from both end points: (x2*y1 - x1*y2)/(x2 - x1). Example:
            // (0,1) to (2,5) gives a = 4/2 = 2 and b = (2*1 - 0*5)/2 = 1, that is y = 2x + 1.
            b = ((line.End.X * line.Start.Y) - (line.Start.X * line.End.Y)) / (line.End.X - line.Start.X);

            // 傾きの計算結果でオーバーフローを防止
            if (a > CALC_OVERRANGE)
            {
                // Only large positive slopes are capped; a steep negative slope keeps its value.
                a = CALC_OVERRANGE;
            }
            return true;
        }
    }
}
