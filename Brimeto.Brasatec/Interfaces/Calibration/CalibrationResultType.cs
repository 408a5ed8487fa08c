namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Identifies a kind of calibration result. The instances are static keys, compared by
    /// reference.
    /// </summary>
    public class CalibrationResultType
    {
        /// <summary>
        /// The name of the result type.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationResultType"/> class.
        /// </summary>
        /// <param name="name">The name of the result type.</param>
        protected CalibrationResultType(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the result type.
        /// </summary>
        /// <returns>The name.</returns>
        public override string ToString()
        {
            return name;
        }
    }
}
