/*
 * Holds a fixed list of observations from one measurement and looks them up by observation type.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    public class ObservationContainer : IObservationContainer
    {
        public ObservationContainer(IEnumerable<IObservation> observations)
        {
            // The input is copied into a new list, so later changes to the source sequence do not
            // affect the container.
            _Observations = new List<IObservation>(observations);
        }

        public T GetObservation<T>() where T : IObservation
        {
            foreach (IObservation observation in _Observations)
            {
                // Returns the first observation assignable to T. When none matches, returns
                // default(T), which is null for reference types.
                if (observation is T)
                    return (T)observation;
            }

            return default(T);
        }

        public bool HasObservation<T>() where T : IObservation
        {
            return _Observations.OfType<T>().Any();
        }

        public int Count
        {
            get { return _Observations.Count; }
        }

        private readonly List<IObservation> _Observations;
    }
}
