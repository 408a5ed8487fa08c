/*
 * Holds the video resolution to use together with the sequence of resolutions the device offers.
 * IsSupported checks membership by enumerating that sequence through ListSupportedResolutions. The
 * constructor sets the starting resolution through the Resolution property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoResolution : ICaptureParameterVideoResolution
    {
        /// <summary>
        /// The caller's sequence is stored by reference without copying. Each IsSupported call
        /// therefore enumerates it again and reflects whatever the sequence yields at that moment.
        /// </summary>
        private readonly IEnumerable<Resolution> _supportedResolutionList;
        private Resolution _videoResolution;

        public CaptureParameterVideoResolution(IEnumerable<Resolution> supportedResolutions, Resolution defaultResolution)
        {
            _supportedResolutionList = supportedResolutions;
            Resolution = defaultResolution;
        }

        public CaptureParameterType Type
        {
            get { return CaptureParameterType.VideoResolution; }
        }
        public IEnumerable<Resolution> ListSupportedResolutions()
        {
            return _supportedResolutionList;
        }

        public bool IsSupported(Resolution videoResolution)
        {
            return ListSupportedResolutions().Contains(videoResolution);
        }

        public Resolution Resolution
        {
            get { return _videoResolution; }
            set { _videoResolution = value; }
        }
    }
}
