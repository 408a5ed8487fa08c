/*
 * Builds the RegisterClientToSupervisor2 request, which sends a TU32 flag word, a TU32 client id
 * and a TStringA client name. ToBinaryStream writes them in that order, and ParseBinaryStream
 * unpacks them in the same order through Globals.UnPack, marking Parsed Complete or Failed. Unlike
 * most supervisor messages beside it, IsInternal returns true. The id 43, the name and the timeout
 * of 3 match RegisterClientToSupervisor2_Response.
 */
using System;
using System.IO;

using System.Linq;

using Brimeto.Types;
using System.ComponentModel;

using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Request]
    internal class RegisterClientToSupervisor2_Request : DeviceRequest<RegisterClientToSupervisor2_Request>
    {
        public const byte Id = 43;
        ///***********************************************************
        /// private members
        ///***********************************************************
        private TU32 _Flags;
        private TU32 _ClientId;
        private TStringA _ClientName;
        ///***********************************************************
        /// Constructors
        ///***********************************************************
        public RegisterClientToSupervisor2_Request()
        {
            // Fresh default instances, so each field has a value to write even if no property is
            // set.
            _Flags = new TU32();
            _ClientId = new TU32();
            _ClientName = new TStringA();
        }

        /// <summary>
        /// Stores the arguments as passed, with no check on the flag bits, the id or the name.
        /// </summary>
        public RegisterClientToSupervisor2_Request(TU32 flags, TU32 clientId, TStringA clientName)
        {
            _Flags = flags;
            _ClientId = clientId;
            _ClientName = clientName;
        }

        ///***********************************************************
        /// public access methode's
        ///***********************************************************
        public TU32 Flags { get { return _Flags; } set { _Flags = value; } }
        public TU32 ClientId { get { return _ClientId; } set { _ClientId = value; } }
        public TStringA ClientName { get { return _ClientName; } set { _ClientName = value; } }

        ///***********************************************************
        /// methode's from baseclass
        ///***********************************************************
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // Returns true even though the attribute above says DefaultValue(false); the matching
            // response class also returns true.
            get { return true; }
        }

        public override byte Func_Id
        {
            get { return Id; }
        }

        public override string Func_Name
        {
            get { return "RegisterClientToSupervisor2"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The wire order is flags, client id, then client name, and ParseBinaryStream must
                // read in this same order.
                _Flags.ToBinaryStream(writer);
                _ClientId.ToBinaryStream(writer);
                _ClientName.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _Flags);
                Globals.UnPack(reader, out _ClientId);
                Globals.UnPack(reader, out _ClientName);

                // Complete is set only once the name, the last field, has been unpacked.
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // Fields read before the failure keep their new values. Failed flags the object,
                // and the exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
