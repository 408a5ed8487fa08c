/*
 * Reply to EnableAcentricZoom with an empty body: serialization writes nothing and parsing only
 * records success. Command 4, interface 39 and the name match EnableAcentricZoomRequest.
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
    [Response]
    internal class EnableAcentricZoomResponse : DeviceResponse<EnableAcentricZoomResponse>
    {
        public const byte CommandId = 4;

        public EnableAcentricZoomResponse()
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
            get { return "EnableAcentricZoom"; }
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
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
            	// Nothing is read from the reader, so count has no effect and the status is Parsed
            	// whatever the stream holds.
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
