using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
    /// <summary>
    /// The private constructor means this class only hosts the static keys. Both keys map to
    /// CameraCalibration.
    /// </summary>
    public class CalibrationTypeVision : CalibrationType
    {
        private CalibrationTypeVision(string name)
            : base(name)
        {
        }

        public static readonly CalibrationType<CameraCalibration> Camera = new CalibrationType<CameraCalibration>("Camera");
        /// <summary>
        /// Typed as CameraCalibration, although AutomaticCameraCalibration derives only from
        /// CalibrationContainer.
        /// </summary>
        public static readonly CalibrationType<CameraCalibration> AutomaticCamera = new CalibrationType<CameraCalibration>("AutomaticCamera");
    }
}
