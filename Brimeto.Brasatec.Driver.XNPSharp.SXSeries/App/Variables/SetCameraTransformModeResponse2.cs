/*
 * Represents the data-free reply for function 32 on interface 14, reported as
 * SetCameraTransformMode. Like SetCameraTransformModeRequest2, which declares the same ids, it is
 * marked Obsolete. Neither stream method touches the stream.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Response]
    [Obsolete]
    internal class SetCameraTransformModeResponse2 : DeviceResponse<SetCameraTransformModeResponse2>
    {
        public const byte FUNCTION_ID = 32;

        public SetCameraTransformModeResponse2()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return 32; }
        }

        public override string Func_Name
        {
            get { return "SetCameraTransformMode"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 14; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // No bytes are read and count is not checked, so Parsed is DONE for any reply.
                Parsed = ParsedStatus.DONE;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
