using Melvovex.TotalStation.Calc.CogoCalc;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogoline;

namespace Melvovex.TotalStation.Calc.Centering
{
    /// <summary>
    /// 3点求心算出の観測値
    /// </summary>
    public class CenteringFace : IAngleDistance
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
        /// 斜距
        /// </summary>
        public double Sd { get; private set; }

        /// <summary>
        /// 偏心距離への観測値を作成(全てを省略)
        /// </summary>
        public CenteringFace() : this(Constant.Empty, Constant.Empty, Constant.Empty)
        {
        }

        /// <summary>
        /// 偏心距離への観測値を作成(斜距を省略)
        /// </summary>
        /// <param name="ha">水平角(rad)</param>
        /// <param name="va">鉛直角(rad)±(π/2)</param>
        public CenteringFace(double ha, double va) : this(ha, va, Constant.Empty)
        {
        }

        /// <summary>
        /// 偏心距離への観測値を作成
        /// </summary>
        /// <param name="ha">水平角(rad)</param>
        /// <param name="va">鉛直角(rad)±(π/2)</param>
        /// <param name="sd">斜距離(m)</param>
        public CenteringFace(double ha, double va, double sd)
        {
            // Sd is in metres. CenteringCalc applies the H0 flip to Va on its own copy when
            // BasicCalc.VerticalOffset is H0.
            Ha = ha;
            Va = va;
            Sd = sd;
        }

        /// <summary>
        /// Cogo計算用の型に変換
        /// </summary>
        /// <returns></returns>
        internal CogoAngDist ToCogoAngDist()
        {
            // A struct copy with Hd and Vd left at 0. Changes CenteringCalc makes to Va never
            // reach this object.
            return new CogoAngDist() { Ha = Ha, Va = Va, Sd = Sd };
        }
    }
}
