using System;

namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// The BRASATEC interface that updates the firmware of the sensor.
    /// </summary>
    public interface IBrasatecFirmwareUpdateBeta : IBrasatecInterface
    {
        /// <summary>
        /// Initializes internals to perform the firmware update.
        /// </summary>
        /// <param name="firmwareFile">Firmware file location.</param>
        void Initialize(string firmwareFile);

        /// <summary>
        /// Starts asynchronously the Initialize operation.
        /// </summary>
        /// <param name="firmwareFile">Firmware file location.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginInitialize(string firmwareFile, AsyncCallback callback);

        /// <summary>
        /// Starts asynchronously the Initialize operation.
        /// </summary>
        /// <param name="firmwareFile">Firmware file location.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginInitialize(string firmwareFile, AsyncCallback callback, object state);

        /// <summary>
        /// Ends asynchronously the Initialize operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginInitialize.</param>
        void EndInitialize(IAsyncResult asyncResult);

        /// <summary>
        /// Performs the firmware update.
        /// </summary>
        void FirmwareUpdate();

        /// <summary>
        /// Starts asynchronously the FirmwareUpdate operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginFirmwareUpdate(AsyncCallback callback);

        /// <summary>
        /// Starts asynchronously the FirmwareUpdate operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginFirmwareUpdate(AsyncCallback callback, object state);

        /// <summary>
        /// Ends asynchronously the FirmwareUpdate operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginFirmwareUpdate.</param>
        void EndFirmwareUpdate(IAsyncResult asyncResult);
    }
}
