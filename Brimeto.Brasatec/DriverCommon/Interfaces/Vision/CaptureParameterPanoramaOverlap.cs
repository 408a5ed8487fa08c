/*
 * Holds the panorama overlap as an integer that the setter limits to the range 0 through 100.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// Panoramic image capture-type parameter Overlap
    /// </summary>
    public class CaptureParameterPanoramaOverlap : ICaptureParameterPanoramaOverlap
    {
        private int _overlap;
        public CaptureParameterPanoramaOverlap(int overlap)
        {
            _overlap = overlap;
        }
        /// <summary>
        /// This constant tag lets code holding the parameter through the general capture-parameter
        /// interface tell which kind it is.
        /// </summary>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.PanoramaOverlap; }
        }
        public int Overlap
        {
            get
            {
                return _overlap;
            }
            set
            {
                // Both bounds are inclusive: 0 and 100 are accepted, while -1 and 101 throw
                // ArgumentOutOfRangeException naming the value parameter. In that case the field
                // keeps its previous value.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "Overlap must not be smaller than 0");
                }
                if (value > 100)
                {
                    throw new ArgumentOutOfRangeException("value", "Overlap must not be greater than 100");
                }
                _overlap = value;
            }
        }
    }
}
