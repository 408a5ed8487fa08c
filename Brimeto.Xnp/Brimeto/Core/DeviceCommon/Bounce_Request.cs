using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;


namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Echo request. DataChecksum is marked with the mapping "chk:Data", which ties it to the Data
	/// blob, and the class carries UsesMapping so that mapping is applied.
	/// </summary>
	[Request()]
	[UsesMapping]
	internal class Bounce_Request : DeviceRequest<Bounce_Request>
	{
		private TU32 mDataChecksum;
		private TBlob mData;

		/// <summary>
		/// Shares Id 210 with Bounce_Response; a request and its response are paired by this common
		/// Id.
		/// </summary>
		public const byte Id = 210;

		public Bounce_Request()
			: base()
		{
			mDataChecksum = new TU32();
			mData = new TBlob();
		}

		public Bounce_Request(TU32 dataChecksum, TBlob data)
			: base()
		{
			mDataChecksum = dataChecksum;
			mData = data;
		}

		#region Param Propaties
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
		public override string Func_Name { get { return "Bounce"; } }

		/// <summary>
		/// Interface Id.
		/// </summary>
		public override byte Func_InterfaceId { get { return 2; } }

		/// <summary>
		/// Request timeout (seconds)
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 10; } }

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

				// The checksum is written before the blob, and the parser expects the same order.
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

				// The checksum is read back as received; this method does not compare it against
				// the data.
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
