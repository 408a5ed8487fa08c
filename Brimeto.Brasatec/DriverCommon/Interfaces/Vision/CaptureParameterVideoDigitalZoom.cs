/*
 * Describes digital zoom as a table of magnification factors, one per zoom step, plus the
 * currently selected step.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoDigitalZoom : ICaptureParameterVideoDigitalZoom
    {
        private readonly double[] _magnifications;
        private int _zoomStep;

        public CaptureParameterVideoDigitalZoom(double[] magnifications, int zoomStep)
        {
            _magnifications = magnifications;
            ZoomStep = zoomStep;
        }

        public CaptureParameterType Type
        {
            get { return CaptureParameterType.VideoDigitalZoom; }
        }
        public int NumberOfSteps
        {
            get { return _magnifications.Length; }
        }

        /// <summary>
        /// Steps are numbered from 1: step 1 reads the first table entry and step NumberOfSteps
        /// reads the last. Step 0, or a step beyond the table length, throws
        /// IndexOutOfRangeException.
        /// </summary>
        public double GetMagnification(int zoomStep)
        {
            return _magnifications[zoomStep - 1];
        }

        public int ZoomStep 
        {
            get { return _zoomStep; }
            set { _zoomStep = value; }
        }
    }
}
