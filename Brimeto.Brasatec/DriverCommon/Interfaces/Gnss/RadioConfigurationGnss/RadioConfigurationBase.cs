using Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Base class for for all differnt types of radios
    /// </summary>
    public abstract class RadioConfigurationBase : IRadioConfigurationGnss
    {

        /// <summary>
        /// Initializes the class
        /// </summary>
        /// <param name="type">What radio type to configure</param>
        protected RadioConfigurationBase(RadioProtocolType type)
        {

            // The protocol type is set once here, and the private setter keeps it from changing
            // for the life of the object.
            Type = type;
        }

        #region IRadioConfigurationGnss Members

        /// <summary>
        /// Gets the radio type
        /// </summary>
        public RadioProtocolType Type { get;  private set; }

        #endregion
    }
}
