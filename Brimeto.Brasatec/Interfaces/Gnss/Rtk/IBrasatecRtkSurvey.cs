using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The BRASATEC interface that runs an RTK survey with a correction data source.
    /// </summary>
    public interface IBrasatecRtkSurvey : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Occurs when the survey state changes.
        /// </summary>
        event EventHandler<SurveyStateChangedEventArgs> SurveyStateChanged;

        /// <summary>
        /// Occurs when the reference station is updated.
        /// </summary>
        event EventHandler<ReferenceStationUpdateEventArgs> ReferenceStationUpdated;

        /// <summary>
        /// Occurs when the xFill state changes.
        /// </summary>
        event EventHandler<XFillStateChangedEventArgs> XFillStateChanged;

        /// <summary>
        /// Occurs when the xFill RTX state changes.
        /// </summary>
        event EventHandler<XFillRTXStateChangedEventArgs> XFillRTXStateChanged;

        /// <summary>
        /// Event to indicate that a change in Datum RTCM Transformation parameters
        /// </summary>
        event EventHandler<DatumRtcmParametersEventArgs> DatumRTCMParametersUpdate;

        /// <summary>
        /// Event to indicate that a change in Datum RTCM Grid Residuals
        /// </summary>
        event EventHandler<DatumRtcmGridResidualsEventArgs> DatumRTCMGridResidualsUpdate;

        /// <summary>
        /// Event to indicate that correction data has been received
        /// </summary>
        event EventHandler<CorrectionDataReceivedEventArgs> DataReceived;

        /// <summary>
        /// Gets the xFill state.
        /// </summary>
        XFillState XFillState { get; }

        /// <summary>
        /// Gets the xFill RTX state.
        /// </summary>
        XFillRTXState XFillRTXState { get; }

        /// <summary>
        /// Gets the survey settings.
        /// </summary>
        SurveySettings SurveySettings { get; }

        /// <summary>
        /// Gets the survey state.
        /// </summary>
        SurveyState SurveyState { get; }

        /// <summary>
        /// Checks whether the given type is supported.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(LinkParameterType type);

        /// <summary>
        /// Checks whether the given correction data source type is supported.
        /// </summary>
        /// <param name="linkParameterType">The link parameter type.</param>
        /// <param name="correctionDataSourceType">The correction data source type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(LinkParameterType linkParameterType, CorrectionDataSourceType correctionDataSourceType);

        /// <summary>
        /// Checks whether the given rtk feature type is supported.
        /// </summary>
        /// <param name="correctionDataSourceType">The correction data source type.</param>
        /// <param name="rtkFeatureType">The rtk feature type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(CorrectionDataSourceType correctionDataSourceType, RtkFeatureType rtkFeatureType);

        /// <summary>
        /// Lists the supported link parameter types.
        /// </summary>
        /// <returns>The supported link parameter types.</returns>
        IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes();

        /// <summary>
        /// Lists the supported correction data source types.
        /// </summary>
        /// <param name="linkParameterType">The link parameter type.</param>
        /// <returns>The supported correction data source types.</returns>
        IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType);

        /// <summary>
        /// Lists the supported rtk feature types.
        /// </summary>
        /// <param name="correctionDataSourceType">The correction data source type.</param>
        /// <returns>The supported rtk feature types.</returns>
        IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType);

        /// <summary>
        /// Creates the link parameter.
        /// </summary>
        /// <param name="linkParameterType">The link parameter type.</param>
        /// <returns>The link parameter.</returns>
        ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType);

        /// <summary>
        /// Creates the correction data source.
        /// </summary>
        /// <param name="correctionDataSourceType">The correction data source type.</param>
        /// <returns>The correction data source.</returns>
        ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType);

        /// <summary>
        /// Creates the rtk feature.
        /// </summary>
        /// <param name="rtkFeatureType">The rtk feature type.</param>
        /// <returns>The rtk feature.</returns>
        IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType);

        /// <summary>
        /// Creates the datum transformation.
        /// </summary>
        /// <returns>The datum transformation.</returns>
        IDatumTransformationTimeDependent CreateDatumTransformation();

        /// <summary>
        /// Starts the survey.
        /// </summary>
        /// <param name="settings">The settings.</param>
        void StartSurvey(SurveySettings settings);

        /// <summary>
        /// Begins an asynchronous call of StartSurvey.
        /// </summary>
        /// <param name="surveySettings">The survey settings.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartSurvey(SurveySettings surveySettings, AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Begins an asynchronous call of StartSurvey.
        /// </summary>
        /// <param name="surveySettings">The survey settings.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartSurvey(SurveySettings surveySettings, AsyncCallback asyncCallback);

        /// <summary>
        /// Waits for the pending asynchronous call of StartSurvey to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        void EndStartSurvey(IAsyncResult asyncResult);

        /// <summary>
        /// Cancels the start survey.
        /// </summary>
        void CancelStartSurvey();

        /// <summary>
        /// Begins an asynchronous call of CancelStartSurvey.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginCancelStartSurvey(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Begins an asynchronous call of CancelStartSurvey.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginCancelStartSurvey(AsyncCallback asyncCallback);

        /// <summary>
        /// Waits for the pending asynchronous call of CancelStartSurvey to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        void EndCancelStartSurvey(IAsyncResult asyncResult);

        /// <summary>
        /// Ends the survey.
        /// </summary>
        void EndSurvey();

        /// <summary>
        /// Begins an asynchronous call of EndSurvey.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginEndSurvey(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Begins an asynchronous call of EndSurvey.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginEndSurvey(AsyncCallback asyncCallback);

        /// <summary>
        /// Waits for the pending asynchronous call of EndSurvey to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        void EndEndSurvey(IAsyncResult asyncResult);

        /// <summary>
        /// Disconnects the correction source.
        /// </summary>
        /// <param name="linkParameterType">The link parameter type.</param>
        void DisconnectCorrectionSource(LinkParameterType linkParameterType);

        /// <summary>
        /// Begins an asynchronous call of DisconnectCorrectionSource.
        /// </summary>
        /// <param name="linkParameterType">The link parameter type.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginDisconnectCorrectionSource(LinkParameterType linkParameterType, AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Begins an asynchronous call of DisconnectCorrectionSource.
        /// </summary>
        /// <param name="linkParameterType">The link parameter type.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginDisconnectCorrectionSource(LinkParameterType linkParameterType, AsyncCallback asyncCallback);

        /// <summary>
        /// Waits for the pending asynchronous call of DisconnectCorrectionSource to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        void EndDisconnectCorrectionSource(IAsyncResult asyncResult);
    }
}
