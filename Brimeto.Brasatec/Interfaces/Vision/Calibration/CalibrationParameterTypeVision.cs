/*
 * Defines vision calibration parameter keys; the generic subclass adds no members, and its type
 * argument only records which parameter interface a key stands for.
 */
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
    public class CalibrationParameterTypeVision : CalibrationParameterType
    {
        public CalibrationParameterTypeVision(string name)
            : base(name)
        {
        }

        /// <summary>
        /// A typed key whose argument names ICalibrationParameterCameraInformation as the parameter
        /// behind it.
        /// </summary>
        public static readonly CalibrationParameterTypeVision<ICalibrationParameterCameraInformation> CameraInformation =
            new CalibrationParameterTypeVision<ICalibrationParameterCameraInformation>("Camera Information");
    }

    public class CalibrationParameterTypeVision<TCalibrationParameter> : CalibrationParameterTypeVision
        where TCalibrationParameter : ICalibrationParameter
    {
        public CalibrationParameterTypeVision(string name)
            : base(name)
        {
        }
    }
}
