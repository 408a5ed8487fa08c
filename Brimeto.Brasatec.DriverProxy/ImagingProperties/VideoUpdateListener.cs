/*
 * Receives video frame callbacks from the proxy and delivers them to a .NET handler through a
 * processing queue. Each callback wraps a clone of the frame's capture in an ImageCapture and
 * queues it. The queue's worker raises the handler and catches any exception, logging it through
 * the event queue's sensor and passing it to the shared exception notifier instead of letting it
 * escape.
 */
using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace ImagingProperties
{
    internal class VideoUpdateListener : IVideoStreamingUpdateListenerProxy, IListenerBridge<VideoStreamingUpdateEventArgs>
    {
        private ProcessingQueue<ImageCapture> captureQueue;
        private IEventInvokeQueue<VideoStreamingUpdateEventArgs> eventInvokeQueue;
        private EventHandler<VideoStreamingUpdateEventArgs> handler;

        public IEventInvokeQueue<VideoStreamingUpdateEventArgs> EventInvokeQueue
        {
            get
            {
                return eventInvokeQueue;
            }
            set
            {
                eventInvokeQueue = value;
            }
        }

        public EventHandler<VideoStreamingUpdateEventArgs> EventHandler
        {
            get
            {
                return handler;
            }
            set
            {
                handler = value;
            }
        }

        public VideoUpdateListener()
        {
            captureQueue = new ProcessingQueue<ImageCapture>();
            // At most two frames are held for the worker at once.
            captureQueue.MaxQueueSize = 2;
            captureQueue.DoWork += delegate(object sender, ProcessingQueueEventArgs<ImageCapture> e)
            {
                try
                {
                    // Copying the handler to a local before the null check keeps a concurrent
                    // change to the property from taking effect between check and call.
                    EventHandler<VideoStreamingUpdateEventArgs> eventHandler = EventHandler;
                    if (eventHandler != null)
                    {
                        eventHandler(this, new VideoStreamingUpdateEventArgs(e.Work));
                    }
                }
                catch (Exception exception)
                {
                    // EventInvokeQueue must be set by the time a handler throws, as the log call
                    // reaches the sensor through it.
                    EventInvokeQueue.Sensor.ErrorLog(string.Format("EventHandler<{0}>", typeof(VideoStreamingUpdateEventArgs).FullName), exception, string.Format("Triggering Event handler with {0}", typeof(VideoStreamingUpdateEventArgs).FullName));
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, exception);
                }
            };
        }

        /// <summary>
        /// Only clones and queues; the handler runs later on the queue's worker.
        /// </summary>
        public override void videoStreamigUpdate(VideoStreamingUpdateEventProxy arg0)
        {
            ImageCapture imageCapture = new ImageCapture(arg0.getImageCapture().clone());
            captureQueue.QueueForWork(imageCapture);
        }
    }
}
