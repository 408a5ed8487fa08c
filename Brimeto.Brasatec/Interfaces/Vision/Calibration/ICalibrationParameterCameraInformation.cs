/*
 * A calibration parameter that selects the camera a calibration applies to, and answers which
 * cameras it accepts.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
    public interface ICalibrationParameterCameraInformation : ICalibrationParameter
    {
        CameraInformation CameraInformation { get; set; }

        IEnumerable<CameraInformation> ListSupportedCameras();

        bool IsSupported(CameraInformation cameraInformation);
    }
}
