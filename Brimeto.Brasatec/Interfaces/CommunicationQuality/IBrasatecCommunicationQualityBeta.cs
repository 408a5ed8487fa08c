using System;

namespace Brimeto.Brasatec.Interfaces.CommunicationQuality
{
    /// <summary>
    /// The BRASATEC interface that checks the quality of the link to the sensor.
    /// </summary>
    public interface IBrasatecCommunicationQualityBeta : IBrasatecInterface
    {
        /// <summary>
        /// Event raised when the link quality has changed.
        /// </summary>
        event EventHandler<LinkQualityChangedEventArgs> LinkQualityChanged;

        /// <summary>
        /// Checks the communication quality.
        /// </summary>
        /// <param name="timeout">The timeout in ms.</param>
        void CheckCommunicationQuality(double timeout);

        /// <summary>
        /// Starts asynchronously the CheckCommunicationQuality operation.
        /// </summary>
        /// <param name="timeout">The timeout in ms.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginCheckCommunicationQuality(double timeout, AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the CheckCommunicationQuality operation.
        /// </summary>
        /// <param name="timeout">The timeout in ms.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginCheckCommunicationQuality(double timeout, AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the CheckCommunicationQuality operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginCheckCommunicationQuality.</param>
        void EndCheckCommunicationQuality(IAsyncResult asyncResult);
    }
}
