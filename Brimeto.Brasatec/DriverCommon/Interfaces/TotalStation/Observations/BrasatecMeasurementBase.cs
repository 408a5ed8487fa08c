/*
 * Provides the shared base for total-station measurement interfaces. Subclasses supply the
 * supported measurement and parameter types, parameter creation, and the synchronous Measure and
 * CancelMeasure. The base adds asynchronous Begin/End pairs by handing those abstract methods to
 * AsyncHelper. It also builds the IsSupported checks on top of the list methods, and keeps a
 * MeasurementState whose changes are announced through MeasurementStateChanged.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using System.Linq;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    public abstract class BrasatecMeasurementBase : IBrasatecMeasurement
    {
        #region implementation of IBrasatecInterface
        public InterfaceType InterfaceType
        {
            // Every subclass reports the same interface type, Measurement, and cannot change it.
            get { return InterfaceTypeTotalStation.Measurement; }
        }

        #endregion

        #region implementation of IBrasatecMeasurement

        public abstract IEnumerable<MeasurementType> ListSupportedMeasurementTypes();

        public abstract IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(
            MeasurementType measurementType);

        public abstract IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType);

        public abstract IObservationContainer Measure(MeasurementSettings measurementSettings);

        public abstract void CancelMeasure();

        public MeasurementState MeasurementState
        {
            get { return _MeasurementState; }
            // Only subclasses can change the state. Every assignment raises
            // MeasurementStateChanged, even when the new value equals the old one.
            protected set
            {
                _MeasurementState = value;
                OnMeasurementStateChanged(this, new MeasurementStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// A new instance starts in NotMeasuring until a subclass sets another state.
        /// </summary>
        private MeasurementState _MeasurementState = MeasurementState.NotMeasuring;

        public virtual event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;

        private void OnMeasurementStateChanged(object sender, MeasurementStateChangedEventArgs e)
        {
            // The handler is read into a local first, so a subscriber removed between the null
            // check and the call cannot cause a null reference.
            EventHandler<MeasurementStateChangedEventArgs> handler = MeasurementStateChanged;
            if (handler != null) handler(sender, e);
        }

        public virtual IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback,
                                                 Object state)
        {
            // Measure is passed as a delegate, so the subclass override runs. The matching
            // EndMeasure returns its container.
            return AsyncHelper.BeginMethod(Measure, measurementSettings, callback, state);
        }

        public virtual IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback)
        {
            // Same as the three-argument overload, with a null state object.
            return BeginMeasure(measurementSettings, callback, null);
        }

        public virtual IObservationContainer EndMeasure(IAsyncResult asyncResult)
        {
            // Pass the IAsyncResult returned by BeginMeasure to get the IObservationContainer
            // produced by Measure.
            return AsyncHelper.EndMethod<IObservationContainer>(asyncResult);
        }

        public virtual IAsyncResult BeginCancelMeasure(AsyncCallback callback, Object state)
        {
            return AsyncHelper.BeginMethod(CancelMeasure, callback, state);
        }

        public virtual IAsyncResult BeginCancelMeasure(AsyncCallback callback)
        {
            return BeginCancelMeasure(callback, null);
        }

        public virtual void EndCancelMeasure(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual bool IsSupported(MeasurementType measurementType)
        {
            // The subclass list is enumerated anew on every call, with no caching.
            return ListSupportedMeasurementTypes().Contains(measurementType);
        }

        public virtual bool IsSupported(MeasurementType measurementType, MeasurementParameterType measurementParameterType)
        {
            // Only the parameter list for measurementType is consulted. The overload does not
            // separately test that measurementType is supported.
            return ListSupportedMeasurementParameterTypes(measurementType).Contains(measurementParameterType);
        }

        #endregion
    }
}
