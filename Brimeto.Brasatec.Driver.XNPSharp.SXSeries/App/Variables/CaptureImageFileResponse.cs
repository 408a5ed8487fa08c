/*
 * Holds the reply to the CaptureImage device function (id 4, interface 27) and converts it to and
 * from a binary stream. The reply has three fields: a file name, a file area and an
 * ExtendedStatusRecord. ToBinaryStream writes them in that order and ParseBinaryStream reads them
 * back the same way, so adding or reordering a field means editing both methods. Its id and
 * timeout (60) match CaptureImageRequest.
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
    /// <summary>
    /// Has the same layout as CaptureImageAutoFileResponse without the trailing ValueRecord, so the
    /// two replies differ on the wire only by that last field.
    /// </summary>
    [Response()]
    [Obsolete]
    internal class CaptureImageFileResponse : DeviceResponse<CaptureImageFileResponse>
    {
        #region Variables
        private TStringA _fileName;
        private Brimeto.Core.FileTransfer.FileArea _area;
        private ExtendedStatusRecord _metadata;
        /// <summary>
        /// Has the same value, 4, as CaptureImageRequest.CaptureImageCommandId; Func_Id returns it.
        /// </summary>
        public const byte CaptureImageCommandId = 4;
        #endregion

        #region Constructor
        /// <summary>
        /// Fills each reference field with a new object and gives the area the enum's zero value,
        /// so serializing a new instance does not meet a null field.
        /// </summary>
        public CaptureImageFileResponse()
        {
            _fileName = new TStringA();
            _area = default(Brimeto.Core.FileTransfer.FileArea);
            _metadata = new ExtendedStatusRecord();
        }

        public CaptureImageFileResponse(TStringA fileName, Brimeto.Core.FileTransfer.FileArea area, ExtendedStatusRecord metadata)
        {
            _fileName = fileName;
            _area = area;
            _metadata = metadata;
        }
        #endregion

        #region Properties
        public TStringA FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        public Brimeto.Core.FileTransfer.FileArea Area
        {
            get
            {
                return _area;
            }
            set
            {
                _area = value;
            }
        }

        public ExtendedStatusRecord Metadata
        {
            get
            {
                return _metadata;
            }
            set
            {
                _metadata = value;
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
        /// Writes the file name, then the area as an enum, then the metadata. The rethrowing catch
        /// leaves any exception and any partly written bytes as they are.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _fileName.ToBinaryStream(writer);

                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(_area, writer);

                _metadata.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors ToBinaryStream's order and ignores count. Parsed is set to OK only after the
        /// metadata has been unpacked. A failing read marks Parsed as Failed and rethrows, and
        /// fields read before the failure keep their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _fileName);

                _area = (Brimeto.Core.FileTransfer.FileArea)TrblSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);

                Globals.UnPack(reader, out _metadata);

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
