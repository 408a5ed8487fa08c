using System;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Angular resolution data for 3D scanners
    /// </summary>
    public class ResolutionAngular : IResolutionAngular
    {
        /// <summary>
        /// Variables for ResolutionMax, ResolutionMin and Resolution
        /// </summary>
        protected Brasatec.SphericalAngles _resolutionMin, _resolutionMax, _resolution;
        /// <summary>
        /// Constructor with angular resolution data as parameters.
        /// </summary>
        /// <param name="resolutionMin">Measurement resolution angular minimum boundary</param>
        /// <param name="resolutionMax">Measurement resolution angular maximum boundary</param>
        public ResolutionAngular(Brasatec.SphericalAngles resolutionMin, Brasatec.SphericalAngles resolutionMax)
        {
            // The bounds are stored before IntervalInRadian is set, because its setter checks the
            // value against ResolutionMin and ResolutionMax; reversed, the check would run against
            // unset bounds.
            this._resolutionMin = resolutionMin;
            this._resolutionMax = resolutionMax;
            // The interval starts at the maximum bound, so it is in range from the start whenever
            // min is not above max.
            this.IntervalInRadian = resolutionMax;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ResolutionAngular()
        {
        }
        /// <summary>
        /// 3D scanner measurement resolution type
        /// </summary>
        public virtual ResolutionType ResolutionType
        {
            get { return ResolutionType.Angular; }
        }
        /// <summary>
        /// 3D measurement resolution
        /// </summary>
        public virtual Brasatec.SphericalAngles IntervalInRadian
        {
            get
            {
                return _resolution;
            }
            set
            {
                // Range checks rely on SphericalAngles.CompareTo, so what counts as below or above
                // a bound is whatever ordering that type defines for both angles together.
                if (value.CompareTo(ResolutionMin) < 0)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Angular resolution lower than minimal value.");
                }
                if (value.CompareTo(ResolutionMax) > 0)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Angular resolution greater than maximal value.");
                }

                // The field is written only after both checks pass, so a rejected value leaves the
                // previous interval in place.
                this._resolution = value;
            }
        }
        /// <summary>
        /// Minimum measurement angular resolution
        /// </summary>
        public virtual Brasatec.SphericalAngles ResolutionMin
        {
            get { return this._resolutionMin; }
        }
        /// <summary>
        /// Maximum measurement angular resolution
        /// </summary>
        public virtual Brasatec.SphericalAngles ResolutionMax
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
            IResolutionAngular otherToBeChecked = other as IResolutionAngular;
            // Any IResolutionAngular can compare equal here, including a preset one; only the
            // interval is compared, not the bounds or the resolution type.
            if (otherToBeChecked == null)
                return false;
            //check the value
            Brasatec.SphericalAngles constructValue = this.IntervalInRadian;
            Brasatec.SphericalAngles paramValue = ((other as IResolutionAngular).IntervalInRadian);
            // A difference below double.Epsilon holds only for bit-equal values, so the horizontal
            // angle must match exactly before the vertical angle is checked.
            if (Math.Abs(constructValue.HorizontalAngle - paramValue.HorizontalAngle) < double.Epsilon)
            {
                constructValue = this.IntervalInRadian;
                paramValue = ((other as IResolutionAngular).IntervalInRadian);
                // Equal only when both angles match; bounds are ignored, so settings with
                // different limits but the same interval compare equal.
                return Math.Abs(constructValue.VerticalAngle - paramValue.VerticalAngle) < double.Epsilon;
            }
            else
                return false;
        }
    }
}
