using Brimeto.Brasatec;

namespace App.Variables
{
    /// <summary>
    /// A calibration could not be computed from its measurements.
    /// </summary>
    internal class CalibrationException : BrasatecException
    {
        public CalibrationException(string message)
            : base(message, 0)
        {
        }
    }

    /// <summary>
    /// The target position measured for an autolock calibration is not usable.
    /// </summary>
    internal class InvalidCalibrationPositionException : CalibrationException
    {
        public InvalidCalibrationPositionException(double distance, double time, bool isNotComplete, bool isNotValid, bool isTiltOutOfRange, bool isStdDevNotReached, bool hasTarget)
            : base(string.Format("Calibration position is not valid (distance {0} m, time {1} s, incomplete {2}, invalid {3}, target {4})", distance, time, isNotComplete, isNotValid, hasTarget))
        {
        }
    }
}
