/*
 * Request with no payload for StopGetCameraCollimationCalibrationMeasurementPoints, on interface
 * 54 with command 2. It sits on the same interface as GetCameraCollimationPointsResponse, which
 * uses command 1.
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
    [Request]
    internal class StopGetCameraCollimationPointsRequest : DeviceRequest<StopGetCameraCollimationPointsRequest>
    {
        public const byte CommandId = 2;

        public StopGetCameraCollimationPointsRequest()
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

        /// <summary>
        /// Writes no bytes, so the message body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
            	// A request without fields has nothing to read, so parsing only records success.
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
