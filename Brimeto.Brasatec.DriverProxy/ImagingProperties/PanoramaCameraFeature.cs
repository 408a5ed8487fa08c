/*
 * Exposes a panorama-capable camera feature: starting, stopping and estimating panoramas, reading
 * the state, and reporting state, image and status changes as .NET events. Three nested listener
 * classes receive proxy callbacks, convert each payload to event args and enqueue it on the
 * EventInvokeQueue they hold. The constructor builds one ListenerBridgeContainer per event, and
 * each event's add and remove accessors go to its container. Proxy state values are turned into
 * PanoramaState through PanoramaStateMap. Estimates, whether returned directly or carried in
 * status callbacks, go through ConvertPanoramaEstimate. Start and stop also have Begin/End pairs
 * run through AsyncHelper.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panorama;
using System;
using System.Collections.Generic;

namespace ImagingProperties
{
	internal class PanoramaCameraFeature : CameraFeatureAdapter, ICameraFeaturePanorama
	{
		/// <summary>
		/// Holds exactly two pairs, so any other proxy state value is outside this table.
		/// </summary>
		private class PanoramaStateMap : MappingTable<PanoramaStateMap, PanoramaState, PanoramaStateProxy>
		{
			protected override void Fill()
			{
				Add(PanoramaState.NotRunning, PanoramaStateProxy.Panorama_NotRunning);
				Add(PanoramaState.Running, PanoramaStateProxy.Panorama_Running);
			}
		}

		/// <summary>
		/// Converts and enqueues only; the EventHandler property is not read inside this class.
		/// </summary>
		private class PanoramaStateListener : IPanoramaStateListenerProxy, IListenerBridge<PanoramaStateChangedEventArgs>
		{
			public IEventInvokeQueue<PanoramaStateChangedEventArgs> EventInvokeQueue { get; set; }

			public EventHandler<PanoramaStateChangedEventArgs> EventHandler { get; set; }

			public override void onPanoramaStateChange(PanoramaStateUpdateEventProxy panoramaStateUpdate)
			{
				// Copying the queue to a local means the null check and Enqueue use the same
				// reference even if the property is reassigned in between. With no queue set, the
				// callback is dropped.
				IEventInvokeQueue<PanoramaStateChangedEventArgs> eventQueue = EventInvokeQueue;
				if (eventQueue == null)
				{
					return;
				}
				eventQueue.Enqueue(new PanoramaStateChangedEventArgs(MappingTable<PanoramaStateMap, PanoramaState, PanoramaStateProxy>.Map.MapValueToKey(panoramaStateUpdate.getState())));
			}
		}

		private class PanoramaImageListener : IPanoramaImageListenerProxy, IListenerBridge<PanoramaUpdateEventArgs>
		{
			public IEventInvokeQueue<PanoramaUpdateEventArgs> EventInvokeQueue { get; set; }

			public EventHandler<PanoramaUpdateEventArgs> EventHandler { get; set; }

			public override void onPanoramaUpdate(PanoramaUpdateEventProxy panoramaUpdate)
			{
				IEventInvokeQueue<PanoramaUpdateEventArgs> eventQueue = EventInvokeQueue;
				if (eventQueue == null)
				{
					return;
				}
				// The capture goes through WrapCapture, so a non-image capture arrives as null in
				// the event args, together with the image index.
				eventQueue.Enqueue(new PanoramaUpdateEventArgs(ImageCameraFeature.WrapCapture(panoramaUpdate.getCapture()), panoramaUpdate.getImageIndex()));
			}
		}

		private class PanoramaStatusListener : IPanoramaStatusListenerProxy, IListenerBridge<PanoramaStatusUpdateEventArgs>
		{
			public IEventInvokeQueue<PanoramaStatusUpdateEventArgs> EventInvokeQueue { get; set; }

			public EventHandler<PanoramaStatusUpdateEventArgs> EventHandler { get; set; }

			public override void onPanoramaStatusChange(PanoramaStatusUpdateEventProxy panoramaStatusUpdate)
			{
				IEventInvokeQueue<PanoramaStatusUpdateEventArgs> eventQueue = EventInvokeQueue;
				if (eventQueue == null)
				{
					return;
				}
				// The status payload is only an estimate, converted the same way as the value
				// returned by EstimatePanorama.
				eventQueue.Enqueue(new PanoramaStatusUpdateEventArgs(PanoramaCameraFeature.ConvertPanoramaEstimate(panoramaStatusUpdate.getEstimate())));
			}
		}

		/// <summary>
		/// Same object as the base ProxyObject, typed as the panorama interface so that the
		/// panorama-only calls are reachable.
		/// </summary>
		private ICameraFeaturePanoramaProxy m_proxyObject;
		private ListenerBridgeContainer<PanoramaStateChangedEventArgs, PanoramaStateListener> m_panoramaStateBridge;
		private ListenerBridgeContainer<PanoramaUpdateEventArgs, PanoramaImageListener> m_panoramaImageListener;
		private ListenerBridgeContainer<PanoramaStatusUpdateEventArgs, PanoramaStatusListener> m_panoramaStatusListener;
		private IEnumerable<IPanoramicCaptureParameter> m_captureParameters;

		public PanoramaCameraFeature(ProxySensor sensorImplementation, ICameraFeaturePanoramaProxy featureProxy)
			: base(CameraFeatureType.Panoramic, featureProxy)
		{
			//properties
			m_proxyObject = featureProxy;

			//models
			m_panoramaStateBridge = new ListenerBridgeContainer<PanoramaStateChangedEventArgs, PanoramaStateListener>(sensorImplementation, m_proxyObject.addPanoramaStateListener, m_proxyObject.removePanoramaStateListener);
			// Like the state container above, each container gets the owning sensor plus the
			// proxy's add and remove method for its listener kind as method-group delegates.
			m_panoramaImageListener = new ListenerBridgeContainer<PanoramaUpdateEventArgs, PanoramaImageListener>(sensorImplementation, m_proxyObject.addPanoramaImageListener, m_proxyObject.removePanoramaImageListener);
			m_panoramaStatusListener = new ListenerBridgeContainer<PanoramaStatusUpdateEventArgs, PanoramaStatusListener>(sensorImplementation, m_proxyObject.addPanoramaStatusListener, m_proxyObject.removePanoramaStatusListener);
		}

		/// <summary>
		/// Custom accessors forward subscriptions to the bridge container, so there is no
		/// compiler-generated delegate field behind this event.
		/// </summary>
		public event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged
		{
			add
			{
				m_panoramaStateBridge.Add(value);
			}
			remove
			{
				m_panoramaStateBridge.Remove(value);
			}
		}

		public event EventHandler<PanoramaUpdateEventArgs> PanoramaImage
		{
			add
			{
				m_panoramaImageListener.Add(value);
			}
			remove
			{
				m_panoramaImageListener.Remove(value);
			}
		}

		public event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate
		{
			add
			{
				m_panoramaStatusListener.Add(value);
			}
			remove
			{
				m_panoramaStatusListener.Remove(value);
			}
		}

		public PanoramaState State
		{
			get
			{
				// The proxy is queried on each read, and its value is mapped back through
				// PanoramaStateMap; nothing is cached.
				return MappingTable<PanoramaStateMap, PanoramaState, PanoramaStateProxy>.Map.MapValueToKey(m_proxyObject.getPanoramaState());
			}
		}

		public void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters)
		{
			//save the parameters
			m_captureParameters = captureParameters;
			// Parameters become a proxy vector through CameraAdapter, as in EstimatePanorama.
			m_proxyObject.startPanorama(CameraAdapter.ToCaptureParameterVector(captureParameters));
		}

		public System.IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback, object state)
		{
			// Uses the BeginMethod overload that takes an argument, passing the method group and
			// the parameters instead of a lambda.
			return AsyncHelper.BeginMethod<IEnumerable<IPanoramicCaptureParameter>>(StartPanorama, captureParameters, callback, state);
		}

		public System.IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback)
		{
			// Shortcut that passes null as the async state object.
			return BeginStartPanorama(captureParameters, callback, null);
		}

		public void EndStartPanorama(System.IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		public void StopPanorama()
		{
			m_proxyObject.stopPanorama();
		}

		public System.IAsyncResult BeginStopPanorama(AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod(StopPanorama, callback, state);
		}

		public System.IAsyncResult BeginStopPanorama(AsyncCallback callback)
		{
			// Shortcut that passes null as the async state object.
			return BeginStopPanorama(callback, null);
		}

		public void EndStopPanorama(System.IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		public IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters)
		{
			return ConvertPanoramaEstimate(m_proxyObject.estimatePanorama(CameraAdapter.ToCaptureParameterVector(captureParameters)));
		}

		private static IPanoramaEstimate ConvertPanoramaEstimate(IPanoramaEstimateProxy estimateProxy)
		{
			// The proxy's times are read as seconds. For example, a remaining value of 90 becomes
			// a TimeSpan of one minute thirty.
			var timeEstimateProxy = estimateProxy.getTimeEstimate();
			// Completed and total image counts are passed in that order, ahead of the time
			// estimate.
			return new PanoramaEstimate(
				estimateProxy.getImagesCompleted(),
				estimateProxy.getImagesTotal(),
				new TimeEstimate(TimeSpan.FromSeconds(timeEstimateProxy.getTimeElapsed()), TimeSpan.FromSeconds(timeEstimateProxy.getTimeRemaining()), TimeSpan.FromSeconds(timeEstimateProxy.getPredictedDuration())));
		}
	}
}
