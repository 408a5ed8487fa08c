/*
 * Describes a client-to-device event in interface 27 with function id 1 and turns it into bytes.
 * It holds a one-byte header, a FrameKind2 value, a CameraId and a 32-bit sequence, each readable
 * and replaceable through a property. The fixed Func_Id, Func_Name, Func_InterfaceId and
 * IsInternal values override the DeviceEventFromClient base members. ToBinaryStream writes the
 * four fields to a caller-supplied BinaryWriter in the order they are declared.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;

namespace App.Variables
{
    [Obsolete]
    [ClientEvent]
    internal class IssueVideoFrame2Request : DeviceEventFromClient<IssueVideoFrame2Request>
    {
        private TU8 header;
        private FrameKind2 kind;
        private CameraId camera;
        private TU32 sequence;
        /// <summary>
        /// DeviceEvent IssueVideoFrame for Function IssueVideoFrame2 (Func_Id 1).
        /// </summary>
        public const byte IssueVideoFrame2RequestId = 1;

        /// <summary>
        /// Without arguments the camera starts as IllegalCameraId and the kind as
        /// FrameKind2.Default, so Camera must be set before the request names a real camera.
        /// </summary>
        public IssueVideoFrame2Request()
        {
            this.header = new TU8();
            this.kind = FrameKind2.Default;
            this.camera = CameraId.IllegalCameraId;
            this.sequence = new TU32();
        }

        public IssueVideoFrame2Request(TU8 header, FrameKind2 kind, CameraId camera, TU32 sequence)
        {
            this.header = header;
            this.kind = kind;
            this.camera = camera;
            this.sequence = sequence;
        }

        public TU8 Header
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

        public FrameKind2 Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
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

        /// <summary>
        /// Returns 1, the same number as IssueVideoFrame2RequestId; the other interface 27 events
        /// here use 2 and 3.
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                return 1;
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
                return "IssueVideoFrame2";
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
                // Header, kind, camera, sequence is the byte layout of the event; swapping any two
                // of these lines changes what is written.
                this.header.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<FrameKind2>(this.kind, writer);
                TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
                this.sequence.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Exceptions reach the caller unchanged, and bytes already written before the
                // failure are not taken back.
                throw;
            }
        }
    }
}
