/*
 * Writes two kinds of local trace for one XNP client, and each has its own on/off state. The text
 * trace opens a UTF-8 log file and registers two native callbacks on a link handle. Through these
 * callbacks the native client asks whether tracing is active and passes in trace events; string
 * events are appended to the log. The traffic trace writes binary records to a second file, built
 * from the request, response and event data that callers pass to the Log methods. When no file
 * name has been set, both traces start only if a file named wrapper.trace exists in the working
 * directory. A trace whose file name changes while it is running is stopped, and the matching Init
 * method must then be called again.
 */
namespace Brimeto.Xnp.Wrapper
{
    using System;
    using System.IO;
    using System.Text;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Core.Supervisor;
    using Brimeto.Core.XnpProtocol;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Brimeto.Xnp.XnpClient.Interop;

    /// <summary>
    /// Callers must call InitClientTrace or InitClientTrafficTrace before the matching output is
    /// written, and DisableClientTrace or DisableClientTrafficTrace to release the file and the
    /// native registration.
    /// </summary>
    internal class XnpClientTraceHandler
    {
        /// <summary>
        /// Trace events whose header carries this data type id hold a string payload;
        /// TraceEventCallback handles only these.
        /// </summary>
        private const ushort StringTraceDataTypeId = 21;

        /// <summary>
        /// Supplies the client Name and Address used in default file names and in every traffic
        /// record.
        /// </summary>
        private readonly IXnpClientBase _xnpClient;

        /// <summary>
        /// Holds the link handle whose callbacks are registered, or IntPtr.Zero when none are.
        /// ClearClientTraceCallbacks relies on it to know what to unregister.
        /// </summary>
        private IntPtr _xnpClientHandle;
        private BinaryWriter _clientTrafficTraceWriter;
        private StreamWriter _clientTraceWriter;
        /// <summary>
        /// The delegates are created once and held in fields, so they stay reachable for as long as
        /// native code may call them.
        /// </summary>
        private readonly XnpClientApi.XnpClientIsTraceActiveCallback _isTraceActiveCallback;
        private readonly XnpClientApi.XnpClientTraceEventCallback _traceEventCallback;

        private bool _appendClientTrafficTrace;
        private bool _appendClientTrace;

        /// <summary>
        /// Setting a different name while the traffic trace runs closes its writer. The new name
        /// takes effect only at the next InitClientTrafficTrace.
        /// </summary>
        public string ClientTrafficTraceFile
        {
            get
            {
                return this._clientTrafficTraceFile;
            }
            set
            {
                if (this.IsClientTrafficTraceEnabled)
                {
                    if (this._clientTrafficTraceFile != value)
                    {
                        this.DisableClientTrafficTrace();
                    }
                }
                this._clientTrafficTraceFile = value;
            }
        }

        public bool AppendClientTrafficTrace
        {
            get
            {
                return this._appendClientTrafficTrace;
            }
            set
            {
                this._appendClientTrafficTrace = value;
            }
        }

        /// <summary>
        /// Setting a different name while the text trace is active closes its file and unregisters
        /// the callbacks.
        /// </summary>
        public string ClientTraceFile
        {
            get
            {
                return this._clientTraceFile;
            }
            set
            {
                if (this.IsClientTraceEnabled)
                {
                    if (this._clientTraceFile != value)
                    {
                        this.DisableClientTrace();
                    }
                }
                this._clientTraceFile = value;
            }
        }

        public bool AppendClientTrace
        {
            get
            {
                return this._appendClientTrace;
            }
            set
            {
                this._appendClientTrace = value;
            }
        }

        private string _clientTrafficTraceFile = string.Empty;
        private string _clientTraceFile = string.Empty;

        public XnpClientTraceHandler(IXnpClientBase xnpClient)
        {
            this._isTraceActiveCallback = IsTraceActiveCallback;
            this._traceEventCallback = TraceEventCallback;

            this._xnpClient = xnpClient;
            this._xnpClientHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Opens the text log, then registers the callbacks on linkHandle. Any failure undoes both
        /// and is reported only on the console, so the method never throws.
        /// </summary>
        public void InitClientTrace(IntPtr linkHandle)
        {
            // Enable local client file trace if no file has been set
            while (string.IsNullOrEmpty(this._clientTraceFile))
            {
                // The loop body runs at most once: it either fills in a default name and breaks,
                // or disables and returns. With a name given by a caller, the file check is
                // skipped entirely.
                if (File.Exists("wrapper.trace"))
                {
                    // For a client named Pump1 the default is XnpClientTrace_Pump1.txt, opened in
                    // append mode.
                    this.ClientTraceFile = string.Format("XnpClientTrace_{0}.txt", this._xnpClient.Name);
                    this.AppendClientTrace = true;
                    break;
                }
                else
                {
                    this.DisableClientTrace();
                    return;
                }
            }
           
            // An open writer together with a stored handle means the trace is already fully set
            // up, so a second call changes nothing.
            if (this.IsClientTraceEnabled)
            {
                return;
            }
            
            try
            {
                if (this._clientTraceFile != null)
                {
                    // When append is false, OpenOrCreate is used, so an existing file is opened
                    // instead of being replaced.
                    this._clientTraceWriter = new StreamWriter(new FileStream(this._clientTraceFile, this.AppendClientTrace ? FileMode.Append : FileMode.OpenOrCreate), Encoding.UTF8);
                }

                try
                {
                    this.SetClientTraceCallbacks(linkHandle);
                }
                catch(Exception ex)
                {
                    // The writer is already open at this point, so the registration failure is
                    // recorded in the file before the outer catch closes it.
                    this.LogToTraceFile("XnpClientTraceHandler: SetClientTraceCallbacks failed, " + ex.Message);
                    throw;
                }

                this.LogToTraceFile("XnpClientTraceHandler: Client trace enabled.");
            }
            catch (Exception ex)
            {
                this.DisableClientTrace();

                Console.WriteLine("XnpClientTraceHandler: InitClientTrace failed, " + ex.Message);
            }
        }

        /// <summary>
        /// Unregisters first and then closes the file. A failed unregister is only logged, so the
        /// writer is still closed.
        /// </summary>
        public void DisableClientTrace()
        {
            try
            {
                this.ClearClientTraceCallbacks();
            }
            catch(Exception ex)
            {
                this.LogToTraceFile("XnpClientTraceHandler: ClearClientTraceCallbacks failed, " + ex.Message);
            }

            // Runs at most once, because the writer is set to null in the body. The closing
            // message is written while the writer is still open.
            while (this._clientTraceWriter != null)
            {
                this.LogToTraceFile("XnpClientTraceHandler: Client trace disabled.");
                // We are done logging, close the file writer
                this._clientTraceWriter.Dispose();
    
                this._clientTraceWriter = null;
            }
        }

        /// <summary>
        /// Opens the binary traffic file. No native registration is involved, so an open writer
        /// alone means the trace is on.
        /// </summary>
        public void InitClientTrafficTrace()
        {
            // Enable local traffic file trace if no file has been set
            while (string.IsNullOrEmpty(this._clientTrafficTraceFile))
            {
                if (File.Exists("wrapper.trace"))
                {
                    // For a client named Pump1 the default is XnpClientTraffic_Pump1.trace, opened
                    // in append mode.
                    this.ClientTrafficTraceFile = string.Format("XnpClientTraffic_{0}.trace", this._xnpClient.Name);
                    this.AppendClientTrafficTrace = true;
                    break;
                }
                else
                {
                    this.DisableClientTrafficTrace();
                    return;
                }
            }
           
            if (this.IsClientTrafficTraceEnabled)
            {
                return;
            }
            
            try
            {
                // Without append, FileMode.Create empties any existing file, so each session
                // starts a fresh record stream.
                this._clientTrafficTraceWriter = new BinaryWriter(new FileStream(this._clientTrafficTraceFile, this.AppendClientTrafficTrace ? FileMode.Append : FileMode.Create, FileAccess.Write));
            }
            catch (Exception ex)
            {
                this.DisableClientTrafficTrace();

                Console.WriteLine("XnpClientTraceHandler: InitClientTrafficTrace failed, " + ex.Message);
            }
        }

        public void DisableClientTrafficTrace()
        {
            if (this._clientTrafficTraceWriter != null)
            {
                this._clientTrafficTraceWriter.Dispose();
                this._clientTrafficTraceWriter = null;
            }
        }

        /// <summary>
        /// Records an outgoing request with the client as the source. The device name is a
        /// placeholder because only its address is known here.
        /// </summary>
        public void LogRequestSend(uint deviceAddress, FiHeader fiHeader, DeviceFuncBase request)
        {
            if (!this.IsClientTrafficTraceEnabled)
            {
                return;
            }

            DeviceInfo deviceInfo = new DeviceInfo();
            // The narrowing cast keeps the low 16 bits: an address of 70000 is logged as 4464.
            deviceInfo.Address = (TU16)(ushort)deviceAddress;
            deviceInfo.Name = (TStringA)string.Format("Device [?:{0}]", deviceAddress);

            ClientInfo clientInfo = new ClientInfo();
            clientInfo.Address = (TU16)this._xnpClient.Address;
            clientInfo.Name = (TStringA)this._xnpClient.Name;

            using (MemoryStream funcData = new MemoryStream())
            using (BinaryWriter funcDataWriter = new BinaryWriter(funcData))
            {
                request.ToBinaryStream(funcDataWriter);

                // An empty XnpHeader is recorded because only the FI header and the function data
                // are available at this layer.
                TrafficLogClient trafficLogData = new TrafficLogClient(clientInfo, deviceInfo, new XnpHeader(), fiHeader, new TBlob(funcData.ToArray()));
                this.LogToTrafficTraceLog(trafficLogData);
            }
        }

        /// <summary>
        /// Records an incoming response with the device as the source. The raw buffer is split into
        /// its FI header and the function data that follows it.
        /// </summary>
        public void LogResponseReceived(uint deviceAddress, int responseLength, byte[] responseBuffer)
        {
            if (!this.IsClientTrafficTraceEnabled)
            {
                return;
            }

            FiHeader fiHeader = new FiHeader();
            using (MemoryStream responseData = new MemoryStream(responseBuffer))
            using (BinaryReader fiHeaderReader = new BinaryReader(responseData))
            {
                // Parsing advances the stream, so Position afterwards marks where the function
                // data begins.
                fiHeader.ParseBinaryStream(fiHeaderReader, 1);

                // Only responseLength bytes of the buffer count. With responseLength 40 and a
                // header that used 12 bytes, 28 bytes are copied.
                long funcDataLength = responseLength - responseData.Position;
                byte[] funcDataByte = new byte[funcDataLength];
                Array.Copy(responseBuffer, responseData.Position, funcDataByte, 0, funcDataLength);

                DeviceInfo deviceInfo = new DeviceInfo();
                deviceInfo.Address = (TU16)(ushort)deviceAddress;
                deviceInfo.Name = (TStringA)string.Format("Device [?:{0}]", deviceAddress);

                ClientInfo clientInfo = new ClientInfo();
                clientInfo.Address = (TU16)this._xnpClient.Address;
                clientInfo.Name = (TStringA)this._xnpClient.Name;

                TrafficLogDevice trafficLogData = new TrafficLogDevice(deviceInfo, clientInfo, new XnpHeader(), fiHeader, new TBlob(funcDataByte));
                this.LogToTrafficTraceLog(trafficLogData);
            }
        }

        /// <summary>
        /// Records an event coming from the device: TrafficLogDevice lists the device first, as in
        /// LogResponseReceived.
        /// </summary>
        public void LogEventReceived(uint deviceAddress, FiHeader fiHeader, DeviceFuncBase funcData)
        {
            if (!this.IsClientTrafficTraceEnabled)
            {
                return;
            }

            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.Address = (TU16)(ushort)deviceAddress;
            deviceInfo.Name = (TStringA)string.Format("Device [?:{0}]", deviceAddress);

            ClientInfo clientInfo = new ClientInfo();
            clientInfo.Address = (TU16)this._xnpClient.Address;
            clientInfo.Name = (TStringA)this._xnpClient.Name;

            using (MemoryStream data = new MemoryStream())
            using (BinaryWriter fiHeaderWriter = new BinaryWriter(data))
            {
                funcData.ToBinaryStream(fiHeaderWriter);

                TrafficLogDevice trafficLogData = new TrafficLogDevice(deviceInfo, clientInfo, new XnpHeader(), fiHeader, new TBlob(data.ToArray()));
                this.LogToTrafficTraceLog(trafficLogData);
            }
        }

        /// <summary>
        /// Records an event sent by the client: TrafficLogClient lists the client first, as in
        /// LogRequestSend.
        /// </summary>
        public void LogEventSend(uint deviceAddress, FiHeader fiHeader, DeviceFuncBase funcData)
        {
            if (!this.IsClientTrafficTraceEnabled)
            {
                return;
            }

            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.Address = (TU16)(ushort)deviceAddress;
            deviceInfo.Name = (TStringA)string.Format("Device [?:{0}]", deviceAddress);

            ClientInfo clientInfo = new ClientInfo();
            clientInfo.Address = (TU16)this._xnpClient.Address;
            clientInfo.Name = (TStringA)this._xnpClient.Name;

            using (MemoryStream data = new MemoryStream())
            using (BinaryWriter fiHeaderWriter = new BinaryWriter(data))
            {
                funcData.ToBinaryStream(fiHeaderWriter);

                TrafficLogClient trafficLogData = new TrafficLogClient(clientInfo, deviceInfo, new XnpHeader(), fiHeader, new TBlob(data.ToArray()));
                this.LogToTrafficTraceLog(trafficLogData);
            }
        }

        /// <summary>
        /// Wraps one traffic record in a timestamped Trace_Event and appends it to the traffic
        /// file. Types other than TrafficLogClient and TrafficLogDevice are dropped without output.
        /// </summary>
        public void LogToTrafficTraceLog(DeviceValueType trafficLogData)
        {
            if (!this.IsClientTrafficTraceEnabled)
            {
                return;
            }

            TrafficLogClient trafficLogClientData = trafficLogData as TrafficLogClient;
            TrafficLogDevice trafficLogDeviceData = trafficLogData as TrafficLogDevice;
            if ((trafficLogClientData == null) && (trafficLogDeviceData == null))
            {
                return;
            }

            DateTime now = DateTime.Now;
            // The 64-bit UTC file time is split into halves: 0x01D0000000000005 becomes low 5 and
            // high 0x01D00000.
            long fileTime = now.ToFileTimeUtc();
            TSyncTime timestamp = new TSyncTime((uint)(fileTime & 0xffffffff), (uint)(fileTime >> 32));
            try
            {
                using (MemoryStream logData = new MemoryStream())
                using (BinaryWriter logDataWriter = new BinaryWriter(logData))
                {
                    trafficLogData.ToBinaryStream(logDataWriter);

                    Trace_Event traceEvent = new Trace_Event(new TraceHeader
                                                             {
                                                                 Timestamp = timestamp,
                                                                 DataTypeId = (TU16)trafficLogData.Type_Id
                                                             }, new TBlob(logData.ToArray()));
                    traceEvent.ToBinaryStream(this._clientTrafficTraceWriter);
                    // Flushing after each record keeps the file complete up to the last event,
                    // even if the process ends without Disable being called.
                    this._clientTrafficTraceWriter.Flush();
                }
            }
            catch (Exception ex)
            {
                // Clearing the name goes through the property setter, which disposes the writer,
                // so a failed write turns the traffic trace off.
                this.ClientTrafficTraceFile = string.Empty;
                Console.WriteLine("LogToTrafficTraceLog: Caught exception, " + ex.Message);
            }
        }

        /// <summary>
        /// Writes whenever a writer is open, even before the callbacks are registered, which lets
        /// setup failures be recorded.
        /// </summary>
        public void LogToTraceFile(string message)
        {
            if (this._clientTraceWriter != null)
            {
                // Lines carry a UTC stamp, for example [24-03-05 14:07:09.123] message.
                this._clientTraceWriter.WriteLine(string.Format("[{0}] {1}", DateTime.UtcNow.ToString("yy-MM-dd HH:mm:ss.fff"), message));
                this._clientTraceWriter.Flush();
            }
        }

        /// <summary>
        /// The native side calls this to decide whether to produce trace events. Both arguments are
        /// ignored, and the answer follows the text trace state.
        /// </summary>
        private bool IsTraceActiveCallback(uint reserved, ushort channelFlags)
        {
            return this.IsClientTraceEnabled;
        }

        /// <summary>
        /// Parses the whole buffer as a Trace_Event. A string payload is decoded and sent to both
        /// the console and the log; other data types are ignored.
        /// </summary>
        private void TraceEventCallback(uint channelIndex, ushort channelFlags, int inputBufferLength, byte[] inputBuffer)
        {
            try// This is called from a static C++ routine, handle all exceptions.
            {
                Trace_Event traceEvent = new Trace_Event();
                traceEvent.ParseBinaryStream(new BinaryReader(new MemoryStream(inputBuffer)), 1);

                if (traceEvent.TraceHeader.DataTypeId == (TU16)StringTraceDataTypeId)
                {
                    TStringA strData = new TStringA();
                    strData.ParseBinaryStream(new BinaryReader(new MemoryStream(traceEvent.TraceData.Data)), 1);
                    Console.WriteLine("Received client trace message: " + (string)strData);
                    this.LogToTraceFile((string)strData);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("TraceEventCallback called, Caught exception: {0}", ex.Message);
            }
        }

        /// <summary>
        /// A handle is stored only after a registration succeeds. After a failure,
        /// IsClientTraceEnabled stays false and ClearClientTraceCallbacks has nothing to undo on
        /// that handle.
        /// </summary>
        private void SetClientTraceCallbacks(IntPtr xnpClientHandle)
        {
            // If a XnpClientHandle has already been stored, clear its callbacks first
            if (this._xnpClientHandle != IntPtr.Zero)
            {
                // Removes the earlier registration so that callbacks are never left registered on
                // a handle this object no longer tracks.
                this.ClearClientTraceCallbacks();
            }

            int xnpClientResult = XnpClientApi.CallSetClientTraceCallbacks(xnpClientHandle, this._isTraceActiveCallback, this._traceEventCallback);
            if (xnpClientResult != 0)
            {
                throw new Exception(string.Format("XnpClientApi.SetClientTraceCallbacks call failed: {0}", XnpClientApi.ParseXnpClientResult(xnpClientResult)));
            }

            // Save off the XnpClientHandle so it can be cleared on closure
            this._xnpClientHandle = xnpClientHandle;
        }

        /// <summary>
        /// Passing null for both callbacks unregisters them. If that fails, the handle is kept, so
        /// a later call tries again.
        /// </summary>
        private void ClearClientTraceCallbacks()
        {
            if (this._xnpClientHandle == IntPtr.Zero)
                return;

            int xnpClientResult = XnpClientApi.CallSetClientTraceCallbacks(this._xnpClientHandle, null, null);
            if (xnpClientResult != 0)
            {
                throw new Exception(string.Format("XnpClientApi.SetClientTraceCallbacks call failed: {0}", XnpClientApi.ParseXnpClientResult(xnpClientResult)));
            }

            this._xnpClientHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Both parts are required: an open file whose callbacks were never registered does not
        /// count as active.
        /// </summary>
        private bool IsClientTraceEnabled
        {
            get { return this._clientTraceWriter != null && this._xnpClientHandle != IntPtr.Zero; }
        }
        
        private bool IsClientTrafficTraceEnabled
        {
            get { return this._clientTrafficTraceWriter != null; }
        }
    }
}
