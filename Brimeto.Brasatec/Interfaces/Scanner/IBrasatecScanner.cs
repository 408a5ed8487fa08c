using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Point;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// The BRASATEC interface of a 3D scanner: starts, suspends, resumes and stops scans and raises
    /// the scanned points.
    /// </summary>
    public interface IBrasatecScanner : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Starts a scan.
        /// </summary>
        /// <param name="scanParameter">The parameters of the scan, created by <see cref="CreateScanParameter"/>.</param>
        void StartScan(IScanParameter scanParameter);

        /// <summary>
        /// Stops the running or suspended scan.
        /// </summary>
        void StopScan();

        /// <summary>
        /// Suspends the running scan.
        /// </summary>
        void SuspendScan();

        /// <summary>
        /// Resumes the suspended scan.
        /// </summary>
        void ResumeScan();

        /// <summary>
        /// Creates the scan parameters with the defaults of the scanner.
        /// </summary>
        /// <returns>The scan parameters.</returns>
        IScanParameter CreateScanParameter();

        /// <summary>
        /// Occurs when a block of scanned points has arrived.
        /// </summary>
        event EventHandler<ScanDataEventArgs> ScanData;

        /// <summary>
        /// Occurs when the progress of the scan changes.
        /// </summary>
        event EventHandler<ScanProgressEventArgs> ScanProgress;

        /// <summary>
        /// Occurs when the state of the scan changes.
        /// </summary>
        event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;

        /// <summary>
        /// Gets the state of the scan.
        /// </summary>
        ScanState ScanningState { get; }

        /// <summary>
        /// Raises <see cref="ScanData"/> with a block of scanned points.
        /// </summary>
        /// <param name="pointSet">The scanned points.</param>
        /// <param name="format">The format of the points.</param>
        void FireScanDataEvent(IEnumerable<I3DPoint> pointSet, PointFormatType format);

        /// <summary>
        /// Raises <see cref="ScanProgress"/>.
        /// </summary>
        /// <param name="scanEstimate">The estimate of the scan, or <c>null</c>.</param>
        /// <param name="percentage">The part of the scan done, from 0 to 1.</param>
        void FireScanStatusUpdateEvent(IScanEstimate scanEstimate, double percentage);

        /// <summary>
        /// Begins an asynchronous call of StartScan.
        /// </summary>
        /// <param name="scanParameter">The scan parameter.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of StartScan.
        /// </summary>
        /// <param name="scanParameter">The scan parameter.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback);

        /// <summary>
        /// Completes an asynchronous call of the <see cref="StartScan"/> method.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchronous call.</param>
        void EndStartScan(IAsyncResult asyncResult);

        /// <summary>
        /// Begins an asynchronous call of StopScan.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStopScan(AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of StopScan.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStopScan(AsyncCallback callback);

        /// <summary>
        /// Completes an asynchronous call of the <see cref="StopScan"/> method.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchronous call.</param>
        void EndStopScan(IAsyncResult asyncResult);

        /// <summary>
        /// Begins an asynchronous call of SuspendScan.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSuspendScan(AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of SuspendScan.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSuspendScan(AsyncCallback callback);

        /// <summary>
        /// Completes an asynchronous call of the <see cref="SuspendScan"/> method.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchronous call.</param>
        void EndSuspendScan(IAsyncResult asyncResult);

        /// <summary>
        /// Begins an asynchronous call of ResumeScan.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginResumeScan(AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of ResumeScan.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginResumeScan(AsyncCallback callback);

        /// <summary>
        /// Completes an asynchronous call of the <see cref="ResumeScan"/> method.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchronous call.</param>
        void EndResumeScan(IAsyncResult asyncResult);
    }
}
