namespace Melvovex.TotalStation.Calc.Cornering
{
    /// <summary>
    /// 3点偏心の算出結果
    /// </summary>
    public class CorneringResult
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
        /// 水平距離
        /// </summary>
        public double Hd { get; private set; }
        /// <summary>
        /// 高低差
        /// </summary>
        public double Vd { get; private set; }
        /// <summary>
        /// 勾配（％）
        /// </summary>
        public double VP { get; private set; }

        /// <summary>
        /// 水平角と鉛直角から算出
        /// </summary>
        /// <param name="ha">水平角</param>
        /// <param name="va">鉛直角</param>
        public CorneringResult(double ha, double va) : this(ha, va, Constant.Empty, Constant.Empty, Constant.Empty, Constant.Empty)
        {
        }

        /// <summary>
        /// 水平角と鉛直角と斜距から算出
        /// </summary>
        /// <param name="ha">水平角</param>
        /// <param name="va">鉛直角</param>
        /// <param name="sd">斜距</param>
        public CorneringResult(double ha, double va, double sd) : this(ha, va, sd, Constant.Empty, Constant.Empty, Constant.Empty)
        {
        }

        /// <summary>
        /// 水平角と鉛直角と斜距と水平距離と高低差から算出
        /// </summary>
        /// <param name="ha">水平角</param>
        /// <param name="va">鉛直角</param>
        /// <param name="sd">斜距</param>
        /// <param name="hd">水平距離</param>
        /// <param name="vd">高低差</param>
        public CorneringResult(double ha, double va, double sd, double hd, double vd) : this(ha, va, sd, hd, vd, Constant.Empty)
        {
        }

        /// <summary>
        /// 3点偏心算出
        /// </summary>
        /// <param name="ha"></param>
        /// <param name="va"></param>
        /// <param name="sd"></param>
        /// <param name="hd"></param>
        /// <param name="vd"></param>
        /// <param name="vp"></param>
        public CorneringResult(double ha, double va, double sd, double hd, double vd, double vp)
        {
            // Every shorter constructor chains here and passes 1e-37 for each value it omits, so a
            // result built from angles alone carries 1e-37 in Sd, Hd, Vd and VP.
            Ha = ha;
            Va = va;
            Sd = sd;
            Hd = hd;
            Vd = vd;
            // VP is Vd / Hd × 100, rounded: Vd 1.5 over Hd 30 gives 5. Ha and Va are in radians as
            // CorneringCalc produces them.
            VP = vp;
        }
    }
}
