namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Identifies a kind of calibration parameter. The instances are static keys, compared by
    /// reference; sensor-specific keys are the static fields of derived classes.
    /// </summary>
    public class CalibrationParameterType
    {
        /// <summary>
        /// Parameter deciding whether the recalibration warning is ignored
        /// (<see cref="ICalibrationParameterIgnoreWarning"/>).
        /// </summary>
        public static readonly CalibrationParameterType IgnoreWarning = new CalibrationParameterType("IgnoreWarning");

        /// <summary>
        /// Parameter giving the hours the calibration stays valid
        /// (<see cref="ICalibrationParameterValidityPeriod"/>).
        /// </summary>
        public static readonly CalibrationParameterType ValidityPeriod = new CalibrationParameterType("ValidityPeriod");

        /// <summary>
        /// The name of the parameter type.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationParameterType"/> class.
        /// </summary>
        /// <param name="name">The name of the parameter type.</param>
        protected CalibrationParameterType(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the parameter type.
        /// </summary>
        /// <returns>The name.</returns>
        public override string ToString()
        {
            return name;
        }
    }
}
