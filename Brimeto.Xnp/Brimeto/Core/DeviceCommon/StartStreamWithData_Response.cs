using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;


namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Reply to StartStreamWithData, returning the StreamId that StopStreamWithData_Request later
	/// sends back.
	/// </summary>
	[Response()]
	internal class StartStreamWithData_Response : DeviceResponse<StartStreamWithData_Response>
	{
		private TU32 mStreamId;

		public const byte Id = 211;

		public StartStreamWithData_Response()
			: base()
		{
			// The default StreamId comes from a new TU32 until one is parsed or assigned.
			mStreamId = new TU32();
		}

		public StartStreamWithData_Response(TU32 streamId)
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
		/// Response is internal or external. Internal responses are not accessible by client application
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

				// The only field is the stream id; failure leaves Parsed Failed and rethrows.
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
