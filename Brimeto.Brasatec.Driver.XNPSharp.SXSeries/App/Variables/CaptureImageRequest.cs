/*
 * Holds the parameters of a CaptureImage call (function id 4, interface 27): a camera, a sync
 * time, a TS16 value, a TU16 value and a white-balance mode. ParseBinaryStream fills them from a
 * stream in that order, and the constructors and properties otherwise set them. The camera and
 * white balance go through the enum helpers of TrblSerializeRoot, and the other three go through
 * Globals.UnPack. Its id and timeout (60) match CaptureImageFileResponse.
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
    internal class CaptureImageRequest : DeviceRequest<CaptureImageRequest>
    {
        #region Variables
        private Brimeto.Sally.CameraS.CameraId _cameraId;
        private Brimeto.Core.CommonTypes.TSyncTime _syncTime;
        private TS16 _signedParameter;
        private TU16 _unsignedParameter;
        private WhiteBalanceMode2 _whiteBalance;
        /// <summary>
        /// Has the same value, 4, as CaptureImageFileResponse.CaptureImageCommandId; Func_Id
        /// returns it.
        /// </summary>
        public const byte CaptureImageCommandId = 4;
        #endregion

        #region Constructor
        /// <summary>
        /// Defaults are IllegalCameraId, a new TSyncTime, zero for both numeric parameters and
        /// WhiteBalanceMode2.a; a parse replaces all of them.
        /// </summary>
        public CaptureImageRequest()
        {
            _cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            _syncTime = new Brimeto.Core.CommonTypes.TSyncTime();
            _signedParameter = new TS16(0);
            _unsignedParameter = new TU16(0);
            _whiteBalance = WhiteBalanceMode2.a;
        }

        /// <summary>
        /// Stores the arguments as given, including any null sync time or numeric wrapper.
        /// </summary>
        public CaptureImageRequest(Brimeto.Sally.CameraS.CameraId cameraId, Brimeto.Core.CommonTypes.TSyncTime syncTime, TS16 signedParameter, TU16 unsignedParameter, WhiteBalanceMode2 whiteBalance)
        {
            _cameraId = cameraId;
            _syncTime = syncTime;
            _signedParameter = signedParameter;
            _unsignedParameter = unsignedParameter;
            _whiteBalance = whiteBalance;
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

        public Brimeto.Core.CommonTypes.TSyncTime SyncTime
        {
            get
            {
                return _syncTime;
            }

            set
            {
                _syncTime = value;
            }
        }

        public TS16 SignedParameter
        {
            get
            {
                return _signedParameter;
            }

            set
            {
                _signedParameter = value;
            }
        }

        public TU16 UnsignedParameter
        {
            get
            {
                return _unsignedParameter;
            }

            set
            {
                _unsignedParameter = value;
            }
        }

        public WhiteBalanceMode2 WhiteBalance
        {
            get
            {
                return _whiteBalance;
            }

            set
            {
                _whiteBalance = value;
            }
        }
        #endregion

        #region DeviceFunction Metadata
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return CaptureImageCommandId; } }
        public override string Func_Name { get { return "CaptureImage"; } }
        public override byte Func_InterfaceId { get { return 27; } }
        public override TU16 DefaultTimeOut { get { return 60; } }
        #endregion

        #region Methods
        #region TrblDetails
        /// <summary>
        /// Performs five reads in a fixed order: camera, sync time, signed parameter, unsigned
        /// parameter, then white balance. Each Globals.UnPack call replaces its field through the
        /// out argument. count is not used. Parsed becomes OK only after the white-balance read. A
        /// failure sets Failed and rethrows, leaving earlier fields updated and later ones
        /// unchanged.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _cameraId = (Brimeto.Sally.CameraS.CameraId)TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);

                Globals.UnPack(reader, out _syncTime);

                Globals.UnPack(reader, out _signedParameter);

                Globals.UnPack(reader, out _unsignedParameter);

                _whiteBalance = (WhiteBalanceMode2)TrblSerializeRoot.ReadEnum<WhiteBalanceMode2>(reader);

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
