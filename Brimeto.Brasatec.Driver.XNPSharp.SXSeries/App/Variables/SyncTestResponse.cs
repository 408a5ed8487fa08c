/*
 * Reply to SyncTest whose only payload is a TU32, exposed as SyncValue. The value is written with
 * its own ToBinaryStream and read back through Globals.UnPack. Command 1 and interface 39 match
 * SyncTestRequest.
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
    internal class SyncTestResponse : DeviceResponse<SyncTestResponse>
    {
        private TU32 m_aCount;

        public const byte CommandId = 1;

        public SyncTestResponse()
        {
            // The request starts its count at 10, but the default here is a TU32 built without
            // arguments.
            this.m_aCount = new TU32();
        }

        public SyncTestResponse(TU32 aCount)
        {
        	this.m_aCount = aCount;
        }

        public TU32 SyncValue
        {
            get { return this.m_aCount; }
            set { this.m_aCount = value; }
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
            	this.m_aCount.ToBinaryStream(writer);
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
            	// On success the unpacked value replaces the field and Parsed is set. On failure
            	// FailedParse is recorded and the exception rethrown.
            	Globals.UnPack<TU32>(reader, out this.m_aCount);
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
