namespace Brimeto.Brasatec.DriverCommon.Interfaces.Calibration
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Linq;
    using Brimeto.Brasatec.Interfaces.Calibration;

    /// <summary>
    /// The class represents a basic calibration step.
    /// </summary>
    public abstract class CalibrationStep : ICalibrationStep
    {
        /// <summary>
        /// If this variable is set to true, the current step is marked as cancelled and the execution is finished.
        /// </summary>
        private bool isCancelled;
        /// <summary>
        /// If this variable is set to true, the current calibration step is marked as confirmed and the execution is finished.
        /// </summary>
        private bool isConfirmed;
        /// <summary>
        /// Holds the action that is executed if Cancel is called to clean up anything.
        /// </summary>
        private Action cancelAction;
        /// <summary>
        /// Holds the delegate for changes on the calibration step state.
        /// </summary>
        private EventHandler<CalibrationStateChangedEventArgs> stateChanged;
        /// <summary>
        /// Backing field for State property.
        /// </summary>
        private CalibrationState state;
        /// <summary>
        /// Backing field for Type property.
        /// </summary>
        private CalibrationStepType type;

        /// <summary>
        /// The event is raised, if the state and / or progress changed.
        /// </summary>
        public virtual event EventHandler<CalibrationStateChangedEventArgs> StateChanged
        {
            add
            {
                System.EventHandler<Brimeto.Brasatec.Interfaces.Calibration.CalibrationStateChangedEventArgs> eventHandler = default(System.EventHandler<Brimeto.Brasatec.Interfaces.Calibration.CalibrationStateChangedEventArgs>);
                System.EventHandler<Brimeto.Brasatec.Interfaces.Calibration.CalibrationStateChangedEventArgs> eventHandler2 = this.stateChanged;
                do
                {
                    eventHandler = eventHandler2;
                    // Lock-free subscription. A new combined delegate is swapped in only if the
                    // field still holds the snapshot taken. If another thread changed the field in
                    // between, the loop retries with the value it found. No handler is lost under
                    // concurrent add.
                    eventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.stateChanged, (System.EventHandler<Brimeto.Brasatec.Interfaces.Calibration.CalibrationStateChangedEventArgs>)System.Delegate.Combine(eventHandler, value), eventHandler2);
                }
                while ((object)eventHandler2 != (object)eventHandler);
            }
            remove
            {
                System.EventHandler<Brimeto.Brasatec.Interfaces.Calibration.CalibrationStateChangedEventArgs> eventHandler = default(System.EventHandler<Brimeto.Brasatec.Interfaces.Calibration.CalibrationStateChangedEventArgs>);
                System.EventHandler<Brimeto.Brasatec.Interfaces.Calibration.CalibrationStateChangedEventArgs> eventHandler2 = this.stateChanged;
                do
                {
                    eventHandler = eventHandler2;
                    // Same retry loop as add, but it removes the handler. Removing a handler that
                    // was never added leaves the list unchanged.
                    eventHandler2 = System.Threading.Interlocked.CompareExchange(ref this.stateChanged, (System.EventHandler<Brimeto.Brasatec.Interfaces.Calibration.CalibrationStateChangedEventArgs>)System.Delegate.Remove(eventHandler, value), eventHandler2);
                }
                while ((object)eventHandler2 != (object)eventHandler);
            }
        }

        #region Private Methods

        /// <summary>
        /// The method raises the StateChanged event, if any listener is registered.
        /// </summary>
        /// <param name="newState">The new state of the calibration step.</param>
        private void OnStateChanged(CalibrationState newState)
        {
            // Finished states report full progress, all others none.
            int progress = (newState == CalibrationState.Succeeded || newState == CalibrationState.Cancelled) ? 100 : 0;
            // The new state is set as the backing field.
            this.state = newState;
            // Check if a listener is registered for the event
            if (this.stateChanged != null)
            {
                // Raise the event
                this.stateChanged(this, new CalibrationStateChangedEventArgs(newState, progress));
            }
        }

        #endregion

        #region Constructor Method
        /// <summary>
        /// The constructor of the calibration step.
        /// </summary>
        /// <param name="type">The type of the calibration step.</param>
        protected CalibrationStep(CalibrationStepType type)
        {
            // By default the set action is to do nothing.
            this.cancelAction = () => { };
            // Set the type first, since it cannot be changed
            this.Type = type;
            // The reset method is used to bring all necessary methods into initialization state.
            this.Reset();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Set the step back to state NotStarted.
        /// </summary>
        public void Reset()
        {
            // Both flags must be cleared before the step can be run again. Otherwise the wait loop
            // in Run would end at once with the old answer.
            this.isConfirmed = false;
            this.isCancelled = false;
            // Raises NotStarted with progress 0, also from the constructor. At that point no
            // listener can be attached yet.
            this.OnStateChanged(CalibrationState.NotStarted);
        }

        /// <summary>
        /// Confirm execution of this step.
        /// </summary>
        public virtual void Confirm()
        {
            // Only sets the flag. The waiting Run loop picks it up within about 50 ms. Confirming
            // before Run is called makes Run skip the wait.
            this.isConfirmed = true;
        }

        /// <summary>
        /// Cancel execution of this step step.
        /// </summary>
        public virtual void Cancel()
        {
            // Call cancel action if Running or Preparing state.
            if (this.State == CalibrationState.Running || this.State == CalibrationState.Preparing)
            {
                // The cleanup action runs on the thread calling Cancel, before the flag is set.
                // Its exceptions propagate to that caller, and the step then stays uncancelled.
                this.cancelAction();
            }
            // Setting is cancelled to true
            this.isCancelled = true;
        }

        /// <summary>
        /// Sets the action that is executed if Cancel is called to clean up anything.
        /// </summary>
        /// <param name="cancelAction">The action that is executed on finishing Cancel.</param>
        public void SetCancelAction(Action cancelAction)
        {
            // Replaces the no-op default set in the constructor. Passing null makes a later Cancel
            // during Preparing or Running throw.
            this.cancelAction = cancelAction;
        }

        /// <summary>
        /// Run the calibration step using the specified parameters.
        /// </summary>
        /// <param name="parameters">Parameters for the individual calibration step.</param>
        /// <returns>The last device state. This is also accessible as <see cref="CalibrationStep.State"/> property.</returns>
        public CalibrationState Run(IEnumerable<ICalibrationParameter> parameters)
        {
            // Set the state to Preparing first and then to WaitingForInput.
            // This order is crucial since we have to prepare something before waiting on input.
            this.OnStateChanged(CalibrationState.Preparing);

            // Prepare is called to put the device into the necessary state
            var args = parameters as ICalibrationParameter[] ?? parameters.ToArray();
            // Preparing is raised before Prepare runs, so listeners see the device being set up.
            // Cancel during this phase invokes the cancel action. The parameters were materialised
            // once above, so Prepare and RunAction see the same sequence.
            this.Prepare(args);

            // Set the step to wait for input
            this.OnStateChanged(CalibrationState.WaitingForInput);
            // Blocks the calling thread, polling every 50 ms, until Confirm or Cancel is called
            // from another thread. If neither is ever called, Run never returns. The flags are
            // plain bools, not volatile, and are read here without any lock.
            while (!this.isConfirmed && !this.isCancelled)
            {
                // Wait until confirmed or cancelled
                Thread.Sleep(50);
            }

            // Set the status to cancelled, if that is the case
            if (this.isCancelled)
            {
                // A cancel that arrives together with a confirm reports Cancelled first. The step
                // still runs below, because both flags are checked independently.
                this.OnStateChanged(CalibrationState.Cancelled);
            }

            // If the step was confirmed, run it.
            // If the action fails, the state is set to Cancelled or NotStarted and the exception is rethrown.
            if (this.isConfirmed)
            {
                // Confirm wins even if Cancel also arrived. The action still runs, and it can
                // observe the cancellation through OnProgress returning false.
                this.OnStateChanged(CalibrationState.Running);

                // This call invokes the action provided in the creation of this step
                // and is the main functionality of it.
                try
                {
                    this.RunAction(args);
                }
                catch (Exception)
                {
                    // A failing action leaves the step Cancelled if Cancel had been requested,
                    // otherwise NotStarted. It never leaves it Running, so callers see a settled
                    // state before the exception reaches them.
                    this.OnStateChanged(this.isCancelled ? CalibrationState.Cancelled : CalibrationState.NotStarted);
                    throw;
                }

                // Reached only when RunAction returns normally. A cancellation that RunAction
                // ignored still ends as Succeeded.
                this.OnStateChanged(CalibrationState.Succeeded);
            }

            // Returns Cancelled when the step was cancelled without confirmation, and Succeeded
            // after a normal run.
            return this.State;
        }

        /// <summary>
        /// Set the progress and the action should somehow fail or run.
        /// </summary>
        /// <param name="progress">The current progress.</param>
        /// <returns>false if a cancellation was requested, otherwise true.</returns>
        public bool OnProgress(int progress)
        {
            // Progress is only reported while the action runs. Calling this from Prepare or after
            // completion throws.
            if (this.State != CalibrationState.Running)
            {
                throw new System.InvalidOperationException("Progress only allowed in running state.");
            }

            // Raise the event
            if (this.stateChanged != null)
            {
                // Reports the given progress unchanged, with no clamping to 0..100. The state
                // field is not touched.
                this.stateChanged(this, new CalibrationStateChangedEventArgs(this.State, progress));
            }

            // Check if the step wants to cancel and returns false if that is the case.
            if (this.isCancelled)
            {
                // The action is expected to stop when this returns false. Nothing here stops it.
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function is used to inject a specific calibration state.
        /// </summary>
        /// <param name="state">The state to inject.</param>
        public void InjectState(CalibrationState state)
        {
            // Goes through OnStateChanged, so listeners get the injected state with progress 100
            // for Succeeded or Cancelled and 0 otherwise. The confirm and cancel flags are not
            // changed.
            this.OnStateChanged(state);
        }

        /// <summary>
        /// Prepare the calibration step before starting the execution.
        /// </summary>
        /// <param name="parameters">The individual calibration parameter for this calibration step.</param>
        protected abstract void Prepare(IEnumerable<ICalibrationParameter> parameters);

        /// <summary>
        /// Executes the actions of this calibration step.
        /// </summary>
        /// <param name="parameters">The parameter list of this calibration step.</param>
        protected abstract void RunAction(IEnumerable<ICalibrationParameter> parameters);

        #endregion

        #region Implementation of ICalibrationStep

        /// <summary>
        /// The calibration step state from initialization to finished state.
        /// </summary>
        public virtual CalibrationState State
        {
            get
            {
                return this.state;
            }

            private set
            {
                this.state = value;
            }
        }

        /// <summary>
        /// The type of calibration step action (i.e. Automatic or Manual).
        /// </summary>
        public CalibrationStepType Type
        {
            get
            {
                return this.type;
            }

            private set
            {
                this.type = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// The class represents a basic automatic calibration step.
    /// </summary>
    public class CalibrationStepAutomatic : CalibrationStep, ICalibrationStepAutomatic
    {
        /// <summary>
        /// Holds the action to execute in this automatic calibration step.
        /// </summary>
        private readonly Action<IEnumerable<ICalibrationParameter>> action;

        /// <summary>
        /// Specifies the functionality that is to be executed in an automatic calibration step.
        /// </summary>
        private AutomaticAction automaticAction;

        /// <summary>
        /// Constructor for an automatic calibration step.
        /// </summary>
        /// <param name="automaticAction">Specific definitions of how an automatic calibration step is to be executed.</param>
        /// <param name="action">Delegate of functionality which should be done automatically in this calibration step.</param>
        public CalibrationStepAutomatic(AutomaticAction automaticAction, Action<IEnumerable<ICalibrationParameter>> action) 
            : base(CalibrationStepType.AutomaticAction)
        {
            this.AutomaticAction = automaticAction;
            this.action = action;
        }

        #region Implementation of ICalibrationStepAutomatic

        /// <summary>
        /// Specifies which functionality is executed in an automatic calibration step.
        /// </summary>
        public AutomaticAction AutomaticAction
        {
            get
            {
                return this.automaticAction;
            }

            private set
            {
                this.automaticAction = value;
            }
        }

        #endregion

        #region Overrides of Base

        /// <summary>
        /// Runs the delegate given at construction. A null delegate fails here, after the step is
        /// already Running.
        /// </summary>
        protected override void RunAction(IEnumerable<ICalibrationParameter> parameters)
        {
            this.action(parameters);
        }

        protected override void Prepare(IEnumerable<ICalibrationParameter> parameters)
        {
            // Nothing to do here...
        }
        #endregion

    }

    /// <summary>
    /// The class represents a basic manual calibration step.
    /// </summary>
    public class CalibrationStepManual : CalibrationStep, ICalibrationStepManual
    {
        /// <summary>
        /// Holds the action to execute in the calibration step.
        /// </summary>
        private readonly Action<IEnumerable<ICalibrationParameter>> action;

        /// <summary>
        /// Backing field for ManualAction property.
        /// </summary>
        private ManualAction manualAction;

        public CalibrationStepManual(ManualAction manualAction)
            : base(CalibrationStepType.ManualAction)
        {
            // With no action given, confirming the manual step succeeds immediately. The
            // operator's confirmation is the whole step.
            this.action = (x) => { };
            this.ManualAction = manualAction;
        }

        public CalibrationStepManual(ManualAction manualAction, Action<IEnumerable<ICalibrationParameter>> action)
           : base(CalibrationStepType.ManualAction)
        {
            this.ManualAction = manualAction;
            this.action = action;
        }

        #region Overrides of Base

        /// <summary>
        /// Runs only after the operator confirmed. The state is Running during the call, so the
        /// action may report progress.
        /// </summary>
        protected override void RunAction(IEnumerable<ICalibrationParameter> parameters)
        {
            this.action(parameters);
        }

        protected override void Prepare(IEnumerable<ICalibrationParameter> parameters)
        {
            // Nothing to do here...
        }
        #endregion

        #region Implementation of ICalibrationStepManual

        public ManualAction ManualAction
        {
            get
            {
                return this.manualAction;
            }

            private set
            {
                this.manualAction = value;
            }
        }
        #endregion


    }

    /// <summary>
    /// The class represents a basic calibration step for
    /// querying the relevant results of a calibration step.
    /// </summary>
    public class CalibrationStepResult : CalibrationStep, ICalibrationStepResult
    {
        /// <summary>
        /// Holds the action that is executed to query the relevant results of a calibration step.
        /// </summary>
        private readonly Func<IEnumerable<ICalibrationParameter>, IEnumerable<ICalibrationResult>> action;

        /// <summary>
        /// Backing field for queried results.
        /// </summary>
        private IEnumerable<ICalibrationResult> results = new List<ICalibrationResult>();

        #region Implementation of ICalibrationStepResult

        /// <summary>
        /// Determines whether a result with a specific CalibrationResultType exists.
        /// </summary>
        /// <param name="type">Type of the CalibrationResult.</param>
        /// <returns>
        /// True if the results have the requested result, false if not or no result have been gathered yet.
        /// </returns>
        public bool HasCalibrationResult(CalibrationResultType type)
        {
            // Before Prepare has run, the list is empty, so this returns false.
            return this.results.Any(aa => aa.CalibrationResultType == type);
        }

        /// <summary>
        /// Provides the requested CalibrationResult.
        /// </summary>
        /// <typeparam name="TCalibrationResult">The specific type of the result.</typeparam>
        /// <param name="type">The type identifier of the result to retrieve.</param>
        /// <returns>
        /// The CalibrationResult, null if the result has not been found or no result have been gathered yet.
        /// </returns>
        public TCalibrationResult GetCalibrationResult<TCalibrationResult>(CalibrationResultType<TCalibrationResult> type)
            where TCalibrationResult : class, ICalibrationResult
        {
            // The first match wins if several results share a type.
            var res = this.results.FirstOrDefault(ab => ab.CalibrationResultType == type);

            // Explicit cast. A stored result of another class under this type identifier throws
            // InvalidCastException rather than returning null.
            return (TCalibrationResult)res;
        }

        /// <summary>
        /// Provides the requested CalibrationResult.
        /// </summary>
        /// <param name="type">The type identifier of the result to retrieve.</param>
        /// <returns>
        /// The CalibrationResult, null if the result has not been found or no result have been gathered yet.
        /// </returns>
        public ICalibrationResult GetCalibrationResult(CalibrationResultType type)
        {
            // Returns null when nothing matches, including before Prepare has run.
            return
                this.results.FirstOrDefault(ac => ac.CalibrationResultType == type);
        }
        #endregion

        /// <summary>
        /// Constructor of a calibration result step.
        /// </summary>
        /// <param name="getResultsAction">Action to determine required parameter to query result properties.</param>
        public CalibrationStepResult(Func<IEnumerable<ICalibrationParameter>, IEnumerable<ICalibrationResult>> getResultsAction) : base(CalibrationStepType.ResultRetrieval)
        {
            this.action = getResultsAction;
        }

        #region Overrides of Base
        /// <summary>
        /// Prepare the calibration step before starting the execution.
        /// </summary>
        /// <param name="parameters">The individual calibration parameter for this calibration step.</param>
        protected override void Prepare(IEnumerable<ICalibrationParameter> parameters)
        {
            // The results are collected during preparation, before the operator confirms. ToList
            // runs the query once, so later lookups do not call the delegate again. A failure here
            // propagates out of Run while the state stays Preparing.
            this.results = this.action(parameters).ToList();
        }

        /// <summary>
        /// Executes the actions of this calibration step.
        /// </summary>
        /// <param name="parameters">The parameter list of this calibration step.</param>
        protected override void RunAction(IEnumerable<ICalibrationParameter> parameters)
        {
        }
        #endregion

    }
}
