using System;
using System.Linq;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to control the instrument's reticle.
    /// </summary>
    public interface IBrasatecReticle : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Sets the brightness level of the instrument's reticle.
        /// </summary>
        /// <param name="level">A hardware dependent brightness level.</param>
        void SetReticleBrightness(int level);        

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="level">A hardware dependent brightness level.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to set the brightness level of the instrument's reticle.</returns>
        IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="level">A hardware dependent brightness level.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to set the brightness level of the instrument's reticle.</returns>
        IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish setting the brightness level of the instrument's reticle.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to set the brightness level of the instrument's reticle.</param>
        void EndSetReticleBrightness(IAsyncResult asyncResult);

        /// <summary>
        /// Gets the current brightness level of the instrument's reticle.
        /// </summary>
        /// <returns>A hardware dependent brightness level.</returns>
        int GetReticleBrightness();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to request the brightness level of the instrument's reticle.</returns>
        IAsyncResult BeginGetReticleBrightness(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to request the brightness level of the instrument's reticle.</returns>
        IAsyncResult BeginGetReticleBrightness(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish requesting the brightness level of the instrument's reticle.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to request the brightness level of the instrument's reticle.</param>
        int EndGetReticleBrightness(IAsyncResult asyncResult);
    }
}
