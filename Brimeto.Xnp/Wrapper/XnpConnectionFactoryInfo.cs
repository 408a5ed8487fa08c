/*
 * Describes how to reach an XNP peer and opens that link through XnpClientApi. The abstract
 * XnpLinkInfo fixes a link type name at construction. It also declares a description, a connection
 * timeout and a timeout offset. It declares three operations to connect, create or switch a link.
 * XnpTcpLinkInfo fills these from a remote IP endpoint, and XnpCirronetLinkInfo fills them from a
 * serial port name, network number, lockout key and carrier detect method. Each operation forwards
 * its arguments with the subclass's settings to one XnpClientApi call and returns that call's int
 * result unchanged.
 */
using System;
using System.Net;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Defines and instantiates link informations
    /// </summary>
    internal abstract class XnpLinkInfo
    {
        /// <summary>
        /// Being private, this constructor forces every subclass through the protected one, so
        /// LinkType is always supplied.
        /// </summary>
        private XnpLinkInfo() {}
        protected XnpLinkInfo(string linkType)
        {
            this.LinkType = linkType;
        }

        /// <summary>
        /// linkHandle and clientAddress are passed by ref straight to the XnpClientApi call, so
        /// whatever that call writes reaches the caller.
        /// </summary>
        public abstract int ConnectLink(uint connectTimeout, XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref IntPtr linkHandle, ref uint clientAddress, uint pingTimeout);
        public abstract int CreateLink(XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref IntPtr linkHandle, uint pingTimeout);
        public abstract int SwitchTo(IntPtr linkHandle, uint connectTimeout, uint pingTimeout);

        /// <summary>
        /// Link type as string
        /// </summary>
        private string m_linkType;
            /// <summary>
            /// The private setter means LinkType is fixed once the base constructor has run.
            /// </summary>
            public string LinkType
            {
                get { return m_linkType; }
                private set { m_linkType = value; }
            }

        public abstract string Description
        {
            get;
        }

        /// <summary>
        /// The TCP link returns 10000 and the Cirronet link 30000.
        /// </summary>
        public abstract uint ConnectionTimeoutMs { get; }

        /// <summary>
        /// Timeout offset.
        /// </summary>
        private ushort _timeoutOffset;
        /// <summary>
        /// Of the two subclasses here, only the Cirronet link sets this (to 5); a TCP link leaves
        /// it at 0.
        /// </summary>
        public ushort TimeoutOffset
        {
            get { return _timeoutOffset; }
            protected set { _timeoutOffset = value; }
        }
    }

    /// <summary>
    /// TCP Link Information
    /// </summary>
    internal class XnpTcpLinkInfo : XnpLinkInfo
    {
        public const int DefaultLocalPortNumber = 0;
        public const int DefaultRemotePortNumber = 5555;
        /// <summary>
        /// These are public static fields, not readonly, so the default endpoints can be replaced
        /// at run time.
        /// </summary>
        public static IPEndPoint DefaultLocalIPEndpoint = new IPEndPoint(IPAddress.Loopback,DefaultLocalPortNumber);
        public static IPEndPoint DefaultRemoteIPEndpoint = new IPEndPoint(IPAddress.Loopback,DefaultRemotePortNumber);

        private IPEndPoint m_LocalEndpoint;
        public IPEndPoint LocalEndpoint
        {
            get { return m_LocalEndpoint; }
            private set { m_LocalEndpoint = value; }
        }

        private IPEndPoint m_RemoteEndpoint;
        public IPEndPoint RemoteEndpoint
        {
            get { return m_RemoteEndpoint; }
            private set { m_RemoteEndpoint = value; }
        }

        public override string Description
        {
            get
            {
                return string.Format("{0} to {1}:{2}", LinkType, RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port);
            }
        }

        public override uint ConnectionTimeoutMs
        {
            // A fixed ten seconds that does not depend on the connectTimeout passed to ConnectLink
            // or SwitchTo.
            get { return 10000; }
        }
    
        public XnpTcpLinkInfo(IPEndPoint localEndpoint, IPEndPoint remoteEndpoint)
            : base ("TcpLink")
        {
            this.LocalEndpoint = localEndpoint;
            this.RemoteEndpoint = remoteEndpoint;
        }

        public override int ConnectLink(uint connectTimeout, XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref IntPtr linkHandle, ref uint clientAddress, uint pingTimeout)
        {
            // The address and port are passed as strings, with the port formatted in the invariant
            // culture so its digits are not formatted by the local culture.
            return XnpClientApi.CallXnpConnectLink(RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(System.Globalization.CultureInfo.InvariantCulture), connectTimeout, eventCallback, connectCallback, ref linkHandle, ref clientAddress, pingTimeout);
        }

        public override int CreateLink(XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref IntPtr linkHandle, uint pingTimeout)
        {
            return XnpClientApi.CallXnpCreateLinkTcp(RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(System.Globalization.CultureInfo.InvariantCulture), eventCallback, connectCallback, ref linkHandle, pingTimeout);
        }

        public override int SwitchTo(IntPtr linkHandle, uint connectTimeout, uint pingTimeout)
        {
            return XnpClientApi.CallSwitchLinkToTcp(linkHandle, RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(System.Globalization.CultureInfo.InvariantCulture), connectTimeout, pingTimeout);
        }
    }

    /// <summary>
    /// Cirronet link information
    /// </summary>
    internal class XnpCirronetLinkInfo : XnpLinkInfo
    {
        /// <summary>
        /// XNP Pager special values
        /// </summary>
        public const sbyte NetworkNumberMin = 0;
        /// <summary>
        /// Network numbers outside 0–63 are rejected by the constructor.
        /// </summary>
        public const sbyte NetworkNumberMax = 63; // Page server network numbers are 0-63 only.
        public const byte LockoutKeyMin = 0;
        /// <summary>
        /// 0 and 255 cover the whole byte range, so the lockout key check in the constructor
        /// accepts every value.
        /// </summary>
        public const byte LockoutKeyMax = 255;

        /// <summary>
        /// These values are cast by number to XnpClientCirronetCarrierDetectMethod in each link
        /// call, so 0 and 1 must match that type's members.
        /// </summary>
        internal enum CarrierDetect
        {
            DCD = 0,
            RING = 1
        }
        private string _comPortName;
        public string ComPortName
        {
            get { return _comPortName; }
            private set { _comPortName = value; }
        }

        private sbyte _networkNumber;
        public sbyte NetworkNumber
        {
            get { return _networkNumber; }
            private set { _networkNumber = value; }
        }

        private byte _lockoutKey;
        public byte LockoutKey
        {
            get { return _lockoutKey; }
            private set { _lockoutKey = value; }
        }

        private CarrierDetect carrierDetectMethod;
        public CarrierDetect CarrierDetectMethod
        {
            get { return carrierDetectMethod; }
            private set { carrierDetectMethod = value; }
        }

        /// <summary>
        /// Connection description
        /// </summary>
        public override string Description
        {
            get
            {
                // For a port named COM3 this gives "CirronetLink to COM3".
                return string.Format("{0} to {1}", LinkType, this.ComPortName);
            }
        }

        public override uint ConnectionTimeoutMs
        {
            get { return 30000; }
        }

        /// <summary>
        /// This overload uses RING as the carrier detect method.
        /// </summary>
        [Obsolete("Specify which Carrier detect method should be used as the fourth parameter")]
        public XnpCirronetLinkInfo(string comPortName, sbyte networkNumber, byte lockoutKey)
            : this(comPortName, networkNumber, lockoutKey, CarrierDetect.RING)
        {
        }

        public XnpCirronetLinkInfo(string comPortName, sbyte networkNumber, byte lockoutKey, CarrierDetect carrierDetectMethod)
            : base ("CirronetLink")
        {
            // A network number of -1 or 64 throws ArgumentOutOfRangeException, while 0 and 63
            // pass; the port name is not checked at all.
            if (networkNumber < NetworkNumberMin || NetworkNumberMax < networkNumber) throw new ArgumentOutOfRangeException("networkNumber");
            if (lockoutKey < LockoutKeyMin || LockoutKeyMax < lockoutKey) throw new ArgumentOutOfRangeException("lockoutKey");
            this.ComPortName = comPortName;
            this.NetworkNumber = networkNumber;
            this.CarrierDetectMethod = carrierDetectMethod;
            this.TimeoutOffset = 5;
            this.LockoutKey = lockoutKey;
        }

        public override int ConnectLink(uint connectTimeout, XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref IntPtr linkHandle, ref uint clientAddress, uint pingTimeout)
        {
            // The same cast appears in CreateLink and SwitchTo, so all three calls send the same
            // carrier detect value.
            var carrierDetect = (XnpClientCirronetCarrierDetectMethod)CarrierDetectMethod;
            return XnpClientApi.CallXnpConnectLinkCirronet(ComPortName, NetworkNumber, LockoutKey, connectTimeout, eventCallback, connectCallback, ref linkHandle, ref clientAddress, pingTimeout, carrierDetect);
        }

        public override int CreateLink(XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref IntPtr linkHandle, uint pingTimeout)
        {
            var carrierDetect = (XnpClientCirronetCarrierDetectMethod)CarrierDetectMethod;
            
            return XnpClientApi.CallXnpCreateLinkCirronet(ComPortName, NetworkNumber, LockoutKey, eventCallback, connectCallback, ref linkHandle, pingTimeout, carrierDetect);
        }

        public override int SwitchTo(IntPtr linkHandle, uint connectTimeout, uint pingTimeout)
        {
          var carrierDetect = (XnpClientCirronetCarrierDetectMethod)CarrierDetectMethod;
          return XnpClientApi.CallSwitchLinkToCirronet(linkHandle, ComPortName, NetworkNumber, LockoutKey, connectTimeout, pingTimeout, carrierDetect);
        }
    }
}
