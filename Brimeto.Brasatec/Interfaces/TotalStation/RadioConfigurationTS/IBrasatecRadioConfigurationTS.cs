using System;
using System.Collections.Generic;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to get and set the radio configuration of the total station instrument.
    /// </summary>
    public interface IBrasatecRadioConfigurationTS : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Gets a list of supported radio modes.
        /// </summary>
        /// <returns>Returns a list of supported radio modes.</returns>
        IEnumerable<RadioMode> ListSupportedRadioModes();

        /// <summary>
        /// Checks if a radio mode is supported.
        /// </summary>
        /// <param name="mode">The radio mode to check.</param>
        /// <returns><c>true</c> if it is supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(RadioMode mode);

        /// <summary>
        /// Creates a radio configuration for a radio mode.
        /// </summary>
        /// <param name="mode">The radio mode of the configuration.</param>
        /// <returns>A new radio configuration.</returns>
        IRadioConfigurationTS CreateRadioConfiguration(RadioMode mode);

        /// <summary>
        /// Gets the radio configuration of the instrument.
        /// </summary>
        /// <returns>The radio configuration.</returns>
        IRadioConfigurationTS GetRadioConfiguration();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call getting the radio configuration.</returns>
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call getting the radio configuration.</returns>
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish getting the radio configuration.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call getting the radio configuration.</param>
        /// <returns>The radio configuration.</returns>
        IRadioConfigurationTS EndGetRadioConfiguration(IAsyncResult asyncResult);

        /// <summary>
        /// Sets the radio configuration of the instrument.
        /// </summary>
        /// <param name="radioConfiguration">The radio configuration to set.</param>
        void SetRadioConfiguration(IRadioConfigurationTS radioConfiguration);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="radioConfiguration">The radio configuration to set.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call setting the radio configuration.</returns>
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="radioConfiguration">The radio configuration to set.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call setting the radio configuration.</returns>
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish setting the radio configuration.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call setting the radio configuration.</param>
        void EndSetRadioConfiguration(IAsyncResult asyncResult);
    }
}
