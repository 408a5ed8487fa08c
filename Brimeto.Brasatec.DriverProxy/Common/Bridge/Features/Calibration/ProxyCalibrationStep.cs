namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    using System;
    using App.Sensing;
    using Interfaces.Calibration;
    using Wrapper;

    /// <summary>
    /// A calibration step of the driver. State, confirm and cancel go to the native step; its state
    /// and progress events arrive through a <see cref="CalibrationStateAdapter"/>.
    /// </summary>
    public abstract class ProxyCalibrationStep : ICalibrationStep
    {
        /// <summary>
        /// Passed to the state listener container.
        /// </summary>
        protected readonly ProxySensor ProxySensor;
        /// <summary>
        /// The native step behind State, Confirm, Cancel and the listeners.
        /// </summary>
        protected readonly ICalibrationStepProxy StepProxy;
        private readonly ListenerBridgeContainer<CalibrationStateChangedEventArgs, CalibrationStateAdapter> stateListeners;

        protected ProxyCalibrationStep(ProxySensor proxySensor, ICalibrationStepProxy stepProxy)
        {
            ProxySensor = proxySensor;
            StepProxy = stepProxy;
            // One adapter per managed handler; the container calls AddStateListener and
            // RemoveStateListener as handlers come and go.
            stateListeners = new ListenerBridgeContainer<CalibrationStateChangedEventArgs, CalibrationStateAdapter>(proxySensor, AddStateListener, RemoveStateListener);
        }

        public event EventHandler<CalibrationStateChangedEventArgs> StateChanged
        {
            add { stateListeners.Add(value); }
            remove { stateListeners.Remove(value); }
        }

        public CalibrationState State
        {
            // Asks the driver on each read and maps the native state through CalibrationStateMap.
            get { return BrasatecCalibration.CalibrationStateMap.Map.MapValueToKey(StepProxy.getState()); }
        }

        public abstract CalibrationStepType Type { get; }

        public void Confirm()
        {
            // Goes straight to the driver with no check of the current State.
            StepProxy.confirm();
        }

        public void Cancel()
        {
            StepProxy.cancel();
        }

        /// <summary>
        /// One adapter registers two native listeners, for state and for progress, so one managed
        /// handler receives both.
        /// </summary>
        private void AddStateListener(CalibrationStateAdapter adapter)
        {
            StepProxy.addCalibrationStateChangedListener(adapter.StateChangedListenerProxy);
            StepProxy.addCalibrationProgressListener(adapter.ProgressListenerProxy);
        }

        /// <summary>
        /// Mirrors AddStateListener, so both native listeners are removed together.
        /// </summary>
        private void RemoveStateListener(CalibrationStateAdapter adapter)
        {
            StepProxy.removeCalibrationStateChangedListener(adapter.StateChangedListenerProxy);
            StepProxy.removeCalibrationProgressListener(adapter.ProgressListenerProxy);
        }
    }

    /// <summary>
    /// A step the user carries out.
    /// </summary>
    public class CalibrationStepManual : ProxyCalibrationStep, ICalibrationStepManual
    {
        private class ManualActionMap : DriverCommon.MappingTable<ManualActionMap, ManualAction, ManualActionProxy>
        {
        }

        public CalibrationStepManual(ProxySensor proxySensor, ICalibrationStepProxy stepProxy) : base(proxySensor, stepProxy)
        {
        }

        public override CalibrationStepType Type
        {
            get { return CalibrationStepType.ManualAction; }
        }

        public ManualAction ManualAction
        {
            // The step proxy is cast to the manual step proxy on every read.
            get { return ManualActionMap.Map.MapValueToKey(ICalibrationStepManualProxy.getCalibrationStepManual(StepProxy).getManualAction()); }
        }
    }

    /// <summary>
    /// A step the instrument carries out by itself.
    /// </summary>
    public class CalibrationStepAutomatic : ProxyCalibrationStep, ICalibrationStepAutomatic
    {
        private class AutomaticActionMap : DriverCommon.MappingTable<AutomaticActionMap, AutomaticAction, AutomaticActionProxy>
        {
        }

        public CalibrationStepAutomatic(ProxySensor proxySensor, ICalibrationStepProxy stepProxy) : base(proxySensor, stepProxy)
        {
        }

        public override CalibrationStepType Type
        {
            get { return CalibrationStepType.AutomaticAction; }
        }

        public AutomaticAction AutomaticAction
        {
            // The step proxy is cast to the automatic step proxy on every read.
            get { return AutomaticActionMap.Map.MapValueToKey(ICalibrationStepAutomaticProxy.getCalibrationStepAutomatic(StepProxy).getAutomaticAction()); }
        }
    }

    /// <summary>
    /// The step that delivers the results of a calibration. The results are read from the driver
    /// once, on first use; a derived class maps the result kinds it knows in
    /// <see cref="MapResults"/>.
    /// </summary>
    public class CalibrationStepResult : ProxyCalibrationStep, ICalibrationStepResult
    {
        /// <summary>
        /// Null until the first GetCalibrationResult; afterwards the same list serves every lookup.
        /// </summary>
        private System.Collections.Generic.List<ICalibrationResult> results;

        public CalibrationStepResult(ProxySensor proxySensor, ICalibrationStepProxy stepProxy) : base(proxySensor, stepProxy)
        {
        }

        public override CalibrationStepType Type
        {
            get { return CalibrationStepType.ResultRetrieval; }
        }

        public bool HasCalibrationResult(CalibrationResultType type)
        {
            // True only when a result of exactly this type is in the list.
            return GetCalibrationResult(type) != null;
        }

        public TCalibrationResult GetCalibrationResult<TCalibrationResult>(CalibrationResultType<TCalibrationResult> type)
            where TCalibrationResult : class, ICalibrationResult
        {
            // Casting null gives null, so a missing result returns null rather than throwing.
            return (TCalibrationResult)GetCalibrationResult((CalibrationResultType)type);
        }

        public ICalibrationResult GetCalibrationResult(CalibrationResultType type)
        {
            // Read from the driver on first use only; later driver changes are not seen.
            if (results == null)
                results = new System.Collections.Generic.List<ICalibrationResult>(MapResults(StepProxy.getCalibrationResults()));
            // Find returns the first matching result, or null when none matches.
            return results.Find(result => result.CalibrationResultType == type);
        }

        /// <summary>
        /// The base version yields nothing, so on this class HasCalibrationResult is false for
        /// every type.
        /// </summary>
        protected virtual System.Collections.Generic.IEnumerable<ICalibrationResult> MapResults(ICalibrationResultVector calibrationResults)
        {
            yield break;
        }
    }
}
