/*
 * Computes the length of vector (x, y) by factoring out the larger magnitude, so no squared term
 * exceeds 1 or overflows.
 */
namespace Melvovex.Calc
{
    internal static class MathEx
    {
        /// <summary>
        /// 桁落ち対策したノルム計算.
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <returns>ノルム</returns>
        internal static double Hypot(double x, double y)
        {
            x = System.Math.Abs(x);
            y = System.Math.Abs(y);
            if (y > x)
            {
                var t = y;
                y = x;
                x = t;
            }
            // Both inputs are zero here, and dividing y by x below would give NaN.
            if (x == 0.0) return 0.0;
            return x * System.Math.Sqrt(1.0 + (y / x) * (y / x));
        }
    }
}
