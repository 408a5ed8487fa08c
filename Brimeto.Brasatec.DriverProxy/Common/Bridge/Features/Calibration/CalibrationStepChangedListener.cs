namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    using System;
    using Interfaces.Calibration;
    using Wrapper;

    /// <summary>
    /// Native listener for step changes of a calibration; it maps the changed step with the step
    /// mapper of its calibration and queues the event.
    /// </summary>
    public class CalibrationStepChangedListener : ICalibrationStepChangedListenerProxy, IListenerBridge<CalibrationStepChangedEventArgs>
    {
        private StepMapper stepMapper;

        public void SetStepMapper(StepMapper mapper)
        {
            this.stepMapper = mapper;
        }

        public override void calibrationStepChanged(CalibrationStepChangedEventProxy arg0)
        {
            // Events arriving before a step mapper or a queue is set are dropped.
            IEventInvokeQueue<CalibrationStepChangedEventArgs> queue = this.EventInvokeQueue;
            StepMapper mapper = this.stepMapper;
            if (queue == null || mapper == null)
                return;
            queue.Enqueue(new CalibrationStepChangedEventArgs(mapper.MapStep(arg0.getStep())));
        }

        #region Implementation of IListenerBridge<CalibrationStepChangedEventArgs>
        public IEventInvokeQueue<CalibrationStepChangedEventArgs> EventInvokeQueue { get; set; }

        public EventHandler<CalibrationStepChangedEventArgs> EventHandler { get; set; }
        #endregion
    }
}
