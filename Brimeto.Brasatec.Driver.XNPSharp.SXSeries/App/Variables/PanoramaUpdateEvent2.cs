/*
 * Describes the PanoramaUpdate event, id 13 on interface 14, which carries a frame index, a page
 * count, a file name and a file area, and converts it to and from a binary stream. It is marked
 * Obsolete, so the compiler warns wherever it is used. The default constructor sets new TU32 and
 * TStringA values and the default FileArea. The second constructor and the setters store what they
 * are given without checks. ToBinaryStream and ParseBinaryStream handle the four fields in one
 * fixed order, and the parser reports its outcome through the base Parsed status.
 */
namespace App.Variables
{
    using System;

    [System.Obsolete()]
    [Brimeto.Types.DeviceEventAttribute]
    internal class PanoramaUpdateEvent2 : Brimeto.Types.Devices.DeviceEventFromServer<PanoramaUpdateEvent2>
    {
        private Brimeto.Types.TU32 frameIndex;
        private Brimeto.Types.TU32 pageCount;
        private Brimeto.Types.TStringA fileName;
        /// <summary>
        /// This is the only field serialized through the CalrivoSerializeRoot enum helpers rather
        /// than through its own ToBinaryStream and UnPack.
        /// </summary>
        private Brimeto.Core.FileTransfer.FileArea area;
        /// <summary>
        /// Must stay equal to the 13 that Func_Id returns.
        /// </summary>
        public const byte EventId = 13;

        public PanoramaUpdateEvent2()
        {
            this.frameIndex = new Brimeto.Types.TU32();
            this.pageCount = new Brimeto.Types.TU32();
            this.fileName = new Brimeto.Types.TStringA();
            this.area = default(Brimeto.Core.FileTransfer.FileArea);
        }

        public PanoramaUpdateEvent2(Brimeto.Types.TU32 frameIndex, Brimeto.Types.TU32 pageCount, Brimeto.Types.TStringA fileName, Brimeto.Core.FileTransfer.FileArea area)
        {
            this.frameIndex = frameIndex;
            this.pageCount = pageCount;
            this.fileName = fileName;
            this.area = area;
        }

        public Brimeto.Types.TU32 FrameIndex
        {
            get
            {
                return this.frameIndex;
            }

            set
            {
                this.frameIndex = value;
            }
        }

        public Brimeto.Types.TU32 PageCount
        {
            get
            {
                return this.pageCount;
            }

            set
            {
                this.pageCount = value;
            }
        }

        public Brimeto.Types.TStringA FileName
        {
            get
            {
                return this.fileName;
            }

            set
            {
                this.fileName = value;
            }
        }

        public Brimeto.Core.FileTransfer.FileArea Area
        {
            get
            {
                return this.area;
            }

            set
            {
                this.area = value;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return 13;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "PanoramaUpdate";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }

        /// <summary>
        /// The field order is frameIndex, pageCount, fileName, then area. ParseBinaryStream reads
        /// in the same order, so adding or moving a field means changing both methods together.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.frameIndex.ToBinaryStream(writer);
                this.pageCount.ToBinaryStream(writer);
                this.fileName.ToBinaryStream(writer);
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(this.area, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parsed is set only after all four reads succeed. A failure at any field leaves the
        /// fields read before it already replaced, marks the event ParseError and rethrows.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.frameIndex);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.pageCount);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TStringA>(reader, out this.fileName);
                // Area comes last, so it is read only after the file name string has been taken
                // from the stream.
                this.area = (Brimeto.Core.FileTransfer.FileArea)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (System.Exception)
            {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
