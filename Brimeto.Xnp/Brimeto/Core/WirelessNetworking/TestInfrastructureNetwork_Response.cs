/*
 * Carries the outcome of TestInfrastructureNetwork as a 32-bit status code followed by a
 * wide-string message. ToBinaryStream writes the status and then the message. ParseBinaryStream
 * reads them back in that order and sets Parsed to Complete or Failed.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Response]
        internal class TestInfrastructureNetwork_Response :
            Brimeto.Types.Devices.DeviceResponse<TestInfrastructureNetwork_Response>
        {
            public const byte Id = 0xF1;

            /// <summary>
            /// This class does not interpret individual status codes; callers read StatusCode and
            /// Message as they were parsed.
            /// </summary>
            private Brimeto.Types.TU32 _statusCode;
            private Brimeto.Types.TStringW _message;

            public TestInfrastructureNetwork_Response()
            {
                // A default TU32 and an empty message serve as placeholders until
                // ParseBinaryStream or the setters fill them.
                _statusCode = new Brimeto.Types.TU32();
                _message = new Brimeto.Types.TStringW();
            }

            public TestInfrastructureNetwork_Response(Brimeto.Types.TU32 statusCode, Brimeto.Types.TStringW message)
            {
                _statusCode = statusCode;
                _message = message;
            }

            public Brimeto.Types.TU32 StatusCode
            {
                get { return _statusCode; }
                set { _statusCode = value; }
            }

            public Brimeto.Types.TStringW Message
            {
                get { return _message; }
                set { _message = value; }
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
                get { return ("TestInfrastructureNetwork"); }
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
                    // Status comes before message; reversing them would put the writer out of step
                    // with ParseBinaryStream, which unpacks the number first.
                    _statusCode.ToBinaryStream(writer);
                    _message.ToBinaryStream(writer);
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
                    // The status is read first, then the message string; if the message read
                    // throws, StatusCode already holds the new value.
                    Brimeto.Types.Globals.UnPack(reader, out _statusCode);
                    Brimeto.Types.Globals.UnPack(reader, out _message);
                    Parsed = Brimeto.Types.ParsedStatus.Complete; 
                }
                catch (Exception)
                {
                    // Marking Failed before rethrowing lets callers that catch the exception see
                    // that the fields are only partly updated.
                    Parsed = Brimeto.Types.ParsedStatus.Failed;
                    throw;
                }
            }
        }
}
