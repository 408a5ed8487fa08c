/*
 * Defines the Subscribe exchange. The request carries a subscription command, a subscription value
 * and a device filter made of type, address and serial; the response carries no payload. Both
 * classes use function id 1, interface id 255 and a default timeout of 3. The request serializes
 * its five fields in declaration order and parses them back in that order. The response writes
 * nothing, and its parse only marks itself Complete. Two filter properties carry Mapping
 * attributes naming keys, and the request class is marked UsesMapping.
 */
using System;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Core.XnpInternal;

namespace Brimeto.Core.Supervisor
{
	[Request]
	[UsesMapping]
	internal class Subscribe_Request : DeviceRequest<Subscribe_Request>
	{
		public const byte Id = 1;

		#region Construction
		public Subscribe_Request()
		{
			// Command starts at None and the four numeric fields at new defaults, so an
			// unconfigured request still serializes all five fields.
			x_Command = SubscriptionCommand.None;
			x_Subscription = new TU8();
			x_FilterDeviceType = new TU8();
			x_FilterDeviceAddress = new TU16();
			x_FilterDeviceSerial = new TU32();
		}
		public Subscribe_Request(SubscriptionCommand command, TU8 subscription, TU8 filterDeviceType, TU16 filterDeviceAddress, TU32 filterDeviceSerial)
		{
			x_Command = command;
			x_Subscription = subscription;
			x_FilterDeviceType = filterDeviceType;
			x_FilterDeviceAddress = filterDeviceAddress;
			x_FilterDeviceSerial = filterDeviceSerial;
		}
		#endregion

		#region properties
		public Brimeto.Core.Supervisor.SubscriptionCommand Command
		{
			get { return x_Command; }
			set { x_Command = value; }

		}
		public Brimeto.Types.TU8 Subscription
		{
			get { return x_Subscription; }
			set { x_Subscription = value; }

		}
		/// <summary>
		/// Mapping ties FilterDeviceType to the key MyClientTargetId. FilterDeviceAddress below has
		/// no such attribute, so only type and serial are named.
		/// </summary>
		[Mapping("MyClientTargetId")]
		public Brimeto.Types.TU8 FilterDeviceType
		{
			get { return x_FilterDeviceType; }
			set { x_FilterDeviceType = value; }

		}
		public Brimeto.Types.TU16 FilterDeviceAddress
		{
			get { return x_FilterDeviceAddress; }
			set { x_FilterDeviceAddress = value; }

		}
		/// <summary>
		/// Ties FilterDeviceSerial to the key MyClientTargetSerial.
		/// </summary>
		[Mapping("MyClientTargetSerial")]
		public Brimeto.Types.TU32 FilterDeviceSerial
		{
			get { return x_FilterDeviceSerial; }
			set { x_FilterDeviceSerial = value; }

		}
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return Id; } }
		public override string Func_Name { get { return "Subscribe"; } }
		public override byte Func_InterfaceId { get { return 255; } }
		public override TU16 DefaultTimeOut { get { return 3; } }
		#endregion

		#region protocol ToBinaryStream, ParseBinaryStream
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Command goes first via WriteEnum, then subscription, filter type, filter address
				// and filter serial. ParseBinaryStream must mirror this exact sequence.
				TrblSerializeRoot.WriteEnum<SubscriptionCommand>(x_Command, writer);
				x_Subscription.ToBinaryStream(writer);
				x_FilterDeviceType.ToBinaryStream(writer);
				x_FilterDeviceAddress.ToBinaryStream(writer);
				x_FilterDeviceSerial.ToBinaryStream(writer);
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
				// The command enum is read first, and the four UnPack calls then follow the write
				// order field by field.
				x_Command = (SubscriptionCommand)TrblSerializeRoot.ReadEnum<SubscriptionCommand>(reader);
				Globals.UnPack(reader, out x_Subscription);
				Globals.UnPack(reader, out x_FilterDeviceType);
				Globals.UnPack(reader, out x_FilterDeviceAddress);
				Globals.UnPack(reader, out x_FilterDeviceSerial);
				Parsed = ParsedStatus.Complete;
				return;
			}
			catch (Exception)
			{
				// Any read failure leaves Parsed as Failed before rethrowing. Filter fields read
				// earlier keep their new values.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region property fields
		private SubscriptionCommand x_Command;
		private Brimeto.Types.TU8 x_Subscription;
		private Brimeto.Types.TU8 x_FilterDeviceType;
		private Brimeto.Types.TU16 x_FilterDeviceAddress;
		private Brimeto.Types.TU32 x_FilterDeviceSerial;
		#endregion

	} // Subscribe_Request

	[Response]
	internal class Subscribe_Response : DeviceResponse<Subscribe_Response>
	{
		/// <summary>
		/// Shares the value 1 with Subscribe_Request.Id and its function name, but this class is
		/// marked Response.
		/// </summary>
		public const byte Id = 1;

		#region Construction
		public Subscribe_Response()
		{
		}
		#endregion

		#region properties
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override byte Func_Id { get { return Id; } }
		public override string Func_Name { get { return "Subscribe"; } }
		public override byte Func_InterfaceId { get { return 255; } }
		public override TU16 DefaultTimeOut { get { return 3; } }
		#endregion

		#region protocol ToBinaryStream, ParseBinaryStream
		/// <summary>
		/// The body is empty, so the response payload is zero bytes, matching a parse that reads
		/// nothing.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Completion is recorded without touching the reader, so any bytes present in the
				// stream are left unconsumed.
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

	} // Subscribe_Response
}
