using System;

namespace Melvovex.TotalStation.Calc.CogoCalc
{
    /// <summary>
    /// 角度距離計算の共通定義
    /// </summary>
    internal static class Cogo
    {
        /// <summary>
        /// 水平角と鉛直角
        /// </summary>
        public struct CogoAng
        {
            public double Ha;
            public double Va;
        }

        /// <summary>
        /// 角度距離計算に必要なコードをまとめたもの
        /// </summary>
        public struct CogoAngDist
        {
            public double Ha;
            public double Va;
            public double Sd;
            public double Hd;
            public double Vd;
        }

        /// <summary>
        /// 90度（秒）
        /// </summary>
        public const long ANG_SEC090L = 324000L;

        /// <summary>
        /// 180度（秒）
        /// </summary>
        public const long ANG_SEC180L = 648000L;

        /// <summary>
        /// 360度（秒）
        /// </summary>
        public const long ANG_SEC360L = 1296000L;

        /// <summary>
        /// 90度（1/16秒）
        /// </summary>
        public const long ANG_DEG090L = 5184000L;

        /// <summary>
        /// 180度（1/16秒）
        /// </summary>
        public const long ANG_DEG180L = 10368000L;

        /// <summary>
        /// 360度（1/16秒）
        /// </summary>
        public const long ANG_DEG360L = 20736000L;

        /// <summary>
        /// ラジアンを1/16秒単位に変換（0～360度に正規化）
        /// </summary>
        /// <param name="dblRad"></param>
        /// <returns></returns>
        public static long RadToDeg16(double dblRad)
        {
            // Scales to 1/32 second (π rad is 20736000), so halving with ±1 rounds half away from
            // zero: π/2 gives 10368000, then 5184000. The fold adds one turn before %, so input
            // below −2π stays negative.
            long deg32 = (long)(dblRad * 2.0736E+07 / Math.PI);

            // 四捨五入して正規化
            return ((deg32 + (deg32 < 0L ? -1L : 1L)) / 2L + ANG_DEG360L) % ANG_DEG360L;
        }

        /// <summary>
        /// 1/16秒単位をラジアンに変換
        /// </summary>
        /// <param name="lngDeg"></param>
        /// <returns></returns>
        public static double Deg16ToRad(long lngDeg)
        {
            // 正規化して数値を整える
            lngDeg = (lngDeg + ANG_DEG360L) % ANG_DEG360L;

            return lngDeg * Math.PI / ANG_DEG180L;
        }
    }
}
