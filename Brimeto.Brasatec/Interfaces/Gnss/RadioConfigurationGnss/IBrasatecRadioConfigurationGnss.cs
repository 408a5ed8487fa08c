using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The BRASATEC interface that reads and sets the configuration of the receiver radio.
    /// </summary>
    public interface IBrasatecRadioConfigurationGnss : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Lists the supported radio modes
        /// </summary>
        /// <returns>List of radio modes</returns>
        IEnumerable<RadioProtocolType> ListSupportedRadioModes();

        /// <summary>
        /// Creates a radio configuration for a specific radio type
        /// </summary>
        /// <param name="mode">Which radio type to create for</param>
        /// <returns>The radio configuration</returns>
        IRadioConfigurationGnss CreateRadioConfiguration(RadioProtocolType mode);

        /// <summary>
        /// Gets the radio configuration of the base
        /// </summary>
        /// <returns>The radio configuration</returns>
        IRadioConfigurationGnss GetRadioConfiguration();

        /// <summary>
        /// Sets a new radio configuration to the base
        /// </summary>
        /// <param name="radioConfiguration">The radio configuration</param>
        void SetRadioConfiguration(IRadioConfigurationGnss radioConfiguration);

        /// <summary>
        /// Checks if a radio type is supported
        /// </summary>
        /// <param name="mode">Radio type to check</param>
        /// <returns>True if supported, else false</returns>
        bool IsSupported(RadioProtocolType mode);

        /// <summary>
        /// Begins an asynchronous call of GetRadioConfiguration.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Begins an asynchronous call of GetRadioConfiguration.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback);

        /// <summary>
        /// Waits for the pending asynchronous call of GetRadioConfiguration to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        /// <returns>The result of the call.</returns>
        IRadioConfigurationGnss EndGetRadioConfiguration(IAsyncResult asyncResult);

        /// <summary>
        /// The configuration object is handed to the worker as it is. Changing it before
        /// EndSetRadioConfiguration returns may affect what gets written.
        /// </summary>
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationGnss radioConfiguration, AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Begins an asynchronous call of SetRadioConfiguration.
        /// </summary>
        /// <param name="radioConfiguration">The radio configuration.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationGnss radioConfiguration, AsyncCallback asyncCallback);

        /// <summary>
        /// The non-generic EndMethod is used because the set operation returns no value.
        /// </summary>
        void EndSetRadioConfiguration(IAsyncResult asyncResult);
    }
}
