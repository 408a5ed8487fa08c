using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Represents the Servo Focus turn to feature.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Servo.ITurnToFeatureServoFocus" />
    public class TurnToFeatureServoFocus : ITurnToFeatureServoFocus
    {
        /// <summary>
        /// Backing for slope distance property.
        /// </summary>
        private double mSlopeDistance;

        /// <inheritdoc />
        /// <remarks>Distance into or out of the screen from your current target to the turn point.</remarks>
        public virtual double SlopeDistance
        {
            get { return mSlopeDistance; }
            // Stored without any range check; any double, including negative values, is accepted.
            set { mSlopeDistance = value; }
        }

        /// <inheritdoc />
        public TurnToFeatureType Type => TurnToFeatureType.ServoFocus;
    }
}
