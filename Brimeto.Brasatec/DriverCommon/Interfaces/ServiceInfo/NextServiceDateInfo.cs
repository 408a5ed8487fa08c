namespace Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Represents the start date of the next service.
    /// </summary>
    public class NextServiceDateInfo : Brimeto.Brasatec.Interfaces.ServiceInfo.INextServiceDateInfo
    {
        /// <summary>
        /// Backing field for <see cref="Value"/>.
        /// </summary>
        private System.DateTime dateTime;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value. The default value is System.DateTime.MinValue .
        /// </value>
        public System.DateTime Value
        {
            // No validation: any DateTime is accepted, and an instance that is never assigned
            // reports DateTime.MinValue, so callers cannot tell an unset date from a real one by
            // this property alone.
            get { return dateTime; }
            set { dateTime = value; }
        }

        /// <summary>
        /// Gets the type of the service information.
        /// </summary>
        /// <value>
        /// The type of the service information.
        /// </value>
        public Brimeto.Brasatec.Interfaces.ServiceInfo.ServiceInfoType ServiceInfoType
        {
            // Fixed per class; the base lookups match on this value, so two instances in one
            // collection must never return the same type.
            get { return Brimeto.Brasatec.Interfaces.ServiceInfo.ServiceInfoType.NextServiceDate; }
        }
    }
}
