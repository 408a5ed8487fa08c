/*
 * Turns driver calibration callbacks into CalibrationStateChangedEventArgs and puts them on
 * EventInvokeQueue. The constructor builds two nested listener proxies, one for state changes and
 * one for progress, each wrapping one of the adapter's private callbacks. Both callbacks update
 * the shared _state and _progress fields, so every queued event carries the latest state together
 * with the latest progress. The listeners catch any exception and pass it to
 * EventHandlerExceptionNotifier instead of letting it reach the driver. While EventInvokeQueue is
 * null, the fields are still updated but no event is queued.
 */
using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
    class CalibrationStateAdapter : IListenerBridge<CalibrationStateChangedEventArgs>
    {
        /// <summary>
        /// Last reported state and progress; a progress update before any state change is paired
        /// with the default CalibrationState.
        /// </summary>
        private CalibrationState _state;
        private int _progress;

        public IEventInvokeQueue<CalibrationStateChangedEventArgs> EventInvokeQueue { get; set; }
        public EventHandler<CalibrationStateChangedEventArgs> EventHandler { get; set; }

        internal ICalibrationProgressListenerProxy ProgressListenerProxy { get; set; }
        internal ICalibrationStateChangedListenerProxy StateChangedListenerProxy { get; set; }

        public CalibrationStateAdapter()
        {
            this.StateChangedListenerProxy = new CalibrationStateListener(this.OnCalibrationStateChanged);
            this.ProgressListenerProxy = new CalibrationProgressListener(this.OnCalibrationProgressUpdate);
        }

        void OnCalibrationStateChanged(CalibrationState state)
        {
            _state = state;
            // Only the terminal states Successful and Unsuccessful give 100; any other state
            // resets progress to 0, even if the last progress update was 60.
            _progress = _state == CalibrationState.Unsuccessful ||
            _state == CalibrationState.Successful ? 100 : 0;
            if (EventInvokeQueue == null)
                return;

            EventInvokeQueue.Enqueue(new CalibrationStateChangedEventArgs(_state, _progress));
        }

        void OnCalibrationProgressUpdate(int calibrationProgress)
        {
            _progress = calibrationProgress;

            if (EventInvokeQueue == null)
                return;

            // Reuses the stored _state, so a progress update of 40 after state X queues the pair
            // (X, 40).
            EventInvokeQueue.Enqueue(new CalibrationStateChangedEventArgs(_state, _progress));
        }

        class CalibrationStateListener : ICalibrationStateChangedListenerProxy
        {
            private readonly Action<CalibrationState> _action;

            public CalibrationStateListener(Action<CalibrationState> action)
            {
                _action = action;
            }

            public override void calibrationStateChanged(CalibrationStateChangedEventProxy arg0)
            {
                try
                {
                    // Translates the proxy state back to the common enum; failures in the mapping
                    // or in the callback are caught below.
                    _action(BrasatecCalibration.CalibrationStateMap.Map.MapValueToKey(arg0.getState()));
                }
                catch (Exception e)
                {
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, e);
                }
            }
        }

        class CalibrationProgressListener : ICalibrationProgressListenerProxy
        {
            private readonly Action<int> _action;

            public CalibrationProgressListener(Action<int> action)
            {
                _action = action;
            }
            public override void onCalibrationProgressUpdate(CalibrationProgressProxy calibrationProgress)
            {
                try
                {
                    _action(calibrationProgress.getProgress());
                }
                catch (Exception e)
                {
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, e);
                }
            }
        }
	}
}
