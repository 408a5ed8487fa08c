/*
 * Represents the StepperMoveToPos response, function id 3 on interface 22, with no payload; it
 * mirrors the ids, name and timeout of 2 of StepperMoveToPosRequest.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace App.Variables
{
    [Response]
    internal class StepperMoveToPosResponse : DeviceResponse<StepperMoveToPosResponse>
    {
        public const byte StepperMoveToPosResponseId = 3;

        public StepperMoveToPosResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Func_Id 3 is also used by StepperMoveComplete2Event on the same interface.
        /// </summary>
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

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Nothing to write, which matches a ParseBinaryStream that reads nothing.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Marks the response Complete without reading; an exception raised while setting Parsed
        /// records Error and is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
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
