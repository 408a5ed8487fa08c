namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// A parameter of a connection, created by ISensor.CreateConnectionParameter and passed in ConnectionSettings.
    /// </summary>
    public interface IConnectionParameter
    {
        /// <summary>
        /// Gets the kind of the parameter.
        /// </summary>
        ConnectionParameterType Type { get; }
    }
}
