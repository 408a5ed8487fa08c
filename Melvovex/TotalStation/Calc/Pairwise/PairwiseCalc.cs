/*
 * Static helpers for reducing paired observations made on the two faces. They compute angle
 * differences between a sighted point and a backsight, face sums and differences, and spreads over
 * several sets. A set count (tsuikai) decides how many array elements take part. Above 1, the
 * result is max minus min over two or three values. Otherwise it is the first value alone. The
 * distance helpers round each reading with Round.Distance, overwrite the caller's array elements
 * with the rounded values, and report results in thousandths. Too few elements give 0, or -999
 * markers in DistanceRange, instead of an exception.
 */
using Melvovex.Calc;
using System;

namespace Melvovex.TotalStation.Calc.Pairwise
{
    /// <summary>
    /// 機械高相互観測 - 計算 補助機能
    /// </summary>
    public static class PairwiseCalc
    {
        #region 機械高相互観測 - 計算 補助関数

        /// <summary>
        /// 観測データ角算出 (弧度法)
        /// </summary>
        /// <param name="sijun_a">視準点観測値</param>
        /// <param name="kousi_a">後視点観測値</param>
        /// <param name="b_hoko">観測データ1</param>
        /// <returns>観測データ角</returns>
        public static double DirectionAngle(double sijun_a, double kousi_a, double b_hoko = Melvovex.Constant.Empty)
        {
            // This raw difference is not normalized, so it can fall outside 0 to 2π.
            var angleValue = sijun_a - kousi_a;

            // When a reference b_hoko is given, the result is shifted by a full turn so it lies
            // within π of the reference. This keeps later sets from straddling the 0/2π wrap when
            // they are averaged. Example: reference 6.2, sight 0.1 and backsight 0.05 give 0.05,
            // which is 6.15 below the reference, so 2π is added, giving about 6.33.
            if (double.IsNaN(b_hoko) == false && b_hoko != Melvovex.Constant.Empty)
            {
                var firstAngleDefference = b_hoko - angleValue;
                if (b_hoko - angleValue > System.Math.PI)
                {
                    angleValue += System.Math.PI * 2;
                }

                // This test uses the difference taken before any shift above, so at most one of
                // the two adjustments applies.
                if (firstAngleDefference < -System.Math.PI)
                {
                    angleValue -= System.Math.PI * 2;
                }
            }

            return angleValue;
        }

        /// <summary>
        /// 距離算出
        /// </summary>
        /// <param name="sei_hoko">正鏡</param>
        /// <param name="han_hoko">反鏡</param>
        /// <returns>正反較差</returns>
        public static double Range(double sei_hoko, double han_hoko)
        {
            return sei_hoko - han_hoko;
        }

        /// <summary>
        /// 観測データ較差算出
        /// </summary>
        /// <param name="tsuikai">観測対回数</param>
        /// <param name="kakusa">観測データ配列</param>
        /// <returns>観測データ較差</returns>
        public static double ObservationDiff(int tsuikai, params double[] kakusa)
        {
            var val = 0.0;

            // With two or three sets, the result is the spread of the first two or three values.
            // With one set or fewer, it is kakusa[0] itself. Example: tsuikai 3 with values 4, 1,
            // 3 gives 4 - 1 = 3.
            if (tsuikai > 1)
            {
                // Too few elements for the requested sets return 0. A tsuikai above 3 uses only
                // two values, as 2 does.
                if (kakusa.Length < 2)
                {
                    return val;
                }
                double max = kakusa[0];
                double min = kakusa[0];

                if (min > kakusa[1])
                {
                    min = kakusa[1];
                }
                if (max < kakusa[1])
                {
                    max = kakusa[1];
                }

                if (tsuikai == 3)
                {
                    if (kakusa.Length < 3)
                    {
                        return val;
                    }
                    if (min > kakusa[2])
                    {
                        min = kakusa[2];
                    }
                    if (max < kakusa[2])
                    {
                        max = kakusa[2];
                    }
                }
                val = max - min;
            }
            else
            {
                if (kakusa.Length < 1)
                {
                    return val;
                }
                val = kakusa[0];
            }

            return val;
        }

        /// <summary>
        /// 正反角算出
        /// </summary>
        /// <param name="sei_hoko">正鏡</param>
        /// <param name="han_hoko">反鏡</param>
        /// <returns>正反角</returns>
        public static double DoubleAngle(double sei_hoko, double han_hoko)
        {
            return sei_hoko + han_hoko;
        }

        /// <summary>
        /// 正反角較差
        /// </summary>
        /// <param name="tsuikai">観測対回数</param>
        /// <param name="baikaku1">正反角1</param>
        /// <param name="baikaku2">正反角2</param>
        /// <param name="baikaku3">正反角3</param>
        public static void DoubleAngleDiff(int tsuikai, ref double baikaku1, ref double baikaku2, ref double baikaku3)
        {
            // Shifts all three values by the smallest of the first two, or of all three when
            // tsuikai is 3, so that value becomes 0 and the others become differences from it.
            // baikaku3 is shifted by the same amount even when tsuikai is 2. Example: 10, 12, 11
            // with tsuikai 3 become 0, 2, 1. With tsuikai 1 or less, nothing changes.
            if (tsuikai > 1)
            {
                // Local copies keep the original values for every subtraction, even if one
                // variable is passed to more than one ref parameter.
                var ba1 = baikaku1;
                var ba2 = baikaku2;
                var ba3 = baikaku3;

                var min_baikaku = ba1;

                if (min_baikaku > ba2)
                {
                    min_baikaku = ba2;
                }

                if ((tsuikai == 3) && (min_baikaku > ba3))
                {
                    min_baikaku = ba3;
                }
                baikaku1 = ba1 - min_baikaku;
                baikaku2 = ba2 - min_baikaku;
                baikaku3 = ba3 - min_baikaku;
            }
            else
            {
                // 調整しない場合は、何もしない
            }
        }

        /// <summary>
        /// 正反角較差
        /// </summary>
        /// <param name="tsuikai">観測対回数</param>
        /// <param name="baikaku">正反角 較差計算要素</param>
        /// <returns>正反角較差</returns>
        public static double DoubleAngleDiff(int tsuikai, params double[] baikaku)
        {
            // Follows the same rules as ObservationDiff: the spread over two or three elements by
            // tsuikai, the first element alone otherwise, and 0 when elements are missing.
            var val = 0.0;

            if (tsuikai > 1)
            {
                if (baikaku.Length < 2)
                {
                    return val;
                }
                var max_baikaku = baikaku[0];
                var min_baikaku = baikaku[0];

                if (min_baikaku > baikaku[1])
                {
                    min_baikaku = baikaku[1];
                }
                if (max_baikaku < baikaku[1])
                {
                    max_baikaku = baikaku[1];
                }

                if (tsuikai == 3)
                {
                    if (baikaku.Length < 3)
                    {
                        return val;
                    }
                    if (min_baikaku > baikaku[2])
                    {
                        min_baikaku = baikaku[2];
                    }
                    if (max_baikaku < baikaku[2])
                    {
                        max_baikaku = baikaku[2];
                    }
                }

                val = max_baikaku - min_baikaku;
            }
            else
            {
                if (baikaku.Length < 1)
                {
                    return val;
                }
                val = baikaku[0];
            }

            return val;
        }

        /// <summary>
        /// 定数算出 (弧度法)
        /// </summary>
        /// <param name="sei_v">正鏡</param>
        /// <param name="han_v">反鏡</param>
        /// <returns>定数</returns>
        public static double Constant(double sei_v, double han_v)
        {
            // The caller picks the largest and smallest of these sums for ConstantDiff.
            return sei_v + han_v;
        }

        /// <summary>
        /// 定数較差
        /// </summary>
        /// <param name="max_josu">最大定数</param>
        /// <param name="min_josu">最小定数</param>
        /// <returns>定数較差</returns>
        public static double ConstantDiff(double max_josu, double min_josu)
        {
            return max_josu - min_josu;
        }

        /// <summary>
        /// 距離の較差
        /// </summary>
        /// <param name="set_su">設置回数</param>
        /// <param name="kyori">距離 較差計算要素</param>
        /// <returns>水平距離較差</returns>
        public static long DistanceDiff(int set_su, params double[] kyori)
        {
            // Returns the difference in thousandths as a long. The result is rounded by
            // Round.Distance and then truncated by the cast.
            long val = 0;

            // A set_su of 0 or less returns 0. A set_su of 1 compares two readings, and any larger
            // value takes the spread of four.
            if (set_su > 0)
            {
                if (set_su == 1)
                {
                    if (kyori.Length < 2)
                    {
                        return val;
                    }
                    // The readings are rounded in place, so the caller's array holds the rounded
                    // values afterwards.
                    kyori[0] = Round.Distance(kyori[0]);
                    kyori[1] = Round.Distance(kyori[1]);

                    val = (long)Round.Distance(Math.Abs(kyori[0] - kyori[1]) * 1000);
                }
                else
                {
                    if (kyori.Length < 4)
                    {
                        return val;
                    }
                    kyori[0] = Round.Distance(kyori[0]);
                    kyori[1] = Round.Distance(kyori[1]);
                    kyori[2] = Round.Distance(kyori[2]);
                    kyori[3] = Round.Distance(kyori[3]);

                    // The comparisons are reversed here: max_kyori ends up holding the smallest
                    // reading and min_kyori the largest, so min_kyori - max_kyori is the
                    // non-negative spread.
                    double max_kyori = kyori[0];
                    double min_kyori = kyori[0];

                    if (max_kyori > kyori[1])
                    {
                        max_kyori = kyori[1];
                    }
                    if (min_kyori < kyori[1])
                    {
                        min_kyori = kyori[1];
                    }
                    if (max_kyori > kyori[2])
                    {
                        max_kyori = kyori[2];
                    }
                    if (min_kyori < kyori[2])
                    {
                        min_kyori = kyori[2];
                    }
                    if (max_kyori > kyori[3])
                    {
                        max_kyori = kyori[3];
                    }
                    if (min_kyori < kyori[3])
                    {
                        min_kyori = kyori[3];
                    }

                    val = (long)Round.Distance((min_kyori - max_kyori) * 1000);
                }
            }

            return val;
        }

        /// <summary>
        /// 水平距離・高低差比較
        /// </summary>
        /// <param name="set_su">設置回数</param>
        /// <param name="kyori">距離 較差計算要素</param>
        /// <returns>水平距離・高低差配列[0] = 水平距離，[1] = 高低差1，[2] = 高低差2</returns>
        public static long[] DistanceRange(int set_su, params double[] kyori)
        {
            // Each slot is a difference in thousandths, clamped to 999. A slot left at -999 was
            // not computed. With set_su 1, the second and third slots always stay -999.
            double tempVal;
            long aLen = -999;
            long bLen = -999;
            long dLen = -999;

            // A set_su of 0 or less, or too few readings, returns all three -999 markers.
            if (set_su > 0)
            {
                if (set_su == 1)
                {
                    if (kyori.Length < 2)
                    {
                        long[] ret = { aLen, bLen, dLen };
                        return ret;
                    }
                    kyori[0] = Round.Distance(kyori[0]);
                    kyori[1] = Round.Distance(kyori[1]);

                    tempVal = System.Math.Abs(kyori[0] - kyori[1]) * 1000;
                    tempVal = Round.Distance(tempVal);

                    // No lower clamp is needed because Math.Abs makes the value non-negative.
                    if (tempVal > 999)
                    {
                        tempVal = 999;
                    }
                    aLen = (long)tempVal;
                }
                else
                {
                    if (kyori.Length < 4)
                    {
                        long[] ret = { aLen, bLen, dLen };
                        return ret;
                    }
                    kyori[0] = Round.Distance(kyori[0]);
                    kyori[1] = Round.Distance(kyori[1]);
                    kyori[2] = Round.Distance(kyori[2]);
                    kyori[3] = Round.Distance(kyori[3]);

                    tempVal = System.Math.Abs(kyori[0] - kyori[1]) * 1000;
                    tempVal = Round.Distance(tempVal);

                    if (tempVal > 999)
                    {
                        tempVal = 999;
                    }
                    aLen = (long)tempVal;

                    tempVal = System.Math.Abs(kyori[2] - kyori[3]) * 1000;
                    tempVal = Round.Distance(tempVal);

                    if (tempVal > 999)
                    {
                        tempVal = 999;
                    }
                    bLen = (long)tempVal;

                    // The third slot compares the rounded means of the two pairs,
                    // (kyori[0]+kyori[1])/2 against (kyori[2]+kyori[3])/2.
                    var kyori1 = (kyori[0] + kyori[1]) / 2;
                    kyori1 = Round.Distance(kyori1);

                    var kyori2 = (kyori[2] + kyori[3]) / 2;
                    kyori2 = Round.Distance(kyori2);

                    tempVal = System.Math.Abs(kyori1 - kyori2) * 1000;
                    tempVal = Round.Distance(tempVal);

                    if (tempVal > 999)
                    {
                        tempVal = 999;
                    }
                    dLen = (long)tempVal;
                }
            }

            {
                long[] ret = { aLen, bLen, dLen };
                return ret;
            }
        }

        #endregion 機械高相互観測 - 計算 補助関数
    }
}
