using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    public class MeasurementParameterSpeed : IMeasurementParameterMode
    {
        public MeasurementParameterType Type
        {
            get { return MeasurementParameterType.Mode; }
        }

        /// <summary>
        /// Only Fine and Coarse are offered; the setter rejects every other mode, so overriding
        /// this list changes what Mode accepts.
        /// </summary>
        public IEnumerable<MeasurementMode> ListSupportedMeasurementModes()
        {
            yield return MeasurementMode.Fine;
            yield return MeasurementMode.Coarse;
        }

        public virtual MeasurementMode Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                if (ListSupportedMeasurementModes().Contains(value) == false)
                    throw new ArgumentException("Speed is not supported.", "value");
                _Mode = value;
            }
        }

        /// <summary>
        /// Starts at the enum's default value, which the setter's check never sees, so the initial
        /// mode need not be one of the supported ones.
        /// </summary>
        private MeasurementMode _Mode;
    }
}
