/*
 * Holds the PrepareComplete event, which derives from DeviceEventFromServer and uses interface
 * 0xfc and function id 0x01, the same as Prepare_Request and Prepare_Response. It carries a
 * status, session info, a client id, a current state and a list of device handler infos.
 * ToBinaryStream and ParseBinaryStream handle these fields in that order, with the two enums going
 * through TrblSerializeRoot. Unlike the Prepare request and response, this class does not override
 * DefaultTimeOut.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.InstrumentConnect
{
    [DeviceEvent]
    class PrepareComplete_Event
        : DeviceEventFromServer<PrepareComplete_Event>
    {
        private PrepareStatus status;
        private SessionInfo session;
        private TStringA clientId;
        private StateId currentState;
        private TArray<DeviceHandlerInfo> devices;

        public const byte Id = 0x01;
        /// <summary>
        /// The defaults give None for both enums and empty objects elsewhere, so no field is null
        /// before a parse or a write.
        /// </summary>
        public PrepareComplete_Event() 
        {
            this.status = PrepareStatus.None;


            clientId = new TStringA();



            currentState = StateId.None;


            session = new SessionInfo();



            devices = new TArray<DeviceHandlerInfo>();

        }
    
        public PrepareComplete_Event(PrepareStatus status, SessionInfo session, TStringA clientId, StateId currentState, TArray<DeviceHandlerInfo> devices) 
        {
            this.status = status;

            this.session = session;

            this.clientId = clientId;

            this.currentState = currentState;

            this.devices = devices;

        }


        public PrepareStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        public SessionInfo Session
        {
            get { return session; }
            set { session = value; }
        }
        public TStringA ClientId
        {
            get { return clientId; }
            set { clientId = value; }
        }
        public StateId CurrentState
        {
            get { return currentState; }
            set { currentState = value; }
        }
        /// <summary>
        /// Returning the TArray field as an array, and accepting an array for it, compiles only
        /// through conversions between TArray&lt;DeviceHandlerInfo&gt; and DeviceHandlerInfo[] that
        /// TArray defines.
        /// </summary>
        public DeviceHandlerInfo[] Devices
        {
            get { return devices; }
            set { devices = value; }
        }


        public override byte Func_Id
        {
            get { return Id; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override string Func_Name
        {
            get { return "PrepareComplete"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xfc; }
        }


        /// <summary>
        /// The wire order is status, session, client id, current state, devices, and
        /// ParseBinaryStream reads in the same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum(status, writer);

                session.ToBinaryStream(writer);

                clientId.ToBinaryStream(writer);

                TrblSerializeRoot.WriteEnum(currentState, writer);

                devices.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This mirrors ToBinaryStream field by field, and the count argument is unused. If an
        /// exception occurs partway, Parsed is set to Failed and the fields read so far keep their
        /// new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                status = (PrepareStatus)TrblSerializeRoot.ReadEnum<PrepareStatus>(reader);

                Globals.UnPack(reader, out session);

                Globals.UnPack(reader, out clientId);

                currentState = (StateId)TrblSerializeRoot.ReadEnum<StateId>(reader);

                Globals.UnPack(reader, out devices);

                Parsed = ParsedStatus.Complete;

            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }



}
