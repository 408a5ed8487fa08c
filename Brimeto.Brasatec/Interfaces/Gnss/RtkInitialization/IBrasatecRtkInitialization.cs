using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.RtkInitialization
{
    /// <summary>
    /// The BRASATEC interface that resets the RTK initialization.
    /// </summary>
    public interface IBrasatecRtkInitialization : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Requests the base station to start an RTK initialization.
        /// </summary>
        void Reset();

        /// <summary>
        /// Begins an asynchronous call of Reset.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginReset(AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of Reset.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginReset(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous call of Reset to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        void EndReset(IAsyncResult asyncResult);
    }
}
