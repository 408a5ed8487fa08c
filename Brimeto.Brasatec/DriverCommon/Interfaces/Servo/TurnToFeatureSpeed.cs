using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Represents the Speed turn to feature.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Servo.ITurnToFeatureSpeed" />
    public class TurnToFeatureSpeed : ITurnToFeatureSpeed
    {
        /// <summary>
        /// Backing for Speed property.
        /// </summary>
        private double mSpeed;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToFeatureSpeed"/> class.
        /// </summary>
        /// <param name="maximumSpeed">The maximum speed.</param>
        public TurnToFeatureSpeed(double maximumSpeed)
        {
            // Fixed here; later writes to Speed are capped at this value.
            MaximumSpeed = maximumSpeed;
        }

        /// <inheritdoc />
        public virtual double Speed
        {
            get
            {
                return mSpeed;
            }
            set
            {
                // Only the upper bound is applied: with a maximum of 5, 7 is stored as 5, and
                // values below it are kept unchanged.
                mSpeed = value > MaximumSpeed ? MaximumSpeed : value;
            }
        }


        /// <summary>
        /// Gets the maximum speed.
        /// </summary>
        /// <value>The maximum speed.</value>
        /// <remarks>This value is set with the constructor.</remarks>
        public double MaximumSpeed { get; private set; }

        /// <inheritdoc />
        public TurnToFeatureType Type => TurnToFeatureType.Speed;
    }
}
