/*
 * Ordered list of observations that callers fill with Add and then query by observation type. Each
 * lookup scans the list linearly and compares every item's ObservationType with the requested one.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class ObservationContainer : Brasatec.Interfaces.Gnss.Positioning.IObservationContainer
    {
        private readonly List<Brasatec.Interfaces.Gnss.Positioning.IObservation> m_observations =
            new List<Brasatec.Interfaces.Gnss.Positioning.IObservation>();

        public void Add(Brasatec.Interfaces.Gnss.Positioning.IObservation observation)
        {
            // There is no duplicate check, so two observations of the same type can both be
            // stored, and GetObservation then returns the earlier one.
            m_observations.Add(observation);
        }

        public bool HasObservation<TObservation>(ObservationType<TObservation> observationType)
            where TObservation : Brasatec.Interfaces.Gnss.Positioning.IObservation
        {
           
            return m_observations.Any(o => o.ObservationType == observationType);
        }

        public bool HasObservation(Brasatec.Interfaces.Gnss.Positioning.ObservationType observationType)
        {
            return m_observations.Any(o => o.ObservationType == observationType);
        }

        public TObservation GetObservation<TObservation>(ObservationType<TObservation> observationType) where TObservation : Brasatec.Interfaces.Gnss.Positioning.IObservation
        {
            // Returns the first match; when nothing matches, Find gives null, so test
            // HasObservation first.
            return (TObservation)m_observations.Find(o => o.ObservationType == observationType);
        }

        public IEnumerable<Brasatec.Interfaces.Gnss.Positioning.IObservation> GetObservations()
        {
            // Returns the backing list itself, so items added later appear through it.
            return m_observations;
        }
    }
}
