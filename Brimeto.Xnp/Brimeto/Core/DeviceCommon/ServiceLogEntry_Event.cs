using System.ComponentModel;
using System;
using System.IO;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;


namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Event from the device side carrying a service log header followed by its raw data blob. Id 2
	/// and interface 2 identify it on the wire.
	/// </summary>
	[DeviceEvent()]
	internal class ServiceLogEntry_Event : DeviceEventFromServer<ServiceLogEntry_Event>
	{
		private ServiceLogHeader mServiceEventHeader;
		private TBlob mServiceEventData;

		public const byte Id = 2;

		public ServiceLogEntry_Event()
			: base()
		{
			mServiceEventHeader = new ServiceLogHeader();
			mServiceEventData = new TBlob();
		}

		public ServiceLogEntry_Event(ServiceLogHeader serviceEventHeader, TBlob serviceEventData)
			: base()
		{
			mServiceEventHeader = serviceEventHeader;
			mServiceEventData = serviceEventData;
		}

		#region Param Propaties
		/// <summary>
		/// Get/Set ServiceEventHeader
		/// </summary>
		public ServiceLogHeader ServiceEventHeader { get { return mServiceEventHeader; } set { mServiceEventHeader = value; } }

		/// <summary>
		/// Get/Set ServiceEventData
		/// </summary>
		public TBlob ServiceEventData { get { return mServiceEventData; } set { mServiceEventData = value; } }

		#endregion

		#region Abstract Overrides
		/// <summary>
		/// Method Id.
		/// </summary>
		public override byte Func_Id { get { return Id; } }

		/// <summary>
		/// Event is internal or external. Internal events are not accessible by client application
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		/// <summary>
		/// Method name property
		/// </summary>
		public override string Func_Name { get { return "ServiceLogEntry"; } }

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

				// The header goes out before the blob, and the parser reads them back in that
				// order, so the two methods must change together.
				mServiceEventHeader.ToBinaryStream(writer);
				mServiceEventData.ToBinaryStream(writer);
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

				// UnPack replaces the default header and blob created in the constructor with the
				// values read from the stream.
				Globals.UnPack(reader, out mServiceEventHeader);
				Globals.UnPack(reader, out mServiceEventData);

				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// A failure while reading either part marks the event Failed before rethrowing, so
				// callers can tell a partial parse from a complete one.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion
	}
}
