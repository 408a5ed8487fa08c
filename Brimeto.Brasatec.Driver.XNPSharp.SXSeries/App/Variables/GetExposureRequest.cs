/*
 * Request for GetExposure that carries only a camera identifier, on interface 39 with command 3.
 * The identifier is written and read with the same enum helper, and the matching
 * GetExposureResponse returns an ExposureValue. The class is marked Obsolete, so each use draws a
 * compiler warning.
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
    [Obsolete]
    [Request]
    internal class GetExposureRequest : DeviceRequest<GetExposureRequest>
    {
        /// <summary>
        /// Stays IllegalCameraId unless the constructor, the property or parsing sets it.
        /// </summary>
        private CameraId m_eID = CameraId.IllegalCameraId;

        public const byte CommandId = 3;

        public GetExposureRequest()
        {
            
        }

        public GetExposureRequest(CameraId aid)
        {
        	this.m_eID = aid;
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
            get { return "GetExposure"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 39; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return (TU16)(ushort)0; }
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
            	// The boxed result is cast back to CameraId. On any failure Parsed becomes
            	// FailedParse and the exception propagates to the caller.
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
