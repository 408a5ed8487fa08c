/*
 * Holds the arguments of the StartPanoramaPlanarFrame call: the same mode, frames and frame count
 * as EstimatePanoramaPlanarFrameRequest, followed by a FrameOption source. ToBinaryStream writes
 * the four fields in that order, and ParseBinaryStream reads them back in the same order before
 * setting the inherited Parsed status. Func_Id 6 and Func_Name match
 * StartPanoramaPlanarFrameResponse, and Func_InterfaceId 49 is the same as in the estimate pair.
 */
using System;
using System.ComponentModel;

namespace App.Variables
{
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;



    [RequestAttribute()]
    internal class StartPanoramaPlanarFrameRequest : DeviceRequest<StartPanoramaPlanarFrameRequest>
    {
        private FrameKind mode;
        private Brimeto.Types.TArray<TwoPointValue> frames;
        private Brimeto.Types.TU8 frameCount;
        /// <summary>
        /// Serialized last, after frameCount, so it is the only field that sets this layout apart
        /// from the estimate request's.
        /// </summary>
        private FrameOption source;
        public const byte RequestId = 6;

        public StartPanoramaPlanarFrameRequest()
        {
            this.mode = default(FrameKind);
            this.frames = new Brimeto.Types.TArray<TwoPointValue>();
            this.frameCount = new Brimeto.Types.TU8();
            // Uses the named FrameOption.Default member rather than default(FrameOption) as the
            // mode field does; the two differ whenever Default is not the enum's zero value.
            this.source = FrameOption.Default;
        }

        /// <summary>
        /// Stores all four arguments as given; a null frames or frameCount makes ToBinaryStream
        /// throw when it reaches that field.
        /// </summary>
        public StartPanoramaPlanarFrameRequest(FrameKind mode, Brimeto.Types.TArray<TwoPointValue> frames, Brimeto.Types.TU8 frameCount, FrameOption source)
        {
            this.mode = mode;
            this.frames = frames;
            this.frameCount = frameCount;
            this.source = source;
        }

        public FrameKind Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }

        /// <summary>
        /// Converts through TArray's explicit operators in both directions, so the stored value is
        /// always the TArray form that ToBinaryStream writes.
        /// </summary>
        public TwoPointValue[] Frames
        {
            get
            {
                return (TwoPointValue[])this.frames;
            }
            set
            {
                this.frames = (Brimeto.Types.TArray<TwoPointValue>)value;
            }
        }

        public Brimeto.Types.TU8 FrameCount
        {
            get
            {
                return this.frameCount;
            }
            set
            {
                this.frameCount = value;
            }
        }

        public FrameOption Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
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
                return 6;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StartPanoramaPlanarFrame";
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

        /// <summary>
        /// Encodes mode and source as enums through CalrivoSerializeRoot, and frames and count
        /// through their own ToBinaryStream. Because source is appended after the count, the first
        /// three fields are written by the same calls as in the estimate request.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<FrameKind>(this.mode, writer);
                this.frames.ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)(this.frameCount)).ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<FrameOption>(this.source, writer);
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
                // Every read advances the reader, so the four reads must follow the write order
                // exactly.
                this.mode = ((FrameKind)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<FrameKind>(reader)));
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<TwoPointValue>>(reader, out this.frames);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU8>(reader, out this.frameCount);
                this.source = ((FrameOption)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<FrameOption>(reader)));
                // Set only once all four fields are read; a failure at any read sets status 3 and
                // rethrows, with the fields read before it already replaced.
                base.Parsed = ((Brimeto.Types.ParsedStatus)(1));
            }
            catch (System.Exception ex)
            {
                base.Parsed = ((Brimeto.Types.ParsedStatus)(3));
                throw;
            }
        }
    }
}
