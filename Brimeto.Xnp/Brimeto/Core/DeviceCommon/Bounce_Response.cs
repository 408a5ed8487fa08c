using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types.Devices;


namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Reply to the Bounce request, with the same Id 210 and the same 10 second timeout. It echoes
	/// the checksum and data and adds a validation status.
	/// </summary>
	[Response()]
	internal class Bounce_Response : DeviceResponse<Bounce_Response>
	{
		private TU32 mDataChecksum;
		private TBlob mData;
		private RequestStatus mValidationResult;

		public const byte Id = 210;

		public Bounce_Response()
			: base()
		{
			mDataChecksum = new TU32();
			mData = new TBlob();
			// A newly built response defaults to Ok until a status is set or parsed.
			mValidationResult = RequestStatus.Ok;
		}

		public Bounce_Response(TU32 dataChecksum, TBlob data, RequestStatus validationResult)
			: base()
		{
			mDataChecksum = dataChecksum;
			mData = data;
			mValidationResult = validationResult;
		}

		#region Param Propaties
		/// <summary>
		/// Get/Set DataChecksum
		/// </summary>
		public TU32 DataChecksum { get { return mDataChecksum; } set { mDataChecksum = value; } }

		/// <summary>
		/// Get/Set Data
		/// </summary>
		public TBlob Data { get { return mData; } set { mData = value; } }

		/// <summary>
		/// Get/Set ValidationResult
		/// </summary>
		public RequestStatus ValidationResult { get { return mValidationResult; } set { mValidationResult = value; } }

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

				mDataChecksum.ToBinaryStream(writer);
				mData.ToBinaryStream(writer);
				// The status enum is written last, after the checksum and blob, using the same
				// enum helper that ParseBinaryStream reads it back with.
				CalrivoSerializeRoot.WriteEnum<RequestStatus>(mValidationResult, writer);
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
				Globals.UnPack(reader, out mData);
				// The status has to be read after the blob so the stream position lines up with
				// the write order.
				mValidationResult = (RequestStatus)CalrivoSerializeRoot.ReadEnum<RequestStatus>(reader);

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
