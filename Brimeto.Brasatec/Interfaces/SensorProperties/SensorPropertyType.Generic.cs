namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// A <see cref="SensorPropertyType"/> that names the interface of its property.
    /// </summary>
    /// <typeparam name="TSensorProperty">The interface of the property.</typeparam>
    public class SensorPropertyType<TSensorProperty> : SensorPropertyType
        where TSensorProperty : ISensorProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SensorPropertyType{TSensorProperty}"/> class.
        /// </summary>
        /// <param name="name">The name of the property type.</param>
        public SensorPropertyType(string name)
            : base(name)
        {
        }
    }
}
