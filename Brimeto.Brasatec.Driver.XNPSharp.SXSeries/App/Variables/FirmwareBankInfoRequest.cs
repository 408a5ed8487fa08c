using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace App.Variables
{
	// --------------------------------------------
	// class : FirmwareBankInfo
	// --------------------------------------------
	[Request]
	class FirmwareBankInfoRequest : DeviceRequest<FirmwareBankInfoRequest>
	{
		/// <summary>
		/// Per its comment, a value of 0 asks for slot information for bank selection; other values
		/// are not described here.
		/// </summary>
		private TU8 info_mode;
		// 0: request slot information for bank selection
		public const byte RequestId = 24; // 0x18;

		#region Constructors
		/// <summary>
		/// By default info_mode is 0, which is the slot-information mode.
		/// </summary>
		public FirmwareBankInfoRequest()
		{
			
			this.info_mode = new TU8();

		}
		public FirmwareBankInfoRequest(
			TU8 info_mode)
		{
			
			this.info_mode = (TU8)info_mode;

		}
		#endregion
		#region Public Properties
		/// <summary>
		/// BankIndex is the name exposed for info_mode, the mode byte, not an index.
		/// </summary>
		public TU8 BankIndex
		{
			get
			{				
				return this.info_mode;
			}
			set
			{
				this.info_mode = value;				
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
				return "FirmwareBankInfo";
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
				// The default timeout is 0 here, unlike the 2 that ReadFunctionList uses.
				return (TU16)0;
			}
		}		
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The one mode byte makes up the whole request body.
				info_mode.ToBinaryStream (writer); // Send serialization
				// sending a body
			}
			catch (Exception)
			{
				throw;
			}		
		}

		/// <summary>
		/// Only the mode byte is read; count is ignored.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{			

                Globals.UnPack(reader,out info_mode); // Receive deserialization - define variable first

                // message is completely processed
				this.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				// A failed read leaves the request marked Error and rethrows.
				this.Parsed = ParsedStatus.Error;				
				throw;
			}		
		}
		#endregion

	}//end of internal

}
