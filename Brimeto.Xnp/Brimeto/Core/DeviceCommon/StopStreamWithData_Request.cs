using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;


namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Request to stop a stream, identified by the StreamId from the StartStreamWithData response.
	/// Id 212 pairs it with StopStreamWithData_Response.
	/// </summary>
	[Request()]
	internal class StopStreamWithData_Request : DeviceRequest<StopStreamWithData_Request>
	{
		private TU32 mStreamId;

		public const byte Id = 212;

		public StopStreamWithData_Request()
			: base()
		{
			mStreamId = new TU32();
		}

		public StopStreamWithData_Request(TU32 streamId)
			: base()
		{
			mStreamId = streamId;
		}

		#region Param Propaties
		/// <summary>
		/// Get/Set StreamId
		/// </summary>
		public TU32 StreamId { get { return mStreamId; } set { mStreamId = value; } }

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
		public override string Func_Name { get { return "StopStreamWithData"; } }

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

				// The single StreamId field is the whole payload.
				mStreamId.ToBinaryStream(writer);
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

				// Must read the same single field that ToBinaryStream writes.
				Globals.UnPack(reader, out mStreamId);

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
