using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.WifiConfiguration
{
    /// <summary>
    /// The BRASATEC interface that reads and sets the Wi-Fi settings of the sensor.
    /// </summary>
    public interface IBrasatecWifiConfiguration : IBrasatecInterface
    {
        /// <summary>
        /// Determines whether the parameter type is supported.
        /// </summary>
        /// <param name="wifiParameterType">The parameter type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(WifiParameterType wifiParameterType);

        /// <summary>
        /// Lists the supported parameter types.
        /// </summary>
        /// <returns>The supported parameter types.</returns>
        IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes();

        /// <summary>
        /// Creates a parameter of the given type, holding the defaults of the sensor.
        /// </summary>
        /// <param name="parameterType">The parameter type.</param>
        /// <returns>The new parameter.</returns>
        IWifiParameter CreateWifiParameter(WifiParameterType parameterType);

        /// <summary>
        /// Creates a parameter of the given type, holding the defaults of the sensor.
        /// </summary>
        /// <typeparam name="TWifiParameter">The interface of the parameter.</typeparam>
        /// <param name="parameterType">The parameter type.</param>
        /// <returns>The new parameter.</returns>
        TWifiParameter CreateWifiParameter<TWifiParameter>(WifiParameterType<TWifiParameter> parameterType) where TWifiParameter : IWifiParameter;

        /// <summary>
        /// Sets the Wi-Fi settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        void SetWifiSettings(WifiSettings settings);

        /// <summary>
        /// Gets the Wi-Fi settings.
        /// </summary>
        /// <returns>The settings.</returns>
        WifiSettings GetWifiSettings();

        /// <summary>
        /// Starts asynchronously the SetWifiSettings operation.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the SetWifiSettings operation.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the SetWifiSettings operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginSetWifiSettings.</param>
        void EndSetWifiSettings(IAsyncResult asyncResult);

        /// <summary>
        /// Starts asynchronously the GetWifiSettings operation.
        /// </summary>
        /// <param name="asyncCallback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetWifiSettings(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Starts asynchronously the GetWifiSettings operation.
        /// </summary>
        /// <param name="asyncCallback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetWifiSettings(AsyncCallback asyncCallback);

        /// <summary>
        /// Ends asynchronously the GetWifiSettings operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetWifiSettings.</param>
        /// <returns>The settings.</returns>
        WifiSettings EndGetWifiSettings(IAsyncResult asyncResult);
    }
}
