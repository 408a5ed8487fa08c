/*
 * Position-rate setting that holds a current rate and the list of rates it was constructed with.
 * The current rate starts as the first listed rate, and the list is yielded back in the order
 * given.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;


namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class PositioningParameterRate : Brasatec.Interfaces.Gnss.Positioning.IPositioningParameterRate
    {
        private Brasatec.Interfaces.Gnss.PositionRate m_rate;
        private Brasatec.Interfaces.Gnss.PositionRate[] m_supportedRates;


        private Brasatec.Interfaces.Gnss.PositionRate[] SupportedRates
        {
            get { return m_supportedRates; }
            set { m_supportedRates = value; }
        }

        public Brasatec.Interfaces.Gnss.Positioning.PositioningParameterType Type =>
            Brasatec.Interfaces.Gnss.Positioning.PositioningParameterType.PositionRate;

        public PositioningParameterRate(params Brasatec.Interfaces.Gnss.PositionRate[] rates)
        {
            // At least one rate is required, because an empty argument list makes rates[0] throw.
            // For example, rates passed as A, B, C start the current rate at A.
            m_rate = rates[0];
            SupportedRates = rates;
        }

        public virtual Brasatec.Interfaces.Gnss.PositionRate Rate
        {
            get { return m_rate; }
            // Any value is accepted here, and it is not checked against the supported list.
            set { m_rate = value; }
        }

        public IEnumerable<Brasatec.Interfaces.Gnss.PositionRate> ListSupportedPositionRates()
        {
            foreach (Brasatec.Interfaces.Gnss.PositionRate rate in SupportedRates)
            {
                yield return rate;
            }
        }
    }
}
