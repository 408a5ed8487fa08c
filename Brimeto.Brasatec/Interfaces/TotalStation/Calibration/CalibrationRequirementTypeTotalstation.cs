using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The class contains all possible calibration requirement types for the total station.
    /// </summary>
    public class CalibrationRequirementTypeTotalstation
        : CalibrationRequirementType
    {
        private readonly string mName;

        /// <summary>
        /// The constructor for the class.
        /// </summary>
        /// <param name="name">The unique name of the calibration requirement type.</param> 
		public CalibrationRequirementTypeTotalstation(string name)
            : base("name")  // fake it out
        {
            // The base class only ever receives the literal "name", so every instance shares that
            // base name. Only this field tells types apart, and only through ToString.
            mName = name;
        }

        /// <summary>
        /// The string representation of the calibration requirement type.
        /// </summary>
        public override string ToString()
        {
            // This returns the name passed to the constructor, not the name held by the base
            // class.
            return mName;
        }

        /// <summary>
        /// The type argument ties this requirement to ICalibrationRequirementVerticalAngle, whose
        /// limits are given in radians.
        /// </summary>
        public static readonly CalibrationRequirementType<ICalibrationRequirementVerticalAngle> VerticalAngle =
            new CalibrationRequirementType<ICalibrationRequirementVerticalAngle>("Vertical Angle");

        /// <summary>
        /// The type argument ties this requirement to ICalibrationRequirementSlopeDistance, whose
        /// limits are given in meters.
        /// </summary>
        public static readonly CalibrationRequirementType<ICalibrationRequirementSlopeDistance> SlopeDistance =
            new CalibrationRequirementType<ICalibrationRequirementSlopeDistance>("Slope distance");
    }
}
