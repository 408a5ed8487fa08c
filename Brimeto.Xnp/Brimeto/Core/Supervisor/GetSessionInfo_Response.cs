/*
 * Models the reply to function 28, GetSessionInfo, whose whole payload is one SessionInfo value,
 * and converts it to and from binary. ToBinaryStream hands all writing to that SessionInfo.
 * ParseBinaryStream replaces it with a value unpacked from the reader, then sets Parsed to
 * Complete, or to Failed if unpacking throws. The metadata overrides give the DeviceResponse base
 * the id, name, interface id 0xff and default time-out.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Response()]
    internal class GetSessionInfo_Response : DeviceResponse<GetSessionInfo_Response>
    {
        /// <summary>
        /// The only payload field. The parameterless constructor gives it a new SessionInfo, so a
        /// reply built without arguments still has a payload to write.
        /// </summary>
        private SessionInfo session;

        public const byte Id = 28;

        public GetSessionInfo_Response()
        {
            this.session = new SessionInfo();
        }

        /// <summary>
        /// Uses the caller's value as the payload as it stands.
        /// </summary>
        public GetSessionInfo_Response(SessionInfo session)
        {
            this.session = session;
        }

        public SessionInfo Session
        {
            get
            {
                return this.session;
            }
            set
            {
                this.session = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetSessionInfo";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0xff;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return 3;
            }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.session.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // UnPack assigns the field through its out parameter, replacing whatever the
                // constructor or Session setter stored. The count argument is not consulted.
                Brimeto.Types.Globals.UnPack<SessionInfo>(reader, out this.session);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Failed is recorded before rethrowing, so a caller that catches the exception can
                // still tell from Parsed that the payload is unusable.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
