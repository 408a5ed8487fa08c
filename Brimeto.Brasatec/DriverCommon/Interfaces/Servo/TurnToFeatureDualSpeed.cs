using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Represents the dual speed turn to feature.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Servo.ITurnToFeatureDualSpeed" />
    public class TurnToFeatureDualSpeed : ITurnToFeatureDualSpeed
    {
        /// <summary>
        /// Backing for vertical angle speed property.
        /// </summary>
        private double mVerticalAngleSpeed;

        /// <summary>
        /// Backing for horizontal angle speed property.
        /// </summary>
        private double mHorizontalAngleSpeed;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToFeatureDualSpeed"/> class.
        /// </summary>
        /// <param name="maximumSpeed">The maximum speed.</param>
        public TurnToFeatureDualSpeed(double maximumSpeed)
        {
            // Fixed here; later writes to both speeds are capped at this value.
            MaximumSpeed = maximumSpeed;
        }

        /// <inheritdoc />
        public virtual double VerticalAngleSpeed
        {
            get
            {
                return mVerticalAngleSpeed; 
            }
            set
            {
                // Only the upper bound is applied: with a maximum of 10, 12 is stored as 10, while
                // -3 is stored as given.
                mVerticalAngleSpeed = value > MaximumSpeed ? MaximumSpeed : value;
            } 
        }

        /// <inheritdoc />
        public virtual double HorizontalAngleSpeed
        {
            get
            {
                return mHorizontalAngleSpeed;
            }
            set
            {
                // Same upper bound as the vertical speed, e.g. a maximum of 10 turns 15 into 10.
                mHorizontalAngleSpeed = value > MaximumSpeed ? MaximumSpeed : value;
            } 
        }

        /// <summary>
        /// Gets the maximum speed.
        /// </summary>
        /// <value>The maximum speed.</value>
        /// <remarks>This value is set with the constructor.</remarks>
        public double MaximumSpeed { get; private set; }

        /// <inheritdoc />
        public TurnToFeatureType Type => TurnToFeatureType.DualSpeed;
    }
}
