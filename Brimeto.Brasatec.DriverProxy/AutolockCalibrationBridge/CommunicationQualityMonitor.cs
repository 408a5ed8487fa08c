/*
 * Adapts the proxy-side communication quality interface to the Brasatec base class. The
 * constructor gets a communication-quality proxy from the interface proxy and passes its add and
 * remove listener methods to a ListenerBridgeContainer, so handlers attached to LinkQualityChanged
 * go through that container. Link-quality callbacks from the proxy reach the nested
 * LinkQualityListener, which turns each one into LinkQualityChangedEventArgs and puts it on its
 * event invoke queue. CheckCommunicationQuality requires a connected sensor and then forwards the
 * request to the proxy.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.CommunicationQuality;
using System;

namespace AutolockCalibrationBridge
{
    internal class CommunicationQualityMonitor : BrasatecCommunicationQualityBetaBase
    {
        private readonly ProxySensor m_sensor;
        private readonly IBrasatecCommunicationQualityBetaProxy m_brasatecCommunicationQuality;
        private readonly object m_lock = new object();
        private readonly ListenerBridgeContainer<LinkQualityChangedEventArgs, LinkQualityListener> m_linkQualityChangedListener;

        public CommunicationQualityMonitor(ProxySensor sensor, IBrasatecInterfaceProxy brasatecInterface)
        {
            m_sensor = sensor;
            m_brasatecCommunicationQuality = IBrasatecCommunicationQualityBetaProxy.getBrasatecCommunicationQualityBeta(brasatecInterface);
            // The container gets the sensor and the proxy's register and unregister methods as
            // delegates, and the event accessors below go through it rather than calling the proxy
            // directly.
            m_linkQualityChangedListener = new ListenerBridgeContainer<LinkQualityChangedEventArgs,LinkQualityListener>(sensor, m_brasatecCommunicationQuality.addLinkQualityListener, m_brasatecCommunicationQuality.removeLinkQualityListener);
        }

        public override event EventHandler<LinkQualityChangedEventArgs> LinkQualityChanged
        {
            add
            {
                m_linkQualityChangedListener.Add(value);
            }
            remove
            {
                m_linkQualityChangedListener.Remove(value);
            }
        }

        public override void CheckCommunicationQuality(double timeout)
        {
            // Checked on every call, so a disconnected sensor gets NotConnectedException before
            // the proxy is reached. The timeout is passed through unchanged.
            if (m_sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new Brimeto.Brasatec.NotConnectedException();
            }
            m_brasatecCommunicationQuality.checkCommunicationQuality(timeout);
        }

        /// <summary>
        /// Receives link-quality callbacks from the proxy and exposes the queue and handler that
        /// the bridge container can set.
        /// </summary>
        private class LinkQualityListener : ILinkQualityListenerProxy, IListenerBridge<LinkQualityChangedEventArgs>
        {
            #region IListenerBridge Members
            private IEventInvokeQueue<LinkQualityChangedEventArgs> m_eventInvokeQueue;

            public IEventInvokeQueue<LinkQualityChangedEventArgs> EventInvokeQueue
            {
                get { return m_eventInvokeQueue; }
                set { m_eventInvokeQueue = value; }
            }

            private EventHandler<LinkQualityChangedEventArgs> _eventHandler;

            public EventHandler<LinkQualityChangedEventArgs> EventHandler
            {
                get { return _eventHandler; }
                set { _eventHandler = value; }
            }

            #endregion
            public override void linkQuality(LinkQualityEventProxy linkQualityChangedEvent)
            {
                // The property is read once into a local, so the null check and Enqueue use the
                // same reference even if the queue is reassigned in between. When there is no
                // queue the callback is dropped.
                IEventInvokeQueue<LinkQualityChangedEventArgs> eventInvokeQueue = EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                   return;
                }
                // Only the quality value is carried over from the proxy event into the event
                // arguments.
                eventInvokeQueue.Enqueue(new LinkQualityChangedEventArgs(linkQualityChangedEvent.getQuality()));
            }
        }

    }
}
