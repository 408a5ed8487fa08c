/*
 * Supplies the shared part of a servo driver. Support queries read the lists that a derived class
 * returns. Each Begin/End pair wraps a synchronous abstract operation, TurnTo or CancelTurnTo, in
 * a delegate handed to AsyncHelper. A derived class reports progress by assigning the protected
 * TurnToState setter, which stores the state and then raises TurnToStateChanged. EndTurnTo and
 * EndCancelTurnTo only forward the IAsyncResult to AsyncHelper.EndMethod, so each must be given
 * the result from its matching Begin call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Base implementation for a servo interface.
    /// </summary>
    /// <remarks>
    /// <para>To fully implement the IBrasatecServo the features for your device also have to be implemented.</para>
    /// </remarks>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Servo.IBrasatecServo" />
    public abstract class BrasatecServoBase : IBrasatecServo
    {
        /// <summary>
        /// Starts as Idle and is written only by the TurnToState setter, so assigning this field
        /// directly would skip the change event.
        /// </summary>
        private TurnToState mTurnToState = TurnToState.Idle;

        /// <inheritdoc />
        public virtual bool IsSupported(TurnToParameterType turnToParameterType)
        {
            // Asks the derived class for its list on every call, so support follows whatever
            // ListSupportedTurnToParameterTypes returns at that moment.
            return ListSupportedTurnToParameterTypes().Contains(turnToParameterType);
        }

        /// <inheritdoc />
        public abstract IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes();

        /// <inheritdoc />
        public virtual bool IsSupported(TurnToParameterType turnToParameterType, TurnToFeatureType turnTofeaturetype)
        {
            // Feature support is looked up per parameter type, so a feature allowed with one
            // parameter type can be reported unsupported with another.
            return ListSupportedTurnToFeatureTypes(turnToParameterType).Contains(turnTofeaturetype);
        }

        /// <inheritdoc />
        public abstract IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType);

        /// <inheritdoc />
        public abstract ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType);

        /// <inheritdoc />
        public abstract ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType);

        /// <inheritdoc />
        public virtual IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback, object state)
        {
            // The typed local picks the ITurnToParameter overload of TurnTo; the bare method group
            // would match both overloads.
            Action<ITurnToParameter> method = TurnTo;
            return AsyncHelper.BeginMethod(method, parameter, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback)
        {
            return BeginTurnTo(parameter, callback, null);
        }

        /// <inheritdoc />
        public abstract void TurnTo(ITurnToParameter parameter);

        /// <inheritdoc />
        public virtual IAsyncResult BeginTurnTo(TurnToSettings settings, AsyncCallback callback, object state)
        {
            // Selects the TurnToSettings overload; both Begin variants end through the same
            // EndTurnTo.
            Action<TurnToSettings> method = TurnTo;
            return AsyncHelper.BeginMethod(method, settings, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginTurnTo(TurnToSettings settings, AsyncCallback callback)
        {
            return BeginTurnTo(settings, callback, null);
        }

        /// <inheritdoc />
        public virtual void EndTurnTo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public abstract void TurnTo(TurnToSettings turnToSettings);

        /// <inheritdoc />
        public abstract void CancelTurnTo();

        /// <inheritdoc />
        public virtual IAsyncResult BeginCancelTurnTo(AsyncCallback callback, object state)
        {
            Action method = CancelTurnTo;
            return AsyncHelper.BeginMethod(method, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginCancelTurnTo(AsyncCallback callback)
        {
            return BeginCancelTurnTo(callback, null);
        }

        /// <inheritdoc />
        public virtual void EndCancelTurnTo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public virtual TurnToState TurnToState
        {
            get
            {
                return mTurnToState;
            }
            protected set
            {
                // The field is written before the event is raised so handlers that read
                // TurnToState see the new value; the event fires on every assignment, even when
                // the value is unchanged.
                mTurnToState = value;
                OnTurnToStateChanged(new TurnToStateChangedEventArgs(value));
            }
        }

        #region events
        /// <inheritdoc />
        public virtual event EventHandler<TurnToStateChangedEventArgs> TurnToStateChanged;

        private void OnTurnToStateChanged(TurnToStateChangedEventArgs e)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null dereference; with no subscribers nothing is invoked.
            var handler = TurnToStateChanged;
            handler?.Invoke(this, e);
        }
        #endregion
        /// <inheritdoc />
        public InterfaceType InterfaceType => Brasatec.Interfaces.InterfaceType.Servo;
    }
}
