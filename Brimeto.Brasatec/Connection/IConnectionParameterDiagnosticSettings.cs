namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connection parameter of the diagnostic mode: a set of named values, read back as typed
    /// values or into the properties of a settings object.
    /// </summary>
    public interface IConnectionParameterDiagnosticSettings : IConnectionParameter
    {
        /// <summary>
        /// Sets the value of a key, replacing an earlier one.
        /// </summary>
        void Set(string key, object value);

        /// <summary>
        /// Checks whether a value is set for the key.
        /// </summary>
        bool Contains(string key);

        /// <summary>
        /// Gets the value of the key, converted to <typeparamref name="T"/>.
        /// </summary>
        T Get<T>(string key);

        /// <summary>
        /// Sets the properties of <paramref name="instance"/> from the keys "prefix.PropertyName".
        /// </summary>
        void GetClass<T>(T instance, string prefix);

        /// <summary>
        /// Creates a <typeparamref name="T"/> with its properties set from the keys
        /// "prefix.PropertyName".
        /// </summary>
        T GetClass<T>(string prefix) where T : class, new();
    }
}
