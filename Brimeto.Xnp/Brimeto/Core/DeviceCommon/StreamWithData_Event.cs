/*
 * Carries one chunk of a data stream as a device event from the server: a stream id, a sequence
 * number and maximum, a checksum and the data blob. The event's identity is fixed by Func_Id 203,
 * Func_Name "StreamWithData" and Func_InterfaceId 2. ToBinaryStream and ParseBinaryStream handle
 * the five fields in the same order, stream id first and blob last. No checksum is computed or
 * verified here; the value travels as given.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    ///     Device event: StreamWithData
    /// </summary>
    [DeviceEvent, UsesMapping]
    internal class StreamWithData_Event : DeviceEventFromServer<StreamWithData_Event>
    {
        /// <summary>
        ///     member variable
        /// </summary>
        TU32 mStreamId;

        /// <summary>
        /// Position of this chunk; nothing here checks it against mSequenceMax.
        /// </summary>
        TU32 mSequenceNumber;

        /// <summary>
        /// Upper sequence value sent with each chunk, stored and serialized without checks.
        /// </summary>
        TU32 mSequenceMax;

        /// <summary>
        /// Checksum carried with mData. The caller sets it or it is read from the stream; this
        /// class never recalculates it.
        /// </summary>
        TU32 mDataChecksum;

        /// <summary>
        /// Variable-length payload, the last field on the wire.
        /// </summary>
        TBlob mData;

        /// <summary>
        ///     event Id for def2Bin
        /// </summary>
        public const Byte Id = 203;

        /// <summary>
        ///     functionDescription Constructor
        /// </summary>
        public StreamWithData_Event()
        {
            // Every field starts as a fresh empty wrapper, so a default event has no null fields
            // to serialize.
            mStreamId = new TU32();
            mSequenceNumber = new TU32();
            mSequenceMax = new TU32();
            mDataChecksum = new TU32();
            mData = new TBlob();
        }

        /// <summary>
        ///     Constructor with initialization of member variables
        /// </summary>

        public StreamWithData_Event(TU32 streamId,
                                    TU32 sequenceNumber,
                                    TU32 sequenceMax,
                                    TU32 dataChecksum,
                                    TBlob data)
        {
            // Arguments are stored as passed, with no consistency check between the sequence
            // number, the maximum, the checksum and the data.
            mStreamId = streamId;
            mSequenceNumber = sequenceNumber;
            mSequenceMax = sequenceMax;
            mDataChecksum = dataChecksum;
            mData = data;
        }

        /// <summary>
        ///     member variable
        /// </summary>
        public TU32 StreamId
        {  
get { return mStreamId; }
            set { mStreamId = value; }
        }

        /// <summary>
        ///     member variable
        /// </summary>
        public TU32 SequenceNumber
        {  
get { return mSequenceNumber; }
            set { mSequenceNumber = value; }
        }

        /// <summary>
        ///     member variable
        /// </summary>
        public TU32 SequenceMax
        {  
get { return mSequenceMax; }
            set { mSequenceMax = value; }
        }

        /// <summary>
        ///     member variable
        /// </summary>
        [Mapping("chk:Data")]
        public TU32 DataChecksum
        {  
get { return mDataChecksum; }
            set { mDataChecksum = value; }
        }

        /// <summary>
        ///     member variable
        /// </summary>
        public TBlob Data
        {  
get { return mData; }
            set { mData = value; }
        }

        /// <summary>
        /// Returns the literal 203 rather than the Id constant, so the two must be changed
        /// together.
        /// </summary>
        public override Byte Func_Id
        {  get { return 203; }
        }

        /// <summary>
        /// Always false for this event, which matches its DefaultValue attribute.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {  get { return false; }
        }

        /// <summary>
        /// Fixed name of this event, returned as a literal.
        /// </summary>
        public override string Func_Name
        {  get { return "StreamWithData"; }
        }

        /// <summary>
        /// Fixed interface number 2, returned as a literal.
        /// </summary>
        public override Byte Func_InterfaceId
        {  get { return 2; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order is stream id, sequence number, sequence max, checksum, data, and
                // ParseBinaryStream reads in the same order.
                mStreamId.ToBinaryStream(writer);
                mSequenceNumber.ToBinaryStream(writer);
                mSequenceMax.ToBinaryStream(writer);
                mDataChecksum.ToBinaryStream(writer);
                mData.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrown unchanged; writing sets no parsed status.
                throw;
            }
        }

        /// <summary>
        ///     Parses binary stream
        /// </summary>
        /// <param name="reader">
        ///     Binary stream to parse
        /// </param>
        /// <param name="count">
        ///     bitsize of data to parse
        /// </param>
        /// <exception cref="System.Exception">
        ///     If the parsing fails, exception is thrown.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // count is not used; each UnPack call reads its own field.
                Globals.UnPack(reader, out mStreamId);
                Globals.UnPack(reader, out mSequenceNumber);
                Globals.UnPack(reader, out mSequenceMax);
                Globals.UnPack(reader, out mDataChecksum);
                Globals.UnPack(reader, out mData);
                // Complete is set only after the blob, the last field, has been read.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Any failure marks the event Failed and rethrows; fields read before the failure
                // keep their new values.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
