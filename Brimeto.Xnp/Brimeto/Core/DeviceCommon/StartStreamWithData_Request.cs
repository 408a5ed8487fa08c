using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;


namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Request to start a stream of data. Count and Interval come first, then the checksum and
	/// data, with the checksum mapped to Data as in Bounce_Request.
	/// </summary>
	[Request()]
	[UsesMapping]
	internal class StartStreamWithData_Request : DeviceRequest<StartStreamWithData_Request>
	{
		private TU32 mCount;
		private TU32 mInterval;
		private TU32 mDataChecksum;
		private TBlob mData;

		/// <summary>
		/// Shares Id 211 with StartStreamWithData_Response.
		/// </summary>
		public const byte Id = 211;

		public StartStreamWithData_Request()
			: base()
		{
			mCount = new TU32();
			mInterval = new TU32();
			mDataChecksum = new TU32();
			mData = new TBlob();
		}

		public StartStreamWithData_Request(TU32 count, TU32 interval, TU32 dataChecksum, TBlob data)
			: base()
		{
			mCount = count;
			mInterval = interval;
			mDataChecksum = dataChecksum;
			mData = data;
		}

		#region Param Propaties
		/// <summary>
		/// Get/Set Count
		/// </summary>
		public TU32 Count { get { return mCount; } set { mCount = value; } }

		/// <summary>
		/// Get/Set Interval
		/// </summary>
		public TU32 Interval { get { return mInterval; } set { mInterval = value; } }

		/// <summary>
		/// Get/Set DataChecksum
		/// </summary>
		[Mapping("chk:Data")]
		public TU32 DataChecksum { get { return mDataChecksum; } set { mDataChecksum = value; } }

		/// <summary>
		/// Get/Set Data
		/// </summary>
		public TBlob Data { get { return mData; } set { mData = value; } }

		#endregion

		#region Abstract Overrides
		[DefaultValue(false)]

		/// <summary>
		/// Request is internal or external. Internal events are not accessible by client application
		/// </summary>
		public override bool IsInternal { get { return false; } }

		/// <summary>
		/// Method Id.
		/// </summary>
		public override byte Func_Id { get { return Id; } }

		/// <summary>
		/// Method name property
		/// </summary>
		public override string Func_Name { get { return "StartStreamWithData"; } }

		/// <summary>
		/// Interface Id.
		/// </summary>
		public override byte Func_InterfaceId { get { return 2; } }

		/// <summary>
		/// Request timeout (seconds)
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 2; } }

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

				// Four fields in a fixed order: count, interval, checksum, data. Reordering them
				// changes the wire layout for both sides.
				mCount.ToBinaryStream(writer);
				mInterval.ToBinaryStream(writer);
				mDataChecksum.ToBinaryStream(writer);
				mData.ToBinaryStream(writer);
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

				// Reads back in exactly the order ToBinaryStream writes; the count parameter is
				// not used to limit how much is read.
				Globals.UnPack(reader, out mCount);
				Globals.UnPack(reader, out mInterval);
				Globals.UnPack(reader, out mDataChecksum);
				Globals.UnPack(reader, out mData);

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
