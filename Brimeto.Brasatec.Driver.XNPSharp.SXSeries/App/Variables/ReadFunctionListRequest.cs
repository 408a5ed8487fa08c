using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace App.Variables
{
	// --------------------------------------------
	// class : ReadFunctionList
	// --------------------------------------------
	[Request]
	class ReadFunctionListRequest : DeviceRequest<ReadFunctionListRequest>
	{
		/// <summary>
		/// interface_id picks which interface's function list the device returns; it is exposed as
		/// Selector.
		/// </summary>
		private TU8 interface_id;
        // interface ID of targeted function list
		public const byte RequestId = 101; // 0x65;

		#region Constructors
		/// <summary>
		/// By default the request asks for interface 0, since a new TU8 is used.
		/// </summary>
		public ReadFunctionListRequest()
		{
			
			this.interface_id = new TU8();

		}
		public ReadFunctionListRequest(
			TU8 interface_id)
		{
			
			this.interface_id = (TU8)interface_id;

		}
		#endregion
		#region Public Properties
		public TU8 Selector
		{
			get
			{				
				return this.interface_id;
			}
			set
			{
				this.interface_id = value;				
			}
		}
		#endregion

		#region Overridden methods
		///<summary>
		///Function ID  for serialized data
		///</summary>
		public override Byte Func_Id
		{
			get
			{
				// Request id 101 equals ResponseId in ReadFunctionListResponse, so the reply is
				// matched by the same id.
				return RequestId;
			} 
		}		
		[System.ComponentModel.DefaultValue(false)]
		///<summary>
		///This method returns true if internal function
		///</summary>
		public override Boolean IsInternal
		{
			get
			{
				return false;
			} 
		}		
		public override String Func_Name
		{
			get
			{
				return "ReadFunctionList";
			}
		}
		///<summary>
		///Interface ID for serialized data
		///</summary>
		public override Byte Func_InterfaceId
		{
			get
			{
				return 50; // interface function id
			} 
		}
		///<summary>
		///Gets the default timeout for the function. If specific timeout not set - this would be used.
		///</summary>
		public override TU16 DefaultTimeOut
		{
			get
			{
				// A default timeout of 2 is used unless the caller sets a specific one; the unit
				// is not given here.
				return (TU16)2;
			}
		}		
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The single byte is the whole request body.
				interface_id.ToBinaryStream (writer); // Send serialization
				// sending a body
			}
			catch (Exception)
			{
				throw;
			}		
		}

		/// <summary>
		/// Parsing reads back only the one interface byte; count is ignored.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{			

                Globals.UnPack(reader,out interface_id); // Receive deserialization - define variable first

                // message is completely processed
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Error;				
				throw;
			}		
		}
		#endregion

	}//end of internal

}
