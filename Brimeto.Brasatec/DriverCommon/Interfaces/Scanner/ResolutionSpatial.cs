using System;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Spatial resolution data for 3D scanners
    /// </summary>
    public class ResolutionSpatial : Brasatec.Interfaces.Scanner.IResolutionSpatial
    {
        /// <summary>
        /// Variable for ResolutionMax, ResolutionMin and IntervalInMeter
        /// </summary>
        private readonly double _resolutionMin, _resolutionMax;
        /// <summary>
        /// The interval starts at zero and is not range-checked until it is first assigned.
        /// </summary>
        private double _intervalInMeter;
        /// <summary>
        /// Constructor with spatial resolution data as parameter.
        /// </summary>
        /// <param name="resolutionMin">Measurement resolution spatial minimum boundary</param>
        /// <param name="resolutionMax">Measurement resolution spatial maximum boundary</param>
        protected ResolutionSpatial(double resolutionMin, double resolutionMax)
        {
            // The parameterless constructor leaves both bounds at zero, so the only value the
            // setter then accepts is exactly zero.
            this._resolutionMin = resolutionMin;
            this._resolutionMax = resolutionMax;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        protected ResolutionSpatial()
        {
        }
        /// <summary>
        /// 3D scanner measurement resolution type
        /// </summary>
        public ResolutionType ResolutionType
        {
            get { return ResolutionType.Spatial; }
        }
        /// <summary>
        /// 3D measurement resolution
        /// </summary>
        public virtual double IntervalInMeter
        {
            get
            {
                return _intervalInMeter;
            }
            set
            {
                // A NaN value fails both comparisons and is stored without an exception.
                if (value < ResolutionMin)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Lower than minimal value.");
                }
                if (value > ResolutionMax)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Greater than maximal value.");
                }

                // Stored only after both bound checks pass; a rejected value keeps the old
                // interval.
                _intervalInMeter = value;
            }
        }
        /// <summary>
        /// Minimum measurement resolution
        /// </summary>
        public virtual double ResolutionMin
        {
            get { return _resolutionMin; }
        }
        /// <summary>
        /// Maximum measurement resolution
        /// </summary>
        public virtual double ResolutionMax
        {
            get { return _resolutionMax; }
        }
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(IScanResolution other)
        {
            //check the paramet for null
            if (other == null)
                return false;
            //check type
            if ((other is IResolutionSpatial) == false)
                return false;
            //check the value
            return Math.Abs(this.IntervalInMeter - (other as IResolutionSpatial).IntervalInMeter) < double.Epsilon;
        }
    }
}
