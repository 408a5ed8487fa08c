using System;

namespace Brimeto.Brasatec.Interfaces.Authentication
{
    /// <summary>
    /// The BRASATEC interface that reads and sets the PIN of the sensor.
    /// </summary>
    public interface IBrasatecAuthentication : IBrasatecInterface
    {
        /// <summary>
        /// Sets the PIN.
        /// </summary>
        /// <param name="pin">The new PIN.</param>
        void SetAuthenticationPin(string pin);

        /// <summary>
        /// Gets the PIN.
        /// </summary>
        /// <returns>The PIN.</returns>
        string GetAuthenticationPin();

        /// <summary>
        /// Gets the PUK.
        /// </summary>
        /// <returns>The PUK.</returns>
        string GetAuthenticationPuk();

        /// <summary>
        /// Starts asynchronously the SetAuthenticationPin operation.
        /// </summary>
        /// <param name="pin">The new PIN.</param>
        /// <param name="asyncCallback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetAuthenticationPin(string pin, AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Starts asynchronously the SetAuthenticationPin operation.
        /// </summary>
        /// <param name="pin">The new PIN.</param>
        /// <param name="asyncCallback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetAuthenticationPin(string pin, AsyncCallback asyncCallback);

        /// <summary>
        /// Ends asynchronously the SetAuthenticationPin operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginSetAuthenticationPin.</param>
        void EndSetAuthenticationPin(IAsyncResult asyncResult);

        /// <summary>
        /// Starts asynchronously the GetAuthenticationPin operation.
        /// </summary>
        /// <param name="asyncCallback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetAuthenticationPin(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Starts asynchronously the GetAuthenticationPin operation.
        /// </summary>
        /// <param name="asyncCallback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetAuthenticationPin(AsyncCallback asyncCallback);

        /// <summary>
        /// Ends asynchronously the GetAuthenticationPin operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetAuthenticationPin.</param>
        /// <returns>The PIN.</returns>
        string EndGetAuthenticationPin(IAsyncResult asyncResult);

        /// <summary>
        /// Starts asynchronously the GetAuthenticationPuk operation.
        /// </summary>
        /// <param name="asyncCallback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetAuthenticationPuk(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Starts asynchronously the GetAuthenticationPuk operation.
        /// </summary>
        /// <param name="asyncCallback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetAuthenticationPuk(AsyncCallback asyncCallback);

        /// <summary>
        /// Ends asynchronously the GetAuthenticationPuk operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetAuthenticationPuk.</param>
        /// <returns>The PUK.</returns>
        string EndGetAuthenticationPuk(IAsyncResult asyncResult);
    }
}
