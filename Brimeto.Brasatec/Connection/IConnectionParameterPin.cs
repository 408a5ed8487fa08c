namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connection parameter holding the PIN of the instrument.
    /// </summary>
    public interface IConnectionParameterPin : IConnectionParameter
    {
        /// <summary>
        /// Gets or sets the PIN.
        /// </summary>
        string Pin { get; set; }
    }
}
