using System;

namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// The BRASATEC interface that provides the temperature measured by the sensor.
    /// </summary>
    public interface IBrasatecTemperature : IBrasatecInterface
    {
        /// <summary>
        /// Gets the temperature.
        /// </summary>
        /// <returns>The measured temperature in centigrade.</returns>
        double GetTemperature();

        /// <summary>
        /// Starts asynchronously the GetTemperature operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetTemperature(AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the GetTemperature operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetTemperature(AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the GetTemperature operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetTemperature.</param>
        /// <returns>The measured temperature in centigrade.</returns>
        double EndGetTemperature(IAsyncResult asyncResult);
    }
}
