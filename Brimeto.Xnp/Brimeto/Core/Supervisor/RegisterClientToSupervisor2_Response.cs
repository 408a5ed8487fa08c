/*
 * Holds the reply to RegisterClientToSupervisor2: a ClientRegisterErrorFlags result, the
 * supervisor's DeviceInstance, a ClientInfo for the registered client and a TArray<ClientInfo> of
 * duplicates. The duplicates are exposed as ClientInfo[] through casts. ToBinaryStream writes the
 * result enum through TrblSerializeRoot first, then each of the three structured fields through
 * its own ToBinaryStream. ParseBinaryStream reads the enum and then unpacks the others in that
 * same order. IsInternal is true, as on the request, and id 43 ties the pair together.
 */
using System;
using System.IO;

using System.Linq;

using Brimeto.Types;

using Brimeto.Core.CommonTypes;

using System.ComponentModel;

using Brimeto.Types.Devices;
using Brimeto.Core;

namespace Brimeto.Core.Supervisor
{
    [Response]
    internal class RegisterClientToSupervisor2_Response : DeviceResponse<RegisterClientToSupervisor2_Response>
    {
        public const byte Id = 43;
        ///***********************************************************
        /// private members
        ///***********************************************************
        private ClientRegisterErrorFlags _Result;
        private DeviceInstance _SupervisorInstance;
        private ClientInfo _Information;
        private TArray<ClientInfo> _Duplicates;
        ///***********************************************************
        /// Constructors
        ///***********************************************************
        public RegisterClientToSupervisor2_Response()
        {
            // Result starts at None and the other fields at fresh instances, so each field holds
            // an object before any parse or property set.
            _Result = ClientRegisterErrorFlags.None;
            _SupervisorInstance = new DeviceInstance();
            _Information = new ClientInfo();
            _Duplicates = new TArray<ClientInfo>();
        }

        /// <summary>
        /// Stores all four arguments as given, including the duplicates array, without checks.
        /// </summary>
        public RegisterClientToSupervisor2_Response(ClientRegisterErrorFlags result, DeviceInstance supervisorInstance, ClientInfo information, TArray<ClientInfo> duplicates)
        {
            _Result = result;
            _SupervisorInstance = supervisorInstance;
            _Information = information;
            _Duplicates = duplicates;
        }

        ///***********************************************************
        /// public access methode's
        ///***********************************************************
        public ClientRegisterErrorFlags Result { get { return _Result; } set { _Result = value; } }
        public DeviceInstance SupervisorInstance { get { return _SupervisorInstance; } set { _SupervisorInstance = value; } }
        public ClientInfo Information { get { return _Information; } set { _Information = value; } }
        /// <summary>
        /// Converts between TArray&lt;ClientInfo&gt; and ClientInfo[] with explicit casts in both
        /// directions.
        /// </summary>
        public ClientInfo[] Duplicates { get { return (ClientInfo[])_Duplicates; } set { _Duplicates = (TArray<ClientInfo>)value; } }

        ///***********************************************************
        /// methode's from baseclass
        ///***********************************************************
        [DefaultValue(false)]
        public override bool IsInternal
        {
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
                // The result flags lead the payload, so a reader gets the outcome before the
                // supervisor and client data.
                TrblSerializeRoot.WriteEnum<ClientRegisterErrorFlags>(_Result, writer);
                _SupervisorInstance.ToBinaryStream(writer);
                _Information.ToBinaryStream(writer);
                // The duplicates list comes last, and ParseBinaryStream also unpacks it last.
                _Duplicates.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the enum through TrblSerializeRoot and casts the result back to
                // ClientRegisterErrorFlags. This must come before the three UnPack calls to match
                // the write order.
                _Result = (ClientRegisterErrorFlags)TrblSerializeRoot.ReadEnum<ClientRegisterErrorFlags>(reader);
                Globals.UnPack(reader, out _SupervisorInstance);
                Globals.UnPack(reader, out _Information);
                Globals.UnPack(reader, out _Duplicates);

                // Set to Complete only after the duplicates list, the final field, has been read.
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // Earlier fields may already be overwritten. Failed records the incomplete parse
                // before the exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
