namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A resolution given as the distance between points.
    /// </summary>
    public interface IResolutionSpatial : IScanResolution
    {
        /// <summary>
        /// 3D measurement resolution
        /// </summary>
        double IntervalInMeter { get; set; }

        /// <summary>
        /// Minimum measurement resolution
        /// </summary>
        double ResolutionMin { get; }

        /// <summary>
        /// Maximum measurement resolution
        /// </summary>
        double ResolutionMax { get; }
    }
}
