/*
 * Holds the selected panorama exposure mode for a capture together with the set of modes the
 * device supports, and rejects any mode outside that set. The constructor copies the supported
 * modes, checks the default against them and then assigns it through the ExposureMode setter, so
 * the current value is always a member of the set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterPanoramaExposureMode : ICaptureParameterPanoramaExposureMode
    {
        /// <summary>
        /// ToArray copies this once, so later changes to the caller's sequence do not alter which
        /// modes are accepted.
        /// </summary>
        private readonly PanoramaExposureMode[] _supportedPanoramaExposureMode;
        private PanoramaExposureMode _panoramaExposureMode;
        public CaptureParameterPanoramaExposureMode(PanoramaExposureMode defaultExposureMode, IEnumerable<PanoramaExposureMode> supportedExposureModes)
        {
            _supportedPanoramaExposureMode = supportedExposureModes.ToArray();
            if(!_supportedPanoramaExposureMode.Contains(defaultExposureMode))
                throw new ArgumentException("Default exposure mode must be supported");
            ExposureMode = defaultExposureMode;
        }
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.PanoramaExposureMode; }
        }
        public IEnumerable<PanoramaExposureMode> ListSupportedExposureModes()
        {
            return _supportedPanoramaExposureMode;
        }
        public bool IsSupported(PanoramaExposureMode exposureMode)
        {
            return _supportedPanoramaExposureMode.Contains(exposureMode);
        }
        public PanoramaExposureMode ExposureMode
        {
            get { return _panoramaExposureMode; }
            set
            {
                if (!IsSupported(value))
                    throw new ArgumentException("ExposureMode is not supported.");
                _panoramaExposureMode = value;
            }
        }
    }
}
