/*
 * Holds the arguments of the EstimatePanoramaPlanarFrame call and converts them to and from a
 * binary stream. A caller fills Mode, Frames and FrameCount, and ToBinaryStream writes them in
 * that fixed order. ParseBinaryStream reads them back in the same order and records the outcome in
 * the inherited Parsed status. Func_Id 7, Func_InterfaceId 49 and Func_Name are the same values
 * EstimatePanoramaPlanarFrameResponse reports.
 */
using System;
using System.ComponentModel;

namespace App.Variables
{
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;



    [RequestAttribute()]
    internal class EstimatePanoramaPlanarFrameRequest : DeviceRequest<EstimatePanoramaPlanarFrameRequest>
    {
        private FrameKind mode;
        /// <summary>
        /// Kept as the library's TArray wrapper so it can serialize itself; the Frames property
        /// exposes it as a plain array through explicit conversions.
        /// </summary>
        private Brimeto.Types.TArray<TwoPointValue> frames;
        /// <summary>
        /// Stored and serialized separately from the frames array; no code here ties its value to
        /// the array length.
        /// </summary>
        private Brimeto.Types.TU8 frameCount;
        public const byte RequestId = 7;

        /// <summary>
        /// Starts every field at a defined value, so ToBinaryStream can run on an object built
        /// without arguments.
        /// </summary>
        public EstimatePanoramaPlanarFrameRequest()
        {
            this.mode = default(FrameKind);
            this.frames = new Brimeto.Types.TArray<TwoPointValue>();
            this.frameCount = new Brimeto.Types.TU8();
        }

        /// <summary>
        /// Stores the given references as they are, with no checks; passing null for frames or
        /// frameCount makes ToBinaryStream throw when it calls into that field.
        /// </summary>
        public EstimatePanoramaPlanarFrameRequest(FrameKind mode, Brimeto.Types.TArray<TwoPointValue> frames, Brimeto.Types.TU8 frameCount)
        {
            this.mode = mode;
            this.frames = frames;
            this.frameCount = frameCount;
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
        /// Each get and set goes through TArray's explicit conversion to or from TwoPointValue[];
        /// whether that copies the elements is up to TArray.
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

        /// <summary>
        /// Field order here is the wire format: the mode enum, then the frames array, then the
        /// count. ParseBinaryStream must read in the same order, so reordering or adding a field
        /// means changing both methods together.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<FrameKind>(this.mode, writer);
                this.frames.ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)(this.frameCount)).ToBinaryStream(writer);
            }
            catch (System.Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace unchanged.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Read order mirrors ToBinaryStream; each read advances the reader, so a wrong
                // order would misread every later field.
                this.mode = ((FrameKind)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<FrameKind>(reader)));
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<TwoPointValue>>(reader, out this.frames);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU8>(reader, out this.frameCount);
                // Set only after all three fields are read; if any read throws, the catch sets
                // status 3 instead and rethrows, leaving the fields read before the failure
                // already replaced.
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
