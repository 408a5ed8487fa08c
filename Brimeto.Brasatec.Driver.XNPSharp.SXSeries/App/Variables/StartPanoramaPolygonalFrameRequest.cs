/*
 * Carries a frame mode and a list of TwoPointValue vertices for command 48 and converts them to
 * and from the binary payload. The mode is written as an enum first, then the vertex array
 * serializes itself, and parsing reads them back in that same order. The class is marked Obsolete,
 * so the compiler warns wherever it is referenced.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Request]
    [Obsolete]
    internal class StartPanoramaPolygonalFrameRequest : DeviceRequest<StartPanoramaPolygonalFrameRequest>
    {
        private FrameMode mode;

        /// <summary>
        /// Kept as a TArray so it can serialize itself; the Vertices property converts to and from
        /// a plain array on each access.
        /// </summary>
        private TArray<TwoPointValue> vertices;

        /// <summary>
        /// Func_Id returns 48 as its own literal, so this constant and that getter must be changed
        /// together.
        /// </summary>
        public const byte CommandCode = 48;

        public StartPanoramaPolygonalFrameRequest()
        {
            // Zero is always assignable to an enum, whether or not FrameMode names a member for
            // it; the vertex list starts empty so there is a list to write before any is set.
            this.mode = 0;
            this.vertices = new TArray<TwoPointValue>();
        }

        public StartPanoramaPolygonalFrameRequest(FrameMode mode, TArray<TwoPointValue> vertices)
        {
            this.mode = mode;
            this.vertices = vertices;
        }

        public FrameMode Mode
        {
            get
            {
                return this.mode;
            }

            set
            {
                this.mode = value;
            }
        }

        /// <summary>
        /// Both the getter and the setter go through explicit conversions between TArray and a
        /// TwoPointValue array.
        /// </summary>
        public TwoPointValue[] Vertices
        {
            get
            {
                return (TwoPointValue[])this.vertices;
            }

            set
            {
                this.vertices = (TArray<TwoPointValue>)value;
            }
        }

        [DefaultValue(false)]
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
                return 48;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StartPanoramaPolygonalFrame";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// Mode comes first, then the vertex array; ParseBinaryStream reads in exactly this order,
        /// so the two methods must change together.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<FrameMode>(this.mode, writer);
                this.vertices.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged; the write path sets no Parsed status.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Mode must be read first because the vertex array begins right after it in the
                // stream.
                this.mode = (FrameMode)TrblSerializeRoot.ReadEnum<FrameMode>(reader);
                Globals.UnPack<TArray<TwoPointValue>>(reader, out this.vertices);
                base.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // If the vertex unpack is what failed, mode already holds the newly read value
                // when Failed is set.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
