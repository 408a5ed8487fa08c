/*
 * Exposes the lost-target follow time, the only target aiming parameter listed, by reading its
 * limits and current value from the shared sensor's instrument and writing new values back. Reads
 * and writes of the value are bracketed by CommandBegin and CommandEnd, with CommandEnd in a
 * finally block. Instrument exceptions reach the caller unwrapped.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;

namespace App.Variables
{
    class TargetAimingAdapter : BrasatecTargetAimingBase
    {
        readonly XnpCameraSensor sensor;

        public TargetAimingAdapter(XnpCameraSensor cameraSensor)
        {
            sensor = cameraSensor;
        }

        public override IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes()
        {
            yield return TargetAimingParameterType.LostTargetFollowTime;
        }

        /// <summary>
        /// Rejects null, and any parameter that does not implement the lost-target follow-time
        /// interface, before anything is sent to the instrument.
        /// </summary>
        public override void SetTargetAimingParameter(ITargetAimingParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }
            if (!(parameter is ITargetAimingParameterLostTargetFollowTime))
            {
                throw new ArgumentException("Invalid TargetAiming.", "parameter");
            }

            ApplyParameter(parameter);
        }

        public override ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter)
        {
            if (parameter != TargetAimingParameterType.LostTargetFollowTime)
            {
                throw new ArgumentException("Unsupported parameter type. Use ListSupportedParameterTypes to see which are supported.");
            }

            // The cast relies on CreateParameter returning
            // TargetAimingParameterLostTargetFollowTime. That call also reads the lower and upper
            // limits, so one Get queries the instrument three times.
            var result = (ITargetAimingParameterLostTargetFollowTime)CreateParameter(parameter);
            result.LostTargetFollowTime = GetLostTargetFollowTime();

            return result;
        }

        public override ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType)
        {
            if (parameterType != TargetAimingParameterType.LostTargetFollowTime)
            {
                throw new ArgumentException("Unsupported parameter type. Use ListSupportedParameterTypes to see which are supported.");
            }

            var minimum = sensor.Instrument.GetLowerLimit();
            var maximum = sensor.Instrument.GetUpperLimit();

            return new TargetAimingParameterLostTargetFollowTime(minimum, maximum);
        }

        /// <summary>
        /// The value sent stays 0.0 when the parameter's Type is not LostTargetFollowTime. For
        /// example, an object implementing the follow-time interface but reporting another Type
        /// passes the earlier check and sets a timeout of 0.0.
        /// </summary>
        void ApplyParameter(ITargetAimingParameter parameter)
        {
            var followTime = 0.0;

            switch (parameter.Type)
            {
                case TargetAimingParameterType.LostTargetFollowTime:
                    var lostTargetParameter = parameter as ITargetAimingParameterLostTargetFollowTime;

                    if (lostTargetParameter != null)
                    {
                        followTime = lostTargetParameter.LostTargetFollowTime;
                    }
                    break;
            }

            sensor.CommandBegin("SetTargetLostScanTime");

            try
            {
                sensor.Instrument.SetTimeout(followTime);
            }
            finally
            {
                sensor.CommandEnd();
            }
        }

        /// <summary>
        /// Returns the instrument's measurement timeout as the follow time. The finally block still
        /// closes the command when the read throws.
        /// </summary>
        double GetLostTargetFollowTime()
        {
            sensor.CommandBegin("GetTargetLostScanTime");

            try
            {
                return sensor.Instrument.GetMeasurementTimeout();
            }
            finally
            {
                sensor.CommandEnd();
            }
        }
    }
}
