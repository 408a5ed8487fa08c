using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.ReferenceSource"/>: the position before
    /// the datum transformation.
    /// </summary>
    public interface IReferenceSourceObservation : IObservation
    {
        /// <summary>
        /// Gets the coordinates.
        /// </summary>
        Coordinates Coordinates { get; }

        /// <summary>
        /// Gets the reference frame.
        /// </summary>
        ReferenceFrame ReferenceFrame { get; }

        /// <summary>
        /// Gets the epoch.
        /// </summary>
        double Epoch { get; }
    }
}
