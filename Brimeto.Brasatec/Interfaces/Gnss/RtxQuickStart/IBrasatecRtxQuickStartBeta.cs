using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.RtxQuickStart
{
    /// <summary>
    /// The BRASATEC interface that starts RTX quickly from a known reference position (beta).
    /// </summary>
    public interface IBrasatecRtxQuickStartBeta : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Occurs when <see cref="IBrasatecRtxQuickStartBeta.CurrentState"/> changed.
        /// </summary>
        event EventHandler<RtxInitializationStateChangedEventArgs> RtxInitializationStateChanged;

        /// <summary>
        /// Gets <see cref="RtxQuickStart.RtxInitializationState"/>.
        /// </summary>
        RtxInitializationState CurrentState { get; }

        /// <summary>
        /// Begins the initialization of RTX by providing an RTX reference position.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the initialization is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous setup of RTX reference position.</param>
        /// <remarks>The initialization process is terminated when <see cref="IBrasatecRtxQuickStartBeta.CompleteInitialization"/> is called.</remarks>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> that references the asynchronous <see cref="IBrasatecRtxQuickStartBeta.InitRtxReferencePosition"/>.
        /// </returns>
        IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates, AsyncCallback callback, object state);

        /// <summary>
        /// Begins the initialization of RTX by providing an RTX reference position.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the initialization is complete.</param>
        /// <remarks>The initialization process is terminated when <see cref="IBrasatecRtxQuickStartBeta.CompleteInitialization"/> is called.</remarks>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> that references the asynchronous <see cref="IBrasatecRtxQuickStartBeta.InitRtxReferencePosition"/>.
        /// </returns>
        IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous <see cref="IBrasatecRtxQuickStartBeta.InitRtxReferencePosition"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        void EndInitRtxReferencePosition(IAsyncResult asyncResult);

        /// <summary>
        /// Begins the completion of the RTX initialization process.
        /// </summary>
        /// <param name="asyncCallback">An asynchronous callback, to be called when the completion is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous setup of RTX reference position.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> that references the asynchronous <see cref="IBrasatecRtxQuickStartBeta.CompleteInitialization"/>.
        /// </returns>
        /// <remarks>Starts the convergence, if TASK-WIT-IT is selected.</remarks>
        IAsyncResult BeginCompleteInitialization(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Begins the completion of the RTX initialization process.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the completion is complete.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> that references the asynchronous <see cref="IBrasatecRtxQuickStartBeta.CompleteInitialization"/>.
        /// </returns>
        /// <remarks>Starts the convergence, if TASK-WIT-IT is selected.</remarks>
        IAsyncResult BeginCompleteInitialization(AsyncCallback asyncCallback);

        /// <summary>
        /// Waits for the pending asynchronous <see cref="IBrasatecRtxQuickStartBeta.CompleteInitialization"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        void EndCompleteInitialization(IAsyncResult asyncResult);

        /// <summary>
        /// Begins the cancellation of the RTX initialization process.
        /// </summary>
        /// <param name="asyncCallback">An asynchronous callback, to be called when the cancellation is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous setup of RTX reference position.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> that references the asynchronous <see cref="IBrasatecRtxQuickStartBeta.CancelInitRtxReferencePosition"/>.
        /// </returns>
        IAsyncResult BeginCancelInitRtxReferencePosition(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Begins the cancellation of the RTX initialization process.
        /// </summary>
        /// <param name="asyncCallback">An asynchronous callback, to be called when the cancellation is complete.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> that references the asynchronous <see cref="IBrasatecRtxQuickStartBeta.CancelInitRtxReferencePosition"/>.
        /// </returns>
        IAsyncResult BeginCancelInitRtxReferencePosition(AsyncCallback asyncCallback);

        /// <summary>
        /// Waits for the pending asynchronous <see cref="IBrasatecRtxQuickStartBeta.CancelInitRtxReferencePosition"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        void EndCancelInitRtxReferencePosition(IAsyncResult asyncResult);

        /// <summary>
        /// Initializes the RTX with an RTX reference position.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <exception cref="BrasatecException"></exception>
        void InitRtxReferencePosition(Coordinates coordinates);

        /// <summary>
        /// Completes the initialization of RTX.
        /// </summary>
        /// <exception cref="BrasatecException"></exception>
        void CompleteInitialization();

        /// <summary>
        /// Cancels the RTX initialization.
        /// </summary>
        /// <exception cref="BrasatecException"></exception>
        void CancelInitRtxReferencePosition();
    }
}
