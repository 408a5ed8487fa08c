/*
 * Reply message for GetCameraCollimationCalibrationMeasurementPoints on interface 54 with command
 * 1 and a default timeout of 0. It has no payload: nothing is written and parsing reads no bytes.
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
    internal class GetCameraCollimationPointsResponse : DeviceResponse<GetCameraCollimationPointsResponse>
    {
        public const byte CommandId = 1;

        public GetCameraCollimationPointsResponse()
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
            // The name uses the longer calibration-measurement form, and the stop messages use the
            // same string with a Stop prefix.
            get { return "GetCameraCollimationCalibrationMeasurementPoints"; }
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
            	// The reader and count are not touched, so parsing ends with Parsed here.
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
