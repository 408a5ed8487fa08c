using System;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.RtxQuickStart;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss
{
    /// <summary>
    /// Provides base functionality for RtxQuickStart Beta commands.
    /// </summary>
    public abstract class BrasatecRtxQuickStartBetaBase : IBrasatecRtxQuickStartBeta
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BrasatecRtxQuickStartBetaBase"/> class.
        /// </summary>
        protected BrasatecRtxQuickStartBetaBase()
        {
            // Starts in NotInitialized so a state is always defined before any driver call or
            // event; only OnRtxInitializationStateChanged changes it afterwards.
            CurrentState = RtxInitializationState.NotInitialized;
        }

        #endregion



        #region IBrasatecRtxQuickStartBeta Members

        /// <summary>
        /// Occurs when <see cref="IBrasatecRtxQuickStartBeta.CurrentState"/> changed.
        /// </summary>
        public virtual event EventHandler<RtxInitializationStateChangedEventArgs> RtxInitializationStateChanged;

        /// <summary>
        /// Gets or sets <see cref="RtxQuickStart.RtxInitializationState"/>.
        /// </summary>
        public virtual RtxInitializationState CurrentState { get; private set; }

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
        public virtual IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates, AsyncCallback callback, object state)
        {
            // Runs the abstract InitRtxReferencePosition asynchronously; any BrasatecException it
            // throws comes back to the caller through EndInitRtxReferencePosition.
            return AsyncHelper.BeginMethod<Coordinates>(InitRtxReferencePosition, coordinates, callback, state);
        }

        /// <summary>
        /// Begins the initialization of RTX by providing an RTX reference position.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the initialization is complete.</param>
        /// <remarks>The initialization process is terminated when <see cref="IBrasatecRtxQuickStartBeta.CompleteInitialization"/> is called.</remarks>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> that references the asynchronous <see cref="IBrasatecRtxQuickStartBeta.InitRtxReferencePosition"/>.
        /// </returns>
        public virtual IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates, AsyncCallback callback)
        {
            // Overload without user state; it passes null as the state object.
            return BeginInitRtxReferencePosition(coordinates, callback, null);
        }

        /// <summary>
        /// Waits for the pending asynchronous <see cref="IBrasatecRtxQuickStartBeta.InitRtxReferencePosition"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        public virtual void EndInitRtxReferencePosition(IAsyncResult asyncResult)
        {
            // Blocks until the begun call finishes and brings any exception from
            // InitRtxReferencePosition back to this caller. Pass only an IAsyncResult from
            // BeginInitRtxReferencePosition.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins the completion of the RTX initialization process.
        /// </summary>
        /// <param name="asyncCallback">An asynchronous callback, to be called when the completion is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous setup of RTX reference position.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> that references the asynchronous <see cref="IBrasatecRtxQuickStartBeta.CompleteInitialization"/>.
        /// </returns>
        /// <remarks>Starts the convergence, if TASK-WIT-IT is selected.</remarks>
        public virtual IAsyncResult BeginCompleteInitialization(AsyncCallback asyncCallback, object state)
        {
            // Wraps the abstract CompleteInitialization, which ends the initialization that
            // BeginInitRtxReferencePosition started.
            return AsyncHelper.BeginMethod(CompleteInitialization, asyncCallback, state);
        }

        /// <summary>
        /// Begins the completion of the RTX initialization process.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the completion is complete.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> that references the asynchronous <see cref="IBrasatecRtxQuickStartBeta.CompleteInitialization"/>.
        /// </returns>
        /// <remarks>Starts the convergence, if TASK-WIT-IT is selected.</remarks>
        public virtual IAsyncResult BeginCompleteInitialization(AsyncCallback asyncCallback)
        {
            // Overload without user state; it passes null as the state object.
            return BeginCompleteInitialization(asyncCallback, null);
        }

        /// <summary>
        /// Waits for the pending asynchronous <see cref="IBrasatecRtxQuickStartBeta.CompleteInitialization"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        public virtual void EndCompleteInitialization(IAsyncResult asyncResult)
        {
            // Waits for CompleteInitialization and brings back any exception it threw. Pass only
            // an IAsyncResult from BeginCompleteInitialization.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins the cancellation of the RTX initialization process.
        /// </summary>
        /// <param name="asyncCallback">An asynchronous callback, to be called when the cancellation is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous setup of RTX reference position.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> that references the asynchronous <see cref="IBrasatecRtxQuickStartBeta.CancelInitRtxReferencePosition"/>.
        /// </returns>
        public virtual IAsyncResult BeginCancelInitRtxReferencePosition(AsyncCallback asyncCallback, object state)
        {
            // Wraps the abstract CancelInitRtxReferencePosition so a pending initialization can be
            // stopped without blocking the caller.
            return AsyncHelper.BeginMethod(CancelInitRtxReferencePosition, asyncCallback, state);
        }

        /// <summary>
        /// Begins the cancellation of the RTX initialization process.
        /// </summary>
        /// <param name="asyncCallback">An asynchronous callback, to be called when the cancellation is complete.</param>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> that references the asynchronous <see cref="IBrasatecRtxQuickStartBeta.CancelInitRtxReferencePosition"/>.
        /// </returns>
        public virtual IAsyncResult BeginCancelInitRtxReferencePosition(AsyncCallback asyncCallback)
        {
            // Overload without user state; it passes null as the state object.
            return BeginCancelInitRtxReferencePosition(asyncCallback, null);
        }

        /// <summary>
        /// Waits for the pending asynchronous <see cref="IBrasatecRtxQuickStartBeta.CancelInitRtxReferencePosition"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        public virtual void EndCancelInitRtxReferencePosition(IAsyncResult asyncResult)
        {
            // Waits for the cancellation and brings back any exception it threw. Pass only an
            // IAsyncResult from BeginCancelInitRtxReferencePosition.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Initializes the RTX with an RTX reference position.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <exception cref="BrasatecException"></exception>
        public abstract void InitRtxReferencePosition(Coordinates coordinates);

        /// <summary>
        /// Completes the initialization of RTX.
        /// </summary>
        /// <exception cref="BrasatecException"></exception>
        public abstract void CompleteInitialization();

        /// <summary>
        /// Cancels the RTX initialization.
        /// </summary>
        /// <exception cref="BrasatecException"></exception>
        public abstract void CancelInitRtxReferencePosition();
        #endregion

        #region IBrasatecInterface Members

        /// <summary>
        /// Gets the interface type.
        /// </summary>
        /// <value>The type of the interface.</value>
        public InterfaceType InterfaceType
        {
            // Fixed for every driver that derives from this class; it is not virtual, so
            // subclasses cannot report a different interface type.
            get { return InterfaceTypeGnss.RtxQuickStartBeta; }
        }
        #endregion

        /// <summary>
        /// Called when <see cref="IBrasatecRtxQuickStartBeta.CurrentState"/> changed.
        /// </summary>
        /// <param name="state">The new <see cref="RtxQuickStart.RtxInitializationState"/>.</param>
        protected virtual void OnRtxInitializationStateChanged(RtxInitializationState state)
        {
            // The state is stored before subscribers are told, so a handler that reads
            // CurrentState sees the new value. It is stored even if no one is subscribed.
            CurrentState = state;

            // Without this null check, raising the event with no subscribers would throw a
            // NullReferenceException. The delegate is read twice, so a handler removed on another
            // thread between the check and the call can still cause that exception.
            if (RtxInitializationStateChanged != null)
                RtxInitializationStateChanged(this, new RtxInitializationStateChangedEventArgs(state));
        }
    }
}
