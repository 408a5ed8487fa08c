namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// The BRASATEC interface that provides the values for the PPM correction of distances.
    /// </summary>
    public interface IBrasatecPpmCorrectionParameter : IBrasatecInterface
    {
        /// <summary>
        /// Gets the carrier wave length in meters.
        /// </summary>
        double CarrierWaveLength { get; }

        /// <summary>
        /// Gets the refractive index.
        /// </summary>
        double RefractiveIndex { get; }
    }
}
