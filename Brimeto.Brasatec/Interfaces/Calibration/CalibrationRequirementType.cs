namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Identifies a kind of calibration requirement. The instances are static keys, compared by
    /// reference.
    /// </summary>
    public class CalibrationRequirementType
    {
        /// <summary>
        /// The name of the requirement type.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationRequirementType"/> class.
        /// </summary>
        /// <param name="name">The name of the requirement type.</param>
        protected CalibrationRequirementType(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the requirement type.
        /// </summary>
        /// <returns>The name.</returns>
        public override string ToString()
        {
            return name;
        }
    }
}
