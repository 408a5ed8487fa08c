/*
 * Acknowledgement for SetTargetIlluminationRequest, matched to it by id 14, the same name and
 * interface id 27. It carries no data: ToBinaryStream writes nothing, and parsing succeeds without
 * reading.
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
	internal class SetTargetIlluminationResponse : DeviceResponse<SetTargetIlluminationResponse>
	{
		/// <summary>
		/// Equal to SetTargetIlluminationRequest.RequestId, which pairs reply and request.
		/// </summary>
		public const byte ResponseId = 14;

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
				return 14;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "SetTargetIllumination";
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
				return 2;
			}
		}

		/// <summary>
		/// Empty because the reply has no fields to write.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Nothing is read from the reader, so any trailing bytes are left in place.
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
