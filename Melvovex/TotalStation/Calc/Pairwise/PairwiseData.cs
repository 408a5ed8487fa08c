/*
 * Collects the readings of one pairwise observation and reduces them to averages. The backsight
 * and sighted horizontal readings have six slots each, with Type_3L as the highest accepted
 * PairwiseCount. The vertical reading and the two distance arrays have two slots, bounded by
 * Type_1L. Unset slots hold NaN. Each Average property recomputes on every read and returns 0
 * unless DataCheck reports Normal. The horizontal average relies on PairwiseCalc.DirectionAngle,
 * and the BasicCalc.VerticalOffset setting decides how the two vertical readings combine.
 */
using Melvovex.Calc;
using System;
using System.Linq;

namespace Melvovex.TotalStation.Calc.Pairwise
{
    /// <summary>
    /// 機械高相互差データ
    /// </summary>
    public class PairwiseData
    {
        /// <summary>
        /// 識別UUID
        /// </summary>
        public string Key { get; set; } = null;

        /// <summary>
        /// 固定尺倍率補正有無
        /// </summary>
        public double ScaleFactor { get; set; } = 1.0;

        /// <summary>
        /// RouteCalc passes this, with ScaleFactor, to BasicCalc.HorizontalDistance when it reduces
        /// AverageSd.
        /// </summary>
        public double Elevation { get; set; } = 0.0;

        /// <summary>
        /// 水平角平均値
        /// </summary>
        public double AverageHa { get { return Average_Ha(); } }

        /// <summary>
        /// 鉛直角平均値
        /// </summary>
        public double AverageVa { get { return Average_Va(); } }

        /// <summary>
        /// 距離平均値
        /// </summary>
        public double AverageSd { get { return Average_Sd(); } }

        // 後視水平角
        private double[] _bs_ha_list = new double[6] { Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN };

        // 視準点水平角
        private double[] _cl_ha_list = new double[6] { Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN };

        // 視準点鉛直角
        private double[] _va_list = new double[2] { Double.NaN, Double.NaN };

        // 距離1 斜距離
        private double[] _sd1_list = new double[2] { Double.NaN, Double.NaN };

        // 距離2 水平距離
        private double[] _sd2_list = new double[2] { Double.NaN, Double.NaN };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PairwiseData()
        {
        }

        /// <summary>
        /// データ種確認
        /// </summary>
        /// <returns>データ状態</returns>
        public PairwiseStatus DataCheck()
        {
            // These are counts of filled slots, not positions. The loops below require the first N
            // slots to be the filled ones.
            var hasBacksightCount = _bs_ha_list.Count(x => !Double.IsNaN(x));
            var hasCollimationVaCount = _va_list.Count(x => !Double.IsNaN(x));

            // There must be at least as many backsight readings as vertical readings.
            if (hasBacksightCount < hasCollimationVaCount)
            {
                return PairwiseStatus.Error1; // 後視点国土座標 = NG
            }

            //--------------------------- 正引き計算 ==============================
            // 視準点鉛直角
            if (hasCollimationVaCount % 2 == 1)
            {
                // Vertical readings come in pairs, so an odd count is rejected.
                return PairwiseStatus.Error2; // 鉛直角舛足し違い
            }

            // 後視点水平角確認
            for (int i = 0; i < hasBacksightCount; i++)
            {
                // 未観測確認
                if (Double.IsNaN(_bs_ha_list[i]))
                {
                    // A gap among the backsight slots is caught here. Example: only slots 0 and 2
                    // filled gives a count of 2, and slot 1 is NaN.
                    return PairwiseStatus.Error3; // 観測未実施
                }
            }

            // 視準点水平角
            for (int i = 0; i < hasCollimationVaCount; i++)
            {
                // 未観測確認
                if (Double.IsNaN(_cl_ha_list[i]))
                {
                    // Sighted horizontal slots are checked up to the vertical count. With two
                    // vertical readings, slots 0 and 1 of _cl_ha_list must be set.
                    return PairwiseStatus.Error4; // 観測未実施
                }
            }
            return PairwiseStatus.Normal;
        }

        /// <summary>
        /// 後視水平角 定数取得
        /// </summary>
        /// <param name="count">読み込み対象オフセット</param>
        /// <returns>後視水平角</returns>
        public double GetBacksightHa(PairwiseCount count)
        {
            // A count past the array bound reads as NaN instead of throwing.
            if (count > PairwiseCount.Type_3L)
            {
                return Double.NaN;
            }
            return _bs_ha_list[(int)count];
        }

        /// <summary>
        /// 後視水平角 定数設定
        /// </summary>
        /// <param name="count">読み込み対象オフセット</param>
        /// <param name="ha">水平角(ラジアン)</param>
        public void SetBacksightHa(PairwiseCount count, double ha)
        {
            // A write past the array bound is ignored without any signal.
            if (count <= PairwiseCount.Type_3L)
            {
                _bs_ha_list[(int)count] = ha;
            }
        }

        /// <summary>
        /// 視準水平角 定数取得
        /// </summary>
        /// <param name="count">視準水平角オフセット</param>
        /// <returns>視準水平角</returns>
        public double GetCollimationHa(PairwiseCount count)
        {
            if (count > PairwiseCount.Type_3L)
            {
                return Double.NaN;
            }
            return _cl_ha_list[(int)count];
        }

        /// <summary>
        /// 視準水平角 定数設定
        /// </summary>
        /// <param name="count">視準水平角オフセット</param>
        /// <param name="ha">水平角(ラジアン)</param>
        public void SetCollimationHa(PairwiseCount count, double ha)
        {
            if (count <= PairwiseCount.Type_3L)
            {
                _cl_ha_list[(int)count] = ha;
            }
        }

        /// <summary>
        /// 視準鉛直角 定数取得
        /// </summary>
        /// <param name="count">視準鉛直角オフセット</param>
        /// <returns>視準鉛直角</returns>
        public double GetCollimationVa(PairwiseCount count)
        {
            // The vertical and distance arrays have only two slots, so the bound here is
            // Type_1L rather than Type_3L.
            if (count > PairwiseCount.Type_1L)
            {
                return Double.NaN;
            }
            return _va_list[(int)count];
        }

        /// <summary>
        /// 視準鉛直角 定数設定
        /// </summary>
        /// <param name="count">視準水平角オフセット</param>
        /// <param name="va">鉛直角(ラジアン)</param>
        public void SetCollimationVa(PairwiseCount count, double va)
        {
            if (count <= PairwiseCount.Type_1L)
            {
                _va_list[(int)count] = va;
            }
        }

        /// <summary>
        /// 距離測定 定数取得
        /// </summary>
        /// <param name="count">距離測定オフセット</param>
        /// <param name="sd1">距離測定 定数</param>
        /// <param name="sd2">距離測定 定数</param>
        public void GetCollimationSd(PairwiseCount count, out double sd1, out double sd2)
        {
            // Both outputs start as NaN, so a count out of range reports them as unset.
            sd1 = Double.NaN;
            sd2 = Double.NaN;

            if (count > PairwiseCount.Type_1L)
            {
                return;
            }
            sd1 = _sd1_list[(int)count];
            sd2 = _sd2_list[(int)count];
        }

        /// <summary>
        /// 距離測定 定数設定
        /// </summary>
        /// <param name="count">距離測定オフセット</param>
        /// <param name="sd1">距離測定 定数</param>
        /// <param name="sd2">距離測定 定数</param>
        public void SetCollimationSd(PairwiseCount count, double sd1, double sd2)
        {
            if (count <= PairwiseCount.Type_1L)
            {
                _sd1_list[(int)count] = sd1;
                _sd2_list[(int)count] = sd2;
            }
        }

        /// <summary>
        /// 水平角平均値取得
        /// </summary>
        /// <returns>計算済み水平角</returns>
        private double Average_Ha()
        {
            if (DataCheck() != PairwiseStatus.Normal)
            {
                return 0;
            }

            int count = 0;
            double sum = 0;
            double[] ha = { Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN };

            for (int i = 0; i < _cl_ha_list.Length; i++)
            {
                // Only slots where both the sighted and the backsight readings exist contribute.
                // Slot 0 is the reference: each later angle is shifted by a full turn to lie
                // within π of ha[0]. Example: 6.2 and 0.05 + 2π average to about 6.27, not about
                // 3.1.
                if ((!Double.IsNaN(_cl_ha_list[i])) && (!Double.IsNaN(_bs_ha_list[i])))
                {
                    ha[i] = (i > 0) ? PairwiseCalc.DirectionAngle(_cl_ha_list[i], _bs_ha_list[i], ha[0]) : PairwiseCalc.DirectionAngle(_cl_ha_list[i], _bs_ha_list[i]);
                }
            }

            for (int i = 0; i < ha.Length; i++)
            {
                if (Double.IsNaN(ha[i]) == false)
                {
                    sum += ha[i];
                    count += 1;
                }
            }
            // Normalizing again after Round.Angle brings the rounded mean back into the normalized
            // range.
            return AngleConverter.Normalize(Round.Angle(AngleConverter.Normalize(sum / count))); // 弧度変換
        }

        /// <summary>
        /// 鉛直角平均値取得
        /// </summary>
        /// <returns>計算済み鉛直角</returns>
        private double Average_Va()
        {
            if (this.DataCheck() != PairwiseStatus.Normal) return 0;

            double val_1;
            double val_2;
            double ang = 0;

            val_1 = _va_list[0];
            val_2 = _va_list[1];

            // The two faces combine as (first + (turn - second)) / 2, where turn is π for H0 and
            // 2π otherwise. For H0, a first reading above π is taken as negative first. Example,
            // not H0: 1.5 and 4.8 give (1.5 + 6.2832 - 4.8)/2 ≈ 1.49.
            if (BasicCalc.VerticalOffset == VerticalOffset.H0)
            {
                if (val_1 > System.Math.PI)
                {
                    val_1 -= System.Math.PI * 2;
                }
                ang = (val_1 + (System.Math.PI - val_2)) / 2.0; // 弧度 / int
            }
            else
            {
                ang = (val_1 + (System.Math.PI * 2 - val_2)) / 2.0; // 弧度 / int
            }
            return AngleConverter.Normalize(Round.Angle(ang));
        }

        /// <summary>
        /// 水平距離平均値取得
        /// </summary>
        /// <returns>斜距離平均値</returns>
        private double Average_Sd()
        {
            if (this.DataCheck() != PairwiseStatus.Normal)
            {
                return 0;
            }

            double[] val_d = { Double.NaN, Double.NaN };
            int count = 0;
            double total = 0;
            // In each slot, both distances are averaged when both exist; otherwise whichever one
            // exists is used. A slot with neither stays NaN and is skipped. Example: 100.002 and
            // 100.004 in slot 0 plus 100.006 alone in slot 1 give Round.Distance(100.0045).
            for (int i = 0; i < _sd1_list.Length; i++)
            {
                if (Double.IsNaN(_sd1_list[i]))
                {
                    if (Double.IsNaN(_sd2_list[i]) == false)
                    {
                        val_d[i] = _sd2_list[i];
                    }
                    continue;
                }
                else if (Double.IsNaN(_sd2_list[i]))
                {
                    val_d[i] = _sd1_list[i];
                    continue;
                }
                else
                {
                    val_d[i] = (_sd1_list[i] + _sd2_list[i]) / 2.0;
                }
            }

            for (int i = 0; i < val_d.Length; i++)
            {
                if (Double.IsNaN(val_d[i]) == false)
                {
                    total += val_d[i];
                    count += 1;
                }
            }
            return Round.Distance(total / count);
        }
    }
}
