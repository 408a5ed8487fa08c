using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace App.Variables
{
	// --------------------------------------------
	// class : ReadFunctionList
	// --------------------------------------------
	[Response]
	class ReadFunctionListResponse : DeviceResponse<ReadFunctionListResponse>
	{
		/// <summary>
		/// The reply echoes the interface ID first, then the function list; both are read back in
		/// that order.
		/// </summary>
		private TU8 interface_id;
        // interface ID of the queried function list
		private TArray<FrameSettings> function_list;
        // list of functions as specified for TsFun_ReadFunctionListEntry
		public const byte ResponseId = 101; // 0x65;

		#region Constructors
		public ReadFunctionListResponse()
		{
			
			this.interface_id = new TU8();

			// An empty array by default, so a default reply serializes as an interface byte
			// followed by an empty list.
			this.function_list = new TArray<FrameSettings>();

		}
		public ReadFunctionListResponse(
			TU8 interface_id, 
			TArray<FrameSettings> function_list)
		{
			
			this.interface_id = (TU8)interface_id;

			this.function_list = (TArray<FrameSettings>)function_list;

		}
		#endregion
		#region Public Properties
		/// <summary>
		/// StatusCode returns interface_id, the echoed interface, not a status.
		/// </summary>
		public TU8 StatusCode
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
		/// <summary>
		/// The property converts between FrameSettings[] and TArray through casts, in both
		/// directions.
		/// </summary>
		public FrameSettings[] Functions
		{
			get
			{				
				return (FrameSettings[])this.function_list;
			}
			set
			{
				this.function_list = (TArray<FrameSettings>)value;				
			}
		}
		#endregion

		#region Overridden methods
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
		///<summary>
		///Function ID  for serialized data
		///</summary>
		public override Byte Func_Id
		{
			get
			{
				return ResponseId;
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
				// The same default timeout of 2 as the request, unless a specific one is set.
				return (TU16)2;
			}
		}		
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The interface byte must precede the array; the receiver reads the ID before the
				// list.
				interface_id.ToBinaryStream (writer); // Send serialization
				// sending a body
				function_list.ToBinaryStream (writer); // send array
			}
			catch (Exception)
			{
				throw;
			}		
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{			

                Globals.UnPack(reader,out interface_id); // Receive deserialization - define variable first

                // The array's own encoding decides how many entries are read; count is not
                // consulted.
                Globals.UnPack(reader,out function_list); // receive array

                // message is completely processed
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				// On failure interface_id may already be updated even though Parsed is Error.
				this.Parsed = ParsedStatus.Error;				
				throw;
			}		
		}
		#endregion

	}//end of internal

}
