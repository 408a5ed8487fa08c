using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Joystick
{
    /// <summary>
    /// The BRASATEC interface that turns the sensor continuously, like a joystick.
    /// </summary>
    public interface IBrasatecJoystick : IBrasatecInterface
    {
        /// <summary>
        /// Event raised when the <see cref="TurningState"/> changed.
        /// </summary>
        event EventHandler<TurningStateChangedEventArgs> TurningStateChanged;

        /// <summary>
        /// Gets the turning state.
        /// </summary>
        TurningState TurningState { get; }

        /// <summary>
        /// Lists the supported turn types.
        /// </summary>
        /// <returns>The supported turn types.</returns>
        IEnumerable<JoystickTurnType> ListSupportedTurnTypes();

        /// <summary>
        /// Determines whether the turn type is supported.
        /// </summary>
        /// <param name="type">The turn type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(JoystickTurnType type);

        /// <summary>
        /// Creates a turn of the given type.
        /// </summary>
        /// <param name="turnType">The turn type.</param>
        /// <returns>The new turn.</returns>
        IJoystickTurn CreateTurn(JoystickTurnType turnType);

        /// <summary>
        /// Starts turning the sensor. The turn lasts until <see cref="StopJoystick"/> is called.
        /// </summary>
        /// <param name="turn">The turn.</param>
        void StartJoystick(IJoystickTurn turn);

        /// <summary>
        /// Stops turning the sensor.
        /// </summary>
        void StopJoystick();

        /// <summary>
        /// Starts asynchronously the StartJoystick operation.
        /// </summary>
        /// <param name="turn">The turn.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartJoystick(IJoystickTurn turn, AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the StartJoystick operation.
        /// </summary>
        /// <param name="turn">The turn.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartJoystick(IJoystickTurn turn, AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the StartJoystick operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginStartJoystick.</param>
        void EndStartJoystick(IAsyncResult asyncResult);

        /// <summary>
        /// Starts asynchronously the StopJoystick operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStopJoystick(AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the StopJoystick operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStopJoystick(AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the StopJoystick operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginStopJoystick.</param>
        void EndStopJoystick(IAsyncResult asyncResult);
    }
}
