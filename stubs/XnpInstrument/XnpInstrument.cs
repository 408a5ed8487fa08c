// Stands in for an XNP instrument (its supervisor and devices) at the far end of the link the
// XnpClient stand-in (stubs/XnpClient) opens. It listens on a loopback TCP port and speaks the
// same packages: a 14-byte XnpHeader followed by one FI message. Each request is answered with
// the response message of the same interface and function id found in the loaded protocol
// assemblies, freshly constructed (the values a fresh instrument holds) with status Ok; a request
// without a known response gets ProtocolError with GenericError 7 ("not supported"). A client
// registering again under a name it registered before is told so (AlreadyRegistered, SameName,
// SameAddess, Unlocked), as a reconnect expects. SetAnswer gives a chosen answer (an instrument's
// own values, or an error status) for one response type, SetFollowingEvent the event a command ends
// with. Received gives the last request of a type as the instrument decoded it. SendEvent sends a device event to every
// client; DropLinks closes the client connections, as an instrument going out of reach does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;

[assembly: InternalsVisibleTo("Instruments.Tests")]

namespace XnpInstrument
{
    internal sealed class XnpInstrument : IDisposable
    {
        private const int HeaderSize = 14;
        private const ushort SupervisorAddress = 0xFFFF;

        private readonly TcpListener listener;
        private readonly List<Client> clients = new List<Client>();
        private readonly Dictionary<string, ushort> registeredNames = new Dictionary<string, ushort>();
        private readonly Dictionary<Type, KeyValuePair<RequestStatus, TrblSerializeRoot>> answers = new Dictionary<Type, KeyValuePair<RequestStatus, TrblSerializeRoot>>();
        private readonly Dictionary<Type, DeviceFuncBase> followingEvents = new Dictionary<Type, DeviceFuncBase>();
        private readonly Dictionary<Type, DeviceFuncBase> received = new Dictionary<Type, DeviceFuncBase>();
        private ushort nextAddress = 0x0100;
        private bool disposed;

        private sealed class Client
        {
            public TcpClient Tcp;
            public ushort Address;
        }

        /// <summary>Listens on 127.0.0.1:port (0 picks a free port, see <see cref="Port"/>).</summary>
        public XnpInstrument(int port, params Assembly[] protocolAssemblies)
        {
            foreach (Assembly assembly in protocolAssemblies)
                DeviceSetupHelper.Load(assembly);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "XnpInstrument" }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>Sends the event, as raised by the device at fromAddress, to every client.</summary>
        public void SendEvent(ushort fromAddress, DeviceFuncBase deviceEvent, byte commandHandle)
        {
            byte[] message = EventMessage(deviceEvent, commandHandle);
            lock (clients)
            {
                foreach (Client client in clients)
                    Send(client, fromAddress, 0, message);
            }
        }

        /// <summary>
        /// Answers the requests whose response is of the given type with this status and body (the
        /// response to give, or a GenericError for an error status) instead of a fresh response.
        /// </summary>
        public void SetAnswer(Type responseType, RequestStatus status, TrblSerializeRoot body)
        {
            lock (answers)
                answers[responseType] = new KeyValuePair<RequestStatus, TrblSerializeRoot>(status, body);
        }

        /// <summary>
        /// After answering a request whose response is of the given type, the device sends this
        /// event with the request's command handle, as an instrument ends a command it started.
        /// </summary>
        public void SetFollowingEvent(Type responseType, DeviceFuncBase deviceEvent)
        {
            lock (answers)
                followingEvents[responseType] = deviceEvent;
        }

        /// <summary>The last request of this type, as the instrument decoded it; null when none came.</summary>
        public T Received<T>() where T : DeviceFuncBase
        {
            DeviceFuncBase request;
            lock (answers)
                return received.TryGetValue(typeof(T), out request) ? (T)request : null;
        }

        /// <summary>Closes every client connection; clients may connect again.</summary>
        public void DropLinks()
        {
            lock (clients)
            {
                foreach (Client client in clients)
                    client.Tcp.Close();
                clients.Clear();
            }
        }

        public void Dispose()
        {
            disposed = true;
            listener.Stop();
            DropLinks();
        }

        private void Accept()
        {
            while (!disposed)
            {
                TcpClient tcp;
                try
                {
                    tcp = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                tcp.NoDelay = true;
                new Thread(() => Serve(tcp)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient tcp)
        {
            var client = new Client { Tcp = tcp };
            try
            {
                Stream stream = tcp.GetStream();
                ushort previous = ReadHeader(stream).FromAddress;
                lock (clients)
                {
                    client.Address = previous != 0 ? previous : nextAddress++;
                    clients.Add(client);
                    Send(client, SupervisorAddress, 0, new byte[0]);
                }

                while (true)
                {
                    XnpHeader header = ReadHeader(stream);
                    byte[] message = new byte[(ushort)header.PackageSize];
                    stream.ReadExactly(message, 0, message.Length);
                    if (message.Length > 0 && header.Counter != (TU16)(ushort)0)
                    {
                        byte[] followingEvent;
                        byte[] answer = Answer(client, message, out followingEvent);
                        lock (clients)
                        {
                            Send(client, header.ToAddress, header.Counter, answer);
                            if (followingEvent != null)
                                Send(client, header.ToAddress, 0, followingEvent);
                        }
                    }
                }
            }
            catch (Exception)
            {
                lock (clients)
                    clients.Remove(client);
                tcp.Close();
            }
        }

        private byte[] Answer(Client client, byte[] message, out byte[] followingEvent)
        {
            followingEvent = null;
            var reader = new BinaryReader(new MemoryStream(message));
            var request = new FiHeader();
            request.ParseBinaryStream(reader);
            DeviceFuncBase decoded = request.GetDeviceFuncBase();
            try
            {
                decoded.ParseBinaryStream(new BinaryReader(new MemoryStream(message, (int)reader.BaseStream.Position, message.Length - (int)reader.BaseStream.Position)));
                lock (answers)
                    received[decoded.GetType()] = decoded;
            }
            catch (Exception)
            {
                // a request the instrument cannot decode is still answered below
            }
            var header = new FiHeader(request.InterfaceId, FiMessageType.Response, request.MessageId, request.Timeout, request.CommandHandle, RequestStatus.Ok, 0);

            request.MessageType = FiMessageType.Response;
            DeviceFuncBase response = request.GetDeviceFuncBase();
            if (response == null)
            {
                header.RequestStatus = RequestStatus.ProtocolError;
                return Serialize(header, new GenericError(7, "Requested operation is not supported."));
            }

            KeyValuePair<RequestStatus, TrblSerializeRoot> answer;
            DeviceFuncBase deviceEvent;
            lock (answers)
            {
                if (followingEvents.TryGetValue(response.GetType(), out deviceEvent))
                    followingEvent = EventMessage(deviceEvent, request.CommandHandle);
                if (answers.TryGetValue(response.GetType(), out answer))
                {
                    header.RequestStatus = answer.Key;
                    return Serialize(header, answer.Value);
                }
            }

            var register = response as RegisterClientToSupervisor2_Response;
            if (register != null)
            {
                var registerRequest = new RegisterClientToSupervisor2_Request();
                registerRequest.ParseBinaryStream(reader);
                string name = registerRequest.ClientName;
                lock (registeredNames)
                {
                    ushort address;
                    if (registeredNames.TryGetValue(name, out address))
                    {
                        register.Result = ClientRegisterErrorFlags.AlreadyRegistered | ClientRegisterErrorFlags.SameName | ClientRegisterErrorFlags.Unlocked
                            | (address == client.Address ? ClientRegisterErrorFlags.SameAddess : ClientRegisterErrorFlags.None);
                    }
                    registeredNames[name] = client.Address;
                }
            }
            return Serialize(header, response);
        }

        private static byte[] EventMessage(DeviceFuncBase deviceEvent, byte commandHandle)
        {
            var header = new FiHeader(deviceEvent.Func_InterfaceId, FiMessageType.DeviceEvent, deviceEvent.Func_Id, 0, commandHandle, RequestStatus.Ok, 0);
            return Serialize(header, deviceEvent);
        }

        private static byte[] Serialize(TrblSerializeRoot header, TrblSerializeRoot body)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                header.ToBinaryStream(writer);
                if (body != null)
                    body.ToBinaryStream(writer);
                return stream.ToArray();
            }
        }

        private static void Send(Client client, ushort from, ushort counter, byte[] message)
        {
            var header = new XnpHeader(1, PackageType.Xnp, client.Address, from, (ushort)message.Length, counter, new TU32());
            try
            {
                Stream stream = client.Tcp.GetStream();
                stream.Write(Serialize(header, null));
                stream.Write(message);
            }
            catch (Exception)
            {
                client.Tcp.Close();
            }
        }

        private static XnpHeader ReadHeader(Stream stream)
        {
            byte[] buffer = new byte[HeaderSize];
            stream.ReadExactly(buffer, 0, HeaderSize);
            var header = new XnpHeader();
            header.ParseBinaryStream(new BinaryReader(new MemoryStream(buffer)));
            return header;
        }

        /// <summary>Runs the instrument on the port given as argument (default: a free port) until Enter.</summary>
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            using (var instrument = new XnpInstrument(port))
            {
                Console.WriteLine("XNP instrument stand-in listening on 127.0.0.1:{0}", instrument.Port);
                Console.ReadLine();
            }
        }
    }
}
