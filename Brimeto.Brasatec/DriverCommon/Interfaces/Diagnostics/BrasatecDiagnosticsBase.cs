#region

using System;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Diagnostics;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Diagnostics {

    /// <summary>
    /// Base class for the <code>IBrasatecDiagnostics</code> interface.
    /// </summary>
    public abstract class BrasatecDiagnosticsBase : IBrasatecDiagnostics {
        /// <summary>
        /// Protected so that only driver subclasses can create an instance.
        /// </summary>
        protected BrasatecDiagnosticsBase() { }

        /// <summary>
        /// Gets the interface type
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return Brasatec.Interfaces.InterfaceType.Diagnostics; }
        }

        /// <summary>
        /// <para>Sends a set command to the connected sensor.</para>
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        public abstract void SendSetCommand(byte id, byte[] command, byte responseId);


        /// <summary>
        /// <para>Begins an asynchronous operation to send a set command to the connected sensor.</para>
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        /// <param name="callback">The delegate.</param>
        /// <returns>An System.IAsyncResult that can be passed to the <see cref="IBrasatecDiagnostics.EndSendSetCommand" /> method to complete the asynchronous operation.</returns>
        public virtual IAsyncResult BeginSendSetCommand(byte id, byte[] command, byte responseId, AsyncCallback callback) {
            return BeginSendSetCommand(id, command, responseId, callback, null);
        }

        /// <summary>
        /// <para>Begins an asynchronous operation to send a set command to the connected sensor.</para>
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        /// <param name="callback">The delegate.</param>
        /// <param name="state">User-defined parameter.</param>
        /// <returns>An System.IAsyncResult that can be passed to the <see cref="IBrasatecDiagnostics.EndSendSetCommand" /> method to complete the asynchronous operation.</returns>
        public virtual IAsyncResult BeginSendSetCommand(byte id, byte[] command, byte responseId, AsyncCallback callback, object state) {
            // The three type arguments match the id, command and responseId parameters of
            // SendSetCommand, in that order.
            return AsyncHelper.BeginMethod<byte, byte[], byte>(SendSetCommand, id, command, responseId, callback, state);
        }

        /// <summary>
        /// <para>Ends an asynchronous operation to send a set command to the connected sensor.</para>
        /// </summary>
        /// <param name="asyncResult">An System.IAsyncResult that is returned by a call to the <see cref="IBrasatecDiagnostics.BeginSendSetCommand" /> method.</param>
        public virtual void EndSendSetCommand(IAsyncResult asyncResult) {
            // Blocks until the command has finished, and rethrows any failure from SendSetCommand
            // here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// <para>Sends a get command to the connected sensor.</para>
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        public abstract byte[] SendGetCommand(byte id, byte[] command, byte responseId);

        /// <summary>
        /// <para>Begins an asynchronous operation to send a get command to the connected sensor.</para>
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        /// <param name="callback">The delegate.</param>
        /// <returns>An System.IAsyncResult that can be passed to the <see cref="IBrasatecDiagnostics.EndSendGetCommand" /> method to complete the asynchronous operation.</returns>
        public virtual IAsyncResult BeginSendGetCommand(byte id, byte[] command, byte responseId, AsyncCallback callback) {
            return BeginSendGetCommand(id, command, responseId, callback, null);
        }

        /// <summary>
        /// <para>Begins an asynchronous operation to send a get command to the connected sensor.</para>
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="command">The command.</param>
        /// <param name="responseId">The response identifier.</param>
        /// <param name="callback">The delegate.</param>
        /// <param name="state">User-defined parameter.</param>
        /// <returns>An System.IAsyncResult that can be passed to the <see cref="IBrasatecDiagnostics.EndSendGetCommand" /> method to complete the asynchronous operation.</returns>
        public virtual IAsyncResult BeginSendGetCommand(byte id, byte[] command, byte responseId, AsyncCallback callback, object state) {
            // The fourth type argument is the byte[] response, which is returned later by
            // EndSendGetCommand.
            return AsyncHelper.BeginMethod<byte, byte[], byte, byte[]>(SendGetCommand, id, command, responseId, callback, state);
        }

        /// <summary>
        /// <para>Ends an asynchronous operation to send a get command to the connected sensor.</para>
        /// </summary>
        /// <param name="asyncResult">An System.IAsyncResult that is returned by a call to the <see cref="IBrasatecDiagnostics.BeginSendGetCommand" /> method.</param>
        public virtual byte[] EndSendGetCommand(IAsyncResult asyncResult) {
            // The result type must be byte[] to match the type argument used in
            // BeginSendGetCommand.
            return AsyncHelper.EndMethod<byte[]>(asyncResult);
        }
    }
}
