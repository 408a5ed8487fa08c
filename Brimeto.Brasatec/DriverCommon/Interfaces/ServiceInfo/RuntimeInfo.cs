namespace Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Represents the total time of device runtime. 
    /// </summary>
    public class RuntimeInfo : Brimeto.Brasatec.Interfaces.ServiceInfo.IRuntimeInfo
    {
        /// <summary>
        /// Backing field for <see cref="Value"/>.
        /// </summary>
        private System.TimeSpan timeSpan;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value. The default value is System.TimeSpan.Zero .
        /// </value>
        public System.TimeSpan Value
        {
            // Any TimeSpan is stored as given, including negative spans; an unassigned instance
            // reports TimeSpan.Zero, which looks the same as a device with no runtime.
            get { return timeSpan; }
            set { timeSpan = value; }
        }

        /// <summary>
        /// Gets the type of the service information.
        /// </summary>
        /// <value>
        /// The type of the service information.
        /// </value>
        public Brimeto.Brasatec.Interfaces.ServiceInfo.ServiceInfoType ServiceInfoType
        {
            // Constant tag used by BrasatecServiceInfoBase to find this entry; changing it moves the
            // entry to a different lookup key.
            get { return Brimeto.Brasatec.Interfaces.ServiceInfo.ServiceInfoType.Runtime; }
        }
    }
}
