/*
 * Wraps a single video quality value as a capture parameter. The constructor assigns it through
 * the Quality property, and Type tags it as VideoQuality for code holding only the general
 * interface.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoQuality:ICaptureParameterVideoQuality
    {
        private double _videoQuality;
        public CaptureParameterVideoQuality(double quality)
        {
            Quality = quality;
        }
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.VideoQuality; }
        }
        public double Quality 
        {
            get { return _videoQuality; }
            set { _videoQuality = value; }
        }
    }
}
