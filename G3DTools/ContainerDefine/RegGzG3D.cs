using Melvovex.Container;

namespace ContainerDefine
{
    /// <summary>
    /// Stored settings of the GUIDER 3D tool: measuring, joystick, live view window and station.
    /// </summary>
    public class RegGzG3D : IContainerData
    {
        /// <summary>
        /// Readings per measurement; 0 measures without limit.
        /// </summary>
        public int MeasCnt { get; set; } = 1;

        /// <summary>
        /// Joystick speed step, 0 to 10.
        /// </summary>
        public int JoystickSpeed { get; set; } = 5;

        /// <summary>
        /// Non-prism distances outside this range, in metres, are rejected; no upper limit until set.
        /// </summary>
        public int NonPrismMeasureMaxRange { get; set; } = int.MaxValue;

        public int NonPrismMeasureMinRange { get; set; }

        /// <summary>
        /// Screen position of the live view window.
        /// </summary>
        public double LiveViewLocationX { get; set; }

        public double LiveViewLocationY { get; set; }

        public int StationNo { get; set; }

        public string StationName { get; set; }

        public double StationX { get; set; }

        public double StationY { get; set; }

        public double StationZ { get; set; }

        public int BacksightNo { get; set; }

        public string BacksightName { get; set; }

        public double BacksightX { get; set; }

        public double BacksightY { get; set; }

        public double BacksightZ { get; set; }

        /// <summary>
        /// Instrument height, in metres.
        /// </summary>
        public double StationHi { get; set; }

        /// <summary>
        /// Direction angle from station to backsight, in radians.
        /// </summary>
        public double DirectionAngle { get; set; }
    }
}
