/*
 * Holds the single StatusRecordValue returned for the EstimatePanoramaPlanarFrame call and moves
 * it to and from a binary stream. It shares Func_Id 7, Func_InterfaceId 49 and Func_Name with
 * EstimatePanoramaPlanarFrameRequest. Serialization is handed entirely to the frame value, and
 * ParseBinaryStream records the outcome in the inherited Parsed status.
 */
using System;
using System.ComponentModel;

namespace App.Variables
{
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;



    [ResponseAttribute()]
    internal class EstimatePanoramaPlanarFrameResponse : DeviceResponse<EstimatePanoramaPlanarFrameResponse>
    {
        private StatusRecordValue frame;
        public const byte ResponseId = 7;

        public EstimatePanoramaPlanarFrameResponse()
        {
            // Gives a non-null frame, so a response built without arguments can be serialized
            // straight away.
            this.frame = new StatusRecordValue();
        }

        public EstimatePanoramaPlanarFrameResponse(StatusRecordValue frame)
        {
            this.frame = frame;
        }

        public StatusRecordValue Frame
        {
            get
            {
                return this.frame;
            }
            set
            {
                this.frame = value;
            }
        }

        [DefaultValueAttribute(false)]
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
                return 7;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "EstimatePanoramaPlanarFrame";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 49;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(0));
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The whole payload is the frame's own encoding; nothing is written before or
                // after it.
                this.frame.ToBinaryStream(writer);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // UnPack assigns the frame field through the out parameter, so the field holds
                // whatever value it produces.
                Brimeto.Types.Globals.UnPack<StatusRecordValue>(reader, out this.frame);
                base.Parsed = ((Brimeto.Types.ParsedStatus)(1));
            }
            catch (System.Exception ex)
            {
                // On any read failure the status becomes 3 and the exception is rethrown, so
                // callers see both the status and the error.
                base.Parsed = ((Brimeto.Types.ParsedStatus)(3));
                throw;
            }
        }
    }
}
