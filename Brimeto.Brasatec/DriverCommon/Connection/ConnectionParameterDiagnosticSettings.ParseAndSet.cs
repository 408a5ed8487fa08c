namespace Brimeto.Brasatec.DriverCommon.Connection
{
    using System;
    using System.Globalization;
    using System.Reflection;

    /// <summary>
    ///     Setting the properties of a settings object from the diagnostic values.
    /// </summary>
    public partial class ConnectionParameterDiagnosticSettings
    {
        /// <summary>
        /// Sets the public property <paramref name="key"/> of <paramref name="instance"/> to
        /// <paramref name="value"/>, converted to the property's type with the invariant culture;
        /// enum values are parsed by name. Throws when there is no writable property of that name
        /// or the value does not convert.
        /// </summary>
        private void ParseAndSet<T>(T instance, string key, object value)
        {
            PropertyInfo property = instance.GetType().GetProperty(key, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || !property.CanWrite)
            {
                throw new ArgumentException("No writable property " + key, "key");
            }

            Type type = property.PropertyType;
            object converted = type.IsEnum
                ? Enum.Parse(type, Convert.ToString(value, CultureInfo.InvariantCulture), true)
                : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            property.SetValue(instance, converted, null);
        }
    }
}
