/*
 * Finds the circle that a round object presents to the instrument and returns the direction,
 * distances, slope and radius to its centre. A GeneratePlane overload first stores its inputs and
 * a fresh BasePalane in static fields. The one-observation form only validates the face
 * observation and sets Plane0Ready. The three-observation form solves the circle from the face
 * point and the left and right edge directions and sets Plane1Ready. Centering then picks the
 * matching computation from those flags, so GeneratePlane must run first, and each call replaces
 * the state left by the previous one.
 */
using Melvovex.Calc;
using Melvovex.TotalStation.Calc.CogoCalc;
using System;

namespace Melvovex.TotalStation.Calc.Centering
{
    /// <summary>
    /// 3点求心算出クラス
    /// </summary>
    public static class CenteringCalc
    {
        /// <summary>
        /// Inputs kept from the last GeneratePlane call; Centering and the private helpers read
        /// them instead of taking parameters.
        /// </summary>
        private static CenteringFace _centeringFace;
        private static CenteringLine _centeringLeft;
        private static CenteringLine _centeringRight;
        private static BasePalane _basePlane;

        /// <summary>
        /// 3点求心算出（plane0:鉛直角が基準）
        /// </summary>
        /// <param name="centeringFace"></param>
        /// <returns></returns>
        public static bool GeneratePlane(CenteringFace centeringFace)
        {
            // 引数チェック
            _basePlane = new BasePalane();
            _centeringFace = centeringFace;
            _centeringLeft = null;
            _centeringRight = null;
            if (centeringFace == null || !centeringFace.Ha.IsValid() || !centeringFace.Va.IsValid() || !centeringFace.Sd.IsValid()) { return false; }

            _basePlane.Plane0Ready = true;
            return true;
        }

        /// <summary>
        /// 3点求心算出（plane1:左右の偏心測定値から求心）
        /// </summary>
        /// <param name="centeringFace"></param>
        /// <param name="centeringLeft"></param>
        /// <param name="centeringRight"></param>
        /// <returns></returns>
        public static bool GeneratePlane(CenteringFace centeringFace, CenteringLine centeringLeft, CenteringLine centeringRight)
        {
            // 引数チェック
            _basePlane = new BasePalane();
            _centeringFace = centeringFace;
            _centeringLeft = centeringLeft;
            _centeringRight = centeringRight;
            if (_centeringFace == null || !_centeringFace.Ha.IsValid() || !_centeringFace.Va.IsValid() || !_centeringFace.Sd.IsValid()) { return false; }
            if (_centeringLeft == null || _centeringLeft.Direction != CenteringLineDirection.Left || !_centeringLeft.Ha.IsValid() || !_centeringLeft.Va.IsValid()) { return false; }
            // Each edge observation must carry the matching direction tag, so a Left line passed
            // as the right argument fails here; edges need angles only, no distance.
            if (_centeringRight == null || _centeringRight.Direction != CenteringLineDirection.Right || !_centeringRight.Ha.IsValid() || !_centeringRight.Va.IsValid()) { return false; }

            // 計算可能かチェック
            return Cogo2tgt_CalcOfsCircle();
        }

        /// <summary>
        /// 3点求心算出
        /// </summary>
        /// <param name="centeringMeasurement"></param>
        /// <returns></returns>
        public static CenteringResult Centering(CenteringMeasurement centeringMeasurement)
        {
            // At most one flag is set, since each GeneratePlane replaces _basePlane and sets a
            // single flag. Before any setup the struct is default, so null is returned.
            if (_basePlane.Plane0Ready)
            {
                return CenteringPlane0(centeringMeasurement);
            }
            else if (_basePlane.Plane1Ready)
            {
                return CenteringPlane1(centeringMeasurement);
            }

            return null;
        }

        /// <summary>
        /// 求心算出（plane0:鉛直角を偏心点の見通し下がり分を基準に）
        /// </summary>
        /// <param name="centeringMeasurement"></param>
        /// <returns></returns>
        private static CenteringResult CenteringPlane0(CenteringMeasurement centeringMeasurement)
        {
            // 80度
            double dA2 = Math.Sin(Melvovex.Calc.AngleConverter.SecToRad(80L * 60L * 60L));

            // 入力値に対していちいちマイナスかけたくないので、器械高ありに変更
            Cogo.CogoAngDist cad = _centeringFace.ToCogoAngDist();
            Cogo.CogoAng cogoAng = centeringMeasurement.ToCogoAng();
            if (BasicCalc.VerticalOffset == VerticalOffset.H0)
            {
                // With VerticalOffset.H0 the angle becomes 5π/2 − Va, written as 2π − Va + π/2 to
                // stay positive before Normalize. This turns an altitude into a zenith angle:
                // altitude π/6 gives 7π/3, one turn above π/3. Both observations are mapped so the
                // trigonometry below sees one convention.
                cad.Va = 6.283185307179586 - cad.Va + 1.5707963267948966;
                cad.Va = cad.Va.Normalize();
                cogoAng.Va = 6.283185307179586 - cogoAng.Va + 1.5707963267948966;
                cogoAng.Va = cogoAng.Va.Normalize();
            }

            // ２方向角
            long lngHa1 = cad.Ha.RadToSec();
            long lngHa2 = cogoAng.Ha.RadToSec();
            double dRotate = (lngHa1 - lngHa2).SecToRad();
            double angSin1 = Math.Abs(Math.Sin(dRotate));
            double angCos1 = Math.Cos(dRotate);

            // 求心目標点の水平からの高度角
            double dVAngle2 = (90L * 60L * 60L - cogoAng.Va.RadToSec()).SecToRad();
            // Altitude of the measured point is 90° minus its zenith angle, e.g. zenith 80° gives
            // altitude 10°.
            double angSin2 = Math.Sin(dVAngle2);
            double angCos2 = Math.Cos(dVAngle2);

            // 偏心測定値の不整
            if (angSin1 > dA2 || angCos1 < 0.0 || angSin2 > dA2 || angCos2 < 0.0)
            {
                // Rejected when the edge lies more than 80° from the centre direction (|sin| above
                // sin 80° ≈ 0.985) or behind it (cos negative). Also rejected when the altitude
                // exceeds 80° or passes ±90°.
                return null;
            }

            // BasicCalc reads Va the way VerticalOffset says, so it takes the face's own Va.
            double hd = BasicCalc.HorizontalDistance(cad.Sd, _centeringFace.Va);
            // The sight to the edge is tangent to the circle, so sin θ = r / (hd + r), with hd the
            // distance to the face point and hd + r the distance to the centre. Solving gives r =
            // hd·sin θ / (1 − sin θ); hd 10 and θ 30° give r 10.
            double centeringRadius = Round.Numeric(hd * angSin1 / (1.0 - angSin1));
            // Slope length to the centre along the measured altitude, then its horizontal and
            // vertical parts: altitude 0 in the example gives 20, 20 and 0. Each value is rounded
            // before it is reused.
            double centeringLength = Round.Numeric((hd + centeringRadius) / angCos2);
            double centeringHd = Round.Numeric(centeringLength * angCos2);
            double centeringVd = Round.Numeric(centeringLength * angSin2);

            double hp = Round.Numeric(centeringVd / centeringHd * 100.0);   // 勾配

            // Direction is the face observation's Ha, and Va is the measurement's raw value rather
            // than the converted one.
            return new CenteringResult(_centeringFace.Ha, centeringMeasurement.Va, centeringLength, centeringHd, centeringVd, hp, centeringRadius);
        }

        /// <summary>
        /// The horizontal distance and direction to the centre are already known from setup; each
        /// measurement only supplies the vertical angle.
        /// </summary>
        private static CenteringResult CenteringPlane1(CenteringMeasurement centeringMeasurement)
        {   // 入力値に対していちいちマイナスかけたくないので、器械高ありに変更
            Cogo.CogoAngDist cad = _centeringFace.ToCogoAngDist();
            Cogo.CogoAng cogoAng = centeringMeasurement.ToCogoAng();
            if (BasicCalc.VerticalOffset == VerticalOffset.H0)
            {
                cad.Va = 6.283185307179586 - cad.Va + 1.5707963267948966;
                cad.Va = cad.Va.Normalize();
                cogoAng.Va = 6.283185307179586 - cogoAng.Va + 1.5707963267948966;
                cogoAng.Va = cogoAng.Va.Normalize();
            }

            // 鉛直角
            double dRotate = cogoAng.Va;
            double angSin1 = Math.Sin(dRotate);
            double angCos1 = Math.Cos(dRotate);

            // The converted Va is treated as a zenith angle: slope distance is Hd / sin Va, and
            // height is that times cos Va. Both are absolute, so Vd and the slope are never
            // negative. Hd 20 and Va 60° give 23.094, 11.547 and 57.735 %.
            double hd = Math.Abs(Round.Numeric(_basePlane.Hd / angSin1));
            double vd = Math.Abs(Round.Numeric(hd * angCos1));
            double hp = Round.Numeric(vd / _basePlane.Hd * 100.0);   // 勾配

            return new CenteringResult(_basePlane.Ha, centeringMeasurement.Va, hd, _basePlane.Hd, vd, hp, _basePlane.Rad);
        }

        /// <summary>
        /// 座標計算
        /// </summary>
        /// <returns></returns>
        private static bool Cogo2tgt_CalcOfsCircle()
        {
            // 器械高補正
            Cogo.CogoAngDist cad = _centeringFace.ToCogoAngDist();
            Cogo.CogoAng cogoLeft = _centeringLeft.ToCogoAng();
            Cogo.CogoAng cogoRight = _centeringRight.ToCogoAng();
            // All three directions become 1/16-second integers, with ANG_DEG360L per turn.
            // GetLongHaVa rejects vertical angles pointing straight up or down.
            if (!GetLongHaVa(cad, out long lngHa1, out long lngVa1) ||
                !GetLongHaVa(cogoLeft, out long lngHa2, out long lngVa2) ||
                !GetLongHaVa(cogoRight, out long lngHa3, out long lngVa3))
            {
                return false;
            }

            // 負角補正
            while (lngHa2 < 0L)
            {
                lngHa2 += Cogo.ANG_DEG360L;
            }

            lngHa2 %= Cogo.ANG_DEG360L;
            while (lngHa3 < 0L)
            {
                lngHa3 += Cogo.ANG_DEG360L;
            }

            lngHa3 %= Cogo.ANG_DEG360L;

            // 余角補正
            long lngOfsAngle = Math.Abs(lngHa2 - lngHa3);
            if (lngOfsAngle > Cogo.ANG_DEG180L)
            {
                // Folds the gap between the edges into 0–180°, e.g. 350° apart becomes 10°.
                lngOfsAngle = Cogo.ANG_DEG360L - lngOfsAngle;
            }

            // Edges 0° or 180° apart are parallel and define no circle.
            if (lngOfsAngle % Cogo.ANG_DEG180L == 0L)
            {
                return false;
            }

            // 基本２方向が左回りになるように交換
            double radB = lngHa2 * Math.PI / Cogo.ANG_DEG180L;
            double radP = lngHa3 * Math.PI / Cogo.ANG_DEG180L;
            // Makes radP lie counter-clockwise of radB by less than a half turn, so sin(radP −
            // radB) is positive in the divisions below; the vertical angles are swapped too so
            // each pair stays together.
            if (Math.Sin(radP - radB) < 0.0)
            {
                long wk = lngHa2;
                lngHa2 = lngHa3;
                lngHa3 = wk;
                wk = lngVa2;
                lngVa2 = lngVa3;
                lngVa3 = wk;
            }

            // 方向角設定
            double dbl_dblBasicSurvey = BasicCalc.HorizontalDistance(cad.Sd, cad.Va);
            double dbl_dcBasicAngle = lngHa1 * Math.PI / Cogo.ANG_DEG180L;
            double dSin_VAngle0 = Math.Sin(dbl_dcBasicAngle - radB);
            double dSin_VAngle1 = Math.Sin(radP - dbl_dcBasicAngle);
            double dSin_VAngle2 = Math.Sin(radP - radB);

            // 平方根内容が負なら抜ける
            double s1 = Math.Pow(dSin_VAngle0 + dSin_VAngle1, 2.0);
            double s2 = Math.Pow(dSin_VAngle2, 2.0);
            double sResult = Math.Sqrt(s1 - s2);
            if (s1 - s2 < 0.0)
            {
                return false;
            }

            // 半径計算
            double dCog_dblResultH = dbl_dblBasicSurvey / dSin_VAngle2 * (dSin_VAngle0 + dSin_VAngle1 + sResult);
            // ResultH is the distance along edge radB to its tangent point. ResultP, the centre's
            // perpendicular offset from that edge, equals the radius. Check: radB −30°, face 0°,
            // radP 30°, distance 10 give s0 = s1 = 0.5, s2 ≈ 0.866, root 0.5, ResultH ≈ 17.32 and
            // ResultP = 10, matching Plane0.
            double dCog_dblResultP = (1.0 - Math.Cos(radP - radB)) * dCog_dblResultH / dSin_VAngle2;

            // 円中心座標計算
            double xp = (dCog_dblResultH * Math.Cos(radB)) - (dCog_dblResultP * Math.Sin(radB));
            // Rotates (ResultH along radB, ResultP to its left) into the instrument frame; the
            // example gives centre (20, 0).
            double yp = (dCog_dblResultH * Math.Sin(radB)) + (dCog_dblResultP * Math.Cos(radB));

            // Both points have Z 0, so the returned slope distance equals the horizontal distance
            // and is stored as Hd.
            if (!Cogoline.CoordToAngDist(new Xyz(0, 0, 0), new Xyz(xp, yp, 0.0), out Cogo.CogoAngDist cogoAngDist))
            {
                return false;
            }

            _basePlane.Ha = cogoAngDist.Ha;
            _basePlane.Hd = cogoAngDist.Sd;
            _basePlane.Rad = dCog_dblResultP;
            _basePlane.Pt = new Xyz(xp, yp, 0.0);

            // Set only after every check has passed, so a failed solve leaves Centering returning
            // null.
            _basePlane.Plane1Ready = true;
            return true;
        }

        /// <summary>
        /// Ha,VaをANGSEC16に変換
        /// </summary>
        /// <param name="cogoAngDist"></param>
        /// <param name="lngHa"></param>
        /// <param name="lngVa"></param>
        /// <returns></returns>
        private static bool GetLongHaVa(Cogo.CogoAngDist cogoAngDist, out long lngHa, out long lngVa)
        {
            Cogo.CogoAng cogoAng = new Cogo.CogoAng
            {
                Ha = cogoAngDist.Ha,
                Va = cogoAngDist.Va,
            };
            bool b = GetLongHaVa(cogoAng, out lngHa, out lngVa);
            cogoAngDist.Ha = cogoAng.Ha;
            cogoAngDist.Va = cogoAng.Va;
            return b;
        }

        /// <summary>
        /// Ha,VaをANGSEC16に変換
        /// </summary>
        /// <param name="cogoAng"></param>
        /// <param name="lngHa"></param>
        /// <param name="lngVa"></param>
        /// <returns></returns>
        private static bool GetLongHaVa(Cogo.CogoAng cogoAng, out long lngHa, out long lngVa)
        {
            // 器械高補正
            if (BasicCalc.VerticalOffset == VerticalOffset.H0)
            {
                cogoAng.Va = 6.283185307179586 - cogoAng.Va + 1.5707963267948966;
                cogoAng.Va = cogoAng.Va.Normalize();
            }

            lngHa = cogoAng.Ha.RadToSec() * 16L;
            lngVa = cogoAng.Va.RadToSec() * 16L;

            // 0～360度に正規化
            lngVa = (lngVa + Cogo.ANG_DEG360L) % Cogo.ANG_DEG360L;

            // 角度整合
            if (lngVa == 0L || lngVa == Cogo.ANG_DEG180L)
            {
                // Adding a turn before the modulo keeps readings down to −360° non-negative.
                // Exactly 0° or 180° points straight up or down and gives no horizontal direction.
                return false;
            }

            // ハーフターン整合
            if (lngVa >= Cogo.ANG_DEG180L)
            {
                // A zenith angle past 180° is a face-right reading: Ha 10° with Va 270° becomes Ha
                // 190° with Va 90°.
                lngHa = (lngHa + Cogo.ANG_DEG180L) % Cogo.ANG_DEG360L;
                lngVa = Cogo.ANG_DEG360L - lngVa;
            }

            return true;
        }

        /// <summary>
        /// 3点求心算出の中継結果
        /// </summary>
        private struct BasePalane
        {
            public double Rad;
            public double Ha;
            public double Hd;
            public Xyz Pt;
            public bool Plane0Ready;
            public bool Plane1Ready;
        }
    }
}
