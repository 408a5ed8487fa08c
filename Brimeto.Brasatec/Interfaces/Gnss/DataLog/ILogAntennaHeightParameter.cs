namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A log parameter of type <see cref="LogParameterType.LogAntennaHeight"/>: the antenna height.
    /// </summary>
    public interface ILogAntennaHeightParameter : ILogParameter
    {
        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        AntennaHeightConfiguration HeightConfiguration { get; set; }
    }
}
