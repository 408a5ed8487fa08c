using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Base class for radio interfaces
    /// </summary>
    /// <remarks>
    /// Its purpose is to wrap Radio protocol.
    /// </remarks>
    public abstract class BrasatecRadioConfigurationGnssBase : IBrasatecRadioConfigurationGnss
    {
        #region IBrasatecRadioConfigurationGnss Members

        /// <summary>
        /// Lists the supported radio modes
        /// </summary>
        /// <returns>List of radio modes</returns>
        public abstract IEnumerable<RadioProtocolType> ListSupportedRadioModes();

        /// <summary>
        /// Creates a radio configuration for a specific radio type
        /// </summary>
        /// <param name="mode">Which radio type to create for</param>
        /// <returns>The radio configuration</returns>
        public abstract IRadioConfigurationGnss CreateRadioConfiguration(RadioProtocolType mode);

        /// <summary>
        /// Gets the radio configuration of the base
        /// </summary>
        /// <returns>The radio configuration</returns>
        public abstract IRadioConfigurationGnss GetRadioConfiguration();

        /// <summary>
        /// Sets a new radio configuration to the base
        /// </summary>
        /// <param name="radioConfiguration">The radio configuration</param>
        public abstract void SetRadioConfiguration(IRadioConfigurationGnss radioConfiguration);

        /// <summary>
        /// Checks if a radio type is supported
        /// </summary>
        /// <param name="mode">Radio type to check</param>
        /// <returns>True if supported, else false</returns>
        public virtual bool IsSupported(RadioProtocolType mode)
        {
            // The default calls ListSupportedRadioModes on every check. Override it if building
            // that list is costly.
            return ListSupportedRadioModes().Contains(mode);
        }

        #endregion

        /// <summary>
        /// This is fixed and cannot be overridden, so it always reports the radio configuration
        /// interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeGnss.RadioConfigurationGnss; }
        }


        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, object state)
        {
            // The explicit type argument makes the call resolve to the overload that returns a
            // result. EndGetRadioConfiguration must read that result back with the same type.
            return AsyncHelper.BeginMethod<IRadioConfigurationGnss>(GetRadioConfiguration, asyncCallback, state);
        }
        
        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback)
        {
            return BeginGetRadioConfiguration(asyncCallback, null);
        }

        public virtual IRadioConfigurationGnss EndGetRadioConfiguration(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<IRadioConfigurationGnss>(asyncResult);
        }
        
        /// <summary>
        /// The configuration object is handed to the worker as it is. Changing it before
        /// EndSetRadioConfiguration returns may affect what gets written.
        /// </summary>
        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationGnss radioConfiguration, AsyncCallback asyncCallback, object state)
        {
            // Here the generic argument is the parameter type of SetRadioConfiguration, not a
            // return type. This overload passes radioConfiguration through to the void method.
            return AsyncHelper.BeginMethod<IRadioConfigurationGnss>(SetRadioConfiguration, radioConfiguration, asyncCallback, state);
        }

        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationGnss radioConfiguration, AsyncCallback asyncCallback)
        {
            return BeginSetRadioConfiguration(radioConfiguration, asyncCallback, null);
        }

        /// <summary>
        /// The non-generic EndMethod is used because the set operation returns no value.
        /// </summary>
        public virtual void EndSetRadioConfiguration(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
