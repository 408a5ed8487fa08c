namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connection parameter holding the serial number of the instrument to connect to.
    /// </summary>
    public interface IConnectionParameterSerialNumber : IConnectionParameter
    {
        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        string SerialNumber { get; set; }
    }
}
