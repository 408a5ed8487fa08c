using System;
using Brimeto.Brasatec.Interfaces.Gnss;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss
{
    /// <summary>
    /// OptionCode component is used to install additional options in the receiver
    /// using a license key.
    /// </summary>
    public abstract class BrasatecOptionCodeBase : IBrasatecOptionCode
    {
        #region IBrasatecInterface Members

        /// <summary>
        /// Represents the type of the BRASATEC interface.
        /// </summary>
        public InterfaceType InterfaceType => InterfaceTypeGnss.OptionCode;
        #endregion
        #region IBrasatecOptionCode Members

        /// <summary>
        /// Install option from the option key. Receiver requires restart to activate the option.
        /// </summary>
        /// <param name="code">The license key string.</param>
        public abstract void InstallOptionCode(string code);

        /// <summary>
        /// Asynchronously request the InstallOptionCode method.
        /// </summary>
        /// <param name="code">Option key string.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the InstallOptionCode is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous InstallOptionCode request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous InstallOptionCode, which could still be pending.</returns>
        public virtual IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback, object state)
        {
            // The code string is passed to InstallOptionCode unchanged; null or empty input is
            // handled, if at all, by the derived class.
            return AsyncHelper.BeginMethod(InstallOptionCode, code, asyncCallback, state);
        }

        /// <summary>
        /// Asynchronously request the InstallOptionCode method.
        /// </summary>
        /// <param name="code">Option key string.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the InstallOptionCode is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous InstallOptionCode, which could still be pending.</returns>
        public virtual IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback)
        {
            // The state object is null, so completion can only be matched to this request through
            // the returned IAsyncResult.
            return BeginInstallOptionCode(code, asyncCallback, null);
        }

        /// <summary>
        /// Complete the asynchronous InstallOptionCode request.
        /// This method should be called once, for each call to BeginInstallOptionCode().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous InstallOptionCode request.</param>
        public virtual void EndInstallOptionCode(IAsyncResult asyncResult)
        {
            // Any exception from InstallOptionCode is raised here, and an installed option still
            // needs a receiver restart before it takes effect.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion
    }
}
