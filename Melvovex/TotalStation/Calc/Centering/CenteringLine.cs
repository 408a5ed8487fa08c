using Melvovex.TotalStation.Calc.CogoCalc;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;
using static Melvovex.TotalStation.Calc.CogoCalc.Cogoline;

namespace Melvovex.TotalStation.Calc.Centering
{
    /// <summary>
    /// 3点求心算出の偏心測定値
    /// </summary>
    public class CenteringLine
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
        /// 偏心方向
        /// </summary>
        public CenteringLineDirection Direction { get; private set; }

        /// <summary>
        /// 偏心距離への観測値を作成（省略）
        /// </summary>
        public CenteringLine() : this(Constant.Empty, Constant.Empty, CenteringLineDirection.None)
        {
        }

        /// <summary>
        /// 偏心距離への観測値を作成
        /// </summary>
        /// <param name="ha">水平角(rad)</param>
        /// <param name="va">鉛直角(rad)±(π/2)</param>
        /// <param name="direction">偏心方向</param>
        public CenteringLine(double ha, double va, CenteringLineDirection direction)
        {
            Ha = ha;
            Va = va;
            // Direction must match the argument slot in CenteringCalc.GeneratePlane. The
            // parameterless constructor sets None, which that check rejects.
            Direction = direction;
        }

        /// <summary>
        /// Cogo計算用の型に変換
        /// </summary>
        /// <returns></returns>
        internal CogoAng ToCogoAng()
        {
            // Direction is not carried over. CenteringCalc orders the edges by angle instead.
            return new CogoAng() { Ha = Ha, Va = Va };
        }
    }
}
