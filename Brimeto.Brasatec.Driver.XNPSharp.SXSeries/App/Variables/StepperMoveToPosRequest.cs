/*
 * Builds the StepperMoveToPos request, function id 3 on interface 22, whose payload is one
 * position value. Unlike FocusAbsRequest, the position here is a TU16 rather than a TD64, so its
 * wire form follows TU16 and the two requests' layouts are not interchangeable.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace App.Variables
{
    [Request]
    internal class StepperMoveToPosRequest : DeviceRequest<StepperMoveToPosRequest>
    {
        /// <summary>
        /// Typed TU16, while the position in FocusAbsRequest and StepperMoveComplete2Event is a
        /// TD64.
        /// </summary>
        private TU16 position;
        public const byte StepperMoveToPosRequestId = 3;

        public StepperMoveToPosRequest()
        {
            this.position = new TU16();
        }

        public StepperMoveToPosRequest(TU16 position)
        {
            this.position = position;
        }

        public TU16 Position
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
                return 3;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StepperMoveToPos";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Default timeout of 2, the same value that FocusAbsRequest and StepperMoveRequest return.
        /// </summary>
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
                this.position.ToBinaryStream(writer);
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
                // Reads exactly one TU16; Complete is set only when that read succeeds, and a
                // failure sets Error and rethrows.
                Globals.UnPack<TU16>(reader, out this.position);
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
