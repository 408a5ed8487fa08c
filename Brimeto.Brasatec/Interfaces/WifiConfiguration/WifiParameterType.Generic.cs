namespace Brimeto.Brasatec.Interfaces.WifiConfiguration
{
    /// <summary>
    /// A <see cref="WifiParameterType"/> that names the interface of its parameter.
    /// </summary>
    /// <typeparam name="TWifiParameter">The interface of the parameter.</typeparam>
    public class WifiParameterType<TWifiParameter> : WifiParameterType
        where TWifiParameter : IWifiParameter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WifiParameterType{TWifiParameter}"/> class.
        /// </summary>
        /// <param name="name">The name of the parameter type.</param>
        public WifiParameterType(string name)
            : base(name)
        {
        }
    }
}
