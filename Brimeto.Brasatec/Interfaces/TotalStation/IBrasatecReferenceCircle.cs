using System;
using System.Linq;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to control a instrument's reference circle.
    /// </summary>
    public interface IBrasatecReferenceCircle : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Sets the instrument's horizontal angle.
        /// </summary>
        /// <param name="horizontalAngle">A horizontal angle in radians.</param>
        void SetHorizontalAngle(double horizontalAngle);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="horizontalAngle">A horizontal angle in radians.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to set the instrument's horizontal angle.</returns>
        IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="horizontalAngle">A horizontal angle in radians.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to set the instrument's horizontal angle.</returns>
        IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish setting the instrument's horizontal angle.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to set the instrument's horizontal angle.</param>
        void EndSetHorizontalAngle(IAsyncResult asyncResult);
    }
}
