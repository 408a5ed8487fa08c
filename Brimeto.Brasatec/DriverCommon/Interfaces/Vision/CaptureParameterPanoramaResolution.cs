/*
 * Keeps the chosen panorama resolution and the set of supported resolutions it must come from.
 * Construction copies the supported list and refuses a default that is not in it. It then routes
 * the default through the Resolution setter, which applies the same IsSupported check to every
 * later assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterPanoramaResolution : ICaptureParameterPanoramaResolution
    {
        private readonly PanoramaResolution[] _supportedResolution;
        private PanoramaResolution _resolution;
        public CaptureParameterPanoramaResolution(PanoramaResolution defaultResolution, IEnumerable<PanoramaResolution> supportedResolutions)
        {
            _supportedResolution = supportedResolutions.ToArray();
            // This is checked before the setter, so a bad default gets the message about the
            // default itself rather than the setter's general one.
            if(!_supportedResolution.Contains(defaultResolution))
                throw new ArgumentException("Default resolution must be supported");
            Resolution = defaultResolution;

        }
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.PanoramaResolution; }
        }
        public IEnumerable<PanoramaResolution> ListSupportedResolutions()
        {
            return _supportedResolution;
        }

        public bool IsSupported(PanoramaResolution resolution)
        {
            return _supportedResolution.Contains(resolution);
        }
        public PanoramaResolution Resolution
        {
            get { return _resolution; }
            set
            {
                if (!IsSupported(value))
                    throw new ArgumentException("Resolution is not supported.");
                _resolution = value;
            }
        }
    }
}
