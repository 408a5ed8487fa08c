/*
 * Request for SetExposure that sends a camera identifier followed by an ExposureValue, on
 * interface 39 with command 2. ParseBinaryStream reads in the same order that ToBinaryStream
 * writes, identifier first and exposure second, and the two must stay aligned for the message to
 * round-trip. Its reply, SetExposureResponse, carries no payload.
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
    internal class SetExposureRequest : DeviceRequest<SetExposureRequest>
    {
        /// <summary>
        /// Defaults to IllegalCameraId. The exposure below starts as an empty ExposureValue, so a
        /// default-built request can still serialize.
        /// </summary>
        private CameraId m_eID = CameraId.IllegalCameraId;
        private ExposureValue m_aExpData = new ExposureValue();

        public const byte CommandId = 2;

        public SetExposureRequest()
        {
            
        }

        public SetExposureRequest(CameraId aid, ExposureValue aExpData)
        {
        	this.m_eID = aid;
        	this.m_aExpData = aExpData;
        }

        public CameraId CameraId
        {
            get { return this.m_eID; }
            set { this.m_eID = value; }
        }
        public ExposureValue Exposure
        {
            get { return this.m_aExpData; }
            set { this.m_aExpData = value; }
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
            get { return "SetExposure"; }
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
            	// The identifier goes first, and the exposure's own writer appends its four parts
            	// after it.
            	CalrivoSerializeRoot.WriteEnum<CameraId>(this.m_eID, writer);
            	this.m_aExpData.ToBinaryStream(writer);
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
            	this.m_eID = (CameraId)(object)CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
            	// If the identifier is read but the exposure fails, m_eID already holds the new
            	// value while Parsed becomes FailedParse.
            	Globals.UnPack<ExposureValue>(reader, out this.m_aExpData);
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
