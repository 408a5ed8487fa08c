using System;

namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// The BRASATEC interface that provides the air pressure measured by the sensor.
    /// </summary>
    public interface IBrasatecPressure : IBrasatecInterface
    {
        /// <summary>
        /// Gets the pressure.
        /// </summary>
        /// <returns>The measured pressure in mbar.</returns>
        double GetPressure();

        /// <summary>
        /// Starts asynchronously the GetPressure operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetPressure(AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the GetPressure operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetPressure(AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the GetPressure operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetPressure.</param>
        /// <returns>The measured pressure in mbar.</returns>
        double EndGetPressure(IAsyncResult asyncResult);
    }
}
