using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// Converts the native observation container of a measurement into a managed one. Each native
    /// observation is matched by the downcast that accepts it; kinds without a managed counterpart
    /// are left out.
    /// </summary>
    internal static class ObservationContainers
    {
        /// <summary>
        /// The result keeps the native order of the observations. Kinds that
        /// Create(ITSObservationProxy) returns null for are skipped, so a measurement with no
        /// convertible kind gives an empty container, not null.
        /// </summary>
        public static IObservationContainer Create(TSObservationContainerProxy containerProxy)
        {
            var observations = new List<IObservation>();
            foreach (ITSObservationProxy observation in containerProxy.getObservations())
            {
                IObservation managedObservation = Create(observation);
                if (managedObservation != null)
                    observations.Add(managedObservation);
            }
            return new ObservationContainer(observations);
        }

        /// <summary>
        /// The downcasts are tried in a fixed order and the first non-null one decides the kind, so
        /// reordering the checks changes what an observation that passes more than one cast
        /// becomes. Returns null for an unmatched kind.
        /// </summary>
        private static IObservation Create(ITSObservationProxy observation)
        {
            var angle = ITSObservationProxy.getAngleObservation(observation);
            if (angle != null)
                return new AngleObservation(angle.getAngles().getHorizontalAngle(), angle.getAngles().getVerticalAngle());
            var distance = ITSObservationProxy.getDistanceObservation(observation);
            if (distance != null)
                return new DistanceObservation(distance.getSlopeDistance());
            var tilt = ITSObservationProxy.getTiltObservation(observation);
            if (tilt != null)
                return new TiltObservation(tilt.getTrunnion(), tilt.getSighting());
            var time = ITSObservationProxy.getTimeObservation(observation);
            // For example, a value of 86400 gives midnight of 1970-01-02. The DateTime built here
            // carries DateTimeKind.Unspecified.
            if (time != null)
                // Seconds counted from 1970-01-01, as the GNSS observations of the driver library.
                return new TimeObservation(new DateTime(1970, 1, 1).AddSeconds(time.getTimeUtc()));
            var angleAccuracy = ITSObservationProxy.getAngleAccuracyObservation(observation);
            if (angleAccuracy != null)
                return new AngleAccuracyObservation(angleAccuracy.getHorizontalAngleAccuracy(), angleAccuracy.getVerticalAngleAccuracy());
            var anglePrecision = ITSObservationProxy.getAnglePrecisionObservation(observation);
            if (anglePrecision != null)
                return new AnglePrecisionObservation(anglePrecision.getHorizontalAnglePrecision(), anglePrecision.getVerticalAnglePrecision());
            var distanceAccuracy = ITSObservationProxy.getDistanceAccuracyObservation(observation);
            if (distanceAccuracy != null)
                return new DistanceAccuracyObservation(distanceAccuracy.getSlopeDistanceAccuracy());
            var distancePrecision = ITSObservationProxy.getDistancePrecisionObservation(observation);
            if (distancePrecision != null)
                return new DistancePrecisionObservation(distancePrecision.getSlopeDistancePrecision());
            return null;
        }
    }
}
