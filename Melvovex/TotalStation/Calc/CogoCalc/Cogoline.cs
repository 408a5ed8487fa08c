/*
 * Converts between polar observations and plane coordinates with the instrument at the origin, x
 * at Ha 0 and y at Ha 90°. Angles pass through whole 1/16-second steps: Cogo.RadToDeg16 rounds and
 * Deg16ToRad rescales. CoordToAngDist returns Va in the convention BasicCalc.VerticalOffset
 * selects.
 */
using Melvovex.Calc;
using System;

namespace Melvovex.TotalStation.Calc.CogoCalc
{
    /// <summary>
    /// cogo_line
    /// </summary>
    internal static class Cogoline
    {
        /// <summary>
        /// 角度距離を座標に変換(極座標化)
        /// </summary>
        /// <param name="corneringBase"></param>
        /// <returns></returns>
        public static Xyz AngDistToCoord(IAngleDistance corneringBase)
        {
            var angleDistance = corneringBase;

            double hd = BasicCalc.HorizontalDistance(angleDistance.Sd, angleDistance.Va);
            double vd = BasicCalc.VerticalDistance(angleDistance.Sd, angleDistance.Va);
            return AngDistToCoord(angleDistance.Ha, hd, vd);
        }

        /// <summary>
        /// 角度距離を座標に変換(極座標化)
        /// </summary>
        /// <param name="ha"></param>
        /// <param name="hd"></param>
        /// <param name="vd"></param>
        /// <returns></returns>
        private static Xyz AngDistToCoord(double ha, double hd, double vd)
        {
            double absHd = hd < 0.0 ? -hd : hd;
            // A negative horizontal distance is plotted the other way round: Ha 10° with hd −5
            // becomes 5 at 190°.
            double b = Cogo.Deg16ToRad(Cogo.RadToDeg16(ha) + (hd < 0.0 ? Cogo.ANG_DEG180L : 0L));
            double z = vd;
            double x = absHd * Math.Cos(b);
            double y = absHd * Math.Sin(b);

            return new Xyz(x, y, z);
        }

        /// <summary>
        /// 座標を角度距離に変換
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="cogoAngDist"></param>
        /// <returns></returns>
        public static bool CoordToAngDist(Xyz pt1, Xyz pt2, out Cogo.CogoAngDist cogoAngDist)
        {
            // Assigned before the validity check, so a false return still leaves a zeroed struct.
            cogoAngDist = new Cogo.CogoAngDist();
            if (!pt1.IsValid2D() || !pt2.IsValid2D())
            {
                return false;
            }

            double x = Math.Pow(pt2.X - pt1.X, 2.0);
            double y = Math.Pow(pt2.Y - pt1.Y, 2.0);
            double z = Math.Pow(pt2.Z - pt1.Z, 2.0);

            cogoAngDist.Hd = Math.Sqrt(x + y);
            cogoAngDist.Sd = Math.Sqrt(x + y + z);
            // Hd ignores height, Sd includes it, and Vd keeps its sign.
            cogoAngDist.Vd = pt2.Z - pt1.Z;

            // 垂直角
            cogoAngDist.Va = VerticalAngleCalc(pt1, pt2);
            // 高度：器械0アリのときはラジアンをマイナスして(pi/2)足す
            if (BasicCalc.VerticalOffset == VerticalOffset.H0)
            {
                // 5π/2 − Va is its own inverse, so this turns the computed zenith angle back into
                // the H0 form that callers convert from.
                cogoAngDist.Va = 6.283185307179586 - cogoAngDist.Va + 1.5707963267948966;
                cogoAngDist.Va = cogoAngDist.Va.Normalize();
            }

            // 水平角
            cogoAngDist.Ha = HorizontalAngleCalc(pt1, pt2);

            return true;
        }

        /// <summary>
        /// 鉛直角計算（定数は ANG_SEC16* にする）
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <returns></returns>
        private static double VerticalAngleCalc(Xyz pt1, Xyz pt2)
        {
            double x = pt2.X - pt1.X;
            double y = pt2.Y - pt1.Y;
            double z = pt2.Z - pt1.Z;
            double len = MathEx.Hypot(y, x);

            if (len == 0.0 && z == 0.0)
            {
                // Coincident points have no direction and yield Constant.Empty.
                return Constant.Empty;
            }

            // 高度角を天頂からの角度に変換
            long radSec16 = Cogo.RadToDeg16(Math.Atan2(z, len));
            // Zenith angle is 90° minus altitude, with a turn added to stay positive: altitude 30°
            // gives 60°, and −30° (read as 330°) gives 120°.
            radSec16 = (Cogo.ANG_DEG360L + Cogo.ANG_DEG090L - radSec16) % Cogo.ANG_DEG360L;
            double rad = Cogo.Deg16ToRad(radSec16);

            // 基準点に対しての鉛直角測定値
            return rad;
        }

        /// <summary>
        /// 水平角計算（定数は ANG_SEC16* にする）
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <returns></returns>
        private static double HorizontalAngleCalc(Xyz pt1, Xyz pt2)
        {
            double x = pt2.X - pt1.X;
            double y = pt2.Y - pt1.Y;

            // Math.Atan2 gives −π to π, not 0 to 2π; the offset Cornering overload normalizes Ha
            // afterwards.
            return (x == 0.0 && y == 0.0) ? Constant.Empty : Math.Atan2(y, x);
        }
    }
}
