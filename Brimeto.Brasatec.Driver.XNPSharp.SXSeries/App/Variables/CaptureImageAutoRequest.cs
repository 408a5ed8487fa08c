/*
 * Carries the camera choice for the CaptureImageAuto function (id 11, interface 27) and converts
 * it to and from a binary stream. The camera id is the only payload, written by WriteEnum and read
 * by ReadEnum from TrblSerializeRoot, so both directions use the same enum encoding. Its id and
 * timeout match CaptureImageAutoFileResponse.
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
    [Obsolete]
    internal class CaptureImageAutoRequest : DeviceRequest<CaptureImageAutoRequest>
    {
        #region Variables
        private Brimeto.Sally.CameraS.CameraId _cameraId;
        public const byte CaptureImageAutoCommandId = 11;
        #endregion

        #region Constructor
        /// <summary>
        /// Defaults to IllegalCameraId, so a request built this way carries that value until Camera
        /// is set or a stream is parsed.
        /// </summary>
        public CaptureImageAutoRequest()
        {
            _cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
        }

        public CaptureImageAutoRequest(Brimeto.Sally.CameraS.CameraId cameraId)
        {
            _cameraId = cameraId;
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
        #endregion

        #region DeviceFunction Metadata
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return CaptureImageAutoCommandId; } }
        public override string Func_Name { get { return "CaptureImageAuto"; } }
        public override byte Func_InterfaceId { get { return 27; } }
        public override TU16 DefaultTimeOut { get { return 10; } }
        #endregion

        #region Methods
        #region TrblDetails
        /// <summary>
        /// The catch adds nothing and rethrows, so an exception from WriteEnum reaches the caller
        /// unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(_cameraId, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads only the camera enum and ignores count. On success Parsed becomes OK. On a failed
        /// read _cameraId keeps its previous value, because the assignment never runs, Parsed
        /// becomes Failed and the exception propagates.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _cameraId = (Brimeto.Sally.CameraS.CameraId)TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);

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
