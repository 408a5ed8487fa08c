namespace Melvovex
{
    /// <summary>
    /// 定数
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 未入力値
        /// </summary>
        public const double Empty = 1e-37;
        /// <summary>
        /// 無限大角
        /// </summary>
        public const double InfiniteAngle = 1e32;
    }
}
