/*
 * Carriers for resection input and output. ResectionData holds a known point with its observed Ha,
 * Va, Th and Sd. ResectionGap holds three values, Ha, Hd and Vd. ResectionResult pairs a result
 * point with a gap point. The constructors fix every value except ResectionData.Gap. The
 * four-argument constructor stores Constant.Empty for Sd.
 */
namespace Melvovex.TotalStation.Calc.Resection
{
    /// <summary>
    /// 既知点観測ポイントデータ
    /// </summary>
    public class ResectionData
    {
        public Xyz Point { get; private set; } // 座標
        public double Ha { get; private set; } // 水平角
        public double Va { get; private set; } // 鉛直角
        public double Th { get; private set; } // 高さ
        public double Sd { get; private set; } // 斜距離

        /// <summary>
        /// This stays null until code in the same assembly assigns it.
        /// </summary>
        public ResectionGap Gap { get; internal set; } // ギャップ

        public ResectionData(Xyz coordinate, double ha, double va, double th) : this(coordinate, ha, va, th, Constant.Empty)
        {
        }

        public ResectionData(Xyz point, double ha, double va, double th, double sd)
        {
            Point = point;
            Ha = ha;
            Va = va;
            Th = th;
            Sd = sd;
        }
    }

    /// <summary>
    /// ギャップデータ
    /// </summary>
    public class ResectionGap
    {
        public double Ha { get; private set; }
        public double Hd { get; private set; }
        public double Vd { get; private set; }

        public ResectionGap(double ha, double hd, double vd)
        {
            Ha = ha;
            Hd = hd;
            Vd = vd;
        }
    }

    public class ResectionResult
    {
        public Xyz Result { get; private set; }
        public Xyz Gap { get; private set; }

        public ResectionResult(Xyz result, Xyz gap)
        {
            Result = result;
            Gap = gap;
        }
    }
}
