/*
 * Builds the StartVideo2 request, made of a camera id followed by a TU32 options value. Func_Id
 * returns RequestCode 23, and the name, interface id 27 and default timeout are fixed constants.
 * ToBinaryStream writes the camera as an enum and then the options. ParseBinaryStream reads them
 * back in that order and records success or failure in Parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [global::Brimeto.Types.RequestAttribute]
    internal class StartVideo2Request : global::Brimeto.Types.Devices.DeviceRequest<StartVideo2Request>
    {
        private CameraId camera;

        private global::Brimeto.Types.TU32 options;

        public const global::System.Byte RequestCode = 23;

        public StartVideo2Request()
        {
            // The parameterless constructor leaves the camera as IllegalCameraId, so that value is
            // sent unless Camera is set first.
            camera = CameraId.IllegalCameraId;
            options = new TU32();
        }

        public StartVideo2Request(CameraId camera, global::Brimeto.Types.TU32 options)
        {
            this.camera = camera;
            this.options = options;
        }

        public CameraId Camera
        {
            get { return camera; }
            set { camera = value; }
        }

        public global::Brimeto.Types.TU32 Options
        {
            get { return options; }
            set { options = value; }
        }

        /// <summary>
        /// The attribute states the same false that the getter always returns.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(false)]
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
                return RequestCode;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StartVideo2";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                // The literal 10 is cast to ushort and then to TU16 through its explicit
                // conversion.
                return (TU16)(ushort)10;
            }
        }

        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // The camera goes first and the options second. ParseBinaryStream reads in exactly
                // this order, so both methods must change together.
                TrblSerializeRoot.WriteEnum<CameraId>(camera, writer);
                options.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
                camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack<TU32>(reader, out options);
                // Reached only after both fields are read. A failure in either read sets Error and
                // rethrows.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
