using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A calibration: its type, its steps, the parameters it takes and the requirements it
    /// places on the setup. Each calibration of a sensor derives from this class.
    /// </summary>
    public abstract class CalibrationContainer
    {
        /// <summary>
        /// Event raised when the current step of the calibration changes.
        /// </summary>
        public virtual event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged;

        /// <summary>
        /// Raises <see cref="CalibrationStepChanged"/> for the given step.
        /// </summary>
        /// <param name="step">The step whose state changed.</param>
        protected void OnCalibrationStepChanged(ICalibrationStep step)
        {
            CalibrationStepChanged?.Invoke(this, new CalibrationStepChangedEventArgs(step));
        }

        /// <summary>
        /// Gets the calibration type.
        /// </summary>
        public abstract CalibrationType Type { get; }

        /// <summary>
        /// Gets the steps of the calibration, in the order they are run.
        /// </summary>
        public abstract IEnumerable<ICalibrationStep> Steps { get; }

        /// <summary>
        /// Lists the types of the parameters the calibration takes.
        /// </summary>
        /// <returns>The supported parameter types.</returns>
        public abstract IEnumerable<CalibrationParameterType> ListSupportedParameterTypes();

        /// <summary>
        /// Creates a parameter of the given type.
        /// </summary>
        /// <param name="type">The parameter type.</param>
        /// <returns>The new parameter.</returns>
        public abstract ICalibrationParameter CreateParameter(CalibrationParameterType type);

        /// <summary>
        /// Tells whether the calibration takes parameters of the given type.
        /// </summary>
        /// <param name="type">The parameter type.</param>
        /// <returns>True when <see cref="ListSupportedParameterTypes"/> lists the type.</returns>
        public bool IsSupported(CalibrationParameterType type)
        {
            return System.Linq.Enumerable.Contains(ListSupportedParameterTypes(), type);
        }

        /// <summary>
        /// Lists the types of the requirements of the calibration.
        /// </summary>
        /// <returns>The supported requirement types.</returns>
        public abstract IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes();

        /// <summary>
        /// Gets the requirement of the given type.
        /// </summary>
        /// <param name="type">The requirement type.</param>
        /// <returns>The requirement.</returns>
        public abstract ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type);

        /// <summary>
        /// Runs the calibration and returns when all steps have finished.
        /// </summary>
        /// <param name="parameters">The calibration parameters.</param>
        public abstract void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters);

        /// <summary>
        /// Waits for the pending asynchronous run of the calibration to finish.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> of the asynchronous run.</param>
        public abstract void EndRunCalibration(IAsyncResult asyncResult);
    }
}
