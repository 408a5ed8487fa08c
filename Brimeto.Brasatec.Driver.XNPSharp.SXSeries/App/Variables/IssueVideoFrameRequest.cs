/*
 * Carries a client-to-device event in interface 27 with function id 2 and moves it to and from
 * binary form. It holds a one-byte payload, a FrameKind2 and a CameraId. ToBinaryStream writes the
 * three fields in declaration order. ParseBinaryStream reads them back in that same order into the
 * same fields, then records the outcome in the inherited Parsed status. Its layout is that of
 * IssueVideoFrame2Request without the trailing sequence number.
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
    internal class IssueVideoFrameRequest : DeviceEventFromClient<IssueVideoFrameRequest>
    {
        private TU8 payload;
        private FrameKind2 kind;
        private CameraId camera;
        /// <summary>
        /// DeviceEvent IssueVideoFrame for Function IssueVideoFrame (Func_Id 2).
        /// </summary>
        public const byte IssueVideoFrameRequestId = 2;

        /// <summary>
        /// A new request has camera IllegalCameraId and kind FrameKind2.Default until the
        /// properties or the other constructor give real values.
        /// </summary>
        public IssueVideoFrameRequest()
        {
            this.payload = new TU8();
            this.kind = FrameKind2.Default;
            this.camera = CameraId.IllegalCameraId;
        }

        public IssueVideoFrameRequest(TU8 payload, FrameKind2 kind, CameraId camera)
        {
            this.payload = payload;
            this.kind = kind;
            this.camera = camera;
        }

        public TU8 Payload
        {
            get
            {
                return this.payload;
            }
            set
            {
                this.payload = value;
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

        /// <summary>
        /// Returns 2, equal to IssueVideoFrameRequestId.
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                return 2;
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
                return "IssueVideoFrame";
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
                // Payload, kind, camera is the byte layout; ParseBinaryStream reads in exactly
                // this order, so both methods must change together.
                this.payload.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<FrameKind2>(this.kind, writer);
                TrblSerializeRoot.WriteEnum<CameraId>(this.camera, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the order ToBinaryStream writes, so writing a request and parsing those
                // bytes into another instance gives back the same payload, kind and camera.
                Globals.UnPack<TU8>(reader, out this.payload);
                this.kind = (FrameKind2) TrblSerializeRoot.ReadEnum<FrameKind2>(reader);
                this.camera = (CameraId) TrblSerializeRoot.ReadEnum<CameraId>(reader);
                // Reached only after all three reads succeed, so Parsed means every field came
                // from the stream.
                this.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // On any failure the status becomes Error before rethrowing; fields read before
                // the failure keep their new values and are not reset.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
