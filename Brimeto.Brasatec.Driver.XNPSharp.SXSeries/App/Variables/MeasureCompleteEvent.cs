/*
 * Defines an event received from the server, with function id 0x02 on interface 48, whose only
 * content is a DeviceSnapshot payload. Unlike the request and response types on interface 50, it
 * does not override DefaultTimeOut. ToBinaryStream and ParseBinaryStream write and read the
 * payload. ParseBinaryStream sets Success or Failed on the object and rethrows on failure.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using Tbl = Brimeto.Types;
using System.ComponentModel;
namespace App.Variables
{
    [Tbl.DeviceEvent]
    internal class MeasureCompleteEvent : DeviceEventFromServer<MeasureCompleteEvent>
    {
        DeviceSnapshot payload;
        public const byte MeasureCompleteId = 0x02;
        public MeasureCompleteEvent()
        {
            // Starts with a new DeviceSnapshot, so serializing a default-constructed event does
            // not dereference null.
            this.payload = new DeviceSnapshot(); 
        }
        public MeasureCompleteEvent(DeviceSnapshot payload)
        {
            this.payload = payload; 
        }
                
        public DeviceSnapshot Payload
        {
            get { return this.payload; }
            set { this.payload = value; } 
        }
                
        public override byte Func_Id
        {
            get { return MeasureCompleteEvent.MeasureCompleteId; }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
                
        public override string Func_Name
        {
            get { return "MeasureComplete"; }
        }
        
        public override byte Func_InterfaceId
        {
            get { return 48; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The event body is the payload alone, encoded by DeviceSnapshot itself.
                this.payload.ToBinaryStream(writer);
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
                // Replaces the payload with one unpacked from the stream. Success is set only
                // after it returns.
                Globals.UnPack<DeviceSnapshot>(reader, out this.payload);                
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // The failure is recorded before the exception is rethrown.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
