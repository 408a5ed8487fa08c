/*
 * Carries a device event with a TD64 position followed by a TBool success flag, tagged with
 * function id 1 on interface 22 under the name FocusAbsComplete. ToBinaryStream and
 * ParseBinaryStream handle the two fields in that same order, and those two fields are the whole
 * payload.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace App.Variables
{
    /// <summary>
    /// Shares Func_Id 1 and Func_InterfaceId 22 with FocusAbsRequest and FocusAbsResponse; the
    /// three differ in base class and payload.
    /// </summary>
    [DeviceEvent]
    internal class FocusAbsCompleteEvent : DeviceEventFromServer<FocusAbsCompleteEvent>
    {
        private TD64 position;
        private TBool succeeded;
        public const byte FocusAbsCompleteId = 1;

        /// <summary>
        /// Default-constructs both fields so the event can be serialized before ParseBinaryStream
        /// has filled it.
        /// </summary>
        public FocusAbsCompleteEvent()
        {
            this.position = new TD64();
            this.succeeded = new TBool();
        }

        public FocusAbsCompleteEvent(TD64 position, TBool succeeded)
        {
            this.position = position;
            this.succeeded = succeeded;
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
                return 1;
            }
        }

        /// <summary>
        /// DefaultValue(false) from System.ComponentModel marks false as the default for tools that
        /// read that attribute, and the getter always returns false.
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
                return "FocusAbsComplete";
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
                Globals.UnPack<TD64>(reader, out this.position);
                Globals.UnPack<TBool>(reader, out this.succeeded);
                // Marked Complete only after both fields are read; any exception sets Error and is
                // rethrown.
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
