namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    /// <summary>
    /// Identifies a kind of service information. The instances are static keys, compared by
    /// reference; sensor-specific keys are the static fields of derived classes (for example
    /// ServiceInfoTypeTotalStation).
    /// </summary>
    public class ServiceInfoType
    {
        /// <summary>
        /// The date of the next service.
        /// </summary>
        public static readonly ServiceInfoType<INextServiceDateInfo> NextServiceDate = new ServiceInfoType<INextServiceDateInfo>("NextServiceDate");

        /// <summary>
        /// The runtime of the sensor.
        /// </summary>
        public static readonly ServiceInfoType<IRuntimeInfo> Runtime = new ServiceInfoType<IRuntimeInfo>("Runtime");

        /// <summary>
        /// The runtime left until the next service.
        /// </summary>
        public static readonly ServiceInfoType<IRuntimeLeftInfo> RuntimeLeft = new ServiceInfoType<IRuntimeLeftInfo>("RuntimeLeft");

        /// <summary>
        /// Whether the sensor needs a service.
        /// </summary>
        public static readonly ServiceInfoType<IServiceRequiredInfo> ServiceRequired = new ServiceInfoType<IServiceRequiredInfo>("ServiceRequired");

        /// <summary>
        /// The name of the information type.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceInfoType"/> class.
        /// </summary>
        /// <param name="name">The name of the information type.</param>
        protected ServiceInfoType(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the information type.
        /// </summary>
        /// <returns>The name.</returns>
        public override string ToString()
        {
            return name;
        }
    }
}
