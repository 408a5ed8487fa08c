using System.IO;

namespace MessageDefine
{
    /// <summary>
    /// One frame of the live view, handed to SensorControlManager.NotifyVisionStreamData.
    /// </summary>
    public class VisionStreamData
    {
        /// <summary>
        /// The encoded image, or null when the frame carries none.
        /// </summary>
        public Stream Stream { get; set; }

        public bool IsFlipped { get; set; }

        public bool IsLocked { get; set; }

        public bool IsPrism { get; set; }

        /// <summary>
        /// Where the telescope's line of sight falls in the image, as column and row from 0 to 1;
        /// null when it is not known.
        /// </summary>
        public double[] TelescopeBeam { get; set; }
    }
}
