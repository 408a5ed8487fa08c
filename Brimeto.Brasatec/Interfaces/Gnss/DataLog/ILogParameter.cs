namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A parameter of a logging session.
    /// </summary>
    public interface ILogParameter
    {
        /// <summary>
        /// Gets the type of the log parameter.
        /// </summary>
        /// <value>The type of the log parameter.</value>
        LogParameterType LogParameterType { get; }
    }
}
