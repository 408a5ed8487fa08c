/*
 * Holds the reply to CapabilityRootCause: two lists of TU16 values, RootCauses and
 * MainCapabilities, kept as TArray<TU16> and exposed as plain TU16[] through conversion casts.
 * ToBinaryStream writes the root-cause list and then the main-capability list. ParseBinaryStream
 * unpacks them in that same order through Globals.UnPack. The order is the wire format, so both
 * methods must change together. Parsed records whether the last parse finished or failed.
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
    internal class CapabilityRootCause_Response : DeviceResponse<CapabilityRootCause_Response>
    {
        public const byte Id = 44;
        ///***********************************************************
        /// private members
        ///***********************************************************
        private TArray<TU16> _RootCauses;
        private TArray<TU16> _MainCapabilities;
        ///***********************************************************
        /// Constructors
        ///***********************************************************
        public CapabilityRootCause_Response()
        {
            // Starts with empty arrays so both fields refer to an array before either property is
            // set.
            _RootCauses = new TArray<TU16>();
            _MainCapabilities = new TArray<TU16>();
        }

        /// <summary>
        /// Keeps the given arrays as passed; nothing here replaces a null argument.
        /// </summary>
        public CapabilityRootCause_Response(TArray<TU16> rootCauses, TArray<TU16> mainCapabilities)
        {
            _RootCauses = rootCauses;
            _MainCapabilities = mainCapabilities;
        }

        ///***********************************************************
        /// public access methode's
        ///***********************************************************
        public TU16[] RootCauses { get { return (TU16[])_RootCauses; } set { _RootCauses = (TArray<TU16>)value; } }
        /// <summary>
        /// Both properties convert between TArray&lt;TU16&gt; and TU16[] with explicit casts in
        /// both directions, so reads and assignments go through those conversions rather than
        /// handing out the field itself.
        /// </summary>
        public TU16[] MainCapabilities { get { return (TU16[])_MainCapabilities; } set { _MainCapabilities = (TArray<TU16>)value; } }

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
            get { return "CapabilityRootCause"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Root causes go first and ParseBinaryStream reads them first, so swapping these
                // two lines alone would make each list land in the other's field.
                _RootCauses.ToBinaryStream(writer);
                _MainCapabilities.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _RootCauses);
                Globals.UnPack(reader, out _MainCapabilities);

                // Set only after both lists have been unpacked.
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // If the second UnPack throws, the first list may already be replaced. Failed
                // marks that partial state before the exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
