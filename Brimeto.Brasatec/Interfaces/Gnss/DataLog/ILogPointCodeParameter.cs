namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A log parameter of type <see cref="LogParameterType.LogPointCode"/>: the point code.
    /// </summary>
    public interface ILogPointCodeParameter : ILogParameter
    {
        /// <summary>
        /// Gets or sets the point code.
        /// </summary>
        /// <value>The point code.</value>
        /// <remarks>The maximum length allowed is 16.</remarks>
        string Code { get; set; }
    }
}
