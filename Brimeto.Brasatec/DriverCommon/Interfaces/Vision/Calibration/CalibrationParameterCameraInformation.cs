using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Calibration
{
    /// <summary>
    /// Selects the camera a vision calibration runs for; only the cameras given at construction are accepted.
    /// </summary>
    public class CalibrationParameterCameraInformation : ICalibrationParameterCameraInformation
    {
        private readonly IEnumerable<CameraInformation> _supportedCameras;

        private CameraInformation _cameraInformation;

        public CalibrationParameterCameraInformation(CameraInformation defaultCamera, IEnumerable<CameraInformation> supportedCameras)
        {
            // The cameras are stored before the default camera is set, so the default is checked
            // too. An unsupported default makes construction throw.
            _supportedCameras = supportedCameras;
            CameraInformation = defaultCamera;
        }

        public CalibrationParameterType Type
        {
            get { return CalibrationParameterTypeVision.CameraInformation; }
        }

        public CameraInformation CameraInformation
        {
            get { return _cameraInformation; }
            set
            {
                if (!IsSupported(value))
                    throw new ArgumentException("Camera is not supported.", "value");
                _cameraInformation = value;
            }
        }

        public IEnumerable<CameraInformation> ListSupportedCameras()
        {
            // This returns the stored sequence itself, not a copy.
            return _supportedCameras;
        }

        public bool IsSupported(CameraInformation cameraInformation)
        {
            // The match uses the default equality comparer of CameraInformation.
            return _supportedCameras.Contains(cameraInformation);
        }
    }
}
