/*
 * Empty-body reply to SetExposure, using command 2 and interface 39 like the request.
 * Serialization writes no bytes and parsing reads none.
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
    internal class SetExposureResponse : DeviceResponse<SetExposureResponse>
    {
        public const byte CommandId = 2;

        public SetExposureResponse()
        {
            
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
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
            	// The status is set to Parsed without looking at the reader, so a count other than
            	// zero is not checked.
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
