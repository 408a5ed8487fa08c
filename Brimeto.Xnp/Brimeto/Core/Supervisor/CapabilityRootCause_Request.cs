/*
 * Carries the request half of the CapabilityRootCause exchange, which is a single
 * CapabilityStatusType value. ToBinaryStream writes it through TrblSerializeRoot.WriteEnum, and
 * ParseBinaryStream reads it back with ReadEnum. The function id 44 and the name match
 * CapabilityRootCause_Response, which pairs the two messages. The base-class overrides supply the
 * fixed id, name, interface id and timeout.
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
    internal class CapabilityRootCause_Request : DeviceRequest<CapabilityRootCause_Request>
    {
        /// <summary>
        /// Keep this equal to CapabilityRootCause_Response.Id, since both classes describe the one
        /// function.
        /// </summary>
        public const byte Id = 44;
        ///***********************************************************
        /// private members
        ///***********************************************************
        private CapabilityStatusType _CapabilityStatusType;
        ///***********************************************************
        /// Constructors
        ///***********************************************************
        public CapabilityRootCause_Request()
        {
            // This is the default state until a parse or a property set fills in a real status.
            _CapabilityStatusType = CapabilityStatusType.None;
        }

        /// <summary>
        /// Stores the argument as given, with no check of its range.
        /// </summary>
        public CapabilityRootCause_Request(CapabilityStatusType capabilityStatusType)
        {
            _CapabilityStatusType = capabilityStatusType;
        }

        ///***********************************************************
        /// public access methode's
        ///***********************************************************
        public CapabilityStatusType CapabilityStatusType { get { return _CapabilityStatusType; } set { _CapabilityStatusType = value; } }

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
                // This one enum is the whole payload, so this write and the ReadEnum in
                // ParseBinaryStream must stay symmetric or the other side reads a different value.
                TrblSerializeRoot.WriteEnum<CapabilityStatusType>(_CapabilityStatusType, writer); 
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _CapabilityStatusType = (CapabilityStatusType)TrblSerializeRoot.ReadEnum<CapabilityStatusType>(reader);

                // Set to Complete only after the value has been read, so a failed read never
                // leaves Complete set.
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // Records the failure, then rethrows so the caller still gets the original
                // exception.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
