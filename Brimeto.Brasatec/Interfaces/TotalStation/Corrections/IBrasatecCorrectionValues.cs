using System;
using System.Linq;
using CoreSystem = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to request the error values of an instrument.
    /// </summary>
    public interface IBrasatecCorrectionValues : CoreSystem.IBrasatecInterface
    {
        /// <summary>
        /// Gets the instrument's error value of a specific type.
        /// </summary>
        /// <typeparam name="TInstrumentError">An instrument error type, that implements the <see cref="IInstrumentError"/> interface, like <see cref="ICollimationError"/>, <see cref="ITiltOffset"/> or <see cref="ITrunnionAxisError"/></typeparam>
        /// <returns>An instrument's error value of the specified type.</returns>
        TInstrumentError GetError<TInstrumentError>() where TInstrumentError : IInstrumentError;

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <typeparam name="TInstrumentError">An instrument error type, that implements the <see cref="IInstrumentError"/> interface, like <see cref="ICollimationError"/>, <see cref="ITiltOffset"/> or <see cref="ITrunnionAxisError"/></typeparam>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call requesting the instrument's error value.</returns>
        IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback, Object state) where TInstrumentError : IInstrumentError;

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <typeparam name="TInstrumentError">An instrument error type, that implements the <see cref="IInstrumentError"/> interface, like <see cref="ICollimationError"/>, <see cref="ITiltOffset"/> or <see cref="ITrunnionAxisError"/></typeparam>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call requesting the instrument's error value.</returns>
        IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback) where TInstrumentError : IInstrumentError;

        /// <summary>
        /// Waits for the pending asynchronous request to finish requesting the instrument's error value.
        /// </summary>
        /// <typeparam name="TInstrumentError">An instrument error type, that implements the <see cref="IInstrumentError"/> interface, like <see cref="ICollimationError"/>, <see cref="ITiltOffset"/> or <see cref="ITrunnionAxisError"/></typeparam>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> that represents the asynchronous call requesting the instrument's error value.</param>
        /// <returns>An instrument's error value of the specified type.</returns>
        TInstrumentError EndGetError<TInstrumentError>(IAsyncResult asyncResult) where TInstrumentError : IInstrumentError;
    }
}
