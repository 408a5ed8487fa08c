/*
 * Gives authentication implementations a shared base: subclasses supply the three synchronous PIN
 * and PUK operations, and the base wraps each one in a Begin/End asynchronous pair built on
 * AsyncHelper. Each two-argument Begin overload forwards to its three-argument form with a null
 * state, so overriding the three-argument form changes both. A caller passes the IAsyncResult from
 * each Begin call to the matching End call to complete the operation.
 */
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Authentication
{
    using System;

    using Brimeto.Brasatec.Interfaces;
    using Brimeto.Brasatec.Interfaces.Authentication;

    /// <summary>
    /// Abstract base class for <see cref="IBrasatecAuthentication"/> implementations.
    /// </summary>
    public abstract class BrasatecAuthenticationBase : IBrasatecAuthentication
    {
        /// <inheritdoc />
        public Brasatec.InterfaceType InterfaceType
        {
            // Not virtual, so every subclass reports the same authentication interface type.
            get { return Brasatec.Interfaces.InterfaceType.Authentication; }
        }

        /// <inheritdoc />
        public abstract void SetAuthenticationPin(string pin);

        /// <inheritdoc />
        public abstract string GetAuthenticationPin();

        /// <inheritdoc />
        public abstract string GetAuthenticationPuk();

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetAuthenticationPin(string pin, AsyncCallback asyncCallback, object state)
        {
            // Hands the abstract setter and pin to AsyncHelper together with the caller's callback
            // and state.
            return AsyncHelper.BeginMethod<string>(this.SetAuthenticationPin, pin, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetAuthenticationPin(string pin, AsyncCallback asyncCallback)
        {
            return this.BeginSetAuthenticationPin(pin, asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual void EndSetAuthenticationPin(IAsyncResult asyncResult) 
        { 
            // Takes the IAsyncResult returned by BeginSetAuthenticationPin and yields nothing,
            // since the setter has no result.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetAuthenticationPin(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(this.GetAuthenticationPin, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetAuthenticationPin(AsyncCallback asyncCallback)
        {
            return this.BeginGetAuthenticationPin(asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual string EndGetAuthenticationPin(IAsyncResult asyncResult)
        {
            // The string type argument matches the return type of GetAuthenticationPin, whose
            // result this reads back.
            return AsyncHelper.EndMethod<string>(asyncResult);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetAuthenticationPuk(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(this.GetAuthenticationPuk, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetAuthenticationPuk(AsyncCallback asyncCallback)
        {
            return this.BeginGetAuthenticationPuk(asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual string EndGetAuthenticationPuk(IAsyncResult asyncResult)
        {
            // Reads back the string produced by GetAuthenticationPuk.
            return AsyncHelper.EndMethod<string>(asyncResult);
        }
    }
}
