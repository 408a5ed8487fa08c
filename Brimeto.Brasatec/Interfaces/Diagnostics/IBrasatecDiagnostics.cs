using System;

namespace Brimeto.Brasatec.Interfaces.Diagnostics
{
    /// <summary>
    /// The BRASATEC interface that sends raw commands to the sensor, for diagnostics.
    /// </summary>
    public interface IBrasatecDiagnostics : IBrasatecInterface
    {
        /// <summary>
        /// Sends a set command to the sensor.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        void SendSetCommand(byte id, byte[] command, byte responseId);

        /// <summary>
        /// Begins an asynchronous operation to send a set command to the sensor.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        /// <param name="callback">The delegate.</param>
        /// <returns>An <see cref="IAsyncResult"/> to pass to <see cref="EndSendSetCommand"/>.</returns>
        IAsyncResult BeginSendSetCommand(byte id, byte[] command, byte responseId, AsyncCallback callback);

        /// <summary>
        /// Begins an asynchronous operation to send a set command to the sensor.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        /// <param name="callback">The delegate.</param>
        /// <param name="state">User-defined parameter.</param>
        /// <returns>An <see cref="IAsyncResult"/> to pass to <see cref="EndSendSetCommand"/>.</returns>
        IAsyncResult BeginSendSetCommand(byte id, byte[] command, byte responseId, AsyncCallback callback, object state);

        /// <summary>
        /// Ends an asynchronous operation to send a set command to the sensor.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginSendSetCommand.</param>
        void EndSendSetCommand(IAsyncResult asyncResult);

        /// <summary>
        /// Sends a get command to the sensor.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        /// <returns>The response.</returns>
        byte[] SendGetCommand(byte id, byte[] command, byte responseId);

        /// <summary>
        /// Begins an asynchronous operation to send a get command to the sensor.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        /// <param name="callback">The delegate.</param>
        /// <returns>An <see cref="IAsyncResult"/> to pass to <see cref="EndSendGetCommand"/>.</returns>
        IAsyncResult BeginSendGetCommand(byte id, byte[] command, byte responseId, AsyncCallback callback);

        /// <summary>
        /// Begins an asynchronous operation to send a get command to the sensor.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        /// <param name="callback">The delegate.</param>
        /// <param name="state">User-defined parameter.</param>
        /// <returns>An <see cref="IAsyncResult"/> to pass to <see cref="EndSendGetCommand"/>.</returns>
        IAsyncResult BeginSendGetCommand(byte id, byte[] command, byte responseId, AsyncCallback callback, object state);

        /// <summary>
        /// Ends an asynchronous operation to send a get command to the sensor.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginSendGetCommand.</param>
        /// <returns>The response.</returns>
        byte[] EndSendGetCommand(IAsyncResult asyncResult);
    }
}
