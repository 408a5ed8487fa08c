/*
 * Holds one correction age as a TimeSpan, fixed at construction, and reports the CorrectionAge
 * observation type.
 */
using System;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class CorrectionAgeObservation : ICorrectionAgeObservation
    {
        private TimeSpan _age;

        public CorrectionAgeObservation(TimeSpan age)
        {
            Age = age;
        }

        #region ICorrectionAgeObservation Members

        public TimeSpan Age
        {
            get { return _age; }
            private set { _age = value; }
        }

        #endregion

        #region IObservation Members

        /// <summary>
        /// Not virtual, unlike the coordinate and dilution observations, so a subclass cannot
        /// change the reported type.
        /// </summary>
        public ObservationType ObservationType
        {
            get { return ObservationType.CorrectionAge; }
        }

        #endregion
    }
}
