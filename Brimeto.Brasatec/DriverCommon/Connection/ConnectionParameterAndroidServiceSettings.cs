using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec.DriverCommon.Connection
{
    /// <summary>
    /// A class for connecting to an android service.
    /// </summary>
    public class ConnectionParameterAndroidServiceSettings : IConnectionParameterAndroidServiceSettings
    {
        /// <summary>
        /// Gets the type of the connection.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public ConnectionParameterType Type => ConnectionParameterType.AndroidService;


        /// <summary>
        /// Gets or sets the context.
        /// </summary>
        /// <value>
        /// The context.
        /// </value>
        public object Context
        {
            get => _context;
            set => _context = value;
        }

        /// <summary>
        /// Gets or sets the name of the package.
        /// </summary>
        /// <value>
        /// The name of the package.
        /// </value>
        public string PackageName
        {
            get => _packageName;
            set => _packageName = value;
        }

        /// <summary>
        /// Both fields start null. The setters accept any value, including null, without checks.
        /// </summary>
        private object _context;
        private string _packageName;
    }
}
