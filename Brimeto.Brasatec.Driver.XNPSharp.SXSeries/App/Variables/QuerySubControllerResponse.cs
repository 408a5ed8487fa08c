/*
 * Defines the reply to QuerySubControllerRequest, with function id 0x2D on interface 50. It
 * carries a StatusFlags value followed by a TStringA name. The enum is written and read through
 * TrblSerializeRoot's WriteEnum and ReadEnum, and the name through its own serializer. Both
 * methods use the order status then name, so they must change together. Parsing ends in Success,
 * or in Failed with the exception rethrown.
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
    internal class QuerySubControllerResponse : DeviceResponse<QuerySubControllerResponse>
    {
        StatusFlags status;
        TStringA name;
        public const byte QuerySubControllerId = 0x2D;
        public QuerySubControllerResponse()
        {
            // A new response starts with status set to StatusFlags.invalid and an empty name until
            // values are assigned or parsed.
            this.status = StatusFlags.invalid; 
            this.name = new TStringA(); 
        }
        public QuerySubControllerResponse(StatusFlags status, TStringA name)
        {
            this.status = status; 
            this.name = name; 
        }
                
        public StatusFlags Status
        {
            get { return this.status; }
            set { this.status = value; } 
        }
        
        public TStringA Name
        {
            get { return this.name; }
            set { this.name = value; } 
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
                
        public override byte Func_Id
        {
            get { return QuerySubControllerResponse.QuerySubControllerId; }
        }
        
        public override string Func_Name
        {
            get { return "QuerySubController"; }
        }
        
        public override byte Func_InterfaceId
        {
            get { return 50; }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                // Returns the same value of 10 as QuerySubControllerRequest.
                return 10;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Status goes first through the enum helper, then the name. ParseBinaryStream
                // reads them in this order.
                TrblSerializeRoot.WriteEnum<StatusFlags>(this.status, writer);
                this.name.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum's result is cast back to StatusFlags before it is stored.
                this.status = (StatusFlags)TrblSerializeRoot.ReadEnum<StatusFlags>(reader);                
                // The name is read only after the status, as ToBinaryStream writes them.
                Globals.UnPack<TStringA>(reader, out this.name);                
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // If either read throws, Failed is set and the exception is rethrown.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
