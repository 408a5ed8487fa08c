/*
 * Carries two TwoPointValue points for command 50 and converts them to and from the payload. The
 * first point is written and read before the second, and there are no other fields, so the payload
 * is just the two points back to back. Parse results go to the base Parsed flag: Complete after
 * both reads, Failed when one throws.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Request]
    internal class StartSearchAbsoluteRequest : DeviceRequest<StartSearchAbsoluteRequest>
    {
        /// <summary>
        /// First of the two values in the payload; secondPoint follows directly after it.
        /// </summary>
        private TwoPointValue firstPoint;

        private TwoPointValue secondPoint;

        /// <summary>
        /// Func_Id returns 50 as its own literal, so this constant and the response's CommandCode
        /// must be changed together with it.
        /// </summary>
        public const byte CommandCode = 50;

        /// <summary>
        /// Each point gets a new instance, so no point is shared before one is assigned.
        /// </summary>
        public StartSearchAbsoluteRequest()
        {
            this.firstPoint = new TwoPointValue();
            this.secondPoint = new TwoPointValue();
        }

        /// <summary>
        /// Stores both points as passed, with no check on how they relate.
        /// </summary>
        public StartSearchAbsoluteRequest(TwoPointValue firstPoint, TwoPointValue secondPoint)
        {
            this.firstPoint = firstPoint;
            this.secondPoint = secondPoint;
        }

        public TwoPointValue FirstPoint
        {
            get
            {
                return this.firstPoint;
            }

            set
            {
                this.firstPoint = value;
            }
        }

        public TwoPointValue SecondPoint
        {
            get
            {
                return this.secondPoint;
            }

            set
            {
                this.secondPoint = value;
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
                return 50;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StartSearchAbsolute";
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
                // This order mirrors ParseBinaryStream; changing one without the other breaks the
                // round trip.
                this.firstPoint.ToBinaryStream(writer);
                this.secondPoint.ToBinaryStream(writer);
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
                // The first point is read before the second, matching the write order.
                Globals.UnPack<TwoPointValue>(reader, out this.firstPoint);
                Globals.UnPack<TwoPointValue>(reader, out this.secondPoint);
                base.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // If the second unpack throws, firstPoint already holds the newly read value when
                // Failed is set.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
