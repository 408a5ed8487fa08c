/*
 * Reply to GetExposure whose payload is one ExposureValue. ToBinaryStream delegates to the value's
 * own writer and ParseBinaryStream unpacks it through Globals.UnPack, so ExposureValue alone
 * defines the byte layout. Command 3 and interface 39 match GetExposureRequest.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Resources;

namespace App.Variables
{
    [Obsolete]
    [Response]
    internal class GetExposureResponse : DeviceResponse<GetExposureResponse>
    {
        private ExposureValue m_aExpData;

        public const byte CommandId = 3;

        public GetExposureResponse()
        {
            // The parameterless constructor creates an empty value so ToBinaryStream has an object
            // to call. The other constructor stores the reference it is given.
            this.m_aExpData = new ExposureValue();
        }

        public GetExposureResponse(ExposureValue aExpData)
        {
        	this.m_aExpData = aExpData;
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
            	// The unpacked value replaces the field, and Parsed is set only if the unpack
            	// completes. Otherwise FailedParse is recorded and the exception rethrown.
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
