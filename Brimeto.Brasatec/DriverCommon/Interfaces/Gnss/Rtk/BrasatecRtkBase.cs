using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Brasatec.DriverCommon.Core.Windows;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Abstract helper class that implements the IBrasatecRtkSurvey interface for shared implementations.
    /// </summary>
    public abstract class BrasatecRtkBase : IBrasatecRtkSurvey
    {
        /// <summary>
        /// Backing fields for the state properties; the survey state starts NotRunning, while both
        /// X-Fill states start at their enum default.
        /// </summary>
        private SurveyState _surveyState;
        private XFillState _xFillState;
        private XFillRTXState _xFillRtxState;

        /// <summary>
        /// Constructs an BrasatecRtkBase
        /// </summary>
        protected BrasatecRtkBase()
        {
            // Set on the field, not the property, so that no SurveyStateChanged event is raised
            // while the object is still being built, when no handler could be attached yet anyway.
            this._surveyState = SurveyState.NotRunning;
        }

        #region IBrasatecRtkSurvey

        #region Events

        /// <summary>
        /// Backing delegate for SurveyStateChanged. It is read by OnSurveyStateChanged and changed
        /// only through the lock-free add and remove accessors below.
        /// </summary>
        private EventHandler<SurveyStateChangedEventArgs> m_SurveyStateChanged;
        /// <summary>
        /// Event to indicate change of the survey state - general shared implementation
        /// </summary>
        public virtual event EventHandler<SurveyStateChangedEventArgs> SurveyStateChanged
        {
            // Lock-free subscribe: build the combined delegate from a snapshot and publish it only
            // if the field still holds that snapshot. If another thread changed it meanwhile,
            // retry with the newer value, so no concurrent add or remove is lost.
            add
            {
                EventHandler<SurveyStateChangedEventArgs> old = this.m_SurveyStateChanged;
                EventHandler<SurveyStateChangedEventArgs> current;
                do
                {
                    // Delegates are immutable, so Combine returns a new list and the snapshot held
                    // in current is never modified by another thread.
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<SurveyStateChangedEventArgs>>(
                        ref m_SurveyStateChanged, (EventHandler<SurveyStateChangedEventArgs>)System.Delegate.Combine(current, value), current);
                }
                while (old != current);
            }
            // Same compare-and-swap loop as add, with Remove. Removing a handler that was never
            // added leaves the list unchanged and ends after one pass.
            remove
            {
                EventHandler<SurveyStateChangedEventArgs> old = this.m_SurveyStateChanged;
                EventHandler<SurveyStateChangedEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<SurveyStateChangedEventArgs>>(
                        ref m_SurveyStateChanged, (EventHandler<SurveyStateChangedEventArgs>)System.Delegate.Remove(current, value), current);
                }
                while (old != current);
            }
        }

        /// <summary>
        /// Backing delegate for ReferenceStationUpdated, raised only through
        /// OnReferenceStationUpdate.
        /// </summary>
        private EventHandler<ReferenceStationUpdateEventArgs> m_ReferenceStationUpdated;
        /// <summary>
        /// Event to indicate change of the reference station information - general shared implementation
        /// </summary>
        public virtual event EventHandler<ReferenceStationUpdateEventArgs> ReferenceStationUpdated
        {
            // Lock-free compare-and-swap subscribe, the same pattern as SurveyStateChanged; it
            // loops until no other thread has replaced the field between read and write.
            add
            {
                EventHandler<ReferenceStationUpdateEventArgs> old = this.m_ReferenceStationUpdated;
                EventHandler<ReferenceStationUpdateEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<ReferenceStationUpdateEventArgs>>(
                        ref m_ReferenceStationUpdated, (EventHandler<ReferenceStationUpdateEventArgs>)System.Delegate.Combine(current, value), current);
                }
                while (old != current);
            }
            // Lock-free unsubscribe; Delegate.Remove drops the last matching entry, so a handler
            // added twice must be removed twice.
            remove
            {
                EventHandler<ReferenceStationUpdateEventArgs> old = this.m_ReferenceStationUpdated;
                EventHandler<ReferenceStationUpdateEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<ReferenceStationUpdateEventArgs>>(
                        ref m_ReferenceStationUpdated, (EventHandler<ReferenceStationUpdateEventArgs>)System.Delegate.Remove(current, value), current);
                }
                while (old != current);
            }
        }

        /// <summary>
        /// Backing delegate for XFillStateChanged, raised from the XFillState setter.
        /// </summary>
        private EventHandler<XFillStateChangedEventArgs> m_XFillStateChanged;
        /// <summary>
        /// Event to indicate that a change in the X-Fill state - general shared implementation.
        /// </summary>
        public virtual event EventHandler<XFillStateChangedEventArgs> XFillStateChanged
        {
            // Lock-free compare-and-swap subscribe, the same pattern as SurveyStateChanged.
            add
            {
                EventHandler<XFillStateChangedEventArgs> old = this.m_XFillStateChanged;
                EventHandler<XFillStateChangedEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<XFillStateChangedEventArgs>>(
                        ref m_XFillStateChanged, (EventHandler<XFillStateChangedEventArgs>)System.Delegate.Combine(current, value), current);
                }
                while (old != current);
            }
            // Lock-free compare-and-swap unsubscribe, the same pattern as SurveyStateChanged.
            remove
            {
                EventHandler<XFillStateChangedEventArgs> old = this.m_XFillStateChanged;
                EventHandler<XFillStateChangedEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<XFillStateChangedEventArgs>>(
                        ref m_XFillStateChanged, (EventHandler<XFillStateChangedEventArgs>)System.Delegate.Remove(current, value), current);
                }
                while (old != current);
            }
        }

        /// <summary>
        /// Backing delegate for XFillRTXStateChanged, raised from the XFillRTXState setter.
        /// </summary>
        private EventHandler<XFillRTXStateChangedEventArgs> m_XFillRTXStateChanged;
        /// <summary>
        /// Event to indicate that a change in the X-Fill RTX state - general shared implementation.
        /// </summary>
        public virtual event EventHandler<XFillRTXStateChangedEventArgs> XFillRTXStateChanged
        {
            // Lock-free compare-and-swap subscribe, the same pattern as SurveyStateChanged.
            add
            {
                EventHandler<XFillRTXStateChangedEventArgs> old = this.m_XFillRTXStateChanged;
                EventHandler<XFillRTXStateChangedEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<XFillRTXStateChangedEventArgs>>(
                        ref m_XFillRTXStateChanged, (EventHandler<XFillRTXStateChangedEventArgs>)System.Delegate.Combine(current, value), current);
                }
                while (old != current);
            }
            // Lock-free compare-and-swap unsubscribe, the same pattern as SurveyStateChanged.
            remove
            {
                EventHandler<XFillRTXStateChangedEventArgs> old = this.m_XFillRTXStateChanged;
                EventHandler<XFillRTXStateChangedEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<XFillRTXStateChangedEventArgs>>(
                        ref m_XFillRTXStateChanged, (EventHandler<XFillRTXStateChangedEventArgs>)System.Delegate.Remove(current, value), current);
                }
                while (old != current);
            }
        }

        /// <summary>
        /// Backing delegate for DatumRTCMParametersUpdate, raised through
        /// OnDatumRTCMParametersUpdate.
        /// </summary>
        private EventHandler<DatumRtcmParametersEventArgs> m_OnDatumRtcmParametersUpdate;
        /// <summary>
        /// Event to indicate that a change in Datum RTCM Transformation parameters
        /// </summary>
        public virtual event EventHandler<DatumRtcmParametersEventArgs> DatumRTCMParametersUpdate
        {
            // Lock-free compare-and-swap subscribe, the same pattern as SurveyStateChanged.
            add
            {
                EventHandler<DatumRtcmParametersEventArgs> old = this.m_OnDatumRtcmParametersUpdate;
                EventHandler<DatumRtcmParametersEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<DatumRtcmParametersEventArgs>>(
                        ref m_OnDatumRtcmParametersUpdate, (EventHandler<DatumRtcmParametersEventArgs>)System.Delegate.Combine(current, value), current);
                }
                while (old != current);
            }
            // Lock-free compare-and-swap unsubscribe, the same pattern as SurveyStateChanged.
            remove
            {
                EventHandler<DatumRtcmParametersEventArgs> old = this.m_OnDatumRtcmParametersUpdate;
                EventHandler<DatumRtcmParametersEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<DatumRtcmParametersEventArgs>>(
                        ref m_OnDatumRtcmParametersUpdate, (EventHandler<DatumRtcmParametersEventArgs>)System.Delegate.Remove(current, value), current);
                }
                while (old != current);
            }
        }

        /// <summary>
        /// Backing delegate for DatumRTCMGridResidualsUpdate, raised through
        /// OnDatumRTCMGridResidualsUpdate.
        /// </summary>
        private EventHandler<DatumRtcmGridResidualsEventArgs> m_OnDatumRtcmGridResidualsUpdate;
        /// <summary>
        /// Event to indicate that a change in Datum RTCM Grid Residuals
        /// </summary>
        public virtual event EventHandler<DatumRtcmGridResidualsEventArgs> DatumRTCMGridResidualsUpdate
        {
            // Lock-free compare-and-swap subscribe, the same pattern as SurveyStateChanged.
            add
            {
                EventHandler<DatumRtcmGridResidualsEventArgs> old = this.m_OnDatumRtcmGridResidualsUpdate;
                EventHandler<DatumRtcmGridResidualsEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<DatumRtcmGridResidualsEventArgs>>(
                        ref m_OnDatumRtcmGridResidualsUpdate, (EventHandler<DatumRtcmGridResidualsEventArgs>)System.Delegate.Combine(current, value), current);
                }
                while (old != current);
            }
            // Lock-free compare-and-swap unsubscribe, the same pattern as SurveyStateChanged.
            remove
            {
                EventHandler<DatumRtcmGridResidualsEventArgs> old = this.m_OnDatumRtcmGridResidualsUpdate;
                EventHandler<DatumRtcmGridResidualsEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<DatumRtcmGridResidualsEventArgs>>(
                        ref m_OnDatumRtcmGridResidualsUpdate, (EventHandler<DatumRtcmGridResidualsEventArgs>)System.Delegate.Remove(current, value), current);
                }
                while (old != current);
            }
        }

        /// <summary>
        /// Backing delegate for DataReceived, raised through OnRtkDataReceived with this object as
        /// sender.
        /// </summary>
        private EventHandler<CorrectionDataReceivedEventArgs> m_OnDataReceived;
        /// <summary>
        /// Event to indicate that correction data has been received
        /// </summary>
        public virtual event EventHandler<CorrectionDataReceivedEventArgs> DataReceived
        {
            // Lock-free compare-and-swap subscribe, the same pattern as SurveyStateChanged.
            add
            {
                EventHandler<CorrectionDataReceivedEventArgs> old = this.m_OnDataReceived;
                EventHandler<CorrectionDataReceivedEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<CorrectionDataReceivedEventArgs>>(
                        ref m_OnDataReceived, (EventHandler<CorrectionDataReceivedEventArgs>)System.Delegate.Combine(current, value), current);
                }
                while (old != current);
            }
            // Lock-free compare-and-swap unsubscribe, the same pattern as SurveyStateChanged.
            remove
            {
                EventHandler<CorrectionDataReceivedEventArgs> old = this.m_OnDataReceived;
                EventHandler<CorrectionDataReceivedEventArgs> current;
                do
                {
                    current = old;
                    old = System.Threading.Interlocked.CompareExchange<EventHandler<CorrectionDataReceivedEventArgs>>(
                        ref m_OnDataReceived, (EventHandler<CorrectionDataReceivedEventArgs>)System.Delegate.Remove(current, value), current);
                }
                while (old != current);
            }
        }

        #endregion

        #region IBrasatecRtkSurvey.Properties

        /// <summary>
        /// X-Fill State - General shared implementation
        /// </summary>
        public virtual XFillState XFillState
        {
            get
            {
                return this._xFillState;
            }
            protected set
            {
                // Raise the event only on a real change, so assigning the same state again stays
                // silent.
                if (this._xFillState != value)
                {
                    this._xFillState = value;
                    // The field is read twice, once for the null test and once for the call; a
                    // handler removed on another thread between the two could leave it null at the
                    // call.
                    if (this.m_XFillStateChanged != null)
                    {
                        this.m_XFillStateChanged(this, new XFillStateChangedEventArgs(value));
                    }
                }
            }
        }

        /// <summary>
        /// X-Fill RTX State - General shared implementation
        /// </summary>
        public virtual XFillRTXState XFillRTXState
        {
            get
            {
                return this._xFillRtxState;
            }
            protected set
            {
                // Raise the event only on a real change, the same rule as XFillState.
                if (this._xFillRtxState != value)
                {
                    this._xFillRtxState = value;
                    if (this.m_XFillRTXStateChanged != null)
                    {
                        this.m_XFillRTXStateChanged(this, new XFillRTXStateChangedEventArgs(value));
                    }
                }
            }
        }


        /// <summary>
        /// Survey Settings - General shared implementation
        /// </summary>
        public abstract SurveySettings SurveySettings { get; }

        /// <summary>
        /// Survey State - General shared implementation
        /// </summary>
        public virtual SurveyState SurveyState
        {
            get
            {
                return this._surveyState;
            }
            protected set
            {
                // Unlike the X-Fill setters there is no equality check, so every assignment raises
                // SurveyStateChanged, even when the value repeats.
                this._surveyState = value;
                this.OnSurveyStateChanged(this, new SurveyStateChangedEventArgs(value));
            }
        }

        #endregion

        #region IBrasatecRtkSurvey.Methods

        /// <summary>
        /// Checks whether the given link parameter is supported by the driver - General shared implementation
        /// </summary>
        /// <param name="type">LinkParameterType - the link parameter type</param>
        /// <returns>returns true if supported, false otherwise</returns>
        public virtual bool IsSupported(LinkParameterType type)
        {
            // Linear search over whatever the derived class returns; an empty sequence means
            // nothing is supported, and a null one throws.
            return this.ListSupportedLinkParameterTypes().Contains(type);
        }

        /// <summary>
        /// Checks whether the given correction data source is supported by the driver - General shared implementation
        /// </summary>
        /// <param name="linkParameterType">LinkParameterType - the link parameter type</param>
        /// <param name="correctionDataSourceType">CorrectionDataSourceType - the correction data source type</param>
        /// <returns>returns true if supported, false otherwise</returns>
        public virtual bool IsSupported(LinkParameterType linkParameterType, CorrectionDataSourceType correctionDataSourceType)
        {
            // Answers for the given link only: a source supported on another link still returns
            // false here.
            return this.ListSupportedCorrectionDataSourceTypes(linkParameterType).Contains(correctionDataSourceType);
        }

        /// <summary>
        /// Checks whether the given RTK feature is supported by the driver - General shared implementation
        /// </summary>
        /// <param name="correctionDataSourceType">CorrectionDataSourceType - the correction data source type</param>
        /// <param name="rtkFeatureType">RtkFeatureType - the RTK feature type</param>
        /// <returns>returns true if supported, false otherwise</returns>
        public virtual bool IsSupported(CorrectionDataSourceType correctionDataSourceType, RtkFeatureType rtkFeatureType)
        {
            // The feature check is scoped to one correction source; the same feature can be true
            // for one source and false for another.
            return this.ListSupportedRtkFeatureTypes(correctionDataSourceType).Contains(rtkFeatureType);
        }

        /// <summary>
        /// Returns a list of all supported survey link parameters by the driver - General shared implementation
        /// </summary>
        /// <returns>returns list of supported LinkParameterType on success, otherwise an exception is thrown</returns>
        public abstract IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes();

        /// <summary>
        /// Returns a list of correction data sources supported by the given link parameter - General shared implementation
        /// </summary>
        /// <param name="linkParameterType">LinkParameterType - the link parameter type</param>
        /// <returns>returns list of supported CorrectionDataSourceType on success, otherwise an exception is thrown</returns>
        public abstract IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType);

        /// <summary>
        /// Returns a list of RTK features supported by the given correction data source - General shared implementation
        /// </summary>
        /// <param name="correctionDataSourceType">CorrectionDataSourceType - the correction data source type</param>
        /// <returns>returns list of supported RtkFeatureType on success, otherwise an exception is thrown</returns>
        public abstract IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType);

        /// <summary>
        /// Creates a link parameter - General shared implementation
        /// </summary>
        /// <param name="linkParameterType">LinkParameterType - the link parameter type to be created</param>
        /// <returns>returns the IBrasatecRtkLinkParameter on success, otherwise an exception is thrown</returns>
        public abstract ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType);

        /// <summary>
        /// Creates a correction data source - General shared implementation
        /// </summary>
        /// <param name="correctionDataSourceType">CorrectionDataSourceType - the correction data source type to be created</param>
        /// <returns>returns the IBrasatecRtkCorrectionDataSource on success, otherwise an exception is thrown</returns>
        public abstract ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType);

        /// <summary>
        /// Creates a RTK feature - General shared implementation
        /// </summary>
        /// <param name="rtkFeatureType">RtkFeatureType - the RTK feature type</param>
        /// <returns>returns the IRtkFeature on success, otherwise an exception is thrown</returns>
        public abstract IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType);

        /// <summary>
        /// Creates a Datum Transformation - General shared implementation
        /// </summary>
        /// <returns>returns Datum Transformation on success, otherwise an exception is thrown</returns>
        public virtual IDatumTransformationTimeDependent CreateDatumTransformation()
        {
            // Default transformation used when a derived class does not override it: ITRF2008 to
            // NAD83(2011), each at its own reference epoch, on the North American plate.
            return new Windows.Rtk.DatumTransformation()
            {
                SourceFrame = new ReferenceFrameDefinition() { ReferenceFrame = ReferenceFrame.Itrf2008, ReferenceFrameEpoch = ReferenceFrameEpoch.Specific },
                TargetFrame = new ReferenceFrameDefinition() { ReferenceFrame = ReferenceFrame.Nad832011, ReferenceFrameEpoch = ReferenceFrameEpoch.Specific },
                TectonicPlate = TectonicPlate.NA
            }; 
        }

        /// <summary>
        /// Starts a survey - General shared implementation
        /// </summary>
        /// <param name="settings">SurveySettings - the survey settings</param>
        public abstract void StartSurvey(SurveySettings settings);

        /// <summary>
        /// Starts a survey - Async - General shared implementation
        /// </summary>
        /// <param name="surveySettings">SurveySettings - the survey settings</param>
        /// <param name="asyncCallback">AsyncCallback</param>
        /// <param name="state">Object - state information</param>
        /// <returns>returns IAsyncResult</returns>
        public virtual IAsyncResult BeginStartSurvey(SurveySettings surveySettings, AsyncCallback asyncCallback, object state)
        {
            // The synchronous StartSurvey does the work. The caller must pass the returned
            // IAsyncResult to EndStartSurvey, where any exception from StartSurvey is expected to
            // come back.
            return AsyncHelper.BeginMethod(this.StartSurvey, surveySettings, asyncCallback, state);
        }

        /// <summary>
        /// Shorthand for the overload above, with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginStartSurvey(SurveySettings surveySettings, AsyncCallback asyncCallback)
        {
            return this.BeginStartSurvey(surveySettings, asyncCallback, null);
        }

        /// <summary>
        /// Ends a previously created StartSurvey operation - General shared implementation
        /// </summary>
        /// <param name="asyncResult">IAsyncResult</param>
        public virtual void EndStartSurvey(IAsyncResult asyncResult)
        {
            // Pair with a result from BeginStartSurvey; mixing up results from the different Begin
            // methods is not checked here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Cancels a StartSurvey command that is still in progress - General shared implementation
        /// </summary>
        public abstract void CancelStartSurvey();

        /// <summary>
        /// Cancels a StartSurvey command that is still in progress - Async - General shared implementation
        /// </summary>
        /// <param name="asyncCallback">AsyncCallback</param>
        /// <param name="state">Object - state information</param>
        /// <returns>returns IAsyncResult</returns>
        public virtual IAsyncResult BeginCancelStartSurvey(AsyncCallback asyncCallback, object state)
        {
            // Wraps the abstract CancelStartSurvey; the derived class decides how a running start
            // is interrupted.
            return AsyncHelper.BeginMethod(this.CancelStartSurvey, asyncCallback, state);
        }

        /// <summary>
        /// Shorthand with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginCancelStartSurvey(AsyncCallback asyncCallback)
        {
            return this.BeginCancelStartSurvey(asyncCallback, null);
        }

        /// <summary>
        /// Ends a previously created CancelStartSurvey operation - General shared implementation
        /// </summary>
        /// <param name="asyncResult">IAsyncResult</param>
        public virtual void EndCancelStartSurvey(IAsyncResult asyncResult)
        {
            // Pair with a result from BeginCancelStartSurvey.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Ends a survey - General shared implementation
        /// </summary>
        public abstract void EndSurvey();

        /// <summary>
        /// Ends a survey - Async - General shared implementation
        /// </summary>
        /// <param name="asyncCallback">AsyncCallback</param>
        /// <param name="state">Object - state information</param>
        /// <returns>returns IAsyncResult</returns>
        public virtual IAsyncResult BeginEndSurvey(AsyncCallback asyncCallback, object state)
        {
            // Wraps the abstract EndSurvey for asynchronous callers.
            return AsyncHelper.BeginMethod(this.EndSurvey, asyncCallback, state);
        }

        /// <summary>
        /// Shorthand with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginEndSurvey(AsyncCallback asyncCallback)
        {
            return this.BeginEndSurvey(asyncCallback, null);
        }

        /// <summary>
        /// Ends a previously created EndSurvey operation - General shared implementation
        /// </summary>
        /// <param name="asyncResult">IAsyncResult</param>
        public virtual void EndEndSurvey(IAsyncResult asyncResult)
        {
            // Pair with a result from BeginEndSurvey.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Disconnect a correction data source - General shared implementation
        /// </summary>
        /// <param name="linkParameterType">LinkParameterType</param>
        public abstract void DisconnectCorrectionSource(LinkParameterType linkParameterType);

        /// <summary>
        /// Disconnect a correction data source - Async - General shared implementation
        /// </summary>
        /// <param name="linkParameterType">LinkParameterType</param>
        /// <param name="asyncCallback">AsyncCallback</param>
        /// <param name="state">Object - state information</param>
        /// <returns>returns IAsyncResult</returns>
        public virtual IAsyncResult BeginDisconnectCorrectionSource(LinkParameterType linkParameterType, AsyncCallback asyncCallback, object state)
        {
            // Wraps the abstract DisconnectCorrectionSource; the link type is passed through
            // unchanged.
            return AsyncHelper.BeginMethod(this.DisconnectCorrectionSource, linkParameterType, asyncCallback, state);
        }

        /// <summary>
        /// Shorthand with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginDisconnectCorrectionSource(LinkParameterType linkParameterType, AsyncCallback asyncCallback)
        {
            return this.BeginDisconnectCorrectionSource(linkParameterType, asyncCallback, null);
        }

        /// <summary>
        /// Ends a previously created DisconnectCorrectionSource operation - General shared implementation
        /// </summary>
        /// <param name="asyncResult">IAsyncResult</param>
        public virtual void EndDisconnectCorrectionSource(IAsyncResult asyncResult)
        {
            // Pair with a result from BeginDisconnectCorrectionSource.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        /// <summary>
        /// OnStateChanged event
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">SurveyStateChangedEventArgs</param>
        private void OnSurveyStateChanged(object sender, SurveyStateChangedEventArgs e)
        {
            // Private on purpose: derived classes raise this event only by assigning SurveyState,
            // so the stored state and the event never disagree.
            if (this.m_SurveyStateChanged != null)
            {
                this.m_SurveyStateChanged(sender, e);
            }
        }

        /// <summary>
        /// OnReferenceUpdate
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">ReferenceStationUpdateEventArgs</param>
        protected void OnReferenceStationUpdate(object sender, ReferenceStationUpdateEventArgs e)
        {
            // Does nothing when no handler is attached; the sender is passed through, so it need
            // not be this object.
            if (this.m_ReferenceStationUpdated != null)
            {
                this.m_ReferenceStationUpdated(sender, e);
            }
        }

        /// <summary>
        /// OnDatumRTCMParametersUpdate
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">DatumRtcmParametersEventArgs</param>
        protected virtual void OnDatumRTCMParametersUpdate(object sender, DatumRtcmParametersEventArgs e)
        {
            // Virtual, so a derived class can override how this event is raised; the base version
            // only forwards to subscribers.
            if (this.m_OnDatumRtcmParametersUpdate != null)
            {
                this.m_OnDatumRtcmParametersUpdate(sender, e);
            }
        }

        /// <summary>
        /// OnDatumRTCMGridResidualsUpdate
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">DatumRtcmGridResidualsEventArgs</param>
        protected virtual void OnDatumRTCMGridResidualsUpdate(object sender, DatumRtcmGridResidualsEventArgs e)
        {
            // Virtual for the same reason as OnDatumRTCMParametersUpdate.
            if (this.m_OnDatumRtcmGridResidualsUpdate != null)
            {
                this.m_OnDatumRtcmGridResidualsUpdate(sender, e);
            }
        }

        /// <summary>
        /// OnRtkGprsNtripConnectionProgress
        /// </summary>
        /// <param name="status">GPRSNtripStartStatus</param>
        protected void OnRtkGprsNtripConnectionProgress(GPRSNtripStartStatus status)
        {
            // Progress is sent to the current correction source instead of through an event here.
            // With no settings or no source, the status is dropped.
            if (this.SurveySettings == null)
            {
                return;
            }

            if (this.SurveySettings.CorrectionDataSource == null)
            {
                return;
            }

            // Only the TCP and RTX-over-IP source types receive connection progress; any other
            // source type ignores it. Both checks run, so a type matching both would be told
            // twice.
            CorrectionDataSourceAdvancedTCP gPRSNtripAdvanced = this.SurveySettings.CorrectionDataSource as CorrectionDataSourceAdvancedTCP;
            if (gPRSNtripAdvanced != null)
            {
                gPRSNtripAdvanced.OnConnectionStatusChanged(new NtripConnectionStatusChangedEventArgs(status));
            }

            CorrectionDataSourceRtxViaIpSettings gPRSNtripRTXip = this.SurveySettings.CorrectionDataSource as CorrectionDataSourceRtxViaIpSettings;
            if (gPRSNtripRTXip != null)
            {
                gPRSNtripRTXip.OnConnectionStatusChanged(new NtripConnectionStatusChangedEventArgs(status));
            }
        }

        /// <summary>
        /// OnRtkDataReceived
        /// </summary>
        /// <param name="bytes">uint bytes received</param>
        protected void OnRtkDataReceived(uint bytes)
        {
            // Sender is always this object, and the byte count goes unchanged into the event
            // arguments.
            if (this.m_OnDataReceived != null)
            {
                this.m_OnDataReceived(this, new CorrectionDataReceivedEventArgs(bytes));
            }
        }

        /// <summary>
        /// OnRtkModemDialInConnectionProgress
        /// </summary>
        /// <param name="status">GSMModemDialStatus</param>
        protected void OnRtkModemDialInConnectionProgress(GSMModemDialStatus status)
        {
            // Dial-in progress is dropped when there are no settings or no correction source.
            if (this.SurveySettings == null)
            {
                return;
            }

            if (this.SurveySettings.CorrectionDataSource == null)
            {
                return;
            }

            // Only GSM-based sources receive dial-in status; other source types ignore it.
            CorrectionDataSourceGSMBaseSettings nMEABase = this.SurveySettings.CorrectionDataSource as CorrectionDataSourceGSMBaseSettings;
            if (nMEABase != null)
            {
                nMEABase.OnDialInStatusChanged(new DialInStatusChangedEventArgs(status));
            }
        }

        #endregion

        #region IBrasatecInterface

        /// <summary>
        /// Fixed for every derived driver: this base always identifies itself as the RTK survey
        /// interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeGnss.RtkSurvey; } 
        }
        #endregion
    }
}
