using System;
using System.Linq;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to adjust the total stations horizontal angle.
    /// </summary>
    public interface IBrasatecHorizontalAngleAdjustment : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Sets the horizontal angle offset of the instrument in radians.
        /// </summary>
        /// <param name="horizontalAngleOffset">The horizontal angle offset in radians.</param>
        void SetHorizontalAngleOffset(double horizontalAngleOffset);

        /// <summary>
        /// Gets the horizontal angle offset of the instrument in radians.
        /// </summary>
        /// <returns>Returns the horizontal angle offset of the instrument in radians.</returns>
        double GetHorizontalAngleOffset();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="horizontalAngleOffset">The horizontal angle offset in radians.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to set the horizontal angle offset of the instrument.</returns>
        IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="horizontalAngleOffset">The horizontal angle offset in radians.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to set the horizontal angle offset of the instrument.</returns>
        IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish setting the horizontal angle offset of the instrument.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to set the horizontal angle offset of the instrument.</param>
        void EndSetHorizontalAngleOffset(IAsyncResult asyncResult);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to get the horizontal angle offset of the instrument.</returns>
        IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to get the horizontal angle offset of the instrument.</returns>
        IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish requesting the horizontal angle offset of the instrument.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to get the horizontal angle offset of the instrument.</param>
        /// <returns>Returns the horizontal angle offset of the instrument in radians.</returns>
        double EndGetHorizontalAngleOffset(IAsyncResult asyncResult);
    }
}
