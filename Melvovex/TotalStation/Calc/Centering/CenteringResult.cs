namespace Melvovex.TotalStation.Calc.Centering
{
    /// <summary>
    /// 3点求心の算出結果
    /// </summary>
    public class CenteringResult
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
        /// 半径
        /// </summary>
        public double Radius { get; private set; }

        /// <summary>
        /// 3点求心算出
        /// </summary>
        /// <param name="ha">水平角</param>
        /// <param name="va">鉛直角</param>
        public CenteringResult(double ha, double va) : this(ha, va, Constant.Empty)
        {
        }

        /// <summary>
        /// 3点求心算出
        /// </summary>
        /// <param name="ha">水平角</param>
        /// <param name="va">垂直角</param>
        /// <param name="sd">斜距</param>
        public CenteringResult(double ha, double va, double sd) : this(ha, va, sd, Constant.Empty, Constant.Empty)
        {
        }

        /// <summary>
        /// 3点求心算出
        /// </summary>
        /// <param name="ha">水平角</param>
        /// <param name="va">垂直角</param>
        /// <param name="sd">斜距</param>
        /// <param name="hd">水平距離</param>
        /// <param name="vd">高低差</param>
        public CenteringResult(double ha, double va, double sd, double hd, double vd) : this(ha, va, sd, hd, vd, Constant.Empty)
        {
        }

        /// <summary>
        /// 3点求心算出
        /// </summary>
        /// <param name="ha">水平角</param>
        /// <param name="va">垂直角</param>
        /// <param name="sd">斜距</param>
        /// <param name="hd">水平距離</param>
        /// <param name="vd">高低差</param>
        /// <param name="vp">勾配</param>
        public CenteringResult(double ha, double va, double sd, double hd, double vd, double vp) : this(ha, va, sd, hd, vd, vp,Constant.Empty)
        {
        }
        /// <summary>
        /// Every shorter constructor ends here with 1e-37 for each omitted value, so a result built
        /// from angles alone has 1e-37 in Sd, Hd, Vd, VP and Radius.
        /// </summary>
        public CenteringResult(double ha, double va, double sd, double hd, double vd, double vp,double r)
        {
            // With the two-edge plane, Ha is the plan direction to the centre. With the face-only
            // plane it is the face sight's Ha. Va is always the caller's measured Va.
            Ha = ha;
            Va = va;
            Sd = sd;
            Hd = hd;
            Vd = vd;
            VP = vp;
            // Derived, not measured. The face-only plane solves it from the sight angle.
            Radius = r;
        }
    }
}
