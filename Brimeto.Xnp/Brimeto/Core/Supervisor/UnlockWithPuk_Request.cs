/*
 * Carries the UnlockWithPuk request: a single TStringA code, written by ToBinaryStream and
 * unpacked by ParseBinaryStream through Globals.UnPack. The id 46, the name and a DefaultTimeOut
 * of 3 match UnlockWithPuk_Response, whose reply carries no data.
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
    internal class UnlockWithPuk_Request : DeviceRequest<UnlockWithPuk_Request>
    {
        public const byte Id = 46;
        ///***********************************************************
        /// private members
        ///***********************************************************
        private TStringA _Code;
        ///***********************************************************
        /// Constructors
        ///***********************************************************
        public UnlockWithPuk_Request()
        {
            // Sets the code to a new TStringA so a default object has a code to write.
            _Code = new TStringA();
        }

        /// <summary>
        /// Keeps the argument as given, without checks.
        /// </summary>
        public UnlockWithPuk_Request(TStringA code)
        {
            _Code = code;
        }

        ///***********************************************************
        /// public access methode's
        ///***********************************************************
        public TStringA Code { get { return _Code; } set { _Code = value; } }

        ///***********************************************************
        /// methode's from baseclass
        ///***********************************************************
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
            get { return "UnlockWithPuk"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        public override TU16 DefaultTimeOut
        {
            // Returns 3, against 2 for TryUnlockWithPin.
            get { return 3; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The code string is the entire payload, and ParseBinaryStream reads exactly this
                // one value back.
                _Code.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _Code);

                // Set only after the code has been unpacked.
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // Records the failure and rethrows the original exception to the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
