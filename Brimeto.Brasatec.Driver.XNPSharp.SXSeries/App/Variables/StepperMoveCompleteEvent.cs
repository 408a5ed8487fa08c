/*
 * Carries a device event, function id 2 on interface 22 named StepperMoveComplete, with a TU32
 * step count followed by a TBool success flag. ToBinaryStream and ParseBinaryStream both use that
 * order, and StepperMoveComplete2Event has the same layout with a TD64 position added between the
 * two fields.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace App.Variables
{
    /// <summary>
    /// Uses Func_Id 2, matching StepperMoveRequest and StepperMoveResponse on interface 22.
    /// </summary>
    [DeviceEvent]
    internal class StepperMoveCompleteEvent : DeviceEventFromServer<StepperMoveCompleteEvent>
    {
        private TU32 steps;
        private TBool succeeded;
        public const byte StepperMoveCompleteId = 2;

        public StepperMoveCompleteEvent()
        {
            this.steps = new TU32();
            this.succeeded = new TBool();
        }

        /// <summary>
        /// Stores the given values as the event's fields without further checks.
        /// </summary>
        public StepperMoveCompleteEvent(TU32 steps, TBool succeeded)
        {
            this.steps = steps;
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
                return 2;
            }
        }

        /// <summary>
        /// The DefaultValue attribute and the getter both give false.
        /// </summary>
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
                return "StepperMoveComplete";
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
                // Steps must be written first, because ParseBinaryStream unpacks the TU32 before
                // the TBool.
                this.steps.ToBinaryStream(writer);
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
                Globals.UnPack<TBool>(reader, out this.succeeded);
                // Complete is recorded only after both reads; on failure Parsed becomes Error and
                // the exception is rethrown unchanged.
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
