/*
 * Request for SyncTest on interface 39 with command 1, carrying a camera identifier, a TU32 count
 * and an ExposureValue. ToBinaryStream writes these in that order and ParseBinaryStream reads them
 * back in the same order, so the three fields form a fixed layout. The property names differ from
 * the fields: m_aCount is exposed as SyncValue and m_aOriginalParam as Exposure. SyncTestResponse
 * returns one TU32.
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
    internal class SyncTestRequest : DeviceRequest<SyncTestRequest>
    {
        private CameraId m_eID = CameraId.IllegalCameraId;
        /// <summary>
        /// Defaults to 10, and the parameterless constructor keeps that value.
        /// </summary>
        private TU32 m_aCount = new TU32(10);
        /// <summary>
        /// Starts as an empty ExposureValue, so ToBinaryStream can write it even if it is never
        /// set.
        /// </summary>
        private ExposureValue m_aOriginalParam = new ExposureValue();

        public const byte CommandId = 1;

        public SyncTestRequest()
        {
            
        }

        public SyncTestRequest(CameraId aid, TU32 aCount,
                        ExposureValue aOrigPar)
        {
        	this.m_eID = aid;
        	this.m_aCount = aCount;
        	this.m_aOriginalParam = aOrigPar;
        }

        public CameraId CameraId
        {
            get { return this.m_eID; }
            set { this.m_eID = value; }
        }
        public TU32 SyncValue
        {
            get { return this.m_aCount; }
            set { this.m_aCount = value; }
        }
        public ExposureValue Exposure
        {
            get { return this.m_aOriginalParam; }
            set { this.m_aOriginalParam = value; }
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
            get { return "SyncTest"; }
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
            	this.m_aCount.ToBinaryStream(writer);
            	this.m_aOriginalParam.ToBinaryStream(writer);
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
            	// The fields are assigned one at a time. A failure partway leaves the earlier
            	// fields updated while Parsed becomes FailedParse.
            	Globals.UnPack<TU32>(reader, out this.m_aCount);
            	Globals.UnPack<ExposureValue>(reader, out this.m_aOriginalParam);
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
