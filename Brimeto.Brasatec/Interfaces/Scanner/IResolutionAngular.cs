namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A resolution given as the angular step between points.
    /// </summary>
    public interface IResolutionAngular : IScanResolution
    {
        /// <summary>
        /// 3D measurement resolution
        /// </summary>
        Brasatec.SphericalAngles IntervalInRadian { get; set; }

        /// <summary>
        /// Minimum measurement angular resolution
        /// </summary>
        Brasatec.SphericalAngles ResolutionMin { get; }

        /// <summary>
        /// Maximum measurement angular resolution
        /// </summary>
        Brasatec.SphericalAngles ResolutionMax { get; }
    }
}
