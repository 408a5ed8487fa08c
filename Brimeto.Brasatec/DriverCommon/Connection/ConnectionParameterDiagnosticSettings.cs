/*
 * Stores diagnostic values under string keys and reads them back either one at a time, converted
 * to a requested type, or as a group of keys sharing a prefix that are copied onto an object. The
 * GetClass overload that takes only a prefix creates a new T and fills it through the other
 * overload, where a failing entry is dropped without stopping the rest.
 */
namespace Brimeto.Brasatec.DriverCommon.Connection
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Brimeto.Brasatec.Connection;

    /// <summary>
    ///     A connection parameter class for the diagnostic mode, which is added to the <see cref="IConnection"/>
    ///     object if diagnostic mode is enabled.
    /// </summary>
    public partial class ConnectionParameterDiagnosticSettings : IConnectionParameterDiagnosticSettings
    {
        private readonly Dictionary<string, object> _dictionary = new Dictionary<string, object>();
        
        /// <inheritdoc/>
        public ConnectionParameterType Type
        {
            get
            {
                return ConnectionParameterType.Diagnostic;
            }
        }

        /// <inheritdoc/>
        public void Set(string key, object value)
        {
            // Indexer assignment replaces the value of an existing key instead of throwing on a
            // duplicate.
            this._dictionary[key] = value;
        }

        /// <inheritdoc/>
        public bool Contains(string key)
        {
            return this._dictionary.ContainsKey(key);
        }

        /// <inheritdoc/>
        public T Get<T>(string key)
        {
            // Throws KeyNotFoundException for a missing key; the invariant culture makes a string
            // value such as "1.5" convert the same way on every machine.
            return (T)Convert.ChangeType(this._dictionary[key], typeof(T), CultureInfo.InvariantCulture);
        }

        /// <inheritdoc/>
        public void GetClass<T>(T instance, string prefix)
        {
            if (instance == null)
            {
                throw new ArgumentNullException("instance");
            }

            if (this._dictionary.All(entry => !entry.Key.StartsWith(prefix)))
            {
                return;
            }

            foreach (var entry in this._dictionary.Where(entry => entry.Key.StartsWith(prefix)))
            {
                try
                {
                    // Skips the prefix plus one separator character, so prefix "Cam" turns key
                    // "Cam.Gain" into "Gain"; a key equal to the prefix throws here and is dropped
                    // by the catch.
                    var key = entry.Key.Substring(prefix.Length + 1);
                    this.ParseAndSet(instance, key, entry.Value);
                }
                catch (Exception)   // NOSONAR - Explicitly ignore the exception
                {
                }
            }
        }

        /// <inheritdoc/>
        public T GetClass<T>(string prefix) where T : class, new()
        {
            T instance = new T();
            this.GetClass(instance, prefix);
            return instance;
        }
    }
}
