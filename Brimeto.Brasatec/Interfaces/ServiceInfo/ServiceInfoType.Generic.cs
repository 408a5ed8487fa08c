namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    /// <summary>
    /// A <see cref="ServiceInfoType"/> that names the interface of its information.
    /// </summary>
    /// <typeparam name="TServiceInfo">The interface of the information.</typeparam>
    public class ServiceInfoType<TServiceInfo> : ServiceInfoType
        where TServiceInfo : IServiceInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceInfoType{TServiceInfo}"/> class.
        /// </summary>
        /// <param name="name">The name of the information type.</param>
        public ServiceInfoType(string name)
            : base(name)
        {
        }
    }
}
