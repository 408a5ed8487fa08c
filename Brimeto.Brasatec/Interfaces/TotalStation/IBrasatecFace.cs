using System;
using System.Collections.Generic;
using System.Linq;
using CorrectionValues = Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to control the current instrument face.
    /// </summary>
    public interface IBrasatecFace : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Gets a list of supported instrument faces.
        /// </summary>
        /// <returns>Returns a list of supported instrument faces.</returns>
        IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();
        
        /// <summary>
        /// Checks if an instrument face mode is supported.
        /// </summary>
        /// <param name="face">The instrument face mode to check.</param>
        /// <returns><c>true</c> if it is supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(InstrumentFace face);

        /// <summary>
        /// Gets the instruments current face mode.
        /// </summary>
        InstrumentFace GetFace();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call requesting the instruments face mode.</returns>
        IAsyncResult BeginGetFace(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call requesting the instruments face mode.</returns>
        IAsyncResult BeginGetFace(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish requesting the instruments face mode.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> that represents the asynchronous call requesting the instruments face mode.</param>
        /// <returns>The instruments current face mode.</returns>
        InstrumentFace EndGetFace(IAsyncResult asyncResult);

        /// <summary>
        /// Changes the instrument face mode.
        /// </summary>
        void ChangeFace();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to change the face mode.</returns>
        IAsyncResult BeginChangeFace(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to change the face mode.</returns>
        IAsyncResult BeginChangeFace(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish changing the instruments face mode.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call requesting the change of face mode.</param>
        void EndChangeFace(IAsyncResult asyncResult);
    }
}
