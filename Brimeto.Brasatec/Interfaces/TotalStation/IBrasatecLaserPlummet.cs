using System;
using System.Linq;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to control a instrument's laser plummet.
    /// </summary>
    public interface IBrasatecLaserPlummet : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Sets the brightness level of the laser plummet.
        /// </summary>
        /// <param name="brightness">A hardware dependent brightness level.</param>
        void SetBrightness(Int32 brightness);

        /// <summary>
        /// Gets the current brightness level of the laser plummet.
        /// </summary>
        /// <returns>A hardware dependent brightness level.</returns>
        Int32 GetBrightness();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="brightness">A hardware dependent brightness level.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to set the brightness level of the laser plummet.</returns>
        IAsyncResult BeginSetBrightness(Int32 brightness, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="brightness">A hardware dependent brightness level.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to set the brightness level of the laser plummet.</returns>
        IAsyncResult BeginSetBrightness(Int32 brightness, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish setting the brightness level of a laser plummet.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to set the brightness level of the laser plummet.</param>
        void EndSetBrightness(IAsyncResult asyncResult);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to request a laser plummet's brightness level.</returns>
        IAsyncResult BeginGetBrightness(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to request a laser plummet's brightness level.</returns>
        IAsyncResult BeginGetBrightness(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish requesting a laser plummet's brightness level.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to request a laser plummet's brightness level.</param>
        /// <returns>The laser plummet's hardware dependent brightness level.</returns>
        Int32 EndGetBrightness(IAsyncResult asyncResult);
    }
}
