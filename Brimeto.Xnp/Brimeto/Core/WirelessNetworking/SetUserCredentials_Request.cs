/*
 * Sends a user name and password to the device as two wide strings, written name first and read
 * back in the same order. Both fields are settable public properties with no validation. The
 * password is serialized exactly as stored, with no transformation in this class.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    [Brimeto.Types.Request]
        internal class SetUserCredentials_Request : Brimeto.Types.Devices.DeviceRequest<SetUserCredentials_Request>
        {
            public const byte Id = 0x02;

            private Brimeto.Types.TStringW _name;
            private Brimeto.Types.TStringW _password;

            public SetUserCredentials_Request()
            {
                // Both strings default to empty instances, so ToBinaryStream has objects to call
                // into on a freshly constructed request.
                _name = new Brimeto.Types.TStringW();
                _password = new Brimeto.Types.TStringW();
            }

            public SetUserCredentials_Request(Brimeto.Types.TStringW name, Brimeto.Types.TStringW password)
            {
                _name = name;
                _password = password;
            }

            public Brimeto.Types.TStringW Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public Brimeto.Types.TStringW Password
            {
                get { return _password; }
                set { _password = value; }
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
                get { return ("SetUserCredentials"); }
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
                    // Name must come before password, because ParseBinaryStream assigns the first
                    // string read to the name and the second to the password.
                    _name.ToBinaryStream(writer);
                    _password.ToBinaryStream(writer);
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
                    // Each UnPack reads one string whose extent is set by TStringW's own encoding;
                    // count is not passed in.
                    Brimeto.Types.Globals.UnPack(reader, out _name);
                    Brimeto.Types.Globals.UnPack(reader, out _password);
                    Parsed = Brimeto.Types.ParsedStatus.Complete;
                }
                catch (Exception)
                {
                    // If the password read fails, the name has already been replaced. Parsed
                    // becomes Failed before the exception is rethrown.
                    Parsed = Brimeto.Types.ParsedStatus.Failed;
                    throw;
                }
            }
        }
}
