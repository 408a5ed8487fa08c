using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Brimeto.Core.Battery;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Reflection;
using Xunit;

namespace Instruments.Tests
{
    /// <summary>XNP client SDK (008): wire format, registration, and the client against the instrument stand-in.
    /// Shares a collection with SxSeriesTests, which loads its messages into the same static registry.</summary>
    [Collection("XNP registry")]
    public class XnpTests
    {
        private static byte[] Write(ITrblTypeSerialize value)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                value.ToBinaryStream(writer);
                return stream.ToArray();
            }
        }

        private static T Read<T>(byte[] bytes) where T : new()
        {
            T value;
            Globals.UnPack(new BinaryReader(new MemoryStream(bytes)), out value);
            return value;
        }

        private static void RoundTrip<T>(T value, int size) where T : TrblType, new()
        {
            byte[] bytes = Write(value);
            Assert.Equal(size, bytes.Length);
            Assert.Equal(value, Read<T>(bytes));
        }

        [Fact]
        public void FoundationTypesRoundTripInTheirWireSize()
        {
            RoundTrip(new TU8(200), 1);
            RoundTrip(new TU16(60000), 2);
            RoundTrip(new TU32(4000000000), 4);
            RoundTrip(new TU64(ulong.MaxValue), 8);
            RoundTrip(new TS8(-100), 1);
            RoundTrip(new TS16(-30000), 2);
            RoundTrip(new TS32(-2000000000), 4);
            RoundTrip(new TS64(long.MinValue), 8);
            RoundTrip(new TD32(1.5f), 4);
            RoundTrip(new TD64(-2.25), 8);
            RoundTrip(new TBool(true), 1);
            RoundTrip(new TStringA("abc"), 4);
            RoundTrip(new TStringW("äb"), 5);
            RoundTrip(new TBlob(new byte[] { 1, 2, 3 }), 7);
            Assert.Equal(new byte[] { 0x04, 0x03, 0x02, 0x01 }, Write(new TU32(0x01020304)));
            Assert.True(new TU16(7) == new TU16(7) && new TU32(1) != new TU32(2));
            var parsed = new TBlob();
            parsed.ParseString(new TBlob(new byte[] { 1, 2, 3 }).ToString());
            Assert.Equal(new byte[] { 1, 2, 3 }, parsed.Data);
            Assert.Equal(new TBlob(new byte[] { 1, 2, 3 }).GetHashCode(), parsed.GetHashCode());
        }

        [Fact]
        public void EveryProtocolInterfaceHasRegisteredMessagesThatRoundTrip()
        {
            var interfaces = typeof(GenericError).Assembly.GetCustomAttributes<ProtocolInterfaceAttribute>().Select(a => (byte)a.Id).ToList();
            Assert.Equal(14, interfaces.Count);
            foreach (byte interfaceId in interfaces)
            {
                var messages = DeviceSetupHelper.RequestFunctions.Values.Concat(DeviceSetupHelper.ResponseFunctions.Values)
                    .Where(f => f.Func_InterfaceId == interfaceId).ToList();
                Assert.True(messages.Count > 0, "no messages registered for interface " + interfaceId);
                DeviceFuncBase message = (DeviceFuncBase)Activator.CreateInstance(messages[0].GetType());
                byte[] bytes = Write(message);
                var copy = (DeviceFuncBase)Activator.CreateInstance(message.GetType());
                var reader = new BinaryReader(new MemoryStream(bytes));
                copy.ParseBinaryStream(reader);
                Assert.Equal(bytes.Length, reader.BaseStream.Position);
                Assert.Equal(bytes, Write(copy));
            }
        }

        [Fact]
        public void FiHeaderAndGenericErrorParseFromTheWire()
        {
            byte[] bytes = { 0xFF, 2, 43, 0x34, 0x12, 9, (byte)RequestStatus.ProtocolError, 0, 7, 3, (byte)'b', (byte)'a', (byte)'d' };
            var reader = new BinaryReader(new MemoryStream(bytes));
            var header = new FiHeader();
            header.ParseBinaryStream(reader);
            var error = new GenericError();
            error.ParseBinaryStream(reader);

            Assert.Equal(new FiHeader(0xFF, FiMessageType.Response, 43, 0x1234, 9, RequestStatus.ProtocolError, 0), header);
            Assert.Equal(ParsedStatus.Complete, header.Parsed);
            Assert.Equal(7, (byte)error.ErrorCode);
            Assert.Equal("bad", (string)error.ErrorString);
            Assert.Equal(bytes.Length, reader.BaseStream.Position);
        }

        [Fact]
        public void LengthIsWrittenInSevenBitGroups()
        {
            foreach (var (length, expected) in new[] { (0, new byte[] { 0 }), (127, new byte[] { 0x7F }), (300, new byte[] { 0xAC, 0x02 }), (65535, new byte[] { 0xFF, 0xFF, 0x03 }) })
            {
                var stream = new MemoryStream();
                Globals.WriteLength(length, new BinaryWriter(stream));
                Assert.Equal(expected, stream.ToArray());
                stream.Position = 0;
                Assert.Equal(length, Globals.ReadLength(new BinaryReader(stream)));
            }
        }

        /// <summary>A request no instrument knows.</summary>
        internal class UnknownRequest : DeviceRequest<UnknownRequest>
        {
            public override byte Func_Id { get { return 200; } }

            public override byte Func_InterfaceId { get { return 0x77; } }
        }

        private static XnpClientHandler Connect(XnpInstrument.XnpInstrument instrument, string name = null)
        {
            var client = new XnpClientHandler(name ?? "XnpTests " + Guid.NewGuid());
            var link = new XnpTcpLinkInfo(new IPEndPoint(IPAddress.Loopback, 0), new IPEndPoint(IPAddress.Loopback, instrument.Port));
            IRequestInfo info = client.Connect(link, InstrumentAccessLevel.User, (level, seed) => 0u, (PinPukCallback)null);
            Assert.True(info.IsOk, info.ToString());
            return client;
        }

        [Fact]
        public void ClientRegistersSendsRequestsAndGetsErrors()
        {
            using (var instrument = new XnpInstrument.XnpInstrument(0))
            using (XnpClientHandler client = Connect(instrument))
            {
                Assert.Equal(XnpConnectionState.Connected, client.ConnectionState);
                Assert.NotEqual(0, client.Address);

                IRequestInfo info = client.SupervisorHandler.SendRequest(new GetDeviceInfo_Request(0, 0, 0), out GetDeviceInfo_Response devices);
                Assert.True(info.IsOk, info.ToString());
                Assert.NotNull(devices);

                info = client.SupervisorHandler.SendRequest(new UnknownRequest(), out GetDeviceInfo_Response none);
                Assert.Equal(RequestStatus.ProtocolError, info.Status);
                Assert.Equal(7, (byte)info.ErrorInfo.ErrorCode);
                Assert.Null(none);
                Assert.True(client.Disconnect().IsOk);
                Assert.Equal(XnpConnectionState.Disconnected, client.ConnectionState);
            }
        }

        [Fact]
        public void DeviceEventReachesTheDeviceHandler()
        {
            using (var instrument = new XnpInstrument.XnpInstrument(0))
            using (XnpClientHandler client = Connect(instrument))
            {
                var received = new ManualResetEvent(false);
                IEventData data = null;
                client.SupervisorHandler.FiEvent += (sender, header, eventData) => { data = eventData; received.Set(); };

                instrument.SendEvent(0xFFFF, new PowerChanged_Event(new BatteryStatus { BatteryFlag = Flag.Charging }), 5);

                Assert.True(received.WaitOne(5000));
                Assert.Equal(Flag.Charging, Assert.IsType<PowerChanged_Event>(data).Status.BatteryFlag);
            }
        }

        [Fact]
        public void LinkGoesDownAndComesBack()
        {
            using (var instrument = new XnpInstrument.XnpInstrument(0))
            using (XnpClientHandler client = Connect(instrument))
            {
                var states = new System.Collections.Concurrent.BlockingCollection<XnpConnectionState>();
                client.ConnectionEvent += (sender, info) => states.Add(info.ConnectionState);

                instrument.DropLinks();

                Assert.True(states.TryTake(out XnpConnectionState down, 5000));
                Assert.Equal(XnpConnectionState.LinkDown, down);
                Assert.True(states.TryTake(out XnpConnectionState up, 10000));
                Assert.Equal(XnpConnectionState.Connected, up);
                Assert.True(client.SupervisorHandler.SendRequest(new GetState_Request(), out GetState_Response state).IsOk);

                // An older supervisor refuses the newer register request; the reconnect falls back.
                instrument.SetAnswer(typeof(RegisterClientToSupervisor2_Response), RequestStatus.ProtocolError, new GenericError(7, "Requested operation is not supported."));
                instrument.DropLinks();

                Assert.True(states.TryTake(out down, 5000));
                Assert.Equal(XnpConnectionState.LinkDown, down);
                Assert.True(states.TryTake(out up, 10000));
                Assert.Equal(XnpConnectionState.Connected, up);
            }
        }

        [Fact]
        public void FileWriteReachesTheInstrumentWithItsValues()
        {
            using (var instrument = new XnpInstrument.XnpInstrument(0))
            using (XnpClientHandler client = Connect(instrument))
            {
                var request = new WriteFile_Request(3u, new TBlob(new byte[] { 7, 8, 9 }), FileArea.Temp, "job/a.txt", 60000u);
                Assert.True(client.SupervisorHandler.SendRequest(request, out WriteFile_Response response).IsOk);

                WriteFile_Request received = instrument.Received<WriteFile_Request>();
                Assert.Equal(3u, (uint)received.Count);
                Assert.Equal(new byte[] { 7, 8, 9 }, (byte[])received.Buffer);
                Assert.Equal(FileArea.Temp, received.FileArea);
                Assert.Equal("job/a.txt", (string)received.FileName);
                Assert.Equal(60000u, (uint)received.Offset);

                // The instrument writes 4 bytes of each chunk, so the rest follows at offset 4.
                instrument.SetAnswer(typeof(WriteFile_Response), RequestStatus.Ok, new WriteFile_Response(4u));
                new FileTransferDevice(client.SupervisorHandler, null).WriteFileToDevice(FileArea.Temp, "job/b.txt", new BinaryReader(new MemoryStream(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 })));
                received = instrument.Received<WriteFile_Request>();
                Assert.Equal(4u, (uint)received.Offset);
                Assert.Equal(new byte[] { 5, 6, 7, 8 }, (byte[])received.Buffer);
            }
        }

        [Fact]
        public void WrapperTraceFileTurnsOnTheTrafficAndTextTraces()
        {
            // The marker and the trace sit in the working folder; no other collection makes XNP clients.
            string name = "XnpTests " + Guid.NewGuid();
            string traceFile = "XnpClientTraffic_" + name + ".trace";
            File.WriteAllText("wrapper.trace", "");
            try
            {
                using (var instrument = new XnpInstrument.XnpInstrument(0))
                using (XnpClientHandler client = Connect(instrument, name))
                    Assert.True(client.SupervisorHandler.SendRequest(new GetState_Request(), out GetState_Response state).IsOk);

                var sent = new List<byte>();
                using (var reader = new BinaryReader(File.OpenRead(traceFile)))
                {
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        var record = new Trace_Event();
                        record.ParseBinaryStream(reader);
                        if (record.TraceHeader.DataTypeId == TrafficLogClient.TypeId)
                        {
                            TrafficLogClient traffic = Read<TrafficLogClient>(record.TraceData.Data);
                            Assert.Equal(name, (string)traffic.From.Name);
                            sent.Add(traffic.FiHead.MessageId);
                        }
                    }
                }
                Assert.Contains(new GetState_Request().Func_Id, sent);
                Assert.Contains("Client trace enabled.", File.ReadAllText("XnpClientTrace_" + name + ".txt"));
            }
            finally
            {
                File.Delete("wrapper.trace");
                File.Delete(traceFile);
                File.Delete("XnpClientTrace_" + name + ".txt");
            }
        }
    }
}
