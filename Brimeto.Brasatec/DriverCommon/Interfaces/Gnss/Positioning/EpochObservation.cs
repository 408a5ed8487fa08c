/*
 * Holds one integer epoch, set only by the constructor, and tags it with the Epoch observation
 * type.
 */
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class EpochObservation : IEpochObservation
    {
        private int _epoch;

        public EpochObservation(int epoch)
        {
            // Stored as given with no range check, so zero or negative epochs pass through.
            Epoch = epoch;
        }

        #region IEpochObservation Members

        public ObservationType ObservationType
        {
            get { return ObservationType.Epoch; }
        }

        public int Epoch
        {
            get { return _epoch; }
            private set { _epoch = value; }
        }

        #endregion
    }
}
