using System;

namespace Brimeto.Brasatec.Interfaces.Tilt
{
    /// <summary>
    /// The BRASATEC interface that switches the tilt compensator of the sensor.
    /// </summary>
    public interface IBrasatecTiltCompensator : IBrasatecInterface
    {
        /// <summary>
        /// Gets a value indicating whether the compensator is enabled.
        /// </summary>
        bool IsCompensatorEnabled { get; }

        /// <summary>
        /// Enables the compensator.
        /// </summary>
        void EnableCompensator();

        /// <summary>
        /// Disables the compensator.
        /// </summary>
        void DisableCompensator();

        /// <summary>
        /// Starts asynchronously the EnableCompensator operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginEnableCompensator(AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the EnableCompensator operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginEnableCompensator(AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the EnableCompensator operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginEnableCompensator.</param>
        void EndEnableCompensator(IAsyncResult asyncResult);

        /// <summary>
        /// Starts asynchronously the DisableCompensator operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginDisableCompensator(AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the DisableCompensator operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginDisableCompensator(AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the DisableCompensator operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginDisableCompensator.</param>
        void EndDisableCompensator(IAsyncResult asyncResult);
    }
}
