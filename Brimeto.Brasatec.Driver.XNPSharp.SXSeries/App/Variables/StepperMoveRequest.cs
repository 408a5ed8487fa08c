/*
 * Builds the StepperMove request, function id 2 on interface 22, whose payload is a TU32 step
 * count followed by a StepperMoveMode value. The count goes through its own stream methods, while
 * the mode is written and read through TrblSerializeRoot.WriteEnum and ReadEnum. Both sides must
 * use that pair and keep the count first. StepperMoveResponse is the matching empty reply with the
 * same ids and timeout.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace App.Variables
{
    [Request]
    internal class StepperMoveRequest : DeviceRequest<StepperMoveRequest>
    {
        private TU32 steps;
        private StepperMoveMode mode;
        public const byte StepperMoveRequestId = 2;

        public StepperMoveRequest()
        {
            this.steps = new TU32();
            // default(StepperMoveMode) is the enum value whose underlying number is 0, whether or
            // not a named member has that value.
            this.mode = default(StepperMoveMode);
        }

        public StepperMoveRequest(TU32 steps, StepperMoveMode mode)
        {
            this.steps = steps;
            this.mode = mode;
        }

        public TU32 Steps
        {
            get
            {
                return this.steps;
            }
            set
            {
                this.steps = value;
            }
        }

        public StepperMoveMode Mode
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
                return 2;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StepperMove";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 22;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.steps.ToBinaryStream(writer);
                // The enum goes through the shared helper rather than through a field's own
                // ToBinaryStream, so its byte encoding is whatever WriteEnum produces.
                TrblSerializeRoot.WriteEnum<StepperMoveMode>(this.mode, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU32>(reader, out this.steps);
                // The result of ReadEnum is cast to StepperMoveMode; the mode is read only after
                // the step count, mirroring ToBinaryStream.
                this.mode = (StepperMoveMode)(TrblSerializeRoot.ReadEnum<StepperMoveMode>(reader));
                base.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
