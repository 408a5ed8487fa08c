namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A log parameter of type <see cref="LogParameterType.LogPointName"/>: the point name.
    /// </summary>
    public interface ILogPointNameParameter : ILogParameter
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        /// <remarks>The maximum length allowed is 16.</remarks>
        string Name { get; set; }
    }
}
