using Melvovex.TotalStation.Calc.CogoCalc;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.Centering
{
    /// <summary>
    /// 3点求心算出の測定値側
    /// </summary>
    public class CenteringMeasurement
    {
        /// <summary>
        /// 水平角
        /// </summary>
        public double Ha { get; private set; }
        /// <summary>
        /// 鉛直角
        /// </summary>
        public double Va { get; private set; }

        /// <summary>
        /// 偏心距離への観測値を作成(全てを省略)
        /// </summary>
        public CenteringMeasurement() : this(Constant.Empty, Constant.Empty)
        {
        }

        /// <summary>
        /// 偏心距離への観測値を作成
        /// </summary>
        /// <param name="ha">水平角</param>
        /// <param name="va">鉛直角</param>
        public CenteringMeasurement(double ha, double va)
        {
            // Stored as given. CenteringCalc flips Va only on its CogoAng copy, and
            // CenteringResult.Va returns this raw Va.
            Ha = ha;
            Va = va;
        }

        /// <summary>
        /// Cogo計算用の型に変換
        /// </summary>
        /// <returns></returns>
        internal CogoAng ToCogoAng()
        {
            return new CogoAng() { Ha = Ha, Va = Va };
        }
    }
}
