namespace Melvovex.TotalStation
{
    /// <summary>
    /// Va is measured from the zenith, like VerticalOffset.T0.
    /// </summary>
    public interface IAngleDistance
    {
        /// <summary>
        /// 水平角
        /// </summary>
        double Ha { get; }
        /// <summary>
        /// 天頂角
        /// </summary>
        double Va { get; }
        /// <summary>
        /// 斜距離
        /// </summary>
        double Sd { get; }
    }
    
}
