namespace Melvovex.Calc
{
    /// <summary>
    /// 測径法夾角の単位変換を行うメソッド群のクラスです.
    /// </summary>
    public static class AngleConverter
    {
        /// <summary>
        /// ラジアンを秒値に変換します.
        /// </summary>
        /// <param name="v">ラジアン 夾角</param>
        /// <returns>測定順表現による秒</returns>
        public static long RadToSec(double v)
        {
            if (!v.IsValid()) return (long)v;
            if (v.Equals(0d)) return 0;
            // Plain seconds, truncated toward zero rather than rounded: 1 rad is 206264.8 s and
            // yields 206264. DmsToSec rounds instead. The 1e-7 away from zero lifts a whole second
            // that lands a hair short through radians (10" gives 9.9999999) back to it.
            return (long)(v * 180d * 60d * 60d / System.Math.PI + System.Math.Sign(v) * 1E-7); // 桁落ち対策
        }

        /// <summary>
        /// ラジアンを度表現に変換します.
        /// </summary>
        /// <param name="v">ラジアン夾角</param>
        /// <returns>夾角 ラジアンから 度</returns>
        public static double RadToDeg(double v)
        {
            if (!v.IsValid()) return v;
            if (v.Equals(0d)) return 0d;
            return v * 180d / System.Math.PI;
        }

        /// <summary>
        /// ラジアンの測径法夾角表現に変換します.
        /// </summary>
        /// <param name="v">ラジアンの夾角</param>
        /// <returns>測径法夾角</returns>
        public static double RadToDms(double v)
        {
            if (!v.IsValid()) return v;
            if (v.Equals(0d)) return 0d;
            // The DMS double packs degrees in the integer part, minutes in the first two decimals
            // and seconds in the next two: 30.5° becomes 30.3000.
            return DegToDms(RadToDeg(v));
        }

        /// <summary>
        /// ラジアンの測径法夾角表現に変換します.
        /// <para>文字列は時-分-秒, 小数点以下は秒未満の値</para>
        /// </summary>
        /// <param name="v">ラジアンの夾角</param>
        /// <returns>測径法（測定順表現）夾角</returns>
        public static string RadToDmsHyphen(double v)
        {
            if (!v.IsValid()) return "";
            // Zero gets a two-digit degree field; otherwise the degree field is left unpadded,
            // e.g. "5-00-00".
            if (v.Equals(0d)) return "00-00-00";
            return DmsToDmsHyphen(RadToDms(v));
        }

        /// <summary>
        /// Converts degree to seconds.
        /// </summary>
        /// <param name="v">A Viewing angle as a double degree</param>
        /// <returns>A Viewing angle as a long second</returns>
        public static long DegToSec(double v)
        {
            // NaNならそれを返す
            if (!v.IsValid()) return (long)v;
            // ラジアンに変換してから秒に変換する
            return RadToSec(DegToRad(v));
        }

        /// <summary>
        /// 度をラジアンに変換します.
        /// </summary>
        /// <param name="v">度の夾角</param>
        /// <returns>長ラジアン</returns>
        public static double DegToRad(double v)
        {
            return v.IsValid() ? v * System.Math.PI / 180d : v;
        }


        /// <summary>
        /// 度の夾角を測径法の度分秒表現に変換する.
        /// </summary>
        /// <param name="v">Viewing angle as a double degree</param>
        /// <returns>Viewing angle as a double dms</returns>
        public static double DegToDms(double v)
        {
            if (!v.IsValid()) return v;
            return _deg_dms(v) / 10000.0;
        }
        /// <summary>
        /// 度の測径法夾角を文字列に変換します. ハイフン区切り文字列に変換
        /// </summary>
        /// <param name="v">Viewing angle as a double degree</param>
        /// <returns>Viewing angle as a string</returns>
        public static string DegToDmsHyphen(double v)
        {
            if (!v.IsValid()) return "";
            return DmsToDmsHyphen(DegToDms(v));
        }

        /// <summary>
        /// 測径法の度分秒表現を秒に変換します.
        /// </summary>
        /// <param name="v">測径法の夾角 (PDMS 由来の double(eg. 270000.04)</param>
        /// <returns>秒</returns>
        public static long DmsToSec(double v)
        {
            if (!v.IsValid()) return (long)v;
            // Scaling by 10000 gives DDDMMSS form: 30.3015 becomes 303015, then 30°30'15" = 109815
            // s.
            return _dms_sec(v * 10000.0);
        }
        /// <summary>
        /// 度分秒ラジアンに変換する.
        /// </summary>
        /// <param name="v">Viewing angle as a double dms</param>
        /// <returns>Viewing angle as a double radian</returns>
        public static double DmsToRad(double v)
        {
            return !v.IsValid() ? v : DegToRad(DmsToDeg(v));
        }
        /// <summary>
        /// 度分秒を度表現に変換する.
        /// </summary>
        /// <param name="v">Viewing angle as a double dms</param>
        /// <returns>Viewing angle as a double degree</returns>
        public static double DmsToDeg(double v)
        {
            return !v.IsValid() ? v : _dms_deg(v * 10000.0);
        }
        /// <summary>
        /// 度分秒表示をハイフン区切りの文字列に変換します.
        /// </summary>
        /// <param name="v">Viewing angle as a double dms</param>
        /// <returns>Viewing angle as a string xx-xx-xx.xx</returns>
        public static string DmsToDmsHyphen(double v)
        {
            if (!v.IsValid()) return "";
            // pdms の Double 表記での小数形式に, 一旦文字列にする
            var s = Round.Numeric(SecToDms(DmsToSec(v)), Digit.D4).ToString("F4", System.Globalization.CultureInfo.InvariantCulture).Split('.');
            if (s.Length == 1)
            {   // 整数しかない場合
                return s[0] + "-00-00";
            }
            var hh = s[0];
            var tt = s[1];
            if (tt.Length <= 2)
            {   // 分まで
                return hh + "-" + tt.PadRight(2, '0') + "-" + "00";
            }
            else
            {   // 秒未満まで
                // F4 leaves four decimals, minutes then seconds, so 30.3015 becomes "30-30-15";
                // anything below a second is not shown.
                return hh + "-" + tt.Substring(0, 2) + "-" + tt.Substring(2).PadRight(2, '0');
            }
        }

        /// <summary>
        /// 測定順表現の秒をラジアンに変換します.
        /// </summary>
        /// <param name="v">測定順表現による秒</param>
        /// <returns>ラジアン 夾角</returns>
        public static double SecToRad(long v)
        {
            return (v.IsValid()) ? DmsToRad(SecToDms(v)) : v;
        }
        /// <summary>
        /// 測定順表現の秒を度数角に変換します.
        /// </summary>
        /// <param name="v">測定順表現による秒</param>
        /// <returns>度数 夾角</returns>
        public static double SecToDeg(long v)
        {
            return (v.IsValid()) ? DmsToDeg(SecToDms(v)) : v;
        }

        /// <summary>
        /// 測定順表現の秒を測径法夾角に変換します.
        /// </summary>
        /// <param name="v">測定順表現による秒</param>
        /// <returns>測径法夾角</returns>
        public static double SecToDms(long v)
        {
            return v.IsValid() ? _sec_dms(v) / 10000.0 : v;
        }

        /// <summary>
        /// Normalize an angle to 0 &lt;= angle &lt; 2 pi.
        /// </summary>
        /// <param name="value">value as this angle</param>
        /// <returns>normalized radian</returns>
        public static double Normalize(double value)
        {
            if (!value.IsValid()) return value;

            double norm = value;
            // Adds or subtracts one 2π per pass, so the loop count grows with |value|. Exactly 2π
            // exits here and is zeroed below.
            while (norm > (System.Math.PI * 2.0) || norm < 0.0)
            {
                if (norm > (System.Math.PI * 2.0))
                {
                    norm -= (System.Math.PI * 2.0);
                }
                else
                {
                    norm += (System.Math.PI * 2.0);
                }
            }
            // Results within 1e-9 of 0 or 2π become 0, keeping the result in [0, 2π): 7.0 gives
            // about 0.7168, -0.1 about 6.1832.
            if (System.Math.Abs(norm) < 1e-9 || System.Math.Abs(norm - (System.Math.PI * 2.0)) < 1e-9)
            {
                norm = 0.0;
            }
            return norm;
        }

        //private

        private static long _dms_sec(double v)
        {
            // 北側, 東側は +, 南側, 西側は -, 
            double d = System.Math.Abs(v); // 絶対値にする

            // 小数点以下（元データが秒より小さいデータ）
            long i;
            // The 1e-7 lifts a value a hair below a whole hundred, such as 302999.9999999, so it
            // still yields DDDMM 3030.
            long s = (long)(d / 100.0 + 1E-7); // 桁落ち対策, + 1E-7
            d -= s * 100.0;
            // ここで s は 分データ, d は 秒データ
            i = s / 100;
            // Fields are not range-checked: 75 in the seconds field simply counts as 75 s.
            s = s % 100;
            // 秒値に変換（dは秒の小数を含む）
            d = d + s * 60.0 + i * 3600.0;
            //絶対値なので正負を判定しなおす
            if (v >= 0.0)
            {
                // Math.Round rounds halves to even, so 0.5 s gives 0 and 1.5 s gives 2.
                return (long)System.Math.Round(d);
            }
            else
            {
                return (long)System.Math.Round(-(d));
            }
        }
        private static double _sec_dms(double v)
        {
            // 北側, 東側は +, 南側, 西側は -, 
            var d = System.Math.Abs(v) + 1E-7; // 絶対値にする, // 桁落ち対策, + 1E-7

            // 小数点以下（元データが秒より小さいデータ）
            var s = (long)(d / 60.0);
            d -= s * 60.0;
            // Floating error can leave the remainder above 60; a minute is carried and the seconds
            // cleared.
            if (d > 60.0)
            {	// 秒が60いかないといけない
                s++;
                d = 0;
            }
            // ここで s は 分データ, d は 秒データ
            var i = s / 60;
            s %= 60;
            // Repacks as DDDMMSS.ss: 109800 s gives 303000; the added 1e-7 stays in the result.
            d += s * 100.0 + i * 10000.0; //dms 用のデータに組む

            //絶対値なので正負を判定しなおす
            return (v >= 0.0) ? d : -d;
        }
        private static double _dms_deg(double v)
        {
            // Goes through whole seconds, so sub-second parts are rounded away before dividing:
            // DDDMMSS 303015 gives 109815/3600 = 30.50417.
            return _dms_sec(v) / 3600.0;
        }
        private static double _deg_dms(double v)
        {
            return _sec_dms(v * 3600.0);
        }
    }
}
