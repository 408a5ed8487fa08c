using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// The BRASATEC interface that turns the sensor to a given direction.
    /// </summary>
    public interface IBrasatecServo : IBrasatecInterface
    {
        /// <summary>
        /// Event raised when the <see cref="TurnToState"/> changed.
        /// </summary>
        event EventHandler<TurnToStateChangedEventArgs> TurnToStateChanged;

        /// <summary>
        /// Gets the state of the turn.
        /// </summary>
        TurnToState TurnToState { get; }

        /// <summary>
        /// Determines whether the parameter type is supported.
        /// </summary>
        /// <param name="turnToParameterType">The parameter type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(TurnToParameterType turnToParameterType);

        /// <summary>
        /// Lists the supported parameter types.
        /// </summary>
        /// <returns>The supported parameter types.</returns>
        IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes();

        /// <summary>
        /// Determines whether the feature type is supported with the parameter type.
        /// </summary>
        /// <param name="turnToParameterType">The parameter type.</param>
        /// <param name="turnTofeaturetype">The feature type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(TurnToParameterType turnToParameterType, TurnToFeatureType turnTofeaturetype);

        /// <summary>
        /// Lists the feature types supported with the parameter type.
        /// </summary>
        /// <param name="turnToParameterType">The parameter type.</param>
        /// <returns>The supported feature types.</returns>
        IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType);

        /// <summary>
        /// Creates a parameter of the given type.
        /// </summary>
        /// <param name="turnToParameterType">The parameter type.</param>
        /// <returns>The new parameter.</returns>
        ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType);

        /// <summary>
        /// Creates a feature of the given type.
        /// </summary>
        /// <param name="turnToFeatureType">The feature type.</param>
        /// <returns>The new feature.</returns>
        ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType);

        /// <summary>
        /// Turns the sensor as the parameter says.
        /// </summary>
        /// <param name="parameter">The turn parameter.</param>
        void TurnTo(ITurnToParameter parameter);

        /// <summary>
        /// Turns the sensor as the settings say.
        /// </summary>
        /// <param name="turnToSettings">The turn settings.</param>
        void TurnTo(TurnToSettings turnToSettings);

        /// <summary>
        /// Starts asynchronously the TurnTo operation.
        /// </summary>
        /// <param name="parameter">The turn parameter.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the TurnTo operation.
        /// </summary>
        /// <param name="parameter">The turn parameter.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback);

        /// <summary>
        /// Starts asynchronously the TurnTo operation.
        /// </summary>
        /// <param name="settings">The turn settings.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginTurnTo(TurnToSettings settings, AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the TurnTo operation.
        /// </summary>
        /// <param name="settings">The turn settings.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginTurnTo(TurnToSettings settings, AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the TurnTo operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginTurnTo.</param>
        void EndTurnTo(IAsyncResult asyncResult);

        /// <summary>
        /// Cancels the running turn.
        /// </summary>
        void CancelTurnTo();

        /// <summary>
        /// Starts asynchronously the CancelTurnTo operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginCancelTurnTo(AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the CancelTurnTo operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginCancelTurnTo(AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the CancelTurnTo operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginCancelTurnTo.</param>
        void EndCancelTurnTo(IAsyncResult asyncResult);
    }
}
