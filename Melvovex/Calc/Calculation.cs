/*
 * Rounds distances, heights, angles and coordinates to a set number of decimal places with one of
 * four rounding modes, all configured through static properties of Round that every caller shares.
 * Changing a setting therefore affects every later call in the process. Each numeric path ends in
 * Numeric and then RoundMain, which splits the absolute value into an integer part and a scaled
 * fraction and decides whether to carry, using a small tolerance. Angles are rounded in seconds,
 * converting through AngleConverter on the way in and out.
 */
using System;

using static System.Math;

namespace Melvovex.Calc
{
    /// <summary>
    /// 桁数
    /// </summary>
    public enum Digit
    {
        /// <summary>
        /// 小数点以下の桁数
        /// </summary>
        D0, D1, D2, D3, D4, D5, D6, D7, D8, D9,
        /// <summary>
        /// 丸めなし
        /// </summary>
        FLOAT
    }

    /// <summary>
    /// 四捨五入タイプ
    /// </summary>
    public enum Rounding
    {
        /// <summary>
        /// 切り捨て
        /// </summary>
        DOWN,
        /// <summary>
        /// 二捨三入
        /// </summary>
        TDTU,
        /// <summary>
        /// 四捨五入
        /// </summary>
        FDFU,
        /// <summary>
        /// 切り上げ
        /// </summary>
        UP,
    }

    /// <summary>
    /// 座標の計算タイプ
    /// </summary>
    public enum Calculation
    {
        /// <summary>
        /// 丸める
        /// </summary>
        ROUND,
        /// <summary>
        /// 実数
        /// </summary>
        FLOAT
    }

    /// <summary>
    /// 角度の最小単位
    /// </summary>
    public enum Second
    {
        /// <summary>
        /// 1秒
        /// </summary>
        S1,
        /// <summary>
        /// 5秒
        /// </summary>
        S5,
        /// <summary>
        /// 10秒
        /// </summary>
        S10
    }

    /// <summary>
    /// 鉛直角のタイプ
    /// </summary>
    public enum VerticalOffset
    {
        /// <summary>
        /// 天頂起算
        /// </summary>
        T0,
        /// <summary>
        /// 水平起算
        /// </summary>
        H0,
    }

    /// <summary>
    /// 丸め処理クラス
    /// </summary>
    public static class Round
    {
        /// <summary>
        /// These settings are static, so Coordinate, Distance, Angle and Height read whatever value
        /// was set last, from any caller.
        /// </summary>
        public static Digit CoordinateDigit { get; set; } = Digit.D3;

        public static Rounding CoordinateRounding { get; set; } = Rounding.FDFU;


        /// <summary>
        /// Has no initializer, so it starts at ROUND, the first member; FLOAT makes Coordinate skip
        /// rounding altogether.
        /// </summary>
        public static Calculation CoordinateCalculation { get; set; } //座標計算タイプ

        public static Digit DistanceDigit { get; set; } = Digit.D3;

        public static Rounding DistanceRounding { get; set; } = Rounding.FDFU;

        public static Digit AntilogarithmDigit { get; set; } = Digit.FLOAT;

        /// <summary>
        /// Properties without an initializer start at their enum's first member: AngleDigit is D0,
        /// AngleSecond is S1, HeightDigit is D0 and HeightRounding is DOWN.
        /// </summary>
        public static Digit AngleDigit { get; set; }

        public static Rounding AngleRounding { get; set; } = Rounding.FDFU;

        public static Second AngleSecond { get; set; }

        public static Digit HeightDigit { get; set; }

        public static Rounding HeightRounding { get; set; }

        /// <summary>
        /// Powers of ten indexed by the Digit ordinal, D0 to D9; FLOAT has ordinal 10 and no entry
        /// here, so it must be filtered out before RoundMain runs.
        /// </summary>
        static readonly long[] _Exp010 = { 1, 10, 100, 1000, 10000, 100000,
        1000000, 10000000, 100000000, 1000000000 };

        /// <summary>
        /// 距離を丸める
        /// </summary>
        /// <param name="v">丸める対象</param>
        public static double Distance(double v) => Numeric(v, DistanceDigit, DistanceRounding);

        /// <summary>
        /// 真数を丸める
        /// </summary>
        /// <param name="v">丸める対象</param>
        public static double Antilogarithm(double v) => Numeric(v, AntilogarithmDigit, Rounding.FDFU);

        /// <summary>
        /// 角度を丸める
        /// </summary>
        /// <param name="v">丸める対象</param>
        public static double Angle(double v) => AngleConverter.SecToRad((long)Numeric(AngleConverter.RadToSec(v), AngleDigit, AngleRounding));

        /// <summary>
        /// 最小角度を丸める
        /// </summary>
        /// <param name="v">丸める対象</param>
        public static double MinimumAngle(double v) => MinimumAngle(v, AngleSecond);

        /// <summary>
        /// 最小角度を丸める
        /// </summary>
        /// <param name="v">丸める対象</param>
        /// <param name="second">秒</param>
        public static double MinimumAngle(double v, Second second)
        {

            if (!Extensions.IsValid(v)) return v;

            // Works in seconds, so the step sizes below are whole seconds.
            var vv = AngleConverter.RadToSec(v);

            long perTen;
            switch (second)
            {
                case Second.S10: perTen = 10; break;
                case Second.S5: perTen = 5; break;
                default: perTen = 1; break;
            }

            // A remainder above this value rounds up to the next step, and one at or below it
            // rounds down: with S10, 134 s becomes 130 and 135 becomes 140; with S5, 12 becomes 10
            // and 13 becomes 15.
            long mindegit;
            switch (second)
            {
                case Second.S10: mindegit = 4; break;
                case Second.S5: mindegit = 2; break;
                default: mindegit = 1; break;
            }

            // With S1 the remainder is below 1 and never passes the threshold of 1, so the value
            // only loses any fraction of a second.
            var v10_0 = vv % perTen;

            return AngleConverter.Normalize(
                AngleConverter.SecToRad(vv - v10_0 + ((v10_0 > mindegit) ? perTen : 0)));
        }

        /// <summary>
        /// 高さを丸める
        /// </summary>
        /// <param name="v">丸める対象</param>
        public static double Height(double v) => Numeric(v, HeightDigit, HeightRounding);

        /// <summary>
        /// 数値を四捨五入
        /// </summary>
        /// <param name="v">丸める対象</param>
        public static double Numeric(double v) => Numeric(v, Digit.D3, Rounding.FDFU);

        /// <summary>
        /// 数値を四捨五入
        /// </summary>
        /// <param name="v">丸める対象</param>
        /// <param name="digit">小数点以下の桁数</param>
        public static double Numeric(double v, Digit digit) => Numeric(v, digit, Rounding.FDFU);

        /// <summary>
        /// 数値を丸める
        /// </summary>
        /// <param name="v">丸める対象</param>
        /// <param name="digit">小数点以下の桁数</param>
        /// <param name="dec">丸めタイプ</param>
        public static double Numeric(double v, Digit digit, Rounding dec)
        {
            if (!Extensions.IsValid(v)) return v;
            // Returning here also keeps RoundMain from indexing past the end of _Exp010.
            if (digit == Digit.FLOAT) return v;

            // RoundMain hands back the split parts through these refs, but they are discarded
            // here.
            long seisu = 0, shosu = 0;

            return RoundMain(v, digit, dec, ref seisu, ref shosu);
        }

        /// <summary>
        /// 丸めた座標を生成
        /// </summary>
        /// <param name="value">現在座標</param>
        /// <returns></returns>
        public static Xyz Coordinate(Xyz value)
        {
            if (value == null) return value;
            return Coordinate(value.X, value.Y, value.Z);
        }

        /// <summary>
        /// 任意の座標の丸めた座標を生成
        /// </summary>
        /// <param name="x">Ｘ座標</param>
        /// <param name="y">Ｙ座標</param>
        /// <returns></returns>
        public static Xyz Coordinate(double x, double y) => Coordinate(x, y, Melvovex.Constant.Empty);

        /// <summary>
        /// 任意の座標の丸めた座標を生成
        /// </summary>
        /// <param name="x">Ｘ座標</param>
        /// <param name="y">Ｙ座標</param>
        /// <param name="z">Ｚ座標</param>
        /// <returns></returns>
        public static Xyz Coordinate(double x, double y, double z)
        {
            // If either setting is FLOAT, the values come back unchanged, still wrapped in a new
            // Xyz.
            if (CoordinateCalculation == Calculation.FLOAT) return new Xyz(x, y, z);
            if (CoordinateDigit == Digit.FLOAT) return new Xyz(x, y, z);

            var nx = Numeric(x, CoordinateDigit, CoordinateRounding);
            var ny = Numeric(y, CoordinateDigit, CoordinateRounding);
            // Only a z accepted by Extensions.IsValid is rounded; otherwise the two-value Xyz
            // constructor is used. The Coordinate(x, y) overload passes Constant.Empty as z.
            if (Extensions.IsValid(z))
            {
                var nz = Numeric(z, CoordinateDigit, CoordinateRounding);
                return new Xyz(nx, ny, nz);
            }
            else return new Xyz(nx, ny);

        }

        /// <summary>
        /// Rounds the absolute value and then restores the sign, so halves round away from zero and
        /// UP and DOWN act on magnitude.
        /// </summary>
        static double RoundMain(double value, Digit digit, Rounding dec, ref long seisu, ref long shosu)
        {
            var basenum = _Exp010[(int)digit];

            // For TDTU the value is rounded in units of 5 of the last kept digit: at D2, 1.23 / 5
            // = 0.246 rounds to 0.25, which becomes 1.25 after scaling back, while 1.22 gives
            // 0.244, rounds to 0.24 and becomes 1.20.
            if (dec == Rounding.TDTU) value /= 5d;

            var vv = Abs(value);
            // The tolerance grows with magnitude and basenum. It absorbs binary error, so a
            // remainder meant to be exactly 0.5 that lands a hair below it still rounds up. At D3,
            // a value near 2 gives an epsilon of about 2e-11.
            var epsilon = vv * 1e-14 * basenum;
            // Adding 1e-11 before truncating keeps a part such as 2.9999999999999 from dropping to
            // 2.
            seisu = (long)(vv + 1e-11);
            vv = basenum * (vv - seisu);
            shosu = (long)(vv + 1e-11);
            vv -= shosu;

            switch (dec)
            {
                case Rounding.TDTU:
                case Rounding.FDFU:
                    if (vv > 0.5 - epsilon) shosu += 1;
                    break;
                case Rounding.UP:
                    // Any remainder beyond the tolerance carries: 1.201 at D2 gives 1.21.
                    if (vv > epsilon) shosu += 1;
                    break;
                case Rounding.DOWN:
                    // Carries only when the remainder is within epsilon of a whole unit, so this
                    // otherwise truncates.
                    if (vv > 1 - epsilon) shosu += 1;
                    break;
                default:
                    break;

            }
            if (dec == Rounding.TDTU)
            {
                // Undoes the division by 5 from the start, leaving a multiple of 5 in the last
                // kept digit.
                seisu *= 5;
                shosu *= 5;
            }
            // After a carry, shosu can reach basenum: 0.999 at D2 with FDFU gives shosu 100, which
            // moves into seisu for a result of 1.00.
            seisu = seisu + shosu / basenum;
            shosu = shosu % basenum;
            var result = seisu + (double)shosu / basenum;

            // The sign is restored only for a nonzero result, so a small negative value that
            // rounds to zero returns +0.
            return ((result > 1e-16) && (value < 0)) ? -result : result;
        }
    }
}
