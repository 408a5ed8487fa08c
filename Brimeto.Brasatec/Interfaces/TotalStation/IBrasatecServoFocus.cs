using System;
using System.Linq;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to control a total station instruments servo motor.
    /// </summary>
    public interface IBrasatecServoFocus : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Sets the focus distance of the instrument's servo motor.
        /// </summary>
        /// <param name="slopeDistance">The slope distance in meters.</param>
        void SetFocusDistance(double slopeDistance);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="slopeDistance">The slope distance in meters.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to sets the focus distance of the instrument's servo motor.</returns>
        IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback asyncCallback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="slopeDistance">The slope distance in meters.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to sets the focus distance of the instrument's servo motor.</returns>
        IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish setting the focus distance of the instrument's servo motor.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to sets the focus distance of the instrument's servo motor.</param>
        void EndSetFocusDistance(IAsyncResult asyncResult);
    }
}
