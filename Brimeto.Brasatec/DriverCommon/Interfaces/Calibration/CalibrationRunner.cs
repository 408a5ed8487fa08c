#region

using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Calibration;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Calibration
{
    /// <summary>
    /// The calibrationsequencehelper class for calibration execution.
    /// </summary>
    public partial class CalibrationRunner
    {
        /// <summary>
        /// The executable steps.
        /// </summary>
        private readonly ICalibrationStep[] steps;

        /// <summary>
        /// The delegate holds a method that is invoked automatically when the
        /// calibration changes its state. The method performs update
        /// operations necessary to represent the new state.
        /// </summary>
        private readonly OnCalibrationChangedDelegate calibrationChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationRunner"/> class.
        /// </summary>
        /// <param name="steps">
        /// The calibration steps.
        /// </param>
        /// <param name="handler">
        /// The delegate to handle the state transition.
        /// </param>
        public CalibrationRunner(OnCalibrationChangedDelegate handler, params ICalibrationStep[] steps)
        {
            // The array is kept as passed, not copied, so changes the caller makes to it later
            // also change the sequence that is run.
            this.steps = steps;
            // The handler is not checked for null; a null handler throws when the first step
            // raises StateChanged.
            calibrationChanged = handler;
        }

        /// <summary>
        /// Gets all steps of the CalibrationRunner.
        /// </summary>
        public IEnumerable<ICalibrationStep> Steps
        {
            get
            {
                return steps;
            }
        }

        /// <summary>
        /// Runs calibration steps in sequence specified by the calibration state
        /// machine. This is a blocking call and returns once all steps have been
        /// completed or if an error occurs. 
        /// <para>
        /// In case of preparation required (preparation step), the subsequent 
        /// calibration step is not automatically executed. The caller
        /// has to check for the state and has to decide wheter to abort the calibration
        /// or to suspend and then to continue.
        /// </para>
        /// </summary>
        /// <param name="parameters">
        /// Additional calibration parameters to use.
        /// </param>
        /// <returns>the end state of the calibration process.
        /// </returns>
        public CalibrationState RunSteps(ICalibrationParameter[] parameters)
        {
            // Resetting at the start means every run begins from a clean state, even if an earlier
            // run was left unfinished.
            Reset();
            // With no steps, the loop does nothing and the result stays Completed.
            CalibrationState result = CalibrationState.Completed;

            try
            {
                // order is defined by the implementation of the ICalibrationStep
                foreach (var step in steps)
                {
                    // Every step must really be a CalibrationStep; any other ICalibrationStep
                    // throws InvalidCastException, which then triggers the reset in the catch
                    // block.
                    var calibrationStep = (CalibrationStep)step;
                    calibrationStep.StateChanged += OnCalibrationChanged;
                    // If Run throws, the handler below is never removed, so that step stays
                    // subscribed to this runner.
                    result = calibrationStep.Run(parameters);
                    // The handler is removed after each step so a step used in a later run does
                    // not report twice to the same runner.
                    calibrationStep.StateChanged -= OnCalibrationChanged;

                    if (result != CalibrationState.Completed)
                    {
                        // something went wrong, we could not continue
                        break;
                    }
                }
            }
            catch
            {
                // reverse calibration in case of exception
                Reset();
                // throw; rethrows the original exception and keeps its stack trace.
                throw;
            }

            if (result == CalibrationState.Completed)
            {
                return result;
            }

            // Any result other than Completed resets all steps before the final state is returned,
            // so the caller sees the failing state but the steps are already reversed.
            Reset();
            return result;
        }

        /// <summary>
        /// Run a single calibration step.
        /// </summary>
        /// <param name="calibrationStep">
        /// The calibration step to run.
        /// </param>
        /// <param name="parameters">
        /// Additional parameters for the calibration
        /// </param>
        /// <returns>
        /// The final state of the calibration.
        /// </returns>
        public CalibrationState RunSingleStep(CalibrationStep calibrationStep, ICalibrationParameter[] parameters)
        {
            // Reset here applies to all of the runner's steps, not just the one passed in.
            Reset();
            CalibrationState result = CalibrationState.Completed;

            try
            {
                calibrationStep.StateChanged += OnCalibrationChanged;
                result = calibrationStep.Run(parameters);
                calibrationStep.StateChanged -= OnCalibrationChanged;
            }
            catch
            {
                // reverse calibration in case of exception
                Reset();
                throw;
            }

            if (result == CalibrationState.Completed)
            {
                return result;
            }

            Reset();
            return result;
        }

        /// <summary>
        /// Redirects the calibration changed event to the delegate.
        /// </summary>
        /// <param name="sender">
        /// The sender object.
        /// </param>
        /// <param name="eventArgs">
        /// The calibration state changed event argument.
        /// </param>
        private void OnCalibrationChanged(object sender, CalibrationStateChangedEventArgs eventArgs)
        {
            // The sender is cast to ICalibrationStep, so any source that raises this event must be
            // a step.
            calibrationChanged((ICalibrationStep)sender);
        }

        /// <summary>
        /// This delegate is implemented by the application and invoked when
        /// the calibration sequence triggers a state change.
        /// </summary>
        /// <param name="step">
        /// The calibration step that triggers the state change.
        /// </param>
        /// <remarks>
        /// Do not modify the step during this method call. It could trigger an
        /// endless recursion.
        /// </remarks>
        public delegate void OnCalibrationChangedDelegate(ICalibrationStep step);
    }
}
