namespace Melvovex.TotalStation
{
    /// <summary>
    /// 角度距離
    /// </summary>
    public class AngleDistance : IAngleDistance
    {
        public double Ha { get; private set; }
        public double Va { get; private set; }
        public double Sd { get; private set; }

        /// <summary>
        /// Stores the values as given, with no range or validity check.
        /// </summary>
        public AngleDistance(double ha, double va, double sd)
        {
            Ha = ha;
            Va = va;
            Sd = sd;
        }
    }
}
