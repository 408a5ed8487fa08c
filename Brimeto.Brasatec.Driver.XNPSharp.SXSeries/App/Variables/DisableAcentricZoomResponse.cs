/*
 * Represents the reply to DisableAcentricZoom, which carries no payload: ToBinaryStream writes
 * nothing and ParseBinaryStream reads nothing. Its command, interface and name values match
 * DisableAcentricZoomRequest, which pairs the two messages.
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
    internal class DisableAcentricZoomResponse : DeviceResponse<DisableAcentricZoomResponse>
    {
        public const byte CommandId = 5;

        public DisableAcentricZoomResponse()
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
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
            	// No bytes are consumed, so the count passed in has no effect and parsing is
            	// marked successful at once.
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
