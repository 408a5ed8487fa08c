using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Turn to parameter angle.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Servo.ITurnToParameterAngle" />
    public class TurnToParameterAngle : ITurnToParameterAngle
    {
        /// <summary>
        /// Holds a value only once it has passed the vertical limit check in the setter; until then
        /// it keeps its default value.
        /// </summary>
        private SphericalAngles mAngles;
        private double mMinLimitVerticalAngle;
        private double mMaxLimitVerticalAngle;
        private double mMinLimitVerticalAngleF2;
        private double mMaxLimitVerticalAngleF2;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToParameterAngle"/> class.
        /// </summary>
        /// <param name="minLimitVerticalAngle">The minimum limit vertical angle.</param>
        /// <param name="maxLimitVerticalAngle">The maximum limit vertical angle.</param>
        /// <param name="minLimitVerticalAngleF2">The minimum limit vertical angle F2.</param>
        /// <param name="maxLimitVerticalAngleF2">The maximum limit vertical angle F2.</param>
        public TurnToParameterAngle(double minLimitVerticalAngle, double maxLimitVerticalAngle, double minLimitVerticalAngleF2, double maxLimitVerticalAngleF2)
        {
            // The limits are set once here and have private setters, so every later check uses the
            // same two ranges.
            MinLimitVerticalAngle = minLimitVerticalAngle;
            MaxLimitVerticalAngle = maxLimitVerticalAngle;
            MinLimitVerticalAngleF2 = minLimitVerticalAngleF2;
            MaxLimitVerticalAngleF2 = maxLimitVerticalAngleF2;
        }

        /// <inheritdoc />
        public virtual SphericalAngles Angles
        {
            get
            {
                return mAngles;
            }
            set
            {
                //also checks for normalized input.
                if (!SphericalAngles.InsideVerticalAngleLimits(value.VerticalAngle, MinLimitVerticalAngle, MaxLimitVerticalAngle, MinLimitVerticalAngleF2, MaxLimitVerticalAngleF2))
                {
                    // The value is accepted if it lies in either range, the first one or the F2
                    // one.
                    throw new ArgumentOutOfRangeException("value", $"Normalized vertical angle must be between {MinLimitVerticalAngle} and {MaxLimitVerticalAngle} or {MinLimitVerticalAngleF2} and {MaxLimitVerticalAngleF2}");
                }
                // Assigned only after the check, so a rejected value leaves the previous angles
                // unchanged.
                mAngles = value;
            }
        }

        /// <inheritdoc />
        public double MinLimitVerticalAngle { get { return mMinLimitVerticalAngle; } private set { mMinLimitVerticalAngle = value; } }

        /// <inheritdoc />
        public double MaxLimitVerticalAngle { get { return mMaxLimitVerticalAngle; } private set { mMaxLimitVerticalAngle = value; } }

        /// <inheritdoc />
        public double MinLimitVerticalAngleF2 { get { return mMinLimitVerticalAngleF2; } private set { mMinLimitVerticalAngleF2 = value; } }

        /// <inheritdoc />
        public double MaxLimitVerticalAngleF2 { get { return mMaxLimitVerticalAngleF2; } private set { mMaxLimitVerticalAngleF2 = value; } }
        
        /// <inheritdoc />
        public TurnToParameterType Type => TurnToParameterType.Angle;
    }
}
