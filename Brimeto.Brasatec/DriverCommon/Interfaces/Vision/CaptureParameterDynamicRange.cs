#region

using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

#endregion
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision {
    /// <summary>
    /// To set the dynamic range capture parameter for an image capture operation of the image grabber device.
    /// </summary>
    public class CaptureParameterDynamicRange : ICaptureParameterDynamicRange {

        private DynamicRange range;

        /// <summary>
        /// Constructs the dynamic range capture parameter.
        /// </summary>
        /// <param name="range">The range to set for the image grabber.</param>
        public CaptureParameterDynamicRange(DynamicRange range) {
            // The value is stored without any check against what the device supports.
            this.DynamicRange = range;
        }

        /// <summary>
        /// Returns the type of the capture parameter.
        /// </summary>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.DynamicRange; }
        }

        /// <summary>
        /// The setting of the dynamic range parameter to use.
        /// </summary>
        public DynamicRange DynamicRange {
            get {
                return range;
            }
            set {
                range = value;
            }
        }

    }
}
