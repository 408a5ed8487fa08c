using System;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.CommunicationQuality;

namespace Brimeto.Brasatec.DriverCommon.Interfaces
{
    /// <summary>
    /// baseclass for BrasatecFirmwareUpdate drivers
    /// </summary>
    public abstract class BrasatecFirmwareUpdateBaseBeta : IBrasatecFirmwareUpdateBeta
    {
        /// <summary>
        /// Initializes internals to perform firmware update
        /// </summary>
        /// <param name="firmwareFile">Firmware file location</param>
        public abstract void Initialize(string firmwareFile);

        /// <summary>
        /// Performs firmware update
        /// </summary>
        public abstract void FirmwareUpdate();

        /// <summary>
        /// Gets the type of the brasatec interface.
        /// </summary>
        /// <value>
        /// The type of the interface.
        /// </value>
        /// <remarks>
        /// Return Value corresponds to the InterfaceType enum.
        /// New interface types might be defined, consult the definition for further information.
        /// </remarks>
        public InterfaceType InterfaceType
        {
            get
            {
                // Constant for this base class and not overridable, so every firmware driver
                // reports the same interface type.
                return Brimeto.Brasatec.Interfaces.InterfaceType.FirmwareUpdate;
            }
        }

        /// <summary>
        /// Starts asynchronously the Initialize operation.
        /// </summary>
        /// <param name="firmwareFile">
        /// The firmwareFile.
        /// </param>
        /// <param name="callback">
        /// The callback function.
        /// </param>
        /// <returns>
        /// A System.IAsyncResult instance representing the asynchronous operation.
        /// </returns>
        public virtual IAsyncResult BeginInitialize(string firmwareFile, AsyncCallback callback)
        {
            // Forwards with a null state; overriding the three-argument overload is enough to
            // change both.
            return this.BeginInitialize(firmwareFile, callback, null);
        }

        /// <summary>
        /// Starts asynchronously the Initialize operation.
        /// </summary>
        /// <param name="firmwareFile">
        /// The firmwareFile.
        /// </param>
        /// <param name="callback">
        /// The callback function.
        /// </param>
        /// <param name="state">
        /// The state.
        /// </param>
        /// <returns>
        /// A System.IAsyncResult instance representing the asynchronous operation, with storage for application-defined data.
        /// </returns>
        public virtual IAsyncResult BeginInitialize(string firmwareFile, AsyncCallback callback, object state)
        {
            // The firmware file location is passed unchanged to the abstract Initialize, so any
            // checking of the path happens in the derived driver.
            return AsyncHelper.BeginMethod<string>(this.Initialize, firmwareFile, callback, state);
        }

        /// <summary>
        /// Ends asynchronously the Initialize operation.
        /// </summary>
        /// <param name="asyncResult">
        /// An System.IAsyncResult instance obtained by a previous call to BeginInitialize.
        /// </param>
        public virtual void EndInitialize(IAsyncResult asyncResult)
        {
            // Pairs with BeginInitialize; calling EndInitialize before BeginFirmwareUpdate lets
            // the caller see Initialize's outcome before the update is started.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Starts asynchronously the FirmwareUpdate operation.
        /// </summary>
        /// <param name="callback">
        /// The callback function.
        /// </param>
        /// <returns>
        /// A System.IAsyncResult instance representing the asynchronous operation.
        /// </returns>
        public virtual IAsyncResult BeginFirmwareUpdate(AsyncCallback callback)
        {
            // Forwards with a null state, matching the pattern of the other Begin overloads.
            return this.BeginFirmwareUpdate(callback, null);
        }

        /// <summary>
        /// Starts asynchronously the FirmwareUpdate operation.
        /// </summary>
        /// <param name="callback">
        /// The callback function.
        /// </param>
        /// <param name="state">
        /// The state.
        /// </param>
        /// <returns>
        /// A System.IAsyncResult instance representing the asynchronous operation, with storage for application-defined data.
        /// </returns>
        public virtual IAsyncResult BeginFirmwareUpdate(AsyncCallback callback, object state)
        {
            // Uses the parameterless BeginMethod overload because FirmwareUpdate takes no
            // argument; nothing here enforces that Initialize ran first.
            return AsyncHelper.BeginMethod(this.FirmwareUpdate, callback, state);
        }

        /// <summary>
        /// Ends asynchronously the FirmwareUpdate operation.
        /// </summary>
        /// <param name="asyncResult">
        /// An System.IAsyncResult instance obtained by a previous call to BeginFirmwareUpdate.
        /// </param>
        public virtual void EndFirmwareUpdate(IAsyncResult asyncResult)
        {
            // Takes the result from BeginFirmwareUpdate; any outcome of the update is surfaced
            // through AsyncHelper rather than returned.
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
