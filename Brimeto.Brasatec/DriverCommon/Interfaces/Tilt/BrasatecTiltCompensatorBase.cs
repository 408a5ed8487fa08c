using System;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Tilt
{
    /// <summary>
    /// Instruments class tries to implements as much as possible for the standard interfaces of instruments.
    /// </summary>
    public abstract class BrasatecTiltCompensatorBase : IBrasatecTiltCompensator
    {
        #region IBrasatecTiltCompensator delegates

        /// <summary>
        /// Enables the tilt compensator.
        /// </summary>
        public abstract void EnableCompensator();

        /// <summary>
        /// Disables the tilt compensator.
        /// </summary>
        public abstract void DisableCompensator();

        /// <summary>
        /// Is tilt compensation enabled
        /// </summary>
        public abstract bool IsCompensatorEnabled { get; }

        #endregion

        #region Async support

        /// <summary>
        /// Dummy implementation of the begin enable method, which starts an asynchronous enabling of
        /// the tilt compensator.
        /// </summary>
        /// <param name="callback">the callback which is executed when the enable is finished</param>
        /// <param name="state">the state</param>
        /// <returns>the IAsyncResult used to obtain the result asynchronously</returns>
        public virtual IAsyncResult BeginEnableCompensator(AsyncCallback callback, object state)
        {
            // The enable runs through the helper as a method with no result; the end call is where
            // failures come back.
            return AsyncHelper.BeginMethod(this.EnableCompensator, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to enable the tilt compensator.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>the IAsyncResult used to obtain the result asynchronously</returns>
        public virtual IAsyncResult BeginEnableCompensator(AsyncCallback callback)
        {
            // Passing a null state keeps this overload the same as the two-argument form.
            return BeginEnableCompensator(callback, null);
        }

        /// <summary>
        /// Dummy implementation of the end enable method, which finishes an asynchronous enabling of
        /// the tilt compensator.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchoronous operation</param>
        public virtual void EndEnableCompensator(IAsyncResult asyncResult)
        {
            // Must be given the result from BeginEnableCompensator, not from a disable call.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Dummy implementation of the begin disable method, which starts an aynschornous disabling of
        /// the tilt compensator.
        /// </summary>
        /// <param name="callback">the callback which is executed when the disable is finished</param>
        /// <param name="state">the state</param>
        /// <returns>the IAsyncResult used to obtain the result asynchronously</returns>
        public virtual IAsyncResult BeginDisableCompensator(AsyncCallback callback, object state)
        {
            // The disable runs through the helper as a method with no result; the end call is
            // where failures come back.
            return AsyncHelper.BeginMethod(this.DisableCompensator, callback, state);
        }

        /// <summary>
        /// Dummy implementation of the begin disable method, which starts an aynschornous disabling of
        /// the tilt compensator.
        /// </summary>
        /// <param name="callback">the callback which is executed when the disable is finished</param>
        /// <returns>the IAsyncResult used to obtain the result asynchronously</returns>
        public virtual IAsyncResult BeginDisableCompensator(AsyncCallback callback)
        {
            // Passing a null state keeps this overload the same as the two-argument form.
            return BeginDisableCompensator(callback, null);
        }

        /// <summary>
        /// Dummy implementation of the end disable method, which finishes an asynchronous disabling of
        /// the tilt compensator.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchoronous operation</param>
        public virtual void EndDisableCompensator(IAsyncResult asyncResult)
        {
            // Must be given the result from BeginDisableCompensator, not from an enable call.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        #region Interface type

        /// <summary>
        /// Fixed per base class so callers can pick out the compensator interface of a driver.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                return Brasatec.Interfaces.InterfaceType.TiltCompensator;
            }
        }
        #endregion
    }
}
