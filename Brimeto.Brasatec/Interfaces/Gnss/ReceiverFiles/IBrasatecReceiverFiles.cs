using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles
{
    /// <summary>
    /// The BRASATEC interface that reads, imports and deletes the files stored on the receiver.
    /// </summary>
    public interface IBrasatecReceiverFiles : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Occurs when a new progress of the <see cref="ImportFile"/> operation is available.
        /// </summary>
        event EventHandler<FileImportProgressEventArgs> FileImportProgress;

        /// <summary>
        /// Occurs when a new progress of the <see cref="DeleteAllFiles"/> is available.
        /// </summary>
        event EventHandler<DeleteFilesProgressEventArgs> DeleteFilesProgress;

        /// <summary>
        /// Converts the synchronous method <see cref="ImportFile"/> to an asynchronous call.
        /// </summary>
        /// <param name="srcFileInfo">Source file info.</param>
        /// <param name="destFolderPath">Destination folder path.</param>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath, AsyncCallback callback, object state);

        /// <summary>
        /// Converts the synchronous method <see cref="ImportFile"/> to an asynchronous call.
        /// </summary>
        /// <param name="srcFileInfo">Source file info.</param>
        /// <param name="destFolderPath">Destination folder path.</param>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath, AsyncCallback callback);

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginImportFile"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginImportFile"/>.</param>
        void EndImportFile(IAsyncResult asyncResult);

        /// <summary>
        /// Converts the synchronous method <see cref="CancelImport"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginCancelImport(AsyncCallback callback, object state);

        /// <summary>
        /// Converts the synchronous method <see cref="CancelImport"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginCancelImport(AsyncCallback callback);

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginCancelImport"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginCancelImport"/>.</param>
        void EndCancelImport(IAsyncResult asyncResult);

        /// <summary>
        /// Converts the synchronous method <see cref="DeleteFile"/> to an asynchronous call.
        /// </summary>
        /// <param name="receiverFileInfo">Receiver file info.</param>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginDeleteFile(IReceiverFileInfo receiverFileInfo, AsyncCallback callback, object state);

        /// <summary>
        /// Converts the synchronous method <see cref="DeleteFile"/> to an asynchronous call.
        /// </summary>
        /// <param name="receiverFileInfo">Receiver file info.</param>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginDeleteFile(IReceiverFileInfo receiverFileInfo, AsyncCallback callback);

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginDeleteFile"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginDeleteFile"/>.</param>
        void EndDeleteFile(IAsyncResult asyncResult);

        /// <summary>
        /// Converts the synchronous method <see cref="ReadFileList"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginReadFileList(AsyncCallback callback, object state);

        /// <summary>
        /// Converts the synchronous method <see cref="ReadFileList"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginReadFileList(AsyncCallback callback);

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginReadFileList"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginReadFileList"/>.</param>
        /// <returns>Returns the <see cref="ReceiverFileListContainer"/>.</returns>
        ReceiverFileListContainer EndReadFileList(IAsyncResult asyncResult);

        /// <summary>
        /// Converts the synchronous method <see cref="DeleteAllFiles"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginDeleteAllFiles(AsyncCallback callback, object state);

        /// <summary>
        /// Converts the synchronous method <see cref="DeleteAllFiles"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginDeleteAllFiles(AsyncCallback callback);

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginDeleteAllFiles"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginDeleteAllFiles"/>.</param>
        void EndDeleteAllFiles(IAsyncResult asyncResult);

        /// <summary>
        /// Converts the synchronous method <see cref="CancelDeleteAllFiles"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">Async state.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback, object state);

        /// <summary>
        /// Converts the synchronous method <see cref="CancelDeleteAllFiles"/> to an asynchronous call.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <returns>Returns the <see cref="IAsyncResult"/>, which is used to wait for the method to complete.</returns>
        IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback);

        /// <summary>
        /// The ends the asynchronous methods <see cref="BeginCancelDeleteAllFiles"/>.
        /// </summary>
        /// <param name="asyncResult">The async result, as returned by the call to <see cref="BeginCancelDeleteAllFiles"/>.</param>
        void EndCancelDeleteAllFiles(IAsyncResult asyncResult);

        /// <summary>
        /// Imports a file from the receiver into the destination folder.
        /// </summary>
        /// <param name="srcFileInfo">Source file info.</param>
        /// <param name="destFolderPath">Destination folder path.</param>
        void ImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath);

        /// <summary>
        /// Cancels a running file import.
        /// </summary>
        void CancelImport();

        /// <summary>
        /// Deletes a file on the receiver.
        /// </summary>
        /// <param name="receiverFileInfo">Receiver file info.</param>
        void DeleteFile(IReceiverFileInfo receiverFileInfo);

        /// <summary>
        /// Reads the list of files on the receiver.
        /// </summary>
        /// <returns>Returns the <see cref="ReceiverFileListContainer"/>.</returns>
        ReceiverFileListContainer ReadFileList();

        /// <summary>
        /// Deletes all files on the receiver.
        /// </summary>
        void DeleteAllFiles();

        /// <summary>
        /// Cancels a running deletion of all files.
        /// </summary>
        void CancelDeleteAllFiles();
    }
}
