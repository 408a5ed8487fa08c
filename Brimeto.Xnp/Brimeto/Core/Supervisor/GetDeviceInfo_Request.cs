/*
 * Represents the GetDeviceInfo request as a message object with three device-identifying fields,
 * which are written to and read back from a binary stream in one fixed order. ToBinaryStream emits
 * type, address and serial in that sequence. ParseBinaryStream consumes them in the same sequence
 * and records in Parsed whether the read finished. The overridden properties give the base
 * DeviceRequest this message's function id 2, interface id 255 and default timeout of 3.
 */
using System;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Core.XnpProtocol;
using Brimeto.Core.XnpInternal;

namespace Brimeto.Core.Supervisor
{
	[Request]
	internal class GetDeviceInfo_Request : DeviceRequest<GetDeviceInfo_Request>
	{
		public const byte Id = 2;

		#region Construction
		/// <summary>
		/// Each field gets a new default value, so a request can be serialized before any property
		/// is set.
		/// </summary>
		public GetDeviceInfo_Request()
		{
			x_DeviceType = new TU8();
			x_DeviceAddress = new TU16();
			x_DeviceSerial = new TU32();
		}
		public GetDeviceInfo_Request(TU8 deviceType, TU16 deviceAddress, TU32 deviceSerial)
		{
			x_DeviceType = deviceType;
			x_DeviceAddress = deviceAddress;
			x_DeviceSerial = deviceSerial;
		}
		#endregion

		#region properties
		public Brimeto.Types.TU8 DeviceType
		{
			get { return x_DeviceType; }
			set { x_DeviceType = value; }

		}
		public Brimeto.Types.TU16 DeviceAddress
		{
			get { return x_DeviceAddress; }
			set { x_DeviceAddress = value; }

		}
		public Brimeto.Types.TU32 DeviceSerial
		{
			get { return x_DeviceSerial; }
			set { x_DeviceSerial = value; }

		}
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return Id; } }
		public override string Func_Name { get { return "GetDeviceInfo"; } }
		public override byte Func_InterfaceId { get { return 255; } }
		public override TU16 DefaultTimeOut { get { return 3; } }
		#endregion

		#region protocol ToBinaryStream, ParseBinaryStream
		/// <summary>
		/// This field order is the wire layout. It must stay identical to the read order in
		/// ParseBinaryStream, or a decoder will assign bytes to the wrong fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				x_DeviceType.ToBinaryStream(writer);
				x_DeviceAddress.ToBinaryStream(writer);
				x_DeviceSerial.ToBinaryStream(writer);
				return;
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
				// Parsed becomes Complete only after all three reads succeed. If any read throws,
				// the catch marks it Failed and rethrows, and fields read before the failure keep
				// their new values.
				Globals.UnPack(reader, out x_DeviceType);
				Globals.UnPack(reader, out x_DeviceAddress);
				Globals.UnPack(reader, out x_DeviceSerial);
				Parsed = ParsedStatus.Complete;
				return;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region property fields
		private Brimeto.Types.TU8 x_DeviceType;
		private Brimeto.Types.TU16 x_DeviceAddress;
		private Brimeto.Types.TU32 x_DeviceSerial;
		#endregion

	} // GetDeviceInfo_Request
}
