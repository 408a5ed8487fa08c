/*
 * Carries a sharpness change for one camera (function id 10, interface 27) and converts it to and
 * from a binary stream. The payload is the camera id, written as an enum, followed by a TU16
 * sharpness value. ParseBinaryStream reads them in the order ToBinaryStream writes them.
 * ChangeVideoSharpnessResponse shares the id and the timeout of 2.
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
    internal class ChangeVideoSharpnessRequest : DeviceRequest<ChangeVideoSharpnessRequest>
    {
        #region Variables
        private Brimeto.Sally.CameraS.CameraId _cameraId;
        private TU16 _sharpness;
        /// <summary>
        /// Has the same value, 10, as ChangeVideoSharpnessResponse.SharpnessCommandId; Func_Id
        /// returns it.
        /// </summary>
        public const byte SharpnessCommandId = 10;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts at IllegalCameraId and sharpness 0, so a new instance serializes without a null
        /// field.
        /// </summary>
        public ChangeVideoSharpnessRequest()
        {
            _cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            _sharpness = new TU16(0);
        }

        /// <summary>
        /// Stores the arguments as given; a null sharpness makes ToBinaryStream throw after the
        /// camera id has been written.
        /// </summary>
        public ChangeVideoSharpnessRequest(Brimeto.Sally.CameraS.CameraId cameraId, TU16 sharpness)
        {
            _cameraId = cameraId;
            _sharpness = sharpness;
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

        public TU16 Sharpness
        {
            get
            {
                return _sharpness;
            }

            set
            {
                _sharpness = value;
            }
        }
        #endregion

        #region DeviceFunction Metadata
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return SharpnessCommandId; } }
        public override string Func_Name { get { return "ChangeVideoSharpness"; } }
        public override byte Func_InterfaceId { get { return 27; } }
        public override TU16 DefaultTimeOut { get { return 2; } }
        #endregion

        #region Methods
        #region TrblDetails
        /// <summary>
        /// Writes the camera enum, then the sharpness value. ParseBinaryStream depends on this
        /// exact order. The catch only rethrows.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(_cameraId, writer);

                _sharpness.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the camera, then the sharpness, without using count. Parsed becomes OK after both
        /// reads. A failure sets Failed and rethrows, and a camera id that was already read stays
        /// assigned.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _cameraId = (Brimeto.Sally.CameraS.CameraId)TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);

                Globals.UnPack(reader, out _sharpness);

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
