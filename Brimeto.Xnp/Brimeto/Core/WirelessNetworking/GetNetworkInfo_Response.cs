/*
 * Carries the device's answer to GetNetworkInfo: an SSID string plus network type, encryption type
 * and authentication mode enums. ToBinaryStream writes the four fields in that order, using the
 * string's own serializer and the shared WriteEnum helper. ParseBinaryStream reads them back in
 * the same order, so the two methods must change together. Parsed records whether the last read
 * finished.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Response]
        internal class GetNetworkInfo_Response : Brimeto.Types.Devices.DeviceResponse<GetNetworkInfo_Response>
        {
            public const byte Id = 0x04;

            /// <summary>
            /// These four fields are the whole payload, and no length or version field is written,
            /// so the wire layout is fixed entirely by field order.
            /// </summary>
            private Brimeto.Types.TStringW _ssid;
            private NetworkType _netType;
            private EncryptionType _encryption;
            private AuthenticationMode _authentication;

            public GetNetworkInfo_Response()
            {
                // Defaults to an empty SSID and the Invalid member of each enum until the fields
                // are set or parsed.
                _ssid = new Brimeto.Types.TStringW();
                _netType = NetworkType.Invalid;
                _encryption = EncryptionType.Invalid;
                _authentication = AuthenticationMode.Invalid;
            }

            /// <summary>
            /// Stores the arguments as given, without checks; a null ssid would only fail later,
            /// when ToBinaryStream calls into it.
            /// </summary>
            public GetNetworkInfo_Response(Brimeto.Types.TStringW ssid, NetworkType netType, EncryptionType encryption,
                                           AuthenticationMode authentication)
            {
                _ssid = ssid;
                _netType = netType;
                _encryption = encryption;
                _authentication = authentication;
            }

            public Brimeto.Types.TStringW Ssid
            {
                get { return _ssid; }
                set { _ssid = value; }
            }

            public NetworkType NetType
            {
                get { return _netType; }
                set { _netType = value; }
            }

            public EncryptionType Encryption
            {
                get { return _encryption; }
                set { _encryption = value; }
            }

            public AuthenticationMode Authentication
            {
                get { return _authentication; }
                set { _authentication = value; }
            }

            [DefaultValue(false)]
            public override bool IsInternal
            {
                get { return false; }
            }

            public override byte Func_Id
            {
                get { return Id; }
            }

            public override string Func_Name
            {
                get { return ("GetNetworkInfo"); }
            }

            public override byte Func_InterfaceId
            {
                get { return (253); }
            }

            public override Brimeto.Types.TU16 DefaultTimeOut
            {
                get { return ((ushort) 2); }
            }

            public override void ToBinaryStream(BinaryWriter writer)
            {
                try
                {
                    _ssid.ToBinaryStream(writer);
                    // Each enum is encoded by WriteEnum, and ReadEnum in ParseBinaryStream must
                    // mirror that encoding.
                    Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<NetworkType>(_netType, writer);
                    Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<EncryptionType>(_encryption, writer);
                    Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<AuthenticationMode>(_authentication, writer);
                }
                catch (Exception)
                {
                    throw;
                }
            }

            public override void ParseBinaryStream(BinaryReader reader, int count)
            {
                try
                {
                    // UnPack assigns the field directly through its out parameter, so a failure
                    // partway through leaves the earlier fields already overwritten.
                    Brimeto.Types.Globals.UnPack(reader, out _ssid);
                    // The read order follows the write order: network type, then encryption, then
                    // authentication.
                    _netType = (NetworkType) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<NetworkType>(reader);
                    _encryption = (EncryptionType) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<EncryptionType>(reader);
                    _authentication =
                        (AuthenticationMode) Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<AuthenticationMode>(reader);
                    Parsed = Brimeto.Types.ParsedStatus.Complete;
                }
                catch (Exception)
                {
                    // Failed is set before rethrowing so that callers inspecting Parsed can tell
                    // an incomplete read from a complete one.
                    Parsed = Brimeto.Types.ParsedStatus.Failed;               
                    throw;
                }
            }
        }
}
