/*
 * Carries one BatteryStatus as the reply to function 0x01 on interface 0x60, with the same ids,
 * name and timeout as the request. The payload is exactly the status record:
 * BatteryStatus.ToBinaryStream writes it and Globals.UnPack reads it back into the status field.
 * The default constructor supplies an all-unknown, zeroed status until a parse replaces it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Battery
{
	[Response()]
	internal class BatteryStatus_Response : DeviceResponse<BatteryStatus_Response>
	{
		private BatteryStatus status;
		
		public const byte Id = 0x01;
		
		public BatteryStatus_Response ()
		{
			this.status = new BatteryStatus();
		}
		
		/// <summary>
		/// Keeps the given instance itself, so later changes to it show up in this response. A null
		/// status makes ToBinaryStream throw.
		/// </summary>
		public BatteryStatus_Response (BatteryStatus status)
		{
			this.status = status;
		}
		
		public BatteryStatus Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}

		[DefaultValue(false)]
		public override System.Boolean IsInternal
		{
			get
			{
				return false;
			}
		}

		public override System.Byte Func_Id
		{
			get
			{
				return 0x01;
			}
		}

		public override System.String Func_Name
		{
			get
			{
				return "BatteryStatus";
			}
		}

		public override System.Byte Func_InterfaceId
		{
			get
			{
				return 0x60;
			}
		}

		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return ((TU16)(2));
			}
		}
		
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try
			{
				this.status.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw ;
			}
		}
		
		public override void ParseBinaryStream (BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack<BatteryStatus>(reader, out this.status);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Failed is recorded before the exception propagates.
				this.Parsed = ParsedStatus.Failed;
				throw ;
			}
		}
	}
}
