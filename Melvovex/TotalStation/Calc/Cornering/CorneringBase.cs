/*
 * Stores three doubles, Ha, Va and Sd, which are set only through the constructors. Any value a
 * constructor is not given becomes Constant.Empty. ToCogoAngDist copies the three values into a
 * CogoAngDist for the Cogo routines.
 */
using static Melvovex.TotalStation.Calc.CogoCalc.Cogo;

namespace Melvovex.TotalStation.Calc.Cornering
{
    /// <summary>
    /// 角度距離定数
    /// </summary>
    public class CorneringBase : IAngleDistance
    {
        public double Ha { get; private set; }
        public double Va { get; private set; }
        public double Sd { get; private set; }

        public CorneringBase() : this(Constant.Empty, Constant.Empty, Constant.Empty)
        {
        }

        public CorneringBase(double ha, double va) : this(ha, va, Constant.Empty)
        {
        }

        public CorneringBase(double ha, double va, double sd)
        {
            Ha = ha;
            Va = va;
            Sd = sd;
        }

        /// <summary>
        /// Each call builds a new CogoAngDist. Being internal, it is visible only inside this
        /// assembly.
        /// </summary>
        internal CogoAngDist ToCogoAngDist()
        {
            return new CogoAngDist()
            {
                Ha = Ha,
                Va = Va,
                Sd = Sd,
            };
        }
    }
}
