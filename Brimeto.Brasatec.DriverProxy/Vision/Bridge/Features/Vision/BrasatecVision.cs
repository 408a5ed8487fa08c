/*
 * Adapts the driver's vision proxy to the public vision interface once the sensor is connected.
 * Camera values are translated both ways through CameraInformationMap, and camera adapters are
 * built lazily and cached. An H.264 decoder, when the proxy supplies one, decodes into one shared
 * buffer under a lock, and each full frame is wrapped with bitmap headers into a new read-only
 * stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using ImagingProperties;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision
{
    /// <summary>
    /// Bridges the driver's vision proxy to IBrasatecVision; construction requires a connected sensor
    /// and throws NotConnectedException otherwise.
    /// </summary>
    public class BrasatecVision : IBrasatecVision
    {
        /// <summary>
        /// Vision proxy obtained from the interface proxy; every camera query and the decoder
        /// creation go through it.
        /// </summary>
        private readonly IBrasatecVisionProxy m_BrasatecVisionProxyVisionProxy;
        private readonly IFrameDecoderProxy m_FrameDecoder;
        private readonly ProxySensor m_ProxySensor;

        public InterfaceType InterfaceType => InterfaceTypeVision.Vision;

        /// <summary>
        /// Shared output buffer of 4,194,304 bytes reused by every decode; a 640x480 frame at 4
        /// bytes per pixel fills 1,228,800 of them.
        /// </summary>
        private byte[] m_decodedFrameBuffer = new byte[4096 * 1024];

        /// <summary>
        /// Keyed by cameraId.ToString() so repeated GetCamera calls return the same adapter.
        /// </summary>
        private Dictionary<string, ICamera> m_CameraMap = new Dictionary<string, ICamera>();

        public BrasatecVision(ProxySensor proxySensor, IBrasatecInterfaceProxy interfaceProxy)
        {
            m_ProxySensor = proxySensor;

            // Checked before any proxy call, so a disconnected sensor fails fast and no decoder is
            // created.
            if (m_ProxySensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            m_BrasatecVisionProxyVisionProxy = IBrasatecVisionProxy.getBrasatecVision(interfaceProxy);

            // May return null; then no decoder is initialized and DecodeH264Frame throws
            // OperationNotSupportedException.
            m_FrameDecoder = m_BrasatecVisionProxyVisionProxy.CreateFrameDecoder(FrameDecoderTypeProxy.FDT_H264);

            if (m_FrameDecoder != null)
            {
                m_FrameDecoder.InitDecoder(4096, 4096);
            }
        }

        /// <summary>
        /// Lazy iterator: the proxy is not queried until enumeration begins, and each entry is
        /// mapped back as it is yielded.
        /// </summary>
        public IEnumerable<CameraInformation> ListAvailableCameras()
        {
            var iterator = m_BrasatecVisionProxyVisionProxy.listAvailableCameras();
            foreach (var proxy in iterator)
            {
                yield return MappingTable<CameraInformationMap, CameraInformation, CameraInformationProxy>.Map.MapValueToKey(proxy);
            }
        }

        public bool HasCamera(CameraInformation cameraInformation)
        {
            bool ret = m_BrasatecVisionProxyVisionProxy.hasCamera(MappingTable<CameraInformationMap, CameraInformation, CameraInformationProxy>.Map.MapKeyToValue(cameraInformation));
            return ret;
        }

        /// <summary>
        /// Builds the adapter on first request and returns the cached one afterwards, so the
        /// proxy's getCamera runs once per distinct key.
        /// </summary>
        public ICamera GetCamera(CameraInformation cameraId)
        {
            string cameraIdString = cameraId.ToString();

            if (!m_CameraMap.ContainsKey(cameraIdString))
            {
                CameraAdapter camera = new CameraAdapter(m_ProxySensor, m_BrasatecVisionProxyVisionProxy.getCamera(MappingTable<CameraInformationMap, CameraInformation, CameraInformationProxy>.Map.MapKeyToValue(cameraId)));
                m_CameraMap[cameraIdString] = camera;
                return camera;
            }
            return m_CameraMap[cameraIdString];
        }

        /// <summary>
        /// Returns a bitmap stream only when the decoder's byte count equals width*height*4, e.g.
        /// exactly 1,228,800 for 640x480; any other count yields null.
        /// </summary>
        public Stream DecodeH264Frame(byte[] h264buffer, int width, int height)
        {
            if (m_FrameDecoder == null)
            {
                throw new OperationNotSupportedException("DecodeH264Frame is not supported");
            }

            // Serializes use of the decoder and shared buffer; ConvertRawFrame copies into a fresh
            // array inside the lock, so later decodes cannot alter a returned stream.
            lock (m_FrameDecoder)
            {
                if ((uint)m_FrameDecoder.DecodeFrame(h264buffer, m_decodedFrameBuffer) == width * height * 4)
                {
                    return ConvertRawFrame(width, height, m_decodedFrameBuffer);
                }
            }
            return null;
        }

        /// <summary>
        /// Pack = 1 removes padding, giving 2+4+2+2+4 = 14 bytes, the on-disk file header size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BitmapFileHeader
        {
            public Int16 Type;
            public Int32 Size;
            public Int16 Reserved1;
            public Int16 Reserved2;
            public Int32 OffBits;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BitmapInfoHeader
        {
            public Int32 Size;
            public Int32 Width;
            public Int32 Height;
            public Int16 Planes;
            public Int16 BitCount;
            public Int32 Compression;
            public Int32 SizeImage;
            public Int32 XPelsPerMeter;
            public Int32 YPelsPerMeter;
            public Int32 ClrUsed;
            public Int32 ClrImportant;
        }

        /// <summary>
        /// Prepends a 14-byte file header and a 40-byte info header to the first width*height*4
        /// bytes of rawFrame; 640x480 gives 54 + 1,228,800 = 1,228,854 bytes.
        /// </summary>
        private static Stream ConvertRawFrame(int width, int height, byte[] rawFrame)
        {
            // build bitmap file header
            BitmapFileHeader bmpFileHeader = new BitmapFileHeader();
            bmpFileHeader.Type = 0x4d42;
            bmpFileHeader.Size = Marshal.SizeOf(typeof(BitmapFileHeader));
            bmpFileHeader.Reserved1 = 0;
            bmpFileHeader.Reserved2 = 0;
            // Pixel data starts right after both headers, at offset 54.
            bmpFileHeader.OffBits = Marshal.SizeOf(typeof(BitmapFileHeader)) + Marshal.SizeOf(typeof(BitmapInfoHeader));
            byte[] bmpFileHeaderBuffer = new byte[Marshal.SizeOf(typeof(BitmapFileHeader))];

            GCHandle gch = GCHandle.Alloc(bmpFileHeaderBuffer, GCHandleType.Pinned);
            Marshal.StructureToPtr(bmpFileHeader, gch.AddrOfPinnedObject(), true);

            // build bitmap info header
            BitmapInfoHeader bmpInfoHeader = new BitmapInfoHeader();
            bmpInfoHeader.Size = Marshal.SizeOf(typeof(BitmapInfoHeader));
            bmpInfoHeader.Width = width;
            // A negative height marks rows as top-down, so the first decoded row becomes the top
            // of the image.
            bmpInfoHeader.Height = -height;
            bmpInfoHeader.Planes = 1;
            bmpInfoHeader.BitCount = 32;
            bmpInfoHeader.Compression = 0;
            bmpInfoHeader.SizeImage = width * height * 4;
            bmpInfoHeader.XPelsPerMeter = 0;
            bmpInfoHeader.YPelsPerMeter = 0;
            bmpInfoHeader.ClrUsed = 0;
            bmpInfoHeader.ClrImportant = 0;
            byte[] bmpinfoHeaderBuffer = new byte[Marshal.SizeOf(typeof(BitmapInfoHeader))];

            // Releases the first pin before pinning the info-header buffer, so neither buffer
            // stays pinned after marshaling.
            gch.Free();
            gch = GCHandle.Alloc(bmpinfoHeaderBuffer, GCHandleType.Pinned);
            Marshal.StructureToPtr(bmpInfoHeader, gch.AddrOfPinnedObject(), true);
            gch.Free();

            // concatenate headers with raw frame
            byte[] rgbFrame = new byte[bmpFileHeaderBuffer.Length + bmpinfoHeaderBuffer.Length + bmpInfoHeader.SizeImage];
            System.Array.Copy(bmpFileHeaderBuffer, 0, rgbFrame, 0, bmpFileHeaderBuffer.Length);
            System.Array.Copy(bmpinfoHeaderBuffer, 0, rgbFrame, bmpFileHeaderBuffer.Length, bmpinfoHeaderBuffer.Length);
            System.Array.Copy(rawFrame, 0, rgbFrame, bmpFileHeaderBuffer.Length + bmpinfoHeaderBuffer.Length, bmpInfoHeader.SizeImage);

            // Non-writable stream over the whole array; publiclyVisible true lets callers use
            // GetBuffer.
            return new MemoryStream(rgbFrame, 0, rgbFrame.Length, false, true);
        }

        /// <summary>
        /// Two-way table between the six public camera values and their proxy counterparts, used by
        /// every camera method above.
        /// </summary>
        internal class CameraInformationMap : MappingTable<CameraInformationMap, CameraInformation, CameraInformationProxy>
        {
            protected override void Fill()
            {
                Add(CameraInformation.Default, CameraInformationProxy.CI_Default);
                Add(CameraInformation.Tele, CameraInformationProxy.CI_Tele);
                Add(CameraInformation.Measure, CameraInformationProxy.CI_Measure);
                Add(CameraInformation.Overview, CameraInformationProxy.CI_Overview);
                Add(CameraInformation.Panorama, CameraInformationProxy.CI_Panorama);
                Add(CameraInformation.Plummet, CameraInformationProxy.CI_Plummet);
            }
        }
    }
}
