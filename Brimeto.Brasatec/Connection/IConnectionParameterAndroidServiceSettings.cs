namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connection parameter of a link to an Android service.
    /// </summary>
    public interface IConnectionParameterAndroidServiceSettings : IConnectionParameter
    {
        /// <summary>
        /// Gets or sets the Android context.
        /// </summary>
        object Context { get; set; }

        /// <summary>
        /// Gets or sets the package name of the service.
        /// </summary>
        string PackageName { get; set; }
    }
}
