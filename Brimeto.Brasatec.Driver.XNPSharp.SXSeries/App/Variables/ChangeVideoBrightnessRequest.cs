/*
 * Carries a brightness change for one camera (function id 7, interface 27) and converts it to and
 * from a binary stream. The payload is the camera id, written as an enum, followed by a TS16
 * brightness value. ParseBinaryStream reads them in the order ToBinaryStream writes them. The
 * matching reply, ChangeVideoBrightnessResponse, shares the id and the timeout of 2.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto;
using Brimeto.Types;           //  Various
using Brimeto.Types.Devices;   //  Device Reponse
using Brimeto.Sally.CameraS; //  Special Brimeto enumeration.



namespace App.Variables
{
    [Request()]
    internal class ChangeVideoBrightnessRequest : DeviceRequest<ChangeVideoBrightnessRequest>
    {
        #region Variables
        private Brimeto.Sally.CameraS.CameraId _cameraId;
        private TS16 _videoBrightness;
        /// <summary>
        /// Has the same value, 7, as ChangeVideoBrightnessResponse.BrightnessCommandId; Func_Id
        /// returns it.
        /// </summary>
        public const byte BrightnessCommandId = 7;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts at IllegalCameraId and brightness 0; the brightness field is never null, so
        /// ToBinaryStream can call it.
        /// </summary>
        public ChangeVideoBrightnessRequest()
        {
            _cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            _videoBrightness = new TS16(0);
        }

        /// <summary>
        /// Stores the arguments as given; a null videoBrightness makes ToBinaryStream throw after
        /// the camera id has already been written.
        /// </summary>
        public ChangeVideoBrightnessRequest(Brimeto.Sally.CameraS.CameraId cameraId, TS16 videoBrightness)
        {
            _cameraId = cameraId;
            _videoBrightness = videoBrightness;
        }
        #endregion

        #region Properties
        public Brimeto.Sally.CameraS.CameraId Camera
        {
            get
            {
                return _cameraId;
            }

            set
            {
                _cameraId = value;
            }
        }

        public TS16 Brightness
        {
            get
            {
                return _videoBrightness;
            }

            set
            {
                _videoBrightness = value;
            }
        }
        #endregion

        #region DeviceFunction Metadata
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return BrightnessCommandId; } }
        public override string Func_Name { get { return "ChangeVideoBrightness"; } }
        public override byte Func_InterfaceId { get { return 27; } }
        public override TU16 DefaultTimeOut { get { return 2; } }
        #endregion

        #region Methods
        #region TrblDetails
        /// <summary>
        /// Writes the camera enum first and the brightness second. That order is the layout
        /// ParseBinaryStream expects. The catch rethrows without change.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(_cameraId, writer);

                _videoBrightness.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the camera and then the brightness, ignoring count. Parsed becomes OK only when
        /// both reads succeed. Otherwise it becomes Failed, the exception is rethrown, and a camera
        /// id that was already read stays assigned.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _cameraId = (Brimeto.Sally.CameraS.CameraId)TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);

                Globals.UnPack(reader, out _videoBrightness);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
        #endregion
    }
}
