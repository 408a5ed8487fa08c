namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Files
{
    using System;

    using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;
    using Brimeto.Brasatec.Interfaces.Gnss;

    /// <summary>
    ///  Base class for all implementations of <see cref="IBrasatecReceiverFiles"/>.
    ///  </summary>
    public abstract class BrasatecReceiverFilesBase : IBrasatecReceiverFiles
    {
        #region Constructors and Destructor

        #endregion

        #region Implementation of IBrasatecReceiverFiles

        /// <summary>
        /// Occurs when a new progress of the <see cref="ImportFile"/> operation is available.
        /// </summary>
        public virtual event EventHandler<FileImportProgressEventArgs> FileImportProgress;

        /// <summary>
        /// Occurs when a new progress of the <see cref="DeleteAllFiles"/> is available.
        /// </summary>
        public virtual event EventHandler<DeleteFilesProgressEventArgs> DeleteFilesProgress;

        /// <summary>
        /// Converts the synchronous method <see cref="ImportFile"/> to an asynchronous call.
        /// </summary>
        /// <param name="srcFileInfo">Source file info.</param>
        /// <param name="destFolderPath">Destination folder path.</param>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath, AsyncCallback callback, object state)
        {
            // Both arguments are captured and handed to ImportFile unchanged; neither is checked
            // for null here, so that is left to the derived implementation.
            return AsyncHelper.BeginMethod<IReceiverFileInfo, string>(ImportFile, srcFileInfo, destFolderPath, callback, state);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="ImportFile"/> to an asynchronous call.
        /// </summary>
        /// <param name="srcFileInfo">Source file info.</param>
        /// <param name="destFolderPath">Destination folder path.</param>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath, AsyncCallback callback)
        {
            // Passes null as state; use the four-argument overload to carry a state object to the
            // callback.
            return this.BeginImportFile(srcFileInfo, destFolderPath, callback, null);
        }

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginImportFile"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginImportFile"/>.</param>
        public virtual void EndImportFile(IAsyncResult asyncResult)
        {
            // Rethrows on the calling thread any failure from ImportFile, so callers should wrap
            // this call rather than the Begin call.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="CancelImport"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginCancelImport(AsyncCallback callback, object state)
        {
            // CancelImport takes no arguments, so the non-generic BeginMethod overload is used.
            return AsyncHelper.BeginMethod(CancelImport, callback, state);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="CancelImport"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginCancelImport(AsyncCallback callback)
        {
            // Forwards with a null state object.
            return this.BeginCancelImport(callback, null);
        }

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginCancelImport"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginCancelImport"/>.</param>
        public virtual void EndCancelImport(IAsyncResult asyncResult)
        {
            // Completes the cancel request; it does not wait for the import being cancelled, only
            // for CancelImport itself.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="DeleteFile"/> to an asynchronous call.
        /// </summary>
        /// <param name="receiverFileInfo">Receiver file info.</param>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginDeleteFile(IReceiverFileInfo receiverFileInfo, AsyncCallback callback, object state)
        {
            // The file info is passed straight to DeleteFile; validation is left to the derived
            // implementation.
            return AsyncHelper.BeginMethod<IReceiverFileInfo>(DeleteFile, receiverFileInfo, callback, state);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="DeleteFile"/> to an asynchronous call.
        /// </summary>
        /// <param name="receiverFileInfo">Receiver file info.</param>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginDeleteFile(IReceiverFileInfo receiverFileInfo, AsyncCallback callback)
        {
            // Forwards with a null state object.
            return this.BeginDeleteFile(receiverFileInfo, callback, null);
        }

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginDeleteFile"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginDeleteFile"/>.</param>
        public virtual void EndDeleteFile(IAsyncResult asyncResult)
        {
            // Rethrows any exception raised by DeleteFile.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="ReadFileList"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginReadFileList(AsyncCallback callback, object state)
        {
            // The type argument here is the return type of ReadFileList, unlike the other Begin
            // methods where it names the parameter type.
            return AsyncHelper.BeginMethod<ReceiverFileListContainer>(ReadFileList, callback, state);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="ReadFileList"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginReadFileList(AsyncCallback callback)
        {
            // Forwards with a null state object.
            return this.BeginReadFileList(callback, null);
        }

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginReadFileList"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginReadFileList"/>.</param>
        /// <returns>Returns the <see cref="ReceiverFileListContainer"/>.</returns>
        public virtual ReceiverFileListContainer EndReadFileList(IAsyncResult asyncResult)
        {
            // Returns the container produced by ReadFileList; the type argument must match the one
            // used in BeginReadFileList.
            return AsyncHelper.EndMethod<ReceiverFileListContainer>(asyncResult);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="DeleteAllFiles"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginDeleteAllFiles(AsyncCallback callback, object state)
        {
            // Progress during the deletion is reported through DeleteFilesProgress, which derived
            // classes raise via OnDeleteFilesProgress.
            return AsyncHelper.BeginMethod(DeleteAllFiles, callback, state);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="DeleteAllFiles"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginDeleteAllFiles(AsyncCallback callback)
        {
            // Forwards with a null state object.
            return this.BeginDeleteAllFiles(callback, null);
        }

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginDeleteAllFiles"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginDeleteAllFiles"/>.</param>
        public virtual void EndDeleteAllFiles(IAsyncResult asyncResult)
        {
            // Rethrows any exception raised by DeleteAllFiles.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="CancelDeleteAllFiles"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback, object state)
        {
            // Runs CancelDeleteAllFiles asynchronously; it can be started while a
            // BeginDeleteAllFiles call is still pending.
            return AsyncHelper.BeginMethod(CancelDeleteAllFiles, callback, state);
        }

        /// <summary>
        /// Converts the synchronous method <see cref="CancelDeleteAllFiles"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        public virtual IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback)
        {
            // Forwards with a null state object.
            return this.BeginCancelDeleteAllFiles(callback, null);
        }

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginCancelDeleteAllFiles"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginCancelDeleteAllFiles"/>.</param>
        public virtual void EndCancelDeleteAllFiles(IAsyncResult asyncResult)
        {
            // Rethrows any exception raised by CancelDeleteAllFiles.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Imports a file from the receiver into the destination folder.
        /// </summary>
        /// <param name="srcFileInfo">Source file info.</param>
        /// <param name="destFolderPath">Destination folder path.</param>
        public abstract void ImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath);

        /// <summary>
        /// Cancels a running file import.
        /// </summary>
        public abstract void CancelImport();

        /// <summary>
        /// Deletes a file on the receiver.
        /// </summary>
        /// <param name="receiverFileInfo">Receiver file info.</param>
        public abstract void DeleteFile(IReceiverFileInfo receiverFileInfo);

        /// <summary>
        /// Reads the list of files on the receiver.
        /// </summary>
        /// <returns>Returns the <see cref="ReceiverFileListContainer"/>.</returns>
        public abstract ReceiverFileListContainer ReadFileList();

        /// <summary>
        /// Deletes all files on the receiver.
        /// </summary>
        public abstract void DeleteAllFiles();

        /// <summary>
        /// Cancels a running deletion of all files.
        /// </summary>
        public abstract void CancelDeleteAllFiles();

        #endregion

        #region Additional IBrasatecInterface Members

        /// <summary>
        /// Gets the specific type of the interface.
        /// </summary>
        /// <value>The interface type.</value>
        public InterfaceType InterfaceType
        {
            get
            {
                // Not virtual, so all receiver file implementations report this same type.
                return InterfaceTypeGnss.ReceiverFiles;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises the <see cref="FileImportProgress"/> event.
        /// </summary>
        /// <param name="progress">Progress percentage (0-100).</param>
        protected void OnFileImportProgress(int progress)
        {
            // Local copy guards against the last handler being removed between the null check and
            // the invocation.
            var eventHandler = this.FileImportProgress;
            if (eventHandler != null)
            {
                // A new event args object is built on every report; the value is passed through as
                // given, without clamping to 0 to 100.
                eventHandler(this, new FileImportProgressEventArgs(progress));
            }
        }

        /// <summary>
        /// Raises the <see cref="DeleteFilesProgress"/> event.
        /// </summary>
        /// <param name="progress">Progress percentage (0-100).</param>
        protected void OnDeleteFilesProgress(int progress)
        {
            // Same local copy pattern as OnFileImportProgress, for the same reason.
            var eventHandler = this.DeleteFilesProgress;
            if (eventHandler != null)
            {
                // The progress value is not range-checked here; keeping it within 0 to 100 is the
                // caller's duty.
                eventHandler(this, new DeleteFilesProgressEventArgs(progress));
            }
        }
        #endregion

    }
}
