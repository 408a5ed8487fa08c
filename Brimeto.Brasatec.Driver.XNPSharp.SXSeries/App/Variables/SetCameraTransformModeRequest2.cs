/*
 * Builds the request for function 32 on interface 14, reported as SetCameraTransformMode. It is
 * marked Obsolete, so uses raise compiler warnings. Its only payload is one CameraTransformMode
 * value, written and read through TrblSerializeRoot's enum helpers.
 * SetCameraTransformModeResponse2 declares the same ids and carries no data.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Request]
    [Obsolete]
    internal class SetCameraTransformModeRequest2 : DeviceRequest<SetCameraTransformModeRequest2>
    {
        private CameraTransformMode _Mode;

        public const byte FUNCTION_ID = 32;

        public SetCameraTransformModeRequest2()
        {
            // The parameterless constructor starts from CameraTransformMode.a, so a request sent
            // without setting Mode carries that value.
            _Mode = CameraTransformMode.a;
        }

        public SetCameraTransformModeRequest2(CameraTransformMode mode)
        {
            _Mode = mode;
        }

        public CameraTransformMode Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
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
            try
            {
                // This one enum value is the whole payload.
                TrblSerializeRoot.WriteEnum<CameraTransformMode>(_Mode, writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum's result is cast back to CameraTransformMode, and the count argument is
                // not consulted.
                _Mode = (CameraTransformMode)TrblSerializeRoot.ReadEnum<CameraTransformMode>(reader);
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
