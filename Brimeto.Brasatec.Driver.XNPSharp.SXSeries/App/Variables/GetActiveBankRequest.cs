/*
 * Defines a request with function id 0x01 on interface 50 that carries no parameters. Serializing
 * writes no bytes, and parsing reads none and only marks the object as parsed.
 * GetActiveBankResponse carries the answer as one TU8.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using Tbl = Brimeto.Types;
using System.ComponentModel;
namespace App.Variables
{
    [Tbl.Request]
    internal class GetActiveBankRequest : DeviceRequest<GetActiveBankRequest>
    {
        public const byte GetActiveBankId = 0x01;
        public GetActiveBankRequest()
        {
        }
                
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
                
        public override byte Func_Id
        {
            get { return GetActiveBankRequest.GetActiveBankId; }
        }
        
        public override string Func_Name
        {
            get { return "GetActiveBank"; }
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
        /// The request body is empty, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                
                // Nothing is read from the stream, so parsing always ends in Success.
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
