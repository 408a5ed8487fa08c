/*
 * Describes a device-to-client event in interface 27 with function id 3 and serializes it. It
 * holds a camera id, a 32-bit timestamp and sequence, one-byte flags and channel, an
 * ExtendedStatusRecord header, a ValueRecord footer, a TBlob of data and a RequestStatus. All of
 * these are exposed as read-write properties. ToBinaryStream writes these nine values in
 * declaration order. Each record, blob and wrapper writes itself through its own ToBinaryStream,
 * while the two enums go through TrblSerializeRoot.WriteEnum.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;
using Brimeto.Sally.CameraS;

namespace App.Variables
{
    [Obsolete]
    [DeviceEvent]
    internal class VideoFrameEvent : DeviceEventFromServer<VideoFrameEvent>
    {
        /// <summary>
        /// Declaration order here is the same as the write order in ToBinaryStream, which keeps the
        /// layout easy to check against the fields.
        /// </summary>
        private CameraId camera;
        private TU32 timestamp;
        private TU32 sequence;
        private TU8 flags;
        private TU8 channel;
        private ExtendedStatusRecord header;
        private ValueRecord footer;
        private TBlob data;
        private RequestStatus status;
        /// <summary>
        /// DeviceEvent VideoFrame for Function VideoFrame (Func_Id 3).
        /// </summary>
        public const byte VideoFrameEventId = 3;

        /// <summary>
        /// A new event starts with IllegalCameraId, RequestStatus.Unknown and freshly constructed
        /// header, footer, data and numeric fields. Every field therefore already holds an object
        /// before ToBinaryStream is called.
        /// </summary>
        public VideoFrameEvent()
        {
            this.camera = CameraId.IllegalCameraId;
            this.timestamp = new TU32();
            this.sequence = new TU32();
            this.flags = new TU8();
            this.channel = new TU8();
            this.header = new ExtendedStatusRecord();
            this.footer = new ValueRecord();
            this.data = new TBlob();
            this.status = RequestStatus.Unknown;
        }

        /// <summary>
        /// Stores each argument as given, with no checks on camera, status or any record.
        /// </summary>
        public VideoFrameEvent(CameraId camera, TU32 timestamp, TU32 sequence, TU8 flags, TU8 channel, ExtendedStatusRecord header, ValueRecord footer, TBlob data, RequestStatus status)
        {
            this.camera = camera;
            this.timestamp = timestamp;
            this.sequence = sequence;
            this.flags = flags;
            this.channel = channel;
            this.header = header;
            this.footer = footer;
            this.data = data;
            this.status = status;
        }

        public CameraId Camera
        {
            get
            {
                return this.camera;
            }
            set
            {
                this.camera = value;
            }
        }

        public TU32 Timestamp
        {
            get
            {
                return this.timestamp;
            }
            set
            {
                this.timestamp = value;
            }
        }

        public TU32 Sequence
        {
            get
            {
                return this.sequence;
            }
            set
            {
                this.sequence = value;
            }
        }

        public TU8 Flags
        {
            get
            {
                return this.flags;
            }
            set
            {
                this.flags = value;
            }
        }

        public TU8 Channel
        {
            get
            {
                return this.channel;
            }
            set
            {
                this.channel = value;
            }
        }

        public ExtendedStatusRecord Header
        {
            get
            {
                return this.header;
            }
            set
            {
                this.header = value;
            }
        }

        public ValueRecord Footer
        {
            get
            {
                return this.footer;
            }
            set
            {
                this.footer = value;
            }
        }

        public TBlob Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }

        public RequestStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        /// <summary>
        /// Returns 3, the value of VideoFrameEventId; IssueVideoFrame2Request and
        /// IssueVideoFrameRequest use 1 and 2 under the same interface id 27.
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                return 3;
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
                return "VideoFrame";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The nine writes run from the camera enum first to the status enum last; moving
                // any line changes the byte layout of the event.
                TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
                this.timestamp.ToBinaryStream(writer);
                this.sequence.ToBinaryStream(writer);
                this.flags.ToBinaryStream(writer);
                this.channel.ToBinaryStream(writer);
                // The header and footer records and the data blob each write their own content, so
                // the number of bytes they add is decided by those types, not here.
                this.header.ToBinaryStream(writer);
                this.footer.ToBinaryStream(writer);
                this.data.ToBinaryStream(writer);
                // The status is written after the data blob, so in the stream it follows the
                // blob's bytes.
                TrblSerializeRoot.WriteEnum<RequestStatus>(this.status, writer);
            }
            catch (Exception)
            {
                // An exception from any field's write reaches the caller unchanged, and bytes
                // written by the earlier fields stay in the stream.
                throw;
            }
        }
    }
}
