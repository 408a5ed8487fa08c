/*
 * Defines UnregisterClientFromDevice, function id 6 on interface 255 with default timeout 4. The
 * request carries a device actor type and a device address, written and read in that order. The
 * response has no payload and only marks itself Complete when parsed. The request class is tagged
 * UsesMapping, and its address property carries a Mapping attribute naming MyClientSerial; neither
 * class reads these attributes itself.
 */
namespace Brimeto.Core.Supervisor
{
	using System.ComponentModel;
	using System.IO;

	using Brimeto.Types;
	using Brimeto.Types.Devices;


	[Request()]
    [UsesMapping()]
	internal class UnregisterClientFromDevice_Request : DeviceRequest<UnregisterClientFromDevice_Request>
	{
		TU8 deviceActorType;
		TU16 deviceAddress;
		
		/// <summary>
		/// Only DeviceAddress carries a Mapping attribute; DeviceActorType is set directly through
		/// its property or constructor.
		/// </summary>
		[Mapping("MyClientSerial")]
		public TU16 DeviceAddress
		{
			get
			{
				return deviceAddress;
			}
			set
			{
				deviceAddress = value;
			}
		}


		public UnregisterClientFromDevice_Request()
		{
			// Both fields get fresh instances, so ToBinaryStream has two values to write even if
			// neither property is set.
			deviceActorType = new TU8();
			deviceAddress = new TU16();
		}
		
		public UnregisterClientFromDevice_Request(TU8 deviceActorType, TU16 deviceAddress)
		{
			this.deviceActorType = deviceActorType;
			this.deviceAddress = deviceAddress;
		}
		
		public TU8 DeviceActorType
		{
			get
			{
				return this.deviceActorType;
			}
			set
			{
				this.deviceActorType = value;
			}
		}
		
		#region ConstMembers
		public new const byte Id = 6;
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		public override byte Func_Id
		{
			get
			{
				return UnregisterClientFromDevice_Request.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "UnregisterClientFromDevice";
			}
		}
		
		public override byte Func_InterfaceId
		{
			get
			{
				return 255;
			}
		}
		
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return 0x0004;
			}
		}
		#endregion

		
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The actor type is written before the address, and ParseBinaryStream reads them
				// in that same order.
				deviceActorType.ToBinaryStream(writer);
				deviceAddress.ToBinaryStream(writer);
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Consumes one TU8, then one TU16. If the second read fails, deviceActorType
				// already holds the new value while Parsed is set to Failed.
				Globals.UnPack<TU8>(reader, out deviceActorType);
				Globals.UnPack<TU16>(reader, out deviceAddress);
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				Parsed = (ParsedStatus.Failed);
				throw;
			}
		}
	}
	
	
	[Response()]
	internal class UnregisterClientFromDevice_Response : DeviceResponse<UnregisterClientFromDevice_Response>
	{
		#region ConstMembers
		public new const byte Id = 6;
		
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		
		public override byte Func_Id
		{
			get
			{
				return UnregisterClientFromDevice_Response.Id;
			}
		}
		
		public override string Func_Name
		{
			get
			{
				return "UnregisterClientFromDevice";
			}
		}
		
		public override byte Func_InterfaceId
		{
			get
			{
				return 255;
			}
		}
		
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return 0x0004;
			}
		}
		#endregion
				
		
		public UnregisterClientFromDevice_Response()
		{
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// With no fields to read, parsing sets Complete at once, whatever the stream
				// holds.
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				Parsed = (ParsedStatus.Failed);
				throw;
			}
		}
	}
}
