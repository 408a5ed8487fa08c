/*
 * Describes the battery status request, which is function 0x01 on interface 0x60 with a default
 * timeout of 2. It carries no payload, so ToBinaryStream writes nothing.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Battery
{
	[Request()]
	internal class BatteryStatus_Request : DeviceRequest<BatteryStatus_Request>
	{
		public const byte Id = 0x01;
		
		public BatteryStatus_Request ()
		{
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
		}
		
		/// <summary>
		/// Reads no bytes, so parsing marks the request Complete whatever the reader holds.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader, Int32 count)
		{
			try
			{
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw ;
			}
		}
	}
}
