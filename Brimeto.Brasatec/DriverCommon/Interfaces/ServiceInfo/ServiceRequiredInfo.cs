namespace Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Represents whether a service of the device is required.
    /// </summary>
    public class ServiceRequiredInfo : Brimeto.Brasatec.Interfaces.ServiceInfo.IServiceRequiredInfo
    {
        /// <summary>
        /// Backing field for <see cref="Value"/>.
        /// </summary>
        private bool required;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// <c>true</c> if a service is required; otherwise, <c>false</c>. The default value is <c>false</c>.
        /// </value>
        public bool Value
        {
            // Plain flag with no link to RuntimeLeftInfo or NextServiceDateInfo; a driver must set
            // it itself, because it is not derived from those values.
            get { return required; }
            set { required = value; }
        }

        /// <summary>
        /// Gets the type of the service information.
        /// </summary>
        /// <value>
        /// The type of the service information.
        /// </value>
        public Brimeto.Brasatec.Interfaces.ServiceInfo.ServiceInfoType ServiceInfoType
        {
            // Constant lookup key for this entry; each ServiceInfos collection may hold at most
            // one entry with it.
            get { return Brimeto.Brasatec.Interfaces.ServiceInfo.ServiceInfoType.ServiceRequired; }
        }
    }
}
