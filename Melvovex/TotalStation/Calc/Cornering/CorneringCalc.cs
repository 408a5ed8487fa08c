/*
 * Locates a point that cannot be sighted directly by placing it on a vertical plane through a base
 * line. A GeneratePlane overload builds that line in the static _basePlane, either from two
 * observed points or from one point plus a second set one unit sideways of the sight line.
 * Cornering then intersects a measured sight with the plane, or, given an offset distance, extends
 * the base line beyond one end. In both cases it converts the point back to angle, distances and
 * slope percent from the instrument. GeneratePlane must succeed first, and each call replaces the
 * previous line.
 */
using Melvovex.Calc;
using Melvovex.TotalStation.Calc.CogoCalc;
using System;
using System.Runtime.CompilerServices;
using Melvovex.TotalStation.Calc.Cornering;

namespace Melvovex.TotalStation.Calc.Cornering
{
    /// <summary>
    /// 3点偏心算出クラス
    /// </summary>
    public static class CorneringCalc
    {
        /// <summary>
        /// Shared by every call and replaced at the start of each CogoPlan_Set2ptBasePlane.
        /// </summary>
        private static BasePlane _basePlane;

        /// <summary>
        /// 座標算出準備が完了したか
        /// </summary>
        public static bool IsPlaneReady { get { return _basePlane.Ready; } }

        /// <summary>
        /// 2点の座標算出(1+2)
        /// </summary>
        /// <param name="corneringBase"></param>
        /// <returns></returns>
        public static bool GeneratePlane(CorneringBase corneringBase)
        {
            if (corneringBase == null) { return false; }
            if (!corneringBase.Ha.IsValid()|| !corneringBase.Va.IsValid() || !corneringBase.Sd.IsValid()) { return false; }

            Xyz pt0 = new Xyz(0.0, 0.0, 0.0);
            Xyz pt1 = CogoCalc.Cogoline.AngDistToCoord(corneringBase);
            double x1 = (pt0.X - pt1.X) * (pt0.X - pt1.X);
            double y1 = (pt0.Y - pt1.Y) * (pt0.Y - pt1.Y);
            // Plan distance to the observed point, used as the station so the offset below is
            // taken at pt1 itself.
            double distLen = Round.Distance(Math.Sqrt(x1 + y1));
            double distAngle = 1.0;
            // Offsets 1 unit left of the sight line at the observed point, giving a base line
            // square to the line of sight: pt1 (10, 0, 2) gives pt2 near (10, 1, 2). If pt1 is
            // horizontally at the instrument, null comes back and setup fails.
            Xyz pt2 = Cogoline_OffsetToCoord(pt0, pt1, distLen, distAngle);
            return CogoPlan_Set2ptBasePlane(pt1, pt2);
        }

        /// <summary>
        /// 2点の座標算出(1+1)
        /// </summary>
        /// <param name="corneringBase1"></param>
        /// <param name="corneringBase2"></param>
        /// <returns></returns>
        public static bool GeneratePlane(CorneringBase corneringBase1, CorneringBase corneringBase2)
        {
            if (corneringBase1 == null) { return false; }
            if (!corneringBase1.Ha.IsValid() || !corneringBase1.Va.IsValid() || !corneringBase1.Sd.IsValid()) { return false; }
            if (corneringBase2 == null) { return false; }
            if (!corneringBase2.Ha.IsValid() || !corneringBase2.Va.IsValid() || !corneringBase2.Sd.IsValid()) { return false; }

            Xyz pt1 = CogoCalc.Cogoline.AngDistToCoord(corneringBase1);
            Xyz pt2 = CogoCalc.Cogoline.AngDistToCoord(corneringBase2);
            return CogoPlan_Set2ptBasePlane(pt1, pt2);
        }

        /// <summary>
        /// 3点偏心算出
        /// </summary>
        /// <param name="corneringMeasurement"></param>
        /// <returns></returns>
        public static CorneringResult Cornering(CorneringMeasurement corneringMeasurement)
        {
            if (corneringMeasurement == null) { return null; }
            if (!corneringMeasurement.Ha.IsValid() || !corneringMeasurement.Va.IsValid()) { return null; }

            // Null when no line is set or the sight cannot meet the plane at a usable angle.
            var pt0 = CogoPlan_Calc2PtPlane(corneringMeasurement.ToCogoAng());
            if (pt0 != null)
            {
                if (!CogoCalc.Cogoline.CoordToAngDist(new Xyz(0.0, 0.0, 0.0), pt0, out CogoCalc.Cogo.CogoAngDist cad))
                {
                    return null;
                }

                // 勾配（％）
                double hp = Constant.Empty;
                // Slope percent stays Constant.Empty when Hd equals Constant.Empty.
                if (cad.Hd != Constant.Empty)
                {
                    hp = (cad.Vd / cad.Hd) * 100.0;
                    hp = Round.Numeric(hp);
                }

                return new CorneringResult(cad.Ha, cad.Va, cad.Sd, cad.Hd, cad.Vd, hp);
            }
            return null;
        }

        /// <summary>
        /// 3点偏心算出（オフセット距離の指定つき）
        /// </summary>
        /// <param name="corneringMeasurement"></param>
        /// <param name="distanceOffset"></param>
        /// <returns></returns>
        public static CorneringResult Cornering(CorneringMeasurement corneringMeasurement, double distanceOffset)
        {
            return Cornering(corneringMeasurement, distanceOffset, CorneringOffsetBasePoint.Point1);
        }

        /// <summary>
        /// 3点偏心算出（オフセット距離の指定つき、基準点使用位置付き）
        /// </summary>
        /// <param name="corneringMeasurement"></param>
        /// <param name="distanceOffset"></param>
        /// <returns></returns>
        public static CorneringResult Cornering(CorneringMeasurement corneringMeasurement, double distanceOffset, CorneringOffsetBasePoint offsetBasePoint)
        {
            if (corneringMeasurement == null) { return null; }
            if (!corneringMeasurement.Ha.IsValid() || !corneringMeasurement.Va.IsValid()) { return null; }

            if (!_basePlane.Ready) { return null; }

            // 基準点使用位置に応じて使用する点と距離を決定
            Xyz p1 = offsetBasePoint == CorneringOffsetBasePoint.Point1 ? _basePlane.Pt2 : _basePlane.Pt1;
            // Point1 extends the line beyond Pt1, running from Pt2 toward Pt1; any other choice
            // extends beyond Pt2.
            Xyz p2 = offsetBasePoint == CorneringOffsetBasePoint.Point1 ? _basePlane.Pt1 : _basePlane.Pt2;
            // Passing 0 as the base length below makes Cogo2tgt_Calc2PtTarget use the real 3D
            // distance between the points.
            double dist12 = (offsetBasePoint == CorneringOffsetBasePoint.Point1) ? distanceOffset : distanceOffset;

            // オフセット点算出
            OffsetResult or = Cogo2tgt_Calc2PtTarget(p1, p2, 0.0, dist12);
            if (or.Result)
            {
                if (!CogoCalc.Cogoline.CoordToAngDist(new Xyz(0.0, 0.0, 0.0), or.Pt, out CogoCalc.Cogo.CogoAngDist cad))
                {
                    return null;
                }

                // 角度は正規化しておく
                cad.Ha = cad.Ha.Normalize();

                // Recomputed from Sd and Va through BasicCalc, which reads Va in the
                // VerticalOffset convention that CoordToAngDist returned.
                cad.Hd = BasicCalc.HorizontalDistance(cad.Sd, cad.Va);
                cad.Vd = BasicCalc.VerticalDistance(cad.Sd, cad.Va);

                // 勾配（％）
                double hp = Constant.Empty;
                if (cad.Hd != Constant.Empty)
                {
                    hp = (cad.Vd / cad.Hd) * 100.0;
                    hp = Round.Numeric(hp);
                }

                return new CorneringResult(cad.Ha, cad.Va, cad.Sd, cad.Hd, cad.Vd, hp);
            }
            return null;
        }

        /// <summary>
        /// オフセット点算出
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="sta"></param>
        /// <param name="ofs"></param>
        /// <returns></returns>
        private static Xyz Cogoline_OffsetToCoord(Xyz pt1, Xyz pt2, double sta, double ofs)
        {
            // Needs two distinct plan positions; otherwise the direction is undefined and null is
            // returned.
            if (!pt1.IsValid2D() || !pt2.IsValid2D() || pt1.Equals2D(pt2))
            {
                return null;
            }
            double dX = pt2.X - pt1.X;
            double dY = pt2.Y - pt1.Y;
            double dZ = pt2.Z - pt1.Z;
            double d1 = MathEx.Hypot(dX, dY);
            double cosA = dX / d1;
            double sinA = dY / d1;
            // sta runs along pt1→pt2 and ofs to its left, rotated +90°. The height grows with sta
            // along the line's grade.
            double px = pt1.X + cosA * sta - sinA * ofs;
            double py = pt1.Y + sinA * sta + cosA * ofs;
            double pz = pt1.Z + dZ * sta / d1;
            if (!pz.IsValid())
            {
                pz = 0.0;
            }
            return new Xyz(px, py, pz);
        }

        /// <summary>
        /// 基準座標計算
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <returns></returns>
        private static bool CogoPlan_Set2ptBasePlane(Xyz pt1, Xyz pt2)
        {
            // Reset before validation so a failure leaves Ready false and later Cornering calls
            // return null.
            _basePlane = new BasePlane();

            if (pt2 == null || !pt1.IsValid2D() || !pt2.IsValid2D() || pt1.Equals2D(pt2))
            {
                return false;
            }
            _basePlane.Pt1 = new Xyz(pt1.X, pt1.Y, pt1.Z);
            _basePlane.Pt2 = new Xyz(pt2.X, pt2.Y, pt2.Z);
            _basePlane.LineX = pt2.X - pt1.X;
            _basePlane.LineY = pt2.Y - pt1.Y;
            _basePlane.LineL = Melvovex.Calc.MathEx.Hypot(_basePlane.LineX, _basePlane.LineY);
            // Unit direction of the line in plan; C is 0 because the plane is vertical.
            _basePlane.Vec.A = _basePlane.LineX / _basePlane.LineL;
            _basePlane.Vec.B = _basePlane.LineY / _basePlane.LineL;
            _basePlane.Vec.C = 0.0;
            _basePlane.Ready = true;
            return true;
        }

        /// <summary>
        /// 2点偏心算出
        /// </summary>
        /// <param name="cogoAng"></param>
        /// <returns></returns>
        private static Xyz CogoPlan_Calc2PtPlane(CogoCalc.Cogo.CogoAng cogoAng)
        {
            if (!_basePlane.Ready) { return null; }

            // 高度：器械0アリのときはラジアンをマイナスして(pi/2)足す
            if (BasicCalc.VerticalOffset == VerticalOffset.H0)
            {
                cogoAng.Va = 6.283185307179586 - cogoAng.Va + 1.5707963267948966;
                cogoAng.Va = cogoAng.Va.Normalize();
            }

            // 角度を1/16秒単位に変換
            long haSec16 = cogoAng.Ha.RadToSec() * 16;
            // RadToSec gives whole seconds; times 16 matches the ANG_DEG constants.
            long vaSec16 = cogoAng.Va.RadToSec() * 16;

            // Vector from Pt1 to the instrument.
            double v10X = -_basePlane.Pt1.X;
            double v10Y = -_basePlane.Pt1.Y;

            // 整角度（90度の倍数＋水平）
            double checkPlane = (v10X * _basePlane.LineY) - (v10Y * _basePlane.LineX);
            // Cross product of that vector with the line. Near zero means the vertical plane
            // contains the instrument's vertical axis, so a sight cannot cut it at a single point.
            if (Math.Abs(checkPlane) < 5e-7)
            {
                return null;
            }

            // 正規化（0～2π）
            vaSec16 = (vaSec16 + Cogo.ANG_DEG360L) % Cogo.ANG_DEG360L;

            // Adding a turn first keeps readings down to −360° non-negative. Straight up or down
            // has no horizontal direction.
            if (vaSec16 == 0L || vaSec16 == Cogo.ANG_DEG180L)
            {
                return null;
            }

            // ハーフターン
            if (vaSec16 >= Cogo.ANG_DEG180L)
            {
                // Face-right reading folded to face-left: Ha turns 180° and Va mirrors, e.g. 270°
                // becomes 90°.
                haSec16 = (haSec16 + Cogo.ANG_DEG180L) % Cogo.ANG_DEG360L;
                vaSec16 = Cogo.ANG_DEG360L - vaSec16;
            }

            double radNow = Cogo.Deg16ToRad(haSec16);
            double v2X = Math.Sin(radNow);
            double v2Y = Math.Cos(radNow);
            double v3Z;

            if (vaSec16 != Cogo.ANG_DEG090L)
            {
                // Tangent of the zenith angle, used to turn a horizontal length into a height. For
                // a level sight at exactly 90° it stays 0 and the height term is skipped.
                v3Z = Math.Tan(Cogo.Deg16ToRad(vaSec16));
            }
            else
            {
                v3Z = 0.0;
            }

            double ml3 = _basePlane.Vec.A * v2X - _basePlane.Vec.B * v2Y;

            // 整角度（90度の倍数＋垂直）
            if (Math.Abs(ml3) < 5e-7)
            {
                // ml3 is the denominator of both distances below; within 5e-7 of zero the sight is
                // treated as not meeting the line.
                return null;
            }

            // 偏心点までの平面距離
            double dHd = (v10X * v2X - v10Y * v2Y) / ml3;

            // 偏心点までの観測点からの距離
            double dLen = -_basePlane.Pt1.Z;
            if (vaSec16 != Cogo.ANG_DEG090L)
            {
                dLen += (v10X * _basePlane.Vec.B - v10Y * _basePlane.Vec.A) / (ml3 * v3Z);
            }

            // dHd is the signed distance from Pt1 along the line, so negative values lie beyond
            // Pt1, away from Pt2.
            double px = _basePlane.Pt1.X + (dHd / _basePlane.LineL) * _basePlane.LineX;
            double py = _basePlane.Pt1.Y + (dHd / _basePlane.LineL) * _basePlane.LineY;
            // Pt1.Z plus (−Pt1.Z + rise) leaves the rise alone, i.e. height relative to the
            // instrument; a level sight gives 0.
            double pz = _basePlane.Pt1.Z + dLen;
            return new Xyz(px, py, pz);
        }

        /// <summary>
        /// オフセット点算出
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="distp1p2"></param>
        /// <param name="distp2pt"></param>
        /// <returns></returns>
        private static OffsetResult Cogo2tgt_Calc2PtTarget(Xyz p1, Xyz p2, double distp1p2, double distp2pt)
        {
            OffsetResult or = new OffsetResult();

            // Fails on invalid points or a negative base length; the default result has Result
            // false.
            if (!p1.IsValid3D() || !p2.IsValid3D() || distp1p2 < 0.0)
            {
                return or;
            }

            // 止点と後視点との距離を計算
            double dbl_sum12x = Math.Pow(p2.X - p1.X, 2.0);
            double dbl_sum12y = Math.Pow(p2.Y - p1.Y, 2.0);
            double dbl_sum12z = Math.Pow(p2.Z - p1.Z, 2.0);
            double dbl_dist45 = Math.Sqrt(dbl_sum12x + dbl_sum12y + dbl_sum12z);

            // 距離計算不能。ゼロ割りを避けてここでリターン
            if (dbl_dist45 == 0.0)
            {
                return or;
            }

            // 距離の設定を補正
            if (distp1p2 == 0.0)
            {
                // 0 means use the measured 3D distance between p1 and p2.
                distp1p2 = dbl_dist45;
            }

            // 出力変数の設定
            double pX = p2.X;
            double pY = p2.Y;
            double pZ = p2.Z;

            // オフセット計算
            if (distp2pt != 0.0)
            {
                // The plan components are divided by the 3D length, so on a sloped line the plan
                // move is shorter than distp2pt, and Z follows the same grade. p1 (0,0,0), p2
                // (3,4,0) and distance 5 give (6, 8, 0); a negative distance moves back toward p1.
                double wk_cosA = (p2.X - p1.X) / distp1p2;
                double wk_sinA = (p2.Y - p1.Y) / distp1p2;

                pX = p2.X + distp2pt * wk_cosA;
                pY = p2.Y + distp2pt * wk_sinA;
                pZ = p2.Z + (p2.Z - p1.Z) * (distp2pt / distp1p2);
            }

            or.Pt = new Xyz(pX, pY, pZ);
            or.ResultP2Pt = dbl_dist45;
            or.Result = true;
            return or;
        }

        /// <summary>
        /// 基準平面ベクトル
        /// </summary>
        private struct BasePlane
        {
            /// <summary>
            /// Set only by a successful CogoPlan_Set2ptBasePlane; the Cornering overloads return
            /// null while it is false.
            /// </summary>
            public bool Ready;
            public Xyz Pt1;
            public Xyz Pt2;
            public double LineX;
            public double LineY;
            public double LineL;
            public Vector Vec;
        }

        /// <summary>
        /// ベクトル
        /// </summary>
        private struct Vector
        {
            public double A;
            public double B;
            public double C;
        }
        /// <summary>
        /// オフセット計算の結果
        /// </summary>
        private struct OffsetResult
        {
            /// <summary>
            /// Pt is the offset point and ResultP2Pt the 3D distance between the base points; both
            /// are meaningful only when Result is true.
            /// </summary>
            public Xyz Pt;
            public double ResultP2Pt;
            public bool Result;
        }
    }
}
