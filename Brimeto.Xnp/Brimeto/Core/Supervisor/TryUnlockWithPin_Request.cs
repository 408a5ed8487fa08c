/*
 * Carries the TryUnlockWithPin request: a single TStringA code that ToBinaryStream writes and
 * ParseBinaryStream unpacks through Globals.UnPack. The id 45, the name and a DefaultTimeOut of 2
 * match TryUnlockWithPin_Response, which returns the outcome and the remaining tries.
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
    internal class TryUnlockWithPin_Request : DeviceRequest<TryUnlockWithPin_Request>
    {
        public const byte Id = 45;
        ///***********************************************************
        /// private members
        ///***********************************************************
        private TStringA _Code;
        ///***********************************************************
        /// Constructors
        ///***********************************************************
        public TryUnlockWithPin_Request()
        {
            // Starts with a newly constructed TStringA so the field is set before any code is
            // assigned.
            _Code = new TStringA();
        }

        /// <summary>
        /// Keeps the given string as it is; no check of its length or content is made here.
        /// </summary>
        public TryUnlockWithPin_Request(TStringA code)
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
            get { return "TryUnlockWithPin"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The whole payload is the code string, written in TStringA's own format.
                _Code.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _Code);

                // Set only after the string has been read in full.
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // Marks the failed parse, then rethrows the original exception.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
