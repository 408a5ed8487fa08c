using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Core.FileTransfer
{
    #region FileSize
    /// <summary>
    /// Represents a 'FileSize' response message.
    /// Client has Sent a 'FileSize' command message (via the 'FileSize_Command' USR Aponent) and Server sends this 'FileSize_Response' in reply.
    /// <para>
    /// This message/command type is asynchronous.<br/>
    /// If the Server finds a database error, it will send an 'Error_Standard' message immediately, without responding to this command.
    /// </para>
    /// </summary>
    [Response()]
    internal class FileSize_Response : DeviceResponse<FileSize_Response>
    {
        #region Types

        /// <summary>
        /// Void.
        /// </summary>
        public const byte Id = 20;

        #endregion

        #region Locals

        /// <summary>
        /// Eight stream sizes, A to H, one per trace stream group; each is a count of 1024-byte
        /// units, so a value of 3 means 3072 bytes occupied and 0 means that stream holds nothing.
        /// </summary>
        TU8 _SizeA;
        TU8 _SizeB;
        TU8 _SizeC;
        TU8 _SizeD;
        TU8 _SizeE;
        TU8 _SizeF;
        TU8 _SizeG;
        TU8 _SizeH;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Void
        /// </summary>
        public FileSize_Response()
        {
            // Every field gets a fresh TU8 so that ToBinaryStream on a default-constructed reply
            // has no null field to write and emits eight default sizes.
            _SizeA = new TU8();
            _SizeB = new TU8();
            _SizeC = new TU8();
            _SizeD = new TU8();
            _SizeE = new TU8();
            _SizeF = new TU8();
            _SizeG = new TU8();
            _SizeH = new TU8();
        }

        /// <param name="sizeA">Stream Size</param>
        /// <param name="sizeB">Stream Size</param>
        /// <param name="sizeC">Stream Size</param>
        /// <param name="sizeD">Stream Size</param>
        /// <param name="sizeE">Stream Size</param>
        /// <param name="sizeF">Stream Size</param>
        /// <param name="sizeG">Stream Size</param>
        /// <param name="sizeH">Stream Size</param>
        public FileSize_Response(TU8 sizeA, TU8 sizeB, TU8 sizeC, TU8 sizeD, TU8 sizeE, TU8 sizeF, TU8 sizeG, TU8 sizeH)
        {
            // The given instances are stored as they are, so a null argument stays null until
            // ToBinaryStream reaches it and fails there.
            _SizeA = sizeA;
            _SizeB = sizeB;
            _SizeC = sizeC;
            _SizeD = sizeD;
            _SizeE = sizeE;
            _SizeF = sizeF;
            _SizeG = sizeG;
            _SizeH = sizeH;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Size of the 8 streams A to H. Each Stream Size represents the space occupied by a specific trace Group. The
        /// size is given in units of 1024 bytes and is zero when no space is occupied for that stream Group.
        /// </summary>
        public TU8 SizeA
        {
            get { return _SizeA; }
            set { _SizeA = value; }
        }

        /// <summary>
        /// Size of the 8 streams A to H. Each Stream Size represents the space occupied by a specific trace Group. The
        /// size is given in units of 1024 bytes and is zero when no space is occupied for that stream Group.
        /// </summary>
        public TU8 SizeB
        {
            get { return _SizeB; }
            set { _SizeB = value; }
        }

        /// <summary>
        /// Size of the 8 streams A to H. Each Stream Size represents the space occupied by a specific trace Group. The
        /// size is given in units of 1024 bytes and is zero when no space is occupied for that stream Group.
        /// </summary>
        public TU8 SizeC
        {
            get { return _SizeC; }
            set { _SizeC = value; }
        }

        /// <summary>
        /// Size of the 8 streams A to H. Each Stream Size represents the space occupied by a specific trace Group. The
        /// size is given in units of 1024 bytes and is zero when no space is occupied for that stream Group.
        /// </summary>
        public TU8 SizeD
        {
            get { return _SizeD; }
            set { _SizeD = value; }
        }

        /// <summary>
        /// Size of the 8 streams A to H. Each Stream Size represents the space occupied by a specific trace Group. The
        /// size is given in units of 1024 bytes and is zero when no space is occupied for that stream Group.
        /// </summary>
        public TU8 SizeE
        {
            get { return _SizeE; }
            set { _SizeE = value; }
        }

        /// <summary>
        /// Size of the 8 streams A to H. Each Stream Size represents the space occupied by a specific trace Group. The
        /// size is given in units of 1024 bytes and is zero when no space is occupied for that stream Group.
        /// </summary>
        public TU8 SizeF
        {
            get { return _SizeF; }
            set { _SizeF = value; }
        }

        /// <summary>
        /// Size of the 8 streams A to H. Each Stream Size represents the space occupied by a specific trace Group. The
        /// size is given in units of 1024 bytes and is zero when no space is occupied for that stream Group.
        /// </summary>
        public TU8 SizeG
        {
            get { return _SizeG; }
            set { _SizeG = value; }
        }

        /// <summary>
        /// Size of the 8 streams A to H. Each Stream Size represents the space occupied by a specific trace Group. The
        /// size is given in units of 1024 bytes and is zero when no space is occupied for that stream Group.
        /// </summary>
        public TU8 SizeH
        {
            get { return _SizeH; }
            set { _SizeH = value; }
        }

        #endregion

        #region DeviceResponse override

        /// <inheritdoc/>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // This reply is always reported as not internal, whatever the attribute on the
            // property says.
            get { return false; }
        }

        /// <inheritdoc/>
        public override byte Func_Id
        {
            get { return Id; }
        }

        /// <inheritdoc/>
        public override string Func_Name
        {
            get { return "FileSize"; }
        }

        /// <summary>
        /// Returns the DeviceResponseInterfaceId for this message type.
        /// </summary>
        /// <inheritdoc/>
        public override byte Func_InterfaceId
        {
            // Interface id shared with the other file-transfer messages; it is a fixed value, not
            // derived from the message.
            get { return 16; }
        }

        /// <inheritdoc />
        public override TU16 DefaultTimeOut
        {
            // The default time-out is a fixed value of 2, cast to ushort first so the TU16
            // conversion picks the unsigned overload.
            get { return (TU16)(ushort)2; }
        }

        /// <inheritdoc/>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // Fields are written in the order A to H, and ParseBinaryStream reads them in that
            // same order; reordering either side shifts every size into the wrong stream.
            try
            {
                _SizeA.ToBinaryStream(writer);
                _SizeB.ToBinaryStream(writer);
                _SizeC.ToBinaryStream(writer);
                _SizeD.ToBinaryStream(writer);
                _SizeE.ToBinaryStream(writer);
                _SizeF.ToBinaryStream(writer);
                _SizeG.ToBinaryStream(writer);
                _SizeH.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <inheritdoc/>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            // The count argument is not consulted; exactly eight TU8 values are read whatever the
            // declared length.
            try
            {
                Globals.UnPack<TU8>(reader, out _SizeA);
                Globals.UnPack<TU8>(reader, out _SizeB);
                Globals.UnPack<TU8>(reader, out _SizeC);
                Globals.UnPack<TU8>(reader, out _SizeD);
                Globals.UnPack<TU8>(reader, out _SizeE);
                Globals.UnPack<TU8>(reader, out _SizeF);
                Globals.UnPack<TU8>(reader, out _SizeG);
                Globals.UnPack<TU8>(reader, out _SizeH);

                // Complete is set only after all eight values are read, so a short stream never
                // leaves the reply marked as parsed.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // A failure part way through leaves the earlier fields already overwritten; the
                // status is set to Failed before the exception goes on to the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

            #endregion
        }
    #endregion
}
