using System;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Speed resolution data for 3D scanners
    /// </summary>
    public class ResolutionSpeed : IResolutionSpeed
    {
        /// <summary>
        /// Scan measurement frequency
        /// </summary>
        private readonly double _frequencyMin, _frequencyMax = 100;
        /// <summary>
        /// These defaults are not checked against the bounds, so a constructed object may hold a
        /// frequency or speed outside its own range until a setter runs.
        /// </summary>
        private double _frequency = 1;
        /// <summary>
        /// Scan measurement vertical speed
        /// </summary>
        private double _verticalSpeed = 0.1;
        /// <summary>
        /// In a declaration like this only the maximum gets 100; the minimum stays 0. The
        /// constructor with parameters overwrites both.
        /// </summary>
        private readonly double _verticalSpeedMin, _verticalSpeedMax = 100;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frequencyMin">Frequency minimum boundary</param>
        /// <param name="frequencyMax">Frequency maximum boundary</param>
        /// <param name="vspeedMin">Vertical speed minimum boundary</param>
        /// <param name="vspeedMax">Vertical speed maximum boundary</param>
        protected ResolutionSpeed(double frequencyMin, double frequencyMax, double vspeedMin, double vspeedMax)
        {
            // The bounds are readonly and set only here, so a subclass cannot change them after
            // construction except by overriding the bound properties.
            this._frequencyMin = frequencyMin;
            this._verticalSpeedMin = vspeedMin;
            this._frequencyMax = frequencyMax;
            this._verticalSpeedMax = vspeedMax;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        protected ResolutionSpeed()
        {
        }

        /// <summary>
        /// 3D scanner measurement resolution type
        /// </summary>
        public ResolutionType ResolutionType
        {
            get { return ResolutionType.SpeedBased; }
        }
        /// <summary>
        /// Scan measurement frequency
        /// </summary>
        public virtual double Frequency
        {
            get
            {
                return _frequency;
            }
            set
            {
                // The setters read the virtual bound properties, so an override of FrequencyMin or
                // FrequencyMax also changes what is accepted here.
                if (value < FrequencyMin)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Lower than minimal value.");
                }
                if (value > FrequencyMax)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Greater than maximal value.");
                }

                // Written only after both checks pass; NaN passes both checks and is stored.
                _frequency = value;
            }
        }
        /// <summary>
        /// Scan measurement minimum frequency
        /// </summary>
        public virtual double FrequencyMin
        {
            get { return _frequencyMin; }
        }
        /// <summary>
        /// Scan measurement maximum frequency
        /// </summary>
        public virtual double FrequencyMax
        {
            get { return _frequencyMax; }
        }
        /// <summary>
        /// Scan measurement vertical speed
        /// </summary>
        public virtual double VerticalSpeed
        {
            get{return _verticalSpeed;}
            set
            {
                // Checked against the virtual vertical-speed bounds, independent of the frequency
                // limits.
                if (value < VerticalSpeedMin)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Lower than minimal value.");
                }
                if (value > VerticalSpeedMax)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Greater than maximal value.");
                }

                _verticalSpeed = value;
            }
        }
        /// <summary>
        /// Scan measurement vertical speed minimum value
        /// </summary>
        public virtual double VerticalSpeedMin
        {
            get { return _verticalSpeedMin; }
        }
        /// <summary>
        /// Scan measurement vertical speed maximum value
        /// </summary>
        public virtual double VerticalSpeedMax
        {
            get { return _verticalSpeedMax; }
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
            if ((other is IResolutionSpeed) == false)
                return false;
            //check the value
            if (Math.Abs(this.Frequency - (other as IResolutionSpeed).Frequency) < double.Epsilon)
            {
                // Equal only when frequency and vertical speed are both bit-equal; bounds are
                // ignored.
                return Math.Abs(this.VerticalSpeed - (other as IResolutionSpeed).VerticalSpeed) < double.Epsilon;
            }
            else
                return false;
        }
    }
}
