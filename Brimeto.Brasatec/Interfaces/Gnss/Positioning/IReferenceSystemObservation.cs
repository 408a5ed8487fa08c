using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.ReferenceSystem"/>: the reference system
    /// of the position.
    /// </summary>
    public interface IReferenceSystemObservation : IObservation
    {
        /// <summary>
        /// Gets the reference frame.
        /// </summary>
        ReferenceFrame ReferenceFrame { get; }

        /// <summary>
        /// Gets the tectonic plate.
        /// </summary>
        TectonicPlate TectonicPlate { get; }

        /// <summary>
        /// Gets the epoch.
        /// </summary>
        double Epoch { get; }

        /// <summary>
        /// Gets the global epsg id.
        /// </summary>
        string GlobalEpsgId { get; }
    }
}
