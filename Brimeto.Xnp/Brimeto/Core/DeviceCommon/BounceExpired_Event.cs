using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;


namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Event sent from the device side, carrying the checksum and packet number of an echo that
	/// expired. Its Id 1 and interface 2 identify it on the wire, so changing them breaks matching
	/// with the peer.
	/// </summary>
	[DeviceEvent()]
	internal class BounceExpired_Event : DeviceEventFromServer<BounceExpired_Event>
	{
		private TU32 mDataChecksum;
		private TU32 mPacketNumber;

		public const byte Id = 1;

		public BounceExpired_Event()
			: base()
		{
			mDataChecksum = new TU32();
			mPacketNumber = new TU32();
		}

		public BounceExpired_Event(TU32 dataChecksum, TU32 packetNumber)
			: base()
		{
			mDataChecksum = dataChecksum;
			mPacketNumber = packetNumber;
		}

		#region Param Propaties
		/// <summary>
		/// Get/Set DataChecksum
		/// </summary>
		public TU32 DataChecksum { get { return mDataChecksum; } set { mDataChecksum = value; } }

		/// <summary>
		/// Get/Set PacketNumber
		/// </summary>
		public TU32 PacketNumber { get { return mPacketNumber; } set { mPacketNumber = value; } }

		#endregion

		#region Abstract Overrides
		/// <summary>
		/// Method Id.
		/// </summary>
		public override byte Func_Id { get { return Id; } }
		[DefaultValue(false)]

		/// <summary>
		/// Event is internal or external. Internal events are not accessible by client application
		/// </summary>
		public override bool IsInternal { get { return false; } }

		/// <summary>
		/// Method name property
		/// </summary>
		public override string Func_Name { get { return "BounceExpired"; } }

		/// <summary>
		/// Interface Id.
		/// </summary>
		public override byte Func_InterfaceId { get { return 2; } }
		#endregion

		#region Methods
		/// <summary>
		/// Write method to format in bytes
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{

				// Field order is the wire format: checksum first, then packet number.
				// ParseBinaryStream must read them in the same order.
				mDataChecksum.ToBinaryStream(writer);
				mPacketNumber.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Read method
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{

				Globals.UnPack(reader, out mDataChecksum);
				Globals.UnPack(reader, out mPacketNumber);

				// Complete is set only after both fields unpack; any exception leaves the status
				// Failed and is rethrown to the caller.
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion
	}
}
