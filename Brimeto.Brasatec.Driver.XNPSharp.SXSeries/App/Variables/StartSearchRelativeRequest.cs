/*
 * Carries two TD64 offsets for command 51 and writes or reads them as the payload, first offset
 * then second. Writing goes through a DeviceValueType local, while parsing unpacks straight into
 * the fields. A successful parse sets the base Parsed flag to Complete; a throw sets Failed and
 * rethrows.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Request]
    internal class StartSearchRelativeRequest : DeviceRequest<StartSearchRelativeRequest>
    {
        /// <summary>
        /// Written and read first; secondOffset follows immediately after it in the payload.
        /// </summary>
        private TD64 firstOffset;

        private TD64 secondOffset;

        /// <summary>
        /// Func_Id returns 51 as its own literal, so this constant and the response's CommandCode
        /// must change together with it.
        /// </summary>
        public const byte CommandCode = 51;

        public StartSearchRelativeRequest()
        {
            // Each offset starts as its own new TD64 value.
            this.firstOffset = new TD64();
            this.secondOffset = new TD64();
        }

        /// <summary>
        /// Stores both offsets as passed, with no range check.
        /// </summary>
        public StartSearchRelativeRequest(TD64 firstOffset, TD64 secondOffset)
        {
            this.firstOffset = firstOffset;
            this.secondOffset = secondOffset;
        }

        public TD64 FirstOffset
        {
            get
            {
                return this.firstOffset;
            }

            set
            {
                this.firstOffset = value;
            }
        }

        public TD64 SecondOffset
        {
            get
            {
                return this.secondOffset;
            }

            set
            {
                this.secondOffset = value;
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
                return 51;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StartSearchRelative";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Each offset is assigned to a DeviceValueType local and serialized through it.
                // The same local is reused for the second offset, so the order on the wire is
                // first, then second.
                DeviceValueType deviceValueType = this.firstOffset;
                deviceValueType.ToBinaryStream(writer);
                deviceValueType = this.secondOffset;
                deviceValueType.ToBinaryStream(writer);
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
                // Reads mirror the write order; swapping these two lines would swap the offsets.
                Globals.UnPack<TD64>(reader, out this.firstOffset);
                Globals.UnPack<TD64>(reader, out this.secondOffset);
                base.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // If the second read fails, firstOffset is already updated when Failed is set.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
