/*
 * Empty reply to StopGetCameraCollimationCalibrationMeasurementPoints. It shares command 2,
 * interface 54, the name and the zero default timeout with the request, and neither writing nor
 * parsing touches the stream.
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
    internal class StopGetCameraCollimationPointsResponse : DeviceResponse<StopGetCameraCollimationPointsResponse>
    {
        public const byte CommandId = 2;

        public StopGetCameraCollimationPointsResponse()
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
            get { return "StopGetCameraCollimationCalibrationMeasurementPoints"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 54; }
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
            	// Only the status changes here, and the reader's position is left where it was.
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
