/*
 * Describes the TrackerCollimationErrorCalcComplete event, id 12 on interface 14, which carries a
 * TargetMeasureState, a D64Twin, a TU32 sequence, a TD64 distance and two TBool flags, and
 * converts it to and from a binary stream. The default constructor sets the state to
 * TargetMeasureState.a and gives each other field a new empty instance. The other constructor and
 * the setters store what they are given without checks. ToBinaryStream and ParseBinaryStream take
 * the six fields in the same order. They begin with the state through the enum helpers and go on
 * with each field's own writer or UnPack. The parser records its outcome in the base Parsed
 * status.
 */
namespace App.Variables
{
    using System;

    [Brimeto.Types.DeviceEventAttribute]
    internal class TrackerCollimationErrorCalcComplete : Brimeto.Types.Devices.DeviceEventFromServer<TrackerCollimationErrorCalcComplete>
    {
        private TargetMeasureState state;
        private D64Twin info;
        private Brimeto.Types.TU32 sequence;
        private Brimeto.Types.TD64 distance;
        private Brimeto.Types.TBool isValid;
        private Brimeto.Types.TBool isComplete;
        /// <summary>
        /// Must match the 12 that Func_Id returns.
        /// </summary>
        public const byte EventId = 12;

        public TrackerCollimationErrorCalcComplete()
        {
            this.state = TargetMeasureState.a;
            this.info = new D64Twin();
            this.sequence = new Brimeto.Types.TU32();
            this.distance = new Brimeto.Types.TD64();
            this.isValid = new Brimeto.Types.TBool();
            this.isComplete = new Brimeto.Types.TBool();
        }

        /// <summary>
        /// The parameters come in the same order the fields take on the stream, so a call can list
        /// the values as they are written.
        /// </summary>
        public TrackerCollimationErrorCalcComplete(TargetMeasureState state, D64Twin info, Brimeto.Types.TU32 sequence, Brimeto.Types.TD64 distance, Brimeto.Types.TBool isValid, Brimeto.Types.TBool
 isComplete)
        {
            this.state = state;
            this.info = info;
            this.sequence = sequence;
            this.distance = distance;
            this.isValid = isValid;
            this.isComplete = isComplete;
        }

        public TargetMeasureState State
        {
            get
            {
                return this.state;
            }

            set
            {
                this.state = value;
            }
        }

        public D64Twin Info
        {
            get
            {
                return this.info;
            }

            set
            {
                this.info = value;
            }
        }

        public Brimeto.Types.TU32 Sequence
        {
            get
            {
                return this.sequence;
            }

            set
            {
                this.sequence = value;
            }
        }

        public Brimeto.Types.TD64 Distance
        {
            get
            {
                return this.distance;
            }

            set
            {
                this.distance = value;
            }
        }

        public Brimeto.Types.TBool IsValid
        {
            get
            {
                return this.isValid;
            }

            set
            {
                this.isValid = value;
            }
        }

        public Brimeto.Types.TBool IsComplete
        {
            get
            {
                return this.isComplete;
            }

            set
            {
                this.isComplete = value;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 12;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "TrackerCollimationErrorCalcComplete";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }

        /// <summary>
        /// The order on the stream is state, info, sequence, distance, isValid, isComplete. An
        /// exception from any write is rethrown unchanged, and the fields before it are already in
        /// the writer.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<TargetMeasureState>(this.state, writer);
                this.info.ToBinaryStream(writer);
                this.sequence.ToBinaryStream(writer);
                this.distance.ToBinaryStream(writer);
                this.isValid.ToBinaryStream(writer);
                this.isComplete.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each read must follow the write order above. Parsed is set only after isComplete is
        /// read. A failure at any step sets ParseError, keeps the fields read so far and rethrows.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.state = (TargetMeasureState)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<TargetMeasureState>(reader);
                Brimeto.Types.Globals.UnPack<D64Twin>(reader, out this.info);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.sequence);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD64>(reader, out this.distance);
                // The two TBool flags are read one after another, isValid first. Swapping these
                // two lines would still compile but would swap the two values.
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TBool>(reader, out this.isValid);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TBool>(reader, out this.isComplete);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (System.Exception)
            {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
