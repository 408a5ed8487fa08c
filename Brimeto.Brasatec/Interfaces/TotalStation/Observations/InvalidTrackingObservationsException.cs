using System;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Exception is thrown when tracking fails.
    /// </summary>
    public class InvalidTrackingObservationsException : BrasatecException
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidTrackingObservationsException"/> class.
        /// </summary>
        public InvalidTrackingObservationsException(IObservationContainer measurement, bool isTiltOutOfRange, bool isWrongTargetDistance, bool isTargetLostOnMeasurement)
            : base("Measurement is not valid", 0)
        {
            // The measurement is stored without a null check, so it may be null.
            Measurement = measurement;
            IsTiltOutOfRange = isTiltOutOfRange;
            IsWrongTargetDistance = isWrongTargetDistance;
            // Unlike InvalidMeasurementException, the message is fixed and does not list which
            // flags are set; read the properties to find out.
            IsTargetLostOnMeasurement = isTargetLostOnMeasurement;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the Measurement.
        /// </summary>
        public IObservationContainer Measurement
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether the measured tilt value is out of range.
        /// </summary>
        /// <value>
        /// True, if the instrument tilt is out of the configured compensator compensation range, false otherwise.
        /// </value>
        public bool IsTiltOutOfRange
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether the target is not in the distance range of EDM.
        /// </summary>
        /// <value>
        /// True, if target is not in the distance range of EDM, false otherwise.
        /// </value>
        public bool IsWrongTargetDistance
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether target lost on measurement. 
        /// </summary>
        /// <value>
        /// True if target lost, false if not.
        /// </value>
        public bool IsTargetLostOnMeasurement
        {
            get;
            private set;
        }
        #endregion
    }
}
