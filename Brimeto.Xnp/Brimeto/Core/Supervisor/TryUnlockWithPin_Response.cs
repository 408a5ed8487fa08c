/*
 * Holds the reply to TryUnlockWithPin: a TBool that says whether the code unlocked, and a TU8
 * count of tries remaining. ToBinaryStream writes the flag and then the count. ParseBinaryStream
 * unpacks them in that order through Globals.UnPack and sets Parsed to Complete or Failed. The id
 * 45, the name and the timeout of 2 mirror TryUnlockWithPin_Request.
 */
using System;
using System.IO;

using System.Linq;

using Brimeto.Types;
using System.ComponentModel;

using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Response]
    internal class TryUnlockWithPin_Response : DeviceResponse<TryUnlockWithPin_Response>
    {
        public const byte Id = 45;
        ///***********************************************************
        /// private members
        ///***********************************************************
        private TBool _UnlockSuccessful;
        private TU8 _TriesRemaining;
        ///***********************************************************
        /// Constructors
        ///***********************************************************
        public TryUnlockWithPin_Response()
        {
            // A fresh default TBool and TU8, so both fields hold values before a parse.
            _UnlockSuccessful = new TBool();
            _TriesRemaining = new TU8();
        }

        /// <summary>
        /// Stores both values as given; nothing here ties the count to the success flag.
        /// </summary>
        public TryUnlockWithPin_Response(TBool unlockSuccessful, TU8 triesRemaining)
        {
            _UnlockSuccessful = unlockSuccessful;
            _TriesRemaining = triesRemaining;
        }

        ///***********************************************************
        /// public access methode's
        ///***********************************************************
        public TBool UnlockSuccessful { get { return _UnlockSuccessful; } set { _UnlockSuccessful = value; } }
        public TU8 TriesRemaining { get { return _TriesRemaining; } set { _TriesRemaining = value; } }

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
                // The success flag comes before the count on the wire, and ParseBinaryStream
                // depends on that order.
                _UnlockSuccessful.ToBinaryStream(writer);
                _TriesRemaining.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _UnlockSuccessful);
                Globals.UnPack(reader, out _TriesRemaining);

                // Set to Complete only after both fields have been read.
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // If the count fails to read, the flag may already be updated. Failed marks that
                // partial state before the rethrow.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
