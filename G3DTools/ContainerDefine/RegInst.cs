using Melvovex.Calc;
using Melvovex.Container;

namespace ContainerDefine
{
    /// <summary>
    /// Stored instrument settings; G3DTools.Sensor.SensorDataManager reads and writes it through the
    /// settings container.
    /// </summary>
    public class RegInst : IContainerData
    {
        /// <summary>
        /// Search angles, in degrees-minutes-seconds (d.mmss).
        /// </summary>
        public double SearchHorizontalAngle { get; set; }

        public double SearchVerticalAngle { get; set; }

        public PrismType Prism { get; set; }

        /// <summary>
        /// Prism and non-prism constants, in millimetres.
        /// </summary>
        public int PrismConst { get; set; }

        public int NonPrismConst { get; set; }

        public int NonPrismStdDev { get; set; }

        public VerticalOffset VerticalAngleOffset { get; set; }

        public Second MinimumAngleSecond { get; set; }

        /// <summary>
        /// Seconds a lost target is still followed.
        /// </summary>
        public double LostTargetFollowTime { get; set; }

        public bool AutoSearch { get; set; }

        public bool IsTracking { get; set; }

        public bool IsPrism { get; set; }

        public AutoLockState AutoLockState { get; set; }
    }
}
