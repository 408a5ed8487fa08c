/*
 * Acknowledgement for SetPanoramaModeRequest, matched to it by id 16, the same name and interface
 * id 27. It has no payload: ToBinaryStream writes nothing and ParseBinaryStream reads nothing.
 */
using RWCXWrapper;
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Response]
	internal class SetPanoramaModeResponse : DeviceResponse<SetPanoramaModeResponse>
	{
		/// <summary>
		/// Same value as SetPanoramaModeRequest.RequestId, which is how the reply is paired with
		/// the request.
		/// </summary>
		public const byte ResponseId = 16;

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
				return 16;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "SetPanoramaMode";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return 27;
			}
		}

		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Empty on purpose: the reply has no fields, so zero bytes are written.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Success needs no data; reader and count are left untouched, so any bytes present
				// stay unread.
				base.Parsed = ParsedStatus.ParseSucceeded;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
