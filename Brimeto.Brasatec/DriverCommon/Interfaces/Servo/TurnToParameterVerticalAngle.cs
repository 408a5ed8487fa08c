using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Represents a TurnToParameter with a vertical angle.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Servo.ITurnToParameterVerticalAngle" />
    public class TurnToParameterVerticalAngle : ITurnToParameterVerticalAngle
    {
        /// <summary>
        /// Keeps its default value until the setter is called; the constructor never checks it
        /// against the limits.
        /// </summary>
        private double mVerticalAngle;
        private double mMinLimitVerticalAngle;
        private double mMaxLimitVerticalAngle;
        private double mMinLimitVerticalAngleF2;
        private double mMaxLimitVerticalAngleF2;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToParameterVerticalAngle"/> class.
        /// </summary>
        /// <param name="minLimitVerticalAngle">The minimum limit vertical angle.</param>
        /// <param name="maxLimitVerticalAngle">The maximum limit vertical angle.</param>
        /// <param name="minLimitVerticalAngleF2">The minimum limit vertical angle for F2.</param>
        /// <param name="maxLimitVerticalAngleF2">The maximum limit vertical angle for F2.</param>
        public TurnToParameterVerticalAngle(double minLimitVerticalAngle, double maxLimitVerticalAngle, double minLimitVerticalAngleF2, double maxLimitVerticalAngleF2)
        {
            // The limits must be set here before VerticalAngle is used, since the setter reads
            // them.
            MinLimitVerticalAngle = minLimitVerticalAngle;
            MaxLimitVerticalAngle = maxLimitVerticalAngle;
            MinLimitVerticalAngleF2 = minLimitVerticalAngleF2;
            MaxLimitVerticalAngleF2 = maxLimitVerticalAngleF2;
        }

        /// <summary>
        /// Gets or sets the vertical angle.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">Vertical angle was outside the set vertical limits.</exception>
        /// <value>The vertical angle.</value>
        public virtual double VerticalAngle
        {
            get
            {
                return mVerticalAngle;
            }
            set
            {
                //also checks for normalized input.
                if (!SphericalAngles.InsideVerticalAngleLimits(value, MinLimitVerticalAngle, MaxLimitVerticalAngle, MinLimitVerticalAngleF2, MaxLimitVerticalAngleF2))
                {
                    // The value is accepted if it lies in either range, the first one or the F2
                    // one; otherwise nothing is stored.
                    throw new ArgumentOutOfRangeException("value", string.Format("Normalized vertical angle must be between {0} and {1} or {2} and {3}", MinLimitVerticalAngle, MaxLimitVerticalAngle, MinLimitVerticalAngleF2, MaxLimitVerticalAngleF2));
                }

                mVerticalAngle = value;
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
        public TurnToParameterType Type => TurnToParameterType.VerticalAngle;
    }
}
