namespace Brimeto.Brasatec.Core
{
    /// <summary>
    /// Thrown by the driver management when no licence, or no licence for the driver, is found.
    /// </summary>
    public class LicenseException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public LicenseException(string message)
            : base(message, 0)
        {
        }
    }
}
