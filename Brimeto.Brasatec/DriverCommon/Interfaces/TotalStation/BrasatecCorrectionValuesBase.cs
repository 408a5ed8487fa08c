using System;

using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// This is the interface for retrieving instrument corrections, such as collimation and tilt errors.
    /// </summary>
    public abstract class BrasatecCorrectionValuesBase : IBrasatecCorrectionValues
    {
        /// <summary>
        /// This method gets the instrument errors and conditions, such as vertical circle indexing error and collimation error.
        /// If the instrument supports the getting of corrections.
        /// Otherwise a CommandNotSupportedException is thrown.
        /// </summary>
        /// <typeparam name="TInstrumentError"> Type of IInstrumentError to retrieve.</typeparam>
        /// <returns> Intrument error and conditions that the total station may produce.</returns>
        public abstract TInstrumentError GetError<TInstrumentError>() where TInstrumentError : IInstrumentError;

        /// <summary>
        /// This method starts an asynchronous operation to get the instrument errors and conditions, such as vertical circle indexing error and collimation error.
        /// If the instrument supports the getting of corrections.
        /// Otherwise a CommandNotSupportedException is thrown.
        /// </summary>
        /// <typeparam name="TInstrumentError"> Type of IInstrumentError to retrieve.</typeparam>
        /// <param name="callback"> An System.AsyncCallback delegate that references the method to invoke when the operation is complete.</param>
        /// <param name="state"> A user-provided object that distinguishes this particular asynchronous get request from other requests.</param>
        /// <returns>
        /// An System.IAsyncResult that represents the asynchronous get operation, which could still be pending.
        /// </returns>
        public virtual IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback, object state)
            where TInstrumentError : IInstrumentError
        {
            // The synchronous GetError runs through AsyncHelper, so any exception it throws,
            // including CommandNotSupportedException, is expected to surface from EndGetError
            // rather than here.
            return AsyncHelper.BeginMethod<TInstrumentError>(GetError<TInstrumentError>, callback, state);
        }

        /// <summary>
        /// This method starts an asynchronous operation to get the instrument errors and conditions, such as vertical circle indexing error and collimation error.
        /// If the instrument supports the getting of corrections.
        /// Otherwise a CommandNotSupportedException is thrown.
        /// </summary>
        /// <typeparam name="TInstrumentError"> Type of IInstrumentError to retrieve.</typeparam>
        /// <param name="callback"> An System.AsyncCallback delegate that references the method to invoke when the operation is complete.</param>
        /// <returns>
        /// An System.IAsyncResult that represents the asynchronous get operation, which could still be pending.
        /// </returns>
        public virtual IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback) where TInstrumentError : IInstrumentError
        {
            // The state object defaults to null; callers that need to tell requests apart must use
            // the overload that takes state.
            return BeginGetError<TInstrumentError>(callback, null);
        }

        /// <summary>
        /// This method ends a pending asynchronous operation to get the instrument error and conditions such as vertical circle indexing error and collimation error that the instrument is producing.
        /// </summary>
        /// <typeparam name="TInstrumentError"> Type of IInstrumentError to retrieve.</typeparam>
        /// <param name="asyncResult"> An System.IAsyncResult that stores state information and any user defined data for this asynchronous operation.</param>
        /// <returns>
        /// The instrument errors and conditions that the total station may produce.
        /// </returns>
        public virtual TInstrumentError EndGetError<TInstrumentError>(IAsyncResult asyncResult) where TInstrumentError : IInstrumentError
        {
            // The type argument must match the one passed to BeginGetError, because the stored
            // result is read back as TInstrumentError.
            return AsyncHelper.EndMethod<TInstrumentError>(asyncResult);
        }

        /// <summary>
        /// This property gets the type of the BRASATEC interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                // Fixed per class, so every driver built on this base reports the same interface
                // type regardless of instrument.
                return InterfaceTypeTotalStation.CorrectionValues;
            }
        }
    }
}
