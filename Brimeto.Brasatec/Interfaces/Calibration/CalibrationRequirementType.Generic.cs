namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A <see cref="CalibrationRequirementType"/> that names the interface of its requirement.
    /// </summary>
    /// <typeparam name="TCalibrationRequirement">The interface of the requirement.</typeparam>
    public class CalibrationRequirementType<TCalibrationRequirement> : CalibrationRequirementType
        where TCalibrationRequirement : ICalibrationRequirement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationRequirementType{TCalibrationRequirement}"/> class.
        /// </summary>
        /// <param name="name">The name of the requirement type.</param>
        public CalibrationRequirementType(string name)
            : base(name)
        {
        }
    }
}
