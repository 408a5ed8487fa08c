/*
 * Carries a white-balance mode for one camera (function id 5, interface 27) and converts it to and
 * from a binary stream. Both payload fields are enums, camera first and mode second, and they are
 * written and read with the generic WriteEnum and ReadEnum helpers of TrblSerializeRoot. Func_Name
 * reports ChangeVideoWhiteBalance, the same name ChangeWhiteBalanceResponse uses.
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
    internal class ChangeWhiteBalanceRequest : DeviceRequest<ChangeWhiteBalanceRequest>
    {
        #region Variables
        private Brimeto.Sally.CameraS.CameraId _cameraId;
        private WhiteBalanceMode2 _whiteBalance;
        /// <summary>
        /// Has the same value, 5, as ChangeWhiteBalanceResponse.WhiteBalanceCommandId; Func_Id
        /// returns it.
        /// </summary>
        public const byte WhiteBalanceCommandId = 5;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts at IllegalCameraId and WhiteBalanceMode2.a. Both fields are enums, so neither can
        /// be null.
        /// </summary>
        public ChangeWhiteBalanceRequest()
        {
            _cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            _whiteBalance = WhiteBalanceMode2.a;
        }

        /// <summary>
        /// Stores both enum values as given. Any numeric value cast to these enum types passes
        /// through unchecked to WriteEnum.
        /// </summary>
        public ChangeWhiteBalanceRequest(Brimeto.Sally.CameraS.CameraId cameraId, WhiteBalanceMode2 whiteBalance)
        {
            _cameraId = cameraId;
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
        public override byte Func_Id { get { return WhiteBalanceCommandId; } }
        public override string Func_Name { get { return "ChangeVideoWhiteBalance"; } }
        public override byte Func_InterfaceId { get { return 27; } }
        public override TU16 DefaultTimeOut { get { return 2; } }
        #endregion

        #region Methods
        #region TrblDetails
        /// <summary>
        /// Writes the camera enum, then the white-balance enum; ParseBinaryStream reads them back
        /// in that order. The catch only rethrows.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(_cameraId, writer);

                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<WhiteBalanceMode2>(_whiteBalance, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the camera, then the white balance, ignoring count. Parsed is OK after both. On
        /// failure it is Failed and the exception is rethrown, and a camera already read stays
        /// assigned.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _cameraId = (Brimeto.Sally.CameraS.CameraId)TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);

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
