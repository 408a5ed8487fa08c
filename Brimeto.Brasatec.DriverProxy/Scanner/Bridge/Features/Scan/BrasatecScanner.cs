/*
 * Adapts the wrapped native scanner proxy to the public scanner API: start, stop, suspend and
 * resume are passed straight to the proxy, while progress, state and data callbacks flow the other
 * way. The constructor builds one ListenerBridgeContainer per public event, bound to the proxy's
 * add and remove listener methods. Each nested listener turns a proxy callback into public event
 * args and enqueues them on its EventInvokeQueue rather than calling a handler itself. Scan states
 * and point formats are translated between proxy and public enums through mapping tables. Scan
 * parameters must come from CreateScanParameter, since StartScan needs the proxy object they wrap.
 */
using System;
using System.Collections.Generic;
using App.Scanning;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Point;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan
{
    public class BrasatecScanner : BrasatecScannerBase
    {
        /// <summary>
        /// Scanner view of the interface proxy given to the constructor; every command and listener
        /// registration goes through it.
        /// </summary>
        private IBrasatecScannerProxy proxy;

        public BrasatecScanner(SensorBase sensor, Common.Wrapper.IBrasatecInterfaceProxy proxy)
            : base(sensor)
        {
            // The proxy is resolved before the containers are built, because their add and remove
            // delegates are bound to this.proxy's methods.
            this.proxy = IBrasatecScannerProxy.getBrasatecScanner(proxy);
            // Each container pairs an event-args type with the nested listener class that produces
            // those args, plus the proxy methods that attach and detach that listener.
            progressContainer = new ListenerBridgeContainer<ScanProgressEventArgs, ScanProgressListener>(sensor, this.proxy.addScanProgressListener, this.proxy.removeScanProgressListener);
            stateContainer = new ListenerBridgeContainer<ScanStateChangeEventArgs, ScanStateListener>(sensor, this.proxy.addScanStateListener, this.proxy.removeScanStateListener);
            dataContainer = new ListenerBridgeContainer<ScanDataEventArgs, ScanDataListener>(sensor, this.proxy.addScanDataListener, this.proxy.removeScanDataListener);
        }

        #region Fields (3) 

        private ListenerBridgeContainer<ScanDataEventArgs, ScanDataListener> dataContainer;
        private ListenerBridgeContainer<ScanProgressEventArgs, ScanProgressListener> progressContainer;
        private ListenerBridgeContainer<ScanStateChangeEventArgs, ScanStateListener> stateContainer;

        #endregion Fields 

        #region Events (3) 

        /// <summary>
        /// The container keeps the subscriptions, so there is no backing delegate field here and
        /// adding and removing handlers is passed on to it.
        /// </summary>
        public override event EventHandler<ScanDataEventArgs> ScanData
        {
            add { dataContainer.Add(value); }
            remove { dataContainer.Remove(value); }
        }

        public override event EventHandler<ScanProgressEventArgs> ScanProgress
        {
            add { progressContainer.Add(value); }
            remove { progressContainer.Remove(value); }
        }

        public override event EventHandler<ScanStateChangeEventArgs> ScanStateChanged
        {
            add { stateContainer.Add(value); }
            remove { stateContainer.Remove(value); }
        }

        #endregion Events 

        #region Public Methods (5) 

        /// <summary>
        /// Only parameters from CreateScanParameter are accepted: a caller's own IScanParameter
        /// implementation is not a ScanParameterBridge, so the cast yields null and
        /// ArgumentException is thrown before anything reaches the proxy.
        /// </summary>
        public override void StartScan(IScanParameter scanParameter)
        {
            var sc = scanParameter as ScanParameterBridge;
            if (sc == null)
            {
                throw new ArgumentException("Unknown subclass of IScanParameter", "scanParameter");
            }
            proxy.startScan(sc.ProxyObject);
        }

        public override void StopScan()
        {
            proxy.stopScan();
        }

        public override void SuspendScan()
        {
            proxy.suspendScan();
        }

        public override void ResumeScan()
        {
            proxy.resumeScan();
        }

        /// <summary>
        /// Wraps a new proxy parameter object so StartScan can unwrap it later through ProxyObject.
        /// </summary>
        public override IScanParameter CreateScanParameter()
        {
            return new ScanParameterBridge(proxy.createScanParameter());
        }

        #endregion Public Methods 

        #region Properties (1) 

        /// <summary>
        /// The getter reads the proxy's state on every access and maps it back to ScanState; the
        /// protected setter discards any value given, so the proxy stays the only source.
        /// </summary>
        public override ScanState ScanningState
        {
            get
            {
                return ScanStateMap.Map.MapValueToKey(proxy.getScanningState());
            }
            protected set
            {

            }
        }

        #endregion Properties 

        #region Nested Classes (4) 

        /// <summary>
        /// Pairs each public ScanState with one proxy state; the ScanningState getter and
        /// ScanStateListener both map proxy values back through it with MapValueToKey.
        /// </summary>
        class ScanStateMap : MappingTable<ScanStateMap, ScanState, ScanStateProxy>
        {

            #region Protected Methods (1) 

            /// <summary>
            /// Example: a proxy report of ScanState_Running maps back to ScanState.Scanning, and
            /// ScanState_Idle to ScanState.NotScanning.
            /// </summary>
            protected override void Fill()
            {
                Add(ScanState.NotScanning, ScanStateProxy.ScanState_Idle);
                Add(ScanState.Starting, ScanStateProxy.ScanState_Starting);
                Add(ScanState.Scanning, ScanStateProxy.ScanState_Running);
                Add(ScanState.Suspending, ScanStateProxy.ScanState_Suspending);
                Add(ScanState.Suspended, ScanStateProxy.ScanState_Suspended);
                Add(ScanState.Resuming, ScanStateProxy.ScanState_Resuming);
                Add(ScanState.Stopping, ScanStateProxy.ScanState_Stopping);
            }

            #endregion Protected Methods 

        }

        class ScanProgressListener : IScanProgressListenerProxy, IListenerBridge<ScanProgressEventArgs>
        {

            #region Public Methods (1) 

            /// <summary>
            /// Turns a native progress update into ScanProgressEventArgs, translating the estimate
            /// through ScanParameterBridge, and enqueues it instead of calling EventHandler
            /// directly.
            /// </summary>
            public override void onScanProgress(ScanProgressUpdateProxy scanProgressUpdate)
            {
                // Reading the property once keeps the null check and the Enqueue on the same queue
                // instance; with no queue set, the update is dropped.
                var invokeQueue = EventInvokeQueue;
                if (invokeQueue == null)
                {
                    return;
                }

                var estimate = ScanParameterBridge.MapScanEstimate(scanProgressUpdate.getEstimate());
                var args = new ScanProgressEventArgs(estimate, scanProgressUpdate.getPrecentageDone());
                invokeQueue.Enqueue(args);
            }

            #endregion Public Methods 

            #region Properties (2) 

            public IEventInvokeQueue<ScanProgressEventArgs> EventInvokeQueue
            {
                get;
                set;
            }

            public EventHandler<ScanProgressEventArgs> EventHandler
            {
                get;
                set;
            }

            #endregion Properties 

        }

        class ScanStateListener : IScanStateListenerProxy, IListenerBridge<ScanStateChangeEventArgs>
        {

            #region Public Methods (1) 

            /// <summary>
            /// Follows the progress listener's pattern: the proxy state is mapped to ScanState
            /// through ScanStateMap and queued as ScanStateChangeEventArgs, or dropped while no
            /// queue is set.
            /// </summary>
            public override void onScanStateChange(ScanStateUpdateProxy scanStateUpdate)
            {
                var invokeQueue = EventInvokeQueue;
                if (invokeQueue == null)
                {
                    return;
                }

                ScanState state = ScanStateMap.Map.MapValueToKey(scanStateUpdate.getScanState());
                var args = new ScanStateChangeEventArgs(state);
                invokeQueue.Enqueue(args);
            }

            #endregion Public Methods 

            #region Properties (2) 

            public IEventInvokeQueue<ScanStateChangeEventArgs> EventInvokeQueue
            {
                get;
                set;
            }

            public EventHandler<ScanStateChangeEventArgs> EventHandler
            {
                get;
                set;
            }

            #endregion Properties 

        }

        class ScanDataListener : IScanDataListenerProxy, IListenerBridge<ScanDataEventArgs>
        {

            /// <summary>
            /// Iterator that converts each native point into the public point type chosen by
            /// formatType; because it uses yield, nothing is converted until the result is
            /// enumerated, and each enumeration walks the collection again.
            /// </summary>
            private IEnumerable<I3DPoint> TransformPoints(I3DPointVector collection, PointFormatTypeProxy formatType)
            {
                // The using disposes the native enumerator when enumeration finishes or the
                // consumer stops early.
                using (var enumerator = collection.GetEnumerator())
                {
                    I3DPoint target;

                    while (enumerator.MoveNext())
                    {
                        var item = enumerator.Current;
                        // formatType is fixed for the whole update, so every point in one call
                        // takes the same branch.
                        switch (formatType)
                        {
                            case PointFormatTypeProxy.PointFormat_CartesianCoordinates:
                                {
                                    var point = I3DPointProxy.getCartesian3DPoint(item);
                                    target = new Cartesian3DPoint(point.getX(), point.getY(), point.getZ());
                                    break;
                                }
                            case PointFormatTypeProxy.PointFormat_CartesianCoordinatesAndLuminance:
                                {
                                    // Luminance and coordinates are read through separate proxy
                                    // views of the same item, and the luminance is read as a
                                    // one-byte value.
                                    var pWithLum = I2DPointProxy.getLuminance(item);
                                    var point = I3DPointProxy.getCartesian3DPoint(item);
                                    var luminance = ILuminanceProxy.getOneByteLuminance(pWithLum);
                                    target = new Cartesian3DPointAndLuminance(point.getX(), point.getY(), point.getZ(), luminance.getLuminance());
                                    break;
                                }
                            case PointFormatTypeProxy.PointFormat_CartesianCoordinatesLuminanceRGB:
                                {
                                    var pWithLumAndColor = I2DPointProxy.getLuminance(item);
                                    var point = I3DPointProxy.getCartesian3DPoint(item);
                                    var luminance = ILuminanceProxy.getOneByteLuminance(pWithLumAndColor);
                                    // Color comes from a third view of the same item, read as an
                                    // RGB color model.
                                    var colorSpace = IColorProxy.getRGBColorModel(I2DPointProxy.getColor(item));
                                    target = new Cartesian3DPointLuminanceRgb(point.getX(), point.getY(), point.getZ(), luminance.getLuminance(),
                                        colorSpace.getRed(), colorSpace.getGreen(), colorSpace.getBlue());
                                    break;
                                }
                            // Unknown formats produce no output; continue skips the yield, so
                            // those points are silently left out.
                            default:
                                continue;
                        }
                        // target is assigned in every branch that reaches here, since the default
                        // branch ends the iteration before the yield.
                        yield return target;
                    }
                }
            }

            #region Public Methods (1) 

            /// <summary>
            /// Builds the lazy point sequence and the matching public point format from the same
            /// update and queues them together; calling TransformPoints here converts no points
            /// yet.
            /// </summary>
            public override void onScanDataUpdate(ScanDataUpdateProxy scanDataUpdate)
            {
                var invokeQueue = EventInvokeQueue;
                if (invokeQueue == null)
                {
                    return;
                }
                var transformedPoints = TransformPoints(scanDataUpdate.getPointSet(),
                    scanDataUpdate.getPointFormatType());
                // Maps the proxy format back through ScanParameterBridge's point format table, so
                // the reported type matches the branch TransformPoints takes for these points.
                var type = ScanParameterBridge.PointFormatMap.Map.MapValueToKey(scanDataUpdate.getPointFormatType());
                ScanDataEventArgs args = new ScanDataEventArgs(transformedPoints, type);
                invokeQueue.Enqueue(args);
            }

            #endregion Public Methods 

            #region Properties (2) 

            /// <summary>
            /// While this is null, onScanDataUpdate drops every update.
            /// </summary>
            public IEventInvokeQueue<ScanDataEventArgs> EventInvokeQueue
            {
                get;
                set;
            }

            /// <summary>
            /// Held for IListenerBridge; none of this class's callbacks invokes it, since they only
            /// enqueue args.
            /// </summary>
            public EventHandler<ScanDataEventArgs> EventHandler
            {
                get;
                set;
            }

            #endregion Properties 

        }

        #endregion Nested Classes 
    }
}
