using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.StatusLight
{
    /// <summary>
    /// The BRASATEC interface that reads and sets the lights of the sensor.
    /// </summary>
    public interface IBrasatecStatusLight : IBrasatecInterface
    {
        /// <summary>
        /// Determines whether the light type is supported.
        /// </summary>
        /// <param name="type">The light type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(StatusLightType type);

        /// <summary>
        /// Lists the supported light types.
        /// </summary>
        /// <returns>The supported light types.</returns>
        IEnumerable<StatusLightType> ListSupportedStatusLightTypes();

        /// <summary>
        /// Creates a configuration for a light of the given type.
        /// </summary>
        /// <param name="type">The light type.</param>
        /// <returns>The new configuration.</returns>
        IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType type);

        /// <summary>
        /// Gets the configuration of the lights.
        /// </summary>
        /// <returns>The configuration of each light.</returns>
        IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration();

        /// <summary>
        /// Starts asynchronously the GetStatusLightConfiguration operation.
        /// </summary>
        /// <param name="asyncCallback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetStatusLightConfiguration(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Starts asynchronously the GetStatusLightConfiguration operation.
        /// </summary>
        /// <param name="asyncCallback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetStatusLightConfiguration(AsyncCallback asyncCallback);

        /// <summary>
        /// Ends asynchronously the GetStatusLightConfiguration operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetStatusLightConfiguration.</param>
        /// <returns>The configuration of each light.</returns>
        IEnumerable<IStatusLightConfiguration> EndGetStatusLightConfiguration(IAsyncResult asyncResult);

        /// <summary>
        /// Sets the configuration of the lights.
        /// </summary>
        /// <param name="statusLightConfiguration">The configuration of each light to set.</param>
        void SetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration);

        /// <summary>
        /// Starts asynchronously the SetStatusLightConfiguration operation.
        /// </summary>
        /// <param name="statusLightConfiguration">The configuration of each light to set.</param>
        /// <param name="asyncCallback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration, AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Starts asynchronously the SetStatusLightConfiguration operation.
        /// </summary>
        /// <param name="statusLightConfiguration">The configuration of each light to set.</param>
        /// <param name="asyncCallback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration, AsyncCallback asyncCallback);

        /// <summary>
        /// Ends asynchronously the SetStatusLightConfiguration operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginSetStatusLightConfiguration.</param>
        void EndSetStatusLightConfiguration(IAsyncResult asyncResult);
    }
}
