/*
 * Static holder of connection defaults. Its obsolete port constants and loopback endpoints point
 * to the matching members of XnpTcpLinkInfo. The session timeout default, 30 seconds, is the only
 * member here that is not marked obsolete.
 */
using System;
using System.Linq;
using System.Net;
using Brimeto.Xnp.XnpClient.Interop;
using Brimeto.Core.Messaging;
using Brimeto.Core.Serializers;
using Brimeto.Xnp.Wrapper;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Xnp.Wrapper
{
    internal static class XnpConnection
    {
        /// <summary>
        /// Replaced with values from XnpTcpLinkInfo
        /// </summary>
        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public const int DefaultLocalPortNumber = 0;

        /// <summary>
        /// Replaced with values from XnpTcpLinkInfo
        /// </summary>
        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public const int DefaultRemotePortNumber = 5555;

        /// <summary>
        /// Replaced with values from XnpTcpLinkInfo
        /// </summary>
        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public static IPEndPoint DefaultLocalIPEndpoint;

        /// <summary>
        /// Replaced with values from XnpTcpLinkInfo
        /// </summary>
        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public static IPEndPoint DefaultRemoteIPEndpoint;

        /// <summary>
        /// Public and writable, so any caller can change the session timeout for all later readers
        /// of this field.
        /// </summary>
        public static uint DefaultSessionTimeoutSec;

        /// <summary>
        /// Runs once, before the first use of the class, so the endpoints and timeout are set
        /// before any read.
        /// </summary>
        static XnpConnection()
        {
            // Both endpoints use the loopback address, with local port 0 and remote port 5555.
            DefaultLocalIPEndpoint = new IPEndPoint(IPAddress.Loopback, DefaultLocalPortNumber);
            DefaultRemoteIPEndpoint = new IPEndPoint(IPAddress.Loopback, DefaultRemotePortNumber);
            DefaultSessionTimeoutSec = 30;
        }
    }
}
