/*
 * Holds a sharpness modifier that the setter limits to the range from 0 up to a maximum. That
 * maximum is fixed when the object is constructed.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// General image capture-type parameter Sharpness
    /// </summary>
    public class CaptureParameterSharpness : ICaptureParameterSharpness
    {
        private int _sharpnessModifier;
        /// <summary>
        /// Only the constructor sets this, through the private setter, so the upper bound never
        /// changes after creation.
        /// </summary>
        private int _maxSharpnessValue;
        public CaptureParameterSharpness(int maxSharpness, int defaultSharpnessModifier)
        {
            MaxSharpnessValue = maxSharpness;
            _sharpnessModifier = defaultSharpnessModifier;
        }

        public int MaxSharpnessValue
        {
            get { return _maxSharpnessValue; }
            private set
            {
                _maxSharpnessValue = value;
            }
        }
        public int SharpnessModifier
        {
            get
            {
                return _sharpnessModifier;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "Sharpness must not be smaller than 0.");
                }
                // This check reads MaxSharpnessValue. With a maximum of 10, values 0 through 10
                // are stored and 11 throws ArgumentOutOfRangeException, leaving the old value in
                // place.
                if (value > MaxSharpnessValue)
                {
                    throw new ArgumentOutOfRangeException("value", "Sharpness must not be greater than max contrast.");
                }
                _sharpnessModifier = value;
            }
        }

        public CaptureParameterType Type
        {
            get { return CaptureParameterType.Sharpness; }
        }
    }
}
