using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
    /// <summary>
    /// The private constructor means this class only hosts the static keys.
    /// </summary>
    public class CalibrationTypeVision : CalibrationType
    {
        private CalibrationTypeVision(string name)
            : base(name)
        {
        }

        public static readonly CalibrationType<CameraCalibration> Camera = new CalibrationType<CameraCalibration>("Camera");
        public static readonly CalibrationType<AutomaticCameraCalibration> AutomaticCamera = new CalibrationType<AutomaticCameraCalibration>("AutomaticCamera");
    }
}
