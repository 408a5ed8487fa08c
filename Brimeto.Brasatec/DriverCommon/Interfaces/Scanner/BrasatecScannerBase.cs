namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Brasatec.Interfaces.Scanner;
    using Brimeto.Brasatec.Interfaces.Scanner.Points;
    using Brimeto.Brasatec.Interfaces.Utilities.Point;

    /// <summary>
    /// Default implementation base for IBrasatecScanner.
    /// </summary>
    public abstract class BrasatecScannerBase : IBrasatecScanner
    {
        private ScanState scanningState;
        private readonly SensorBase sensor;

        /// <summary>
        /// Where the most recent estimate will be stored so it can be fired with a percent complete.
        /// </summary>
        protected IScanEstimate LatestScanEstimate;

        /// <inheritdoc />
        public abstract void StartScan(IScanParameter scanParameter);

        /// <inheritdoc />
        public abstract void StopScan();

        /// <inheritdoc />
        public abstract void SuspendScan();

        /// <inheritdoc />
        public abstract void ResumeScan();

        /// <inheritdoc />
        public abstract IScanParameter CreateScanParameter();

        /// <summary>
        /// Initializes a new instance of the BrasatecScannerBase class.
        /// </summary>
        /// <param name="sensor">Sensor that the instance serves.</param>
        protected BrasatecScannerBase(SensorBase sensor)
        {
            // No null check is made here. A null sensor is stored as it is and later becomes the
            // sender of ScanData and ScanProgress.
            this.sensor = sensor;
        }

        /// <inheritdoc />
        public virtual event EventHandler<ScanDataEventArgs> ScanData;

        /// <inheritdoc />
        public virtual event EventHandler<ScanProgressEventArgs> ScanProgress;

        /// <inheritdoc />
        public virtual event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;

        /// <inheritdoc />
        public virtual ScanState ScanningState
        {
            get { return this.scanningState; }

            protected set
            {
                // Setting the same state again raises nothing, so ScanStateChanged fires once per
                // real change.
                if (value != this.scanningState)
                {
                    this.scanningState = value;
                    // Copying the delegate to a local means a handler removed on another thread
                    // after the null test cannot make the call fail.
                    EventHandler<ScanStateChangeEventArgs> st = this.ScanStateChanged;
                    if (st != null)
                    {
                        // The args carry the new state, because the field is assigned before the
                        // event is raised. Handlers that read ScanningState see the same value.
                        st(this, new ScanStateChangeEventArgs(this.scanningState));
                    }
                }
            }
        }

        /// <summary>
        /// Internal helper method to clean up the ScanningState when the scan has finished.
        /// </summary>
        protected void FireScanComplete()
        {
            // A scan that ends after a stop request settles in Stopped. Any other ending,
            // Suspended included, settles in NotScanning. In both cases ScanStateChanged fires
            // through the setter unless the state is already the target.
            this.ScanningState = this.ScanningState == ScanState.Stopping
                                     ? ScanState.Stopped
                                     : ScanState.NotScanning;
        }

        /// <inheritdoc />
        public virtual void FireScanDataEvent(IEnumerable<I3DPoint> pointSet, PointFormatType format)
        {
            // Data arriving while Scanning moves the state to WaitingForStopConfirmation before
            // the event is raised, so the raise below sees the new state. Any other state,
            // including Suspended, is left as it is.
            switch (this.ScanningState)
            {
                case ScanState.Scanning:
                    this.ScanningState = ScanState.WaitingForStopConfirmation;
                    break;
            }

            // Point data is dropped when nobody subscribes or the state is NotScanning. The state
            // test comes after the switch above, so it sees the state that switch may have just
            // set.
            if (this.ScanData != null && this.ScanningState != ScanState.NotScanning)
            {
                // The event field is read twice, once for the null test and once for the call. A
                // handler removed between those reads on another thread can make this call fail;
                // the ScanningState setter copies to a local first.
                this.ScanData(this.sensor, new ScanDataEventArgs(pointSet, format));
            }
        }

        /// <inheritdoc />
        public virtual void FireScanStatusUpdateEvent(IScanEstimate scanEstimate, double percentage)
        {
            // Unlike the data path, a progress update also moves a Suspended scan to
            // WaitingForStopConfirmation, not only a Scanning one.
            switch (this.ScanningState)
            {
                case ScanState.Suspended:
                case ScanState.Scanning:
                    this.ScanningState = ScanState.WaitingForStopConfirmation;
                    break;
            }

            // The latest estimate is only stored when a handler is attached and the state is not
            // NotScanning. With no subscriber, LatestScanEstimate keeps its older value.
            if (this.ScanProgress != null && this.ScanningState != ScanState.NotScanning)
            {
                this.LatestScanEstimate = scanEstimate;

                // The sender is the sensor passed to the constructor, not this scanner. A null
                // estimate picks the percentage-only event args, so handlers must allow for a
                // missing estimate.
                this.ScanProgress(
                    this.sensor,
                    scanEstimate != null
                        ? new ScanProgressEventArgs(scanEstimate, percentage)
                        : new ScanProgressEventArgs(percentage));
            }
        }

        /// <summary>
        /// async wrapper for <see cref="StartScan"/>
        /// </summary>
        /// <param name="scanParameter">Scan parameters for the scan</param>
        /// <param name="callback">Method to call when the scan completes.</param>
        /// <param name="state">Free parameter for the user</param>
        /// <returns>An indicator to show the status of the scan</returns>
        public virtual IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback, object state)
        {
            // The abstract StartScan runs through AsyncHelper. Its completion, and any fault it
            // throws, come back through EndStartScan with the same IAsyncResult.
            return AsyncHelper.BeginMethod<IScanParameter>(this.StartScan, scanParameter, callback, state);
        }

        /// <summary>
        /// async wrapper for <see cref="StartScan"/>
        /// </summary>
        /// <param name="scanParameter">Scan parameters for the scan</param>
        /// <param name="callback">Method to call when the scan completes.</param>
        /// <returns>an indicator for the scan</returns>
        public virtual IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback)
        {
            // Overload with no user state; it passes null as the state.
            return this.BeginStartScan(scanParameter, callback, null);
        }

        /// <summary>
        /// Completes an asynchronous call of the <see cref="StartScan"/> method.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchronous call.</param>
        public virtual void EndStartScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// The method signals the scanning thread to terminate the scan, will
        /// return immediatly, the scan will not stop until the current IScanBlock
        /// has arrived.
        /// </summary>
        /// <param name="callback">Method to call when the scan completes.</param>
        /// <param name="state">Free parameter for the user</param>
        /// <returns>An indicator to show the status of the stop command</returns>
        public virtual IAsyncResult BeginStopScan(AsyncCallback callback, object state)
        {
            // Same pattern as BeginStartScan, using the overload for methods without parameters.
            return AsyncHelper.BeginMethod(this.StopScan, callback, state);
        }

        /// <summary>
        /// The method signals the scanning thread to terminate the scan, will
        /// return immediatly, the scan will not stop until the current IScanBlock
        /// has arrived.
        /// </summary>
        /// <param name="callback">Method to call when the scan completes.</param>
        /// <returns>an indicator for the scan</returns>
        public virtual IAsyncResult BeginStopScan(AsyncCallback callback)
        {
            return this.BeginStopScan(callback, null);
        }

        /// <summary>
        /// Completes an asynchronous call of the <see cref="StopScan"/> method.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchronous call.</param>
        public virtual void EndStopScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// async wrapper for <see cref="SuspendScan"/>
        /// </summary>
        /// <param name="callback">Method to call when the scan suspends.</param>
        /// <param name="state">Free parameter for the user</param>
        /// <returns>an indicator for the scan</returns>
        public virtual IAsyncResult BeginSuspendScan(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(this.SuspendScan, callback, state);
        }

        /// <summary>
        /// async wrapper for <see cref="SuspendScan"/>
        /// </summary>
        /// <param name="callback">Method to call when the scan suspends.</param>
        /// <returns>an indicator for the scan</returns>
        public virtual IAsyncResult BeginSuspendScan(AsyncCallback callback)
        {
            return this.BeginSuspendScan(callback, null);
        }

        /// <summary>
        /// Completes an asynchronous call of the <see cref="SuspendScan"/> method.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchronous call.</param>
        public virtual void EndSuspendScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// async wrapper for <see cref="ResumeScan"/>
        /// </summary>
        /// <param name="callback">Method to call when the scan resumes.</param>
        /// <param name="state">Free parameter for the user</param>
        /// <returns>an indicator for the scan</returns>
        public virtual IAsyncResult BeginResumeScan(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(this.ResumeScan, callback, state);
        }

        /// <summary>
        /// async wrapper for <see cref="ResumeScan"/>
        /// </summary>
        /// <param name="callback">Method to call when the scan resumes.</param>
        /// <returns>Return an indication for the scan</returns>
        public virtual IAsyncResult BeginResumeScan(AsyncCallback callback)
        {
            return this.BeginResumeScan(callback, null);
        }

        /// <summary>
        /// Completes an asynchronous call of the <see cref="ResumeScan"/> method.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchronous call.</param>
        public virtual void EndResumeScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public InterfaceType InterfaceType
        {
            get
            {
                // This value is fixed and cannot be overridden, because the property is not
                // virtual.
                return InterfaceTypeScanner.Scanner;
            }
        }
    }
}
namespace AssemblyMetadata
{
    using System;

    /// <summary>
    /// Define the Brimeto BRASATEC driver version to retrieve by the Version helper.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    class AssemblyVersionAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="version"> The Brimeto BRASATEC Driver Version </param>
        public AssemblyVersionAttribute(string version)
         : base()
        {
            // A null version is rejected here. An empty string is accepted and stored as it is.
            if(version == null)
                throw new ArgumentNullException("version");

            this.Version = version;
        }

        /// <summary>
        /// Brimeto BRASATEC Driver Version
        /// </summary>
        public string Version
        {
            get;
            // The setter is private, so the version can only be set once, when the attribute is
            // built.
            private set;
        }
    }

    /// <summary>
    /// this class stores the product information and versions
    /// </summary>
    static class ProductInfo
    {
        #region Static Attributes   

        /// <summary>
        /// Company Name
        /// </summary>
        internal const String Company = "Brimeto Inc.";

        /// <summary>
        /// Product Name
        /// </summary>
        internal const String Product = "Brimeto Precision SDK";

        /// <summary>
        /// Copyright 
        /// </summary>
        internal const String Copyright = "Copyright (c) 2016, Brimeto Inc.";        
        
        /// <summary>
        /// File Version
        /// </summary>
        internal const String FileVersion = "2018.0.0.0";

        /// <summary>
        /// Assembly Informational Version Attribute
        /// </summary>
        internal const String InformationalVersion = "2018.0.110.16416";

        #endregion
    }
}
