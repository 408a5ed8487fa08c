using System;

namespace Brimeto.Brasatec.Interfaces.Gnss
{
    /// <summary>
    /// The BRASATEC interface that installs option codes on the receiver.
    /// </summary>
    public interface IBrasatecOptionCode : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Install option from the option key. Receiver requires restart to activate the option.
        /// </summary>
        /// <param name="code">The license key string.</param>
        void InstallOptionCode(string code);

        /// <summary>
        /// Asynchronously request the InstallOptionCode method.
        /// </summary>
        /// <param name="code">Option key string.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the InstallOptionCode is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous InstallOptionCode request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous InstallOptionCode, which could still be pending.</returns>
        IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Asynchronously request the InstallOptionCode method.
        /// </summary>
        /// <param name="code">Option key string.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the InstallOptionCode is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous InstallOptionCode, which could still be pending.</returns>
        IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback);

        /// <summary>
        /// Complete the asynchronous InstallOptionCode request.
        /// This method should be called once, for each call to BeginInstallOptionCode().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous InstallOptionCode request.</param>
        void EndInstallOptionCode(IAsyncResult asyncResult);
    }
}
