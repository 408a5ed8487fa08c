using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// The BRASATEC interface that configures the NMEA output of the receiver (beta).
    /// </summary>
    public interface IBrasatecNmeaOutputBeta : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Lists the supported <see cref="NmeaDevicePort"/> objects.
        /// </summary>
        /// <returns>Returns the supported <see cref="NmeaDevicePort"/>.</returns>
        IEnumerable<NmeaDevicePort> ListSupportedNmeaDevicePort();

        /// <summary>
        /// Configures the nmea output.
        /// </summary>
        /// <param name="outputSettings">The settings to configure.</param>
        void ConfigureNmeaOutput(INmeaOutputSettings outputSettings);

        /// <summary>
        /// Creates the nmea output settings for the given device port.
        /// </summary>
        /// <param name="nmeaDevicePort">The type the nmea settings object will be configured for.</param>
        /// <returns>Returns the created <see cref="INmeaOutputSettings"/> object.</returns>
        INmeaOutputSettings CreateNmeaOutputSettings(NmeaDevicePort nmeaDevicePort);

        /// <summary>
        /// This event is fired when nmea output data is received.
        /// </summary>
        event EventHandler<NmeaOutputEventArgs> NmeaOutputEvent;

        /// <summary>
        /// Checks if the output of type <paramref name="nmeaOutputType"/> is supported by this implementation.
        /// </summary>
        /// <param name="nmeaOutputType">Type of the output.</param>
        /// <returns>True, if the method is supported, otherwise false.</returns>
        bool IsSupported(NmeaDevicePort nmeaOutputType);

        /// <summary>
        /// Converts the synchronous method <see cref="ConfigureNmeaOutput"/> to an asynchronous call.
        /// </summary>
        /// <param name="nmeaOutputSettings">The settings to configure.</param>
        /// <param name="asyncCallback">Async call back.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginConfigureNmeaOutput(INmeaOutputSettings nmeaOutputSettings, AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Converts the synchronous method <see cref="ConfigureNmeaOutput"/> to an asynchronous call.
        /// </summary>
        /// <param name="nmeaOutputSettings">The settings to configure.</param>
        /// <param name="asyncCallback">Async call back.</param>
        /// <returns>
        /// Returns the <see cref="IAsyncResult" />, which is used to wait for the method to complete.
        /// </returns>
        IAsyncResult BeginConfigureNmeaOutput(INmeaOutputSettings nmeaOutputSettings, AsyncCallback asyncCallback);

        /// <summary>
        /// Creates the nmea output settings of the specified type.
        /// </summary>
        /// <typeparam name="TNmeaOutputSetting">The specified type for the method.</typeparam>
        /// <param name="nmeaOutputType">The type the nmea settings object will be configured for.</param>
        /// <returns>
        /// Returns the created <see cref="INmeaOutputSettings" /> object.
        /// </returns>
        TNmeaOutputSetting CreateNmeaOutputSettings<TNmeaOutputSetting>(NmeaDevicePort<TNmeaOutputSetting> nmeaOutputType) where TNmeaOutputSetting : INmeaOutputSettings;

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginConfigureNmeaOutput"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginConfigureNmeaOutput"/>.</param>
        void EndConfigureNmeaOutput(IAsyncResult asyncResult);
    }
}
