/*
 * Builds the Prepare request under interface 0xfc from a client id, a subscriptions word, a target
 * state, a session timeout and a list of device instances. These are written in that order and
 * read back in the same order. Its DefaultTimeOut is 3, where the file transfer calls use 30.
 * Prepare_Response shares its function id and carries no payload. PrepareComplete_Event also has a
 * client id, a state and a device list.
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

    [Request]
    class Prepare_Request
        : DeviceRequest<Prepare_Request>
    {
        private TStringA clientId;
        /// <summary>
        /// This class stores and sends the value as it is and gives its bits no meaning.
        /// </summary>
        private TU32 subscriptions;
        private StateId targetState;
        /// <summary>
        /// This is a value sent on the wire, separate from DefaultTimeOut, which is a fixed
        /// property of the call.
        /// </summary>
        private TU32 sessionTimeOut;
        private TArray<DeviceInstance> devices;

        public const byte Id = 0x01;


        public Prepare_Request()
        {
            clientId = new TStringA();


            subscriptions = new TU32();


            targetState = StateId.None;


            sessionTimeOut = new TU32();


            devices = new TArray<DeviceInstance>();

        }

        public Prepare_Request(TStringA clientId, TU32 subscriptions, StateId targetState, TU32 sessionTimeOut, TArray<DeviceInstance> devices) 
        {
            this.clientId = clientId;

            this.subscriptions = subscriptions;

            this.targetState = targetState;

            this.sessionTimeOut = sessionTimeOut;

            this.devices = devices;

        }

        public TStringA ClientId
        {
            get { return clientId; }
            set { clientId = value; }
        }
        public TU32 Subscriptions
        {
            get { return subscriptions; }
            set { subscriptions = value; }
        }
        public StateId TargetState
        {
            get { return targetState; }
            set { targetState = value; }
        }
        public TU32 SessionTimeOut
        {
            get { return sessionTimeOut; }
            set { sessionTimeOut = value; }
        }
        /// <summary>
        /// This uses the same conversions between TArray&lt;DeviceInstance&gt; and DeviceInstance[]
        /// that the getter and setter need in order to compile.
        /// </summary>
        public DeviceInstance[] Devices
        {
            get { return devices; }
            set { devices = value; }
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
            get { return "Prepare"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xfc; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }

        /// <summary>
        /// The wire order is client id, subscriptions, target state, session timeout, devices, and
        /// ParseBinaryStream depends on exactly this order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                clientId.ToBinaryStream(writer);

                subscriptions.ToBinaryStream(writer);

                TrblSerializeRoot.WriteEnum(targetState, writer);

                sessionTimeOut.ToBinaryStream(writer);

                devices.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the five fields back in write order and does not use the count argument. If a read
        /// fails, Parsed is set to Failed, the exception propagates, and fields already read keep
        /// their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out clientId);

                Globals.UnPack(reader, out subscriptions);

                targetState = (StateId)TrblSerializeRoot.ReadEnum<StateId>(reader);

                Globals.UnPack(reader, out sessionTimeOut);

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
