using Melvovex.Calc;

namespace Melvovex
{
    /// <summary>
    /// 座標 (X, Y, Z)
    /// <para>A value not given holds Constant.Empty, so a point made from X and Y alone has Z
    /// Constant.Empty.</para>
    /// </summary>
    public class Xyz
    {
        /// <summary>
        /// Ｘ座標
        /// </summary>
        public double X { get; private set; }
        /// <summary>
        /// Ｙ座標
        /// </summary>
        public double Y { get; private set; }
        /// <summary>
        /// Ｚ座標
        /// </summary>
        public double Z { get; private set; }

        /// <summary>
        /// 平面座標を作成（Ｚは未入力値）
        /// </summary>
        /// <param name="x">Ｘ座標</param>
        /// <param name="y">Ｙ座標</param>
        public Xyz(double x, double y) : this(x, y, Constant.Empty)
        {
        }

        /// <summary>
        /// 座標を作成
        /// </summary>
        /// <param name="x">Ｘ座標</param>
        /// <param name="y">Ｙ座標</param>
        /// <param name="z">Ｚ座標</param>
        public Xyz(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// X and Y both pass Extensions.IsValid.
        /// </summary>
        public bool IsValid2D()
        {
            return X.IsValid() && Y.IsValid();
        }

        /// <summary>
        /// X, Y and Z all pass Extensions.IsValid.
        /// </summary>
        public bool IsValid3D()
        {
            return IsValid2D() && Z.IsValid();
        }

        /// <summary>
        /// Same X and Y; Z is not compared.
        /// </summary>
        public bool Equals2D(Xyz other)
        {
            return other != null && X == other.X && Y == other.Y;
        }

        /// <summary>
        /// Adds each axis.
        /// </summary>
        public static Xyz operator +(Xyz a, Xyz b)
        {
            return new Xyz(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        /// <summary>
        /// "x,y,z", the form DbTableBase stores and ToPoint3D reads back.
        /// </summary>
        public override string ToString()
        {
            return X + "," + Y + "," + Z;
        }
    }
}
