using System;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Time-based resolution data for 3D scanners
    /// </summary>
    public class ResolutionTimeBased : IResolutionTimeBased
    {
        /// <summary>
        /// Scanner measurement time limit and its boundaries
        /// </summary>
        private readonly TimeSpan _timeLimitMin = TimeSpan.Zero;
        /// <summary>
        /// With the parameterless constructor any non-negative time limit up to TimeSpan.MaxValue
        /// is accepted.
        /// </summary>
        private readonly TimeSpan _timeLimitMax = TimeSpan.MaxValue;
        /// <summary>
        /// The starting limit is zero without a check; with bounds from the other constructor it
        /// can be below the minimum until it is set.
        /// </summary>
        private TimeSpan _timeLimit = TimeSpan.Zero;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="timeLimitMin">Time limit minimum boundary</param>
        /// <param name="timeLimitMax">Time limit maximum boundary</param>
        protected ResolutionTimeBased(TimeSpan timeLimitMin, TimeSpan timeLimitMax)
        {
            _timeLimitMin = timeLimitMin;
            _timeLimitMax = timeLimitMax;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        protected ResolutionTimeBased()
        {
        }

        /// <summary>
        /// 3D scanner measurement resolution type
        /// </summary>
        public ResolutionType ResolutionType
        {
            get { return ResolutionType.TimeBased; }
        }
        /// <summary>
        /// Scanner measurement maximum time limit
        /// </summary>
        public virtual TimeSpan TimeLimit
        {
            get
            {
                return _timeLimit;
            }
            set
            {
                // TimeSpan compares by ticks, so these checks are exact with no tolerance.
                if (value < TimeLimitMin)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Lower than minimal value.");
                }
                if (value > TimeLimitMax)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Greater than maximal value.");
                }
                // A rejected value leaves the previous time limit unchanged.
                _timeLimit = value;
            }
        }
        /// <summary>
        /// Scanner measurement time limit minimum boundary
        /// </summary>
        public virtual System.TimeSpan TimeLimitMin
        {
            get { return this._timeLimitMin; }
        }
        /// <summary>
        /// Scanner measurement time limit maximum boundary
        /// </summary>
        public virtual System.TimeSpan TimeLimitMax
        {
            get { return this._timeLimitMax; }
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
            if ((other is IResolutionTimeBased) == false)
                return false;
            //check the value
            return TimeLimit == (other as IResolutionTimeBased).TimeLimit;
        }
    }
}
