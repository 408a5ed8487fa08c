using Melvovex.TotalStation.Calc.CogoCalc;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogoline;

namespace Melvovex.TotalStation.Calc.Cornering
{
    /// <summary>
    /// 3点偏心算出の観測値
    /// </summary>
    public class CorneringMeasurement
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
        /// 偏心算出の入力観測値を作成
        /// </summary>
        public CorneringMeasurement() : this(Constant.Empty, Constant.Empty)
        {
        }

        /// <summary>
        /// 偏心算出の入力観測値を作成
        /// </summary>
        /// <param name="ha">hz-angle</param>
        /// <param name="va">v angle(-pi/2 - pi/2)</param>
        public CorneringMeasurement(double ha, double va)
        {
            // There is no Sd, because the distance comes from intersecting this sight with the
            // base line. The parameterless constructor passes 1e-37 for both angles.
            Ha = ha;
            Va = va;
        }

        /// <summary>
        /// Cogo計算用の型に変換
        /// </summary>
        /// <returns></returns>
        internal Cogo.CogoAng ToCogoAng()
        {
            // A struct copy, so the H0 flip in CorneringCalc never changes this object.
            return new Cogo.CogoAng()
            {
                Ha = Ha,
                Va = Va
            };
        }
    }
}
