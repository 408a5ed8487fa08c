using System;
using System.Runtime.InteropServices;

namespace Brimeto.Xnp.XnpClient.Interop
{
    /// <summary>
    /// Calls into the native XnpClient library, which holds the links to the instruments (TCP or
    /// Cirronet radio). Every call returns an <see cref="XnpClientResult"/> code as int. The
    /// library is looked up as "XnpClient" (libXnpClient.so / XnpClient.dll) beside the assembly.
    /// </summary>
    internal static class XnpClientApi
    {
        private const string Library = "XnpClient";

        #region Callbacks
        /// <summary>A message (device event) from the device at clientAddress.</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void XnpEventCallback(uint clientAddress, int length, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] buffer);

        /// <summary>The link came up with the given client address, or went down (0).</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void XnpConnectCallback(uint clientAddress);

        /// <summary>
        /// The bool comes back as one byte, matching a C++ bool; without I1 the marshaler would
        /// read a four-byte Win32 BOOL.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public delegate bool XnpClientIsTraceActiveCallback(uint reserved, ushort channelFlags);

        /// <summary>
        /// SizeParamIndex is zero-based, so 2 names inputBufferLength: that many bytes are copied
        /// into a new managed array on each call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void XnpClientTraceEventCallback(uint channelIndex, ushort channelFlags, int inputBufferLength, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] inputBuffer);

        /// <summary>All bytes received on the link, before XNP processing.</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void XnpRawReceiveCallback(int length, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] byte[] buffer);

        /// <summary>All bytes sent on the link, after XNP processing.</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void XnpRawSendCallback(int length, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] byte[] buffer);
        #endregion

        #region Messages
        /// <summary>Sends a request and waits for its response, written to inData (inDataLen bytes).</summary>
        [DllImport(Library, EntryPoint = "XnpSendRequest", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallXnpSendRequest(IntPtr linkHandle, uint deviceAddress, int outDataLen, byte[] outData, out int inDataLen, [Out] byte[] inData, int requiresRegistration);

        /// <summary>
        /// The array goes as a pointer to its bytes and dataLen says how many the library reads, so
        /// dataLen must not exceed data.Length.
        /// </summary>
        [DllImport(Library, EntryPoint = "XnpSendEvent", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallXnpSendEvent(IntPtr linkHandle, uint deviceAddress, int dataLen, byte[] data, int requiresRegistration);
        #endregion

        #region Links
        /// <summary>
        /// Strings go as ANSI, the DllImport default. The callback delegates are called after this
        /// returns, so the caller must keep references to them while the link lives; the marshaled
        /// pointer alone does not stop the garbage collector from collecting them.
        /// </summary>
        [DllImport(Library, EntryPoint = "XnpConnectLink", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallXnpConnectLink(string ipAddress, string port, uint connectTimeout, XnpEventCallback eventCallback, XnpConnectCallback connectCallback, ref IntPtr linkHandle, ref uint clientAddress, uint pingTimeout);

        /// <summary>
        /// Creates the link without opening it, so there is no client address yet; XnpActivateLink
        /// opens it and returns the address.
        /// </summary>
        [DllImport(Library, EntryPoint = "XnpCreateLinkTcp", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallXnpCreateLinkTcp(string ipAddress, string port, XnpEventCallback eventCallback, XnpConnectCallback connectCallback, ref IntPtr linkHandle, uint pingTimeout);

        /// <summary>
        /// Keeps the existing handle and moves the link to TCP with the given address and timeouts.
        /// </summary>
        [DllImport(Library, EntryPoint = "SwitchLinkToTcp", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallSwitchLinkToTcp(IntPtr linkHandle, string ipAddress, string port, uint connectTimeout, uint pingTimeout);

        /// <summary>
        /// networkNumber and lockoutKey are one byte each, signed and unsigned; carrierDetect goes
        /// as the enum's underlying integer.
        /// </summary>
        [DllImport(Library, EntryPoint = "XnpConnectLinkCirronet", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallXnpConnectLinkCirronet(string comPort, sbyte networkNumber, byte lockoutKey, uint connectTimeout, XnpEventCallback eventCallback, XnpConnectCallback connectCallback, ref IntPtr linkHandle, ref uint clientAddress, uint pingTimeout, XnpClientCirronetCarrierDetectMethod carrierDetect);

        /// <summary>
        /// Cirronet counterpart of XnpCreateLinkTcp: the link is opened afterwards with
        /// XnpActivateLink.
        /// </summary>
        [DllImport(Library, EntryPoint = "XnpCreateLinkCirronet", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallXnpCreateLinkCirronet(string comPort, sbyte networkNumber, byte lockoutKey, XnpEventCallback eventCallback, XnpConnectCallback connectCallback, ref IntPtr linkHandle, uint pingTimeout, XnpClientCirronetCarrierDetectMethod carrierDetect);

        [DllImport(Library, EntryPoint = "SwitchLinkToCirronet", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallSwitchLinkToCirronet(IntPtr linkHandle, string comPort, sbyte networkNumber, byte lockoutKey, uint connectTimeout, uint pingTimeout, XnpClientCirronetCarrierDetectMethod carrierDetect);

        /// <summary>Opens a created link; clientAddress is the address the instrument gives the client.</summary>
        [DllImport(Library, EntryPoint = "XnpActivateLink", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallXnpActivateLink(IntPtr linkHandle, uint connectTimeout, ref uint clientAddress);

        [DllImport(Library, EntryPoint = "XnpDisconnectLink", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallXnpDisconnectLink(IntPtr linkHandle);
        #endregion

        #region Connections
        /// <summary>Allows traffic with the device at deviceAddress on the link.</summary>
        [DllImport(Library, EntryPoint = "XnpSetupConnection", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallXnpSetupConnection(IntPtr linkHandle, uint deviceAddress, string deviceModel);

        [DllImport(Library, EntryPoint = "XnpDeleteConnection", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallXnpDeleteConnection(IntPtr linkHandle, uint deviceAddress);

        /// <summary>
        /// The marshaler copies the returned char* into a managed string and then frees the native
        /// buffer with CoTaskMemFree, so the library must allocate it in a way that call can free.
        /// </summary>
        [DllImport(Library, EntryPoint = "XnpGetServerProtocolInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallXnpGetServerProtocolInfo(IntPtr linkHandle, [MarshalAs(UnmanagedType.LPStr)] out string protocolTag, out ushort protocolVersion);
        #endregion

        #region Trace
        /// <summary>
        /// Same lifetime rule as the link callbacks: keep these delegates referenced while the link
        /// may still call them.
        /// </summary>
        [DllImport(Library, EntryPoint = "SetRawCallbacks", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallSetRawCallbacks(IntPtr linkHandle, XnpRawReceiveCallback rawReceiveCallback, XnpRawSendCallback rawSendCallback);

        [DllImport(Library, EntryPoint = "SetClientTraceCallbacks", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CallSetClientTraceCallbacks(IntPtr linkHandle, XnpClientIsTraceActiveCallback isTraceActiveCallback, XnpClientTraceEventCallback traceEventCallback);
        #endregion

        #region Results
        public static string ParseXnpClientResult(int result)
        {
            // Any int casts to the enum, named or not; a code with no member ends in the default
            // branch and reads "Unknown result" with its number.
            return ParseXnpClientResult((XnpClientResult)result);
        }

        /// <summary>Text for a result code.</summary>
        public static string ParseXnpClientResult(XnpClientResult result)
        {
            switch (result)
            {
                case XnpClientResult.Ok: return "Ok";
                // Error also stands for a timeout, so this text cannot tell the two apart.
                case XnpClientResult.Error: return "General error or timeout";
                case XnpClientResult.InvalidPointer: return "Invalid pointer";
                case XnpClientResult.InvalidLink: return "Invalid link handle";
                case XnpClientResult.NotConnected: return "Link is not connected";
                case XnpClientResult.InvalidParameter: return "Invalid parameter";
                case XnpClientResult.Exception: return "Exception in XnpClient";
                case XnpClientResult.WrongAddress: return "No connection set up to the address";
                case XnpClientResult.AllocationError: return "Allocation error";
                default: return string.Format("Unknown result {0}", (int)result);
            }
        }
        #endregion
    }
}
