using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// What a sensor connects with: the connection type and its parameters.
    /// </summary>
    public class ConnectionSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionSettings"/> class.
        /// </summary>
        /// <param name="connectionType">The kind of link.</param>
        /// <param name="connectionParameters">The parameters, created by the sensor.</param>
        public ConnectionSettings(ConnectionType connectionType, IEnumerable<IConnectionParameter> connectionParameters)
        {
            this.ConnectionType = connectionType;
            this.ConnectionParameters = new List<IConnectionParameter>(connectionParameters);
        }

        /// <summary>
        /// Gets the kind of link.
        /// </summary>
        public ConnectionType ConnectionType { get; private set; }

        /// <summary>
        /// Gets the parameters of the connection.
        /// </summary>
        public IEnumerable<IConnectionParameter> ConnectionParameters { get; private set; }

        /// <summary>
        /// Gets the first parameter of type <typeparamref name="T"/>, or null when there is none.
        /// </summary>
        public T GetParameter<T>() where T : class, IConnectionParameter
        {
            return this.ConnectionParameters.OfType<T>().FirstOrDefault();
        }
    }
}
