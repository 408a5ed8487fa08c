namespace Melvovex.Calc
{
    /// <summary>
    /// 数値の拡張メソッド. The angle conversions are those of AngleConverter.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// False for NaN, an infinity, or Constant.Empty, the "not given" value.
        /// </summary>
        public static bool IsValid(this double v) => double.IsFinite(v) && v != Constant.Empty;

        /// <summary>
        /// A long holds no such marker, so every value passes.
        /// </summary>
        public static bool IsValid(this long v) => IsValid((double)v);

        /// <summary>
        /// 0 &lt;= angle &lt; 2π に正規化
        /// </summary>
        public static double Normalize(this double v) => AngleConverter.Normalize(v);

        /// <summary>
        /// ラジアンを秒に変換
        /// </summary>
        public static long RadToSec(this double v) => AngleConverter.RadToSec(v);

        /// <summary>
        /// 秒をラジアンに変換
        /// </summary>
        public static double SecToRad(this long v) => AngleConverter.SecToRad(v);
    }
}
