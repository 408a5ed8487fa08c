/*
 * Holds the reply to the CaptureImageAuto device function and converts it to and from a binary
 * stream. The reply has four fields: a file name, a file area, an ExtendedStatusRecord and a
 * ValueRecord. ToBinaryStream writes them in a fixed order and ParseBinaryStream reads them back
 * in the same order, so the two methods must change together. The metadata overrides report
 * function id 11 on interface 27, the same id and timeout as CaptureImageAutoRequest.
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
    /// The reply's fields are set by the four-argument constructor, by the property setters, or by
    /// ParseBinaryStream, which overwrites all four.
    /// </summary>
    [Response()]
    [Obsolete]
    internal class CaptureImageAutoFileResponse : DeviceResponse<CaptureImageAutoFileResponse>
    {
        #region Variables
        private TStringA _fileName;
        private Brimeto.Core.FileTransfer.FileArea _area;
        private ExtendedStatusRecord _metadata;
        private ValueRecord _segment;
        /// <summary>
        /// Has the same value, 11, as CaptureImageAutoRequest.CaptureImageAutoCommandId; Func_Id
        /// returns it.
        /// </summary>
        public const byte CaptureImageAutoCommandId = 11;
        #endregion

        #region Constructor
        /// <summary>
        /// Gives every reference field a fresh object and the area the enum's zero value, so
        /// ToBinaryStream on a new instance has something to call for each field.
        /// </summary>
        public CaptureImageAutoFileResponse()
        {
            _fileName = new TStringA();
            _area = default(Brimeto.Core.FileTransfer.FileArea);
            _metadata = new ExtendedStatusRecord();
            _segment = new ValueRecord();
        }

        /// <summary>
        /// Stores the arguments as given; a null record or file name makes ToBinaryStream throw a
        /// NullReferenceException when it reaches that field.
        /// </summary>
        public CaptureImageAutoFileResponse(TStringA fileName, Brimeto.Core.FileTransfer.FileArea area, ExtendedStatusRecord metadata, ValueRecord segment)
        {
            _fileName = fileName;
            _area = area;
            _metadata = metadata;
            _segment = segment;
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

        public ValueRecord Segment
        {
            get
            {
                return _segment;
            }
            set
            {
                _segment = value;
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
        /// Writes the file name, then the area through WriteEnum, then the metadata, then the
        /// segment. The catch only rethrows, so a writer failure reaches the caller with its
        /// original stack, and bytes written before the failure stay in the stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _fileName.ToBinaryStream(writer);

                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(_area, writer);

                _metadata.ToBinaryStream(writer);

                _segment.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads in the same order that ToBinaryStream writes, and never consults count, so the
        /// reader must already sit at the file name. Parsed becomes OK only after the segment is
        /// read. If any read throws, fields read before it keep their new values, Parsed becomes
        /// Failed and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _fileName);

                _area = (Brimeto.Core.FileTransfer.FileArea)TrblSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);

                Globals.UnPack(reader, out _metadata);

                Globals.UnPack(reader, out _segment);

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
