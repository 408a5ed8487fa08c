namespace Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Represents the duration of device runtime left until next service is required.
    /// </summary>
    public class RuntimeLeftInfo : Brimeto.Brasatec.Interfaces.ServiceInfo.IRuntimeLeftInfo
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
            // Stored without checks, so a negative remaining time is kept as is; an unassigned
            // instance reports TimeSpan.Zero, the same as a device with none left.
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
            // Constant lookup key; it must stay distinct from the Runtime tag, or the single-match
            // lookups in the base class throw.
            get { return Brimeto.Brasatec.Interfaces.ServiceInfo.ServiceInfoType.RuntimeLeft; }
        }
    }
}
