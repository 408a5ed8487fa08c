namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connection parameter holding the PUK of the instrument.
    /// </summary>
    public interface IConnectionParameterPuk : IConnectionParameter
    {
        /// <summary>
        /// Gets or sets the PUK.
        /// </summary>
        string Puk { get; set; }
    }
}
