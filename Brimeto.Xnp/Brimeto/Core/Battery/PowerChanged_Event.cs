/*
 * Carries a BatteryStatus as the PowerChanged event, function 0x01 on interface 0x60. It shares
 * the id and interface with the status request and response but has its own name and no
 * DefaultTimeOut override. Its payload is the same status record, written by
 * BatteryStatus.ToBinaryStream and read through Globals.UnPack, with Parsed set to Complete or
 * Failed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Battery
{
	[DeviceEvent()]
	internal class PowerChanged_Event : DeviceEventFromServer<PowerChanged_Event>
	{
		private BatteryStatus status;
		
		public const byte Id = 0x01;
		
		public PowerChanged_Event ()
		{
			this.status = new BatteryStatus();
		}
		
		/// <summary>
		/// Stores the instance passed in rather than a copy, and a null status makes ToBinaryStream
		/// throw.
		/// </summary>
		public PowerChanged_Event (BatteryStatus status)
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

		public override System.Byte Func_Id
		{
			get
			{
				return 0x01;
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

		public override System.String Func_Name
		{
			get
			{
				return "PowerChanged";
			}
		}

		public override System.Byte Func_InterfaceId
		{
			get
			{
				return 0x60;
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
				this.Parsed = ParsedStatus.Failed;
				throw ;
			}
		}
	}
}
