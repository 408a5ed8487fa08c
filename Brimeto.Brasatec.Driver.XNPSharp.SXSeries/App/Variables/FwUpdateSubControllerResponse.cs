/*
 * Defines the empty reply to FwUpdateSubControllerRequest, sharing function id 0x27 and interface
 * 50. It has no fields: ToBinaryStream writes no bytes, and ParseBinaryStream reads none and marks
 * the object Success.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using Tbl = Brimeto.Types;
using System.ComponentModel;
namespace App.Variables
{
    [Tbl.Response]
    internal class FwUpdateSubControllerResponse : DeviceResponse<FwUpdateSubControllerResponse>
    {
        public const byte FwUpdateSubControllerId = 0x27;
        public FwUpdateSubControllerResponse()
        {
        }
                
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
                
        public override byte Func_Id
        {
            get { return FwUpdateSubControllerResponse.FwUpdateSubControllerId; }
        }
        
        public override string Func_Name
        {
            get { return "FwUpdateSubController"; }
        }
        
        public override byte Func_InterfaceId
        {
            get { return 50; }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// With no fields, nothing is written and the encoded body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                
                // Nothing is read, so this always succeeds and consumes no bytes from the reader.
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
