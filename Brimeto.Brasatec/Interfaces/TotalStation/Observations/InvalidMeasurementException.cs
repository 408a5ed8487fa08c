using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Exception is thrown when measurement failed.
    /// </summary>
    public class InvalidMeasurementException : BrasatecException
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidMeasurementException"/> class.
        /// </summary>
        public InvalidMeasurementException(IObservationContainer measurement, bool isTiltOutOfRange, bool isStdDevNotReached, bool isWrongTargetDistance)
            : base(string.Format("Measurement is not valid ({0})", CreateDetailMessage(isTiltOutOfRange, isStdDevNotReached, isWrongTargetDistance)), 0)
        {
            // The message was already built from the three flags in the base call, so these
            // properties repeat what the message text says.
            Measurement = measurement;
            IsTiltOutOfRange = isTiltOutOfRange;
            IsStdDevNotReached = isStdDevNotReached;
            IsWrongTargetDistance = isWrongTargetDistance;
        }

        /// <summary>
        /// Produces the text inside the parentheses of the message. For example, tilt and distance
        /// flags both set give "Tilt is out of range;Wrong target distance". With no flag set it
        /// gives an empty string, and the message ends in "()".
        /// </summary>
        private static string CreateDetailMessage(bool isTiltOutOfRange, bool isStdDevNotReached, bool isWrongTargetDistance)
        {
            var detailMessages = new List<string>();
            if (isTiltOutOfRange) detailMessages.Add("Tilt is out of range");
            if (isStdDevNotReached) detailMessages.Add("Standard deviation is not reached");
            if (isWrongTargetDistance) detailMessages.Add("Wrong target distance");
            // The separator is a semicolon with no space after it.
            return string.Join(";", detailMessages.ToArray());
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether the measured tilt value is out of range.
        /// </summary>
        /// <value>
        /// True, if the instrument tilt is out of the configured compensator compensation range, false otherwise.
        /// </value>
        public bool IsTiltOutOfRange { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the measurement standard deviation was not reached.
        /// </summary>
        /// <value>
        /// True, if the final standard deviation is greater than tolerance given for precision measurement (refer to command "MEAS"), false otherwise.
        /// </value>
        public bool IsStdDevNotReached
        {
            get; private set;
        }

        /// <summary>
        /// Gets a value indicating whether the target is not in the distance range of EDM.
        /// </summary>
        /// <value>
        /// True, if target is not in the distance range of EDM, false otherwise.
        /// </value>
        public bool IsWrongTargetDistance
        {
            get; private set;
        }

        /// <summary>
        /// Gets the measurement.
        /// </summary>
        public IObservationContainer Measurement
        {
            get; private set;
        }

        #endregion
    }
}
