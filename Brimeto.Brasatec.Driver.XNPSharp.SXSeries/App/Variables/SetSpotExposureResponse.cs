/*
 * Acknowledgement for SetSpotExposureRequest, paired with it by id 12, the same name, interface id
 * 27 and DefaultTimeOut of 2. It has no fields, so it writes no bytes and reads none.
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
	internal class SetSpotExposureResponse : DeviceResponse<SetSpotExposureResponse>
	{
		/// <summary>
		/// Equal to SetSpotExposureRequest.RequestId and to Func_Id.
		/// </summary>
		public const byte ResponseId = 12;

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
				return 12;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "SetSpotExposure";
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
		/// Empty because the acknowledgement has no payload.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Success is set without consuming anything from the reader; count is ignored.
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
