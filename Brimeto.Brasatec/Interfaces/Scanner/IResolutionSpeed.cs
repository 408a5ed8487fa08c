namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A resolution given by the measurement frequency and the vertical speed.
    /// </summary>
    public interface IResolutionSpeed : IScanResolution
    {
        /// <summary>
        /// Scan measurement frequency
        /// </summary>
        double Frequency { get; set; }

        /// <summary>
        /// Scan measurement minimum frequency
        /// </summary>
        double FrequencyMin { get; }

        /// <summary>
        /// Scan measurement maximum frequency
        /// </summary>
        double FrequencyMax { get; }

        /// <summary>
        /// Scan measurement vertical speed
        /// </summary>
        double VerticalSpeed { get; set; }

        /// <summary>
        /// Scan measurement vertical speed minimum value
        /// </summary>
        double VerticalSpeedMin { get; }

        /// <summary>
        /// Scan measurement vertical speed maximum value
        /// </summary>
        double VerticalSpeedMax { get; }
    }
}
