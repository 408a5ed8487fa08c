using System;

using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc
{
    /// <summary>
    /// 基本計算
    /// <para>Angles are in radians. A vertical angle Va is read the way VerticalOffset says: from
    /// the zenith (T0) or from the horizon (H0).</para>
    /// </summary>
    public static class BasicCalc
    {
        /// <summary>
        /// 鉛直角のタイプ. A process-wide static, like the Round settings.
        /// </summary>
        public static VerticalOffset VerticalOffset { get; set; }

        /// <summary>
        /// 水平距離
        /// </summary>
        /// <param name="sd">斜距離</param>
        /// <param name="va">鉛直角</param>
        public static double HorizontalDistance(double sd, double va) => sd * Math.Sin(ToZenith(va));

        /// <summary>
        /// 補正付き水平距離
        /// </summary>
        /// <param name="sd">斜距離</param>
        /// <param name="va">鉛直角</param>
        /// <param name="ppm">気象補正 (ppm). One that fails IsValid applies none.</param>
        /// <param name="elevation">平均標高. Reduces the distance to sea level by Re / (Re + elevation).</param>
        /// <param name="scaleFactor">縮尺係数</param>
        /// <param name="curvatureRefraction">球差・気差補正 with Correction.CurvatureRefractionParameter</param>
        public static double HorizontalDistance(double sd, double va, double ppm, double elevation, double scaleFactor, bool curvatureRefraction)
        {
            if (ppm.IsValid())
            {
                sd *= 1.0 + ppm * 1e-6;
            }

            var hd = HorizontalDistance(sd, va);
            if (curvatureRefraction)
            {
                var z = ToZenith(va);
                hd -= (1.0 - Correction.CurvatureRefractionParameter / 2.0) * sd * sd * Math.Sin(z) * Math.Cos(z) / tsConstant.Re;
            }

            return hd * tsConstant.Re / (tsConstant.Re + elevation) * scaleFactor;
        }

        /// <summary>
        /// 2点間の水平距離
        /// </summary>
        public static double HorizontalDistance(Xyz from, Xyz to) => MathEx.Hypot(to.X - from.X, to.Y - from.Y);

        /// <summary>
        /// 高低差
        /// </summary>
        /// <param name="sd">斜距離</param>
        /// <param name="va">鉛直角</param>
        public static double VerticalDistance(double sd, double va) => sd * Math.Cos(ToZenith(va));

        /// <summary>
        /// 2点間の高低差. Positive when to is higher.
        /// </summary>
        public static double VerticalDistance(Xyz from, Xyz to) => to.Z - from.Z;

        /// <summary>
        /// 方向角, 0 &lt;= angle &lt; 2π, turning from +X toward +Y.
        /// </summary>
        public static double DirectionAngle(Xyz from, Xyz to) => AngleConverter.Normalize(Math.Atan2(to.Y - from.Y, to.X - from.X));

        /// <summary>
        /// 定数補正した斜距離
        /// </summary>
        /// <param name="sd">測定斜距離</param>
        /// <param name="constant">プリズム定数 (mm)</param>
        public static double SlopeDistance(double sd, int constant)
        {
            // The weather correction follows the Correction settings.
            var ppm = Correction.EnableWeatherCorrection ? Correction.CalcPPM() : 0.0;
            return sd * (1.0 + ppm * 1e-6) + constant / 1000.0;
        }

        private static double ToZenith(double va) => VerticalOffset == VerticalOffset.H0 ? Math.PI / 2.0 - va : va;
    }
}
