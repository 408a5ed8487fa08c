/*
 * Carries a device event, function id 3 on interface 22 named StepperMoveComplete2, whose payload
 * is a TU32 step count, a TD64 position and a TBool success flag in that order. It has the same
 * fields as StepperMoveCompleteEvent plus a position placed between them, so the two byte layouts
 * differ and neither can be read with the other's parser. Both stream methods use one fixed order
 * that must be kept in step.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace App.Variables
{
    /// <summary>
    /// Uses Func_Id 3, the same id as StepperMoveToPosRequest and StepperMoveToPosResponse on
    /// interface 22.
    /// </summary>
    [DeviceEvent]
    internal class StepperMoveComplete2Event : DeviceEventFromServer<StepperMoveComplete2Event>
    {
        private TU32 steps;
        private TD64 position;
        private TBool succeeded;
        public const byte StepperMoveComplete2Id = 3;

        /// <summary>
        /// Default-constructs all three fields so the event has values before any parse.
        /// </summary>
        public StepperMoveComplete2Event()
        {
            this.steps = new TU32();
            this.position = new TD64();
            this.succeeded = new TBool();
        }

        public StepperMoveComplete2Event(TU32 steps, TD64 position, TBool succeeded)
        {
            this.steps = steps;
            this.position = position;
            this.succeeded = succeeded;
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

        public TD64 Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
            }
        }

        public TBool Succeeded
        {
            get
            {
                return this.succeeded;
            }
            set
            {
                this.succeeded = value;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 3;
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

        public override string Func_Name
        {
            get
            {
                return "StepperMoveComplete2";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 22;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Position sits between steps and succeeded; moving it changes the byte layout
                // that ParseBinaryStream reads.
                this.steps.ToBinaryStream(writer);
                this.position.ToBinaryStream(writer);
                this.succeeded.ToBinaryStream(writer);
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
                Globals.UnPack<TD64>(reader, out this.position);
                Globals.UnPack<TBool>(reader, out this.succeeded);
                // Set to Complete after the third field is read; an exception from any UnPack sets
                // Error and propagates.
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
