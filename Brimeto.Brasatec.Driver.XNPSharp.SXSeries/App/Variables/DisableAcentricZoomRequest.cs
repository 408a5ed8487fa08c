/*
 * Builds and reads the request that names one camera for the DisableAcentricZoom function. Its
 * only payload is the camera identifier, which ToBinaryStream writes and ParseBinaryStream reads
 * back with the same enum encoding, so the two methods must change together. It shares interface
 * 39 with EnableAcentricZoomRequest, which uses command 4 instead of 5.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Resources;

namespace App.Variables
{
    [Request]
    internal class DisableAcentricZoomRequest : DeviceRequest<DisableAcentricZoomRequest>
    {
        /// <summary>
        /// Starts as IllegalCameraId, so a request built with the parameterless constructor carries
        /// that value until the CameraId setter or parsing replaces it.
        /// </summary>
        private CameraId m_eID = CameraId.IllegalCameraId;

        public const byte CommandId = 5;

        public DisableAcentricZoomRequest()
        {
            
        }

        public DisableAcentricZoomRequest(CameraId aCameraId)
        {
        	this.m_eID = aCameraId;
        }

        public CameraId CameraId
        {
            get { return this.m_eID; }
            set { this.m_eID = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; } 
        }

        public override byte Func_Id
        {
            get { return CommandId; }
        }

        public override string Func_Name
        {
            get { return "DisableAcentricZoom"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return (TU16)(ushort)2; }
        }



        #region Virtual Methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            	CalrivoSerializeRoot.WriteEnum<CameraId>(this.m_eID, writer);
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
            	// Parsed is set only after the identifier has been read. If the read throws, the
            	// catch records FailedParse and rethrows the exception.
            	this.m_eID = (CameraId)(object)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
            	base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.FailedParse;
            	throw;
            }
        }

        #endregion
    }
}
